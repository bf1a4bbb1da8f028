namespace TES_4_Translator {


	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Strings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Strings() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TES_4_Translator.Strings", typeof(Strings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string strCloseFile {
			get {
				return ResourceManager.GetString("strCloseFile", resourceCulture);
			}
		}
		
		internal static string strCloseFileWarning {
			get {
				return ResourceManager.GetString("strCloseFileWarning", resourceCulture);
			}
		}
		
		internal static string strColHeader4 {
			get {
				return ResourceManager.GetString("strColHeader4", resourceCulture);
			}
		}
		
		internal static string strColHeader5 {
			get {
				return ResourceManager.GetString("strColHeader5", resourceCulture);
			}
		}
		
		internal static string strDatabaseLoaded {
			get {
				return ResourceManager.GetString("strDatabaseLoaded", resourceCulture);
			}
		}
		
		internal static string strDatabaseLoadError {
			get {
				return ResourceManager.GetString("strDatabaseLoadError", resourceCulture);
			}
		}
		
		internal static string strDatabaseSaved {
			get {
				return ResourceManager.GetString("strDatabaseSaved", resourceCulture);
			}
		}
		
		internal static string strDialogHeader {
			get {
				return ResourceManager.GetString("strDialogHeader", resourceCulture);
			}
		}
		
		internal static string strDone {
			get {
				return ResourceManager.GetString("strDone", resourceCulture);
			}
		}
		
		internal static string strEmptySelection {
			get {
				return ResourceManager.GetString("strEmptySelection", resourceCulture);
			}
		}
		
		internal static string strEntriesReplaced {
			get {
				return ResourceManager.GetString("strEntriesReplaced", resourceCulture);
			}
		}
		
		internal static string strFileNotFound {
			get {
				return ResourceManager.GetString("strFileNotFound", resourceCulture);
			}
		}
		
		internal static string strMbError {
			get {
				return ResourceManager.GetString("strMbError", resourceCulture);
			}
		}
		
		internal static string strMbQuestion {
			get {
				return ResourceManager.GetString("strMbQuestion", resourceCulture);
			}
		}
		
		internal static string strMbWarning {
			get {
				return ResourceManager.GetString("strMbWarning", resourceCulture);
			}
		}
		
		internal static string strNothingFound {
			get {
				return ResourceManager.GetString("strNothingFound", resourceCulture);
			}
		}
		
		internal static string strNotSaved {
			get {
				return ResourceManager.GetString("strNotSaved", resourceCulture);
			}
		}
		
		internal static string strPluginSaved {
			get {
				return ResourceManager.GetString("strPluginSaved", resourceCulture);
			}
		}
		
		internal static string strProjectLoaded {
			get {
				return ResourceManager.GetString("strProjectLoaded", resourceCulture);
			}
		}
		
		internal static string strProjectLoadError {
			get {
				return ResourceManager.GetString("strProjectLoadError", resourceCulture);
			}
		}
		
		internal static string strProjectSaved {
			get {
				return ResourceManager.GetString("strProjectSaved", resourceCulture);
			}
		}
		
		internal static string strProjectSaveError {
			get {
				return ResourceManager.GetString("strProjectSaveError", resourceCulture);
			}
		}
		
		internal static string strSameSelection {
			get {
				return ResourceManager.GetString("strSameSelection", resourceCulture);
			}
		}
		
		internal static string strSearchNotFound {
			get {
				return ResourceManager.GetString("strSearchNotFound", resourceCulture);
			}
		}
		
		internal static string strTranslationNotAllowed {
			get {
				return ResourceManager.GetString("strTranslationNotAllowed", resourceCulture);
			}
		}
		
		internal static string strUnsavedChanges {
			get {
				return ResourceManager.GetString("strUnsavedChanges", resourceCulture);
			}
		}
	}
}

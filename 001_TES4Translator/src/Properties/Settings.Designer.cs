namespace TES_4_Translator.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int MaxTextLength {
            get {
                return ((int)(this["MaxTextLength"]));
            }
            set {
                this["MaxTextLength"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BlanchedAlmond")]
        public global::System.Drawing.Color NotTranslatedColor {
            get {
                return ((global::System.Drawing.Color)(this["NotTranslatedColor"]));
            }
            set {
                this["NotTranslatedColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PaleGreen")]
        public global::System.Drawing.Color TranslatedColor {
            get {
                return ((global::System.Drawing.Color)(this["TranslatedColor"]));
            }
            set {
                this["TranslatedColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoTranslate {
            get {
                return ((bool)(this["AutoTranslate"]));
            }
            set {
                this["AutoTranslate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateAchr {
            get {
                return ((bool)(this["TranslateAchr"]));
            }
            set {
                this["TranslateAchr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateAcre {
            get {
                return ((bool)(this["TranslateAcre"]));
            }
            set {
                this["TranslateAcre"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateActi {
            get {
                return ((bool)(this["TranslateActi"]));
            }
            set {
                this["TranslateActi"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateAlch {
            get {
                return ((bool)(this["TranslateAlch"]));
            }
            set {
                this["TranslateAlch"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateAmmo {
            get {
                return ((bool)(this["TranslateAmmo"]));
            }
            set {
                this["TranslateAmmo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateAnio {
            get {
                return ((bool)(this["TranslateAnio"]));
            }
            set {
                this["TranslateAnio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateAppa {
            get {
                return ((bool)(this["TranslateAppa"]));
            }
            set {
                this["TranslateAppa"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateArmo {
            get {
                return ((bool)(this["TranslateArmo"]));
            }
            set {
                this["TranslateArmo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateBook {
            get {
                return ((bool)(this["TranslateBook"]));
            }
            set {
                this["TranslateBook"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateBsgn {
            get {
                return ((bool)(this["TranslateBsgn"]));
            }
            set {
                this["TranslateBsgn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateCell {
            get {
                return ((bool)(this["TranslateCell"]));
            }
            set {
                this["TranslateCell"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateClas {
            get {
                return ((bool)(this["TranslateClas"]));
            }
            set {
                this["TranslateClas"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateClmt {
            get {
                return ((bool)(this["TranslateClmt"]));
            }
            set {
                this["TranslateClmt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateClot {
            get {
                return ((bool)(this["TranslateClot"]));
            }
            set {
                this["TranslateClot"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateCont {
            get {
                return ((bool)(this["TranslateCont"]));
            }
            set {
                this["TranslateCont"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateCrea {
            get {
                return ((bool)(this["TranslateCrea"]));
            }
            set {
                this["TranslateCrea"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateCsty {
            get {
                return ((bool)(this["TranslateCsty"]));
            }
            set {
                this["TranslateCsty"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateDial {
            get {
                return ((bool)(this["TranslateDial"]));
            }
            set {
                this["TranslateDial"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateDoor {
            get {
                return ((bool)(this["TranslateDoor"]));
            }
            set {
                this["TranslateDoor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateEfsh {
            get {
                return ((bool)(this["TranslateEfsh"]));
            }
            set {
                this["TranslateEfsh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateEnch {
            get {
                return ((bool)(this["TranslateEnch"]));
            }
            set {
                this["TranslateEnch"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateEyes {
            get {
                return ((bool)(this["TranslateEyes"]));
            }
            set {
                this["TranslateEyes"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateFact {
            get {
                return ((bool)(this["TranslateFact"]));
            }
            set {
                this["TranslateFact"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateFlor {
            get {
                return ((bool)(this["TranslateFlor"]));
            }
            set {
                this["TranslateFlor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateFurn {
            get {
                return ((bool)(this["TranslateFurn"]));
            }
            set {
                this["TranslateFurn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateGlob {
            get {
                return ((bool)(this["TranslateGlob"]));
            }
            set {
                this["TranslateGlob"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateGmst {
            get {
                return ((bool)(this["TranslateGmst"]));
            }
            set {
                this["TranslateGmst"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateGras {
            get {
                return ((bool)(this["TranslateGras"]));
            }
            set {
                this["TranslateGras"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateHair {
            get {
                return ((bool)(this["TranslateHair"]));
            }
            set {
                this["TranslateHair"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateIdle {
            get {
                return ((bool)(this["TranslateIdle"]));
            }
            set {
                this["TranslateIdle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateInfo {
            get {
                return ((bool)(this["TranslateInfo"]));
            }
            set {
                this["TranslateInfo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateIngr {
            get {
                return ((bool)(this["TranslateIngr"]));
            }
            set {
                this["TranslateIngr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateKeym {
            get {
                return ((bool)(this["TranslateKeym"]));
            }
            set {
                this["TranslateKeym"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateLand {
            get {
                return ((bool)(this["TranslateLand"]));
            }
            set {
                this["TranslateLand"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateLigh {
            get {
                return ((bool)(this["TranslateLigh"]));
            }
            set {
                this["TranslateLigh"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateLscr {
            get {
                return ((bool)(this["TranslateLscr"]));
            }
            set {
                this["TranslateLscr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateLtex {
            get {
                return ((bool)(this["TranslateLtex"]));
            }
            set {
                this["TranslateLtex"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateLvlc {
            get {
                return ((bool)(this["TranslateLvlc"]));
            }
            set {
                this["TranslateLvlc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateLvli {
            get {
                return ((bool)(this["TranslateLvli"]));
            }
            set {
                this["TranslateLvli"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateLvsp {
            get {
                return ((bool)(this["TranslateLvsp"]));
            }
            set {
                this["TranslateLvsp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateMgef {
            get {
                return ((bool)(this["TranslateMgef"]));
            }
            set {
                this["TranslateMgef"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateMisc {
            get {
                return ((bool)(this["TranslateMisc"]));
            }
            set {
                this["TranslateMisc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateNpc_ {
            get {
                return ((bool)(this["TranslateNpc_"]));
            }
            set {
                this["TranslateNpc_"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslatePack {
            get {
                return ((bool)(this["TranslatePack"]));
            }
            set {
                this["TranslatePack"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslatePgrd {
            get {
                return ((bool)(this["TranslatePgrd"]));
            }
            set {
                this["TranslatePgrd"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateQust {
            get {
                return ((bool)(this["TranslateQust"]));
            }
            set {
                this["TranslateQust"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateRace {
            get {
                return ((bool)(this["TranslateRace"]));
            }
            set {
                this["TranslateRace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateRefr {
            get {
                return ((bool)(this["TranslateRefr"]));
            }
            set {
                this["TranslateRefr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateRegn {
            get {
                return ((bool)(this["TranslateRegn"]));
            }
            set {
                this["TranslateRegn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateRoad {
            get {
                return ((bool)(this["TranslateRoad"]));
            }
            set {
                this["TranslateRoad"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateSbsp {
            get {
                return ((bool)(this["TranslateSbsp"]));
            }
            set {
                this["TranslateSbsp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateScpt {
            get {
                return ((bool)(this["TranslateScpt"]));
            }
            set {
                this["TranslateScpt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateSgst {
            get {
                return ((bool)(this["TranslateSgst"]));
            }
            set {
                this["TranslateSgst"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateSkil {
            get {
                return ((bool)(this["TranslateSkil"]));
            }
            set {
                this["TranslateSkil"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateSlgm {
            get {
                return ((bool)(this["TranslateSlgm"]));
            }
            set {
                this["TranslateSlgm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateSoun {
            get {
                return ((bool)(this["TranslateSoun"]));
            }
            set {
                this["TranslateSoun"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateSpel {
            get {
                return ((bool)(this["TranslateSpel"]));
            }
            set {
                this["TranslateSpel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateStat {
            get {
                return ((bool)(this["TranslateStat"]));
            }
            set {
                this["TranslateStat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateTes4 {
            get {
                return ((bool)(this["TranslateTes4"]));
            }
            set {
                this["TranslateTes4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateTree {
            get {
                return ((bool)(this["TranslateTree"]));
            }
            set {
                this["TranslateTree"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateWatr {
            get {
                return ((bool)(this["TranslateWatr"]));
            }
            set {
                this["TranslateWatr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateWeap {
            get {
                return ((bool)(this["TranslateWeap"]));
            }
            set {
                this["TranslateWeap"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TranslateWrld {
            get {
                return ((bool)(this["TranslateWrld"]));
            }
            set {
                this["TranslateWrld"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TranslateWthr {
            get {
                return ((bool)(this["TranslateWthr"]));
            }
            set {
                this["TranslateWthr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoLoadProject {
            get {
                return ((bool)(this["AutoLoadProject"]));
            }
            set {
                this["AutoLoadProject"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color PartialTranslatedColor {
            get {
                return ((global::System.Drawing.Color)(this["PartialTranslatedColor"]));
            }
            set {
                this["PartialTranslatedColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("38")]
        public int MaxTextLengthDialoge {
            get {
                return ((int)(this["MaxTextLengthDialoge"]));
            }
            set {
                this["MaxTextLengthDialoge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255")]
        public int MaxTextLengthInfo {
            get {
                return ((int)(this["MaxTextLengthInfo"]));
            }
            set {
                this["MaxTextLengthInfo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int MaxTextLengthQustStage {
            get {
                return ((int)(this["MaxTextLengthQustStage"]));
            }
            set {
                this["MaxTextLengthQustStage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoTranslateProposeOnly {
            get {
                return ((bool)(this["AutoTranslateProposeOnly"]));
            }
            set {
                this["AutoTranslateProposeOnly"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FormIdAsFilter {
            get {
                return ((bool)(this["FormIdAsFilter"]));
            }
            set {
                this["FormIdAsFilter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PluginDbProposeOnly {
            get {
                return ((bool)(this["PluginDbProposeOnly"]));
            }
            set {
                this["PluginDbProposeOnly"] = value;
            }
        }
    }
}

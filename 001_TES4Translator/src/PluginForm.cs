/*
 * Hosts one loaded plugin in a window: a tree of record groups on the left, a list of the selected
 * group's entries, and below it either an original/translation text pair or a script editor. The
 * constructor hands the file to a PluginWrapper, which loads it and fills the tree. Selecting a
 * tree node runs ActivateModifyListView, and the node's TesTreeNode then fills the active list;
 * selecting a list item has its TesListViewItem load its text into the editors. Saving an entry
 * writes the text back into the item, sets its state to "M" and sets IsPluginDirty; SavePlugin
 * writes the whole tree back through the wrapper. activeLv and activeRtb pick which list and text
 * box the context menu and the main form's edit commands act on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;


using Yaowi.Common.Windows.Controls;
using System.Resources;
using TES_4_Translator.Properties;
using TES4Plugin;





namespace TES_4_Translator
{
	public class PluginForm : Form
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainerMain;
		private TreeView treeViewTyp;
		private SplitContainer splitContainerRight;
		private ListView listViewBasicRecords;
		private ColumnHeader chBasicStatus;
		private ColumnHeader chBasicEDID;
		private ColumnHeader chBasicName;
		private ColumnHeader chBasicTranslation;
		private StatusStrip ssPlugIn;
		private ToolStripStatusLabel tsLabelInfo;
		private ListView listViewScript;
		private ColumnHeader chStatus;
		private ColumnHeader chEDID;
		private Panel panelWorkAreaBasic;
		private Panel panelWorkAreaText;
		private ToolStrip toolStripText;
		private ToolStripButton toolStripTextSave;
		private Panel panel1;
		private RichTextBox rtbScript;
		private ToolStrip toolStripBasic;
		private ToolStripButton toolStripBasicSave;
		private Panel panel2;
		private TableLayoutPanel tableLayoutPanelBasic;
		private Label labelOriginal;
		private Label labelTranslation;
		private ToolStripButton toolStripBasicAdditionalData;
		private ToolStripButton toolStripBasicSaveAll;
		private RichTextBox rtbTranslation;
		private ToolStripButton toolStripTextSearch;
		private RichTextBox rtbOriginal;
		private ContextMenuStrip contextMenuLv;
		private ToolStripMenuItem tsMenuItemReset;
		private ToolStripMenuItem tsMenuItemResetAll;
		private ContextMenuStrip contextMenuTv;
		private ToolStripMenuItem tsMenuItemExpandAll;
		/// <summary>
		/// Exposed through MyActiveControl; the focus handlers set it, and both list views report
		/// the tree view here rather than themselves.
		/// </summary>
		private Control activeControl;
		private ToolStripStatusLabel tsLabelFormId;
		private ToolStripStatusLabel tsLabelFormIdLabel;
		private ToolStripStatusLabel tsLabelScriptFormIdLabel;
		private ToolStripStatusLabel tsLabelScriptFormID;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem tsMenuItemApply;
		private ToolStripMenuItem tsMenuItemApplyAll;
		private ToolStripButton toolStripTextScriptCompare;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem tsMenuItemExportDialog;
        private SaveFileDialog saveFileDlg;
        private ToolStripMenuItem tsMenuItemExportAllDialogs;
        private FolderBrowserDialog folderBrowserDlg;
        private ToolStripMenuItem tsMenuItemSwitchPartialToTranslated;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem tsMenuItemSwitchTranslatedToPartial;

		/// <summary>
		/// Supplies the localized message-box texts by key, such as "strNotSaved" and "strDone".
		/// </summary>
		private ResourceManager rm;
        private String fileName;
		private PluginWrapper pw;

        private CommonFunctions cf;

		// Has unsaved changes
		private Boolean isDirty;

		// Has unsaved changes on plug-in
		private Boolean isPluginDirty;
		/// <summary>
		/// True while a node with record type "TES4" is shown; it turns off the Enter-to-save
		/// shortcut in the translation box.
		/// </summary>
		private Boolean isTes4Record;

        //Fenster wird geschlossen
        private Boolean isUnloading;

		// tes-translator settings
		private Settings settings;

		/// <summary>
		/// Passed unchanged to CommonFunctions.HighLightMessage; nothing in the class sets it to
		/// anything but true.
		/// </summary>
		private Boolean isInitialized = true;

		/// <summary>
		/// Set by ActivateModifyListView: the script list and rtbScript for "SCPT" nodes, otherwise
		/// the basic list and rtbTranslation. The focus handlers of rtbOriginal also switch
		/// activeRtb between the two text boxes.
		/// </summary>
		private ListView activeLv;
		private RichTextBox activeRtb;
		private DataSet basisDs;

		/// <summary>
		/// Each sorter gets its list view in the constructor, after InitializeComponent has created
		/// the controls.
		/// </summary>
		private ListViewSorter listViewSorterBasic = new ListViewSorter();
		private ListViewSorter listViewSorterScript = new ListViewSorter();



		public Boolean IsInitialized
		{
			get
			{
				return isInitialized;
			}
		}

		public RichTextBox RtbTranslation
		{
			get
			{
				return rtbTranslation;
			}
		}

		public RichTextBox RtbScript
		{
			get
			{
				return rtbScript;
			}
		}

		public TreeView MyTreeView
		{
			get
			{
				return treeViewTyp;
			}
		}

		public Control MyActiveControl
		{
			get
			{
				return activeControl;
			}
		}

		public String FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		public Boolean IsPluginDirty
		{
			get
			{
				return isPluginDirty;
			}
			set
			{
				// Any plugin-level change ends the per-entry edit, so the entry dirty flag is
				// cleared on both set and clear.
				isPluginDirty = value;
				isDirty = false;

				if (value)
				{
					// The star is added only while the title still equals the bare file name, so
					// setting true twice gives one star: "Mod.esp" (7 chars) becomes "Mod.esp *"
					// (9), and on the next set 9 differs from 7, so nothing is added.
					if (this.Text.Length == Path.GetFileName(fileName).Length)
					{
						this.Text += " *";
					}
				}
				else
				{
					this.Text = Path.GetFileName(fileName);
				}
			}
		}

		public Boolean IsDirty
		{
			get
			{
				return isDirty;
			}
		}

		/// <summary>
		/// Builds no controls and loads nothing; only the two-argument constructor creates the UI,
		/// settings and wrapper.
		/// </summary>
		public PluginForm()
		{

		}

		/// <summary>
		/// Settings and CommonFunctions are created before InitializeComponent, and the sorters,
		/// resource manager and title after it, because those need the controls to exist.
		/// </summary>
		public PluginForm(String FileName, DataSet ds)
		{
			this.settings = Settings.Default;
			this.cf = new CommonFunctions(settings);
			this.basisDs = ds;
			this.fileName = FileName;
			
			

			InitializeComponent();

			this.listViewSorterBasic.ListView = this.listViewBasicRecords;
			this.listViewSorterScript.ListView = this.listViewScript;

			// The two apply menu items stay at their designer state unless one of the propose-only
			// settings is on.
			if (settings.AutoTranslateProposeOnly || settings.PluginDbProposeOnly)
			{
				this.tsMenuItemApply.Enabled = true;
				this.tsMenuItemApplyAll.Enabled = true;
			}
		 
			rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);

			this.Text = Path.GetFileName(fileName);

			pw = new PluginWrapper(this.basisDs, this.cf, this.settings);
			// The tree is filled only when loading succeeds; on failure the form opens with an
			// empty tree.
			if (pw.LoadPlugin(fileName))
			{
				pw.PopulateTreeView(treeViewTyp);
			}
			
		}


		private void tsMenuItemReset_Click(object sender, EventArgs e)
		{
			// With no selection nothing is reset, but the plugin is still marked dirty and the
			// editor cleared below.
			if (activeLv.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)activeLv.SelectedItems[0].Tag;
				tlvi.Reset();
			}
			// Plugin needs to be saved
			IsPluginDirty = true;
			// Clearing the editor raises TextChanged, which marks the entry dirty and enables
			// Save; the two lines after this turn the save buttons off again.
			activeRtb.Text = "";
			toolStripBasicSave.Enabled = false;
			toolStripBasicSaveAll.Enabled = false;
		}

		private void tsMenuItemResetAll_Click(object sender, EventArgs e)
		{
			
			foreach(ListViewItem lvi in activeLv.Items)
			{
				TesListViewItem tlvi = (TesListViewItem)lvi.Tag;
				
				tlvi.Reset();
			}

			IsPluginDirty = true;
			activeRtb.Text = "";
			toolStripBasicSave.Enabled = false;
			toolStripBasicSaveAll.Enabled = false;
		}

		private void tsMenuItemApply_Click(object sender, EventArgs e)
		{
			if (activeLv.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)activeLv.SelectedItems[0].Tag;
				// Only items in state "V" move to "M"; any other state is left alone and does not
				// mark the plugin dirty.
				if (tlvi.TranslationState == "V")
				{
					tlvi.TranslationState = "M";
					IsPluginDirty = true;
				}
			}
		}

		private void tsMenuItemApplyAll_Click(object sender, EventArgs e)
		{
			foreach(ListViewItem lvi in activeLv.Items)
			{
				TesListViewItem tlvi = (TesListViewItem)lvi.Tag;
				if (tlvi.TranslationState == "V")
				{
					tlvi.TranslationState = "M";
					IsPluginDirty = true;
				}
			}
			activeRtb.Text = "";
		}


		private void tsMenuItemExpandAll_Click(object sender, EventArgs e)
		{
			if (treeViewTyp.SelectedNode.Nodes.Count > 0)
			{
				treeViewTyp.SelectedNode.ExpandAll();
			}
		}

		private void treeViewTyp_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The root node's tag is a BaseRecord, so it shows the plugin description and an empty
			// standard list instead of entries.
			if (e.Node.Level == 0)
			{
				BaseRecord br = (BaseRecord)e.Node.Tag;
				tsLabelInfo.Text = br.GetDesc();
				ActivateModifyListView("standard");
				activeLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
				isTes4Record = false;
			}
			else 
			{
				// A child node without a tag is treated like the root: the standard list is shown
				// empty.
				if (e.Node.Tag != null)
				{
					TesTreeNode ttn = (TesTreeNode)e.Node.Tag;
					ActivateModifyListView(ttn.RecordType);
					ttn.ShowListViewItems(activeLv);

					if (ttn.RecordType == "TES4")
					{
						activeLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
						isTes4Record = true;
					}
					else
					{
						activeLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
						isTes4Record = false;
					}
					
                    // The button should be deactivated
					if (ttn.ItemCount == 1)
					{
						toolStripBasicSaveAll.Enabled = false;
					}
					else
					{
						toolStripBasicSaveAll.Enabled = true;
					}

				}
				else
				{
					ActivateModifyListView("standard");
					activeLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
					isTes4Record = false;
				}

				// Selecting the first item raises the list's SelectedIndexChanged, which loads
				// that item's text into the editors.
				if (activeLv.Items.Count > 0)
				{
					activeLv.Items[0].Selected = true;
				}
				else
				{
					// No strings/scripts found
					tsLabelFormId.Text = "";
					tsLabelScriptFormID.Text = "00000000";
				}
			}

			// ActivateModifyListView clears the text boxes, and that raises TextChanged and sets
			// isDirty; resetting it here stops a false "not saved" prompt when the node has no
			// items.
			isDirty = false;

		}

		private void listViewScript_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(listViewScript.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)listViewScript.SelectedItems[0].Tag;
				tlvi.ReadScript(rtbScript);
				// ReadScript sets rtbScript's text, which raises TextChanged and sets isDirty; the
				// reset further down undoes that so loading alone does not count as an edit.
				cf.HighLightMessage(rtbScript, isInitialized);
				// automatic textlength
				SetTextLength(tlvi);
				
				isDirty = false;
				toolStripTextSave.Enabled = false;
				toolStripTextSearch.Enabled = true;

				activeControl = rtbScript;

				tsLabelFormId.Text = listViewScript.SelectedItems[0].ToolTipText;
				// The all-zero id is shown on its own without a name lookup; any other id is shown
				// as id<name>, for example "0001A2B3<MyScript>".
				if (tlvi.ScriptFormId != "00000000")
				{
					tsLabelScriptFormID.Text = tlvi.ScriptFormId + "<" + GetScriptName(tlvi.ScriptFormId) + ">";
				}
				else
				{
					tsLabelScriptFormID.Text = tlvi.ScriptFormId;
				}
			}
			else
			{
				tsLabelFormId.Text = "";
				tsLabelScriptFormID.Text = "00000000";
			}
		}

		private void listViewBasicRecords_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewBasicRecords.SelectedItems.Count > 0)
			{
				// Both boxes are emptied first so no text from the previous entry is left over.
				rtbOriginal.Text = "";
				rtbTranslation.Text = "";

				TesListViewItem tlvi = (TesListViewItem)listViewBasicRecords.SelectedItems[0].Tag;
				tlvi.ReadText(rtbOriginal, rtbTranslation);

				//automatic textlength
				SetTextLength(tlvi);

				// ReadText raised TextChanged on rtbTranslation, which set isDirty and enabled the
				// save buttons; these three lines restore the unedited state.
				isDirty = false;
				toolStripBasicSave.Enabled = false;
				toolStripBasicSaveAll.Enabled = false;

				// toolStripButton Additional Data on/off.
				toolStripBasicAdditionalData.Visible = tlvi.HasAdditionalData;
				
				tsLabelFormId.Text = listViewBasicRecords.SelectedItems[0].ToolTipText;
				if (tlvi.ScriptFormId != "00000000")
				{
					tsLabelScriptFormID.Text = tlvi.ScriptFormId + "<" + GetScriptName(tlvi.ScriptFormId) + ">";
				}
				else
				{
					tsLabelScriptFormID.Text = tlvi.ScriptFormId;
				}
			}
			else
			{
				tsLabelFormId.Text = "";
				tsLabelScriptFormID.Text = "";
			}
		}

		private void listViewBasicRecords_DoubleClick(object sender, EventArgs e)
		{
			// Reads SelectedItems[0] without a count check; it relies on the double-click having
			// selected a row.
			TesListViewItem tlvi = (TesListViewItem)listViewBasicRecords.SelectedItems[0].Tag;
			if (tlvi.HasAdditionalData)
			{
				TesListViewSubItem tlvsi = tlvi.GetAdditionalData();
				AdditionalDataForm adf = new AdditionalDataForm(tlvsi.OriginalText, tlvsi.TranslatedText, false);
				adf.ShowDialog(this);
				// Changes are copied back and the item marked "M" only when the dialog reports a
				// translation.
				if (adf.translated)
				{
					tlvsi.TranslatedText = adf.TranslatedText;
					tlvi.TranslationState = "M";
					IsPluginDirty = true;
				}
			}
		}

		/// <summary>
		/// Also wired to the script-compare toolbar button. The dialog gets the editor's current
		/// text, including unsaved edits, rather than a stored translation.
		/// </summary>
		private void listViewScript_DoubleClick(object sender, EventArgs e)
		{
			if (listViewScript.SelectedItems.Count == 0)
			{
				return;
			}
			TesListViewItem tlvi = (TesListViewItem)listViewScript.SelectedItems[0].Tag;

			AdditionalDataForm adf = new AdditionalDataForm(tlvi.OriginalScript, rtbScript.Text, true);
			adf.ShowDialog(this);
			if (adf.translated)
			{
				// Setting the text raises TextChanged and sets isDirty; IsPluginDirty below then
				// clears it again.
				rtbScript.Text = adf.TranslatedText;
				tlvi.TranslationState = "M";
				IsPluginDirty = true;
			}
		}

		private void rtbOriginal_Enter(object sender, EventArgs e)
		{
			// While the read-only original box has focus, Cut/Copy and the other edit commands act
			// on it; leaving it hands them back to the translation box.
			this.activeRtb = this.rtbOriginal;
			this.activeControl = this.rtbOriginal;
		}

		private void rtbOriginal_Leave(object sender, EventArgs e)
		{
			this.activeRtb = this.rtbTranslation;
		}

		/// <summary>
		/// Fires for programmatic loads as well as typing, so each loader resets isDirty and the
		/// buttons after it fills the box.
		/// </summary>
		private void rtbTranslation_TextChanged(object sender, EventArgs e)
		{
			isDirty = true;
			toolStripBasicSave.Enabled = true;

			// Before a node is chosen there is no selected node, and the root's tag is the plugin
			// rather than a TesTreeNode; both leave Save All off.
			TesTreeNode ttn = null;
			if (treeViewTyp.SelectedNode != null && treeViewTyp.SelectedNode.Level > 0)
			{
				ttn = (TesTreeNode)treeViewTyp.SelectedNode.Tag;
			}
			if (ttn != null)
			{
				// Save All is offered only when the node holds more than one entry that it could
				// apply to.
				if (ttn.ItemCount > 1)
				{
					toolStripBasicSaveAll.Enabled = true;
				}
				else
				{
					toolStripBasicSaveAll.Enabled = false;
				}
			}
			else
			{
				toolStripBasicSaveAll.Enabled = false;
			}
		}

		private void rtbTranslation_Leave(object sender, EventArgs e)
		{
            // isUnloading suppresses the prompt while the form is closing; answering No drops the
            // edit by clearing isDirty without saving.
            if (isDirty && !isUnloading)
            {
                DialogResult dr = MessageBox.Show(rm.GetString("strNotSaved"), rm.GetString("strMbQuestion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // save the corrected translation
                    SaveBasicText();
                }
                else
                {
                    isDirty = false;

                }
            }
		}

        /// <summary>
        /// Enter saves the entry and moves to the next one, except for TES4 records.
        /// </summary>
        private void rtbTranslation_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter has been pressed
			if(!isTes4Record && e.KeyCode == Keys.Return)
			{
				// The changes should be saved first
				SaveBasicText();
				toolStripBasicSave.Enabled = false;
				// A beep must be masked, and no line break typed into the next entry
				e.SuppressKeyPress = true;

				// the next or first texstring (seletion of the listItem) should be selected
				if (listViewBasicRecords.SelectedItems.Count > 0)
				{
					Int32 index = listViewBasicRecords.SelectedItems[0].Index;
					// On the last item the selection stays put: with 5 items and index 4, 4 < 4 is
					// false, so only EnsureVisible runs on the current item.
					if (index < (listViewBasicRecords.Items.Count - 1))
					{
						// MultiSelect is off, so selecting the next item deselects the current one
						// and raises SelectedIndexChanged, which loads the next entry's text.
						listViewBasicRecords.Items[index + 1].Selected = true;
					}
					listViewBasicRecords.SelectedItems[0].EnsureVisible();
				}
			}
		}

		private void rtbScript_TextChanged(object sender, EventArgs e)
		{
			isDirty = true;
			toolStripTextSave.Enabled = true;
		}

		private void rtbScript_Leave(object sender, EventArgs e)
		{
			if (isDirty && !isUnloading)
			{
				DialogResult dr = MessageBox.Show(rm.GetString("strNotSaved"), rm.GetString("strMbQuestion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					// save the corrected translation
					SaveScript();
				}
				else
				{
					isDirty = false;
					
				}
			}
		}

		
		private void toolStripBasicSave_Click(object sender, EventArgs e)
		{
			this.SaveBasicText();
		}

		private void toolStripTextSave_Click(object sender, EventArgs e)
		{
			this.SaveScript();
		}

		private void toolStripTextSearch_Click(object sender, EventArgs e)
		{
			SearchAndReplaceForm frm = new SearchAndReplaceForm(rtbScript);
			frm.Show(this);
		}

		private void toolStripBasicAdditionalData_Click(object sender, EventArgs e)
		{
			if (listViewBasicRecords.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)listViewBasicRecords.SelectedItems[0].Tag;
				TesListViewSubItem tlvsi = tlvi.GetAdditionalData();

				AdditionalDataForm adf = new AdditionalDataForm(tlvsi.OriginalText, tlvsi.TranslatedText, false);
				adf.ShowDialog(this);
				if (adf.translated)
				{
					tlvsi.TranslatedText = adf.TranslatedText;
					tlvi.TranslationState = "M";
					IsPluginDirty = true;
				}
			}
		}

		private void toolStripBasicSaveAll_Click(object sender, EventArgs e)
		{
			// Requires a selection because rtbOriginal only holds text once an entry is loaded.
			if (listViewBasicRecords.SelectedItems.Count > 0)
			{
				
				foreach (ListViewItem lvi in listViewBasicRecords.Items)
				{
					TesListViewItem tlvi = (TesListViewItem)lvi.Tag;
					// Every item whose original text equals the shown original gets the same
					// translation; three entries reading "Iron Sword" would all be saved at once.
					if (tlvi.OriginalText == rtbOriginal.Text)
					{
						tlvi.TranslationState = "M";
						
						tlvi.SaveText(rtbTranslation.Text, activeLv);
					}
				}
				isDirty = false;
				IsPluginDirty = true;

			}
		}

		/// <summary>
		/// Event-Handler FormClosing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PluginForm_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Read by both Leave handlers so that closing the form does not pop up "not saved"
            // prompts.
            isUnloading = true;
		}


		/// <summary>
		/// Drops the " *" from the title but leaves isPluginDirty as it is.
		/// </summary>
		public void ChangeProjectSaveState()
		{
			this.Text = Path.GetFileName(fileName);
		}

		public void SavePlugin()
		{
			// The dirty flag is cleared only when saving succeeds.
			if (pw.SavePlugin(fileName, treeViewTyp))
			{
				IsPluginDirty = false;
			}
		}

		public void SavePlugin(string NewFileName)
		{
			if (pw.SavePlugin(NewFileName, treeViewTyp))
			{
				// The new name is stored before IsPluginDirty is cleared, because that setter
				// rebuilds the title from fileName.
				fileName = NewFileName;
				treeViewTyp.Nodes[0].Text = Path.GetFileName(NewFileName);
				this.Text = Path.GetFileName(NewFileName);
				IsPluginDirty = false;
			}
		}

		/*
		 * interface to main form 
		 * for menuItem copy/paste/cut/undo/redo 
		 */
		public void Cut()
		{
			activeRtb.Cut();
		}

		public void Copy()
		{
			activeRtb.Copy();
		}
		
		public void Paste()
		{
			// Paste runs only when the clipboard holds text, so other formats are ignored.
			if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
                activeRtb.Paste();
			}
		}

        public void Undo()
		{
			if (activeRtb.CanUndo)
			{
				activeRtb.Undo();
			}
		}

        public void Redo()
		{
			if (activeRtb.CanRedo)
			{
				activeRtb.Redo();
			}
		}

		/// <summary>
		/// These focus handlers feed MyActiveControl; both list views report the tree view rather
		/// than themselves.
		/// </summary>
		private void treeViewTyp_Enter(object sender, EventArgs e)
		{
			activeControl = treeViewTyp;
		}

		private void listViewBasicRecords_Enter(object sender, EventArgs e)
		{
			activeControl = treeViewTyp;
		}

		private void rtbTranslation_Enter(object sender, EventArgs e)
		{
			activeControl = rtbTranslation;
		}

		private void rtbScript_Enter(object sender, EventArgs e)
		{
			activeControl = rtbScript;
		}

		private void listViewScript_Enter(object sender, EventArgs e)
		{
			activeControl = treeViewTyp;
		}

		private void SaveBasicText()
		{
			// An empty translation is never saved; the entry keeps its state and the plugin is not
			// marked dirty.
			if (rtbTranslation.Text == "")
			{
				return;
			}
			if (listViewBasicRecords.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)listViewBasicRecords.SelectedItems[0].Tag;

				// In a DIAL node an original that ToUpper leaves unchanged triggers a warning:
				// "GREETING" does, "Greeting" does not, and neither does a string with no letters
				// such as "123".
				if (treeViewTyp.SelectedNode.Text.StartsWith("DIAL") && tlvi.OriginalText.ToUpper() == tlvi.OriginalText)
				{
					DialogResult dr = MessageBox.Show(rm.GetString("strTranslationNotAllowed"), rm.GetString("strMbWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if (dr == DialogResult.No)
					{
						// Answering No rolls the last edit back with Undo and clears isDirty, so
						// no prompt follows when the box loses focus.
						this.rtbTranslation.Undo();
						isDirty = false;
						return;
					}
				}

				tlvi.TranslationState = "M";
				tlvi.SaveText(rtbTranslation.Text, activeLv);
				IsPluginDirty = true;
			}
		}

		/// <summary>
		/// Unlike SaveBasicText there is no empty-text check, so an empty script is saved as it is.
		/// </summary>
		private void SaveScript()
		{
			if (listViewScript.SelectedItems.Count > 0)
			{
				TesListViewItem tlvi = (TesListViewItem)listViewScript.SelectedItems[0].Tag;
				tlvi.TranslationState = "M";
				tlvi.SaveScript(rtbScript);
				IsPluginDirty = true;
			}
		}

		private void ActivateModifyListView(String recType)
		{
			// "SCPT" nodes show the script list and editor; every other record type shares the
			// basic list and the original/translation pair.
			switch (recType)
			{
				case "SCPT":
					activeLv = listViewScript;
					activeRtb = rtbScript;
					listViewBasicRecords.Visible = false;
					panelWorkAreaBasic.Visible = false;
					listViewScript.Visible = true;
					panelWorkAreaText.Visible = true;
					break;
				default:
					activeLv = listViewBasicRecords;
					activeRtb = rtbTranslation;
					listViewBasicRecords.Visible = true;
					panelWorkAreaBasic.Visible = true;
					listViewScript.Visible = false;
					panelWorkAreaText.Visible = false;
					break;
			}

			

			// Clearing the boxes raises TextChanged, so callers reset isDirty afterwards.
			activeLv.Items.Clear();
			rtbOriginal.Text = "";
			activeRtb.Text = "";
			toolStripBasicAdditionalData.Visible = false;

            // Reads SelectedNode, so this must only run once a node is selected, as in
            // AfterSelect. Exporting a dialog is offered only under nodes whose text contains
            // "NPC_".
            if (treeViewTyp.SelectedNode.Text.Contains("NPC_"))
            {
                tsMenuItemExportDialog.Enabled = true;
            }
            else
            {
                tsMenuItemExportDialog.Enabled = false;
            }
		}

		
		/// <summary>
		/// Sets the editor's MaxLength by record type: 512 for TES4, Int32.MaxValue for scripts,
		/// and configured limits for DIAL, INFO, quest stages and everything else. When the
		/// selected node has no TesTreeNode tag, the previous limit stays.
		/// </summary>
		private void SetTextLength(TesListViewItem tlvi)
		{
			TesTreeNode ttn = (TesTreeNode)treeViewTyp.SelectedNode.Tag;
			if (ttn != null)
			{
				switch (ttn.RecordType)
				{
					case "TES4":
						activeRtb.MaxLength = 512;
						break;
					case "SCPT":
						activeRtb.MaxLength = Int32.MaxValue;
						break;
					case "DIAL":
						activeRtb.MaxLength = settings.MaxTextLengthDialoge;
						break;
					case "INFO":
						activeRtb.MaxLength = settings.MaxTextLengthInfo;
						break;
					default:
						if (tlvi.IsQuestStage)
						{
							activeRtb.MaxLength = settings.MaxTextLengthQustStage;
						}
						else
						{
							activeRtb.MaxLength = settings.MaxTextLength;
						}
						break;
				}
			}
		}
		private String GetScriptName(String ScriptFormId)
		{
			String scriptName = "";
			Boolean found = false;

			// Searches only the root's direct children, stops after the first child whose text
			// contains "SCPT", and returns "" when nothing matches.
			if (ScriptFormId != "00000000")
			{
                foreach (TreeNode tn in this.treeViewTyp.Nodes[0].Nodes)
                {
                    if (tn.Text.Contains("SCPT"))
                    {
                        found = true;
                        TesTreeNode ttn = (TesTreeNode)tn.Tag;

                        foreach (TesListViewItem tlvi in ttn.TesListViewItems)
                        {
                           // Only the item's FormId is uppercased, so a mixed-case ScriptFormId
                           // never matches.
                           if (tlvi.FormId.ToUpper() == ScriptFormId) 
                           {
                               scriptName = tlvi.EditorID;
                               break;
                           }
                        }
                    }
                    if(found)
                    {
                        break;
                    }
                }
			}
			return scriptName;
		}

        private void tsMenuItemExportDialog_Click(object sender, EventArgs e)
        {
            if (listViewBasicRecords.SelectedItems.Count > 0)
            {
                TesListViewItem tlvi = (TesListViewItem)listViewBasicRecords.SelectedItems[0].Tag;

                // The item's original text is offered as the default file name; DialogExport then
                // looks up that item's FormId across the tree and the data set.
                saveFileDlg.FileName = tlvi.OriginalText;
                DialogResult dr = saveFileDlg.ShowDialog(this);

                if (dr == DialogResult.OK)
                {
                    DialogExport de = new DialogExport(treeViewTyp.Nodes[0], tlvi.FormId, this.basisDs);

                    if(de.Export(saveFileDlg.FileName, tlvi))
                    {
                        MessageBox.Show(rm.GetString("strDone"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(rm.GetString("strNothingFound"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void tsMenuItemExportAllDialogs_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDlg.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                DialogExport de = new DialogExport(treeViewTyp.Nodes[0], this.basisDs);

                // A message is shown only when the export succeeds; a failed or empty export shows
                // nothing.
                if (de.ExportAll(folderBrowserDlg.SelectedPath))
                {
                    MessageBox.Show(rm.GetString("strDone"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void tsMenuItemSwitchPartialToTranslated_Click(object sender, EventArgs e)
        {
            if (activeLv.SelectedItems.Count > 0)
            {
                TesListViewItem tlvi = (TesListViewItem)activeLv.SelectedItems[0].Tag;
                // Moves "P" to "M"; any other state is left alone and does not mark the plugin
                // dirty.
                if (tlvi.TranslationState == "P")
                {
                    tlvi.TranslationState = "M";
                    this.IsPluginDirty = true;
                }
            }
        }

        private void tsMenuItemSwitchTranslatedToPartial_Click(object sender, EventArgs e)
        {
            if (activeLv.SelectedItems.Count > 0)
            {
                TesListViewItem tlvi = (TesListViewItem)activeLv.SelectedItems[0].Tag;
                // Both "M" and "A" are moved back to "P".
                if (tlvi.TranslationState == "M" || tlvi.TranslationState == "A")
                {
                    tlvi.TranslationState = "P";
                    this.IsPluginDirty = true;
                }
            }
        }

		private void treeViewTyp_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && treeViewTyp.SelectedNode != null)
			{
				// Enter on a leaf moves focus into the list if it has entries, otherwise moves to
				// the next visible node, whose selection loads its own list.
				if (treeViewTyp.SelectedNode.Nodes.Count == 0)
				{
					if (activeLv.Items.Count > 0)
					{
						activeLv.Select();
					}
					else
					{
						this.treeViewTyp.SelectedNode = this.treeViewTyp.SelectedNode.NextVisibleNode;
					}
				}
				else
				{
					// A collapsed group is expanded first and then handled like a leaf.
					if (treeViewTyp.SelectedNode.IsExpanded == false)
					{
						treeViewTyp.SelectedNode.Expand();
						if (activeLv.Items.Count > 0)
						{
							activeLv.Select();
						}
						else
						{
							this.treeViewTyp.SelectedNode = this.treeViewTyp.SelectedNode.NextVisibleNode;
						}
					}
					else
					{
						// User may had expanded it before manually
						if (activeLv.Items.Count == 0)
						{
							this.treeViewTyp.SelectedNode = this.treeViewTyp.SelectedNode.NextVisibleNode;
						}
					}
				}
			}
		}

		private void listViewBasicRecords_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Return && listViewBasicRecords.SelectedItems.Count > 0)
			{
				// Enter walks down the list; on the last entry it moves to the tree and the next
				// visible node, and after the last node the selection stays where it is.
				if (listViewBasicRecords.SelectedItems[0].Index < (listViewBasicRecords.Items.Count -1))
				{
					listViewBasicRecords.Items[listViewBasicRecords.SelectedItems[0].Index + 1].Selected = true;
					listViewBasicRecords.SelectedItems[0].EnsureVisible();
				}
				else
				{

					// Enter on the last entry hands focus back to the tree and advances to the
					// next visible node; after the last node the selection stays where it is.
					this.treeViewTyp.Select();
					if (this.treeViewTyp.SelectedNode.NextVisibleNode != null)
					{
						this.treeViewTyp.SelectedNode = this.treeViewTyp.SelectedNode.NextVisibleNode;
					}
				}
				
			}
		}

		private void listViewScript_KeyDown(object sender, KeyEventArgs e)
		{

			// Same Enter walk as the basic list, applied to the script list.
			if (e.KeyCode == Keys.Return && listViewScript.SelectedItems.Count > 0)
			{
				if (listViewScript.SelectedItems[0].Index < (listViewScript.Items.Count - 1))
				{
					listViewScript.Items[listViewScript.SelectedItems[0].Index + 1].Selected = true;
					listViewScript.SelectedItems[0].EnsureVisible();

				}
				else
				{

					this.treeViewTyp.Select();
					if (this.treeViewTyp.SelectedNode.NextVisibleNode != null)
					{
						this.treeViewTyp.SelectedNode = this.treeViewTyp.SelectedNode.NextVisibleNode;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here; the base class disposes
			// the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginForm));
			this.splitContainerMain = new SplitContainer();
			this.treeViewTyp = new TreeView();
			this.contextMenuTv = new ContextMenuStrip(this.components);
			this.tsMenuItemExpandAll = new ToolStripMenuItem();
			this.splitContainerRight = new SplitContainer();
			this.listViewBasicRecords = new ListView();
			this.chBasicStatus = new ColumnHeader();
			this.chBasicEDID = new ColumnHeader();
			this.chBasicName = new ColumnHeader();
			this.chBasicTranslation = new ColumnHeader();
			this.contextMenuLv = new ContextMenuStrip(this.components);
			this.tsMenuItemReset = new ToolStripMenuItem();
			this.tsMenuItemResetAll = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.tsMenuItemApply = new ToolStripMenuItem();
			this.tsMenuItemApplyAll = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.tsMenuItemSwitchPartialToTranslated = new ToolStripMenuItem();
			this.tsMenuItemSwitchTranslatedToPartial = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.tsMenuItemExportDialog = new ToolStripMenuItem();
			this.tsMenuItemExportAllDialogs = new ToolStripMenuItem();
			this.listViewScript = new ListView();
			this.chStatus = new ColumnHeader();
			this.chEDID = new ColumnHeader();
			this.panelWorkAreaBasic = new Panel();
			this.panel2 = new Panel();
			this.tableLayoutPanelBasic = new TableLayoutPanel();
			this.labelOriginal = new Label();
			this.labelTranslation = new Label();
			this.rtbTranslation = new RichTextBox();
			this.rtbOriginal = new RichTextBox();
			this.toolStripBasic = new ToolStrip();
			this.toolStripBasicSave = new ToolStripButton();
			this.toolStripBasicSaveAll = new ToolStripButton();
			this.toolStripBasicAdditionalData = new ToolStripButton();
			this.panelWorkAreaText = new Panel();
			this.panel1 = new Panel();
			this.rtbScript = new RichTextBox();
			this.toolStripText = new ToolStrip();
			this.toolStripTextSave = new ToolStripButton();
			this.toolStripTextSearch = new ToolStripButton();
			this.toolStripTextScriptCompare = new ToolStripButton();
			this.ssPlugIn = new StatusStrip();
			this.tsLabelInfo = new ToolStripStatusLabel();
			this.tsLabelFormIdLabel = new ToolStripStatusLabel();
			this.tsLabelFormId = new ToolStripStatusLabel();
			this.tsLabelScriptFormIdLabel = new ToolStripStatusLabel();
			this.tsLabelScriptFormID = new ToolStripStatusLabel();
			this.saveFileDlg = new SaveFileDialog();
			this.folderBrowserDlg = new FolderBrowserDialog();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.contextMenuTv.SuspendLayout();
			this.splitContainerRight.Panel1.SuspendLayout();
			this.splitContainerRight.Panel2.SuspendLayout();
			this.splitContainerRight.SuspendLayout();
			this.contextMenuLv.SuspendLayout();
			this.panelWorkAreaBasic.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanelBasic.SuspendLayout();
			this.toolStripBasic.SuspendLayout();
			this.panelWorkAreaText.SuspendLayout();
			this.panel1.SuspendLayout();
			this.toolStripText.SuspendLayout();
			this.ssPlugIn.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerMain
			// 
			resources.ApplyResources(this.splitContainerMain, "splitContainerMain");
			this.splitContainerMain.Name = "splitContainerMain";
			resources.ApplyResources(this.splitContainerMain.Panel1, "splitContainerMain.Panel1");
			this.splitContainerMain.Panel1.Controls.Add(this.treeViewTyp);
			resources.ApplyResources(this.splitContainerMain.Panel2, "splitContainerMain.Panel2");
			this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
			// 
			// treeViewTyp
			// 
			resources.ApplyResources(this.treeViewTyp, "treeViewTyp");
			this.treeViewTyp.ContextMenuStrip = this.contextMenuTv;
			this.treeViewTyp.FullRowSelect = true;
			this.treeViewTyp.HideSelection = false;
			this.treeViewTyp.Name = "treeViewTyp";
			this.treeViewTyp.Enter += new EventHandler(this.treeViewTyp_Enter);
			this.treeViewTyp.AfterSelect += new TreeViewEventHandler(this.treeViewTyp_AfterSelect);
			this.treeViewTyp.KeyDown += new KeyEventHandler(this.treeViewTyp_KeyDown);
			// 
			// contextMenuTv
			// 
			resources.ApplyResources(this.contextMenuTv, "contextMenuTv");
			this.contextMenuTv.Items.AddRange(new ToolStripItem[] {
				this.tsMenuItemExpandAll});
			this.contextMenuTv.Name = "contextMenuTv";
			// 
			// tsMenuItemExpandAll
			// 
			resources.ApplyResources(this.tsMenuItemExpandAll, "tsMenuItemExpandAll");
			this.tsMenuItemExpandAll.Name = "tsMenuItemExpandAll";
			this.tsMenuItemExpandAll.Click += new EventHandler(this.tsMenuItemExpandAll_Click);
			// 
			// splitContainerRight
			// 
			resources.ApplyResources(this.splitContainerRight, "splitContainerRight");
			this.splitContainerRight.Name = "splitContainerRight";
			resources.ApplyResources(this.splitContainerRight.Panel1, "splitContainerRight.Panel1");
			this.splitContainerRight.Panel1.Controls.Add(this.listViewBasicRecords);
			this.splitContainerRight.Panel1.Controls.Add(this.listViewScript);
			resources.ApplyResources(this.splitContainerRight.Panel2, "splitContainerRight.Panel2");
			this.splitContainerRight.Panel2.Controls.Add(this.panelWorkAreaBasic);
			this.splitContainerRight.Panel2.Controls.Add(this.panelWorkAreaText);
			// 
			// listViewBasicRecords
			// 
			resources.ApplyResources(this.listViewBasicRecords, "listViewBasicRecords");
			this.listViewBasicRecords.BackColor = System.Drawing.SystemColors.Window;
			this.listViewBasicRecords.Columns.AddRange(new ColumnHeader[] {
				this.chBasicStatus,
				this.chBasicEDID,
				this.chBasicName,
				this.chBasicTranslation});
			this.listViewBasicRecords.ContextMenuStrip = this.contextMenuLv;
			this.listViewBasicRecords.FullRowSelect = true;
			this.listViewBasicRecords.GridLines = true;
			this.listViewBasicRecords.HideSelection = false;
			this.listViewBasicRecords.MultiSelect = false;
			this.listViewBasicRecords.Name = "listViewBasicRecords";
			this.listViewBasicRecords.ShowItemToolTips = true;
			this.listViewBasicRecords.UseCompatibleStateImageBehavior = false;
			this.listViewBasicRecords.View = View.Details;
			this.listViewBasicRecords.SelectedIndexChanged += new EventHandler(this.listViewBasicRecords_SelectedIndexChanged);
			this.listViewBasicRecords.DoubleClick += new EventHandler(this.listViewBasicRecords_DoubleClick);
			this.listViewBasicRecords.Enter += new EventHandler(this.listViewBasicRecords_Enter);
			this.listViewBasicRecords.KeyDown += new KeyEventHandler(this.listViewBasicRecords_KeyDown);
			// 
			// column headers
			// 
			resources.ApplyResources(this.chBasicStatus, "chBasicStatus");
			resources.ApplyResources(this.chBasicEDID, "chBasicEDID");
			resources.ApplyResources(this.chBasicName, "chBasicName");
			resources.ApplyResources(this.chBasicTranslation, "chBasicTranslation");
			// 
			// contextMenuLv
			// 
			resources.ApplyResources(this.contextMenuLv, "contextMenuLv");
			this.contextMenuLv.Items.AddRange(new ToolStripItem[] {
				this.tsMenuItemReset,
				this.tsMenuItemResetAll,
				this.toolStripMenuItem1,
				this.tsMenuItemApply,
				this.tsMenuItemApplyAll,
				this.toolStripMenuItem2,
				this.tsMenuItemSwitchPartialToTranslated,
				this.tsMenuItemSwitchTranslatedToPartial,
				this.toolStripMenuItem3,
				this.tsMenuItemExportDialog,
				this.tsMenuItemExportAllDialogs});
			this.contextMenuLv.Name = "contextMenuLv";
			// 
			// tsMenuItemReset
			// 
			resources.ApplyResources(this.tsMenuItemReset, "tsMenuItemReset");
			this.tsMenuItemReset.Name = "tsMenuItemReset";
			this.tsMenuItemReset.Click += new EventHandler(this.tsMenuItemReset_Click);
			// 
			// tsMenuItemResetAll
			// 
			resources.ApplyResources(this.tsMenuItemResetAll, "tsMenuItemResetAll");
			this.tsMenuItemResetAll.Name = "tsMenuItemResetAll";
			this.tsMenuItemResetAll.Click += new EventHandler(this.tsMenuItemResetAll_Click);
			// 
			// toolStripMenuItem1
			// 
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			// 
			// tsMenuItemApply
			// 
			resources.ApplyResources(this.tsMenuItemApply, "tsMenuItemApply");
			this.tsMenuItemApply.Name = "tsMenuItemApply";
			this.tsMenuItemApply.Click += new EventHandler(this.tsMenuItemApply_Click);
			// 
			// tsMenuItemApplyAll
			// 
			resources.ApplyResources(this.tsMenuItemApplyAll, "tsMenuItemApplyAll");
			this.tsMenuItemApplyAll.Name = "tsMenuItemApplyAll";
			this.tsMenuItemApplyAll.Click += new EventHandler(this.tsMenuItemApplyAll_Click);
			// 
			// toolStripMenuItem2
			// 
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			// 
			// tsMenuItemSwitchPartialToTranslated
			// 
			resources.ApplyResources(this.tsMenuItemSwitchPartialToTranslated, "tsMenuItemSwitchPartialToTranslated");
			this.tsMenuItemSwitchPartialToTranslated.Name = "tsMenuItemSwitchPartialToTranslated";
			this.tsMenuItemSwitchPartialToTranslated.Click += new EventHandler(this.tsMenuItemSwitchPartialToTranslated_Click);
			// 
			// tsMenuItemSwitchTranslatedToPartial
			// 
			resources.ApplyResources(this.tsMenuItemSwitchTranslatedToPartial, "tsMenuItemSwitchTranslatedToPartial");
			this.tsMenuItemSwitchTranslatedToPartial.Name = "tsMenuItemSwitchTranslatedToPartial";
			this.tsMenuItemSwitchTranslatedToPartial.Click += new EventHandler(this.tsMenuItemSwitchTranslatedToPartial_Click);
			// 
			// toolStripMenuItem3
			// 
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			// 
			// tsMenuItemExportDialog
			// 
			resources.ApplyResources(this.tsMenuItemExportDialog, "tsMenuItemExportDialog");
			this.tsMenuItemExportDialog.Name = "tsMenuItemExportDialog";
			this.tsMenuItemExportDialog.Click += new EventHandler(this.tsMenuItemExportDialog_Click);
			// 
			// tsMenuItemExportAllDialogs
			// 
			resources.ApplyResources(this.tsMenuItemExportAllDialogs, "tsMenuItemExportAllDialogs");
			this.tsMenuItemExportAllDialogs.Name = "tsMenuItemExportAllDialogs";
			this.tsMenuItemExportAllDialogs.Click += new EventHandler(this.tsMenuItemExportAllDialogs_Click);
			// 
			// listViewScript
			// 
			resources.ApplyResources(this.listViewScript, "listViewScript");
			this.listViewScript.Columns.AddRange(new ColumnHeader[] {
				this.chStatus,
				this.chEDID});
			this.listViewScript.ContextMenuStrip = this.contextMenuLv;
			this.listViewScript.FullRowSelect = true;
			this.listViewScript.GridLines = true;
			this.listViewScript.HideSelection = false;
			this.listViewScript.MultiSelect = false;
			this.listViewScript.Name = "listViewScript";
			this.listViewScript.UseCompatibleStateImageBehavior = false;
			this.listViewScript.View = View.Details;
			this.listViewScript.SelectedIndexChanged += new EventHandler(this.listViewScript_SelectedIndexChanged);
			this.listViewScript.DoubleClick += new EventHandler(this.listViewScript_DoubleClick);
			this.listViewScript.Enter += new EventHandler(this.listViewScript_Enter);
			this.listViewScript.KeyDown += new KeyEventHandler(this.listViewScript_KeyDown);
			resources.ApplyResources(this.chStatus, "chStatus");
			resources.ApplyResources(this.chEDID, "chEDID");
			// 
			// panelWorkAreaBasic
			// 
			resources.ApplyResources(this.panelWorkAreaBasic, "panelWorkAreaBasic");
			this.panelWorkAreaBasic.BackColor = System.Drawing.SystemColors.Window;
			this.panelWorkAreaBasic.Controls.Add(this.panel2);
			this.panelWorkAreaBasic.Controls.Add(this.toolStripBasic);
			this.panelWorkAreaBasic.Name = "panelWorkAreaBasic";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.tableLayoutPanelBasic);
			this.panel2.Name = "panel2";
			// 
			// tableLayoutPanelBasic
			// 
			resources.ApplyResources(this.tableLayoutPanelBasic, "tableLayoutPanelBasic");
			this.tableLayoutPanelBasic.Controls.Add(this.labelOriginal, 0, 0);
			this.tableLayoutPanelBasic.Controls.Add(this.labelTranslation, 0, 1);
			this.tableLayoutPanelBasic.Controls.Add(this.rtbTranslation, 1, 1);
			this.tableLayoutPanelBasic.Controls.Add(this.rtbOriginal, 1, 0);
			this.tableLayoutPanelBasic.Name = "tableLayoutPanelBasic";
			// 
			// labelOriginal
			// 
			resources.ApplyResources(this.labelOriginal, "labelOriginal");
			this.labelOriginal.Name = "labelOriginal";
			// 
			// labelTranslation
			// 
			resources.ApplyResources(this.labelTranslation, "labelTranslation");
			this.labelTranslation.Name = "labelTranslation";
			// 
			// rtbTranslation
			// 
			resources.ApplyResources(this.rtbTranslation, "rtbTranslation");
			this.rtbTranslation.Name = "rtbTranslation";
			this.rtbTranslation.KeyDown += new KeyEventHandler(this.rtbTranslation_KeyDown);
			this.rtbTranslation.Enter += new EventHandler(this.rtbTranslation_Enter);
			this.rtbTranslation.Leave += new EventHandler(this.rtbTranslation_Leave);
			this.rtbTranslation.TextChanged += new EventHandler(this.rtbTranslation_TextChanged);
			// 
			// rtbOriginal
			// 
			resources.ApplyResources(this.rtbOriginal, "rtbOriginal");
			this.rtbOriginal.Name = "rtbOriginal";
			this.rtbOriginal.ReadOnly = true;
			this.rtbOriginal.Enter += new EventHandler(this.rtbOriginal_Enter);
			this.rtbOriginal.Leave += new EventHandler(this.rtbOriginal_Leave);
			// 
			// toolStripBasic
			// 
			resources.ApplyResources(this.toolStripBasic, "toolStripBasic");
			this.toolStripBasic.Items.AddRange(new ToolStripItem[] {
				this.toolStripBasicSave,
				this.toolStripBasicSaveAll,
				this.toolStripBasicAdditionalData});
			this.toolStripBasic.Name = "toolStripBasic";
			// 
			// toolStripBasicSave
			// 
			resources.ApplyResources(this.toolStripBasicSave, "toolStripBasicSave");
			this.toolStripBasicSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBasicSave.Image = TES_4_Translator.Properties.Resources.save_16;
			this.toolStripBasicSave.Name = "toolStripBasicSave";
			this.toolStripBasicSave.Click += new EventHandler(this.toolStripBasicSave_Click);
			// 
			// toolStripBasicSaveAll
			// 
			resources.ApplyResources(this.toolStripBasicSaveAll, "toolStripBasicSaveAll");
			this.toolStripBasicSaveAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBasicSaveAll.Image = TES_4_Translator.Properties.Resources.Save_all16;
			this.toolStripBasicSaveAll.Name = "toolStripBasicSaveAll";
			this.toolStripBasicSaveAll.Click += new EventHandler(this.toolStripBasicSaveAll_Click);
			// 
			// toolStripBasicAdditionalData
			// 
			resources.ApplyResources(this.toolStripBasicAdditionalData, "toolStripBasicAdditionalData");
			this.toolStripBasicAdditionalData.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBasicAdditionalData.Image = TES_4_Translator.Properties.Resources.Plus16;
			this.toolStripBasicAdditionalData.Name = "toolStripBasicAdditionalData";
			this.toolStripBasicAdditionalData.Click += new EventHandler(this.toolStripBasicAdditionalData_Click);
			// 
			// panelWorkAreaText
			// 
			resources.ApplyResources(this.panelWorkAreaText, "panelWorkAreaText");
			this.panelWorkAreaText.BackColor = System.Drawing.SystemColors.Window;
			this.panelWorkAreaText.Controls.Add(this.panel1);
			this.panelWorkAreaText.Controls.Add(this.toolStripText);
			this.panelWorkAreaText.Name = "panelWorkAreaText";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.rtbScript);
			this.panel1.Name = "panel1";
			// 
			// rtbScript
			// 
			this.rtbScript.AcceptsTab = true;
			resources.ApplyResources(this.rtbScript, "rtbScript");
			this.rtbScript.DetectUrls = false;
			this.rtbScript.HideSelection = false;
			this.rtbScript.Name = "rtbScript";
			this.rtbScript.ShowSelectionMargin = true;
			this.rtbScript.Enter += new EventHandler(this.rtbScript_Enter);
			this.rtbScript.Leave += new EventHandler(this.rtbScript_Leave);
			this.rtbScript.TextChanged += new EventHandler(this.rtbScript_TextChanged);
			// 
			// toolStripText
			// 
			resources.ApplyResources(this.toolStripText, "toolStripText");
			this.toolStripText.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripText.Items.AddRange(new ToolStripItem[] {
				this.toolStripTextSave,
				this.toolStripTextSearch,
				this.toolStripTextScriptCompare});
			this.toolStripText.Name = "toolStripText";
			// 
			// toolStripTextSave
			// 
			resources.ApplyResources(this.toolStripTextSave, "toolStripTextSave");
			this.toolStripTextSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripTextSave.Image = TES_4_Translator.Properties.Resources.save_16;
			this.toolStripTextSave.Name = "toolStripTextSave";
			this.toolStripTextSave.Click += new EventHandler(this.toolStripTextSave_Click);
			// 
			// toolStripTextSearch
			// 
			resources.ApplyResources(this.toolStripTextSearch, "toolStripTextSearch");
			this.toolStripTextSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripTextSearch.Image = TES_4_Translator.Properties.Resources.search_16;
			this.toolStripTextSearch.Name = "toolStripTextSearch";
			this.toolStripTextSearch.Click += new EventHandler(this.toolStripTextSearch_Click);
			// 
			// toolStripTextScriptCompare
			// 
			resources.ApplyResources(this.toolStripTextScriptCompare, "toolStripTextScriptCompare");
			this.toolStripTextScriptCompare.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripTextScriptCompare.Image = TES_4_Translator.Properties.Resources.Plus16;
			this.toolStripTextScriptCompare.Name = "toolStripTextScriptCompare";
			this.toolStripTextScriptCompare.Click += new EventHandler(this.listViewScript_DoubleClick);
			// 
			// ssPlugIn
			// 
			resources.ApplyResources(this.ssPlugIn, "ssPlugIn");
			this.ssPlugIn.Items.AddRange(new ToolStripItem[] {
				this.tsLabelInfo,
				this.tsLabelFormIdLabel,
				this.tsLabelFormId,
				this.tsLabelScriptFormIdLabel,
				this.tsLabelScriptFormID});
			this.ssPlugIn.Name = "ssPlugIn";
			// 
			// tsLabelInfo
			// 
			resources.ApplyResources(this.tsLabelInfo, "tsLabelInfo");
			this.tsLabelInfo.AutoToolTip = true;
			this.tsLabelInfo.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsLabelInfo.Name = "tsLabelInfo";
			this.tsLabelInfo.Spring = true;
			// 
			// tsLabelFormIdLabel
			// 
			resources.ApplyResources(this.tsLabelFormIdLabel, "tsLabelFormIdLabel");
			this.tsLabelFormIdLabel.Name = "tsLabelFormIdLabel";
			// 
			// tsLabelFormId
			// 
			resources.ApplyResources(this.tsLabelFormId, "tsLabelFormId");
			this.tsLabelFormId.AutoToolTip = true;
			this.tsLabelFormId.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsLabelFormId.Name = "tsLabelFormId";
			// 
			// tsLabelScriptFormIdLabel
			// 
			resources.ApplyResources(this.tsLabelScriptFormIdLabel, "tsLabelScriptFormIdLabel");
			this.tsLabelScriptFormIdLabel.Name = "tsLabelScriptFormIdLabel";
			// 
			// tsLabelScriptFormID
			// 
			resources.ApplyResources(this.tsLabelScriptFormID, "tsLabelScriptFormID");
			this.tsLabelScriptFormID.Name = "tsLabelScriptFormID";
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.DefaultExt = "txt";
			resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
			// 
			// folderBrowserDlg
			// 
			resources.ApplyResources(this.folderBrowserDlg, "folderBrowserDlg");
			// 
			// PluginForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.ssPlugIn);
			this.Name = "PluginForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new FormClosingEventHandler(this.PluginForm_FormClosing);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.contextMenuTv.ResumeLayout(false);
			this.splitContainerRight.Panel1.ResumeLayout(false);
			this.splitContainerRight.Panel2.ResumeLayout(false);
			this.splitContainerRight.ResumeLayout(false);
			this.contextMenuLv.ResumeLayout(false);
			this.panelWorkAreaBasic.ResumeLayout(false);
			this.panelWorkAreaBasic.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.tableLayoutPanelBasic.ResumeLayout(false);
			this.tableLayoutPanelBasic.PerformLayout();
			this.toolStripBasic.ResumeLayout(false);
			this.toolStripBasic.PerformLayout();
			this.panelWorkAreaText.ResumeLayout(false);
			this.panelWorkAreaText.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.toolStripText.ResumeLayout(false);
			this.toolStripText.PerformLayout();
			this.ssPlugIn.ResumeLayout(false);
			this.ssPlugIn.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Compares two loaded plugin trees and lists the records whose text or FormID differ. On Start,
 * each selected tree is turned into DataTable rows (EDID, FULL, ExtraData, Type, FormID), one row
 * per list item. Each target row is then matched to a source row by EDID, and a coloured result
 * row is added, grouped by type. Double-clicking a result finds the matching tree node and list
 * item in the target tree. The context menu opens a line diff of the main or extra text in a
 * Results window.
 */
using System;
using System.Resources;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TES4Plugin;
using TES_4_Translator.Properties;
using DifferenceEngine;
using System.Collections.Generic;

namespace TES_4_Translator
{
	public class DiffPluginForm : Form
	{
		#region Fields

		private DataSet ds;
		private DataTable dtSource;
		private DataTable dtTarget;
		private ResourceManager rm;
		private System.Windows.Forms.TreeView tv;
		/// <summary>
		/// ttn, nodeFound and itemFound hold state for the recursive search in SelectTreeNode and
		/// SelectListItem; the double-click handler resets them so an earlier hit cannot end a new
		/// search.
		/// </summary>
		private TesTreeNode ttn;
		private bool nodeFound;
		private bool itemFound;
		private CommonFunctions cf;
		private Settings settings = Settings.Default;
		/// <summary>
		/// Last Results window opened by TextDiff; both compare menu handlers close and dispose it
		/// before opening another, so at most one stays open.
		/// </summary>
		private Results dlg;
		/// <summary>
		/// Diff precision passed to DiffEngine.ProcessDiff; the constructor sets it and no shown
		/// code changes it.
		/// </summary>
		private DiffEngineLevel _level;

		#endregion

		#region Constructor

		public DiffPluginForm()
		{
			cf = new CommonFunctions(settings);

			InitializeComponent();
			rm = new ResourceManager("TES_4_Translator.Strings", GetType().Assembly);
			_level = DiffEngineLevel.SlowPerfect;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds only the root node of the given tree to both combo boxes, in the same order. The
		/// TreeNode itself is the item, which is why ReadData casts SelectedItem back to TreeNode.
		/// </summary>
		public void PopulateCombos(System.Windows.Forms.TreeView treeView)
		{
			TreeNode t = treeView.Nodes[0];
			cmbSource.Items.Add(t);
			cmbTarget.Items.Add(t);
		}

		private void btnStart_Click(object sender, EventArgs e)
		{

			if (dtSource != null)
				dtSource.Clear();

			if (dtTarget != null)
				dtTarget.Clear();

			listViewResults.Items.Clear();
			listViewResults.Groups.Clear();

			if (cmbSource.SelectedIndex > -1 && cmbTarget.SelectedIndex > -1)
			{
				// PopulateCombos fills both lists together, so equal indexes mean the same tree
				// would be compared with itself.
				if (cmbSource.SelectedIndex == cmbTarget.SelectedIndex)
				{
					MessageBox.Show(rm.GetString("strSameSelection"), "Info",
							   MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// ReadData must run first because it rebuilds the dtSource and dtTarget tables
				// that CompareData reads.
				ReadData();
				CompareData();
			}
			else
				MessageBox.Show(rm.GetString("strEmptySelection"), "Info",
							   MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		private void ReadData()
		{
			try
			{
				// A fresh DataSet and fresh tables are built on every Start, so rows from an
				// earlier comparison do not carry over.
				ds = new DataSet("Temporary");
				CreateDataTableSource();
				CreateDataTableTarget();

				WalkThroughTreeNodes((TreeNode)cmbSource.SelectedItem, dtSource);
				WalkThroughTreeNodes((TreeNode)cmbTarget.SelectedItem, dtTarget);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The target table drives the comparison: only target rows are listed, and source rows
		/// whose EDID has no target match never appear.
		/// </summary>
		private void CompareData()
		{
			bool rowDiff;
			bool recordMissing;
			string recordType = "";
			ListViewGroup group = null;

			foreach (DataRow dr in dtTarget.Rows)
			{
				rowDiff = false;
				recordMissing = false;

				string edid = dr["EDID"].ToString();
				string fullText = dr["FULL"].ToString();
				string extraText = dr["ExtraData"].ToString();
				string id = dr["FormID"].ToString();
				string type = dr["Type"].ToString();

				string fullTextSource = "";
				string extraTextSource = "";
				string idSource = "";

				// Single quotes are doubled for the filter syntax, so EDID Cat's becomes EDID =
				// 'Cat''s'. If several source rows share an EDID, only the first is used.
				DataRow[] drArray = dtSource.Select("EDID = '" + edid.Replace("'", "''") + "'");

				ListViewItem li = new ListViewItem(edid);
				// Without this, the sub-item ForeColor values set below would be overridden by the
				// item's own style.
				li.UseItemStyleForSubItems = false;


				if (drArray.Length > 0)
				{
					DataRow drSource = drArray[0];
					fullTextSource = drSource["FULL"].ToString();
					extraTextSource = drSource["ExtraData"].ToString();
					idSource = drSource["FormID"].ToString();
				}
				else
				{
					// With no source row for this EDID, the whole row turns red and the field
					// checks below are skipped.
					li.ForeColor = Color.Red;
					recordMissing = true;
				}

				// Sub-item order is 0 EDID, 1/2 FormID source/target, 3/4 FULL source/target, 5/6
				// extra source/target. The indexes used below and in the menu handlers rely on
				// this order.
				li.SubItems.Add(idSource);
				li.SubItems.Add(id);

				li.SubItems.Add(fullTextSource);
				li.SubItems.Add(fullText);

				li.SubItems.Add(extraTextSource);
				li.SubItems.Add(extraText);

				if (!recordMissing)
				{
					if (id != idSource)
					{
						li.SubItems[2].ForeColor = Color.Red;
						rowDiff = true;
					}

					if (fullTextSource != fullText)
					{
						// A changed script is shown green when CommonFunctions says the target
						// script needs no translation, and red otherwise; either way the row
						// counts as different.
						if (dr["Type"].ToString() == "SCPT")
						{
							if (cf.DoesScriptNeedsTranslation(fullText))
							{
								li.SubItems[4].ForeColor = Color.Red;
							}
							else
							{
								li.SubItems[4].ForeColor = Color.Green;
							}
						}
						else
						{
							li.SubItems[4].ForeColor = Color.Red;
						}
						rowDiff = true;
					}

					if (extraText != extraTextSource)
					{
						li.SubItems[6].ForeColor = Color.Red;
						rowDiff = true;
					}
				}

				if (rowDiff || recordMissing)
				{
					// A group is added whenever the type differs from the previously listed row.
					// Grouping therefore follows target table order, and a type that reappears
					// later is added again.
					if (recordType != type)
					{
                        group = listViewResults.Groups.Add(type, type);
						recordType = type;
					}

					li.Group = group;
					listViewResults.Items.Add(li);
				}
			}
		}

		/// <summary>
		/// Both tables need the same column names, because CompareData reads each field by name
		/// from both.
		/// </summary>
		private void CreateDataTableSource()
		{
			dtSource = new DataTable("Source");
			ds.Tables.Add(dtSource);

			dtSource.Columns.Add("EDID");
			dtSource.Columns.Add("FULL");
			dtSource.Columns.Add("ExtraData");
			dtSource.Columns.Add("Type");
			dtSource.Columns.Add("FormID");
		}

		private void CreateDataTableTarget()
		{
			dtTarget = new DataTable("Target");
			ds.Tables.Add(dtTarget);

			dtTarget.Columns.Add("EDID");
			dtTarget.Columns.Add("FULL");
			dtTarget.Columns.Add("ExtraData");
			dtTarget.Columns.Add("Type");
			dtTarget.Columns.Add("FormID");
		}

		/// <summary>
		/// Depth-first walk over every descendant of node, not node itself. Any descendant whose
		/// Tag is a TesTreeNode with list items adds rows to dt.
		/// </summary>
		private void WalkThroughTreeNodes(TreeNode node, DataTable dt)
		{
			if (node.Nodes.Count > 0)
			{
				TesTreeNode ttn;

				// Walk through each of the nodes in the nodes collection.
				foreach (TreeNode tn in node.Nodes)
				{
					ttn = (TesTreeNode)tn.Tag;
					if (ttn != null)
					{
						if (ttn.TesListViewItems.Count > 0)
							WriteNodeDataToDataSet(ttn, dt);
					}

					if (tn.Nodes.Count > 0)
						// If this node has child nodes, recurisvely call this routine 
						// now passing in this treenode object.
						WalkThroughTreeNodes(tn, dt);
				}
			}
		}

		private void WriteNodeDataToDataSet(TesTreeNode Ttn, DataTable dt)
		{
			try
			{
				DataRow dr;

				foreach (TesListViewItem li in Ttn.TesListViewItems)
				{
					dr = dt.NewRow();

					// Type is the group name, or the record type when the group name is empty.
					// CompareData groups by this value, and the double-click search matches it.
					if (Ttn.GroupName == "")
						dr["Type"] = Ttn.RecordType;
					else
						dr["Type"] = Ttn.GroupName;

					dr["EDID"] = li.EditorID;
						
					// Script groups store the script body in FULL, so script changes are compared
					// like names.
					if(Ttn.GroupName == "SCPT")
						dr["FULL"] = li.OriginalScript;
					else
						dr["FULL"] = li.OriginalText;

					TesListViewSubItem tlvSub = li.GetAdditionalData();

					// When there is no additional data, ExtraData stays DBNull, which
					// CompareData's ToString turns into an empty string.
					if (tlvSub != null)
						dr["ExtraData"] = tlvSub.OriginalText;

					dr["FormID"] = li.FormId;
					dt.Rows.Add(dr);
				}
			}
			catch (Exception ex)
			{
				// The message reaches ReadData's handler, which shows it and stops reading.
				throw new Exception(ex.Message);
			}
		}

		private void listViewResults_DoubleClick(object sender, EventArgs e)
		{
			TreeNode tn = (TreeNode)cmbTarget.SelectedItem;
			tv = tn.TreeView;
			ttn = null;
			nodeFound = false;
			itemFound = false;

			// The group name is the Type value from CompareData and is matched against tree node
			// text.
			string groupName = listViewResults.SelectedItems[0].Group.Name;

			SelectTreeNode(tv.Nodes[0], groupName);
		}

		/// <summary>
		/// Descends into nodes whose text contains "Top Group". Any other node whose text contains
		/// groupName is selected and searched for the item. Once itemFound is set, this level's
		/// loop stops. After any node is found, children are not searched further.
		/// </summary>
		private void SelectTreeNode(TreeNode topNode, string groupName)
		{
			foreach (TreeNode tn in topNode.Nodes)
			{
				if (tn.Text.Contains("Top Group"))
				{
					SelectTreeNode(tn, groupName);
				}
				else
				{
					if (tn.Text.Contains(groupName))
					{
						nodeFound = true;
						tv.SelectedNode = tn;
						tv.SelectedNode.EnsureVisible();
						ttn = (TesTreeNode)tn.Tag;
						SelectListItem();

						if (itemFound)
							break;
					}

					if (tn.Nodes.Count > 0 && !nodeFound)
						SelectTreeNode(tn, groupName);
					
				}

			}
		}

		private void SelectListItem()
		{
			// The result row's text is its EDID, which identifies the list item to select.
			string edid = listViewResults.SelectedItems[0].Text;

			if (ttn != null)
			{
				foreach (TesListViewItem tlv in ttn.TesListViewItems)
				{
					if (tlv.EditorID == edid)
					{
						tlv.MyListViewItem.Selected = true;
						tlv.MyListViewItem.EnsureVisible();
						itemFound = true;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Wraps both strings as DiffList_TextFile. ProcessDiff returns the elapsed time, which is
		/// shown with the report in a non-modal Results window kept in dlg.
		/// </summary>
		private void TextDiff(string sText, string dText)
		{
			DiffList_TextFile _source = null;
			DiffList_TextFile _dest = null;

			try
			{
				_source = new DiffList_TextFile(sText, true);
				_dest = new DiffList_TextFile(dText, true);
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "File Error");
				return;
			}

			try
			{
				// getting the diff report is as simple as instantiating 
				// a DiffEngine object, then calling DiffReport() 
				double diffTime = 0.0;
				DiffEngine diffEngine = new DiffEngine();
				diffTime = diffEngine.ProcessDiff
					(_source, _dest, _level);
				ArrayList _report = diffEngine.DiffReport();

				dlg = new Results(_source, _dest, _report, diffTime);
				dlg.Show();
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message, "Compare Error");
			}
		}

		#endregion

		#region Event Handlers

		private void toolStripMenuCompare_Click(object sender, EventArgs e)
		{
			if (listViewResults.SelectedItems.Count == 0)
				return;

			// Runs only when both FULL columns have text; missing records have an empty source
			// column, so they are ignored.
			if (listViewResults.SelectedItems[0].SubItems[3].Text != "" && 
					listViewResults.SelectedItems[0].SubItems[4].Text != "")
			{
				if (dlg != null)
				{
					dlg.Close();
					dlg.Dispose();
				}

				TextDiff(listViewResults.SelectedItems[0].SubItems[3].Text, listViewResults.SelectedItems[0].SubItems[4].Text);
			}
		}

		private void toolStripMenuCompareAdditionalText_Click(object sender, EventArgs e)
		{
			if (listViewResults.SelectedItems.Count == 0)
				return;

			// Same as the main text compare, but for the extra text columns 5 and 6.
			if (listViewResults.SelectedItems[0].SubItems[5].Text != "" &&
					listViewResults.SelectedItems[0].SubItems[6].Text != "")
			{
				if (dlg != null)
				{
					dlg.Close();
					dlg.Dispose();
				}

				TextDiff(listViewResults.SelectedItems[0].SubItems[5].Text, listViewResults.SelectedItems[0].SubItems[6].Text);
			}
		}

		#endregion

		#region IDispose

		/// <summary>
		/// Disposes the designer components container, which owns the context menu, then the form's
		/// controls through the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiffPluginForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSource = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.cmbTarget = new System.Windows.Forms.ComboBox();
			this.listViewResults = new System.Windows.Forms.ListView();
			this.columnHeaderEdid = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFormIdSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFormIdTarget = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFullSource = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFullTarget = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderExtraSource = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderExtraTarget = new System.Windows.Forms.ColumnHeader();
			this.contextMenuListView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuCompare = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuCompareAdditionalText = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenuListView.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.AccessibleDescription = null;
			this.splitContainer1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackgroundImage = null;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Font = null;
			this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
			this.splitContainer1.Panel1.AccessibleDescription = null;
			this.splitContainer1.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.cmbSource);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.btnStart);
			this.splitContainer1.Panel1.Controls.Add(this.cmbTarget);
			this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.listViewResults);
			this.splitContainer1.Panel2.Font = null;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// cmbSource
			// 
			this.cmbSource.AccessibleDescription = null;
			this.cmbSource.AccessibleName = null;
			resources.ApplyResources(this.cmbSource, "cmbSource");
			this.cmbSource.BackgroundImage = null;
			this.cmbSource.Font = null;
			this.cmbSource.FormattingEnabled = true;
			this.cmbSource.Name = "cmbSource";
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// btnStart
			// 
			this.btnStart.AccessibleDescription = null;
			this.btnStart.AccessibleName = null;
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.BackgroundImage = null;
			this.btnStart.Font = null;
			this.btnStart.Name = "btnStart";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// cmbTarget
			// 
			this.cmbTarget.AccessibleDescription = null;
			this.cmbTarget.AccessibleName = null;
			resources.ApplyResources(this.cmbTarget, "cmbTarget");
			this.cmbTarget.BackgroundImage = null;
			this.cmbTarget.Font = null;
			this.cmbTarget.FormattingEnabled = true;
			this.cmbTarget.Name = "cmbTarget";
			// 
			// listViewResults
			// 
			this.listViewResults.AccessibleDescription = null;
			this.listViewResults.AccessibleName = null;
			resources.ApplyResources(this.listViewResults, "listViewResults");
			this.listViewResults.BackgroundImage = null;
			this.listViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEdid,
            this.columnHeaderFormIdSource,
            this.columnHeaderFormIdTarget,
            this.columnHeaderFullSource,
            this.columnHeaderFullTarget,
            this.columnHeaderExtraSource,
            this.columnHeaderExtraTarget});
			this.listViewResults.ContextMenuStrip = this.contextMenuListView;
			this.listViewResults.Font = null;
			this.listViewResults.FullRowSelect = true;
			this.listViewResults.GridLines = true;
			this.listViewResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewResults.HideSelection = false;
			this.listViewResults.MultiSelect = false;
			this.listViewResults.Name = "listViewResults";
			this.listViewResults.ShowItemToolTips = true;
			this.listViewResults.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewResults.UseCompatibleStateImageBehavior = false;
			this.listViewResults.View = System.Windows.Forms.View.Details;
			this.listViewResults.DoubleClick += new System.EventHandler(this.listViewResults_DoubleClick);
			// 
			// columnHeaderEdid
			// 
			resources.ApplyResources(this.columnHeaderEdid, "columnHeaderEdid");
			// 
			// columnHeaderFormIdSource
			// 
			resources.ApplyResources(this.columnHeaderFormIdSource, "columnHeaderFormIdSource");
			// 
			// columnHeaderFormIdTarget
			// 
			resources.ApplyResources(this.columnHeaderFormIdTarget, "columnHeaderFormIdTarget");
			// 
			// columnHeaderFullSource
			// 
			resources.ApplyResources(this.columnHeaderFullSource, "columnHeaderFullSource");
			// 
			// columnHeaderFullTarget
			// 
			resources.ApplyResources(this.columnHeaderFullTarget, "columnHeaderFullTarget");
			// 
			// columnHeaderExtraSource
			// 
			resources.ApplyResources(this.columnHeaderExtraSource, "columnHeaderExtraSource");
			// 
			// columnHeaderExtraTarget
			// 
			resources.ApplyResources(this.columnHeaderExtraTarget, "columnHeaderExtraTarget");
			// 
			// contextMenuListView
			// 
			this.contextMenuListView.AccessibleDescription = null;
			this.contextMenuListView.AccessibleName = null;
			resources.ApplyResources(this.contextMenuListView, "contextMenuListView");
			this.contextMenuListView.BackgroundImage = null;
			this.contextMenuListView.Font = null;
			this.contextMenuListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuCompare,
            this.toolStripMenuCompareAdditionalText});
			this.contextMenuListView.Name = "contextMenuListView";
			// 
			// toolStripMenuCompare
			// 
			this.toolStripMenuCompare.AccessibleDescription = null;
			this.toolStripMenuCompare.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuCompare, "toolStripMenuCompare");
			this.toolStripMenuCompare.BackgroundImage = null;
			this.toolStripMenuCompare.Name = "toolStripMenuCompare";
			this.toolStripMenuCompare.ShortcutKeyDisplayString = null;
			this.toolStripMenuCompare.Click += new System.EventHandler(this.toolStripMenuCompare_Click);
			// 
			// toolStripMenuCompareAdditionalText
			// 
			this.toolStripMenuCompareAdditionalText.AccessibleDescription = null;
			this.toolStripMenuCompareAdditionalText.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuCompareAdditionalText, "toolStripMenuCompareAdditionalText");
			this.toolStripMenuCompareAdditionalText.BackgroundImage = null;
			this.toolStripMenuCompareAdditionalText.Name = "toolStripMenuCompareAdditionalText";
			this.toolStripMenuCompareAdditionalText.ShortcutKeyDisplayString = null;
			this.toolStripMenuCompareAdditionalText.Click += new System.EventHandler(this.toolStripMenuCompareAdditionalText_Click);
			// 
			// DiffPluginForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.splitContainer1);
			this.Font = null;
			this.Name = "DiffPluginForm";
			this.ShowInTaskbar = false;
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenuListView.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSource;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbTarget;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListView listViewResults;
		private System.Windows.Forms.ColumnHeader columnHeaderEdid;
		private System.Windows.Forms.ColumnHeader columnHeaderFullSource;
		private System.Windows.Forms.ColumnHeader columnHeaderFullTarget;
        private System.Windows.Forms.ColumnHeader columnHeaderExtraSource;
        private System.Windows.Forms.ColumnHeader columnHeaderExtraTarget;
        private System.Windows.Forms.ColumnHeader columnHeaderFormIdSource;
        private System.Windows.Forms.ColumnHeader columnHeaderFormIdTarget;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ContextMenuStrip contextMenuListView;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCompare;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuCompareAdditionalText;

		#endregion
	}
}

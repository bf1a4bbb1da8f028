/*
 * Copies text between two plugin trees by matching EditorIDs. PopulateCombos offers the tree's
 * first root node in both combo boxes, and Start needs two different selections. Merge builds a
 * temporary three-column table, then walks the source tree with loading set to true, adding rows.
 * It then walks the target tree with loading set to false, looking up each item's EditorID. The
 * source is loaded first, so the lookups only see rows added in the same run. The source's
 * original text or script becomes the target's translation, and matched items are marked "M".
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Resources;

namespace TES_4_Translator {
    public class MergePluginForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.CheckBox cbIncludeScripts;
        private DataSet ds;
        private DataTable dt;
        /// <summary>
        /// Switches WalkThroughTreeNodes between filling the table (source) and reading it back
        /// (target).
        /// </summary>
        private bool loading;
        private ResourceManager rm;
        public MergePluginForm() {
            InitializeComponent();
            rm = new ResourceManager( "TES_4_Translator.Strings",this.GetType().Assembly );
        }
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergePluginForm));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSource = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.cbIncludeScripts = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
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
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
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
            // cbIncludeScripts
            // 
            this.cbIncludeScripts.AccessibleDescription = null;
            this.cbIncludeScripts.AccessibleName = null;
            resources.ApplyResources(this.cbIncludeScripts, "cbIncludeScripts");
            this.cbIncludeScripts.BackgroundImage = null;
            this.cbIncludeScripts.Font = null;
            this.cbIncludeScripts.Name = "cbIncludeScripts";
            this.cbIncludeScripts.UseVisualStyleBackColor = true;
            // 
            // MergePluginForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.cbIncludeScripts);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.cmbTarget);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergePluginForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region Methods
        /// <summary>
        /// Each call adds only Nodes[0], the same entry to both lists, so selecting two different
        /// indices needs at least two calls.
        /// </summary>
        public void PopulateCombos(TreeView treeView) {
            TreeNode tn = treeView.Nodes[0];
            cmbSource.Items.Add(tn);
            cmbTarget.Items.Add(tn);
        }
        private void btnStart_Click(object sender,EventArgs e) {
            if (cmbSource.SelectedIndex > -1 & cmbTarget.SelectedIndex > -1) {
                // Equal indices mean the same tree node would be both source and target.
                if (cmbSource.SelectedIndex == cmbTarget.SelectedIndex) {
                    MessageBox.Show(rm.GetString("strSameSelection"),
                        "Info",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information );
                    return;
                }
                // When Merge returns false, no message is shown and the form stays open.
                if (Merge()) {
                    MessageBox.Show(rm.GetString("strDone"),
                        "Info",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information );
                    this.Close();
                }
            } else {
                MessageBox.Show(rm.GetString("strEmptySelection"),
                    "Info",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information );
            }
        }
        /// <summary>
        /// Each run starts from a new DataSet and table, so rows from an earlier run are not
        /// reused. Any exception, including one rethrown by WriteNodeDataToDataSet, ends the merge
        /// and returns false.
        /// </summary>
        private bool Merge() {
            try {
                ds = new DataSet("Temporary");
                CreateDataTable();
                loading = true;
                WalkThroughTreeNodes((TreeNode)cmbSource.SelectedItem);
                loading = false;
                WalkThroughTreeNodes((TreeNode)cmbTarget.SelectedItem);
                return true;
            } catch { return false; }
        }
        private void CreateDataTable() {
            dt = new DataTable("Plugin");
            ds.Tables.Add(dt);
            dt.Columns.Add("EDID");
            dt.Columns.Add("FULL");
            dt.Columns.Add("ExtraData");
        }
        /// <summary>
        /// The node passed in is not processed itself; only its descendants are visited, depth
        /// first. Nodes whose Tag is null or has no items are skipped but still searched for
        /// children.
        /// </summary>
        private void WalkThroughTreeNodes(TreeNode node) {
            if (node.Nodes.Count > 0) {
                TesTreeNode ttn;
                foreach (TreeNode tn in node.Nodes) {
                    ttn = (TesTreeNode)tn.Tag;
                    if (ttn != null && ttn.TesListViewItems.Count > 0) {
                        if (loading) {
                            WriteNodeDataToDataSet(ttn);
                        } else {
                            WriteDatabaseDataToNode(ttn);
                        }
                    }
                    if (tn.Nodes.Count > 0) {
                        WalkThroughTreeNodes(tn);
                    }
                }
            }
        }
        private void WriteDatabaseDataToNode(TesTreeNode Ttn) {
            try {
                foreach (TesListViewItem tlvi in Ttn.TesListViewItems) {
                    // Single quotes are doubled for the Select filter syntax, so EditorID a'b
                    // gives EDID = 'a''b', and a null EditorID is matched as empty. Only the first
                    // matching row is used.
                    DataRow[] dr = dt.Select("EDID = '" + (tlvi.EditorID ?? "").Replace("'", "''") + "'");
                    if (dr.Length > 0) {
                        DataRow drow = dr[0];
                        // Scripts are copied only when the checkbox is ticked, and then even when
                        // empty; other groups are copied only when the text is non-empty.
                        if (Ttn.GroupName == "SCPT") {
                            if (cbIncludeScripts.Checked) {
                                tlvi.TranslationState = "M";
                                tlvi.TranslatedScript = drow[1].ToString();
                            }
                        } else {
                            if (drow[1].ToString() != "") {
                                tlvi.TranslationState = "M";
                                tlvi.TranslatedText = drow[1].ToString();
                            }
                        }
                        // Extra data is copied only when the target item has additional data and
                        // the source value is non-empty.
                        TesListViewSubItem tlvsi = tlvi.GetAdditionalData();
                        if (tlvsi != null) {
                            if (drow[2].ToString() != "") {
                                tlvsi.TranslatedText = drow[2].ToString();
                            }
                        }
                    }
                }
            } catch { }
        }
        private void WriteNodeDataToDataSet(TesTreeNode Ttn) {
            TesListViewSubItem tlvsi;
            try {
                foreach (TesListViewItem tlvi in Ttn.TesListViewItems) {
                    DataRow dr = dt.NewRow();
                    dr["EDID"] = tlvi.EditorID;
                    if (Ttn.GroupName == "SCPT") {
                        dr["FULL"] = tlvi.OriginalScript;
                    } else {
                        dr["FULL"] = tlvi.OriginalText;
                    }

                    tlvsi = tlvi.GetAdditionalData();
                    if (tlvsi != null) {
                        dr["ExtraData"] = tlvsi.OriginalText;
                    }
                    // Items in state "-" are left out, so target items with those EditorIDs find
                    // no match.
                    if (tlvi.TranslationState != "-") {
                        dt.Rows.Add(dr);
                    }
                }
            } catch(Exception ex) { 
                // Only the message survives; Merge catches this and reports failure.
                throw new Exception(ex.Message); 
            }
        }
        #endregion
    }
}

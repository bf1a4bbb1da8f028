/*
 * Saves and restores per-entry translation progress as an XML project file. The file sits in a
 * Projects folder beside the executable and is named after the tree's first root node. SaveProject
 * builds a fresh "Project" table, and LoadProject reads one back with its schema. Both then run
 * the same depth-first walk over that root's subtree. The `saving` flag set just before the walk
 * decides the direction. When saving, rows are copied out of each TesTreeNode's items; when
 * loading, table rows are copied onto the items whose EditorID matches.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace TES_4_Translator
{
    class Project
    {
        TES_4_Translator.Properties.Settings settings;
        DataSet ds;
        DataTable dt;
        string path;
        /// <summary>
        /// Direction switch for WalkThroughTreeNodes: true copies items into the table, false
        /// copies table rows onto items. Each public entry point sets it right before walking.
        /// </summary>
        bool saving = false;

        /// <summary>
        /// Supplies the localized captions and prefixes for the error message boxes.
        /// </summary>
        ResourceManager rm;
        

        public Project(TES_4_Translator.Properties.Settings Settings)
        {
            try
            {
                settings = Settings;
                rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);

                // Project files live under a "Projects" subfolder of the startup directory, which
                // is created on first use.
                path = Path.Combine(Application.StartupPath, "Projects");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception e)
            {
                // Any failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Column order is relied on by position: WriteProjectDataToNode reads index 2 as State, 3
        /// as Translation and 4 as ExtraData. Reordering these Add calls would change what loading
        /// assigns.
        /// </summary>
        private bool CreateDataTable()
        {
            try
            {
                dt = new DataTable("Project");
                ds.Tables.Add(dt);
                dt.Columns.Add("EDID");
                dt.Columns.Add("Type");
                dt.Columns.Add("State");
                dt.Columns.Add("Translation");
                dt.Columns.Add("ExtraData");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool LoadProject(TreeView treeView)
        {
            try
            {
                ds = new DataSet();
                // ReadSchema restores the column definitions that SaveProject wrote with
                // WriteSchema. A missing or unreadable file throws and ends in the error box
                // below.
                ds.ReadXml(CreateFileName(treeView), XmlReadMode.ReadSchema);
                // If the file holds no "Project" table, dt is null and the later Select call
                // throws inside the walk; the catch below reports it.
                dt = ds.Tables["Project"];
                saving = false;
                WriteLoadProject(treeView);
                return true;
            }
            catch (Exception e)
            {
                // The localized prefix and the exception message are shown together, and false
                // tells the caller nothing was loaded.
                MessageBox.Show(rm.GetString("strProjectLoadError") + e.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public bool SaveProject(TreeView treeView)
        {
            try
            {
                // A new DataSet on every save means the file holds only the rows collected in this
                // walk; nothing from an earlier save is merged in.
                ds = new DataSet();
                CreateDataTable();
                saving = true;
                WriteLoadProject(treeView);
                // The table is written only after the walk has filled it, so a failure during the
                // walk leaves the existing file untouched.
                ds.WriteXml(CreateFileName(treeView), XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(rm.GetString("strProjectSaveError") + e.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Example: a root node titled "Mod.esp" gives "&lt;startup&gt;\Projects\Mod.prj", because
        /// ChangeExtension replaces ".esp". The tree must have at least one root node.
        /// </summary>
        public string CreateFileName(TreeView treeView)
        {
            TreeNode tn = treeView.Nodes[0];
            string temp = Path.Combine(path, tn.Text);
            temp = Path.ChangeExtension(temp, ".prj");
            return temp;
        }

        private void WriteLoadProject(TreeView treeView)
        {
            try
            {

                // Only the first root node's subtree is walked. The root node's own Tag is never
                // read, because the walk processes children only.
                TreeNode tn = treeView.Nodes[0];
                WalkThroughTreeNodes(tn);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Depth-first: for each child, any TesTreeNode in its Tag with one or more items is
        /// processed before recursing into that child's children.
        /// </summary>
        private void WalkThroughTreeNodes(TreeNode node)
        {

            if (node.Nodes.Count > 0)
            {
                TesTreeNode mytn;
                foreach (TreeNode tn in node.Nodes)
                {
                    // Tags that are not TesTreeNode make the cast throw. Null tags are skipped,
                    // but their child nodes are still visited.
                    mytn = (TesTreeNode)tn.Tag;
                    if (mytn != null)
                    {
                        if (mytn.TesListViewItems.Count > 0)
                        {
                            if (saving)
                            {
                                WriteNodeDataToDataSet(mytn);
                            }
                            else
                            {
                                WriteProjectDataToNode(mytn);
                            }
                        }
                    }
                    if (tn.Nodes.Count > 0)
                    {
                        WalkThroughTreeNodes(tn);
                    }
                }
            }
        }

        private void WriteProjectDataToNode(TesTreeNode Ttn)
        {
            try
            {
                string strSearch;
                DataRow[] drArray;
                DataRow dr;
                foreach (TesListViewItem mytlvi in Ttn.TesListViewItems)
                {
                    // Rows are matched by EditorID. When several rows match, only the first one is
                    // applied.
                    strSearch = "EDID = '" + mytlvi.EditorID + "'";
                    drArray = dt.Select(strSearch);
                    if (drArray.Length > 0)
                    {
                        dr = drArray[0];
                        // The State, Translation and ExtraData values are read by column index,
                        // which follows the order set in CreateDataTable.
                        mytlvi.TranslationState = dr[2].ToString();
                        // Script groups keep their translation in TranslatedScript; every other
                        // group uses TranslatedText.
                        if (Ttn.GroupName == "SCPT")
                        {
                            mytlvi.TranslatedScript = dr[3].ToString();
                        }
                        else
                        {
                            mytlvi.TranslatedText = dr[3].ToString();
                        }
                        TesListViewSubItem tlvsi = mytlvi.GetAdditionalData();
                        if (tlvsi != null)
                        {
                            // ExtraData is applied only when the item has an additional sub-item
                            // to receive it.
                            tlvsi.TranslatedText = dr[4].ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        private void WriteNodeDataToDataSet(TesTreeNode Ttn)
        {
            try
            {
                DataRow dr;

                foreach (TesListViewItem mytlvi in Ttn.TesListViewItems)
                {
                    // Only states "M", "P" and "A" are stored. Items in any other state get no
                    // row, so loading leaves them as they are.
                    if (mytlvi.TranslationState == "M" || mytlvi.TranslationState == "P" || mytlvi.TranslationState == "A")
                    {
                        dr = dt.NewRow();
                        dr["State"] = mytlvi.TranslationState;
                        dr["Type"] = Ttn.GroupName;
                        // The key is taken from the list row's second column, and loading matches
                        // it against EditorID. Both must hold the same text for a round trip to
                        // restore the item.
                        dr["EDID"] = mytlvi.MyListViewItem.SubItems[1].Text;
                        if (Ttn.GroupName == "SCPT")
                        {
                            dr["Translation"] = mytlvi.TranslatedScript;
                        }
                        else
                        {
                            dr["Translation"] = mytlvi.TranslatedText;
                        }
                        TesListViewSubItem tlvsi = mytlvi.GetAdditionalData();
                        if (tlvsi != null)
                        {
                            // Without additional data the ExtraData cell stays DBNull and is
                            // written to the XML as missing.
                            dr["ExtraData"] = tlvsi.TranslatedText;
                        }
                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

    }
}

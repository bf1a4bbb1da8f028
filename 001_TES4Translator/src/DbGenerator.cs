/*
 * Builds and reads XML translation databases from the record tree of a loaded plugin, keeping the
 * DataSet being worked on in fields. Each public method sets ds and dt, and possibly one of the
 * mode flags, then calls WalkThroughTreeNodes. That method visits every descendant of the root
 * node and hands each TesTreeNode that has list items to one of four writers, chosen by the flags.
 * CreateDatabase and CreateMainDatabase build a fresh table and save it under a Database folder
 * next to the executable. TransferPluginDataToMainDb updates rows of a main DataSet passed in by
 * EDID and saves main.xml, while LoadDatabaseToPlugin copies matching rows back onto the items as
 * translations.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using TES_4_Translator.Properties;

namespace TES_4_Translator
{
    /// <summary>
    /// The public methods set the mode flags and never clear them, so a later call on the same
    /// instance follows the highest-priority flag already set, in the order transfer, loading,
    /// isMain, rather than the mode of the method called.
    /// </summary>
    class DbGenerator
    {
        /// <summary>
        /// Working DataSet, replaced by each public method except TransferPluginDataToMainDb, which
        /// adopts the caller's DataSet and changes it in place.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// The table every writer reads from or adds rows to; it is set by CreateDataTable or
        /// CreateMainDataTable, or taken as Tables[0] of a given or loaded DataSet.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Supplies FormIdAsFilter and PluginDbProposeOnly, which decide how
        /// WriteDatabaseDataToNode matches rows and which state it assigns.
        /// </summary>
        Settings settings;
        /// <summary>
        /// Mode flags read by WalkThroughTreeNodes: transfer wins over loading, which wins over
        /// isMain, and with none set the items are written as plugin rows.
        /// </summary>
        bool loading, transfer;
        /// <summary>
        /// Resolves localized message texts, used here only for the error dialog in
        /// LoadDatabaseToPlugin.
        /// </summary>
        ResourceManager rm;
        bool isMain;

        /// <summary>
        /// Base constructor
        /// </summary>
        /// <param name="Settings"></param>
        public DbGenerator(Settings Settings)
        {
            try
            {
                settings = Settings;
                rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
            }
            catch (Exception ex)
            {
                // Each method here catches any exception and rethrows a plain Exception carrying
                // only the message, so callers see neither the original exception type nor its
                // stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create database for the mainform. With common data for all files.
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public bool CreateMainDatabase(TreeView treeView)
        {
            try
            {
                // Main mode turns items into rows of the Basic table holding original texts only,
                // and the output name is always main.xml, overwriting any earlier file.
                isMain = true;
                TreeNode rootNode = treeView.Nodes[0];
                ds = new DataSet();
                // Must run after ds is created, because it adds the new table to ds and sets dt
                // for the writers.
                CreateMainDataTable();
                WalkThroughTreeNodes(rootNode);
                SaveDatabase("main.xml");

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create database for the oblivion translator
        /// </summary>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public bool CreateDatabase(TreeView treeView)
        {
            try
            {
                // Walk Through TreeView
                TreeNode rootNode = treeView.Nodes[0];
                ds = new DataSet();
                CreateDataTable();
                WalkThroughTreeNodes(rootNode);
                // The root text, for example a plugin name 'Mod.esp', becomes Mod.xml in the
                // Database folder once SaveDatabase swaps the extension.
                SaveDatabase(rootNode.Text);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Transfer data from active plugin to main database
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="mainDs"></param>
        /// <returns></returns>
        public bool TransferPluginDataToMainDb(TreeView treeView, DataSet mainDs)
        {
            try
            {
                transfer = true;
                // Rows are only updated, never added, so plugin items whose EDID is not already in
                // the main table are ignored.
                ds = mainDs;
                dt = ds.Tables[0];
                TreeNode rootNode = treeView.Nodes[0];

                WalkThroughTreeNodes(rootNode);
                //Save the main database
                SaveDatabase("main.xml");

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        
        /// <summary>
        /// Load the data from database
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="treeView"></param>
        /// <returns></returns>
        public bool LoadDatabaseToPlugin(string fileName, TreeView treeView)
        {
            try
            {
                loading = true;
                TreeNode rootNode = treeView.Nodes[0];
                ds = new DataSet();
                // For files written by SaveDatabase, ReadSchema restores the stored columns, so
                // FULL stays at index 1 and ExtraData at index 3, where WriteDatabaseDataToNode
                // reads them.
                ds.ReadXml(fileName, XmlReadMode.ReadSchema);
                dt = ds.Tables[0];
                WalkThroughTreeNodes(rootNode);

                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other public methods, a failure here is shown in a dialog and turned
                // into a false return instead of an exception.
                MessageBox.Show(rm.GetString("strDatabaseLoadError") + ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Walk through TreeNodes recursivley
        /// </summary>
        /// <param name="node"></param>
        void WalkThroughTreeNodes(TreeNode node)
        {
            // The node passed in is never processed itself, only its descendants, so the tree
            // root's own Tag is ignored.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeNode tn in node.Nodes)
                {
                    // A null Tag is skipped by the check below, but a Tag of any other type throws
                    // InvalidCastException.
                    TesTreeNode ttn = (TesTreeNode)tn.Tag;
                    // Get Data of current Node
                    if ((ttn != null) && (ttn.TesListViewItems.Count > 0))
                    {
                        if (transfer == true)
                        {
                            WriteNodeDataToMainDataSet(ttn);
                        }
                        else if (loading == true)
                        {
                            WriteDatabaseDataToNode(ttn);
                        }
                        else if (isMain == true)
                        {
                            WriteMainNodeDataToDataSet(ttn);
                        }
                        else
                        {
                            WriteNodeDataToDataSet(ttn);
                        }
                    }
                    // Recursion happens whether or not the current node had items, so group nodes
                    // without list items still have their children visited.
                    if (tn.Nodes.Count > 0)
                    {
                        WalkThroughTreeNodes(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Write the database data to the node
        /// </summary>
        /// <param name="Ttn"></param>
        void WriteDatabaseDataToNode(TesTreeNode Ttn)
        {
            try
            {
                foreach (TesListViewItem tli in Ttn.TesListViewItems)
                {
                    // Builds a DataTable.Select filter: SCPT records match on EDID with single
                    // quotes doubled, others match on FormID when FormIdAsFilter is on, and on the
                    // original text otherwise.
                    string search = "";
                    if (Ttn.GroupName == "SCPT")
                    {
                        search = "EDID = '" + (tli.EditorID ?? "").Replace("'", "''") + "'";
                    }
                    else if (settings.FormIdAsFilter == true)
                    {
                        if (tli.IsScriptEffect == true)
                        {
                            // Script-effect items share a FormId, so the counter is appended:
                            // FormId 0001A2B3 with counter 2 gives '0001A2B3_2', the same form
                            // WriteNodeDataToDataSet stores when the counter is above zero.
                            search = "FormID = '" + tli.FormId + "_" + tli.ScriptEffectCounter + "'";
                        }
                        else
                        {
                            search = "FormID = '" + tli.FormId + "'";
                        }
                    }
                    else
                    {
                        // Quotes are removed rather than escaped, mirroring how
                        // WriteNodeDataToDataSet stores OriginalFull, so the text Bob's Sword is
                        // stored and searched as 'Bobs Sword'.
                        search = "OriginalFull = '" + tli.OriginalText.Replace("'", "") + "'";
                    }

                    DataRow[] dr = dt.Select(search);
                    if (dr.Length > 0)
                    {
                        // When several rows share the key, only the first match is used.
                        DataRow dataRow = dr[0];
                        // Items already in state M keep their translation, and every other matched
                        // item is overwritten.
                        if (tli.TranslationState != "M")
                        {
                            if (settings.PluginDbProposeOnly == true)
                            {
                                tli.TranslationState = "V";
                            }
                            else
                            {
                                tli.TranslationState = "A";
                            }
                            if (Ttn.GroupName == "SCPT")
                            {
                                // Index 1 is the FULL column in tables built by CreateDataTable or
                                // CreateMainDataTable.
                                tli.TranslatedScript = dataRow[1].ToString();
                            }
                            else
                            {
                                tli.TranslatedText = dataRow[1].ToString();
                            }
                            TesListViewSubItem tlvsi = tli.GetAdditionalData();
                            if (tlvsi != null)
                            {
                                // Index 3 is ExtraData, and the extra translation is only set when
                                // the item has additional data.
                                tlvsi.TranslatedText = dataRow[3].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Write NODE Data to the main Dataset
        /// </summary>
        /// <param name="Ttn"></param>
        void WriteNodeDataToMainDataSet(TesTreeNode Ttn)
        {
            try
            {
                foreach (TesListViewItem tli in Ttn.TesListViewItems)
                {
                    // Main rows are matched on EDID only, whatever the record type or the
                    // FormIdAsFilter setting.
                    string search = "EDID = '" + (tli.EditorID ?? "").Replace("'", "''") + "'";
                    DataRow[] dr = dt.Select(search);
                    if (dr.Length > 0)
                    {
                        DataRow dataRow = dr[0];
                        string originalText = "";
                        if (Ttn.GroupName == "SCPT")
                        {
                            originalText = tli.OriginalScript;
                        }
                        else
                        {
                            originalText = tli.OriginalText;
                        }
                        // The main FULL column holds original text, so the plugin's current
                        // original overwrites the stored one.
                        dataRow["FULL"] = originalText;

                        TesListViewSubItem tlvsi = tli.GetAdditionalData();
                        if (tlvsi != null)
                        {
                            dataRow["ExtraData"] = tlvsi.OriginalText;
                        }

                        if (originalText != "")
                        {
                            // Commits the row so its RowState returns to Unchanged; an empty
                            // original leaves the row marked Modified.
                            dataRow.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Write the Data of the Main mod to the database for editing
        /// </summary>
        /// <param name="Ttn"></param>
        void WriteMainNodeDataToDataSet(TesTreeNode Ttn)
        {
            try
            {
                foreach (TesListViewItem tli in Ttn.TesListViewItems)
                {
                    // A row is created for every item but is only added to dt when its original
                    // text is not empty.
                    DataRow dataRow = dt.NewRow();
                    if (Ttn.GroupName == "")
                    {
                        // A TES4 header node ends the loop for all of its items, not just the
                        // current one, so header text never reaches the main table.
                        if (Ttn.RecordType == "TES4")
                        {
                            // Skip the TES4 Record
                            break;
                        }
                        else
                        {
                            dataRow["Type"] = Ttn.RecordType;
                        }
                    }
                    else
                    {
                        // Type is the group name where one exists, and the record type otherwise.
                        dataRow["Type"] = Ttn.GroupName;
                    }

                    dataRow["EDID"] = tli.EditorID;
                    string originalText = "";
                    if (Ttn.GroupName == "SCPT")
                    {
                        originalText = tli.OriginalScript;
                    }
                    else
                    {
                        originalText = tli.OriginalText;
                    }
                    dataRow["FULL"] = originalText;

                    TesListViewSubItem tlvsi = tli.GetAdditionalData();
                    if (tlvsi != null)
                    {
                        dataRow["ExtraData"] = tlvsi.OriginalText;
                    }
                    
                    dataRow["FormID"] = tli.FormId;

                    if (originalText != "")
                    {
                        dt.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Write Node Data to the database
        /// </summary>
        /// <param name="Ttn"></param>
        void WriteNodeDataToDataSet(TesTreeNode Ttn)
        {
            try
            {
                foreach (TesListViewItem tli in Ttn.TesListViewItems)
                {
                    // Items in state X, - or V are left out of the plugin database, and all others
                    // are saved with both translated and original text.
                    if ((tli.TranslationState != "X") && (tli.TranslationState != "-") && (tli.TranslationState != "V"))
                    {
                        DataRow dataRow = dt.NewRow();
                        if (Ttn.GroupName == "")
                        {
                            dataRow["Type"] = Ttn.RecordType;
                        }
                        else
                        {
                            dataRow["Type"] = Ttn.GroupName;
                        }

                        dataRow["EDID"] = tli.EditorID;
                        if (Ttn.GroupName == "SCPT")
                        {
                            dataRow["FULL"] = tli.TranslatedScript;
                            // Script originals are stored unchanged because SCPT lookups in
                            // WriteDatabaseDataToNode go by EDID, not by OriginalFull.
                            dataRow["OriginalFull"] = tli.OriginalScript;
                        }
                        else
                        {
                            dataRow["FULL"] = tli.TranslatedText;
                            // Quotes are stripped so that the OriginalFull filter in
                            // WriteDatabaseDataToNode, which strips them too, can find the row.
                            dataRow["OriginalFull"] = tli.OriginalText.Replace("'", "");
                        }
                        TesListViewSubItem tlvsi = tli.GetAdditionalData();
                        if (tlvsi != null)
                        {
                            dataRow["ExtraData"] = tlvsi.TranslatedText;
                            dataRow["OriginalExtraData"] = tlvsi.OriginalText;
                        }
                        // The suffix keeps script effects of the same record apart, and a counter
                        // of 0 stores the plain FormId.
                        if (tli.ScriptEffectCounter > 0)
                        {
                            dataRow["FormID"] = tli.FormId + "_" + tli.ScriptEffectCounter;
                        }
                        else
                        {
                            dataRow["FormID"] = tli.FormId;
                        }
                        dt.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create the tables
        /// </summary>
        /// <returns></returns>
        bool CreateDataTable()
        {
            try
            {
                // Plugin table with the same first four columns as the main table plus the
                // original columns used for matching, giving the order EDID, FULL, Type,
                // ExtraData, OriginalFull, OriginalExtraData, FormID.
                dt = new DataTable("Plugin");
                ds.Tables.Add(dt);

                DataColumn column;

                // No DataType is set, so each column defaults to string.
                column = new DataColumn();
                column.ColumnName = "EDID";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "FULL";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "Type";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "ExtraData";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "OriginalFull";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "OriginalExtraData";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "FormID";
                dt.Columns.Add(column);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create the tables
        /// </summary>
        /// <returns></returns>
        bool CreateMainDataTable()
        {
            try
            {
                // Basic table for main.xml holds only original texts, later matched by EDID, and
                // lacks the Original columns of the plugin table.
                dt = new DataTable("Basic");
                ds.Tables.Add(dt);

                DataColumn column;

                column = new DataColumn();
                column.ColumnName = "EDID";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "FULL";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "Type";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "ExtraData";
                dt.Columns.Add(column);

                column = new DataColumn();
                column.ColumnName = "FormID";
                dt.Columns.Add(column);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Speichern der Datenbank
        /// </summary>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        bool SaveDatabase(string pluginName)
        {
            try
            {
                // Datenbank-Verzeichnis erstellen, falls es nicht existieren sollte
                string dir = Path.Combine(Application.StartupPath, "Database");
                // Creates the Database folder beside the executable on the first save.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                // --- Datenbank schreiben ---
                string fileName = Path.Combine(dir, pluginName);
                // Replaces any extension with .xml, so 'Mod.esp' becomes 'Mod.xml' and 'main.xml'
                // stays unchanged.
                fileName = Path.ChangeExtension(fileName, ".xml");
                // WriteSchema stores the column definitions in the file so LoadDatabaseToPlugin
                // can read them back with ReadSchema.
                ds.WriteXml(fileName, XmlWriteMode.WriteSchema);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}

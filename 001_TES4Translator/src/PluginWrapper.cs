using System;
using System.Windows.Forms;
using System.Data;
using TES4Plugin;
using TES_4_Translator;

namespace TES_4_Translator
{
    class PluginWrapper
    {
        Plugin p;

        Properties.Settings settings;
        CommonFunctions cf;
        DataSet basisDs;

        /// <summary>
        /// This is set once the first CELL top group produces nodes. Later CELL top groups then
        /// reuse tnCellTopGroup.
        /// </summary>
        bool hasCellTopGroup; // check for covering only the one instance of CELL top group
        TreeNode tnCellTopGroup;

        bool hasWrldTopGroup; // check for covering only the one instance of WRLD top group
        TreeNode tnWrldTopGroup;

        TesTreeNode ttnCells; // for Expanded Groups the CELL data across the highest treenode is consolidated
        TesTreeNode ttnWrlds; // for Expanded Groups the WRLD data across the highest treenode is consolidated
        TesTreeNode ttnWrldChildRefr; // for Expanded Groups the World children REFR data across the highest treenode is consolidated
        TesTreeNode ttnWrldChildCell; // for Expanded Groups the World children CELL data across the highest treenode is consolidated

        TreeNode tnCell;              // for Expanded Groups the CELL data across the highest treenode is connected to the same treenode
        TreeNode tnWrld;              // for Expanded Groups the WRLD data across the highest treenode is connected to the same treenode
        TreeNode tnWrldChild;         // for Expanded Groups the World children data across the highest treenode is connected to the same treenode
        TreeNode tnWrldChildRefr;     // for Expanded Groups the World children REFR data across the highest treenode is connected to the same treenode
        TreeNode tnWrldChildCell;     // for Expanded Groups the World children CELL data across the highest treenode is connected to the same treenode

        /// <summary>
        /// This stays false until the shared CELL node has been attached, so a first record with no
        /// items can still attach it later.
        /// </summary>
        bool isCellRecordAdded; // a check on the CELL group node creation to avoid multiple CELL groups

        public PluginWrapper(DataSet ds, CommonFunctions Cf, Properties.Settings Settings)
        {
            basisDs = ds;
            settings = Settings;
            cf = Cf;

        }

        /// <summary>
        /// Any load error is shown in a message box and returned as false, and the earlier plugin
        /// is kept.
        /// </summary>
        public bool LoadPlugin(String fileName)
        {
            try
            {
                // load the plugin file
                p = new Plugin(fileName);
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }


        /// <summary>
        /// This expects PopulateTreeView to have run, so the tree has a root node and the plugin is
        /// loaded.
        /// </summary>
        public bool SavePlugin(String fileName, TreeView tv)
        {
            // Edited texts have to be written back into the records before the plugin is saved, or
            // the save would store the old values.
            SaveTreeNodeData(tv.Nodes[0]);

            if(p.Save(fileName))
                return true;

            else
                return false;
        }

        void SaveTreeNodeData(TreeNode node)
        {

                       
            // Only nodes whose tag holds a TesTreeNode with list items write data back. Plain
            // grouping nodes have no tag and are only recursed into.
            if (node.Nodes.Count > 0)
            {
                TesTreeNode myTes;
                foreach (TreeNode Node in node.Nodes)
                {
                    // This cast throws if a tag holds anything other than a TesTreeNode or null.
                    // The root's tag is the plugin, but only its children are visited here.
                    myTes = (TesTreeNode)Node.Tag;

                    if (myTes != null && myTes.TesListViewItems.Count > 0)
                    {
                        myTes.SaveData();
                    }

                    if (Node.Nodes.Count > 0)
                    {
                        SaveTreeNodeData(Node);
                    }

                }
            }
        }

        /// <summary>
        /// This must be called after LoadPlugin succeeds. Errors are shown to the user and reported
        /// as false.
        /// </summary>
        public bool PopulateTreeView(TreeView tv)
        {
            try
            {
                // Start by creating a root node
                TreeNode tn = new TreeNode(p.Name);
                // store the plugin handle with the node
                tn.Tag = p;
                    
                // Now populate all the child nodes; a tree that failed to build is not shown
                if (!CreateTree(p, tn))
                    return false;

                // Finally add all created nodes to the treeview
                tv.Nodes.Add(tn);
                // The root is added to the view only after the whole tree is built.
                tn.Expand();     

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
                
            }
        }

        private bool CreateTree(Plugin p, TreeNode tn)
        {
            try
            {
            // add the TES4 GroupRecord to the Tree View
            TreeNode tnTes4Record = new TreeNode();
            tnTes4Record.Text = p.Tes4Record.Name;

            // a listview item stores the respective data from the selected record. The record data will be stored in every node
            TesTreeNode ttnTes4Record = new TesTreeNode(p.Tes4Record, settings, basisDs, cf);
            tnTes4Record.Tag = ttnTes4Record;
            // The TES4 header record is always the first child, added before any group.
            tn.Nodes.Add(tnTes4Record);  

            // iterate every group record for adding all sub-record types
            foreach (GroupRecord gr in p.GroupRecords)
            {

                if (gr.HierarchicalGroup)
                {

                    int nodeCount = tn.Nodes.Count;
                    HandleHierachicalGroups(gr, tn);
                    // This appends the child count to the DIAL, WRLD or CELL node the call above
                    // attached, and to no node when it attached none.
                    if (tn.Nodes.Count > nodeCount)
                        tn.LastNode.Text += " [" + tn.LastNode.Nodes.Count.ToString() + "]";

                }
                else
                {
                    TreeNode tnSub = new TreeNode(gr.RecordType);
                    TesTreeNode ttnSub = new TesTreeNode(gr, settings, basisDs, cf);

                    // Non-hierarchical groups with no items are left out of the tree.
                    if (ttnSub.ItemCount > 0)
                    {
                        tnSub.Tag = ttnSub;
                        tnSub.Text += " [" + ttnSub.ItemCount + "]";
                        tn.Nodes.Add(tnSub);
                    }

    

                }
            }

            return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void HandleHierachicalGroups(BaseRecord r, TreeNode tn)
        {

            switch (((GroupRecord)r).RecordType)
            {
                // A group with no record type is only a container, so its children are walked at
                // the same tree level.
                case null:
                    foreach (BaseRecord r2 in ((GroupRecord)r).Objects)
                    {
                        HandleHierachicalGroups(r2, tn);
                    }
                    break;

                case "DIAL":
                    TreeNode tnDial = new TreeNode("DIAL Top Group");
                    HandleDialRecord(r, tnDial);

                    if (tnDial.Nodes.Count > 0)
                    {
                        tn.Nodes.Add(tnDial);
                    }
                    break;

                case "WRLD":
                    TreeNode tnWrldTop = null;

                    // The plugin can hold more than one WRLD top group. The first one that
                    // produces nodes is added to the tree, and later ones reuse that same node, so
                    // their contents are appended under it.
                    if (hasWrldTopGroup == false)
                        tnWrldTop = new TreeNode("WRLD Top Group");

                    else
                        tnWrldTop = tnWrldTopGroup;
                        
                    HandleWrldRecord(r, tnWrldTop);

                    if (tnWrldTop.Nodes.Count > 0)
                    {
                        // A top group that produces no children is not added. The next WRLD group
                        // then starts a fresh node.
                        if (hasWrldTopGroup == false && tnWrldTopGroup == null)
                        {
                            tn.Nodes.Add(tnWrldTop);
                            tnWrldTopGroup = tnWrldTop;
                            hasWrldTopGroup = true;
                        }
                    }
                    break;

                case "CELL":
                    TreeNode tnCellTop = null;
                    // The same single-instance rule as WRLD applies to the CELL top group.
                    if (hasCellTopGroup == false)
                        tnCellTop = new TreeNode("CELL Top Group");
                    else
                        tnCellTop = tnCellTopGroup;

                    HandleCellRecord(r, tnCellTop);

                    if (tnCellTop.Nodes.Count > 0)
                    {
                        if (hasCellTopGroup == false && tnCellTopGroup == null)
                        {
                            tn.Nodes.Add(tnCellTop); 
                            tnCellTopGroup = tnCellTop;
                            hasCellTopGroup = true;
                        }
                    }
                    break;

                default: break;

            }


        }

        // each child is stored in a seperate ListView currently
        private void HandleWrldRecord(BaseRecord r, TreeNode tn)
        {

             for (int i = 0; i < ((GroupRecord)r).Objects.Count; i++)
             {
                 BaseRecord r2 = ((GroupRecord)r).Objects[i];

                if (r2 is Record)
                {
                    // ttnWrlds and tnWrld live on the wrapper, so every WRLD top group in the
                    // plugin feeds one shared node instead of one node per group.
                    if (ttnWrlds == null)
                    {
                        tnWrld = new TreeNode("WRLD");
                        ttnWrlds = new TesTreeNode(r2, settings, basisDs, cf);
                        if (ttnWrlds.ItemCount > 0)
                        {
                            tnWrld.Tag = ttnWrlds;

                            tn.Nodes.Add(tnWrld);
                        }
                    }
                    else // for consolidated highest level groups
                    {
                        // Later WRLD records are merged into the single list created on first
                        // sight. They are added to the tree only once, when the list first has
                        // items and no tag has been set yet.
                        ttnWrlds.AddListItems(r2);
                        if (ttnWrlds.ItemCount > 0)
                        {
                            if (tnWrld.Tag == null)
                            {
                                tnWrld.Tag = ttnWrlds;
                                tn.Nodes.Add(tnWrld);
                            }
                        }
                    }
                    // The label is rewritten after every merge so it always shows the total
                    // collected so far.
                    tnWrld.Text = "WRLD [" + ttnWrlds.TesListViewItems.Count + "]";
                }

                else if (r2.Name.ToLower() == "world children") // for consolidated highest level groups
                {
                    // All "world children" groups go under one shared node, created once and kept
                    // across calls. The name is compared in lower case.
                    if (tnWrldChild == null)
                    {
                        tnWrldChild = new TreeNode("World children");
                        tn.Nodes.Add(tnWrldChild);
                    }

                    HandleWrldChildren(r2, tnWrldChild);
                }


                else // for every sub-group record type
                {
                    // Other sub-groups get their own node, which is kept only if something was
                    // added under it.
                    TreeNode tn2 = new TreeNode(r2.Name);
                    HandleWrldChildren(r2, tn2);

                    if (tn2.Nodes.Count > 0)
                    {
                        tn.Nodes.Add(tn2);
                    }
                }
             }
        }

        // each child is stored in a seperate ListView currently
        private void HandleCellRecord(BaseRecord r, TreeNode tn)
        {

            for (int i = 0; i < ((GroupRecord)r).Objects.Count; i++)
            {
                BaseRecord r2 = ((GroupRecord)r).Objects[i];

                if (r2 is Record)
                {
                    // Like the WRLD case, all CELL records across every CELL top group share one
                    // list and one node. isCellRecordAdded makes sure that node is attached to the
                    // tree at most once.
                    if (ttnCells == null)
                    {
                        tnCell = new TreeNode("CELL");
                        ttnCells = new TesTreeNode(r2, settings, basisDs, cf);
                        if (ttnCells.ItemCount > 0)
                        {
                            tnCell.Tag = ttnCells;

                            tn.Nodes.Add(tnCell);
                            isCellRecordAdded = true;
                        }
                    }
                    else // for consolidated highest level groups
                    {
                        ttnCells.AddListItems(r2);
                        if (!isCellRecordAdded)
                        {
                            if (ttnCells.ItemCount > 0)
                            {
                                tnCell.Tag = ttnCells;
                                tn.Nodes.Add(tnCell);
                                isCellRecordAdded = true;
                            }
                        }
                    }
                    tnCell.Text = "CELL [" + ttnCells.TesListViewItems.Count + "]";
                }

                
                else // for every sub-group record type
                {
                    TreeNode tn2 = new TreeNode(r2.Name);
                    HandleCellChildren(r2, tn2);

                    if (tn2.Nodes.Count > 0)
                    {
                        tn.Nodes.Add(tn2);
                    }
                }
            }
        }

        private void HandleWrldChildren(BaseRecord r, TreeNode tn)
        {
            switch (((GroupRecord)r).RecordType)
            {
                // Container groups carry no record type and are flattened into the same parent
                // node.
                case null: // for repeating group records
                    foreach (BaseRecord r2 in ((GroupRecord)r).Objects)
                    {
                        HandleWrldChildren(r2, tn);
                    }
                    break;


                default:
                        

                    foreach (BaseRecord r2 in ((GroupRecord)r).Objects)
                    {
                        if (r2 is GroupRecord)
                        {
                            HandleWrldChildren(r2, tn);
                        }
                        else
                        
                        // each REFR different ID has a seperate list view, hence for consolidated highest level groups
                        if (r2.Name == "REFR")
                        {
                            // The node is kept even while it has no items, so a later merge that
                            // brings items can still attach it.
                            if (tnWrldChildRefr == null)
                            {
                                tnWrldChildRefr = new TreeNode("REFR");
                            }

                            if (ttnWrldChildRefr == null)
                            {
                                ttnWrldChildRefr = new TesTreeNode(r2, settings, basisDs, cf);
                                if (ttnWrldChildRefr.ItemCount > 0)
                                {
                                    tnWrldChildRefr.Tag = ttnWrldChildRefr;
                                    tn.Nodes.Add(tnWrldChildRefr);
                                }
                            }
                            else
                            {
                                ttnWrldChildRefr.AddListItems(r2);
                                if (ttnWrldChildRefr.ItemCount > 0)
                                {
                                    if (tnWrldChildRefr.Tag == null)
                                    {
                                        tnWrldChildRefr.Tag = ttnWrldChildRefr;
                                        tn.Nodes.Add(tnWrldChildRefr);
                                    }
                                }
                            }
                            tnWrldChildRefr.Text = "REFR [" + ttnWrldChildRefr.ItemCount + "]";
                        }

                        // each CELL different ID has a seperate list view, hence for consolidated highest level groups
                        else if (r2.Name == "CELL")
                        {
                            if (tnWrldChildCell == null)
                            {
                                tnWrldChildCell = new TreeNode("CELL");
                            }

                            if (ttnWrldChildCell == null)
                            {
                                ttnWrldChildCell = new TesTreeNode(r2, settings, basisDs, cf);
                                if (ttnWrldChildCell.ItemCount > 0)
                                {
                                    tnWrldChildCell.Tag = ttnWrldChildCell;
                                    tn.Nodes.Add(tnWrldChildCell);
                                }
                            }
                            else
                            {
                                ttnWrldChildCell.AddListItems(r2);
                                if (ttnWrldChildCell.ItemCount > 0)
                                {
                                    if (tnWrldChildCell.Tag == null)
                                    {
                                        tnWrldChildCell.Tag = ttnWrldChildCell;
                                        tn.Nodes.Add(tnWrldChildCell);
                                    }
                                }
                            }
                            tnWrldChildCell.Text = "CELL [" + ttnWrldChildCell.ItemCount + "]";
                        }

                        else
                        
                        // for all other sub-sub-group records
                        {
                            // Any other record gets a node of its own, and only if it has items.
                            TreeNode tnSub = new TreeNode(r2.Name);
                            TesTreeNode ttnSub = new TesTreeNode(r2, settings, basisDs, cf);

                            if (ttnSub.ItemCount > 0)
                            {
                                tnSub.Tag = ttnSub;
                                tn.Nodes.Add(tnSub);
                            }
                        }
                            
                    }
                    break;
            }
        }


        // each child is stored in a seperate ListView currently
        private void HandleCellChildren(BaseRecord r, TreeNode tn)
        {
            switch (((GroupRecord)r).RecordType)
            {
                case null: // for repeating group records
                    foreach (BaseRecord r2 in ((GroupRecord)r).Objects)
                    {

                        HandleCellChildren(r2, tn);
                    }
                    break;


                default:

                    // One node is built per typed sub-group, and each child with items becomes its
                    // own leaf.
                    TreeNode tn1 = new TreeNode(r.Name);

                    foreach (BaseRecord r2 in ((GroupRecord)r).Objects)
                    {
                        // for all sub-group records
                        TreeNode tn2 = new TreeNode(r2.Name);
                        TesTreeNode ttn2 = new TesTreeNode(r2, settings, basisDs, cf);

                        if (ttn2.ItemCount > 0)
                        {
                            tn2.Tag = ttn2;
                            tn2.Text += " [" + ttn2.ItemCount + "]";
                            tn1.Nodes.Add(tn2);
                        }

                    }

                    if (tn1.Nodes.Count > 0)
                    {
                        tn.Nodes.Add(tn1);
                        // Here the parent's label gets one bracket with the total of the nodes
                        // under all its typed sub-groups, so a later call replaces the bracket.
                        int total = 0;
                        foreach (TreeNode n in tn.Nodes) total += n.Nodes.Count;
                        tn.Text = tn.Text.Split(new string[] { " [" }, StringSplitOptions.None)[0] + " [" + total + "]";
                    }
                    break;
            }



        }
        private void HandleDialRecord(BaseRecord r, TreeNode tn)
        {

            int subCount = 0;
            String prefix = "";

            // Each topic record may be followed by a group that holds its sub-records. The last
            // topic may have none, so Objects[i + 1] below is read only while it is in range.
            for (int i = 0; i < ((GroupRecord)r).Objects.Count; i++)
            {
                TreeNode tn2 = new TreeNode(((GroupRecord)r).Objects[i].Name);
                TesTreeNode ttn2 = new TesTreeNode(((GroupRecord)r).Objects[i], settings, basisDs, cf);

                if (ttn2.ItemCount > 0)
                {
                    tn2.Tag = ttn2;
                    prefix = ttn2.TesListViewItems[0].EditorID + "-";


                    // This is read only when the topic has items, so a topic with no items leaves
                    // its following group to be visited as if it were a topic.
                    BaseRecord r2 = i + 1 < ((GroupRecord)r).Objects.Count ? ((GroupRecord)r).Objects[i+1] : null;



                    if (r2 is GroupRecord)
                    {
                        // The following group is consumed here, so the next pass starts at the
                        // record after it and does not treat that group as a topic.
                        i++;
                        subCount = 0;
                        foreach (BaseRecord r3 in ((GroupRecord)r2).Objects)
                        {
                            ((Record)r3).ExternalEditorID = prefix + subCount;

                            // for each sub-group
                            TreeNode tn3 = new TreeNode(r3.Name);
                            TesTreeNode ttn3 = new TesTreeNode(r3, settings, basisDs, cf);

                            if (ttn3.ItemCount > 0)
                            {
                                tn3.Tag = ttn3;
                                tn3.Text += " [" + ttn3.ItemCount + "]";
                                tn2.Nodes.Add(tn3);
                            }
                            subCount++;
                        }
                    }
                    // The count shown is the number of sub-nodes that got items, not the number of
                    // records in the group.
                    tn2.Text += " [" + tn2.Nodes.Count + "]";
                    tn.Nodes.Add(tn2);

                }

            }
             
        }

        
    }
}

/*
 * Searches text in one of two places and can replace what it finds: the list items of the selected
 * tree node, or a rich text box. It can also look up a single item by editor id or form id across
 * the whole tree. The fields index, lastNode and lastSender carry state from one button click to
 * the next, so each Search click resumes after the previous hit. When no further match exists, a
 * message is shown and the position wraps back to the top. The area combo box picks text search
 * (entry 0) or id search (entries 1 and 2), and the enable logic keeps the replace controls active
 * only in text search. Exceptions in the search and replace methods are swallowed by empty catch
 * blocks.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TES4Plugin;

namespace TES_4_Translator {
    public partial class SearchAndReplaceForm : Form {
        /// <summary>
        /// The tree whose selected node's items are searched. The first constructor always sets it,
        /// falling back to the plugin form's tree.
        /// </summary>
        private TreeView tv;
        private RichTextBox rtb;
        /// <summary>
        /// In node mode, index is the list position where the next search begins. In text mode, it
        /// is the character offset for the next Find, and it becomes -1 after a Find that matched
        /// nothing. start holds the offset passed to the last Find.
        /// </summary>
        private int index, start;
        /// <summary>
        /// Holds the button of the previous click, so Search and Replace can tell whether to move
        /// index before searching.
        /// </summary>
        private object lastSender;
        /// <summary>
        /// The node index counts in, so a search in another node starts at its first item.
        /// </summary>
        private TreeNode lastNode;
        /// <summary>
        /// Source of the localized message text shown in the info boxes.
        /// </summary>
        private ResourceManager rm;
        private PluginForm pForm;
        /// <summary>
        /// Set to true before each node search and cleared on a hit.
        /// </summary>
        private bool endOfList;
        /// <summary>
        /// Set by SearchListItem on a match. It stops every level of the recursive SearchTreeNode
        /// walk and decides whether SearchForId reports "not found".
        /// </summary>
        private bool itemFound;

        /// <summary>
        /// Any active control that is not a TreeView is cast to RichTextBox, so it must be one. In
        /// that case both rtb and tv end up set, and the handlers choose text mode because rtb is
        /// not null.
        /// </summary>
        public SearchAndReplaceForm(Control activeControl, PluginForm PluginForm) {
            InitializeComponent();
            this.pForm = PluginForm;
            this.rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
            if(activeControl is TreeView) {
                this.tv = (TreeView)activeControl;
            } else {
                this.rtb = (RichTextBox)activeControl;
            }
            if(this.tv == null) {
                this.tv = this.pForm.MyTreeView;
            }
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which runs
            // ButtonControl and sets the initial enable states.
            this.cmbArea.SelectedIndex = 0;
        }

        public SearchAndReplaceForm(TreeView treeViewPlugin) {
            InitializeComponent();
            this.rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
            this.tv = treeViewPlugin;
            this.cmbArea.SelectedIndex = 0;
        }

        public SearchAndReplaceForm(RichTextBox rtbPlugin) {
            InitializeComponent();
            this.rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
            this.rtb = rtbPlugin;
            this.cmbArea.SelectedIndex = 0;
            // This constructor never assigns tv, so the check always holds. The area stays locked
            // to text search, because id search walks the tree.
            if(this.tv == null) {
                this.cmbArea.Enabled = false;
            }
        }

        private void checkBoxReplace_CheckedChanged(object sender, EventArgs e) {
            this.textBoxReplace.Enabled = this.checkBoxReplace.Checked;
            // Searching only translated text applies to node lists, so this box needs a tree.
            this.checkBoxTranslatedText.Enabled = this.checkBoxReplace.Checked && (this.tv != null);
            this.buttonReplaceAll.Enabled = (this.textBoxReplace.Text != "");
            this.buttonReplace.Enabled = (this.textBoxReplace.Text != "");
        }

        private void buttonSearch_Click(object sender, EventArgs e) {
            if(this.cmbArea.SelectedIndex == 0) {
                if(this.rtb == null) {
                    this.SearchInActiveNode(sender);
                } else {
                    // After a successful text Search, index still points at the start of the
                    // selected match. Moving it past the match keeps the same hit from being found
                    // again. For example, a match at 10 of length 4 makes the next Find start at
                    // 14.
                    if(this.lastSender == this.buttonSearch && this.index >= 0) {
                        this.index += this.rtb.SelectedText.Length;
                    }
                    this.SearchInActiveText(sender);
                }
                this.lastSender = sender;
                return;
            }
            this.SearchForId();
        }

        private void buttonReplace_Click(object sender, EventArgs e) {
            if(this.rtb == null) {
                // A node Search leaves index one past the found item. Stepping back makes Replace
                // act on that same item: with item 3 found, index goes from 4 to 3. In text mode
                // index already points at the match, so Find hits it again.
                if(this.lastSender == this.buttonSearch && this.index > 0) {
                    this.index--;
                }
                this.SearchInActiveNode(sender);
            } else {
                this.SearchInActiveText(sender);
            }
            this.lastSender = sender;
        }

        private void buttonReplaceAll_Click(object sender, EventArgs e) {
            if(this.rtb == null) {
                this.ReplaceAllInActiveNode();
            } else {
                this.ReplaceAllInActiveText();
            }
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e) {
            this.buttonSearch.Enabled = (this.textBoxSearch.Text != "");
            // The replace box depends only on a non-empty search text and text search. It does not
            // check checkBoxReplace.
            this.textBoxReplace.Enabled = (this.textBoxSearch.Text != "" && this.cmbArea.SelectedIndex == 0);
            this.buttonReplace.Enabled = (this.textBoxReplace.Text != "" && textBoxReplace.Enabled);
            this.buttonReplaceAll.Enabled = (this.textBoxReplace.Text != "" && this.textBoxReplace.Enabled);
        }

        private void textBoxReplace_TextChanged(object sender, EventArgs e) {
            this.buttonReplace.Enabled = (this.textBoxReplace.Text != "");
            this.buttonReplaceAll.Enabled = (this.textBoxReplace.Text != "");
        }

        /// <summary>
        /// Unlike SearchInActiveNode, matching and replacing here are case-sensitive. The result is
        /// always stored in TranslatedText, even when the source is OriginalText. The list view
        /// used for column resizing is taken from the first item. With no items it stays null, the
        /// resize throws, and the catch ends the method without showing a message.
        /// </summary>
        private void ReplaceAllInActiveNode() {
            int replacedCounter = 0;
            TreeNode tn = this.tv.SelectedNode;
            ListView lv = null;
            TesTreeNode ttn = (TesTreeNode)tn.Tag;
            try {
                string textToSearch, textToReplace;
                foreach(TesListViewItem tlvi in ttn.TesListViewItems) {
                    textToSearch = "";
                    if(this.checkBoxTranslatedText.Checked) {
                        textToSearch = tlvi.TranslatedText;
                    } else {
                        textToSearch = tlvi.OriginalText;
                    }
                    if(textToSearch.Contains(this.textBoxSearch.Text)) {
                        textToReplace = "";
                        if(this.checkBoxTranslatedText.Checked) {
                            textToReplace = tlvi.TranslatedText;
                        } else {
                            textToReplace = tlvi.OriginalText;
                        }
                        textToReplace = textToReplace.Replace(this.textBoxSearch.Text, this.textBoxReplace.Text);
                        tlvi.TranslatedText = textToReplace;
                        // The state is "M" only when the whole new text is exactly as long as the
                        // replacement. With search "Sword" and replacement "Blade", the text
                        // "Sword" becomes M, and "Iron Sword", giving "Iron Blade" (10
                        // characters), becomes P.
                        if(tlvi.TranslatedText.Length == this.textBoxReplace.Text.Length) {
                            tlvi.TranslationState = "M";
                        } else {
                            tlvi.TranslationState = "P";
                        }
                        replacedCounter++;
                    }
                    if(lv == null) {
                        lv = tlvi.MyListViewItem.ListView;
                    }
                }
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                MessageBox.Show(replacedCounter.ToString() + " " + this.rm.GetString("strEntriesReplaced"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.pForm.IsPluginDirty = true;
            } catch { }
        }

        private void ReplaceAllInActiveText() {
            int replacedCounter = 0;
            // This local start shadows the field of the same name, so the field is left unchanged.
            int start = 0;
            this.index = 0;
            try {
                while(this.index > -1) {
                    // Matches only whole words. The loop ends when Find returns -1.
                    this.index = this.rtb.Find(this.textBoxSearch.Text, start, RichTextBoxFinds.WholeWord);
                    if(this.index > -1) {
                        this.rtb.Select(this.index, this.textBoxSearch.Text.Length);
                        this.rtb.SelectedText = this.textBoxReplace.Text;
                        // Resuming after the inserted text keeps the replacement from being
                        // searched again. For example, a match at 20 replaced by "abc" makes the
                        // next Find start at 23.
                        start = this.index + this.textBoxReplace.Text.Length;
                        replacedCounter++;
                    }
                }
                // The next Search starts again from the top.
                this.index = 0;
                MessageBox.Show(replacedCounter.ToString() + " " + this.rm.GetString("strEntriesReplaced"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch { }
        }

        private void SearchInActiveNode(object sender) {
            TreeNode tn = this.tv.SelectedNode;
            TesTreeNode ttn = (TesTreeNode)tn.Tag;
            // A different selected node restarts the search at its first item.
            if(tn != this.lastNode) {
                this.index = 0;
                this.lastNode = tn;
            }
            try {
                // endOfList stays set when no item from index to the end matches. The block
                // below then shows the message and wraps index to 0.
                this.endOfList = true;
                for(int i = this.index; i <= ttn.TesListViewItems.Count - 1; i++) {
                    TesListViewItem tlvi = ttn.TesListViewItems[i];
                    string textOriginal = "";
                    string textTranslated = "";
                    // With the checkbox set, only the translated text is compared. Otherwise a hit
                    // in either the original or the translated text counts.
                    if(this.checkBoxTranslatedText.Checked) {
                        textTranslated = tlvi.TranslatedText.ToLower();
                    } else {
                        textOriginal = tlvi.OriginalText.ToLower();
                        textTranslated = tlvi.TranslatedText.ToLower();
                    }
                    // Matching ignores case, and so does Replace below.
                    if(textOriginal.Contains(this.textBoxSearch.Text.ToLower()) ||
                        textTranslated.Contains(this.textBoxSearch.Text.ToLower())) {
                        this.endOfList = false;
                        tlvi.MyListViewItem.Selected = true;
                        tlvi.MyListViewItem.EnsureVisible();
                        // The next Search resumes with the following item. buttonReplace_Click
                        // steps this back by one.
                        this.index = i + 1;
                        if(sender == this.buttonReplace && this.checkBoxReplace.Checked) {
                            string textToReplace = "";
                            if(this.checkBoxTranslatedText.Checked) {
                                textToReplace = tlvi.TranslatedText;
                            } else {
                                textToReplace = tlvi.OriginalText;
                            }
                            // Escaping makes the search text literal. The evaluator returns the
                            // replacement unchanged, so characters such as $ in it are not read as
                            // group references.
                            textToReplace = Regex.Replace(textToReplace, Regex.Escape(this.textBoxSearch.Text), m => this.textBoxReplace.Text, RegexOptions.IgnoreCase);
                            tlvi.TranslatedText = textToReplace;
                            if(tlvi.TranslatedText.Length == this.textBoxReplace.Text.Length) {
                                tlvi.TranslationState = "M";
                            } else {
                                tlvi.TranslationState = "P";
                            }
                            tlvi.MyListViewItem.ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                            this.pForm.IsPluginDirty = true;
                        }
                        break;
                    }
                }
                // When nothing matched from index to the end, the user is told and the next click
                // starts again at item 0.
                if(this.endOfList) {
                    MessageBox.Show(this.rm.GetString("strSearchNotFound"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.index = 0;
                    this.endOfList = false;
                }
            } catch { }
        }

        private void SearchInActiveText(object sender) {
            try {
                // A negative index means the last Find failed. This click then only reports "not
                // found" and resets index to 0, so the next click searches from the top.
                if(this.index >= 0) {
                    this.start = this.index;
                    this.index = this.rtb.Find(this.textBoxSearch.Text, this.start, RichTextBoxFinds.WholeWord);
                    if(this.index >= 0) {
                        this.rtb.Select(this.index, this.textBoxSearch.Text.Length);
                        if(sender == this.buttonReplace && this.checkBoxReplace.Checked) {
                            // Replacing the selected text changes the text in place. A following
                            // Replace searches again from the same index.
                            this.rtb.SelectedText = this.textBoxReplace.Text;
                        }
                    }
                } else {
                    MessageBox.Show(this.rm.GetString("strSearchNotFound"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.index = 0;
                }
            } catch { }
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e) {
            this.ButtonControl();
        }

        /// <summary>
        /// Area 0 restores the replace controls from the current checkbox and text values. Id
        /// search disables all of them, since ids are only located, never replaced.
        /// </summary>
        private void ButtonControl() {
            if(this.cmbArea.SelectedIndex == 0) {
                this.checkBoxReplace.Enabled = true;
                this.textBoxReplace.Enabled = this.checkBoxReplace.Checked;
                this.checkBoxTranslatedText.Enabled = this.checkBoxReplace.Checked && (this.tv != null);
                this.buttonReplaceAll.Enabled = (this.textBoxReplace.Text != "");
                this.buttonReplace.Enabled = (this.textBoxReplace.Text != "");
            } else {
                this.textBoxReplace.Enabled = false;
                this.checkBoxReplace.Enabled = false;
                this.buttonReplace.Enabled = false;
                this.checkBoxTranslatedText.Enabled = false;
                this.buttonReplaceAll.Enabled = false;
            }
        }

        private void SearchForId() {
            this.itemFound = false;
            if(this.tv != null) {
                // The walk starts at the children of the first root node, and the root's own items
                // are not searched.
                this.SearchTreeNode(this.tv.Nodes[0]);
            }
            if(!this.itemFound) {
                MessageBox.Show(this.rm.GetString("strSearchNotFound"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A depth-first walk. Nodes whose text contains "Top Group" are only descended into. Every
        /// other node is selected and scrolled into view, its items are searched, and then its
        /// children are searched. Once itemFound is set, each level breaks out of its loop.
        /// </summary>
        private void SearchTreeNode(TreeNode topNode) {
            foreach(TreeNode node in topNode.Nodes) {
                if(this.itemFound) {
                    break;
                }
                if(node.Text.Contains("Top Group")) {
                    this.SearchTreeNode(node);
                } else {
                    this.tv.SelectedNode = node;
                    this.tv.SelectedNode.EnsureVisible();
                    TesTreeNode ttn = (TesTreeNode)node.Tag;
                    this.SearchListItem(ttn);
                    if(this.itemFound) {
                        break;
                    } else if(node.Nodes.Count > 0 && !this.itemFound) {
                        this.SearchTreeNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Compares against the search text exactly, ignoring case: EditorID for area 1, FormId for
        /// area 2. A node without a TesTreeNode tag is skipped, and the first match is selected and
        /// ends the scan.
        /// </summary>
        private void SearchListItem(TesTreeNode ttn) {
            if(ttn != null) {
                foreach(TesListViewItem tlvi in ttn.TesListViewItems) {
                    if(this.cmbArea.SelectedIndex == 1) {
                        if(tlvi.EditorID.ToLower() == this.textBoxSearch.Text.ToLower()) {
                            tlvi.MyListViewItem.Selected = true;
                            tlvi.MyListViewItem.EnsureVisible();
                            this.itemFound = true;
                            break;
                        }
                    } else {
                        if(this.cmbArea.SelectedIndex == 2) {
                            if(tlvi.FormId.ToLower() == this.textBoxSearch.Text.ToLower()) {
                                tlvi.MyListViewItem.Selected = true;
                                tlvi.MyListViewItem.EnsureVisible();
                                this.itemFound = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}

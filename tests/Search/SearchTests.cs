/*
 * Checks the search and replace window against a real plugin window and against a rich text box.
 * The constructor writes a fresh temp plugin, opens and shows it in a PluginForm, and keeps its
 * record list view so that every test can read the rows. Each test picks a tree node with Open,
 * creates the search window with Form, fills boxes and clicks buttons through C, Set and Click,
 * then asserts on the list columns, the selected row or the text box. Form must run before C, Set,
 * Click or Replacing, because those look up controls on the stored search window.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TES_4_Translator;
using Xunit;

namespace TES4Translator.Tests
{
    // SearchAndReplaceForm on a plugin window's tree and on a text box.
    public class SearchTests : IDisposable
    {
        readonly PluginForm pf;
        readonly ListView lv;
        /// <summary>
        /// Set by Form or directly by a test. Dispose frees it and C looks controls up on it.
        /// </summary>
        SearchAndReplaceForm sf;

        public SearchTests()
        {
            // Every test instance writes its own plugin file under a new temp name and starts with
            // an empty DataSet, so no edits carry over between tests.
            pf = new PluginForm(TestPlugin.Write(TestPlugin.TempPath()), new DataSet());
            pf.Show();
            // The record list on the plugin window. Find searches nested controls, and indexing
            // [0] throws if no control has that name.
            lv = (ListView)pf.Controls.Find("listViewBasicRecords", true)[0];
        }

        /// <summary>
        /// The search window can be null when a test never created one, so it is disposed only if
        /// present.
        /// </summary>
        public void Dispose() { if (sf != null) sf.Dispose(); pf.Dispose(); }

        /// <summary>
        /// Picks the first child of the tree's first root whose text starts with the prefix, such
        /// as "BOOK". First throws if no child matches.
        /// </summary>
        void Open(string node) { pf.MyTreeView.SelectedNode = pf.MyTreeView.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(node)); }

        /// <summary>
        /// The plugin window is passed as well as the control, so the search can reach the list
        /// view and tree of that window.
        /// </summary>
        SearchAndReplaceForm Form(Control on) { sf = new SearchAndReplaceForm(on, pf); sf.Show(); return sf; }

        T C<T>(string name) where T : Control { return (T)sf.Controls.Find(name, true)[0]; }

        void Set(string box, string text) { C<TextBox>(box).Text = text; }

        // Clicks the button and returns the text of the message box it shows (closed at once), or null.
        string Click(string button) { return (string)Dialogs.Modal(C<Button>(button).PerformClick).LastOrDefault(); }

        /// <summary>
        /// The second column of the first selected row, which holds the editor id in these tests,
        /// such as "TestBookOne".
        /// </summary>
        string Selected() { return lv.SelectedItems[0].SubItems[1].Text; }

        /// <summary>
        /// Rows with too few sub-items give an empty string, so the array always has one element
        /// per row and can be compared whole.
        /// </summary>
        string[] Column(int i) { return lv.Items.Cast<ListViewItem>().Select(x => x.SubItems.Count > i ? x.SubItems[i].Text : "").ToArray(); }

        void Replacing(string with) { C<CheckBox>("checkBoxReplace").Checked = true; Set("textBoxReplace", with); }

        [Fact]
        public void SearchInANodeSelectsTheNextMatchIgnoringCaseAndWrapsAfterTheLastEntry()
        {
            Open("BOOK");
            Form(pf.MyTreeView);
            Set("textBoxSearch", "RED");
            // Null means no message box appeared, so the first match was found without wrapping.
            Assert.Null(Click("buttonSearch"));
            Assert.Equal("TestBookOne", Selected());
            Click("buttonSearch");
            Assert.Equal("TestBookTwo", Selected());
            // The last entry ("Lost Book") ends the list: the message shows, and the next search starts at the top.
            Assert.Equal("The search text was not found.", Click("buttonSearch"));
            Click("buttonSearch");
            Assert.Equal("TestBookOne", Selected());
            // Another node is searched from its first entry.
            Open("GMST");
            Set("textBoxSearch", "welcome");
            Assert.Null(Click("buttonSearch"));
            Assert.Equal("sGreetingText", Selected());
        }

        [Fact]
        public void ReplaceMarksPartAsPAndReplaceAllOfTheWholeTextAsM()
        {
            Open("BOOK");
            Form(pf.MyTreeView);
            Set("textBoxSearch", "Red");
            Replacing("Blue");
            Click("buttonSearch");
            Click("buttonReplace");
            // Column 3 holds the replaced text and column 0 the mark. Only the selected first book
            // changed, so the others stay empty and marked X.
            Assert.Equal(new[] { "The Blue Book", "", "" }, Column(3));
            Assert.Equal(new[] { "P", "X", "X" }, Column(0));
            // Replace ignores case as the search does.
            Set("textBoxSearch", "RED");
            Set("textBoxReplace", "Green");
            Click("buttonSearch");
            Click("buttonReplace");
            Assert.Equal(new[] { "The Blue Book", "The Green Book", "" }, Column(3));

            Set("textBoxSearch", "The Red Book");
            Set("textBoxReplace", "Das rote Buch");
            // Both translations now read Blue and Green, yet both rows are replaced. Replace All
            // therefore matches against the original "The Red Book", not the translated text.
            Assert.Equal("2 entries replaced.", Click("buttonReplaceAll"));
            Assert.Equal(new[] { "Das rote Buch", "Das rote Buch", "" }, Column(3));
            Assert.Equal(new[] { "M", "M", "X" }, Column(0));
            // The window title gains " *" once entries are changed.
            Assert.EndsWith(" *", pf.Text);
        }

        [Fact]
        public void TranslatedTextOnlySkipsEntriesThatMatchByTheOriginal()
        {
            Open("BOOK");
            Form(pf.MyTreeView);
            Set("textBoxSearch", "Red");
            Replacing("Crimson");
            Click("buttonSearch");
            // The second hit selects TestBookTwo, so the replacement lands in row index 1.
            Click("buttonSearch");
            Click("buttonReplace");
            Assert.Equal("The Crimson Book", Column(3)[1]);
            C<CheckBox>("checkBoxTranslatedText").Checked = true;
            Set("textBoxSearch", "book");
            // Only row 1 has a translated text containing "book". With the option checked, every
            // hit lands on TestBookTwo, whatever row the search starts from.
            Click("buttonSearch");
            Click("buttonSearch");
            Assert.Equal("TestBookTwo", Selected());
        }

        [Fact]
        public void IdSearchFindsTheEntryAnywhereInTheTree()
        {
            Open("GMST");
            Form(pf.MyTreeView);
            // Index 1 matches editor ids, ignoring case, across the whole tree. The search leaves
            // the GMST node and selects the DIAL node.
            C<ComboBox>("cmbArea").SelectedIndex = 1;
            Set("textBoxSearch", "testgreeting");
            Assert.Null(Click("buttonSearch"));
            Assert.StartsWith("DIAL [", pf.MyTreeView.SelectedNode.Text);
            Assert.Equal("TestGreeting", Selected());

            C<ComboBox>("cmbArea").SelectedIndex = 2;
            // Index 2 matches the hex form id, ignoring case, and the row shows it in upper case
            // in its tooltip.
            Set("textBoxSearch", "01000d06");
            Assert.Null(Click("buttonSearch"));
            Assert.Equal("01000D06", lv.SelectedItems[0].ToolTipText);
        }

        [Fact]
        public void TextBoxSearchFindsWholeWordsAndReplaces()
        {
            var rtb = new RichTextBox { Text = "the cat saw a cat in the cathedral" };
            sf = new SearchAndReplaceForm(rtb);
            sf.Show();
            Set("textBoxSearch", "cat");
            Click("buttonSearch");
            // Whole words only: "cat" starts at offset 4 in "the cat saw…", and the next hit is
            // offset 14, not the "cat" inside "cathedral".
            Assert.Equal(4, rtb.SelectionStart);
            Click("buttonSearch");
            Assert.Equal(14, rtb.SelectionStart);
            Replacing("dog");
            Click("buttonReplace");
            Assert.Equal("the cat saw a dog in the cathedral", rtb.Text);
            // Only the first "cat" is left, because "cathedral" is not a whole word match.
            Assert.Equal("1 entries replaced.", Click("buttonReplaceAll"));
            Assert.Equal("the dog saw a dog in the cathedral", rtb.Text);
            // Replace All ignores case as Find does.
            Set("textBoxSearch", "DOG");
            Set("textBoxReplace", "cow");
            Assert.Equal("2 entries replaced.", Click("buttonReplaceAll"));
            Assert.Equal("the cow saw a cow in the cathedral", rtb.Text);
        }

        [Fact]
        public void EmptySearchTextDisablesTheButtonsAndAnUnknownIdIsNotFound()
        {
            Open("BOOK");
            Form(pf.MyTreeView);
            Assert.False(C<Button>("buttonSearch").Enabled);
            Set("textBoxSearch", "x");
            Replacing("y");
            Assert.True(C<Button>("buttonSearch").Enabled && C<Button>("buttonReplaceAll").Enabled);
            Set("textBoxSearch", "");
            // Clearing the search text disables all three buttons again, even with the replace box
            // still filled.
            Assert.False(C<Button>("buttonSearch").Enabled || C<Button>("buttonReplace").Enabled || C<Button>("buttonReplaceAll").Enabled);

            C<ComboBox>("cmbArea").SelectedIndex = 2;
            Set("textBoxSearch", "ffffffff");
            // Ids are hex form ids here, and no record in the plugin has this one.
            Assert.Equal("The search text was not found.", Click("buttonSearch"));
        }
    }
}

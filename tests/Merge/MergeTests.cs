/*
 * Checks merge and compare between two plugin windows. Open writes the sample plugin in its first
 * or second variant and loads it into a PluginForm. Both tree views are handed to MergePluginForm
 * or DiffPluginForm through PopulateCombos, and Choose then picks source and target by combo
 * index. Start clicks the Start button while Dialogs.Modal catches any message box. The tests then
 * read the target window's items by editor id, or the rows of the compare list. Every form shown
 * is disposed after the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TES_4_Translator;
using Xunit;
using static TES4Translator.Tests.TestPlugin;

namespace TES4Translator.Tests
{
    // Merge and compare run on plugin windows opened as MainForm opens them; the forms are filled as MainForm fills them.
    public class MergeTests : IDisposable
    {
        readonly List<Form> forms = new List<Form>();

        public void Dispose() { forms.ForEach(f => f.Dispose()); }

        /// <summary>
        /// Registers the form for disposal before showing it and returns it, so creating, showing
        /// and using a form fit in one expression.
        /// </summary>
        T Shown<T>(T form) where T : Form { forms.Add(form); form.Show(); return form; }

        PluginForm Open(bool variant2)
        {
            // The empty DataSet gives the window no main database entries to draw on.
            return Shown(new PluginForm(Write(TempPath(), variant2), new DataSet()));
        }

        static string Text(string name)
        {
            // Looks a message up by its resource name, so the InlineData cases can name the
            // message they expect.
            return Strings.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Searches child controls at every depth and takes the first match; a missing name throws.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        static void Choose(Form form, int source, int target)
        {
            // Indexes follow the order of the PopulateCombos calls (0 is the first window, 1 the
            // second); -1 leaves a combo with no selection.
            Find<ComboBox>(form, "cmbSource").SelectedIndex = source;
            Find<ComboBox>(form, "cmbTarget").SelectedIndex = target;
        }

        // Clicks Start and returns the text of the message box it shows (closed at once), or null.
        static string Start(Form form) { return (string)Dialogs.Modal(Find<Button>(form, "btnStart").PerformClick).LastOrDefault(); }

        // The plugin window's item with this editor id.
        static TesListViewItem Item(PluginForm plugin, string editorId)
        {
            var nodes = new List<TreeNode>();
            // Declared as null first so the lambda can call itself for each child collection.
            Action<TreeNodeCollection> walk = null;
            // Records sit at every depth (topics, cells, world children), so the walk visits the
            // whole tree depth-first.
            walk = c => { foreach (TreeNode n in c) { nodes.Add(n); walk(n.Nodes); } };
            walk(plugin.MyTreeView.Nodes);
            // Only tags that are TesTreeNode hold list items; First throws when no item has the
            // editor id.
            return nodes.Select(n => n.Tag).OfType<TesTreeNode>().SelectMany(t => t.TesListViewItems).First(i => i.EditorID == editorId);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Merge_CopiesSourceTextsIntoTheTargetAsTranslations_ScriptsOnlyWhenTicked(bool includeScripts)
        {
            PluginForm a = Open(false), b = Open(true);
            var merge = new MergePluginForm();
            // The order of these two calls fixes the combo indexes: a is 0 and b is 1.
            merge.PopulateCombos(a.MyTreeView);
            merge.PopulateCombos(b.MyTreeView);
            Shown(merge);
            Choose(merge, 0, 1);
            Find<CheckBox>(merge, "cbIncludeScripts").Checked = includeScripts;

            // On success the form reports strDone and disposes itself.
            Assert.Equal(Text("strDone"), Start(merge));
            Assert.True(merge.IsDisposed);
            TesListViewItem anna = Item(b, "TestNpcAnna"), book = Item(b, "TestBookOne"), script = Item(b, "TestScript");
            Assert.Equal("M", anna.TranslationState);
            Assert.Equal("Anna Marie", anna.TranslatedText);
            // The book's extra text is copied over with its HTML markup unchanged.
            Assert.Equal("<div align=\"center\">Chapter One<br>It was a dark night.</div>", book.GetAdditionalData().TranslatedText);
            // The script takes the source script only when the box is ticked; otherwise it stays X
            // with an empty translated script.
            Assert.Equal(includeScripts ? "M" : "X", script.TranslationState);
            Assert.Equal(includeScripts ? Item(a, "TestScript").OriginalScript : "", script.TranslatedScript);
        }

        /// <summary>
        /// The cases are no selection at all, a source without a target, and the same plugin on
        /// both sides.
        /// </summary>
        [Theory]
        [InlineData(-1, -1, "strEmptySelection")]
        [InlineData(0, -1, "strEmptySelection")]
        [InlineData(1, 1, "strSameSelection")]
        public void Merge_WithoutTwoDifferentPlugins_ShowsTheMessageAndMergesNothing(int source, int target, string message)
        {
            PluginForm a = Open(false), b = Open(true);
            var merge = new MergePluginForm();
            merge.PopulateCombos(a.MyTreeView);
            merge.PopulateCombos(b.MyTreeView);
            Shown(merge);
            Choose(merge, source, target);

            Assert.Equal(Text(message), Start(merge));
            // A refused Start leaves the form open and the target untouched.
            Assert.False(merge.IsDisposed);
            Assert.Equal("X", Item(b, "TestNpcAnna").TranslationState);
        }

        DiffPluginForm Compare(PluginForm source, PluginForm target)
        {
            var diff = new DiffPluginForm();
            diff.PopulateCombos(source.MyTreeView);
            diff.PopulateCombos(target.MyTreeView);
            Shown(diff);
            Choose(diff, 0, 1);
            // A successful compare shows no box.
            Assert.Null(Start(diff));
            return diff;
        }

        static ListViewItem Row(DiffPluginForm diff, string editorId)
        {
            // Single also fails the test when a row is listed twice.
            return Find<ListView>(diff, "listViewResults").Items.Cast<ListViewItem>().Single(i => i.Text == editorId);
        }

        [Fact]
        public void Compare_ListsTheDifferingTargetRows_SelectsThemInTheTarget_AndComparesTheirTexts()
        {
            PluginForm a = Open(false), b = Open(true);
            DiffPluginForm diff = Compare(a, b);

            ListView list = Find<ListView>(diff, "listViewResults");
            // The rows are sorted before comparing, because only which rows appear is checked and
            // not their order.
            Assert.Equal(new[] { "TestBookOne", "TestNpcAnna" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
            ListViewItem anna = Row(diff, "TestNpcAnna"), book = Row(diff, "TestBookOne");
            Assert.Equal("NPC_", anna.Group.Name);
            Assert.Equal("BOOK", book.Group.Name);
            // Red marks the column that differs: column 4 for Anna, and column 6 for the book,
            // whose column 4 matches.
            Assert.Equal(Color.Red, anna.SubItems[4].ForeColor);
            Assert.Equal(Color.Red, book.SubItems[6].ForeColor);
            Assert.NotEqual(Color.Red, book.SubItems[4].ForeColor);

            anna.Selected = true;
            // The double-click handler is private, so it is called by reflection with the list as
            // sender after Anna's row is selected.
            typeof(DiffPluginForm).GetMethod("listViewResults_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(diff, new object[] { list, EventArgs.Empty });
            // The handler selects the record's type node in the target window and the record in
            // its list.
            Assert.StartsWith("NPC_", b.MyTreeView.SelectedNode.Text);
            Assert.True(Item(b, "TestNpcAnna").MyListViewItem.Selected);

            // The first context menu item opens a DifferenceEngine.Results window, which is found
            // through OpenForms and added for disposal.
            list.ContextMenuStrip.Items[0].PerformClick();
            Form results = Application.OpenForms.OfType<DifferenceEngine.Results>().Single();
            forms.Add(results);
            Assert.Contains("Anna-Marie", ((ListView)results.Controls[0]).Items[0].SubItems[3].Text);
        }

        [Fact]
        public void Compare_MarksMissingRecords_OtherFormIds_AndScriptsWithoutText_AndListsEachRowOnce()
        {
            string other = TempPath();
            // Compared with the first variant, this file gives TestBookOne the form id 0x01000F01
            // with the same texts, adds TestNpcNew, and has a TestScript whose SCTX holds only its
            // name line and end.
            File.WriteAllBytes(other, new[] {
                Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 4, 0xD00)), Sub("CNAM", "Tester") }),
                Grup("BOOK", 0,
                    Rec("BOOK", 0x01000F01, new[] { Sub("EDID", "TestBookOne"), Sub("FULL", "The Red Book"),
                        Sub("DESC", "<div align=\"center\">Chapter One<br>It was a dark night.</div>") }),
                    Rec("BOOK", 0x01000B02, new[] { Sub("EDID", "TestBookTwo"), Sub("FULL", "The Red Book"), Sub("DESC", "Second copy.") })),
                Grup("NPC_", 0, Rec("NPC_", 0x01000F02, new[] { Sub("EDID", "TestNpcNew"), Sub("FULL", "Bob") })),
                Grup("SCPT", 0, Rec("SCPT", 0x01000D07, new[] { Sub("EDID", "TestScript"), Sub("SCTX", "scn TestScript\r\nend") }))
            }.SelectMany(x => x).ToArray());
            DiffPluginForm diff = Compare(Open(false), Shown(new PluginForm(other, new DataSet())));
            // Compare has already run Start once; this second run must not add the rows again.
            Assert.Null(Start(diff));

            // Identical rows and rows found only in the source are not listed; a second Start lists each row once.
            Assert.Equal(new[] { "TestBookOne", "TestNpcNew", "TestScript" },
                Find<ListView>(diff, "listViewResults").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
            ListViewItem missing = Row(diff, "TestNpcNew"), book = Row(diff, "TestBookOne"), script = Row(diff, "TestScript");
            Assert.Equal(Color.Red, missing.ForeColor);
            // A record missing from the source is red as a whole row and has nothing in column 1.
            Assert.Equal("", missing.SubItems[1].Text);
            // The book's other form id turns column 2 red, while its texts in column 4 match.
            Assert.Equal(Color.Red, book.SubItems[2].ForeColor);
            Assert.NotEqual(Color.Red, book.SubItems[4].ForeColor);
            // The script without text gets green in column 4 instead of red.
            Assert.Equal(Color.Green, script.SubItems[4].ForeColor);
        }
    }
}

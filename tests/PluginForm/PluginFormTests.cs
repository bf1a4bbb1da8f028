/*
 * Drives the plugin window on the sample plugin. Open loads a file into a PluginForm with a main
 * database built by Db, and Node selects tree nodes by their text. The tests then type into the
 * translation or script box, press keys, and click toolbar and context menu items. Protected
 * handlers such as OnKeyDown, OnLeave and OnDoubleClick are raised by reflection, and
 * Dialogs.Modal catches any boxes. Results are read from row texts and colours, from the status
 * bar, and from files written by SavePlugin and read again with TES4Plugin.Plugin. The constructor
 * fixes three auto-translate settings, Dispose restores them in memory, and every form opened is
 * disposed.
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
using TES_4_Translator.Properties;
using Xunit;
using static TES4Translator.Tests.TestPlugin;

namespace TES4Translator.Tests
{
    // The plugin window (PluginForm with PluginWrapper, TesTreeNode, TesListViewItem, DialogExport) on the sample plugin.
    public class PluginFormTests : IDisposable
    {
        static readonly Settings S = Settings.Default;
        /// <summary>
        /// The settings that the constructor or single tests change; Dispose puts them back without
        /// saving.
        /// </summary>
        static readonly string[] Opts = { "AutoTranslate", "AutoTranslateProposeOnly", "PluginDbProposeOnly" };
        /// <summary>
        /// Field initializers run before the constructor body, so this snapshot holds the values
        /// from before the constructor overwrites them.
        /// </summary>
        readonly object[] saved = Opts.Select(k => S[k]).ToArray();
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// Each test gets its own copy of the sample plugin; the dialogue export test overwrites
        /// it.
        /// </summary>
        readonly string path = Write(TempPath());
        PluginForm pf;
        /// <summary>
        /// Set by Open, these always point at the window opened last, with its basic record list
        /// and its script list.
        /// </summary>
        ListView lv, sv;

        /// <summary>
        /// Auto-translation is on, with neither AutoTranslate nor the plugin database limited to
        /// proposing; tests that want proposals switch AutoTranslateProposeOnly back on.
        /// </summary>
        public PluginFormTests() { S.AutoTranslate = true; S.AutoTranslateProposeOnly = false; S.PluginDbProposeOnly = false; }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            for (int i = 0; i < Opts.Length; i++) S[Opts[i]] = saved[i];
        }


        // The main database's Basic table (as DbGenerator makes it), with the given EDID/translation pairs.
        static DataSet Db(params string[] edidAndFull)
        {
            var ds = new DataSet();
            // The columns hold untyped strings; Type, ExtraData and FormID stay empty in every
            // row.
            DataTable t = ds.Tables.Add("Basic");
            foreach (string c in new[] { "EDID", "FULL", "Type", "ExtraData", "FormID" }) t.Columns.Add(c);
            // Arguments come in pairs; an odd count throws on the missing translation.
            for (int i = 0; i < edidAndFull.Length; i += 2) t.Rows.Add(edidAndFull[i], edidAndFull[i + 1], "", "", "");
            return ds;
        }

        PluginForm Open(string file, DataSet ds = null)
        {
            // Without a database, a Basic table with no rows is used, so no entry is found there.
            pf = new PluginForm(file, ds ?? Db());
            forms.Add(pf);
            pf.Show();
            // The lists are looked up on every Open, so they follow the newest window.
            lv = C<ListView>("listViewBasicRecords");
            sv = C<ListView>("listViewScript");
            return pf;
        }

        T C<T>(string name) where T : Control { return (T)pf.Controls.Find(name, true)[0]; }

        // Selects the node whose text starts with each part in turn, from the root down, e.g. "DIAL Top", "DIAL", "INFO [2]".
        TreeNode Node(params string[] parts)
        {
            // Starts at the root node, the plugin itself. Parts match children by prefix and the
            // first match wins, so a bare "DIAL" would hit "DIAL Top Group"; dialogue paths
            // therefore begin with "DIAL Top".
            TreeNode n = pf.MyTreeView.Nodes[0];
            // First throws when no child starts with the part.
            foreach (string p in parts) n = n.Nodes.Cast<TreeNode>().First(x => x.Text.StartsWith(p));
            pf.MyTreeView.SelectedNode = n;
            return n;
        }

        // The first n columns of a row: state, editor id, original, translation (and the extra text).
        string[] Row(int i, ListView l = null, int n = 4) { return (l ?? lv).Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(n).Select(s => s.Text).ToArray(); }

        /// <summary>
        /// Selecting the node refills lv; column 1 holds the editor id.
        /// </summary>
        string[] Ids(params string[] node) { Node(node); return lv.Items.Cast<ListViewItem>().Select(x => x.SubItems[1].Text).ToArray(); }

        ToolStripItem Tool(string name)
        {
            // The item can sit on either toolbar; First throws if neither has it.
            return new[] { "toolStripBasic", "toolStripText" }.SelectMany(t => C<ToolStrip>(t).Items.Cast<ToolStripItem>()).First(i => i.Name == name);
        }

        /// <summary>
        /// Always uses the basic list's context menu, also when a script node is showing the script
        /// list.
        /// </summary>
        void Menu(string name) { lv.ContextMenuStrip.Items[name].PerformClick(); }

        /// <summary>
        /// Panels by index: the tests read the plugin description at 0, the form id at 2 and the
        /// script link at 4.
        /// </summary>
        string Status(int i) { return C<StatusStrip>("ssPlugIn").Items[i].Text; }

        // Raises a control's event as the user would (On<Event> is protected).
        static void Raise(Control c, string on, EventArgs e) { c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e }); }

        /// <summary>
        /// Sends the key through OnKeyDown, as pressing it in the control would.
        /// </summary>
        static void Key(Control c, Keys k) { Raise(c, "OnKeyDown", new KeyEventArgs(k)); }

        static T In<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static TES4Plugin.Record Saved(string file, string group, int i)
        {
            // Reads the file again from disk, so the check sees what SavePlugin wrote and not the
            // window's state.
            return (TES4Plugin.Record)new TES4Plugin.Plugin(file).GroupRecords.First(g => g.Name == group).Objects[i];
        }

        static string Str(TES4Plugin.Record r, string sub) { return r.SubRecords.First(s => s.Name == sub).GetStrData(); }

        [Fact]
        public void BrowseShowsTypesWithCountsEntriesByStateAndIdsInTheStatusBar()
        {
            Open(path);
            // Text typed with no entry selected brings no save prompt when the selection moves; no
            // Modal is set up here to catch one.
            pf.RtbTranslation.Text = "typed before a type is chosen";
            Assert.Equal(new[] { "TES4", "GMST [2]", "RACE [1]", "BOOK [3]", "MISC [1]", "SPEL [2]", "QUST [3]", "NPC_ [1]", "SCPT [1]",
                "DIAL Top Group [1]", "CELL Top Group [1]", "WRLD Top Group [2]" }, pf.MyTreeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            pf.MyTreeView.SelectedNode = pf.MyTreeView.Nodes[0];
            // Selecting the root shows the plugin's description in panel 0 and leaves Save All
            // disabled.
            Assert.Equal(new TES4Plugin.Plugin(path).GetDesc(), Status(0));
            pf.RtbTranslation.Text = "typed at the root";
            Assert.False(Tool("toolStripBasicSaveAll").Enabled);
            Node("BOOK");
            // The columns are state, editor id, original and translation; a fresh entry is X with
            // no translation.
            Assert.Equal(new[] { "X", "TestBookOne", "The Red Book", "" }, Row(0));
            Assert.Equal(S.NotTranslatedColor, lv.Items[0].BackColor);
            // The deleted third book is drawn in red.
            Assert.Equal(Color.Red, lv.Items[2].ForeColor);
            Assert.Equal("01000B01", Status(2));
            Node("SPEL");
            lv.Items[1].Selected = true;
            // The second SPEL entry is the effect; its script link shows the script's form id with
            // its editor id in angle brackets.
            Assert.Equal(new[] { "01000B05", "01000D07<TestScript>" }, new[] { Status(2), Status(4) });
        }

        [Fact]
        public void EnterStoresTheTranslationAsMAndSelectsTheNextEntry()
        {
            Open(path);
            Node("BOOK");
            pf.RtbTranslation.Text = "Das rote Buch";
            // Enter stores the text as M, recolours the row, moves to the next row and empties the
            // box for it.
            Key(pf.RtbTranslation, Keys.Return);
            Assert.Equal(new[] { "M", "TestBookOne", "The Red Book", "Das rote Buch" }, Row(0));
            Assert.Equal(S.TranslatedColor, lv.Items[0].BackColor);
            Assert.Equal(1, lv.SelectedIndices[0]);
            Assert.Equal("", pf.RtbTranslation.Text);
            Assert.True(pf.IsPluginDirty);
            // The unsaved change shows as a trailing star in the title.
            Assert.EndsWith(" *", pf.Text);
        }

        [Fact]
        public void LeavingUnsavedTextAsksAndYesSavesIt()
        {
            Open(path);
            Node("RACE");
            pf.RtbTranslation.Text = "Waldelf";
            // Leaving the box while its text is not stored asks first; Yes stores the text as
            // Enter would.
            Assert.Equal("The translation is not saved. Save it now?",
                Dialogs.Modal(() => Raise(pf.RtbTranslation, "OnLeave", EventArgs.Empty), f => f.DialogResult = DialogResult.Yes).LastOrDefault());
            Assert.Equal(new[] { "M", "Waldelf" }, new[] { Row(0)[0], Row(0)[3] });
        }

        [Fact]
        public void AnAllCapitalTopicAsksFirstAndNoKeepsIt()
        {
            string caps = TempPath();
            byte[] d = File.ReadAllBytes(path);
            // "GREETINGS" has the same length as "Greetings", so patching the bytes in place
            // changes no size field; IndexOf hits the first occurrence.
            int at = System.Text.Encoding.ASCII.GetString(d).IndexOf("Greetings");
            System.Text.Encoding.ASCII.GetBytes("GREETINGS").CopyTo(d, at);
            File.WriteAllBytes(caps, d);
            Open(caps);
            Node("DIAL Top", "DIAL");
            pf.RtbTranslation.Text = "GRUSS";
            Assert.StartsWith("This dialogue topic is written in capitals",
                (string)Dialogs.Modal(() => Key(pf.RtbTranslation, Keys.Return), f => f.DialogResult = DialogResult.No).LastOrDefault());
            Assert.Equal(new[] { "X", "" }, new[] { Row(0)[0], Row(0)[3] });
        }

        [Fact]
        public void TheLengthLimitFollowsTheRecordType()
        {
            Open(path);
            // Each case gives a node path, a row and the setting that must become the box's
            // MaxLength: plain text, a quest stage, a topic and a response.
            var limits = new[] { Tuple.Create(new[] { "BOOK" }, 0, "MaxTextLength"), Tuple.Create(new[] { "QUST" }, 1, "MaxTextLengthQustStage"),
                Tuple.Create(new[] { "DIAL Top", "DIAL" }, 0, "MaxTextLengthDialoge"), Tuple.Create(new[] { "DIAL Top", "DIAL", "INFO [1]" }, 0, "MaxTextLengthInfo") };
            foreach (var l in limits)
            {
                Node(l.Item1);
                lv.Items[l.Item2].Selected = true;
                Assert.Equal((int)S[l.Item3], pf.RtbTranslation.MaxLength);
            }
            Node("TES4");
            // The header node uses a fixed limit of 512 instead of a setting.
            Assert.Equal(512, pf.RtbTranslation.MaxLength);
        }

        [Fact]
        public void SaveAllTranslatesEveryEntryWithTheSameOriginal()
        {
            Open(path);
            Node("BOOK");
            pf.RtbTranslation.Text = "Rotes Buch";
            // Both books named "The Red Book" get the translation; the deleted third one stays X.
            Tool("toolStripBasicSaveAll").PerformClick();
            Assert.Equal(new[] { "M Rotes Buch", "M Rotes Buch", "X " }, Enumerable.Range(0, 3).Select(i => Row(i)[0] + " " + Row(i)[3]));
        }

        [Fact]
        public void TheExtraTextWindowKeepsAppliedTextDropsCancelledTextAndSearchesAndPreviewsIt()
        {
            Open(path);
            Node("BOOK");
            Assert.True(Tool("toolStripBasicAdditionalData").Available);
            // The extra text window is modal; the callback fills in the translation, opens search
            // and preview as owned forms, and applies.
            Dialogs.Modal(() => Tool("toolStripBasicAdditionalData").PerformClick(), f =>
            {
                In<RichTextBox>(f, "rtbTranslatedText").Text = "Eine dunkle Nacht.";
                In<Button>(f, "btnSearch").PerformClick();
                In<Button>(f, "buttonPreview").PerformClick();
                Assert.Single(f.OwnedForms.OfType<SearchAndReplaceForm>());
                Assert.Single(f.OwnedForms.OfType<HtmlPreview>());
                // The owned forms are added to forms so they are disposed along with the test.
                forms.AddRange(f.OwnedForms);
                In<Button>(f, "buttonApply").PerformClick();
            });
            // Applying only the extra text already marks the entry M.
            Assert.Equal("M", Row(0)[0]);
            string shown = null;
            // Double-clicking the row reopens the window with the applied text; Cancel then
            // discards the new text.
            Dialogs.Modal(() => Raise(lv, "OnDoubleClick", EventArgs.Empty), f =>
            {
                shown = In<RichTextBox>(f, "rtbTranslatedText").Text;
                In<RichTextBox>(f, "rtbTranslatedText").Text = "dropped";
                In<Button>(f, "buttonCancel").PerformClick();
            });
            Assert.Equal("Eine dunkle Nacht.", shown);
            string outFile = TempPath();
            // Saving writes the extra translation as the book's DESC.
            pf.SavePlugin(outFile);
            Assert.Equal("Eine dunkle Nacht.", Str(Saved(outFile, "BOOK", 0), "DESC"));
            // Closed without an edit (as from the title bar), the entry stays untranslated.
            lv.Items[1].Selected = true;
            // With no callback, Modal closes the window without any click, as closing from the
            // title bar would.
            Dialogs.Modal(() => Tool("toolStripBasicAdditionalData").PerformClick());
            Assert.Equal("X", Row(1)[0]);
            // The SavePlugin above cleared the dirty flag, so false here shows that the untouched
            // window changed nothing.
            Assert.False(pf.IsPluginDirty);
        }

        [Fact]
        public void AScriptIsShownHighlightedSavedComparedAndSearched()
        {
            Open(path);
            Node("SCPT");
            // A script type shows the script list in place of the basic list.
            Assert.True(sv.Visible && !lv.Visible);
            string original = pf.RtbScript.Text;
            pf.RtbScript.Select(original.IndexOf("Message"), 7);
            // The keyword Message is highlighted in blue.
            Assert.Equal(Color.Blue, pf.RtbScript.SelectionColor);
            pf.RtbScript.Text = original.Replace("Hello there", "Hallo");
            // Toolbar Save stores the edited script as M.
            Tool("toolStripTextSave").PerformClick();
            Assert.Equal("M", Row(0, sv)[0]);
            Dialogs.Modal(() => Tool("toolStripTextScriptCompare").PerformClick(), f =>
            {
                // Compare shows the stored original beside the current script, with no HTML
                // preview.
                Assert.Equal(new[] { original, pf.RtbScript.Text }, new[] { In<RichTextBox>(f, "rtbOriginalText").Text, In<RichTextBox>(f, "rtbTranslatedText").Text });
                Assert.False(In<Button>(f, "buttonPreview").Visible);
                In<Button>(f, "buttonCancel").PerformClick();
            });
            Tool("toolStripTextSearch").PerformClick();
            var search = pf.OwnedForms.OfType<SearchAndReplaceForm>().Single();
            forms.Add(search);
            search.Controls.Find("textBoxSearch", true)[0].Text = "GameMode";
            ((Button)search.Controls.Find("buttonSearch", true)[0]).PerformClick();
            // The search finds the word in the script box and selects it there.
            Assert.Equal("GameMode", pf.RtbScript.SelectedText);
            sv.Items[0].Selected = false;
            // With no script row selected, compare opens nothing.
            Assert.Empty(Dialogs.Modal(() => Tool("toolStripTextScriptCompare").PerformClick()));
        }

        [Fact]
        public void ApplyTurnsProposalsIntoMAndTheSwitchesResetsAndExpandAllWork()
        {
            S.AutoTranslateProposeOnly = true;
            // The database rows are in reverse order, so proposals are matched by editor id and
            // not by position.
            Open(path, Db("TestBookTwo", "Buch Zwei", "TestBookOne", "Buch Eins"));
            Node("BOOK");
            // With AutoTranslateProposeOnly on, database matches are only proposed, as V.
            Assert.Equal(new[] { "V Buch Eins", "V Buch Zwei" }, new[] { Row(0)[0] + " " + Row(0)[3], Row(1)[0] + " " + Row(1)[3] });
            Assert.True(lv.ContextMenuStrip.Items["tsMenuItemApply"].Enabled);
            // Apply turns the selected proposal into M; the two switches move the entry between M
            // and P, and the row colour follows.
            Menu("tsMenuItemApply");
            Assert.Equal("M", Row(0)[0]);
            Menu("tsMenuItemSwitchTranslatedToPartial");
            Assert.Equal(S.PartialTranslatedColor, lv.Items[0].BackColor);
            Assert.Equal("P", Row(0)[0]);
            Menu("tsMenuItemSwitchPartialToTranslated");
            Assert.Equal("M", Row(0)[0]);
            // Apply All handles the remaining proposal in row 1.
            Menu("tsMenuItemApplyAll");
            Assert.Equal("M", Row(1)[0]);
            // Reset clears the state and translation of the selected row; Reset All clears the
            // rest.
            Menu("tsMenuItemReset");
            Assert.Equal(new[] { "X", "" }, new[] { Row(0)[0], Row(0)[3] });
            Menu("tsMenuItemResetAll");
            Assert.Equal("X", Row(1)[0]);
            TreeNode dial = Node("DIAL Top");
            pf.MyTreeView.ContextMenuStrip.Items["tsMenuItemExpandAll"].PerformClick();
            // Expand All on the tree's context menu opens the children of the selected node.
            Assert.True(dial.Nodes[0].IsExpanded);
        }

        [Fact]
        public void ATextWithoutEditorIdIsTranslatedSavedAndReset()
        {
            string file = TempPath(), outFile = TempPath();
            // The only record has a DESC and no EDID.
            File.WriteAllBytes(file, Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 1, 0)) }).Concat(Grup("BOOK", 0,
                Rec("BOOK", 0x01000001, new[] { Sub("DESC", "A note.") }))).ToArray());
            Open(file);
            Node("BOOK");
            pf.RtbTranslation.Text = "Ein Zettel.";
            Key(pf.RtbTranslation, Keys.Return);
            Assert.Equal("M", Row(0)[0]);
            // Without an editor id, the translation still reaches the saved DESC, and Reset still
            // works on the entry.
            pf.SavePlugin(outFile);
            Assert.Equal("Ein Zettel.", Str(Saved(outFile, "BOOK", 0), "DESC"));
            Menu("tsMenuItemReset");
            Assert.Equal("X", Row(0)[0]);
        }

        [Fact]
        public void EnterWalksTheListAndBackToTheTreeAndAColumnClickSorts()
        {
            Open(path);
            Node("BOOK");
            // Enter on the list moves down one row.
            Key(lv, Keys.Return);
            Assert.Equal(1, lv.SelectedIndices[0]);
            lv.Items[2].Selected = true;
            // Enter on the last row moves on to the next type node.
            Key(lv, Keys.Return);
            Assert.StartsWith("MISC", pf.MyTreeView.SelectedNode.Text);
            lv.Items[0].Selected = false;
            // With no row selected, Enter leaves the tree selection where it is; the script list
            // below behaves the same way.
            Key(lv, Keys.Return);
            Assert.StartsWith("MISC", pf.MyTreeView.SelectedNode.Text);
            Node("SCPT");
            sv.Items[0].Selected = false;
            Key(sv, Keys.Return);
            Assert.StartsWith("SCPT", pf.MyTreeView.SelectedNode.Text);
            // Enter on the last entry of the last node keeps that node, so the entry can still be translated.
            Node("WRLD Top", "World children", "REFR");
            Key(lv, Keys.Return);
            // On the last entry of the last node the selection stays put, so the text entered next
            // still lands on that entry.
            Assert.StartsWith("REFR", pf.MyTreeView.SelectedNode.Text);
            pf.RtbTranslation.Text = "Alter Turm";
            Key(pf.RtbTranslation, Keys.Return);
            Assert.Equal(new[] { "M", "Alter Turm" }, new[] { Row(0)[0], Row(0)[3] });
            Node("BOOK");
            // One click on the editor id column sorts ascending, and a second click sorts
            // descending.
            Raise(lv, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "TestBookGone", "TestBookOne", "TestBookTwo" }, Ids("BOOK"));
            Raise(lv, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "TestBookTwo", "TestBookOne", "TestBookGone" }, Ids("BOOK"));
        }

        [Fact]
        public void DialogueExportWritesTheNpcsLinesForOneAndForAll()
        {
            Open(path);
            Node("DIAL Top", "DIAL", "INFO [1]");
            // The doubled quotes in the expected CSV below come from this text.
            pf.RtbTranslation.Text = "Sag \"Guten Tag.\"";
            Tool("toolStripBasicSave").PerformClick();
            Node("NPC_");
            // The export entry is enabled for an NPC.
            Assert.True(lv.ContextMenuStrip.Items["tsMenuItemExportDialog"].Enabled);
            // As tsMenuItemExportDialog_Click and tsMenuItemExportAllDialogs_Click do after their file dialogs.
            string one = TempPath(), dir = Directory.CreateDirectory(TempPath()).FullName;
            var npc = (TesListViewItem)lv.Items[0].Tag;
            // Export writes one NPC's lines to a file; ExportAll writes one file per NPC into the
            // folder.
            Assert.True(new DialogExport(pf.MyTreeView.Nodes[0], npc.FormId, Db()).Export(one, npc));
            Assert.True(new DialogExport(pf.MyTreeView.Nodes[0], Db()).ExportAll(dir));
            // Quoted fields double their inner quotes, while the emotion and its value stay
            // unquoted. The sound file name joins quest, topic, the response's form id in lower
            // case with its first byte as 00, and a trailing _1.
            var lines = new[] { "\"Race\",\"Gender\",\"Topic\",\"Emotion\",\"Emotion value\",\"Response\",\"Translation\",\"Sound file\"",
                "\"Wood Elf\",\"F\",\"Greetings\",Happy,50,\"Good day to you.\",\"Sag \"\"Guten Tag.\"\"\",\"TestQuest_TestGreeting_00000d05_1\"" };
            Assert.Equal(lines, File.ReadAllLines(one));
            // ExportAll names each file after the NPC's name.
            Assert.Equal(lines, File.ReadAllLines(Path.Combine(dir, "Anna Marie.txt")));

            // An NPC whose race comes from the master file, in a plugin without dialogue, then with it and no main database.
            byte[] plugin = Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 3, 0xD00)) }).Concat(Grup("NPC_", 0, Rec("NPC_", 0x01000D01,
                new[] { Sub("EDID", "TestNpcAnna"), Sub("FULL", "Anna Marie"), Sub("RNAM", Pack(0x00000907)) }))).ToArray();
            // The response's CTDA carries Anna's form id 0x01000D01, which ties the line to her.
            byte[] dialogue = Grup("DIAL", 0, Rec("DIAL", 0x01000D04, new[] { Sub("EDID", "TestGreeting"), Sub("FULL", "Greetings") }),
                Grup(0x01000D04, 7, Rec("INFO", 0x01000D05, new[] { Sub("CTDA", Pack(new byte[4], 1f, 72, 0x01000D01, 0, 0)),
                    Sub("TRDT", Pack(5, 50, 0, 1)), Sub("NAM1", "Good day to you.") })));
            // path is overwritten, so the next Open reads the new bytes.
            File.WriteAllBytes(path, plugin);
            Open(path);
            Node("NPC_");
            npc = (TesListViewItem)lv.Items[0].Tag;
            one = TempPath();
            // With no dialogue nothing is exported and no file is created.
            Assert.False(new DialogExport(pf.MyTreeView.Nodes[0], npc.FormId, Db()).Export(one, npc));
            Assert.False(File.Exists(one));
            File.WriteAllBytes(path, plugin.Concat(dialogue).ToArray());
            Open(path);
            Node("NPC_");
            npc = (TesListViewItem)lv.Items[0].Tag;
            // An empty DataSet has no Basic table; the race, held in the master file, stays empty,
            // as do the translation and the sound file.
            Assert.True(new DialogExport(pf.MyTreeView.Nodes[0], npc.FormId, new DataSet()).Export(one, npc));
            Assert.Equal("\"\",\"M\",\"Greetings\",Happy,50,\"Good day to you.\",\"\",\"\"", File.ReadAllLines(one)[1]);
        }

        [Fact]
        public void SaveAsWritesTheTranslationAsTheNewTextAndClearsTheStar()
        {
            Open(path);
            Node("BOOK");
            pf.RtbTranslation.Text = "Das rote Buch";
            Tool("toolStripBasicSave").PerformClick();
            string outFile = TempPath();
            pf.SavePlugin(outFile);
            // Saving under a new name renames both the window and the root node.
            Assert.Equal(new[] { Path.GetFileName(outFile), Path.GetFileName(outFile) }, new[] { pf.Text, pf.MyTreeView.Nodes[0].Text });
            Node("MISC");
            pf.RtbTranslation.Text = "Münze";
            Tool("toolStripBasicSave").PerformClick();
            // Without a name the window saves to its current file again and clears the dirty flag.
            pf.SavePlugin();
            Assert.False(pf.IsPluginDirty);
            Open(outFile);
            Node("BOOK");
            // Reopened, the saved translations have become the originals.
            Assert.Equal("Das rote Buch", Row(0)[2]);
            Node("MISC");
            Assert.Equal("Münze", Row(0)[2]);
        }

        [Fact]
        public void EntriesAndTheirIdsComeFromTheSubrecordsOfEachType()
        {
            Open(path);
            // The header's entries are its author and its description.
            Assert.Equal(new[] { "Author", "Description" }, Ids("TES4"));
            Assert.Equal(new[] { "sGreetingText", "fSomeFactor" }, Ids("GMST"));
            // The second GMST row has only two columns.
            Assert.Equal(2, Row(1).Length);
            // Effect, quest stage and response entries are named from the owner's editor id plus
            // index suffixes.
            Assert.Equal(new[] { "TestFireSpell", "TestFireSpell_1_SEFF" }, Ids("SPEL"));
            Assert.Equal("Burning Hands", Row(1)[2]);
            Assert.Equal(new[] { "TestQuest", "TestQuest_0", "TestQuest_1" }, Ids("QUST"));
            Assert.Equal("I found the ring.", Row(2)[2]);
            Assert.Equal(new[] { "TestGreeting-0" }, Ids("DIAL Top", "DIAL", "INFO [1]"));
            Assert.Equal(new[] { "TestGreeting-1-0", "TestGreeting-1-1" }, Ids("DIAL Top", "DIAL", "INFO [2]"));
            // An entry without an editor id shows <n/a> followed by its form id.
            Assert.Equal(new[] { "<n/a> 01000D0C" }, Ids("WRLD Top", "World children", "REFR"));
            Node("RACE");
            // The fifth column holds the extra text, here the race description.
            Assert.Equal(new[] { "X", "TestRace", "Wood Elf", "", "A race of the forest." }, Row(0, null, 5));
        }

        [Fact]
        public void SavingWritesBackOnlyTranslatedEntriesAndNoEmptyBookName()
        {
            // The database matches the coin, which auto-translation applies as A.
            Open(path, Db("TestPackedCoin", "Vorschlag"));
            Node("BOOK");
            Dialogs.Modal(() => Tool("toolStripBasicAdditionalData").PerformClick(), f =>
            {
                In<RichTextBox>(f, "rtbTranslatedText").Text = "Neu.";
                In<Button>(f, "buttonApply").PerformClick();
            });
            // Only the second window, opened after this line, sees proposals.
            S.AutoTranslateProposeOnly = true;
            // This window is never shown; it only has to load and save.
            var proposing = new PluginForm(path, Db("TestPackedCoin", "Vorschlag"));
            forms.Add(proposing);
            string saved = TempPath(), proposed = TempPath();
            pf.SavePlugin(saved);
            proposing.SavePlugin(proposed);
            // M with only the extra text translated: the empty name of a BOOK is not written, the description is.
            Assert.Equal(new[] { "The Red Book", "Neu." }, new[] { Str(Saved(saved, "BOOK", 0), "FULL"), Str(Saved(saved, "BOOK", 0), "DESC") });
            // A (auto-translated) is written, V (proposed) and X are not.
            Assert.Equal(new[] { "Vorschlag", "Packed Coin", "Second copy." },
                new[] { Str(Saved(saved, "MISC", 0), "FULL"), Str(Saved(proposed, "MISC", 0), "FULL"), Str(Saved(saved, "BOOK", 1), "DESC") });
        }

        [Fact]
        public void AScriptWithoutMessageNeedsNoTranslationAndStaysSoAfterReset()
        {
            string file = TempPath();
            File.WriteAllBytes(file, Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 1, 0)) }).Concat(Grup("SCPT", 0,
                Rec("SCPT", 0x01000001, new[] { Sub("EDID", "Quiet"), Sub("SCTX", "scn Quiet\r\nbegin GameMode\r\nend") }))).ToArray());
            Open(file);
            Node("SCPT");
            // A script without a Message line needs no translation and shows "-" on white.
            Assert.Equal("-", Row(0, sv)[0]);
            Assert.Equal(Color.White, sv.Items[0].BackColor);
            Menu("tsMenuItemReset");
            // Reset leaves "-" instead of turning the entry into X.
            Assert.Equal("-", Row(0, sv)[0]);
        }

        [Fact]
        public void ATopicWithoutResponsesAtTheEndOfTheDialogueIsListed()
        {
            string file = TempPath();
            // The second DIAL record follows the first topic's response group, has no group of its
            // own, and ends the top group.
            File.WriteAllBytes(file, Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 4, 0)) }).Concat(Grup("DIAL", 0,
                Rec("DIAL", 0x01000001, new[] { Sub("EDID", "TestGreeting"), Sub("FULL", "Greetings") }),
                Grup(0x01000001, 7, Rec("INFO", 0x01000002, new[] { Sub("TRDT", Pack(0, 0, 0, 1)), Sub("NAM1", "Hello.") })),
                Rec("DIAL", 0x01000003, new[] { Sub("EDID", "TestFarewell"), Sub("FULL", "Farewell") }))).ToArray());
            Open(file);
            TreeNode dial = Node("DIAL Top");
            // The brackets count response nodes: one for the first topic, none for the last, which
            // is still listed.
            Assert.Equal(new[] { "DIAL [1]", "DIAL [0]" }, dial.Nodes.Cast<TreeNode>().Select(n => n.Text));
            pf.MyTreeView.SelectedNode = dial.LastNode;
            // The topic without responses lists its own name as its entry.
            Assert.Equal(new[] { "X", "TestFarewell", "Farewell", "" }, Row(0));
        }
    }
}

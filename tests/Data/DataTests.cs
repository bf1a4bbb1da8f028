/*
 * Drives the program end to end. Each test writes plugin files to the temp folder, opens them
 * through MainForm, sets states and translations on entries found by editor ID, fires menu
 * commands by item name, and checks both the message boxes shown and the XML files written.
 * Message boxes run through Dialogs.Modal, whose result is compared with the expected message
 * texts. The constructor sets the settings the tests change and Dispose restores them. Every file
 * a test may create is listed so Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using TES_4_Translator;
using TES_4_Translator.Properties;
using Xunit;
using static TES4Translator.Tests.TestPlugin;

namespace TES4Translator.Tests
{
    // Projects and translation databases, through MainForm's File and Data commands (Project, DbGenerator,
    // DbEditForm). The files go where the program puts them: Projects/ and Database/ beside the running program.
    public class DataTests : IDisposable
    {
        /// <summary>
        /// Expected messages come from the program's own Strings resource, so assertions follow the
        /// resource texts rather than copies of them.
        /// </summary>
        static readonly ResourceManager Rm = Strings.ResourceManager;
        /// <summary>
        /// Both paths are based on the program folder, the same rule DbEditForm uses, so they stay
        /// valid after a test changes the current directory.
        /// </summary>
        static readonly string Db = Path.Combine(Application.StartupPath, "Database"), MainXml = Path.Combine(Db, "main.xml");
        static readonly Settings S = Settings.Default;
        static readonly string[] Keys = { "AutoTranslate", "AutoTranslateProposeOnly", "AutoLoadProject", "FormIdAsFilter", "PluginDbProposeOnly" };
        /// <summary>
        /// Field initializers run before the constructor body, so this snapshot holds the values
        /// from before the test defaults are set.
        /// </summary>
        readonly object[] saved = Keys.Select(k => S[k]).ToArray();
        readonly string cwd = Environment.CurrentDirectory;
        readonly List<Form> forms = new List<Form>();
        /// <summary>
        /// main.xml is always listed, so a test that creates it never leaves it behind for the next
        /// test.
        /// </summary>
        readonly List<string> files = new List<string> { MainXml };

        public DataTests()
        {
            // Each test starts with AutoTranslate on and the other four settings off.
            foreach (string k in Keys) S[k] = k == "AutoTranslate";
            // An older main database would otherwise translate entries while a plugin opens.
            if (File.Exists(MainXml)) File.Delete(MainXml);
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
            // Only files that exist are deleted, since most tests create just some of the listed
            // ones.
            files.Where(File.Exists).ToList().ForEach(File.Delete);
            // saved holds the values in the order of Keys, so index i restores key i.
            for (int i = 0; i < Keys.Length; i++) S[Keys[i]] = saved[i];
            // This is restored because one test switches to the temp folder.
            Environment.CurrentDirectory = cwd;
        }

        string NewPlugin(bool variant2 = false, byte[] data = null)
        {
            // A fresh GUID in "N" form (32 hex digits) keeps the plugin, project and database
            // names unique for each call.
            string name = Guid.NewGuid().ToString("N"), path = Path.Combine(Path.GetTempPath(), name + ".esp");
            if (data == null) Write(path, variant2); else File.WriteAllBytes(path, data);
            // The project and database that the program derives from the plugin's base name are
            // registered too. For example, abc.esp gives Projects\abc.prj and Database\abc.xml.
            files.AddRange(new[] { path, Path.Combine(Application.StartupPath, "Projects", name + ".prj"), Path.Combine(Db, name + ".xml") });
            return path;
        }

        MainForm Start()
        {
            var main = new MainForm();
            forms.Add(main);
            main.Show();
            return main;
        }

        static PluginForm Open(MainForm main, string path)
        {
            main.OpenMRUFile(path);
            // The window just opened is the active MDI child, which later commands act on.
            return (PluginForm)main.ActiveMdiChild;
        }

        static void Click(MainForm main, string menu, string item)
        {
            // Items are looked up by control name. An item not found directly under the menu is
            // looked for in the submenu of menuFileOpen.
            var top = (ToolStripMenuItem)main.MainMenuStrip.Items[menu];
            (top.DropDownItems[item] ?? ((ToolStripMenuItem)top.DropDownItems["menuFileOpen"]).DropDownItems[item]).PerformClick();
        }

        static IEnumerable<TesListViewItem> Items(TreeNodeCollection nodes)
        {
            // Recurses through all levels. A node tagged with a TesTreeNode gives its list items
            // and any other node gives none, but its children are walked either way, with a
            // parent's items first.
            return nodes.Cast<TreeNode>().SelectMany(n =>
                (n.Tag is TesTreeNode t ? t.TesListViewItems : new List<TesListViewItem>()).Concat(Items(n.Nodes)));
        }

        /// <summary>
        /// First throws when no entry has that editor ID, so a wrong ID fails the test at once.
        /// </summary>
        static TesListViewItem Item(PluginForm plugin, string editorId) { return Items(plugin.MyTreeView.Nodes).First(i => i.EditorID == editorId); }

        // State and translation of an entry ("M|Waldelf"); scripts give their translated script.
        static string Of(PluginForm plugin, string editorId)
        {
            TesListViewItem item = Item(plugin, editorId);
            // An editor ID containing "Script" selects the script field, the same rule Translate
            // uses when writing it.
            return item.TranslationState + "|" + (editorId.Contains("Script") ? item.TranslatedScript : item.TranslatedText);
        }

        static void Translate(PluginForm plugin, string editorId, string state, string text)
        {
            TesListViewItem item = Item(plugin, editorId);
            if (editorId.Contains("Script")) item.TranslatedScript = text; else item.TranslatedText = text;
            // Only the item is changed; nothing is saved until a menu command runs.
            item.TranslationState = state;
        }

        // What File > Open > Plugin database does with the file picked in its dialog.
        static bool LoadPluginDb(PluginForm plugin, string file) { return new DbGenerator(S).LoadDatabaseToPlugin(file, plugin.MyTreeView); }

        static DataTable Read(string file)
        {
            var ds = new DataSet();
            // ReadSchema rebuilds the typed columns and the table name the program wrote, such as
            // "Basic".
            ds.ReadXml(file, XmlReadMode.ReadSchema);
            return ds.Tables[0];
        }

        /// <summary>
        /// Takes the FULL value of the first row with that EDID. Select returns an empty array when
        /// nothing matches, and indexing [0] then throws.
        /// </summary>
        static string Full(DataTable table, string editorId) { return (string)table.Select("EDID = '" + editorId + "'")[0]["FULL"]; }

        [Fact]
        public void SaveProjectThenOpenProjectOrAutoLoadGivesTheStatesAndTranslationsBack()
        {
            string path = NewPlugin();
            MainForm main = Start();
            PluginForm plugin = Open(main, path);
            // Four entries get the states M, A, P and V, and the race also gets extra text through
            // its additional data.
            Translate(plugin, "TestRace", "M", "Waldelf");
            Item(plugin, "TestRace").GetAdditionalData().TranslatedText = "Ein Volk des Waldes";
            Translate(plugin, "TestBookOne", "A", "Das rote Buch");
            Translate(plugin, "TestScript", "P", "scn TestScript\r\nbegin GameMode\r\n  Message \"Hallo\"\r\nend");
            Translate(plugin, "TestBookTwo", "V", "Nur ein Vorschlag");
            // Saving the project shows exactly one message, strProjectSaved.
            Assert.Equal(new[] { Rm.GetString("strProjectSaved") }, Dialogs.Modal(() => Click(main, "menuFile", "menuFileSaveProject")));

            // With auto-load off, the window opened next starts untranslated, "X|".
            S.AutoLoadProject = false;
            PluginForm reopened = Open(main, path);
            Assert.Equal("X|", Of(reopened, "TestRace"));
            Assert.Equal(new[] { Rm.GetString("strProjectLoaded") }, Dialogs.Modal(() => Click(main, "menuFile", "menuFileOpenProject")));
            Assert.Equal("M|Waldelf", Of(reopened, "TestRace"));
            Assert.Equal("Ein Volk des Waldes", Item(reopened, "TestRace").GetAdditionalData().TranslatedText);
            Assert.Equal("A|Das rote Buch", Of(reopened, "TestBookOne"));
            // The script comes back equal to what was set in the first window.
            Assert.Equal(Of(plugin, "TestScript"), Of(reopened, "TestScript"));
            // The project does not restore the V entry: it reads as untranslated.
            Assert.Equal("X|", Of(reopened, "TestBookTwo"));

            // One Project that saved loads as well.
            var project = new Project(S);
            PluginForm fresh = Open(main, path);
            Assert.True(project.SaveProject(plugin.MyTreeView) && project.LoadProject(fresh.MyTreeView));
            Assert.Equal("M|Waldelf", Of(fresh, "TestRace"));

            // With auto-load on, just opening the plugin restores the saved translation.
            S.AutoLoadProject = true;
            Assert.Equal("M|Waldelf", Of(Open(main, path), "TestRace"));
        }

        [Fact]
        public void CreateMainDatabaseThenARestartTranslatesAnotherPluginByEditorId()
        {
            MainForm main = Start();
            Open(main, NewPlugin(variant2: true));
            // Data > Create database writes main.xml from the open plugin.
            Dialogs.Modal(() => Click(main, "menuData", "menuDataCreateDb"));
            DataTable basic = Read(MainXml);
            Assert.Equal("Basic", basic.TableName);
            Assert.Equal("Anna-Marie", Full(basic, "TestNpcAnna"));
            // The table is named Basic, holds the NPC's name and has no row for the TES4 header.
            Assert.Empty(basic.Select("Type = 'TES4'"));

            // Started from another folder, the program still reads the main database beside it.
            string path = NewPlugin();
            // The current directory moves to the temp folder, so the new MainForm can find
            // main.xml only through the program folder.
            Environment.CurrentDirectory = Path.GetTempPath();
            MainForm restarted = Start();
            // AutoTranslate, on since the constructor, fills the NPC's name from main.xml while
            // opening, with state A. With propose-only, the same text comes as V.
            Assert.Equal("A|Anna-Marie", Of(Open(restarted, path), "TestNpcAnna"));
            S.AutoTranslateProposeOnly = true;
            Assert.Equal("V|Anna-Marie", Of(Open(restarted, path), "TestNpcAnna"));
        }

        [Fact]
        public void EditMainDatabaseAndEditPluginDatabaseSaveTheEditToTheirFile()
        {
            MainForm main = Start();
            Open(main, NewPlugin());
            Dialogs.Modal(() => Click(main, "menuData", "menuDataCreateDb"));
            MainForm restarted = Start();
            // Data > Edit database opens main.xml as the only MDI child of the new main window.
            Click(restarted, "menuData", "menuDataEditDb");
            Save(Assert.IsType<DbEditForm>(Assert.Single(restarted.MdiChildren)), "TestRace", "Waldelf");
            Assert.Equal("Waldelf", Full(Read(MainXml), "TestRace"));

            // Data > Edit plugin database hands the file it read, with its full path.
            string other = TempPath(".xml");
            files.Add(other);
            File.Copy(MainXml, other);
            var ds = new DataSet();
            ds.ReadXml(other, XmlReadMode.ReadSchema);
            // A rooted path is kept as it is, so saving writes the copy while main.xml keeps its
            // own edit.
            var edit = new DbEditForm(ds, other);
            forms.Add(edit);
            edit.Show();
            Save(edit, "TestBookOne", "Das rote Buch");
            Assert.Equal("Das rote Buch", Full(Read(other), "TestBookOne"));
            Assert.Equal("Waldelf", Full(Read(MainXml), "TestRace"));

            // The grid has no new-row line: one row for each row of the table, and the last row is saved in place.
            DataTable before = Read(other);
            Assert.Equal(before.Rows.Count, edit.Controls.OfType<DataGridView>().Single().Rows.Count);
            // The last row is edited to check that saving adds no row and changes that row in
            // place.
            string last = (string)before.Rows[before.Rows.Count - 1]["EDID"];
            Save(edit, last, "Alter Turm");
            Assert.Equal(before.Rows.Count, Read(other).Rows.Count);
            Assert.Equal("Alter Turm", Full(Read(other), last));
        }

        static void Save(DbEditForm edit, string editorId, string text)
        {
            DataGridView grid = edit.Controls.OfType<DataGridView>().Single();
            // Rows are found by their EDID cell, and First throws if the editor ID is absent.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (r.Cells["EDID"].Value as string) == editorId);
            grid.CurrentCell = row.Cells["FULL"];
            grid.BeginEdit(false);
            // The cell stays in edit mode, so the check also covers Save committing the open edit
            // before it writes.
            grid.EditingControl.Text = text;
            // Items[0] is the toolbar's Save button, and its click must show only
            // strDatabaseSaved.
            Assert.Equal(new[] { Rm.GetString("strDatabaseSaved") }, Dialogs.Modal(edit.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick));
        }

        [Fact]
        public void TransferUpdatesOnlyTheMatchingRowsOfMainXml()
        {
            MainForm main = Start();
            Open(main, NewPlugin());
            Dialogs.Modal(() => Click(main, "menuData", "menuDataCreateDb"));
            DataTable basic = Read(MainXml);
            // main.xml is cut down to two rows and written back with its schema.
            foreach (DataRow row in basic.Select("EDID <> 'TestNpcAnna' AND EDID <> 'TestBookOne'")) row.Delete();
            basic.DataSet.WriteXml(MainXml, XmlWriteMode.WriteSchema);

            MainForm restarted = Start();
            Open(restarted, NewPlugin(variant2: true));
            // The transfer runs from a new main window with the second plugin open and reports
            // strDone.
            Assert.Equal(new[] { Rm.GetString("strDone") }, Dialogs.Modal(() => Click(restarted, "menuData", "menuDataTransferPluginToMain")));
            basic = Read(MainXml);
            // The row count stays at two: rows are updated and none are added.
            Assert.Equal(2, basic.Rows.Count);
            Assert.Equal("Anna-Marie", Full(basic, "TestNpcAnna"));
            // TestBookOne's ExtraData now holds text from the second plugin.
            Assert.Contains("stormy night", (string)basic.Select("EDID = 'TestBookOne'")[0]["ExtraData"]);
        }

        [Fact]
        public void PluginDatabaseLoadsByOriginalTextOrByFormIdAndNeverOverwritesM()
        {
            MainForm main = Start();
            string path = NewPlugin();
            PluginForm plugin = Open(main, path);
            Translate(plugin, "TestBookOne", "M", "Das rote Buch");
            Translate(plugin, "TestNpcAnna", "A", "Anna");
            Translate(plugin, "TestQuest", "V", "Nur ein Vorschlag");
            // Data > Create plugin database writes Database\<plugin name>.xml.
            Assert.Equal(new[] { Rm.GetString("strDatabaseSaved") }, Dialogs.Modal(() => Click(main, "menuData", "menuDataCreatePluginDb")));
            string file = Path.Combine(Db, Path.GetFileNameWithoutExtension(path) + ".xml");
            // The file keeps the M and A entries, in this order, and leaves out the V entry.
            Assert.Equal(new[] { "TestBookOne", "TestNpcAnna" }, Read(file).Rows.Cast<DataRow>().Select(r => (string)r["EDID"]));

            // With matching by form ID, the second plugin's TestBookOne takes the translation as
            // A, TestBookTwo gets nothing, and an entry already at M keeps its own text.
            S.FormIdAsFilter = true;
            PluginForm other = Open(main, NewPlugin(variant2: true));
            Translate(other, "TestNpcAnna", "M", "Meine Anna");
            // Loading shows no message box.
            Assert.True(Dialogs.Modal(() => LoadPluginDb(other, file)).Count == 0);
            Assert.Equal("A|Das rote Buch", Of(other, "TestBookOne"));
            Assert.Equal("X|", Of(other, "TestBookTwo"));
            Assert.Equal("M|Meine Anna", Of(other, "TestNpcAnna"));

            // With matching by original text and propose-only on, TestBookTwo takes the book
            // translation as V and TestNpcAnna stays untranslated.
            S.FormIdAsFilter = false;
            S.PluginDbProposeOnly = true;
            other = Open(main, NewPlugin(variant2: true));
            LoadPluginDb(other, file);
            Assert.Equal("V|Das rote Buch", Of(other, "TestBookTwo"));
            Assert.Equal("X|", Of(other, "TestNpcAnna"));
        }

        [Fact]
        public void QuotesInTextsAndEditorIdsStillFindTheirRows()
        {
            // Builds a plugin of a header plus one BOOK group and one SCPT group, each with a
            // single record, from TestPlugin's Rec, Grup and Sub byte helpers, then joins the byte
            // arrays.
            byte[] data = new[] { Rec("TES4", 0, new[] { Sub("HEDR", Pack(0.8f, 2, 0xD00)) }),
                Grup("BOOK", 0, Rec("BOOK", 0x01000B01, new[] { Sub("EDID", "TomsBook"), Sub("FULL", "Tom's Diary") })),
                Grup("SCPT", 0, Rec("SCPT", 0x01000D07, new[] { Sub("EDID", "Tom'sScript"), Sub("SCTX", "scn X\r\nMessage \"Hi\"") })) }
                .SelectMany(b => b).ToArray();
            string path = NewPlugin(data: data);
            MainForm main = Start();
            PluginForm plugin = Open(main, path);
            // The book's text and the script's editor ID contain apostrophes, and the script text
            // contains double quotes.
            Translate(plugin, "TomsBook", "M", "Toms Tagebuch");
            Translate(plugin, "Tom'sScript", "M", "scn X\r\nMessage \"Hallo\"");
            Dialogs.Modal(() => Click(main, "menuData", "menuDataCreatePluginDb"));

            // Loading by original text must still find both rows, and they come back with state A.
            S.FormIdAsFilter = false;
            PluginForm other = Open(main, path);
            Assert.True(LoadPluginDb(other, Path.Combine(Db, Path.GetFileNameWithoutExtension(path) + ".xml")));
            Assert.Equal("A|Toms Tagebuch", Of(other, "TomsBook"));
            Assert.Equal("A|scn X\r\nMessage \"Hallo\"", Of(other, "Tom'sScript"));
        }

        [Fact]
        public void ABrokenProjectOrDatabaseShowsTheLoadErrorAndChangesNothing()
        {
            string path = NewPlugin();
            MainForm main = Start();
            PluginForm plugin = Open(main, path);
            Translate(plugin, "TestRace", "M", "Waldelf");
            // The program makes Projects/ and Database/ when it saves into them: both files are saved, then broken.
            Dialogs.Modal(() => Click(main, "menuFile", "menuFileSaveProject"));
            Dialogs.Modal(() => Click(main, "menuData", "menuDataCreatePluginDb"));
            // The project file is replaced by text that is not XML.
            File.WriteAllText(Path.Combine(Application.StartupPath, "Projects", Path.GetFileNameWithoutExtension(path) + ".prj"), "no xml");
            // Open project shows one message starting with strProjectLoadError, and the
            // translation in the window is unchanged.
            Assert.StartsWith(Rm.GetString("strProjectLoadError"), (string)Assert.Single(Dialogs.Modal(() => Click(main, "menuFile", "menuFileOpenProject"))));
            Assert.Equal("M|Waldelf", Of(plugin, "TestRace"));

            string broken = Path.Combine(Db, Path.GetFileNameWithoutExtension(path) + ".xml");
            // The database is cut off inside an element, so reading it fails.
            File.WriteAllText(broken, "<NewDataSet><Plugin><EDID>TestRace");
            bool loaded = true;
            // loaded starts true, so the check below shows that LoadPluginDb returned false.
            Assert.StartsWith(Rm.GetString("strDatabaseLoadError"), (string)Assert.Single(Dialogs.Modal(() => loaded = LoadPluginDb(plugin, broken))));
            Assert.False(loaded);
            Assert.Equal("M|Waldelf", Of(plugin, "TestRace"));

            // A project that cannot be loaded on open (Projects is no folder) shows its error and opens no window.
            string projects = Path.Combine(Application.StartupPath, "Projects");
            // The Projects folder is replaced by an empty file of the same name, which Dispose
            // then deletes.
            Directory.Delete(projects, true);
            File.WriteAllText(projects, "");
            files.Add(projects);
            S.AutoLoadProject = true;
            // Opening with auto-load on shows one message, and the plugin window already open
            // stays the only child.
            Assert.Single(Dialogs.Modal(() => Open(main, path)));
            Assert.Same(plugin, Assert.Single(main.MdiChildren));
            Click(main, "menuFile", "menuFileClose");
            // Closing the last window disables File > Close.
            Assert.False(((ToolStripMenuItem)main.MainMenuStrip.Items["menuFile"]).DropDownItems["menuFileClose"].Enabled);
        }
    }
}

/*
 * Drives MainForm as a user would. Each test builds main windows with Start, writes the sample
 * plugin to a fresh temporary file and opens it through OpenMRUFile. It then clicks menu items and
 * toolbar buttons looked up by name. Results are read back from enabled states, from the MDI
 * children and from what Dialogs.Modal collects while a click runs. Every window made is kept in
 * forms and disposed after the test. The recent-file list outlives a window, so a second MainForm
 * sees what the first one opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TES_4_Translator;
using Xunit;
using static TES4Translator.Tests.TestPlugin;

namespace TES4Translator.Tests
{
    // The main window's jobs, run through MainForm's menus and IMRUClient.OpenMRUFile (the path the open dialog takes too).
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Holds each MainForm made by Start; xUnit makes a new instance for every test, so Dispose
        /// frees only that test's windows.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public void Dispose() { forms.ForEach(f => f.Dispose()); }

        MainForm Start()
        {
            var form = new MainForm();
            forms.Add(form);
            form.Show();
            // Lets queued window messages run, so the form has loaded and laid out its menus
            // before the test reads them.
            Application.DoEvents();
            return form;
        }

        static string NewPlugin() { return Write(TempPath()); }

        static ToolStripMenuItem Menu(MainForm form, string menu, string name = null)
        {
            var top = (ToolStripMenuItem)form.MainMenuStrip.Items[menu];
            // With name null the top-level item itself comes back, as Menu(main, "menuWindows")
            // uses to read the window list; an unknown name gives null and the test fails where
            // the item is used.
            return name == null ? top : (ToolStripMenuItem)top.DropDownItems[name];
        }

        /// <summary>
        /// The toolbar is found among the form's direct controls under the name tsMain.
        /// </summary>
        static ToolStripItem Tool(MainForm form, string name) { return ((ToolStrip)form.Controls["tsMain"]).Items[name]; }

        [Fact]
        public void OpeningAPluginShowsItInAWindowAndEnablesTheCommandsThatNeedOne()
        {
            MainForm main = Start();
            Assert.Equal("TES4 Translator", main.Text);
            // Ampersands are removed because they only mark the access keys in the menu texts.
            Assert.Equal(new[] { "File", "Edit", "Data", "Extras", "Windows", "Help" },
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
            // With no plugin open, the commands that act on one start disabled.
            Assert.False(Menu(main, "menuFile", "menuFileClose").Enabled);
            Assert.False(Tool(main, "tsButtonSave").Enabled);

            string path = NewPlugin();
            main.OpenMRUFile(path);

            // Exactly one MDI child, a PluginForm titled with the bare file name rather than the
            // full path.
            Assert.Equal(Path.GetFileName(path), Assert.IsType<PluginForm>(Assert.Single(main.MdiChildren)).Text);
            Assert.True(Menu(main, "menuFile", "menuFileClose").Enabled);
            Assert.True(Menu(main, "menuFile", "menuFileSave").Enabled);
            Assert.True(Tool(main, "tsButtonSave").Enabled);
            // Merge stays off with a single plugin window; the Exit part of the Close test shows
            // it on with two.
            Assert.False(Menu(main, "menuData", "menuDataMergePlugin").Enabled);
        }

        [Fact]
        public void RecentFilesOutliveARestartAndAMissingOneShowsFileNotFoundAndLeavesTheList()
        {
            string path = NewPlugin();
            Start().OpenMRUFile(path);

            // A new MainForm rebuilds the recent list from what the first one stored; entries are
            // matched by their ending because the menu text may carry more than the path.
            MainForm restarted = Start();
            ToolStripItem entry = Menu(restarted, "menuFile", "mnuFileMRU").DropDownItems.Cast<ToolStripItem>().First(i => i.Text.EndsWith(path));
            // The file is removed only after its entry is found, so the click hits a listed but
            // missing file.
            File.Delete(path);
            List<object> boxes = Dialogs.Modal(entry.PerformClick);

            Assert.Equal(Strings.strFileNotFound, Assert.Single(boxes));
            Assert.Empty(restarted.MdiChildren);
            // The failed open drops the entry instead of keeping the dead path.
            Assert.DoesNotContain(Menu(restarted, "menuFile", "mnuFileMRU").DropDownItems.Cast<ToolStripItem>(), i => i.Text.EndsWith(path));
        }

        [Fact]
        public void AFileThatIsNoPluginShowsOneErrorAndOpensNoWindow()
        {
            MainForm main = Start();
            string bad = TempPath();
            File.WriteAllText(bad, "no plugin");
            // Exactly one box, whose text names the failure; no window opens and Close stays
            // disabled.
            Assert.Contains("no TES4 plugin", (string)Assert.Single(Dialogs.Modal(() => main.OpenMRUFile(bad))));
            Assert.Empty(main.MdiChildren);
            Assert.False(Menu(main, "menuFile", "menuFileClose").Enabled);
        }

        [Fact]
        public void WindowsMenuTilesThePluginWindowsAndListsThem()
        {
            MainForm main = Start();
            string first = NewPlugin(), second = NewPlugin();
            main.OpenMRUFile(first);
            main.OpenMRUFile(second);
            Form[] windows = main.MdiChildren;

            Menu(main, "menuWindows", "menuWindowsTileVertical").PerformClick();
            // Vertical tiling places the two windows side by side (same Top, different Left);
            // horizontal tiling stacks them, so the checks swap.
            Assert.Equal(windows[0].Top, windows[1].Top);
            Assert.NotEqual(windows[0].Left, windows[1].Left);
            Menu(main, "menuWindows", "menuWindowsTileHorizontal").PerformClick();
            Assert.Equal(windows[0].Left, windows[1].Left);
            Assert.NotEqual(windows[0].Top, windows[1].Top);

            // The Windows menu lists the open plugin windows, each entry's text ending with the
            // file name.
            var listed = Menu(main, "menuWindows").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
            Assert.Contains(listed, t => t.EndsWith(Path.GetFileName(first)));
            Assert.Contains(listed, t => t.EndsWith(Path.GetFileName(second)));
        }

        [Fact]
        public void CloseClosesTheActivePluginWindowAndTheLastCloseDisablesItsCommands()
        {
            MainForm main = Start();
            string first = NewPlugin();
            main.OpenMRUFile(first);
            main.OpenMRUFile(NewPlugin());

            // Close acts on the active window, which is the one opened last, so the first file's
            // window remains.
            Menu(main, "menuFile", "menuFileClose").PerformClick();
            Assert.Equal(Path.GetFileName(first), Assert.Single(main.MdiChildren).Text);
            Menu(main, "menuFile", "menuFileClose").PerformClick();
            Assert.Empty(main.MdiChildren);
            Assert.False(Menu(main, "menuFile", "menuFileClose").Enabled);

            // Exit with unsaved changes asks, also when their window is not the active one; No keeps the program and
            // the windows, Yes ends it.
            main.OpenMRUFile(first);
            ((PluginForm)main.ActiveMdiChild).IsPluginDirty = true;
            // Opening another plugin makes the dirty window inactive, so Exit has to look at every
            // window and not only the active one.
            main.OpenMRUFile(NewPlugin());
            // Exactly one question box; No keeps the main window visible with both plugins open.
            Assert.Single(Dialogs.Modal(Menu(main, "menuFile", "menuFileExit").PerformClick, f => f.DialogResult = DialogResult.No));
            Assert.True(main.Visible);
            Assert.Equal(2, main.MdiChildren.Length);
            Assert.True(Menu(main, "menuData", "menuDataMergePlugin").Enabled);
            // Yes lets Exit go on, and the main window is hidden.
            Dialogs.Modal(Menu(main, "menuFile", "menuFileExit").PerformClick, f => f.DialogResult = DialogResult.Yes);
            Assert.False(main.Visible);
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            MainForm main = Start();
            string texts = null;
            // The callback joins the texts of the box's direct controls, then closes the box so
            // Modal can return.
            Assert.IsType<AboutBox>(Assert.Single(Dialogs.Modal(Menu(main, "menuHelp", "menuHelpAbout").PerformClick,
                f => { texts = string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)); f.Close(); })));
            Assert.Contains("TES4 Translator", texts);
            // The version shown must be the program assembly's own version.
            Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(), texts);
        }

        [Fact]
        public void EditCommandsActOnThePluginWindowsTextBoxAndTheToolbarFollowsUndo()
        {
            MainForm main = Start();
            main.OpenMRUFile(NewPlugin());
            var plugin = (PluginForm)main.ActiveMdiChild;
            // A BOOK entry is selected so the translation box has an entry to edit.
            plugin.MyTreeView.SelectedNode = plugin.MyTreeView.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("BOOK"));
            RichTextBox box = plugin.RtbTranslation;
            // Setting SelectedText counts as an edit the box can undo, which switches the
            // toolbar's Undo on.
            box.SelectedText = "Das rote Buch";
            Assert.True(Tool(main, "tsButtonUndo").Enabled);

            Menu(main, "menuEdit", "menuEditUndo").PerformClick();
            Assert.Equal("", box.Text);
            // Once the only edit is undone nothing is left to undo, so the button turns off again.
            Assert.False(Tool(main, "tsButtonUndo").Enabled);
            Tool(main, "tsButtonRedo").PerformClick();
            Assert.Equal("Das rote Buch", box.Text);

            // Trace: cutting "Das " leaves "rote Buch"; pasting it at position 9 (the end) gives
            // "rote BuchDas "; copying "rote" and pasting it at the start gives "roterote BuchDas
            // ".
            box.Select(0, 4);
            Menu(main, "menuEdit", "menuEditCut").PerformClick();
            Assert.Equal("rote Buch", box.Text);
            box.Select(9, 0);
            Menu(main, "menuEdit", "menuEditPaste").PerformClick();
            box.Select(0, 4);
            Menu(main, "menuEdit", "menuEditCopy").PerformClick();
            box.Select(0, 0);
            Menu(main, "menuEdit", "menuEditPaste").PerformClick();
            Assert.Equal("roterote BuchDas ", box.Text);
        }
    }
}

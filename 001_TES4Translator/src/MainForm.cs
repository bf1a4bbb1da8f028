/*
 * Hosts the plugin translation windows in one parent window and sends every menu and toolbar
 * command to whichever plugin window is active. The constructor loads the main database once into
 * a shared DataSet. That DataSet goes to each PluginForm, to the main database editor and to the
 * transfer into the main database. OpenPluginFile is the single path that creates plugin windows.
 * It wires their events back to the EnableDisable helpers and keeps childCount in step, and those
 * helpers turn menu items and buttons on or off from that count. The recent-files manager only
 * exists after MainForm_Load, and OpenPluginFile uses it both on success and on failure.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using TES_4_Translator.Properties;
using System.Reflection;

#endregion

namespace TES_4_Translator
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public class MainForm : Form, IMRUClient
    {
        // Klassenvariablen
        CommonFunctions cf;
        /// <summary>
        /// Number of plugin windows currently counted as open. EnableDisableMenus compares it with
        /// 0 and 1, so single-file commands need at least one window and two-file commands need at
        /// least two.
        /// </summary>
        int childCount;
        /// <summary>
        /// Main database, read once in the constructor. The same object is handed to every new
        /// PluginForm, to the main database editor and to the plugin-to-main transfer.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Set only by LoadDatabase. While it is false, editDatabase silently does nothing.
        /// </summary>
        bool dbLoaded;
        /// <summary>
        /// Application settings object passed to the helper classes created below (CommonFunctions,
        /// Project, DbGenerator).
        /// </summary>
        Settings settings;
        /// <summary>
        /// Looks up the localized message texts by key for every MessageBox in this form.
        /// </summary>
        ResourceManager rm;
        /// <summary>
        /// Stays null until MainForm_Load runs; OpenPluginFile adds files to it or removes them
        /// from it.
        /// </summary>
        MRUManager mruManager;
        private ToolStripStatusLabel tsLabelInfo;
        private StatusStrip ssMain;
        private MenuStrip mainMenu;
        private ToolStrip tsMain;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem menuFileClose;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem menuData;
        private ToolStripMenuItem menuExtras;
        private ToolStripMenuItem menuExtrasOptionen;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuFileSave;
        private ToolStripMenuItem menuFileSaveAs;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem menuFileExit;
        private ToolStripMenuItem menuHelpHelp;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem menuHelpAbout;
        private ToolStripSeparator tsSeparator1;
        private ToolStripButton tsButtonSave;
        private ToolStripButton tsButtonSaveAs;
        private OpenFileDialog openModFile;
        private SaveFileDialog saveModFile;
        private ToolStripMenuItem menuWindows;
        private ToolStripMenuItem menuWindowsCascade;
        private ToolStripMenuItem menuWindowsTileVertical;
        private ToolStripMenuItem menuWindowsTileHorizontal;
        private ToolStripMenuItem menuWindowsArrangeIcons;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem menuDataEditDb;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem menuDataCreatePluginDb;
        private ToolStripMenuItem menuDataEditPluginDb;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuEditUndo;
        private ToolStripMenuItem menuEditRedo;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem menuEditCut;
        private ToolStripMenuItem menuEditCopy;
        private ToolStripMenuItem menuEditPaste;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem menuEditSearch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsButtonUndo;
        private ToolStripButton tsButtonRedo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsButtonSearch;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuFileSaveProject;
        private ToolStripButton tsButtonSaveProject;
        private ToolStripSplitButton tsSplitButtonOpen;
        private ToolStripMenuItem tsMenuItemLoadPlugin;
        private ToolStripMenuItem tsMenuItemLoadProject;
        private ToolStripMenuItem menuFileOpenPlugin;
        private ToolStripMenuItem menuFileOpenProject;
        private OpenFileDialog openDbFile;
        private ToolStripMenuItem menuFileOpenPluginDb;
        private ToolStripMenuItem tsMenuItemLoadPluginDb;
        private ToolStripButton tsButtonMerge;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem menuDataMergePlugin;
        private ToolStripMenuItem mnuFileMRU;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem menuDataCreateDb;
        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private ToolStripButton tsButtonLoadPluginDb;
        #region Windows Erstellter Code
        private ToolStripMenuItem menuDataTransferPluginToMain;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem menuExtrasComparePlugins;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpenPlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileOpenPluginDb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFileSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileMRU = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataCreateDb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataEditDb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataTransferPluginToMain = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataCreatePluginDb = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDataEditPluginDb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDataMergePlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExtrasOptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExtrasComparePlugins = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowsCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowsTileVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowsTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWindowsArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsSplitButtonOpen = new System.Windows.Forms.ToolStripSplitButton();
            this.tsMenuItemLoadPlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemLoadProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemLoadPluginDb = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonSave = new System.Windows.Forms.ToolStripButton();
            this.tsButtonSaveAs = new System.Windows.Forms.ToolStripButton();
            this.tsButtonSaveProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.tsButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonLoadPluginDb = new System.Windows.Forms.ToolStripButton();
            this.tsButtonMerge = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.openModFile = new System.Windows.Forms.OpenFileDialog();
            this.saveModFile = new System.Windows.Forms.SaveFileDialog();
            this.openDbFile = new System.Windows.Forms.OpenFileDialog();
            this.ssMain.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLabelInfo});
            resources.ApplyResources(this.ssMain, "ssMain");
            this.ssMain.Name = "ssMain";
            // 
            // tsLabelInfo
            // 
            this.tsLabelInfo.Name = "tsLabelInfo";
            resources.ApplyResources(this.tsLabelInfo, "tsLabelInfo");
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuData,
            this.menuExtras,
            this.menuWindows,
            this.menuHelp});
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.MdiWindowListItem = this.menuWindows;
            this.mainMenu.Name = "mainMenu";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpen,
            this.toolStripMenuItem1,
            this.menuFileClose,
            this.toolStripMenuItem2,
            this.menuFileSave,
            this.menuFileSaveAs,
            this.menuFileSaveProject,
            this.toolStripMenuItem3,
            this.mnuFileMRU,
            this.toolStripMenuItem10,
            this.menuFileExit});
            this.menuFile.Name = "menuFile";
            resources.ApplyResources(this.menuFile, "menuFile");
            // 
            // menuFileOpen
            // 
            this.menuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFileOpenPlugin,
            this.menuFileOpenProject,
            this.menuFileOpenPluginDb});
            this.menuFileOpen.Image = global::TES_4_Translator.Properties.Resources.open_document_16;
            resources.ApplyResources(this.menuFileOpen, "menuFileOpen");
            this.menuFileOpen.Name = "menuFileOpen";
            // 
            // menuFileOpenPlugin
            // 
            this.menuFileOpenPlugin.Name = "menuFileOpenPlugin";
            resources.ApplyResources(this.menuFileOpenPlugin, "menuFileOpenPlugin");
            this.menuFileOpenPlugin.Click += new System.EventHandler(this.openFile);
            // 
            // menuFileOpenProject
            // 
            resources.ApplyResources(this.menuFileOpenProject, "menuFileOpenProject");
            this.menuFileOpenProject.Name = "menuFileOpenProject";
            this.menuFileOpenProject.Click += new System.EventHandler(this.loadProject);
            // 
            // menuFileOpenPluginDb
            // 
            resources.ApplyResources(this.menuFileOpenPluginDb, "menuFileOpenPluginDb");
            this.menuFileOpenPluginDb.Name = "menuFileOpenPluginDb";
            this.menuFileOpenPluginDb.Click += new System.EventHandler(this.LoadPluginDb);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // menuFileClose
            // 
            resources.ApplyResources(this.menuFileClose, "menuFileClose");
            this.menuFileClose.Name = "menuFileClose";
            this.menuFileClose.Click += new System.EventHandler(this.closeFile);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // menuFileSave
            // 
            resources.ApplyResources(this.menuFileSave, "menuFileSave");
            this.menuFileSave.Image = global::TES_4_Translator.Properties.Resources.Save16;
            this.menuFileSave.Name = "menuFileSave";
            this.menuFileSave.Click += new System.EventHandler(this.saveFile);
            // 
            // menuFileSaveAs
            // 
            resources.ApplyResources(this.menuFileSaveAs, "menuFileSaveAs");
            this.menuFileSaveAs.Image = global::TES_4_Translator.Properties.Resources.Save_as16;
            this.menuFileSaveAs.Name = "menuFileSaveAs";
            this.menuFileSaveAs.Click += new System.EventHandler(this.saveFileAs);
            // 
            // menuFileSaveProject
            // 
            resources.ApplyResources(this.menuFileSaveProject, "menuFileSaveProject");
            this.menuFileSaveProject.Image = global::TES_4_Translator.Properties.Resources.save_green_16;
            this.menuFileSaveProject.Name = "menuFileSaveProject";
            this.menuFileSaveProject.Click += new System.EventHandler(this.saveProject);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // mnuFileMRU
            // 
            this.mnuFileMRU.Name = "mnuFileMRU";
            resources.ApplyResources(this.mnuFileMRU, "mnuFileMRU");
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // menuFileExit
            // 
            this.menuFileExit.Name = "menuFileExit";
            resources.ApplyResources(this.menuFileExit, "menuFileExit");
            this.menuFileExit.Click += new System.EventHandler(this.appExit);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditUndo,
            this.menuEditRedo,
            this.toolStripMenuItem7,
            this.menuEditCut,
            this.menuEditCopy,
            this.menuEditPaste,
            this.toolStripMenuItem8,
            this.menuEditSearch});
            this.menuEdit.Name = "menuEdit";
            resources.ApplyResources(this.menuEdit, "menuEdit");
            // 
            // menuEditUndo
            // 
            resources.ApplyResources(this.menuEditUndo, "menuEditUndo");
            this.menuEditUndo.Image = global::TES_4_Translator.Properties.Resources.undo_16;
            this.menuEditUndo.Name = "menuEditUndo";
            this.menuEditUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // menuEditRedo
            // 
            resources.ApplyResources(this.menuEditRedo, "menuEditRedo");
            this.menuEditRedo.Image = global::TES_4_Translator.Properties.Resources.redo_16;
            this.menuEditRedo.Name = "menuEditRedo";
            this.menuEditRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // menuEditCut
            // 
            resources.ApplyResources(this.menuEditCut, "menuEditCut");
            this.menuEditCut.Name = "menuEditCut";
            this.menuEditCut.Click += new System.EventHandler(this.menuEditCut_Click);
            // 
            // menuEditCopy
            // 
            resources.ApplyResources(this.menuEditCopy, "menuEditCopy");
            this.menuEditCopy.Name = "menuEditCopy";
            this.menuEditCopy.Click += new System.EventHandler(this.menuEditCopy_Click);
            // 
            // menuEditPaste
            // 
            resources.ApplyResources(this.menuEditPaste, "menuEditPaste");
            this.menuEditPaste.Name = "menuEditPaste";
            this.menuEditPaste.Click += new System.EventHandler(this.menuEditPaste_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // menuEditSearch
            // 
            this.menuEditSearch.Image = global::TES_4_Translator.Properties.Resources.search_16;
            resources.ApplyResources(this.menuEditSearch, "menuEditSearch");
            this.menuEditSearch.Name = "menuEditSearch";
            this.menuEditSearch.Click += new System.EventHandler(this.SearchAndReplace);
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDataCreateDb,
            this.menuDataEditDb,
            this.menuDataTransferPluginToMain,
            this.toolStripMenuItem6,
            this.menuDataCreatePluginDb,
            this.menuDataEditPluginDb,
            this.toolStripMenuItem9,
            this.menuDataMergePlugin});
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            // 
            // menuDataCreateDb
            // 
            this.menuDataCreateDb.Name = "menuDataCreateDb";
            resources.ApplyResources(this.menuDataCreateDb, "menuDataCreateDb");
            this.menuDataCreateDb.Click += new System.EventHandler(this.menuDataCreateDb_Click);
            // 
            // menuDataEditDb
            // 
            this.menuDataEditDb.Name = "menuDataEditDb";
            resources.ApplyResources(this.menuDataEditDb, "menuDataEditDb");
            this.menuDataEditDb.Click += new System.EventHandler(this.editDatabase);
            // 
            // menuDataTransferPluginToMain
            // 
            resources.ApplyResources(this.menuDataTransferPluginToMain, "menuDataTransferPluginToMain");
            this.menuDataTransferPluginToMain.Name = "menuDataTransferPluginToMain";
            this.menuDataTransferPluginToMain.Click += new System.EventHandler(this.menuDataTransferPluginToMain_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // menuDataCreatePluginDb
            // 
            resources.ApplyResources(this.menuDataCreatePluginDb, "menuDataCreatePluginDb");
            this.menuDataCreatePluginDb.Name = "menuDataCreatePluginDb";
            this.menuDataCreatePluginDb.Click += new System.EventHandler(this.menuDataCreatePluginDb_Click);
            // 
            // menuDataEditPluginDb
            // 
            this.menuDataEditPluginDb.Name = "menuDataEditPluginDb";
            resources.ApplyResources(this.menuDataEditPluginDb, "menuDataEditPluginDb");
            this.menuDataEditPluginDb.Click += new System.EventHandler(this.menuDataEditPluginDb_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // menuDataMergePlugin
            // 
            this.menuDataMergePlugin.Image = global::TES_4_Translator.Properties.Resources.arrow_right_16;
            resources.ApplyResources(this.menuDataMergePlugin, "menuDataMergePlugin");
            this.menuDataMergePlugin.Name = "menuDataMergePlugin";
            this.menuDataMergePlugin.Click += new System.EventHandler(this.mergePlugins);
            // 
            // menuExtras
            // 
            this.menuExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExtrasOptionen,
            this.toolStripMenuItem11,
            this.menuExtrasComparePlugins});
            this.menuExtras.Name = "menuExtras";
            resources.ApplyResources(this.menuExtras, "menuExtras");
            // 
            // menuExtrasOptionen
            // 
            this.menuExtrasOptionen.Name = "menuExtrasOptionen";
            resources.ApplyResources(this.menuExtrasOptionen, "menuExtrasOptionen");
            this.menuExtrasOptionen.Click += new System.EventHandler(this.showOptions);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // menuExtrasComparePlugins
            // 
            this.menuExtrasComparePlugins.Name = "menuExtrasComparePlugins";
            resources.ApplyResources(this.menuExtrasComparePlugins, "menuExtrasComparePlugins");
            this.menuExtrasComparePlugins.Click += new System.EventHandler(this.menuExtrasComparePlugins_Click);
            // 
            // menuWindows
            // 
            this.menuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindowsCascade,
            this.menuWindowsTileVertical,
            this.menuWindowsTileHorizontal,
            this.menuWindowsArrangeIcons,
            this.toolStripMenuItem5});
            this.menuWindows.Name = "menuWindows";
            resources.ApplyResources(this.menuWindows, "menuWindows");
            // 
            // menuWindowsCascade
            // 
            this.menuWindowsCascade.Name = "menuWindowsCascade";
            resources.ApplyResources(this.menuWindowsCascade, "menuWindowsCascade");
            this.menuWindowsCascade.Click += new System.EventHandler(this.menuWindowsCascade_Click);
            // 
            // menuWindowsTileVertical
            // 
            this.menuWindowsTileVertical.Name = "menuWindowsTileVertical";
            resources.ApplyResources(this.menuWindowsTileVertical, "menuWindowsTileVertical");
            this.menuWindowsTileVertical.Click += new System.EventHandler(this.menuWindowsTileVertical_Click);
            // 
            // menuWindowsTileHorizontal
            // 
            this.menuWindowsTileHorizontal.Name = "menuWindowsTileHorizontal";
            resources.ApplyResources(this.menuWindowsTileHorizontal, "menuWindowsTileHorizontal");
            this.menuWindowsTileHorizontal.Click += new System.EventHandler(this.menuWindowsTileHorizontal_Click);
            // 
            // menuWindowsArrangeIcons
            // 
            this.menuWindowsArrangeIcons.Name = "menuWindowsArrangeIcons";
            resources.ApplyResources(this.menuWindowsArrangeIcons, "menuWindowsArrangeIcons");
            this.menuWindowsArrangeIcons.Click += new System.EventHandler(this.menuWindowsArrangeIcons_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpHelp,
            this.toolStripMenuItem4,
            this.menuHelpAbout});
            this.menuHelp.Name = "menuHelp";
            resources.ApplyResources(this.menuHelp, "menuHelp");
            // 
            // menuHelpHelp
            // 
            this.menuHelpHelp.Name = "menuHelpHelp";
            resources.ApplyResources(this.menuHelpHelp, "menuHelpHelp");
            this.menuHelpHelp.Click += new System.EventHandler(this.menuHelpHelp_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
            this.menuHelpAbout.Click += new System.EventHandler(this.showInfo);
            // 
            // tsMain
            // 
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSplitButtonOpen,
            this.tsSeparator1,
            this.tsButtonSave,
            this.tsButtonSaveAs,
            this.tsButtonSaveProject,
            this.toolStripSeparator1,
            this.tsButtonUndo,
            this.tsButtonRedo,
            this.toolStripSeparator2,
            this.tsButtonLoadPluginDb,
            this.tsButtonMerge,
            this.toolStripSeparator3,
            this.tsButtonSearch});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsSplitButtonOpen
            // 
            this.tsSplitButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSplitButtonOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemLoadPlugin,
            this.tsMenuItemLoadProject,
            this.tsMenuItemLoadPluginDb});
            this.tsSplitButtonOpen.Image = global::TES_4_Translator.Properties.Resources.open_document_16;
            resources.ApplyResources(this.tsSplitButtonOpen, "tsSplitButtonOpen");
            this.tsSplitButtonOpen.Name = "tsSplitButtonOpen";
            this.tsSplitButtonOpen.ButtonClick += new System.EventHandler(this.openFile);
            // 
            // tsMenuItemLoadPlugin
            // 
            this.tsMenuItemLoadPlugin.AutoToolTip = true;
            this.tsMenuItemLoadPlugin.Name = "tsMenuItemLoadPlugin";
            resources.ApplyResources(this.tsMenuItemLoadPlugin, "tsMenuItemLoadPlugin");
            this.tsMenuItemLoadPlugin.Click += new System.EventHandler(this.openFile);
            // 
            // tsMenuItemLoadProject
            // 
            this.tsMenuItemLoadProject.AutoToolTip = true;
            resources.ApplyResources(this.tsMenuItemLoadProject, "tsMenuItemLoadProject");
            this.tsMenuItemLoadProject.Name = "tsMenuItemLoadProject";
            this.tsMenuItemLoadProject.Click += new System.EventHandler(this.loadProject);
            // 
            // tsMenuItemLoadPluginDb
            // 
            resources.ApplyResources(this.tsMenuItemLoadPluginDb, "tsMenuItemLoadPluginDb");
            this.tsMenuItemLoadPluginDb.Name = "tsMenuItemLoadPluginDb";
            this.tsMenuItemLoadPluginDb.Click += new System.EventHandler(this.LoadPluginDb);
            // 
            // tsSeparator1
            // 
            this.tsSeparator1.Name = "tsSeparator1";
            resources.ApplyResources(this.tsSeparator1, "tsSeparator1");
            // 
            // tsButtonSave
            // 
            this.tsButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonSave, "tsButtonSave");
            this.tsButtonSave.Image = global::TES_4_Translator.Properties.Resources.Save16;
            this.tsButtonSave.Name = "tsButtonSave";
            this.tsButtonSave.Click += new System.EventHandler(this.saveFile);
            // 
            // tsButtonSaveAs
            // 
            this.tsButtonSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonSaveAs, "tsButtonSaveAs");
            this.tsButtonSaveAs.Image = global::TES_4_Translator.Properties.Resources.Save_as16;
            this.tsButtonSaveAs.Name = "tsButtonSaveAs";
            this.tsButtonSaveAs.Click += new System.EventHandler(this.saveFileAs);
            // 
            // tsButtonSaveProject
            // 
            this.tsButtonSaveProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonSaveProject, "tsButtonSaveProject");
            this.tsButtonSaveProject.Image = global::TES_4_Translator.Properties.Resources.save_green_16;
            this.tsButtonSaveProject.Name = "tsButtonSaveProject";
            this.tsButtonSaveProject.Click += new System.EventHandler(this.saveProject);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsButtonUndo
            // 
            this.tsButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonUndo, "tsButtonUndo");
            this.tsButtonUndo.Image = global::TES_4_Translator.Properties.Resources.undo_16;
            this.tsButtonUndo.Name = "tsButtonUndo";
            this.tsButtonUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // tsButtonRedo
            // 
            this.tsButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonRedo, "tsButtonRedo");
            this.tsButtonRedo.Image = global::TES_4_Translator.Properties.Resources.redo_16;
            this.tsButtonRedo.Name = "tsButtonRedo";
            this.tsButtonRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsButtonLoadPluginDb
            // 
            this.tsButtonLoadPluginDb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonLoadPluginDb, "tsButtonLoadPluginDb");
            this.tsButtonLoadPluginDb.Image = global::TES_4_Translator.Properties.Resources.db16;
            this.tsButtonLoadPluginDb.Name = "tsButtonLoadPluginDb";
            this.tsButtonLoadPluginDb.Click += new System.EventHandler(this.LoadPluginDb);
            // 
            // tsButtonMerge
            // 
            this.tsButtonMerge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonMerge, "tsButtonMerge");
            this.tsButtonMerge.Image = global::TES_4_Translator.Properties.Resources.arrow_right_16;
            this.tsButtonMerge.Name = "tsButtonMerge";
            this.tsButtonMerge.Click += new System.EventHandler(this.mergePlugins);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsButtonSearch
            // 
            this.tsButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsButtonSearch, "tsButtonSearch");
            this.tsButtonSearch.Image = global::TES_4_Translator.Properties.Resources.search_16;
            this.tsButtonSearch.Name = "tsButtonSearch";
            this.tsButtonSearch.Click += new System.EventHandler(this.SearchAndReplace);
            // 
            // openModFile
            // 
            resources.ApplyResources(this.openModFile, "openModFile");
            // 
            // saveModFile
            // 
            this.saveModFile.DefaultExt = "esp";
            resources.ApplyResources(this.saveModFile, "saveModFile");
            // 
            // openDbFile
            // 
            resources.ApplyResources(this.openDbFile, "openDbFile");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.mainMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Releases the components of the form
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run even when no designer components were ever created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called so the base form releases its own handles, whatever the branch above
            // did.
            base.Dispose(disposing);
        }

        #region Constructors
        /// <summary>
        /// Creates an instance of <see cref="MainForm"/> call LoadDatabase() and try to load main.xml
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //init ResourceMan for localization
            rm = new ResourceManager("TES_4_Translator.Strings", GetType().Assembly);

            // Default Settings
            settings = Settings.Default;

            // Helper that supplies the install path used as the starting folder for the plugin
            // open dialog and the recent-files list.
            cf = new CommonFunctions(settings);
            // Runs last, after the controls and the resource manager exist. Its failures are
            // swallowed, so the form still opens when the main database is missing.
            LoadDatabase();

        }
        #endregion
        #region Basic Functions

        /// <summary>
        /// Closes a child window from plugin and remember if Plugin not saved changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void activePluginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler is attached only in OpenPluginFile; database editor windows close
            // without going through it.
            if (sender is PluginForm)
            {
                // Closing checks IsPluginDirty, which the project save clears and the plugin
                // database load sets. The save commands check IsDirty instead.
                if (((PluginForm)sender).IsPluginDirty)
                {
                    // Yes lets the close go ahead and updates the count; No sets Cancel, which
                    // keeps the window open and leaves childCount unchanged.
                    DialogResult dr = MessageBox.Show(rm.GetString("strCloseFileWarning"), rm.GetString("strCloseFile"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // The count drops before the helpers run, so closing the last window gives
                        // 0 and they disable every single-file command.
                        childCount--;
                        EnableDisableMenus();
                        // Passing null disables undo and redo outright, because the closing
                        // window's editors are about to go away.
                        EnableDisableUndoRedoButtons(null);
                        // The closing window may still be the active child. In that case the
                        // childCount == 0 check inside the helper is what turns search off after
                        // the last plugin window goes.
                        EnableDisableSearchButtons();
                    }
                    else
                        e.Cancel = true;
                }
                else
                {
                    // Same bookkeeping as the confirmed branch, done without asking because there
                    // are no unsaved changes.
                    childCount--;
                    EnableDisableMenus();
                    EnableDisableUndoRedoButtons(null);
                    EnableDisableSearchButtons();
                }
            }

        }
        /// <summary>
        /// lets the user choose a plugin file and opens it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openFile(object sender, EventArgs e)
        {
            try
            {
                // The install path is read again each time the dialog opens.
                openModFile.InitialDirectory = cf.InstallPath();
                if (openModFile.ShowDialog() == DialogResult.OK)
                {
                    // Opening, error reporting and the recent-files update all happen in
                    // OpenPluginFile.
                    OpenPluginFile(openModFile.FileName);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the install path lookup or the dialog itself; errors
                // raised while loading the file are reported inside OpenPluginFile.
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void RtbPluginForm_TextChanged(object sender, EventArgs e)
        {
            // This handler is attached only to a plugin window's translation and script text
            // boxes, so sender is always a RichTextBox.
            EnableDisableUndoRedoButtons((RichTextBox)sender);
        }
        private void PluginFormTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A new tree selection may change the active control that search works on, so the
            // search buttons are refreshed.
            EnableDisableSearchButtons();
        }
        /// <summary>
        /// saves the actual plugin file 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveFile(object sender, EventArgs e)
        {
            try
            {
                // When no child is active or the active child is not a plugin window, nothing is
                // saved.
                if (ActiveMdiChild is PluginForm)
                {
                    if (((PluginForm)ActiveMdiChild).IsDirty)
                    {
                        // When IsDirty is set the user is asked first, and answering No cancels
                        // the save.
                        DialogResult dr = MessageBox.Show(rm.GetString("strUnsavedChanges"), rm.GetString("strMbWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No)
                            return;
                    }
                    ((PluginForm)ActiveMdiChild).SavePlugin();
                    // Confirmation is shown only when SavePlugin returns without throwing; an
                    // exception goes to the catch below.
                    MessageBox.Show(rm.GetString("strPluginSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// saves the actual plugin file as the specific filename
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveFileAs(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is PluginForm)
                {
                    if (((PluginForm)ActiveMdiChild).IsDirty)
                    {
                        DialogResult dr = MessageBox.Show(rm.GetString("strUnsavedChanges"), rm.GetString("strMbWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No)
                            return;
                    }
                    // The dialog opens pre-filled with the plugin's current file name.
                    saveModFile.FileName = ((PluginForm)ActiveMdiChild).FileName;
                    // If the dialog is cancelled, nothing is written and no message appears.
                    if (saveModFile.ShowDialog() == DialogResult.OK)
                    {
                        ((PluginForm)ActiveMdiChild).SavePlugin(saveModFile.FileName);
                        MessageBox.Show(rm.GetString("strPluginSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// closes the app
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appExit(object sender, EventArgs e)
        {
            // Closing the parent raises FormClosing on each plugin window first, so each dirty
            // window asks before MainForm_FormClosing runs.
            this.Close();
        }

        /// <summary>
        /// shows the ifno dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showInfo(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            // The box is modal; ShowDialog does not dispose the form, so it is disposed right
            // after.
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }

        /// <summary>
        /// shows the tes 4 translator options form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showOptions(object sender, EventArgs e)
        {
            Options optionsForm = new Options();
            // Modal like the about box, and disposed after it closes for the same reason.
            optionsForm.ShowDialog();
            optionsForm.Dispose();
        }
        /// <summary>
        /// closes the active child window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeFile(object sender, EventArgs e)
        {
            // Closes any active child, including a database editor. Plugin windows pass through
            // activePluginForm_FormClosing, which may cancel. The menu item is enabled only while
            // childCount is above 0.
            ActiveMdiChild.Close();
        }
        /// <summary>
        /// open new plugin form and add it to the main form
        /// </summary>
        /// <param name="pluginFileName"></param>
        private void OpenPluginFile(string pluginFileName)
        {
            try
            {
                // A missing file, for example a stale recent-files entry, is reported and dropped
                // from the list, and no window opens.
                if (!File.Exists(pluginFileName))
                {
                    MessageBox.Show(rm.GetString("strFileNotFound"), rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    mruManager.Remove(pluginFileName);
                    return;
                }
                // The wait cursor is reset in the finally block on every exit path, including the
                // early returns.
                Cursor = Cursors.WaitCursor;
                // Every plugin window gets the shared main database.
                PluginForm newPluginForm = new PluginForm(pluginFileName, ds);
                // A file that did not load leaves the tree empty; its error was shown, so no window opens.
                if (newPluginForm.MyTreeView.Nodes.Count == 0)
                {
                    // The form was never shown, so it is disposed here to release it.
                    newPluginForm.Dispose();
                    return;
                }
                // With auto-load on, a saved project is applied only when a project file already
                // exists under the name derived from this plugin's tree.
                if (settings.AutoLoadProject)
                {
                    Project project = new Project(settings);
                    string fileName = project.CreateFileName(newPluginForm.MyTreeView);
                    if (File.Exists(fileName))
                    {
                        project.LoadProject(newPluginForm.MyTreeView);
                    }
                }
                // childCount counts open plugin windows and drives EnableDisableMenus; it is
                // decremented only in activePluginForm_FormClosing, when the close is allowed to
                // proceed, and counted anew when an exit is cancelled.
                childCount++;
                // The handlers are wired before Show, so the window's first text and selection
                // events already update the parent's buttons.
                newPluginForm.FormClosing += new FormClosingEventHandler(activePluginForm_FormClosing);
                newPluginForm.RtbTranslation.TextChanged += new EventHandler(RtbPluginForm_TextChanged);
                newPluginForm.RtbScript.TextChanged += new EventHandler(RtbPluginForm_TextChanged);
                newPluginForm.MyTreeView.AfterSelect += new TreeViewEventHandler(PluginFormTreeView_AfterSelect);
                // Setting MdiParent makes the window a child of this form and adds it to the
                // Windows menu list.
                newPluginForm.MdiParent = this;
                newPluginForm.Show();
                EnableDisableMenus();
                // The file goes into the recent list only after its window has opened.
                mruManager.Add(pluginFileName);

            }
            catch (Exception ex)
            {
                // Any exception during loading is shown, and the file is dropped from the recent
                // list just like a missing one.
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                mruManager.Remove(pluginFileName);
            }
            finally
            {
                // Restores the cursor whether loading succeeded, failed or returned early.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// view windows : cascade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuWindowsCascade_Click(object sender, EventArgs e)
        {
            // Arranges all child windows, plugin and database windows alike.
            LayoutMdi(MdiLayout.Cascade);
        }
        /// <summary>
        /// view windows : tile vertical
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuWindowsTileVertical_Click(object sender, EventArgs e)
        {
            // Places the child windows side by side.
            LayoutMdi(MdiLayout.TileVertical);
        }
        /// <summary>
        /// view windows : tile horizontal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuWindowsTileHorizontal_Click(object sender, EventArgs e)
        {
            // Stacks the child windows one above another.
            LayoutMdi(MdiLayout.TileHorizontal);
        }
        /// <summary>
        /// view windows : arrange icons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuWindowsArrangeIcons_Click(object sender, EventArgs e)
        {
            // Lines up the icons of minimized child windows.
            LayoutMdi(MdiLayout.ArrangeIcons);
        }
        /// <summary>
        /// Edit database button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editDatabase(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // When main.xml failed to load, the command does nothing and shows no message.
                if (dbLoaded)
                {
                    // Opens the editor on the shared main DataSet and gives it the name main.xml.
                    DbEditForm editForm = new DbEditForm(ds, "main.xml");
                    editForm.MdiParent = this;
                    editForm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Saves the current project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveProject(object sender, EventArgs e)
        {
            // Project saving works from the tree of the active plugin window only.
            if (ActiveMdiChild is PluginForm)
            {
                if (((PluginForm)ActiveMdiChild).IsDirty)
                {
                    // When IsDirty is set the user is asked first, and No cancels the project
                    // save.
                    DialogResult dr = MessageBox.Show(rm.GetString("strUnsavedChanges"), rm.GetString("strMbWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No)
                        return;
                }
                Project project = new Project(settings);
                // Success clears IsPluginDirty, so closing the window afterwards no longer warns,
                // and the window then updates its own save-state display.
                if (project.SaveProject(((PluginForm)ActiveMdiChild).MyTreeView))
                {
                    MessageBox.Show(rm.GetString("strProjectSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ((PluginForm)ActiveMdiChild).IsPluginDirty = false;
                    ((PluginForm)ActiveMdiChild).ChangeProjectSaveState();
                }
            }

        }
        /// <summary>
        /// Loads a Project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loadProject(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                Project project = new Project(settings);
                // The message appears only when LoadProject reports success; the failure case is
                // left to Project.
                if (project.LoadProject(((PluginForm)ActiveMdiChild).MyTreeView))
                {
                    MessageBox.Show(rm.GetString("strProjectLoaded"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }
        /// <summary>
        /// start the search replace form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchAndReplace(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                // The search form works on whichever control last had focus in the active plugin
                // window. It is modeless and owned by that window.
                SearchAndReplaceForm searchForm = new SearchAndReplaceForm(((PluginForm)ActiveMdiChild).MyActiveControl, (PluginForm)ActiveMdiChild);
                searchForm.Show(ActiveMdiChild);
            }
        }
        #region Toobar on top menu function helpers
        /// <summary>
        /// invoke cut function on the active control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuEditCut_Click(object sender, EventArgs e)
        {
            // Each edit command only forwards to the active plugin window, which applies it to its
            // own focused control.
            if (ActiveMdiChild is PluginForm)
            {
                ((PluginForm)ActiveMdiChild).Cut();
            }
        }

        /// <summary>
        /// invoke copy function on the active control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuEditCopy_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                ((PluginForm)ActiveMdiChild).Copy();
            }
        }
        /// <summary>
        /// invoke paste function on the active control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuEditPaste_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                ((PluginForm)ActiveMdiChild).Paste();
            }
        }

        /// <summary>
        /// invoke undo function on the active control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Undo_Click(object sender, EventArgs e)
        {
            // Forwards to the active plugin window; the toolbar state is updated again through the
            // text boxes' TextChanged events.
            if (ActiveMdiChild is PluginForm)
            {
                ((PluginForm)ActiveMdiChild).Undo();
            }
        }
        /// <summary>
        /// invoke redo function on the active control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Redo_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                ((PluginForm)ActiveMdiChild).Redo();
            }
        }
        #endregion
        #region Plugin / Db
        /// <summary>
        /// create plugin database button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDataCreatePluginDb_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                // Builds a database from the active plugin's tree; the success message depends on
                // the returned flag.
                DbGenerator dbGen = new DbGenerator(settings);
                if (dbGen.CreateDatabase(((PluginForm)ActiveMdiChild).MyTreeView))
                {
                    MessageBox.Show(rm.GetString("strDatabaseSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        private void menuDataCreateDb_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                DbGenerator dbGen = new DbGenerator(settings);
                // Same pattern, but it produces the main database rather than a plugin database.
                if (dbGen.CreateMainDatabase(((PluginForm)ActiveMdiChild).MyTreeView))
                {
                    MessageBox.Show(rm.GetString("strDatabaseSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void menuDataTransferPluginToMain_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is PluginForm)
            {
                DbGenerator dbGen = new DbGenerator(settings);
                // Writes the active plugin's entries into the shared main DataSet held in ds.
                if (dbGen.TransferPluginDataToMainDb(((PluginForm)ActiveMdiChild).MyTreeView, ds))
                {
                    MessageBox.Show(rm.GetString("strDone"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }

        /// <summary>
        /// load a plugin database for the active file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadPluginDb(object sender, EventArgs e)
        {
            try
            {
                if (ActiveMdiChild is PluginForm)
                {
                    // The dialog always starts in the Database folder beside the program.
                    openDbFile.InitialDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "Database");
                    if (openDbFile.ShowDialog() == DialogResult.OK)
                    {
                        DbGenerator dbGen = new DbGenerator(settings);
                        // Success sets IsPluginDirty so that closing the window warns until a
                        // project is saved.
                        if (dbGen.LoadDatabaseToPlugin(openDbFile.FileName, ((PluginForm)ActiveMdiChild).MyTreeView))
                        {
                            MessageBox.Show(rm.GetString("strDatabaseLoaded"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ((PluginForm)ActiveMdiChild).IsPluginDirty = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// edit the plugin database for the active file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDataEditPluginDb_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other database commands, this one does not need an open plugin
                // window.
                openDbFile.InitialDirectory = Path.Combine(System.Windows.Forms.Application.StartupPath, "Database");
                if (openDbFile.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor is set only after the user has picked a file; the finally
                    // block resets it.
                    Cursor = Cursors.WaitCursor;
                    DataSet tmpDs = new DataSet();
                    // The file is read with its own schema into a new DataSet, separate from the
                    // main database in ds.
                    tmpDs.ReadXml(openDbFile.FileName, XmlReadMode.ReadSchema);
                    // The editor receives the full file path, where the main database editor
                    // receives only main.xml.
                    DbEditForm editForm = new DbEditForm(tmpDs, openDbFile.FileName);
                    editForm.MdiParent = this;
                    editForm.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        private void menuExtrasComparePlugins_Click(object sender, EventArgs e)
        {
            DiffPluginForm diffForm = new DiffPluginForm();
            diffForm.MdiParent = this;
            // Each open plugin tree is offered in the comparison lists; the menu item is enabled
            // only while childCount is above 1.
            foreach (Form form in MdiChildren)
            {
                if (form is PluginForm)
                {
                    diffForm.PopulateCombos(((PluginForm)form).MyTreeView);
                }
            }
            diffForm.Show();
        }
        private void mergePlugins(object sender, EventArgs e)
        {
            MergePluginForm mergeForm = new MergePluginForm();
            // Each open plugin tree is offered to the merge dialog; the merge commands need
            // childCount above 1.
            foreach (Form form in MdiChildren)
            {
                if (form is PluginForm)
                {
                    mergeForm.PopulateCombos(((PluginForm)form).MyTreeView);
                }
            }
            // Modal dialog, disposed after it closes because ShowDialog does not dispose it.
            mergeForm.ShowDialog();
            mergeForm.Dispose();
        }
        void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Search buttons are refreshed only when a plugin window becomes active.
            if (MdiChildren.Length > 0)
            {
                if (ActiveMdiChild is PluginForm)
                {
                    EnableDisableSearchButtons();
                }
            }

        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            mruManager = new MRUManager();
            // Binds the recent-files list to the File menu item so that picking an entry calls
            // OpenMRUFile.
            mruManager.Initialize(this, mnuFileMRU, @"Software\zennonor\zalvaRo");
            // The recent-files manager starts in the same install folder as the plugin open
            // dialog.
            mruManager.CurrentDir = cf.InstallPath();
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every plugin window is asked before this; when one of them cancels the exit, all
            // stay open, also those whose close handler has already counted them down.
            if (e.Cancel)
            {
                // Recounting from MdiChildren sets childCount back to the real number of plugin
                // windows.
                childCount = 0;
                foreach (Form form in MdiChildren)
                {
                    if (form is PluginForm)
                    {
                        childCount++;
                    }
                }
                // Menus are refreshed after the recount so they match the windows that stayed
                // open.
                EnableDisableMenus();
            }
        }

        #endregion
        #endregion

        #region IMRUClient Members

        /// <summary>
        /// Called by the recent-files menu. OpenPluginFile checks that the file exists and updates
        /// the list.
        /// </summary>
        public void OpenMRUFile(string fileName)
        {
            OpenPluginFile(fileName);
        }

        #endregion



        /// <summary>
        /// Example: with one plugin window (childCount 1) saving, closing and database loading are
        /// enabled, while merge and compare (&gt; 1) stay disabled. Undo, redo and search are
        /// handled by the other helpers.
        /// </summary>
        private void EnableDisableMenus()
        {
            menuDataCreatePluginDb.Enabled = childCount > 0;
            menuDataMergePlugin.Enabled = childCount > 1;
            menuDataTransferPluginToMain.Enabled = childCount > 0;
            menuEditCopy.Enabled = childCount > 0;
            menuEditCut.Enabled = childCount > 0;
            menuEditPaste.Enabled = childCount > 0;
            menuExtrasComparePlugins.Enabled = childCount > 1;
            menuFileClose.Enabled = childCount > 0;
            menuFileOpenPluginDb.Enabled = childCount > 0;
            menuFileOpenProject.Enabled = childCount > 0;
            menuFileSave.Enabled = childCount > 0;
            menuFileSaveAs.Enabled = childCount > 0;
            menuFileSaveProject.Enabled = childCount > 0;
            tsButtonMerge.Enabled = childCount > 1;
            tsButtonLoadPluginDb.Enabled = childCount > 0;
            tsButtonSave.Enabled = childCount > 0;
            tsButtonSaveAs.Enabled = childCount > 0;
            tsButtonSaveProject.Enabled = childCount > 0;
            tsMenuItemLoadProject.Enabled = childCount > 0;
            tsMenuItemLoadPluginDb.Enabled = childCount > 0;
        }
        private void EnableDisableUndoRedoButtons(RichTextBox activeRtb)
        {

            // A null argument means no editor is current, so all four controls are disabled.
            if (activeRtb == null)
            {
                tsButtonRedo.Enabled = false;
                tsButtonUndo.Enabled = false;
                menuEditRedo.Enabled = false;
                menuEditUndo.Enabled = false;
                return;
            }
            // Updates happen only after the plugin window is initialized, so text set while it
            // loads does not enable undo. Until then the controls keep their previous state.
            if (ActiveMdiChild is PluginForm && ((PluginForm)ActiveMdiChild).IsInitialized)
            {
                // Toolbar and menu follow the sending text box's own undo and redo history.
                tsButtonRedo.Enabled = activeRtb.CanRedo;
                tsButtonUndo.Enabled = activeRtb.CanUndo;
                menuEditRedo.Enabled = activeRtb.CanRedo;
                menuEditUndo.Enabled = activeRtb.CanUndo;
            }
        }
        private void EnableDisableSearchButtons()
        {
            // Search needs an active plugin window, and childCount must also be above 0.
            if (ActiveMdiChild is PluginForm)
            {
                menuEditSearch.Enabled = true;
                tsButtonSearch.Enabled = true;
                // Covers a closing last window that is still the active child while its close
                // handler runs.
                if (childCount == 0)
                {
                    menuEditSearch.Enabled = false;
                    tsButtonSearch.Enabled = false;
                }
            }
            else
            {
                // Turned off whenever the active child is not a plugin window or no child is
                // active.
                menuEditSearch.Enabled = false;
                tsButtonSearch.Enabled = false;
            }
        }
        private void LoadDatabase()
        {
            try
            {
                // ds is replaced before reading, so it is never null afterwards, even when the
                // read fails.
                ds = new DataSet();
                // Like the plugin database dialogs, this reads from the Database folder beside the
                // program, whatever the working directory.
                string mainPath = Path.Combine(Path.Combine(Application.StartupPath, "Database"), "main.xml");
                ds.ReadXml(mainPath, XmlReadMode.ReadSchema);
                // Set only after ReadXml returns; any exception leaves the flag false and is not
                // shown.
                dbLoaded = true;
            }
            catch
            {
                dbLoaded = false;
            }

        }

        private void menuHelpHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked up beside the program, not in the working directory.
            string helpFileName = Path.Combine(Application.StartupPath, "tecrasmodtranslator.chm");
            // The path is turned into a file URL before it is passed to Help.ShowHelp.
            Help.ShowHelp(this, "file://" + helpFileName);
        }


    }
}

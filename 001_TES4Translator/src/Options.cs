/*
 * Shows a dialog that edits the application's user settings: maximum text lengths, three status
 * colors, auto-translate and database flags, and one translate flag per record type. The
 * constructor copies Settings.Default into the controls. Most checkboxes are also bound to that
 * same settings object and write into it as soon as they change, while lengths and colors stay in
 * the controls until Apply. Apply copies every control back into the settings, calls Save and
 * closes. Cancel calls Reload to drop unsaved edits, including those written through the bindings.
 * The three color buttons share one handler, and the picked color waits in a swatch until Apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TES_4_Translator
{
    /// <summary>
    /// Enter runs buttonApply_Click through AcceptButton and Escape runs buttonCancel_Click through
    /// CancelButton, both set at the end of InitializeComponent.
    /// </summary>
    public class Options : Form
    {
        /// <summary>
        /// The same Settings.Default instance the checkbox bindings write into, so a bound change
        /// is visible here before Apply and is undone only by Reload.
        /// </summary>
        private Properties.Settings s;
        private IContainer components;
        private TableLayoutPanel tlpOptions;
        private TableLayoutPanel tlpOptionsButtons;
        private Button buttonApply;
        private Button buttonCancel;
        private TabControl tabOptions;
        private TabPage tabPageGui;
        private TableLayoutPanel tlpOptionsGui;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// The designer range is 1 to 200.
        /// </summary>
        private NumericUpDown nudMaxLength;
        /// <summary>
        /// One dialog is reused by all three color buttons, and its Color is reset from the
        /// settings before each showing.
        /// </summary>
        private ColorDialog colorDialogOptions;

        private Panel pnOptionsColorNotTranslated;
        private Button btnColorNotTranslated;
        /// <summary>
        /// The swatch's BackColor holds the pending color; Apply reads it from here, so until Save
        /// a picked color lives nowhere else.
        /// </summary>
        private PictureBox pbColorNotTranslated;
        private Panel pnOptionsColorTranslated;
        private Button btnColorTranslated;
        private PictureBox pbColorTranslated;


        private TabPage tabPageTranslation;
        private TableLayoutPanel tlpTranslation;
        private GroupBox groupBox1;
        private TableLayoutPanel tlpTypes;
        /// <summary>
        /// Each cb field below mirrors the Translate setting with the same suffix, is bound to it,
        /// and sits in tlpTypes, a grid of four columns by sixteen rows.
        /// </summary>
        private CheckBox cbAchr;
        private CheckBox cbAcre;
        private CheckBox cbActi;
        private CheckBox cbAlch;
        private CheckBox cbKeym;
        private CheckBox cbLand;
        private CheckBox cbLigh;
        private CheckBox cbRegn;
        private CheckBox cbRoad;
        private CheckBox cbSbsp;
        private CheckBox cbCsty;
        private CheckBox cbDial;
        private CheckBox cbDoor;
        private CheckBox cbEfsh;
        private CheckBox cbLscr;
        private CheckBox cbScpt;
        private CheckBox cbAmmo;
        private CheckBox cbEnch;
        private CheckBox cbLtex;
        private CheckBox cbSgst;
        private CheckBox cbAnio;
        private CheckBox cbEyes;
        private CheckBox cbLvlc;
        private CheckBox cbSkil;
        private CheckBox cbAppa;
        private CheckBox cbFact;
        private CheckBox cbLvli;
        private CheckBox cbSlgm;
        private CheckBox cbArmo;
        private CheckBox cbFlor;
        private CheckBox cbLvsp;
        private CheckBox cbSoun;
        private CheckBox cbBook;
        private CheckBox cbBsgn;
        private CheckBox cbCell;
        private CheckBox cbClas;
        private CheckBox cbClmt;
        private CheckBox cbClot;
        private CheckBox cbCont;
        private CheckBox cbCrea;
        private CheckBox cbFurn;
        private CheckBox cbGlob;
        private CheckBox cbGmst;
        private CheckBox cbGras;
        private CheckBox cbHair;
        private CheckBox cbIdle;
        private CheckBox cbInfo;
        private CheckBox cbIngr;
        private CheckBox cbMgef;
        private CheckBox cbMisc;
        private CheckBox cbNpc_;
        private CheckBox cbPack;
        private CheckBox cbPgrd;
        private CheckBox cbQust;
        private CheckBox cbRace;
        private CheckBox cbRefr;
        private CheckBox cbSpel;
        private CheckBox cbStat;
        private CheckBox cbTes4;
        private CheckBox cbTree;
        private CheckBox cbWatr;
        private CheckBox cbWeap;
        private CheckBox cbWrld;
        private CheckBox cbWthr;
        private Label label4;
        private CheckBox cbAutoLoadProjekt;
        private Label label5;
        /// <summary>
        /// The designer range is 1 to 50.
        /// </summary>
        private NumericUpDown nudMaxLengthDial;
        private Label label6;
        private Panel pnColorPartialTranslated;
        private Button btnColorPartialTranslated;
        private PictureBox pbColorPartialTranslated;
        private Label label7;
        private Label label9;
        /// <summary>
        /// The designer range is 1 to 255.
        /// </summary>
        private NumericUpDown nudMaxLengthInfo;
        /// <summary>
        /// The designer range is 1 to 1000.
        /// </summary>
        private NumericUpDown nudMaxLengthQustStage;
        private TableLayoutPanel tlpAutoTranslate;
        private CheckBox cbAutoTranslate;
        private CheckBox cbProposeOnly;
		private TabPage tabPageDatabase;
		private TableLayoutPanel tlpOptionsDatabase;
		private Label label8;
		private CheckBox cbFormIdAsFilter;
		private CheckBox cbPluginDbProposeOnly;

		public Options()
		{
			// This must come first, because it creates every control and binding; the assignments
			// below would otherwise hit null fields.
			InitializeComponent();
			this.s = Properties.Settings.Default;

			// NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
			// Minimum..Maximum, so each stored length must fit its designer range. For example, a
			// MaxTextLength of 250 against the maximum of 200 fails here.
			nudMaxLength.Value = s.MaxTextLength;
			nudMaxLengthDial.Value = s.MaxTextLengthDialoge;
			nudMaxLengthInfo.Value = s.MaxTextLengthInfo;
			nudMaxLengthQustStage.Value = s.MaxTextLengthQustStage;

			// Swatches start from the saved colors and change only through openColorDialog.
			pbColorNotTranslated.BackColor = s.NotTranslatedColor;
			pbColorTranslated.BackColor = s.TranslatedColor;
			pbColorPartialTranslated.BackColor = s.PartialTranslatedColor;

			// These boxes are also bound to the same settings, so assigning Checked here writes
			// back the value already stored.
			this.cbAutoTranslate.Checked = s.AutoTranslate;
			this.cbProposeOnly.Checked = s.AutoTranslateProposeOnly;
			this.cbAutoLoadProjekt.Checked = s.AutoLoadProject;
			this.cbFormIdAsFilter.Checked = s.FormIdAsFilter;
			this.cbPluginDbProposeOnly.Checked = s.PluginDbProposeOnly;

			// The same pattern holds for each record-type flag. A new type needs a field, a
			// designer checkbox with its binding, a line here and a matching line in
			// buttonApply_Click.
			cbAchr.Checked = s.TranslateAchr;
			cbAcre.Checked = s.TranslateAcre;
			cbActi.Checked = s.TranslateActi;
			cbAlch.Checked = s.TranslateAlch;
			cbAmmo.Checked = s.TranslateAmmo;
			cbAnio.Checked = s.TranslateAnio;
			cbAppa.Checked = s.TranslateAppa;
			cbArmo.Checked = s.TranslateArmo;
			cbBook.Checked = s.TranslateBook;
			cbBsgn.Checked = s.TranslateBsgn;
			cbCell.Checked = s.TranslateCell;
			cbClas.Checked = s.TranslateClas;
			cbClmt.Checked = s.TranslateClmt;
			cbClot.Checked = s.TranslateClot;
			cbCont.Checked = s.TranslateCont;
			cbCrea.Checked = s.TranslateCrea;
			cbCsty.Checked = s.TranslateCsty;
			cbDial.Checked = s.TranslateDial;
			cbDoor.Checked = s.TranslateDoor;
			cbEfsh.Checked = s.TranslateEfsh;
			cbEnch.Checked = s.TranslateEnch;
			cbEyes.Checked = s.TranslateEyes;
			cbFact.Checked = s.TranslateFact;
			cbFlor.Checked = s.TranslateFlor;
			cbFurn.Checked = s.TranslateFurn;
			cbGlob.Checked = s.TranslateGlob;
			cbGmst.Checked = s.TranslateGmst;
			cbGras.Checked = s.TranslateGras;
			cbHair.Checked = s.TranslateHair;
			cbIdle.Checked = s.TranslateIdle;
			cbInfo.Checked = s.TranslateInfo;
			cbIngr.Checked = s.TranslateIngr;
			cbKeym.Checked = s.TranslateKeym;
			cbLand.Checked = s.TranslateLand;
			cbLigh.Checked = s.TranslateLigh;
			cbLscr.Checked = s.TranslateLscr;
			cbLtex.Checked = s.TranslateLtex;
			cbLvlc.Checked = s.TranslateLvlc;
			cbLvli.Checked = s.TranslateLvli;
			cbLvsp.Checked = s.TranslateLvsp;
			cbMgef.Checked = s.TranslateMgef;
			cbMisc.Checked = s.TranslateMisc;
			cbNpc_.Checked = s.TranslateNpc_;
			cbPack.Checked = s.TranslatePack;
			cbPgrd.Checked = s.TranslatePgrd;
			cbQust.Checked = s.TranslateQust;
			cbRace.Checked = s.TranslateRace;
			cbRefr.Checked = s.TranslateRefr;
			cbRegn.Checked = s.TranslateRegn;
			cbRoad.Checked = s.TranslateRoad;
			cbSbsp.Checked = s.TranslateSbsp;
			cbScpt.Checked = s.TranslateScpt;
			cbSgst.Checked = s.TranslateSgst;
			cbSkil.Checked = s.TranslateSkil;
			cbSlgm.Checked = s.TranslateSlgm;
			cbSoun.Checked = s.TranslateSoun;
			cbSpel.Checked = s.TranslateSpel;
			cbStat.Checked = s.TranslateStat;
			cbTes4.Checked = s.TranslateTes4;
			cbTree.Checked = s.TranslateTree;
			cbWatr.Checked = s.TranslateWatr;
			cbWeap.Checked = s.TranslateWeap;
			cbWrld.Checked = s.TranslateWrld;
			cbWthr.Checked = s.TranslateWthr;
		}

		/// <summary>
		/// Shared Click handler for the three color buttons, told apart by comparing sender by
		/// reference. Any sender that is neither btnColorTranslated nor btnColorNotTranslated falls
		/// into the partial-translated branch.
		/// </summary>
		private void openColorDialog(object sender, EventArgs e)
        {
            if(sender == this.btnColorTranslated)
            {
                // The dialog is seeded from the stored setting, not from the swatch, so reopening
                // it before Apply shows the saved color.
                colorDialogOptions.Color = s.TranslatedColor;
            }
            else if (sender == this.btnColorNotTranslated)
            {
                colorDialogOptions.Color = s.NotTranslatedColor;
            }
            else
            {
                colorDialogOptions.Color = s.PartialTranslatedColor;
            }

            // Only OK copies the choice into a swatch; any other result leaves both the swatch and
            // the settings untouched.
            DialogResult d = colorDialogOptions.ShowDialog();
            if(d == DialogResult.OK)
            {
                if (sender == this.btnColorTranslated)
                {
                    pbColorTranslated.BackColor = colorDialogOptions.Color;
                }
                else if (sender == this.btnColorNotTranslated)
                {
                    pbColorNotTranslated.BackColor = colorDialogOptions.Color;
                }
                else
                {
                    pbColorPartialTranslated.BackColor = colorDialogOptions.Color;
                }
            }
        }
        /// <summary>
        /// Runs on click and on Enter. Copies lengths, colors and flags from the controls into the
        /// settings object, then saves and closes.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Value is decimal, and the cast to int drops any fraction. The designer maxima, at
            // most 1000, keep it well inside int.
            s.MaxTextLength = (int)nudMaxLength.Value;
            s.MaxTextLengthDialoge = (int)nudMaxLengthDial.Value;
            s.MaxTextLengthInfo = (int)nudMaxLengthInfo.Value;
            s.MaxTextLengthQustStage = (int)nudMaxLengthQustStage.Value;
            s.NotTranslatedColor = pbColorNotTranslated.BackColor;
            s.TranslatedColor = pbColorTranslated.BackColor;
            s.PartialTranslatedColor = pbColorPartialTranslated.BackColor;
            s.AutoTranslate = cbAutoTranslate.Checked;
            s.AutoTranslateProposeOnly = cbProposeOnly.Checked;
            s.AutoLoadProject = cbAutoLoadProjekt.Checked;
	        s.FormIdAsFilter = cbFormIdAsFilter.Checked;
			s.PluginDbProposeOnly = cbPluginDbProposeOnly.Checked;

            // Bound checkboxes have already written these values; assigning them again keeps Apply
            // complete even for a box whose binding is removed.
            s.TranslateAchr = cbAchr.Checked;
            s.TranslateAcre = cbAcre.Checked;
            s.TranslateActi = cbActi.Checked;
            s.TranslateAlch = cbAlch.Checked;
            s.TranslateAmmo = cbAmmo.Checked;
            s.TranslateAnio = cbAnio.Checked;
            s.TranslateAppa = cbAppa.Checked;
            s.TranslateArmo = cbArmo.Checked;
            s.TranslateBook = cbBook.Checked;
            s.TranslateBsgn = cbBsgn.Checked;
            s.TranslateCell = cbCell.Checked;
            s.TranslateClas = cbClas.Checked;
            s.TranslateClmt = cbClmt.Checked;
            s.TranslateClot = cbClot.Checked;
            s.TranslateCont = cbCont.Checked;
            s.TranslateCrea = cbCrea.Checked;
            s.TranslateCsty = cbCsty.Checked;
            s.TranslateDial = cbDial.Checked;
            s.TranslateDoor = cbDoor.Checked;
            s.TranslateEfsh = cbEfsh.Checked;
            s.TranslateEnch = cbEnch.Checked;
            s.TranslateEyes = cbEyes.Checked;
            s.TranslateFact = cbFact.Checked;
            s.TranslateFlor = cbFlor.Checked;
            s.TranslateFurn = cbFurn.Checked;
            s.TranslateGlob = cbGlob.Checked;
            s.TranslateGmst = cbGmst.Checked;
            s.TranslateGras = cbGras.Checked;
            s.TranslateHair = cbHair.Checked;
            s.TranslateIdle = cbIdle.Checked;
            s.TranslateInfo = cbInfo.Checked;
            s.TranslateIngr = cbIngr.Checked;
            s.TranslateKeym = cbKeym.Checked;
            s.TranslateLand = cbLand.Checked;
            s.TranslateLigh = cbLigh.Checked;
            s.TranslateLscr = cbLscr.Checked;
            s.TranslateLtex = cbLtex.Checked;
            s.TranslateLvlc = cbLvlc.Checked;
            s.TranslateLvli = cbLvli.Checked;
            s.TranslateLvsp = cbLvsp.Checked;
            s.TranslateMgef = cbMgef.Checked;
            s.TranslateMisc = cbMisc.Checked;
            s.TranslateNpc_ = cbNpc_.Checked;
            s.TranslatePack = cbPack.Checked;
            s.TranslatePgrd = cbPgrd.Checked;
            s.TranslateQust = cbQust.Checked;
            s.TranslateRace = cbRace.Checked;
            s.TranslateRefr = cbRefr.Checked;
            s.TranslateRegn = cbRegn.Checked;
            s.TranslateRoad = cbRoad.Checked;
            s.TranslateSbsp = cbSbsp.Checked;
            s.TranslateScpt = cbScpt.Checked;
            s.TranslateSgst = cbSgst.Checked;
            s.TranslateSkil = cbSkil.Checked;
            s.TranslateSlgm = cbSlgm.Checked;
            s.TranslateSoun = cbSoun.Checked;
            s.TranslateSpel = cbSpel.Checked;
            s.TranslateStat = cbStat.Checked;
            s.TranslateTes4 = cbTes4.Checked;
            s.TranslateTree = cbTree.Checked;
            s.TranslateWatr = cbWatr.Checked;
            s.TranslateWeap = cbWeap.Checked;
            s.TranslateWrld = cbWrld.Checked;
            s.TranslateWthr = cbWthr.Checked;
            // Save persists everything held in the settings object, including changes made through
            // bindings since the last Save or Reload.
            s.Save();
            // If Save throws, Close is not reached and the dialog stays open.
            this.Close();
        }
        /// <summary>
        /// Also runs on Escape through CancelButton. It closes without calling Save, and Reload
        /// takes back what the checkbox bindings already wrote into Settings.Default.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            s.Reload();
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; base.Dispose
            // then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region init
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.tlpOptions = new System.Windows.Forms.TableLayoutPanel();
            this.tlpOptionsButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabPageTranslation = new System.Windows.Forms.TabPage();
            this.tlpTranslation = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tlpTypes = new System.Windows.Forms.TableLayoutPanel();
            this.cbAchr = new System.Windows.Forms.CheckBox();
            this.cbAcre = new System.Windows.Forms.CheckBox();
            this.cbActi = new System.Windows.Forms.CheckBox();
            this.cbKeym = new System.Windows.Forms.CheckBox();
            this.cbLand = new System.Windows.Forms.CheckBox();
            this.cbLigh = new System.Windows.Forms.CheckBox();
            this.cbRegn = new System.Windows.Forms.CheckBox();
            this.cbRoad = new System.Windows.Forms.CheckBox();
            this.cbSbsp = new System.Windows.Forms.CheckBox();
            this.cbAlch = new System.Windows.Forms.CheckBox();
            this.cbCsty = new System.Windows.Forms.CheckBox();
            this.cbDial = new System.Windows.Forms.CheckBox();
            this.cbDoor = new System.Windows.Forms.CheckBox();
            this.cbEfsh = new System.Windows.Forms.CheckBox();
            this.cbLscr = new System.Windows.Forms.CheckBox();
            this.cbScpt = new System.Windows.Forms.CheckBox();
            this.cbAmmo = new System.Windows.Forms.CheckBox();
            this.cbEnch = new System.Windows.Forms.CheckBox();
            this.cbLtex = new System.Windows.Forms.CheckBox();
            this.cbSgst = new System.Windows.Forms.CheckBox();
            this.cbAnio = new System.Windows.Forms.CheckBox();
            this.cbEyes = new System.Windows.Forms.CheckBox();
            this.cbLvlc = new System.Windows.Forms.CheckBox();
            this.cbSkil = new System.Windows.Forms.CheckBox();
            this.cbAppa = new System.Windows.Forms.CheckBox();
            this.cbFact = new System.Windows.Forms.CheckBox();
            this.cbLvli = new System.Windows.Forms.CheckBox();
            this.cbSlgm = new System.Windows.Forms.CheckBox();
            this.cbArmo = new System.Windows.Forms.CheckBox();
            this.cbFlor = new System.Windows.Forms.CheckBox();
            this.cbLvsp = new System.Windows.Forms.CheckBox();
            this.cbSoun = new System.Windows.Forms.CheckBox();
            this.cbBook = new System.Windows.Forms.CheckBox();
            this.cbBsgn = new System.Windows.Forms.CheckBox();
            this.cbCell = new System.Windows.Forms.CheckBox();
            this.cbClas = new System.Windows.Forms.CheckBox();
            this.cbClmt = new System.Windows.Forms.CheckBox();
            this.cbClot = new System.Windows.Forms.CheckBox();
            this.cbCont = new System.Windows.Forms.CheckBox();
            this.cbCrea = new System.Windows.Forms.CheckBox();
            this.cbFurn = new System.Windows.Forms.CheckBox();
            this.cbGlob = new System.Windows.Forms.CheckBox();
            this.cbGmst = new System.Windows.Forms.CheckBox();
            this.cbGras = new System.Windows.Forms.CheckBox();
            this.cbHair = new System.Windows.Forms.CheckBox();
            this.cbIdle = new System.Windows.Forms.CheckBox();
            this.cbInfo = new System.Windows.Forms.CheckBox();
            this.cbIngr = new System.Windows.Forms.CheckBox();
            this.cbMgef = new System.Windows.Forms.CheckBox();
            this.cbMisc = new System.Windows.Forms.CheckBox();
            this.cbNpc_ = new System.Windows.Forms.CheckBox();
            this.cbPack = new System.Windows.Forms.CheckBox();
            this.cbPgrd = new System.Windows.Forms.CheckBox();
            this.cbQust = new System.Windows.Forms.CheckBox();
            this.cbRace = new System.Windows.Forms.CheckBox();
            this.cbRefr = new System.Windows.Forms.CheckBox();
            this.cbSpel = new System.Windows.Forms.CheckBox();
            this.cbStat = new System.Windows.Forms.CheckBox();
            this.cbTes4 = new System.Windows.Forms.CheckBox();
            this.cbTree = new System.Windows.Forms.CheckBox();
            this.cbWatr = new System.Windows.Forms.CheckBox();
            this.cbWeap = new System.Windows.Forms.CheckBox();
            this.cbWrld = new System.Windows.Forms.CheckBox();
            this.cbWthr = new System.Windows.Forms.CheckBox();
            this.tlpAutoTranslate = new System.Windows.Forms.TableLayoutPanel();
            this.cbAutoTranslate = new System.Windows.Forms.CheckBox();
            this.cbProposeOnly = new System.Windows.Forms.CheckBox();
            this.tabPageGui = new System.Windows.Forms.TabPage();
            this.tlpOptionsGui = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMaxLength = new System.Windows.Forms.NumericUpDown();
            this.pnColorPartialTranslated = new System.Windows.Forms.Panel();
            this.btnColorPartialTranslated = new System.Windows.Forms.Button();
            this.pbColorPartialTranslated = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnOptionsColorTranslated = new System.Windows.Forms.Panel();
            this.btnColorTranslated = new System.Windows.Forms.Button();
            this.pbColorTranslated = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnOptionsColorNotTranslated = new System.Windows.Forms.Panel();
            this.btnColorNotTranslated = new System.Windows.Forms.Button();
            this.pbColorNotTranslated = new System.Windows.Forms.PictureBox();
            this.nudMaxLengthDial = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAutoLoadProjekt = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudMaxLengthInfo = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nudMaxLengthQustStage = new System.Windows.Forms.NumericUpDown();
			this.tabPageDatabase = new System.Windows.Forms.TabPage();
			this.tlpOptionsDatabase = new System.Windows.Forms.TableLayoutPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.cbFormIdAsFilter = new System.Windows.Forms.CheckBox();
			this.cbPluginDbProposeOnly = new System.Windows.Forms.CheckBox();
			this.colorDialogOptions = new System.Windows.Forms.ColorDialog();
			this.tlpOptions.SuspendLayout();
            this.tlpOptionsButtons.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.tabPageTranslation.SuspendLayout();
            this.tlpTranslation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tlpTypes.SuspendLayout();
            this.tlpAutoTranslate.SuspendLayout();
            this.tabPageGui.SuspendLayout();
            this.tlpOptionsGui.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).BeginInit();
            this.pnColorPartialTranslated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorPartialTranslated)).BeginInit();
            this.pnOptionsColorTranslated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorTranslated)).BeginInit();
            this.pnOptionsColorNotTranslated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColorNotTranslated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthQustStage)).BeginInit();
			this.tabPageDatabase.SuspendLayout();
			this.tlpOptionsDatabase.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpOptions
			// 
			this.tlpOptions.AccessibleDescription = null;
			this.tlpOptions.AccessibleName = null;
			resources.ApplyResources(this.tlpOptions, "tlpOptions");
			this.tlpOptions.BackgroundImage = null;
			this.tlpOptions.Controls.Add(this.tlpOptionsButtons, 0, 1);
			this.tlpOptions.Controls.Add(this.tabOptions, 0, 0);
			this.tlpOptions.Font = null;
			this.tlpOptions.Name = "tlpOptions";
			// 
			// tlpOptionsButtons
			// 
			this.tlpOptionsButtons.AccessibleDescription = null;
			this.tlpOptionsButtons.AccessibleName = null;
			resources.ApplyResources(this.tlpOptionsButtons, "tlpOptionsButtons");
			this.tlpOptionsButtons.BackgroundImage = null;
			this.tlpOptionsButtons.Controls.Add(this.buttonApply, 1, 0);
			this.tlpOptionsButtons.Controls.Add(this.buttonCancel, 2, 0);
			this.tlpOptionsButtons.Font = null;
			this.tlpOptionsButtons.Name = "tlpOptionsButtons";
			// 
			// buttonApply
			// 
			this.buttonApply.AccessibleDescription = null;
			this.buttonApply.AccessibleName = null;
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.BackgroundImage = null;
			this.buttonApply.Font = null;
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// tabOptions
			// 
			this.tabOptions.AccessibleDescription = null;
			this.tabOptions.AccessibleName = null;
			resources.ApplyResources(this.tabOptions, "tabOptions");
			this.tabOptions.BackgroundImage = null;
			this.tabOptions.Controls.Add(this.tabPageTranslation);
			this.tabOptions.Controls.Add(this.tabPageGui);
			this.tabOptions.Controls.Add(this.tabPageDatabase);
			this.tabOptions.Font = null;
			this.tabOptions.Name = "tabOptions";
			this.tabOptions.SelectedIndex = 0;
			// 
			// tabPageTranslation
			// 
			this.tabPageTranslation.AccessibleDescription = null;
			this.tabPageTranslation.AccessibleName = null;
			resources.ApplyResources(this.tabPageTranslation, "tabPageTranslation");
			this.tabPageTranslation.BackgroundImage = null;
			this.tabPageTranslation.Controls.Add(this.tlpTranslation);
			this.tabPageTranslation.Font = null;
			this.tabPageTranslation.Name = "tabPageTranslation";
			this.tabPageTranslation.UseVisualStyleBackColor = true;
			// 
			// tlpTranslation
			// 
			this.tlpTranslation.AccessibleDescription = null;
			this.tlpTranslation.AccessibleName = null;
			resources.ApplyResources(this.tlpTranslation, "tlpTranslation");
			this.tlpTranslation.BackgroundImage = null;
			this.tlpTranslation.Controls.Add(this.groupBox1, 0, 1);
			this.tlpTranslation.Controls.Add(this.tlpAutoTranslate, 0, 0);
			this.tlpTranslation.Font = null;
			this.tlpTranslation.Name = "tlpTranslation";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.tlpTypes);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tlpTypes
			// 
			this.tlpTypes.AccessibleDescription = null;
			this.tlpTypes.AccessibleName = null;
			resources.ApplyResources(this.tlpTypes, "tlpTypes");
			this.tlpTypes.BackgroundImage = null;
			this.tlpTypes.Controls.Add(this.cbAchr, 0, 0);
			this.tlpTypes.Controls.Add(this.cbAcre, 0, 1);
			this.tlpTypes.Controls.Add(this.cbActi, 0, 2);
			this.tlpTypes.Controls.Add(this.cbKeym, 2, 0);
			this.tlpTypes.Controls.Add(this.cbLand, 2, 1);
			this.tlpTypes.Controls.Add(this.cbLigh, 2, 2);
			this.tlpTypes.Controls.Add(this.cbRegn, 3, 0);
			this.tlpTypes.Controls.Add(this.cbRoad, 3, 1);
			this.tlpTypes.Controls.Add(this.cbSbsp, 3, 2);
			this.tlpTypes.Controls.Add(this.cbAlch, 0, 3);
			this.tlpTypes.Controls.Add(this.cbCsty, 1, 0);
			this.tlpTypes.Controls.Add(this.cbDial, 1, 1);
			this.tlpTypes.Controls.Add(this.cbDoor, 1, 2);
			this.tlpTypes.Controls.Add(this.cbEfsh, 1, 3);
			this.tlpTypes.Controls.Add(this.cbLscr, 2, 3);
			this.tlpTypes.Controls.Add(this.cbScpt, 3, 3);
			this.tlpTypes.Controls.Add(this.cbAmmo, 0, 4);
			this.tlpTypes.Controls.Add(this.cbEnch, 1, 4);
			this.tlpTypes.Controls.Add(this.cbLtex, 2, 4);
			this.tlpTypes.Controls.Add(this.cbSgst, 3, 4);
			this.tlpTypes.Controls.Add(this.cbAnio, 0, 5);
			this.tlpTypes.Controls.Add(this.cbEyes, 1, 5);
			this.tlpTypes.Controls.Add(this.cbLvlc, 2, 5);
			this.tlpTypes.Controls.Add(this.cbSkil, 3, 5);
			this.tlpTypes.Controls.Add(this.cbAppa, 0, 6);
			this.tlpTypes.Controls.Add(this.cbFact, 1, 6);
			this.tlpTypes.Controls.Add(this.cbLvli, 2, 6);
			this.tlpTypes.Controls.Add(this.cbSlgm, 3, 6);
			this.tlpTypes.Controls.Add(this.cbArmo, 0, 7);
			this.tlpTypes.Controls.Add(this.cbFlor, 1, 7);
			this.tlpTypes.Controls.Add(this.cbLvsp, 2, 7);
			this.tlpTypes.Controls.Add(this.cbSoun, 3, 7);
			this.tlpTypes.Controls.Add(this.cbBook, 0, 8);
			this.tlpTypes.Controls.Add(this.cbBsgn, 0, 9);
			this.tlpTypes.Controls.Add(this.cbCell, 0, 10);
			this.tlpTypes.Controls.Add(this.cbClas, 0, 11);
			this.tlpTypes.Controls.Add(this.cbClmt, 0, 12);
			this.tlpTypes.Controls.Add(this.cbClot, 0, 13);
			this.tlpTypes.Controls.Add(this.cbCont, 0, 14);
			this.tlpTypes.Controls.Add(this.cbCrea, 0, 15);
			this.tlpTypes.Controls.Add(this.cbFurn, 1, 8);
			this.tlpTypes.Controls.Add(this.cbGlob, 1, 9);
			this.tlpTypes.Controls.Add(this.cbGmst, 1, 10);
			this.tlpTypes.Controls.Add(this.cbGras, 1, 11);
			this.tlpTypes.Controls.Add(this.cbHair, 1, 12);
			this.tlpTypes.Controls.Add(this.cbIdle, 1, 13);
			this.tlpTypes.Controls.Add(this.cbInfo, 1, 14);
			this.tlpTypes.Controls.Add(this.cbIngr, 1, 15);
			this.tlpTypes.Controls.Add(this.cbMgef, 2, 8);
			this.tlpTypes.Controls.Add(this.cbMisc, 2, 9);
			this.tlpTypes.Controls.Add(this.cbNpc_, 2, 10);
			this.tlpTypes.Controls.Add(this.cbPack, 2, 11);
			this.tlpTypes.Controls.Add(this.cbPgrd, 2, 12);
			this.tlpTypes.Controls.Add(this.cbQust, 2, 13);
			this.tlpTypes.Controls.Add(this.cbRace, 2, 14);
			this.tlpTypes.Controls.Add(this.cbRefr, 2, 15);
			this.tlpTypes.Controls.Add(this.cbSpel, 3, 8);
			this.tlpTypes.Controls.Add(this.cbStat, 3, 9);
			this.tlpTypes.Controls.Add(this.cbTes4, 3, 10);
			this.tlpTypes.Controls.Add(this.cbTree, 3, 11);
			this.tlpTypes.Controls.Add(this.cbWatr, 3, 12);
			this.tlpTypes.Controls.Add(this.cbWeap, 3, 13);
			this.tlpTypes.Controls.Add(this.cbWrld, 3, 14);
			this.tlpTypes.Controls.Add(this.cbWthr, 3, 15);
			this.tlpTypes.Font = null;
			this.tlpTypes.Name = "tlpTypes";
			// 
			// cbAchr
			// 
			this.cbAchr.AccessibleDescription = null;
			this.cbAchr.AccessibleName = null;
			resources.ApplyResources(this.cbAchr, "cbAchr");
			this.cbAchr.BackgroundImage = null;
			this.cbAchr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAchr;
			this.cbAchr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAchr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAchr.Font = null;
			this.cbAchr.Name = "cbAchr";
			this.cbAchr.UseVisualStyleBackColor = true;
			// 
			// cbAcre
			// 
			this.cbAcre.AccessibleDescription = null;
			this.cbAcre.AccessibleName = null;
			resources.ApplyResources(this.cbAcre, "cbAcre");
			this.cbAcre.BackgroundImage = null;
			this.cbAcre.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAcre;
			this.cbAcre.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAcre", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAcre.Font = null;
			this.cbAcre.Name = "cbAcre";
			this.cbAcre.UseVisualStyleBackColor = true;
			// 
			// cbActi
			// 
			this.cbActi.AccessibleDescription = null;
			this.cbActi.AccessibleName = null;
			resources.ApplyResources(this.cbActi, "cbActi");
			this.cbActi.BackgroundImage = null;
			this.cbActi.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateActi;
			this.cbActi.CheckState = CheckState.Checked;
			this.cbActi.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateActi", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbActi.Font = null;
			this.cbActi.Name = "cbActi";
			this.cbActi.UseVisualStyleBackColor = true;
			// 
			// cbKeym
			// 
			this.cbKeym.AccessibleDescription = null;
			this.cbKeym.AccessibleName = null;
			resources.ApplyResources(this.cbKeym, "cbKeym");
			this.cbKeym.BackgroundImage = null;
			this.cbKeym.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateKeym;
			this.cbKeym.CheckState = CheckState.Checked;
			this.cbKeym.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateKeym", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbKeym.Font = null;
			this.cbKeym.Name = "cbKeym";
			this.cbKeym.UseVisualStyleBackColor = true;
			// 
			// cbLand
			// 
			this.cbLand.AccessibleDescription = null;
			this.cbLand.AccessibleName = null;
			resources.ApplyResources(this.cbLand, "cbLand");
			this.cbLand.BackgroundImage = null;
			this.cbLand.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLand;
			this.cbLand.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLand", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLand.Font = null;
			this.cbLand.Name = "cbLand";
			this.cbLand.UseVisualStyleBackColor = true;
			// 
			// cbLigh
			// 
			this.cbLigh.AccessibleDescription = null;
			this.cbLigh.AccessibleName = null;
			resources.ApplyResources(this.cbLigh, "cbLigh");
			this.cbLigh.BackgroundImage = null;
			this.cbLigh.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLigh;
			this.cbLigh.CheckState = CheckState.Checked;
			this.cbLigh.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLigh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLigh.Font = null;
			this.cbLigh.Name = "cbLigh";
			this.cbLigh.UseVisualStyleBackColor = true;
			// 
			// cbRegn
			// 
			this.cbRegn.AccessibleDescription = null;
			this.cbRegn.AccessibleName = null;
			resources.ApplyResources(this.cbRegn, "cbRegn");
			this.cbRegn.BackgroundImage = null;
			this.cbRegn.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateRegn;
			this.cbRegn.CheckState = CheckState.Checked;
			this.cbRegn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateRegn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbRegn.Font = null;
			this.cbRegn.Name = "cbRegn";
			this.cbRegn.UseVisualStyleBackColor = true;
			// 
			// cbRoad
			// 
			this.cbRoad.AccessibleDescription = null;
			this.cbRoad.AccessibleName = null;
			resources.ApplyResources(this.cbRoad, "cbRoad");
			this.cbRoad.BackgroundImage = null;
			this.cbRoad.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateRoad;
			this.cbRoad.CheckState = CheckState.Checked;
			this.cbRoad.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateRoad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbRoad.Font = null;
			this.cbRoad.Name = "cbRoad";
			this.cbRoad.UseVisualStyleBackColor = true;
			// 
			// cbSbsp
			// 
			this.cbSbsp.AccessibleDescription = null;
			this.cbSbsp.AccessibleName = null;
			resources.ApplyResources(this.cbSbsp, "cbSbsp");
			this.cbSbsp.BackgroundImage = null;
			this.cbSbsp.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSbsp;
			this.cbSbsp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSbsp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSbsp.Font = null;
			this.cbSbsp.Name = "cbSbsp";
			this.cbSbsp.UseVisualStyleBackColor = true;
			// 
			// cbAlch
			// 
			this.cbAlch.AccessibleDescription = null;
			this.cbAlch.AccessibleName = null;
			resources.ApplyResources(this.cbAlch, "cbAlch");
			this.cbAlch.BackgroundImage = null;
			this.cbAlch.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAlch;
			this.cbAlch.CheckState = CheckState.Checked;
			this.cbAlch.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAlch", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAlch.Font = null;
			this.cbAlch.Name = "cbAlch";
			this.cbAlch.UseVisualStyleBackColor = true;
			// 
			// cbCsty
			// 
			this.cbCsty.AccessibleDescription = null;
			this.cbCsty.AccessibleName = null;
			resources.ApplyResources(this.cbCsty, "cbCsty");
			this.cbCsty.BackgroundImage = null;
			this.cbCsty.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateCsty;
			this.cbCsty.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateCsty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbCsty.Font = null;
			this.cbCsty.Name = "cbCsty";
			this.cbCsty.UseVisualStyleBackColor = true;
			// 
			// cbDial
			// 
			this.cbDial.AccessibleDescription = null;
			this.cbDial.AccessibleName = null;
			resources.ApplyResources(this.cbDial, "cbDial");
			this.cbDial.BackgroundImage = null;
			this.cbDial.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateDial;
			this.cbDial.CheckState = CheckState.Checked;
			this.cbDial.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateDial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbDial.Font = null;
			this.cbDial.Name = "cbDial";
			this.cbDial.UseVisualStyleBackColor = true;
			// 
			// cbDoor
			// 
			this.cbDoor.AccessibleDescription = null;
			this.cbDoor.AccessibleName = null;
			resources.ApplyResources(this.cbDoor, "cbDoor");
			this.cbDoor.BackgroundImage = null;
			this.cbDoor.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateDoor;
			this.cbDoor.CheckState = CheckState.Checked;
			this.cbDoor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateDoor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbDoor.Font = null;
			this.cbDoor.Name = "cbDoor";
			this.cbDoor.UseVisualStyleBackColor = true;
			// 
			// cbEfsh
			// 
			this.cbEfsh.AccessibleDescription = null;
			this.cbEfsh.AccessibleName = null;
			resources.ApplyResources(this.cbEfsh, "cbEfsh");
			this.cbEfsh.BackgroundImage = null;
			this.cbEfsh.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateEfsh;
			this.cbEfsh.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateEfsh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbEfsh.Font = null;
			this.cbEfsh.Name = "cbEfsh";
			this.cbEfsh.UseVisualStyleBackColor = true;
			// 
			// cbLscr
			// 
			this.cbLscr.AccessibleDescription = null;
			this.cbLscr.AccessibleName = null;
			resources.ApplyResources(this.cbLscr, "cbLscr");
			this.cbLscr.BackgroundImage = null;
			this.cbLscr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLscr;
			this.cbLscr.CheckState = CheckState.Checked;
			this.cbLscr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLscr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLscr.Font = null;
			this.cbLscr.Name = "cbLscr";
			this.cbLscr.UseVisualStyleBackColor = true;
			// 
			// cbScpt
			// 
			this.cbScpt.AccessibleDescription = null;
			this.cbScpt.AccessibleName = null;
			resources.ApplyResources(this.cbScpt, "cbScpt");
			this.cbScpt.BackgroundImage = null;
			this.cbScpt.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateScpt;
			this.cbScpt.CheckState = CheckState.Checked;
			this.cbScpt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateScpt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbScpt.Font = null;
			this.cbScpt.Name = "cbScpt";
			this.cbScpt.UseVisualStyleBackColor = true;
			// 
			// cbAmmo
			// 
			this.cbAmmo.AccessibleDescription = null;
			this.cbAmmo.AccessibleName = null;
			resources.ApplyResources(this.cbAmmo, "cbAmmo");
			this.cbAmmo.BackgroundImage = null;
			this.cbAmmo.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAmmo;
			this.cbAmmo.CheckState = CheckState.Checked;
			this.cbAmmo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAmmo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAmmo.Font = null;
			this.cbAmmo.Name = "cbAmmo";
			this.cbAmmo.UseVisualStyleBackColor = true;
			// 
			// cbEnch
			// 
			this.cbEnch.AccessibleDescription = null;
			this.cbEnch.AccessibleName = null;
			resources.ApplyResources(this.cbEnch, "cbEnch");
			this.cbEnch.BackgroundImage = null;
			this.cbEnch.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateEnch;
			this.cbEnch.CheckState = CheckState.Checked;
			this.cbEnch.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateEnch", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbEnch.Font = null;
			this.cbEnch.Name = "cbEnch";
			this.cbEnch.UseVisualStyleBackColor = true;
			// 
			// cbLtex
			// 
			this.cbLtex.AccessibleDescription = null;
			this.cbLtex.AccessibleName = null;
			resources.ApplyResources(this.cbLtex, "cbLtex");
			this.cbLtex.BackgroundImage = null;
			this.cbLtex.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLtex;
			this.cbLtex.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLtex", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLtex.Font = null;
			this.cbLtex.Name = "cbLtex";
			this.cbLtex.UseVisualStyleBackColor = true;
			// 
			// cbSgst
			// 
			this.cbSgst.AccessibleDescription = null;
			this.cbSgst.AccessibleName = null;
			resources.ApplyResources(this.cbSgst, "cbSgst");
			this.cbSgst.BackgroundImage = null;
			this.cbSgst.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSgst;
			this.cbSgst.CheckState = CheckState.Checked;
			this.cbSgst.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSgst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSgst.Font = null;
			this.cbSgst.Name = "cbSgst";
			this.cbSgst.UseVisualStyleBackColor = true;
			// 
			// cbAnio
			// 
			this.cbAnio.AccessibleDescription = null;
			this.cbAnio.AccessibleName = null;
			resources.ApplyResources(this.cbAnio, "cbAnio");
			this.cbAnio.BackgroundImage = null;
			this.cbAnio.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAnio;
			this.cbAnio.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAnio", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAnio.Font = null;
			this.cbAnio.Name = "cbAnio";
			this.cbAnio.UseVisualStyleBackColor = true;
			// 
			// cbEyes
			// 
			this.cbEyes.AccessibleDescription = null;
			this.cbEyes.AccessibleName = null;
			resources.ApplyResources(this.cbEyes, "cbEyes");
			this.cbEyes.BackgroundImage = null;
			this.cbEyes.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateEyes;
			this.cbEyes.CheckState = CheckState.Checked;
			this.cbEyes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateEyes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbEyes.Font = null;
			this.cbEyes.Name = "cbEyes";
			this.cbEyes.UseVisualStyleBackColor = true;
			// 
			// cbLvlc
			// 
			this.cbLvlc.AccessibleDescription = null;
			this.cbLvlc.AccessibleName = null;
			resources.ApplyResources(this.cbLvlc, "cbLvlc");
			this.cbLvlc.BackgroundImage = null;
			this.cbLvlc.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLvlc;
			this.cbLvlc.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLvlc", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLvlc.Font = null;
			this.cbLvlc.Name = "cbLvlc";
			this.cbLvlc.UseVisualStyleBackColor = true;
			// 
			// cbSkil
			// 
			this.cbSkil.AccessibleDescription = null;
			this.cbSkil.AccessibleName = null;
			resources.ApplyResources(this.cbSkil, "cbSkil");
			this.cbSkil.BackgroundImage = null;
			this.cbSkil.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSkil;
			this.cbSkil.CheckState = CheckState.Checked;
			this.cbSkil.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSkil", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSkil.Font = null;
			this.cbSkil.Name = "cbSkil";
			this.cbSkil.UseVisualStyleBackColor = true;
			// 
			// cbAppa
			// 
			this.cbAppa.AccessibleDescription = null;
			this.cbAppa.AccessibleName = null;
			resources.ApplyResources(this.cbAppa, "cbAppa");
			this.cbAppa.BackgroundImage = null;
			this.cbAppa.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateAppa;
			this.cbAppa.CheckState = CheckState.Checked;
			this.cbAppa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateAppa", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAppa.Font = null;
			this.cbAppa.Name = "cbAppa";
			this.cbAppa.UseVisualStyleBackColor = true;
			// 
			// cbFact
			// 
			this.cbFact.AccessibleDescription = null;
			this.cbFact.AccessibleName = null;
			resources.ApplyResources(this.cbFact, "cbFact");
			this.cbFact.BackgroundImage = null;
			this.cbFact.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateFact;
			this.cbFact.CheckState = CheckState.Checked;
			this.cbFact.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateFact", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbFact.Font = null;
			this.cbFact.Name = "cbFact";
			this.cbFact.UseVisualStyleBackColor = true;
			// 
			// cbLvli
			// 
			this.cbLvli.AccessibleDescription = null;
			this.cbLvli.AccessibleName = null;
			resources.ApplyResources(this.cbLvli, "cbLvli");
			this.cbLvli.BackgroundImage = null;
			this.cbLvli.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLvli;
			this.cbLvli.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLvli", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLvli.Font = null;
			this.cbLvli.Name = "cbLvli";
			this.cbLvli.UseVisualStyleBackColor = true;
			// 
			// cbSlgm
			// 
			this.cbSlgm.AccessibleDescription = null;
			this.cbSlgm.AccessibleName = null;
			resources.ApplyResources(this.cbSlgm, "cbSlgm");
			this.cbSlgm.BackgroundImage = null;
			this.cbSlgm.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSlgm;
			this.cbSlgm.CheckState = CheckState.Checked;
			this.cbSlgm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSlgm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSlgm.Font = null;
			this.cbSlgm.Name = "cbSlgm";
			this.cbSlgm.UseVisualStyleBackColor = true;
			// 
			// cbArmo
			// 
			this.cbArmo.AccessibleDescription = null;
			this.cbArmo.AccessibleName = null;
			resources.ApplyResources(this.cbArmo, "cbArmo");
			this.cbArmo.BackgroundImage = null;
			this.cbArmo.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateArmo;
			this.cbArmo.CheckState = CheckState.Checked;
			this.cbArmo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateArmo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbArmo.Font = null;
			this.cbArmo.Name = "cbArmo";
			this.cbArmo.UseVisualStyleBackColor = true;
			// 
			// cbFlor
			// 
			this.cbFlor.AccessibleDescription = null;
			this.cbFlor.AccessibleName = null;
			resources.ApplyResources(this.cbFlor, "cbFlor");
			this.cbFlor.BackgroundImage = null;
			this.cbFlor.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateFlor;
			this.cbFlor.CheckState = CheckState.Checked;
			this.cbFlor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateFlor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbFlor.Font = null;
			this.cbFlor.Name = "cbFlor";
			this.cbFlor.UseVisualStyleBackColor = true;
			// 
			// cbLvsp
			// 
			this.cbLvsp.AccessibleDescription = null;
			this.cbLvsp.AccessibleName = null;
			resources.ApplyResources(this.cbLvsp, "cbLvsp");
			this.cbLvsp.BackgroundImage = null;
			this.cbLvsp.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateLvsp;
			this.cbLvsp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateLvsp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbLvsp.Font = null;
			this.cbLvsp.Name = "cbLvsp";
			this.cbLvsp.UseVisualStyleBackColor = true;
			// 
			// cbSoun
			// 
			this.cbSoun.AccessibleDescription = null;
			this.cbSoun.AccessibleName = null;
			resources.ApplyResources(this.cbSoun, "cbSoun");
			this.cbSoun.BackgroundImage = null;
			this.cbSoun.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSoun;
			this.cbSoun.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSoun", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSoun.Font = null;
			this.cbSoun.Name = "cbSoun";
			this.cbSoun.UseVisualStyleBackColor = true;
			// 
			// cbBook
			// 
			this.cbBook.AccessibleDescription = null;
			this.cbBook.AccessibleName = null;
			resources.ApplyResources(this.cbBook, "cbBook");
			this.cbBook.BackgroundImage = null;
			this.cbBook.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateBook;
			this.cbBook.CheckState = CheckState.Checked;
			this.cbBook.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateBook", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbBook.Font = null;
			this.cbBook.Name = "cbBook";
			this.cbBook.UseVisualStyleBackColor = true;
			// 
			// cbBsgn
			// 
			this.cbBsgn.AccessibleDescription = null;
			this.cbBsgn.AccessibleName = null;
			resources.ApplyResources(this.cbBsgn, "cbBsgn");
			this.cbBsgn.BackgroundImage = null;
			this.cbBsgn.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateBsgn;
			this.cbBsgn.CheckState = CheckState.Checked;
			this.cbBsgn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateBsgn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbBsgn.Font = null;
			this.cbBsgn.Name = "cbBsgn";
			this.cbBsgn.UseVisualStyleBackColor = true;
			// 
			// cbCell
			// 
			this.cbCell.AccessibleDescription = null;
			this.cbCell.AccessibleName = null;
			resources.ApplyResources(this.cbCell, "cbCell");
			this.cbCell.BackgroundImage = null;
			this.cbCell.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateCell;
			this.cbCell.CheckState = CheckState.Checked;
			this.cbCell.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateCell", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbCell.Font = null;
			this.cbCell.Name = "cbCell";
			this.cbCell.UseVisualStyleBackColor = true;
			// 
			// cbClas
			// 
			this.cbClas.AccessibleDescription = null;
			this.cbClas.AccessibleName = null;
			resources.ApplyResources(this.cbClas, "cbClas");
			this.cbClas.BackgroundImage = null;
			this.cbClas.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateClas;
			this.cbClas.CheckState = CheckState.Checked;
			this.cbClas.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateClas", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbClas.Font = null;
			this.cbClas.Name = "cbClas";
			this.cbClas.UseVisualStyleBackColor = true;
			// 
			// cbClmt
			// 
			this.cbClmt.AccessibleDescription = null;
			this.cbClmt.AccessibleName = null;
			resources.ApplyResources(this.cbClmt, "cbClmt");
			this.cbClmt.BackgroundImage = null;
			this.cbClmt.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateClmt;
			this.cbClmt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateClmt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbClmt.Font = null;
			this.cbClmt.Name = "cbClmt";
			this.cbClmt.UseVisualStyleBackColor = true;
			// 
			// cbClot
			// 
			this.cbClot.AccessibleDescription = null;
			this.cbClot.AccessibleName = null;
			resources.ApplyResources(this.cbClot, "cbClot");
			this.cbClot.BackgroundImage = null;
			this.cbClot.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateClot;
			this.cbClot.CheckState = CheckState.Checked;
			this.cbClot.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateClot", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbClot.Font = null;
			this.cbClot.Name = "cbClot";
			this.cbClot.UseVisualStyleBackColor = true;
			// 
			// cbCont
			// 
			this.cbCont.AccessibleDescription = null;
			this.cbCont.AccessibleName = null;
			resources.ApplyResources(this.cbCont, "cbCont");
			this.cbCont.BackgroundImage = null;
			this.cbCont.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateCont;
			this.cbCont.CheckState = CheckState.Checked;
			this.cbCont.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateCont", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbCont.Font = null;
			this.cbCont.Name = "cbCont";
			this.cbCont.UseVisualStyleBackColor = true;
			// 
			// cbCrea
			// 
			this.cbCrea.AccessibleDescription = null;
			this.cbCrea.AccessibleName = null;
			resources.ApplyResources(this.cbCrea, "cbCrea");
			this.cbCrea.BackgroundImage = null;
			this.cbCrea.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateCrea;
			this.cbCrea.CheckState = CheckState.Checked;
			this.cbCrea.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateCrea", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbCrea.Font = null;
			this.cbCrea.Name = "cbCrea";
			this.cbCrea.UseVisualStyleBackColor = true;
			// 
			// cbFurn
			// 
			this.cbFurn.AccessibleDescription = null;
			this.cbFurn.AccessibleName = null;
			resources.ApplyResources(this.cbFurn, "cbFurn");
			this.cbFurn.BackgroundImage = null;
			this.cbFurn.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateFurn;
			this.cbFurn.CheckState = CheckState.Checked;
			this.cbFurn.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateFurn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbFurn.Font = null;
			this.cbFurn.Name = "cbFurn";
			this.cbFurn.UseVisualStyleBackColor = true;
			// 
			// cbGlob
			// 
			this.cbGlob.AccessibleDescription = null;
			this.cbGlob.AccessibleName = null;
			resources.ApplyResources(this.cbGlob, "cbGlob");
			this.cbGlob.BackgroundImage = null;
			this.cbGlob.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateGlob;
			this.cbGlob.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateGlob", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbGlob.Font = null;
			this.cbGlob.Name = "cbGlob";
			this.cbGlob.UseVisualStyleBackColor = true;
			// 
			// cbGmst
			// 
			this.cbGmst.AccessibleDescription = null;
			this.cbGmst.AccessibleName = null;
			resources.ApplyResources(this.cbGmst, "cbGmst");
			this.cbGmst.BackgroundImage = null;
			this.cbGmst.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateGmst;
			this.cbGmst.CheckState = CheckState.Checked;
			this.cbGmst.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateGmst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbGmst.Font = null;
			this.cbGmst.Name = "cbGmst";
			this.cbGmst.UseVisualStyleBackColor = true;
			// 
			// cbGras
			// 
			this.cbGras.AccessibleDescription = null;
			this.cbGras.AccessibleName = null;
			resources.ApplyResources(this.cbGras, "cbGras");
			this.cbGras.BackgroundImage = null;
			this.cbGras.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateGras;
			this.cbGras.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateGras", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbGras.Font = null;
			this.cbGras.Name = "cbGras";
			this.cbGras.UseVisualStyleBackColor = true;
			// 
			// cbHair
			// 
			this.cbHair.AccessibleDescription = null;
			this.cbHair.AccessibleName = null;
			resources.ApplyResources(this.cbHair, "cbHair");
			this.cbHair.BackgroundImage = null;
			this.cbHair.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateHair;
			this.cbHair.CheckState = CheckState.Checked;
			this.cbHair.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateHair", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbHair.Font = null;
			this.cbHair.Name = "cbHair";
			this.cbHair.UseVisualStyleBackColor = true;
			// 
			// cbIdle
			// 
			this.cbIdle.AccessibleDescription = null;
			this.cbIdle.AccessibleName = null;
			resources.ApplyResources(this.cbIdle, "cbIdle");
			this.cbIdle.BackgroundImage = null;
			this.cbIdle.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateIdle;
			this.cbIdle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateIdle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbIdle.Font = null;
			this.cbIdle.Name = "cbIdle";
			this.cbIdle.UseVisualStyleBackColor = true;
			// 
			// cbInfo
			// 
			this.cbInfo.AccessibleDescription = null;
			this.cbInfo.AccessibleName = null;
			resources.ApplyResources(this.cbInfo, "cbInfo");
			this.cbInfo.BackgroundImage = null;
			this.cbInfo.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateInfo;
			this.cbInfo.CheckState = CheckState.Checked;
			this.cbInfo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateInfo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbInfo.Font = null;
			this.cbInfo.Name = "cbInfo";
			this.cbInfo.UseVisualStyleBackColor = true;
			// 
			// cbIngr
			// 
			this.cbIngr.AccessibleDescription = null;
			this.cbIngr.AccessibleName = null;
			resources.ApplyResources(this.cbIngr, "cbIngr");
			this.cbIngr.BackgroundImage = null;
			this.cbIngr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateIngr;
			this.cbIngr.CheckState = CheckState.Checked;
			this.cbIngr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateIngr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbIngr.Font = null;
			this.cbIngr.Name = "cbIngr";
			this.cbIngr.UseVisualStyleBackColor = true;
			// 
			// cbMgef
			// 
			this.cbMgef.AccessibleDescription = null;
			this.cbMgef.AccessibleName = null;
			resources.ApplyResources(this.cbMgef, "cbMgef");
			this.cbMgef.BackgroundImage = null;
			this.cbMgef.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateMgef;
			this.cbMgef.CheckState = CheckState.Checked;
			this.cbMgef.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateMgef", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMgef.Font = null;
			this.cbMgef.Name = "cbMgef";
			this.cbMgef.UseVisualStyleBackColor = true;
			// 
			// cbMisc
			// 
			this.cbMisc.AccessibleDescription = null;
			this.cbMisc.AccessibleName = null;
			resources.ApplyResources(this.cbMisc, "cbMisc");
			this.cbMisc.BackgroundImage = null;
			this.cbMisc.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateMisc;
			this.cbMisc.CheckState = CheckState.Checked;
			this.cbMisc.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateMisc", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMisc.Font = null;
			this.cbMisc.Name = "cbMisc";
			this.cbMisc.UseVisualStyleBackColor = true;
			// 
			// cbNpc_
			// 
			this.cbNpc_.AccessibleDescription = null;
			this.cbNpc_.AccessibleName = null;
			resources.ApplyResources(this.cbNpc_, "cbNpc_");
			this.cbNpc_.BackgroundImage = null;
			this.cbNpc_.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateNpc_;
			this.cbNpc_.CheckState = CheckState.Checked;
			this.cbNpc_.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateNpc_", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbNpc_.Font = null;
			this.cbNpc_.Name = "cbNpc_";
			this.cbNpc_.UseVisualStyleBackColor = true;
			// 
			// cbPack
			// 
			this.cbPack.AccessibleDescription = null;
			this.cbPack.AccessibleName = null;
			resources.ApplyResources(this.cbPack, "cbPack");
			this.cbPack.BackgroundImage = null;
			this.cbPack.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslatePack;
			this.cbPack.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslatePack", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbPack.Font = null;
			this.cbPack.Name = "cbPack";
			this.cbPack.UseVisualStyleBackColor = true;
			// 
			// cbPgrd
			// 
			this.cbPgrd.AccessibleDescription = null;
			this.cbPgrd.AccessibleName = null;
			resources.ApplyResources(this.cbPgrd, "cbPgrd");
			this.cbPgrd.BackgroundImage = null;
			this.cbPgrd.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslatePgrd;
			this.cbPgrd.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslatePgrd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbPgrd.Font = null;
			this.cbPgrd.Name = "cbPgrd";
			this.cbPgrd.UseVisualStyleBackColor = true;
			// 
			// cbQust
			// 
			this.cbQust.AccessibleDescription = null;
			this.cbQust.AccessibleName = null;
			resources.ApplyResources(this.cbQust, "cbQust");
			this.cbQust.BackgroundImage = null;
			this.cbQust.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateQust;
			this.cbQust.CheckState = CheckState.Checked;
			this.cbQust.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateQust", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbQust.Font = null;
			this.cbQust.Name = "cbQust";
			this.cbQust.UseVisualStyleBackColor = true;
			// 
			// cbRace
			// 
			this.cbRace.AccessibleDescription = null;
			this.cbRace.AccessibleName = null;
			resources.ApplyResources(this.cbRace, "cbRace");
			this.cbRace.BackgroundImage = null;
			this.cbRace.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateRace;
			this.cbRace.CheckState = CheckState.Checked;
			this.cbRace.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateRace", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbRace.Font = null;
			this.cbRace.Name = "cbRace";
			this.cbRace.UseVisualStyleBackColor = true;
			// 
			// cbRefr
			// 
			this.cbRefr.AccessibleDescription = null;
			this.cbRefr.AccessibleName = null;
			resources.ApplyResources(this.cbRefr, "cbRefr");
			this.cbRefr.BackgroundImage = null;
			this.cbRefr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateRefr;
			this.cbRefr.CheckState = CheckState.Checked;
			this.cbRefr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateRefr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbRefr.Font = null;
			this.cbRefr.Name = "cbRefr";
			this.cbRefr.UseVisualStyleBackColor = true;
			// 
			// cbSpel
			// 
			this.cbSpel.AccessibleDescription = null;
			this.cbSpel.AccessibleName = null;
			resources.ApplyResources(this.cbSpel, "cbSpel");
			this.cbSpel.BackgroundImage = null;
			this.cbSpel.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateSpel;
			this.cbSpel.CheckState = CheckState.Checked;
			this.cbSpel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateSpel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbSpel.Font = null;
			this.cbSpel.Name = "cbSpel";
			this.cbSpel.UseVisualStyleBackColor = true;
			// 
			// cbStat
			// 
			this.cbStat.AccessibleDescription = null;
			this.cbStat.AccessibleName = null;
			resources.ApplyResources(this.cbStat, "cbStat");
			this.cbStat.BackgroundImage = null;
			this.cbStat.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateStat;
			this.cbStat.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateStat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbStat.Font = null;
			this.cbStat.Name = "cbStat";
			this.cbStat.UseVisualStyleBackColor = true;
			// 
			// cbTes4
			// 
			this.cbTes4.AccessibleDescription = null;
			this.cbTes4.AccessibleName = null;
			resources.ApplyResources(this.cbTes4, "cbTes4");
			this.cbTes4.BackgroundImage = null;
			this.cbTes4.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateTes4;
			this.cbTes4.CheckState = CheckState.Checked;
			this.cbTes4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateTes4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTes4.Font = null;
			this.cbTes4.Name = "cbTes4";
			this.cbTes4.UseVisualStyleBackColor = true;
			// 
			// cbTree
			// 
			this.cbTree.AccessibleDescription = null;
			this.cbTree.AccessibleName = null;
			resources.ApplyResources(this.cbTree, "cbTree");
			this.cbTree.BackgroundImage = null;
			this.cbTree.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateTree;
			this.cbTree.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateTree", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTree.Font = null;
			this.cbTree.Name = "cbTree";
			this.cbTree.UseVisualStyleBackColor = true;
			// 
			// cbWatr
			// 
			this.cbWatr.AccessibleDescription = null;
			this.cbWatr.AccessibleName = null;
			resources.ApplyResources(this.cbWatr, "cbWatr");
			this.cbWatr.BackgroundImage = null;
			this.cbWatr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateWatr;
			this.cbWatr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateWatr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbWatr.Font = null;
			this.cbWatr.Name = "cbWatr";
			this.cbWatr.UseVisualStyleBackColor = true;
			// 
			// cbWeap
			// 
			this.cbWeap.AccessibleDescription = null;
			this.cbWeap.AccessibleName = null;
			resources.ApplyResources(this.cbWeap, "cbWeap");
			this.cbWeap.BackgroundImage = null;
			this.cbWeap.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateWeap;
			this.cbWeap.CheckState = CheckState.Checked;
			this.cbWeap.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateWeap", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbWeap.Font = null;
			this.cbWeap.Name = "cbWeap";
			this.cbWeap.UseVisualStyleBackColor = true;
			// 
			// cbWrld
			// 
			this.cbWrld.AccessibleDescription = null;
			this.cbWrld.AccessibleName = null;
			resources.ApplyResources(this.cbWrld, "cbWrld");
			this.cbWrld.BackgroundImage = null;
			this.cbWrld.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateWrld;
			this.cbWrld.CheckState = CheckState.Checked;
			this.cbWrld.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateWrld", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbWrld.Font = null;
			this.cbWrld.Name = "cbWrld";
			this.cbWrld.UseVisualStyleBackColor = true;
			// 
			// cbWthr
			// 
			this.cbWthr.AccessibleDescription = null;
			this.cbWthr.AccessibleName = null;
			resources.ApplyResources(this.cbWthr, "cbWthr");
			this.cbWthr.BackgroundImage = null;
			this.cbWthr.Checked = global::TES_4_Translator.Properties.Settings.Default.TranslateWthr;
			this.cbWthr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "TranslateWthr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbWthr.Font = null;
			this.cbWthr.Name = "cbWthr";
			this.cbWthr.UseVisualStyleBackColor = true;
			// 
			// tlpAutoTranslate
			// 
			this.tlpAutoTranslate.AccessibleDescription = null;
			this.tlpAutoTranslate.AccessibleName = null;
			resources.ApplyResources(this.tlpAutoTranslate, "tlpAutoTranslate");
			this.tlpAutoTranslate.BackgroundImage = null;
			this.tlpAutoTranslate.Controls.Add(this.cbAutoTranslate, 0, 0);
			this.tlpAutoTranslate.Controls.Add(this.cbProposeOnly, 1, 0);
			this.tlpAutoTranslate.Font = null;
			this.tlpAutoTranslate.Name = "tlpAutoTranslate";
			// 
			// cbAutoTranslate
			// 
			this.cbAutoTranslate.AccessibleDescription = null;
			this.cbAutoTranslate.AccessibleName = null;
			resources.ApplyResources(this.cbAutoTranslate, "cbAutoTranslate");
			this.cbAutoTranslate.BackgroundImage = null;
			this.cbAutoTranslate.Checked = global::TES_4_Translator.Properties.Settings.Default.AutoTranslate;
			this.cbAutoTranslate.CheckState = CheckState.Checked;
			this.cbAutoTranslate.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "AutoTranslate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAutoTranslate.Font = null;
			this.cbAutoTranslate.Name = "cbAutoTranslate";
			this.cbAutoTranslate.UseVisualStyleBackColor = true;
			// 
			// cbProposeOnly
			// 
			this.cbProposeOnly.AccessibleDescription = null;
			this.cbProposeOnly.AccessibleName = null;
			resources.ApplyResources(this.cbProposeOnly, "cbProposeOnly");
			this.cbProposeOnly.BackgroundImage = null;
			this.cbProposeOnly.Checked = global::TES_4_Translator.Properties.Settings.Default.AutoTranslateProposeOnly;
			this.cbProposeOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "AutoTranslateProposeOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbProposeOnly.Font = null;
			this.cbProposeOnly.Name = "cbProposeOnly";
			this.cbProposeOnly.UseVisualStyleBackColor = true;
			// 
			// tabPageGui
			// 
			this.tabPageGui.AccessibleDescription = null;
			this.tabPageGui.AccessibleName = null;
			resources.ApplyResources(this.tabPageGui, "tabPageGui");
			this.tabPageGui.BackgroundImage = null;
			this.tabPageGui.Controls.Add(this.tlpOptionsGui);
			this.tabPageGui.Font = null;
			this.tabPageGui.Name = "tabPageGui";
			this.tabPageGui.UseVisualStyleBackColor = true;
			// 
			// tlpOptionsGui
			// 
			this.tlpOptionsGui.AccessibleDescription = null;
			this.tlpOptionsGui.AccessibleName = null;
			resources.ApplyResources(this.tlpOptionsGui, "tlpOptionsGui");
			this.tlpOptionsGui.BackgroundImage = null;
			this.tlpOptionsGui.Controls.Add(this.label1, 0, 0);
			this.tlpOptionsGui.Controls.Add(this.nudMaxLength, 1, 0);
			this.tlpOptionsGui.Controls.Add(this.pnColorPartialTranslated, 1, 7);
			this.tlpOptionsGui.Controls.Add(this.label3, 0, 6);
			this.tlpOptionsGui.Controls.Add(this.pnOptionsColorTranslated, 1, 6);
			this.tlpOptionsGui.Controls.Add(this.label2, 0, 5);
			this.tlpOptionsGui.Controls.Add(this.pnOptionsColorNotTranslated, 1, 5);
			this.tlpOptionsGui.Controls.Add(this.nudMaxLengthDial, 1, 1);
			this.tlpOptionsGui.Controls.Add(this.label6, 0, 1);
			this.tlpOptionsGui.Controls.Add(this.label4, 0, 9);
			this.tlpOptionsGui.Controls.Add(this.cbAutoLoadProjekt, 1, 9);
			this.tlpOptionsGui.Controls.Add(this.label5, 0, 7);
			this.tlpOptionsGui.Controls.Add(this.label7, 0, 2);
			this.tlpOptionsGui.Controls.Add(this.nudMaxLengthInfo, 1, 2);
			this.tlpOptionsGui.Controls.Add(this.label9, 0, 3);
			this.tlpOptionsGui.Controls.Add(this.nudMaxLengthQustStage, 1, 3);
			this.tlpOptionsGui.Font = null;
			this.tlpOptionsGui.Name = "tlpOptionsGui";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// nudMaxLength
			// 
			this.nudMaxLength.AccessibleDescription = null;
			this.nudMaxLength.AccessibleName = null;
			resources.ApplyResources(this.nudMaxLength, "nudMaxLength");
			this.nudMaxLength.Font = null;
			this.nudMaxLength.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.nudMaxLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxLength.Name = "nudMaxLength";
			this.nudMaxLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// pnColorPartialTranslated
			// 
			this.pnColorPartialTranslated.AccessibleDescription = null;
			this.pnColorPartialTranslated.AccessibleName = null;
			resources.ApplyResources(this.pnColorPartialTranslated, "pnColorPartialTranslated");
			this.pnColorPartialTranslated.BackgroundImage = null;
			this.pnColorPartialTranslated.Controls.Add(this.btnColorPartialTranslated);
			this.pnColorPartialTranslated.Controls.Add(this.pbColorPartialTranslated);
			this.pnColorPartialTranslated.Font = null;
			this.pnColorPartialTranslated.Name = "pnColorPartialTranslated";
			// 
			// btnColorPartialTranslated
			// 
			this.btnColorPartialTranslated.AccessibleDescription = null;
			this.btnColorPartialTranslated.AccessibleName = null;
			resources.ApplyResources(this.btnColorPartialTranslated, "btnColorPartialTranslated");
			this.btnColorPartialTranslated.BackgroundImage = null;
			this.btnColorPartialTranslated.Font = null;
			this.btnColorPartialTranslated.Name = "btnColorPartialTranslated";
			this.btnColorPartialTranslated.UseVisualStyleBackColor = true;
			this.btnColorPartialTranslated.Click += new System.EventHandler(this.openColorDialog);
			// 
			// pbColorPartialTranslated
			// 
			this.pbColorPartialTranslated.AccessibleDescription = null;
			this.pbColorPartialTranslated.AccessibleName = null;
			resources.ApplyResources(this.pbColorPartialTranslated, "pbColorPartialTranslated");
			this.pbColorPartialTranslated.BackgroundImage = null;
			this.pbColorPartialTranslated.BorderStyle = BorderStyle.FixedSingle;
			this.pbColorPartialTranslated.Font = null;
			this.pbColorPartialTranslated.ImageLocation = null;
			this.pbColorPartialTranslated.Name = "pbColorPartialTranslated";
			this.pbColorPartialTranslated.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// pnOptionsColorTranslated
			// 
			this.pnOptionsColorTranslated.AccessibleDescription = null;
			this.pnOptionsColorTranslated.AccessibleName = null;
			resources.ApplyResources(this.pnOptionsColorTranslated, "pnOptionsColorTranslated");
			this.pnOptionsColorTranslated.BackgroundImage = null;
			this.pnOptionsColorTranslated.Controls.Add(this.btnColorTranslated);
			this.pnOptionsColorTranslated.Controls.Add(this.pbColorTranslated);
			this.pnOptionsColorTranslated.Font = null;
			this.pnOptionsColorTranslated.Name = "pnOptionsColorTranslated";
			// 
			// btnColorTranslated
			// 
			this.btnColorTranslated.AccessibleDescription = null;
			this.btnColorTranslated.AccessibleName = null;
			resources.ApplyResources(this.btnColorTranslated, "btnColorTranslated");
			this.btnColorTranslated.BackgroundImage = null;
			this.btnColorTranslated.Font = null;
			this.btnColorTranslated.Name = "btnColorTranslated";
			this.btnColorTranslated.UseVisualStyleBackColor = true;
			this.btnColorTranslated.Click += new System.EventHandler(this.openColorDialog);
			// 
			// pbColorTranslated
			// 
			this.pbColorTranslated.AccessibleDescription = null;
			this.pbColorTranslated.AccessibleName = null;
			resources.ApplyResources(this.pbColorTranslated, "pbColorTranslated");
			this.pbColorTranslated.BackgroundImage = null;
			this.pbColorTranslated.BorderStyle = BorderStyle.FixedSingle;
			this.pbColorTranslated.Font = null;
			this.pbColorTranslated.ImageLocation = null;
			this.pbColorTranslated.Name = "pbColorTranslated";
			this.pbColorTranslated.TabStop = false;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// pnOptionsColorNotTranslated
			// 
			this.pnOptionsColorNotTranslated.AccessibleDescription = null;
			this.pnOptionsColorNotTranslated.AccessibleName = null;
			resources.ApplyResources(this.pnOptionsColorNotTranslated, "pnOptionsColorNotTranslated");
			this.pnOptionsColorNotTranslated.BackgroundImage = null;
			this.pnOptionsColorNotTranslated.Controls.Add(this.btnColorNotTranslated);
			this.pnOptionsColorNotTranslated.Controls.Add(this.pbColorNotTranslated);
			this.pnOptionsColorNotTranslated.Font = null;
			this.pnOptionsColorNotTranslated.Name = "pnOptionsColorNotTranslated";
			// 
			// btnColorNotTranslated
			// 
			this.btnColorNotTranslated.AccessibleDescription = null;
			this.btnColorNotTranslated.AccessibleName = null;
			resources.ApplyResources(this.btnColorNotTranslated, "btnColorNotTranslated");
			this.btnColorNotTranslated.BackgroundImage = null;
			this.btnColorNotTranslated.Font = null;
			this.btnColorNotTranslated.Name = "btnColorNotTranslated";
			this.btnColorNotTranslated.UseVisualStyleBackColor = true;
			this.btnColorNotTranslated.Click += new System.EventHandler(this.openColorDialog);
			// 
			// pbColorNotTranslated
			// 
			this.pbColorNotTranslated.AccessibleDescription = null;
			this.pbColorNotTranslated.AccessibleName = null;
			resources.ApplyResources(this.pbColorNotTranslated, "pbColorNotTranslated");
			this.pbColorNotTranslated.BackgroundImage = null;
			this.pbColorNotTranslated.BorderStyle = BorderStyle.FixedSingle;
			this.pbColorNotTranslated.Font = null;
			this.pbColorNotTranslated.ImageLocation = null;
			this.pbColorNotTranslated.Name = "pbColorNotTranslated";
			this.pbColorNotTranslated.TabStop = false;
			// 
			// nudMaxLengthDial
			// 
			this.nudMaxLengthDial.AccessibleDescription = null;
			this.nudMaxLengthDial.AccessibleName = null;
			resources.ApplyResources(this.nudMaxLengthDial, "nudMaxLengthDial");
			this.nudMaxLengthDial.Font = null;
			this.nudMaxLengthDial.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
			this.nudMaxLengthDial.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxLengthDial.Name = "nudMaxLengthDial";
			this.nudMaxLengthDial.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// cbAutoLoadProjekt
			// 
			this.cbAutoLoadProjekt.AccessibleDescription = null;
			this.cbAutoLoadProjekt.AccessibleName = null;
			resources.ApplyResources(this.cbAutoLoadProjekt, "cbAutoLoadProjekt");
			this.cbAutoLoadProjekt.BackgroundImage = null;
			this.cbAutoLoadProjekt.Checked = global::TES_4_Translator.Properties.Settings.Default.AutoLoadProject;
			this.cbAutoLoadProjekt.CheckState = CheckState.Checked;
			this.cbAutoLoadProjekt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "AutoLoadProject", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbAutoLoadProjekt.Font = null;
			this.cbAutoLoadProjekt.Name = "cbAutoLoadProjekt";
			this.cbAutoLoadProjekt.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Font = null;
			this.label7.Name = "label7";
			// 
			// nudMaxLengthInfo
			// 
			this.nudMaxLengthInfo.AccessibleDescription = null;
			this.nudMaxLengthInfo.AccessibleName = null;
			resources.ApplyResources(this.nudMaxLengthInfo, "nudMaxLengthInfo");
			this.nudMaxLengthInfo.Font = null;
			this.nudMaxLengthInfo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudMaxLengthInfo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxLengthInfo.Name = "nudMaxLengthInfo";
			this.nudMaxLengthInfo.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label9
			// 
			this.label9.AccessibleDescription = null;
			this.label9.AccessibleName = null;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Font = null;
			this.label9.Name = "label9";
			// 
			// nudMaxLengthQustStage
			// 
			this.nudMaxLengthQustStage.AccessibleDescription = null;
			this.nudMaxLengthQustStage.AccessibleName = null;
			resources.ApplyResources(this.nudMaxLengthQustStage, "nudMaxLengthQustStage");
			this.nudMaxLengthQustStage.Font = null;
			this.nudMaxLengthQustStage.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudMaxLengthQustStage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxLengthQustStage.Name = "nudMaxLengthQustStage";
			this.nudMaxLengthQustStage.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// tabPageDatabase
			// 
			this.tabPageDatabase.AccessibleDescription = null;
			this.tabPageDatabase.AccessibleName = null;
			resources.ApplyResources(this.tabPageDatabase, "tabPageDatabase");
			this.tabPageDatabase.BackgroundImage = null;
			this.tabPageDatabase.Controls.Add(this.tlpOptionsDatabase);
			this.tabPageDatabase.Font = null;
			this.tabPageDatabase.Name = "tabPageDatabase";
			this.tabPageDatabase.UseVisualStyleBackColor = true;
			// 
			// tlpOptionsDatabase
			// 
			this.tlpOptionsDatabase.AccessibleDescription = null;
			this.tlpOptionsDatabase.AccessibleName = null;
			resources.ApplyResources(this.tlpOptionsDatabase, "tlpOptionsDatabase");
			this.tlpOptionsDatabase.BackgroundImage = null;
			this.tlpOptionsDatabase.Controls.Add(this.label8, 0, 0);
			this.tlpOptionsDatabase.Controls.Add(this.cbFormIdAsFilter, 1, 0);
			this.tlpOptionsDatabase.Controls.Add(this.cbPluginDbProposeOnly, 1, 1);
			this.tlpOptionsDatabase.Font = null;
			this.tlpOptionsDatabase.Name = "tlpOptionsDatabase";
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Font = null;
			this.label8.Name = "label8";
			// 
			// cbFormIdAsFilter
			// 
			this.cbFormIdAsFilter.AccessibleDescription = null;
			this.cbFormIdAsFilter.AccessibleName = null;
			resources.ApplyResources(this.cbFormIdAsFilter, "cbFormIdAsFilter");
			this.cbFormIdAsFilter.BackgroundImage = null;
			this.cbFormIdAsFilter.Checked = global::TES_4_Translator.Properties.Settings.Default.FormIdAsFilter;
			this.cbFormIdAsFilter.CheckState = CheckState.Checked;
			this.cbFormIdAsFilter.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "FormIdAsFilter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbFormIdAsFilter.Font = null;
			this.cbFormIdAsFilter.Name = "cbFormIdAsFilter";
			this.cbFormIdAsFilter.UseVisualStyleBackColor = true;
			// 
			// cbPluginDbProposeOnly
			// 
			this.cbPluginDbProposeOnly.AccessibleDescription = null;
			this.cbPluginDbProposeOnly.AccessibleName = null;
			resources.ApplyResources(this.cbPluginDbProposeOnly, "cbPluginDbProposeOnly");
			this.cbPluginDbProposeOnly.BackgroundImage = null;
			this.cbPluginDbProposeOnly.Checked = global::TES_4_Translator.Properties.Settings.Default.PluginDbProposeOnly;
			this.cbPluginDbProposeOnly.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::TES_4_Translator.Properties.Settings.Default, "PluginDbProposeOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbPluginDbProposeOnly.Font = null;
			this.cbPluginDbProposeOnly.Name = "cbPluginDbProposeOnly";
			this.cbPluginDbProposeOnly.UseVisualStyleBackColor = true;
			// 
			// Options
			// 
			this.AcceptButton = this.buttonApply;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.tlpOptions);
			this.Font = null;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "Options";
			this.ShowInTaskbar = false;
			this.tlpOptions.ResumeLayout(false);
			this.tlpOptionsButtons.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.tabPageTranslation.ResumeLayout(false);
			this.tlpTranslation.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tlpTypes.ResumeLayout(false);
			this.tlpTypes.PerformLayout();
			this.tlpAutoTranslate.ResumeLayout(false);
			this.tlpAutoTranslate.PerformLayout();
			this.tabPageGui.ResumeLayout(false);
			this.tlpOptionsGui.ResumeLayout(false);
			this.tlpOptionsGui.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).EndInit();
			this.pnColorPartialTranslated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbColorPartialTranslated)).EndInit();
			this.pnOptionsColorTranslated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbColorTranslated)).EndInit();
			this.pnOptionsColorNotTranslated.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbColorNotTranslated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthDial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLengthQustStage)).EndInit();
			this.tabPageDatabase.ResumeLayout(false);
			this.tlpOptionsDatabase.ResumeLayout(false);
			this.tlpOptionsDatabase.PerformLayout();
			this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}

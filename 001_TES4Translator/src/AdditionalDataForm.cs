/*
 * A dialog for editing one translation, with the original text read-only above an editable copy.
 * The constructor fills both boxes, passes each to CommonFunctions.HighLightMessage and then
 * resets translated. After the dialog closes, callers read translated and TranslatedText. Any edit
 * or Apply sets translated to true, and Cancel sets it false; closing the window any other way
 * leaves it as the last edit set it. Search opens a find-and-replace window on the translation
 * box, and Show and Preview open HtmlPreview windows for the original and the translation.
 */
using System;
using System.Windows.Forms;

namespace TES_4_Translator {
    public class AdditionalDataForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpAdditionalData;
        private System.Windows.Forms.Panel panelWorkAreaBasic;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasic;
        private System.Windows.Forms.TableLayoutPanel tlpOptionsButtons;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RichTextBox rtbOriginalText;
        private System.Windows.Forms.RichTextBox rtbTranslatedText;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelOriginal;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Label labelTranslation;
        private CommonFunctions cf;
        private Properties.Settings settings;
        private bool isInitialized;
        /// <summary>
        /// Callers check this after the dialog closes to decide whether to take TranslatedText.
        /// </summary>
        public bool translated;
        public string TranslatedText {
            get { return rtbTranslatedText.Text; }
        }
        public AdditionalDataForm(string Originaltext,string Translatedtext,bool isScript) {
            settings = TES_4_Translator.Properties.Settings.Default;
            cf = new CommonFunctions(settings);
            InitializeComponent();
            rtbOriginalText.Text = Originaltext;
            // With no translation yet, the user starts from a copy of the original instead of an
            // empty box.
            if (Translatedtext != "") {
                rtbTranslatedText.Text = Translatedtext;
            } else {
                rtbTranslatedText.Text = Originaltext;
            }
            // Script entries get no HTML preview, so both preview buttons are hidden.
            if (isScript) {
                buttonPreview.Visible = false;
                buttonShow.Visible = false;
            }
            // isInitialized is never assigned here, so both calls receive its default false.
            cf.HighLightMessage(rtbOriginalText,isInitialized);
            cf.HighLightMessage(rtbTranslatedText,isInitialized);
            // Filling the boxes above raised TextChanged; only the user's edits count.
            translated = false;
        }
        public void Cut() {
            rtbTranslatedText.Cut();
        }
        public void Copy() {
            rtbTranslatedText.Copy();
        }
        public void Paste() {
            rtbTranslatedText.Paste();
        }
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalDataForm));
            this.tlpAdditionalData = new System.Windows.Forms.TableLayoutPanel();
            this.tlpOptionsButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelWorkAreaBasic = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBasic = new System.Windows.Forms.TableLayoutPanel();
            this.rtbOriginalText = new System.Windows.Forms.RichTextBox();
            this.rtbTranslatedText = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelOriginal = new System.Windows.Forms.Label();
            this.buttonShow = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.labelTranslation = new System.Windows.Forms.Label();
            this.tlpAdditionalData.SuspendLayout();
            this.tlpOptionsButtons.SuspendLayout();
            this.panelWorkAreaBasic.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanelBasic.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpAdditionalData
            // 
            resources.ApplyResources(this.tlpAdditionalData, "tlpAdditionalData");
            this.tlpAdditionalData.Controls.Add(this.tlpOptionsButtons, 0, 1);
            this.tlpAdditionalData.Controls.Add(this.panelWorkAreaBasic, 0, 0);
            this.tlpAdditionalData.Name = "tlpAdditionalData";
            // 
            // tlpOptionsButtons
            // 
            resources.ApplyResources(this.tlpOptionsButtons, "tlpOptionsButtons");
            this.tlpOptionsButtons.Controls.Add(this.buttonCancel, 2, 0);
            this.tlpOptionsButtons.Controls.Add(this.buttonApply, 1, 0);
            this.tlpOptionsButtons.Controls.Add(this.btnSearch, 0, 0);
            this.tlpOptionsButtons.Name = "tlpOptionsButtons";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ImageList = this.imageList1;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "search_16.bmp");
            // 
            // panelWorkAreaBasic
            // 
            this.panelWorkAreaBasic.BackColor = System.Drawing.SystemColors.Window;
            this.panelWorkAreaBasic.Controls.Add(this.panel2);
            resources.ApplyResources(this.panelWorkAreaBasic, "panelWorkAreaBasic");
            this.panelWorkAreaBasic.Name = "panelWorkAreaBasic";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanelBasic);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanelBasic
            // 
            resources.ApplyResources(this.tableLayoutPanelBasic, "tableLayoutPanelBasic");
            this.tableLayoutPanelBasic.Controls.Add(this.rtbOriginalText, 1, 0);
            this.tableLayoutPanelBasic.Controls.Add(this.rtbTranslatedText, 1, 1);
            this.tableLayoutPanelBasic.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanelBasic.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanelBasic.Name = "tableLayoutPanelBasic";
            // 
            // rtbOriginalText
            // 
            this.rtbOriginalText.DetectUrls = false;
            resources.ApplyResources(this.rtbOriginalText, "rtbOriginalText");
            this.rtbOriginalText.Name = "rtbOriginalText";
            this.rtbOriginalText.ReadOnly = true;
            // 
            // rtbTranslatedText
            // 
            this.rtbTranslatedText.DetectUrls = false;
            resources.ApplyResources(this.rtbTranslatedText, "rtbTranslatedText");
            this.rtbTranslatedText.HideSelection = false;
            this.rtbTranslatedText.Name = "rtbTranslatedText";
            this.rtbTranslatedText.TextChanged += new System.EventHandler(this.rtbTranslatedText_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelOriginal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonShow, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelOriginal
            // 
            resources.ApplyResources(this.labelOriginal, "labelOriginal");
            this.labelOriginal.Name = "labelOriginal";
            // 
            // buttonShow
            // 
            resources.ApplyResources(this.buttonShow, "buttonShow");
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonPreview, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelTranslation, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // labelTranslation
            // 
            resources.ApplyResources(this.labelTranslation, "labelTranslation");
            this.labelTranslation.Name = "labelTranslation";
            // 
            // AdditionalDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tlpAdditionalData);
            this.Name = "AdditionalDataForm";
            this.ShowInTaskbar = false;
            this.tlpAdditionalData.ResumeLayout(false);
            this.tlpOptionsButtons.ResumeLayout(false);
            this.tlpOptionsButtons.PerformLayout();
            this.panelWorkAreaBasic.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanelBasic.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Fires for programmatic changes too, which is why the constructor clears the flag
        /// afterwards.
        /// </summary>
        private void rtbTranslatedText_TextChanged(object sender,EventArgs e) {
            translated = true;
        }
        private void btnSearch_Click(object sender,EventArgs e) {
            // The search window gets the box itself, so its replacements change the translation
            // directly and raise TextChanged. It is shown modeless with this form as owner.
            SearchAndReplaceForm frm = new SearchAndReplaceForm(rtbTranslatedText);
            frm.Show(this);
        }
        private void buttonApply_Click(object sender,EventArgs e) {
            translated = true;
            Close();
        }
        /// <summary>
        /// Escape also lands here, because the form's CancelButton is this button.
        /// </summary>
        private void buttonCancel_Click(object sender,EventArgs e) {
            translated = false;
            Close();
        }
        private void buttonPreview_Click(object sender,EventArgs e) {
            HtmlPreview frm = new HtmlPreview(rtbTranslatedText.Text);
            frm.Show(this);
        }
        private void buttonShow_Click(object sender,EventArgs e) {
            HtmlPreview frm = new HtmlPreview(rtbOriginalText.Text);
            frm.Show(this);
        }
        #endregion
    }
}

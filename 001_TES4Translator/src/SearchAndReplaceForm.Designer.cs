namespace TES_4_Translator {
    partial class SearchAndReplaceForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchAndReplaceForm));
            this.tlpSearchAndReplace = new System.Windows.Forms.TableLayoutPanel();
            this.buttonReplaceAll = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.textBoxReplace = new System.Windows.Forms.TextBox();
            this.checkBoxReplace = new System.Windows.Forms.CheckBox();
            this.checkBoxTranslatedText = new System.Windows.Forms.CheckBox();
            this.buttonReplace = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.tlpSearchAndReplace.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSearchAndReplace
            // 
            this.tlpSearchAndReplace.AccessibleDescription = null;
            this.tlpSearchAndReplace.AccessibleName = null;
            resources.ApplyResources(this.tlpSearchAndReplace, "tlpSearchAndReplace");
            this.tlpSearchAndReplace.BackgroundImage = null;
            this.tlpSearchAndReplace.Controls.Add(this.buttonReplaceAll, 1, 3);
            this.tlpSearchAndReplace.Controls.Add(this.buttonSearch, 1, 1);
            this.tlpSearchAndReplace.Controls.Add(this.label1, 0, 0);
            this.tlpSearchAndReplace.Controls.Add(this.textBoxSearch, 0, 1);
            this.tlpSearchAndReplace.Controls.Add(this.textBoxReplace, 0, 3);
            this.tlpSearchAndReplace.Controls.Add(this.checkBoxReplace, 0, 2);
            this.tlpSearchAndReplace.Controls.Add(this.checkBoxTranslatedText, 0, 4);
            this.tlpSearchAndReplace.Controls.Add(this.buttonReplace, 1, 2);
            this.tlpSearchAndReplace.Controls.Add(this.label2, 0, 5);
            this.tlpSearchAndReplace.Controls.Add(this.cmbArea, 0, 6);
            this.tlpSearchAndReplace.Font = null;
            this.tlpSearchAndReplace.Name = "tlpSearchAndReplace";
            // 
            // buttonReplaceAll
            // 
            this.buttonReplaceAll.AccessibleDescription = null;
            this.buttonReplaceAll.AccessibleName = null;
            resources.ApplyResources(this.buttonReplaceAll, "buttonReplaceAll");
            this.buttonReplaceAll.BackgroundImage = null;
            this.buttonReplaceAll.Font = null;
            this.buttonReplaceAll.Name = "buttonReplaceAll";
            this.buttonReplaceAll.UseVisualStyleBackColor = true;
            this.buttonReplaceAll.Click += new System.EventHandler(this.buttonReplaceAll_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.AccessibleDescription = null;
            this.buttonSearch.AccessibleName = null;
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.BackgroundImage = null;
            this.buttonSearch.Font = null;
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.AccessibleDescription = null;
            this.textBoxSearch.AccessibleName = null;
            resources.ApplyResources(this.textBoxSearch, "textBoxSearch");
            this.textBoxSearch.BackgroundImage = null;
            this.textBoxSearch.Font = null;
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // textBoxReplace
            // 
            this.textBoxReplace.AccessibleDescription = null;
            this.textBoxReplace.AccessibleName = null;
            resources.ApplyResources(this.textBoxReplace, "textBoxReplace");
            this.textBoxReplace.BackgroundImage = null;
            this.textBoxReplace.Font = null;
            this.textBoxReplace.Name = "textBoxReplace";
            this.textBoxReplace.TextChanged += new System.EventHandler(this.textBoxReplace_TextChanged);
            // 
            // checkBoxReplace
            // 
            this.checkBoxReplace.AccessibleDescription = null;
            this.checkBoxReplace.AccessibleName = null;
            resources.ApplyResources(this.checkBoxReplace, "checkBoxReplace");
            this.checkBoxReplace.BackgroundImage = null;
            this.checkBoxReplace.Font = null;
            this.checkBoxReplace.Name = "checkBoxReplace";
            this.checkBoxReplace.UseVisualStyleBackColor = true;
            this.checkBoxReplace.CheckedChanged += new System.EventHandler(this.checkBoxReplace_CheckedChanged);
            // 
            // checkBoxTranslatedText
            // 
            this.checkBoxTranslatedText.AccessibleDescription = null;
            this.checkBoxTranslatedText.AccessibleName = null;
            resources.ApplyResources(this.checkBoxTranslatedText, "checkBoxTranslatedText");
            this.checkBoxTranslatedText.BackgroundImage = null;
            this.checkBoxTranslatedText.Font = null;
            this.checkBoxTranslatedText.Name = "checkBoxTranslatedText";
            this.checkBoxTranslatedText.UseVisualStyleBackColor = true;
            // 
            // buttonReplace
            // 
            this.buttonReplace.AccessibleDescription = null;
            this.buttonReplace.AccessibleName = null;
            resources.ApplyResources(this.buttonReplace, "buttonReplace");
            this.buttonReplace.BackgroundImage = null;
            this.buttonReplace.Font = null;
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.UseVisualStyleBackColor = true;
            this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // cmbArea
            // 
            this.cmbArea.AccessibleDescription = null;
            this.cmbArea.AccessibleName = null;
            resources.ApplyResources(this.cmbArea, "cmbArea");
            this.cmbArea.BackgroundImage = null;
            this.cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbArea.Font = null;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Items.AddRange(new object[] {
            resources.GetString("cmbArea.Items"),
            resources.GetString("cmbArea.Items1"),
            resources.GetString("cmbArea.Items2")});
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.SelectedIndexChanged += new System.EventHandler(this.cmbArea_SelectedIndexChanged);
            // 
            // SearchAndReplaceForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tlpSearchAndReplace);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchAndReplaceForm";
            this.ShowInTaskbar = false;
            this.tlpSearchAndReplace.ResumeLayout(false);
            this.tlpSearchAndReplace.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpSearchAndReplace;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.TextBox textBoxReplace;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonReplaceAll;
        private System.Windows.Forms.CheckBox checkBoxReplace;
        private System.Windows.Forms.CheckBox checkBoxTranslatedText;
        private System.Windows.Forms.Button buttonReplace;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbArea;
    }
}

/*
 * A modal options dialog for updating the database. The constructor builds the controls, replaces
 * their texts with localized strings from ExtSetting.LanguageData and creates a new DBSetting.
 * Pressing OK copies the checked radio buttons into that DBSetting, sets ok and closes the form. A
 * caller reads ok and DatabaseSetting after the dialog closes. Cancel closes the form through its
 * DialogResult and leaves ok false.
 */
using System;
using System.Windows.Forms;

namespace TES_4_Translator
{
public class DBOption : System.Windows.Forms.Form
{
	private DBSetting dbs;
	/// <summary>
	/// Only the OK handler sets this to true. It stays false after Cancel or after closing the
	/// window.
	/// </summary>
	public bool ok;

	public DBOption()
	{
		InitializeComponent();
		dbs = new DBSetting();

		// This runs after InitializeComponent, so the localized strings overwrite the English
		// texts the designer code sets; in the other order the English texts would remain.
		this.Text = ExtSetting.LanguageData["strUpdateDatabase"];
		groupBox1.Text = ExtSetting.LanguageData["strMainDatabase"];
		radioButton_AppendFalse.Text = ExtSetting.LanguageData["strAppendFalse"];
		radioButton_AppendTrue.Text = ExtSetting.LanguageData["strAppendTrue"];

		groupBox2.Text = ExtSetting.LanguageData["strStringTable"];
		radioButton_AllStringTableFalse.Text = ExtSetting.LanguageData["strAllStringTableFalse"];
		radioButton_AllStringTableTrue.Text = ExtSetting.LanguageData["strAllStringTableTrue"];

		groupBox3.Text = ExtSetting.LanguageData["strMainDatabaseSource"];
		radioButton_FromTranslatedText.Text = ExtSetting.LanguageData["strFromTranslatedText"];
		radioButton_FromOriginalText.Text = ExtSetting.LanguageData["strFromOriginalText"];

		button_OK.Text = ExtSetting.LanguageData["strOK"];
		button_Cancel.Text = ExtSetting.LanguageData["strCancel"];
	}

	public DBSetting DatabaseSetting
	{
		get
		{
			return dbs;
		}
	}
	
	/// <summary>
	/// Each option is written only when its non-default button is checked; otherwise the field
	/// keeps whatever the DBSetting constructor gave it.
	/// </summary>
	void button_OK_Click(object sender, EventArgs e)
	{
		if (radioButton_AppendTrue.Checked)
			dbs.AppendPlugin = true;
		if (radioButton_AllStringTableTrue.Checked)
			dbs.All2StringTable = true;
		if (radioButton_FromTranslatedText.Checked)
			dbs.OnlyFromOriginalText = false;
		ok = true;
		this.Close();
	}
	
	/// <summary>
	/// Both handlers read the False button, so the source group is enabled only while the "only
	/// script data" choice is checked. Switching buttons changes both states, so either handler
	/// gives the same result.
	/// </summary>
	private void radioButton_AllStringTableFalse_CheckedChanged(object sender, EventArgs e)
	{
		groupBox3.Enabled = radioButton_AllStringTableFalse.Checked;
	}
	
	private void radioButton_AllStringTableTrue_CheckedChanged(object sender, EventArgs e)
	{
		groupBox3.Enabled = radioButton_AllStringTableFalse.Checked;
	}

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	void InitializeComponent()
	{
		this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.button_OK = new System.Windows.Forms.Button();
		this.button_Cancel = new System.Windows.Forms.Button();
		this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.radioButton_AppendTrue = new System.Windows.Forms.RadioButton();
		this.radioButton_AppendFalse = new System.Windows.Forms.RadioButton();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.radioButton_AllStringTableTrue = new System.Windows.Forms.RadioButton();
		this.radioButton_AllStringTableFalse = new System.Windows.Forms.RadioButton();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.radioButton_FromTranslatedText = new System.Windows.Forms.RadioButton();
		this.radioButton_FromOriginalText = new System.Windows.Forms.RadioButton();
		this.tableLayoutPanel2.SuspendLayout();
		this.tableLayoutPanel1.SuspendLayout();
		this.tableLayoutPanel3.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.SuspendLayout();
		// 
		// tableLayoutPanel2
		// 
		this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.tableLayoutPanel2.ColumnCount = 1;
		this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
		this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
		this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 2);
		this.tableLayoutPanel2.Name = "tableLayoutPanel2";
		this.tableLayoutPanel2.RowCount = 2;
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.13725F));
		this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.86275F));
		this.tableLayoutPanel2.Size = new System.Drawing.Size(337, 310);
		this.tableLayoutPanel2.TabIndex = 3;
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.tableLayoutPanel1.ColumnCount = 3;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 184F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
		this.tableLayoutPanel1.Controls.Add(this.button_OK, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.button_Cancel, 2, 0);
		this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 260);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 1;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.Size = new System.Drawing.Size(331, 47);
		this.tableLayoutPanel1.TabIndex = 2;
		// 
		// button_OK
		// 
		this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.button_OK.Location = new System.Drawing.Point(3, 8);
		this.button_OK.Name = "button_OK";
		this.button_OK.Size = new System.Drawing.Size(67, 30);
		this.button_OK.TabIndex = 1;
		this.button_OK.Text = "OK";
		this.button_OK.UseVisualStyleBackColor = true;
		this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
		// 
		// button_Cancel
		// 
		this.button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button_Cancel.Location = new System.Drawing.Point(261, 8);
		this.button_Cancel.Name = "button_Cancel";
		this.button_Cancel.Size = new System.Drawing.Size(67, 30);
		this.button_Cancel.TabIndex = 0;
		this.button_Cancel.Text = "Cancel";
		this.button_Cancel.UseVisualStyleBackColor = true;
		// 
		// tableLayoutPanel3
		// 
		this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.tableLayoutPanel3.AutoSize = true;
		this.tableLayoutPanel3.ColumnCount = 1;
		this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
		this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 1);
		this.tableLayoutPanel3.Controls.Add(this.groupBox3, 0, 2);
		this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
		this.tableLayoutPanel3.Name = "tableLayoutPanel3";
		this.tableLayoutPanel3.RowCount = 4;
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel3.Size = new System.Drawing.Size(331, 251);
		this.tableLayoutPanel3.TabIndex = 3;
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.groupBox1.AutoSize = true;
		this.groupBox1.Controls.Add(this.radioButton_AppendTrue);
		this.groupBox1.Controls.Add(this.radioButton_AppendFalse);
		this.groupBox1.Location = new System.Drawing.Point(3, 3);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(325, 78);
		this.groupBox1.TabIndex = 3;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Main Database";
		// 
		// radioButton_AppendTrue
		// 
		this.radioButton_AppendTrue.AutoSize = true;
		this.radioButton_AppendTrue.Location = new System.Drawing.Point(6, 42);
		this.radioButton_AppendTrue.Name = "radioButton_AppendTrue";
		this.radioButton_AppendTrue.Size = new System.Drawing.Size(234, 17);
		this.radioButton_AppendTrue.TabIndex = 1;
		this.radioButton_AppendTrue.Text = "Increases the Database with the Plugin data";
		this.radioButton_AppendTrue.UseVisualStyleBackColor = true;
		// 
		// radioButton_AppendFalse
		// 
		this.radioButton_AppendFalse.AutoSize = true;
		this.radioButton_AppendFalse.Checked = true;
		this.radioButton_AppendFalse.Location = new System.Drawing.Point(5, 19);
		this.radioButton_AppendFalse.Name = "radioButton_AppendFalse";
		this.radioButton_AppendFalse.Size = new System.Drawing.Size(263, 17);
		this.radioButton_AppendFalse.TabIndex = 0;
		this.radioButton_AppendFalse.TabStop = true;
		this.radioButton_AppendFalse.Text = "Only update the Database the same EditorID data.";
		this.radioButton_AppendFalse.UseVisualStyleBackColor = true;
		// 
		// groupBox2
		// 
		this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.groupBox2.AutoSize = true;
		this.groupBox2.Controls.Add(this.radioButton_AllStringTableTrue);
		this.groupBox2.Controls.Add(this.radioButton_AllStringTableFalse);
		this.groupBox2.Location = new System.Drawing.Point(3, 87);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(325, 78);
		this.groupBox2.TabIndex = 4;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "StringTable";
		// 
		// radioButton_AllStringTableTrue
		// 
		this.radioButton_AllStringTableTrue.AutoSize = true;
		this.radioButton_AllStringTableTrue.Location = new System.Drawing.Point(6, 42);
		this.radioButton_AllStringTableTrue.Name = "radioButton_AllStringTableTrue";
		this.radioButton_AllStringTableTrue.Size = new System.Drawing.Size(174, 17);
		this.radioButton_AllStringTableTrue.TabIndex = 1;
		this.radioButton_AllStringTableTrue.Text = "Update all data into StringTable";
		this.radioButton_AllStringTableTrue.UseVisualStyleBackColor = true;
		this.radioButton_AllStringTableTrue.CheckedChanged += new System.EventHandler(this.radioButton_AllStringTableTrue_CheckedChanged);
		// 
		// radioButton_AllStringTableFalse
		// 
		this.radioButton_AllStringTableFalse.AutoSize = true;
		this.radioButton_AllStringTableFalse.Checked = true;
		this.radioButton_AllStringTableFalse.Location = new System.Drawing.Point(6, 19);
		this.radioButton_AllStringTableFalse.Name = "radioButton_AllStringTableFalse";
		this.radioButton_AllStringTableFalse.Size = new System.Drawing.Size(198, 17);
		this.radioButton_AllStringTableFalse.TabIndex = 0;
		this.radioButton_AllStringTableFalse.TabStop = true;
		this.radioButton_AllStringTableFalse.Text = "Only the script data uses StringTable";
		this.radioButton_AllStringTableFalse.UseVisualStyleBackColor = true;
		this.radioButton_AllStringTableFalse.CheckedChanged += new System.EventHandler(this.radioButton_AllStringTableFalse_CheckedChanged);
		// 
		// groupBox3
		// 
		this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		| ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
		this.groupBox3.AutoSize = true;
		this.groupBox3.Controls.Add(this.radioButton_FromTranslatedText);
		this.groupBox3.Controls.Add(this.radioButton_FromOriginalText);
		this.groupBox3.Location = new System.Drawing.Point(3, 171);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(325, 75);
		this.groupBox3.TabIndex = 5;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Main Database source ";
		// 
		// radioButton_FromTranslatedText
		// 
		this.radioButton_FromTranslatedText.AutoSize = true;
		this.radioButton_FromTranslatedText.Location = new System.Drawing.Point(6, 39);
		this.radioButton_FromTranslatedText.Name = "radioButton_FromTranslatedText";
		this.radioButton_FromTranslatedText.Size = new System.Drawing.Size(162, 17);
		this.radioButton_FromTranslatedText.TabIndex = 1;
		this.radioButton_FromTranslatedText.TabStop = true;
		this.radioButton_FromTranslatedText.Text = "Mainly from \"TranslatedText\"";
		this.radioButton_FromTranslatedText.UseVisualStyleBackColor = true;
		// 
		// radioButton_FromOriginalText
		// 
		this.radioButton_FromOriginalText.AutoSize = true;
		this.radioButton_FromOriginalText.Checked = true;
		this.radioButton_FromOriginalText.Location = new System.Drawing.Point(6, 19);
		this.radioButton_FromOriginalText.Name = "radioButton_FromOriginalText";
		this.radioButton_FromOriginalText.Size = new System.Drawing.Size(138, 17);
		this.radioButton_FromOriginalText.TabIndex = 0;
		this.radioButton_FromOriginalText.TabStop = true;
		this.radioButton_FromOriginalText.Text = "Only from \"OriginalText\"";
		this.radioButton_FromOriginalText.UseVisualStyleBackColor = true;
		// 
		// DBOption
		// 
		AcceptButton = button_OK;
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		AutoSize = true;
		CancelButton = button_Cancel;
		ClientSize = new System.Drawing.Size(339, 315);
		Controls.Add(this.tableLayoutPanel2);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		Name = "DBOption";
		StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Update Database";
		tableLayoutPanel2.ResumeLayout(false);
		tableLayoutPanel2.PerformLayout();
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel3.ResumeLayout(false);
		tableLayoutPanel3.PerformLayout();
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		groupBox2.ResumeLayout(false);
		groupBox2.PerformLayout();
		groupBox3.ResumeLayout(false);
		groupBox3.PerformLayout();
		ResumeLayout(false);
	}
	#endregion

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.RadioButton radioButton_AppendFalse;
	private System.Windows.Forms.RadioButton radioButton_AppendTrue;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.RadioButton radioButton_AllStringTableFalse;
	private System.Windows.Forms.RadioButton radioButton_AllStringTableTrue;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private System.Windows.Forms.Button button_OK;
	private System.Windows.Forms.Button button_Cancel;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.RadioButton radioButton_FromTranslatedText;
	private System.Windows.Forms.RadioButton radioButton_FromOriginalText;
}
}

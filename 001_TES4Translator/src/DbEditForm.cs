/*
 * Binds the first table of a DataSet that the caller passes in to a grid, and writes the whole
 * DataSet out when the toolbar's Save button is clicked. The grid edits the caller's own
 * DataTable, so edits are in that DataSet even if they are never saved. Saving first commits any
 * pending cell and row edit, then writes XML with its schema, and shows either success or the
 * exception's message in a box.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace TES_4_Translator
{
    /// <summary>
    /// Shows the table of a translation database for editing and writes the DataSet back, with its
    /// schema, to the file it came from. A bare name such as "main.xml" means that file in the
    /// Database folder beside the program.
    /// </summary>
    public class DbEditForm : Form
    {
        private ToolStrip toolStrip;
        private ToolStripButton tsButtonSave;
        private DataGridView dataGridView;
        private DataSet ds;
        private string fileName;
        private ResourceManager rm;

        public DbEditForm(DataSet Ds, string FileName)
        {
            InitializeComponent();
            // Message texts come from this assembly's Strings resource and are looked up by key
            // when a box is shown.
            rm = new ResourceManager("TES_4_Translator.Strings", this.GetType().Assembly);
            ds = Ds;
            fileName = FileName;
            // The name is resolved against Application.StartupPath, not the current directory, so
            // "main.xml" stays <program folder>\Database\main.xml wherever the process was
            // started. A rooted path is used unchanged.
            if (!Path.IsPathRooted(fileName))
            {
                fileName = Path.Combine(Path.Combine(Application.StartupPath, "Database"), fileName);
            }
            this.Text = Path.GetFileName(fileName);
            // Only Tables[0] is shown, though WriteXml saves every table of the DataSet.
            dataGridView.DataSource = ds.Tables[0];
        }

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsButtonSave = new System.Windows.Forms.ToolStripButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsButtonSave
            // 
            this.tsButtonSave.Image = global::TES_4_Translator.Properties.Resources.save_16;
            this.tsButtonSave.Name = "tsButtonSave";
            this.tsButtonSave.Text = "Save";
            this.tsButtonSave.Click += new System.EventHandler(this.tsButtonSave_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.Add(this.tsButtonSave);
            this.toolStrip.Name = "toolStrip";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            // 
            // DbEditForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStrip);
            this.Name = "DbEditForm";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void tsButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An edit still open in a cell is committed before writing.
                dataGridView.EndEdit();
                // EndCurrentEdit on the table's binding manager commits the current row's edit to
                // the DataTable, so the value typed last reaches the file.
                BindingContext[ds.Tables[0]].EndCurrentEdit();
                // WriteSchema stores the column types and table name in the file, so ReadXml with
                // XmlReadMode.ReadSchema rebuilds the same table.
                ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
                MessageBox.Show(rm.GetString("strDatabaseSaved"), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any exception from committing or writing is only shown, titled with the
                // strMbError text, and is not rethrown.
                MessageBox.Show(ex.Message, rm.GetString("strMbError"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

/*
 * Builds the About dialog entirely in code: a bold name label, a version label and an OK button
 * sit at fixed pixel bounds in a non-resizable box with no minimize or maximize button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TES_4_Translator
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Label labelName = new Label();
            labelName.Text = "TES4 Translator";
            labelName.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            labelName.SetBounds(12, 12, 270, 24);
            Label labelVersion = new Label();
            // The version is read from the running assembly's metadata, so this text follows the
            // assembly version without any edit to the form.
            labelVersion.Text = "Version " + GetType().Assembly.GetName().Version;
            labelVersion.SetBounds(12, 44, 270, 20);
            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            // Setting DialogResult makes a click close the dialog when it is shown with
            // ShowDialog, and AcceptButton below lets Enter do the same.
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.SetBounds(207, 76, 75, 23);
            Controls.AddRange(new Control[] { labelName, labelVersion, buttonOk });
            AcceptButton = buttonOk;
            Text = "About TES4 Translator";
            ClientSize = new Size(294, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

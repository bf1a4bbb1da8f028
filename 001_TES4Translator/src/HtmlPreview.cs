using System.Windows.Forms;

namespace TES_4_Translator
{
    /// <summary>
    /// Shows a text (a book or description, which may hold HTML tags) as HTML.
    /// </summary>
    public class HtmlPreview : Form
    {
        public HtmlPreview(string text)
        {
            WebBrowser webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.DocumentText = text;
            this.Controls.Add(webBrowser);
            this.Text = "Preview";
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.ShowInTaskbar = false;
        }
    }
}

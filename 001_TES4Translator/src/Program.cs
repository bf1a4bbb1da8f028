/*
 * Starts the Windows Forms application with visual styles on an STA thread and runs MainForm until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace TES_4_Translator
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}

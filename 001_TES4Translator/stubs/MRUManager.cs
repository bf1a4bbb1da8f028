// Stand-in for MRUManager, the outside recent-files class that IMRUClient belongs to: keeps the
// list in the registry key it is given (under HKEY_CURRENT_USER), fills the menu item with it and
// hands a clicked file to the owner's IMRUClient.OpenMRUFile.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TES_4_Translator
{
    public class MRUManager
    {
        const int maxFiles = 10;
        IMRUClient client;
        ToolStripMenuItem menuItemMRU;
        string registryPath;
        List<string> files = new List<string>();

        /// <summary>
        /// Files in this folder are listed by their name only.
        /// </summary>
        public string CurrentDir { get; set; }

        public void Initialize(Form owner, ToolStripMenuItem mruItem, string regPath)
        {
            client = (IMRUClient)owner;
            menuItemMRU = mruItem;
            registryPath = regPath + "\\MRU";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
            {
                for (int i = 0; key != null && key.GetValue("File" + i) != null; i++)
                    files.Add((string)key.GetValue("File" + i));
            }
            FillMenu();
        }

        public void Add(string file)
        {
            files.Remove(file);
            files.Insert(0, file);
            if (files.Count > maxFiles)
                files.RemoveAt(maxFiles);
            Save();
        }

        public void Remove(string file)
        {
            files.Remove(file);
            Save();
        }

        private void Save()
        {
            Registry.CurrentUser.DeleteSubKey(registryPath, false);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                for (int i = 0; i < files.Count; i++)
                    key.SetValue("File" + i, files[i]);
            }
            FillMenu();
        }

        private void FillMenu()
        {
            menuItemMRU.DropDownItems.Clear();
            for (int i = 0; i < files.Count; i++)
            {
                string name = Path.GetDirectoryName(files[i]) == CurrentDir ? Path.GetFileName(files[i]) : files[i];
                ToolStripMenuItem item = new ToolStripMenuItem("&" + (i + 1) + " " + name);
                item.Tag = files[i];
                item.Click += delegate(object sender, System.EventArgs e) { client.OpenMRUFile((string)((ToolStripItem)sender).Tag); };
                menuItemMRU.DropDownItems.Add(item);
            }
            menuItemMRU.Enabled = files.Count > 0;
        }
    }
}

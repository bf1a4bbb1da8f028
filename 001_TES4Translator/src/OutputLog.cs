/*
 * Buffers log entries in memory, each ending in CRLF, and on save appends them as UTF-16 text to
 * the plugin path plus ".log"; save writes nothing when no entry was pushed or the path is empty.
 */
using System.IO;
using System.Text;

namespace TES_4_Translator
{
    public class OutputLog
    {
        StringBuilder sb;

        string path = "";

        public OutputLog(string PluginPath)
        {
            sb = new StringBuilder();
            path = PluginPath + ".log";
        }

        public void push(string log)
        {
            sb.Append(log + "\r\n");
        }


        public void save()
        {
            if (sb.Length == 0)
                return;
            if (path == "")
                return;

            StreamWriter sw = new StreamWriter(path, true, Encoding.Unicode);
            sw.WriteLine(sb.ToString());

            sw.Close();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TES4Translator.Tests
{
    static class Dialogs
    {
        // Runs the action; each modal window it opens is handed to answer (which closes it), or closed without one.
        // Returns the windows in turn, a message box as its text (Mono's MessageBoxForm keeps it in msgbox_text).
        public static List<object> Modal(Action action, Action<Form> answer = null)
        {
            var seen = new List<object>();
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                    if (f == null || !handled.Add(f)) return;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text == null ? f : text.GetValue(f));
                    if (answer == null) f.Close(); else answer(f);
                };
                timer.Start();
                action();
            }
            return seen;
        }
    }
}

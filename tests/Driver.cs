using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Answers the dialogs the program opens while an action runs, as a user would: each
    /// modal form is handed to the answer registered under its type name (MessageBoxForm for a
    /// message box), and the names are recorded in the order the dialogs opened.</summary>
    public static class Driver
    {
        public static List<string> Run(Action action, Dictionary<string, Action<Form>> answers)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || handled.Contains(f)) continue;
                    handled.Add(f);
                    string name = f.GetType().Name;
                    seen.Add(name == "MessageBoxForm" ? name + ":" + f.Text : name);
                    Action<Form> answer;
                    // Answered from the form's message queue, so a dialog the answer opens gets its turn.
                    if (answers.TryGetValue(name, out answer)) f.BeginInvoke(new MethodInvoker(() => answer(f)));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public static void Click(Form f, string name) { Find<Button>(f, name).PerformClick(); }

        /// <summary>Clicks the button of a message box with the given text (OK, Yes, No, Cancel).</summary>
        public static Action<Form> Press(string text)
        {
            return f => All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }
    }
}

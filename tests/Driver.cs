using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Answers the dialogs the program opens while an action runs, as a user would: each
    /// modal form is handed to the answer registered under its type name (MessageBoxForm for a
    /// message box), and the names are recorded in the order the dialogs opened. The run fails when
    /// an answer throws, when a dialog is still open after Limit (it is closed so the run ends), and,
    /// unless the answers are optional, when a registered answer found no dialog.</summary>
    public static class Driver
    {
        public static readonly TimeSpan Limit = TimeSpan.FromSeconds(10);

        public static List<string> Run(Action action, Dictionary<string, Action<Form>> answers, bool optional = false)
        {
            List<string> seen = new List<string>();
            List<string> faults = new List<string>();
            Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal) continue;
                    string name = f.GetType().Name;
                    DateTime since;
                    if (opened.TryGetValue(f, out since))
                    {
                        if (DateTime.Now - since < Limit) continue;
                        faults.Add(name + " still open after " + Limit.TotalSeconds + " s");
                        opened[f] = DateTime.MaxValue;
                        f.Close();
                        continue;
                    }
                    opened[f] = DateTime.Now;
                    seen.Add(name == "MessageBoxForm" ? name + ":" + f.Text : name);
                    Action<Form> answer;
                    // Answered from the form's message queue, so a dialog the answer opens gets its turn.
                    if (answers.TryGetValue(name, out answer)) f.BeginInvoke(new MethodInvoker(() =>
                    {
                        try { answer(f); }
                        catch (Exception e) { faults.Add(name + ": " + e.Message); f.Close(); }
                    }));
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            foreach (string name in answers.Keys)
                if (!optional && !seen.Any(s => s.Split(':')[0] == name)) faults.Add(name + " never opened");
            Assert.True(faults.Count == 0, string.Join("; ", faults));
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

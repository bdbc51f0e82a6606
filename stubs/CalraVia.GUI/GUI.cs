// Replacement for the CalraVia.GUI libraries (theme, plug-in base, progress form and the SCS
// automation-address editor), written for this program from its callers. The theme renderer is
// not rebuilt: BTThemeParser is a plain stand-in that only applies right-to-left layout.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CalraVia.Core;
using CalraVia.GUI.Plugins.Common;
using CalraVia.GUI.Template.v2;

namespace CalraVia.GUI.Template.v2
{
    public class BTThemeParser
    {
        public static BTThemeParser CreateInstance(string appName, string templateFolder, string templateZip, string exeFolder,
            string logFolder, short logLevel, LogComponentLevels logComponents)
        {
            return new BTThemeParser();
        }

        public bool RightToLeft { get; set; }

        public void ApplyTheme(Control control)
        {
            control.RightToLeft = RightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
            Form form = control as Form;
            if (form != null) form.RightToLeftLayout = RightToLeft;
        }
    }
}

namespace CalraVia.GUI.Plugins.Common
{
    public enum Response { OK, Cancel }

    public static class PluginManagerBase
    {
        public static BTThemeParser ThemeParser { get; set; }
    }
}

namespace CalraVia.GUI.CommonComponents.Misc
{
    public delegate bool BackgroundOperationDelegate(Form parentForm, object[] args, BackgroundWorker worker, DoWorkEventArgs e);

    public enum Result { Success, UserCancel }

    public class MyOperationResult
    {
        public MyOperationResult(Result result) { OperationResult = result; }

        public Result OperationResult { get; private set; }
    }

    /// <summary>Runs an operation on a BackgroundWorker behind a modal form with a progress bar;
    /// Result is the MyOperationResult the operation left in e.Result (Success when it left none);
    /// an exception of the operation is thrown again by ShowDialog.</summary>
    public class ProgressForm : Form
    {
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        private readonly ProgressBar _bar = new ProgressBar();
        private Exception _error;

        public ProgressForm(BTThemeParser themeParser, BackgroundOperationDelegate operation, Form owner, string message, object[] args)
        {
            Text = message;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 70);
            Label label = new Label { Text = message, Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            _bar.Dock = DockStyle.Bottom;
            Controls.Add(_bar);
            Controls.Add(label);
            _worker.WorkerReportsProgress = true;
            _worker.DoWork += delegate (object s, DoWorkEventArgs e) { operation(owner, args, _worker, e); };
            _worker.ProgressChanged += delegate (object s, ProgressChangedEventArgs e) { _bar.Value = Math.Min(100, Math.Max(0, e.ProgressPercentage)); };
            _worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
            {
                _error = e.Error;
                if (e.Error == null)
                    Result = e.Result as MyOperationResult ?? new MyOperationResult(CalraVia.GUI.CommonComponents.Misc.Result.Success);
                DialogResult = DialogResult.OK;
                Close();
            };
            Shown += delegate { _worker.RunWorkerAsync(); };
            if (themeParser != null) themeParser.ApplyTheme(this);
        }

        public MyOperationResult Result { get; private set; }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult result = base.ShowDialog(owner);
            if (_error != null) ExceptionDispatchInfo.Capture(_error).Throw();
            return result;
        }
    }
}

namespace CalraVia.GUI.CommonComponents.Plugins.AutomationAddress
{
    public enum AddressType { ALLOBJECTS = 1 }

    /// <summary>Edits an SCS automation address (WHERE): general ("0"), environment ("1".."9"),
    /// light point ("11".."99") or group ("#1".."#255"), and describes it.</summary>
    public class AutomationAddressUtility
    {
        private ArrayList _values = new ArrayList();
        private Response _response = Response.Cancel;

        public AutomationAddressUtility(string lang, bool readOnly, int value, AddressType addressType, bool allowGroups, bool allowEmpty)
        {
        }

        public void SetValues(ArrayList values) { _values = values ?? new ArrayList(); }

        public ArrayList GetValues() { return _values; }

        public Response GetResponse() { return _response; }

        public string GetDescription()
        {
            string where = _values.Count > 0 ? Convert.ToString(_values[0]) : string.Empty;
            if (string.IsNullOrEmpty(where)) return string.Empty;
            if (where == "0") return "General";
            if (where.StartsWith("#")) return "Group " + where.Substring(1);
            if (where.Length == 1) return "Environment " + where;
            if (where.Length == 2) return string.Format("A={0} PL={1}", where[0], where[1]);
            return where;
        }

        /// <summary>Shows the address dialog; OK keeps the address typed, Cancel keeps the old one.</summary>
        public void Show()
        {
            using (Form f = new Form())
            {
                f.Text = "SCS address";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(260, 90);
                TextBox box = new TextBox { Name = "textBoxAddress", Location = new Point(10, 10), Width = 240, Text = _values.Count > 0 ? Convert.ToString(_values[0]) : string.Empty };
                Button ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 50) };
                Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, 50) };
                f.Controls.AddRange(new Control[] { box, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog() != DialogResult.OK) { _response = Response.Cancel; return; }
                _values = new ArrayList { box.Text.Trim() };
                _response = Response.OK;
            }
        }
    }
}

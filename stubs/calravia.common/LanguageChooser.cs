// Replacement for calravia.common.BTLanguageChooser, written for this program from its callers:
// a dialog listing the available languages ("en;it"), the current one preselected.
using System;
using System.Drawing;
using System.Windows.Forms;
using CalraVia.GUI.Template.v2;

namespace calravia.common.BTLanguageChooser
{
    public class LanguageChooser : Form
    {
        private readonly ListBox _list = new ListBox();

        public LanguageChooser(string currentLang, string availableLanguages, BTThemeParser themeParser)
        {
            Text = "Language";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(240, 200);
            _list.Name = "listLanguages";
            _list.SetBounds(10, 10, 220, 140);
            foreach (string lang in (availableLanguages ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                _list.Items.Add(lang.Trim());
            _list.SelectedItem = currentLang;
            Button ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(70, 160) };
            Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(155, 160) };
            Controls.AddRange(new Control[] { _list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            if (themeParser != null) themeParser.ApplyTheme(this);
        }

        public string SelectedLanguage
        {
            get { return _list.SelectedItem as string; }
        }
    }
}

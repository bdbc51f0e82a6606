// Stand-in for calravia.common.BTLocalizer and BTLocalizerGUI.LocalizerWCF, the launcher of the
// localization server that supplies the device's language packages. The server is not rebuilt:
// the launcher's dialog offers the packages of a small catalogue kept here (package name, its
// languages and their Unicode ranges), with the device language preselected.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BTLocalizerGUI.LocalizerWCF;
using CalraVia.GUI.Template.v2;

namespace BTLocalizerGUI.LocalizerWCF
{
    public class SupportedLanguage
    {
        public SupportedLanguage(string id, params string[] unicodeRange) { Id = id; UnicodeRange = new List<string>(unicodeRange); }

        public string Id { get; private set; }

        public List<string> UnicodeRange { get; set; }

        public override string ToString() { return Id; }
    }

    public class FileForDevice
    {
        public string Name { get; set; }
    }

    public class LPZFile
    {
        public LPZFile(string packageName, params SupportedLanguage[] languages)
        {
            PackageName = packageName;
            SupportedLanguages = new List<SupportedLanguage>(languages);
            UnicodeRangeList = new List<string>();
            foreach (SupportedLanguage l in languages)
                foreach (string r in l.UnicodeRange)
                    if (!UnicodeRangeList.Contains(r)) UnicodeRangeList.Add(r);
            FilesForDevice = new List<FileForDevice>();
        }

        public string PackageName { get; private set; }
        public List<string> UnicodeRangeList { get; set; }
        public List<SupportedLanguage> SupportedLanguages { get; private set; }
        public List<FileForDevice> FilesForDevice { get; private set; }

        public override string ToString() { return PackageName; }
    }

    public class Device
    {
        public string Code { get; set; }
    }

    public class OperationResult
    {
        public OperationResult(bool success, string message) { Success = success; Message = message; StackTrace = string.Empty; }

        public bool Success { get; private set; }
        public string Message { get; private set; }
        public string StackTrace { get; private set; }
    }
}

namespace calravia.common.BTLocalizer
{
    public interface ILocalizationGUILauncher
    {
        void ShowDialog(BTThemeParser themeParser, string brand, string title, Form owner, int width, int height, List<Device> devices,
            string p8, string deviceLang, string firmwareVersion, string lpzFolder, string guiTemplateFolder, string appLang, string logFolder);
        bool Cancel();
        bool IsBusy();
        bool HasBeenSelectedLPZ();
        LPZFile getSelectedLPZ();
        SupportedLanguage getSelectedLanguage();
        SupportedLanguage getDefaultLanguage(LPZFile lpz);
        OperationResult GetResult();
    }

    public class LocalizationGUILauncher : ILocalizationGUILauncher
    {
        /// <summary>The packages the stand-in server offers.</summary>
        private static readonly List<LPZFile> Catalogue = new List<LPZFile>
        {
            new LPZFile("Western European", new SupportedLanguage("en", @"\u0020-\u007E"), new SupportedLanguage("it", @"\u0020-\u007E", @"\u00A0-\u00FF"),
                new SupportedLanguage("fr", @"\u0020-\u007E", @"\u00A0-\u00FF"), new SupportedLanguage("de", @"\u0020-\u007E", @"\u00A0-\u00FF")),
            new LPZFile("Greek", new SupportedLanguage("el", @"\u0020-\u007E", @"\u0370-\u03FF")),
        };

        private bool _cancel = true;
        private LPZFile _lpz;
        private SupportedLanguage _language;
        private OperationResult _result = new OperationResult(true, string.Empty);

        public void ShowDialog(BTThemeParser themeParser, string brand, string title, Form owner, int width, int height, List<Device> devices,
            string p8, string deviceLang, string firmwareVersion, string lpzFolder, string guiTemplateFolder, string appLang, string logFolder)
        {
            using (Form f = new Form())
            {
                f.Text = title;
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(320, 120);
                ComboBox packages = new ComboBox { Name = "comboPackages", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 10), Width = 300 };
                ComboBox languages = new ComboBox { Name = "comboLanguages", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 45), Width = 300 };
                packages.SelectedIndexChanged += delegate
                {
                    languages.Items.Clear();
                    foreach (SupportedLanguage l in ((LPZFile)packages.SelectedItem).SupportedLanguages) languages.Items.Add(l);
                    languages.SelectedIndex = 0;
                };
                foreach (LPZFile p in Catalogue) packages.Items.Add(p);
                packages.SelectedItem = Catalogue.Find(p => p.SupportedLanguages.Exists(l => l.Id == deviceLang)) ?? Catalogue[0];
                foreach (SupportedLanguage l in languages.Items) if (l.Id == deviceLang) languages.SelectedItem = l;
                Button ok = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 85) };
                Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 85) };
                f.Controls.AddRange(new Control[] { packages, languages, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (themeParser != null) themeParser.ApplyTheme(f);
                _cancel = f.ShowDialog(owner) != DialogResult.OK;
                _lpz = _cancel ? null : (LPZFile)packages.SelectedItem;
                _language = _cancel ? null : (SupportedLanguage)languages.SelectedItem;
            }
        }

        public bool Cancel() { return _cancel; }

        public bool IsBusy() { return false; }

        public bool HasBeenSelectedLPZ() { return _lpz != null; }

        public LPZFile getSelectedLPZ() { return _lpz; }

        public SupportedLanguage getSelectedLanguage() { return _language; }

        public SupportedLanguage getDefaultLanguage(LPZFile lpz) { return lpz.SupportedLanguages[0]; }

        public OperationResult GetResult() { return _result; }
    }
}

// Replacement for calravia.common.GeneralParameters, written for this program from its callers:
// the device parameters listed in genpars.xml, each a <param> with the XPath of its value in
// conf.xml, the string-table key of its label and what it accepts (type "text" or "int" with
// min/max, required "1" by default), edited in a table, saved to conf.xml and validated.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CalraVia.Core.Resources;
using CalraVia.GUI.Template.v2;
using calravia.common.GeneralParameters.Gui;

namespace calravia.common.GeneralParameters
{
    public static class GeneralParametersFactory
    {
        public static Control InitComponent(BTThemeParser themeParser, TxtResourceManager rm, string genParsFile, string confFile, string lang, bool textId, int p7)
        {
            BTGeneralParameters control = new BTGeneralParameters(rm, genParsFile, confFile);
            if (themeParser != null) themeParser.ApplyTheme(control);
            return control;
        }
    }
}

namespace calravia.common.GeneralParameters.Gui
{
    public delegate void ProjectModifiedEventHandler(object sender, object args);

    public class BTGeneralParameters : UserControl
    {
        private readonly TxtResourceManager _rm;
        private readonly string _confFile;
        private readonly List<XmlElement> _params = new List<XmlElement>();
        private readonly List<TextBox> _boxes = new List<TextBox>();

        public event ProjectModifiedEventHandler ProjectModified;

        public BTGeneralParameters(TxtResourceManager rm, string genParsFile, string confFile)
        {
            _rm = rm;
            _confFile = confFile;
            XmlDocument genPars = new XmlDocument();
            genPars.Load(genParsFile);
            XmlDocument conf = new XmlDocument();
            conf.Load(confFile);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            AutoScroll = true;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (XmlElement p in genPars.SelectNodes("/genpars/param"))
            {
                XmlNode value = conf.SelectSingleNode(p.GetAttribute("xpath"));
                TextBox box = new TextBox { Name = "param_" + _params.Count, Width = 300, Text = value == null ? string.Empty : value.InnerText };
                box.TextChanged += delegate { if (ProjectModified != null) ProjectModified(this, null); };
                table.Controls.Add(new Label { Text = Label(p), AutoSize = true, Anchor = AnchorStyles.Left });
                table.Controls.Add(box);
                _params.Add(p);
                _boxes.Add(box);
            }
            Controls.Add(table);
        }

        public void UnInit() { Controls.Clear(); }

        /// <summary>Writes every value into conf.xml.</summary>
        public void Save()
        {
            XmlDocument conf = new XmlDocument();
            conf.Load(_confFile);
            for (int i = 0; i < _params.Count; i++)
            {
                XmlNode node = conf.SelectSingleNode(_params[i].GetAttribute("xpath"));
                if (node != null) node.InnerText = _boxes[i].Text;
            }
            conf.Save(_confFile);
        }

        /// <summary>False, with one line a parameter, when a value is missing or out of its range.</summary>
        public bool IsProjectValid(bool flag, out List<string> projectErrors, bool showWarnings)
        {
            projectErrors = new List<string>();
            for (int i = 0; i < _params.Count; i++)
            {
                XmlElement p = _params[i];
                string text = _boxes[i].Text.Trim();
                int n;
                bool ok = text.Length > 0 || p.GetAttribute("required") == "0";
                if (ok && text.Length > 0 && p.GetAttribute("type") == "int")
                    ok = int.TryParse(text, out n)
                        && (p.GetAttribute("min") == string.Empty || n >= int.Parse(p.GetAttribute("min")))
                        && (p.GetAttribute("max") == string.Empty || n <= int.Parse(p.GetAttribute("max")));
                if (!ok) projectErrors.Add(Label(p));
            }
            return projectErrors.Count == 0;
        }

        private string Label(XmlElement p)
        {
            string label = p.GetAttribute("label");
            return _rm == null ? label : _rm.GetString(label);
        }
    }
}

// Stand-in for CalraVia.BTGUI, the engine that draws and edits the device's configuration pages
// from skins and plug-ins. The engine is not rebuilt: BTGUI shows the configuration section of
// conf.xml (named by <section> in btgui.config.xml) as a table of editable values; an edit raises
// ProjectModified, SaveConf writes conf.xml and the validity check reports each empty value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CalraVia.Core.FileManagement;
using CalraVia.Core.Resources;
using CalraVia.Core.Validation.ProjectsValidity;
using CalraVia.GUI.Template.v2;

namespace CalraVia.BTGUI
{
    public enum ModificationSource { Gui, Navigation, Plugin }

    public delegate void ProjectModifiedEventHandler(object sender, ModificationSource sourceType, object args, bool mustCheckProjectValidity, XmlDocument doc);
    public delegate void DrawingInProgressEventHandler();
    public delegate void NewCfgFileGeneratedHandler(object sender, BTFileInfo file);
    public delegate void ProjectValidationCompletedHandler(object sender, ProjectValidity p);

    public class BTGUI : UserControl
    {
        private const string DefaultSection = "/configuratore/gui";

        private XmlDocument _conf;
        private string _confFile, _section;
        private readonly List<KeyValuePair<XmlNode, TextBox>> _values = new List<KeyValuePair<XmlNode, TextBox>>();
        private TableLayoutPanel _table;

        public event ProjectModifiedEventHandler ProjectModified;
        public event DrawingInProgressEventHandler DrawStarted;
        public event DrawingInProgressEventHandler DrawEnded;
        public event ProjectValidationCompletedHandler ProjectValidationCompleted;
        public event NewCfgFileGeneratedHandler NewCfgFileGenerated;

        public void Init(BTThemeParser themeParser, TxtResourceManager rm, string btguiConfigFile, string confFile, string guiFile, string navigationFile,
            string tempFolder, string skinsRepository, string skinContentFolder, string lang, int p10, bool p11, string skinName, int logLevel,
            string logFolder, Hashtable extraConfig, List<string> localizerRegExps)
        {
            XmlDocument config = new XmlDocument();
            config.Load(btguiConfigFile);
            XmlNode section = config.SelectSingleNode("/btguiConfig/section");
            _section = section == null ? DefaultSection : section.InnerText;
            _confFile = confFile;
            _conf = new XmlDocument();
            _conf.Load(confFile);
            if (themeParser != null) themeParser.ApplyTheme(this);
        }

        public void SetPluginsDataRepository(string folder) { }

        /// <summary>Draws a row for each value of the section.</summary>
        public void InitProject()
        {
            if (DrawStarted != null) DrawStarted();
            _table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            AutoScroll = true;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            XmlNode section = _conf.SelectSingleNode(_section);
            if (section != null)
            {
                foreach (XmlNode node in section.SelectNodes(".//*[not(*)]"))
                {
                    TextBox box = new TextBox { Name = "value_" + _values.Count, Width = 300, Text = node.InnerText };
                    XmlNode target = node;
                    box.TextChanged += delegate
                    {
                        target.InnerText = box.Text;
                        if (ProjectModified != null) ProjectModified(this, ModificationSource.Gui, target.Name, true, _conf);
                    };
                    _table.Controls.Add(new Label { Text = Describe(node), AutoSize = true, Anchor = AnchorStyles.Left });
                    _table.Controls.Add(box);
                    _values.Add(new KeyValuePair<XmlNode, TextBox>(node, box));
                }
            }
            Controls.Add(_table);
            if (DrawEnded != null) DrawEnded();
        }

        public void UnInit()
        {
            Controls.Clear();
            _values.Clear();
        }

        /// <summary>Writes the edited values into conf.xml, keeping the rest of the file as it is on disk.</summary>
        public void SaveConf()
        {
            XmlDocument onDisk = new XmlDocument();
            onDisk.Load(_confFile);
            XmlNode section = onDisk.SelectSingleNode(_section);
            XmlNode edited = _conf.SelectSingleNode(_section);
            if (section != null && edited != null)
                section.ParentNode.ReplaceChild(onDisk.ImportNode(edited, true), section);
            onDisk.Save(_confFile);
        }

        /// <summary>Answers later, on the UI thread, through ProjectValidationCompleted.</summary>
        public void StartCheckProjectValidity()
        {
            ProjectValidity validity = new ProjectValidity();
            foreach (KeyValuePair<XmlNode, TextBox> v in _values)
                if (v.Key.InnerText.Trim().Length == 0)
                    validity.AddError(Describe(v.Key) + ": empty value");
            MethodInvoker raise = delegate { if (ProjectValidationCompleted != null) ProjectValidationCompleted(this, validity); };
            if (IsHandleCreated) BeginInvoke(raise);
            else raise();
        }

        private string Describe(XmlNode node)
        {
            XmlElement e = node as XmlElement;
            string label = e == null ? string.Empty : e.GetAttribute("label");
            return label.Length > 0 ? label : node.ParentNode.Name + " / " + node.Name;
        }
    }
}

namespace CalraVia.BTGUI.DataAccessLayer
{
    public static class GenericConfXMLReader
    {
        /// <summary>True when an element of the section names the sequence in its irSequence attribute.</summary>
        public static bool IsIRSequenceUsed(string xmlPath, string btguiSectionXPath, string sequenceId)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlPath);
            XmlNode section = doc.SelectSingleNode(btguiSectionXPath);
            return section != null && section.SelectSingleNode(string.Format(".//*[@irSequence='{0}']", sequenceId)) != null;
        }
    }
}

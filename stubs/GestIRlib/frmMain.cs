// Stand-in for GestIRlib, the IR command library with its learning device. The device is not
// rebuilt: frmMain lists the commands of its database GestIR.bck (an XML list of commands, each
// with its header and data in base64) with check boxes; GetIrCommandSelected raises OnIrCmdSelected
// with the checked commands, or OnIrCmdNoSelected when none is checked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;

namespace GestIRlib
{
    public class IRCommand
    {
        public Guid CLID { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string Name { get; set; }
        public byte[] Herader { get; set; }
        public byte[] Data { get; set; }
        public string Typology { get; set; }
        public byte Duty { get; set; }
        public byte Freq { get; set; }

        public override string ToString() { return string.Format("{0} - {1} - {2}", Brand, Model, Name); }
    }

    public class frmMain : Form
    {
        private const string DatabaseFileName = "GestIR.bck";

        public enum enBrand { CALRAVIA, CALBERIX }

        public enum enModeType { MMonitor }

        public delegate void OnIrCmdSelectedEventHandler(Collection IRCmdCollection);

        public delegate void OnIrCmdNoSelectedEventHandler();

        public event OnIrCmdSelectedEventHandler OnIrCmdSelected;
        public event OnIrCmdNoSelectedEventHandler OnIrCmdNoSelected;

        private readonly CheckedListBox _list = new CheckedListBox();
        private int _max = int.MaxValue;
        private bool _loaded;
        private bool _inserting;

        public frmMain()
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            _list.Name = "listCommands";
            _list.Dock = DockStyle.Fill;
            _list.CheckOnClick = true;
            _list.ItemCheck += List_ItemCheck;
            Controls.Add(_list);
        }

        /// <summary>The list fills its parent: the size does not follow the content.</summary>
        public override bool AutoSize { get { return false; } set { } }

        public enBrand Brand { get; set; }
        public enModeType OperatingMode { get; set; }
        public string FolderName { get; set; }
        public string FolderBckDB { get; set; }
        public bool Log { get; set; }
        public string UICulture { get; set; }

        public string MaxCommandSelected { set { _max = int.Parse(value); } }

        /// <summary>&lt;common data&gt;/&lt;brand&gt;/&lt;FolderName&gt;/&lt;FolderBckDB&gt;/GestIR.bck</summary>
        public string DatabasePath
        {
            get
            {
                string brand = Brand == enBrand.CALBERIX ? "Calberix" : "CalraVia";
                return Path.Combine(Path.Combine(Path.Combine(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), brand), FolderName ?? string.Empty), FolderBckDB ?? string.Empty), DatabaseFileName);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            LoadDatabase();
            base.OnLoad(e);
        }

        public void ChangeUICulture(string culture) { UICulture = culture; }

        public void ResetCommandSelect()
        {
            for (int i = 0; i < _list.Items.Count; i++) _list.SetItemChecked(i, false);
        }

        /// <summary>Checks the given commands, adding those the list does not hold yet.</summary>
        public void InsertIRCommand(Collection commands)
        {
            LoadDatabase();
            _inserting = true;
            foreach (IRCommand c in commands)
            {
                int index = IndexOf(c.CLID);
                if (index < 0) index = _list.Items.Add(c);
                _list.SetItemChecked(index, true);
            }
            _inserting = false;
        }

        public int GetNumCommandSelected() { return _list.CheckedItems.Count; }

        /// <summary>Confirms the selection: raises OnIrCmdSelected with the checked commands (or
        /// OnIrCmdNoSelected when none is checked) and returns them.</summary>
        public Collection GetIrCommandSelected()
        {
            Collection selected = new Collection();
            foreach (IRCommand c in _list.CheckedItems) selected.Add(c, null, null, null);
            if (selected.Count == 0)
            {
                if (OnIrCmdNoSelected != null) OnIrCmdNoSelected();
            }
            else if (OnIrCmdSelected != null) OnIrCmdSelected(selected);
            return selected;
        }

        private void List_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked && e.CurrentValue != CheckState.Checked && _list.CheckedItems.Count >= _max)
            {
                e.NewValue = CheckState.Unchecked;
                if (!_inserting) MessageBox.Show(this, string.Format("At most {0} commands can be selected.", _max), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private int IndexOf(Guid clid)
        {
            for (int i = 0; i < _list.Items.Count; i++)
                if (((IRCommand)_list.Items[i]).CLID == clid) return i;
            return -1;
        }

        private void LoadDatabase()
        {
            if (_loaded) return;
            _loaded = true;
            if (!File.Exists(DatabasePath)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(DatabasePath);
            foreach (XmlElement e in doc.SelectNodes("/GestIR/cmd"))
            {
                if (IndexOf(new Guid(e.GetAttribute("clid"))) >= 0) continue;
                _list.Items.Add(new IRCommand
                {
                    CLID = new Guid(e.GetAttribute("clid")),
                    Brand = e.GetAttribute("brand"),
                    Model = e.GetAttribute("model"),
                    Name = e.GetAttribute("name"),
                    Typology = e.GetAttribute("typology"),
                    Duty = byte.Parse(e.GetAttribute("duty")),
                    Freq = byte.Parse(e.GetAttribute("freq")),
                    Herader = Convert.FromBase64String(e.GetAttribute("header")),
                    Data = Convert.FromBase64String(e.GetAttribute("data")),
                });
            }
        }
    }
}

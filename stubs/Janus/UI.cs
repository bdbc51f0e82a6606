// Stand-in for the Janus.Windows.UI library (command bars, context menus and status bar of the
// Janus suite): Windows Forms controls and components written for this program from its callers.
// Style-only properties are accepted and ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI
{
    public enum InheritableBoolean { True, False }

    public enum VisualStyle { VS2005, Office2003 }
}

namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle { Office2003, Office2007 }
}

namespace Janus.Windows.UI.CommandBars
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command) { Command = command; }

        public UICommand Command { get; private set; }
    }

    public class UICommand : Component
    {
        public UICommand(string key) { Key = key; }

        public string Key { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public int ImageIndex { get; set; } = -1;

        public InheritableBoolean Enabled { get; set; }
    }

    public class UICommandCollection
    {
        internal readonly List<UICommand> Items = new List<UICommand>();

        public void AddRange(UICommand[] commands) { Items.AddRange(commands); }

        public UICommand this[int index] { get { return Items[index]; } }

        public UICommand this[string key] { get { return Items.Find(c => c.Key == key); } }
    }

    public class UIContextMenuCollection
    {
        private readonly List<UIContextMenu> _items = new List<UIContextMenu>();

        public void AddRange(UIContextMenu[] menus) { _items.AddRange(menus); }
    }

    /// <summary>Holds the commands; a click on any of its menus raises CommandClick with the command.</summary>
    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager(IContainer container) { if (container != null) container.Add(this); }

        public UIRebar BottomRebar { get; set; }
        public UIRebar LeftRebar { get; set; }
        public UIRebar RightRebar { get; set; }
        public UIRebar TopRebar { get; set; }
        public UICommandCollection Commands { get; } = new UICommandCollection();
        public UIContextMenuCollection ContextMenus { get; } = new UIContextMenuCollection();
        public ContainerControl ContainerControl { get; set; }
        public Guid Id { get; set; }
        public ImageList ImageList { get; set; }
        public object Tag { get; set; }

        public event CommandEventHandler CommandClick;

        /// <summary>The menu opens on a right click of the control.</summary>
        public void SetContextMenu(Control control, UIContextMenu contextMenu)
        {
            control.MouseUp += delegate (object s, MouseEventArgs e) { if (e.Button == MouseButtons.Right) contextMenu.Show(control, e.Location); };
        }

        internal void OnCommandClick(UICommand command)
        {
            if (CommandClick != null) CommandClick(this, new CommandEventArgs(command));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class UIRebar : Control, ISupportInitialize
    {
        public UICommandManager CommandManager { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A drop-down menu of commands: each item takes text, image and state from the
    /// manager's command of the same key where its own are not set.</summary>
    public class UIContextMenu : Component, ISupportInitialize
    {
        public UICommandManager CommandManager { get; set; }
        public UICommandCollection Commands { get; } = new UICommandCollection();
        public string Key { get; set; }
        public InheritableBoolean UseThemes { get; set; }
        public VisualStyle VisualStyle { get; set; }

        public void Show(Control control, Point point)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (UICommand item in Commands.Items)
            {
                UICommand command = (CommandManager == null ? null : CommandManager.Commands[item.Key]) ?? item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(string.IsNullOrEmpty(item.Text) ? command.Text : item.Text);
                int imageIndex = item.ImageIndex >= 0 ? item.ImageIndex : command.ImageIndex;
                if (CommandManager != null && CommandManager.ImageList != null && imageIndex >= 0 && imageIndex < CommandManager.ImageList.Images.Count)
                    menuItem.Image = CommandManager.ImageList.Images[imageIndex];
                menuItem.Enabled = command.Enabled != InheritableBoolean.False && item.Enabled != InheritableBoolean.False;
                menuItem.Click += delegate { if (CommandManager != null) CommandManager.OnCommandClick(command); };
                strip.Items.Add(menuItem);
            }
            strip.Show(control, point);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace Janus.Windows.UI.StatusBar
{
    public class StatusBarEventArgs : EventArgs { }

    public class UIStatusBarPanel
    {
        internal UIStatusBar Owner;
        private string _text = string.Empty;
        private Image _image;
        private string _toolTipText;

        public HorizontalAlignment Alignment { get; set; }
        public StatusBarPanelAutoSize AutoSize { get; set; }
        public Color BorderColor { get; set; }
        public bool DrawBorder { get; set; }
        public string Key { get; set; }
        public int ProgressBarValue { get; set; }
        public int Width { get; set; } = 100;

        public string Text { get { return _text; } set { _text = value ?? string.Empty; Refresh(); } }

        public string ToolTipText { get { return _toolTipText; } set { _toolTipText = value; Refresh(); } }

        public Image Image { get { return _image; } set { _image = value; Refresh(); } }

        private void Refresh() { if (Owner != null) Owner.UpdatePanel(this); }
    }

    public class UIStatusBarPanelCollection
    {
        private readonly UIStatusBar _owner;
        private readonly List<UIStatusBarPanel> _items = new List<UIStatusBarPanel>();

        internal UIStatusBarPanelCollection(UIStatusBar owner) { _owner = owner; }

        public void AddRange(UIStatusBarPanel[] panels)
        {
            foreach (UIStatusBarPanel p in panels) { _items.Add(p); _owner.AddPanel(p); }
        }

        public UIStatusBarPanel this[string key] { get { return _items.Find(p => p.Key == key); } }
    }

    /// <summary>A status bar showing each panel as a label with its text and image, by key.</summary>
    public class UIStatusBar : Control
    {
        private readonly Dictionary<UIStatusBarPanel, Label> _labels = new Dictionary<UIStatusBarPanel, Label>();
        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>Docked at the bottom of its form by default, like a status bar.</summary>
        public UIStatusBar() { Panels = new UIStatusBarPanelCollection(this); Dock = DockStyle.Bottom; Height = 23; }

        public Size ImageSize { get; set; }
        public UIStatusBarPanelCollection Panels { get; private set; }
        public Color PanelsBorderColor { get; set; }
        public bool UseThemes { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
        /// <summary>
        /// ShowToolTips is stored but never read: UpdatePanel always sets each panel's tooltip
        /// here, while in the Janus status bar false turns panel tooltips off.
        /// </summary>
        public bool ShowToolTips { get; set; }

        internal void AddPanel(UIStatusBarPanel panel)
        {
            panel.Owner = this;
            Label label = new Label();
            label.Name = panel.Key;
            label.AutoSize = false;
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Padding = new Padding(18, 0, 0, 0);
            label.BorderStyle = panel.DrawBorder ? BorderStyle.FixedSingle : BorderStyle.None;
            label.Width = panel.Width;
            label.Dock = panel.AutoSize == StatusBarPanelAutoSize.Spring ? DockStyle.Fill : DockStyle.Left;
            _labels[panel] = label;
            Controls.Add(label);
            label.BringToFront();
            UpdatePanel(panel);
        }

        internal void UpdatePanel(UIStatusBarPanel panel)
        {
            Label label;
            if (!_labels.TryGetValue(panel, out label)) return;
            label.Text = panel.Text;
            label.Image = panel.Image;
            _toolTip.SetToolTip(label, panel.ToolTipText);
        }
    }
}

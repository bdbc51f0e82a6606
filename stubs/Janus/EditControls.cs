// Stand-in for the Janus.Windows.EditControls library (button and group box of the Janus suite):
// thin subclasses of the Windows Forms controls, written for this program from its callers.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

namespace Janus.Windows.EditControls
{
    public enum ButtonStyle { DropDownButton = 1 }

    public enum ImageHorizontalAlignment { Near, Center }

    /// <summary>A button showing an icon; a DropDownButton opens its DropDownContextMenu on click.</summary>
    public class UIButton : Button
    {
        private Size _imageSize = new Size(16, 16);

        public Icon Icon
        {
            set { Image = value == null ? null : new Bitmap(value.ToBitmap(), _imageSize); ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; }
        }

        public Size ImageSize { get { return _imageSize; } set { _imageSize = value; } }

        public ButtonStyle ButtonStyle { get; set; }

        public UIContextMenu DropDownContextMenu { get; set; }

        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }

        public bool ShowFocusRectangle { get; set; }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (ButtonStyle == ButtonStyle.DropDownButton && DropDownContextMenu != null)
                DropDownContextMenu.Show(this, new Point(0, Height));
        }
    }

    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        public PanelVisualStyle VisualStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

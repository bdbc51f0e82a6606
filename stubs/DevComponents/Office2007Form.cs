// Stand-in for DevComponents.DotNetBar's Office2007Form (a skinned form): a plain Windows Forms
// form; the glass effect is accepted and ignored.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }
    }
}

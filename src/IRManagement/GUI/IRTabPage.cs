/*
 * Tab page bound to one Sequence, with the tab caption mirroring the sequence name; setting Name
 * renames the linked sequence as well.
 */
using System.Windows.Forms;
using calravia.TiIntMM.IRManagement.Model;

namespace calravia.TiIntMM.IRManagement.GUI
{
    class IRTabPage : TabPage
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set {
                _name = value;
                this.Text = _name;
                // This keeps the model in step with the caption; when no sequence is linked, only
                // the tab text changes.
                if (_linkedSequence != null) { _linkedSequence.Name = _name; }
            }
        }

        private Sequence _linkedSequence;

        internal Sequence LinkedSequence
        {
            get { return _linkedSequence; }
            set { _linkedSequence = value; }
        }

        public IRTabPage(Sequence linkedSequence)
        {
            _linkedSequence = linkedSequence;
            // The constructor needs a non-null sequence, because it reads the sequence's name
            // here.
            _name = linkedSequence.Name;
            this.Text = _name;
        }
    }
}

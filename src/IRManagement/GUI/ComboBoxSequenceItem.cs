/*
 * Wraps a Sequence, which may be null, as a combo box entry whose shown text is the sequence name
 * or a localized no-sequence label.
 */
using System.Text;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.Internationalization;

namespace calravia.TiIntMM.IRManagement.GUI
{
    class ComboBoxSequenceItem
    {
        private Sequence _s;
        internal Sequence SequenceInst
        {
            get { return _s; }

        }
        private string _desc = string.Empty;

        public ComboBoxSequenceItem(Sequence s)
        {
            _s = s;
        }

        public override string ToString()
        {
            // A null wrapper yields the localized placeholder instead of reading _s.Name.
            if (_s == null) { return GenericUtility.RM.GetString("ir.gui.ctxManager.noSequence"); }
            return _s.Name;
        }
    }
}

/*
 * Wraps a context type as a combo box entry, caching its localized description at construction and
 * appending a localized mandatory or optional marker when the list asks for the text.
 */
using System.Text;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.Internationalization;

namespace calravia.TiIntMM.IRManagement.GUI
{
    public class ComboBoxContextItem
    {
        private ContextType _contextType;

        public ContextType ContextType
        {
            get { return _contextType; }
        }
        private string _desc = string.Empty;
        private bool _isMandatory;

        public ComboBoxContextItem(ContextType contextType, bool isMandatory)
        {
            _contextType = contextType;
            // The description is looked up once here and kept in _desc, so later ToString calls
            // reuse it.
            _desc = Context.ContextToString(_contextType);
            _isMandatory = isMandatory;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", _desc, (_isMandatory ? GenericUtility.RM.GetString("ir.gui.ctxManager.mandatory") : GenericUtility.RM.GetString("ir.gui.ctxManager.optional")));
        }
    }
}

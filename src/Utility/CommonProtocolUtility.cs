/*
 * Declares an internal class with no members, fields or methods in the Utility namespace; it holds
 * no state.
 */
using System.Xml.Schema;
using System.Windows.Forms;

using calravia.common.BTLanguageChooser;
using calravia.TiIntMM;
using calravia.TiIntMM.Managers;

using CalraVia.Core;
using CalraVia.Core.Resources;
using CalraVia.Core.Validation;
using CalraVia.GUI.CommonComponents;
using CalraVia.Core.Exceptions;


namespace calravia.TiIntMM.Utility
{
    class CommonProtocolUtility
    {
    }
}

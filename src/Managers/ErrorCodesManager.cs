/*
 * Declares a public class with no members in the Managers namespace.
 */
using CalraVia.Core.Resources;
using CalraVia.GUI.CommonComponents;

namespace calravia.TiIntMM.Managers
{
    public class ErrorCodesManager
    {
    }
}

/*
 * Holds one process-wide resource manager in a static field, which is set and read through RM.
 */
using System.Resources;
using CalraVia.Core.Resources;

namespace calravia.TiIntMM.IRManagement.Internationalization
{
    public class Localize
    {
        static TxtResourceManager rm;

        public static TxtResourceManager RM
        {
            get { return Localize.rm; }
            set { Localize.rm = value; }
        }
    }
}

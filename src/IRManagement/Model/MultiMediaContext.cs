/*
 * Multimedia context. The six navigation keys ok, canc, up, down, left and right are enabled, and
 * default_amb is registered but disabled, the reverse of the diffusion context.
 */
using calravia.TiIntMM.IRManagement.Internationalization;
using CalraVia.Core.Resources;
using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.IRManagement.Model
{
    public class MultiMediaContext : Context
    {
        public MultiMediaContext()
        {
            _contextType = ContextType.multimedia;
            _isMandatory = false;

            availaibleButtons.Add(RemoteControlButtonKey.ok, true);
            availaibleButtons.Add(RemoteControlButtonKey.canc, true);
            availaibleButtons.Add(RemoteControlButtonKey.up, true);
            availaibleButtons.Add(RemoteControlButtonKey.down, true);
            availaibleButtons.Add(RemoteControlButtonKey.left, true);
            availaibleButtons.Add(RemoteControlButtonKey.right, true);
            // Registered as false, so GetAllAvailaibleButtons and AreAllButtonsConfigured ignore
            // it.
            availaibleButtons.Add(RemoteControlButtonKey.default_amb, false);
        }
    }
}

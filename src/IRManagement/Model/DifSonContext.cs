/*
 * Diffusion context. All seven remote keys are registered, but only default_amb is enabled, so
 * binding a navigation key throws, and full configuration means just default_amb is bound.
 */
using calravia.TiIntMM.IRManagement.Internationalization;
using CalraVia.Core.Resources;
using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.IRManagement.Model
{
    public class DifSonContext : Context
    {
        public DifSonContext()
        {
            _contextType = ContextType.diffson;
            _isMandatory = false;

            availaibleButtons.Add(RemoteControlButtonKey.ok, false);
            availaibleButtons.Add(RemoteControlButtonKey.canc, false);
            availaibleButtons.Add(RemoteControlButtonKey.up, false);
            availaibleButtons.Add(RemoteControlButtonKey.down, false);
            availaibleButtons.Add(RemoteControlButtonKey.left, false);
            availaibleButtons.Add(RemoteControlButtonKey.right, false);
            // This is the only key this context can bind.
            availaibleButtons.Add(RemoteControlButtonKey.default_amb, true);
        }
    }
}

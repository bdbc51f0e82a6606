/*
 * Sets up the tv context as mandatory and registers seven buttons in availaibleButtons: ok, canc
 * and the four arrows with the flag true, and default_amb with false.
 */
using calravia.TiIntMM.Utility;

namespace calravia.TiIntMM.IRManagement.Model
{
	public class TvContext : Context
	{
        public TvContext()
		{
			_contextType = ContextType.tv;
            _isMandatory = true;

			availaibleButtons.Add(RemoteControlButtonKey.ok, true);
			availaibleButtons.Add(RemoteControlButtonKey.canc, true);
			availaibleButtons.Add(RemoteControlButtonKey.up, true);
            availaibleButtons.Add(RemoteControlButtonKey.down, true);
			availaibleButtons.Add(RemoteControlButtonKey.left, true);
            availaibleButtons.Add(RemoteControlButtonKey.right, true);
			availaibleButtons.Add(RemoteControlButtonKey.default_amb, false);
		}
	}
}

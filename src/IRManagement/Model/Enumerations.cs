/*
 * Defines the IR model enums for remote buttons, exits and contexts.
 */
namespace calravia.TiIntMM.IRManagement.Model
{
    public enum RemoteControlButtonKey
    {
        undefined = 0,
        ok,
        canc,
        up,
        down,
        left,
        right,
        default_amb,
    }
    public enum Exits
    {
        /// <summary>
        /// undefined is -1, outside the numbered exits 1 and 2.
        /// </summary>
        undefined = -1,
        TX1 = 1,
        TX2 = 2,
    }
    public enum ContextType
    {
        tv,
        multimedia,
        diffson,
    }
}

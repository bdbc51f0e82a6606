/*
 * Declares an enum with two members, scenario and scheduledScenario.
 */
namespace calravia.TiIntMM.IRManagement.GUI
{
    public enum IRType
    {
        scenario,
        scheduledScenario,
    }
}

/*
 * Defines context enums; WorkingModeForm uses WorkingModeContext.afterLoad to preset and lock its
 * radio buttons.
 */
using System.Windows.Forms;
using calravia.TiIntMM;

namespace calravia.TiIntMM
{
    public enum NewProjectContext
    {
        undefined,
        afterUpload,
        newProject
    }
    public enum WorkingModeContext
    {
        undefined,
        afterLoad,
        newProject,
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using GestIRlib;
using calravia.TiIntMM.Utility;
using CalraVia.Core;
using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.Managers
{
    /// <summary>
    /// The error and warning lists arrive in that order, the same order as in IsProjectValid.
    /// </summary>
    public delegate void ProjectValidityCheckEndedEventHandler(object sender, List<string> projectErrors, List<string> projectWarning);

    /// <summary>
    /// Astrazione della classe gestore dei componenti in applicazione (BTGUIManager, IRManager, MediaCenterManager)
    /// </summary>
    public abstract class BTComponentManager
    {

        #region Project Checker Event

        public event ProjectValidityCheckEndedEventHandler ProjectValidityCheckEnded;

        public void RaiseProjectValidityCheckEnded(object sender, List<string> projectErrors, List<string> projectWarning)
        {
            // With no subscribers, raising the event does nothing.
            if (ProjectValidityCheckEnded != null)
            {
                ProjectValidityCheckEnded(sender, projectErrors, projectWarning);
            }
        }
        #endregion

        /// <summary>
        /// Initializes the component
        /// </summary>
        public abstract void Init();


        /// <summary>
        /// UnInits the Component
        /// </summary>
        public abstract void UnInit();

        /// <summary>
        /// Resets the component
        /// </summary>
        public abstract void Reset();

        public abstract void Dispose();

        public abstract void SaveConf();

        /// <summary>
        /// Verify that the project is compliat with the component
        /// </summary>
        /// <param name="projectErrors">List of errors</param>
        /// <param name="projectWarning">List of warnings</param>
        public abstract bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarning, bool showWarnings);

        /// <summary>
        /// A manager returning true delivers its results through ProjectValidityCheckEnded after
        /// StartCheckProjectValidity. BTGUIManager does this, and its IsProjectValid always reports
        /// valid.
        /// </summary>
        public abstract bool RequiresAsynchValidation
        {
            get;
        }

        public virtual bool StartCheckProjectValidity() { return false; }

    }
}

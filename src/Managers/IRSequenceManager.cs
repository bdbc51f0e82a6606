/*
 * Wraps an IR sequence GUI component so the wizard can treat it as one step. Init sets the
 * localization resource manager, then creates the component, adds it to the parent control and
 * subscribes to its ProjectModified event, which is re-raised to this manager's own subscribers.
 * While the component is built, the parent control is hidden and DrawStarted and DrawEnded fire
 * around the work. UnInit and Dispose detach the handler, remove the component from the parent and
 * dispose it. SaveConf and IsProjectValid pass straight to the component, so Init must run first.
 */
using System;
using System.Collections.Generic;
using CalraVia.Core;
using CalraVia.Core.Exceptions;

namespace calravia.TiIntMM.Managers
{
    public class IRSequenceManager : BTComponentManager
    {
        public event ProjectModifiedEventHandler ProjectModified;

        public event DrawingInProgressEventHandler DrawStarted;
        public event DrawingInProgressEventHandler DrawEnded;

        private readonly System.Windows.Forms.Control _parentControl;
        private calravia.TiIntMM.IRManagement.GUI.IRSequenceComponent _irSequenceComponent;

        /// <summary>
        /// The parent control holds the component and is also the control hidden and shown by
        /// StartWait and EndWait.
        /// </summary>
        public IRSequenceManager(System.Windows.Forms.Control parentControl)
        {
            _parentControl = parentControl;
        }

        #region BTComponentManager Members

        /// <summary>
        /// Reset does nothing; the component is only torn down by UnInit.
        /// </summary>
        public override void Reset()
        {

        }

        public override void Init()
        {
            // The resource manager is assigned before InitComponent creates the component.
            IRManagement.Internationalization.Localize.RM = GenericUtility.RM;

            InitComponent();
        }
        /// <summary>
        /// inizializzazione Wizard
        /// </summary>
        /// < returns>void</returns>
        private void InitComponent()
        {
            // EndWait sits in finally, so the parent becomes visible again and DrawEnded fires
            // even when creation fails and the error is rethrown as a BTException.
            try
            {
                StartWait();

                _irSequenceComponent = new calravia.TiIntMM.IRManagement.GUI.IRSequenceComponent();
                _parentControl.Controls.Add(_irSequenceComponent);

                AssignEventHandlers();
            }
            catch (System.Exception e)
            {
                // Any failure while creating or attaching the component is reported as
                // unableToInitIRSequenceComponent.
                throw new BTException((int)ErrorCodes.unableToInitIRSequenceComponent);
            }
            finally
            {
                EndWait();
            }
        }
        public override void UnInit()
        {
            // Before Init the field is null and UnInit does nothing.
            if (_irSequenceComponent != null)
            {
                UnassignEventHandlers();
                _parentControl.Controls.Remove(_irSequenceComponent);
                _irSequenceComponent.Dispose();
            }
        }

        public override void Dispose()
        {
            UnInit();
        }

        private void AssignEventHandlers()
        {
            if (_irSequenceComponent != null)
            {
                // Removing the handler later with a new delegate instance still works, because
                // delegates compare equal by target and method.
                _irSequenceComponent.ProjectModified += new ProjectModifiedEventHandler(_irSequenceComponent_ProjectModified);
            }
        }

        private void _irSequenceComponent_ProjectModified(object sender, object args)
        {
            // The null check avoids invoking the event when nobody has subscribed.
            if (ProjectModified != null)
            {
                ProjectModified(sender, args);
            }
        }

        private void UnassignEventHandlers()
        {
            if (_irSequenceComponent != null)
            {
                _irSequenceComponent.ProjectModified -= new ProjectModifiedEventHandler(_irSequenceComponent_ProjectModified);
            }
        }

        internal void EndWait()
        {
            _parentControl.Visible = true;
            if (DrawEnded != null)
            {
                DrawEnded();
            }
        }

        internal void StartWait()
        {
            _parentControl.Visible = false;
            if (DrawStarted != null)
            {
                DrawStarted();
            }
        }

        public override void SaveConf()
        {
            // Before Init the component field is null and this call throws NullReferenceException.
            _irSequenceComponent.SaveConf();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();

            // The component's IsStepValid assigns both out lists, so the caller receives its
            // errors and warnings.
            return _irSequenceComponent.IsStepValid(sender, out projectErrors, out projectWarnings, showWarnings);
        }

        /// <summary>
        /// Validation runs synchronously through IsProjectValid.
        /// </summary>
        public override bool RequiresAsynchValidation
        {
            get { return false; }
        }

        #endregion
    }
}

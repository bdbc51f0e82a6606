/*
 * Hosts the IR exits editor in a parent control and passes its change notifications on. Unlike the
 * context and scenario managers it has no DAO; the component is built with no arguments. Init sets
 * the IR resource manager, then builds and attaches the component while the parent is hidden, with
 * DrawStarted and DrawEnded marking that span. SaveConf and IsProjectValid call straight into the
 * component.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace calravia.TiIntMM.Managers
{
    public class IRExitsManager : BTComponentManager
    {
        private calravia.TiIntMM.IRManagement.GUI.IRExitsComponent _irExitsComponent;
        private Control _parentControl;
        #region events handling

        /// <summary>
        /// Raised again with the sender and args that the component supplied.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        /// <summary>
        /// Raised without arguments by StartWait; DrawEnded is raised by EndWait, both around
        /// component construction.
        /// </summary>
        public event DrawingInProgressEventHandler DrawStarted;

        public event DrawingInProgressEventHandler DrawEnded;
        
        #endregion

        #region Constructor
        public IRExitsManager(Control parentControl)
            : base()
        {
            _parentControl = parentControl;
            
        }
        #endregion

        #region public methods

        /// <summary>
        /// Does nothing; there is no state to reset.
        /// </summary>
        public override void Reset() { }



        /// <summary>
        /// Method that inits the controller: it must be defined by controllers if they have to init something
        /// </summary>
        public override void Init()
        {
            // Set before InitComponent so the IR module already has GenericUtility.RM when the
            // component is built.
            calravia.TiIntMM.IRManagement.Internationalization.Localize.RM = GenericUtility.RM;
            InitComponent();
           
        }
        /// <summary>
        /// Initializes the controller component
        /// </summary>
        private void InitComponent()
        {
            // The parent is hidden while the component is built. EndWait in finally shows it again
            // even on failure. Any exception becomes unableToInitIRSequenceComponent, and the
            // original is not attached.
            try
            {
                StartWait();
                _irExitsComponent = new calravia.TiIntMM.IRManagement.GUI.IRExitsComponent();
                // Added next to any controls already in the parent; the parent is not cleared.
                _parentControl.Controls.Add(_irExitsComponent);
                AssignEventHandlers();
            }
            catch (Exception)
            {
                throw new CalraVia.Core.Exceptions.BTException((int)ErrorCodes.unableToInitIRSequenceComponent);
            }
            finally
            {
                EndWait();
            }
        }

        /// <summary>
        /// Reset the Controller
        /// </summary>
        public override void UnInit()
        {
            // The component is detached, unhooked and disposed but not cleared, so SaveConf and
            // IsProjectValid, which go through the DAO, still reach it afterwards.
            if (_irExitsComponent != null)
            {
                UnassignEventHandlers();
                _parentControl.Controls.Remove(_irExitsComponent);
                _irExitsComponent.Dispose();
            }
        }

        /// <summary>
        /// Performs the same teardown as UnInit.
        /// </summary>
        public override void Dispose()
        {
            UnInit();
        }
        #endregion

        #region private methods

        #region event handlers
        private void AssignEventHandlers()
        {
            if (_irExitsComponent != null)
            {
                _irExitsComponent.ProjectModified += new ProjectModifiedEventHandler(_irExitsComponent_ProjectModified);              
            }
        }

        void _irExitsComponent_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }

        private void UnassignEventHandlers()
        {
            if (_irExitsComponent != null)
            {
                // Delegates for the same method on the same instance compare equal, so this
                // removes the handler that AssignEventHandlers attached.
                _irExitsComponent.ProjectModified -= new ProjectModifiedEventHandler(_irExitsComponent_ProjectModified);
               
            }             
        }
        #endregion
        #endregion

        #region internal methods
        internal void EndWait()
        {
            // The parent is shown before DrawEnded, the reverse of StartWait, which hides it
            // before DrawStarted.
            _parentControl.Visible = true;
            if (DrawEnded != null)
                DrawEnded();
        }

        internal void StartWait()
        {
            _parentControl.Visible = false;
            if (DrawStarted != null)
                DrawStarted();
        }
        #endregion

        public override void SaveConf()
        {
             _irExitsComponent.SaveConf();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            // Both out lists come straight from the component; neither is pre-filled here.
            return _irExitsComponent.IsStepValid(sender, out  projectErrors, out  projectWarnings, showWarnings);
        }

        #region asynch and informative validity check

        public override bool RequiresAsynchValidation
        {
            get
            {
                // Validation runs synchronously, inside IsProjectValid.
                return false;
            }
        }
        #endregion
    }
}

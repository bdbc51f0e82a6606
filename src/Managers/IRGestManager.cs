/*
 * Hosts the IR gest editor in a parent control and passes its change notifications on. Init sets
 * the IR resource manager and builds a new component while the parent is hidden, then disposes any
 * earlier one. UnInit unhooks the component, calls its Uninit and detaches it without disposing
 * it. Dispose unhooks, disposes and detaches it without calling Uninit. Neither method clears the
 * field, so SaveConf and IsProjectValid still go to the last component.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalraVia.Core.Exceptions;


namespace calravia.TiIntMM.Managers
{
    public class IRGestManager : BTComponentManager
    {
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

        private calravia.TiIntMM.IRManagement.GUI.IRGestComponent _irGestComponent;
        private Control _parentControl;

        #region Constructor
        public IRGestManager(Control parentControl)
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
            try
            {
                StartWait();
                
                // The earlier component is released once the new one has taken the shared GestIR
                // form: Control.Dispose leaves that form alone, unlike IRGestComponent.Dispose.
                Control oldComponent = _irGestComponent;
                _irGestComponent = new calravia.TiIntMM.IRManagement.GUI.IRGestComponent();                                
                _parentControl.Controls.Add(_irGestComponent);
                AssignEventHandlers();
                if (oldComponent != null)
                    oldComponent.Dispose();
            }
            catch (Exception ex)
            {
                // A BTException is rethrown unchanged with its stack. Any other exception is
                // replaced by unableToInitIRGestComponent.
                if(ex is BTException) throw;
                throw new BTException((int)ErrorCodes.unableToInitIRGestComponent);
            }
            finally
            {
                // Runs on success and on failure, so the parent is always shown again and
                // DrawEnded is raised.
                EndWait();
            }
        }

        /// <summary>
        /// Reset the Controller
        /// </summary>
        public override void UnInit()
        {
            if (_irGestComponent != null)
            {
               
                UnassignEventHandlers();
                // The component's Uninit runs after unhooking and before removal. The field stays
                // set, so the next Init disposes this instance after building its replacement.
                _irGestComponent.Uninit();
                _parentControl.Controls.Remove(_irGestComponent);
                
            }
        }

        public override void Dispose()
        {
            if (_irGestComponent != null)
            {
                UnassignEventHandlers();
                // This path disposes the component without calling its Uninit.
                _irGestComponent.Dispose();
                _parentControl.Controls.Remove(_irGestComponent);
                                
            }
        }
        #endregion

        #region private methods

        #region event handlers
        private void AssignEventHandlers()
        {
            if (_irGestComponent != null)
            {
                _irGestComponent.ProjectModified += new ProjectModifiedEventHandler(_irGestComponent_ProjectModified);              
            }
        }

        void _irGestComponent_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }

        private void UnassignEventHandlers()
        {
            if (_irGestComponent != null)
            {
                // Delegates for the same method on the same instance compare equal, so this
                // removes the handler that AssignEventHandlers attached.
                _irGestComponent.ProjectModified -= new ProjectModifiedEventHandler(_irGestComponent_ProjectModified);
               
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
            // Needs a component from Init; before the first Init the field is null.
            _irGestComponent.SaveConf();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();
            return _irGestComponent.IsStepValid(sender,out  projectErrors, out  projectWarnings,showWarnings);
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

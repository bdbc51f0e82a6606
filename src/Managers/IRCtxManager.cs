/*
 * Hosts the IR context editor in a parent control, backed by an IRContextDAO loaded from conf.xml
 * in the system folder. Init sets the IR module's resource manager, loads the DAO, then builds the
 * component on that DAO. While the component is built the parent is hidden, and DrawStarted and
 * DrawEnded mark that span. The same DAO object lives as long as the manager and is re-read from
 * the file before each lookup by IsSequenceUsed and GetLinkedContexts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using calravia.TiIntMM.IRManagement.DAL;
using System.IO;
using calravia.TiIntMM.IRManagement.Model;
using CalraVia.Core.Exceptions;


namespace calravia.TiIntMM.Managers
{
    public class IRCtxManager : BTComponentManager
    {
        /// <summary>
        /// Static initializers run once, when the class is first used, so later changes to the
        /// system folder are not picked up.
        /// </summary>
        private static string dataPath = AppFolderManager.GetFolder(FolderType.systemFolder);
        private static string confFileFullPath = Path.Combine(dataPath, "conf.xml");
        /// <summary>
        /// The component is given this same instance. InitDAO re-initialises it in place rather
        /// than replacing it.
        /// </summary>
        private IRContextDAO _ctxDAO = new IRContextDAO();
        private Control _parentControl;


        #region events handling
        public event ProjectModifiedEventHandler ProjectModified;

        public event DrawingInProgressEventHandler DrawStarted;

        public event DrawingInProgressEventHandler DrawEnded;

        #endregion

        private calravia.TiIntMM.IRManagement.GUI.IRCtxComponent _irCtxComponent;

        #region Constructor
        public IRCtxManager(Control parentControl)
            : base()
        {
            _parentControl = parentControl;
            
        }
        #endregion

        #region public methods

        public override void Reset() { }

       

        /// <summary>
        /// Method that inits the controller: it must be defined by controllers if they have to init something
        /// </summary>
        public override void Init()
        {
            // Set before the DAO and the component so the IR module already has GenericUtility.RM
            // when the component is built.
            calravia.TiIntMM.IRManagement.Internationalization.Localize.RM = GenericUtility.RM;
            InitDAO();
            InitComponent();
           
        }

        private void InitDAO()
        {
            // Each call reads conf.xml again into a new XMLConfigManager.
            XMLConfigManager cfg = new XMLConfigManager();
            cfg.Init(confFileFullPath);
            _ctxDAO.Init(cfg);
        }
        /// <summary>
        /// Initializes the controller component
        /// </summary>
        private void InitComponent()
        {
            try
            {
                // Hides the parent before construction. EndWait in the finally block shows it
                // again and raises DrawEnded even if construction fails.
                StartWait();
                _irCtxComponent = new calravia.TiIntMM.IRManagement.GUI.IRCtxComponent(_ctxDAO);
                
                // Added next to whatever the parent already holds. GenParsManager, by contrast,
                // clears the parent first.
                _parentControl.Controls.Add(_irCtxComponent);
                AssignEventHandlers();
            }
            catch (Exception)
            {
                // Any failure becomes unableToInitIRCtxComponent, the same code IRScenariosManager
                // uses. The original exception is not attached.
                throw new BTException((int)ErrorCodes.unableToInitIRCtxComponent);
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
            if (_irCtxComponent != null)
            {
               
                UnassignEventHandlers();
                _parentControl.Controls.Remove(_irCtxComponent);
                _irCtxComponent.Dispose();
                // Set to null after disposal, so the second UnInit call that Dispose makes finds
                // nothing to do.
                _irCtxComponent = null;
            }
        }

        public override void Dispose()
        {
            UnInit();
        }
        #endregion

        #region private methods

        #region event handlers
        private void AssignEventHandlers()
        {
            if (_irCtxComponent != null)
            {
                _irCtxComponent.ProjectModified += new ProjectModifiedEventHandler(_irCtxComponent_ProjectModified);              
            }
        }

        void _irCtxComponent_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }

        private void UnassignEventHandlers()
        {
            if (_irCtxComponent != null)
            {
                // Detaches the handler that AssignEventHandlers attached, because delegates for
                // the same method on the same instance compare equal.
                _irCtxComponent.ProjectModified -= new ProjectModifiedEventHandler(_irCtxComponent_ProjectModified);
               
            }             
        }
        #endregion
        #endregion

        #region internal methods
        internal void EndWait()
        {
            // The parent is visible again before DrawEnded fires, the reverse of StartWait, which
            // hides it before DrawStarted.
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
            _irCtxComponent.SaveConf();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();
            return _irCtxComponent.IsStepValid(sender,out  projectErrors, out  projectWarnings, showWarnings);
        }

        //This method refreshes list of loaded contexts
        internal bool IsSequenceUsed(int curSeqId)
        {
            InitDAO(); //so I reload contexts from disk
            return _ctxDAO.IsSequenceUsed(curSeqId);
        }

        internal List<Context> GetLinkedContexts(string seqID)
        {
            InitDAO(); //so I reload contexts from disk
            return _ctxDAO.GetLinkedContexts(seqID);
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

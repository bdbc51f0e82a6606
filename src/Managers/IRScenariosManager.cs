/*
 * Hosts the IR scenarios editor in a parent control, backed by an IRScenariosDAO read from
 * conf.xml in the system folder. Init sets the IR resource manager, loads the DAO, then builds the
 * component on it while the parent is hidden, with DrawStarted and DrawEnded marking that span.
 * UnInit, also reached through Dispose, unhooks, detaches, disposes and clears the component, so a
 * second call does nothing. IsSequenceUsed re-reads the DAO from the file before it answers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using calravia.TiIntMM.IRManagement.GUI;
using calravia.TiIntMM.IRManagement.DAL;
using CalraVia.Core.Exceptions;


namespace calravia.TiIntMM.Managers
{
    public class IRScenariosManager : BTComponentManager
    {
        /// <summary>
        /// Static initializers run once, when the class is first used, so later changes to the
        /// system folder are not picked up.
        /// </summary>
        private static string dataPath =  AppFolderManager.GetFolder(  FolderType.systemFolder);
        private static string confFileFullPath = Path.Combine(dataPath, "conf.xml");
        /// <summary>
        /// The component is given this same instance, and InitDAO re-initialises it in place rather
        /// than replacing it.
        /// </summary>
        private IRScenariosDAO _scenDAO = new IRScenariosDAO();
        private Control _parentControl;
       
        #region events handling

        public event ProjectModifiedEventHandler ProjectModified;

        public event DrawingInProgressEventHandler DrawStarted;

        public event DrawingInProgressEventHandler DrawEnded;
        
        #endregion

        private calravia.TiIntMM.IRManagement.GUI.IRScenariosComponent _irScenComponent;

        #region Constructor
        public IRScenariosManager(Control parentControl)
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
            // when they are built.
            calravia.TiIntMM.IRManagement.Internationalization.Localize.RM = GenericUtility.RM;
            InitDAO();
            
            InitComponent();
           
        }

        private void InitDAO()
        {
            // Each call reads conf.xml again into a new XMLConfigManager.
            XMLConfigManager cfg = new XMLConfigManager();
            cfg.Init(confFileFullPath);
            _scenDAO.Init(cfg);
        }

        /// <summary>
        /// Initializes the controller component
        /// </summary>
        private void InitComponent()
        {
            try
            {
                // Hides the parent. EndWait in the finally block shows it again and raises
                // DrawEnded even when construction throws.
                StartWait();
                _irScenComponent = new IRScenariosComponent(_scenDAO);
                
                // Added next to any controls already in the parent; the parent is not cleared.
                _parentControl.Controls.Add(_irScenComponent);
                AssignEventHandlers();
            }
            catch (Exception)
            {
                // Any failure becomes unableToInitIRCtxComponent, the same code IRCtxManager uses.
                throw new CalraVia.Core.Exceptions.BTException((int)ErrorCodes.unableToInitIRCtxComponent);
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
            if (_irScenComponent != null)
            {
              
                UnassignEventHandlers();
                _parentControl.Controls.Remove(_irScenComponent);
                _irScenComponent.Dispose();
                // Set to null so the UnInit call that Dispose makes does nothing after an explicit
                // UnInit.
                _irScenComponent = null;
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
            if (_irScenComponent != null)
            {
                _irScenComponent.ProjectModified += new ProjectModifiedEventHandler(_irScenComponent_ProjectModified);              
            }
        }

        void _irScenComponent_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }

        private void UnassignEventHandlers()
        {
            if (_irScenComponent != null)
            {
                // Delegates for the same method on the same instance compare equal, so this
                // removes the handler that AssignEventHandlers attached.
                _irScenComponent.ProjectModified -= new ProjectModifiedEventHandler(_irScenComponent_ProjectModified);
               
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
            // Needs a component from Init. UnInit sets the field back to null.
            _irScenComponent.SaveConf();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();
            return _irScenComponent.IsStepValid(sender,out  projectErrors, out  projectWarnings, showWarnings);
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

        //This method refreshes list of loaded scenarios
        internal bool IsSequenceUsed(int curSeqId)
        {
            InitDAO(); //so I reload scenarios from disk
            // The file is re-read on every call, whether or not the component is currently shown,
            // and the DAO's answer for the sequence ID is returned.
            return _scenDAO.IsSequenceUsed(curSeqId);
        }
    }
}

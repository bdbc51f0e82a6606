/*
 * Hosts the general-parameters editor in a parent control and passes its change notifications on.
 * Init builds the editor from genpars.xml and conf.xml in the system folder, replaces all of the
 * parent's controls with it and hooks its event. UnInit, which Dispose also calls, reverses those
 * steps. SaveConf and IsProjectValid call straight into the editor, so they need Init to have run
 * first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GeneralParameters = calravia.common.GeneralParameters;
using System.IO;

namespace calravia.TiIntMM.Managers
{
    public class GenParsManager : BTComponentManager
    {
        #region events handling

        /// <summary>
        /// Raised again with the sender and args that the editor supplied.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        #endregion

        /// <summary>
        /// Created by each Init through the factory. The cast requires the factory to return a
        /// BTGeneralParameters; any other type throws InvalidCastException.
        /// </summary>
        private GeneralParameters.Gui.BTGeneralParameters genParsComponent;
        private Control _parentControl;

        #region Constructor
        public GenParsManager(Control parentControl)
            : base()
        {
            _parentControl = parentControl;

        }
        #endregion

        #region public methods
        /// <summary>
        /// Does nothing; this manager keeps no state that needs resetting.
        /// </summary>
        public override void Reset() { }

        /// <summary>
        /// Method that inits the controller: it must be defined by controllers if they have to init something
        /// </summary>
        public override void Init()
        {

            // The factory receives the theme, the resource manager, both XML paths, the language,
            // the text ID and 0.
            genParsComponent = (GeneralParameters.Gui.BTGeneralParameters)GeneralParameters.GeneralParametersFactory.InitComponent(GenericUtility.ThemeParser,
                                                                                                                                    GenericUtility.RM,
                                                                                                                                    Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "genpars.xml"),
                                                                                                                                    Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder),"conf.xml"),
                                                                                                                                    GenericUtility.Lang,
                                                                                                                                    GenericUtility.TextID,
                                                                                                                                    0);
            genParsComponent.Dock = DockStyle.Fill;
            // Removes every control in the parent, not just an earlier editor, so the editor fills
            // the parent alone.
            _parentControl.Controls.Clear();
            _parentControl.Controls.Add(genParsComponent);

            AssignEventHandlers();
        }

        /// <summary>
        /// Reset the Controller
        /// </summary>
        public override void UnInit()
        {
            if (genParsComponent != null)
            {
                // The component's own UnInit runs before it is unhooked, detached and disposed. The
                // field is not cleared, so Init builds a new instance.
                genParsComponent.UnInit();
                UnassignEventHandlers();

                _parentControl.Controls.Remove(genParsComponent);
                genParsComponent.Dispose();
            }
        }

        public override void Dispose()
        {
            UnInit();
        }
        #endregion

        #region private methods
        
        private void UnassignEventHandlers()
        {
            if (genParsComponent != null)
            {
                // A new delegate for the same method on the same instance compares equal, so this
                // detaches the handler that AssignEventHandlers attached.
                genParsComponent.ProjectModified -= new GeneralParameters.Gui.ProjectModifiedEventHandler(genParsComponent_ProjectModified);
            }
        }

        private void AssignEventHandlers()
        {
            if (genParsComponent != null)
            {
                genParsComponent.ProjectModified += new GeneralParameters.Gui.ProjectModifiedEventHandler(genParsComponent_ProjectModified);
            }
        }

        void genParsComponent_ProjectModified(object sender,object args)
        {
            // With no subscriber, the notification is dropped.
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }
        #endregion



        public override void SaveConf()
        {
            // Throws NullReferenceException if Init has not run, because genParsComponent is still
            // null.
            this.genParsComponent.Save();
        }

        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();
            // Always returns an empty warnings list. Only the errors come from the editor, which
            // is called with false and the caller's showWarnings.
            return this.genParsComponent.IsProjectValid(false, out  projectErrors,  showWarnings);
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

/*
 * Hosts a BTGUI control inside the parent control given to the constructor and relays the
 * control's events as this manager's own events. Init creates and configures the control, attaches
 * handlers and loads the project; UnInit detaches and releases it, and Dispose does the same.
 * Project checks are asynchronous: StartCheckProjectValidity asks the control to validate, and the
 * completion handler turns the result into error and warning text before raising
 * ProjectValidityCheckEnded from the base class. StartCheckProjectValidity and SaveConf call into
 * the control, so Init must have run first.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing;

using calravia.TiIntMM.Utility;
using CalraVia.Core.FileManagement;
using CalraVia.BTGUI;
using CalraVia.BTGUI.DataAccessLayer;
using CalraVia.Core;
using CalraVia.Core.Validation.ProjectsValidity;

namespace calravia.TiIntMM.Managers
{
    public class BTGUIManager : BTComponentManager
    {
        /// <summary>
        /// Null before Init and after UnInit; every member that calls into the control relies on it
        /// being set.
        /// </summary>
        BTGUI btgui1;
        Control _parentControl;
        string _confFileName;

        #region Event Handling

        /// <summary>
        /// These events mirror those of the BTGUI control, and each is raised only while the
        /// matching handler below is attached.
        /// </summary>
        public event NewCfgFileGeneratedHandler NewCfgFileGenerated;
        public event CalraVia.BTGUI.ProjectModifiedEventHandler ProjectModified;
        public event CalraVia.BTGUI.DrawingInProgressEventHandler DrawStarted;
        public event CalraVia.BTGUI.DrawingInProgressEventHandler DrawEnded;

        #endregion

        public BTGUIManager(Control parentControl)
        {
            _parentControl = parentControl;
        }

        public override void Reset()
        {
        }

        public override void Init()
        {
            try
            {
                // DrawStarted is raised before any work and DrawEnded in the finally block, so
                // listeners get the pair even if creating or initializing the control throws.
                btgui1_DrawStarted();

                btgui1 = new CalraVia.BTGUI.BTGUI();
                _parentControl.Controls.Add(btgui1);
                btgui1.AutoSize = true;

                btgui1.BackColor = System.Drawing.SystemColors.Control;
                btgui1.Dock = System.Windows.Forms.DockStyle.Fill;
                btgui1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
                btgui1.Location = new System.Drawing.Point(3, 3);
                btgui1.Name = "btgui1";
                btgui1.Size = new System.Drawing.Size(990, 539);
                btgui1.TabIndex = 1;

                string systemFolder = AppFolderManager.GetFolder(FolderType.systemFolder);

                Hashtable extraMmtouchConfig = new Hashtable();
                List<string> localizerExprs;

                WorkingMode cfgMode = AppHelper.Controller.GetWorkingMode();
                // The irPresent flag is added only in withIR mode; in any other mode the extra
                // configuration table passed to Init stays empty.
                if (cfgMode == WorkingMode.withIR)
                {
                    extraMmtouchConfig.Add("irPresent", true);
                }
              
                localizerExprs = AppHelper.Controller.LocalizatorRegExps; 

                // Handlers are attached before btgui1.Init and InitProject, so any events those
                // calls raise are already relayed.
                AssignEventHandlers();

                // The four configuration files all come from the system folder under fixed names,
                // and the other folders come from AppFolderManager.
                btgui1.Init(GenericUtility.ThemeParser,
                            GenericUtility.RM,
                            Path.Combine(systemFolder, "btgui.config.xml"),
                            Path.Combine(systemFolder, "conf.xml"),
                            Path.Combine(systemFolder, "gui.xml"),
                            Path.Combine(systemFolder, "navigation.xml"),
                            AppFolderManager.GetFolder(FolderType.temporaryFolder),
                            AppFolderManager.GetFolder(FolderType.skinsRepository),
                            AppFolderManager.GetFolder(FolderType.skinContentFolder),
                            GenericUtility.Lang,
                            -1,
                            true,
                            AppAttributes.SkinName,
                            AppHelper.MyLogger.GetLevel(),
                            AppFolderManager.GetFolder(FolderType.logFolder),
                            extraMmtouchConfig,
                            localizerExprs);
                btgui1.SetPluginsDataRepository(AppFolderManager.GetFolder(FolderType.pluginsDataRepository));
                // InitProject runs last, after the plugins data folder has been set.
                btgui1.InitProject();
            }
            finally
            {
                btgui1_DrawEnded();
            }
        }

        public override void UnInit()
        {
            // Handlers are detached first, while btgui1 is still set; a second call finds btgui1
            // null and does nothing.
            UnassignEventHandlers();

            if (btgui1 != null)
            {
                _parentControl.Controls.Remove(btgui1);
                btgui1.UnInit();
                btgui1 = null;
            }
        }

        public override void Dispose()
        {
            this.UnInit();
        }

        private void AssignEventHandlers()
        {
            btgui1.ProjectModified += new CalraVia.BTGUI.ProjectModifiedEventHandler(btgui1_ProjectModified);
            btgui1.DrawStarted += new CalraVia.BTGUI.DrawingInProgressEventHandler(btgui1_DrawStarted);
            btgui1.DrawEnded += new CalraVia.BTGUI.DrawingInProgressEventHandler(btgui1_DrawEnded);
            btgui1.ProjectValidationCompleted += new ProjectValidationCompletedHandler(btgui1_ProjectValidationCompleted);
            btgui1.NewCfgFileGenerated += new NewCfgFileGeneratedHandler(btgui1_NewCfgFileGenerated);
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare equal when they wrap the
        /// same method on the same object.
        /// </summary>
        private void UnassignEventHandlers()
        {
            if (btgui1 != null)
            {
                btgui1.ProjectModified -= new CalraVia.BTGUI.ProjectModifiedEventHandler(btgui1_ProjectModified);
                btgui1.DrawStarted -= new CalraVia.BTGUI.DrawingInProgressEventHandler(btgui1_DrawStarted);
                btgui1.DrawEnded -= new CalraVia.BTGUI.DrawingInProgressEventHandler(btgui1_DrawEnded);
                btgui1.ProjectValidationCompleted -= new ProjectValidationCompletedHandler(btgui1_ProjectValidationCompleted);
                btgui1.NewCfgFileGenerated -= new NewCfgFileGeneratedHandler(btgui1_NewCfgFileGenerated);
            }
        }

        /// <summary>
        /// Internal and parameterless, so Init can raise the event directly, and the control can
        /// also raise it through this handler.
        /// </summary>
        internal void btgui1_DrawEnded()
        {
            if (DrawEnded != null)
            {
                DrawEnded();
            }
        }

        internal void btgui1_DrawStarted()
        {
            if (DrawStarted != null)
            {
                DrawStarted();
            }
        }



        private void btgui1_ProjectModified(object sender, ModificationSource sourceType, object args, bool mustCheckProjectValidity, XmlDocument doc)
        {
            if (ProjectModified != null)
            {
                ProjectModified(sender, sourceType, args, mustCheckProjectValidity, doc);
            }
        }

        private void btgui1_NewCfgFileGenerated(object sender, BTFileInfo file)
        {
            if (NewCfgFileGenerated != null)
            {
                NewCfgFileGenerated(sender, file);
            }
        }

        #region Project Validation and Assertion

        /// <summary>
        /// Each category is folded into one string in which every description is followed by a
        /// newline, so each list holds at most one entry. Example: warnings "A" and "B" with no
        /// errors give warnings ["A\nB\n"] and an empty error list.
        /// </summary>
        private void btgui1_ProjectValidationCompleted(object sender, ProjectValidity p)
        {
            List<string> genericWarnings = new List<string>();
            List<string> genericErrors = new List<string>();

            List<ValidityItem> warningsTemplate = p.GetWarnings();
            List<ValidityItem> errorsTemplate = p.GetErrors();


            string text = string.Empty;

            string validityItem = string.Empty;

            if (warningsTemplate.Count > 0)
            {
                for (int i = 0; i < warningsTemplate.Count; i++)
                {
                    validityItem += string.Format("{0}\n", warningsTemplate[i].ItemValidityDescription);
                }
                text = validityItem;
                if (!string.IsNullOrEmpty(text))
                {
                    genericWarnings.Add(text);
                }
            }

            validityItem = string.Empty;
            // With no errors the loop adds nothing, and the empty text is then skipped below.
            for (int i = 0; i < errorsTemplate.Count; i++)
            {
                validityItem += string.Format("{0}\n", errorsTemplate[i].ItemValidityDescription);
            }
            text = validityItem;
            if (!string.IsNullOrEmpty(text))
            {
                genericErrors.Add(text);
            }

            // Errors go first and warnings second, matching the parameter order of
            // RaiseProjectValidityCheckEnded.
            RaiseProjectValidityCheckEnded(sender, genericErrors, genericWarnings);
        }

        #endregion

        /// <summary>
        /// Always reports valid with empty lists; the real results arrive later through
        /// ProjectValidityCheckEnded after StartCheckProjectValidity.
        /// </summary>
        public override bool IsProjectValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectWarnings = new List<string>();
            projectErrors = new List<string>();

            return true;
        }

        /// <summary>
        /// Avvia la validazione del progetto
        /// </summary>
        public override bool StartCheckProjectValidity()
        {
            // Returns true once the request is handed to the control; the outcome comes later
            // through the completion handler.
            btgui1.StartCheckProjectValidity();
            return true;
        }

        /// <summary>
        /// True marks this manager as one whose results come through StartCheckProjectValidity and
        /// the event, not through IsProjectValid.
        /// </summary>
        public override bool RequiresAsynchValidation
        {
            get
            {
                return true;
            }
        }

        #region Conf file management

        public override void SaveConf()
        {
            // Requires Init to have run, since btgui1 is null otherwise.
            btgui1.SaveConf();
        }

        /// <summary>
        /// Delegates the lookup to GenericConfXMLReader with the file path, section XPath and
        /// sequence id; it does not use the control.
        /// </summary>
        public bool IsIRSequenceUsed(string xmlPath, string btguiSectionXPath, string id)
        {
            return GenericConfXMLReader.IsIRSequenceUsed(xmlPath, btguiSectionXPath, id);
        }



        #endregion
    }
}

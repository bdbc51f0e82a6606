/*
 * Coordinates the application's component managers so they act as one configurator. It creates,
 * opens and saves projects, including a project built from a configuration read off a device. It
 * runs the device wizard to upload, download, update firmware or read device info. It also tracks
 * whether the project is modified and valid. One instance is built through CreateInstance with
 * every manager and dialog injected. Managers report edits and drawing through events, which mark
 * the project modified, re-validate the step that owns the manager, and lock or unlock the UI.
 * Project commands check the current project first, then run the localizer in a progress form,
 * then commit or roll back through the project file manager. The working mode, device list, main
 * form and notification lock are static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using CalraVia.BTGUI;
using CalraVia.Core;
using CalraVia.Core.Exceptions;
using CalraVia.Core.FileManagement;
using CalraVia.Core.Resources;
using CalraVia.Core.Utils;
using CalraVia.GUI.CommonComponents.Misc;
using CalraVia.Protocol.BtESUWizardV3;
using CalraVia.Protocol.BtESUWizardV3.Parameters;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;

using BTLocalizer = calravia.common.BTLocalizer;

namespace calravia.TiIntMM.Managers
{
    /// <summary>
    /// A single shared instance exists, and the constructor is private, so CreateInstance is the
    /// only way to get it. The wizard's StepChanged drives component init, and the ProjectModified
    /// events drive the modified flag and validity.
    /// </summary>
    public class AppController
    {
        // Singleton
        private static AppController instance = null;
        /// <summary>
        /// Guards CreateInstance, so two threads asking at once cannot each build an instance.
        /// </summary>
        private static object objLock = new object();
        /// <summary>
        /// While true, every ProjectModified handler returns at once. NewProject and OpenProject
        /// set it for their whole run, so the changes made while loading or creating a project do
        /// not mark it as modified or start validity checks. Both clear it in a finally block.
        /// </summary>
        private static bool _lockNotifications = false;

        //Components stuffs
        private BTLocalizer.ILocalizationGUILauncher _launcher;
        /// <summary>
        /// Filled by ManageLocalization with the de-duplicated unicode range expressions of the
        /// chosen language package. It is replaced as a whole list, not appended to.
        /// </summary>
        private List<string> _localizatorRegExps = new List<string>();
        public List<string> LocalizatorRegExps
        {
            get { return _localizatorRegExps; }
            set { _localizatorRegExps = value; }
        }

        /// <summary>
        /// NewProject calls this before LaunchLocalizer, so the localizer dialog is given an empty
        /// DeviceLang for a brand-new project.
        /// </summary>
        private void ResetLocalizerData()
        {
            LanguageGroup = string.Empty;
            DeviceLang = string.Empty;
        }

        /// <summary>
        /// Set by ManageLocalization to the PackageName of the selected language package.
        /// </summary>
        private string _languageGroup = string.Empty;
        public string LanguageGroup
        {
            get { return _languageGroup; }
            set { _languageGroup = value; }
        }

        /// <summary>
        /// Passed to the localizer dialog as an argument. ManageLocalization then overwrites it
        /// with the Id of the language chosen there.
        /// </summary>
        private string _deviceLang = string.Empty;
        public string DeviceLang
        {
            get { return _deviceLang; }
            set { _deviceLang = value; }
        }

        #region Component managers

        /// <summary>
        /// Shared out-target for the cancel result of CheckProjectStatus and LaunchLocalizer. Each
        /// command overwrites it before reading it, so it carries nothing from one command to the
        /// next.
        /// </summary>
        bool Cancel;

        /// <summary>
        /// Re-raised from the wizard's own StepChanged before the new step's manager is
        /// initialised, so subscribers see the step change ahead of the Init call.
        /// </summary>
        public event StepChangedEventHandler StepChanged;

        /// <summary>
        /// The manager fields are only assigned in the constructor, from CreateInstance's
        /// arguments.
        /// </summary>
        private StatusbarManager _statusbarManager;
        private BTGUIManager _btGuiManager;
        private ProjectFileManager _prjManager;
        private WizardManager _wizardManager;
        private IRGestManager _irGestManager;
        private IRExitsManager _irExitsManager;
        private IRSequenceManager _irSequenceManager;
        private GenParsManager _genParsManager;
        private IRCtxManager _irCtxManager;
        private IRScenariosManager _irScenariosManager;

        // Data
        private static List<MultiDeviceInfo> _multiDeviceInfo = new List<MultiDeviceInfo>();
        /// <summary>
        /// Static, so it is shared by every user of the class, like the other static data here.
        /// </summary>
        private static DeviceInfo _devInfo = null;

        private List<BTFileInfo> emptyList = new List<BTFileInfo>();

        /// <summary>
        /// The default device list that RunProtocolOperation sends to the wizard. After an upload,
        /// the FileListRx of each entry whose Id matches an uploaded device is refreshed.
        /// DownloadExtraAction queues its files on the first entry.
        /// </summary>
        public static List<MultiDeviceInfo> MultiDeviceInfo
        {
            get { return AppController._multiDeviceInfo; }
            set { AppController._multiDeviceInfo = value; }
        }

        public static DeviceInfo DevInfo
        {
            get { return AppController._devInfo; }
            set { AppController._devInfo = value; }
        }

        // Status validity mng
        private ProjectValidityManager _prjValidityManager = new ProjectValidityManager();
        /// <summary>
        /// Starts true and is overwritten by each ProjectStatusChanged from the validity manager.
        /// DownloadExtraAndConfAction refuses to download while it is false.
        /// </summary>
        private bool _projectIsValid = true;

        #region Project dependant

        /// <summary>
        /// Static and defaults to withoutIR until SetWorkingMode is called.
        /// DownloadExtraAndConfAction passes it to ExtraFilesManager to pick the extra files.
        /// </summary>
        private static WorkingMode _workingMode = WorkingMode.withoutIR;
        private static ApplicationID _appId = ApplicationID.INTMM;

        /// <summary>
        /// Stores the mode and forwards it to the wizard and project managers. NewProject,
        /// OpenProject and UploadAction all call it before BuildNavigationSteps, so the steps are
        /// built after the mode has been set.
        /// </summary>
        public void SetWorkingMode(WorkingMode cfgMode)
        {
            _workingMode = cfgMode;
            _wizardManager.SetWorkingMode(cfgMode);
            _prjManager.SetWorkingMode(cfgMode);
        }

        public WorkingMode GetWorkingMode()
        {
            return _workingMode;
        }

        /// <summary>
        /// Delegates to the wizard manager. It runs after the working mode has been set and before
        /// the first forward navigation of a new, opened or uploaded project.
        /// </summary>
        public void BuildNavigationSteps()
        {
            _wizardManager.BuildSteps();
        }

        /// <summary>
        /// Returns the static field, which is initialised to INTMM. The event wiring and the
        /// project commands switch on AppAttributes.AppID instead.
        /// </summary>
        public ApplicationID GetAppID()
        {
            return _appId;
        }

        #endregion

        #endregion // Component managers
        
        #region Constructor

        /// <summary>
        /// Out-target for RunProtocolOperation in the firmware, download and device-info actions.
        /// It receives the CancelledOperation result, which is the negation of the wizard's success
        /// flag.
        /// </summary>
        private static bool _operationCompletedOk = false;

        #endregion

        #region Public static interface

        /// <summary>
        /// Only the first call builds the controller. Later calls return the existing instance and
        /// ignore every argument. If the constructor throws, the error is shown, Application.Exit
        /// is requested, and the method still returns the instance field, which is then null.
        /// </summary>
        public static AppController CreateInstance(
            Form mainForm,
            StatusbarManager statusbarManager, 
            BTGUIManager btGuiManager,
            ProjectFileManager prjManager,
            WizardManager wizardManager,
            IRGestManager irGestManager,
            IRExitsManager irExitsManager,
            IRSequenceManager irSequenceManager,            
            GenParsManager genParsManager,
            IRCtxManager irCtxManager,
            IRScenariosManager irScenariosManager,
            OpenFileDialog openFileDialog,
            SaveFileDialog saveFileDialog
            )
        {
            lock (objLock)
            {
                // Checked inside the lock, so the test and the assignment cannot interleave with
                // another caller.
                if (instance == null)
                {
                    try
                    {
                        instance = new AppController(
                            mainForm, 
                            statusbarManager, 
                            btGuiManager, 
                            prjManager, 
                            wizardManager,
                            irGestManager,
                            irExitsManager,
                            irSequenceManager,
                            genParsManager,
                            irCtxManager,
                            irScenariosManager,
                            openFileDialog,
                            saveFileDialog);
                    }
                    catch (Exception ex)
                    {
                        // Turns the exception into a user-facing text through the ErrorCodes
                        // resource table. The same lookup is used in ManageException.
                        string res = ErrorManager.GetErrorMessage(ex, GenericUtility.RM, typeof(ErrorCodes));
                        MessageBox.Show(res, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Application.Exit does not stop this method. Execution continues to the
                        // return below.
                        Application.Exit();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Static because the static RunProtocolOperation and StartWaitFormWork use it as the owner
        /// of their modal windows. Elsewhere it is cast to MainForm to lock the UI, update it and
        /// toggle its buttons.
        /// </summary>
        private static Form _mainForm;
        private OpenFileDialog _openFileDialog;
        private SaveFileDialog _saveFileDialog;
        /// <summary>
        /// Set to true after a successful new, open or upload. The code shown here never sets it
        /// back to false.
        /// </summary>
        private bool _isPrjLoaded;
        /// <summary>
        /// Order matters here. The managers are stored first, then every ProjectModules value
        /// except undefined is registered with the validity manager, then the default folder is
        /// set, and the event handlers are attached last, once every field they use is assigned.
        /// </summary>
        private AppController(
            Form mainForm,
            StatusbarManager statusbarManager,
            BTGUIManager btGuiManager,
            ProjectFileManager prjManager,
            WizardManager wizardManager,
            IRGestManager irGestManager,
            IRExitsManager irExitsManager,
            IRSequenceManager irSequenceManager,            
            GenParsManager genParsManager,
            IRCtxManager irCtxManager,
            IRScenariosManager irScenariosManager,
            OpenFileDialog openFileDialog,
            SaveFileDialog saveFileDialog
            )
        {
            _mainForm = mainForm;
            _statusbarManager = statusbarManager;
            _btGuiManager = btGuiManager;
            _prjManager = prjManager;
            _wizardManager = wizardManager;
            _irGestManager = irGestManager;
            _irExitsManager = irExitsManager;
            _irSequenceManager = irSequenceManager;
            _genParsManager = genParsManager;
            _irCtxManager = irCtxManager;
            _irScenariosManager = irScenariosManager;
            _openFileDialog = openFileDialog;
            _saveFileDialog = saveFileDialog;

            // Registers one validity entry per module. The placeholder undefined is left out
            // because GetPrjModuleFromStep returns it for steps that have no manager.
            foreach (ProjectModules prjMod in Enum.GetValues(typeof(ProjectModules)))
            {
                if (prjMod != ProjectModules.undefined)
                {
                    _prjValidityManager.AddComponent(prjMod);
                }
            }

            // Starting folder offered by the new-project and open dialogs until something else
            // changes AppHelper.DefaultFolder.
            AppHelper.DefaultFolder = AppFolderManager.GetFolder(FolderType.projectHome);

            #region Assign event handlers

            AssignEventhandlers();

            #endregion
        }

        /// <summary>
        /// The IR managers are wired only when AppAttributes.AppID is INTMM. For MMTOUCH, and for
        /// any other id, none of their events reach the controller. The BTGUI, device-parameter,
        /// project file, wizard and validity handlers are attached for every application id.
        /// </summary>
        private void AssignEventhandlers()
        {
            switch (AppAttributes.AppID)
            {
                case ApplicationID.INTMM:
                    // Each IR manager's DrawStarted and DrawEnded go to _StartWait and _StopWait,
                    // so the UI stays locked while that manager draws.
                    _irGestManager.ProjectModified += new ProjectModifiedEventHandler(_irGestManager_ProjectModified);
                    _irGestManager.DrawEnded += new DrawingInProgressEventHandler(_StopWait);
                    _irGestManager.DrawStarted += new DrawingInProgressEventHandler(_StartWait);

                    _irExitsManager.ProjectModified += new ProjectModifiedEventHandler(_irExitsManager_ProjectModified);
                    _irExitsManager.DrawEnded += new DrawingInProgressEventHandler(_StopWait);
                    _irExitsManager.DrawStarted += new DrawingInProgressEventHandler(_StartWait);

                    _irSequenceManager.ProjectModified += new ProjectModifiedEventHandler(_irSequenceManager_ProjectModified);
                    _irSequenceManager.DrawEnded += new DrawingInProgressEventHandler(_StopWait);
                    _irSequenceManager.DrawStarted += new DrawingInProgressEventHandler(_StartWait);

                    _irScenariosManager.ProjectModified += new ProjectModifiedEventHandler(_irScenariosManager_ProjectModified);
                    _irScenariosManager.DrawEnded += new DrawingInProgressEventHandler(_StopWait);
                    _irScenariosManager.DrawStarted += new DrawingInProgressEventHandler(_StartWait);

                    // The context manager reports only modifications. It has no drawing events to
                    // lock the UI with.
                    _irCtxManager.ProjectModified += new ProjectModifiedEventHandler(_irCtxManager_ProjectModified);


                    break;

                case ApplicationID.MMTOUCH:
                    break;
            }



            // These delegate types come from the CalraVia.BTGUI namespace, which is why they are
            // fully qualified here.
            _btGuiManager.ProjectModified += new CalraVia.BTGUI.ProjectModifiedEventHandler(_btGuiManager_ProjectModified);
            _btGuiManager.DrawStarted += new CalraVia.BTGUI.DrawingInProgressEventHandler(_StartWait);
            _btGuiManager.DrawEnded += new CalraVia.BTGUI.DrawingInProgressEventHandler(_StopWait);
            // Completes the asynchronous validation that CheckProjectValidity starts for a manager
            // with RequiresAsynchValidation set.
            _btGuiManager.ProjectValidityCheckEnded += new ProjectValidityCheckEndedEventHandler(_btGuiManager_ProjectValidityCheckEnded);
            // A configuration file produced by the BTGUI module is handed to the extra-files list
            // through _NewCfgFileGeneratedFromModule.
            _btGuiManager.NewCfgFileGenerated += new CalraVia.BTGUI.NewCfgFileGeneratedHandler(_NewCfgFileGeneratedFromModule);

            _genParsManager.ProjectModified += new ProjectModifiedEventHandler(_genParsManager_ProjectModified);
            

            _prjManager.ProjectFileStatusChanged += new ProjectFileStatusChangeEventHandler(_prjManager_ProjectFileStatusChanged);

            _wizardManager.StepChanged += new StepChangedEventHandler(_wizardManager_StepChanged);

            _prjValidityManager.ProjectStatusChanged += new ProjectStatusChangedEventHandler(_prjValidityManager_ProjectStatusChanged);
        }

        /// <summary>
        /// Uses the same ExtraFilesManager call that ManageLocalization uses for the extra files of
        /// a language package.
        /// </summary>
        private void _NewCfgFileGeneratedFromModule(object sender, BTFileInfo file)
        {
            ExtraFilesManager.SetCustomCfgFile(file);
        }

        private void _irManager_IRComponentConfigurationStatusChanged(object sender, bool hasFinished)
        {
        }

        /// <summary>
        /// Keeps the global flag that gates DownloadExtraAndConfAction and shows the per-module
        /// status on the status bar. The main form's download button is updated separately, in
        /// InitInternalComponents.
        /// </summary>
        private void _prjValidityManager_ProjectStatusChanged(
            object sender,
            bool projectGlobalValidity,
            ProjectModules currentModule, 
            Dictionary<ProjectModules, ModuleStatus> _modulesValidity)
        {
            _projectIsValid = projectGlobalValidity;
            _statusbarManager.SetPrjValidity(_modulesValidity);
        }

        /// <summary>
        /// An exception from initialising the new step is shown through ManageException rather than
        /// passed back into the wizard manager.
        /// </summary>
        private void _wizardManager_StepChanged(WizardManager.WizardStep currentStep, WizardManager.NavigationTarget dir)
        {
            if (StepChanged != null)
                StepChanged(currentStep, dir);

            try
            {
                InitInternalComponents(currentStep, dir);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Paired with _StopWait. Every DrawStarted must be followed by a DrawEnded, or the UI
        /// stays locked. Both rely on _mainForm being a MainForm.
        /// </summary>
        private void _StartWait()
        {
            _statusbarManager.StartWait();
            (_mainForm as MainForm).LockUI();
        }

        private void _StopWait()
        {
            _statusbarManager.EndWait();
            (_mainForm as MainForm).UnlockUI();
        }

        /// <summary>
        /// The args object is passed on only as a string. The save button is enabled for every file
        /// status other than saved.
        /// </summary>
        private void _prjManager_ProjectFileStatusChanged(object source, ProjectFileManager.FileStatus currentFileStatus, object args)
        {
            _statusbarManager.UpdateStatusBar(currentFileStatus, args as string);
            (_mainForm as MainForm).ToggleSaveButtonState(currentFileStatus != ProjectFileManager.FileStatus.saved);
        }

        /// <summary>
        /// Every ProjectModified handler follows this pattern: it skips while notifications are
        /// locked, marks the project modified, then re-validates the step that owns this manager.
        /// It passes readOnly false, so the validity manager is told of the change, and it shows no
        /// warnings.
        /// </summary>
        void _irExitsManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.IRExitsManagement, false, false);
        }

        void _irGestManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.IRGestManagement, false, false);
        }

        void _irSequenceManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            // Trace line written to the console only, for this one manager.
            Console.WriteLine("[TiIntMMController][_irSequenceManager_ProjectModified]");
            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.IRSequenceManagement, false, false);
        }

        /// <summary>
        /// Unlike the other handlers, BTGUI says whether validation is needed. Its check runs
        /// through the asynchronous path when RequiresAsynchValidation is set on the manager. The
        /// XML document argument is not used.
        /// </summary>
        private void _btGuiManager_ProjectModified(object source, ModificationSource sourceType, object args, bool mustCheckPrjValidity, XmlDocument doc)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();

            if (mustCheckPrjValidity)
            {
                CheckProjectValidity(this, WizardManager.WizardStep.BTGUI, false, false);
            }
        }

        private void _irCtxManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.IRCtxManagement, false, false);
        }

        void _genParsManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.DeviceConfiguration, false, false);
        }

        void _irScenariosManager_ProjectModified(object sender, object args)
        {
            if (_lockNotifications)
                return;

            _prjManager.SetPrjModified();
            CheckProjectValidity(this, WizardManager.WizardStep.IRScenarios, false, false);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Flow: the current project is checked and saved if needed, the working mode is asked for
        /// (INTMM only), steps are rebuilt, and the name and folder are asked for. Then the
        /// localizer runs, the app folders and resources are prepared, the project file is created,
        /// and the wizard moves forward. A cancel at any prompt returns early. The outer finally
        /// then re-enables notifications.
        /// </summary>
        internal void NewProject()
        {
            try
            {
                _lockNotifications = true;
                // canContinueOnError is true and saveAs is false. Only a cancel from the save
                // prompt stops the new project.
                CheckProjectStatus(this, out Cancel, true, false);
                if (Cancel)
                    return;

                switch(AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:

                        // The dialog opens with no mode preselected. On OK, the chosen mode is
                        // read back through GetWorkingMode.
                        WorkingModeForm modeForm = new WorkingModeForm(WorkingModeContext.newProject, WorkingMode.undefined);
                        modeForm.ShowDialog(_mainForm);
                        DialogResult dRes = modeForm.DialogResult;

                        // This return leaves the whole method, and the outer finally still clears
                        // _lockNotifications.
                        if (dRes == DialogResult.Cancel)
                            return;
                        AppHelper.Controller.SetWorkingMode(modeForm.GetWorkingMode());
                    break;

                    case ApplicationID.MMTOUCH:
                        break;

                    case ApplicationID.SFERA:
                        break;
                }

                // Steps are rebuilt before the name dialog, so they reflect the mode set just
                // above.
                AppHelper.Controller.BuildNavigationSteps();
                // An empty DefaultFolder falls back to the project home folder.
                NewProject newForm = new NewProject(
                    NewProjectContext.newProject, 
                    AppHelper.DefaultFolder == string.Empty ? 
                        AppFolderManager.GetFolder(FolderType.projectHome) : 
                        AppHelper.DefaultFolder,
                    ProjectFileManager.ProjectFileFileExtension);
                newForm.ShowDialog(_mainForm);
                DialogResult _diaResult = newForm.DialogResult;

                if (_diaResult == DialogResult.Cancel)
                    return;
                AppHelper.Controller.ResetLocalizerData();
                // LaunchLocalizer sets Cancel only when the localizer ends with UserCancel. That
                // covers dialog cancel, a busy launcher, or no package chosen.
                LaunchLocalizer(out Cancel);
                if (Cancel)
                    return;

                try
                {
                    (_mainForm as MainForm).LockUI();

                    // Folders are initialised and app resources fetched before New, so the new
                    // project is created on prepared folders.
                    AppFolderManager.InitAppFolders();
                    _prjManager.GetAppResources();
                    _prjManager.New(
                        System.IO.Path.Combine(newForm.FilePath, newForm.FileName));
                    // Set only after New returns, so a failed creation leaves the loaded flag as
                    // it was.
                    _isPrjLoaded = true;                    
                }
                finally
                {
                    (_mainForm as MainForm).UnlockUI();
                }

                // Forward navigation raises the wizard's StepChanged, and so leads to
                // InitInternalComponents for the first step.
                _wizardManager.Navigate(WizardManager.NavigationTarget.Forward);
            }
            finally
            {
                _lockNotifications = false;
            }
        }

        /// <summary>
        /// Runs as the background work of the progress form. It reports 20%, creates a launcher,
        /// and lets ManageLocalization do the rest. It returns true whatever happens, so the
        /// outcome travels only in e.Result.
        /// </summary>
        private bool LoadLocalizer(Form parentForm, object[] args, BackgroundWorker worker, DoWorkEventArgs e)
        {
            worker.ReportProgress(20);
            _launcher = new BTLocalizer.LocalizationGUILauncher();
            ManageLocalization(worker, e);
            return true;
        }

        /// <summary>
        /// Shows a modal ProgressForm that runs dlg with the given message and arguments. It
        /// returns that form's Result once the dialog closes.
        /// </summary>
        private static MyOperationResult StartWaitFormWork(BackgroundOperationDelegate dlg, string message, params object[] args)
        {
            try
            {
                ProgressForm wwork = new ProgressForm(GenericUtility.ThemeParser, dlg, _mainForm, message, args);
                wwork.ShowDialog(_mainForm);
                return wwork.Result;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Collapses the package-level range list into one expression. It also collapses each
        /// language's list when it has more than one entry. A language whose list is null or has
        /// exactly one entry keeps it unchanged. Example: a package list of three ranges becomes a
        /// single-element list holding BTUtil.ConvertToSingleRegExpr of those three.
        /// </summary>
        private void ConvertUnicodeRanges(BTLocalizerGUI.LocalizerWCF.LPZFile _selectedLPZ)
        {
            // Computed before the loop, but assigned back only after the languages have been
            // processed.
            List<string> lpzUnicodeRanges = new List<string>
            {
                BTUtil.ConvertToSingleRegExpr(_selectedLPZ.UnicodeRangeList)
            };

            foreach (BTLocalizerGUI.LocalizerWCF.SupportedLanguage lan in _selectedLPZ.SupportedLanguages)
            {
                if (lan.UnicodeRange != null && lan.UnicodeRange.Count > 1)
                    lan.UnicodeRange = new List<string>
                    {
                        BTUtil.ConvertToSingleRegExpr(lan.UnicodeRange)
                    };
            }
            _selectedLPZ.UnicodeRangeList = lpzUnicodeRanges;
        }

        /// <summary>
        /// When called from the background worker thread, it re-invokes itself on the main form's
        /// thread through Invoke, which waits for it to finish, and then returns. The localizer
        /// dialog and the controller's state are therefore touched on the UI thread. e.Result
        /// starts as Success and is replaced with UserCancel on any of the three early exits.
        /// </summary>
        private void ManageLocalization(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // InvokeRequired is true on the worker thread and false on the re-invoked call, so the
            // recursion stops after one hop.
            if (_mainForm.InvokeRequired)
            {
                SafeCallLocalizer call = new SafeCallLocalizer(ManageLocalization);
                _mainForm.Invoke(call, new object[] { worker, e}); 

                return;
            }

            e.Result = new MyOperationResult(Result.Success);

            worker.ReportProgress(30);
            List<BTLocalizerGUI.LocalizerWCF.Device> devices = new List<BTLocalizerGUI.LocalizerWCF.Device>();
            // AppAttributes.DeviceID holds codes separated by ';'. Example: "A;B" yields two
            // Device objects with codes A and B. Empty segments, such as the one after a trailing
            // ';', still become devices with an empty code.
            string[] validDevice = AppAttributes.DeviceID.Split(';');
            for (int i = 0; i < validDevice.Length; i++)
            {
                BTLocalizerGUI.LocalizerWCF.Device d = new BTLocalizerGUI.LocalizerWCF.Device();
                d.Code = validDevice[i];
                devices.Add(d);
            }

            worker.ReportProgress(50);
            // Replaces the launcher that LoadLocalizer created, so the launcher built here is the
            // one queried below.
            _launcher = new BTLocalizer.LocalizationGUILauncher();
            string formTitle = GenericUtility.RM.GetString("app.LocalizerForm.title");

            string logFolder = AppFolderManager.GetFolder(FolderType.logFolder);
            // The dialog is 50 pixels wider than the standard dialog size. The firmware version is
            // left-padded to two characters, so 7 becomes "07". The log folder is passed only when
            // the log level is above zero; otherwise an empty string is passed.
            _launcher.ShowDialog(
                GenericUtility.ThemeParser,
                AppAttributes.Brand,
                formTitle,
                _mainForm,
                AppAttributes.DialogStandardSize.Width + 50, 
                AppAttributes.DialogStandardSize.Height,
                devices, string.Empty, 
                DeviceLang,
                AppAttributes.ManagedFirmwareVersion.ToString().PadLeft(2, '0'),
                AppFolderManager.GetFolder(FolderType.lpzContent),
                AppFolderManager.GetFolder(FolderType.guiTemplateWorkingFolderLocalizer),
                GenericUtility.Lang,
                GenericUtility.LogLevel > 0 ? logFolder : string.Empty);
            
            // Cancel, busy and no-package-selected all end as UserCancel, which LaunchLocalizer
            // turns into Cancel = true for the calling command.
            if (_launcher.Cancel())
            {
                e.Result = new MyOperationResult(Result.UserCancel);
                return;
            }


            if (_launcher.IsBusy())
            {
                e.Result = new MyOperationResult(Result.UserCancel);
                return;
            }

            if (!_launcher.HasBeenSelectedLPZ())
            {
                e.Result = new MyOperationResult(Result.UserCancel);
                return;
            }
            
            worker.ReportProgress(60);
            // Each launcher query is followed by CheckOperationResult, so a failed query raises a
            // BTException before its value is used.
            BTLocalizerGUI.LocalizerWCF.LPZFile _selectedLPZ = _launcher.getSelectedLPZ();
            CheckOperationResult(_launcher);

            BTLocalizerGUI.LocalizerWCF.SupportedLanguage _selectedLanguage = _launcher.getSelectedLanguage();
            CheckOperationResult(_launcher);

            BTLocalizerGUI.LocalizerWCF.SupportedLanguage _defaultLanguage = _launcher.getDefaultLanguage(_selectedLPZ);
            CheckOperationResult(_launcher);

            // Must run before the union below, which then sees at most one collapsed expression
            // per language whose list had several entries.
            ConvertUnicodeRanges(_selectedLPZ);
            List<string> unicodeRangeList = new List<string>();
            // Union of the per-language ranges in first-seen order, without duplicates. The
            // package-level list is not included, and a language without a list adds nothing.
            foreach (BTLocalizerGUI.LocalizerWCF.SupportedLanguage suppLang in _selectedLPZ.SupportedLanguages)
            {
                foreach (string range in suppLang.UnicodeRange ?? new List<string>())
                {
                    if (!unicodeRangeList.Contains(range))
                        unicodeRangeList.Add(range);
                }
            }
            // The union replaces the previous list, so stale ranges from an earlier package do not
            // survive.
            AppHelper.Controller.LocalizatorRegExps = unicodeRangeList;

            AppHelper.Controller.LanguageGroup = _selectedLPZ.PackageName; 
            // DeviceLang is overwritten with the chosen language's Id, so a later localizer run is
            // given this language.
            AppHelper.Controller.DeviceLang = _selectedLanguage.Id;

            worker.ReportProgress(70);
            BTFileInfo sourceFile;
            // Each file the package provides for the device is described from the lpzContent
            // folder with the extra-file password. CreateExtraXMLFileInfo uses the temporary
            // folder, and only files whose IsExtra is true after that call are registered with
            // ExtraFilesManager.
            foreach (BTLocalizerGUI.LocalizerWCF.FileForDevice lpzFile in _selectedLPZ.FilesForDevice)
            {
                sourceFile = new BTFileInfo();
                sourceFile.Folder = AppFolderManager.GetFolder(FolderType.lpzContent);
                sourceFile.Name = lpzFile.Name;
                sourceFile.Pwd = AppAttributes.ExtraPwd;
                sourceFile.CreateExtraXMLFileInfo(AppFolderManager.GetFolder(FolderType.temporaryFolder));

                if (sourceFile.IsExtra)
                {
                    ExtraFilesManager.SetCustomCfgFile(sourceFile);
                }
            }

            worker.ReportProgress(100);
        }

        /// <summary>
        /// Reads the launcher's result for the last query. On failure it throws BTException with
        /// the localizer-communication error code, and the launcher's message and stack trace as
        /// message arguments. Callers ignore the returned result and rely on the throw.
        /// </summary>
        private static BTLocalizerGUI.LocalizerWCF.OperationResult CheckOperationResult(BTLocalizer.ILocalizationGUILauncher launcher)
        {
            BTLocalizerGUI.LocalizerWCF.OperationResult result = launcher.GetResult();
            if (!result.Success)
            {
                throw new BTException((int)ErrorCodes.errorDuringLocalizerCommunication, new string[] { result.Message, result.StackTrace });
            }
            return result;
        }

        /// <summary>
        /// Runs LoadLocalizer inside the progress form with no extra arguments. Only a UserCancel
        /// result sets Cancel. Success, or any other result, leaves it false.
        /// </summary>
        internal void LaunchLocalizer(out bool Cancel)
        {
            Cancel = false;
            BackgroundOperationDelegate bg = new BackgroundOperationDelegate(LoadLocalizer);
            MyOperationResult opResult = StartWaitFormWork(bg, GenericUtility.RM.GetString("pleaseWait_Localizer"), null);
            if (opResult.OperationResult == Result.UserCancel)
            {
                Cancel = true;
            }

        }

        /// <summary>
        /// The open behaves like a transaction. The file is opened into the emptied temporary
        /// folder, and the localizer runs. Only if both succeed are the folders copied into the
        /// system folder and the open committed. Any early return or exception inside the try sets
        /// no commit flag, so the finally calls RollbackOpen instead, including when the file
        /// dialog is cancelled.
        /// </summary>
        internal void OpenProject()
        {
            try
            {
                _lockNotifications = true;
                CheckProjectStatus(this, out Cancel, true, false);
                if (Cancel)
                    return;

                bool committedOpen = false;
                FolderType workingFolder = FolderType.temporaryFolder;
                try
                {
                    // Emptied first, so files left by an earlier open or upload do not mix with
                    // this project's contents.
                    AppFolderManager.ClearFolder(workingFolder);
                    string prjPath = string.Empty;
                    // Starts in the default folder, or in the project home folder when the default
                    // folder is empty.
                    _openFileDialog.InitialDirectory =
                        AppHelper.DefaultFolder == string.Empty ?
                            AppFolderManager.GetFolder(FolderType.projectHome) :
                            AppHelper.DefaultFolder;
                    DialogResult _diaResult = _openFileDialog.ShowDialog(_mainForm);
                    if (_diaResult == DialogResult.OK)
                    {
                        prjPath = _openFileDialog.FileName;
                    }
                    else return;

                    // Opens into the working folder without committing. The localizer below can
                    // still cancel and roll the open back.
                    _prjManager.TryOpen(ProjectFileManager.Operation.openProject, AppFolderManager.GetFolder(workingFolder), prjPath);
                    LaunchLocalizer(out Cancel);
                    if (Cancel)
                    {
                        return;
                    }
                    committedOpen = true;
                }
                finally
                {
                    // Runs in the finally so that an exception thrown before committedOpen is set
                    // still leads to RollbackOpen.
                    if (committedOpen)
                    {
                        try
                        {
                            _mainForm.Cursor = Cursors.WaitCursor;
                            // Prepares the app folders using the working folder's enum value, then
                            // loads resources before the working contents are copied into the
                            // system folder.
                            AppFolderManager.InitAppFolders((int)workingFolder);
                            _prjManager.GetAppResources();
                            AppFolderManager.CopyFolder(workingFolder, FolderType.systemFolder);
                            // The working folder is cleared after the copy and before CommitOpen,
                            // so CommitOpen sees the system folder already populated.
                            AppFolderManager.ClearFolder(workingFolder);
                            _prjManager.CommitOpen();
                        }
                        finally
                        {
                            _mainForm.Cursor = Cursors.Default;
                        }
                    }
                    else _prjManager.RollbackOpen();
                }

                // After a commit, the working mode saved in the project file is applied, the IR
                // command manager is reset (INTMM), steps are rebuilt, and the wizard moves to its
                // first step.
                if (committedOpen)
                {
                    _isPrjLoaded = true;
                    switch (AppAttributes.AppID)
                    {
                        case ApplicationID.INTMM:
                            SetWorkingMode(_prjManager.GetWorkingMode());
                            _irGestManager.Reset();
                            break;

                        case ApplicationID.MMTOUCH:
                            break;

                        case ApplicationID.SFERA:
                            break;
                    }

                    AppHelper.Controller.BuildNavigationSteps();
                    _wizardManager.Navigate(WizardManager.NavigationTarget.Forward);
                }
            }
            finally
            {
                // Re-enables ProjectModified handling even when the open failed or was cancelled.
                _lockNotifications = false;
            }
        }

        /// <summary>
        /// Saving happens inside CheckProjectStatus, which saves only when the project is modified
        /// or saveAs is true. canContinueOnError is false here. The finally calls _StopWait, which
        /// ends the status bar wait and unlocks the main form however the save ended.
        /// </summary>
        internal void SaveProject(bool saveAs)
        {
            try
            {
                CheckProjectStatus(this, out Cancel, false, saveAs);

                if (Cancel)
                    return;
            }
            finally
            {
                _StopWait();
            }
        }

        /// <summary>
        /// Reads the configuration off the device and turns it into a new project. Transfer lists
        /// are reset, the wizard uploads "conf.zip" into the temporary folder, and that archive is
        /// opened uncommitted. The user names the project and the localizer runs. A cancel or
        /// exception before the commit flag is set rolls the open back in the finally.
        /// </summary>
        internal void UploadAction(Form sender, bool checkProjectStatus)
        {
            if (checkProjectStatus)
            {
                CheckProjectStatus(this, out Cancel, true, false);
                if (Cancel)
                    return;
            }

            bool committedOpen = false;
            FolderType workingFolder = FolderType.temporaryFolder;
            NewProject newForm = null;
            try
            {
                // The temporary folder is emptied before the upload, so the archive and its
                // extracted contents come only from this transfer.
                AppFolderManager.ClearFolder(workingFolder);
                
                bool userHasCancelled = false;
                ExtraFilesManager.InitFileManagementLists();
                // userHasCancelled is true when the wizard did not report success, not only on a
                // user cancel.
                RunProtocolOperation(OperationType.upload, out userHasCancelled);
                if (userHasCancelled)
                    return;
                // The wizard saves the uploaded archive as "conf.zip" in the temporary folder, the
                // same name passed to XMLHelper in RunProtocolOperation.
                _prjManager.TryOpen(
                    ProjectFileManager.Operation.upload, 
                    AppFolderManager.GetFolder(workingFolder), 
                    System.IO.Path.Combine(AppFolderManager.GetFolder(FolderType.temporaryFolder), "conf.zip"));

                // The afterUpload context asks only for a name and location for the configuration
                // that has already been read.
                newForm = new NewProject(
                    NewProjectContext.afterUpload, 
                    AppHelper.DefaultFolder, 
                    ProjectFileManager.ProjectFileFileExtension);
                newForm.ShowDialog(_mainForm);
                DialogResult _diaResult = newForm.DialogResult;

                if (_diaResult == DialogResult.Cancel)
                    return;
                LaunchLocalizer(out Cancel);
                if (Cancel)
                    return;
                committedOpen = true;
            }
            finally
            {
                if (committedOpen)
                {
                    try
                    {
                        _mainForm.Cursor = Cursors.WaitCursor;
                        AppFolderManager.InitAppFolders((int)workingFolder);
                        _prjManager.GetAppResources();
                        // Points each device's received-file folder at the system folder before
                        // CommitOpen.
                        foreach (MultiDeviceInfo devInfo in MultiDeviceInfo)
                        {
                            devInfo.UpdateRxFilesFolder(AppFolderManager.GetFolder(FolderType.systemFolder), null);
                        }
                        
                        _prjManager.CommitOpen();
                        // Extra files that came with the upload are handled according to the
                        // working mode stored in the opened project.
                        ExtraFilesManager.ManageUploadedExtraFiles(_prjManager.GetWorkingMode());
                       
                    }
                    finally
                    {
                        _mainForm.Cursor = Cursors.Default;
                    }
                }
                else _prjManager.RollbackOpen();

                // The project file is created only after a successful commit. It is created from
                // the system folder at the path chosen in the name dialog.
                if (committedOpen)
                {
                    _prjManager.New(AppFolderManager.GetFolder(FolderType.systemFolder), System.IO.Path.Combine(newForm.FilePath, newForm.FileName));
                    _isPrjLoaded = true;
                    switch (AppAttributes.AppID)
                    {
                        case ApplicationID.INTMM:
                            _wizardManager.SetWorkingMode(_prjManager.GetWorkingMode());
                            SetWorkingMode(_prjManager.GetWorkingMode());
                            break;

                        case ApplicationID.MMTOUCH:
                            break;

                        case ApplicationID.SFERA:
                            break;
                    }

                    AppHelper.Controller.BuildNavigationSteps();
                    _wizardManager.Navigate(WizardManager.NavigationTarget.Forward);
                }
            }
        }

        /// <summary>
        /// Runs the firmware update after the optional project check. The result lands in
        /// _operationCompletedOk and nothing here acts on it.
        /// </summary>
        internal void UpdateFirmwareAction(Form sender, bool checkProjectStatus)
        {
            if (checkProjectStatus)
            {
                CheckProjectStatus(this, out Cancel, true, false);
                if (Cancel)
                    return;
            }

            RunProtocolOperation(OperationType.updateFirmware, out _operationCompletedOk);
        }

        /// <summary>
        /// The project is checked first and must be valid, since a known-invalid project is never
        /// sent. The extra-file lists are then reset, the user picks the extras for the current
        /// working mode (and may cancel), the configuration file is added, and the download runs.
        /// RunProtocolOperation reads the time zone for this download.
        /// </summary>
        internal void DownloadExtraAndConfAction(Form sender, bool checkProjectStatus)
        {
            if (checkProjectStatus)
            {
                CheckProjectStatus(this, out Cancel, true, false);
                if (Cancel)
                    return;
            }

            if (!_projectIsValid)
            {
                MessageBox.Show(
                    GenericUtility.RM.GetString("projectNotValid.unableToDownload"),
                    GenericUtility.RM.GetString("error"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Resets the transfer lists, so nothing queued by an earlier operation is downloaded
            // again.
            ExtraFilesManager.InitFileManagementLists();
            // Add extras
            bool userHasCancelled = false;
            ExtraFilesManager.SetupExtraFilesToDownload(_workingMode, out userHasCancelled);
            if (userHasCancelled)
            {
                return;
            }
            ExtraFilesManager.AddConfToDownloadListFile();

            RunProtocolOperation(OperationType.download, out _operationCompletedOk);
        }

        /// <summary>
        /// Sends every .xtz and .zip file found in the cfgRestore folder, without project checks.
        /// Extensions are compared with a case-sensitive string equality, so ".XTZ" or ".Zip" files
        /// are skipped. If nothing matches, the user is told which folder was searched and nothing
        /// is sent.
        /// </summary>
        internal void DownloadExtraAction(Form sender, bool checkProjectStatus)
        {
            List<BTFileInfo> filesFound = new List<BTFileInfo>();

            string _extraFilesFolder = AppFolderManager.GetFolder(FolderType.cfgRestore);

            foreach (string file in System.IO.Directory.GetFiles(_extraFilesFolder, "*.*"))
            {
                if ((System.IO.Path.GetExtension(file) == ".xtz") || 
                   (System.IO.Path.GetExtension(file) == ".zip"))
                {
                    BTFileInfo f = new BTFileInfo();
                    f.Folder = _extraFilesFolder;
                    f.Name = System.IO.Path.GetFileName(file);
                    if (System.IO.Path.GetExtension(file) == ".xtz")
                    {
                        // .xtz files are extras. They use the extra-file password and get their
                        // description XML built in the temporary folder.
                        f.IsExtra = true;
                        f.Pwd = AppAttributes.ExtraPwd;
                        f.CreateExtraXMLFileInfo(AppFolderManager.GetFolder(FolderType.temporaryFolder));
                    }
                    else
                    {
                        // .zip files are not extras. They take a fixed password literal instead of
                        // the extra-file password.
                        f.IsExtra = false;
                        f.Pwd = "ZIP_FILES_PASSWORD";
                    }
                    
                    filesFound.Add(f);
                }
            }

            if(filesFound.Count == 0)
            {
                MessageBox.Show(GenericUtility.RM.GetString("err.noExtraFilesToDownload", _extraFilesFolder),
                            GenericUtility.RM.GetString("error"),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error);
                return;
            }
            // The files found replace whatever an earlier transfer left in the lists.
            ExtraFilesManager.InitFileManagementLists();
            foreach (BTFileInfo f in filesFound)
            {
                // All files are queued on the first device entry with the CheckCRC transmit
                // action.
                MultiDeviceInfo[0].SetCfgFileTx(f, ExtraFileRule.TxActionVal.CheckCRC);
            }
            RunProtocolOperation(OperationType.download, out _operationCompletedOk);
        }

        /// <summary>
        /// The mainForm argument is not used. The device-info request runs on the static device
        /// list.
        /// </summary>
        internal void RequestDeviceInfoAction(MainForm mainForm)
        {
            RunProtocolOperation(OperationType.requestDeviceInfo, out _operationCompletedOk);
        }

        /// <summary>
        /// Picks the wizard caption for the operation type, falling back to a default caption. Only
        /// a download reads the time zone, from the clock node of conf.xml in the system folder,
        /// with "001" returned when it cannot be read. For every other type an empty time zone is
        /// passed.
        /// </summary>
        public static void RunProtocolOperation(OperationType optype, out bool CancelledOperation)
        {
            string caption = string.Empty;
            bool requiresTimeZone = false;
            switch (optype)
            {
                case OperationType.requestDeviceInfo:
                    caption = GenericUtility.RM.GetString("tiintmm.btesuWiz.caption.DeviceInfo");
                    break;

                case OperationType.download:
                    caption = GenericUtility.RM.GetString("tiintmm.btesuWiz.caption.Download");
                    requiresTimeZone = true;
                    break;

                case OperationType.upload:
                    caption = GenericUtility.RM.GetString("tiintmm.btesuWiz.caption.Upload");
                    break;

                case OperationType.updateFirmware:
                    caption = GenericUtility.RM.GetString("tiintmm.btesuWiz.caption.FirmwareUpdate");
                    break;

                default:
                    caption = GenericUtility.RM.GetString("tiintmm.btesuWiz.caption.Default");
                    break;
            }

            string timeZone = string.Empty;
            if (requiresTimeZone)
            {
                timeZone = BTUtil.GetStringValueFromXML(System.IO.Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "conf.xml"), "/configuratore/setup/generale/clock/fuso", "001");
            }

            RunProtocolOperation(optype, caption, timeZone, out CancelledOperation);
        }

        /// <summary>
        /// Uses the static MultiDeviceInfo list as the devices to work on.
        /// </summary>
        public static void RunProtocolOperation(OperationType optype, string title, string timeZone, out bool CancelledOperation)
        {
            RunProtocolOperation(optype, title, timeZone, out CancelledOperation, MultiDeviceInfo);
        }

        /// <summary>
        /// Builds the wizard's configuration XML from application attributes, folders, passwords
        /// and device settings. It adds each device, runs the wizard embedded in the main form, and
        /// reads back the results. CancelledOperation is the negation of the wizard's success flag,
        /// so a failure and a user cancel look the same to callers.
        /// </summary>
        public static void RunProtocolOperation(OperationType optype, string title, string timeZone, out bool CancelledOperation, List<MultiDeviceInfo> mDevInfo)
        {
            CancelledOperation = false;
            BtESUWizard btESUWiz = new BtESUWizard();
            // ThemeParser is static on BtESUWizard, so it is assigned on the type before each run.
            BtESUWizard.ThemeParser = GenericUtility.ThemeParser;
            XMLHelper configInfo = new XMLHelper(
                title, GenericUtility.Lang,
                AppAttributes.Brand,
                AppFolderManager.GetFolder(FolderType.temporaryFolder),
                AppFolderManager.GetFolder(FolderType.servicePackFolder),
                AppAttributes.ManagedFirmwareVersion.ToString(),
                AppAttributes.WatershedVer,
                AppAttributes.BTESU2Ver,
                AppAttributes.RequestUploadVer,
                "conf.zip",
                AppFolderManager.GetFolder(FolderType.logFolder),
                (short)GenericUtility.LogLevel,
                AppAttributes.RebootMinDelay,
                GenericUtility.NoCheckMode,
                timeZone, AppAttributes.UsbVidsPids, string.Empty);
            configInfo.SetPasswords(
                AppAttributes.ConfPwd,
                AppAttributes.ZipFrwPassword,
                AppAttributes.Ftp_user_uploadCfg,
                AppAttributes.Ftp_pwd_uploadCfg,
                AppAttributes.Ftp_user_downloadCfg,
                AppAttributes.Ftp_pwd_downloadCfg,
                AppAttributes.Ftp_user_updateFw,
                AppAttributes.Ftp_pwd_updateFw,
                AppAttributes.Ftp_user_ConfRecovery,
                AppAttributes.Ftp_pwd_ConfRecovery,
                AppAttributes.Ftp_user_UpdateRecovery,
                AppAttributes.Ftp_pwd_UpdateRecovery);

            configInfo.SetDevice(
                AppAttributes.DeviceCodeEthOpen, 
                AppAttributes.DeviceCodeUSB, 
                AppAttributes.DeviceID,
                AppAttributes.UsbSerialTransferResultTimeoutFactor,
                AppAttributes.UsbSerialDefaultReadTimeout,
                AppAttributes.UsbSerialTxDelay,
                AppAttributes.RetryDelayOnReboot);
            configInfo.Operation = optype;
            configInfo.DefaultAllowedProtocols = AppAttributes.AllowedProtocols;
            configInfo.CustomChecks = AppAttributes.CustomChecks;
            // Every device entry is added. With an empty list the wizard gets none.
            foreach (MultiDeviceInfo devInfo in mDevInfo)
            {
                configInfo.AddMultiDeviceInfo(devInfo);
            }

            // The results are read only after RunEmbedded returns, which the following calls
            // depend on.
            btESUWiz.RunEmbedded(_mainForm, title, configInfo.GetXmlDocument());
            bool OpSuccess;
            int UlMode;
            string UlFile, HiComment;
            List<MultiDeviceInfo> MultiDevInfo;
            configInfo.GetOperationResults(out OpSuccess, out UlMode, out UlFile, out HiComment, out MultiDevInfo);
            // Only uploads copy results back. Received file lists go to the caller's device
            // objects with the same Id. Uploaded devices with no matching Id are skipped, and
            // devices that were not uploaded keep their lists.
            if (optype.Equals(OperationType.upload))
            {
                foreach (MultiDeviceInfo uploadedDevice in MultiDevInfo)
                {
                    // Find returns the first entry whose Id matches, so a duplicate Id updates
                    // only the earlier entry.
                    MultiDeviceInfo foundDevice = mDevInfo.Find(delegate(MultiDeviceInfo devInfo) { return devInfo.Id == uploadedDevice.Id; });
                    if (foundDevice != null)
                    {
                        foundDevice.FileListRx = uploadedDevice.FileListRx;
                    }
                }
            }
            CancelledOperation = !OpSuccess;
        }

        /// <summary>
        /// Maps a wizard step to its manager as exposed by AppHelper. Steps with no component,
        /// including undefined, return null, which the init, uninit and validity methods treat as
        /// "nothing to do" or "all managers".
        /// </summary>
        internal static BTComponentManager GetManagerFromStep(WizardManager.WizardStep wizardStep)
        {
            switch (wizardStep)
            {
                case WizardManager.WizardStep.BTGUI:
                    return AppHelper.BTGUIManager;

                case WizardManager.WizardStep.IRGestManagement:
                    return AppHelper.IRGestManager;

                case WizardManager.WizardStep.IRSequenceManagement:
                    return AppHelper.IRSequenceManager;

                case WizardManager.WizardStep.DeviceConfiguration:
                    return AppHelper.GenParsManager;

                case WizardManager.WizardStep.IRCtxManagement:
                    return AppHelper.IRCtxManager;

                case WizardManager.WizardStep.IRScenarios:
                    return AppHelper.IRScenariosManager;

                case WizardManager.WizardStep.IRExitsManagement:
                    return AppHelper.IRExitsManager;

                default:
                    return null;
            }
        }
        /// <summary>
        /// Must list the same steps as GetManagerFromStep. Otherwise a step's validity result would
        /// be filed under undefined instead of its own module.
        /// </summary>
        internal static ProjectModules GetPrjModuleFromStep(WizardManager.WizardStep wizardStep)
        {
            switch (wizardStep)
            {
                case WizardManager.WizardStep.BTGUI:
                    return ProjectModules.btgui;

                case WizardManager.WizardStep.IRGestManagement:
                    return ProjectModules.irGestManager;

                case WizardManager.WizardStep.IRSequenceManagement:
                    return ProjectModules.irSequenceManager;

                case WizardManager.WizardStep.DeviceConfiguration:
                    return ProjectModules.deviceParams;

                case WizardManager.WizardStep.IRCtxManagement:
                    return ProjectModules.irCtxManager;

                case WizardManager.WizardStep.IRScenarios:
                    return ProjectModules.irScenariosManager;

                case WizardManager.WizardStep.IRExitsManagement:
                    return ProjectModules.irExitsManager;

                default:
                    return ProjectModules.undefined;
            }
        }

        /// <summary>
        /// Runs the IR command check only for INTMM. If it cancels, the method returns with the
        /// current step still initialised. Otherwise it uninitialises the manager of the step being
        /// left and clears Cancel.
        /// </summary>
        public void PreNavigation(WizardManager.NavigationTarget target, out bool Cancel)
        {
            WizardManager.WizardStep _step = _wizardManager.GetCurrentStep();
            switch (AppAttributes.AppID)
            {
                case ApplicationID.INTMM:
                    GestIRChecks(target, _step, out Cancel);
                    if (Cancel)
                        return;
                    break;

                case ApplicationID.MMTOUCH:
                    break;
            }

            // When the current step has no manager, this uninitialises every manager.
            UnInitInternalComponents(_step);

            Cancel = false;
        }

        /// <summary>
        /// Only a forward move off the IR command step is checked. At least one command must be
        /// selected, or the user is shown an error and the move is cancelled. With one or more
        /// selected, GetIrCommandSelected is called and its return value is discarded.
        /// </summary>
        public void GestIRChecks(WizardManager.NavigationTarget target, WizardManager.WizardStep curstep, out bool Cancel)
        {
            Cancel = false;
            switch (curstep)
            {
                case WizardManager.WizardStep.IRGestManagement:
                    if (target == WizardManager.NavigationTarget.Forward)
                    {
                        if (calravia.TiIntMM.IRManagement.GUI.IRGestComponent.GestIrForm.GetNumCommandSelected() == 0)
                        {
                            MessageBox.Show(GenericUtility.RM.GetString("ir.gui.IRManager.nrOfIRCmdKO"),
                                            GenericUtility.RM.GetString("error"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            Cancel = true;
                            return;
                        }
                        else
                        {
                            calravia.TiIntMM.IRManagement.GUI.IRGestComponent.GestIrForm.GetIrCommandSelected();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The default navigation runs the project check and the pre-navigation checks.
        /// </summary>
        public void Navigate(WizardManager.NavigationTarget target)
        {
            Navigate(target, true);
        }

        /// <summary>
        /// With doChecks false, the wizard moves without saving prompts, IR checks or uninit of the
        /// step being left.
        /// </summary>
        public void Navigate(WizardManager.NavigationTarget target, bool doChecks)
        {
            if (doChecks)
            {
                // Only forward navigation stops on errors. Example: target Back gives
                // canContinueOnError = true, while Forward gives false.
                bool canContinueOnError = !(target == WizardManager.NavigationTarget.Forward);
                CheckProjectStatus(this, out Cancel, canContinueOnError, false);
                if (Cancel)
                    return;

                PreNavigation(target, out Cancel);
                if (Cancel)
                    return;
            }
            // The wizard raises StepChanged, which leads to InitInternalComponents for the new
            // step.
            _wizardManager.Navigate(target);
        }

        #region Init/uninit methods

        /// <summary>
        /// undefined has no manager, so every manager is uninitialised.
        /// </summary>
        internal void UnInitInternalComponents()
        {
            UnInitInternalComponents(WizardManager.WizardStep.undefined);
        }

        /// <summary>
        /// Invokes UnInit on the manager of the given step, or on every manager if the step has none
        /// </summary>
        internal void UnInitInternalComponents(WizardManager.WizardStep currentStep)
        {
            BTComponentManager manager = GetManagerFromStep(currentStep);
            if (manager == null)
            {
                // Steps whose manager is null are skipped, so only the seven mapped managers are
                // uninitialised.
                foreach(WizardManager.WizardStep step in Enum.GetValues(typeof(WizardManager.WizardStep)))
                {
                    manager = GetManagerFromStep(step);
                    if (manager != null)
                        manager.UnInit();
                }
            }
            else
                manager.UnInit();

        }

        /// <summary>
        /// Called from the wizard's StepChanged. The main form's UI is updated for the step, the
        /// step's manager (if any) is initialised, and the step is validated with warnings shown.
        /// The download permission then follows the validity manager's global result.
        /// </summary>
        internal void InitInternalComponents(WizardManager.WizardStep currentStep, WizardManager.NavigationTarget dir)
        {
            // The UI stays locked while the step's manager initialises and validates. The finally
            // block always unlocks it, and an error goes on to the caller, which shows it.
            try
            {
                (_mainForm as MainForm).LockUI();
                (_mainForm as MainForm).UpdateUI(currentStep);

                // Init runs before the validity check, so the check sees the freshly initialised
                // component.
                BTComponentManager currentManager = GetManagerFromStep(currentStep);
                if (currentManager != null)
                {
                    currentManager.Init();
                }

                // readOnly is false, so the validity manager is told of the result. showWarnings
                // is true, so warnings are shown on entering a step.
                CheckProjectValidity(this, currentStep, false, true);

                // For an asynchronous validator the check above has only started. This reads the
                // validity as it stands until ProjectValidityCheckEnded updates it.
                bool prjStatus = _prjValidityManager.GetProjectValidity();
                (_mainForm as MainForm).SetDownloadAllowed(prjStatus);
            }
            finally
            {
                (_mainForm as MainForm).UnlockUI();
            }
        }


        #endregion // Init/uninit methods

        /// <summary>
        /// Returns false without exiting when the user cancels the save prompt. Otherwise the
        /// managers are uninitialised, the app folders are released, the application exit is
        /// requested, and true is returned.
        /// </summary>
        internal bool Exit()
        {
            // onExit is true, so ProjectFileManager.Save is told the save happens on exit.
            CheckProjectStatus(this, out Cancel, true, false, true);
            if (Cancel)
                return false;
             
            UnInitInternalComponents();
            AppFolderManager.UninitAppFolders();
            Application.Exit();

            return true;

        }

        #region Checks

        /// <summary>
        /// Steps without a manager are ignored. A synchronous manager reports its errors and
        /// warnings at once, and the step's module is marked valid when there are no errors. The
        /// last argument is the negation of readOnly. An asynchronous manager only starts its
        /// check, and the result arrives later through ProjectValidityCheckEnded.
        /// </summary>
        internal void CheckProjectValidity(object sender, WizardManager.WizardStep step, bool readOnly, bool showWarnings)
        {
            List<string> projectErrors = new List<string>();
            List<string> projectWarning = new List<string>();
            bool result = false;
            BTComponentManager currentManager = GetManagerFromStep(step);

            if (currentManager == null)
                return;

            if (!currentManager.RequiresAsynchValidation)
            {
                currentManager.IsProjectValid(sender, out projectErrors, out  projectWarning, showWarnings);
                // Example: a null error list or an empty one gives valid; two errors give invalid.
                // Warnings never affect the result.
                result = projectErrors == null || projectErrors.Count <= 0;
                _prjValidityManager.SetComponentValidity(GetPrjModuleFromStep(step), result, projectErrors, projectWarning, !readOnly);
            }
            else
            {
                // Ask BTGUI for check
                currentManager.StartCheckProjectValidity();
            }
        }

        /// <summary>
        /// The result is filed under the configuration-page step, whose manager is the only one
        /// wired to this event, even when the wizard has moved on since the check started.
        /// </summary>
        void _btGuiManager_ProjectValidityCheckEnded(object sender, List<string> projectErrors, List<string> projectWarning)
        {
            // Lo step che ha avviato il controllo
            WizardManager.WizardStep currentStep = WizardManager.WizardStep.BTGUI;

            // Valgo result ed aggiorno ProjectValidator
            bool result = projectErrors == null || projectErrors.Count <= 0;
            // The last argument is true here, matching a non-readOnly synchronous check.
            _prjValidityManager.SetComponentValidity(GetPrjModuleFromStep(currentStep), result, projectErrors, projectWarning, true);
        }

        #endregion // Checks

        /// <param name="sender">The sender is expected to be "this"</param>
        /// <param name="Cancel">True if user cancelled the operation</param>
        internal void CheckProjectStatus(object sender, out bool Cancel, bool canContinueOnError, bool saveAs)
        {
            // Not on exit, so the project file manager saves as in normal use.
            CheckProjectStatus(sender, out Cancel, canContinueOnError, saveAs, false);

        }

        /// <param name="sender">The sender is expected to be "this"</param>
        /// <param name="Cancel">True if user cancelled the operation</param>
        internal void CheckProjectStatus(object sender, out bool Cancel, bool canContinueOnError, bool saveAs, bool onExit)
        {
            // Cancel is false on every path except a cancel from the save prompt or an exception
            // while saving.
            Cancel = false;
            // Uninitialized. No need to check.
            if (_wizardManager.GetCurrentStep() == WizardManager.WizardStep.undefined)
                return;

            // The current step is re-validated with readOnly true before any save prompt.
            CheckProjectValidity(sender, _wizardManager.GetCurrentStep(), true, false);

            // Project is modified
            if (_prjManager.IsModified() || saveAs)
            {
                // Set by Save. The modified flag is cleared only when the save really completed,
                // so a save that ended without completing leaves the project marked modified.
                bool operationCompleted = false;

                Console.WriteLine("[CheckProjectStatus] valido + modificato");
                try
                {
                    // When Cancel comes back true, the method returns before touching the modified
                    // flag, and the caller stops its command.
                    _prjManager.Save(onExit, out Cancel, out operationCompleted, saveAs);
                    if (Cancel)
                    {
                        Console.WriteLine("[CheckProjectStatus] Cancel");
                        return;
                    }
                    if (operationCompleted)
                    {
                        _prjManager.ResetPrjModified();
                    }
                }
                catch (Exception ex)
                {
                    // An exception is shown to the user and cancels the operation, so the caller
                    // does not carry on and lose the unsaved changes.
                    Cancel = true;
                    string errorMessage = string.Empty;
                    // A BTException already carries a user-facing message. Any other exception is
                    // shown through the internalError resource, formatted with its message and
                    // stack trace.
                    if (ex is BTException)
                    {
                        errorMessage = ex.Message;
                    }
                    else
                    {
                        errorMessage = GenericUtility.RM.GetString("internalError", ex.Message, ex.StackTrace);
                    }
                    MessageBox.Show(errorMessage,
                        GenericUtility.RM.GetString("error"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                Console.WriteLine("[CheckProjectStatus] valido + non modificato");
            }
        }

        /// <summary>
        /// True once a project has been created, opened or uploaded in this session.
        /// </summary>
        internal bool IsPrjLoaded()
        {
            return _isPrjLoaded;
        }

        #endregion

        #region Error manager

        /// <summary>
        /// Shows the error text that ErrorManager builds from the ErrorCodes resources. Nothing is
        /// rethrown, so the caller continues after the message box closes.
        /// </summary>
        public void ManageException(Exception ex)
        {
            string result = ErrorManager.GetErrorMessage(ex, GenericUtility.RM, typeof(ErrorCodes));

            MessageBox.Show(result, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}

/*
 * Manages the project file's life cycle. Save asks the current wizard step to save its
 * configuration, writes the project name into conf.xml in the working folder, and zips the
 * configured content into the project file. For INTMM, the .ir files are first packed into ir.zip.
 * Opening has two phases: TryOpen unzips into a working folder and loads conf.xml into a temporary
 * ConfManager after checking its creator, then CommitOpen makes it the active configuration or
 * RollbackOpen drops it. A FileStatus value records notSaved or saved plus a modified bit, and
 * changes to it are announced through ProjectFileStatusChanged. GetAppResources rebuilds the
 * system folder from resources embedded in a DLL.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using AMS.Profile;
using CalraVia.Core.Utils;
using CalraVia.Core.Exceptions;
using CalraVia.Core;
using System.Resources;
using calravia.TiIntMM.Utility;

namespace calravia.TiIntMM.Managers
{
    public class ProjectFileManager
    {
        #region FileStatus enum

        /// <summary>
        /// Values are bit flags: notSaved 1 or saved 2 combined with modified 4, so saved plus
        /// modified is 6. The enum has no Flags attribute, so ToString of 6 gives "6".
        /// </summary>
        public enum FileStatus
        {
            notSaved = 1,
            saved = 1 << 1, // 2
            modified = 1 << 2 // 4
        }
        #endregion

        #region Operation enum

        public enum Operation:int
        {
            openProject = 0,
            upload = 1
        }
        #endregion

        /// <summary>
        /// The extension is stored without the leading dot.
        /// </summary>
        public const string ProjectFileFileExtension = "mmprj";

        /// <summary>
        /// Starts as withoutIR. For INTMM, TryOpen and CommitOpen overwrite it with the mode read
        /// from the loaded conf.xml.
        /// </summary>
        private WorkingMode _workingMode = WorkingMode.withoutIR;

        private FileStatus _currentStatus = FileStatus.notSaved;
        /// <summary>
        /// Holds the full project path, or the localized "projectNotSaved" text set by
        /// ResetFileName when there is no file yet.
        /// </summary>
        private string _fileName = String.Empty;
        private SaveFileDialog _saveFileDialog;
        private Form _parentForm;

        /// <summary>
        /// The active configuration; CommitOpen and GetAppResources replace or reload it.
        /// </summary>
        private ConfManager _confManager;
        /// <summary>
        /// Holds the configuration loaded by TryOpen until CommitOpen copies its XML into a fresh
        /// active ConfManager, or RollbackOpen sets it to null.
        /// </summary>
        private ConfManager _confManagerTmp;

        #region membri di classe

        #region event raising managers

        /// <summary>
        /// Listener manager event (call subscribers whenever an event occurs in this object instance).
        /// </summary>
        public event ProjectFileStatusChangeEventHandler ProjectFileStatusChanged;
        #endregion

        #endregion

        #region property
        //This function allow to set working mode either with or without Ir
        public void SetWorkingMode(WorkingMode cfgMode)
        {
            _workingMode = cfgMode;

            // The mode is kept in the field and also written into the active configuration.
            _confManager.SetWorkingMode(cfgMode);
        }

        //This function allow to read working mode either with or without Ir
        public WorkingMode GetWorkingMode()
        {
            return _workingMode;
        }
        #endregion

        #region interfaccia pubblica

        public ProjectFileManager(SaveFileDialog saveFileDialog, Form parentForm)
        {
            _saveFileDialog = saveFileDialog;
            _parentForm = parentForm;
            _confManager = new ConfManager();
            _confManagerTmp = new ConfManager();

            // A new manager starts with the placeholder name and the notSaved status.
            ResetFileName();
        }

        public void Save(bool askConfirm, out bool Cancel, out bool DiscardChanges, bool saveAs)
        {
            // This overload always uses the system folder as the working folder.
            Save(AppFolderManager.GetFolder(FolderType.systemFolder), askConfirm, out Cancel, out DiscardChanges, saveAs);
        }

        /// <summary>
        /// Save the Project File.
        /// </summary>
        /// <param name="askConfirm">Do the user must be warned about changes that should be saved?</param>
        /// <param name="Cancel">True if the user abort directly or indirectly the save process.</param>
        /// <param name="DiscardChanges">True if the user abort saving the current configuration intentionally choosing not to save.</param>
        public void Save(string workingFolder, bool askConfirm, out bool Cancel, out bool DiscardChanges, bool saveAs)
        {
            // Both out values are set first, so every early return leaves them defined, as the
            // language requires.
            DiscardChanges = false;
            Cancel = false;
            Console.WriteLine("[ProjectFileManager][Save]");

            DialogResult result;
            if (askConfirm)
            {
                result = MessageBox.Show(
                    GenericUtility.RM.GetString("saveChanges", _fileName),
                    GenericUtility.RM.GetString("warning"),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning);

                // Yes falls through and saves; Cancel returns with Cancel true; No sets
                // DiscardChanges, and the check below returns without writing anything.
                switch (result)
                {
                    case DialogResult.Cancel:
                        Cancel = true;
                        return;
                    case DialogResult.No:
                        DiscardChanges = true;
                        break;
                }
            }

            if (DiscardChanges)
            {
                return;
            }

            // With saveAs, a dialog cancel aborts before any file is touched, and a confirmed
            // choice replaces _fileName for the rest of the save.
            if (saveAs)
            {
                _saveFileDialog.InitialDirectory = AppHelper.DefaultFolder;
                if (_saveFileDialog.ShowDialog(_parentForm) == DialogResult.OK)
                {
                    _fileName = _saveFileDialog.FileName;
                }
                else
                {
                    Cancel = true;
                    return;
                }
            }

            //verifico in che stato si trova il wizard e configuro la dll relativa
            BTComponentManager componentManager = AppController.GetManagerFromStep(AppHelper.WizardManager.GetCurrentStep());

            // The current step's manager can be null, in which case no step configuration is
            // saved; otherwise the step writes its in-memory state before packaging starts.
            if (componentManager != null)
            {
                componentManager.SaveConf();
            }

            if (!String.IsNullOrEmpty(_fileName))
            {
                // conf.xml is read back from the working folder into the active ConfManager
                // without the creator check used when opening.
                LoadConfigurationFile(_confManager, workingFolder, false);

                // salvo il nome del file di progetto, usato per vdc e per il nome file dei dati esportati via finder
                _confManager.SetDeviceLanguage();
                // Stores the base name only, e.g. "C:\p\house.mmprj" gives "house"; after Save As,
                // the new one.
                _confManager.SetFileName(Path.GetFileNameWithoutExtension(_fileName));
                // The device language and project base name are written out together with the
                // reloaded configuration.
                _confManager.Save();
            }
            //trasformo conf.xml in zip e lo rinomino in mmprj
            try
            {
                // For INTMM, when the irFiles folder holds any file, the *.ir files are zipped
                // with the default password into ir.zip in the system folder before the project
                // zip is built. MMTOUCH skips this.
                switch (AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:
                        bool FilesListPresent = Directory.GetFiles(AppFolderManager.GetFolder(FolderType.irFiles)).Length > 0;
                        if (FilesListPresent)
                        {
                            BTUtil.Zip(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "ir.zip"), AppAttributes.defaultPwd, AppFolderManager.GetFolder(FolderType.irFiles), "*.ir");
                        }
                        break;
                    case ApplicationID.MMTOUCH:
                        //non devo salvare file IR
                        break;

                }
                // The project file itself is a password-protected zip of the configured content,
                // written to _fileName.
                BTUtil.Zip(_fileName, AppAttributes.defaultPwd, AppAttributes.ConfZipContent);
                switch (AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:
                        // The same folder check is repeated, and the temporary ir.zip is deleted
                        // only when the folder has files.
                        bool FilesListPresentAfter = Directory.GetFiles(AppFolderManager.GetFolder(FolderType.irFiles)).Length > 0;
                        if (FilesListPresentAfter)
                        {
                            BTUtil.SafeDeleteFile(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "ir.zip"));
                        }
                        break;
                    case ApplicationID.MMTOUCH:
                        //non devo trattare file IR
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Any packing failure is reported as unableToSaveFile, and the status and event
                // below are skipped.
                throw new BTException((int)ErrorCodes.unableToSaveFile, string.Empty);
            }

            // A plain assignment drops the modified bit: for example, 6 becomes 2. This runs only
            // when packaging succeeded.
            _currentStatus = FileStatus.saved;
            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, _fileName);
            }
        }

        /// <summary>
        /// Open a project file.
        /// </summary>
        /// <param name="op"> Specifies whether the invoking method is open project or upload.</param>
        /// <param name="workingFolder">Place where projectfile must be unzipped</param>
        /// <param name="fileName">FilePathName</param>
        /// <returns>True if the project is succesfully opened.</returns>
        public bool TryOpen(Operation op, string workingFolder, string fileName)
        {
            Console.WriteLine("[ProjectFileManager][TryOpen]");

            try
            {
                // The new path is stored before unzipping, so it stays in _fileName even when
                // opening fails.
                _fileName = fileName;
                try
                {
                    // The whole project zip is extracted into the working folder with the default
                    // password.
                    BTUtil.UnzipAll(fileName, AppAttributes.defaultPwd, workingFolder);
                }
                catch (System.Exception e)
                {
                    // Unzip failures and a failed origin check in DoXMLChecks share
                    // unableToOpenFile.
                    throw new BTException((int)ErrorCodes.unableToOpenFile, string.Empty);
                }

                // A fresh temporary manager is used, so nothing from an earlier attempt remains.
                _confManagerTmp = new ConfManager();
                // With doChecks true, DoXMLChecks rejects a conf.xml whose creator field does not
                // match this software.
                LoadConfigurationFile(_confManagerTmp, workingFolder, true);

                switch (AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:
                        // Only INTMM reads the working mode here; MMTOUCH and SFERA leave it
                        // unchanged.
                        _workingMode = _confManagerTmp.GetWorkingMode();
                        break;
                    case ApplicationID.MMTOUCH:
                        break;
                    case ApplicationID.SFERA:
                        break;
                }
                // The device language is applied to the controller already during TryOpen, before
                // CommitOpen.
                AppHelper.Controller.DeviceLang = _confManagerTmp.GetDeviceLanguage();
            }
            catch (System.Exception e)
            {
                // BTExceptions pass through unchanged. Other errors become
                // internalError_unableToOpenFile carrying the message.
                if (e is BTException)
                {
                    // A bare throw keeps the original exception and stack trace.
                    throw;
                }

                throw new BTException((int)ErrorCodes.internalError_unableToOpenFile, e.Message);
            }
            // Failures always throw, so the method never returns false.
            return true;
        }

        internal bool SetDeviceLanguage()
        {
            return GetConfManager().SetDeviceLanguage();
        }

        /// <summary>
        /// Must follow a successful TryOpen. After RollbackOpen the temporary manager is null, and
        /// reading its InnerXml would throw.
        /// </summary>
        public void CommitOpen()
        {
            _currentStatus = FileStatus.saved;
            _confManager = new ConfManager();
            // The active configuration is rebuilt from the temporary one's XML text and then
            // placed in the system folder.
            _confManager.Load(_confManagerTmp.InnerXml, false);
            _confManager.FileLocation = AppFolderManager.GetFolder(FolderType.systemFolder);

            switch (AppAttributes.AppID)
            {
                case ApplicationID.INTMM:
                    // For INTMM, ir.zip is extracted into irFiles only in withIR mode, but it is
                    // deleted in either mode when present.
                    string zipFilePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "ir.zip");
                    bool zipExists = File.Exists(zipFilePath);

                    _workingMode = _confManager.GetWorkingMode();
                    switch (_workingMode)
                    {
                        case WorkingMode.withIR:
                            if (zipExists)
                            {
                                BTUtil.UnzipAll(zipFilePath, AppAttributes.defaultPwd, AppFolderManager.GetFolder(FolderType.irFiles));
                            }
                            break;

                        case WorkingMode.withoutIR:
                            //do nothing
                            break;
                    }

                    if (zipExists)
                    {
                        BTUtil.SafeDeleteFile(zipFilePath);
                    }

                    // A project conversion or a device-language change sets the modified bit: for
                    // example, saved 2 becomes 6, so IsModified returns true right after opening.
                    if (_confManager.ConvertMCEProjects())
                    {
                        _currentStatus |= FileStatus.modified;
                    }

                    if (SetDeviceLanguage())
                    {
                        _currentStatus |= FileStatus.modified;
                    }

                    break;

                case ApplicationID.MMTOUCH:
                    //do nothing
                    break;
            }

            // The status event fires for every application ID, even when the switch did nothing.
            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, _fileName);
            }
        }

        internal void RollbackOpen()
        {
            // Dropping the temporary configuration leaves the active one and the status unchanged,
            // though _fileName keeps the path set by TryOpen.
            _confManagerTmp = null;
        }

        /// <summary>
        /// Reads workingFolder\conf.xml and loads it with the second argument false, then records
        /// that name and folder on the manager.
        /// </summary>
        private void LoadConfigurationFile(ConfManager confManager, string workingFolder, bool doChecks)
        {
            string xmlFile = "conf.xml";
            using (StreamReader sr = new StreamReader(Path.Combine(workingFolder, xmlFile)))
            {
                confManager.Load(sr.ReadToEnd(), false);
            }
            confManager.FileName = xmlFile;
            confManager.FileLocation = workingFolder;

            if (doChecks)
            {
                DoXMLChecks(confManager);
            }
        }

        /// <summary>
        /// Check that the conf.xml was created by this software.
        /// </summary>
        /// <param name="confManager"></param>
        private void DoXMLChecks(ConfManager confManager)
        {
            // An empty creator field, or one that differs from this software's name, is rejected
            // with unableToOpenFile. Equals compares case-sensitively.
            string creatorSw = confManager.GetCreatorSw();

            // An empty creator field is rejected, as is one that differs from
            // AppAttributes.SoftwareFriendlyName in a case-sensitive comparison; both raise
            // unableToOpenFile.
            if (String.IsNullOrEmpty(creatorSw))
            {
                throw new BTException((int)ErrorCodes.unableToOpenFile);
            }

            if (!creatorSw.Equals(AppAttributes.SoftwareFriendlyName))
            {
                throw new BTException((int)ErrorCodes.unableToOpenFile);
            }
        }

        /// <summary>
        /// Is the project modified since last save, open or creation?
        /// </summary>
        /// <returns>True if changes have been made since the last save, open or creation.</returns>
        internal bool IsModified()
        {
            // Only bit 4 is tested: 6 & 4 gives 4, so true; 2 & 4 gives 0, so false.
            return ((_currentStatus & FileStatus.modified) == FileStatus.modified);
        }

        /// <summary>
        /// Current status of the project file.
        /// </summary>
        /// <returns></returns>
        internal FileStatus GetCurrentstatus()
        {
            return _currentStatus;
        }

        /// <summary>
        /// Reset manager status to "not saved".
        /// </summary>
        internal void SetPrjNotSaved()
        {
            // Assigning notSaved also clears the modified bit, and the event carries the localized
            // placeholder instead of a path.
            ResetFileName();
            _currentStatus = FileStatus.notSaved;

            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, GenericUtility.RM.GetString("projectNotSaved"));
            }
        }

        internal void SetPrjSaved()
        {
            // A plain assignment drops any modified bit.
            _currentStatus = FileStatus.saved;

            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, _fileName);
            }
        }

        internal void SetPrjModified()
        {
            // OR keeps the saved or notSaved part, so saved 2 becomes 6. The event passes null
            // instead of a name.
            _currentStatus |= FileStatus.modified;

            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, null);
            }
        }

        internal void ResetPrjModified()
        {
            Console.WriteLine("[ProjectFileManager][ResetPrjModified]");
            // Only bit 4 is cleared: 6 becomes 2, and 1 stays 1.
            _currentStatus &= ~FileStatus.modified;

            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, null);
            }
        }

        private void ResetFileName()
        {
            // The placeholder is localized text, not a path.
            _fileName = GenericUtility.RM.GetString("projectNotSaved");
        }

        /// <summary>
        /// New project file overload method which calls the new project file full filled method.
        /// </summary>
        /// <param name="projectFullPath"></param>
        internal void New(string projectFullPath)
        {
            // This overload always uses the system folder as the working folder.
            New(AppFolderManager.GetFolder(FolderType.systemFolder), projectFullPath);
        }

        /// <summary>
        /// New project file.
        /// </summary>
        /// <param name="workingFolder">Where the mmprj will be created. with .xml and .zip. Fixed to systemFolder.</param>
        /// <param name="projectFullPath">Project file name</param>
        internal void New(string workingFolder, string projectFullPath)
        {
            Console.WriteLine("[ProjectFileManager][New]");
            // Only an exactly empty string means an unsaved project; null is not equal to
            // String.Empty and takes the save branch.
            if (projectFullPath == String.Empty)
            {
                ResetFileName();

                _currentStatus = FileStatus.notSaved;

            }
            else
            {
                _fileName = projectFullPath;
                // se esiste un progetto corrente salvo
                bool dummy;
                // The project is saved to the given path with no confirmation and no dialog; both
                // out results go to dummy and are ignored.
                Save(workingFolder, false, out dummy, out dummy, false);
                _currentStatus = FileStatus.saved;
            }

            // Both branches end by announcing the new status and name.
            if (ProjectFileStatusChanged != null)
            {
                ProjectFileStatusChanged(this, _currentStatus, _fileName);
            }
        }

        /// <summary>
        /// Loads the parameters DLL from the application startup folder and copies its embedded XML
        /// resource into the system temp folder, where RemoveAppAttributesFile later deletes it.
        /// Errors are rethrown unchanged.
        /// </summary>
        public static void GetAppAttributes()
        {
            try
            {
                string appParamsDllFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, AppAttributes.AppParamsDllName);

                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(appParamsDllFullPath);

                Stream resourceStream = assembly.GetManifestResourceStream(AppAttributes.AppParamsXmlName);

                string out_filePath = Path.Combine(Path.GetTempPath(), AppAttributes.AppParamsXmlName);

                BTUtil.Copy(resourceStream, out_filePath);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        internal static void RemoveAppAttributesFile()
        {
            string out_filePath = Path.Combine(Path.GetTempPath(), AppAttributes.AppParamsXmlName);
            if (File.Exists(out_filePath))
            {
                BTUtil.SafeDeleteFile(out_filePath);
            }
        }
        /// <summary>
        /// Reset application to default factory settings.
        /// </summary>
        public void GetAppResources()
        {
            try
            {
                // The system folder is emptied before the defaults are written.
                AppFolderManager.ClearFolder(FolderType.systemFolder, default(BTUtil.DeleteOptions));

                string appResourcesDllFullPath = Path.Combine(System.Windows.Forms.Application.StartupPath, AppAttributes.AppResourcesDllName);
                string xmlFile = "conf.xml";

                // A missing resources DLL raises its own code, which the catch below lets through
                // unchanged.
                if (!File.Exists(appResourcesDllFullPath))
                {
                    throw new BTException((int)ErrorCodes.internalError_unableToFindDefaultConf, string.Empty);
                }

                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(appResourcesDllFullPath);

                //Read original XML
                using (StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(xmlFile)))
                {
                    // Loads the embedded default conf.xml with the second argument true, unlike
                    // the false used when opening projects.
                    _confManager.Load(sr.ReadToEnd(), true);
                }
                _confManager.FileName = xmlFile;
                _confManager.FileLocation = AppFolderManager.GetFolder(FolderType.systemFolder);

                // The default configuration is saved into the system folder, and the read-only
                // attribute is then removed from the written file.
                _confManager.Save();

                BTUtil.RemoveReadOnlyAttribute(Path.Combine(_confManager.FileLocation, _confManager.FileName));

                Stream resourceStream;
                string out_filePath;

                // INTMM and MMTOUCH copy the same three resources; other application IDs copy none
                // of them.
                switch (AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:
                        resourceStream = assembly.GetManifestResourceStream("gui.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "gui.xml");
                        BTUtil.Copy(resourceStream, out_filePath);

                        resourceStream = assembly.GetManifestResourceStream("navigation.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "navigation.xml");
                        BTUtil.Copy(resourceStream, out_filePath);
                        resourceStream = assembly.GetManifestResourceStream("btgui.config.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "btgui.config.xml"); //VDC btgui 
                        BTUtil.Copy(resourceStream, out_filePath);
                        break;
                    case ApplicationID.MMTOUCH:
                        resourceStream = assembly.GetManifestResourceStream("gui.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "gui.xml");
                        BTUtil.Copy(resourceStream, out_filePath);

                        resourceStream = assembly.GetManifestResourceStream("navigation.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "navigation.xml");
                        BTUtil.Copy(resourceStream, out_filePath);
                        resourceStream = assembly.GetManifestResourceStream("btgui.config.xml");
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "btgui.config.xml");//VDC btgui 
                        BTUtil.Copy(resourceStream, out_filePath);
                        break;
                }

                // genpars.xml is copied for every application ID.
                resourceStream = assembly.GetManifestResourceStream("genpars.xml");
                out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "genpars.xml");
                BTUtil.Copy(resourceStream, out_filePath);

                switch (AppAttributes.AppID)
                {
                    case ApplicationID.INTMM:

                        // GestIR.bck is copied only when absent, so an existing file in gestIrDB
                        // survives a reset. A missing resource ends as
                        // internalError_xmlResourcesNotValid.
                        out_filePath = Path.Combine(AppFolderManager.GetFolder(FolderType.gestIrDB), "GestIR.bck");
                        if (!File.Exists(out_filePath))
                        {
                            resourceStream = assembly.GetManifestResourceStream("GestIR.bck");
                            if (resourceStream == null)
                            {
                                throw new FileNotFoundException("GestIR.bck");
                            }
                            BTUtil.Copy(resourceStream, out_filePath);
                        }
                        break;
                    case ApplicationID.MMTOUCH:
                        //non necessario per la touch
                        break;
                }

            }
            catch (Exception e)
            {
                // BTExceptions pass through. Other errors become internalError_xmlResourcesNotValid
                // carrying the message.
                if (e is BTException)
                {
                    throw;
                }
                throw new BTException((int)ErrorCodes.internalError_xmlResourcesNotValid, e.Message);
            }
        }

        /// <summary>
        /// CommitOpen replaces this instance, so a reference obtained earlier no longer points to
        /// the active configuration.
        /// </summary>
        internal ConfManager GetConfManager()
        {
            return _confManager;
        }

        #endregion


    }


}

using System;
using System.Collections.Generic;
using Janus.Windows.UI.StatusBar;
using System.Windows.Forms;

namespace calravia.TiIntMM.Managers
{
    /// <summary>
    /// Drives the "validity", "filestatus" and "filename" panels. It keeps the last status and name
    /// so RefreshStatusBar can redraw them.
    /// </summary>
    public class StatusbarManager
    {
        #region Variables

        private ProjectFileManager.FileStatus currentPrjFileStatus = ProjectFileManager.FileStatus.notSaved;
        private ProjectFileManager.FileStatus _prjFileStatus = ProjectFileManager.FileStatus.notSaved;
        string _args;

        private UIStatusBar _uiStatusBar;
        private ImageList imageListGeneric;        
        #endregion

        #region Constructor
        public StatusbarManager(UIStatusBar uiStatusBarIn, ImageList imgList)
        {
            _uiStatusBar = uiStatusBarIn;
            imageListGeneric = imgList;

            // The image list needs the keys check2.png, warning.png and delete2.png, plus at least
            // five images for indexes 2 to 4.
            SetPrjValidImg();

            UpdateStatusBar(ProjectFileManager.FileStatus.notSaved, null);
            
            _uiStatusBar.ShowToolTips = true;
        }

        #endregion
        /// <summary>
        /// Set Status project validity
        /// </summary>
        /// <param name="modulesValidity">Set the validity of the project (validity or not)</param>
        public void SetPrjValidity(Dictionary<ProjectModules, ModuleStatus> modulesValidity)
        {
            // clear tooltip from status bar
            _uiStatusBar.Panels["validity"].ToolTipText = null;

            // verify if there's some errors
            RefreshStatusBar();
            // The icon follows the error and warning lists, not the Validity flags. Errors win
            // over warnings.
            bool errorsPresent = false;
            bool warningsPresent = false;
            foreach (ProjectModules m in modulesValidity.Keys)
            {
                // Null lists count as empty.
                errorsPresent = errorsPresent || ((modulesValidity[m].Errors != null) && (modulesValidity[m].Errors.Count > 0));
                warningsPresent = warningsPresent || ((modulesValidity[m].Warnings != null) && (modulesValidity[m].Warnings.Count > 0));
            }
            if (errorsPresent)
            {
                SetPrjNotValidImg();
            }
            else if (warningsPresent)
            {
                SetPrjWithWarningImg();
            }
            else
            {
                SetPrjValidImg();
            }
        }

        /// <summary>
        /// Set Project with some warnings icon in status bar
        /// </summary>
        private void SetPrjWithWarningImg()
        {
            _uiStatusBar.Panels["validity"].Image = imageListGeneric.Images["warning.png"];
        }

        /// <summary>
        /// Set Project not valid icon in status bar
        /// </summary>
        private void SetPrjNotValidImg()
        {
            _uiStatusBar.Panels["validity"].Image = imageListGeneric.Images["delete2.png"];
        }

        /// <summary>
        /// Set Project valid icon in status bar
        /// </summary>
        private void SetPrjValidImg()
        {
            _uiStatusBar.Panels["validity"].Image = imageListGeneric.Images["check2.png"];
        }
        
        private delegate void SafeUpdateProgBar();

        /// <summary>
        /// Update status in statusbar
        /// </summary>
        /// <param name="prjFileStatus">File status modified: with or without modification</param>
        /// <param name="args">File name</param>
        public void UpdateStatusBar(ProjectFileManager.FileStatus prjFileStatus, string args)
        {
            // Stored for RefreshStatusBar to replay. While modified, a name in args is shown
            // first, then the '*' suffix and image 4 are added.
            _prjFileStatus = prjFileStatus;
            _args = args;

            // se lo stato del file indica una modifica non salvata...
            if ((prjFileStatus & ProjectFileManager.FileStatus.modified) == ProjectFileManager.FileStatus.modified)
            {
                SetPrjFileName(args);
                // ...mostra il fatto che il file sia stato modificato...
                SetFileNameModified();
                SetFileStatusModified();
            }
            else
            {
                // ...altrimenti togli l'indicazione di file modificato...
                ResetFileNameModified();
                // ...mostra lo stato del file...
                SetFileStatus(prjFileStatus);
                // ...e mostra il nome del file se ci sono indicazioni nel metodo
                if (args != null)
                {
                    // A null or empty name keeps the one already shown.
                    SetPrjFileName(args);
                }
            }

        }

        /// <summary>
        /// Set file status in statusbar
        /// </summary>
        /// <param name="status">file modified with or without modifications</param>
        private void SetFileStatus(ProjectFileManager.FileStatus status)
        {
            currentPrjFileStatus = status;

            // notSaved is tested first, so it wins if both bits are set. A status with neither bit
            // leaves the image unchanged.
            if ((status & ProjectFileManager.FileStatus.notSaved) == ProjectFileManager.FileStatus.notSaved)
            {
                _uiStatusBar.Panels["filestatus"].Image = imageListGeneric.Images[2];
                return;
            }

            if ((status & ProjectFileManager.FileStatus.saved) == ProjectFileManager.FileStatus.saved)
            {
                _uiStatusBar.Panels["filestatus"].Image = imageListGeneric.Images[3];
            }
        }

        /// <summary>
        /// Set file status in statusbar as modified from previous status
        /// </summary>
        private void SetFileStatusModified()
        {
            _uiStatusBar.Panels["filestatus"].Image = imageListGeneric.Images[4];
        }

        /// <summary>
        /// Reset file status in statusbar as unmodified
        /// </summary>
        private void ResetFileStatusModified()
        {
            SetFileStatus(currentPrjFileStatus);
        }

        /// <summary>
        /// Refresh statusbar
        /// </summary>
        internal void RefreshStatusBar()
        {
            UpdateStatusBar(_prjFileStatus, _args);
        }

        /// <summary>
        /// Set file name as modified in statusbar
        /// </summary>
        private void SetFileNameModified()
        {
            // Stops repeated modified updates from adding a second '*'.
            if (_uiStatusBar.Panels["filename"].Text.EndsWith("*"))
            {
                return;
            }

            _uiStatusBar.Panels["filename"].Text = String.Format("{0}*", _uiStatusBar.Panels["filename"].Text);
        }

        /// <summary>
        /// Reset file name as unmodified in statusbar
        /// </summary>
        private void ResetFileNameModified()
        {
            if (_uiStatusBar.Panels["filename"].Text.EndsWith("*"))
            {
                // TrimEnd removes every trailing '*', e.g. "house**" becomes "house".
                _uiStatusBar.Panels["filename"].Text = _uiStatusBar.Panels["filename"].Text.TrimEnd(new char[] { '*' });
            }
        }

        /// <summary>
        /// Set file name of the current ProjectFile in the statusbar.
        /// </summary>
        /// <param name="prjFileName">file name of the current ProjectFile</param>
        public void SetPrjFileName(string prjFileName)
        {
            if (String.IsNullOrEmpty(prjFileName))
            {
                return;
            }
            _uiStatusBar.Panels["filename"].Text = prjFileName;
        }

        internal void StartWait()
        {
        }

        internal void EndWait()
        {
        }
    }
}

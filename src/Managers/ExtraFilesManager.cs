/*
 * Sets up the file lists that the single device entry, MultiDeviceInfo[0], uses for transfers, and
 * handles files received from the device. InitFileManagementLists must run first. It builds the IR
 * extra descriptor and the one-entry device list, then resets both lists, and those reset methods
 * read that descriptor and that entry. After a transfer, received extras whose Dir matches the IR
 * descriptor are unzipped into the IR folder in withIR mode, then deleted.
 * SetupExtraFilesToDownload builds the IR extra, lets custom files registered through
 * SetCustomCfgFile replace or join it by Dir, and queues the result for sending.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalraVia.Protocol.BtESUWizardV3.Parameters;
using CalraVia.Core.FileManagement;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Utils;

namespace calravia.TiIntMM.Managers
{
    public class ExtraFilesManager
    {
        #region events

        /// <summary>
        /// Both are raised with a null sender and null args around the extra-file build in
        /// SetupExtraFilesToDownload. StopWait is raised from a finally block, so it follows
        /// StartWait even when the build throws.
        /// </summary>
        public static event WaitEventHandler StartWait;
        public static event WaitEventHandler StopWait;
        #endregion
        
        #region private var
        /// <summary>
        /// Holds at most one custom file per ExtraXmlInfo.Dir. Nothing in this class clears it, so
        /// a file registered once is merged into every later SetupExtraFilesToDownload.
        /// </summary>
        private static List<BTFileInfo> _customCfgFiles = new List<BTFileInfo>();       
        #endregion

        #region public static property
        /// <summary>
        /// Null until DefineManagedExtras runs. The reset, upload and download methods all read its
        /// Dir.
        /// </summary>
        public static ExtraXmlInfo IRExtraXmlInfo;
        #endregion

        #region private static methods

		#region Describe managed extra files

        /// <summary>
        /// Each call creates a new descriptor object. Its Dir is the key that the upload handler
        /// and the download merge compare against, and SwName and SwVer record this application's
        /// name and version.
        /// </summary>
        private static void DefineManagedExtras()
        {
            IRExtraXmlInfo = new ExtraXmlInfo();
            IRExtraXmlInfo.Id = "1";
            IRExtraXmlInfo.Dir = "2";
            IRExtraXmlInfo.Name = "ir";
            IRExtraXmlInfo.Type = "ir";
            IRExtraXmlInfo.Ver = "1.0.0";
            IRExtraXmlInfo.SwName = AppAttributes.SoftwareFriendlyName;
            IRExtraXmlInfo.SwVer = AppAttributes.GetApplicationVersionToStr();
        }
        #endregion
        #endregion

        #region internal static methods

        #region Init Rx/Tx files list

        public static void InitFileManagementLists()
        {
            int iCfgIndex = 0;

            // Runs before the resets because ResetRxFileList reads IRExtraXmlInfo.
            DefineManagedExtras();
          
            // Leaves exactly one entry, built with index 0. The reset, download and conf methods
            // all address this entry as MultiDeviceInfo[0].
            AppController.MultiDeviceInfo.Clear();
            AppController.MultiDeviceInfo.Add( new CalraVia.Protocol.BtESUWizardV3.MultiDeviceInfo(iCfgIndex));
            ResetTxFileList();
            ResetRxFileList();
        }

        
        /// <summary>
        /// Restores device 0's base receive configuration. For INTMM only, it then registers an IR
        /// extra under the descriptor's Dir, to be uncompressed when received. Other application
        /// IDs get only the base configuration.
        /// </summary>
        private static void ResetRxFileList()
        {
            AppController.MultiDeviceInfo[0].SetCfgFileRxConf();
            
            switch (AppAttributes.AppID )
            {
                case ApplicationID.INTMM:

                    BTFileInfo irDownload = new BTFileInfo();
                    irDownload.ExtraXmlInfo = IRExtraXmlInfo;                 
                    AppController.MultiDeviceInfo[0].SetCfgFileRx(irDownload, ExtraFileRule.RxActionVal.UnCompress, IRExtraXmlInfo.Dir);
                    
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Reloads the restore files from the cfgRestore folder using the extra and conf passwords.
        /// INTMM and MMTOUCH then add the same three IgnoreCRC send rules, whose first argument has
        /// the same role as the parsed Dir passed in SetupExtraFilesToDownload. Other applications
        /// add no rules.
        /// </summary>
        private static void ResetTxFileList()
        {
            AppController.MultiDeviceInfo[0].SetCfgRestoreFiles(AppFolderManager.GetFolder(FolderType.cfgRestore), AppAttributes.ExtraPwd, AppAttributes.ConfPwd, true);

            switch (AppAttributes.AppID)
            {

                case ApplicationID.INTMM:
                    AppController.MultiDeviceInfo[0].AddRuleTx(1, ExtraFileRule.TxActionVal.IgnoreCRC, false);
                    AppController.MultiDeviceInfo[0].AddRuleTx(2, ExtraFileRule.TxActionVal.IgnoreCRC, false);
                    AppController.MultiDeviceInfo[0].AddRuleTx(10, ExtraFileRule.TxActionVal.IgnoreCRC, false);
                    break;

                case ApplicationID.MMTOUCH:
                    AppController.MultiDeviceInfo[0].AddRuleTx(1, ExtraFileRule.TxActionVal.IgnoreCRC, false);
                    AppController.MultiDeviceInfo[0].AddRuleTx(2, ExtraFileRule.TxActionVal.IgnoreCRC, false);
                    AppController.MultiDeviceInfo[0].AddRuleTx(10, ExtraFileRule.TxActionVal.IgnoreCRC, false);                                    
                    break;
                default:

                    break;
            }
        }
        #endregion
        
        #region Handle uploaded extra files

        /// <summary>
        /// Only extras whose Dir equals the IR descriptor's Dir are handled. In withIR mode each
        /// one is unzipped with its own Pwd into the irFiles folder. The compressed file is deleted
        /// in every mode, including withoutIR, and the receive list is rebuilt once after the loop.
        /// </summary>
        public static void ManageUploadedExtraFiles(WorkingMode workingMode)
        {
            string completeFilePath;

            foreach (CalraVia.Protocol.BtESUWizardV3.MultiDeviceInfo currentMultiDevice in AppController.MultiDeviceInfo)
            {
                //I could find the download file to proceeed ( to unzip if necessary ... etc ...)
                foreach (BTFileInfo currentFile in currentMultiDevice.FileListRx)
                {
                    if (currentFile.IsExtra)
                    {
                        completeFilePath = Path.Combine(currentFile.Folder, currentFile.Name);
                        if (currentFile.ExtraXmlInfo.Dir == ExtraFilesManager.IRExtraXmlInfo.Dir)
                        {
                            switch (workingMode)
                            {
                                case WorkingMode.withIR:
                                    BTUtil.UnzipAll(completeFilePath, currentFile.Pwd, AppFolderManager.GetFolder(FolderType.irFiles), false);
                                    break;
                                case WorkingMode.withoutIR:
                                    break;
                                default:
                                    break;
                            }
                            // remove the compressed file
                            BTUtil.SafeDeleteFile(completeFilePath);
                        }                       
                    }
                }
            }
            ResetRxFileList();
        }
        #endregion
        
        #region Downoload extra files
        /// <summary>
        /// Builds download list
        /// </summary>
        public static void SetupExtraFilesToDownload(WorkingMode wkMode, out bool Cancel)
        {
            // The send rules are reset before anything is built. Cancel is set to false, and no
            // path in this method changes it.
            ResetTxFileList();

            Cancel = false;
             
            BTFileInfo myBTFileInfo = null;

            List<BTFileInfo> updatedCfgFiles = new List<BTFileInfo>();
            
            // Only withIR builds a file. In any other mode updatedCfgFiles starts empty, so only
            // registered custom files get queued.
            switch (wkMode)
            {
                case WorkingMode.withIR:
                    string completeFileLocalPath = null;
                    try
                    {
                        if (StartWait != null)
                            StartWait(null, null);                       
                        
                        // Returns the full path of the built file. That path is split back into
                        // folder and name to construct the BTFileInfo, which also gets the extra
                        // password.
                        completeFileLocalPath = ExtraFileManager.BuildExtraFile(AppFolderManager.GetFolder(FolderType.irFiles),
                                                                                AppFolderManager.GetFolder(FolderType.systemFolder),
                                                                                AppFolderManager.GetFolder(FolderType.temporaryFolder),
                                                                                AppAttributes.ExtraPwd,
                                                                                IRExtraXmlInfo);
                       
                                             
                        myBTFileInfo = new BTFileInfo(Path.GetDirectoryName(completeFileLocalPath), Path.GetFileName(completeFileLocalPath), AppAttributes.ExtraPwd, true);
                        myBTFileInfo.CreateExtraXMLFileInfo(AppFolderManager.GetFolder(FolderType.temporaryFolder));

                        updatedCfgFiles.Add(myBTFileInfo);
                    }
                    finally
                    {
                        if (StopWait != null)
                            StopWait(null, null);
                    }
                    
                    break;
                default:
                    break;
            }

            //Look if I need to replace Default with new custom embedded cfg files
            foreach (BTFileInfo cfgFile in _customCfgFiles)
            {
                // A custom file with the same Dir as an entry takes that entry's slot; otherwise
                // it is appended. Example: withIR builds a Dir "2" file, a custom Dir "2" file
                // replaces it in place, and a custom Dir "5" file is added after it.
                if (cfgFile.IsExtra)
                {
                    BTFileInfo replacedDefaultFile = updatedCfgFiles.Find(delegate(BTFileInfo f) { return f.ExtraXmlInfo.Dir == cfgFile.ExtraXmlInfo.Dir ;});
                    if (replacedDefaultFile != null)
                        updatedCfgFiles[updatedCfgFiles.IndexOf(replacedDefaultFile)] = cfgFile;
                    else
                        updatedCfgFiles.Add(cfgFile);
                }
            }
           
            //Build BTProtocol download list
            foreach (BTFileInfo fileinfo in updatedCfgFiles)
            {
                // Every file is queued with CheckCRC under its Dir. If a custom file is registered
                // for that Dir, an IgnoreCRC rule is also added, using the Dir parsed by
                // int.Parse, which throws FormatException on a non-numeric Dir.
                AppController.MultiDeviceInfo[0].SetCfgFileTx(fileinfo, ExtraFileRule.TxActionVal.CheckCRC, true, fileinfo.ExtraXmlInfo.Dir);

                BTFileInfo alreadyRestoredCfgFile =  _customCfgFiles.Find(delegate(BTFileInfo f) { return f.ExtraXmlInfo.Dir == fileinfo.ExtraXmlInfo.Dir; });
                if (alreadyRestoredCfgFile != null)
                {                    
                    AppController.MultiDeviceInfo[0].AddRuleTx(int.Parse( alreadyRestoredCfgFile.ExtraXmlInfo.Dir), ExtraFileRule.TxActionVal.IgnoreCRC, false);                   
                }
            }
        }

        //this method is to make possible the client application handles a customized cfg file that must be downloaded instead of the default one
        //if this method is not called or it has been called with a null value, the default cfg file will be used, based on the information in the associated resource
        internal static void SetCustomCfgFile(BTFileInfo finfo)
        {
            //update xml files information
            if (finfo != null)
                finfo.CreateExtraXMLFileInfo(AppFolderManager.GetFolder(FolderType.temporaryFolder));

            // Only a non-null extra file is stored. A file whose Dir is already present overwrites
            // that entry, so the most recent registration for a Dir wins.
            if (finfo != null && finfo.IsExtra)
            {
                int iOldIndex = _customCfgFiles.FindIndex(delegate(BTFileInfo f) { return f.ExtraXmlInfo.Dir == finfo.ExtraXmlInfo.Dir; });
                if (iOldIndex != -1)
                {
                    _customCfgFiles[iOldIndex] = finfo;
                }
                else
                    _customCfgFiles.Add(finfo);
            }
        }

        #endregion

        /// <summary>
        /// Add commissionning site files to be downloaded
        /// </summary>
        public static void AddConfToDownloadListFile()
        {
            // conf.zip is built in the temporary folder under the default password and queued on
            // device 0 with CheckCRC through the two-argument SetCfgFileTx, with no Dir. It needs
            // the entry created by InitFileManagementLists.
            BTUtil.Zip(Path.Combine(AppFolderManager.GetFolder(FolderType.temporaryFolder), "conf.zip"), AppAttributes.defaultPwd, AppAttributes.ConfZipContent);
            BTFileInfo btFileInfo = new BTFileInfo(AppFolderManager.GetFolder(FolderType.temporaryFolder), "conf.zip", AppAttributes.defaultPwd, false);            
            AppController.MultiDeviceInfo[0].SetCfgFileTx(btFileInfo,ExtraFileRule.TxActionVal.CheckCRC);
        }

        #endregion
    }
}

/*
 * Holds the shared enums and delegate types of the Managers namespace: working modes, application
 * and module identifiers, error codes, event handler signatures and folder kinds. Some ErrorCodes
 * members take explicit values and others do not, so each unnumbered member counts on from the
 * member just before it. Each FolderType value is a distinct power of two, so values can be OR-ed
 * together without overlapping.
 */
using System.Collections.Generic;

namespace calravia.TiIntMM.Managers
{
    #region Enumerations
    public enum WorkingMode
    {
        undefined,
        withoutIR,
        withIR,
        WithVideoDistribution,
    }
    public enum ApplicationID
    {
        undefined = -1,
        INTMM = 0,
        MMTOUCH = 1,
        SFERA = 2,
    }
    public enum ProjectModules
    {
        undefined,
        irGestManager,
        irSequenceManager,
        irScenariosManager,
        btgui,
        irCtxManager,
        deviceParams,
        irExitsManager,
    }
    public enum ErrorCodes
    {
        undefined = -1,
        noError = 0,

        #region IR
        unableToSaveFile = 2,
        unableToOpenFile = 3,
        /// <summary>
        /// configurationFileNotValid is 1000 even though it sits among the low IR codes; every IR
        /// code has an explicit value, so the order of the list does not change any value.
        /// </summary>
        configurationFileNotValid = 1000,
        irFileNotFound = 4,
        unableToSetGestIRCommands = 5,
        confXMLNotFound = 6,
        confXMLParsingError = 7,
        confXMLWriting = 8,
        unableToInitGestIRLib = 9,
        unableToUninitGestIRLib = 10,
        unableToInitIRGestComponent = 11,
        unableToSetSequenceData = 12,
        maxNrOfItemsViolated = 13,
        minNrOfItemsViolated = 14,
        unableToInitIRCtxComponent =15,
        unableToInitIRSequenceComponent =16,
	    maxNrOfSequencesViolated = 17,
        IRConfigFileNotExists = 18,
        IrConfigFileReadingException = 19,
        IrConfigFileSavingException = 20,
        IRFileNotExists = 21,
        IRFileReadingError = 22,
        IRFileWritingError = 23,
        #endregion
        
        internalError_unableToFindDefaultConf = 9005,
        /// <summary>
        /// Counts on from 9005: this member is 9006, then 9007 and 9008, and 9009 is not used by
        /// any member.
        /// </summary>
        internalError_UnableToReadIRFile,
        internalError_UnableToWriteIRFile,
        internalError_buttonNotAvailable,
        internalError_xmlResourcesNotValid = 9010,
        /// <summary>
        /// Counts on from 9010: this member is 9011 and internalError_unableToCopyFolder is 9012.
        /// </summary>
        internalError_unableToOpenFile,
        internalError_unableToCopyFolder,

        errorDuringLocalizerCommunication = 10000,
        
        
    }
    #endregion

    #region Events

    public delegate void ProjectModifiedEventHandler(object sender, object args);
    public delegate void WaitEventHandler(object source, object args);
    /// <summary>
    /// The status argument is of type FileStatus, which is nested inside ProjectFileManager.
    /// </summary>
    public delegate void ProjectFileStatusChangeEventHandler(object source, ProjectFileManager.FileStatus currentFileStatus, object args);

    /// <summary>
    /// Handlers receive the overall project validity, the module that triggered the change and a
    /// map from each ProjectModules value to its ModuleStatus.
    /// </summary>
    public delegate void ProjectStatusChangedEventHandler(object sender, bool projectGlobalValidity, ProjectModules currentModule, Dictionary<ProjectModules, ModuleStatus> _modulesValidity);
    public delegate void DrawingInProgressEventHandler();
    public delegate void StepChangedEventHandler(WizardManager.WizardStep currentStep, WizardManager.NavigationTarget dir);

    #endregion

    #region Delegating Methods

    /// <summary>
    /// Takes the BackgroundWorker doing the work and the DoWorkEventArgs of its DoWork run.
    /// </summary>
    public delegate void SafeCallLocalizer(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e);

    #endregion

    #region Private Enumerations

    /// <summary>
    /// Internal, so visible only inside this assembly, unlike the public enums around it.
    /// </summary>
    internal enum FolderAttribute
    {
        temporary,
        permanent,
        session,
    }

    public enum FolderType
    {
        temporaryFolder = 1,
        servicePackFolder = 2,
        systemFolder = 4,
        skinContentFolder = 8,
        logFolder = 16,
        iniFolder = 32,
        projectHome = 64,
        gestIrDB = 128,
        irFiles = 256,
        extraTmpFolder = 512,
        guiTemplateWorkingFolder = 1024,
        guiTemplateWorkingFolderLocalizer = 2048,
        lpzContent = 4096,
        cfgRestore = 8192,
        pluginsDataRepository = 16384,
        /// <summary>
        /// Largest flag, 32768; all sixteen values combined give 65535.
        /// </summary>
        skinsRepository = 32768,
    }

    #endregion
}

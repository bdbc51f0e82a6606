/*
 * Holds application-wide static state shared across the assembly: a default folder, a logger,
 * fixed configuration file names and one static reference to each manager. The class has no access
 * modifier, so it is internal.
 */
using System;
using CalraVia.Core.Logging;
using calravia.TiIntMM.Managers;

namespace calravia.TiIntMM.Utility
{
    class AppHelper
    {
        public static string DefaultFolder = String.Empty;
        /// <summary>
        /// A single Logger, created when the class is first used and shared by every caller.
        /// </summary>
        internal static Logger MyLogger = new Logger();
        public const string ConfFileName = "conf.xml";
        public const string GuiFilename = "gui.xml";
        public const string BTGUINavigationFilename = "navigation.xml";
        public const string BTGUIConfigFilename = "btgui.config.xml";
        public const string GenParsConfigFilename = "genpars.xml";
        public const string GestIRDBFilename = "GestIR.bck";
        /// <summary>
        /// Each manager reference is null until something assigns it, so any member access before
        /// that throws a NullReferenceException.
        /// </summary>
        internal static AppController Controller;
        internal static ConfManager ConfManager;
        internal static StatusbarManager StatusBarManager;
        internal static BTGUIManager BTGUIManager;
        internal static ProjectFileManager PrjManager;
        internal static WizardManager WizardManager;
        internal static IRGestManager IRGestManager;
        internal static IRExitsManager IRExitsManager;
        internal static IRSequenceManager IRSequenceManager;
        internal static IRCtxManager IRCtxManager;
        internal static GenParsManager GenParsManager;
        internal static IRScenariosManager IRScenariosManager;
    }
}

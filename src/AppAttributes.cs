/*
 * Holds settings shared across the program in one static class. Public fields stay at their
 * defaults until other code assigns them. The version starts at 0.0.0 and is replaced by
 * SetApplicationVersion from three numeric strings. The read-only properties return fixed names,
 * paths, sizes and delays, or values derived from the assembly and the version. ConfZipContent and
 * SoftwareNameWithVersion are computed on each read, so they reflect whatever the fields and
 * version hold at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalraVia.Core;
using CalraVia.Core.Utils;
using calravia.TiIntMM.Managers;

namespace calravia.TiIntMM
{
    /// <summary>
    /// Attributi dell'applicazione: i campi sono letti dai parametri applicativi (Splash.GetCustomizedAttributes),
    /// le proprietà sono costanti del programma.
    /// </summary>
    public static class AppAttributes
    {
        /// <summary>
        /// Until startup code assigns them, the string fields read null and the int fields read 0,
        /// so any earlier reader sees null names and zero timeouts.
        /// </summary>
        public static ApplicationID AppID;
        public static string Brand;
        public static string SoftwareFriendlyName;
        public static string BtguiSectionXPath;
        public static string DeviceID;
        public static string DeviceCodeEthOpen;
        public static string DeviceCodeUSB;
        public static string DeviceFriendlyName;
        public static int UsbSerialTransferResultTimeoutFactor;
        public static int UsbSerialDefaultReadTimeout;
        public static int UsbSerialTxDelay;
        public static string WatershedVer;
        public static string RequestUploadVer;
        public static string BTESU2Ver;
        public static int ManagedFirmwareVersion;
        /// <summary>
        /// Starts as null, unlike _confZipContent, which is created along with the class.
        /// </summary>
        public static List<string> UsbVidsPids;
        public static string ConfPwd;
        public static string ZipFrwPassword;
        public static string Ftp_user_uploadCfg;
        public static string Ftp_pwd_uploadCfg;
        public static string Ftp_user_downloadCfg;
        public static string Ftp_pwd_downloadCfg;
        public static string Ftp_user_updateFw;
        public static string Ftp_pwd_updateFw;
        public static string Ftp_user_ConfRecovery;
        public static string Ftp_pwd_ConfRecovery;
        public static string Ftp_user_UpdateRecovery;
        public static string Ftp_pwd_UpdateRecovery;
        public static string DllID;
        public static string VER_VV;
        public static string VER_RR;
        public static string defaultPwd;
        public static string ExtraPwd;
        public static string AvailableLanguages;
        public static int PrjNameMaxLength;

        /// <summary>
        /// Starting at 0.0.0 means the getters never return null, even before SetApplicationVersion
        /// runs.
        /// </summary>
        private static Version _version = new Version(0, 0, 0);
        /// <summary>
        /// The reference never changes, but the contents can: every caller of ConfZipContent works
        /// on this one list.
        /// </summary>
        private static readonly List<BTUtil.MyZipEntry> _confZipContent = new List<BTUtil.MyZipEntry>();

        public static void SetApplicationVersion(string v, string r, string b)
        {
            // int.Parse throws on null or non-numeric text, and Version rejects negative parts; in
            // either case _version keeps its previous value. For example, "2", "5", "12" gives
            // 2.5.12.
            _version = new Version(int.Parse(v), int.Parse(r), int.Parse(b));
        }

        public static Version GetApplicationVersion()
        {
            return _version;
        }

        /// <summary>
        /// Es. "2.5.12".
        /// </summary>
        public static string GetApplicationVersionToStr()
        {
            // The three-part constructor leaves the revision undefined, so only major.minor.build
            // is written.
            return _version.ToString(3);
        }

        /// <summary>
        /// Es. "TiIntMM 2.5": nome delle cartelle dell'applicazione.
        /// </summary>
        public static string SoftwareNameWithVersion
        {
            // The build number is left out, so every 2.5.x build shares "TiIntMM 2.5". A null
            // SoftwareFriendlyName is formatted as empty, giving " 2.5".
            get { return string.Format("{0} {1}.{2}", SoftwareFriendlyName, _version.Major, _version.Minor); }
        }

        /// <summary>
        /// File salvati nel progetto e nel conf.zip inviato al dispositivo.
        /// </summary>
        public static List<BTUtil.MyZipEntry> ConfZipContent
        {
            // The same list instance is returned on every call, so entries added or removed by one
            // caller are visible to all others.
            get { return _confZipContent; }
        }

        public static string DependentModulesLocation
        {
            // Application.StartupPath is the folder of the executable that started the process, so
            // "modules" is looked up next to that executable, not necessarily next to this
            // assembly.
            get { return Path.Combine(Application.StartupPath, "modules"); }
        }

        /// <summary>
        /// Le tabelle delle stringhe sono le risorse "TiIntMM.lang.&lt;lingua&gt;.txt" del programma.
        /// </summary>
        public static string LangDllPrefix
        {
            get { return "TiIntMM.lang."; }
        }

        public static string iniFileName
        {
            get { return "TiIntMM.ini"; }
        }

        /// <summary>
        /// I parametri applicativi e le risorse del progetto predefinito sono risorse del programma stesso
        /// (percorso completo, così vale anche quando il programma è caricato da un altro eseguibile).
        /// </summary>
        public static string AppParamsDllName
        {
            // Gives the file path of this assembly on disk, which is also what AppResourcesDllName
            // returns.
            get { return typeof(AppAttributes).Assembly.Location; }
        }

        public static string AppParamsXmlName
        {
            get { return XmlPropertiesFileParser.AppParamsFileName; }
        }

        public static string AppResourcesDllName
        {
            get { return typeof(AppAttributes).Assembly.Location; }
        }

        public static string SkinName
        {
            get { return "default"; }
        }

        public static Size DialogStandardSize
        {
            get { return new Size(500, 400); }
        }

        public static int RebootMinDelay
        {
            get { return 30; }
        }

        public static int RetryDelayOnReboot
        {
            get { return 5; }
        }

        public static string AllowedProtocols
        {
            // Two protocol names in one semicolon-separated string.
            get { return "USB;ETH"; }
        }

        public static string CustomChecks
        {
            get { return string.Empty; }
        }
    }
}

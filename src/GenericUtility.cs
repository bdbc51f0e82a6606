/*
 * Holds the application-wide static state: log level, the shared theme parser, the text resource
 * manager, the current language and the user settings file. InitApplication runs first. It creates
 * the application folders, hooks assembly resolution, and registers conf.xml and ir.zip from the
 * system folder for backup and restore. The theme parser is built on its first read with the
 * LogLevel current at that moment, and is handed to PluginManagerBase so plugins share it. IniUser
 * must be assigned before ChangeLanguage, SetIniValue or GetIniValue is called, because they use
 * it without a null check.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

using CalraVia.GUI.Template.v2;
using CalraVia.Core;
using CalraVia.Core.Utils;
using CalraVia.Core.Exceptions;
using CalraVia.GUI.CommonComponents;
using AMS.Profile;
using CalraVia.Core.Resources;
using CalraVia.Core.Validation;

using calravia.common.BTLanguageChooser;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using CalraVia.GUI.Plugins.Common;

namespace calravia.TiIntMM
{
    class GenericUtility
    {
        /// <summary>
        /// Read only once, cast to short, when ThemeParser first builds its instance. Changing it
        /// later through ActivateAllLogs reaches the logger but not an already built parser.
        /// </summary>
        public static int LogLevel = 0;
        public static int NoCheckMode = 0;
        public static bool DebugMode = false;
        private static BTThemeParser _themeParser = null;
        private static bool _textID = false;

        private static TxtResourceManager _rm = null;
        private static string _lang = null;
        private static Ini _iniUser = null;

        #region Application initialization

        public static void InitApplication()
        {
            // Builds the folder table and creates each folder on disk, emptying temporary ones
            // first, so later GetFolder paths exist.
            AppFolderManager.InitAppFolders();

            ExtraFilesManager.InitFileManagementLists();

            AppDomain cd = AppDomain.CurrentDomain;
            // The runtime raises AssemblyResolve when it cannot locate an assembly; the handler
            // looks in AppAttributes.DependentModulesLocation. Calling InitApplication twice would
            // subscribe the handler twice.
            cd.AssemblyResolve +=
                new ResolveEventHandler(domain_AssemblyResolve);

            // ADD DEPENDANCIES TO BACKUP/RESTORE

            // configuration file conf.xml
            BTUtil.MyZipEntry cntIn = new BTUtil.MyZipEntry(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "conf.xml"), "");
            // Each MyZipEntry pairs a file in the system folder with an empty second argument; the
            // entries join whatever AppAttributes.ConfZipContent already holds.
            AppAttributes.ConfZipContent.Add(cntIn);
            // gestIR ir.zip
            cntIn = new BTUtil.MyZipEntry(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "ir.zip"), "");
            AppAttributes.ConfZipContent.Add(cntIn);
        }

        public static BTThemeParser ThemeParser
        {
            get
            {
                // The null check creates the parser only on the first read; later reads return
                // that same instance.
                if (_themeParser == null)
                {
                    // The log component mask is every LogComponentLevels flag except OnlyToFile.
                    // Theme files are read from theme.zip in the GUI template working folder,
                    // alongside the executing assembly's directory.
                    _themeParser = BTThemeParser.CreateInstance(AppAttributes.SoftwareFriendlyName,
                                                    AppFolderManager.GetFolder(FolderType.guiTemplateWorkingFolder),
                                                    "theme.zip",
                                                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                                                    AppFolderManager.GetFolder(FolderType.logFolder), (short)LogLevel, LogComponentLevels.ALL & ~LogComponentLevels.OnlyToFile);

                    PluginManagerBase.ThemeParser = _themeParser;
                }
                return _themeParser;
            }
        }

        public static XmlPropertiesFileParser PropertyParser
        {
            get
            {
                // Calls the factory on every read with the system temp path; it builds nothing
                // itself.
                return XmlPropertiesFileParser.GetAppParamsParserInstance(Path.GetTempPath());
            }
        }

        private static System.Reflection.Assembly domain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return BTUtil.ResolveAssembly(sender, args, AppAttributes.DependentModulesLocation);
        }

        #endregion Application initialization

        #region Resources Manager
        public static bool TextID
        {
            get
            {
                return _textID;
            }
            set
            {
                _textID = value;
            }
        }

        /// <summary>
        /// Null until assigned; AppFolderManager.ClearFolder tests it to choose between a localized
        /// and a fixed error message.
        /// </summary>
        public static TxtResourceManager RM
        {
            get
            {
                return _rm;
            }
            set
            {
                _rm = value;
            }
        }
        public static string Lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }

        /// <summary>
        /// Shows the chooser modally. On OK it reloads resources for the chosen language, saves the
        /// choice under Localization/Language in the user ini, and reapplies the theme to ctrl and
        /// its children.
        /// </summary>
        public static void ChangeLanguage(Control ctrl)
        {
            LanguageChooser frmChooser = new LanguageChooser(_lang, AppAttributes.AvailableLanguages, ThemeParser);
            frmChooser.ShowDialog();
            // Cancel or close leaves RM, Lang and the ini untouched.
            if (frmChooser.DialogResult != DialogResult.OK) return;

            try
            {
                //Cambio lingua l'applicazione
                RM = LanguageManager.InitLanguage(frmChooser.SelectedLanguage, AppAttributes.LangDllPrefix);
                SetIniValue("Localization", "Language", frmChooser.SelectedLanguage);
                _lang = frmChooser.SelectedLanguage;
                // Only the exact code "ar" switches to right-to-left; any other choice, for
                // example "en", resets it to left-to-right.
                if (frmChooser.SelectedLanguage == "ar")
                {
                    ThemeParser.RightToLeft = true;
                }
                else
                {
                    ThemeParser.RightToLeft = false;
                }
                ThemeParser.ApplyTheme(ctrl);
            }
            catch (Exception)
            {
                // If InitLanguage threw, RM still holds the previous language's manager, so the
                // message appears in the old language.
                MessageBox.Show(RM.GetString("internalError", new string[] { }),
                                RM.GetString("error", new string[] { }),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

        }
        #endregion Resources Manager

        public static Ini IniUser
        {
            get
            {
                return _iniUser;
            }
            set
            {
                _iniUser = value;
            }
        }

        public static void SetIniValue(string section, string entry, string val)
        {
            _iniUser.SetValue(section, entry, val);
        }

        public static string GetIniValue(string section, string entry)
        {
            // ToString is applied to whatever the ini returns, so a missing entry yields a null
            // reference exception if GetValue returns null.
            return _iniUser.GetValue(section, entry).ToString();
        }

        #region Log

        internal static void ActivateAllLogs(int level)
        {
            LogLevel = level;

            // Sets the level before the file parameters; the log files go to the log folder and
            // are named after the software.
            AppHelper.MyLogger.SetLevel(LogLevel);
            AppHelper.MyLogger.SetLogFileParams(AppAttributes.SoftwareFriendlyName, AppFolderManager.GetFolder(FolderType.logFolder));

        }
        #endregion Log

        #region Exceptions related

        /// <summary>
        /// Each item becomes "- item;\n" and the joined text fills {0} of headerMsg. For example,
        /// "Errors:\n{0}" with ["a","b"] gives "Errors:\n- a;\n- b;\n". An empty list fills {0}
        /// with nothing, and a header holding {1} makes string.Format throw.
        /// </summary>
        public static string FormatErrorMessage(string headerMsg, List<string> errList)
        {
            string errors = string.Empty;
            foreach (string s in errList)
            {
                errors += string.Format("- {0};\n", s);
            }

            return string.Format(headerMsg, errors);
        }

        #endregion Exceptions related

        #region Validations
        /// <summary>
        /// Null returns false. One trailing project extension is stripped with a case-sensitive
        /// match, so "plant.ext" checks "plant". The remaining name must be 1 to 60 characters long
        /// before the character check in Validator runs.
        /// </summary>
        public static bool CheckProjectName(string projectName)
        {
            if (projectName == null) return false;
            string extToCheck = "." + ProjectFileManager.ProjectFileFileExtension;

            //Selected only file name without extension
            if (projectName.EndsWith(extToCheck))
                projectName = projectName.Substring(0, projectName.Length - extToCheck.Length);

            //Check if the workarea name length is over 60 characters
            if (projectName.Length > 60 || projectName.Length == 0) return false;

            // check if there are forbiddne characters
            if (!Validator.CheckProjectName(projectName, false)) return false;

            return true;
        }
        #endregion
    }
}

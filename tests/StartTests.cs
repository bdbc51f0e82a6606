/*
 * Brings the program up once through its own start steps, some private and reached by reflection,
 * and checks what start-up leaves behind: application attributes, the system folder, the ini
 * language and an English start menu. App holds the one main window all tests share, which is why
 * the assembly turns off test parallelization.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using calravia.TiIntMM;
using calravia.TiIntMM.Managers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs the program's own start steps once: app params, folders, ini and string table.</summary>
    public static class App
    {
        /// <summary>The main window, made once: the controller it builds is the program's only one.</summary>
        public static MainForm Form;

        public static void Start()
        {
            // Later calls return here, so the start steps run once and every test shares one
            // window.
            if (Form != null) return;
            Invoke(typeof(Splash), "GetCustomizedAttributes");
            GenericUtility.InitApplication();
            Invoke(typeof(Splash), "ReadIniFile");
            Form = new MainForm();
            Form.Show();
            // Lets the shown window handle its pending messages before a test reads its controls.
            Application.DoEvents();
        }

        /// <summary>Clicks a button of the main window when it is shown and enabled, as a user would.</summary>
        public static void Press(string name)
        {
            Control[] found = Form.Controls.Find(name, true);
            // A missing, hidden or disabled control is skipped without error; a found control that
            // is not a Button throws InvalidCastException.
            if (found.Length > 0 && found[0].Visible && found[0].Enabled) ((Button)found[0]).PerformClick();
        }

        /// <summary>A new empty folder for the test's files.</summary>
        public static string NewFolder()
        {
            // Format N gives 32 hex digits without dashes, so each call gets its own folder under
            // one shared root.
            string folder = Path.Combine(Path.GetTempPath(), "tiintmm-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static object Invoke(Type type, string method, params object[] args)
        {
            // The target is null, so only static methods can be called; an unknown name makes
            // GetMethod return null and the call throw.
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .Invoke(null, args);
        }
    }

    public class StartTests
    {
        [Fact]
        public void StartReadsAppParamsMakesFoldersAndOpensTheStartMenuInEnglish()
        {
            App.Start();
            Assert.Equal(ApplicationID.INTMM, AppAttributes.AppID);
            Assert.Equal("TiIntMM", AppAttributes.SoftwareFriendlyName);
            Assert.Equal("en;it", AppAttributes.AvailableLanguages);
            Assert.Equal(new[] { "1.1.0", "2.0.0" }, new[] { AppAttributes.RequestUploadVer, AppAttributes.BTESU2Ver });
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), AppAttributes.AppParamsXmlName)));
            Assert.True(Directory.Exists(AppFolderManager.GetFolder(FolderType.systemFolder)));
            Assert.Equal("en", GenericUtility.GetIniValue("Localization", "Language"));
            App.Press("btnMenu");
            Assert.Equal("New project", App.Form.Controls.Find("labelNewPrj", true)[0].Text);
            Assert.Equal("Start menu", App.Form.Controls.Find("tabControlMain", true)[0].Controls[0].Text);
            Assert.False(App.Form.Controls.Find("btnDownloadExtra", true)[0].Visible);
        }
    }
}

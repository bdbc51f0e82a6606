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
        private static bool _started;

        public static void Start()
        {
            if (_started) return;
            _started = true;
            Invoke(typeof(Splash), "GetCustomizedAttributes");
            GenericUtility.InitApplication();
            Invoke(typeof(Splash), "ReadIniFile");
        }

        public static object Invoke(Type type, string method, params object[] args)
        {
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
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), AppAttributes.AppParamsXmlName)));
            Assert.True(Directory.Exists(AppFolderManager.GetFolder(FolderType.systemFolder)));
            Assert.Equal("en", GenericUtility.GetIniValue("Localization", "Language"));
            using (MainForm form = new MainForm())
            {
                Button newButton = (Button)form.Controls.Find("btnNew", true)[0];
                Label newLabel = (Label)form.Controls.Find("labelNewPrj", true)[0];
                Assert.Equal("New project", newLabel.Text);
                Assert.False(form.Controls.Find("btnDownloadExtra", true)[0].Visible && !GenericUtility.DebugMode);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using calravia.TiIntMM;
using calravia.TiIntMM.IRManagement.GUI;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using CalraVia.Core.FileManagement;
using CalraVia.Core.Utils;
using CalraVia.Protocol.BtESUWizardV3;
using Xunit;

namespace Tests
{
    public class TransferTests
    {
        /// <summary>A new empty device folder for the device stand-in.</summary>
        private static string Device()
        {
            string device = App.NewFolder();
            Environment.SetEnvironmentVariable(BtESUWizard.DeviceFolderVariable, device);
            return device;
        }

        /// <summary>Checks the first commands of the IR library and confirms them with Next.</summary>
        public static void SelectIRCommands(int count)
        {
            CheckedListBox list = (CheckedListBox)IRGestComponent.GestIrForm.Controls.Find("listCommands", true)[0];
            for (int i = 0; i < count; i++) list.SetItemChecked(i, true);
            WizardTests.Press("uiButtonNextStep");
        }

        private static readonly Dictionary<string, Action<Form>> Ok = new Dictionary<string, Action<Form>> { { "MessageBoxForm", Driver.Press("OK") } };

        /// <summary>A project with three IR commands, downloaded to a new device folder.</summary>
        private static string Download()
        {
            ProjectTests.NewProject("scaricato", true);
            SelectIRCommands(3);
            string device = Device();
            bool cancelled = true;
            Driver.Run(() =>
            {
                ExtraFilesManager.InitFileManagementLists();
                ExtraFilesManager.SetupExtraFilesToDownload(WorkingMode.withIR, out cancelled);
                ExtraFilesManager.AddConfToDownloadListFile();
                AppController.RunProtocolOperation(OperationType.download, out cancelled);
            }, Ok);
            Assert.False(cancelled);
            return device;
        }

        [Fact]
        public void DownloadSendsTheConfigurationAndTheIRPackage()
        {
            string device = Download();
            Assert.True(File.Exists(Path.Combine(device, "conf.zip")));
            CalraVia.Protocol.BtESUWizardV3.Parameters.ExtraXmlInfo info = ExtraFileManager.ReadDescription(Path.Combine(device, "ir.xtz"), AppAttributes.ExtraPwd);
            Assert.Equal(ExtraFilesManager.IRExtraXmlInfo.Dir, info.Dir);
            string unpacked = App.NewFolder();
            BTUtil.UnzipAll(Path.Combine(device, "ir.xtz"), AppAttributes.ExtraPwd, unpacked);
            Assert.Equal(3, Directory.GetFiles(unpacked, "*.ir").Length);
        }

        [Fact]
        public void UploadCreatesAndOpensANewProjectWithTheDeviceConfiguration()
        {
            Download();
            string folder = App.NewFolder();
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnUpload"); }, new Dictionary<string, Action<Form>>
            {
                { "NewProject", f => { Driver.Find<TextBox>(f, "editBoxName").Text = "ricevuto"; Driver.Find<TextBox>(f, "editBoxFilePath").Text = folder; Driver.Click(f, "uiButtonEnd"); } },
                { "Form", f => Driver.Click(f, "buttonOk") },
                { "MessageBoxForm", Driver.Press("OK") },
            });
            Assert.Contains("NewProject", dialogs);
            string project = Path.Combine(folder, "ricevuto.mmprj");
            Assert.True(File.Exists(project));
            string unpacked = App.NewFolder();
            BTUtil.UnzipAll(project, AppAttributes.defaultPwd, unpacked);
            XmlDocument conf = new XmlDocument();
            conf.Load(Path.Combine(unpacked, "conf.xml"));
            Assert.Equal(3, conf.SelectNodes("/configuratore/setup/IRTable/IR").Count);
            Assert.Equal(WorkingMode.withIR, AppHelper.PrjManager.GetWorkingMode());
            Assert.Equal(3, Directory.GetFiles(AppFolderManager.GetFolder(FolderType.irFiles), "*.ir").Length);
        }

        [Fact]
        public void UploadFromAnEmptyDeviceReportsTheFailureAndKeepsTheOpenProject()
        {
            ProjectTests.NewProject("rimasto", false);
            Device();
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnUpload"); }, Ok);
            Assert.Equal(new[] { "MessageBoxForm:Upload" }, dialogs);
            Assert.Equal("rimasto", Path.GetFileNameWithoutExtension((string)typeof(ProjectFileManager)
                .GetField("_fileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppHelper.PrjManager)));
        }

        [Fact]
        public void DeviceInfoShowsWhatTheDeviceHolds()
        {
            App.Start();
            string device = Device();
            File.WriteAllText(Path.Combine(device, BtESUWizard.DeviceInfoFile), "<device><id>F441M</id><firmware>3.1</firmware></device>");
            Assert.Equal(new[] { "MessageBoxForm:Device info" }, Driver.Run(() => AppHelper.Controller.RequestDeviceInfoAction(App.Form), Ok));
        }

        [Fact]
        public void DownloadExtraSendsTheRestoreFilesAndRefusesAnEmptyFolder()
        {
            App.Start();
            string device = Device();
            string restore = AppFolderManager.GetFolder(FolderType.cfgRestore);
            BTUtil.ClearFolder(restore, BTUtil.DeleteOptions.DeleteContent);
            Assert.Equal(new[] { "MessageBoxForm:Error" }, Driver.Run(() => AppHelper.Controller.DownloadExtraAction(App.Form, false), Ok));
            Assert.Empty(Directory.GetFiles(device));

            File.WriteAllText(Path.Combine(restore, "skin.zip"), "zip");
            try
            {
                Driver.Run(() => AppHelper.Controller.DownloadExtraAction(App.Form, false), Ok);
                Assert.True(File.Exists(Path.Combine(device, "skin.zip")));
            }
            finally { File.Delete(Path.Combine(restore, "skin.zip")); }
        }

        [Fact]
        public void FirmwareUpdateSendsTheChosenFile()
        {
            App.Start();
            string device = Device();
            string firmware = Path.Combine(App.NewFolder(), "fw.bin");
            File.WriteAllText(firmware, "firmware");
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnUpdFwBootloader"); }, new Dictionary<string, Action<Form>>
            {
                { "DialogForm", f => { Driver.All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = firmware; Driver.Press("Open")(f); } },
                { "MessageBoxForm", Driver.Press("OK") },
            });
            Assert.Equal(new[] { "DialogForm", "MessageBoxForm:Firmware update" }, dialogs);
            Assert.Equal("firmware", File.ReadAllText(Path.Combine(device, "fw.bin")));
        }
    }
}

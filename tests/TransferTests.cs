/*
 * Tests transfers between the program and a device represented by a folder. Device creates the
 * folder and names it in the TIINTMM_DEVICE environment variable; the tests then check the files
 * written there or read from there. ValidProjectOnTheLastStep builds a project with the IR and
 * wizard helpers of the other test classes, up to DeviceConfiguration, and Download sends it with
 * the footer button. The upload and extra-download tests build on Download. Message boxes are
 * answered through the shared Ok map or inline handlers, and each test asserts the list of dialogs
 * that opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using calravia.TiIntMM;
using calravia.TiIntMM.IRManagement.GUI;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using CalraVia.Core.Utils;
using Xunit;

namespace Tests
{
    public class TransferTests
    {
        /// <summary>A new empty device folder for the device stand-in.</summary>
        private static string Device()
        {
            string device = App.NewFolder();
            // Each call replaces the variable, so later transfers in a test use the folder from
            // the most recent call.
            Environment.SetEnvironmentVariable("TIINTMM_DEVICE", device);
            return device;
        }

        /// <summary>Checks the first commands of the IR library and confirms them with Next.</summary>
        internal static void SelectIRCommands(int count)
        {
            // Checks items 0 to count-1 of listCommands in the IR form and then moves to the next
            // wizard step; for example, 2 checks the first two commands.
            CheckedListBox list = (CheckedListBox)IRGestComponent.GestIrForm.Controls.Find("listCommands", true)[0];
            for (int i = 0; i < count; i++) list.SetItemChecked(i, true);
            WizardTests.Press("uiButtonNextStep");
        }

        /// <summary>
        /// Answers the message box with OK, for transfers whose only dialogs are message boxes.
        /// </summary>
        private static readonly Dictionary<string, Action<Form>> Ok = new Dictionary<string, Action<Form>> { { "MessageBoxForm", Driver.Press("OK") } };

        /// <summary>A valid project with three IR commands, a sequence and every TV key linked to it,
        /// walked through every step to the last one.</summary>
        internal static void ValidProjectOnTheLastStep(string name)
        {
            IRTests.ProjectWithASequence(name, 3);
            WizardTests.Press("uiButtonNextStep");
            WizardTests.Press("uiButtonNextStep");
            // The newest sequence is the last item, so it is selected before
            // buttonLinkSequenceToAll links it to the keys.
            ListBox sequences = (ListBox)App.Form.Controls.Find("listBoxSequences", true)[0];
            sequences.SelectedIndex = sequences.Items.Count - 1;
            App.Press("buttonLinkSequenceToAll");
            WizardTests.Press("uiButtonNextStep");
            WizardTests.Press("uiButtonNextStep");
            // Four Next presses after the sequence step must land on DeviceConfiguration.
            Assert.Equal(WizardManager.WizardStep.DeviceConfiguration, AppHelper.WizardManager.GetCurrentStep());
        }

        /// <summary>The valid project sent with the footer Download to a new device folder.</summary>
        private static string Download()
        {
            ValidProjectOnTheLastStep("scaricato");
            string device = Device();
            // A successful download shows one box captioned Download.
            Assert.Equal(new[] { "MessageBoxForm:Download" }, Driver.Run(() => App.Press("btnDownload"), Ok));
            return device;
        }

        [Fact]
        public void DownloadSendsTheConfigurationAndTheIRPackage()
        {
            string device = Download();
            // The device receives conf.zip and ir.xtz. The package opens with
            // AppAttributes.ExtraPwd, not the project password, and here holds three .ir files.
            Assert.True(File.Exists(Path.Combine(device, "conf.zip")));
            string unpacked = App.NewFolder();
            BTUtil.UnzipAll(Path.Combine(device, "ir.xtz"), AppAttributes.ExtraPwd, unpacked);
            Assert.Equal(3, Directory.GetFiles(unpacked, "*.ir").Length);
        }

        [Fact]
        public void UploadCreatesAndOpensANewProjectWithTheDeviceConfiguration()
        {
            Download();
            string folder = App.NewFolder();
            // Upload asks only for a new project name and folder, then the device language, with a
            // progress form in between.
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnUpload"); }, new Dictionary<string, Action<Form>>
            {
                { "NewProject", f => { Driver.Find<TextBox>(f, "editBoxName").Text = "ricevuto"; Driver.Find<TextBox>(f, "editBoxFilePath").Text = folder; Driver.Click(f, "uiButtonEnd"); } },
                { "Form", f => Driver.Click(f, "buttonOk") },
            });
            Assert.Equal(new[] { "NewProject", "ProgressForm", "Form" }, dialogs);
            string project = Path.Combine(folder, "ricevuto.mmprj");
            Assert.True(File.Exists(project));
            string unpacked = App.NewFolder();
            BTUtil.UnzipAll(project, AppAttributes.defaultPwd, unpacked);
            XmlDocument conf = new XmlDocument();
            conf.Load(Path.Combine(unpacked, "conf.xml"));
            // The uploaded conf.xml lists the three IR commands downloaded earlier, and their
            // files are unpacked into the irFiles folder.
            Assert.Equal(3, conf.SelectNodes("/configuratore/setup/IRTable/IR").Count);
            Assert.Equal(WorkingMode.withIR, AppHelper.PrjManager.GetWorkingMode());
            Assert.Equal(3, Directory.GetFiles(AppFolderManager.GetFolder(FolderType.irFiles), "*.ir").Length);
        }

        [Fact]
        public void UploadFromAnEmptyDeviceReportsTheFailureAndKeepsTheOpenProject()
        {
            ProjectTests.NewProject("rimasto", false);
            // A fresh, empty device folder leaves nothing to upload.
            Device();
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnUpload"); }, Ok);
            Assert.Equal(new[] { "MessageBoxForm:Upload" }, dialogs);
            // The private _fileName field, read by reflection, must still name the project that
            // was open before the failed upload.
            Assert.Equal("rimasto", Path.GetFileNameWithoutExtension((string)typeof(ProjectFileManager)
                .GetField("_fileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppHelper.PrjManager)));
        }

        [Fact]
        public void DeviceInfoShowsWhatTheDeviceHolds()
        {
            App.Start();
            string device = Device();
            // device.xml is written by hand so the info box has known values to show.
            File.WriteAllText(Path.Combine(device, "device.xml"), "<device><id>F441M</id><firmware>3.1</firmware></device>");
            string shown = null;
            List<string> dialogs = InfoMenuTests.Command("deviceInfo", new Dictionary<string, Action<Form>>
            {
                { "MessageBoxForm", f => { shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f); Driver.Press("OK")(f); } },
            });
            Assert.Equal(new[] { "MessageBoxForm:Device info" }, dialogs);
            // StartsWith allows further lines after the firmware line.
            Assert.StartsWith("Device: F441M\nFirmware: 3.1\n", shown);
        }

        [Fact]
        public void DownloadExtraSendsTheRestoreFilesAndRefusesAnEmptyFolder()
        {
            // Keeps the package from a real download, then makes a new empty device folder so the
            // earlier files do not count.
            string package = Path.Combine(Download(), "ir.xtz");
            string device = Device();
            string restore = AppFolderManager.GetFolder(FolderType.cfgRestore);
            // With the restore folder emptied, DownloadExtraAction must fail with an error box and
            // send nothing.
            BTUtil.ClearFolder(restore, BTUtil.DeleteOptions.DeleteOnlyFilesWithExtension);
            Assert.Equal(new[] { "MessageBoxForm:Error" }, Driver.Run(() => AppHelper.Controller.DownloadExtraAction(App.Form, false), Ok));
            Assert.Empty(Directory.GetFiles(device));

            // The restore folder gets a copy of the package and a small skin.zip, and the finally
            // block empties it again.
            File.Copy(package, Path.Combine(restore, "ir.xtz"));
            File.WriteAllText(Path.Combine(restore, "skin.zip"), "zip");
            try
            {
                Assert.Equal(new[] { "MessageBoxForm:Download" }, Driver.Run(() => AppHelper.Controller.DownloadExtraAction(App.Form, false), Ok));
                // Only the restore files, not what the earlier download had queued.
                Assert.Equal(new[] { "ir.xtz", "skin.zip" }, Directory.GetFiles(device).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally { BTUtil.ClearFolder(restore, BTUtil.DeleteOptions.DeleteOnlyFilesWithExtension); }
        }

        [Fact]
        public void FirmwareUpdateSendsTheChosenFile()
        {
            App.Start();
            string device = Device();
            // The firmware content is arbitrary text, compared as text with the copy that reaches
            // the device.
            string firmware = Path.Combine(App.NewFolder(), "fw.bin");
            File.WriteAllText(firmware, "firmware");
            // After the file dialog, one box captioned Firmware update reports the result.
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

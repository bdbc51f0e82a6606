/*
 * Tests project files from creation to exit. NewProject and Open drive the start-menu dialogs
 * through Driver.Run. The tests then unpack the saved .mmprj, a zip protected by
 * AppAttributes.defaultPwd, and read nodes of its conf.xml under /configuratore. Some tests repack
 * a project with BTUtil, removing an IR file or changing the creator name, and check how opening
 * it fails. The save and exit tests set the modified flag on the shared AppHelper.PrjManager and
 * follow it through the status bar, the saved file and the confirmation boxes; tests that leave a
 * project modified clear the flag before they end.
 */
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
using CalraVia.Core.Exceptions;
using CalraVia.Core.Utils;
using Xunit;

namespace Tests
{
    public class ProjectTests
    {
        /// <summary>New from the start menu: working mode, name and folder, device language.</summary>
        public static string NewProject(string name, bool withIR)
        {
            App.Start();
            string folder = App.NewFolder();
            // Dialogs are answered as they open. WorkingModeForm picks radioButton2 for a project
            // with IR and radioButton1 for one without. NewProject takes the name and a fresh
            // folder. The dialog named Form is confirmed with buttonOk.
            Driver.Run(() => { App.Press("btnMenu"); App.Press("btnNew"); }, new Dictionary<string, Action<Form>>
            {
                { "WorkingModeForm", f => { Driver.Find<RadioButton>(f, withIR ? "radioButton2" : "radioButton1").Checked = true; Driver.Click(f, "uiButtonEnd"); } },
                { "NewProject", f => { Driver.Find<TextBox>(f, "editBoxName").Text = name; Driver.Find<TextBox>(f, "editBoxFilePath").Text = folder; Driver.Click(f, "uiButtonEnd"); } },
                { "Form", f => Driver.Click(f, "buttonOk") },
            });
            // The returned path is the name plus .mmprj in the chosen folder; for example, "casa"
            // gives folder\casa.mmprj.
            return Path.Combine(folder, name + ".mmprj");
        }

        /// <summary>
        /// Unpacks the whole project into a new folder with the default password and loads its
        /// conf.xml. Assertions therefore read what was written to disk, not the program's
        /// in-memory state.
        /// </summary>
        private static XmlDocument ConfOf(string project)
        {
            string folder = App.NewFolder();
            BTUtil.UnzipAll(project, AppAttributes.defaultPwd, folder);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(folder, "conf.xml"));
            return doc;
        }

        [Fact]
        public void NewProjectWritesThePasswordZipOfItsModeAndMovesToTheFirstStep()
        {
            string project = NewProject("casa", true);
            XmlDocument conf = ConfOf(project);
            Assert.Equal("TiIntMM", conf.SelectSingleNode("/configuratore/creator_sw/name").InnerText);
            Assert.Equal("2.0.7", conf.SelectSingleNode("/configuratore/creator_sw/ver_sw").InnerText);
            // abil_ir is 1 because the project was created with IR.
            Assert.Equal("1", conf.SelectSingleNode("/configuratore/setup/servizi/abil_ir").InnerText);
            Assert.Equal("casa", conf.SelectSingleNode("/configuratore/setup/generale/nome").InnerText);
            // A project with IR starts the wizard on IRGestManagement. The second project, created
            // without IR, must start on IRCtxManagement instead.
            Assert.Equal(WizardManager.WizardStep.IRGestManagement, AppHelper.WizardManager.GetCurrentStep());

            NewProject("villa", false);
            Assert.Equal(WizardManager.WizardStep.IRCtxManagement, AppHelper.WizardManager.GetCurrentStep());
        }

        [Fact]
        public void AnEmptyOrForbiddenNameKeepsTheNewProjectDialogOpen()
        {
            App.Start();
            string folder = App.NewFolder();
            // WorkingModeForm is confirmed with whatever mode is preselected.
            List<string> dialogs = Driver.Run(() => { App.Press("btnMenu"); App.Press("btnNew"); }, new Dictionary<string, Action<Form>>
            {
                { "WorkingModeForm", f => Driver.Click(f, "uiButtonEnd") },
                { "NewProject", f =>
                    {
                        Driver.Find<TextBox>(f, "editBoxFilePath").Text = folder;
                        // Each name, the empty one and those containing / or :, must be refused
                        // with an error box while the dialog stays open. That is why the loop can
                        // retry in the same dialog and finish with Cancel.
                        foreach (string name in new[] { "", "a/b", "x:y" })
                        {
                            Driver.Find<TextBox>(f, "editBoxName").Text = name;
                            Driver.Click(f, "uiButtonEnd");
                        }
                        Driver.Click(f, "uiButtonCancel");
                    } },
                { "MessageBoxForm", Driver.Press("OK") },
            });
            // There must be one error per refused name, three in all, and no file written into the
            // folder.
            Assert.Equal(new[] { "WorkingModeForm", "NewProject", "MessageBoxForm:Error", "MessageBoxForm:Error", "MessageBoxForm:Error" }, dialogs);
            Assert.Empty(Directory.GetFiles(folder));
        }

        /// <summary>Open from the start menu: the file dialog, then the device language (and the
        /// error box, when one is expected).</summary>
        public static List<string> Open(string project, bool withError = false)
        {
            // DialogForm is the file dialog. The path is typed into its first combo box with
            // DropDown style, which is the editable one, and then Open is pressed.
            Dictionary<string, Action<Form>> answers = new Dictionary<string, Action<Form>>
            {
                { "DialogForm", f => { Driver.All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = project; Driver.Press("Open")(f); } },
                { "Form", f => Driver.Click(f, "buttonOk") },
            };
            // The error box gets an answer only when the caller expects one.
            if (withError) answers.Add("MessageBoxForm", Driver.Press("OK"));
            return Driver.Run(() => { App.Press("btnMenu"); App.Press("btnOpen"); }, answers);
        }

        [Fact]
        public void OpenShowsTheFirstStepOfTheSavedModeWithItsCommands()
        {
            // The first project gets two IR commands selected. The second is left without
            // commands, so reopening it shows whether anything carries over.
            string project = NewProject("aperta", true);
            TransferTests.SelectIRCommands(2);
            string empty = NewProject("altra", true);
            // A ProgressForm appears between the file dialog and the language dialog and needs no
            // answer.
            Assert.Equal(new[] { "DialogForm", "ProgressForm", "Form" }, Open(project));
            Assert.Equal(WorkingMode.withIR, AppHelper.PrjManager.GetWorkingMode());
            Assert.Equal(WizardManager.WizardStep.IRGestManagement, AppHelper.WizardManager.GetCurrentStep());
            Assert.Equal(2, IRGestComponent.GestIrForm.GetNumCommandSelected());
            // Open writes the device language into the project, which marks it modified.
            Assert.Equal(ProjectFileManager.FileStatus.saved | ProjectFileManager.FileStatus.modified, AppHelper.PrjManager.GetCurrentstatus());
            // The trailing asterisk on the status-bar file name marks the project as modified.
            Assert.Equal(project + "*", ((Janus.Windows.UI.StatusBar.UIStatusBar)App.Form.Controls.Find("uiStatusBar", true)[0]).Panels["filename"].Text);
            // The working folder is emptied before each open, so a project without commands gets none of the last one's.
            AppHelper.PrjManager.ResetPrjModified();
            Open(empty);
            Assert.Equal(0, IRGestComponent.GestIrForm.GetNumCommandSelected());
            Assert.Empty(Directory.GetFiles(AppFolderManager.GetFolder(FolderType.irFiles)));

            // A project whose IR package lacks a command's file opens with an error, not a half-built step.
            string folder = App.NewFolder(), ir = App.NewFolder();
            BTUtil.UnzipAll(project, AppAttributes.defaultPwd, folder);
            BTUtil.UnzipAll(Path.Combine(folder, "ir.zip"), AppAttributes.defaultPwd, ir);
            File.Delete(Path.Combine(ir, "ir2.ir"));
            BTUtil.Zip(Path.Combine(folder, "ir.zip"), AppAttributes.defaultPwd, ir, "*.ir");
            BTUtil.Zip(project, AppAttributes.defaultPwd, folder, "*");
            AppHelper.PrjManager.ResetPrjModified();
            // This time the open ends with an error box after the language dialog, which is why
            // withError is passed.
            Assert.Equal(new[] { "DialogForm", "ProgressForm", "Form", "MessageBoxForm:Error" }, Open(project, true));
            AppHelper.PrjManager.ResetPrjModified();
        }

        [Fact]
        public void OpenRefusesAProjectOfAnotherSoftware()
        {
            string project = NewProject("estranea", false);
            string folder = App.NewFolder();
            BTUtil.UnzipAll(project, AppAttributes.defaultPwd, folder);
            XmlDocument conf = new XmlDocument();
            conf.Load(Path.Combine(folder, "conf.xml"));
            // Only the creator name in conf.xml changes. The repacked other.mmprj holds just that
            // conf.xml, at its root.
            conf.SelectSingleNode("/configuratore/creator_sw/name").InnerText = "OtherSoftware";
            conf.Save(Path.Combine(folder, "conf.xml"));
            string other = Path.Combine(folder, "other.mmprj");
            BTUtil.Zip(other, AppAttributes.defaultPwd, new List<BTUtil.MyZipEntry> { new BTUtil.MyZipEntry(Path.Combine(folder, "conf.xml"), "") });

            // TryOpen is called directly, skipping the dialogs, with a new folder as its folder
            // argument. The foreign creator name makes it throw BTException with code 3, and the
            // message is looked up through ErrorManager using ErrorCodes.
            BTException error = Assert.Throws<BTException>(() => AppHelper.PrjManager.TryOpen(ProjectFileManager.Operation.openProject, App.NewFolder(), other));
            Assert.Equal(3, error.ErrorCode);
            Assert.Equal("Unable to open the project: it is not a project of this software.",
                CalraVia.Core.Resources.ErrorManager.GetErrorMessage(error, GenericUtility.RM, typeof(ErrorCodes)));
        }

        [Fact]
        public void SaveWritesTheProjectAndClearsTheModifiedFlag()
        {
            string project = NewProject("salvata", false);
            ProjectFileManager manager = AppHelper.PrjManager;
            Janus.Windows.UI.StatusBar.UIStatusBarPanel fileName = ((Janus.Windows.UI.StatusBar.UIStatusBar)App.Form.Controls.Find("uiStatusBar", true)[0]).Panels["filename"];
            XmlDocument conf = new XmlDocument();
            // The edit goes straight to conf.xml in the system folder, and SetPrjModified reports
            // it to the manager. The last assertion shows that Save packs this file into the
            // project.
            conf.Load(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "conf.xml"));
            conf.SelectSingleNode("/configuratore/gui/home").InnerText = "Salvata";
            conf.Save(Path.Combine(AppFolderManager.GetFolder(FolderType.systemFolder), "conf.xml"));
            manager.SetPrjModified();
            Assert.True(manager.IsModified());
            Assert.Equal(ProjectFileManager.FileStatus.saved | ProjectFileManager.FileStatus.modified, manager.GetCurrentstatus());
            Assert.Equal(project + "*", fileName.Text);
            bool cancel, discard;
            // Save's out results are not checked. Success shows instead in the cleared flag, in
            // the status bar without the asterisk, and in the new home value read back from the
            // saved zip.
            manager.Save(false, out cancel, out discard, false);
            Assert.False(manager.IsModified());
            Assert.Equal(project, fileName.Text);
            Assert.Equal("Salvata", ConfOf(project).SelectSingleNode("/configuratore/gui/home").InnerText);
        }

        [Fact]
        public void ExitAsksToSaveAModifiedProjectAndCancelKeepsTheProgramOpen()
        {
            string project = NewProject("uscita", false);
            AppHelper.PrjManager.SetPrjModified();
            bool exited = true;
            // Exit returns whether the program closed. The Warning box asking to save gets Cancel,
            // so exited must come back false with the form still visible.
            List<string> dialogs = Driver.Run(() => exited = AppHelper.Controller.Exit(), new Dictionary<string, Action<Form>>
            {
                { "MessageBoxForm", Driver.Press("Cancel") },
            });
            Assert.False(exited);
            Assert.Equal(new[] { "MessageBoxForm:Warning" }, dialogs);
            Assert.True(App.Form.Visible);

            // A save that fails, here into a folder removed meanwhile, is reported and keeps it open too.
            Directory.Delete(Path.GetDirectoryName(project), true);
            dialogs = Driver.Run(() => exited = AppHelper.Controller.Exit(), new Dictionary<string, Action<Form>>
            {
                { "MessageBoxForm", f => Driver.Press(f.Text == "Warning" ? "Yes" : "OK")(f) },
            });
            Assert.False(exited);
            Assert.Equal(new[] { "MessageBoxForm:Warning", "MessageBoxForm:Error" }, dialogs);
            Assert.True(App.Form.Visible);
            // Clears the flag that the failed save left set.
            AppHelper.PrjManager.ResetPrjModified();
        }
    }
}

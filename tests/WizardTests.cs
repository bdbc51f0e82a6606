/*
 * xUnit tests that drive the WinForms wizard end to end through the App and Driver helpers. They
 * create projects, press footer buttons and type into configuration text boxes. Then they check
 * the current wizard step, the selected tab's title, the modified flag, the conf.xml inside the
 * saved project and each module's validity. That validity is read from the controller's private
 * validity manager, and the last test uses its own standalone instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using calravia.TiIntMM;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using Xunit;
using Step = calravia.TiIntMM.Managers.WizardManager.WizardStep;

namespace Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Read fresh on every access, so each assertion sees the step left by the latest Press.
        /// </summary>
        private static Step Current { get { return AppHelper.WizardManager.GetCurrentStep(); } }

        /// <summary>
        /// Find searches all descendants; indexing the first match throws if the tab control is not
        /// on the form.
        /// </summary>
        private static string TabTitle { get { return ((TabControl)App.Form.Controls.Find("tabControlMain", true)[0]).SelectedTab.Text; } }

        /// <summary>Presses a footer button, answering any message box with OK; returns the boxes seen.</summary>
        public static List<string> Press(string button)
        {
            // The dictionary maps the message box form to an OK press; DoEvents lets queued UI
            // work run before the call returns.
            return Driver.Run(() => { App.Press(button); Application.DoEvents(); }, new Dictionary<string, Action<Form>> { { "MessageBoxForm", Driver.Press("OK") } }, true);
        }

        private static TextBox Value(string container, int index)
        {
            Control panel = App.Form.Controls.Find(container, true)[0];
            // The btgui1 panel names its boxes value_N, every other container param_N; so
            // Value("panelGenParsPlaceholder", 1) looks for param_1. First throws if nothing
            // matches, Cast if the match is not a TextBox.
            return panel.Controls.Find((container == "btgui1" ? "value_" : "param_") + index, true).Cast<TextBox>().First();
        }

        [Fact]
        public void NextAndPreviousWalkTheStepsOfEachModeAndMenuGoesHome()
        {
            // With false the wizard opens on contexts; the true project below opens on gestures
            // instead.
            ProjectTests.NewProject("passi", false);
            Assert.Equal(Step.IRCtxManagement, Current);
            Assert.Equal("Contexts", TabTitle);
            Press("uiButtonNextStep");
            Assert.Equal(Step.BTGUI, Current);
            Assert.Equal("Configuration pages", TabTitle);
            Press("uiButtonNextStep");
            Assert.Equal(Step.DeviceConfiguration, Current);
            Press("uiButtonPreviousStep");
            Assert.Equal(Step.BTGUI, Current);
            Press("btnMenu");
            Assert.Equal(Step.StartMenu, Current);
            Assert.Equal("Start menu", TabTitle);

            ProjectTests.NewProject("passiIR", true);
            Assert.Equal(Step.IRGestManagement, Current);
            // Next from the gesture step shows an error box and leaves the step unchanged.
            List<string> boxes = Press("uiButtonNextStep");
            Assert.Equal(new[] { "MessageBoxForm:Error" }, boxes);
            Assert.Equal(Step.IRGestManagement, Current);
        }

        [Fact]
        public void AnEditedConfigurationValueIsSavedAndAnEmptyOneMakesTheProjectInvalid()
        {
            string project = ProjectTests.NewProject("pagine", false);
            Press("uiButtonNextStep");
            Assert.Equal(Step.BTGUI, Current);
            Value("btgui1", 0).Text = "Casa mia";
            // Pumping messages lets the text change reach the project before the modified flag is
            // read.
            Application.DoEvents();
            Assert.True(AppHelper.PrjManager.IsModified());
            Press("uiButtonSave");
            Assert.False(AppHelper.PrjManager.IsModified());
            string folder = App.NewFolder();
            // Unzipping the saved file with the default password into a fresh folder exposes
            // conf.xml, where the home text is stored.
            CalraVia.Core.Utils.BTUtil.UnzipAll(project, AppAttributes.defaultPwd, folder);
            XmlDocument conf = new XmlDocument();
            conf.Load(Path.Combine(folder, "conf.xml"));
            Assert.Equal("Casa mia", conf.SelectSingleNode("/configuratore/gui/home").InnerText);

            Value("btgui1", 0).Text = "";
            Application.DoEvents();
            Application.DoEvents();
            // Validity is only read after both pumps, once the emptied value has been handled.
            ModuleStatus status = ValidityOf(ProjectModules.btgui);
            Assert.False(status.Validity);
            Assert.Contains("empty value", status.Errors.Single());
        }

        [Fact]
        public void AnInvalidDeviceParameterIsListedAndDownloadFollowsValidityOnTheLastStep()
        {
            // Every step is visited, so no module keeps a validity from an earlier project.
            TransferTests.ValidProjectOnTheLastStep("dispositivo");
            Control download = App.Form.Controls.Find("btnDownload", true)[0];
            Assert.True(download.Enabled);
            Value("panelGenParsPlaceholder", 1).Text = "abc";
            Application.DoEvents();
            Assert.Equal(new[] { "Time zone" }, ValidityOf(ProjectModules.deviceParams).Errors);
            // The button follows the validity found when the step opens; a download of the now
            // invalid project is refused with an error.
            Assert.Equal(new[] { "MessageBoxForm:Error" }, Press("btnDownload"));
            // Leaving and re-entering the step re-evaluates validity, so the button turns off
            // while the typed value stays.
            Press("uiButtonPreviousStep");
            Press("uiButtonNextStep");
            Assert.Equal(Step.DeviceConfiguration, Current);
            Assert.Equal("abc", Value("panelGenParsPlaceholder", 1).Text);
            Assert.False(App.Form.Controls.Find("btnDownload", true)[0].Enabled);
        }

        private static ModuleStatus ValidityOf(ProjectModules module)
        {
            // The private field is read by reflection; if it is renamed, GetField returns null and
            // GetValue throws.
            ProjectValidityManager manager = (ProjectValidityManager)typeof(AppController).GetField("_prjValidityManager",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppHelper.Controller);
            return manager.ModulesValidity[module];
        }

        [Fact]
        public void TheProjectIsValidOnlyWhenEveryModuleIs()
        {
            // A standalone manager, not tied to the running form.
            ProjectValidityManager manager = new ProjectValidityManager();
            manager.AddComponent(ProjectModules.btgui);
            manager.AddComponent(ProjectModules.deviceParams);
            // One invalid module is enough to make the whole project invalid.
            manager.SetComponentValidity(ProjectModules.btgui, false, new List<string> { "x" }, null, true);
            Assert.False(manager.GetProjectValidity());
            // Marking it valid again with null errors leaves an empty error list.
            manager.SetComponentValidity(ProjectModules.btgui, true, null, null, true);
            Assert.True(manager.GetProjectValidity());
            Assert.Empty(manager.ModulesValidity[ProjectModules.btgui].Errors);
        }
    }
}

/*
 * Drives the main form's info menu through xUnit tests. Each test starts the application, opens
 * the menu and invokes the form's private command-click handler by reflection with a command key.
 * Driver.Run receives a map from dialog name to the action that answers that dialog, and returns
 * the list of dialog names that opened, which the tests assert. The tests cover the splash for the
 * info command, the language chooser's cancel and OK paths, and the default-folder dialog. The
 * chosen language and the default folder are application-wide, so the tests that change them put
 * them back before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using calravia.TiIntMM;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace Tests
{
    public class InfoMenuTests
    {
        /// <summary>Chooses a command of the info menu, answering the dialogs it opens.</summary>
        internal static List<string> Command(string key, Dictionary<string, Action<Form>> answers)
        {
            App.Start();
            App.Press("btnMenu");
            // Reflection reaches the click handler directly, so a command runs without clicking
            // through the menu items. The sender is passed as null, and only the key inside the
            // CommandEventArgs selects the action, for example "info" or "language".
            MethodInfo handler = typeof(MainForm).GetMethod("uiCommandManager_CommandClick", BindingFlags.NonPublic | BindingFlags.Instance);
            return Driver.Run(() => handler.Invoke(App.Form, new object[] { null, new CommandEventArgs(new UICommand(key)) }), answers);
        }

        /// <summary>
        /// Builds the answer for the language chooser. It selects the given language in
        /// listLanguages and then clicks the named button, so one helper gives both the cancel path
        /// and the confirm path.
        /// </summary>
        private static Action<Form> Choose(string language, string button)
        {
            return f => { Driver.Find<ListBox>(f, "listLanguages").SelectedItem = language; Driver.Click(f, button); };
        }

        [Fact]
        public void InfoShowsNameVersionAndBuildAndClosesOnAClick()
        {
            string shown = null;
            List<string> dialogs = Command("info", new Dictionary<string, Action<Form>>
            {
                { "Splash", f =>
                    {
                        // Joins the three labels with spaces, so the expected "TiIntMM 2.0 7"
                        // reads as name, version value and build value in that order.
                        shown = Driver.Find<Label>(f, "label10").Text + " " + Driver.Find<Label>(f, "labelVerValue").Text + " " + Driver.Find<Label>(f, "labelBuildValue").Text;
                        // Closes the splash by invoking its private Splash_Click handler, with the
                        // form itself as sender.
                        typeof(Splash).GetMethod("Splash_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { f, EventArgs.Empty });
                    } },
            });
            // The info command must open exactly one dialog, the splash.
            Assert.Equal(new[] { "Splash" }, dialogs);
            Assert.Equal("TiIntMM 2.0 7", shown);
        }

        [Fact]
        public void LanguageSwitchesCaptionsAndIsKeptInTheIniWhileCancelChangesNothing()
        {
            // Cancel is tried first. The caption staying English shows that a cancelled choice
            // changes nothing.
            Command("language", new Dictionary<string, Action<Form>> { { "LanguageChooser", Choose("it", "buttonCancel") } });
            Assert.Equal("New project", App.Form.Controls.Find("labelNewPrj", true)[0].Text);

            Command("language", new Dictionary<string, Action<Form>> { { "LanguageChooser", Choose("it", "buttonOk") } });
            // Once Italian is confirmed, the finally block switches back to English even if an
            // assertion fails. Otherwise the language kept in the ini file would carry into later
            // tests.
            try
            {
                Assert.Equal("Nuovo progetto", App.Form.Controls.Find("labelNewPrj", true)[0].Text);
                Assert.Equal("Menu iniziale", App.Form.Controls.Find("tabPageStartMenu", true)[0].Text);
                // Both the value saved in the ini under Localization/Language and the in-memory
                // GenericUtility.Lang must change.
                Assert.Equal("it", GenericUtility.GetIniValue("Localization", "Language"));
                Assert.Equal("it", GenericUtility.Lang);
            }
            finally
            {
                Command("language", new Dictionary<string, Action<Form>> { { "LanguageChooser", Choose("en", "buttonOk") } });
            }
            // Confirms that the restore in the finally block brought the English captions back.
            Assert.Equal("New project", App.Form.Controls.Find("labelNewPrj", true)[0].Text);
        }

        [Fact]
        public void DefaultFolderKeepsAnExistingFolderAndRefusesNone()
        {
            App.Start();
            // An existing folder that the dialog is expected to accept.
            string folder = App.NewFolder();
            // The form opens on the project home, or on an empty path when that folder is missing.
            string home = AppFolderManager.GetFolder(FolderType.projectHome);
            // The project home is moved aside so the form opens on an empty path. The finally
            // block moves it back whatever happens.
            Directory.Move(home, home + ".moved");
            List<string> dialogs;
            try
            {
                dialogs = Command("defaultFolder", new Dictionary<string, Action<Form>>
                {
                    { "DefaultFolder", f =>
                        {
                            // A path under folder that does not exist is entered first, and
                            // uiButtonEnd must refuse it with an error box answered by OK. The
                            // existing folder is then entered and accepted in the same dialog.
                            Driver.Find<TextBox>(f, "editBoxFilePath").Text = Path.Combine(folder, "missing");
                            Driver.Click(f, "uiButtonEnd");
                            Driver.Find<TextBox>(f, "editBoxFilePath").Text = folder;
                            Driver.Click(f, "uiButtonEnd");
                        } },
                    { "MessageBoxForm", Driver.Press("OK") },
                });
            }
            finally { Directory.Move(home + ".moved", home); }
            // Only the missing path may raise an error, so exactly one error box follows the
            // dialog.
            Assert.Equal(new[] { "DefaultFolder", "MessageBoxForm:Error" }, dialogs);
            Assert.Equal(folder, AppHelper.DefaultFolder);
            // Clears the shared default folder so later tests do not start from this one.
            AppHelper.DefaultFolder = string.Empty;
        }
    }
}

/*
 * Runs the main window of a step-by-step project editor. At construction it translates every
 * caption, creates one manager per tab area plus the application controller, and stores every tab
 * page in a lookup table. The controller drives navigation. Its StepChanged event makes the form
 * show only the current step's tab page and set each footer button's enabled state for that step.
 * Footer buttons, start-menu buttons and info-menu commands each call one controller method, and
 * any exception goes to the controller's ManageException. A shared _buttonsLocked flag, set
 * through ToggleUIState, makes all of those handlers return without acting.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;

using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.StatusBar;
using DevComponents.DotNetBar;

namespace calravia.TiIntMM
{
	public partial class MainForm : Office2007Form
	{
		// Blocco dei bottoni
        bool lockedCur = false;
        bool lockedPrev = false;
        /// <summary>
        /// Only ToggleUIState changes this flag. While it is true, every click handler and the
        /// command-menu handler return at once, so no controller action can start from this form.
        /// </summary>
        private bool _buttonsLocked = false;

        /// <summary>
        /// Maps the keys "tabPage_0", "tabPage_1" and so on to the designer's tab pages in their
        /// original order. This keeps every page reachable after InitControls removes all but one
        /// of them from the tab control.
        /// </summary>
        private Hashtable htTabControl = new Hashtable();

        /// <summary>
        /// The order of these calls matters. The tags are set before the form is passed to
        /// ApplyTheme. InitCaptions labels all eight tab pages while they are still in the control.
        /// InitManagers creates AppHelper.Controller before MainForm_Load navigates with it.
        /// </summary>
        public MainForm()
		{
			InitializeComponent();
            InitializeTags();
			InitCaptions();
			InitManagers();
            InitMainTabControl();

            GenericUtility.ThemeParser.ApplyTheme(this);
		}

        private void InitializeTags()
        {
            this.Tag = "standardForm/mainOffice2007Form";
            splitter1.Tag = "standardForm/splitter";
            uiStatusBar.Tag = "standardForm/uiStatusBar";
            tableLayoutPanelFooter.Tag = "standardForm/tableLayoutPanel";
            centralImage.Tag = "misc/centralLogo";
            pictureBox1.Tag = "misc/mainLogo";
        }

        /// <summary>
        /// Funzione ausiliaria per l'inizializzazione del set di tabpage del tabcontrol principale
        /// </summary>
        private void InitMainTabControl()
        {
            // Clearing first lets this method run again without Hashtable.Add throwing on a key it
            // already holds.
            htTabControl.Clear();
            int i = 0;
            // The loop variable is unused, and i only counts pages, so the eight designer pages
            // get the keys tabPage_0 to tabPage_7. This must run while every page is still in the
            // control: after InitControls only one page remains, and the table would then hold
            // only that page.
            foreach (TabPage tab in tabControlMain.TabPages)
            {
                htTabControl.Add(string.Format("tabPage_{0}", i), tabControlMain.TabPages[i]);
                i++;
            }
        }

        /// <summary>
        /// Funzione ausiliaria per aggiornare il testo dei vari tabpage del tabcontrol principale
        /// </summary>
        private void UpdateTabControlText()
        {
            int i = 0;
            // Values is enumerated only to repeat once per stored page. Each page is fetched by a
            // key built from i, because Hashtable does not enumerate in insertion order. The title
            // key uses the same index, so tabPage_3 gets tabWizard.title.step_3.
            foreach (TabPage tab in htTabControl.Values)
            {
                TabPage page = htTabControl[string.Format("tabPage_{0}", i)] as TabPage;
                page.Text = GenericUtility.RM.GetString(string.Format("tabWizard.title.step_{0}", i.ToString()));
                i++;
            }
        }

        private void tabControlMain_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            Font drawFont = null;
            Brush backBrush = null, fontBrush = null;
            Color backColor;

            // The selected tab gets a regular-style copy of the event font and a fill of RGB 195,
            // 218, 249, the colour that MainForm_Load also gives the form. The other tabs use the
            // colours the event supplies.
            if (e.Index == tabControlMain.SelectedIndex)
            {
                drawFont = new Font(e.Font, FontStyle.Regular);
                backColor = Color.FromArgb(0xC3, 0xDA, 0xF9);
                backBrush = new SolidBrush(backColor);
                // Brushes.Black is a shared system brush, so it is not disposed below. The new
                // Font and the new SolidBrush are disposed.
                fontBrush = Brushes.Black;
            }
            else
            {
                // e.Font belongs to the event, so only the two brushes created in this branch are
                // disposed later.
                drawFont = e.Font;
                backBrush = new SolidBrush(e.BackColor);
                fontBrush = new SolidBrush(e.ForeColor);
            }

            string tabText = tabControlMain.TabPages[e.Index].Text;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            e.Graphics.FillRectangle(backBrush, e.Bounds);
            Rectangle r = e.Bounds;
            // The text rectangle moves down 3 pixels and loses 3 pixels of height. For example,
            // bounds at Y 2 with height 20 become Y 5 with height 17, so the centred text sits
            // lower in the tab.
            r = new Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);
            e.Graphics.DrawString(tabText, drawFont, fontBrush, r, sf);

            sf.Dispose();

            // Disposal mirrors the branch taken above and releases only objects this handler
            // created.
            if (e.Index == tabControlMain.SelectedIndex)
            {
                drawFont.Dispose();
                backBrush.Dispose();
            }
            else
            {
                backBrush.Dispose();
                fontBrush.Dispose();
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
		{
			AppHelper.Controller.Navigate(WizardManager.NavigationTarget.Home, false);
            this.BackColor = Color.FromArgb(0xC3, 0xDA, 0xF9);
            // The extra download button is shown only when GenericUtility.DebugMode is true.
            btnDownloadExtra.Visible = GenericUtility.DebugMode;
		}

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void InitCaptions()
        {
            // The window title joins the friendly name and the version with " - ".
            this.Text = String.Format("{0} - {1}", AppAttributes.SoftwareFriendlyName, AppAttributes.GetApplicationVersion());

            int i = 0;
            // While all pages are present, page i gets the resource text tabWizard.title.step_i.
            // When ChangeLang calls this after InitControls has left a single page, the loop
            // reaches only index 0, so that page briefly gets the step_0 title until
            // UpdateTabControlText rewrites it.
            foreach (TabPage tab in tabControlMain.TabPages)
            {
                tab.Text = GenericUtility.RM.GetString(String.Format("tabWizard.title.step_{0}", i.ToString()));
                i++;
            }

            labelNewPrj.Text = GenericUtility.RM.GetString("lblNewProject");
            labelUplCfg.Text = GenericUtility.RM.GetString("lblUplProject");
            labelopenPrj.Text = GenericUtility.RM.GetString("lblOpenProject");
            labelUpdFw.Text = GenericUtility.RM.GetString("lblUpdFw");

            uiButtonExit.Text = GenericUtility.RM.GetString("lblExit");
            btnDownload.Text = GenericUtility.RM.GetString("lblDownload");
            uiButtonSave.Text = GenericUtility.RM.GetString("lblSave");
            uiButtonSaveAs.Text = GenericUtility.RM.GetString("lblSaveAs");
            uiButtonPreviousStep.Text = GenericUtility.RM.GetString("lblPreviousStep");
            uiButtonNextStep.Text = GenericUtility.RM.GetString("lblNextStep");
            btnMenu.Text = GenericUtility.RM.GetString("lblMenu");

            openFileDialog.Title = GenericUtility.RM.GetString("openProject");
            // The second argument is built from the project file extension. For an extension abc
            // it is "(*.abc)|*.abc".
            openFileDialog.Filter = GenericUtility.RM.GetString("projectFiles", String.Format("(*.{0})|*.{0}", ProjectFileManager.ProjectFileFileExtension));
            saveFileDialog.Title = GenericUtility.RM.GetString("saveProject");
            saveFileDialog.Filter = GenericUtility.RM.GetString("projectFiles", String.Format("(*.{0})|*.{0}", ProjectFileManager.ProjectFileFileExtension));

            // Indices 0 to 3 follow the designer's AddRange order on uiContextMenuInfo: info1,
            // language1, defaultFolder1, deviceInfo1. Reordering that menu would put these texts
            // on the wrong commands.
            uiContextMenuInfo.Commands[0].Text = GenericUtility.RM.GetString("info.ctxMenu.swInfo");
            uiContextMenuInfo.Commands[1].Text = GenericUtility.RM.GetString("info.ctxMenu.language");
            uiContextMenuInfo.Commands[2].Text = GenericUtility.RM.GetString("info.ctxMenu.defaultFolder");
            uiContextMenuInfo.Commands[3].Text = GenericUtility.RM.GetString("info.ctxMenu.deviceInfo");
        }

        private void InitManagers()
		{
            // Each manager receives the control it works on. Most get their tab's placeholder
            // panel, BTGUIManager gets the tab page itself, and ProjectFileManager gets the save
            // dialog and this form. The status bar manager gets the bar and imageListGeneric.
            AppHelper.StatusBarManager = new StatusbarManager(uiStatusBar, imageListGeneric);
			AppHelper.BTGUIManager = new BTGUIManager(tabPageBTGUI);
			AppHelper.PrjManager = new ProjectFileManager(saveFileDialog, this);
            AppHelper.IRGestManager = new IRGestManager(panelIRGestComponentPlaceHolder);
            AppHelper.IRExitsManager = new IRExitsManager(panelIRExitsComponentPlaceHolder);
            AppHelper.IRSequenceManager = new IRSequenceManager(panelIRSequenceComponentPlaceHolder);
            AppHelper.WizardManager = new WizardManager();
			AppHelper.GenParsManager = new GenParsManager(panelGenParsPlaceholder);
            AppHelper.IRCtxManager = new IRCtxManager(panelIRCtxPlaceholder);
            AppHelper.IRScenariosManager = new IRScenariosManager(panelIRScenariosPlaceHolder);
            
            // The controller takes every manager and both file dialogs, so it can only be created
            // after all of them exist.
            AppHelper.Controller = AppController.CreateInstance(this, AppHelper.StatusBarManager,
                AppHelper.BTGUIManager, AppHelper.PrjManager, AppHelper.WizardManager,
                AppHelper.IRGestManager, AppHelper.IRExitsManager, AppHelper.IRSequenceManager,
                AppHelper.GenParsManager, AppHelper.IRCtxManager, AppHelper.IRScenariosManager,
                this.openFileDialog, this.saveFileDialog);

            // Subscribing needs AppHelper.Controller, which is assigned just above.
            AssignEventHandlers();
		}

        private void AssignEventHandlers()
        {
            AppHelper.Controller.StepChanged += new StepChangedEventHandler(Controller_StepChanged);
        }

        internal void ToggleNavigationForwardButton(bool enabled)
        {
            // Lets other code change the Next state after InitControls has set it for the step.
            uiButtonNextStep.Enabled = enabled;
        }

		// Funzione per la gestione dei bottoni
		#region "Funzioni private aggiunte il 19/10/2006"
        internal void ToggleSaveButtonState(bool enabled)
        {
			// InitControls disables Save at every step, so this method is this form's only way to
			// enable it again.
			uiButtonSave.Enabled =enabled;
		}
		#endregion

        private void Controller_StepChanged(WizardManager.WizardStep currentStep, WizardManager.NavigationTarget dir)
        {
            InitControls(currentStep, dir);
        }
		
		private void InitControls(WizardManager.WizardStep currentStep, WizardManager.NavigationTarget dir)
        {
            uiButtonInfo.Enabled = true;
            uiButtonExit.Enabled = true;

            // The step's integer value is both the selected index and the key index into
            // htTabControl. Each step's value must therefore equal its page's position in the
            // designer order; for example, a step with value 5 shows tabPageBTGUI.
            tabControlMain.SelectedIndex = (int)currentStep;

            // After this the tab control holds one page, so the user moves between pages only
            // through navigation.
            tabControlMain.TabPages.Clear();
            tabControlMain.TabPages.Add(htTabControl[string.Format("tabPage_{0}", (int)currentStep)] as TabPage);

            switch (currentStep)
            {
                case WizardManager.WizardStep.StartMenu:
					
                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = false;

                    uiButtonPreviousStep.Enabled = false;
                    // On the start menu, Next is enabled only when the controller reports a loaded
                    // project.
                    uiButtonNextStep.Enabled = AppHelper.Controller.IsPrjLoaded();
                    
                    btnMenu.Enabled = false;

                    break;

                case WizardManager.WizardStep.IRGestManagement:
					
					btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = false;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;
                    
                    btnMenu.Enabled = true;

                    break;

                case WizardManager.WizardStep.IRExitsManagement:

                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    // Unlike the two steps above, Save As is enabled here and on every later step.
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;

                    btnMenu.Enabled = true;

                    break;
                
                case WizardManager.WizardStep.IRSequenceManagement:

                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;

                    btnMenu.Enabled = true;
					
                    break;

                case WizardManager.WizardStep.IRScenarios:

                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;

                    btnMenu.Enabled = true;

                    break;

                case WizardManager.WizardStep.BTGUI:
					
                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;

                    btnMenu.Enabled = true;
                	
					break;
                    
                case WizardManager.WizardStep.IRCtxManagement:

                    btnDownload.Enabled = false;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = true;

                    btnMenu.Enabled = true;

                    break;
                    
                case WizardManager.WizardStep.DeviceConfiguration:

                    // The last page is the only step with Download enabled and Next disabled.
                    // SetDownloadAllowed can still turn Download off afterwards.
                    btnDownload.Enabled = true;
                    uiButtonSave.Enabled = false;
                    uiButtonSaveAs.Enabled = true;

                    uiButtonPreviousStep.Enabled = true;
                    uiButtonNextStep.Enabled = false;

                    btnMenu.Enabled = true;
				
                    break;
            
            }

            // Refresh repaints the form and its children at once, so the new page and button
            // states are shown right away.
            this.Refresh();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
            
            OpenProjectAction();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }

            DownloadAction();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
			
			UploadAction();
        }

        private void btnUpdFwBootloader_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }

            UpdateFirmwareAction();
        }

        private void uiButtonSave_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
			
			SaveProjectAction(false);
        }

        private void uiButtonSaveAs_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
			
			SaveProjectAction(true);
        }

        private void uiButtonExit_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }

            ExitAction();
        }

        private void btnDownloadExtra_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }


            DownloadExtraAction();
        }

        private void uiButtonPreviousStep_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }


            try
            {
                // Exceptions thrown during navigation go to the controller's ManageException
                // instead of escaping the click handler.
                AppHelper.Controller.Navigate(WizardManager.NavigationTarget.Back);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        private void uiButtonNextStep_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }

            try
            {
                AppHelper.Controller.Navigate(WizardManager.NavigationTarget.Forward);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
           

            try
            {
                AppHelper.Controller.Navigate(WizardManager.NavigationTarget.Home);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }
            
            NewProjectAction();
		}
		        
        private void ChangeLang()
        {
            // This order matters. InitCaptions rewrites the fixed labels but only the tab page at
            // index 0; UpdateTabControlText then titles every stored page by its own index, and
            // the status bar is redrawn last.
            InitCaptions();
            UpdateTabControlText();
            AppHelper.StatusBarManager.RefreshStatusBar();
        }


        #region "Funzioni private riguardante la barra dei comandi"



        // Funzione per la gestione dei comandi
        private void SaveProjectAction(bool saveAs)
        {
            try
            {
                // saveAs is true when called from Save As and false when called from Save.
                AppHelper.Controller.SaveProject(saveAs);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
        private void NewProjectAction()
        {
            try
            {
                AppHelper.Controller.NewProject();
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
        private void OpenProjectAction()
        {
            try
            {
                AppHelper.Controller.OpenProject();
            }
            catch(	Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
        private void UploadAction()
        {
            try
            {
                AppHelper.Controller.UploadAction(this, true);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
		private void UpdateFirmwareAction()
        {
            try
            {
                AppHelper.Controller.UpdateFirmwareAction(this, true);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
        private void DownloadAction()
        {
            try
            {
                // The Download button runs the controller's combined extra-and-configuration
                // download. The debug-only extra button uses DownloadExtraAction instead.
                AppHelper.Controller.DownloadExtraAndConfAction(this, true);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        // Funzione per la gestione dei comandi
		private bool ExitAction()
        {
            try
            {
                // Returns the controller's answer, which MainForm_FormClosing uses to decide
                // whether to cancel the close.
                return AppHelper.Controller.Exit();
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
                // If exiting throws, the method reports false, so a close requested by the user is
                // cancelled and the window stays open.
                return false;
            }
        }

        // Funzione per la gestione dei comandi
		private void DownloadExtraAction()
        {
            try
            {
                AppHelper.Controller.DownloadExtraAction(this, true);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }
		
        // Funzione per la gestione dei comandi
        private void RequestDeviceInfoAction()
        {
            try
            {
                AppHelper.Controller.RequestDeviceInfoAction(this);
            }
            catch (Exception ex)
            {
                AppHelper.Controller.ManageException(ex);
            }
        }

        #endregion

        private void uiCommandManager_CommandClick(object sender, CommandEventArgs e)
        {
            // Blocco dei bottoni
            if (_buttonsLocked) { return; }

            // The case labels match the UICommand keys set in the designer. A menu entry and its
            // manager command share a key, so one case serves both. Any other key is ignored.
            switch (e.Command.Key)
            {
                case "info":
                    Splash frmSplash = new Splash(false);
                    // NoTimer is set before ShowDialog. The splash is modal to this form and is
                    // disposed once it closes.
                    frmSplash.NoTimer = true;
                    frmSplash.ShowDialog(this);
                    frmSplash.Dispose();
                    break;

                case "language":
                    // ChangeLang then reapplies every caption in the language just chosen.
                    GenericUtility.ChangeLanguage(this);
                    ChangeLang();
                    break;

                case "defaultFolder":
                    // The dialog opens on the projectHome folder. Only an OK result copies its
                    // FilePath into AppHelper.DefaultFolder; Cancel or any other result leaves the
                    // setting unchanged.
                    DefaultFolder dlgDefautlFolder = new DefaultFolder(AppFolderManager.GetFolder(FolderType.projectHome));

                    dlgDefautlFolder.ShowDialog(this);

                    switch (dlgDefautlFolder.DialogResult)
                    {
                        case DialogResult.OK:
                            AppHelper.DefaultFolder = dlgDefautlFolder.FilePath;
                            break;
                        case DialogResult.Cancel:
                            break;
                    }
                    dlgDefautlFolder.Dispose();
                    break;

                case "deviceInfo":
                    RequestDeviceInfoAction();
                    break;

                default:
                    break;
            }
        }

        private void uiStatusBar_PanelClick(object sender, StatusBarEventArgs e)
        {

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user goes through ExitAction. A close for any other
            // CloseReason goes ahead without asking the controller.
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = !ExitAction();
        }

        internal void SetDownloadAllowed(bool projectGlobalValidity)
        {
            // The new state is combined with the current one using AND, so this can only disable
            // Download. On the last step, Enabled true with validity false gives false. On other
            // steps Download stays false whatever the validity.
            btnDownload.Enabled = btnDownload.Enabled && projectGlobalValidity;
        }

        internal void LockUI()
        {

        }

        internal void UnlockUI()
        {

        }

        internal void ToggleUIState(bool locked)
        {
            // The flag is read by every click handler and by the command handler.
            _buttonsLocked = locked;
        }

        // Impedisce la selezione della lingua
        internal void UpdateUI(WizardManager.WizardStep currentStep)
        {
            // The language command is enabled only on the start menu. The context-menu entry
            // language1 uses the same key, "language".
            this.uiCommandManager.Commands["language"].Enabled 
                = (currentStep == WizardManager.WizardStep.StartMenu) ? Janus.Windows.UI.InheritableBoolean.True : Janus.Windows.UI.InheritableBoolean.False;
        }

        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

	}
}

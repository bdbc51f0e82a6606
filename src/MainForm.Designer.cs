namespace calravia.TiIntMM
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel1 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel2 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            Janus.Windows.UI.StatusBar.UIStatusBarPanel uiStatusBarPanel3 = new Janus.Windows.UI.StatusBar.UIStatusBarPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tableLayoutPanelFooter = new System.Windows.Forms.TableLayoutPanel();
            this.uiButtonSaveAs = new Janus.Windows.EditControls.UIButton();
            this.btnDownloadExtra = new Janus.Windows.EditControls.UIButton();
            this.uiButtonInfo = new Janus.Windows.EditControls.UIButton();
            this.uiContextMenuInfo = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.info = new Janus.Windows.UI.CommandBars.UICommand("info");
            this.language = new Janus.Windows.UI.CommandBars.UICommand("language");
            this.defaultFolder = new Janus.Windows.UI.CommandBars.UICommand("defaultFolder");
            this.deviceInfo = new Janus.Windows.UI.CommandBars.UICommand("deviceInfo");
            this.uiContextMenuNewPrj = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.info1 = new Janus.Windows.UI.CommandBars.UICommand("info");
            this.language1 = new Janus.Windows.UI.CommandBars.UICommand("language");
            this.defaultFolder1 = new Janus.Windows.UI.CommandBars.UICommand("defaultFolder");
            this.deviceInfo1 = new Janus.Windows.UI.CommandBars.UICommand("deviceInfo");
            this.btnMenu = new Janus.Windows.EditControls.UIButton();
            this.uiButtonPreviousStep = new Janus.Windows.EditControls.UIButton();
            this.btnDownload = new Janus.Windows.EditControls.UIButton();
            this.uiButtonSave = new Janus.Windows.EditControls.UIButton();
            this.uiButtonNextStep = new Janus.Windows.EditControls.UIButton();
            this.uiButtonExit = new Janus.Windows.EditControls.UIButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageStartMenu = new System.Windows.Forms.TabPage();
            this.tableLPCScreen = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpen = new Janus.Windows.EditControls.UIButton();
            this.labelNewPrj = new System.Windows.Forms.Label();
            this.btnUpload = new Janus.Windows.EditControls.UIButton();
            this.labelUpdFw = new System.Windows.Forms.Label();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.labelopenPrj = new System.Windows.Forms.Label();
            this.btnUpdFwBootloader = new Janus.Windows.EditControls.UIButton();
            this.labelUplCfg = new System.Windows.Forms.Label();
            this.centralImage = new System.Windows.Forms.PictureBox();
            this.tabPageIrGestManagement = new System.Windows.Forms.TabPage();
            this.panelIRGestComponentPlaceHolder = new System.Windows.Forms.Panel();
            this.tabPageIrExitsManagement = new System.Windows.Forms.TabPage();
            this.panelIRExitsComponentPlaceHolder = new System.Windows.Forms.Panel();
            this.tabPageIrSequenceManagement = new System.Windows.Forms.TabPage();
            this.panelIRSequenceComponentPlaceHolder = new System.Windows.Forms.Panel();
            this.tabPageIrScenarios = new System.Windows.Forms.TabPage();
            this.panelIRScenariosPlaceHolder = new System.Windows.Forms.Panel();
            this.tabPageBTGUI = new System.Windows.Forms.TabPage();
            this.tabPageCtxConfig = new System.Windows.Forms.TabPage();
            this.panelIRCtxPlaceholder = new System.Windows.Forms.Panel();
            this.tabPageGeneralParameters = new System.Windows.Forms.TabPage();
            this.panelGenParsPlaceholder = new System.Windows.Forms.Panel();
            this.btnHelpLing = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.btnBack = new Janus.Windows.EditControls.UIButton();
            this.btnFoward = new Janus.Windows.EditControls.UIButton();
            this.btnUpdImg = new System.Windows.Forms.Button();
            this.btnUpdEeprom = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.uiStatusBar = new Janus.Windows.UI.StatusBar.UIStatusBar();
            this.imageListGeneric = new System.Windows.Forms.ImageList(this.components);
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuNewPrj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageStartMenu.SuspendLayout();
            this.tableLPCScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.centralImage)).BeginInit();
            this.tabPageIrGestManagement.SuspendLayout();
            this.tabPageIrExitsManagement.SuspendLayout();
            this.tabPageIrSequenceManagement.SuspendLayout();
            this.tabPageIrScenarios.SuspendLayout();
            this.tabPageCtxConfig.SuspendLayout();
            this.tabPageGeneralParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
            tableLayoutPanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel2.BackgroundImage")));
            tableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanelHeader
            // 
            tableLayoutPanelHeader.AutoSize = true;
            tableLayoutPanelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            tableLayoutPanelHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanelHeader.BackgroundImage")));
            tableLayoutPanelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tableLayoutPanelHeader.ColumnCount = 2;
            tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanelHeader.Controls.Add(this.pictureBox1, 1, 0);
            tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanelHeader.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanelHeader.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            tableLayoutPanelHeader.RowCount = 1;
            tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelHeader.Size = new System.Drawing.Size(1016, 48);
            tableLayoutPanelHeader.TabIndex = 4;
            tableLayoutPanelHeader.Tag = "standardForm/panelHeader";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(818, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(195, 42);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.splitter1, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelFooter, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(tableLayoutPanelHeader, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tabControlMain, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.ForeColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1016, 699);
            this.tableLayoutPanelMain.TabIndex = 4;
            this.tableLayoutPanelMain.Tag = "standardForm/tableLayoutPanel";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 646);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1016, 3);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // tableLayoutPanelFooter
            // 
            this.tableLayoutPanelFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tableLayoutPanelFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanelFooter.BackgroundImage")));
            this.tableLayoutPanelFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelFooter.ColumnCount = 10;
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanelFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonSaveAs, 3, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.btnDownloadExtra, 5, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonInfo, 0, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.btnMenu, 8, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonPreviousStep, 7, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.btnDownload, 4, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonSave, 2, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonNextStep, 9, 0);
            this.tableLayoutPanelFooter.Controls.Add(this.uiButtonExit, 1, 0);
            this.tableLayoutPanelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFooter.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanelFooter.Location = new System.Drawing.Point(0, 649);
            this.tableLayoutPanelFooter.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelFooter.Name = "tableLayoutPanelFooter";
            this.tableLayoutPanelFooter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tableLayoutPanelFooter.RowCount = 1;
            this.tableLayoutPanelFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFooter.Size = new System.Drawing.Size(1016, 50);
            this.tableLayoutPanelFooter.TabIndex = 3;
            // 
            // uiButtonSaveAs
            // 
            this.uiButtonSaveAs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonSaveAs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonSaveAs.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonSaveAs.Icon")));
            this.uiButtonSaveAs.Location = new System.Drawing.Point(250, 8);
            this.uiButtonSaveAs.Name = "uiButtonSaveAs";
            this.uiButtonSaveAs.Size = new System.Drawing.Size(94, 34);
            this.uiButtonSaveAs.TabIndex = 10;
            this.uiButtonSaveAs.Text = "$Salva con nome...";
            this.uiButtonSaveAs.Click += new System.EventHandler(this.uiButtonSaveAs_Click);
            // 
            // btnDownloadExtra
            // 
            this.btnDownloadExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDownloadExtra.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownloadExtra.Icon = ((System.Drawing.Icon)(resources.GetObject("btnDownloadExtra.Icon")));
            this.btnDownloadExtra.Location = new System.Drawing.Point(450, 8);
            this.btnDownloadExtra.Name = "btnDownloadExtra";
            this.btnDownloadExtra.Size = new System.Drawing.Size(94, 34);
            this.btnDownloadExtra.TabIndex = 9;
            this.btnDownloadExtra.Text = "Dwn Extra";
            this.btnDownloadExtra.Click += new System.EventHandler(this.btnDownloadExtra_Click);
            // 
            // uiButtonInfo
            // 
            this.uiButtonInfo.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDownButton;
            this.uiCommandManager.SetContextMenu(this.uiButtonInfo, this.uiContextMenuInfo);
            this.uiButtonInfo.DropDownContextMenu = this.uiContextMenuInfo;
            this.uiButtonInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonInfo.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonInfo.Icon")));
            this.uiButtonInfo.Location = new System.Drawing.Point(3, 8);
            this.uiButtonInfo.Name = "uiButtonInfo";
            this.uiButtonInfo.Size = new System.Drawing.Size(41, 34);
            this.uiButtonInfo.TabIndex = 8;
            // 
            // uiContextMenuInfo
            // 
            this.uiContextMenuInfo.CommandManager = this.uiCommandManager;
            this.uiContextMenuInfo.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.info1,
            this.language1,
            this.defaultFolder1,
            this.deviceInfo1});
            this.uiContextMenuInfo.Key = "ContextMenuInfo";
            this.uiContextMenuInfo.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.uiContextMenuInfo.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.info,
            this.language,
            this.defaultFolder,
            this.deviceInfo});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenuNewPrj,
            this.uiContextMenuInfo});
            this.uiCommandManager.Id = new System.Guid("43b260f1-6c47-4821-9de5-7cdb5376b1d5");
            this.uiCommandManager.ImageList = this.imageList;
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.Tag = null;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            this.uiCommandManager.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandManager_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // info
            // 
            this.info.ImageIndex = 0;
            this.info.Key = "info";
            this.info.Name = "info";
            this.info.Text = "$Informazioni";
            // 
            // language
            // 
            this.language.ImageIndex = 1;
            this.language.Key = "language";
            this.language.Name = "language";
            this.language.Text = "$Language";
            // 
            // defaultFolder
            // 
            this.defaultFolder.Key = "defaultFolder";
            this.defaultFolder.Name = "defaultFolder";
            this.defaultFolder.Text = "$Cartella predefinita";
            // 
            // deviceInfo
            // 
            this.deviceInfo.Key = "deviceInfo";
            this.deviceInfo.Name = "deviceInfo";
            this.deviceInfo.Text = "$Request device info";
            // 
            // uiContextMenuNewPrj
            // 
            this.uiContextMenuNewPrj.CommandManager = this.uiCommandManager;
            this.uiContextMenuNewPrj.Key = "ContextMenuNewPrj";
            this.uiContextMenuNewPrj.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.uiContextMenuNewPrj.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "help2.ico");
            this.imageList.Images.SetKeyName(1, "flags.ico");
            this.imageList.Images.SetKeyName(2, "folder_edit.ico");
            this.imageList.Images.SetKeyName(3, "hard_drive_information.ico");
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(1016, 0);
            // 
            // info1
            // 
            this.info1.Key = "info";
            this.info1.Name = "info1";
            // 
            // language1
            // 
            this.language1.Key = "language";
            this.language1.Name = "language1";
            // 
            // defaultFolder1
            // 
            this.defaultFolder1.ImageIndex = 2;
            this.defaultFolder1.Key = "defaultFolder";
            this.defaultFolder1.Name = "defaultFolder1";
            // 
            // deviceInfo1
            // 
            this.deviceInfo1.ImageIndex = 3;
            this.deviceInfo1.Key = "deviceInfo";
            this.deviceInfo1.Name = "deviceInfo1";
            // 
            // btnMenu
            // 
            this.btnMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu.Icon = ((System.Drawing.Icon)(resources.GetObject("btnMenu.Icon")));
            this.btnMenu.Location = new System.Drawing.Point(807, 8);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(100, 34);
            this.btnMenu.TabIndex = 7;
            this.btnMenu.Text = "$Home";
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // uiButtonPreviousStep
            // 
            this.uiButtonPreviousStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonPreviousStep.Enabled = false;
            this.uiButtonPreviousStep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonPreviousStep.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonPreviousStep.Icon")));
            this.uiButtonPreviousStep.Location = new System.Drawing.Point(701, 8);
            this.uiButtonPreviousStep.Name = "uiButtonPreviousStep";
            this.uiButtonPreviousStep.Size = new System.Drawing.Size(100, 34);
            this.uiButtonPreviousStep.TabIndex = 3;
            this.uiButtonPreviousStep.Tag = "standardForm/buttonsBack";
            this.uiButtonPreviousStep.Text = "$Indietro";
            this.uiButtonPreviousStep.Click += new System.EventHandler(this.uiButtonPreviousStep_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDownload.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownload.Icon = ((System.Drawing.Icon)(resources.GetObject("btnDownload.Icon")));
            this.btnDownload.Location = new System.Drawing.Point(350, 8);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(94, 34);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "$Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // uiButtonSave
            // 
            this.uiButtonSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonSave.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonSave.Icon")));
            this.uiButtonSave.Location = new System.Drawing.Point(150, 8);
            this.uiButtonSave.Name = "uiButtonSave";
            this.uiButtonSave.Size = new System.Drawing.Size(94, 34);
            this.uiButtonSave.TabIndex = 2;
            this.uiButtonSave.Text = "$Salva";
            this.uiButtonSave.Click += new System.EventHandler(this.uiButtonSave_Click);
            // 
            // uiButtonNextStep
            // 
            this.uiButtonNextStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonNextStep.Enabled = false;
            this.uiButtonNextStep.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonNextStep.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonNextStep.Icon")));
            this.uiButtonNextStep.Location = new System.Drawing.Point(913, 8);
            this.uiButtonNextStep.Name = "uiButtonNextStep";
            this.uiButtonNextStep.Size = new System.Drawing.Size(100, 34);
            this.uiButtonNextStep.TabIndex = 4;
            this.uiButtonNextStep.Tag = "standardForm/buttonsNext";
            this.uiButtonNextStep.Text = "$Avanti";
            this.uiButtonNextStep.Click += new System.EventHandler(this.uiButtonNextStep_Click);
            // 
            // uiButtonExit
            // 
            this.uiButtonExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiButtonExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonExit.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonExit.Icon")));
            this.uiButtonExit.Location = new System.Drawing.Point(50, 8);
            this.uiButtonExit.Name = "uiButtonExit";
            this.uiButtonExit.Size = new System.Drawing.Size(94, 34);
            this.uiButtonExit.TabIndex = 1;
            this.uiButtonExit.Text = "$Esci";
            this.uiButtonExit.Click += new System.EventHandler(this.uiButtonExit_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlMain.Controls.Add(this.tabPageStartMenu);
            this.tabControlMain.Controls.Add(this.tabPageIrGestManagement);
            this.tabControlMain.Controls.Add(this.tabPageIrExitsManagement);
            this.tabControlMain.Controls.Add(this.tabPageIrSequenceManagement);
            this.tabControlMain.Controls.Add(this.tabPageIrScenarios);
            this.tabControlMain.Controls.Add(this.tabPageBTGUI);
            this.tabControlMain.Controls.Add(this.tabPageCtxConfig);
            this.tabControlMain.Controls.Add(this.tabPageGeneralParameters);
            this.tabControlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControlMain.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabControlMain.HotTrack = true;
            this.tabControlMain.ItemSize = new System.Drawing.Size(0, 20);
            this.tabControlMain.Location = new System.Drawing.Point(2, 48);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Padding = new System.Drawing.Point(0, 0);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1014, 598);
            this.tabControlMain.TabIndex = 3;
            this.tabControlMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlMain_DrawItem);
            // 
            // tabPageStartMenu
            // 
            this.tabPageStartMenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageStartMenu.Controls.Add(this.tableLPCScreen);
            this.tabPageStartMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageStartMenu.ForeColor = System.Drawing.Color.Black;
            this.tabPageStartMenu.Location = new System.Drawing.Point(4, 24);
            this.tabPageStartMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageStartMenu.Name = "tabPageStartMenu";
            this.tabPageStartMenu.Size = new System.Drawing.Size(1006, 570);
            this.tabPageStartMenu.TabIndex = 0;
            this.tabPageStartMenu.Text = "$Menu Iniziale";
            this.tabPageStartMenu.UseVisualStyleBackColor = true;
            // 
            // tableLPCScreen
            // 
            this.tableLPCScreen.BackColor = System.Drawing.Color.Transparent;
            this.tableLPCScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLPCScreen.ColumnCount = 3;
            this.tableLPCScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.29705F));
            this.tableLPCScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.40589F));
            this.tableLPCScreen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.29705F));
            this.tableLPCScreen.Controls.Add(this.btnOpen, 0, 3);
            this.tableLPCScreen.Controls.Add(this.labelNewPrj, 0, 0);
            this.tableLPCScreen.Controls.Add(this.btnUpload, 2, 1);
            this.tableLPCScreen.Controls.Add(this.labelUpdFw, 2, 2);
            this.tableLPCScreen.Controls.Add(this.btnNew, 0, 1);
            this.tableLPCScreen.Controls.Add(this.labelopenPrj, 0, 2);
            this.tableLPCScreen.Controls.Add(this.btnUpdFwBootloader, 2, 3);
            this.tableLPCScreen.Controls.Add(this.labelUplCfg, 2, 0);
            this.tableLPCScreen.Controls.Add(this.centralImage, 1, 1);
            this.tableLPCScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLPCScreen.Location = new System.Drawing.Point(0, 0);
            this.tableLPCScreen.Margin = new System.Windows.Forms.Padding(0);
            this.tableLPCScreen.Name = "tableLPCScreen";
            this.tableLPCScreen.RowCount = 4;
            this.tableLPCScreen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLPCScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLPCScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLPCScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLPCScreen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLPCScreen.Size = new System.Drawing.Size(1006, 570);
            this.tableLPCScreen.TabIndex = 6;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("btnOpen.Icon")));
            this.btnOpen.ImageSize = new System.Drawing.Size(48, 48);
            this.btnOpen.Location = new System.Drawing.Point(72, 400);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 80);
            this.btnOpen.TabIndex = 11;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // labelNewPrj
            // 
            this.labelNewPrj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelNewPrj.BackColor = System.Drawing.Color.Transparent;
            this.labelNewPrj.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelNewPrj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.labelNewPrj.Location = new System.Drawing.Point(24, 0);
            this.labelNewPrj.Name = "labelNewPrj";
            this.labelNewPrj.Size = new System.Drawing.Size(175, 53);
            this.labelNewPrj.TabIndex = 9;
            this.labelNewPrj.Text = "$Creare un Progetto";
            this.labelNewPrj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpload.Icon = ((System.Drawing.Icon)(resources.GetObject("btnUpload.Icon")));
            this.btnUpload.ImageSize = new System.Drawing.Size(48, 48);
            this.btnUpload.Location = new System.Drawing.Point(853, 56);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(80, 80);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // labelUpdFw
            // 
            this.labelUpdFw.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelUpdFw.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdFw.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelUpdFw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.labelUpdFw.Location = new System.Drawing.Point(785, 344);
            this.labelUpdFw.Name = "labelUpdFw";
            this.labelUpdFw.Size = new System.Drawing.Size(216, 53);
            this.labelUpdFw.TabIndex = 5;
            this.labelUpdFw.Text = "$Aggiornamento Firmware";
            this.labelUpdFw.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNew.Icon = ((System.Drawing.Icon)(resources.GetObject("btnNew.Icon")));
            this.btnNew.ImageSize = new System.Drawing.Size(48, 48);
            this.btnNew.Location = new System.Drawing.Point(72, 56);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(80, 80);
            this.btnNew.TabIndex = 6;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // labelopenPrj
            // 
            this.labelopenPrj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelopenPrj.BackColor = System.Drawing.Color.Transparent;
            this.labelopenPrj.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelopenPrj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.labelopenPrj.Location = new System.Drawing.Point(24, 344);
            this.labelopenPrj.Name = "labelopenPrj";
            this.labelopenPrj.Size = new System.Drawing.Size(175, 53);
            this.labelopenPrj.TabIndex = 7;
            this.labelopenPrj.Text = "$Aprire un Progetto";
            this.labelopenPrj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnUpdFwBootloader
            // 
            this.btnUpdFwBootloader.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpdFwBootloader.Icon = ((System.Drawing.Icon)(resources.GetObject("btnUpdFwBootloader.Icon")));
            this.btnUpdFwBootloader.ImageSize = new System.Drawing.Size(48, 48);
            this.btnUpdFwBootloader.Location = new System.Drawing.Point(853, 400);
            this.btnUpdFwBootloader.Name = "btnUpdFwBootloader";
            this.btnUpdFwBootloader.Size = new System.Drawing.Size(80, 80);
            this.btnUpdFwBootloader.TabIndex = 10;
            this.btnUpdFwBootloader.Click += new System.EventHandler(this.btnUpdFwBootloader_Click);
            // 
            // labelUplCfg
            // 
            this.labelUplCfg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelUplCfg.BackColor = System.Drawing.Color.Transparent;
            this.labelUplCfg.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.labelUplCfg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.labelUplCfg.Location = new System.Drawing.Point(785, 0);
            this.labelUplCfg.Name = "labelUplCfg";
            this.labelUplCfg.Size = new System.Drawing.Size(216, 53);
            this.labelUplCfg.TabIndex = 3;
            this.labelUplCfg.Text = "$Upload Configurazione";
            this.labelUplCfg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // centralImage
            // 
            this.centralImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.centralImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centralImage.Location = new System.Drawing.Point(227, 56);
            this.centralImage.Name = "centralImage";
            this.tableLPCScreen.SetRowSpan(this.centralImage, 3);
            this.centralImage.Size = new System.Drawing.Size(551, 511);
            this.centralImage.TabIndex = 17;
            this.centralImage.TabStop = false;
            // 
            // tabPageIrGestManagement
            // 
            this.tabPageIrGestManagement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageIrGestManagement.Controls.Add(this.panelIRGestComponentPlaceHolder);
            this.tabPageIrGestManagement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageIrGestManagement.ForeColor = System.Drawing.Color.Black;
            this.tabPageIrGestManagement.Location = new System.Drawing.Point(4, 24);
            this.tabPageIrGestManagement.Name = "tabPageIrGestManagement";
            this.tabPageIrGestManagement.Size = new System.Drawing.Size(1006, 570);
            this.tabPageIrGestManagement.TabIndex = 3;
            this.tabPageIrGestManagement.Text = "$Gestione IR";
            this.tabPageIrGestManagement.UseVisualStyleBackColor = true;
            // 
            // panelIRGestComponentPlaceHolder
            // 
            this.panelIRGestComponentPlaceHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelIRGestComponentPlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRGestComponentPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panelIRGestComponentPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIRGestComponentPlaceHolder.Name = "panelIRGestComponentPlaceHolder";
            this.panelIRGestComponentPlaceHolder.Size = new System.Drawing.Size(1006, 570);
            this.panelIRGestComponentPlaceHolder.TabIndex = 0;
            // 
            // tabPageIrExitsManagement
            // 
            this.tabPageIrExitsManagement.Controls.Add(this.panelIRExitsComponentPlaceHolder);
            this.tabPageIrExitsManagement.Location = new System.Drawing.Point(4, 24);
            this.tabPageIrExitsManagement.Name = "tabPageIrExitsManagement";
            this.tabPageIrExitsManagement.Size = new System.Drawing.Size(1006, 570);
            this.tabPageIrExitsManagement.TabIndex = 7;
            this.tabPageIrExitsManagement.Text = "$Uscite IR";
            this.tabPageIrExitsManagement.UseVisualStyleBackColor = true;
            // 
            // panelIRExitsComponentPlaceHolder
            // 
            this.panelIRExitsComponentPlaceHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelIRExitsComponentPlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRExitsComponentPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panelIRExitsComponentPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIRExitsComponentPlaceHolder.Name = "panelIRExitsComponentPlaceHolder";
            this.panelIRExitsComponentPlaceHolder.Size = new System.Drawing.Size(1006, 570);
            this.panelIRExitsComponentPlaceHolder.TabIndex = 2;
            // 
            // tabPageIrSequenceManagement
            // 
            this.tabPageIrSequenceManagement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageIrSequenceManagement.Controls.Add(this.panelIRSequenceComponentPlaceHolder);
            this.tabPageIrSequenceManagement.ForeColor = System.Drawing.Color.Black;
            this.tabPageIrSequenceManagement.Location = new System.Drawing.Point(4, 24);
            this.tabPageIrSequenceManagement.Name = "tabPageIrSequenceManagement";
            this.tabPageIrSequenceManagement.Size = new System.Drawing.Size(1006, 570);
            this.tabPageIrSequenceManagement.TabIndex = 6;
            this.tabPageIrSequenceManagement.Text = "$Sequence IR";
            this.tabPageIrSequenceManagement.UseVisualStyleBackColor = true;
            // 
            // panelIRSequenceComponentPlaceHolder
            // 
            this.panelIRSequenceComponentPlaceHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelIRSequenceComponentPlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRSequenceComponentPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panelIRSequenceComponentPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIRSequenceComponentPlaceHolder.Name = "panelIRSequenceComponentPlaceHolder";
            this.panelIRSequenceComponentPlaceHolder.Size = new System.Drawing.Size(1006, 570);
            this.panelIRSequenceComponentPlaceHolder.TabIndex = 1;
            // 
            // tabPageIrScenarios
            // 
            this.tabPageIrScenarios.Controls.Add(this.panelIRScenariosPlaceHolder);
            this.tabPageIrScenarios.Location = new System.Drawing.Point(4, 24);
            this.tabPageIrScenarios.Name = "tabPageIrScenarios";
            this.tabPageIrScenarios.Size = new System.Drawing.Size(1006, 570);
            this.tabPageIrScenarios.TabIndex = 5;
            this.tabPageIrScenarios.Text = "$Gestione Scenari IR";
            this.tabPageIrScenarios.UseVisualStyleBackColor = true;
            // 
            // panelIRScenariosPlaceHolder
            // 
            this.panelIRScenariosPlaceHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelIRScenariosPlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRScenariosPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panelIRScenariosPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIRScenariosPlaceHolder.Name = "panelIRScenariosPlaceHolder";
            this.panelIRScenariosPlaceHolder.Size = new System.Drawing.Size(1006, 570);
            this.panelIRScenariosPlaceHolder.TabIndex = 1;
            // 
            // tabPageBTGUI
            // 
            this.tabPageBTGUI.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPageBTGUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageBTGUI.ForeColor = System.Drawing.Color.Black;
            this.tabPageBTGUI.Location = new System.Drawing.Point(4, 24);
            this.tabPageBTGUI.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageBTGUI.Name = "tabPageBTGUI";
            this.tabPageBTGUI.Size = new System.Drawing.Size(1006, 570);
            this.tabPageBTGUI.TabIndex = 1;
            this.tabPageBTGUI.Text = "$Configurazione progetto";
            this.tabPageBTGUI.UseVisualStyleBackColor = true;
            // 
            // tabPageCtxConfig
            // 
            this.tabPageCtxConfig.Controls.Add(this.panelIRCtxPlaceholder);
            this.tabPageCtxConfig.ForeColor = System.Drawing.Color.Black;
            this.tabPageCtxConfig.Location = new System.Drawing.Point(4, 24);
            this.tabPageCtxConfig.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageCtxConfig.Name = "tabPageCtxConfig";
            this.tabPageCtxConfig.Size = new System.Drawing.Size(1006, 570);
            this.tabPageCtxConfig.TabIndex = 4;
            this.tabPageCtxConfig.Text = "$Configurazione Contesti";
            this.tabPageCtxConfig.UseVisualStyleBackColor = true;
            // 
            // panelIRCtxPlaceholder
            // 
            this.panelIRCtxPlaceholder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelIRCtxPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRCtxPlaceholder.Location = new System.Drawing.Point(0, 0);
            this.panelIRCtxPlaceholder.Margin = new System.Windows.Forms.Padding(0);
            this.panelIRCtxPlaceholder.Name = "panelIRCtxPlaceholder";
            this.panelIRCtxPlaceholder.Size = new System.Drawing.Size(1006, 570);
            this.panelIRCtxPlaceholder.TabIndex = 2;
            // 
            // tabPageGeneralParameters
            // 
            this.tabPageGeneralParameters.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGeneralParameters.Controls.Add(this.panelGenParsPlaceholder);
            this.tabPageGeneralParameters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageGeneralParameters.ForeColor = System.Drawing.Color.Black;
            this.tabPageGeneralParameters.Location = new System.Drawing.Point(4, 24);
            this.tabPageGeneralParameters.Name = "tabPageGeneralParameters";
            this.tabPageGeneralParameters.Size = new System.Drawing.Size(1006, 570);
            this.tabPageGeneralParameters.TabIndex = 2;
            this.tabPageGeneralParameters.Text = "$Configurazione dispositivo";
            this.tabPageGeneralParameters.UseVisualStyleBackColor = true;
            // 
            // panelGenParsPlaceholder
            // 
            this.panelGenParsPlaceholder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelGenParsPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGenParsPlaceholder.Location = new System.Drawing.Point(0, 0);
            this.panelGenParsPlaceholder.Margin = new System.Windows.Forms.Padding(0);
            this.panelGenParsPlaceholder.Name = "panelGenParsPlaceholder";
            this.panelGenParsPlaceholder.Size = new System.Drawing.Size(1006, 570);
            this.panelGenParsPlaceholder.TabIndex = 1;
            // 
            // btnHelpLing
            // 
            this.btnHelpLing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnHelpLing.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDownButton;
            this.btnHelpLing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelpLing.Icon = ((System.Drawing.Icon)(resources.GetObject("btnHelpLing.Icon")));
            this.btnHelpLing.Location = new System.Drawing.Point(3, 13);
            this.btnHelpLing.Name = "btnHelpLing";
            this.btnHelpLing.Size = new System.Drawing.Size(60, 24);
            this.btnHelpLing.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Icon = ((System.Drawing.Icon)(resources.GetObject("btnExit.Icon")));
            this.btnExit.Location = new System.Drawing.Point(69, 13);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 24);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Esci";
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.Enabled = false;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Icon = ((System.Drawing.Icon)(resources.GetObject("btnBack.Icon")));
            this.btnBack.Location = new System.Drawing.Point(633, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 24);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "Indietro";
            // 
            // btnFoward
            // 
            this.btnFoward.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFoward.Enabled = false;
            this.btnFoward.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFoward.Icon = ((System.Drawing.Icon)(resources.GetObject("btnFoward.Icon")));
            this.btnFoward.Location = new System.Drawing.Point(714, 13);
            this.btnFoward.Name = "btnFoward";
            this.btnFoward.Size = new System.Drawing.Size(75, 24);
            this.btnFoward.TabIndex = 4;
            this.btnFoward.Text = "Avanti";
            // 
            // btnUpdImg
            // 
            this.btnUpdImg.Location = new System.Drawing.Point(432, 3);
            this.btnUpdImg.Name = "btnUpdImg";
            this.btnUpdImg.Size = new System.Drawing.Size(74, 25);
            this.btnUpdImg.TabIndex = 5;
            this.btnUpdImg.Text = "agg. images";
            this.btnUpdImg.UseVisualStyleBackColor = true;
            this.btnUpdImg.Visible = false;
            // 
            // btnUpdEeprom
            // 
            this.btnUpdEeprom.Location = new System.Drawing.Point(231, 3);
            this.btnUpdEeprom.Name = "btnUpdEeprom";
            this.btnUpdEeprom.Size = new System.Drawing.Size(91, 25);
            this.btnUpdEeprom.TabIndex = 6;
            this.btnUpdEeprom.Text = "agg.  EEPROM";
            this.btnUpdEeprom.UseVisualStyleBackColor = true;
            this.btnUpdEeprom.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(180, 38);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "tsy";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "tcp";
            // 
            // uiStatusBar
            // 
            this.uiStatusBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.uiStatusBar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.uiStatusBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.uiStatusBar.ImageSize = new System.Drawing.Size(32, 32);
            this.uiStatusBar.Location = new System.Drawing.Point(0, 699);
            this.uiStatusBar.Name = "uiStatusBar";
            uiStatusBarPanel1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            uiStatusBarPanel1.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel1.DrawBorder = false;
            uiStatusBarPanel1.Key = "filestatus";
            uiStatusBarPanel1.ProgressBarValue = 0;
            uiStatusBarPanel1.Width = 32;
            uiStatusBarPanel2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            uiStatusBarPanel2.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel2.DrawBorder = false;
            uiStatusBarPanel2.Key = "validity";
            uiStatusBarPanel2.ProgressBarValue = 0;
            uiStatusBarPanel2.Width = 32;
            uiStatusBarPanel3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            uiStatusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            uiStatusBarPanel3.BorderColor = System.Drawing.Color.Empty;
            uiStatusBarPanel3.Key = "filename";
            uiStatusBarPanel3.ProgressBarValue = 0;
            uiStatusBarPanel3.Width = 927;
            this.uiStatusBar.Panels.AddRange(new Janus.Windows.UI.StatusBar.UIStatusBarPanel[] {
            uiStatusBarPanel1,
            uiStatusBarPanel2,
            uiStatusBarPanel3});
            this.uiStatusBar.PanelsBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiStatusBar.Size = new System.Drawing.Size(1016, 35);
            this.uiStatusBar.TabIndex = 10;
            this.uiStatusBar.UseThemes = false;
            this.uiStatusBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // imageListGeneric
            // 
            this.imageListGeneric.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGeneric.ImageStream")));
            this.imageListGeneric.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGeneric.Images.SetKeyName(0, "delete2.png");
            this.imageListGeneric.Images.SetKeyName(1, "check2.png");
            this.imageListGeneric.Images.SetKeyName(2, "disk_blue_error.png");
            this.imageListGeneric.Images.SetKeyName(3, "disk_blue_ok.png");
            this.imageListGeneric.Images.SetKeyName(4, "disk_blue_warning.png");
            this.imageListGeneric.Images.SetKeyName(5, "warning.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Beige;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.uiStatusBar);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "$TiIntMM";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            tableLayoutPanelHeader.ResumeLayout(false);
            tableLayoutPanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuNewPrj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageStartMenu.ResumeLayout(false);
            this.tableLPCScreen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.centralImage)).EndInit();
            this.tabPageIrGestManagement.ResumeLayout(false);
            this.tabPageIrExitsManagement.ResumeLayout(false);
            this.tabPageIrSequenceManagement.ResumeLayout(false);
            this.tabPageIrScenarios.ResumeLayout(false);
            this.tabPageCtxConfig.ResumeLayout(false);
            this.tabPageGeneralParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageStartMenu;
        private System.Windows.Forms.TabPage tabPageBTGUI;
        private CalraVia.BTGUI.BTGUI btgui1;
        private System.Windows.Forms.TabPage tabPageGeneralParameters;
        private System.Windows.Forms.TableLayoutPanel tableLPCScreen;
        private Janus.Windows.EditControls.UIButton btnOpen;
        private System.Windows.Forms.Label labelNewPrj;
        private Janus.Windows.EditControls.UIButton btnUpload;
        private System.Windows.Forms.Label labelUpdFw;
        private Janus.Windows.EditControls.UIButton btnNew;
        private System.Windows.Forms.Label labelopenPrj;
        private Janus.Windows.EditControls.UIButton btnUpdFwBootloader;
        private System.Windows.Forms.Label labelUplCfg;
        private Janus.Windows.EditControls.UIButton btnHelpLing;
        private Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIButton btnBack;
        private Janus.Windows.EditControls.UIButton btnFoward;
        private System.Windows.Forms.Button btnUpdImg;
        private System.Windows.Forms.Button btnUpdEeprom;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabPage tabPageIrGestManagement;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand info;
        private Janus.Windows.UI.CommandBars.UICommand language;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenuInfo;
        private System.Windows.Forms.Panel panelIRGestComponentPlaceHolder;
        private System.Windows.Forms.Panel panelGenParsPlaceholder;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenuNewPrj;
        private Janus.Windows.UI.CommandBars.UICommand uiCommand1;
        private Janus.Windows.UI.CommandBars.UICommand info1;
        private Janus.Windows.UI.CommandBars.UICommand language1;
        private System.Windows.Forms.TabPage tabPageCtxConfig;
        private System.Windows.Forms.Panel panelIRCtxPlaceholder;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TabPage tabPageIrScenarios;
        private System.Windows.Forms.Panel panelIRScenariosPlaceHolder;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TabPage tabPageIrSequenceManagement;
        private System.Windows.Forms.Panel panelIRSequenceComponentPlaceHolder;
        public Janus.Windows.UI.StatusBar.UIStatusBar uiStatusBar;
        private System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.ImageList imageListGeneric;
        private System.Windows.Forms.TabPage tabPageIrExitsManagement;
        private System.Windows.Forms.Panel panelIRExitsComponentPlaceHolder;
        private Janus.Windows.UI.CommandBars.UICommand defaultFolder;
        private Janus.Windows.UI.CommandBars.UICommand defaultFolder1;
        private Janus.Windows.UI.CommandBars.UICommand deviceInfo;
        private Janus.Windows.UI.CommandBars.UICommand deviceInfo1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFooter;
        private Janus.Windows.EditControls.UIButton uiButtonSaveAs;
        private Janus.Windows.EditControls.UIButton btnDownloadExtra;
        private Janus.Windows.EditControls.UIButton uiButtonInfo;
        private Janus.Windows.EditControls.UIButton btnMenu;
        private Janus.Windows.EditControls.UIButton uiButtonPreviousStep;
        private Janus.Windows.EditControls.UIButton btnDownload;
        private Janus.Windows.EditControls.UIButton uiButtonSave;
        private Janus.Windows.EditControls.UIButton uiButtonNextStep;
        private Janus.Windows.EditControls.UIButton uiButtonExit;
        private System.Windows.Forms.PictureBox centralImage;
    }
}

using calravia.TiIntMM.Resources;

namespace calravia.TiIntMM.IRManagement.GUI
{
    partial class IRCtxComponent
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRCtxComponent));
            this.panelCtxBackground = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelComponentSubTitile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelComponentTitle = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tableLayoutPanelCtxMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxButtonsTable = new Janus.Windows.EditControls.UIGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelSeq3 = new System.Windows.Forms.Label();
            this.labelSeq1 = new System.Windows.Forms.Label();
            this.lblbtn5 = new System.Windows.Forms.Label();
            this.lblbtn6 = new System.Windows.Forms.Label();
            this.lblbtn4 = new System.Windows.Forms.Label();
            this.lblbtn2 = new System.Windows.Forms.Label();
            this.lblbtn3 = new System.Windows.Forms.Label();
            this.lblbtn1 = new System.Windows.Forms.Label();
            this.labelSeq2 = new System.Windows.Forms.Label();
            this.labelSeq4 = new System.Windows.Forms.Label();
            this.labelSeq5 = new System.Windows.Forms.Label();
            this.labelSeq6 = new System.Windows.Forms.Label();
            this.tableLayoutPanelMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxAmbDiffSon = new System.Windows.Forms.ComboBox();
            this.labelAmbDiffSon = new System.Windows.Forms.Label();
            this.panelLine2 = new System.Windows.Forms.Panel();
            this.labelCtx = new System.Windows.Forms.Label();
            this.comboBoxCtx = new System.Windows.Forms.ComboBox();
            this.panelLine1 = new System.Windows.Forms.Panel();
            this.listBoxSequences = new System.Windows.Forms.ListBox();
            this.labelButtonSelected = new System.Windows.Forms.Label();
            this.labelIRSeqSelected = new System.Windows.Forms.Label();
            this.labelSelectedButton = new System.Windows.Forms.Label();
            this.panelImgContainer = new System.Windows.Forms.Panel();
            this.rcBtnMusic = new System.Windows.Forms.Panel();
            this.rcBtnRight = new System.Windows.Forms.Panel();
            this.rcBtnLeft = new System.Windows.Forms.Panel();
            this.rcBtnUp = new System.Windows.Forms.Panel();
            this.rcBtnCanc = new System.Windows.Forms.Panel();
            this.rcBtnOK = new System.Windows.Forms.Panel();
            this.rcBtnDown = new System.Windows.Forms.Panel();
            this.labelImgRemote = new System.Windows.Forms.Label();
            this.panelCtxCommands = new System.Windows.Forms.Panel();
            this.buttonLinkSequenceToAll = new System.Windows.Forms.Button();
            this.buttonResetLinks = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelCtxBackground.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelCtxMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxButtonsTable)).BeginInit();
            this.groupBoxButtonsTable.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanelMiddle.SuspendLayout();
            this.panelImgContainer.SuspendLayout();
            this.panelCtxCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCtxBackground
            // 
            this.panelCtxBackground.AutoSize = true;
            this.panelCtxBackground.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelCtxBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCtxBackground.Controls.Add(this.tableLayoutPanelMain);
            this.panelCtxBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtxBackground.Location = new System.Drawing.Point(0, 0);
            this.panelCtxBackground.Name = "panelCtxBackground";
            this.panelCtxBackground.Size = new System.Drawing.Size(1057, 748);
            this.panelCtxBackground.TabIndex = 3;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCtxMain, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(1057, 748);
            this.tableLayoutPanelMain.TabIndex = 7;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.BackgroundImage = ConfGraphics.bckg1_v_png;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.labelComponentSubTitile);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.labelComponentTitle);
            this.panelHeader.Controls.Add(this.splitter1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1057, 54);
            this.panelHeader.TabIndex = 5;
            this.panelHeader.Tag = "standardForm/panelHeader";
            // 
            // labelComponentSubTitile
            // 
            this.labelComponentSubTitile.AutoSize = true;
            this.labelComponentSubTitile.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentSubTitile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentSubTitile.Location = new System.Drawing.Point(80, 30);
            this.labelComponentSubTitile.Name = "labelComponentSubTitile";
            this.labelComponentSubTitile.Size = new System.Drawing.Size(482, 13);
            this.labelComponentSubTitile.TabIndex = 7;
            this.labelComponentSubTitile.Text = "$Associazione delle sequenze IR precedentemente configurate ai contesti di diffusione multimediale";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(18, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 46);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelComponentTitle
            // 
            this.labelComponentTitle.AutoSize = true;
            this.labelComponentTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentTitle.ForeColor = System.Drawing.Color.Black;
            this.labelComponentTitle.Location = new System.Drawing.Point(80, 7);
            this.labelComponentTitle.Name = "labelComponentTitle";
            this.labelComponentTitle.Size = new System.Drawing.Size(122, 14);
            this.labelComponentTitle.TabIndex = 3;
            this.labelComponentTitle.Text = "$Gestione contesti";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 52);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1057, 2);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // tableLayoutPanelCtxMain
            // 
            this.tableLayoutPanelCtxMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tableLayoutPanelCtxMain.ColumnCount = 2;
            this.tableLayoutPanelCtxMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanelCtxMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCtxMain.Controls.Add(this.groupBoxButtonsTable, 1, 3);
            this.tableLayoutPanelCtxMain.Controls.Add(this.tableLayoutPanelMiddle, 1, 2);
            this.tableLayoutPanelCtxMain.Controls.Add(this.panelImgContainer, 0, 2);
            this.tableLayoutPanelCtxMain.Controls.Add(this.labelImgRemote, 0, 1);
            this.tableLayoutPanelCtxMain.Controls.Add(this.panelCtxCommands, 1, 4);
            this.tableLayoutPanelCtxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCtxMain.Location = new System.Drawing.Point(0, 54);
            this.tableLayoutPanelCtxMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCtxMain.Name = "tableLayoutPanelCtxMain";
            this.tableLayoutPanelCtxMain.RowCount = 6;
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelCtxMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanelCtxMain.Size = new System.Drawing.Size(1057, 694);
            this.tableLayoutPanelCtxMain.TabIndex = 0;
            this.tableLayoutPanelCtxMain.Tag = "standardForm/main";
            // 
            // groupBoxButtonsTable
            // 
            this.groupBoxButtonsTable.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxButtonsTable.Controls.Add(this.tableLayoutPanel3);
            this.groupBoxButtonsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxButtonsTable.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxButtonsTable.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBoxButtonsTable.Location = new System.Drawing.Point(167, 405);
            this.groupBoxButtonsTable.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBoxButtonsTable.Name = "groupBoxButtonsTable";
            this.groupBoxButtonsTable.Size = new System.Drawing.Size(887, 238);
            this.groupBoxButtonsTable.TabIndex = 7;
            this.groupBoxButtonsTable.Text = "$Associazioni bottone-sequenza del contesto corrente";
            this.groupBoxButtonsTable.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.9459F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.0541F));
            this.tableLayoutPanel3.Controls.Add(this.labelSeq3, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn5, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn6, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn4, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblbtn1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq4, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq5, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelSeq6, 1, 5);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(881, 217);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // labelSeq3
            // 
            this.labelSeq3.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq3.ForeColor = System.Drawing.Color.Black;
            this.labelSeq3.Location = new System.Drawing.Point(416, 72);
            this.labelSeq3.Name = "labelSeq3";
            this.labelSeq3.Size = new System.Drawing.Size(462, 36);
            this.labelSeq3.TabIndex = 11;
            this.labelSeq3.Text = "$sequenceName";
            this.labelSeq3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq3.Visible = false;
            // 
            // labelSeq1
            // 
            this.labelSeq1.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq1.ForeColor = System.Drawing.Color.Black;
            this.labelSeq1.Location = new System.Drawing.Point(416, 0);
            this.labelSeq1.Name = "labelSeq1";
            this.labelSeq1.Size = new System.Drawing.Size(462, 36);
            this.labelSeq1.TabIndex = 10;
            this.labelSeq1.Text = "$sequenceName";
            this.labelSeq1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq1.Visible = false;
            // 
            // lblbtn5
            // 
            this.lblbtn5.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn5.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn5.ForeColor = System.Drawing.Color.Black;
            this.lblbtn5.Location = new System.Drawing.Point(199, 144);
            this.lblbtn5.Name = "lblbtn5";
            this.lblbtn5.Size = new System.Drawing.Size(211, 36);
            this.lblbtn5.TabIndex = 9;
            this.lblbtn5.Text = "$buttonName";
            this.lblbtn5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn5.Visible = false;
            // 
            // lblbtn6
            // 
            this.lblbtn6.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn6.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn6.ForeColor = System.Drawing.Color.Black;
            this.lblbtn6.Location = new System.Drawing.Point(199, 180);
            this.lblbtn6.Name = "lblbtn6";
            this.lblbtn6.Size = new System.Drawing.Size(211, 37);
            this.lblbtn6.TabIndex = 8;
            this.lblbtn6.Text = "$buttonName";
            this.lblbtn6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn6.Visible = false;
            // 
            // lblbtn4
            // 
            this.lblbtn4.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn4.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn4.ForeColor = System.Drawing.Color.Black;
            this.lblbtn4.Location = new System.Drawing.Point(199, 108);
            this.lblbtn4.Name = "lblbtn4";
            this.lblbtn4.Size = new System.Drawing.Size(211, 36);
            this.lblbtn4.TabIndex = 7;
            this.lblbtn4.Text = "$buttonName";
            this.lblbtn4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn4.Visible = false;
            // 
            // lblbtn2
            // 
            this.lblbtn2.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn2.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn2.ForeColor = System.Drawing.Color.Black;
            this.lblbtn2.Location = new System.Drawing.Point(199, 36);
            this.lblbtn2.Name = "lblbtn2";
            this.lblbtn2.Size = new System.Drawing.Size(211, 36);
            this.lblbtn2.TabIndex = 6;
            this.lblbtn2.Text = "$buttonName";
            this.lblbtn2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn2.Visible = false;
            // 
            // lblbtn3
            // 
            this.lblbtn3.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn3.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn3.ForeColor = System.Drawing.Color.Black;
            this.lblbtn3.Location = new System.Drawing.Point(199, 72);
            this.lblbtn3.Name = "lblbtn3";
            this.lblbtn3.Size = new System.Drawing.Size(211, 36);
            this.lblbtn3.TabIndex = 5;
            this.lblbtn3.Text = "$buttonName";
            this.lblbtn3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn3.Visible = false;
            // 
            // lblbtn1
            // 
            this.lblbtn1.BackColor = System.Drawing.Color.Transparent;
            this.lblbtn1.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblbtn1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblbtn1.ForeColor = System.Drawing.Color.Black;
            this.lblbtn1.Location = new System.Drawing.Point(199, 0);
            this.lblbtn1.Name = "lblbtn1";
            this.lblbtn1.Size = new System.Drawing.Size(211, 36);
            this.lblbtn1.TabIndex = 4;
            this.lblbtn1.Text = "$buttonName";
            this.lblbtn1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblbtn1.Visible = false;
            // 
            // labelSeq2
            // 
            this.labelSeq2.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq2.ForeColor = System.Drawing.Color.Black;
            this.labelSeq2.Location = new System.Drawing.Point(416, 36);
            this.labelSeq2.Name = "labelSeq2";
            this.labelSeq2.Size = new System.Drawing.Size(462, 36);
            this.labelSeq2.TabIndex = 12;
            this.labelSeq2.Text = "$sequenceName";
            this.labelSeq2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq2.Visible = false;
            // 
            // labelSeq4
            // 
            this.labelSeq4.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq4.ForeColor = System.Drawing.Color.Black;
            this.labelSeq4.Location = new System.Drawing.Point(416, 108);
            this.labelSeq4.Name = "labelSeq4";
            this.labelSeq4.Size = new System.Drawing.Size(462, 36);
            this.labelSeq4.TabIndex = 13;
            this.labelSeq4.Text = "$sequenceName";
            this.labelSeq4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq4.Visible = false;
            // 
            // labelSeq5
            // 
            this.labelSeq5.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq5.ForeColor = System.Drawing.Color.Black;
            this.labelSeq5.Location = new System.Drawing.Point(416, 144);
            this.labelSeq5.Name = "labelSeq5";
            this.labelSeq5.Size = new System.Drawing.Size(462, 36);
            this.labelSeq5.TabIndex = 14;
            this.labelSeq5.Text = "$sequenceName";
            this.labelSeq5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq5.Visible = false;
            // 
            // labelSeq6
            // 
            this.labelSeq6.BackColor = System.Drawing.Color.Transparent;
            this.labelSeq6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSeq6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSeq6.ForeColor = System.Drawing.Color.Black;
            this.labelSeq6.Location = new System.Drawing.Point(416, 180);
            this.labelSeq6.Name = "labelSeq6";
            this.labelSeq6.Size = new System.Drawing.Size(462, 37);
            this.labelSeq6.TabIndex = 15;
            this.labelSeq6.Text = "$sequenceName";
            this.labelSeq6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSeq6.Visible = false;
            // 
            // tableLayoutPanelMiddle
            // 
            this.tableLayoutPanelMiddle.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMiddle.ColumnCount = 3;
            this.tableLayoutPanelMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.98851F));
            this.tableLayoutPanelMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.01149F));
            this.tableLayoutPanelMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 234F));
            this.tableLayoutPanelMiddle.Controls.Add(this.comboBoxAmbDiffSon, 1, 4);
            this.tableLayoutPanelMiddle.Controls.Add(this.labelAmbDiffSon, 0, 4);
            this.tableLayoutPanelMiddle.Controls.Add(this.panelLine2, 0, 5);
            this.tableLayoutPanelMiddle.Controls.Add(this.labelCtx, 0, 0);
            this.tableLayoutPanelMiddle.Controls.Add(this.comboBoxCtx, 1, 0);
            this.tableLayoutPanelMiddle.Controls.Add(this.panelLine1, 0, 1);
            this.tableLayoutPanelMiddle.Controls.Add(this.listBoxSequences, 2, 2);
            this.tableLayoutPanelMiddle.Controls.Add(this.labelButtonSelected, 0, 3);
            this.tableLayoutPanelMiddle.Controls.Add(this.labelIRSeqSelected, 1, 2);
            this.tableLayoutPanelMiddle.Controls.Add(this.labelSelectedButton, 1, 3);
            this.tableLayoutPanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMiddle.Location = new System.Drawing.Point(164, 40);
            this.tableLayoutPanelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMiddle.MinimumSize = new System.Drawing.Size(0, 100);
            this.tableLayoutPanelMiddle.Name = "tableLayoutPanelMiddle";
            this.tableLayoutPanelMiddle.RowCount = 6;
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMiddle.Size = new System.Drawing.Size(893, 362);
            this.tableLayoutPanelMiddle.TabIndex = 0;
            // 
            // comboBoxAmbDiffSon
            // 
            this.comboBoxAmbDiffSon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxAmbDiffSon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAmbDiffSon.Enabled = false;
            this.comboBoxAmbDiffSon.FormattingEnabled = true;
            this.comboBoxAmbDiffSon.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxAmbDiffSon.Location = new System.Drawing.Point(286, 300);
            this.comboBoxAmbDiffSon.Name = "comboBoxAmbDiffSon";
            this.comboBoxAmbDiffSon.Size = new System.Drawing.Size(160, 21);
            this.comboBoxAmbDiffSon.TabIndex = 14;
            this.comboBoxAmbDiffSon.SelectedIndexChanged += new System.EventHandler(this.comboBoxAmbDiffSon_SelectedIndexChanged);
            // 
            // labelAmbDiffSon
            // 
            this.labelAmbDiffSon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAmbDiffSon.BackColor = System.Drawing.Color.Transparent;
            this.labelAmbDiffSon.Enabled = false;
            this.labelAmbDiffSon.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAmbDiffSon.Location = new System.Drawing.Point(3, 301);
            this.labelAmbDiffSon.Name = "labelAmbDiffSon";
            this.labelAmbDiffSon.Size = new System.Drawing.Size(125, 18);
            this.labelAmbDiffSon.TabIndex = 13;
            this.labelAmbDiffSon.Text = "$Ambiente diffusione sonora";
            this.labelAmbDiffSon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelLine2
            // 
            this.panelLine2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.tableLayoutPanelMiddle.SetColumnSpan(this.panelLine2, 3);
            this.panelLine2.Location = new System.Drawing.Point(3, 356);
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(887, 2);
            this.panelLine2.TabIndex = 12;
            // 
            // labelCtx
            // 
            this.labelCtx.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCtx.BackColor = System.Drawing.Color.Transparent;
            this.labelCtx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCtx.Location = new System.Drawing.Point(3, 32);
            this.labelCtx.Name = "labelCtx";
            this.labelCtx.Size = new System.Drawing.Size(125, 18);
            this.labelCtx.TabIndex = 8;
            this.labelCtx.Text = "$Contesto";
            this.labelCtx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxCtx
            // 
            this.comboBoxCtx.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCtx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtx.FormattingEnabled = true;
            this.comboBoxCtx.Location = new System.Drawing.Point(286, 31);
            this.comboBoxCtx.Name = "comboBoxCtx";
            this.comboBoxCtx.Size = new System.Drawing.Size(160, 21);
            this.comboBoxCtx.TabIndex = 9;
            this.comboBoxCtx.SelectedIndexChanged += new System.EventHandler(this.comboBoxCtx_SelectedIndexChanged);
            // 
            // panelLine1
            // 
            this.panelLine1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.tableLayoutPanelMiddle.SetColumnSpan(this.panelLine1, 3);
            this.panelLine1.Location = new System.Drawing.Point(3, 92);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(887, 2);
            this.panelLine1.TabIndex = 11;
            // 
            // listBoxSequences
            // 
            this.listBoxSequences.Dock = System.Windows.Forms.DockStyle.Left;
            this.listBoxSequences.Enabled = false;
            this.listBoxSequences.FormattingEnabled = true;
            this.listBoxSequences.Location = new System.Drawing.Point(661, 106);
            this.listBoxSequences.Name = "listBoxSequences";
            this.tableLayoutPanelMiddle.SetRowSpan(this.listBoxSequences, 3);
            this.listBoxSequences.Size = new System.Drawing.Size(168, 238);
            this.listBoxSequences.TabIndex = 15;
            this.listBoxSequences.SelectedIndexChanged += new System.EventHandler(this.listBoxSequences_SelectedIndexChanged);
            // 
            // labelButtonSelected
            // 
            this.labelButtonSelected.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelButtonSelected.BackColor = System.Drawing.Color.Transparent;
            this.labelButtonSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelButtonSelected.Location = new System.Drawing.Point(3, 218);
            this.labelButtonSelected.Name = "labelButtonSelected";
            this.labelButtonSelected.Size = new System.Drawing.Size(125, 18);
            this.labelButtonSelected.TabIndex = 3;
            this.labelButtonSelected.Text = "$Pulsante selezionato:";
            this.labelButtonSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIRSeqSelected
            // 
            this.labelIRSeqSelected.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelIRSeqSelected.BackColor = System.Drawing.Color.Transparent;
            this.labelIRSeqSelected.Enabled = false;
            this.labelIRSeqSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIRSeqSelected.Location = new System.Drawing.Point(488, 135);
            this.labelIRSeqSelected.Margin = new System.Windows.Forms.Padding(3, 0, 15, 0);
            this.labelIRSeqSelected.Name = "labelIRSeqSelected";
            this.labelIRSeqSelected.Size = new System.Drawing.Size(155, 18);
            this.labelIRSeqSelected.TabIndex = 10;
            this.labelIRSeqSelected.Text = "$Sequenza IR associata:";
            this.labelIRSeqSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSelectedButton
            // 
            this.labelSelectedButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSelectedButton.Location = new System.Drawing.Point(286, 221);
            this.labelSelectedButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelSelectedButton.Name = "labelSelectedButton";
            this.labelSelectedButton.Size = new System.Drawing.Size(160, 15);
            this.labelSelectedButton.TabIndex = 6;
            this.labelSelectedButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelImgContainer
            // 
            this.panelImgContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelImgContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelImgContainer.BackgroundImage")));
            this.panelImgContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelImgContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelImgContainer.Controls.Add(this.rcBtnMusic);
            this.panelImgContainer.Controls.Add(this.rcBtnRight);
            this.panelImgContainer.Controls.Add(this.rcBtnLeft);
            this.panelImgContainer.Controls.Add(this.rcBtnUp);
            this.panelImgContainer.Controls.Add(this.rcBtnCanc);
            this.panelImgContainer.Controls.Add(this.rcBtnOK);
            this.panelImgContainer.Controls.Add(this.rcBtnDown);
            this.panelImgContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImgContainer.Location = new System.Drawing.Point(0, 40);
            this.panelImgContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelImgContainer.MinimumSize = new System.Drawing.Size(2, 400);
            this.panelImgContainer.Name = "panelImgContainer";
            this.tableLayoutPanelCtxMain.SetRowSpan(this.panelImgContainer, 3);
            this.panelImgContainer.Size = new System.Drawing.Size(164, 653);
            this.panelImgContainer.TabIndex = 1;
            // 
            // rcBtnMusic
            // 
            this.rcBtnMusic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnMusic.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnMusic.Location = new System.Drawing.Point(107, 228);
            this.rcBtnMusic.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnMusic.Name = "rcBtnMusic";
            this.rcBtnMusic.Size = new System.Drawing.Size(23, 23);
            this.rcBtnMusic.TabIndex = 13;
            this.rcBtnMusic.Click += new System.EventHandler(this.rcBtnMusic_Click);
            // 
            // rcBtnRight
            // 
            this.rcBtnRight.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnRight.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnRight.Location = new System.Drawing.Point(87, 298);
            this.rcBtnRight.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnRight.Name = "rcBtnRight";
            this.rcBtnRight.Size = new System.Drawing.Size(23, 23);
            this.rcBtnRight.TabIndex = 11;
            this.rcBtnRight.Paint += new System.Windows.Forms.PaintEventHandler(this.rcBtnRight_Paint);
            this.rcBtnRight.Click += new System.EventHandler(this.rcBtnRight_Click);
            // 
            // rcBtnLeft
            // 
            this.rcBtnLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnLeft.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnLeft.Location = new System.Drawing.Point(52, 298);
            this.rcBtnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnLeft.Name = "rcBtnLeft";
            this.rcBtnLeft.Size = new System.Drawing.Size(23, 23);
            this.rcBtnLeft.TabIndex = 10;
            this.rcBtnLeft.Click += new System.EventHandler(this.rcBtnLeft_Click);
            // 
            // rcBtnUp
            // 
            this.rcBtnUp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnUp.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnUp.Location = new System.Drawing.Point(70, 280);
            this.rcBtnUp.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnUp.Name = "rcBtnUp";
            this.rcBtnUp.Size = new System.Drawing.Size(23, 23);
            this.rcBtnUp.TabIndex = 9;
            this.rcBtnUp.Click += new System.EventHandler(this.rcBtnUp_Click);
            // 
            // rcBtnCanc
            // 
            this.rcBtnCanc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnCanc.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnCanc.Location = new System.Drawing.Point(105, 268);
            this.rcBtnCanc.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnCanc.Name = "rcBtnCanc";
            this.rcBtnCanc.Size = new System.Drawing.Size(23, 23);
            this.rcBtnCanc.TabIndex = 8;
            this.rcBtnCanc.Click += new System.EventHandler(this.rcBtnCanc_Click);
            // 
            // rcBtnOK
            // 
            this.rcBtnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnOK.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnOK.Location = new System.Drawing.Point(36, 267);
            this.rcBtnOK.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnOK.Name = "rcBtnOK";
            this.rcBtnOK.Size = new System.Drawing.Size(23, 23);
            this.rcBtnOK.TabIndex = 7;
            this.rcBtnOK.Click += new System.EventHandler(this.rcBtnOk_Click);
            // 
            // rcBtnDown
            // 
            this.rcBtnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.rcBtnDown.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rcBtnDown.BackColor = System.Drawing.Color.Transparent;
            this.rcBtnDown.Location = new System.Drawing.Point(70, 315);
            this.rcBtnDown.Margin = new System.Windows.Forms.Padding(0);
            this.rcBtnDown.Name = "rcBtnDown";
            this.rcBtnDown.Size = new System.Drawing.Size(23, 23);
            this.rcBtnDown.TabIndex = 12;
            this.rcBtnDown.Click += new System.EventHandler(this.rcBtnDown_Click);
            // 
            // labelImgRemote
            // 
            this.tableLayoutPanelCtxMain.SetColumnSpan(this.labelImgRemote, 2);
            this.labelImgRemote.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelImgRemote.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImgRemote.Location = new System.Drawing.Point(3, 0);
            this.labelImgRemote.MinimumSize = new System.Drawing.Size(0, 20);
            this.labelImgRemote.Name = "labelImgRemote";
            this.labelImgRemote.Size = new System.Drawing.Size(600, 40);
            this.labelImgRemote.TabIndex = 6;
            this.labelImgRemote.Text = "$Immagine telecomando";
            this.labelImgRemote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCtxCommands
            // 
            this.panelCtxCommands.BackColor = System.Drawing.Color.LightGray;
            this.panelCtxCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCtxCommands.Controls.Add(this.buttonLinkSequenceToAll);
            this.panelCtxCommands.Controls.Add(this.buttonResetLinks);
            this.panelCtxCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtxCommands.Location = new System.Drawing.Point(164, 643);
            this.panelCtxCommands.Margin = new System.Windows.Forms.Padding(0);
            this.panelCtxCommands.Name = "panelCtxCommands";
            this.panelCtxCommands.Size = new System.Drawing.Size(893, 50);
            this.panelCtxCommands.TabIndex = 15;
            // 
            // buttonLinkSequenceToAll
            // 
            this.buttonLinkSequenceToAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonLinkSequenceToAll.Image")));
            this.buttonLinkSequenceToAll.Location = new System.Drawing.Point(59, 9);
            this.buttonLinkSequenceToAll.Margin = new System.Windows.Forms.Padding(5);
            this.buttonLinkSequenceToAll.Name = "buttonLinkSequenceToAll";
            this.buttonLinkSequenceToAll.Size = new System.Drawing.Size(32, 32);
            this.buttonLinkSequenceToAll.TabIndex = 28;
            this.buttonLinkSequenceToAll.Text = " ";
            this.buttonLinkSequenceToAll.UseVisualStyleBackColor = true;
            this.buttonLinkSequenceToAll.Click += new System.EventHandler(this.buttonLinkSequenceToAll_Click);
            // 
            // buttonResetLinks
            // 
            this.buttonResetLinks.Image = ((System.Drawing.Image)(resources.GetObject("buttonResetLinks.Image")));
            this.buttonResetLinks.Location = new System.Drawing.Point(17, 9);
            this.buttonResetLinks.Margin = new System.Windows.Forms.Padding(5);
            this.buttonResetLinks.Name = "buttonResetLinks";
            this.buttonResetLinks.Size = new System.Drawing.Size(32, 32);
            this.buttonResetLinks.TabIndex = 27;
            this.buttonResetLinks.Text = " ";
            this.buttonResetLinks.UseVisualStyleBackColor = true;
            this.buttonResetLinks.Click += new System.EventHandler(this.buttonResetLinks_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(96, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "$sequenceName";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(96, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 20);
            this.label2.TabIndex = 14;
            this.label2.Text = "$sequenceName";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(220, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(241, 29);
            this.label3.TabIndex = 13;
            this.label3.Text = "$sequenceName";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // IRCtxComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.panelCtxBackground);
            this.Name = "IRCtxComponent";
            this.Size = new System.Drawing.Size(1057, 748);
            this.panelCtxBackground.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelCtxMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxButtonsTable)).EndInit();
            this.groupBoxButtonsTable.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanelMiddle.ResumeLayout(false);
            this.panelImgContainer.ResumeLayout(false);
            this.panelCtxCommands.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelCtxBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCtxMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMiddle;
        private System.Windows.Forms.ComboBox comboBoxAmbDiffSon;
        private System.Windows.Forms.Label labelAmbDiffSon;
        private System.Windows.Forms.Panel panelLine2;
        private System.Windows.Forms.Label labelIRSeqSelected;
        private System.Windows.Forms.Label labelCtx;
        private System.Windows.Forms.ComboBox comboBoxCtx;
        private System.Windows.Forms.Label labelButtonSelected;
        private System.Windows.Forms.Label labelSelectedButton;
        private System.Windows.Forms.Panel panelLine1;
        private System.Windows.Forms.Panel panelImgContainer;
        private System.Windows.Forms.Label labelImgRemote;
        private System.Windows.Forms.Panel panelCtxCommands;
        private System.Windows.Forms.Button buttonLinkSequenceToAll;
        private System.Windows.Forms.Button buttonResetLinks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelComponentSubTitile;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelComponentTitle;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIGroupBox groupBoxButtonsTable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelSeq3;
        private System.Windows.Forms.Label labelSeq1;
        private System.Windows.Forms.Label lblbtn5;
        private System.Windows.Forms.Label lblbtn6;
        private System.Windows.Forms.Label lblbtn4;
        private System.Windows.Forms.Label lblbtn2;
        private System.Windows.Forms.Label lblbtn3;
        private System.Windows.Forms.Label lblbtn1;
        private System.Windows.Forms.Label labelSeq2;
        private System.Windows.Forms.Label labelSeq4;
        private System.Windows.Forms.Label labelSeq5;
        private System.Windows.Forms.Label labelSeq6;
        private System.Windows.Forms.Panel rcBtnOK;
        private System.Windows.Forms.Panel rcBtnCanc;
        private System.Windows.Forms.Panel rcBtnDown;
        private System.Windows.Forms.Panel rcBtnRight;
        private System.Windows.Forms.Panel rcBtnLeft;
        private System.Windows.Forms.Panel rcBtnUp;
        private System.Windows.Forms.ListBox listBoxSequences;
        private System.Windows.Forms.Panel rcBtnMusic;
    }
}

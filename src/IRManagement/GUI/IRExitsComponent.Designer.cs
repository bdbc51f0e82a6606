namespace calravia.TiIntMM.IRManagement.GUI
{
    partial class IRExitsComponent
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRExitsComponent));
            this.tableLayoutPanelExits = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxInfo2 = new System.Windows.Forms.TextBox();
            this.labelExitTX2 = new System.Windows.Forms.Label();
            this.gridEXExit1 = new Janus.Windows.GridEX.GridEX();
            this.gridEXExit2 = new Janus.Windows.GridEX.GridEX();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxInfo1 = new System.Windows.Forms.TextBox();
            this.labelExitTX1 = new System.Windows.Forms.Label();
            this.labelExitsTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelCenter = new System.Windows.Forms.TableLayoutPanel();
            this.uiButtonSorting = new Janus.Windows.EditControls.UIButton();
            this.panelIRBackground = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelComponentSubTitile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelComponentTitle = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tableLayoutPanelExits.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXExit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXExit2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelCenter.SuspendLayout();
            this.panelIRBackground.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelExits
            // 
            this.tableLayoutPanelExits.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelExits.ColumnCount = 1;
            this.tableLayoutPanelExits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelExits.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanelExits.Controls.Add(this.gridEXExit1, 0, 1);
            this.tableLayoutPanelExits.Controls.Add(this.gridEXExit2, 0, 3);
            this.tableLayoutPanelExits.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanelExits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelExits.Location = new System.Drawing.Point(34, 20);
            this.tableLayoutPanelExits.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelExits.Name = "tableLayoutPanelExits";
            this.tableLayoutPanelExits.RowCount = 4;
            this.tableLayoutPanelExits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelExits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelExits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelExits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelExits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelExits.Size = new System.Drawing.Size(712, 515);
            this.tableLayoutPanelExits.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.textBoxInfo2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelExitTX2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(1, 258);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(710, 50);
            this.tableLayoutPanel2.TabIndex = 41;
            // 
            // textBoxInfo2
            // 
            this.textBoxInfo2.BackColor = System.Drawing.Color.Cornsilk;
            this.textBoxInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInfo2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInfo2.Location = new System.Drawing.Point(0, 20);
            this.textBoxInfo2.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxInfo2.Multiline = true;
            this.textBoxInfo2.Name = "textBoxInfo2";
            this.textBoxInfo2.ReadOnly = true;
            this.textBoxInfo2.Size = new System.Drawing.Size(710, 30);
            this.textBoxInfo2.TabIndex = 13;
            this.textBoxInfo2.Text = "$I comandi verranno inviati tramite l\'uscite IR TX 2 ";
            // 
            // labelExitTX2
            // 
            this.labelExitTX2.AutoSize = true;
            this.labelExitTX2.BackColor = System.Drawing.Color.Silver;
            this.labelExitTX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExitTX2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExitTX2.Location = new System.Drawing.Point(0, 0);
            this.labelExitTX2.Margin = new System.Windows.Forms.Padding(0);
            this.labelExitTX2.Name = "labelExitTX2";
            this.labelExitTX2.Size = new System.Drawing.Size(710, 20);
            this.labelExitTX2.TabIndex = 12;
            this.labelExitTX2.Text = "$Uscita IR TX 2";
            this.labelExitTX2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridEXExit1
            // 
            this.gridEXExit1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridEXExit1.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Scale;
            this.gridEXExit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXExit1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXExit1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXExit1.Location = new System.Drawing.Point(1, 52);
            this.gridEXExit1.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXExit1.Name = "gridEXExit1";
            this.gridEXExit1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridEXExit1.Size = new System.Drawing.Size(710, 205);
            this.gridEXExit1.TabIndex = 39;
            this.gridEXExit1.Enter += new System.EventHandler(this.gridEXExit1_Enter);
            this.gridEXExit1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXExit_RowDoubleClick);
            // 
            // gridEXExit2
            // 
            this.gridEXExit2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridEXExit2.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Scale;
            this.gridEXExit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXExit2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXExit2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXExit2.Location = new System.Drawing.Point(1, 309);
            this.gridEXExit2.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXExit2.Name = "gridEXExit2";
            this.gridEXExit2.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridEXExit2.Size = new System.Drawing.Size(710, 205);
            this.gridEXExit2.TabIndex = 38;
            this.gridEXExit2.Enter += new System.EventHandler(this.gridEXExit2_Enter);
            this.gridEXExit2.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXExit_RowDoubleClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxInfo1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelExitTX1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(710, 50);
            this.tableLayoutPanel1.TabIndex = 40;
            // 
            // textBoxInfo1
            // 
            this.textBoxInfo1.BackColor = System.Drawing.Color.Cornsilk;
            this.textBoxInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInfo1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxInfo1.Location = new System.Drawing.Point(0, 20);
            this.textBoxInfo1.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxInfo1.Multiline = true;
            this.textBoxInfo1.Name = "textBoxInfo1";
            this.textBoxInfo1.ReadOnly = true;
            this.textBoxInfo1.Size = new System.Drawing.Size(710, 30);
            this.textBoxInfo1.TabIndex = 12;
            this.textBoxInfo1.Text = "$I comandi verranno inviati tramite l\'uscite IR TX 1 ";
            // 
            // labelExitTX1
            // 
            this.labelExitTX1.AutoSize = true;
            this.labelExitTX1.BackColor = System.Drawing.Color.Silver;
            this.labelExitTX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExitTX1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExitTX1.Location = new System.Drawing.Point(0, 0);
            this.labelExitTX1.Margin = new System.Windows.Forms.Padding(0);
            this.labelExitTX1.Name = "labelExitTX1";
            this.labelExitTX1.Size = new System.Drawing.Size(710, 20);
            this.labelExitTX1.TabIndex = 11;
            this.labelExitTX1.Text = "$Uscita IR TX 1";
            this.labelExitTX1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelExitsTitle
            // 
            this.labelExitsTitle.AutoSize = true;
            this.labelExitsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExitsTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExitsTitle.ForeColor = System.Drawing.Color.Black;
            this.labelExitsTitle.Location = new System.Drawing.Point(37, 0);
            this.labelExitsTitle.Name = "labelExitsTitle";
            this.labelExitsTitle.Size = new System.Drawing.Size(706, 20);
            this.labelExitsTitle.TabIndex = 10;
            this.labelExitsTitle.Text = "$Uscite IR:";
            this.labelExitsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCenter, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelExitsTitle, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelExits, 2, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(746, 535);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // tableLayoutPanelCenter
            // 
            this.tableLayoutPanelCenter.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutPanelCenter.ColumnCount = 1;
            this.tableLayoutPanelCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelCenter.Controls.Add(this.uiButtonSorting, 0, 3);
            this.tableLayoutPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCenter.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCenter.Name = "tableLayoutPanelCenter";
            this.tableLayoutPanelCenter.RowCount = 7;
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.Size = new System.Drawing.Size(34, 515);
            this.tableLayoutPanelCenter.TabIndex = 2;
            // 
            // uiButtonSorting
            // 
            this.uiButtonSorting.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonSorting.Image")));
            this.uiButtonSorting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.uiButtonSorting.ImageSize = new System.Drawing.Size(24, 24);
            this.uiButtonSorting.Location = new System.Drawing.Point(1, 239);
            this.uiButtonSorting.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.uiButtonSorting.Name = "uiButtonSorting";
            this.uiButtonSorting.ShowFocusRectangle = false;
            this.uiButtonSorting.Size = new System.Drawing.Size(32, 32);
            this.uiButtonSorting.TabIndex = 9;
            this.uiButtonSorting.Click += new System.EventHandler(this.uiButtonSorting_Click);
            // 
            // panelIRBackground
            // 
            this.panelIRBackground.Controls.Add(this.tableLayoutPanelMain);
            this.panelIRBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRBackground.Location = new System.Drawing.Point(0, 54);
            this.panelIRBackground.Name = "panelIRBackground";
            this.panelIRBackground.Size = new System.Drawing.Size(746, 535);
            this.panelIRBackground.TabIndex = 10;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.BackgroundImage = global::calravia.TiIntMM.IRManagement.GUI.ConfGraphics.bckg1_v_png;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.labelComponentSubTitile);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.labelComponentTitle);
            this.panelHeader.Controls.Add(this.splitter1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(746, 54);
            this.panelHeader.TabIndex = 9;
            this.panelHeader.Tag = "standardForm/panelHeader";
            // 
            // labelComponentSubTitile
            // 
            this.labelComponentSubTitile.AutoSize = true;
            this.labelComponentSubTitile.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentSubTitile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentSubTitile.ForeColor = System.Drawing.Color.Black;
            this.labelComponentSubTitile.Location = new System.Drawing.Point(80, 30);
            this.labelComponentSubTitile.Name = "labelComponentSubTitile";
            this.labelComponentSubTitile.Size = new System.Drawing.Size(352, 13);
            this.labelComponentSubTitile.TabIndex = 10;
            this.labelComponentSubTitile.Text = "$Utilizzare le frecce di navigazione a destra per navigare fra i sottopassi";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(18, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 46);
            this.pictureBox1.TabIndex = 8;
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
            this.labelComponentTitle.Size = new System.Drawing.Size(130, 14);
            this.labelComponentTitle.TabIndex = 3;
            this.labelComponentTitle.Text = "$Selezione uscita IR";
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
            this.splitter1.Size = new System.Drawing.Size(746, 2);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // IRExitsComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelIRBackground);
            this.Controls.Add(this.panelHeader);
            this.Name = "IRExitsComponent";
            this.Size = new System.Drawing.Size(746, 589);
            this.tableLayoutPanelExits.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXExit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXExit2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelCenter.ResumeLayout(false);
            this.panelIRBackground.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelComponentTitle;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelExits;
        private System.Windows.Forms.Label labelExitsTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCenter;
        private System.Windows.Forms.Panel panelIRBackground;
        private Janus.Windows.GridEX.GridEX gridEXExit1;
        private Janus.Windows.GridEX.GridEX gridEXExit2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelExitTX1;
        private System.Windows.Forms.Label labelExitTX2;
        private System.Windows.Forms.TextBox textBoxInfo1;
        private System.Windows.Forms.TextBox textBoxInfo2;
        private Janus.Windows.EditControls.UIButton uiButtonSorting;
        private System.Windows.Forms.Label labelComponentSubTitile;
    }
}

namespace calravia.TiIntMM
{
    partial class WorkingModeForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkingModeForm));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.uiButtonEnd = new Janus.Windows.EditControls.UIButton();
            this.uiButtonCancel = new Janus.Windows.EditControls.UIButton();
            this.tableLayoutPanelCtrl = new System.Windows.Forms.TableLayoutPanel();
            this.uiGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.textBoxInfo3 = new System.Windows.Forms.TextBox();
            this.textBoxInfo2 = new System.Windows.Forms.TextBox();
            this.textBoxInfo1 = new System.Windows.Forms.TextBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panel = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).BeginInit();
            this.uiGroupBox.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 418);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(594, 3);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            this.splitter1.Tag = "standardForm/splitter";
            // 
            // uiButtonEnd
            // 
            this.uiButtonEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonEnd.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonEnd.Icon")));
            this.uiButtonEnd.Location = new System.Drawing.Point(385, 12);
            this.uiButtonEnd.Name = "uiButtonEnd";
            this.uiButtonEnd.Size = new System.Drawing.Size(100, 25);
            this.uiButtonEnd.TabIndex = 1;
            this.uiButtonEnd.Text = "$Fine";
            this.uiButtonEnd.Click += new System.EventHandler(this.uiButtonEnd_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiButtonCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("uiButtonCancel.Icon")));
            this.uiButtonCancel.Location = new System.Drawing.Point(491, 12);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Size = new System.Drawing.Size(100, 25);
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "$Annula";
            this.uiButtonCancel.Click += new System.EventHandler(this.uiButtonCancel_Click);
            // 
            // tableLayoutPanelCtrl
            // 
            this.tableLayoutPanelCtrl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanelCtrl.BackgroundImage")));
            this.tableLayoutPanelCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelCtrl.ColumnCount = 3;
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.Controls.Add(this.uiButtonCancel, 2, 0);
            this.tableLayoutPanelCtrl.Controls.Add(this.uiButtonEnd, 1, 0);
            this.tableLayoutPanelCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelCtrl.Location = new System.Drawing.Point(0, 421);
            this.tableLayoutPanelCtrl.Name = "tableLayoutPanelCtrl";
            this.tableLayoutPanelCtrl.RowCount = 1;
            this.tableLayoutPanelCtrl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.Size = new System.Drawing.Size(594, 50);
            this.tableLayoutPanelCtrl.TabIndex = 5;
            this.tableLayoutPanelCtrl.Tag = "standardForm/tableLayoutPanel";
            // 
            // uiGroupBox
            // 
            this.uiGroupBox.Controls.Add(this.textBoxInfo3);
            this.uiGroupBox.Controls.Add(this.textBoxInfo2);
            this.uiGroupBox.Controls.Add(this.textBoxInfo1);
            this.uiGroupBox.Controls.Add(this.radioButton3);
            this.uiGroupBox.Controls.Add(this.radioButton2);
            this.uiGroupBox.Controls.Add(this.radioButton1);
            this.uiGroupBox.Controls.Add(this.panel);
            this.uiGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uiGroupBox.ForeColor = System.Drawing.SystemColors.Highlight;
            this.uiGroupBox.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox.Name = "uiGroupBox";
            this.uiGroupBox.Size = new System.Drawing.Size(594, 415);
            this.uiGroupBox.TabIndex = 8;
            this.uiGroupBox.Tag = "standardForm/groupBox";
            this.uiGroupBox.Text = "$workingMode";
            this.uiGroupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // textBoxInfo3
            // 
            this.textBoxInfo3.BackColor = System.Drawing.Color.Cornsilk;
            this.textBoxInfo3.Location = new System.Drawing.Point(41, 324);
            this.textBoxInfo3.Multiline = true;
            this.textBoxInfo3.Name = "textBoxInfo3";
            this.textBoxInfo3.ReadOnly = true;
            this.textBoxInfo3.Size = new System.Drawing.Size(509, 67);
            this.textBoxInfo3.TabIndex = 11;
            this.textBoxInfo3.Visible = false;
            // 
            // textBoxInfo2
            // 
            this.textBoxInfo2.BackColor = System.Drawing.Color.Cornsilk;
            this.textBoxInfo2.Location = new System.Drawing.Point(41, 225);
            this.textBoxInfo2.Multiline = true;
            this.textBoxInfo2.Name = "textBoxInfo2";
            this.textBoxInfo2.ReadOnly = true;
            this.textBoxInfo2.Size = new System.Drawing.Size(509, 67);
            this.textBoxInfo2.TabIndex = 10;
            // 
            // textBoxInfo1
            // 
            this.textBoxInfo1.BackColor = System.Drawing.Color.Cornsilk;
            this.textBoxInfo1.Location = new System.Drawing.Point(41, 126);
            this.textBoxInfo1.Multiline = true;
            this.textBoxInfo1.Name = "textBoxInfo1";
            this.textBoxInfo1.ReadOnly = true;
            this.textBoxInfo1.Size = new System.Drawing.Size(509, 67);
            this.textBoxInfo1.TabIndex = 9;
            // 
            // radioButton3
            // 
            this.radioButton3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.radioButton3.Location = new System.Drawing.Point(25, 292);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(525, 32);
            this.radioButton3.TabIndex = 8;
            this.radioButton3.Text = "$MediaCenterMode";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(25, 193);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(525, 32);
            this.radioButton2.TabIndex = 7;
            this.radioButton2.Text = "$WithIRMode";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.radioButton1.Location = new System.Drawing.Point(25, 94);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(525, 32);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "$WithoutIRMode";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // panel
            // 
            this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.labelHeader);
            this.panel.Controls.Add(this.label1);
            this.panel.Location = new System.Drawing.Point(6, 21);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(578, 67);
            this.panel.TabIndex = 2;
            this.panel.Tag = "plugInForm/panelInfo";
            // 
            // labelHeader
            // 
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.Black;
            this.labelHeader.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelHeader.Location = new System.Drawing.Point(-1, 0);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Padding = new System.Windows.Forms.Padding(5);
            this.labelHeader.Size = new System.Drawing.Size(420, 58);
            this.labelHeader.TabIndex = 1;
            this.labelHeader.Text = "$insertWorkingMode";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(533, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 58);
            this.label1.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uiGroupBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panel1.Size = new System.Drawing.Size(594, 418);
            this.panel1.TabIndex = 12;
            // 
            // WorkingModeForm
            // 
            this.AcceptButton = this.uiButtonEnd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(594, 471);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tableLayoutPanelCtrl);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WorkingModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "plugInForm/mainOffice2007Form";
            this.Text = "WorkingMode";
            this.tableLayoutPanelCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).EndInit();
            this.uiGroupBox.ResumeLayout(false);
            this.uiGroupBox.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Splitter splitter1;
        private Janus.Windows.EditControls.UIButton uiButtonEnd;
        private Janus.Windows.EditControls.UIButton uiButtonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCtrl;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox textBoxInfo1;
        private System.Windows.Forms.TextBox textBoxInfo3;
        private System.Windows.Forms.TextBox textBoxInfo2;
        private System.Windows.Forms.Panel panel1;
    }
}

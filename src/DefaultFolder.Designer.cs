#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace calravia.TiIntMM
{
    partial class DefaultFolder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (DefaultFolder));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tableLayoutPanelCtrl = new System.Windows.Forms.TableLayoutPanel();
            this.uiButtonCancel = new Janus.Windows.EditControls.UIButton();
            this.uiButtonEnd = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelPath = new System.Windows.Forms.Label();
            this.editBoxFilePath = new Janus.Windows.GridEX.EditControls.EditBox();
            this.panel = new System.Windows.Forms.Panel();
            this.labelHeader = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uiGroupBox)).BeginInit();
            this.uiGroupBox.SuspendLayout();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (102)))),
                ((int) (((byte) (34)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 213);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(484, 3);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            this.splitter1.Tag = "standardForm/splitter";
            // 
            // tableLayoutPanelCtrl
            // 
            this.tableLayoutPanelCtrl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelCtrl.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("tableLayoutPanelCtrl.BackgroundImage")));
            this.tableLayoutPanelCtrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelCtrl.ColumnCount = 3;
            this.tableLayoutPanelCtrl.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelCtrl.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCtrl.Controls.Add(this.uiButtonCancel, 2, 0);
            this.tableLayoutPanelCtrl.Controls.Add(this.uiButtonEnd, 1, 0);
            this.tableLayoutPanelCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelCtrl.Location = new System.Drawing.Point(0, 216);
            this.tableLayoutPanelCtrl.Name = "tableLayoutPanelCtrl";
            this.tableLayoutPanelCtrl.RowCount = 1;
            this.tableLayoutPanelCtrl.RowStyles.Add(
                new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.Size = new System.Drawing.Size(484, 50);
            this.tableLayoutPanelCtrl.TabIndex = 5;
            this.tableLayoutPanelCtrl.Tag = "plugInForm/tableLayoutPanel";
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.uiButtonCancel.Icon = ((System.Drawing.Icon) (resources.GetObject("uiButtonCancel.Icon")));
            this.uiButtonCancel.Location = new System.Drawing.Point(381, 12);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Size = new System.Drawing.Size(100, 25);
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Text = "$Annula";
            this.uiButtonCancel.Click += new System.EventHandler(this.uiButtonCancel_Click);
            // 
            // uiButtonEnd
            // 
            this.uiButtonEnd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.uiButtonEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.uiButtonEnd.Icon = ((System.Drawing.Icon) (resources.GetObject("uiButtonEnd.Icon")));
            this.uiButtonEnd.Location = new System.Drawing.Point(275, 12);
            this.uiButtonEnd.Name = "uiButtonEnd";
            this.uiButtonEnd.Size = new System.Drawing.Size(100, 25);
            this.uiButtonEnd.TabIndex = 1;
            this.uiButtonEnd.Text = "$Fine";
            this.uiButtonEnd.Click += new System.EventHandler(this.uiButtonEnd_Click);
            // 
            // uiGroupBox
            // 
            this.uiGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox.Controls.Add(this.buttonBrowse);
            this.uiGroupBox.Controls.Add(this.labelPath);
            this.uiGroupBox.Controls.Add(this.editBoxFilePath);
            this.uiGroupBox.Controls.Add(this.panel);
            this.uiGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.uiGroupBox.ForeColor = System.Drawing.SystemColors.Highlight;
            this.uiGroupBox.Location = new System.Drawing.Point(3, 3);
            this.uiGroupBox.Name = "uiGroupBox";
            this.uiGroupBox.Size = new System.Drawing.Size(478, 207);
            this.uiGroupBox.TabIndex = 8;
            this.uiGroupBox.Text = "$projectName";
            this.uiGroupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(427, 102);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(36, 23);
            this.buttonBrowse.TabIndex = 6;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(6, 107);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(65, 14);
            this.labelPath.TabIndex = 5;
            this.labelPath.Text = "$Percorso:";
            // 
            // editBoxFilePath
            // 
            this.editBoxFilePath.ForeColor = System.Drawing.Color.Black;
            this.editBoxFilePath.Location = new System.Drawing.Point(97, 103);
            this.editBoxFilePath.MaxLength = 20;
            this.editBoxFilePath.Name = "editBoxFilePath";
            this.editBoxFilePath.ReadOnly = true;
            this.editBoxFilePath.Size = new System.Drawing.Size(324, 22);
            this.editBoxFilePath.TabIndex = 4;
            this.editBoxFilePath.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // panel
            // 
            this.panel.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("panel.BackgroundImage")));
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.labelHeader);
            this.panel.Controls.Add(this.label1);
            this.panel.Location = new System.Drawing.Point(6, 21);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(458, 59);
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
            this.labelHeader.Text = "$insertProjectName";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Image = ((System.Drawing.Image) (resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(417, 0);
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
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(484, 213);
            this.panel1.TabIndex = 7;
            // 
            // DefaultFolder
            // 
            this.AcceptButton = this.uiButtonEnd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(484, 266);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tableLayoutPanelCtrl);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DefaultFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "plugInForm/mainOffice2007Form";
            this.Text = "defaultFolder";
            this.tableLayoutPanelCtrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.uiGroupBox)).EndInit();
            this.uiGroupBox.ResumeLayout(false);
            this.uiGroupBox.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Janus.Windows.GridEX.EditControls.EditBox editBoxFilePath;
        private Janus.Windows.EditControls.UIButton uiButtonCancel;
        private Janus.Windows.EditControls.UIButton uiButtonEnd;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox;
        private Panel panel;
        private Label labelHeader;
        private Label labelPath;
        private TableLayoutPanel tableLayoutPanelCtrl;
        private Splitter splitter1;
        private Label label1;
        private FolderBrowserDialog folderBrowserDialog;
        private Button buttonBrowse;
        private Panel panel1;
    }
}

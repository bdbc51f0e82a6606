namespace calravia.TiIntMM.IRManagement.GUI
{
    partial class FormIRScenMananagement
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
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIRScenMananagement));
            this.panelBackground = new System.Windows.Forms.Panel();
            this.groupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.labeDiff = new System.Windows.Forms.Label();
            this.comboBoxDiff = new System.Windows.Forms.ComboBox();
            this.checkBoxContext = new System.Windows.Forms.CheckBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.textBoxInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxScenarioName = new System.Windows.Forms.TextBox();
            this.buttonEditAddress = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.labelButton = new System.Windows.Forms.Label();
            this.comboBoxButtons = new System.Windows.Forms.ComboBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnConfirm = new Janus.Windows.EditControls.UIButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOk = new Janus.Windows.EditControls.UIButton();
            this.buttonCancel = new Janus.Windows.EditControls.UIButton();
            this.tableLPControllo = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.panelBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLPControllo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBackground
            // 
            this.panelBackground.BackColor = System.Drawing.Color.Transparent;
            this.panelBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelBackground.Controls.Add(this.groupBox);
            this.panelBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackground.Location = new System.Drawing.Point(0, 0);
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Size = new System.Drawing.Size(369, 352);
            this.panelBackground.TabIndex = 0;
            this.panelBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackground_Paint);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labeDiff);
            this.groupBox.Controls.Add(this.comboBoxDiff);
            this.groupBox.Controls.Add(this.checkBoxContext);
            this.groupBox.Controls.Add(this.comboBoxType);
            this.groupBox.Controls.Add(this.panel);
            this.groupBox.Controls.Add(this.textBoxAddress);
            this.groupBox.Controls.Add(this.labelAddress);
            this.groupBox.Controls.Add(this.textBoxScenarioName);
            this.groupBox.Controls.Add(this.buttonEditAddress);
            this.groupBox.Controls.Add(this.labelName);
            this.groupBox.Controls.Add(this.labelButton);
            this.groupBox.Controls.Add(this.comboBoxButtons);
            this.groupBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox.Location = new System.Drawing.Point(9, 10);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(351, 336);
            this.groupBox.TabIndex = 15;
            this.groupBox.Text = "$Creazione scenario";
            this.groupBox.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // labeDiff
            // 
            this.labeDiff.BackColor = System.Drawing.Color.Transparent;
            this.labeDiff.Location = new System.Drawing.Point(39, 288);
            this.labeDiff.Name = "labeDiff";
            this.labeDiff.Size = new System.Drawing.Size(126, 29);
            this.labeDiff.TabIndex = 20;
            this.labeDiff.Text = "$Ambiente diffusion sonora:";
            // 
            // comboBoxDiff
            // 
            this.comboBoxDiff.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiff.Enabled = false;
            this.comboBoxDiff.FormattingEnabled = true;
            this.comboBoxDiff.Location = new System.Drawing.Point(171, 295);
            this.comboBoxDiff.Name = "comboBoxDiff";
            this.comboBoxDiff.Size = new System.Drawing.Size(125, 22);
            this.comboBoxDiff.TabIndex = 19;
            this.comboBoxDiff.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiff_SelectedIndexChanged);
            // 
            // checkBoxContext
            // 
            this.checkBoxContext.Location = new System.Drawing.Point(42, 231);
            this.checkBoxContext.Name = "checkBoxContext";
            this.checkBoxContext.Size = new System.Drawing.Size(254, 49);
            this.checkBoxContext.TabIndex = 16;
            this.checkBoxContext.Text = "$Attivare automaticamente l\'ingresso video dell\'interfaccia multimediale all\'attiva" +
                "zione dello scenario";
            this.checkBoxContext.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.checkBoxContext.UseVisualStyleBackColor = true;
            this.checkBoxContext.CheckedChanged += new System.EventHandler(this.checkBoxContext_CheckedChanged);
            // 
            // comboBoxType
            // 
            this.comboBoxType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(54, 95);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(242, 22);
            this.comboBoxType.TabIndex = 15;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // panel
            // 
            this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
            this.panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.textBoxInfo);
            this.panel.Controls.Add(this.label1);
            this.panel.Location = new System.Drawing.Point(17, 21);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(328, 59);
            this.panel.TabIndex = 14;
            this.panel.Tag = "plugInForm/panelInfo";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.BackColor = System.Drawing.Color.Transparent;
            this.textBoxInfo.ForeColor = System.Drawing.Color.Black;
            this.textBoxInfo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.textBoxInfo.Location = new System.Drawing.Point(0, 0);
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.Padding = new System.Windows.Forms.Padding(5);
            this.textBoxInfo.Size = new System.Drawing.Size(278, 58);
            this.textBoxInfo.TabIndex = 1;
            this.textBoxInfo.Text = "$Configurare lo scenario IR impostando i parametri sottostanti";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(284, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 58);
            this.label1.TabIndex = 3;
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAddress.Enabled = false;
            this.textBoxAddress.Location = new System.Drawing.Point(107, 169);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.ReadOnly = true;
            this.textBoxAddress.Size = new System.Drawing.Size(189, 22);
            this.textBoxAddress.TabIndex = 2;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelAddress.Location = new System.Drawing.Point(39, 176);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(61, 14);
            this.labelAddress.TabIndex = 6;
            this.labelAddress.Text = "$Indirizzo:";
            // 
            // textBoxScenarioName
            // 
            this.textBoxScenarioName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxScenarioName.Location = new System.Drawing.Point(107, 137);
            this.textBoxScenarioName.MaxLength = 50;
            this.textBoxScenarioName.Name = "textBoxScenarioName";
            this.textBoxScenarioName.Size = new System.Drawing.Size(189, 22);
            this.textBoxScenarioName.TabIndex = 13;
            this.textBoxScenarioName.TextChanged += new System.EventHandler(this.textBoxScenarioName_TextChanged);
            // 
            // buttonEditAddress
            // 
            this.buttonEditAddress.Location = new System.Drawing.Point(302, 169);
            this.buttonEditAddress.Name = "buttonEditAddress";
            this.buttonEditAddress.Size = new System.Drawing.Size(30, 22);
            this.buttonEditAddress.TabIndex = 7;
            this.buttonEditAddress.Text = "...";
            this.buttonEditAddress.UseVisualStyleBackColor = true;
            this.buttonEditAddress.Click += new System.EventHandler(this.buttonEditAddress_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Location = new System.Drawing.Point(39, 144);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(50, 14);
            this.labelName.TabIndex = 12;
            this.labelName.Text = "$Nome:";
            // 
            // labelButton
            // 
            this.labelButton.BackColor = System.Drawing.Color.Transparent;
            this.labelButton.Location = new System.Drawing.Point(39, 208);
            this.labelButton.Name = "labelButton";
            this.labelButton.Size = new System.Drawing.Size(126, 14);
            this.labelButton.TabIndex = 8;
            this.labelButton.Text = "$Pulsante:";
            // 
            // comboBoxButtons
            // 
            this.comboBoxButtons.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxButtons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtons.FormattingEnabled = true;
            this.comboBoxButtons.Location = new System.Drawing.Point(171, 203);
            this.comboBoxButtons.Name = "comboBoxButtons";
            this.comboBoxButtons.Size = new System.Drawing.Size(125, 22);
            this.comboBoxButtons.TabIndex = 9;
            this.comboBoxButtons.SelectedIndexChanged += new System.EventHandler(this.comboBoxButtons_SelectedIndexChanged);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 284);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(345, 3);
            this.splitter1.TabIndex = 15;
            this.splitter1.TabStop = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfirm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Icon = ((System.Drawing.Icon)(resources.GetObject("btnConfirm.Icon")));
            this.btnConfirm.Location = new System.Drawing.Point(252, 131);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(90, 25);
            this.btnConfirm.TabIndex = 0;
            this.btnConfirm.Text = "Conferma";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 352);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(369, 3);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            this.splitter2.Tag = "standardForm/splitter";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel1.BackgroundImage")));
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 355);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(369, 50);
            this.tableLayoutPanel1.TabIndex = 4;
            this.tableLayoutPanel1.Tag = "plugInForm/tableLayoutPanel";
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOk.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonOk.Icon")));
            this.buttonOk.Location = new System.Drawing.Point(180, 12);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Conferma";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonCancel.Icon")));
            this.buttonCancel.Location = new System.Drawing.Point(276, 12);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Annula";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLPControllo
            // 
            this.tableLPControllo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLPControllo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLPControllo.BackgroundImage")));
            this.tableLPControllo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLPControllo.ColumnCount = 6;
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLPControllo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLPControllo.Controls.Add(this.btnCancel, 4, 0);
            this.tableLPControllo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLPControllo.Location = new System.Drawing.Point(0, 0);
            this.tableLPControllo.Name = "tableLPControllo";
            this.tableLPControllo.RowCount = 1;
            this.tableLPControllo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLPControllo.Size = new System.Drawing.Size(200, 100);
            this.tableLPControllo.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Icon = ((System.Drawing.Icon)(resources.GetObject("btnCancel.Icon")));
            this.btnCancel.Location = new System.Drawing.Point(107, 37);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Annula";
            // 
            // FormIRScenMananagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(369, 405);
            this.Controls.Add(this.panelBackground);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormIRScenMananagement";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "standardForm/mainOffice2007Form";
            this.Text = "$Creazione scenario";
            this.Load += new System.EventHandler(this.FormIRScenMananagement_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormIRScenMananagement_KeyPress);
            this.panelBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLPControllo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonEditAddress;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.ComboBox comboBoxButtons;
        private System.Windows.Forms.Label labelButton;
        private System.Windows.Forms.TextBox textBoxScenarioName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TableLayoutPanel tableLPControllo;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnConfirm;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Janus.Windows.EditControls.UIButton buttonCancel;
        private Janus.Windows.EditControls.UIButton buttonOk;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label textBoxInfo;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIGroupBox groupBox;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.CheckBox checkBoxContext;
        private System.Windows.Forms.Label labeDiff;
        private System.Windows.Forms.ComboBox comboBoxDiff;
    }
}

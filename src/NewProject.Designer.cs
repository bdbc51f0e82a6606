namespace calravia.TiIntMM
{
    partial class NewProject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.uiGroupBox = new Janus.Windows.EditControls.UIGroupBox();
            this.labelName = new System.Windows.Forms.Label();
            this.editBoxName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.editBoxFilePath = new Janus.Windows.GridEX.EditControls.EditBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.uiButtonEnd = new Janus.Windows.EditControls.UIButton();
            this.uiButtonCancel = new Janus.Windows.EditControls.UIButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).BeginInit();
            this.uiGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelHeader.Size = new System.Drawing.Size(484, 40);
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiGroupBox
            // 
            this.uiGroupBox.Controls.Add(this.labelName);
            this.uiGroupBox.Controls.Add(this.editBoxName);
            this.uiGroupBox.Controls.Add(this.labelPath);
            this.uiGroupBox.Controls.Add(this.editBoxFilePath);
            this.uiGroupBox.Controls.Add(this.buttonBrowse);
            this.uiGroupBox.Location = new System.Drawing.Point(12, 50);
            this.uiGroupBox.Name = "uiGroupBox";
            this.uiGroupBox.Size = new System.Drawing.Size(460, 110);
            this.uiGroupBox.TabIndex = 0;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(10, 25);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(100, 20);
            // 
            // editBoxName
            // 
            this.editBoxName.Location = new System.Drawing.Point(115, 22);
            this.editBoxName.MaxLength = 60;
            this.editBoxName.Name = "editBoxName";
            this.editBoxName.Size = new System.Drawing.Size(330, 20);
            this.editBoxName.TabIndex = 0;
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(10, 65);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(100, 20);
            // 
            // editBoxFilePath
            // 
            this.editBoxFilePath.Location = new System.Drawing.Point(115, 62);
            this.editBoxFilePath.Name = "editBoxFilePath";
            this.editBoxFilePath.Size = new System.Drawing.Size(290, 20);
            this.editBoxFilePath.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(410, 60);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(35, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // uiButtonEnd
            // 
            this.uiButtonEnd.Location = new System.Drawing.Point(266, 175);
            this.uiButtonEnd.Name = "uiButtonEnd";
            this.uiButtonEnd.Size = new System.Drawing.Size(100, 25);
            this.uiButtonEnd.TabIndex = 1;
            this.uiButtonEnd.Click += new System.EventHandler(this.uiButtonEnd_Click);
            // 
            // uiButtonCancel
            // 
            this.uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uiButtonCancel.Location = new System.Drawing.Point(372, 175);
            this.uiButtonCancel.Name = "uiButtonCancel";
            this.uiButtonCancel.Size = new System.Drawing.Size(100, 25);
            this.uiButtonCancel.TabIndex = 2;
            this.uiButtonCancel.Click += new System.EventHandler(this.uiButtonCancel_Click);
            // 
            // NewProject
            // 
            this.AcceptButton = this.uiButtonEnd;
            this.CancelButton = this.uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(484, 215);
            this.Controls.Add(this.uiButtonCancel);
            this.Controls.Add(this.uiButtonEnd);
            this.Controls.Add(this.uiGroupBox);
            this.Controls.Add(this.labelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox)).EndInit();
            this.uiGroupBox.ResumeLayout(false);
            this.uiGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelHeader;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox;
        private System.Windows.Forms.Label labelName;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxName;
        private System.Windows.Forms.Label labelPath;
        private Janus.Windows.GridEX.EditControls.EditBox editBoxFilePath;
        private System.Windows.Forms.Button buttonBrowse;
        private Janus.Windows.EditControls.UIButton uiButtonEnd;
        private Janus.Windows.EditControls.UIButton uiButtonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}

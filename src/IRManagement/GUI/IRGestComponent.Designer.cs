namespace calravia.TiIntMM.IRManagement.GUI
{
    partial class IRGestComponent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRGestComponent));
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelComponentSubTitile = new System.Windows.Forms.Label();
            this.labelComponentTitle = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelGestIRPlaceHolder = new System.Windows.Forms.Panel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.BackgroundImage = ConfGraphics.bckg1_v_png;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.labelComponentSubTitile);
            this.panelHeader.Controls.Add(this.labelComponentTitle);
            this.panelHeader.Controls.Add(this.splitter1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(787, 90);
            this.panelHeader.TabIndex = 6;
            this.panelHeader.Tag = "standardForm/panelHeader";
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
            // labelComponentSubTitile
            // 
            this.labelComponentSubTitile.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentSubTitile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentSubTitile.Location = new System.Drawing.Point(80, 30);
            this.labelComponentSubTitile.Name = "labelComponentSubTitile";
            this.labelComponentSubTitile.Size = new System.Drawing.Size(691, 55);
            this.labelComponentSubTitile.TabIndex = 7;
            this.labelComponentSubTitile.Text = "$descrizione passo";
            // 
            // labelComponentTitle
            // 
            this.labelComponentTitle.AutoSize = true;
            this.labelComponentTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentTitle.ForeColor = System.Drawing.Color.Black;
            this.labelComponentTitle.Location = new System.Drawing.Point(80, 7);
            this.labelComponentTitle.Name = "labelComponentTitle";
            this.labelComponentTitle.Size = new System.Drawing.Size(163, 14);
            this.labelComponentTitle.TabIndex = 3;
            this.labelComponentTitle.Text = "$Acquisizione comandi IR";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 88);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(787, 2);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // panelGestIRPlaceHolder
            // 
            this.panelGestIRPlaceHolder.BackColor = System.Drawing.Color.Transparent;
            this.panelGestIRPlaceHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGestIRPlaceHolder.Location = new System.Drawing.Point(0, 90);
            this.panelGestIRPlaceHolder.Margin = new System.Windows.Forms.Padding(0);
            this.panelGestIRPlaceHolder.Name = "panelGestIRPlaceHolder";
            this.panelGestIRPlaceHolder.Size = new System.Drawing.Size(787, 543);
            this.panelGestIRPlaceHolder.TabIndex = 7;
            // 
            // IRGestComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.panelGestIRPlaceHolder);
            this.Controls.Add(this.panelHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IRGestComponent";
            this.Size = new System.Drawing.Size(787, 633);
            this.Tag = "standardForm/main";
            this.Resize += new System.EventHandler(this.IRGestComponent_Resize);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelComponentSubTitile;
        private System.Windows.Forms.Label labelComponentTitle;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelGestIRPlaceHolder;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

namespace PreciseLog
{
    partial class FrmAbout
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
            this.linkVelrorix = new System.Windows.Forms.LinkLabel();
            this.lblNameVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // linkVelrorix
            // 
            this.linkVelrorix.AutoSize = true;
            this.linkVelrorix.Location = new System.Drawing.Point(21, 80);
            this.linkVelrorix.Name = "linkVelrorix";
            this.linkVelrorix.Size = new System.Drawing.Size(103, 13);
            this.linkVelrorix.TabIndex = 1;
            this.linkVelrorix.TabStop = true;
            this.linkVelrorix.Text = "www.velrorix.example";
            this.linkVelrorix.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkVelrorix_LinkClicked);
            // 
            // lblNameVersion
            // 
            this.lblNameVersion.AutoSize = true;
            this.lblNameVersion.Location = new System.Drawing.Point(21, 107);
            this.lblNameVersion.Name = "lblNameVersion";
            this.lblNameVersion.Size = new System.Drawing.Size(60, 13);
            this.lblNameVersion.TabIndex = 2;
            this.lblNameVersion.Text = "PreciseLog";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Image = global::PreciseLog.Properties.Resources.velrorix_logo;
            this.pictureBox1.Location = new System.Drawing.Point(24, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(266, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 142);
            this.Controls.Add(this.lblNameVersion);
            this.Controls.Add(this.linkVelrorix);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowIcon = false;
            this.Text = "About";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAbout_FormClosing);
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkVelrorix;
        private System.Windows.Forms.Label lblNameVersion;
    }
}

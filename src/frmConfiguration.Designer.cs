namespace PreciseLog
{
    partial class frmConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguration));
            this.txtSaveDirectory = new System.Windows.Forms.TextBox();
            this.lblSaveDir = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSaveDialog = new System.Windows.Forms.Button();
            this.btnBlackboxDialog = new System.Windows.Forms.Button();
            this.lblBlackboxDir = new System.Windows.Forms.Label();
            this.txtBlackboxDirectory = new System.Windows.Forms.TextBox();
            this.btnWindDialog = new System.Windows.Forms.Button();
            this.lblWindDir = new System.Windows.Forms.Label();
            this.txtWindDirectory = new System.Windows.Forms.TextBox();
            this.chkSOGMa = new System.Windows.Forms.CheckBox();
            this.txtMAWindow = new System.Windows.Forms.TextBox();
            this.lblMAWindow = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_readingGap = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtSaveDirectory
            // 
            this.txtSaveDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSaveDirectory.Location = new System.Drawing.Point(12, 30);
            this.txtSaveDirectory.Name = "txtSaveDirectory";
            this.txtSaveDirectory.Size = new System.Drawing.Size(328, 20);
            this.txtSaveDirectory.TabIndex = 0;
            // 
            // lblSaveDir
            // 
            this.lblSaveDir.AutoSize = true;
            this.lblSaveDir.Location = new System.Drawing.Point(12, 14);
            this.lblSaveDir.Name = "lblSaveDir";
            this.lblSaveDir.Size = new System.Drawing.Size(77, 13);
            this.lblSaveDir.TabIndex = 1;
            this.lblSaveDir.Text = "Save Directory";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(293, 279);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSaveDialog
            // 
            this.btnSaveDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveDialog.Location = new System.Drawing.Point(346, 29);
            this.btnSaveDialog.Name = "btnSaveDialog";
            this.btnSaveDialog.Size = new System.Drawing.Size(22, 22);
            this.btnSaveDialog.TabIndex = 3;
            this.btnSaveDialog.Text = "...";
            this.btnSaveDialog.UseVisualStyleBackColor = true;
            this.btnSaveDialog.Click += new System.EventHandler(this.btnSaveDialog_Click);
            // 
            // btnBlackboxDialog
            // 
            this.btnBlackboxDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBlackboxDialog.Location = new System.Drawing.Point(346, 80);
            this.btnBlackboxDialog.Name = "btnBlackboxDialog";
            this.btnBlackboxDialog.Size = new System.Drawing.Size(22, 22);
            this.btnBlackboxDialog.TabIndex = 6;
            this.btnBlackboxDialog.Text = "...";
            this.btnBlackboxDialog.UseVisualStyleBackColor = true;
            this.btnBlackboxDialog.Click += new System.EventHandler(this.btnBlackboxDialog_Click);
            // 
            // lblBlackboxDir
            // 
            this.lblBlackboxDir.AutoSize = true;
            this.lblBlackboxDir.Location = new System.Drawing.Point(12, 65);
            this.lblBlackboxDir.Name = "lblBlackboxDir";
            this.lblBlackboxDir.Size = new System.Drawing.Size(96, 13);
            this.lblBlackboxDir.TabIndex = 5;
            this.lblBlackboxDir.Text = "Blackbox Directory";
            // 
            // txtBlackboxDirectory
            // 
            this.txtBlackboxDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBlackboxDirectory.Location = new System.Drawing.Point(12, 81);
            this.txtBlackboxDirectory.Name = "txtBlackboxDirectory";
            this.txtBlackboxDirectory.Size = new System.Drawing.Size(328, 20);
            this.txtBlackboxDirectory.TabIndex = 4;
            // 
            // btnWindDialog
            // 
            this.btnWindDialog.Enabled = false;
            this.btnWindDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWindDialog.Location = new System.Drawing.Point(346, 135);
            this.btnWindDialog.Name = "btnWindDialog";
            this.btnWindDialog.Size = new System.Drawing.Size(22, 22);
            this.btnWindDialog.TabIndex = 9;
            this.btnWindDialog.Text = "...";
            this.btnWindDialog.UseVisualStyleBackColor = true;
            this.btnWindDialog.Click += new System.EventHandler(this.btnWindDialog_Click);
            // 
            // lblWindDir
            // 
            this.lblWindDir.AutoSize = true;
            this.lblWindDir.Location = new System.Drawing.Point(12, 120);
            this.lblWindDir.Name = "lblWindDir";
            this.lblWindDir.Size = new System.Drawing.Size(77, 13);
            this.lblWindDir.TabIndex = 8;
            this.lblWindDir.Text = "Wind Directory";
            // 
            // txtWindDirectory
            // 
            this.txtWindDirectory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWindDirectory.Enabled = false;
            this.txtWindDirectory.Location = new System.Drawing.Point(12, 136);
            this.txtWindDirectory.Name = "txtWindDirectory";
            this.txtWindDirectory.Size = new System.Drawing.Size(328, 20);
            this.txtWindDirectory.TabIndex = 7;
            // 
            // chkSOGMa
            // 
            this.chkSOGMa.AutoSize = true;
            this.chkSOGMa.Location = new System.Drawing.Point(12, 177);
            this.chkSOGMa.Name = "chkSOGMa";
            this.chkSOGMa.Size = new System.Drawing.Size(130, 17);
            this.chkSOGMa.TabIndex = 11;
            this.chkSOGMa.Text = "SOG Moving Average";
            this.chkSOGMa.UseVisualStyleBackColor = true;
            this.chkSOGMa.CheckedChanged += new System.EventHandler(this.chkSOGMa_CheckedChanged);
            // 
            // txtMAWindow
            // 
            this.txtMAWindow.Location = new System.Drawing.Point(61, 200);
            this.txtMAWindow.Name = "txtMAWindow";
            this.txtMAWindow.Size = new System.Drawing.Size(47, 20);
            this.txtMAWindow.TabIndex = 12;
            this.txtMAWindow.Text = "0";
            this.txtMAWindow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMAWindow
            // 
            this.lblMAWindow.AutoSize = true;
            this.lblMAWindow.Location = new System.Drawing.Point(12, 203);
            this.lblMAWindow.Name = "lblMAWindow";
            this.lblMAWindow.Size = new System.Drawing.Size(46, 13);
            this.lblMAWindow.TabIndex = 13;
            this.lblMAWindow.Text = "Window";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(114, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "minute(s)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Log reading gap";
            // 
            // txt_readingGap
            // 
            this.txt_readingGap.Enabled = false;
            this.txt_readingGap.Location = new System.Drawing.Point(102, 242);
            this.txt_readingGap.Name = "txt_readingGap";
            this.txt_readingGap.Size = new System.Drawing.Size(47, 20);
            this.txt_readingGap.TabIndex = 16;
            this.txt_readingGap.Text = "20";
            this.txt_readingGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 245);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "second(s)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 314);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_readingGap);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMAWindow);
            this.Controls.Add(this.txtMAWindow);
            this.Controls.Add(this.chkSOGMa);
            this.Controls.Add(this.btnWindDialog);
            this.Controls.Add(this.lblWindDir);
            this.Controls.Add(this.txtWindDirectory);
            this.Controls.Add(this.btnBlackboxDialog);
            this.Controls.Add(this.lblBlackboxDir);
            this.Controls.Add(this.txtBlackboxDirectory);
            this.Controls.Add(this.btnSaveDialog);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblSaveDir);
            this.Controls.Add(this.txtSaveDirectory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguration";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtSaveDirectory;
        private System.Windows.Forms.Label lblSaveDir;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.FolderBrowserDialog folderDialog;
        private System.Windows.Forms.Button btnSaveDialog;
        private System.Windows.Forms.Button btnBlackboxDialog;
        private System.Windows.Forms.Label lblBlackboxDir;
        private System.Windows.Forms.TextBox txtBlackboxDirectory;
        private System.Windows.Forms.Button btnWindDialog;
        private System.Windows.Forms.Label lblWindDir;
        private System.Windows.Forms.TextBox txtWindDirectory;
        private System.Windows.Forms.CheckBox chkSOGMa;
        private System.Windows.Forms.TextBox txtMAWindow;
        private System.Windows.Forms.Label lblMAWindow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_readingGap;
        private System.Windows.Forms.Label label3;
    }
}

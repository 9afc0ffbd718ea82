/*
 * Shows an about dialog whose link opens a stored address and whose name label gets the Config
 * version when the form loads.
 */
using System;
using System.Windows.Forms;

namespace PreciseLog
{
    public partial class FrmAbout : Form
    {
        #region Properties
        private string version = Config.Version;

        private string address = "http://www.velrorix.example";

        #endregion
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            linkVelrorix.Text  = address;
            // Appends to the designer text, so "PreciseLog" with version 1.2 shows as "PreciseLog
            // 1.2".
            lblNameVersion.Text += $" {version}";
        }

        public string Version => version;

        private void linkVelrorix_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(address);
        }        

        private void FrmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // Any close, including the title-bar button, reports OK to a ShowDialog caller.
            DialogResult = DialogResult.OK;
        }
    }
}

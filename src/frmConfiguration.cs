/*
 * Edits the settings held in the static Config and keeps them as key=value lines in an ini file
 * under Config.IniPath\Config.AppName. On load the file is read into Config, then Config fills the
 * controls. On OK the controls are copied back into Config and the whole file is rewritten from
 * Config. All three directory buttons share one FolderBrowserDialog, so each picker opens at the
 * last chosen path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PreciseLog
{
    public partial class frmConfiguration : Form
    {        
        private ToolTip ttSettings;

        #region Constructor and Load

        public frmConfiguration()
        {            
            InitializeComponent();
            ttSettings = new ToolTip();
            // Delays are in milliseconds: tips appear after half a second and hide after five
            // seconds.
            ttSettings.AutoPopDelay = 5000;
            ttSettings.InitialDelay = 500;
            ttSettings.ReshowDelay = 500;
            ttSettings.SetToolTip(lblSaveDir, "Directory to save the spreadsheet file");
            ttSettings.SetToolTip(lblBlackboxDir, "Directory of the PreciseNav's blackbox folder");
            ttSettings.SetToolTip(lblWindDir, "(DEPRECATED) Directory of the PreciseNav's wind data folder");
            ttSettings.SetToolTip(chkSOGMa, "Use to save the moving average of SOG data");
            ttSettings.SetToolTip(lblMAWindow, "Window used to calculate the moving average, in minutes");
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // Runs first because the controls are filled from Config; keys absent from the file
            // keep their current Config values.
            ReadIniFile();

            folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // The save path also becomes the folder where the first opened picker starts.
            folderDialog.SelectedPath = Config.SavefilePath;
            txtSaveDirectory.Text = folderDialog.SelectedPath;
            txtBlackboxDirectory.Text = Config.BlackboxPath;
            txtWindDirectory.Text = Config.WindPath;
            chkSOGMa.Checked = Config.UseSOGMovingAverage;
            txtMAWindow.Text = Config.SOGMaWindow;
            // Setting Checked raises CheckedChanged only on a change, so when false is stored no
            // event fires and this call is what disables the window box.
            EnableSOGMa(chkSOGMa.Checked);
            txt_readingGap.Text = $"{Config.ParseReadWindow}";
        }

        #endregion

        #region Save and Load

        private async void btnOk_Click(object sender, EventArgs e)
        {
            // Config is filled before UpdateIni because it writes from Config, not from the
            // controls. The window text is saved even while its box is disabled. A reading gap
            // that is not a whole number keeps the previous one, as an empty path does.
            Config.SavefilePath = txtSaveDirectory.Text;
            Config.BlackboxPath = txtBlackboxDirectory.Text;
            Config.WindPath = txtWindDirectory.Text;
            Config.UseSOGMovingAverage = chkSOGMa.Checked;
            Config.SOGMaWindow = txtMAWindow.Text;
            if (int.TryParse(txt_readingGap.Text, out int readingGap))
                Config.ParseReadWindow = readingGap;
            // Awaited before DialogResult is set, so the form stays open until the file is
            // written; if writing throws, DialogResult stays unset.
            await UpdateIni();
            DialogResult = DialogResult.OK;
        }

        private async Task UpdateIni()
        {
            // Create leaves an existing folder as it is and makes sure the folder exists before
            // the writer opens a file inside it.
            DirectoryInfo dataFolder = new DirectoryInfo($"{Config.IniPath}\\{Config.AppName}");
            dataFolder.Create();
            string filePath = $"{Config.IniPath}\\{Config.AppName}\\{Config.AppName.ToLower()}.ini";
            // A StreamWriter opened with only a path replaces any existing file, so each save
            // rewrites every key.
            using (StreamWriter configFile = new StreamWriter(filePath))
            {
                // Lines are split by "\n", and ReadLine accepts that. A path containing "=" reads
                // back whole, because the reader splits only at the first "=". The flag is written
                // as True or False.
                await configFile.WriteLineAsync($"SavePath=" + Config.SavefilePath +
                                                $"\nBlackboxPath=" + Config.BlackboxPath +
                                                $"\nWindPath=" + Config.WindPath +
                                                $"\nUseSOGMovingAverage={Config.UseSOGMovingAverage}" +
                                                $"\nSOGMaWindow=" + Config.SOGMaWindow +
                                                $"\nParseReadingWindow={Config.ParseReadWindow}");
            }
        }
        #endregion

        #region Dialog

        /// <summary>
        /// Cancel leaves the text box unchanged.
        /// </summary>
        private void btnWindDialog_Click(object sender, EventArgs e)
        {            
            if(folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtWindDirectory.Text = folderDialog.SelectedPath;
            }
        }

        private void btnBlackboxDialog_Click(object sender, EventArgs e)
        {            
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtBlackboxDirectory.Text = folderDialog.SelectedPath;
            }
        }

        private void btnSaveDialog_Click(object sender, EventArgs e)
        {
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                txtSaveDirectory.Text = folderDialog.SelectedPath;
            }
        }
        #endregion

        #region auxliar methods
        /// <summary>
        /// Each line is split at its first "=" into key and value. Keys match case-sensitively,
        /// lines without "=" or with unknown keys are skipped, and a later duplicate key overwrites
        /// an earlier one.
        /// </summary>
        private void ReadIniFile()
        {
            string filePath = $"{Config.IniPath}\\{Config.AppName}\\{Config.AppName.ToLower()}.ini";
            if (File.Exists(filePath))
            {
                using (StreamReader configFile = new StreamReader(filePath))
                {
                    List<string> lines = new List<string>();
                    while (!configFile.EndOfStream)
                    {
                        lines.Add(configFile.ReadLine());
                    }
                    foreach (string line in lines)
                    {
                        var pos = line.IndexOf("=");
                        if (pos != -1)
                        {
                            if (line.Substring(0, pos) == "SavePath")
                            {
                                Config.SavefilePath = line.Substring(pos + 1);
                            }
                            if (line.Substring(0, pos) == "BlackboxPath")
                            {
                                Config.BlackboxPath = line.Substring(pos + 1);
                            }
                            if (line.Substring(0, pos) == "WindPath")
                            {
                                Config.WindPath = line.Substring(pos + 1);
                            }
                            if (line.Substring(0, pos) == "UseSOGMovingAverage")
                            {
                                // Only the exact text "True" turns the average on; "true" or
                                // anything else turns it off.
                                Config.UseSOGMovingAverage = line.Substring(pos + 1) == "True";
                            }
                            if (line.Substring(0, pos) == "SOGMaWindow")
                            {
                                Config.SOGMaWindow = line.Substring(pos + 1);
                            }
                            if (line.Substring(0, pos) == "ParseReadingWindow")
                            {
                                // A non-numeric value makes int.Parse throw, which leaves
                                // Options_Load before any control is filled.
                                Config.ParseReadWindow = int.Parse(line.Substring(pos + 1));
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void chkSOGMa_CheckedChanged(object sender, EventArgs e)
        {
            var chkSOG = sender as CheckBox;
            EnableSOGMa(chkSOG.Checked);
        }

        private void EnableSOGMa(bool value)
        {
            txtMAWindow.Enabled = value;
        }
    }
}

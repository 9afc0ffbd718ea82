/*
 * Reads blackbox log files whose names encode a date and hour, takes one sample row per chosen
 * time step, and exports the rows to an Excel file. On the General tab, fmrMain_Load fills the
 * date pickers and builds the SogManager. btnStart_Click then checks the inputs, gets the files
 * from FilePicker.Pick and asks where to save. It runs ParseFilesEx, which groups log lines into
 * Field rows through SaveOnObject, and hands SetupColumnTitles and SetupColumnContent output to
 * GeneralExporter. The ROV Position tab lists transponder codes with TransponderAssistant and
 * exports the ticked ones through TranspondersExporter. Shared state includes the
 * dataTypesSelected mask kept by clbData_ItemCheck, frequency, sogManager, transponderType, and
 * the reader that LoadFileToRead replaces for each file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using OfficeOpenXml;
using PreciseLog.Models;
using PreciseLog.Export;
using PreciseLog.Utils;
using System.Globalization;

namespace PreciseLog
{
    public partial class fmrMain : Form
    {
        /// <summary>
        /// The year pickers list the current year and the yearOffset years before it. The loop
        /// bound is inclusive, so 10 gives 11 entries, from Y down to Y-10.
        /// </summary>
        const int yearOffset = 10;

        /// <summary>
        /// Line kinds as returned by BlackboxUtils.GetLineType. SaveOnObject switches on them, and
        /// CheckTransponderType maps kinds 1, 3 and 4 to a TransponderType.
        /// </summary>
        const int GPS_LINE = 0;
        const int ORIGINAL_TRANSPONDER_LINE = 1;
        const int WIND_LINE = 2;
        const int ACOUSTIC_TRANSPONDER_LINE = 3;
        const int INERTIAL_TRANSPONDER_LINE = 4;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip stpStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolTip toolTipControl;

        /// <summary>
        /// Starts from Config.SavefilePath. btnStart_Click replaces it with the folder chosen in
        /// the save dialog, and the configuration dialog resets it from Config. fmrMain_FormClosing
        /// also writes into this folder.
        /// </summary>
        private string savePath = Config.SavefilePath;
        private ToolTip toolTip;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;

        /// <summary>
        /// Set on each General export. Parsing runs only when the blackbox folder exists.
        /// </summary>
        private DirectoryInfo blackboxDirectory;
        private DirectoryInfo windDirectory;
        /// <summary>
        /// The open log file and its reader. LoadFileToRead closes the previous stream before it
        /// opens the next file, and fmrMain_FormClosing closes the reader that remains.
        /// </summary>
        private FileStream inputFile;
        private StreamReader reader;
        /// <summary>
        /// When this is not null, SaveXLSFile saves and disposes it. Both export handlers stop with
        /// an error message if it is still set at export time.
        /// </summary>
        private OfficeOpenXml.ExcelPackage excel;

        /// <summary>
        /// Sampling step in seconds, taken from the chosen frequency text. "1 sec" gives 1 and "5
        /// min" gives 300.
        /// </summary>
        private float frequency;
        /// <summary>
        /// Bit mask of DataType flags that follows the ticks in clbData. It starts at 0 and gets
        /// the GPS flag when fmrMain_Load ticks the GPS item.
        /// </summary>
        private int dataTypesSelected;
        private TabControl tabControl1;
        private TabPage tabGeneral;
        private Button btnStart;
        private Label lblData;
        private Label lblFreq;
        private ComboBox cbxFreq;
        private ComboBox cbx_versions;
        private Label label1;
        private Label lblEnd;
        private Label lblBegin;
        private CheckedListBox clbData;
        private Label lblHour;
        private Label lblDay;
        private Label lblMonth;
        private Label lblYear;
        private ComboBox cbxEndHour;
        private ComboBox cbxEndDay;
        private ComboBox cbxEndMonth;
        private ComboBox cbxEndYear;
        private ComboBox cbxBeginHour;
        private ComboBox cbxBeginDay;
        private ComboBox cbxBeginMonth;
        private ComboBox cbxBeginYear;
        private TabPage tabTransponders;
        private Button btn_loadTransponders;
        private Label label2;
        private ComboBox cbx_frequencyT;
        private Label label3;
        private Label label4;
        private ComboBox cbx_endHourT;
        private ComboBox cbx_endDayT;
        private ComboBox cbx_endMonthT;
        private ComboBox cbx_endYearT;
        private ComboBox cbx_beginHourT;
        private ComboBox cbx_beginDayT;
        private ComboBox cbx_beginMonthT;
        private ComboBox cbx_beginYearT;
        private Label label6;
        private Label label5;
        private Button btn_startTransponders;
        private CheckedListBox chklist_inertials;
        private CheckedListBox chklist_acoustics;
        private Button btn_dev;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private List<float> sogArray;
        /// <summary>
        /// Timestamps of consecutive GPS lines; their difference is passed to SogManager with each
        /// speed. prevTime keeps its value between exports, so the first GPS line of a run is
        /// measured against the last line of the previous run, or against the default DateTime on
        /// the first run.
        /// </summary>
        private DateTime currTime, prevTime;
        private TimeSpan diff;
        private SogManager sogManager;
        /// <summary>
        /// Codes found by the last Load Data click, under the "a" key for acoustics and "i" for
        /// inertials.
        /// </summary>
        private Dictionary<string, string[]> transponders;
        /// <summary>
        /// Reassigned on every selected line in ParseFilesEx from CheckTransponderType. It becomes
        /// true on each line read after a transponder kind has been recorded.
        /// </summary>
        private bool multipleTranspondersType;
        /// <summary>
        /// Moving-average window in seconds. Config holds minutes, which are multiplied by 60. If
        /// the Config text does not parse, double.TryParse leaves 0.
        /// </summary>
        private double sogMaWindow = 1;
        /// <summary>
        /// The first transponder kind met during ParseFilesEx. Each parse resets it to None, and
        /// SetupColumnTitles uses it to name the last two transponder columns.
        /// </summary>
        private TransponderType transponderType = TransponderType.None;

        public fmrMain()
        {
            // InitializeComponent must run first, because it creates the combo boxes configured
            // below.
            InitializeComponent();

            // The date combos keep the editable drop-down style, so typed text brings up matching
            // entries. All 16 date pickers on both tabs get the same setting.
            cbxBeginYear.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxBeginMonth.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxBeginDay.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxBeginHour.AutoCompleteMode = AutoCompleteMode.Suggest;

            cbxEndYear.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxEndMonth.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxEndDay.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbxEndHour.AutoCompleteMode = AutoCompleteMode.Suggest;

            cbx_beginYearT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_beginMonthT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_beginDayT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_beginHourT.AutoCompleteMode = AutoCompleteMode.Suggest;

            cbx_endYearT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_endMonthT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_endDayT.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbx_endHourT.AutoCompleteMode = AutoCompleteMode.Suggest;
        }

        /// <summary>
        /// Fills the date pickers: years newest first, months 1 to 12, days 1 to 31, hours 0 to 23.
        /// Months and days start at 1, which the setup helpers rely on when they select by value
        /// minus one; hours start at 0 and are selected by their value.
        /// </summary>
        private void fmrMain_Load(object sender, EventArgs e)
        {
            // The window title comes from Config and replaces the designer caption.
            Text = Config.AppName;
            
            // A second ToolTip for the labels; toolTipControl from the designer already covers the
            // combos and buttons.
            toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;

            toolTip.SetToolTip(lblBegin, "Oldest date to visualize");
            toolTip.SetToolTip(lblEnd, "Most recent date to visualize");
            toolTip.SetToolTip(lblFreq, "Time step, in minutes, to read from the log");
            toolTip.SetToolTip(lblData, "Type of data to extract from the log");

            // DateTime.Now is read once, so the year, month, day and hour all come from the same
            // instant.
            var date = DateTime.Now;
            int year = date.Year;
            int month = date.Month;
            int day = date.Day;
            int hour = date.Hour;

            // Years are added newest first, so index 0 is the current year. SetupInitialDateTime
            // finds the year by value for that reason.
            for (int i = 0; i <= yearOffset; ++i)
            {
                cbxBeginYear.Items.Add(year - i);
                cbx_beginYearT.Items.Add(year - i);

                cbxEndYear.Items.Add(year - i);
                cbx_endYearT.Items.Add(year - i);
            }

            for (int i = 0; i < 12; ++i)
            {
                cbxBeginMonth.Items.Add(i + 1);
                cbx_beginMonthT.Items.Add(i + 1);

                cbxEndMonth.Items.Add(i + 1);
                cbx_endMonthT.Items.Add(i + 1);
            }

            // Every month gets 31 day entries. The pickers do not stop at the real length of a
            // month.
            for (int i = 0; i < 31; ++i)
            {
                cbxBeginDay.Items.Add(i + 1);
                cbx_beginDayT.Items.Add(i + 1);

                cbxEndDay.Items.Add(i + 1);
                cbx_endDayT.Items.Add(i + 1);
            }

            // Hours are listed 0 to 23, as the log file names count them.
            for (int i = 0; i < 24; ++i)
            {
                cbxBeginHour.Items.Add(i);
                cbx_beginHourT.Items.Add(i);
                cbxEndHour.Items.Add(i);
                cbx_endHourT.Items.Add(i);
            }

            // The default range runs from the same hour yesterday to the current hour. AddDays
            // handles rollovers: on the first of a month the begin day is the last day of the
            // previous month, and on the first day of a year the begin year is Y-1, which sits at
            // index 1.
            var yesterday = date.AddDays(-1);
            SetupInitialDateTime(yesterday.Year, yesterday.Month, yesterday.Day, hour, year, month, day, hour);
            SetupInitialDateTimeTransponder(yesterday.Year, yesterday.Month, yesterday.Day, hour, year, month, day, hour);

            // Both frequency lists open on their first item, "1 sec".
            cbxFreq.SelectedIndex = 0;
            cbx_frequencyT.SelectedIndex = 0;

            // SetItemChecked raises clbData_ItemCheck, which sets the GPS bit in
            // dataTypesSelected. btnStart_Click refuses to run without item 0 ticked.
            int gpsIndex = clbData.Items.IndexOf("GPS");
            clbData.SetItemChecked(gpsIndex, true);

            // A window of "5" minutes becomes 300 seconds. SogManager receives the value truncated
            // to an int, so 1.5 minutes gives 90.
            double.TryParse(Config.SOGMaWindow, out sogMaWindow);
            sogMaWindow *= 60;

            sogManager = new SogManager((int)sogMaWindow);
        }

        /// <summary>
        /// Years are found by value because their list runs newest first. Months and days are
        /// selected by index value minus one because those lists start at 1, hours by their value.
        /// </summary>
        private void SetupInitialDateTime(int begin_year, int begin_month, int begin_day, int begin_hour,
                                                                       int end_year, int end_month, int end_day, int end_hour)
        {
            // IndexOf returns -1 for a year not in the list, which leaves the year combo with no
            // selection.
            cbxBeginYear.SelectedIndex = cbxBeginYear.Items.IndexOf(begin_year);
            cbxBeginMonth.SelectedIndex = begin_month - 1;
            cbxBeginDay.SelectedIndex = begin_day - 1;
            // The hour list starts at 0, so an hour value is also its index: hour 14 selects index
            // 14.
            cbxBeginHour.SelectedIndex = begin_hour;

            cbxEndYear.SelectedIndex = cbxEndYear.Items.IndexOf(end_year);
            cbxEndMonth.SelectedIndex = end_month - 1;
            cbxEndDay.SelectedIndex = end_day - 1;
            cbxEndHour.SelectedIndex = end_hour;
        }

        /// <summary>
        /// Same value-to-index mapping as SetupInitialDateTime, applied to the combos on the ROV
        /// Position tab.
        /// </summary>
        private void SetupInitialDateTimeTransponder(int begin_year, int begin_month, int begin_day, int begin_hour,
                                                                       int end_year, int end_month, int end_day, int end_hour)
        {
            cbx_beginYearT.SelectedIndex = cbx_beginYearT.Items.IndexOf(begin_year);
            cbx_beginMonthT.SelectedIndex = begin_month - 1;
            cbx_beginDayT.SelectedIndex = begin_day - 1;
            cbx_beginHourT.SelectedIndex = begin_hour;

            cbx_endYearT.SelectedIndex = cbx_endYearT.Items.IndexOf(end_year);
            cbx_endMonthT.SelectedIndex = end_month - 1;
            cbx_endDayT.SelectedIndex = end_day - 1;
            cbx_endHourT.SelectedIndex = end_hour;
        }

        private void fmrMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves any pending ExcelPackage under a timestamped name in savePath; SaveXLSFile
            // does nothing when none is pending. The steps below then release the log reader.
            SaveXLSFile(savePath + "\\POS_LOG_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".xlsx");

            if (reader != null)
            {
                // Closing the StreamReader also closes the FileStream it wraps, so inputFile only
                // needs its reference dropped afterwards.
                reader.Close();
                reader = null;
            }

            if (inputFile != null)
            {
                inputFile = null;
            }
        }

        /// <summary>
        /// Closes the previous FileStream, which the old reader wraps, and drops both references
        /// before opening the named file. The caller stores the returned reader in the reader
        /// field.
        /// </summary>
        private StreamReader LoadFileToRead(string name)
        {
            if (inputFile != null)
            {
                inputFile.Close();
                inputFile = null;
            }
            if (reader != null)
            {
                reader = null;
            }

            if (inputFile == null && reader == null)
            {
                // FileShare.ReadWrite lets a log be opened while another process still has it open
                // for writing. File.Open throws if the file has gone missing.
                inputFile = File.Open(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                return new StreamReader(inputFile);
            }
            return null;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Checked index 0 is GPS. The handler stops here when the warning box returns OK.
            if (!clbData.CheckedIndices.Contains(0))
            {
                if (MessageBox.Show("GPS must be enabled.", "Warning") == DialogResult.OK)
                    return;
            }

            // Every early return below calls EnableControls(true) again, so the General tab is
            // never left locked.
            EnableControls(false);
            string strBegin = "";
            string strEnd = "";

            // Each picker value is cast to int, so every date combo must hold a selected item.
            // FormatToBlackBoxFilename turns year, month, day and hour into the numeric name used
            // by the log files.
            strBegin = Helper.FormatToBlackBoxFilename((int)cbxBeginYear.SelectedItem,
                                                       (int)cbxBeginMonth.SelectedItem,
                                                       (int)cbxBeginDay.SelectedItem,
                                                       (int)cbxBeginHour.SelectedItem);

            strEnd = Helper.FormatToBlackBoxFilename((int)cbxEndYear.SelectedItem,
                                                     (int)cbxEndMonth.SelectedItem,
                                                     (int)cbxEndDay.SelectedItem,
                                                     (int)cbxEndHour.SelectedItem);

            // Both names are compared as integers. A begin later than the end is rejected, while
            // equal values are accepted and give a range of one file name.
            if (int.Parse(strBegin) > int.Parse(strEnd))
            {
                MessageBox.Show("Incomplatible date range. Please, enter a valid period:\nBegin must be older date than End.",
                    "Error");
                EnableControls(true);
                return;
            }

            blackboxDirectory = new DirectoryInfo(Config.BlackboxPath);
            windDirectory = new DirectoryInfo(Config.WindPath);
            FileInfo[] files;

            try
            {
                // FilePicker.Pick returns the files in the range. A missing blackbox folder raises
                // DirectoryNotFoundException, which is shown in the status bar.
                files = FilePicker.Pick(Config.BlackboxPath, strBegin, strEnd);
            }
            catch (DirectoryNotFoundException)
            {
                toolStripStatusLabel1.Text = "Directory of log was not found in your system root.";
                EnableControls(true);
                return;
            }

            var fileList = new List<FileInfo>(files);
            if (fileList.Count == 0)
            {
                MessageBox.Show("The are no files in the period specified.", "Error");
                EnableControls(true);
                return;
            }

            // Checked after the files are found: a frequency must be chosen and at least one data
            // kind ticked.
            if (cbxFreq.SelectedIndex == -1 || clbData.CheckedItems.Count == 0)
            {
                MessageBox.Show("Fill all the fields.");
                EnableControls(true);
                return;
            }

            float mytime = 0;
            string type = "";
            string times = cbxFreq.SelectedItem.ToString();
            // GetTimeFromString splits text such as "15 min" into 15 and "min". Seconds are kept
            // as they are and any other unit is multiplied by 60, so "15 min" gives 900.
            Helper.GetTimeFromString(out mytime, out type, times);

            if (type == "sec")
                frequency = mytime;

            else
                frequency = mytime * 60;

            saveFileDialog1.Title = "Save as...";
            saveFileDialog1.Filter = "Excel File|*.xlsx";
            saveFileDialog1.FilterIndex = 0;
            // The default file name carries a day-month-year and hour-minute-second stamp.
            saveFileDialog1.FileName = "POS_LOG_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
            saveFileDialog1.DefaultExt = ".xlsx";
            saveFileDialog1.InitialDirectory = savePath;
            saveFileDialog1.RestoreDirectory = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder becomes savePath for the next dialog and for the save made on
                // closing.
                savePath = Path.GetDirectoryName(saveFileDialog1.FileName);

                if (blackboxDirectory != null && blackboxDirectory.Exists)
                {
                    cbxFreq.Enabled = false;
                    btnStart.Enabled = false;

                    // Parsing must come before the titles are built, because it sets
                    // transponderType and multipleTranspondersType, and the frequency is passed in
                    // whole seconds.
                    var entries = ParseFilesEx(fileList, (int)frequency, dataTypesSelected);

                    if (excel != null)
                    {
                        MessageBox.Show("Internal Error: 0x01[ExcelPackage].", "Error");
                        EnableControls(true);
                        return;
                    }

                    GeneralExporter exporter = new GeneralExporter();
                    // Titles and content are both driven by dataTypesSelected. Their column order
                    // must match, or values end up under the wrong header.
                    exporter.WriteFile(SetupColumnTitles(dataTypesSelected, multipleTranspondersType, transponderType), SetupColumnContent(entries, dataTypesSelected));
                    exporter.SaveFile(saveFileDialog1.FileName);
                    EnableControls(true);
                }
                else
                {
                    toolStripStatusLabel1.Text = "Blackbox directory not found";
                    EnableControls(true);
                }
            }
            else
            {
                EnableControls(true);
            }
        }

        /// <summary>
        /// Replaces every "-1" value with "no data", in place, in each row array.
        /// </summary>
        private void FormatEntries(List<string[]> entries)
        {
            foreach (var entry in entries)
            {
                for (int j = 0; j < entry.Length; j++)
                {
                    if (entry[j] == "-1")
                        entry[j] = "no data";
                }
            }
        }

        /// <summary>
        /// Leaving e.Cancel unset lets the save dialog close normally.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so fmrMain_FormClosing still
            // saves and closes the reader.
            Application.Exit();
        }

        private void cbxFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the text before the last space and parses it, so "15 min" gives 15. Unlike
            // btnStart_Click, minutes are not converted to seconds here.
            this.frequency = float.Parse(cbxFreq.SelectedItem.ToString().Remove(cbxFreq.SelectedItem.ToString().LastIndexOf(" ")));
        }

        private void SaveXLSFile(string filename)
        {
            if (excel != null)
            {
                // SaveAs writes the package, which is then disposed and cleared so a later call
                // does nothing.
                FileInfo outFile = new FileInfo(filename);
                excel.SaveAs(outFile);
                excel.Dispose();
                excel = null;
            }
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmAbout frm = new FrmAbout();
            // Shown modally, so the main form waits until the About dialog closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds one Field row per sample. A selected line whose second count reaches secondToRead
        /// opens a new row and sets the next mark to that second plus interval. Later lines with
        /// the same second join the row. Lines after that, up to Config.ParseReadWindow of them,
        /// are only counted, except that an original transponder line may fill in missing
        /// transponder values. Example, interval 60: second 0 opens a row with the next mark at 60,
        /// further second-0 lines join it, seconds 1 to 59 are passed over, and second 60 opens the
        /// next row.
        /// </summary>
        private List<string[]> ParseFilesEx(List<FileInfo> files, int interval, int dataTypes)
        {
            // Recreated on each parse.
            sogArray = new List<float>();
            List<string[]> entries = new List<string[]>();

            string line;
            // These counters and the previous file's date and hour persist across files within one
            // parse; the values in the next line reset for every file.
            int EndCount = 0, dateNow = 0, dateBefore = 0, hourNow = 0, hourBefore = 0;
            transponderType = TransponderType.None;

            foreach (FileInfo file in files)
            {
                Field field = null;
                string meridian = "";
                // -1 for every value lets the first selected line of each file pass the limitTime
                // >= secondToRead test and open a row.
                int initialTime = -1, limitTime = -1, StartCount = -1, secondToRead = -1;

                // LoadFileToRead closes the previous file's stream before this file is opened.
                reader = LoadFileToRead(file.FullName);

                dateNow = BlackboxUtils.ParseFilenameDate(file.Name);
                hourNow = BlackboxUtils.ParseFilenameTime(file.Name);

                // The date half of this test is true for any pair of dates, so the list is cleared
                // unless this file's hour is exactly one above the previous file's. Hours 13 then
                // 14 keep it; hours 23 then 0 clear it.
                if ((dateNow != dateBefore || dateNow - dateBefore != 1) && hourNow - hourBefore != 1)
                {
                    sogArray.Clear();
                }
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    // A "*0" line sets the meridian for rows opened after it. Any other line
                    // starting with '*' is skipped as a comment. A blank or cut-off line has no
                    // type and is dropped below.
                    if (line.StartsWith("*0"))
                    {
                        meridian = BlackboxUtils.ExtractMeridian(line);
                    }
                    else if (!IsCommentLine(line))
                    {
                        // Only lines that pass IsValidLog and whose kind is ticked in the mask go
                        // on to sampling.
                        int lineType = BlackboxUtils.GetLineType(line);

                        if (BlackboxUtils.IsValidLog(line, lineType) && !Helper.TypeNotSelected(dataTypes, lineType))
                        {
                            multipleTranspondersType = CheckTransponderType(lineType);

                            // The seconds are taken from the line's time field; text that does not
                            // parse leaves limitTime at 0.
                            int.TryParse(BlackboxUtils.ExtractSecondsFromTime(BlackboxUtils.ExtractTime(line, lineType)), out limitTime);
                            currTime = BlackboxUtils.ExtractDateTime(line);

                            // Every valid GPS line feeds SogManager, including those between
                            // samples, so the moving average covers all readings in its window and
                            // not just the sampled ones.
                            if (lineType == GPS_LINE)
                            {
                                diff = currTime - prevTime;
                                var sog = BlackboxUtils.ExtractSOG(line, lineType);
                                sogManager.StoreSog(sog, diff);

                                prevTime = currTime;
                            }

                            // Same second as the row opened last, so this line's values merge into
                            // that row.
                            if (limitTime == initialTime)
                            {
                                string[] data = BlackboxUtils.ExtractDataEx(line, lineType);

                                if (lineType == GPS_LINE)
                                {
                                    // The last two GPS slots are replaced with the moving average
                                    // and its quality, written in the invariant culture because
                                    // SetupColumnContent parses them that way.
                                    data[data.Length - 2] = sogManager.MovingAverage.ToString(CultureInfo.InvariantCulture);
                                    data[data.Length - 1] = sogManager.MovingAverageQuality.ToString(CultureInfo.InvariantCulture);
                                }

                                SaveOnObject(field, data, lineType);
                            }
                            else if (limitTime >= secondToRead)
                            {
                                // The next sample mark is set relative to this line's second, not
                                // to the previous mark.
                                secondToRead = limitTime + interval;

                                // When the second differs from the open row's start, the open row
                                // is flushed and a new Field is started with the current meridian.
                                if (limitTime != StartCount)
                                {
                                    if (field != null)
                                    {
                                        entries.Add(field.ToArray());
                                        field = null;
                                    }

                                    field = new Field();
                                    field.meridian = meridian;

                                    StartCount = limitTime;
                                    // EndCount restarts at the row's start second; the later
                                    // branch counts lines from there.
                                    EndCount = StartCount;
                                }

                                string[] data = BlackboxUtils.ExtractDataEx(line, lineType);

                                if (lineType == GPS_LINE)
                                {
                                    data[data.Length - 2] = sogManager.MovingAverage.ToString(CultureInfo.InvariantCulture);
                                    data[data.Length - 1] = sogManager.MovingAverageQuality.ToString(CultureInfo.InvariantCulture);
                                }

                                SaveOnObject(field, data, lineType);
                                initialTime = limitTime;
                            }
                            else if (EndCount < (StartCount + Config.ParseReadWindow))
                            {
                                // A late original transponder line only fills the row when no
                                // transponder East value is there yet.
                                if (field != null && string.IsNullOrEmpty(field.transponderEast) && lineType == ORIGINAL_TRANSPONDER_LINE)
                                {
                                    string[] data = BlackboxUtils.ExtractDataEx(line, lineType);
                                    SaveOnObject(field, data, lineType);
                                }
                                EndCount++;
                            }
                        }
                    }
                }

                // The last row of each file is flushed here, so a row never spans two files.
                if (field != null) entries.Add(field.ToArray());

                dateBefore = dateNow;
                hourBefore = hourNow;
            }

            return entries;
        }

        /// <summary>
        /// Returns true whenever a transponder kind was already recorded before this call. The
        /// first transponder line records its kind and returns false, and lines of other kinds
        /// return false while nothing is recorded. Example: a GPS line gives false, an acoustic
        /// line gives false and records Acoustic, and every line after that gives true.
        /// </summary>
        private bool CheckTransponderType(int lineType)
        {
            if (transponderType != TransponderType.None)
                return true;

            if (lineType == ORIGINAL_TRANSPONDER_LINE)
                transponderType = TransponderType.Original;
            else if (lineType == ACOUSTIC_TRANSPONDER_LINE)
                transponderType = TransponderType.Acoustic;
            else if (lineType == INERTIAL_TRANSPONDER_LINE)
                transponderType = TransponderType.Inertial;

            return false;
        }

        /// <summary>
        /// Copies the extracted values into the Field for the given line kind. Arrays shorter than
        /// a kind needs are ignored without changing the row.
        /// </summary>
        private void SaveOnObject(Field field, string[] data, int type)
        {
            switch (type)
            {
                case GPS_LINE:
                    {
                        if (data.Length < 12) return;

                        // Date and time are taken from the first line that sets them, so a row
                        // keeps the timestamp of the line that opened it.
                        if (string.IsNullOrEmpty(field.date)) field.date = data[0];
                        if (string.IsNullOrEmpty(field.time)) field.time = data[1];
                        field.utmLatitude = data[2];
                        field.utmLongitude = data[3];
                        field.gyroValue = data[4];
                        field.pitch = data[5];
                        field.roll = data[6];
                        field.heave = data[7];

                        // With 12 values, slots 10 and 11 are the ones ParseFilesEx filled with
                        // the moving average and its quality.
                        if (data.Length > 10)
                        {
                            field.speedOverGround = data[8];
                            field.sogMovingAverage = data[10];
                            field.sogMAQuality = data[11];
                            field.courseOverGround = data[9];
                        }
                        else
                        {
                            field.speedOverGround = "";
                            field.sogMovingAverage = "";
                            field.sogMAQuality = "";
                            field.courseOverGround = "";
                        }

                        break;
                    }
                case ORIGINAL_TRANSPONDER_LINE:
                    {
                        if (data.Length < 6) return;
                        // An original transponder line carries a time but no date, so it never
                        // sets the row's date.
                        if (string.IsNullOrEmpty(field.time)) field.time = data[0];
                        field.transponderEast = data[1];
                        field.transponderNorth = data[2];
                        field.transponderDepth = data[3];
                        field.transponderTransversalDistance = data[4];
                        field.transponderLongitudinalDistance = data[5];
                        break;
                    }
                case WIND_LINE:
                    {
                        if (data.Length < 4) return;

                        if (string.IsNullOrEmpty(field.date)) field.date = data[0];
                        if (string.IsNullOrEmpty(field.time)) field.time = data[1];
                        field.windSpeed = data[2];
                        field.windDirection = data[3];
                        break;
                    }
                case ACOUSTIC_TRANSPONDER_LINE:
                    {
                        if (data.Length < 6) return;

                        // Each acoustic transponder is stored under its code. Dictionary.Add
                        // throws ArgumentException if the same code appears twice in one row.
                        Transponder transponder = new Transponder();
                        transponder.North = data[0];
                        transponder.East = data[1];
                        transponder.Depth = data[2];
                        transponder.TransversalDistance = data[3];
                        transponder.LongitudinalDistance = data[4];
                        transponder.Code = data[5];

                        if (field.otherTransponders != null)
                            field.otherTransponders.Add(transponder.Code, transponder);

                        break;
                    }
                case INERTIAL_TRANSPONDER_LINE:
                    {
                        if (data.Length < 6) return;
                        // Inertial values take the same six positions as acoustic ones, but slots
                        // 3 and 4 hold height and gyro instead of distances.
                        Inertial inertial = new Inertial();
                        inertial.North = data[0];
                        inertial.East = data[1];
                        inertial.Depth = data[2];
                        inertial.Height = data[3];
                        inertial.Gyro = data[4];
                        inertial.Code = data[5];

                        if (field.otherTransponders != null)
                            field.intertials.Add(inertial.Code, inertial);

                        break;
                    }
            }
        }

        /// <summary>
        /// Each kept line adds one 17-value row. A GPS line is kept when its minute-and-second
        /// total reaches the next mark, Secondimport. A transponder or wind line first removes the
        /// last row and then adds the row again with its own values merged in, so its data lands on
        /// the row of the preceding GPS line. AUX_PERIOD counts lines since the last kept one, and
        /// a comment line resets it.
        /// </summary>
        private List<string[]> ParseFiles(List<FileInfo> files, float period, int dataTypes)
        {
            List<string[]> entries = new List<string[]>();
            List<string> array = new List<string>();
            Field field = new Field();

            string line, meridian = "";
            int AUX_TIME = 0;
            int Secondimport = 0;
            float AUX_PERIOD;
            bool isGpsLine = true;
            foreach (FileInfo file in files)
            {
                reader = LoadFileToRead(file.FullName);

                AUX_PERIOD = period;
                Secondimport = 0;
                AUX_TIME = 0;
                while (!reader.EndOfStream)
                {

                    string work = reader.ReadLine();
                    line = work;
                    AUX_PERIOD++;
                    if (line.StartsWith("*0"))
                    {
                        // The meridian is the text from the fourth character up to the next space,
                        // just after the "*0 " prefix.
                        int end = line.IndexOf(" ", 3, line.Length - 1 - 3);
                        meridian = line.Substring(3, end - 3);
                    }

                    else if (IsCommentLine(line))
                    {
                        AUX_PERIOD = period;
                        continue;
                    }

                    else
                    {
                        isGpsLine = IsGPSLine(line);
                        if (IsGPSLine(line))
                        {
                            string telegram = QHelper.TelegramRescontructor(line, ";");
                            int auxIndex, auxIndex2;

                            auxIndex = QHelper.NextSeprator(telegram, ";", 0);

                            auxIndex2 = QHelper.NextSeprator(telegram, ";", (auxIndex + 1));

                            string T = QHelper.ExtractData(telegram, auxIndex + 1, auxIndex2);

                            int minutes = QTime.GetMinutesFrom(T);
                            int seconds = QTime.GetSecondsFrom(T);

                            // The hour is ignored: 12:05:30 gives 330. With a period of 60 and a
                            // mark of 0, that line is kept and the next mark becomes 390.
                            AUX_TIME = (minutes * 60) + seconds;
                            if (AUX_TIME >= Secondimport)
                            {
                                Secondimport = AUX_TIME + (int)period;
                                AUX_PERIOD = period;
                            }
                        }
                        // The counter is 1 for the line right after a kept line, so with a period
                        // above 1 a non-GPS line there is kept. Skipped lines decrement the
                        // counter so it stays put instead of growing.
                        if (AUX_PERIOD < (int)period)
                        {

                            if (isGpsLine)
                            {
                                continue;
                            }

                            else if (AUX_PERIOD != 1)
                            {
                                AUX_PERIOD--;
                                continue;
                            }
                        }

                        else if (!isGpsLine)
                        {
                            AUX_PERIOD--;
                            continue;
                        }

                        // Resetting to 0 makes the next line read 1 after its increment.
                        AUX_PERIOD = 0;

                        if (IsGPSLine(line))
                        {
                            field.ResetValues();
                            array.Clear();
                            if ((dataTypes & (int)DataType.GPS) == (int)DataType.GPS)
                            {
                                // The telegram is rebuilt with ';' separators. Date, time,
                                // longitude and latitude are then the first, second, third and
                                // remaining fields.
                                line = QHelper.TelegramRescontructor(line, ";");

                                int auxIndex;
                                int auxIndex2;
                                auxIndex = QHelper.NextSeprator(line, ";", 0);

                                auxIndex2 = QHelper.NextSeprator(line, ";", (auxIndex + 1));

                                int auxIndexAux = QHelper.NextSeprator(line, ";", (auxIndex2 + 1));

                                field.utmLongitude = QHelper.ExtractData(line, auxIndex2 + 1, auxIndexAux);
                                field.utmLatitude = QHelper.ExtractData(line, (auxIndexAux) + 1, line.Length);


                                string meridianLongitude, meridianLatitude;
                                double radLat;
                                double radLong = 0;
                                // The UTM values are divided by 100 before conversion.
                                QHelper.UTM2LatLon(out radLat, out radLong, (double.Parse(field.utmLongitude) / 100.0), (double.Parse(field.utmLatitude) / 100.0));
                                QHelper.RadToGMS(out meridianLatitude, out meridianLongitude, radLong, radLat);
                                field.date = QHelper.ExtractData(line, 0, auxIndex);
                                field.time = QHelper.ExtractData(line, auxIndex + 1, auxIndex2);
                                field.meridian = meridian;
                                
                                array.AddRange(new[] { field.date, field.time, field.meridian, field.utmLongitude, field.utmLatitude});
                            }

                            if ((dataTypes & (int)DataType.GYRO) == (int)DataType.GYRO)
                            {
                                // The gyro value is the text between the first 'G' and the first
                                // 'P' of the raw line, not of the rebuilt telegram.
                                int i = work.IndexOf("G");
                                int Val2 = work.IndexOf("P");

                                field.gyroValue = work.Substring(i + 1, (Val2 - i) - 1);

                                array.Add(field.gyroValue);
                            }

                            if ((dataTypes & (int)DataType.MRU) == (int)DataType.MRU)
                            {
                                // Pitch, roll and heave are cut between the first P, R, V and T in
                                // the raw line.
                                string line_work = work.Remove(work.IndexOf("R")).Substring(work.IndexOf("P") + 1);
                                field.pitch = line_work;

                                line_work = work.Remove(work.IndexOf("V")).Substring(work.IndexOf("R") + 1);
                                field.roll = line_work;

                                line_work = work.Remove(work.IndexOf("T")).Substring(work.IndexOf("V") + 1);

                                field.heave = line_work;
                                array.AddRange(new[] { field.pitch, field.roll, field.heave });
                            }

                            if ((dataTypes & (int)DataType.SOG) == (int)DataType.SOG)
                            {
                                // Speed over ground is the text between the first 'S' and the
                                // first 'C'.
                                string line_work = work.Remove(work.IndexOf("C")).Substring(work.IndexOf("S") + 1);
                                field.speedOverGround = line_work;
                                array.Add(field.speedOverGround);
                            }
                        }
                        else if (IsTransponderLine(line))
                        {
                            if ((dataTypes & (int)DataType.HIPAP) != (int)DataType.HIPAP) continue;
                            string array_str;

                            // Transponder values lie between the first X, Y, Z, L and M and the
                            // end of the line. An empty piece becomes Field.NAK.
                            array_str = work.Remove(work.IndexOf("Y")).Substring(work.IndexOf("X") + 1);

                            field.transponderEast = (array_str.Equals("")) ? Field.NAK : array_str;
                            array_str = work.Remove(work.IndexOf("Z")).Substring(work.IndexOf("Y") + 1);
                            field.transponderNorth = (array_str.Equals("")) ? Field.NAK : array_str;
                            array_str = work.Remove(work.IndexOf("L")).Substring(work.IndexOf("Z") + 1);
                            field.transponderDepth = (array_str.Equals("")) ? Field.NAK : array_str;
                            array_str = work.Remove(work.IndexOf("M")).Substring(work.IndexOf("L") + 1);
                            field.transponderTransversalDistance = (array_str.Equals("")) ? Field.NAK : array_str;

                            array_str = work.Substring(work.IndexOf("M") + 1);
                            field.transponderLongitudinalDistance = (array_str.Equals("")) ? Field.NAK : array_str;
                            array.AddRange(new[] { field.transponderEast, field.transponderNorth, field.transponderDepth, field.transponderTransversalDistance, field.transponderLongitudinalDistance });

                            // Drops the row just added for the GPS line, so the row added below
                            // replaces it with the transponder values included.
                            entries.RemoveAt(entries.Count - 1);
                        }
                        else if (IsAnemometerLine(line))
                        {
                            if ((dataTypes & (int)DataType.WIND) != (int)DataType.WIND) continue;
                            string work_time = field.time;
                            // The six digits after 'H' are turned into a time. For "123456",
                            // Remove(6) keeps the six digits, an insert at length-2 gives
                            // "1234:56", and an insert at length-5 gives "12:34:56".
                            string work_vento = QHelper.ExtractData(line, line.IndexOf("H") + 1, line.IndexOf("W"));
                            work_vento = work_vento.Remove(6);
                            work_vento = work_vento.Insert(work_vento.Length - 2, ":");
                            work_vento = work_vento.Insert(work_vento.Length - 5, ":");

                            int minutes_register = Int32.Parse(work_vento.Substring(3, 2));
                            int seconds_register = Int32.Parse(work_vento.Substring(6, 2));

                            // A wind line is only used when its time equals the current row's time
                            // exactly.
                            if (!string.Equals(work_vento, work_time)) continue;

                            string array_str = line.Remove(line.IndexOf("B")).Substring(line.IndexOf("W") + 1);
                            field.windSpeed = array_str;
                            array_str = line.Substring(line.IndexOf("B") + 1);
                            field.windDirection = array_str;
                            array.AddRange(new[] { field.windSpeed, field.windDirection });

                            entries.RemoveAt(entries.Count - 1);
                        }
                        // Column layout: 0 date, 1 time, 2 meridian, 3 and 4 UTM, 5 gyro, 6 to 8
                        // pitch, roll and heave, 9 to 13 transponder, 14 and 15 wind, 16 SOG.
                        entries.Add(new[] { field.date, field.time, field.meridian, field.utmLongitude, field.utmLatitude, field.gyroValue, field.pitch, field.roll, field.heave, field.transponderNorth, field.transponderEast, field.transponderDepth, field.transponderTransversalDistance, field.transponderLongitudinalDistance, field.windSpeed, field.windDirection, field.speedOverGround });

                    }
                }
            }

            return entries;
        }

        /// <summary>
        /// Walks the wind files alongside blackboxEntries with a single index and writes matching
        /// speed and angle into columns 14 and 15. Times are compared as minutes times 60 plus
        /// seconds. A wind line later than the current entry advances the entry without being used,
        /// an earlier one is skipped, and an exact time match is written. Example: for an entry at
        /// 10:00:00, a wind line at 09:59:58 is skipped and one at 10:00:00 is stored.
        /// </summary>
        private void ParseVentoFiles(List<FileInfo> files, ref List<string[]> blackboxEntries, float frequency, int dataSelected)
        {
            if ((dataSelected & (int)DataType.WIND) != (int)DataType.WIND)
                return;

            int count = 0;
            foreach (FileInfo file in files)
            {
                string line_work, aux, speedvento, angle;
                reader = LoadFileToRead(file.FullName);
                while (!reader.EndOfStream)
                {
                    line_work = reader.ReadLine();
                    aux = QHelper.ExtractData(line_work, line_work.IndexOf("H") + 1, line_work.IndexOf("S"));
                    aux = aux.Remove(6);
                    aux = aux.Insert(aux.Length - 2, ":");
                    aux = aux.Insert(aux.Length - 5, ":");

                    // Stops once every entry has been visited.
                    if (count >= blackboxEntries.Count) return;
                    string Time_BlackBox = blackboxEntries[count][1];


                    int hour_bb = Int32.Parse(Time_BlackBox.Substring(0, 2));
                    int hour_register = Int32.Parse(aux.Substring(0, 2));

                    int Time1 = (Int32.Parse(Time_BlackBox.Substring(3, 2)) * 60) + Int32.Parse(Time_BlackBox.Substring(6, 2));
                    int Time2 = (Int32.Parse(aux.Substring(3, 2)) * 60) + Int32.Parse(aux.Substring(6, 2));

                    // An entry hour above the wind line's hour ends this file and moves on to the
                    // next wind file.
                    if (hour_bb > hour_register) break;
                    if (Time2 > Time1) count++;
                    else
                    {
                        if (!string.Equals(Time_BlackBox, aux))
                            continue;
                        else
                        {
                            speedvento = line_work.Remove(line_work.IndexOf("B")).Substring(line_work.IndexOf("S") + 1);
                            angle = line_work.Substring(line_work.IndexOf("B") + 1);

                            blackboxEntries[count][14] = speedvento;
                            blackboxEntries[count][15] = angle;
                            count++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any line starting with '*' counts as a comment; a blank line does not.
        /// </summary>
        private bool IsCommentLine(string line)
        {
            if (line.StartsWith("*")) return true;
            else return false;
        }

        /// <summary>
        /// Covers only the General tab controls; the ROV Position tab is not touched.
        /// </summary>
        private void EnableControls(bool value)
        {
            cbxBeginYear.Enabled = value;
            cbxEndYear.Enabled = value;
            cbxBeginMonth.Enabled = value;
            cbxEndMonth.Enabled = value;
            cbxBeginDay.Enabled = value;
            cbxEndDay.Enabled = value;
            cbxBeginHour.Enabled = value;
            cbxEndHour.Enabled = value;
            cbxFreq.Enabled = value;
            clbData.Enabled = value;
            btnStart.Enabled = value;
        }

        /// <summary>
        /// Re-reads the save path and SOG window after the dialog is confirmed. The window is taken
        /// as fmrMain_Load takes it, with a new SogManager, so no readings of the old window remain.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmConfiguration frm = new frmConfiguration();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                savePath = Config.SavefilePath;
                double.TryParse(Config.SOGMaWindow, out sogMaWindow);
                sogMaWindow *= 60;
                sogManager = new SogManager((int)sogMaWindow);
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, and NewValue is the state it is changing
        /// to. Indices follow the list order GPS, GYRO, MRU, HIPAP, WIND, SOG, COG. Checking ORs
        /// the flag in; unchecking XORs it, which clears it because an item can only be unchecked
        /// after checking set it.
        /// </summary>
        private void clbData_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
                switch (e.Index)
                {
                    case 0:
                        this.dataTypesSelected |= (int)DataType.GPS;
                        break;
                    case 1:
                        this.dataTypesSelected |= (int)DataType.GYRO;
                        break;
                    case 2:
                        this.dataTypesSelected |= (int)DataType.MRU;
                        break;
                    case 3:
                        this.dataTypesSelected |= (int)DataType.HIPAP;
                        break;
                    case 4:
                        this.dataTypesSelected |= (int)DataType.WIND;
                        break;
                    case 5:
                        this.dataTypesSelected |= (int)DataType.SOG;
                        break;
                    case 6:
                        this.dataTypesSelected |= (int)DataType.COG;
                        break;
                }
            else
                switch (e.Index)
                {
                    case 0:
                        this.dataTypesSelected ^= (int)DataType.GPS;
                        break;
                    case 1:
                        this.dataTypesSelected ^= (int)DataType.GYRO;
                        break;
                    case 2:
                        this.dataTypesSelected ^= (int)DataType.MRU;
                        break;
                    case 3:
                        this.dataTypesSelected ^= (int)DataType.HIPAP;
                        break;
                    case 4:
                        this.dataTypesSelected ^= (int)DataType.WIND;
                        break;
                    case 5:
                        this.dataTypesSelected ^= (int)DataType.SOG;
                        break;
                    case 6:
                        this.dataTypesSelected ^= (int)DataType.COG;
                        break;
                }
        }

        /// <summary>
        /// Returns headers in a fixed order (GPS, gyro, MRU, transponder, wind, SOG, COG), the same
        /// order SetupColumnContent uses. For transponders, the last two headers depend on the
        /// parse result. When several kinds were recorded they get generic value names, Original or
        /// Acoustic gives distances, and Inertial gives height and gyro.
        /// </summary>
        public IEnumerable<ColumnTitle> SetupColumnTitles(int dataSelected, bool mutipleTransponderType, TransponderType transponderType)
        {

            var titles = new List<ColumnTitle>();

            if ((dataSelected & (int)DataType.GPS) == (int)DataType.GPS)
            {
                var col = new ColumnTitle("Date", "Date of log");
                titles.Add(col);
                col = new ColumnTitle("Time", "Time of log");
                titles.Add(col);
                col = new ColumnTitle("Meridian", "Working meridian at that time");
                titles.Add(col);
                col = new ColumnTitle("East", "East position, in UTM");
                titles.Add(col);
                col = new ColumnTitle("North", "North position, in UTM");
                titles.Add(col);
            }

            if ((dataSelected & (int)DataType.GYRO) == (int)DataType.GYRO)
            {
                var col = new ColumnTitle("Gyro (degree)", "Gyro value, in degrees");
                titles.Add(col);
            }

            if ((dataSelected & (int)DataType.MRU) == (int)DataType.MRU)
            {
                var col = new ColumnTitle("Pitch (degree)", "Pitch value, in degrees");
                titles.Add(col);
                col = new ColumnTitle("Roll (degree)", "Roll value, in degrees");
                titles.Add(col);
                col = new ColumnTitle("Heave (m)", "Heave value, in meters");
                titles.Add(col);
            }

            if ((dataSelected & (int)DataType.HIPAP) == (int)DataType.HIPAP)
            {
                var col = new ColumnTitle("Transponder North", "North position of the transponder, in UTM");

                titles.Add(col);
                col = new ColumnTitle("Transponder East", "East position of the transponder, in UTM");

                titles.Add(col);
                col = new ColumnTitle("Transponder Depth (m)", "Depth of the transponder, in meters");
                titles.Add(col);

                if (mutipleTransponderType)
                {
                    col = new ColumnTitle("Value (m)", "Can be transversal distance  of the transponder from the vessel or transponder height from seabed, in meters");
                    titles.Add(col);
                    col = new ColumnTitle("Value(m or °)", "Can be longitudinal distance of the transponder from the vessel, in meters or gyro value, in degree");
                    titles.Add(col);
                }
                else if (transponderType == TransponderType.Original || transponderType == TransponderType.Acoustic)
                {
                    col = new ColumnTitle("Transversal Distance (m)", "Transversal distance of the transponder from the vessel, in meters");
                    titles.Add(col);
                    col = new ColumnTitle("Longitudinal Distance (m)", "Longitudinal distance of the transponder from the vessel, in meters");
                    titles.Add(col);
                }
                else if (transponderType == TransponderType.Inertial)
                {
                    col = new ColumnTitle("Height (m)", "Height from the seabed, in meters");
                    titles.Add(col);
                    col = new ColumnTitle("Gyro (°)", "Direction of the transponder, in degrees");
                    titles.Add(col);
                }

            }

            if ((dataSelected & (int)DataType.WIND) == (int)DataType.WIND)
            {
                var col = new ColumnTitle("Wind Speed (knots)", "Wind speed, in knots per second");
                titles.Add(col);
                col = new ColumnTitle("Wind Direction (degree)", "Wind direction, in degrees");
                titles.Add(col);
            }

            if ((dataSelected & (int)DataType.SOG) == (int)DataType.SOG)
            {
                var col = new ColumnTitle("SOG (knots)", "Speed over ground, in knots per second");
                titles.Add(col);
                // The header shows the window in seconds, so a 5-minute setting reads "SOG MA
                // (300)".
                col = new ColumnTitle(string.Format("SOG MA ({0})", sogMaWindow), string.Format("Speed over ground moving average, with interval of last {0} seconds", sogMaWindow));
                titles.Add(col);
                col = new ColumnTitle("SOG MA Quality", "Quality of the moving average.\nA = good average quality\nB = fair average quality\nC = poor average quality");
                titles.Add(col);
            }

            if ((dataSelected & (int)DataType.COG) == (int)DataType.COG)
            {
                var col = new ColumnTitle("COG (degrees)", "Course over ground, degrees");
                titles.Add(col);
            }

            return titles;
        }

        /// <summary>
        /// For each row, reformats the values in place and copies the selected groups into a new
        /// array in header order. Most values are divided by 100 and printed with two decimals in
        /// the invariant culture, so "12345" becomes "123.45". Text that does not parse becomes
        /// "0.00". Rows must reach index 19 for any group that reads that far.
        /// </summary>
        private List<string[]> SetupColumnContent(List<string[]> input_data, int dataSelected)
        {
            var data = new List<string[]>();

            var fs = System.Globalization.NumberStyles.Float;
            var culture = System.Globalization.CultureInfo.InvariantCulture;

            foreach (var line in input_data)
            {
                var col_data = new List<string>();
                if ((dataSelected & (int)DataType.GPS) == (int)DataType.GPS)
                {
                    double dvalue;
                    // The meridian is printed with two decimals but not divided by 100.
                    double.TryParse(line[2], fs, culture, out dvalue);
                    line[2] = string.Format(culture, "{0:0.00}", dvalue);

                    double ivalue, ivalue2;
                    double.TryParse(line[3], fs, culture, out ivalue2);
                    line[3] = string.Format(culture, "{0:0.00}", ivalue2 / 100.0);

                    double.TryParse(line[4], fs, culture, out ivalue);
                    line[4] = string.Format(culture, "{0:0.00}", ivalue / 100.0);

                    col_data.AddRange(new[] { line[0], line[1], line[2], line[3], line[4] });
                }

                if ((dataSelected & (int)DataType.GYRO) == (int)DataType.GYRO)
                {
                    var ivalue = 0.0;
                    double.TryParse(line[5], fs, culture, out ivalue);
                    line[5] = string.Format(culture, "{0:0.00}", ivalue / 100.0);

                    col_data.Add(line[5]);
                }

                if ((dataSelected & (int)DataType.MRU) == (int)DataType.MRU)
                {
                    float Val;

                    float.TryParse(line[6], fs, culture, out Val);
                    line[6] = string.Format(culture, "{0:0.00}", Val / 100);

                    float.TryParse(line[7], fs, culture, out Val);
                    line[7] = string.Format(culture, "{0:0.00}", Val / 100);

                    float.TryParse(line[8], fs, culture, out Val);
                    line[8] = string.Format(culture, "{0:0.00}", Val / 100);

                    col_data.AddRange(new[] { line[6], line[7], line[8] });
                }

                if ((dataSelected & (int)DataType.HIPAP) == (int)DataType.HIPAP)
                { 
                    // An empty transponder North marks the whole group as missing before
                    // formatting.
                    if (line[9].Equals(""))
                    {
                        line[9] = Field.NAK; line[10] = Field.NAK;
                        line[11] = Field.NAK; line[12] = Field.NAK; line[13] = Field.NAK;
                    }

                    double num, num1, num2;


                    double.TryParse(line[9], fs, culture, out num);
                    line[9] = string.Format(culture, "{0:0.00}", num / 100);


                    double.TryParse(line[10], fs, culture, out num1);
                    line[10] = string.Format(culture, "{0:0.00}", num1 / 100);

                    double.TryParse(line[11], fs, culture, out num2);
                    line[11] = string.Format(culture, "{0:0.00}", num2 / 100);


                    double test, test1;
                    double.TryParse(line[12], fs, culture, out test);
                    line[12] = string.Format(culture, "{0:0.00}", test / 100);

                    double.TryParse(line[13], fs, culture, out test1);
                    line[13] = string.Format(culture, "{0:0.00}", test1 / 100);


                    col_data.AddRange(new[] { line[9], line[10], line[11], line[12], line[13] });
                }

                if ((dataSelected & (int)DataType.WIND) == (int)DataType.WIND)
                {
                    if (line[14].Equals(""))
                    {
                        line[14] = Field.NAK; line[15] = Field.NAK;
                    }

                    float speed, direction;

                    float.TryParse(line[14], fs, culture, out speed);
                    line[14] = string.Format(culture, "{0:0.00}", speed / 100);

                    float.TryParse(line[15], fs, culture, out direction);
                    line[15] = string.Format(culture, "{0:0.00}", direction / 100);

                    col_data.AddRange(new[] { line[14], line[15] });
                }

                if ((dataSelected & (int)DataType.SOG) == (int)DataType.SOG)
                {
                    if (line[16].Equals(""))
                    {
                        line[16] = Field.NAK;

                    }

                    float ivalueSOG = 0;
                    float.TryParse(line[16], fs, culture, out ivalueSOG);
                    line[16] = string.Format(culture, "{0:0.00}", ivalueSOG / 100);

                    float ivalueSOGMA = 0;
                    float.TryParse(line[17], fs, culture, out ivalueSOGMA);
                    // The moving average comes from SogManager in final units, so it is not
                    // divided by 100.
                    line[17] = string.Format(culture, "{0:0.00}", ivalueSOGMA);

                    float ivalueQ = 0;
                    float.TryParse(line[18], fs, culture, out ivalueQ);

                    // Quality bands: from 0.95 to 1 is A, from 0.88 up to 0.95 is B, and anything
                    // else, including values above 1 or unparsable text read as 0, is C. For
                    // example, 0.9 gives B.
                    if (ivalueQ <= 1 && ivalueQ >= 0.95)
                        line[18] = "A";
                    else if (ivalueQ < .95 && ivalueQ >= .8800)
                        line[18] = "B";
                    else
                        line[18] = "C";

                    col_data.Add(line[16]);
                    col_data.Add(line[17]);
                    col_data.Add(line[18]);
                }

                if ((dataSelected & (int)DataType.COG) == (int)DataType.COG)
                {

                    if (line[19].Equals(""))
                    {
                        line[19] = Field.NAK;

                    }
                    float num;
                    float.TryParse(line[19], fs, culture, out num);
                    line[19] = string.Format(culture, "{0:0.00}", num / 100);

                    col_data.Add(line[19]);

                }
                data.Add(col_data.ToArray());
            }

            return data;
        }

        private bool IsGPSLine(string line)
        {
            // Any line that contains both 'E' and 'N', anywhere in it, counts as GPS.
            if (line.IndexOf('E') != -1 && line.IndexOf('N') != -1)
                return true;
            else
                return false;
        }

        private bool IsTransponderLine(string line)
        {
            // A line with 'X', 'Y' and 'Z' anywhere in it counts as a transponder line.
            if (line.IndexOf('X') != -1 && line.IndexOf('Y') != -1 && line.IndexOf('Z') != -1)
                return true;
            else
                return false;
        }

        private bool IsAnemometerLine(string line)
        {
            // A line that contains both 'W' and 'B' counts as a wind line.
            if (line.IndexOf('W') != -1 && line.IndexOf('B') != -1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the folder's files whose name, minus its last extension, parses as an integer
        /// between start and end inclusive. A missing folder's DirectoryNotFoundException is
        /// rethrown unchanged to the caller.
        /// </summary>
        private FileInfo[] GetValidLogFiles(DirectoryInfo dir, string start, string end)
        {
            FileInfo[] files;
            try
            {
                files = dir.GetFiles();
            }
            catch (DirectoryNotFoundException)
            {
                throw;
            }

            files = files.Where(file => int.TryParse(file.Name.Remove(file.Name.LastIndexOf('.')), out _)
                                 && int.Parse(file.Name.Remove(file.Name.LastIndexOf('.'))) >= int.Parse(start)
                                 && (!(int.Parse(file.Name.Remove(file.Name.LastIndexOf('.'))) > int.Parse(end)))).ToArray();


            return files;
        }

        /// <summary>
        /// Lists the acoustic and inertial codes found in the range so the user can tick them. The
        /// result must contain both the "a" and "i" keys; the Dictionary indexer throws
        /// KeyNotFoundException if either is absent. A range without logs gives no result.
        /// </summary>
        private void btn_loadTransponders_Click(object sender, EventArgs e)
        {
            // Clears the previous codes and check lists first, so a failed load leaves nothing
            // from the last one.
            if (transponders != null)
            {
                transponders.Clear();
            }

            chklist_acoustics.Items.Clear();
            chklist_inertials.Items.Clear();

            string strBegin = "";
            string strEnd = "";

            strBegin = Helper.FormatToBlackBoxFilename((int)cbx_beginYearT.SelectedItem,
                                                       (int)cbx_beginMonthT.SelectedItem,
                                                       (int)cbx_beginDayT.SelectedItem,
                                                       (int)cbx_beginHourT.SelectedItem);

            strEnd = Helper.FormatToBlackBoxFilename((int)cbx_endYearT.SelectedItem,
                                                     (int)cbx_endMonthT.SelectedItem,
                                                     (int)cbx_endDayT.SelectedItem,
                                                     (int)cbx_endHourT.SelectedItem);


            if (int.Parse(strBegin) > int.Parse(strEnd))
            {
                MessageBox.Show("Incomplatible date range. Please, enter a valid period:\nBegin must be older date than End.",
                    "Error");
                return;
            }

            FileInfo[] files;

            try
            {
                files = FilePicker.Pick(Config.BlackboxPath, strBegin, strEnd);
            }
            catch (DirectoryNotFoundException)
            {
                toolStripStatusLabel1.Text = "Directory of log was not found in your system root.";
                return;
            }

            // Returns null when no logs are found in the range, which is reported as an empty
            // period.
            transponders = TransponderAssistant.GetTransponders(files);

            if (transponders == null)
            {
                MessageBox.Show("The are no files in the period specified.", "Error");
                return;
            }

            foreach (string transp in transponders["a"])
                chklist_acoustics.Items.Add(transp);

            foreach (string transp in transponders["i"])
                chklist_inertials.Items.Add(transp);

            // Start only becomes usable after a successful load, since the check lists are empty
            // until then.
            btn_startTransponders.Enabled = true;

        }

        /// <summary>
        /// Repeats the date check and file pick of the Load Data click. It exports only the ticked
        /// codes, acoustic and inertial together in one list, and builds the columns from how many
        /// of each kind were chosen.
        /// </summary>
        private void btn_startTransponders_Click(object sender, EventArgs e)
        {
            string strBegin = "";
            string strEnd = "";

            strBegin = Helper.FormatToBlackBoxFilename((int)cbx_beginYearT.SelectedItem,
                                                       (int)cbx_beginMonthT.SelectedItem,
                                                       (int)cbx_beginDayT.SelectedItem,
                                                       (int)cbx_beginHourT.SelectedItem);

            strEnd = Helper.FormatToBlackBoxFilename((int)cbx_endYearT.SelectedItem,
                                                     (int)cbx_endMonthT.SelectedItem,
                                                     (int)cbx_endDayT.SelectedItem,
                                                     (int)cbx_endHourT.SelectedItem);


            if (int.Parse(strBegin) > int.Parse(strEnd))
            {
                MessageBox.Show("Incomplatible date range. Please, enter a valid period:\nBegin must be older date than End.",
                    "Error");
                return;
            }

            FileInfo[] files;

            try
            {
                files = FilePicker.Pick(Config.BlackboxPath, strBegin, strEnd);
            }
            catch (DirectoryNotFoundException)
            {
                toolStripStatusLabel1.Text = "Directory of log was not found in your system root";
                return;
            }

            var fileList = new List<FileInfo>(files);
            // At least one acoustic or inertial code must be ticked.
            if (chklist_acoustics.CheckedItems.Count <= 0 && chklist_inertials.CheckedItems.Count <= 0)
            {
                toolStripStatusLabel1.Text = "No transponder selected";
                return;
            }

            float mytime = 0;
            string type = "";
            string times = cbx_frequencyT.SelectedItem.ToString();
            Helper.GetTimeFromString(out mytime, out type, times);

            // Same conversion as on the General tab: "10 min" gives 600 seconds.
            if (type == "sec")
                frequency = mytime;

            else
                frequency = mytime * 60;

            saveFileDialog1.Title = "Save as...";
            saveFileDialog1.Filter = "Excel File|*.xlsx";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.FileName = "TRANSPONDERS_LOG_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
            saveFileDialog1.DefaultExt = ".xlsx";
            saveFileDialog1.InitialDirectory = savePath;
            saveFileDialog1.RestoreDirectory = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {

                List<TranspondersField> data;
                List<string> chosenCode = new List<string>();
                foreach (object item in chklist_acoustics.CheckedItems)
                {
                    chosenCode.Add(item.ToString());
                }
                foreach (object item in chklist_inertials.CheckedItems)
                {
                    chosenCode.Add(item.ToString());
                }
                // Parses the picked files with the step in whole seconds and only the chosen
                // codes.
                data = TransponderAssistant.Parse(fileList, (int)frequency, chosenCode.ToArray());

                if (excel != null)
                {
                    MessageBox.Show("Internal Error: 0x01[ExcelPackage].", "Error");
                    EnableControls(true);
                    return;
                }

                TranspondersExporter exporter = new TranspondersExporter();

                int totalOfAcoustics = TransponderAssistant.GetTotalNumberOfAcoustics(chosenCode);
                int totalOfInertials = TransponderAssistant.GetTotalNumberOfInertials(chosenCode);
                exporter.WriteFile(TransponderAssistant.SetupColumnsTitle(chosenCode, totalOfAcoustics, totalOfInertials),
                                                          TransponderAssistant.SetupColumnsContent(data));
                exporter.SaveFile(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Writes fixed sample rows of uneven length through DevExporter to temp.xlsx in the
        /// current working directory. The button is hidden and disabled in the designer.
        /// </summary>
        private void btn_dev_Click(object sender, EventArgs e)
        {
            var entries = new List<string[]>();

            entries.Add(new string[] { "Data 1", "Hora 1", "Acústico 1", "Valor 1", "Valor 2", "Acústico 2", "Valor 3", "Valor 4", "Acústico 3", "Valor 5", "Valor 6", "Inercial 1", "Valor 1", "Valor 2", "Inercial 2", "Valor 3", "Valor 4" });
            entries.Add(new string[] { "Data 2", "Hora 2", "Acústico 1", "Valor 1", "Valor 2","Inercial 1", "Valor 1", "Valor 2", "Inercial 2", "Valor 3", "Valor 4" });
            entries.Add(new string[] { "Data 3", "Hora 3", "Acústico 1","","","Acústico 2", "Valor 3", "Valor 4", "Inercial  1","","", "Inercial 2", "Valor 3", "Valor 4" });
            DevExporter exporter = new DevExporter();
            exporter.WriteFile(new List<ColumnTitle>() { new ColumnTitle("Jane Roe", "Lindo") }, entries);
            exporter.SaveFile("temp.xlsx");
        }
    }
}

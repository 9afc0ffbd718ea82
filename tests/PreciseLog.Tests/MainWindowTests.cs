/*
 * Drives the main window and its options and about windows through reflection over their private
 * control fields. Each test gets a fresh window and a new random folder under the temp path as its
 * save location, with the blackbox path set to the Logs folder beside the test binaries. Dispose
 * disposes the window and deletes that folder. Helpers pick combo values, click buttons, answer
 * modal windows through Answer and read rows of saved workbooks with ExcelPackage. Parallel runs
 * are turned off for the assembly, since every test writes the static Config settings and shares
 * this thread's open forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PreciseLog.Tests
{
    /// <summary>
    /// Drives the main window as a user does: its controls are set, its buttons and menus
    /// clicked, and each modal window it opens is answered from a timer.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random subfolder, so SavedFiles sees only the workbooks
        /// that this test saved.
        /// </summary>
        private readonly string saveDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly fmrMain form;

        public MainWindowTests()
        {
            Directory.CreateDirectory(saveDir);
            // Config is static and shared by all tests, and one test changes it, so each
            // constructor resets the paths and the average window before the window is built.
            Config.SavefilePath = saveDir;
            Config.BlackboxPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            // The moving-average window is given in minutes as text: "1" shows in the export
            // header as SOG MA (60), and the configuration test's "2" as SOG MA (120).
            Config.SOGMaWindow = "1";
            form = new fmrMain();
            // Showing the window raises its Load event, which fills the combos, and makes it the
            // visible form that Answer tells apart from dialogs.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes the subfolder that the configuration test creates
            // inside saveDir.
            Directory.Delete(saveDir, true);
        }

        private static T Get<T>(object owner, string name)
        {
            // Reads a private instance field by name, such as a designer-made control; a
            // misspelled name makes GetField return null, and GetValue then throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private void Select(params (string combo, int value)[] choices)
        {
            foreach (var choice in choices)
                Get<ComboBox>(form, choice.combo).SelectedItem = choice.value;
        }

        private void SelectGeneralRange(int beginHour, int endHour)
        {
            // Both ends fall on the same fixed day, so only the hours vary; 9 to 10 includes
            // readings from both hours, as the export test's rows at 09:00 and 10:00 show.
            Select(("cbxBeginYear", 2026), ("cbxBeginMonth", 12), ("cbxBeginDay", 12), ("cbxBeginHour", beginHour),
                   ("cbxEndYear", 2026), ("cbxEndMonth", 12), ("cbxEndDay", 12), ("cbxEndHour", endHour));
        }

        private void SelectTranspondersRange(int beginHour, int endHour)
        {
            // Buttons on a hidden tab page cannot be selected, and PerformClick then does nothing,
            // so the transponder tab is brought to the front before its buttons are clicked.
            Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Select(("cbx_beginYearT", 2026), ("cbx_beginMonthT", 12), ("cbx_beginDayT", 12), ("cbx_beginHourT", beginHour),
                   ("cbx_endYearT", 2026), ("cbx_endMonthT", 12), ("cbx_endDayT", 12), ("cbx_endHourT", endHour));
        }

        private void Click(string button)
        {
            // PerformClick raises Click only when the button can be selected, that is, when it and
            // its parents are enabled and visible.
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs the action; the first modal window it opens is handed to reply, or accepted
        /// when no reply is given. Returns that window's caption, or null when none opened.
        /// A window still open a second after its answer is closed, and the test fails.
        /// </summary>
        private string Answer(Action action, Action<Form> reply = null)
        {
            string caption = null;
            int ticksOpen = 0;
            // A Windows Forms timer ticks on this UI thread, so its Tick runs only inside a
            // message loop, such as the one a modal ShowDialog runs inside action; if action opens
            // no window, caption stays null.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Takes the most recently opened visible form other than the main window; at
                    // 100 ms per tick, a window is answered about a tenth of a second after it
                    // appears.
                    var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                    if (dialog == null)
                        return;
                    // After its answer, a window gets ten more ticks, about one second, to close.
                    // On the tenth tick it is closed by force, which ends its ShowDialog so that
                    // action can return, and the assertion below then fails.
                    if (caption != null)
                    {
                        if (++ticksOpen == 10)
                            dialog.Close();
                        return;
                    }
                    // Setting caption first also marks the window as answered, so later ticks
                    // count its time open instead of answering it again.
                    caption = dialog.Text;
                    // The default answer needs the window to have an AcceptButton set.
                    if (reply != null)
                        reply(dialog);
                    else
                        dialog.AcceptButton.PerformClick();
                };
                timer.Start();
                // A modal window opened inside action blocks this call until that window closes,
                // while the timer keeps ticking in the window's message loop.
                action();
            }
            // ticksOpen reaches 10 only when a window had to be closed by force.
            Assert.True(ticksOpen < 10, caption + " stayed open after its answer.");
            return caption;
        }

        private string[] SavedFiles()
        {
            // Only files directly in saveDir are listed, so exports to the configuration test's
            // subfolder are not counted.
            return Directory.GetFiles(saveDir, "*.xlsx");
        }

        private static string[] Row(string file, int row)
        {
            using (var excel = new ExcelPackage(new FileInfo(file)))
            {
                var ws = excel.Workbook.Worksheets[1];
                // Returns the displayed text of each cell up to the sheet's last used column;
                // empty cells come back as empty strings.
                return Enumerable.Range(1, ws.Dimension.End.Column).Select(c => ws.Cells[row, c].Text).ToArray();
            }
        }

        [Fact]
        public void Start_LoadFillsTheDatesTicksGpsAndPicksOneSecond()
        {
            // The window is expected to preselect a range from yesterday to now on both tabs, so
            // the expected values are taken from the clock when the test runs.
            var now = DateTime.Now;
            var yesterday = now.AddDays(-1);
            Assert.Equal(yesterday.Day, Get<ComboBox>(form, "cbxBeginDay").SelectedItem);
            Assert.Equal(now.Day, Get<ComboBox>(form, "cbxEndDay").SelectedItem);
            Assert.Equal(yesterday.Day, Get<ComboBox>(form, "cbx_beginDayT").SelectedItem);
            Assert.Equal(now.Year, Get<ComboBox>(form, "cbx_endYearT").SelectedItem);
            // Hours run 0 to 23, so the current hour is selected whatever the time of day.
            Assert.Equal(Enumerable.Range(0, 24).Cast<object>(), Get<ComboBox>(form, "cbxBeginHour").Items.Cast<object>());
            Assert.Equal(now.Hour, Get<ComboBox>(form, "cbx_endHourT").SelectedItem);
            Assert.Equal(new object[] { "GPS" }, Get<CheckedListBox>(form, "clbData").CheckedItems.Cast<object>());
            Assert.Equal("1 sec", Get<ComboBox>(form, "cbxFreq").SelectedItem);
            Assert.Equal("1 sec", Get<ComboBox>(form, "cbx_frequencyT").SelectedItem);

            Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            Assert.False(form.Visible);
            // Exit leaves a quit message for this thread; taking it here lets later dialogs run.
            Application.DoEvents();
        }

        [Fact]
        public void GeneralStart_ExportsOneRowPerSecondOfEveryTickedType()
        {
            // Hours 9 to 10 with every data type ticked give five data rows, 09:00:00 to 09:00:02
            // and 10:00:00 to 10:00:01, in rows 3 to 7, and row 8 is empty.
            SelectGeneralRange(9, 10);
            var data = Get<CheckedListBox>(form, "clbData");
            for (int i = 0; i < data.Items.Count; i++)
                data.SetItemChecked(i, true);

            // Any window the export opens is accepted; its caption is not checked.
            Answer(() => Click("btnStart"));

            var file = Assert.Single(SavedFiles());
            // The header SOG MA (60) follows from the one-minute window set in the constructor.
            Assert.Equal(new[] { "Date", "Time", "Meridian", "East", "North", "Gyro (degree)", "Pitch (degree)", "Roll (degree)", "Heave (m)",
                                 "Transponder North", "Transponder East", "Transponder Depth (m)", "Value (m)", "Value(m or °)",
                                 "Wind Speed (knots)", "Wind Direction (degree)", "SOG (knots)", "SOG MA (60)", "SOG MA Quality", "COG (degrees)" },
                         Row(file, 1));
            Assert.Equal(new[] { "12/12/2026", "09:00:00", "-39.00", "123456.78", "98765432.10", "123.45", "1.00", "-0.50", "0.20",
                                 "98765432.10", "111111.11", "15.00", "2.50", "3.50", "15.20", "90.00", "12.50", "12.50", "A", "45.00" },
                         Row(file, 3));
            Assert.Equal(new[] { "09:00:01", "09:00:02", "10:00:00", "10:00:01", "" }, Enumerable.Range(4, 5).Select(r => Row(file, r)[1]));
            // The average carries on within the hour and restarts after the hour's gap.
            Assert.Equal(new[] { "12.50", "12.51", "13.00" }, Enumerable.Range(4, 3).Select(r => Row(file, r)[17]));
        }

        [Fact]
        public void BothStarts_ReportTheMistakesTheyCheck()
        {
            // Each refused start is expected to open a window titled Warning or Error. The missing
            // log directory instead opens no window, only sets the status text and leaves Start
            // enabled.
            var status = Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
            var data = Get<CheckedListBox>(form, "clbData");

            data.SetItemChecked(0, false);
            Assert.Equal("Warning", Answer(() => Click("btnStart")));
            data.SetItemChecked(0, true);

            // No log in those hours.
            SelectGeneralRange(1, 2);
            Assert.Equal("Error", Answer(() => Click("btnStart")));

            // A reversed range is refused before the directory is looked at.
            Config.BlackboxPath = Path.Combine(saveDir, "missing");
            SelectGeneralRange(10, 9);
            Assert.Equal("Error", Answer(() => Click("btnStart")));
            SelectGeneralRange(9, 10);
            Assert.Null(Answer(() => Click("btnStart")));
            Assert.Equal("Directory of log was not found in your system root.", status.Text);
            Assert.True(Get<Button>(form, "btnStart").Enabled);

            // With the log path restored and no code ticked after loading, the transponder start
            // is expected to open no window and only set the status text.
            Config.BlackboxPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            SelectTranspondersRange(9, 10);
            Click("btn_loadTransponders");
            Assert.Null(Answer(() => Click("btn_startTransponders")));
            Assert.Equal("No transponder selected", status.Text);
            // A reversed transponder range is refused with an Error window, even after codes were
            // loaded.
            SelectTranspondersRange(10, 9);
            Assert.Equal("Error", Answer(() => Click("btn_startTransponders")));
            // None of the refused starts may have saved a workbook.
            Assert.Empty(SavedFiles());
        }

        [Fact]
        public void RovLoadData_ListsTheAcousticAndInertialCodes()
        {
            SelectTranspondersRange(9, 10);

            // Loading reads the selected hours and is expected to list the acoustic and inertial
            // codes separately and to enable the transponder start.
            Click("btn_loadTransponders");

            Assert.Equal(new object[] { "TP1", "TP2" }, Get<CheckedListBox>(form, "chklist_acoustics").Items.Cast<object>());
            Assert.Equal(new object[] { "INS1" }, Get<CheckedListBox>(form, "chklist_inertials").Items.Cast<object>());
            Assert.True(Get<Button>(form, "btn_startTransponders").Enabled);

            // No log in those hours.
            SelectTranspondersRange(1, 2);
            Assert.Equal("Error", Answer(() => Click("btn_loadTransponders")));
        }

        [Fact]
        public void RovStart_ExportsTheTickedCodesSideBySide()
        {
            SelectTranspondersRange(9, 10);
            Click("btn_loadTransponders");
            foreach (var list in new[] { "chklist_acoustics", "chklist_inertials" })
            {
                var codes = Get<CheckedListBox>(form, list);
                for (int i = 0; i < codes.Items.Count; i++)
                {
                    // Each entry is both selected and checked, as a user clicking it would leave
                    // it.
                    codes.SetSelected(i, true);
                    codes.SetItemChecked(i, true);
                }
            }

            Answer(() => Click("btn_startTransponders"));

            var file = Assert.Single(SavedFiles());
            // Row 1 groups the columns: date and hour, then five for each acoustic code (North,
            // East, Depth, X, Y) and five for the inertial code (North, East, Depth, Height,
            // Gyro), so 2 + 5 + 5 + 5 = 17.
            Assert.Equal(new[] { "", "", "Acoustics", "", "", "", "", "", "", "", "", "", "Inertials", "", "", "", "" }, Row(file, 1));
            Assert.Equal(new[] { "", "", "TP1", "", "", "", "", "TP2", "", "", "", "", "INS1", "", "", "", "" }, Row(file, 2));
            Assert.Equal(new[] { "Date", "Hour", "North", "East", "Depth", "X", "Y", "North", "East", "Depth", "X", "Y", "North", "East", "Depth", "Height", "Gyro" },
                         Row(file, 3));
            // Acoustic north and east are expected as whole numbers, while depth, X, Y, height and
            // gyro have two decimals.
            Assert.Equal(new[] { "12/12/2026", "09:00:00", "22222222", "3333333333", "40.00", "1.00", "2.00",
                                 "44444444", "5555555555", "50.00", "3.00", "4.00", "66666666", "7777777777", "60.00", "7.00", "180.00" },
                         Row(file, 4));
            Assert.Equal(new[] { "09:00:01", "09:00:02", "10:00:00", "10:00:01" }, Enumerable.Range(5, 4).Select(r => Row(file, r)[1]));
            // A code without a reading in that second leaves its cells empty.
            Assert.Equal(new[] { "41.00", "", "61.00" }, new[] { 4, 9, 14 }.Select(c => Row(file, 7)[c]));
        }

        [Fact]
        public void Configuration_IsWrittenToTheIniReadBackAndTakenByTheMainWindow()
        {
            // The first export covers only hour 9 and goes to saveDir, so the file later found in
            // the new folder can only come from the second export.
            SelectGeneralRange(9, 9);
            var data = Get<CheckedListBox>(form, "clbData");
            data.SetItemChecked(5, true);
            Answer(() => Click("btnStart"));

            var newSaveDir = Path.Combine(saveDir, "new");
            Directory.CreateDirectory(newSaveDir);
            var menu = Get<ToolStripMenuItem>(form, "optionsToolStripMenuItem");
            // The options dialog is filled in and confirmed with its OK button, which is expected
            // to write the values to preciselog.ini under Config.IniPath and Config.AppName.
            Answer(() => menu.PerformClick(), dialog =>
            {
                Get<TextBox>(dialog, "txtSaveDirectory").Text = newSaveDir;
                Get<CheckBox>(dialog, "chkSOGMa").Checked = true;
                Get<TextBox>(dialog, "txtMAWindow").Text = "2";
                Get<TextBox>(dialog, "txt_readingGap").Text = "5";
                Get<Button>(dialog, "btnOk").PerformClick();
            });

            var ini = File.ReadAllLines(Path.Combine(Config.IniPath, Config.AppName, "preciselog.ini"));
            Assert.Contains("SavePath=" + newSaveDir, ini);
            Assert.Contains("UseSOGMovingAverage=True", ini);
            Assert.Contains("SOGMaWindow=2", ini);
            Assert.Contains("ParseReadingWindow=5", ini);

            // A reading gap that is not a whole number keeps the one before.
            Answer(() => menu.PerformClick(), dialog =>
            {
                Get<TextBox>(dialog, "txt_readingGap").Text = "";
                Get<Button>(dialog, "btnOk").PerformClick();
            });
            Assert.Contains("ParseReadingWindow=5", File.ReadAllLines(Path.Combine(Config.IniPath, Config.AppName, "preciselog.ini")));

            // The static Config is set back to the old values, so a new dialog that still shows
            // the new ones has read them from the ini.
            Config.SavefilePath = saveDir;
            Config.SOGMaWindow = "1";
            using (var again = new frmConfiguration())
            {
                again.Show();
                Assert.Equal(newSaveDir, Get<TextBox>(again, "txtSaveDirectory").Text);
                Assert.Equal("2", Get<TextBox>(again, "txtMAWindow").Text);
                // The window box is expected to be enabled, since the moving average was saved as
                // turned on.
                Assert.True(Get<TextBox>(again, "txtMAWindow").Enabled);
                Assert.Equal("5", Get<TextBox>(again, "txt_readingGap").Text);
            }

            // The next export goes to the new folder, under a two-minute average that starts anew.
            Answer(() => Click("btnStart"));
            var file = Assert.Single(Directory.GetFiles(newSaveDir, "*.xlsx"));
            // A two-minute window is expected in the header as 120 seconds.
            Assert.Equal("SOG MA (120)", Row(file, 1)[6]);
            Assert.Equal(new[] { "12.50", "12.50", "12.50" }, Enumerable.Range(3, 3).Select(r => Row(file, r)[6]));
        }

        [Fact]
        public void About_ShowsTheNameAndVersion()
        {
            string shown = null;
            var menu = Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem1");

            // The reply reads the label and closes the dialog itself; Answer only checks that the
            // dialog closed.
            Answer(() => menu.PerformClick(), dialog =>
            {
                shown = Get<Label>(dialog, "lblNameVersion").Text;
                dialog.Close();
            });

            // The label is expected to read the product name, a space and Config.Version.
            Assert.Equal("PreciseLog " + Config.Version, shown);
        }
    }
}

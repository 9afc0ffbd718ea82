namespace PreciseLog
{
    public partial class fmrMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The clbData item order set here defines the bits assigned in clbData_ItemCheck.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmrMain));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stpStatus = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipControl = new System.Windows.Forms.ToolTip(this.components);
            this.cbxFreq = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.cbx_frequencyT = new System.Windows.Forms.ComboBox();
            this.btn_startTransponders = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.btn_dev = new System.Windows.Forms.Button();
            this.lblData = new System.Windows.Forms.Label();
            this.lblFreq = new System.Windows.Forms.Label();
            this.cbx_versions = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblBegin = new System.Windows.Forms.Label();
            this.clbData = new System.Windows.Forms.CheckedListBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.cbxEndHour = new System.Windows.Forms.ComboBox();
            this.cbxEndDay = new System.Windows.Forms.ComboBox();
            this.cbxEndMonth = new System.Windows.Forms.ComboBox();
            this.cbxEndYear = new System.Windows.Forms.ComboBox();
            this.cbxBeginHour = new System.Windows.Forms.ComboBox();
            this.cbxBeginDay = new System.Windows.Forms.ComboBox();
            this.cbxBeginMonth = new System.Windows.Forms.ComboBox();
            this.cbxBeginYear = new System.Windows.Forms.ComboBox();
            this.tabTransponders = new System.Windows.Forms.TabPage();
            this.chklist_inertials = new System.Windows.Forms.CheckedListBox();
            this.chklist_acoustics = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_loadTransponders = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx_endHourT = new System.Windows.Forms.ComboBox();
            this.cbx_endDayT = new System.Windows.Forms.ComboBox();
            this.cbx_endMonthT = new System.Windows.Forms.ComboBox();
            this.cbx_endYearT = new System.Windows.Forms.ComboBox();
            this.cbx_beginHourT = new System.Windows.Forms.ComboBox();
            this.cbx_beginDayT = new System.Windows.Forms.ComboBox();
            this.cbx_beginMonthT = new System.Windows.Forms.ComboBox();
            this.cbx_beginYearT = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.stpStatus.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabTransponders.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(382, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.optionsToolStripMenuItem.Text = "Configuration";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.aboutToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // stpStatus
            // 
            this.stpStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.stpStatus.Location = new System.Drawing.Point(0, 374);
            this.stpStatus.Name = "stpStatus";
            this.stpStatus.Size = new System.Drawing.Size(382, 22);
            this.stpStatus.TabIndex = 7;
            this.stpStatus.Text = "Status";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // cbxFreq
            // 
            this.cbxFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFreq.FormattingEnabled = true;
            this.cbxFreq.Items.AddRange(new object[] {
            "1 sec",
            "1 min",
            "5 min",
            "10 min",
            "15 min",
            "30 min",
            "60 min"});
            this.cbxFreq.Location = new System.Drawing.Point(83, 117);
            this.cbxFreq.Name = "cbxFreq";
            this.cbxFreq.Size = new System.Drawing.Size(238, 21);
            this.cbxFreq.TabIndex = 57;
            this.toolTipControl.SetToolTip(this.cbxFreq, "Choose frequency of recording");
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(246, 264);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 60;
            this.btnStart.Text = "Start";
            this.toolTipControl.SetToolTip(this.btnStart, "Start recording");
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // cbx_frequencyT
            // 
            this.cbx_frequencyT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_frequencyT.FormattingEnabled = true;
            this.cbx_frequencyT.Items.AddRange(new object[] {
            "1 sec",
            "1 min",
            "5 min",
            "10 min",
            "15 min",
            "30 min",
            "60 min"});
            this.cbx_frequencyT.Location = new System.Drawing.Point(79, 113);
            this.cbx_frequencyT.Name = "cbx_frequencyT";
            this.cbx_frequencyT.Size = new System.Drawing.Size(238, 21);
            this.cbx_frequencyT.TabIndex = 69;
            this.toolTipControl.SetToolTip(this.cbx_frequencyT, "Choose frequency of recording");
            // 
            // btn_startTransponders
            // 
            this.btn_startTransponders.Enabled = false;
            this.btn_startTransponders.Location = new System.Drawing.Point(242, 270);
            this.btn_startTransponders.Name = "btn_startTransponders";
            this.btn_startTransponders.Size = new System.Drawing.Size(75, 23);
            this.btn_startTransponders.TabIndex = 78;
            this.btn_startTransponders.Text = "Start";
            this.toolTipControl.SetToolTip(this.btn_startTransponders, "Start recording");
            this.btn_startTransponders.UseVisualStyleBackColor = true;
            this.btn_startTransponders.Click += new System.EventHandler(this.btn_startTransponders_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabTransponders);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(358, 335);
            this.tabControl1.TabIndex = 43;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.btn_dev);
            this.tabGeneral.Controls.Add(this.btnStart);
            this.tabGeneral.Controls.Add(this.lblData);
            this.tabGeneral.Controls.Add(this.lblFreq);
            this.tabGeneral.Controls.Add(this.cbxFreq);
            this.tabGeneral.Controls.Add(this.cbx_versions);
            this.tabGeneral.Controls.Add(this.label1);
            this.tabGeneral.Controls.Add(this.lblEnd);
            this.tabGeneral.Controls.Add(this.lblBegin);
            this.tabGeneral.Controls.Add(this.clbData);
            this.tabGeneral.Controls.Add(this.lblHour);
            this.tabGeneral.Controls.Add(this.lblDay);
            this.tabGeneral.Controls.Add(this.lblMonth);
            this.tabGeneral.Controls.Add(this.lblYear);
            this.tabGeneral.Controls.Add(this.cbxEndHour);
            this.tabGeneral.Controls.Add(this.cbxEndDay);
            this.tabGeneral.Controls.Add(this.cbxEndMonth);
            this.tabGeneral.Controls.Add(this.cbxEndYear);
            this.tabGeneral.Controls.Add(this.cbxBeginHour);
            this.tabGeneral.Controls.Add(this.cbxBeginDay);
            this.tabGeneral.Controls.Add(this.cbxBeginMonth);
            this.tabGeneral.Controls.Add(this.cbxBeginYear);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(350, 309);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // btn_dev
            // 
            this.btn_dev.Enabled = false;
            this.btn_dev.Location = new System.Drawing.Point(246, 235);
            this.btn_dev.Name = "btn_dev";
            this.btn_dev.Size = new System.Drawing.Size(75, 23);
            this.btn_dev.TabIndex = 61;
            this.btn_dev.Text = "dev";
            this.btn_dev.UseVisualStyleBackColor = true;
            this.btn_dev.Visible = false;
            this.btn_dev.Click += new System.EventHandler(this.btn_dev_Click);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblData.Location = new System.Drawing.Point(30, 159);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(47, 17);
            this.lblData.TabIndex = 59;
            this.lblData.Text = "Data:";
            // 
            // lblFreq
            // 
            this.lblFreq.AutoSize = true;
            this.lblFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreq.Location = new System.Drawing.Point(26, 118);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(46, 17);
            this.lblFreq.TabIndex = 58;
            this.lblFreq.Text = "Freq:";
            // 
            // cbx_versions
            // 
            this.cbx_versions.FormattingEnabled = true;
            this.cbx_versions.Items.AddRange(new object[] {
            "3.6.0",
            "< 3.6.0"});
            this.cbx_versions.Location = new System.Drawing.Point(182, 266);
            this.cbx_versions.Name = "cbx_versions";
            this.cbx_versions.Size = new System.Drawing.Size(55, 21);
            this.cbx_versions.TabIndex = 56;
            this.cbx_versions.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 269);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 13);
            this.label1.TabIndex = 55;
            this.label1.Text = "Versão do PreciseNav";
            this.label1.Visible = false;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnd.Location = new System.Drawing.Point(31, 75);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(41, 17);
            this.lblEnd.TabIndex = 54;
            this.lblEnd.Text = "End:";
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBegin.Location = new System.Drawing.Point(23, 33);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(54, 17);
            this.lblBegin.TabIndex = 53;
            this.lblBegin.Text = "Begin:";
            // 
            // clbData
            // 
            this.clbData.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.clbData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clbData.CheckOnClick = true;
            this.clbData.ColumnWidth = 80;
            this.clbData.FormattingEnabled = true;
            this.clbData.Items.AddRange(new object[] {
            "GPS",
            "GYRO",
            "MRU",
            "HIPAP",
            "WIND",
            "SOG",
            "COG"});
            this.clbData.Location = new System.Drawing.Point(83, 159);
            this.clbData.MultiColumn = true;
            this.clbData.Name = "clbData";
            this.clbData.Size = new System.Drawing.Size(238, 60);
            this.clbData.TabIndex = 52;
            this.clbData.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbData_ItemCheck);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(263, 17);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(30, 13);
            this.lblHour.TabIndex = 51;
            this.lblHour.Text = "Hour";
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Location = new System.Drawing.Point(202, 17);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(26, 13);
            this.lblDay.TabIndex = 50;
            this.lblDay.Text = "Day";
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(141, 17);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(37, 13);
            this.lblMonth.TabIndex = 49;
            this.lblMonth.Text = "Month";
            // 
            // lblYear
            // 
            this.lblYear.AutoSize = true;
            this.lblYear.Location = new System.Drawing.Point(80, 17);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(29, 13);
            this.lblYear.TabIndex = 48;
            this.lblYear.Text = "Year";
            // 
            // cbxEndHour
            // 
            this.cbxEndHour.FormattingEnabled = true;
            this.cbxEndHour.Location = new System.Drawing.Point(266, 75);
            this.cbxEndHour.Name = "cbxEndHour";
            this.cbxEndHour.Size = new System.Drawing.Size(55, 21);
            this.cbxEndHour.TabIndex = 47;
            // 
            // cbxEndDay
            // 
            this.cbxEndDay.FormattingEnabled = true;
            this.cbxEndDay.Location = new System.Drawing.Point(205, 75);
            this.cbxEndDay.Name = "cbxEndDay";
            this.cbxEndDay.Size = new System.Drawing.Size(55, 21);
            this.cbxEndDay.TabIndex = 46;
            // 
            // cbxEndMonth
            // 
            this.cbxEndMonth.FormattingEnabled = true;
            this.cbxEndMonth.Location = new System.Drawing.Point(144, 75);
            this.cbxEndMonth.Name = "cbxEndMonth";
            this.cbxEndMonth.Size = new System.Drawing.Size(55, 21);
            this.cbxEndMonth.TabIndex = 45;
            // 
            // cbxEndYear
            // 
            this.cbxEndYear.FormattingEnabled = true;
            this.cbxEndYear.Location = new System.Drawing.Point(83, 75);
            this.cbxEndYear.Name = "cbxEndYear";
            this.cbxEndYear.Size = new System.Drawing.Size(55, 21);
            this.cbxEndYear.TabIndex = 44;
            // 
            // cbxBeginHour
            // 
            this.cbxBeginHour.FormattingEnabled = true;
            this.cbxBeginHour.Location = new System.Drawing.Point(266, 33);
            this.cbxBeginHour.Name = "cbxBeginHour";
            this.cbxBeginHour.Size = new System.Drawing.Size(55, 21);
            this.cbxBeginHour.TabIndex = 43;
            // 
            // cbxBeginDay
            // 
            this.cbxBeginDay.FormattingEnabled = true;
            this.cbxBeginDay.Location = new System.Drawing.Point(205, 33);
            this.cbxBeginDay.Name = "cbxBeginDay";
            this.cbxBeginDay.Size = new System.Drawing.Size(55, 21);
            this.cbxBeginDay.TabIndex = 42;
            // 
            // cbxBeginMonth
            // 
            this.cbxBeginMonth.FormattingEnabled = true;
            this.cbxBeginMonth.Location = new System.Drawing.Point(144, 33);
            this.cbxBeginMonth.Name = "cbxBeginMonth";
            this.cbxBeginMonth.Size = new System.Drawing.Size(55, 21);
            this.cbxBeginMonth.TabIndex = 41;
            // 
            // cbxBeginYear
            // 
            this.cbxBeginYear.FormattingEnabled = true;
            this.cbxBeginYear.Location = new System.Drawing.Point(83, 33);
            this.cbxBeginYear.Name = "cbxBeginYear";
            this.cbxBeginYear.Size = new System.Drawing.Size(55, 21);
            this.cbxBeginYear.TabIndex = 40;
            // 
            // tabTransponders
            // 
            this.tabTransponders.Controls.Add(this.label7);
            this.tabTransponders.Controls.Add(this.label8);
            this.tabTransponders.Controls.Add(this.label9);
            this.tabTransponders.Controls.Add(this.label10);
            this.tabTransponders.Controls.Add(this.btn_startTransponders);
            this.tabTransponders.Controls.Add(this.chklist_inertials);
            this.tabTransponders.Controls.Add(this.chklist_acoustics);
            this.tabTransponders.Controls.Add(this.label6);
            this.tabTransponders.Controls.Add(this.label5);
            this.tabTransponders.Controls.Add(this.btn_loadTransponders);
            this.tabTransponders.Controls.Add(this.label2);
            this.tabTransponders.Controls.Add(this.cbx_frequencyT);
            this.tabTransponders.Controls.Add(this.label3);
            this.tabTransponders.Controls.Add(this.label4);
            this.tabTransponders.Controls.Add(this.cbx_endHourT);
            this.tabTransponders.Controls.Add(this.cbx_endDayT);
            this.tabTransponders.Controls.Add(this.cbx_endMonthT);
            this.tabTransponders.Controls.Add(this.cbx_endYearT);
            this.tabTransponders.Controls.Add(this.cbx_beginHourT);
            this.tabTransponders.Controls.Add(this.cbx_beginDayT);
            this.tabTransponders.Controls.Add(this.cbx_beginMonthT);
            this.tabTransponders.Controls.Add(this.cbx_beginYearT);
            this.tabTransponders.Location = new System.Drawing.Point(4, 22);
            this.tabTransponders.Name = "tabTransponders";
            this.tabTransponders.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransponders.Size = new System.Drawing.Size(350, 309);
            this.tabTransponders.TabIndex = 1;
            this.tabTransponders.Text = "ROV Position";
            this.tabTransponders.UseVisualStyleBackColor = true;
            // 
            // chklist_inertials
            // 
            this.chklist_inertials.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chklist_inertials.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chklist_inertials.CheckOnClick = true;
            this.chklist_inertials.ColumnWidth = 80;
            this.chklist_inertials.FormattingEnabled = true;
            this.chklist_inertials.Location = new System.Drawing.Point(201, 204);
            this.chklist_inertials.Name = "chklist_inertials";
            this.chklist_inertials.Size = new System.Drawing.Size(116, 60);
            this.chklist_inertials.TabIndex = 77;
            // 
            // chklist_acoustics
            // 
            this.chklist_acoustics.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.chklist_acoustics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chklist_acoustics.CheckOnClick = true;
            this.chklist_acoustics.ColumnWidth = 80;
            this.chklist_acoustics.FormattingEnabled = true;
            this.chklist_acoustics.Location = new System.Drawing.Point(79, 204);
            this.chklist_acoustics.Name = "chklist_acoustics";
            this.chklist_acoustics.Size = new System.Drawing.Size(116, 60);
            this.chklist_acoustics.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(198, 188);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 75;
            this.label6.Text = "Inertials";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(76, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 74;
            this.label5.Text = "Acoustics";
            // 
            // btn_loadTransponders
            // 
            this.btn_loadTransponders.Location = new System.Drawing.Point(79, 151);
            this.btn_loadTransponders.Name = "btn_loadTransponders";
            this.btn_loadTransponders.Size = new System.Drawing.Size(238, 23);
            this.btn_loadTransponders.TabIndex = 71;
            this.btn_loadTransponders.Text = "Load Data";
            this.btn_loadTransponders.UseVisualStyleBackColor = true;
            this.btn_loadTransponders.Click += new System.EventHandler(this.btn_loadTransponders_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 70;
            this.label2.Text = "Freq:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(27, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 17);
            this.label3.TabIndex = 68;
            this.label3.Text = "End:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 17);
            this.label4.TabIndex = 67;
            this.label4.Text = "Begin:";
            // 
            // cbx_endHourT
            // 
            this.cbx_endHourT.FormattingEnabled = true;
            this.cbx_endHourT.Location = new System.Drawing.Point(262, 71);
            this.cbx_endHourT.Name = "cbx_endHourT";
            this.cbx_endHourT.Size = new System.Drawing.Size(55, 21);
            this.cbx_endHourT.TabIndex = 66;
            // 
            // cbx_endDayT
            // 
            this.cbx_endDayT.FormattingEnabled = true;
            this.cbx_endDayT.Location = new System.Drawing.Point(201, 71);
            this.cbx_endDayT.Name = "cbx_endDayT";
            this.cbx_endDayT.Size = new System.Drawing.Size(55, 21);
            this.cbx_endDayT.TabIndex = 65;
            // 
            // cbx_endMonthT
            // 
            this.cbx_endMonthT.FormattingEnabled = true;
            this.cbx_endMonthT.Location = new System.Drawing.Point(140, 71);
            this.cbx_endMonthT.Name = "cbx_endMonthT";
            this.cbx_endMonthT.Size = new System.Drawing.Size(55, 21);
            this.cbx_endMonthT.TabIndex = 64;
            // 
            // cbx_endYearT
            // 
            this.cbx_endYearT.FormattingEnabled = true;
            this.cbx_endYearT.Location = new System.Drawing.Point(79, 71);
            this.cbx_endYearT.Name = "cbx_endYearT";
            this.cbx_endYearT.Size = new System.Drawing.Size(55, 21);
            this.cbx_endYearT.TabIndex = 63;
            // 
            // cbx_beginHourT
            // 
            this.cbx_beginHourT.FormattingEnabled = true;
            this.cbx_beginHourT.Location = new System.Drawing.Point(262, 29);
            this.cbx_beginHourT.Name = "cbx_beginHourT";
            this.cbx_beginHourT.Size = new System.Drawing.Size(55, 21);
            this.cbx_beginHourT.TabIndex = 62;
            // 
            // cbx_beginDayT
            // 
            this.cbx_beginDayT.FormattingEnabled = true;
            this.cbx_beginDayT.Location = new System.Drawing.Point(201, 29);
            this.cbx_beginDayT.Name = "cbx_beginDayT";
            this.cbx_beginDayT.Size = new System.Drawing.Size(55, 21);
            this.cbx_beginDayT.TabIndex = 61;
            // 
            // cbx_beginMonthT
            // 
            this.cbx_beginMonthT.FormattingEnabled = true;
            this.cbx_beginMonthT.Location = new System.Drawing.Point(140, 29);
            this.cbx_beginMonthT.Name = "cbx_beginMonthT";
            this.cbx_beginMonthT.Size = new System.Drawing.Size(55, 21);
            this.cbx_beginMonthT.TabIndex = 60;
            // 
            // cbx_beginYearT
            // 
            this.cbx_beginYearT.FormattingEnabled = true;
            this.cbx_beginYearT.Location = new System.Drawing.Point(79, 29);
            this.cbx_beginYearT.Name = "cbx_beginYearT";
            this.cbx_beginYearT.Size = new System.Drawing.Size(55, 21);
            this.cbx_beginYearT.TabIndex = 59;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(259, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 82;
            this.label7.Text = "Hour";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(198, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 81;
            this.label8.Text = "Day";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(137, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 80;
            this.label9.Text = "Month";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(76, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 79;
            this.label10.Text = "Year";
            // 
            // fmrMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 396);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.stpStatus);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 266);
            this.Name = "fmrMain";
            this.Text = "PreciseLog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fmrMain_FormClosing);
            this.Load += new System.EventHandler(this.fmrMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.stpStatus.ResumeLayout(false);
            this.stpStatus.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabTransponders.ResumeLayout(false);
            this.tabTransponders.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

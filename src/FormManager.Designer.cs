namespace Zalvalor
{
    partial class FormManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManager));
            this.lbl_SystemStatus = new System.Windows.Forms.Label();
            this.ReadWriteThread = new System.ComponentModel.BackgroundWorker();
            this.FormUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.btn_SaveSetting = new System.Windows.Forms.Button();
            this.groupSettings = new System.Windows.Forms.GroupBox();
            this.lbl_SerialNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_DeviceTime = new System.Windows.Forms.Label();
            this.chk_EraseTemperatures = new System.Windows.Forms.CheckBox();
            this.lbl_DeviceId = new System.Windows.Forms.Label();
            this.lbl_DeviceDescription = new System.Windows.Forms.Label();
            this.btn_UploadTemperatures = new System.Windows.Forms.Button();
            this.groupDegree = new System.Windows.Forms.GroupBox();
            this.radio_DegF = new System.Windows.Forms.RadioButton();
            this.radio_DegC = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.nud_StartDelay = new System.Windows.Forms.NumericUpDown();
            this.groupDelay = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.deviceName_lbl = new System.Windows.Forms.Label();
            this.lbl_SoftwareVersion = new System.Windows.Forms.Label();
            this.btn_ReadTemperatures = new System.Windows.Forms.Button();
            this.groupTimeOption = new System.Windows.Forms.GroupBox();
            this.interval_radio = new System.Windows.Forms.RadioButton();
            this.duration_radio = new System.Windows.Forms.RadioButton();
            this.groupDuration = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nud_Duration_mm = new System.Windows.Forms.NumericUpDown();
            this.nud_Duration_hh = new System.Windows.Forms.NumericUpDown();
            this.nud_Duration_dd = new System.Windows.Forms.NumericUpDown();
            this.groupInterval = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nud_Interval_ss = new System.Windows.Forms.NumericUpDown();
            this.nud_Interval_mm = new System.Windows.Forms.NumericUpDown();
            this.groupNotes = new System.Windows.Forms.GroupBox();
            this.txt_CommentSecondRow = new System.Windows.Forms.TextBox();
            this.txt_CommentFirstRow = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_TripInformation = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turkishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proxySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profilesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.battery_lbl = new System.Windows.Forms.Label();
            this.lbl_FirmwareVersion = new System.Windows.Forms.Label();
            this.low_battery_lbl = new System.Windows.Forms.Label();
            this.groupExport = new System.Windows.Forms.GroupBox();
            this.lbl_ExportStatus = new System.Windows.Forms.Label();
            this.btn_ExportTemperatures = new System.Windows.Forms.Button();
            this.autodownloadEnabled_lbl = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.downloadLocation_lbl = new System.Windows.Forms.Label();
            this.link_NewVersion = new System.Windows.Forms.LinkLabel();
            this.lbl_BoardMessage = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBattery = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.nud_AlarmLL = new System.Windows.Forms.NumericUpDown();
            this.nud_AlarmH = new System.Windows.Forms.NumericUpDown();
            this.nud_AlarmL = new System.Windows.Forms.NumericUpDown();
            this.chk_AlarmH = new System.Windows.Forms.CheckBox();
            this.chk_AlarmL = new System.Windows.Forms.CheckBox();
            this.chk_AlarmLL = new System.Windows.Forms.CheckBox();
            this.groupAlarms = new System.Windows.Forms.GroupBox();
            this.chk_AlarmHH = new System.Windows.Forms.CheckBox();
            this.nud_AlarmHH = new System.Windows.Forms.NumericUpDown();
            this.bar_BatteryLevel = new NewProgressBar();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.groupSettings.SuspendLayout();
            this.groupDegree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartDelay)).BeginInit();
            this.groupDelay.SuspendLayout();
            this.groupTimeOption.SuspendLayout();
            this.groupDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_hh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_dd)).BeginInit();
            this.groupInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_ss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_mm)).BeginInit();
            this.groupNotes.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.groupExport.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBattery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmLL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmL)).BeginInit();
            this.groupAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmHH)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_SystemStatus
            // 
            this.lbl_SystemStatus.ForeColor = System.Drawing.Color.Black;
            this.lbl_SystemStatus.Location = new System.Drawing.Point(219, 61);
            this.lbl_SystemStatus.Name = "lbl_SystemStatus";
            this.lbl_SystemStatus.Size = new System.Drawing.Size(100, 15);
            this.lbl_SystemStatus.TabIndex = 25;
            this.lbl_SystemStatus.Text = "Unknown";
            this.lbl_SystemStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ReadWriteThread
            // 
            this.ReadWriteThread.WorkerReportsProgress = true;
            this.ReadWriteThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReadWriteThread_DoWork);
            // 
            // FormUpdateTimer
            // 
            this.FormUpdateTimer.Enabled = true;
            this.FormUpdateTimer.Interval = 6;
            this.FormUpdateTimer.Tick += new System.EventHandler(this.FormUpdateTimer_Tick);
            // 
            // btn_SaveSetting
            // 
            this.btn_SaveSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SaveSetting.Enabled = false;
            this.btn_SaveSetting.Location = new System.Drawing.Point(352, 141);
            this.btn_SaveSetting.Name = "btn_SaveSetting";
            this.btn_SaveSetting.Size = new System.Drawing.Size(178, 34);
            this.btn_SaveSetting.TabIndex = 90;
            this.btn_SaveSetting.Text = "Save settings";
            this.btn_SaveSetting.UseVisualStyleBackColor = true;
            this.btn_SaveSetting.Click += new System.EventHandler(this.saveSettings_Click);
            // 
            // groupSettings
            // 
            this.groupSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupSettings.Controls.Add(this.lbl_SerialNumber);
            this.groupSettings.Controls.Add(this.label6);
            this.groupSettings.Controls.Add(this.lbl_DeviceTime);
            this.groupSettings.Enabled = false;
            this.groupSettings.Location = new System.Drawing.Point(12, 136);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(334, 39);
            this.groupSettings.TabIndex = 48;
            this.groupSettings.TabStop = false;
            // 
            // lbl_SerialNumber
            // 
            this.lbl_SerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_SerialNumber.AutoSize = true;
            this.lbl_SerialNumber.Location = new System.Drawing.Point(81, 16);
            this.lbl_SerialNumber.Name = "lbl_SerialNumber";
            this.lbl_SerialNumber.Size = new System.Drawing.Size(53, 13);
            this.lbl_SerialNumber.TabIndex = 163;
            this.lbl_SerialNumber.Text = "Unknown";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 162;
            this.label6.Text = "Serial number :";
            // 
            // lbl_DeviceTime
            // 
            this.lbl_DeviceTime.ForeColor = System.Drawing.Color.Teal;
            this.lbl_DeviceTime.Location = new System.Drawing.Point(172, 16);
            this.lbl_DeviceTime.Name = "lbl_DeviceTime";
            this.lbl_DeviceTime.Size = new System.Drawing.Size(132, 13);
            this.lbl_DeviceTime.TabIndex = 161;
            this.lbl_DeviceTime.Text = "[ devicetime ]";
            this.lbl_DeviceTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chk_EraseTemperatures
            // 
            this.chk_EraseTemperatures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_EraseTemperatures.AutoSize = true;
            this.chk_EraseTemperatures.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.chk_EraseTemperatures.Location = new System.Drawing.Point(392, 181);
            this.chk_EraseTemperatures.Name = "chk_EraseTemperatures";
            this.chk_EraseTemperatures.Size = new System.Drawing.Size(89, 17);
            this.chk_EraseTemperatures.TabIndex = 54;
            this.chk_EraseTemperatures.TabStop = false;
            this.chk_EraseTemperatures.Text = "Reset device";
            this.chk_EraseTemperatures.UseVisualStyleBackColor = true;
            this.chk_EraseTemperatures.CheckedChanged += new System.EventHandler(this.EraseTemperatures_CheckedChanged);
            // 
            // lbl_DeviceId
            // 
            this.lbl_DeviceId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_DeviceId.AutoSize = true;
            this.lbl_DeviceId.Location = new System.Drawing.Point(24, 0);
            this.lbl_DeviceId.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_DeviceId.Name = "lbl_DeviceId";
            this.lbl_DeviceId.Size = new System.Drawing.Size(79, 13);
            this.lbl_DeviceId.TabIndex = 50;
            this.lbl_DeviceId.Text = "012345678912";
            this.lbl_DeviceId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_DeviceDescription
            // 
            this.lbl_DeviceDescription.AutoSize = true;
            this.lbl_DeviceDescription.BackColor = System.Drawing.SystemColors.Control;
            this.lbl_DeviceDescription.ForeColor = System.Drawing.Color.Teal;
            this.lbl_DeviceDescription.Location = new System.Drawing.Point(59, 42);
            this.lbl_DeviceDescription.Name = "lbl_DeviceDescription";
            this.lbl_DeviceDescription.Size = new System.Drawing.Size(67, 13);
            this.lbl_DeviceDescription.TabIndex = 21;
            this.lbl_DeviceDescription.Text = "not detected";
            this.lbl_DeviceDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_UploadTemperatures
            // 
            this.btn_UploadTemperatures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_UploadTemperatures.Enabled = false;
            this.btn_UploadTemperatures.Location = new System.Drawing.Point(352, 375);
            this.btn_UploadTemperatures.Name = "btn_UploadTemperatures";
            this.btn_UploadTemperatures.Size = new System.Drawing.Size(178, 55);
            this.btn_UploadTemperatures.TabIndex = 104;
            this.btn_UploadTemperatures.Text = "Upload Temperatures";
            this.btn_UploadTemperatures.UseVisualStyleBackColor = true;
            this.btn_UploadTemperatures.Click += new System.EventHandler(this.btn_UploadTempertaures_Click);
            // 
            // groupDegree
            // 
            this.groupDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupDegree.Controls.Add(this.radio_DegF);
            this.groupDegree.Controls.Add(this.radio_DegC);
            this.groupDegree.Enabled = false;
            this.groupDegree.Location = new System.Drawing.Point(12, 180);
            this.groupDegree.Name = "groupDegree";
            this.groupDegree.Size = new System.Drawing.Size(173, 50);
            this.groupDegree.TabIndex = 113;
            this.groupDegree.TabStop = false;
            // 
            // radio_DegF
            // 
            this.radio_DegF.AutoSize = true;
            this.radio_DegF.Location = new System.Drawing.Point(80, 21);
            this.radio_DegF.Name = "radio_DegF";
            this.radio_DegF.Size = new System.Drawing.Size(75, 17);
            this.radio_DegF.TabIndex = 116;
            this.radio_DegF.TabStop = true;
            this.radio_DegF.Text = "Fahrenheit";
            this.radio_DegF.UseVisualStyleBackColor = true;
            this.radio_DegF.CheckedChanged += new System.EventHandler(this.degree_CheckedChanged);
            // 
            // radio_DegC
            // 
            this.radio_DegC.AutoSize = true;
            this.radio_DegC.Location = new System.Drawing.Point(10, 21);
            this.radio_DegC.Name = "radio_DegC";
            this.radio_DegC.Size = new System.Drawing.Size(58, 17);
            this.radio_DegC.TabIndex = 115;
            this.radio_DegC.TabStop = true;
            this.radio_DegC.Text = "Celsius";
            this.radio_DegC.UseVisualStyleBackColor = true;
            this.radio_DegC.CheckedChanged += new System.EventHandler(this.degree_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(219, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 15);
            this.label5.TabIndex = 114;
            this.label5.Text = "System status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nud_StartDelay
            // 
            this.nud_StartDelay.Location = new System.Drawing.Point(11, 21);
            this.nud_StartDelay.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nud_StartDelay.Name = "nud_StartDelay";
            this.nud_StartDelay.Size = new System.Drawing.Size(45, 20);
            this.nud_StartDelay.TabIndex = 129;
            // 
            // groupDelay
            // 
            this.groupDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupDelay.Controls.Add(this.label1);
            this.groupDelay.Controls.Add(this.nud_StartDelay);
            this.groupDelay.Enabled = false;
            this.groupDelay.Location = new System.Drawing.Point(191, 180);
            this.groupDelay.Name = "groupDelay";
            this.groupDelay.Size = new System.Drawing.Size(155, 50);
            this.groupDelay.TabIndex = 131;
            this.groupDelay.TabStop = false;
            this.groupDelay.Text = "Start delay";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(79, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 14);
            this.label1.TabIndex = 145;
            this.label1.Text = "min";
            // 
            // deviceName_lbl
            // 
            this.deviceName_lbl.AutoSize = true;
            this.deviceName_lbl.Location = new System.Drawing.Point(14, 42);
            this.deviceName_lbl.Margin = new System.Windows.Forms.Padding(0);
            this.deviceName_lbl.Name = "deviceName_lbl";
            this.deviceName_lbl.Size = new System.Drawing.Size(47, 13);
            this.deviceName_lbl.TabIndex = 132;
            this.deviceName_lbl.Text = "Device :";
            // 
            // lbl_SoftwareVersion
            // 
            this.lbl_SoftwareVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_SoftwareVersion.Font = new System.Drawing.Font("Times New Roman", 7F);
            this.lbl_SoftwareVersion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_SoftwareVersion.Location = new System.Drawing.Point(0, 604);
            this.lbl_SoftwareVersion.Name = "lbl_SoftwareVersion";
            this.lbl_SoftwareVersion.Size = new System.Drawing.Size(543, 31);
            this.lbl_SoftwareVersion.TabIndex = 133;
            this.lbl_SoftwareVersion.Text = "Version ";
            this.lbl_SoftwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_ReadTemperatures
            // 
            this.btn_ReadTemperatures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ReadTemperatures.Enabled = false;
            this.btn_ReadTemperatures.Location = new System.Drawing.Point(352, 442);
            this.btn_ReadTemperatures.Name = "btn_ReadTemperatures";
            this.btn_ReadTemperatures.Size = new System.Drawing.Size(177, 55);
            this.btn_ReadTemperatures.TabIndex = 138;
            this.btn_ReadTemperatures.Text = "Read temperature";
            this.btn_ReadTemperatures.UseVisualStyleBackColor = true;
            this.btn_ReadTemperatures.Click += new System.EventHandler(this.chart_btn_Click);
            // 
            // groupTimeOption
            // 
            this.groupTimeOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupTimeOption.Controls.Add(this.interval_radio);
            this.groupTimeOption.Controls.Add(this.duration_radio);
            this.groupTimeOption.Controls.Add(this.groupDuration);
            this.groupTimeOption.Controls.Add(this.groupInterval);
            this.groupTimeOption.Enabled = false;
            this.groupTimeOption.Location = new System.Drawing.Point(12, 237);
            this.groupTimeOption.Name = "groupTimeOption";
            this.groupTimeOption.Size = new System.Drawing.Size(334, 117);
            this.groupTimeOption.TabIndex = 146;
            this.groupTimeOption.TabStop = false;
            this.groupTimeOption.Text = "Device life";
            // 
            // interval_radio
            // 
            this.interval_radio.AutoSize = true;
            this.interval_radio.Location = new System.Drawing.Point(181, 24);
            this.interval_radio.Name = "interval_radio";
            this.interval_radio.Size = new System.Drawing.Size(92, 17);
            this.interval_radio.TabIndex = 148;
            this.interval_radio.Text = "Set by interval";
            this.interval_radio.UseVisualStyleBackColor = true;
            this.interval_radio.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // duration_radio
            // 
            this.duration_radio.AutoSize = true;
            this.duration_radio.Location = new System.Drawing.Point(10, 24);
            this.duration_radio.Name = "duration_radio";
            this.duration_radio.Size = new System.Drawing.Size(96, 17);
            this.duration_radio.TabIndex = 147;
            this.duration_radio.Text = "Set by duration";
            this.duration_radio.UseVisualStyleBackColor = true;
            this.duration_radio.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // groupDuration
            // 
            this.groupDuration.Controls.Add(this.label12);
            this.groupDuration.Controls.Add(this.label11);
            this.groupDuration.Controls.Add(this.label10);
            this.groupDuration.Controls.Add(this.nud_Duration_mm);
            this.groupDuration.Controls.Add(this.nud_Duration_hh);
            this.groupDuration.Controls.Add(this.nud_Duration_dd);
            this.groupDuration.Enabled = false;
            this.groupDuration.Location = new System.Drawing.Point(10, 42);
            this.groupDuration.Name = "groupDuration";
            this.groupDuration.Size = new System.Drawing.Size(163, 64);
            this.groupDuration.TabIndex = 144;
            this.groupDuration.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(9, 42);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 14);
            this.label12.TabIndex = 147;
            this.label12.Text = "days";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(63, 42);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 14);
            this.label11.TabIndex = 146;
            this.label11.Text = "hours";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(112, 42);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 14);
            this.label10.TabIndex = 145;
            this.label10.Text = "min";
            // 
            // nud_Duration_mm
            // 
            this.nud_Duration_mm.Location = new System.Drawing.Point(112, 19);
            this.nud_Duration_mm.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_Duration_mm.Name = "nud_Duration_mm";
            this.nud_Duration_mm.Size = new System.Drawing.Size(43, 20);
            this.nud_Duration_mm.TabIndex = 116;
            this.nud_Duration_mm.ValueChanged += new System.EventHandler(this.duration_ValueChanged);
            // 
            // nud_Duration_hh
            // 
            this.nud_Duration_hh.Location = new System.Drawing.Point(63, 19);
            this.nud_Duration_hh.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_Duration_hh.Name = "nud_Duration_hh";
            this.nud_Duration_hh.Size = new System.Drawing.Size(43, 20);
            this.nud_Duration_hh.TabIndex = 115;
            this.nud_Duration_hh.ValueChanged += new System.EventHandler(this.duration_ValueChanged);
            // 
            // nud_Duration_dd
            // 
            this.nud_Duration_dd.Location = new System.Drawing.Point(9, 19);
            this.nud_Duration_dd.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nud_Duration_dd.Name = "nud_Duration_dd";
            this.nud_Duration_dd.Size = new System.Drawing.Size(48, 20);
            this.nud_Duration_dd.TabIndex = 114;
            this.nud_Duration_dd.ValueChanged += new System.EventHandler(this.duration_ValueChanged);
            // 
            // groupInterval
            // 
            this.groupInterval.Controls.Add(this.label9);
            this.groupInterval.Controls.Add(this.label8);
            this.groupInterval.Controls.Add(this.nud_Interval_ss);
            this.groupInterval.Controls.Add(this.nud_Interval_mm);
            this.groupInterval.Enabled = false;
            this.groupInterval.Location = new System.Drawing.Point(179, 42);
            this.groupInterval.Name = "groupInterval";
            this.groupInterval.Size = new System.Drawing.Size(149, 64);
            this.groupInterval.TabIndex = 145;
            this.groupInterval.TabStop = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(80, 39);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 14);
            this.label9.TabIndex = 145;
            this.label9.Text = "sec";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(31, 39);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 14);
            this.label8.TabIndex = 144;
            this.label8.Text = "min";
            // 
            // nud_Interval_ss
            // 
            this.nud_Interval_ss.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Interval_ss.InterceptArrowKeys = false;
            this.nud_Interval_ss.Location = new System.Drawing.Point(80, 19);
            this.nud_Interval_ss.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_Interval_ss.Name = "nud_Interval_ss";
            this.nud_Interval_ss.Size = new System.Drawing.Size(43, 20);
            this.nud_Interval_ss.TabIndex = 117;
            this.nud_Interval_ss.ValueChanged += new System.EventHandler(this.interval_ValueChanged);
            // 
            // nud_Interval_mm
            // 
            this.nud_Interval_mm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Interval_mm.Location = new System.Drawing.Point(31, 19);
            this.nud_Interval_mm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_Interval_mm.Name = "nud_Interval_mm";
            this.nud_Interval_mm.Size = new System.Drawing.Size(43, 20);
            this.nud_Interval_mm.TabIndex = 116;
            this.nud_Interval_mm.ValueChanged += new System.EventHandler(this.interval_ValueChanged);
            // 
            // groupNotes
            // 
            this.groupNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupNotes.Controls.Add(this.txt_CommentSecondRow);
            this.groupNotes.Controls.Add(this.txt_CommentFirstRow);
            this.groupNotes.Controls.Add(this.label3);
            this.groupNotes.Controls.Add(this.label4);
            this.groupNotes.Enabled = false;
            this.groupNotes.Location = new System.Drawing.Point(12, 369);
            this.groupNotes.Name = "groupNotes";
            this.groupNotes.Size = new System.Drawing.Size(149, 127);
            this.groupNotes.TabIndex = 147;
            this.groupNotes.TabStop = false;
            this.groupNotes.Text = "Notes";
            // 
            // txt_CommentSecondRow
            // 
            this.txt_CommentSecondRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_CommentSecondRow.Location = new System.Drawing.Point(9, 95);
            this.txt_CommentSecondRow.MaxLength = 15;
            this.txt_CommentSecondRow.Name = "txt_CommentSecondRow";
            this.txt_CommentSecondRow.Size = new System.Drawing.Size(125, 20);
            this.txt_CommentSecondRow.TabIndex = 96;
            // 
            // txt_CommentFirstRow
            // 
            this.txt_CommentFirstRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_CommentFirstRow.Location = new System.Drawing.Point(9, 42);
            this.txt_CommentFirstRow.MaxLength = 15;
            this.txt_CommentFirstRow.Name = "txt_CommentFirstRow";
            this.txt_CommentFirstRow.Size = new System.Drawing.Size(125, 20);
            this.txt_CommentFirstRow.TabIndex = 95;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "Comment 1";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 94;
            this.label4.Text = "Comment 2";
            // 
            // lbl_TripInformation
            // 
            this.lbl_TripInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_TripInformation.BackColor = System.Drawing.Color.White;
            this.lbl_TripInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TripInformation.Location = new System.Drawing.Point(352, 244);
            this.lbl_TripInformation.Name = "lbl_TripInformation";
            this.lbl_TripInformation.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lbl_TripInformation.Size = new System.Drawing.Size(178, 110);
            this.lbl_TripInformation.TabIndex = 150;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.White;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsMenu,
            this.profilesMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(6, 5, 0, 5);
            this.menuStrip.Size = new System.Drawing.Size(543, 29);
            this.menuStrip.TabIndex = 154;
            this.menuStrip.Text = "menuStrip1";
            // 
            // settingsMenu
            // 
            this.settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.proxySettingsToolStripMenuItem,
            this.autoDownloadToolStripMenuItem,
            this.toolStripMenuItem1,
            this.quitToolStripMenuItem});
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(61, 19);
            this.settingsMenu.Text = "Settings";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.germanToolStripMenuItem,
            this.italianToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.dutchToolStripMenuItem,
            this.russianToolStripMenuItem,
            this.turkishToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            this.germanToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.germanToolStripMenuItem.Text = "German";
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // italianToolStripMenuItem
            // 
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            this.italianToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.italianToolStripMenuItem.Text = "Italian";
            this.italianToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.frenchToolStripMenuItem.Text = "French";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // dutchToolStripMenuItem
            // 
            this.dutchToolStripMenuItem.Name = "dutchToolStripMenuItem";
            this.dutchToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dutchToolStripMenuItem.Text = "Dutch";
            this.dutchToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // russianToolStripMenuItem
            // 
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            this.russianToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.russianToolStripMenuItem.Text = "Russian";
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // turkishToolStripMenuItem
            // 
            this.turkishToolStripMenuItem.Name = "turkishToolStripMenuItem";
            this.turkishToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.turkishToolStripMenuItem.Text = "Turkish";
            this.turkishToolStripMenuItem.Click += new System.EventHandler(this.LanguageClicked);
            // 
            // proxySettingsToolStripMenuItem
            // 
            this.proxySettingsToolStripMenuItem.Name = "proxySettingsToolStripMenuItem";
            this.proxySettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.proxySettingsToolStripMenuItem.Text = "Proxy settings";
            this.proxySettingsToolStripMenuItem.Click += new System.EventHandler(this.proxySettingsToolStripMenuItem1_Click);
            // 
            // autoDownloadToolStripMenuItem
            // 
            this.autoDownloadToolStripMenuItem.Name = "autoDownloadToolStripMenuItem";
            this.autoDownloadToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.autoDownloadToolStripMenuItem.Text = "Auto download";
            this.autoDownloadToolStripMenuItem.Click += new System.EventHandler(this.autoDownloadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // profilesMenu
            // 
            this.profilesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectProfileToolStripMenuItem,
            this.toolStripSeparator1,
            this.editToolStripMenuItem});
            this.profilesMenu.Name = "profilesMenu";
            this.profilesMenu.Size = new System.Drawing.Size(135, 19);
            this.profilesMenu.Text = "Programming Profiles";
            // 
            // selectProfileToolStripMenuItem
            // 
            this.selectProfileToolStripMenuItem.Enabled = false;
            this.selectProfileToolStripMenuItem.Name = "selectProfileToolStripMenuItem";
            this.selectProfileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectProfileToolStripMenuItem.Text = "Select Profile";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editToolStripMenuItem.Text = "Edit Profiles";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripMenuItem_Click);
            // 
            // battery_lbl
            // 
            this.battery_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.battery_lbl.AutoSize = true;
            this.battery_lbl.Location = new System.Drawing.Point(3, 6);
            this.battery_lbl.Margin = new System.Windows.Forms.Padding(0);
            this.battery_lbl.Name = "battery_lbl";
            this.battery_lbl.Size = new System.Drawing.Size(40, 13);
            this.battery_lbl.TabIndex = 156;
            this.battery_lbl.Text = "Battery";
            // 
            // lbl_FirmwareVersion
            // 
            this.lbl_FirmwareVersion.AutoSize = true;
            this.lbl_FirmwareVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FirmwareVersion.Location = new System.Drawing.Point(104, 63);
            this.lbl_FirmwareVersion.Name = "lbl_FirmwareVersion";
            this.lbl_FirmwareVersion.Size = new System.Drawing.Size(55, 13);
            this.lbl_FirmwareVersion.TabIndex = 157;
            this.lbl_FirmwareVersion.Text = "fw version";
            // 
            // low_battery_lbl
            // 
            this.low_battery_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.low_battery_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.low_battery_lbl.ForeColor = System.Drawing.Color.Red;
            this.low_battery_lbl.Location = new System.Drawing.Point(352, 201);
            this.low_battery_lbl.Name = "low_battery_lbl";
            this.low_battery_lbl.Size = new System.Drawing.Size(178, 37);
            this.low_battery_lbl.TabIndex = 158;
            this.low_battery_lbl.Text = "Low battery level";
            this.low_battery_lbl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.low_battery_lbl.Visible = false;
            // 
            // groupExport
            // 
            this.groupExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupExport.Controls.Add(this.lbl_ExportStatus);
            this.groupExport.Controls.Add(this.btn_ExportTemperatures);
            this.groupExport.Controls.Add(this.autodownloadEnabled_lbl);
            this.groupExport.Controls.Add(this.label2);
            this.groupExport.Controls.Add(this.downloadLocation_lbl);
            this.groupExport.Location = new System.Drawing.Point(12, 505);
            this.groupExport.Name = "groupExport";
            this.groupExport.Size = new System.Drawing.Size(519, 96);
            this.groupExport.TabIndex = 159;
            this.groupExport.TabStop = false;
            // 
            // lbl_ExportStatus
            // 
            this.lbl_ExportStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_ExportStatus.AutoSize = true;
            this.lbl_ExportStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ExportStatus.Location = new System.Drawing.Point(7, 58);
            this.lbl_ExportStatus.Name = "lbl_ExportStatus";
            this.lbl_ExportStatus.Size = new System.Drawing.Size(103, 20);
            this.lbl_ExportStatus.TabIndex = 162;
            this.lbl_ExportStatus.Text = "Export status";
            // 
            // btn_ExportTemperatures
            // 
            this.btn_ExportTemperatures.Enabled = false;
            this.btn_ExportTemperatures.Location = new System.Drawing.Point(340, 43);
            this.btn_ExportTemperatures.Name = "btn_ExportTemperatures";
            this.btn_ExportTemperatures.Size = new System.Drawing.Size(171, 47);
            this.btn_ExportTemperatures.TabIndex = 161;
            this.btn_ExportTemperatures.Text = "Export Data";
            this.btn_ExportTemperatures.UseVisualStyleBackColor = true;
            this.btn_ExportTemperatures.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // autodownloadEnabled_lbl
            // 
            this.autodownloadEnabled_lbl.AutoSize = true;
            this.autodownloadEnabled_lbl.BackColor = System.Drawing.SystemColors.Control;
            this.autodownloadEnabled_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autodownloadEnabled_lbl.ForeColor = System.Drawing.Color.Teal;
            this.autodownloadEnabled_lbl.Location = new System.Drawing.Point(90, 38);
            this.autodownloadEnabled_lbl.Name = "autodownloadEnabled_lbl";
            this.autodownloadEnabled_lbl.Size = new System.Drawing.Size(79, 13);
            this.autodownloadEnabled_lbl.TabIndex = 160;
            this.autodownloadEnabled_lbl.Text = "not detected";
            this.autodownloadEnabled_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Auto Download : ";
            // 
            // downloadLocation_lbl
            // 
            this.downloadLocation_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadLocation_lbl.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.downloadLocation_lbl.Location = new System.Drawing.Point(9, 10);
            this.downloadLocation_lbl.Name = "downloadLocation_lbl";
            this.downloadLocation_lbl.Size = new System.Drawing.Size(499, 19);
            this.downloadLocation_lbl.TabIndex = 0;
            this.downloadLocation_lbl.Text = "Dowload Location : ";
            this.downloadLocation_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // link_NewVersion
            // 
            this.link_NewVersion.BackColor = System.Drawing.Color.White;
            this.link_NewVersion.Location = new System.Drawing.Point(249, 5);
            this.link_NewVersion.Name = "link_NewVersion";
            this.link_NewVersion.Size = new System.Drawing.Size(260, 18);
            this.link_NewVersion.TabIndex = 160;
            this.link_NewVersion.TabStop = true;
            this.link_NewVersion.Text = "linkLabel1";
            this.link_NewVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_NewVersion.Visible = false;
            this.link_NewVersion.Click += new System.EventHandler(this.DownloadNewVersion_clk);
            // 
            // lbl_BoardMessage
            // 
            this.lbl_BoardMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_BoardMessage.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_BoardMessage.Location = new System.Drawing.Point(12, 97);
            this.lbl_BoardMessage.Name = "lbl_BoardMessage";
            this.lbl_BoardMessage.Size = new System.Drawing.Size(519, 36);
            this.lbl_BoardMessage.TabIndex = 161;
            this.lbl_BoardMessage.Text = "Board Message";
            this.lbl_BoardMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.lbl_DeviceId);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(422, 41);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(103, 13);
            this.flowLayoutPanel1.TabIndex = 162;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "ID :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBattery
            // 
            this.groupBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBattery.Controls.Add(this.bar_BatteryLevel);
            this.groupBattery.Controls.Add(this.battery_lbl);
            this.groupBattery.Location = new System.Drawing.Point(352, 57);
            this.groupBattery.Margin = new System.Windows.Forms.Padding(0);
            this.groupBattery.Name = "groupBattery";
            this.groupBattery.Size = new System.Drawing.Size(182, 29);
            this.groupBattery.TabIndex = 163;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 63);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 13);
            this.label13.TabIndex = 164;
            this.label13.Text = "Firwmare version :";
            // 
            // nud_AlarmLL
            // 
            this.nud_AlarmLL.Enabled = false;
            this.nud_AlarmLL.Location = new System.Drawing.Point(98, 95);
            this.nud_AlarmLL.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nud_AlarmLL.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.nud_AlarmLL.Name = "nud_AlarmLL";
            this.nud_AlarmLL.Size = new System.Drawing.Size(65, 20);
            this.nud_AlarmLL.TabIndex = 90;
            // 
            // nud_AlarmH
            // 
            this.nud_AlarmH.Enabled = false;
            this.nud_AlarmH.Location = new System.Drawing.Point(10, 42);
            this.nud_AlarmH.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nud_AlarmH.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.nud_AlarmH.Name = "nud_AlarmH";
            this.nud_AlarmH.Size = new System.Drawing.Size(65, 20);
            this.nud_AlarmH.TabIndex = 86;
            // 
            // nud_AlarmL
            // 
            this.nud_AlarmL.Enabled = false;
            this.nud_AlarmL.Location = new System.Drawing.Point(10, 96);
            this.nud_AlarmL.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nud_AlarmL.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.nud_AlarmL.Name = "nud_AlarmL";
            this.nud_AlarmL.Size = new System.Drawing.Size(65, 20);
            this.nud_AlarmL.TabIndex = 88;
            // 
            // chk_AlarmH
            // 
            this.chk_AlarmH.AutoSize = true;
            this.chk_AlarmH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmH.ForeColor = System.Drawing.Color.Maroon;
            this.chk_AlarmH.Location = new System.Drawing.Point(10, 20);
            this.chk_AlarmH.Name = "chk_AlarmH";
            this.chk_AlarmH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmH.Size = new System.Drawing.Size(58, 17);
            this.chk_AlarmH.TabIndex = 85;
            this.chk_AlarmH.Text = "H Alert";
            this.chk_AlarmH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmH.UseVisualStyleBackColor = true;
            this.chk_AlarmH.CheckedChanged += new System.EventHandler(this.HAlert_chk_CheckedChanged);
            // 
            // chk_AlarmL
            // 
            this.chk_AlarmL.AutoSize = true;
            this.chk_AlarmL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmL.ForeColor = System.Drawing.Color.Navy;
            this.chk_AlarmL.Location = new System.Drawing.Point(10, 73);
            this.chk_AlarmL.Name = "chk_AlarmL";
            this.chk_AlarmL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmL.Size = new System.Drawing.Size(56, 17);
            this.chk_AlarmL.TabIndex = 87;
            this.chk_AlarmL.Text = "L Alert";
            this.chk_AlarmL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmL.UseVisualStyleBackColor = true;
            this.chk_AlarmL.CheckedChanged += new System.EventHandler(this.LAlert_chk_CheckedChanged);
            // 
            // chk_AlarmLL
            // 
            this.chk_AlarmLL.AutoSize = true;
            this.chk_AlarmLL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmLL.Enabled = false;
            this.chk_AlarmLL.ForeColor = System.Drawing.Color.Blue;
            this.chk_AlarmLL.Location = new System.Drawing.Point(98, 73);
            this.chk_AlarmLL.Name = "chk_AlarmLL";
            this.chk_AlarmLL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmLL.Size = new System.Drawing.Size(62, 17);
            this.chk_AlarmLL.TabIndex = 89;
            this.chk_AlarmLL.Text = "LL Alert";
            this.chk_AlarmLL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmLL.UseVisualStyleBackColor = true;
            this.chk_AlarmLL.CheckedChanged += new System.EventHandler(this.LLAlert_chk_CheckedChanged);
            // 
            // groupAlarms
            // 
            this.groupAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupAlarms.Controls.Add(this.chk_AlarmLL);
            this.groupAlarms.Controls.Add(this.chk_AlarmL);
            this.groupAlarms.Controls.Add(this.chk_AlarmH);
            this.groupAlarms.Controls.Add(this.chk_AlarmHH);
            this.groupAlarms.Controls.Add(this.nud_AlarmL);
            this.groupAlarms.Controls.Add(this.nud_AlarmH);
            this.groupAlarms.Controls.Add(this.nud_AlarmHH);
            this.groupAlarms.Controls.Add(this.nud_AlarmLL);
            this.groupAlarms.Enabled = false;
            this.groupAlarms.Location = new System.Drawing.Point(167, 369);
            this.groupAlarms.Name = "groupAlarms";
            this.groupAlarms.Size = new System.Drawing.Size(179, 128);
            this.groupAlarms.TabIndex = 111;
            this.groupAlarms.TabStop = false;
            this.groupAlarms.Text = "Alarms";
            // 
            // chk_AlarmHH
            // 
            this.chk_AlarmHH.AutoSize = true;
            this.chk_AlarmHH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmHH.Enabled = false;
            this.chk_AlarmHH.ForeColor = System.Drawing.Color.Red;
            this.chk_AlarmHH.Location = new System.Drawing.Point(98, 20);
            this.chk_AlarmHH.Name = "chk_AlarmHH";
            this.chk_AlarmHH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmHH.Size = new System.Drawing.Size(63, 17);
            this.chk_AlarmHH.TabIndex = 82;
            this.chk_AlarmHH.Text = "HHAlert";
            this.chk_AlarmHH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmHH.UseVisualStyleBackColor = true;
            this.chk_AlarmHH.CheckedChanged += new System.EventHandler(this.HHAlert_chk_CheckedChanged);
            // 
            // nud_AlarmHH
            // 
            this.nud_AlarmHH.Enabled = false;
            this.nud_AlarmHH.Location = new System.Drawing.Point(98, 42);
            this.nud_AlarmHH.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nud_AlarmHH.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.nud_AlarmHH.Name = "nud_AlarmHH";
            this.nud_AlarmHH.Size = new System.Drawing.Size(65, 20);
            this.nud_AlarmHH.TabIndex = 84;
            // 
            // bar_BatteryLevel
            // 
            this.bar_BatteryLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.bar_BatteryLevel.Location = new System.Drawing.Point(46, 9);
            this.bar_BatteryLevel.Name = "bar_BatteryLevel";
            this.bar_BatteryLevel.Size = new System.Drawing.Size(132, 10);
            this.bar_BatteryLevel.TabIndex = 155;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // FormManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(543, 635);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBattery);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupNotes);
            this.Controls.Add(this.lbl_BoardMessage);
            this.Controls.Add(this.link_NewVersion);
            this.Controls.Add(this.groupExport);
            this.Controls.Add(this.low_battery_lbl);
            this.Controls.Add(this.lbl_FirmwareVersion);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.lbl_TripInformation);
            this.Controls.Add(this.groupTimeOption);
            this.Controls.Add(this.btn_ReadTemperatures);
            this.Controls.Add(this.lbl_SoftwareVersion);
            this.Controls.Add(this.deviceName_lbl);
            this.Controls.Add(this.groupDelay);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupDegree);
            this.Controls.Add(this.groupAlarms);
            this.Controls.Add(this.btn_UploadTemperatures);
            this.Controls.Add(this.groupSettings);
            this.Controls.Add(this.lbl_SystemStatus);
            this.Controls.Add(this.lbl_DeviceDescription);
            this.Controls.Add(this.btn_SaveSetting);
            this.Controls.Add(this.chk_EraseTemperatures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "FormManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I-Plug Manager";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.groupSettings.ResumeLayout(false);
            this.groupSettings.PerformLayout();
            this.groupDegree.ResumeLayout(false);
            this.groupDegree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartDelay)).EndInit();
            this.groupDelay.ResumeLayout(false);
            this.groupTimeOption.ResumeLayout(false);
            this.groupTimeOption.PerformLayout();
            this.groupDuration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_hh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_dd)).EndInit();
            this.groupInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_ss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_mm)).EndInit();
            this.groupNotes.ResumeLayout(false);
            this.groupNotes.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.groupExport.ResumeLayout(false);
            this.groupExport.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupBattery.ResumeLayout(false);
            this.groupBattery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmLL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmL)).EndInit();
            this.groupAlarms.ResumeLayout(false);
            this.groupAlarms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmHH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_SystemStatus;
        private System.ComponentModel.BackgroundWorker ReadWriteThread;
        private System.Windows.Forms.Timer FormUpdateTimer;
        private System.Windows.Forms.Button btn_SaveSetting;
        private System.Windows.Forms.GroupBox groupSettings;
        private System.Windows.Forms.CheckBox chk_EraseTemperatures;
        private System.Windows.Forms.Label lbl_DeviceId;
        private System.Windows.Forms.Label lbl_DeviceDescription;
        private System.Windows.Forms.Button btn_UploadTemperatures;
        private System.Windows.Forms.GroupBox groupDegree;
        private System.Windows.Forms.RadioButton radio_DegF;
        private System.Windows.Forms.RadioButton radio_DegC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nud_StartDelay;
        private System.Windows.Forms.GroupBox groupDelay;
        private System.Windows.Forms.Label deviceName_lbl;
        private System.Windows.Forms.Label lbl_SoftwareVersion;
        private System.Windows.Forms.Button btn_ReadTemperatures;
        private System.Windows.Forms.GroupBox groupTimeOption;
        private System.Windows.Forms.GroupBox groupDuration;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nud_Duration_mm;
        private System.Windows.Forms.NumericUpDown nud_Duration_hh;
        private System.Windows.Forms.NumericUpDown nud_Duration_dd;
        private System.Windows.Forms.GroupBox groupInterval;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nud_Interval_ss;
        private System.Windows.Forms.NumericUpDown nud_Interval_mm;
        private System.Windows.Forms.RadioButton interval_radio;
        private System.Windows.Forms.RadioButton duration_radio;
        private System.Windows.Forms.GroupBox groupNotes;
        private System.Windows.Forms.TextBox txt_CommentSecondRow;
        private System.Windows.Forms.TextBox txt_CommentFirstRow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_TripInformation;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem settingsMenu;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proxySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        private NewProgressBar bar_BatteryLevel;
        private System.Windows.Forms.Label battery_lbl;
        private System.Windows.Forms.Label lbl_FirmwareVersion;
        private System.Windows.Forms.Label low_battery_lbl;
        private System.Windows.Forms.ToolStripMenuItem autoDownloadToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupExport;
        private System.Windows.Forms.Label downloadLocation_lbl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label autodownloadEnabled_lbl;
        private System.Windows.Forms.Button btn_ExportTemperatures;
        private System.Windows.Forms.Label lbl_ExportStatus;
        private System.Windows.Forms.Label lbl_DeviceTime;
        private System.Windows.Forms.ToolStripMenuItem turkishToolStripMenuItem;
        private System.Windows.Forms.LinkLabel link_NewVersion;
        private System.Windows.Forms.Label lbl_BoardMessage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_SerialNumber;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel groupBattery;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStripMenuItem profilesMenu;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectProfileToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown nud_AlarmLL;
        private System.Windows.Forms.NumericUpDown nud_AlarmH;
        private System.Windows.Forms.NumericUpDown nud_AlarmL;
        private System.Windows.Forms.CheckBox chk_AlarmH;
        private System.Windows.Forms.CheckBox chk_AlarmL;
        private System.Windows.Forms.CheckBox chk_AlarmLL;
        private System.Windows.Forms.GroupBox groupAlarms;
        private System.Windows.Forms.CheckBox chk_AlarmHH;
        private System.Windows.Forms.NumericUpDown nud_AlarmHH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}

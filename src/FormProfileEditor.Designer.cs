using System;

namespace Zalvalor
{
    partial class FormProfileEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_SubmitProfile = new System.Windows.Forms.Button();
            this.combo_ProgrammingProfiles = new System.Windows.Forms.ComboBox();
            this.groupDegree = new System.Windows.Forms.GroupBox();
            this.radio_DegF = new System.Windows.Forms.RadioButton();
            this.radio_DegC = new System.Windows.Forms.RadioButton();
            this.groupDelay = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nud_StartDelay = new System.Windows.Forms.NumericUpDown();
            this.groupNotes = new System.Windows.Forms.GroupBox();
            this.txt_CommentSecondRow = new System.Windows.Forms.TextBox();
            this.txt_CommentFirstRow = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupAlarms = new System.Windows.Forms.GroupBox();
            this.chk_AlarmHH = new System.Windows.Forms.CheckBox();
            this.nud_AlarmHH = new System.Windows.Forms.NumericUpDown();
            this.chk_AlarmLL = new System.Windows.Forms.CheckBox();
            this.chk_AlarmL = new System.Windows.Forms.CheckBox();
            this.chk_AlarmH = new System.Windows.Forms.CheckBox();
            this.nud_AlarmL = new System.Windows.Forms.NumericUpDown();
            this.nud_AlarmH = new System.Windows.Forms.NumericUpDown();
            this.nud_AlarmLL = new System.Windows.Forms.NumericUpDown();
            this.groupTimeOption = new System.Windows.Forms.GroupBox();
            this.radio_LifeByInterval = new System.Windows.Forms.RadioButton();
            this.radio_LifeByDuration = new System.Windows.Forms.RadioButton();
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
            this.groupProfileName = new System.Windows.Forms.GroupBox();
            this.txt_ProfileName = new System.Windows.Forms.TextBox();
            this.link_AddNewProfile = new System.Windows.Forms.LinkLabel();
            this.chk_EnableDelete = new System.Windows.Forms.CheckBox();
            this.label_Status = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupDegree.SuspendLayout();
            this.groupDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartDelay)).BeginInit();
            this.groupNotes.SuspendLayout();
            this.groupAlarms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmHH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmLL)).BeginInit();
            this.groupTimeOption.SuspendLayout();
            this.groupDuration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_mm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_hh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_dd)).BeginInit();
            this.groupInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_ss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_mm)).BeginInit();
            this.groupProfileName.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_SubmitProfile
            // 
            this.btn_SubmitProfile.Location = new System.Drawing.Point(12, 494);
            this.btn_SubmitProfile.Name = "btn_SubmitProfile";
            this.btn_SubmitProfile.Size = new System.Drawing.Size(331, 48);
            this.btn_SubmitProfile.TabIndex = 1;
            this.btn_SubmitProfile.Text = "Save Profile";
            this.btn_SubmitProfile.UseVisualStyleBackColor = true;
            this.btn_SubmitProfile.Click += new System.EventHandler(this.Btn_SaveProfile_Click);
            // 
            // combo_ProgrammingProfiles
            // 
            this.combo_ProgrammingProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_ProgrammingProfiles.FormattingEnabled = true;
            this.combo_ProgrammingProfiles.Items.AddRange(new object[] {
            "New Profile ..."});
            this.combo_ProgrammingProfiles.Location = new System.Drawing.Point(12, 38);
            this.combo_ProgrammingProfiles.Name = "combo_ProgrammingProfiles";
            this.combo_ProgrammingProfiles.Size = new System.Drawing.Size(331, 21);
            this.combo_ProgrammingProfiles.TabIndex = 2;
            this.combo_ProgrammingProfiles.SelectionChangeCommitted += new System.EventHandler(this.Combo_ProgrammingProfiles_SelectedIndexChanged);
            // 
            // groupDegree
            // 
            this.groupDegree.Controls.Add(this.radio_DegF);
            this.groupDegree.Controls.Add(this.radio_DegC);
            this.groupDegree.Enabled = false;
            this.groupDegree.Location = new System.Drawing.Point(12, 153);
            this.groupDegree.Name = "groupDegree";
            this.groupDegree.Size = new System.Drawing.Size(180, 50);
            this.groupDegree.TabIndex = 114;
            this.groupDegree.TabStop = false;
            this.groupDegree.Text = "Temperature Unit";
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
            this.radio_DegC.Checked = true;
            this.radio_DegC.Location = new System.Drawing.Point(10, 21);
            this.radio_DegC.Name = "radio_DegC";
            this.radio_DegC.Size = new System.Drawing.Size(58, 17);
            this.radio_DegC.TabIndex = 115;
            this.radio_DegC.TabStop = true;
            this.radio_DegC.Text = "Celsius";
            this.radio_DegC.UseVisualStyleBackColor = true;
            this.radio_DegC.CheckedChanged += new System.EventHandler(this.degree_CheckedChanged);
            // 
            // groupDelay
            // 
            this.groupDelay.Controls.Add(this.label1);
            this.groupDelay.Controls.Add(this.nud_StartDelay);
            this.groupDelay.Enabled = false;
            this.groupDelay.Location = new System.Drawing.Point(198, 153);
            this.groupDelay.Name = "groupDelay";
            this.groupDelay.Size = new System.Drawing.Size(145, 50);
            this.groupDelay.TabIndex = 132;
            this.groupDelay.TabStop = false;
            this.groupDelay.Text = "Start delay";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(69, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 14);
            this.label1.TabIndex = 145;
            this.label1.Text = "min";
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
            // groupNotes
            // 
            this.groupNotes.Controls.Add(this.txt_CommentSecondRow);
            this.groupNotes.Controls.Add(this.txt_CommentFirstRow);
            this.groupNotes.Controls.Add(this.label3);
            this.groupNotes.Controls.Add(this.label4);
            this.groupNotes.Enabled = false;
            this.groupNotes.Location = new System.Drawing.Point(12, 335);
            this.groupNotes.Name = "groupNotes";
            this.groupNotes.Size = new System.Drawing.Size(138, 127);
            this.groupNotes.TabIndex = 148;
            this.groupNotes.TabStop = false;
            this.groupNotes.Text = "Notes";
            // 
            // txt_CommentSecondRow
            // 
            this.txt_CommentSecondRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_CommentSecondRow.Location = new System.Drawing.Point(9, 95);
            this.txt_CommentSecondRow.MaxLength = 15;
            this.txt_CommentSecondRow.Name = "txt_CommentSecondRow";
            this.txt_CommentSecondRow.Size = new System.Drawing.Size(112, 20);
            this.txt_CommentSecondRow.TabIndex = 96;
            // 
            // txt_CommentFirstRow
            // 
            this.txt_CommentFirstRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt_CommentFirstRow.Location = new System.Drawing.Point(9, 42);
            this.txt_CommentFirstRow.MaxLength = 15;
            this.txt_CommentFirstRow.Name = "txt_CommentFirstRow";
            this.txt_CommentFirstRow.Size = new System.Drawing.Size(112, 20);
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
            // groupAlarms
            // 
            this.groupAlarms.Controls.Add(this.chk_AlarmHH);
            this.groupAlarms.Controls.Add(this.nud_AlarmHH);
            this.groupAlarms.Controls.Add(this.chk_AlarmLL);
            this.groupAlarms.Controls.Add(this.chk_AlarmL);
            this.groupAlarms.Controls.Add(this.chk_AlarmH);
            this.groupAlarms.Controls.Add(this.nud_AlarmL);
            this.groupAlarms.Controls.Add(this.nud_AlarmH);
            this.groupAlarms.Controls.Add(this.nud_AlarmLL);
            this.groupAlarms.Enabled = false;
            this.groupAlarms.Location = new System.Drawing.Point(156, 334);
            this.groupAlarms.Name = "groupAlarms";
            this.groupAlarms.Size = new System.Drawing.Size(187, 128);
            this.groupAlarms.TabIndex = 149;
            this.groupAlarms.TabStop = false;
            this.groupAlarms.Text = "Alarms";
            // 
            // chk_AlarmHH
            // 
            this.chk_AlarmHH.AutoSize = true;
            this.chk_AlarmHH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmHH.Enabled = false;
            this.chk_AlarmHH.ForeColor = System.Drawing.Color.Red;
            this.chk_AlarmHH.Location = new System.Drawing.Point(101, 20);
            this.chk_AlarmHH.Name = "chk_AlarmHH";
            this.chk_AlarmHH.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmHH.Size = new System.Drawing.Size(63, 17);
            this.chk_AlarmHH.TabIndex = 153;
            this.chk_AlarmHH.Text = "HHAlert";
            this.chk_AlarmHH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmHH.UseVisualStyleBackColor = true;
            this.chk_AlarmHH.CheckedChanged += new System.EventHandler(this.HHAlert_chk_CheckedChanged);
            // 
            // nud_AlarmHH
            // 
            this.nud_AlarmHH.Enabled = false;
            this.nud_AlarmHH.Location = new System.Drawing.Point(101, 42);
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
            this.nud_AlarmHH.TabIndex = 154;
            // 
            // chk_AlarmLL
            // 
            this.chk_AlarmLL.AutoSize = true;
            this.chk_AlarmLL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmLL.Enabled = false;
            this.chk_AlarmLL.ForeColor = System.Drawing.Color.Blue;
            this.chk_AlarmLL.Location = new System.Drawing.Point(102, 73);
            this.chk_AlarmLL.Name = "chk_AlarmLL";
            this.chk_AlarmLL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_AlarmLL.Size = new System.Drawing.Size(62, 17);
            this.chk_AlarmLL.TabIndex = 89;
            this.chk_AlarmLL.Text = "LL Alert";
            this.chk_AlarmLL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_AlarmLL.UseVisualStyleBackColor = true;
            this.chk_AlarmLL.CheckedChanged += new System.EventHandler(this.LLAlert_chk_CheckedChanged);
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
            // nud_AlarmL
            // 
            this.nud_AlarmL.Enabled = false;
            this.nud_AlarmL.Location = new System.Drawing.Point(10, 95);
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
            // nud_AlarmLL
            // 
            this.nud_AlarmLL.Enabled = false;
            this.nud_AlarmLL.Location = new System.Drawing.Point(102, 95);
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
            // groupTimeOption
            // 
            this.groupTimeOption.Controls.Add(this.radio_LifeByInterval);
            this.groupTimeOption.Controls.Add(this.radio_LifeByDuration);
            this.groupTimeOption.Controls.Add(this.groupDuration);
            this.groupTimeOption.Controls.Add(this.groupInterval);
            this.groupTimeOption.Enabled = false;
            this.groupTimeOption.Location = new System.Drawing.Point(12, 209);
            this.groupTimeOption.Name = "groupTimeOption";
            this.groupTimeOption.Size = new System.Drawing.Size(331, 119);
            this.groupTimeOption.TabIndex = 150;
            this.groupTimeOption.TabStop = false;
            this.groupTimeOption.Text = "Device life";
            // 
            // radio_LifeByInterval
            // 
            this.radio_LifeByInterval.AutoSize = true;
            this.radio_LifeByInterval.Location = new System.Drawing.Point(186, 24);
            this.radio_LifeByInterval.Name = "radio_LifeByInterval";
            this.radio_LifeByInterval.Size = new System.Drawing.Size(92, 17);
            this.radio_LifeByInterval.TabIndex = 148;
            this.radio_LifeByInterval.Text = "Set by interval";
            this.radio_LifeByInterval.UseVisualStyleBackColor = true;
            this.radio_LifeByInterval.CheckedChanged += new System.EventHandler(this.Radio_LifeByInterval_CheckedChanged);
            // 
            // radio_LifeByDuration
            // 
            this.radio_LifeByDuration.AutoSize = true;
            this.radio_LifeByDuration.Location = new System.Drawing.Point(10, 24);
            this.radio_LifeByDuration.Name = "radio_LifeByDuration";
            this.radio_LifeByDuration.Size = new System.Drawing.Size(96, 17);
            this.radio_LifeByDuration.TabIndex = 147;
            this.radio_LifeByDuration.Text = "Set by duration";
            this.radio_LifeByDuration.UseVisualStyleBackColor = true;
            this.radio_LifeByDuration.CheckedChanged += new System.EventHandler(this.Radio_LifeByInterval_CheckedChanged);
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
            this.groupDuration.Size = new System.Drawing.Size(170, 64);
            this.groupDuration.TabIndex = 144;
            this.groupDuration.TabStop = false;
            this.groupDuration.Leave += new System.EventHandler(this.SanitizeIntervalDuration);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 42);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 14);
            this.label12.TabIndex = 147;
            this.label12.Text = "days";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(64, 42);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 14);
            this.label11.TabIndex = 146;
            this.label11.Text = "hours";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(113, 42);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 14);
            this.label10.TabIndex = 145;
            this.label10.Text = "min";
            // 
            // nud_Duration_mm
            // 
            this.nud_Duration_mm.Location = new System.Drawing.Point(113, 19);
            this.nud_Duration_mm.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_Duration_mm.Name = "nud_Duration_mm";
            this.nud_Duration_mm.Size = new System.Drawing.Size(43, 20);
            this.nud_Duration_mm.TabIndex = 116;
            // 
            // nud_Duration_hh
            // 
            this.nud_Duration_hh.Location = new System.Drawing.Point(64, 19);
            this.nud_Duration_hh.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nud_Duration_hh.Name = "nud_Duration_hh";
            this.nud_Duration_hh.Size = new System.Drawing.Size(43, 20);
            this.nud_Duration_hh.TabIndex = 115;
            // 
            // nud_Duration_dd
            // 
            this.nud_Duration_dd.Location = new System.Drawing.Point(10, 19);
            this.nud_Duration_dd.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nud_Duration_dd.Name = "nud_Duration_dd";
            this.nud_Duration_dd.Size = new System.Drawing.Size(48, 20);
            this.nud_Duration_dd.TabIndex = 114;
            // 
            // groupInterval
            // 
            this.groupInterval.Controls.Add(this.label9);
            this.groupInterval.Controls.Add(this.label8);
            this.groupInterval.Controls.Add(this.nud_Interval_ss);
            this.groupInterval.Controls.Add(this.nud_Interval_mm);
            this.groupInterval.Enabled = false;
            this.groupInterval.Location = new System.Drawing.Point(186, 42);
            this.groupInterval.Name = "groupInterval";
            this.groupInterval.Size = new System.Drawing.Size(139, 64);
            this.groupInterval.TabIndex = 145;
            this.groupInterval.TabStop = false;
            this.groupInterval.Leave += new System.EventHandler(this.SanitizeIntervalDuration);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(72, 39);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 14);
            this.label9.TabIndex = 145;
            this.label9.Text = "sec";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(23, 39);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 14);
            this.label8.TabIndex = 144;
            this.label8.Text = "min";
            // 
            // nud_Interval_ss
            // 
            this.nud_Interval_ss.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Interval_ss.InterceptArrowKeys = false;
            this.nud_Interval_ss.Location = new System.Drawing.Point(72, 19);
            this.nud_Interval_ss.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nud_Interval_ss.Name = "nud_Interval_ss";
            this.nud_Interval_ss.Size = new System.Drawing.Size(43, 20);
            this.nud_Interval_ss.TabIndex = 117;
            // 
            // nud_Interval_mm
            // 
            this.nud_Interval_mm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nud_Interval_mm.Location = new System.Drawing.Point(23, 19);
            this.nud_Interval_mm.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nud_Interval_mm.Name = "nud_Interval_mm";
            this.nud_Interval_mm.Size = new System.Drawing.Size(43, 20);
            this.nud_Interval_mm.TabIndex = 116;
            // 
            // groupProfileName
            // 
            this.groupProfileName.Controls.Add(this.txt_ProfileName);
            this.groupProfileName.Enabled = false;
            this.groupProfileName.Location = new System.Drawing.Point(12, 86);
            this.groupProfileName.Name = "groupProfileName";
            this.groupProfileName.Size = new System.Drawing.Size(331, 61);
            this.groupProfileName.TabIndex = 151;
            this.groupProfileName.TabStop = false;
            this.groupProfileName.Text = "Profile Name";
            // 
            // txt_ProfileName
            // 
            this.txt_ProfileName.Location = new System.Drawing.Point(9, 25);
            this.txt_ProfileName.MaxLength = 50;
            this.txt_ProfileName.Name = "txt_ProfileName";
            this.txt_ProfileName.Size = new System.Drawing.Size(316, 20);
            this.txt_ProfileName.TabIndex = 0;
            // 
            // link_AddNewProfile
            // 
            this.link_AddNewProfile.LinkColor = System.Drawing.Color.Black;
            this.link_AddNewProfile.Location = new System.Drawing.Point(12, 9);
            this.link_AddNewProfile.Name = "link_AddNewProfile";
            this.link_AddNewProfile.Size = new System.Drawing.Size(331, 23);
            this.link_AddNewProfile.TabIndex = 153;
            this.link_AddNewProfile.TabStop = true;
            this.link_AddNewProfile.Text = "Add new profile";
            this.link_AddNewProfile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.link_AddNewProfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_AddNewProfile_LinkClicked);
            // 
            // chk_EnableDelete
            // 
            this.chk_EnableDelete.AutoSize = true;
            this.chk_EnableDelete.Enabled = false;
            this.chk_EnableDelete.Location = new System.Drawing.Point(281, 472);
            this.chk_EnableDelete.Name = "chk_EnableDelete";
            this.chk_EnableDelete.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_EnableDelete.Size = new System.Drawing.Size(57, 17);
            this.chk_EnableDelete.TabIndex = 154;
            this.chk_EnableDelete.Text = "Delete";
            this.chk_EnableDelete.UseVisualStyleBackColor = true;
            this.chk_EnableDelete.CheckedChanged += new System.EventHandler(this.Chk_EnableDelete_CheckedChanged);
            // 
            // label_Status
            // 
            this.label_Status.BackColor = System.Drawing.Color.White;
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.ForeColor = System.Drawing.Color.ForestGreen;
            this.label_Status.Location = new System.Drawing.Point(0, 560);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(355, 37);
            this.label_Status.TabIndex = 155;
            this.label_Status.Text = "status label";
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.link_AddNewProfile);
            this.panel1.Controls.Add(this.combo_ProgrammingProfiles);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(355, 74);
            this.panel1.TabIndex = 156;
            // 
            // FormProfileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(355, 597);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.chk_EnableDelete);
            this.Controls.Add(this.groupProfileName);
            this.Controls.Add(this.groupTimeOption);
            this.Controls.Add(this.groupAlarms);
            this.Controls.Add(this.groupNotes);
            this.Controls.Add(this.groupDelay);
            this.Controls.Add(this.groupDegree);
            this.Controls.Add(this.btn_SubmitProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormProfileEditor";
            this.Text = "Profile Editor";
            this.groupDegree.ResumeLayout(false);
            this.groupDegree.PerformLayout();
            this.groupDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartDelay)).EndInit();
            this.groupNotes.ResumeLayout(false);
            this.groupNotes.PerformLayout();
            this.groupAlarms.ResumeLayout(false);
            this.groupAlarms.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmHH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AlarmLL)).EndInit();
            this.groupTimeOption.ResumeLayout(false);
            this.groupTimeOption.PerformLayout();
            this.groupDuration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_mm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_hh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Duration_dd)).EndInit();
            this.groupInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_ss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Interval_mm)).EndInit();
            this.groupProfileName.ResumeLayout(false);
            this.groupProfileName.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_SubmitProfile;
        private System.Windows.Forms.ComboBox combo_ProgrammingProfiles;
        private System.Windows.Forms.GroupBox groupDegree;
        private System.Windows.Forms.RadioButton radio_DegF;
        private System.Windows.Forms.RadioButton radio_DegC;
        private System.Windows.Forms.GroupBox groupDelay;
        private System.Windows.Forms.NumericUpDown nud_StartDelay;
        private System.Windows.Forms.GroupBox groupNotes;
        private System.Windows.Forms.TextBox txt_CommentSecondRow;
        private System.Windows.Forms.TextBox txt_CommentFirstRow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupAlarms;
        private System.Windows.Forms.CheckBox chk_AlarmLL;
        private System.Windows.Forms.CheckBox chk_AlarmL;
        private System.Windows.Forms.CheckBox chk_AlarmH;
        private System.Windows.Forms.NumericUpDown nud_AlarmL;
        private System.Windows.Forms.NumericUpDown nud_AlarmH;
        private System.Windows.Forms.NumericUpDown nud_AlarmLL;
        private System.Windows.Forms.GroupBox groupTimeOption;
        private System.Windows.Forms.RadioButton radio_LifeByInterval;
        private System.Windows.Forms.RadioButton radio_LifeByDuration;
        private System.Windows.Forms.GroupBox groupDuration;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nud_Duration_mm;
        private System.Windows.Forms.NumericUpDown nud_Duration_hh;
        private System.Windows.Forms.NumericUpDown nud_Duration_dd;
        private System.Windows.Forms.GroupBox groupInterval;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nud_Interval_ss;
        private System.Windows.Forms.NumericUpDown nud_Interval_mm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupProfileName;
        private System.Windows.Forms.TextBox txt_ProfileName;
        private System.Windows.Forms.LinkLabel link_AddNewProfile;
        private System.Windows.Forms.CheckBox chk_AlarmHH;
        private System.Windows.Forms.NumericUpDown nud_AlarmHH;
        private System.Windows.Forms.CheckBox chk_EnableDelete;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.Panel panel1;
    }
}

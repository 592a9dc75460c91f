/*
 * Edits a shared, persisted list of programming profiles held in
 * ProgrammingProfileCollection.List. The constructor translates the labels, resets every input to
 * a disabled default state and binds the profile combo box to the list. Picking a profile, or
 * creating a blank one with the add link, stores it in _profile, and ReadFromProfile copies its
 * fields into the controls and enables them. The submit button then either writes the controls
 * back with WriteToProfile, adds the profile if its Id is new, sorts the list by Name, rebinds and
 * persists it, or, when the delete box is ticked, removes it and resets the form. Checkbox and
 * radio handlers keep the alarm inputs, temperature unit and interval or duration limits
 * consistent while editing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zalvalor
{
    public partial class FormProfileEditor : Form
    {
        /// <summary>
        /// Name of the ProgrammingProfile property that the combo box shows for each item.
        /// </summary>
        private readonly string COMBOBOX_DISPLAY_MEMBER = "Name";
        /// <summary>
        /// Checked only when the add link creates a new blank profile.
        /// </summary>
        private readonly int PROFILE_LIST_MAX_ITEMS = 20;

        /// <summary>
        /// Profile being edited, or null when nothing is selected. For a profile picked from the
        /// combo box it is the same object held in the list, so WriteToProfile changes that list
        /// entry directly. ReadFromProfile and WriteToProfile dereference it, so they may run only
        /// after a profile has been selected or created.
        /// </summary>
        private ProgrammingProfile _profile = null;
        private Language language = new Language();
        private Color Color_DeletedRed = Color.FromArgb(220, 53, 69);
        /// <summary>
        /// Used as a one-shot timer that clears the status label; it runs on the UI thread, so
        /// OnTimerTick can touch controls.
        /// </summary>
        private Timer status_timer = new Timer();

        /// <summary>
        /// InitializeComponent must run first because the init methods use the controls it creates.
        /// Passing -1 leaves the combo box with no selection, so every group stays disabled until
        /// the user picks or adds a profile.
        /// </summary>
        public FormProfileEditor()
        {
            InitializeComponent();

            this.Init_Language();
            this.Init_ControlsValue();
            this.Init_SavedProfiles(-1);

            status_timer.Tick += new EventHandler(OnTimerTick);

        }

        /// <summary>
        /// Each call restarts the timer with the new interval, so the latest message always stays
        /// for the full interval before it is cleared.
        /// </summary>
        private void SetStatus(string text, bool isAlert = false, int interval = 3000)
        {
            label_Status.Text = text;
            label_Status.ForeColor = isAlert ? Color_DeletedRed : Color.ForestGreen;
            status_timer.Interval = interval;
            status_timer.Start();
        }

        /// <summary>
        /// Stopping here makes the timer fire once per SetStatus call.
        /// </summary>
        private void OnTimerTick(Object sender, EventArgs e)
        {
            label_Status.Text = "";
            status_timer.Stop();
        }

        /// <summary>
        /// Replaces the designer texts with strings for the language stored in the application
        /// settings. The three minute labels (label1, label8, label10) all share the same string.
        /// </summary>
        private void Init_Language()
        {
            language.set(Zalvalor.Properties.Settings.Default.language);
            label_Status.Text = "";
            chk_AlarmLL.Text = language.ll_alarm;
            chk_AlarmL.Text = language.l_alarm;
            chk_AlarmH.Text = language.h_alarm;
            chk_AlarmHH.Text = language.hh_alarm;
            btn_SubmitProfile.Text = language.save_settings;
            radio_LifeByInterval.Text = language.by_interval;
            radio_LifeByDuration.Text = language.by_duration;
            label12.Text = language.days;
            label11.Text = language.hours;
            label1.Text = language.min;
            label10.Text = language.min;
            label9.Text = language.sec;
            label8.Text = language.min;
            label3.Text = language.notes_1;
            label4.Text = language.notes_2;
            chk_EnableDelete.Text = language.delete;
            link_AddNewProfile.Text = language.add_profile;
            groupTimeOption.Text = language.deviceLife;
            groupNotes.Text = language.notes;
            groupAlarms.Text = language.alerts;
            groupDelay.Text = language.start_delay;
            groupProfileName.Text = language.profile_name;
            groupDegree.Text = language.temperature_unit;
        }

        /// <summary>
        /// Clearing the alarm checkboxes raises their CheckedChanged handlers, which also disable
        /// the matching number boxes. Unchecking the delete box raises its handler, which returns
        /// the submit button to its save styling.
        /// </summary>
        private void Init_ControlsValue()
        {
            txt_ProfileName.Text = string.Empty;

            radio_DegC.Checked = true;
            radio_DegF.Checked = false;

            chk_AlarmHH.Checked = false;
            chk_AlarmH.Checked = false;
            chk_AlarmL.Checked = false;
            chk_AlarmLL.Checked = false;

            nud_StartDelay.Value = 0;

            nud_Duration_mm.Value = 0;
            nud_Duration_dd.Value = 0;
            nud_Duration_hh.Value = 0;

            nud_Interval_ss.Value = 0;
            nud_Interval_mm.Value = 0;

            nud_AlarmHH.Value = 0;
            nud_AlarmH.Value = 0;
            nud_AlarmL.Value = 0;
            nud_AlarmLL.Value = 0;

            txt_CommentFirstRow.Text = string.Empty;
            txt_CommentSecondRow.Text = string.Empty;


            this.groupAlarms.Enabled = false;
            this.groupDegree.Enabled = false;
            this.groupDelay.Enabled = false;
            this.groupNotes.Enabled = false;
            this.groupProfileName.Enabled = false;
            this.groupTimeOption.Enabled = false;

            this.chk_EnableDelete.Enabled = false;
            this.chk_EnableDelete.Checked = false;
            this.btn_SubmitProfile.Enabled = false;
        }

        /// <summary>
        /// A new BindingSource is built on every call because SaveProfileToList replaces the list
        /// object after sorting, and an old binding would still point at the previous list. Setting
        /// SelectedIndex in code does not raise SelectionChangeCommitted, so this never loads a
        /// profile into the editor. The combo box is disabled when the list is empty.
        /// </summary>
        private void Init_SavedProfiles(int index = -1)
        {
            var bindingSource = new BindingSource();
            bindingSource.DataSource = ProgrammingProfileCollection.List;
            combo_ProgrammingProfiles.DataSource = bindingSource;
            combo_ProgrammingProfiles.DisplayMember = COMBOBOX_DISPLAY_MEMBER;
            combo_ProgrammingProfiles.SelectedIndex = index;
            combo_ProgrammingProfiles.Enabled = bindingSource.Count > 0;
        }

        /// <summary>
        /// Setting the unit radios fires degree_CheckedChanged on the current alarm values. The
        /// alarms are assigned later, so the stored values replace whatever that handler computed.
        /// Only the Minutes and Seconds parts of Interval are read, so an interval of 1:05:00 loads
        /// as 5 min 0 s. Both interval and duration are raised to their minimums whichever mode is
        /// chosen. A stored value outside a control's designer range makes the Value assignment
        /// throw.
        /// </summary>
        private void ReadFromProfile()
        {
            txt_ProfileName.Text = _profile.Name;

            txt_CommentFirstRow.Text = _profile.CommentFirstRow;
            txt_CommentSecondRow.Text = _profile.CommentSecondRow;

            radio_DegC.Checked = _profile.DegC_Checked;
            radio_DegF.Checked = _profile.DegF_Checked;

            radio_LifeByInterval.Checked = _profile.LifeByInterval_Checked;
            radio_LifeByDuration.Checked = _profile.LifeByDuration_Checked;

            nud_Interval_ss.Value = _profile.Interval.Seconds;
            nud_Interval_mm.Value = _profile.Interval.Minutes;

            SanitizeInterval();

            nud_Duration_mm.Value = _profile.Duration.Minutes;
            nud_Duration_hh.Value = _profile.Duration.Hours;
            nud_Duration_dd.Value = _profile.Duration.Days;

            SanitizeDuration();

            chk_AlarmHH.Checked = _profile.AlarmHH_Checked;
            chk_AlarmH.Checked = _profile.AlarmH_Checked;
            chk_AlarmL.Checked = _profile.AlarmL_Checked;
            chk_AlarmLL.Checked = _profile.AlarmLL_Checked;

            nud_AlarmHH.Value = _profile.AlarmHH;
            nud_AlarmH.Value = _profile.AlarmH;
            nud_AlarmL.Value = _profile.AlarmL;
            nud_AlarmLL.Value = _profile.AlarmLL;

            nud_StartDelay.Value = _profile.StartDelay;

            this.groupAlarms.Enabled = true;
            this.groupDegree.Enabled = true;
            this.groupDelay.Enabled = true;
            this.groupNotes.Enabled = true;
            this.groupProfileName.Enabled = true;
            this.groupTimeOption.Enabled = true;

            this.chk_EnableDelete.Enabled = true;
            this.btn_SubmitProfile.Enabled = true;
        }

        /// <summary>
        /// Interval and duration are rebuilt from the separate number boxes, and no check is made
        /// on the name, which is empty for a newly added profile.
        /// </summary>
        private void WriteToProfile()
        {
            _profile.Name = txt_ProfileName.Text;

            _profile.CommentFirstRow = txt_CommentFirstRow.Text;
            _profile.CommentSecondRow = txt_CommentSecondRow.Text;

            _profile.DegC_Checked = radio_DegC.Checked;
            _profile.DegF_Checked = radio_DegF.Checked;

            _profile.LifeByInterval_Checked = radio_LifeByInterval.Checked;
            _profile.LifeByDuration_Checked = radio_LifeByDuration.Checked;

            _profile.Interval = ControlsToInterval();
            _profile.Duration = ControlsToDuration();

            _profile.AlarmHH_Checked = chk_AlarmHH.Checked;
            _profile.AlarmH_Checked = chk_AlarmH.Checked;
            _profile.AlarmL_Checked = chk_AlarmL.Checked;
            _profile.AlarmLL_Checked = chk_AlarmLL.Checked;

            _profile.AlarmHH = nud_AlarmHH.Value;
            _profile.AlarmH = nud_AlarmH.Value;
            _profile.AlarmL = nud_AlarmL.Value;
            _profile.AlarmLL = nud_AlarmLL.Value;

            _profile.StartDelay = nud_StartDelay.Value;
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, so it runs only when the user picks an item, not when
        /// code changes SelectedIndex.
        /// </summary>
        private void Combo_ProgrammingProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedProfile = ((ComboBox)sender).SelectedItem as ProgrammingProfile;
            _profile = selectedProfile;
            this.ReadFromProfile();
        }

        private void HHAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            nud_AlarmHH.Enabled = chk_AlarmHH.Checked;
        }

        /// <summary>
        /// H gates HH. Unchecking H disables both the HH checkbox and its value but keeps HH's
        /// Checked state, so rechecking H restores the HH input as it was.
        /// </summary>
        private void HAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            nud_AlarmH.Enabled = chk_AlarmH.Checked;
            chk_AlarmHH.Enabled = chk_AlarmH.Checked;
            nud_AlarmHH.Enabled = chk_AlarmH.Checked & chk_AlarmHH.Checked;
        }

        /// <summary>
        /// L gates LL in the same way that H gates HH.
        /// </summary>
        private void LAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            nud_AlarmL.Enabled = chk_AlarmL.Checked ;
            chk_AlarmLL.Enabled = chk_AlarmL.Checked;
            nud_AlarmLL.Enabled = chk_AlarmL.Checked & chk_AlarmLL.Checked;
        }

        private void LLAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            nud_AlarmLL.Enabled = chk_AlarmLL.Checked;
        }

        /// <summary>
        /// Both radios raise this handler on each switch, one unchecking and one checking, and the
        /// Checked guard makes the conversion run once. Fahrenheit results are not rounded, while
        /// Celsius results are rounded to whole degrees. Each value is clamped to its control's
        /// range before assignment. If one assignment throws, the empty catch leaves that value and
        /// any later ones unconverted.
        /// </summary>
        private void degree_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = (RadioButton)sender;
            decimal HH = nud_AlarmHH.Value;
            decimal H = nud_AlarmH.Value;
            decimal L = nud_AlarmL.Value;
            decimal LL = nud_AlarmLL.Value;
            if (rdo.Checked)
            {
                if (rdo.Name == "radio_DegF")
                {
                    HH = FormManager.degToF(HH);
                    H = FormManager.degToF(H);
                    L = FormManager.degToF(L);
                    LL = FormManager.degToF(LL);
                }
                if (rdo.Name == "radio_DegC")
                {
                    HH = Math.Round(FormManager.degToC(HH), 0);
                    H = Math.Round(FormManager.degToC(H), 0);
                    L = Math.Round(FormManager.degToC(L), 0);
                    LL = Math.Round(FormManager.degToC(LL), 0);
                }
                try
                {
                    nud_AlarmHH.Value = FormManager.SanitizeNumber(HH, nud_AlarmHH.Minimum, nud_AlarmHH.Maximum);
                    nud_AlarmH.Value = FormManager.SanitizeNumber(H, nud_AlarmH.Minimum, nud_AlarmH.Maximum);
                    nud_AlarmL.Value = FormManager.SanitizeNumber(L, nud_AlarmL.Minimum, nud_AlarmL.Maximum);
                    nud_AlarmLL.Value = FormManager.SanitizeNumber(LL, nud_AlarmLL.Minimum, nud_AlarmLL.Maximum);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The same button saves or deletes depending on the delete checkbox; each result is shown
        /// for 3000 ms.
        /// </summary>
        private void Btn_SaveProfile_Click(object sender, EventArgs e)
        {
            if (chk_EnableDelete.Checked)
            {
                this.DeleteProfile();
                SetStatus(language.profile_deleted, true, 3000);
            }
            else
            {
                this.SaveProfileToList();
                SetStatus(language.profile_saved, false, 3000);
            }
        }

        /// <summary>
        /// The lookup is by Id, not by reference. A new profile that was never saved is not found,
        /// so nothing is removed, but the editor is still cleared. The reset comes before rebinding
        /// and persisting, so the form shows no selection afterwards.
        /// </summary>
        private void DeleteProfile()
        {
            if (_profile == null) return;

            int selectedIndex = ProgrammingProfileCollection.List.FindLastIndex(p => p.Id == _profile.Id);
            if (selectedIndex >= 0)
            {
                ProgrammingProfileCollection.List.RemoveAt(selectedIndex);
            }

            _profile = null;

            Init_ControlsValue();
            Init_SavedProfiles();

            ProgrammingProfileCollection.PersistList();
        }

        /// <summary>
        /// Existing profiles are already updated in place by WriteToProfile, so only an unknown Id
        /// is appended. Sorting creates a new list, so the index is looked up again before
        /// rebinding. Example: the list [B, C] with a new profile A becomes [B, C, A], then [A, B,
        /// C] after sorting, and index 0 is selected.
        /// </summary>
        private void SaveProfileToList()
        {
            this.WriteToProfile();

            int selectedIndex = ProgrammingProfileCollection.List.FindLastIndex(p => p.Id == _profile.Id);
            if (selectedIndex == -1)
            {
                ProgrammingProfileCollection.List.Add(_profile);
            }

            ProgrammingProfileCollection.List = ProgrammingProfileCollection.List.OrderBy(p => p.Name).ToList();
            selectedIndex = ProgrammingProfileCollection.List.FindLastIndex(p => p.Id == _profile.Id);
            this.Init_SavedProfiles(selectedIndex);

            ProgrammingProfileCollection.PersistList();
        }

        /// <summary>
        /// The new profile is not put in the list until it is saved. Clearing the combo box
        /// selection stops it from showing another profile while the blank one is edited.
        /// </summary>
        private void link_AddNewProfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ProgrammingProfileCollection.List.Count >= this.PROFILE_LIST_MAX_ITEMS)
            {
                SetStatus(language.profile_list_full, true, 3000);
                return;
            }

            _profile = new ProgrammingProfile("");
            this.ReadFromProfile();
            combo_ProgrammingProfiles.SelectedIndex = -1;
        }

        /// <summary>
        /// Shared by both life radios. The handler it calls ignores its arguments, so nulls are
        /// passed.
        /// </summary>
        private void Radio_LifeByInterval_CheckedChanged(object sender, EventArgs e)
        {
            this.groupDuration.Enabled = radio_LifeByDuration.Checked;
            this.groupInterval.Enabled = radio_LifeByInterval.Checked;
            this.SanitizeIntervalDuration(null, null);
        }

        /// <summary>
        /// Example: 1 min and 30 s give 00:01:30. The minute box allows up to 60, so the largest
        /// interval is 60 min 59 s.
        /// </summary>
        private TimeSpan ControlsToInterval()
        {
            var tmpTimeSpan = new TimeSpan();
            tmpTimeSpan = tmpTimeSpan.Add(TimeSpan.FromSeconds(Convert.ToDouble(nud_Interval_ss.Value)));
            return tmpTimeSpan.Add(TimeSpan.FromMinutes(Convert.ToDouble(nud_Interval_mm.Value)));
        }

        /// <summary>
        /// Example: 2 days, 3 hours and 15 minutes give 2.03:15:00.
        /// </summary>
        private TimeSpan ControlsToDuration()
        {
            var tmpTimeSpan = new TimeSpan();
            tmpTimeSpan = tmpTimeSpan.Add(TimeSpan.FromMinutes(Convert.ToDouble(nud_Duration_mm.Value)));
            tmpTimeSpan = tmpTimeSpan.Add(TimeSpan.FromHours(Convert.ToDouble(nud_Duration_hh.Value)));
            return tmpTimeSpan.Add(TimeSpan.FromDays(Convert.ToDouble(nud_Duration_dd.Value)));
        }

        /// <summary>
        /// Only a value below the minimum is changed, and it is set to that minimum's minute and
        /// second parts. Values at or above the minimum are left alone.
        /// </summary>
        private void SanitizeInterval()
        {
            var interval = ControlsToInterval();
            if (interval < ProgrammingProfile.MINIMUM_INTERVAL)
            {
                nud_Interval_ss.Value = ProgrammingProfile.MINIMUM_INTERVAL.Seconds;
                nud_Interval_mm.Value = ProgrammingProfile.MINIMUM_INTERVAL.Minutes;
            }
        }

        private void SanitizeDuration()
        {
            var duration = ControlsToDuration();
            if (duration < ProgrammingProfile.MINIMUM_DURATION)
            {
                nud_Duration_mm.Value = ProgrammingProfile.MINIMUM_DURATION.Minutes;
                nud_Duration_hh.Value = ProgrammingProfile.MINIMUM_DURATION.Hours;
                nud_Duration_dd.Value = ProgrammingProfile.MINIMUM_DURATION.Days;
            }
        }

        /// <summary>
        /// Also wired to the Leave event of the interval and duration groups, so limits apply when
        /// focus leaves them. If neither radio is checked, nothing changes.
        /// </summary>
        private void SanitizeIntervalDuration(object sender, EventArgs e)
        {
            if (radio_LifeByInterval.Checked)
            {
                SanitizeInterval();
            }
            if (radio_LifeByDuration.Checked)
            {
                SanitizeDuration();
            }
        }

        /// <summary>
        /// The button takes bold white-on-red delete styling when checked and default save styling
        /// when not; a new Font is created on each toggle.
        /// </summary>
        private void Chk_EnableDelete_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = (sender as CheckBox).Checked;
            this.btn_SubmitProfile.Text = isChecked ? language.delete_profile : language.save_profile;
            this.btn_SubmitProfile.Font = isChecked ? new Font(this.btn_SubmitProfile.Font, FontStyle.Bold) : new Font(this.btn_SubmitProfile.Font, FontStyle.Regular);
            this.btn_SubmitProfile.ForeColor = isChecked ? Color.White : SystemColors.ControlText ;
            this.btn_SubmitProfile.BackColor = isChecked ? Color_DeletedRed : SystemColors.Control ;
        }
    }
}

/*
 * Drives the main window of a USB temperature logger manager: it detects the logger from window
 * messages and a USB handle, loads the device's settings into bound controls, lets the user edit
 * trip life, alarms, unit, notes and start delay, and writes them back. State is shared through
 * the one Device instance Iplug and the form's notifying properties (BoardMessage,
 * IsDeviceAttached, TripInformation, DeviceTime), which InitializeBindings links to controls. The
 * constructor prepares settings, language, messages, update checks and profiles. Load builds the
 * bindings and Shown starts USB handling. Connecting fills the form; disconnecting clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Zalvalor
{
    public partial class FormManager : Form, INotifyPropertyChanged
    {
        private DeviceSystemStates SystemStatus;
        private FirmwareCommands Firmware;
        private uint? device_timestamp;
        /// <summary>
        /// Backing store for BoardMessage; change it only through the property so that the bound
        /// label is notified.
        /// </summary>
        private string _message;
        private bool _isDeviceAttached;
        private string _tripInformation;
        private Measures measuresForm;
        private UsbHandle usbHandle;
        private System.Net.WebProxy proxy;
        private System.Net.WebClient webClient;
        private DateTime? _devicetime;

        #region property changed notifier
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the BoardMessage setter raises
        /// PropertyChanged with "BoardMessage". The bindings and ReadBoundValues match on that
        /// exact name, so renaming a property also renames what listeners receive.
        /// </summary>
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            // The event is null until something subscribes, for example before Form_Load creates
            // the bindings, so the check avoids a NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private bool ReadSettings = true;
        private bool WriteSettings = false;
        private bool getTemperaturesFromDevice = false;
        /// <summary>
        /// Set once autodownload has exported the attached device and cleared on disconnect, so
        /// each attachment exports automatically at most once.
        /// </summary>
        private bool isExported = false;
        /// <summary>
        /// Fallback text that several bindings show when the device value is null.
        /// </summary>
        private const string NOT_AVAILABLE_SYMBOL = "-";

        private bool _showNewVersionLink = false;
        private UpdateChecker updateChecker;

        private byte[] firstRow = null;
        private byte[] secondRow = null;
        /// <summary>
        /// Every binding, calculation, upload and export works on this one Device. It is reopened
        /// on each connection rather than replaced, so the bindings made in InitializeBindings stay
        /// attached to it.
        /// </summary>
        private Device Iplug = new Device();
        private DataloggerSettings deviceSettings = new DataloggerSettings();
        private DataloggerSettings formValues = new DataloggerSettings();

        /// <summary>
        /// Bounds in seconds for the sampling interval, from 10 s to 3599 s (59 min 59 s). Both
        /// calculateByDuration and calculateByInterval clamp to them.
        /// </summary>
        int minSecondsInterval = 10;
        int maxSecondsInterval = 3599;

        #region Language
        private Language language = new Language();
        #endregion

        private FormProfileEditor formProfileEditor = new FormProfileEditor();
        /// <summary>
        /// While a device with a known clock is attached, this ticks once per second to advance
        /// DeviceTime locally. OnUsbDeviceConnect starts it and Reset_Controls stops it.
        /// </summary>
        private System.Windows.Forms.Timer deviceTimer = new System.Windows.Forms.Timer();

        // current temperature MU of the form
        private TempMU formTempMU = TempMU.CELSIUS;

        /// <summary>
        /// Inits form
        /// </summary>
        public FormManager()
        {
            // Init_PreviousVersionSettings runs before the steps that read Properties.Settings
            // (autodownload path, language), so those steps see the upgraded values.
            InitializeComponent();
            Init_PreviousVersionSettings();
            Init_Controls();
            Init_Language();
            Init_Messages();
            Init_Updates();
            Init_ProgrammingProfiles();

            // Reading Handle creates the window handle if none exists yet. Init_UsbHandle replaces
            // this object on Shown and subscribes to its events there.
            usbHandle = new UsbHandle(this.Handle);
        }
        private void Init_ProgrammingProfiles()
        {
            // The collection must be filled before the menu is built from it.
            ProgrammingProfileCollection.PopulateList();

            Init_ProfileSettingMenu();

            // Closing the editor rebuilds the Select Profile submenu, so added, renamed or removed
            // profiles appear without a restart.
            formProfileEditor = new FormProfileEditor();
            formProfileEditor.FormClosed += FormProfileEditor_FormClosed;
        }
        private void Init_ProfileSettingMenu()
        {
            // Builds one item per profile. Each item's Tag holds the profile Id, which
            // ProfileSetting_Click casts back to Guid.
            if (ProgrammingProfileCollection.List.Count > 0)
            {
                var profilesMenuItems = new ToolStripMenuItem[ProgrammingProfileCollection.List.Count];

                for (int i = 0; i < profilesMenuItems.Length; i++)
                {
                    profilesMenuItems[i] = new ToolStripMenuItem();
                    profilesMenuItems[i].Name = ProgrammingProfileCollection.List[i].Name;
                    profilesMenuItems[i].Tag = ProgrammingProfileCollection.List[i].Id;
                    profilesMenuItems[i].Text = ProgrammingProfileCollection.List[i].Name;
                    profilesMenuItems[i].Click += ProfileSetting_Click;
                }

                // Cleared first because this runs again after every editor close; without the
                // clear, items would pile up.
                selectProfileToolStripMenuItem.DropDownItems.Clear();
                selectProfileToolStripMenuItem.DropDownItems.AddRange(profilesMenuItems);
                selectProfileToolStripMenuItem.Enabled = true;
            }
            else
            {
                // With no profiles the submenu is disabled, so any items left from an earlier
                // build can't be reached.
                selectProfileToolStripMenuItem.Enabled = false;
            }

            // Each item is enabled only while a device is attached.
            ToggleProfileSettingsMenu();
        }
        private void ProfileSetting_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The Tag set in Init_ProfileSettingMenu identifies the chosen profile.
            ReadFromProfile((Guid)item.Tag);
        }
        private void ReadFromProfile(Guid profile_id)
        {
            // Copies the profile into the controls, not into Iplug. The control handlers and
            // bindings carry the values on from there, and SaveSettings sends them to the device.
            ProgrammingProfile profile = ProgrammingProfileCollection.List.Find(p => p.Id == profile_id);

            this.txt_CommentFirstRow.Text = profile.CommentFirstRow;
            this.txt_CommentSecondRow.Text = profile.CommentSecondRow;
            // The unit is set before the alarm values. Checking a radio button runs
            // degree_CheckedChanged, which converts the current alarm values and ranges, so the
            // profile's alarms written below are not converted again.
            this.radio_DegC.Checked = profile.DegC_Checked;
            this.radio_DegF.Checked = profile.DegF_Checked;

            // Choosing the mode first enables the matching group. The value writes below then
            // reach calculateByInterval or calculateByDuration through their ValueChanged
            // handlers.
            this.interval_radio.Checked = profile.LifeByInterval_Checked;
            this.duration_radio.Checked = profile.LifeByDuration_Checked;
            this.nud_Interval_ss.Value = profile.Interval.Seconds;
            this.nud_Interval_mm.Value = profile.Interval.Minutes;
            this.nud_Duration_mm.Value = profile.Duration.Minutes;
            this.nud_Duration_hh.Value = profile.Duration.Hours;
            this.nud_Duration_dd.Value = profile.Duration.Days;

            // Checking H or L enables the HH or LL checkbox, and each checkbox enables its own
            // value box. SaveSettings later sends only the enabled boxes.
            this.chk_AlarmHH.Checked = profile.AlarmHH_Checked;
            this.chk_AlarmH.Checked = profile.AlarmH_Checked;
            this.chk_AlarmL.Checked = profile.AlarmL_Checked;
            this.chk_AlarmLL.Checked = profile.AlarmLL_Checked;
            this.nud_AlarmHH.Value = profile.AlarmHH;
            this.nud_AlarmH.Value = profile.AlarmH;
            this.nud_AlarmL.Value = profile.AlarmL;
            this.nud_AlarmLL.Value = profile.AlarmLL;

            // Start delay is bound on validation, so this value reaches Iplug only when
            // SaveSettings forces WriteValue.
            this.nud_StartDelay.Value = profile.StartDelay;
        }
        private void ToggleProfileSettingsMenu()
        {
            // Only the items are toggled, not the submenu, so the list stays visible but unusable
            // while no device is attached.
            foreach (ToolStripItem profileMenu in selectProfileToolStripMenuItem.DropDownItems)
            {
                profileMenu.Enabled = this.IsDeviceAttached;
            }
        }
        private void FormProfileEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            Init_ProfileSettingMenu();
        }
        private void Init_PreviousVersionSettings()
        {
            // Upgrade copies the user settings of the previous installed version. The flag is then
            // cleared and saved, so the copy happens once for each new version.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
        }
        private void Init_Controls()
        {
            // The title and icon from Customization replace those set by InitializeComponent.
            Text = Customization.SOFTWARE_NAME;
            Icon = Customization.ICON;

            // This text is overwritten by refreshLanguage in Init_Language and again by
            // InitializeBindings on Load.
            lbl_SoftwareVersion.Text = VersionDescription();

            setAutoDownloadInfo();
        }
        private void Reset_Controls()
        {
            // Clearing the checkboxes runs their CheckedChanged handlers, which disable the value
            // boxes. The checkbox bindings use OnPropertyChanged, so they also pass false to the
            // Iplug alarms.
            chk_AlarmHH.Checked = false;
            chk_AlarmH.Checked = false;
            chk_AlarmL.Checked = false;
            chk_AlarmLL.Checked = false;
            nud_AlarmHH.Value = 0;
            nud_AlarmH.Value = 0;
            nud_AlarmL.Value = 0;
            nud_AlarmLL.Value = 0;
            // On disconnect IsDeviceAttached is already false at this point, so the profile items
            // are disabled.
            ToggleProfileSettingsMenu();

            // OnUsbDeviceConnect adds the Tick handler again on each connection. Unsubscribing as
            // well as stopping keeps the clock at one second per tick after reconnecting.
            if(deviceTimer.Enabled == true)
            {
                deviceTimer.Stop();
                deviceTimer.Tick -= TimerEventProcessor;
            }
        }
        private void Init_Messages()
        {
            // Runs at start and on every disconnect. It shows the connect prompt in success style
            // and blanks the trip, export and clock labels.
            WriteMessage(true, language.please_connect, 5000);
            TripInformation = "";
            lbl_ExportStatus.Text = "";
            lbl_DeviceTime.Text = "";
        }
        private void Init_Language()
        {
            // Loads the strings for the saved language before refreshLanguage applies them to the
            // controls.
            language.set(Properties.Settings.Default.language);
            refreshLanguage();

            foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
            {
                // Case-insensitive match of menu text against the selected language, so "German"
                // matches "german" and the current language is shown checked.
                if (item.Text.ToLower() == language.SelectedLanguage.ToLower())
                    item.CheckState = CheckState.Checked;
            }
        }
        private void Init_Updates()
        {
            updateChecker = new UpdateChecker(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
            updateChecker.CheckForUpdates_StartTimer();
            updateChecker.OnNewVersion += this.Update_OnNewVersion;
        }
        private void Update_OnNewVersion(Version version)
        {
            // Invoke runs the link change on the form's thread and waits until that thread has
            // done it.
            this.Invoke((System.Windows.Forms.MethodInvoker)delegate
            {
                link_NewVersion.Text = string.Format("New version available ({0}) - Click to download", version.ToString());
                link_NewVersion.Visible = true;
            });
        }
        /// <summary>
        /// Get Version of program
        /// </summary>
        private string VersionDescription()
        {
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            return "v" + version.Major + "." + version.Minor + "." + version.Build + " (rev " + version.Revision + ")";
        }
        private void Init_UsbHandle()
        {
            // Runs from Form_Shown, after Load has created the bindings, so the first connect
            // event already finds bound controls.
            usbHandle = new UsbHandle(this.Handle);
            usbHandle.OnConnected += this.OnUsbDeviceConnect;
            usbHandle.OnDisconnect += this.OnUsbDeviceDisconnect;
            usbHandle.OnError += this.OnUsbDeviceError;
            // Connect can pick up a device that is already plugged in; later arrivals come through
            // WndProc.
            usbHandle.Connect();
        }
        private void OnUsbDeviceConnect(UInt32 errorStatusRead, UInt32 errorStatusWrite)
        {
            // InitDevice opens and refreshes Iplug and reports failures itself; nothing more
            // happens when it returns false.
            if (InitDevice())
            {
                // A device in dataflow mode is not managed. IsDeviceAttached stays false, so the
                // bound controls stay disabled.
                if (Iplug.Dataflow)
                {
                    WriteMessage(false, language.use_dataflow, 5000);
                    return;
                }

                // Setting this raises PropertyChanged, which re-formats every binding on
                // IsDeviceAttached: group enabling, the save, read, upload and export buttons, and
                // the reset checkbox's visibility.
                IsDeviceAttached = true;

                // A single space, not an empty string, so the board message Format handler gives
                // the label a white background instead of a transparent one.
                BoardMessage = " ";
                // The trip text and alarm boxes are filled from the values that Refresh has just
                // read.
                displayTripInformation();
                displayAlarmsValues();
                ToggleProfileSettingsMenu();
                // From here the device clock is not re-read; TimerEventProcessor advances it
                // locally each second.
                DeviceTime = Iplug.Datetime;
                if(DeviceTime != null)
                {
                    deviceTimer.Interval = 1000;
                    deviceTimer.Tick += new EventHandler(TimerEventProcessor);
                    deviceTimer.Start();
                }
                // Automatic export happens only when it is enabled in settings, the device is
                // stopped, and isExported shows no export yet for this attachment.
                if (Properties.Settings.Default.autodownload_enabled && Iplug.SystemStatus == DeviceSystemStates.STOPPED && !isExported)
                {
                    isExported = true;
                    ExportFiles();
                }
            }
        }
        public DateTime? DeviceTime
        {
            get { return _devicetime; }
            set
            {
                // Every set, including each timer tick, refreshes the bound lbl_DeviceTime.
                _devicetime = value;
                NotifyPropertyChanged();
            }
        }
        private void OnUsbDeviceError(UInt32 errorStatusRead, UInt32 errorStatusWrite)
        {
            // Both error codes are ignored; only a generic failure message is shown.
            this.WriteMessage(false, "USB Error");
        }
        private void OnUsbDeviceDisconnect()
        {
            // The detach comes first so the bindings disable the controls. Iplug is then closed
            // and the messages and controls are reset.
            IsDeviceAttached = false;
            isExported = false;
            if (Iplug != null)
                Iplug.Close();

            this.Init_Messages();
            this.Reset_Controls();
        }
        private bool InitDevice()
        {
            try
            {
                // Iplug is reused across connections. It is opened with the current USB handles
                // only when closed, and refreshed every time.
                if (Iplug.IsClosed)
                    Iplug.Open(usbHandle.WriteHandleToUSBDevice, usbHandle.ReadHandleToUSBDevice);

                Iplug.Refresh();

                return true;

            }
            catch (DeviceRefreshException exc)
            {
                // Refresh failures and any other exception both end as a failure message and a
                // false result.
                WriteMessage(false, exc.Message, 5000);
                return false;
            }
            catch (Exception e)
            {
                WriteMessage(false, e.Message, 5000);
                return false;
            }
        }

        /// <summary>
        /// Read by the board message Format handler to choose colour and weight.
        /// </summary>
        bool _successMessage = true;
        private void WriteMessage(bool success, string msg, int clearTime = 5000)
        {
            // Set before BoardMessage because the property change triggers the Format handler,
            // which must already see the new flag.
            this._successMessage = success;
            BoardMessage = msg;
        }
        private void SuccessMessage()
        {
            WriteMessage(true, language.saved_successfully, 5000);
        }
        #region Board Message binding
        public string BoardMessage { get { return _message; } set { _message = value; NotifyPropertyChanged(); } }
        #endregion
        #region Is Device Attached binding
        public bool IsDeviceAttached { get { return _isDeviceAttached; } set { _isDeviceAttached = value; NotifyPropertyChanged(); } }
        #endregion
        #region Trip Information binding
        public string TripInformation { get { return _tripInformation; } set { _tripInformation = value; NotifyPropertyChanged(); } }
        #endregion
        private void TimerEventProcessor(Object myObject,
                                            EventArgs myEventArgs)
        {
            // Each tick adds one second to the last known device time. A null time stays null.
            if (DeviceTime != null)
                DeviceTime = DeviceTime.Value.AddSeconds(1);
        }
        private void setAutoDownloadInfo()
        {

            // An empty path defaults to the user's desktop and is saved, so the label shows a real
            // folder.
            if (Properties.Settings.Default.autodownload_path == "")
            {
                Properties.Settings.Default.autodownload_path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                Properties.Settings.Default.Save();
            }

            this.downloadLocation_lbl.Text = "Download Location : " + Properties.Settings.Default.autodownload_path;

            // ON is shown in green and OFF in red, both taken from the saved flag.
            this.autodownloadEnabled_lbl.Text = Properties.Settings.Default.autodownload_enabled ? "ON" : "OFF";
            this.autodownloadEnabled_lbl.ForeColor = Properties.Settings.Default.autodownload_enabled ? Color.Green : Color.Red;

        }
        private void LanguageClicked(object sender, EventArgs e)
        {
            // ToolStripMenuItem.ToString returns its Text, so "French" becomes "french". That same
            // lowercased name is stored and later matched in Init_Language.
            string newLanguage = sender.ToString().ToLower();
            language.set(newLanguage);
            Properties.Settings.Default.language = newLanguage;
            Properties.Settings.Default.Save();

            // The Language object switches here but the controls are not refreshed; only a restart
            // applies the new strings. Cancel keeps the saved choice for the next start.
            DialogResult nd = MessageBox.Show(
                language.confirm_restart,
                language.restart_required,
                MessageBoxButtons.OKCancel);

            if (nd == DialogResult.OK)
                Application.Restart();
        }
        /// <summary>
        /// Builds a new WebClient on each call. It uses the stored proxy and credentials when the
        /// proxy is enabled, or no proxy otherwise. On any exception it shows a proxy error and
        /// returns null, which UploadTemperatures takes as a reason to stop.
        /// </summary>
        private System.Net.WebClient initWebClient()
        {
            bool proxy_enabled = Properties.Settings.Default.proxy_enabled;
            string proxy_host = Properties.Settings.Default.proxy_host;
            int proxy_port = Properties.Settings.Default.proxy_port;
            string proxy_user = Properties.Settings.Default.proxy_user;
            string proxy_pwd = Properties.Settings.Default.proxy_pwd;

            this.webClient = new System.Net.WebClient();

            try
            {
                if (proxy_enabled)
                {
                    this.proxy = new System.Net.WebProxy(proxy_host, proxy_port);
                    this.proxy.Credentials = new System.Net.NetworkCredential(proxy_user, proxy_pwd);
                    this.proxy.UseDefaultCredentials = false;
                    this.proxy.BypassProxyOnLocal = false;
                    this.webClient.Proxy = proxy;
                }
                else
                    this.webClient.Proxy = null;

                return this.webClient;
            }
            catch (Exception)
            {
                WriteMessage(false, language.proxy_error, 5000);
                return null;
            }
        }
        protected override void WndProc(ref Message m)
        {

            if (m.Msg == WinApi.WM_DEVICECHANGE)
            {

                // WParam is message type
                // DBT_DEVICEARRIVAL = 0x00008000
                //   A device or piece of media has been inserted and is now available.
                // DBT_DEVICEREMOVECOMPLETE = 0x00008004 
                //   A device or piece of media has been removed.
                if ((int)m.WParam == WinApi.DBT_DEVICEARRIVAL)
                {
                    usbHandle.Connect();

                }

                if ((int)m.WParam == WinApi.DBT_DEVICEREMOVECOMPLETE)
                {
                    usbHandle.Disconnect();
                }

            }
            // The message is passed on in every case so that default handling still happens.
            base.WndProc(ref m);
        }
        #region Event Handler for the buttons

        private void btn_UploadTempertaures_Click(object sender, EventArgs e)
        {
            UploadTemperatures();
        }

        private void SaveSettings()
        {
            Iplug.CommentFirstRow = txt_CommentFirstRow.Text;
            Iplug.CommentSecondRow = txt_CommentSecondRow.Text;
            // bound on validation only: a value set in code (a profile) reaches Iplug here
            nud_StartDelay.DataBindings["Value"].WriteValue();
            // The unit is forced the same way, so Iplug.TempMU matches radio_DegF even after a
            // profile changed it. Only the Fahrenheit binding is needed because its Parse maps an
            // unchecked state to CELSIUS.
            radio_DegF.DataBindings["Checked"].WriteValue();

            // A disabled value box sends null. Enabled boxes are converted to Celsius: 100 in
            // Fahrenheit becomes 37.8, and 38 in Celsius stays 38.
            Iplug.AlarmHH.SetPoint = nud_AlarmHH.Enabled ? (float?)convertForSavingTemp(nud_AlarmHH.Value) : null;
            Iplug.AlarmH.SetPoint = nud_AlarmH.Enabled ? (float?)convertForSavingTemp(nud_AlarmH.Value) : null;
            Iplug.AlarmL.SetPoint = nud_AlarmL.Enabled ? (float?)convertForSavingTemp(nud_AlarmL.Value) : null;
            Iplug.AlarmLL.SetPoint = nud_AlarmLL.Enabled ? (float?)convertForSavingTemp(nud_AlarmLL.Value) : null;

            // A blank device is erased every time; any other device is erased only when the reset
            // box is ticked.
            bool erase = this.chk_EraseTemperatures.Checked || (Iplug.SystemStatus == DeviceSystemStates.BLANK);
            bool ok = Iplug.SaveSettings(erase);

            if (!ok)
                WriteMessage(false, language.saved_error, 5000);
            else
                SuccessMessage();
        }
        private void UploadTemperatures()
        {

            System.Net.WebClient web_client = this.initWebClient();

            // A null client means initWebClient has already shown the proxy error.
            if (web_client == null)
                return;

            // On success the uploader opens its app; on failure its Error text is shown in a
            // message box.
            Uploader uploader = new Uploader(Iplug);

            if (uploader.Upload(web_client))
                uploader.OpenApp();
            else
            {
                MessageBox.Show(uploader.Error, language.upload_error);
            }
        }

        private void ErrorMessage()
        {
            MessageBox.Show(language.saved_error, "Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void saveSettings_Click(object sender, EventArgs e)
        {
            // Settings are written only when the enabled alarms fall strictly from HH to H to L to
            // LL. Otherwise AlarmValueSanitize shows the offending pair.
            bool allOk = AlarmValueSanitize();

            if (allOk)
            {
                SaveSettings();
            }
        }

        private void EraseTemperatures_CheckedChanged(object sender, EventArgs e)
        {
            // The save button's binding watches only IsDeviceAttached, so ticking the reset box
            // would not re-run its Format handler. ReadValue forces the READY-or-erase check to
            // run again.
            this.btn_SaveSetting.DataBindings["Enabled"].ReadValue();
        }
        #endregion
        #region Events for the Settings

        private void HHAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            this.nud_AlarmHH.Enabled = this.chk_AlarmHH.Checked;
        }

        private void HAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            this.nud_AlarmH.Enabled = this.chk_AlarmH.Checked;
            // H gates HH. Unchecking H disables the HH checkbox and its box but keeps HH's checked
            // state, and HH's box returns once H is checked again.
            this.chk_AlarmHH.Enabled = this.chk_AlarmH.Checked;
            this.nud_AlarmHH.Enabled = this.chk_AlarmH.Checked & this.chk_AlarmHH.Checked;
        }

        private void LAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            this.nud_AlarmL.Enabled = this.chk_AlarmL.Checked;
            // L gates LL in the same way that H gates HH.
            this.chk_AlarmLL.Enabled = this.chk_AlarmL.Checked;
            this.nud_AlarmLL.Enabled = this.chk_AlarmL.Checked & this.chk_AlarmLL.Checked;
        }

        private void LLAlert_chk_CheckedChanged(object sender, EventArgs e)
        {
            this.nud_AlarmLL.Enabled = this.chk_AlarmLL.Checked;
        }

        #endregion

        private void serverResponse_rtb_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }

        /*
         * Conversion method for temperatures.
         */
        public static decimal degToF(decimal tempC)
        {
            // Fahrenheit is rounded to a whole degree, with midpoints away from zero. For example,
            // 37.5 °C gives 99.5 and then 100, and -40 stays -40.
            float t = (float)tempC;
            return Math.Round((decimal)(9.0 / 5.0 * t + 32), 0, MidpointRounding.AwayFromZero);
        }

        public static decimal degToC(decimal tempF)
        {
            float t = (float)tempF;
            // Celsius keeps one decimal: 100 °F gives 37.777… and then 37.8.
            double result = (5.0 / 9.0) * (t - 32);
            return Math.Round((decimal)result, 1, MidpointRounding.AwayFromZero);
        }

        #region Temperature and Alarms Settings

        /// <summary>
        /// Both unit radio buttons share this handler, and it runs on check and on uncheck; only
        /// the newly checked button converts.
        /// </summary>
        private void degree_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rd = (RadioButton)sender;
            // The values are read before the ranges change, because narrowing Minimum or Maximum
            // clamps a NumericUpDown's Value and would lose the original numbers.
            decimal hh = nud_AlarmHH.Value;
            decimal h = nud_AlarmH.Value;
            decimal l = nud_AlarmL.Value;
            decimal ll = nud_AlarmLL.Value;
            if (rd.Checked)
            {
                if (rd.Name == "radio_DegF")
                {
                    formTempMU = TempMU.FAHRENHEIT;
                    // The ranges follow the device's alarm limits, converted when needed; a 125 °C
                    // limit becomes 257 °F.
                    nud_AlarmHH.Maximum = nud_AlarmH.Maximum = nud_AlarmL.Maximum = nud_AlarmLL.Maximum = degToF((decimal)Iplug.Alarm_max);
                    nud_AlarmHH.Minimum = nud_AlarmH.Minimum = nud_AlarmL.Minimum = nud_AlarmLL.Minimum = degToF((decimal)Iplug.Alarm_min);

                    hh = degToF(hh);
                    h = degToF(h);
                    l = degToF(l);
                    ll = degToF(ll);
                }
                if (rd.Name == "radio_DegC")
                {
                    formTempMU = TempMU.CELSIUS;
                    nud_AlarmHH.Maximum = nud_AlarmH.Maximum = nud_AlarmL.Maximum = nud_AlarmLL.Maximum = (decimal)Iplug.Alarm_max;
                    nud_AlarmHH.Minimum = nud_AlarmH.Minimum = nud_AlarmL.Minimum = nud_AlarmLL.Minimum = (decimal)Iplug.Alarm_min;

                    // Going back to Celsius rounds twice: 100 °F gives 37.8 and then 38. This
                    // means a round trip can shift a value by a degree.
                    hh = Math.Round(degToC(hh), 0);
                    h = Math.Round(degToC(h), 0);
                    l = Math.Round(degToC(l), 0);
                    ll = Math.Round(degToC(ll), 0);
                }

                // Each converted value is clamped into the new range before it is assigned.
                nud_AlarmHH.Value = SanitizeNumber(hh, nud_AlarmHH.Minimum, nud_AlarmHH.Maximum);
                nud_AlarmH.Value = SanitizeNumber(h, nud_AlarmH.Minimum, nud_AlarmH.Maximum);
                nud_AlarmL.Value = SanitizeNumber(l, nud_AlarmL.Minimum, nud_AlarmL.Maximum);
                nud_AlarmLL.Value = SanitizeNumber(ll, nud_AlarmLL.Minimum, nud_AlarmLL.Maximum);
            }
        }
        /// <summary>
        /// Clamps n into min..max; for example, 130 with a maximum of 125 gives 125.
        /// </summary>
        public static decimal SanitizeNumber(decimal n, decimal min, decimal max)
        {
            if (n > max)
                return max;
            else if (n < min)
                return min;
            else
                return n;
        }
        /// <summary>
        /// Turns a box value into the Celsius set point sent to the device, based on the form's
        /// unit choice.
        /// </summary>
        private decimal convertForSavingTemp(decimal value)
        {
            if (this.radio_DegF.Checked)
            {
                return degToC(value);
            }
            else
            {
                return Math.Round(value, 0);
            }
        }
        /// <summary>
        /// Turns a device set point, held in Celsius, into a box value in the device's own unit,
        /// which the radio bindings also show. Celsius is rounded to whole degrees, so 37.6 gives
        /// 38.
        /// </summary>
        private decimal convertForAlarmNud(decimal value)
        {
            if (this.Iplug.TempMU == TempMU.FAHRENHEIT)
            {
                return degToF(value);
            }
            else
            {
                return Math.Round(value, 0);
            }
        }
        #endregion

        private void chart_btn_Click(object sender, EventArgs e)
        {
            // Each click opens a new Measures window over the shared Iplug.
            measuresForm = new Measures(Iplug);
            measuresForm.Show();
        }
        #region Duration and Interval Settings

        /// <summary>
        /// Both mode radio buttons share this handler. The checked mode's group is enabled and
        /// recalculated, and the other group is disabled.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.groupDuration.Enabled = this.duration_radio.Checked;
            this.groupInterval.Enabled = this.interval_radio.Checked;

            if (groupDuration.Enabled)
            {
                calculateByDuration();
            }
            if (groupInterval.Enabled)
            {
                calculateByInterval();
            }
        }
        /// <summary>
        /// Turns a requested duration into a sampling interval and a reading count that fit the
        /// memory. With 4000 readings and 1 day (86400 s), the interval is ceil(21.6) = 22 s. That
        /// would span 88000 s, so the count drops to ceil(4000 − 1600/22) = 3928, and the trip
        /// lasts 3928 × 22 = 86416 s.
        /// </summary>
        private void calculateByDuration()
        {
            NumericUpDown dd = nud_Duration_dd;
            NumericUpDown hh = nud_Duration_hh;
            NumericUpDown mm = nud_Duration_mm;

            decimal allTime_Sec = dd.Value * 86400 + hh.Value * 3600 + mm.Value * 60;
            decimal memory_Max = (decimal)Iplug.GetMaxReadings();
            // Rounding up keeps the covered span at least as long as requested.
            decimal interval = Math.Ceiling(allTime_Sec / memory_Max);

            // Short durations are raised to a 10 s interval. For a zero duration, the count is
            // then cut to 0, and the floor of 6 below raises it.
            if (interval < minSecondsInterval)
            {
                interval = minSecondsInterval;
            }

            decimal end_sec = interval * memory_Max;

            // A span above 3599 s per reading is capped, and the boxes are rewritten to the capped
            // span. For example, 999 days with 4000 readings exceeds 14,396,000 s and shows 166
            // days 14 h 53 min. These writes raise ValueChanged, which runs this method again.
            if (end_sec > maxSecondsInterval * memory_Max)
            {
                end_sec = maxSecondsInterval * memory_Max;
                interval = end_sec / memory_Max;
                TimeSpan ts = TimeSpan.FromSeconds((double)end_sec);
                dd.Value = ts.Days;
                hh.Value = ts.Hours;
                mm.Value = ts.Minutes;

            }
            // Shortens the reading count so the trip ends near the requested time instead of
            // filling the whole memory at the rounded-up interval.
            if (end_sec > allTime_Sec)
            {
                decimal diff = end_sec - allTime_Sec;
                decimal diff_mem = diff / interval;
                memory_Max = Math.Ceiling(memory_Max - diff_mem);
            }

            // At least 6 readings are kept; the decimal count is cast to ushort.
            Iplug.MeasuresNumber = (ushort)(memory_Max > 6 ? memory_Max : 6);
            Iplug.SamplingTime = TimeSpan.FromSeconds(Convert.ToDouble(interval));
            displayTripInformation();
        }
        private void calculateByInterval()
        {
            NumericUpDown mm = nud_Interval_mm;
            NumericUpDown ss = nud_Interval_ss;

            // For example, 2 min 5 s gives 125 s.
            decimal tot_sec = mm.Value * 60 + ss.Value;

            // Below 10 s the boxes are rewritten to 0 min 10 s. Like the upper cap, these writes
            // raise interval_ValueChanged and run this method again.
            if (tot_sec < minSecondsInterval)
            {
                nud_Interval_mm.Value = 0;
                nud_Interval_ss.Value = tot_sec = minSecondsInterval;
            }
            // The minutes box allows up to 60, so 60 min 0 s (3600 s) is caught here and shown as
            // 59 min 59 s.
            if (tot_sec > maxSecondsInterval)
            {
                nud_Interval_mm.Value = 59;
                nud_Interval_ss.Value = 59;
                tot_sec = maxSecondsInterval;
            }
            decimal mem_tot = tot_sec * Iplug.GetMaxReadings();

            // Interval mode always uses the full memory; the trip length follows from interval ×
            // readings.
            Iplug.MeasuresNumber = Iplug.GetMaxReadings();
            Iplug.SamplingTime = TimeSpan.FromSeconds(Convert.ToDouble(tot_sec));
            displayTripInformation();
        }

        private void duration_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while the duration group is disabled, for example when a binding or the
            // interval mode writes these boxes.
            if (groupDuration.Enabled)
            {
                calculateByDuration();
            }
        }

        private void interval_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while the interval group is disabled, so writes from bindings or the
            // duration mode don't recalculate.
            if (groupInterval.Enabled)
            {
                calculateByInterval();
            }
        }
        private void displayTripInformation()
        {
            // Any exception here leaves the previous TripInformation in place.
            try
            {
                // For example, 3928 readings at 22 s give 86416 s, shown as 1 day 0 hours 0 min
                // with the leftover seconds dropped. The interval then reads 0 min 22 sec.
                decimal tripDuration_Sec = Iplug.MeasuresNumber * (decimal)Iplug.SamplingTime.TotalSeconds;
                TimeSpan dh_dur = TimeSpan.FromSeconds((double)tripDuration_Sec);
                string trip_duration = string.Format(language.trip_duration + "\r\n {0} " + language.days + " {1} " + language.hours + " {2} " + language.min + "\r\n", dh_dur.Days, dh_dur.Hours, dh_dur.Minutes);
                string trip_interval = string.Format(language.reading_interval + "\r\n {0} " + language.min + " {1} " + language.sec + "\r\n", Iplug.SamplingTime.Minutes, Iplug.SamplingTime.Seconds);
                string trip_readings = string.Format(language.total_reading_points + ": {0}\r\n", Iplug.MeasuresNumber);
                TripInformation = trip_duration + "\r\n" + trip_interval + "\r\n" + trip_readings;
            }
            catch
            {
            }
        }
        private void displayAlarmsValues()
        {
            try
            {
                // A null set point converts to 0, so a disabled alarm shows 0. An exception stops
                // at that alarm and leaves the later boxes as they were.
                nud_AlarmHH.Value = convertForAlarmNud(Convert.ToDecimal(Iplug.AlarmHH.SetPoint));
                nud_AlarmH.Value = convertForAlarmNud(Convert.ToDecimal(Iplug.AlarmH.SetPoint));
                nud_AlarmL.Value = convertForAlarmNud(Convert.ToDecimal(Iplug.AlarmL.SetPoint));
                nud_AlarmLL.Value = convertForAlarmNud(Convert.ToDecimal(Iplug.AlarmLL.SetPoint));
            }
            catch
            {
            }

        }

        #endregion
        private void formatSerialNumberLabel()
        {
            lbl_SerialNumber.Text = language.serial_number + " : ";
            // Uses the attached state at the moment of the call; refreshLanguage is its caller.
            lbl_SerialNumber.Text += this.IsDeviceAttached ? Iplug.SerialNumber.ToString() : language.unknown;
        }
        /// <summary>
        /// Applies the current Language strings to labels, group titles and menu items. It runs
        /// from Init_Language only, because a language change takes effect through a restart.
        /// </summary>
        private void refreshLanguage()
        {
            // settings section
            this.groupAlarms.Text = language.alerts;
            chk_AlarmLL.Text = language.ll_alarm;
            chk_AlarmL.Text = language.l_alarm;
            chk_AlarmH.Text = language.h_alarm;
            chk_AlarmHH.Text = language.hh_alarm;
            btn_SaveSetting.Text = language.save_settings;
            groupDegree.Text = language.temperature_unit;
            chk_EraseTemperatures.Text = language.reset_device;

            lbl_DeviceDescription.Text = language.not_detected;
            btn_UploadTemperatures.Text = language.upload_temp;
            label5.Text = language.system_status;
            groupDelay.Text = language.start_delay;
            lbl_SoftwareVersion.Text = language.version + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            btn_ReadTemperatures.Text = language.read_temp;

            groupTimeOption.Text = "Device life";
            interval_radio.Text = language.by_interval;
            duration_radio.Text = language.by_duration;
            label12.Text = language.days;
            label11.Text = language.hours;
            label1.Text = language.min;
            label10.Text = language.min;
            label9.Text = language.sec;
            label8.Text = language.min;

            // notes
            groupTimeOption.Text = language.deviceLife;
            groupNotes.Text = language.notes;
            label3.Text = language.notes_1;
            label4.Text = language.notes_2;

            // menu items
            this.settingsMenu.Text = language.settings;
            this.languageToolStripMenuItem.Text = language.language;
            this.proxySettingsToolStripMenuItem.Text = language.proxy_settings;
            this.quitToolStripMenuItem.Text = language.quit;
            this.profilesMenu.Text = language.programming_profiles;
            this.selectProfileToolStripMenuItem.Text = language.select_profile;
            this.editToolStripMenuItem.Text = language.edit_profiles;

            formatSerialNumberLabel();
        }
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        private void autoDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The dialog is modal. Its FormClosing handler refreshes the path and ON/OFF labels
            // from the saved settings.
            AutoDownloadSettings adforms = new AutoDownloadSettings();
            adforms.StartPosition = FormStartPosition.CenterParent;
            adforms.FormClosing += new FormClosingEventHandler(autodownloadSettingsFormClosed);

            adforms.ShowDialog();
        }
        void autodownloadSettingsFormClosed(object s, FormClosingEventArgs e)
        {
            setAutoDownloadInfo();
        }
        private void proxySettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // initWebClient reads the proxy settings again at each upload, so nothing on the form
            // is refreshed after this dialog.
            var adforms = new ProxySettings();
            adforms.StartPosition = FormStartPosition.CenterParent;

            adforms.ShowDialog();
        }
        /// <summary>
        /// Gathers the alarm values, with null for disabled boxes, and checks every pair in HH, H,
        /// L, LL order. Each earlier value must be strictly higher than each later one. For
        /// example, HH 30, H 25, L disabled and LL 25 fails on H against LL.
        /// </summary>
        private bool AlarmValueSanitize()
        {

            bool allOk = true;
            List<decimal?> alarms = new List<decimal?>()
            {
                this.nud_AlarmHH.Enabled ? (decimal?)nud_AlarmHH.Value : null,
                this.nud_AlarmH.Enabled ? (decimal?)nud_AlarmH.Value : null,
                this.nud_AlarmL.Enabled ? (decimal?)nud_AlarmL.Value : null,
                this.nud_AlarmLL.Enabled ? (decimal?)nud_AlarmLL.Value : null,
            };
            List<string> names = new List<string>()
            {
                "HH",
                "H",
                "L",
                "LL",
            };

            decimal previous;
            decimal post;
            // Only the first failing pair is reported; both loops stop there.
            for (int i = 0; i <= 2; i++)
            {
                if (alarms[i] == null)
                    continue;

                for (int j = i + 1; j <= 3; j++)
                {
                    if (alarms[j] == null)
                        continue;

                    previous = alarms[i].Value;
                    post = alarms[j].Value;
                    if (previous <= post)
                    {
                        // The message gets the higher-ranked name and value first, such as "H",
                        // 25, "LL", 25.
                        this.WriteMessage(false, String.Format(this.language.alarm_wrong_value, names[i], alarms[i], names[j], alarms[j]), 5000);
                        allOk = false;
                        break;
                    }
                }
                if (!allOk)
                    break;
            }

            return allOk;
        }
        private void btn_Export_Click(object sender, EventArgs e)
        {
            this.ExportFiles();
        }
        /// <summary>
        /// The export is reported OK only when CSVAuto returns true. A false result or any
        /// exception falls through to the red ERROR text.
        /// </summary>
        private void ExportFiles()
        {
            try
            {
                Export exp = new Export(Iplug);
                if (exp.CSVAuto())
                {
                    lbl_ExportStatus.Text = "File Export: OK";
                    lbl_ExportStatus.ForeColor = Color.Teal;
                    return;
                }
            }
            catch
            {
            }

            lbl_ExportStatus.Text = "File Export: ERROR";
            lbl_ExportStatus.ForeColor = Color.Red;

        }
        private void DownloadNewVersion_clk(object sender, EventArgs e)
        {
            // Opens the release address with the system's default handler.
            System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo(updateChecker.LATEST_VERSION_URL);
            if (Environment.OSVersion.Platform == PlatformID.Unix) // Mono opens no address itself: the desktop's opener does
                sInfo = new System.Diagnostics.ProcessStartInfo("xdg-open", updateChecker.LATEST_VERSION_URL);
            System.Diagnostics.Process.Start(sInfo);
        }

        #region Manager Controls
        private void Form_Shown(object sender, EventArgs e)
        {
            Init_UsbHandle();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Bindings are created on Load, after the constructor has filled the controls and
            // before Shown starts USB handling.
            InitializeBindings();

            // Mono's bindings don't listen to INotifyPropertyChanged: they read their source again here
            if (Type.GetType("Mono.Runtime") != null)
                foreach (INotifyPropertyChanged source in new INotifyPropertyChanged[] { this, Iplug, Iplug.AlarmHH, Iplug.AlarmH, Iplug.AlarmL, Iplug.AlarmLL })
                    source.PropertyChanged += ReadBoundValues;
        }

        /// <summary>
        /// Runs on each PropertyChanged from the form, Iplug or an alarm. Every binding in the
        /// control tree whose source object and member name match is re-read. For example, a
        /// BoardMessage change re-reads lbl_BoardMessage's Text binding, which also runs its Format
        /// handler.
        /// </summary>
        private void ReadBoundValues(object sender, PropertyChangedEventArgs e)
        {
            foreach (Binding binding in BindingsOf(this))
                if (binding.DataSource == sender && binding.BindingMemberInfo.BindingField == e.PropertyName)
                    binding.ReadValue();
        }

        /// <summary>
        /// Depth-first walk that yields a control's own bindings, then those of its children,
        /// recursively. Menu items are not controls and are not visited.
        /// </summary>
        private IEnumerable<Binding> BindingsOf(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                    yield return binding;
                foreach (Binding binding in BindingsOf(control))
                    yield return binding;
            }
        }
        
        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same editor instance is reused, and each close rebuilds the profile menu through
            // FormClosed.
            formProfileEditor.StartPosition = FormStartPosition.CenterParent;
            formProfileEditor.ShowDialog();
        }

        #endregion
        private void ReadWriteThread_DoWork(object sender, DoWorkEventArgs e)
        {

        }
        private void FormUpdateTimer_Tick(object sender, EventArgs e)
        {
        }
        private void InitializeBindings()
        {
            lbl_SoftwareVersion.Text = "Software version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Device dev = new Device();

            // BOARD MESSAGES
            try
            {
                // The board message is read-only (Never), and an empty string stands in for null.
                Binding boardMessageBinding = new Binding("Text", this, "BoardMessage", true, DataSourceUpdateMode.Never, string.Empty);
                // Restyles the label on each message: transparent when empty and white otherwise,
                // green and regular for success, red and bold for failure.
                boardMessageBinding.Format += (s,e) => {
                    Label lb = ((s as Binding).Control as Label);
                    lb.BackColor = (this.BoardMessage == null || this.BoardMessage == "") ? Color.Transparent : Color.White;
                    lb.ForeColor = _successMessage ? Color.DarkGreen : Color.Red;
                    lb.Font = _successMessage ? new Font(lb.Font, FontStyle.Regular) : new Font(lb.Font, FontStyle.Bold);
                };
                lbl_BoardMessage.DataBindings.Add(boardMessageBinding);


                // START SETTINGS SECTION
                #region Settings Section
                /* Erase temperatures checkbox */
                chk_EraseTemperatures.BindingContext = new BindingContext();
                Binding eraseTemperaturesBinding = new Binding("Visible", this, "IsDeviceAttached", true, DataSourceUpdateMode.Never, false);
                // Visible only while a device is attached and it is multiuse or stopped. The bound
                // value itself is ignored and replaced.
                eraseTemperaturesBinding.Format += (s, e) =>
                {
                    e.Value = false;

                    if (IsDeviceAttached && (Iplug.IsMultiuse || Iplug.SystemStatus == DeviceSystemStates.STOPPED))
                    {
                        e.Value = true;
                    }
                };
                chk_EraseTemperatures.DataBindings.Add(eraseTemperaturesBinding);

                /* DeviceSystemStatus */
                lbl_SystemStatus.BindingContext = new BindingContext();
                // Shows SystemStatus as text, with "-" as the null value.
                Binding deviceSystemStatusBinding = new Binding("Text", Iplug, "SystemStatus", true, DataSourceUpdateMode.Never, NOT_AVAILABLE_SYMBOL);
                lbl_SystemStatus.DataBindings.Add(deviceSystemStatusBinding);

                /* Trip information */
                lbl_TripInformation.BindingContext = new BindingContext();
                Binding tripInformationBinding = new Binding("Text", this, "TripInformation", true, DataSourceUpdateMode.Never, "");
                lbl_TripInformation.DataBindings.Add(tripInformationBinding);

                /* Comment_1 display */
                txt_CommentFirstRow.BindingContext = new BindingContext();
                // Formatting is off and the data source updates on validation, so leaving the box
                // writes its text to Iplug. SaveSettings also copies the text directly.
                Binding commentFirstRowBinding = new Binding("Text", Iplug, "CommentFirstRow", false, DataSourceUpdateMode.OnValidation, string.Empty);
                txt_CommentFirstRow.DataBindings.Add(commentFirstRowBinding);

                /* Comment_2 display */
                txt_CommentSecondRow.BindingContext = new BindingContext();
                Binding commentSecondRowBinding = new Binding("Text", Iplug, "CommentSecondRow", false, DataSourceUpdateMode.OnValidation, string.Empty);
                txt_CommentSecondRow.DataBindings.Add(commentSecondRowBinding);

                /* Firmware version label */
                lbl_FirmwareVersion.BindingContext = new BindingContext();
                Binding firmwareVersionBinding = new Binding("Text", Iplug, "FirmwareVersion", true, DataSourceUpdateMode.Never, NOT_AVAILABLE_SYMBOL);
                lbl_FirmwareVersion.DataBindings.Add(firmwareVersionBinding);

                /* Device Time */
                lbl_DeviceTime.BindingContext = new BindingContext();
                Binding deviceTimeBinding = new Binding("Text", this, "DeviceTime", true, DataSourceUpdateMode.Never, NOT_AVAILABLE_SYMBOL);
                deviceTimeBinding.Format += (s, e) => {
                    // Only DateTime values are rewritten, as local time in brackets. Anything else
                    // is left to the binding's own null handling.
                    if (e.Value is DateTime) { e.Value = "[ " + ((DateTime)e.Value).ToLocalTime().ToString() + " ]"; }
                };
                lbl_DeviceTime.DataBindings.Add(deviceTimeBinding);


                #endregion
                // END SETTINGS SECTION

                #region Storage Settings

                /* Handling Group Settings status */
                Binding isDeviceAttached_enabled_groupSettings_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                // Seven containers follow IsDeviceAttached directly: settings, unit, delay, notes,
                // life, alarms and battery.
                groupSettings.DataBindings.Add(isDeviceAttached_enabled_groupSettings_Binding);

                /* Handling Temperature MU group Status */
                Binding isDeviceAttached_enabled_groupMU_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupDegree.DataBindings.Add(isDeviceAttached_enabled_groupMU_Binding);

                /* Handling Start Delay group Status */
                Binding isDeviceAttached_enabled_groupDelay_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupDelay.DataBindings.Add(isDeviceAttached_enabled_groupDelay_Binding);

                /* Handling Notes group Status */
                Binding isDeviceAttached_enabled_groupLife_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupNotes.DataBindings.Add(isDeviceAttached_enabled_groupLife_Binding);

                /* Group Life Settings (Radioboboxes, Duration, Interval) */
                Binding isDeviceAttached_enabled_groupLifeSettings_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupTimeOption.DataBindings.Add(isDeviceAttached_enabled_groupLifeSettings_Binding);

                /* Group Alarm */
                Binding isDeviceAttached_enabled_groupAlarm_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupAlarms.DataBindings.Add(isDeviceAttached_enabled_groupAlarm_Binding);

                /* Battery group */
                Binding isDeviceAttached_enabled_groupBattery_Binding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                groupBattery.DataBindings.Add(isDeviceAttached_enabled_groupBattery_Binding);

                /* Checkbox for HighAlarm */
                Binding alarmHH_chk_Binding = new Binding("Checked", Iplug.AlarmHH, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged, false);
                // Each alarm checkbox writes to its alarm's IsEnabled as soon as it changes, and
                // follows that value when Iplug changes it.
                chk_AlarmHH.DataBindings.Add(alarmHH_chk_Binding);

                /* Checkbox for Alarm H */
                Binding alarmH_chk_Binding = new Binding("Checked", Iplug.AlarmH, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged, false);
                chk_AlarmH.DataBindings.Add(alarmH_chk_Binding);

                /* Checkbox for Alarm L */
                Binding alarmL_chk_Binding = new Binding("Checked", Iplug.AlarmL, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged, false);
                chk_AlarmL.DataBindings.Add(alarmL_chk_Binding);

                /* Checkbox for Alarm LL */
                Binding alarmLL_chk_Binding = new Binding("Checked", Iplug.AlarmLL, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged, false);
                chk_AlarmLL.DataBindings.Add(alarmLL_chk_Binding);

                /* Device description */
                lbl_DeviceDescription.BindingContext = new BindingContext();
                Binding deviceDescriptionBinding = new Binding("Text", Iplug, "DeviceDescription", true, DataSourceUpdateMode.OnValidation, "-");
                lbl_DeviceDescription.DataBindings.Add(deviceDescriptionBinding);

                /* Device Id  */
                lbl_DeviceId.BindingContext = new BindingContext();
                Binding deviceIdBinding = new Binding("Text", Iplug, "DeviceId", true, DataSourceUpdateMode.OnValidation, "-");
                lbl_DeviceId.DataBindings.Add(deviceIdBinding);

                /* Device Battery Level  */
                bar_BatteryLevel.BindingContext = new BindingContext();
                // The battery bar shows BatteryPercentage, with 0 when it is null.
                Binding deviceBatteryLevelBinding = new Binding("Value", Iplug, "BatteryPercentage", true, DataSourceUpdateMode.OnPropertyChanged, 0);
                bar_BatteryLevel.DataBindings.Add(deviceBatteryLevelBinding);

                /* Device SerialNumber */
                lbl_SerialNumber.BindingContext = new BindingContext();
                Binding deviceSerialNumberBinding = new Binding("Text", Iplug, "SerialNumber", true, DataSourceUpdateMode.OnValidation, "-");
                lbl_SerialNumber.DataBindings.Add(deviceSerialNumberBinding);

                /* TripDurationDays in Upper GroupBox (Duration)  */
                nud_Duration_dd.BindingContext = new BindingContext();
                // The three duration boxes only read TripDuration (Never). Each Format picks days,
                // hours or minutes; for example, 1 day 2 h 30 min gives 1, 2 and 30. User edits
                // reach Iplug through calculateByDuration instead.
                Binding tripDurationDaysBinding = new Binding("Value", Iplug, "TripDuration", true, DataSourceUpdateMode.Never, 0);
                tripDurationDaysBinding.Format += (s, e) => { e.Value = (decimal)((TimeSpan)e.Value).Days; };
                nud_Duration_dd.DataBindings.Add(tripDurationDaysBinding);

                /* TripDurationHours in Upper GroupBox (Duration)   */
                nud_Duration_hh.BindingContext = new BindingContext();
                Binding tripDurationHoursBinding = new Binding("Value", Iplug, "TripDuration", true, DataSourceUpdateMode.Never, 0);
                tripDurationHoursBinding.Format += (s, e) => { e.Value = (decimal)((TimeSpan)e.Value).Hours; };
                nud_Duration_hh.DataBindings.Add(tripDurationHoursBinding);

                /* TripDurationMinutes in Upper GroupBox (Duration)   */
                nud_Duration_mm.BindingContext = new BindingContext();
                Binding tripDurationMinutesBinding = new Binding("Value", Iplug, "TripDuration", true, DataSourceUpdateMode.Never, 0);
                tripDurationMinutesBinding.Format += (s, e) => { e.Value = (decimal)((TimeSpan)e.Value).Minutes; };
                nud_Duration_mm.DataBindings.Add(tripDurationMinutesBinding);

                /* Interval Minutes in Lower GroupBox (Interval)   */
                nud_Interval_mm.BindingContext = new BindingContext();
                Binding intervalMinutesBinding = new Binding("Value", Iplug, "SamplingTime", true, DataSourceUpdateMode.OnValidation, 0);
                intervalMinutesBinding.Format += (s, e) => { e.Value = (decimal)((TimeSpan)e.Value).Minutes; };
                // Parse rebuilds the whole SamplingTime from the new minutes and the current
                // seconds, so 3 minutes over 0:45 gives 3:45. The seconds binding does the
                // reverse.
                intervalMinutesBinding.Parse += (s, e) => { e.Value = new TimeSpan(0, Convert.ToInt32(e.Value), Iplug.SamplingTime.Seconds); };
                nud_Interval_mm.DataBindings.Add(intervalMinutesBinding);

                /* Interval Seconds in Lower GroupBox (Interval)   */
                nud_Interval_ss.BindingContext = new BindingContext();
                Binding intervalSecondsBinding = new Binding("Value", Iplug, "SamplingTime", true, DataSourceUpdateMode.OnValidation, 0);
                intervalSecondsBinding.Format += (s, e) => { e.Value = (decimal)((TimeSpan)e.Value).Seconds; };
                intervalSecondsBinding.Parse += (s, e) => { e.Value = new TimeSpan(0, Iplug.SamplingTime.Minutes, Convert.ToInt32(e.Value)); };
                nud_Interval_ss.DataBindings.Add(intervalSecondsBinding);

                /* StartDelay */
                nud_StartDelay.BindingContext = new BindingContext();
                Binding startDelayBinding = new Binding("Value", Iplug, "StartDelay", true, DataSourceUpdateMode.OnValidation, 0);
                // The delay is shown in whole minutes and parsed back to a TimeSpan.
                // BindFormat_SanitizeNUD is added after this handler, so it runs second and clamps
                // to the box's 0–120 range; 150 minutes shows as 120.
                startDelayBinding.Format += (s, e) => { e.Value = (Decimal)(((TimeSpan)e.Value).TotalMinutes); };
                startDelayBinding.Parse += (s, e) => { e.Value = TimeSpan.FromMinutes(Convert.ToDouble(e.Value)); };
                startDelayBinding.Format += BindFormat_SanitizeNUD;
                nud_StartDelay.DataBindings.Add(startDelayBinding);

                /* Settings Save button Status*/
                Binding settings_button_ButtonBinding = new Binding("Enabled", this, "IsDeviceAttached", false, DataSourceUpdateMode.Never, false);
                // Save is enabled only while a device is attached and it is READY or the reset box
                // is ticked. EraseTemperatures_CheckedChanged re-runs this check.
                settings_button_ButtonBinding.Format += (s, e) => {
                    if ((bool)e.Value && ((Iplug.SystemStatus == DeviceSystemStates.READY) || chk_EraseTemperatures.Checked))
                    {
                        e.Value = true;
                    }
                    else
                    {
                        e.Value = false;
                    }
                };
                btn_SaveSetting.DataBindings.Add(settings_button_ButtonBinding);

                /* Main Buttons Statuses    */
                Binding mainbutton_DeviceAttached_Binding = new Binding("Enabled", this, "IsDeviceAttached", true, DataSourceUpdateMode.Never, false);
                // The read, upload and export buttons follow one rule: the device is attached and
                // STOPPED.
                mainbutton_DeviceAttached_Binding.Format += BindFormat_TemperaturesAvailable;
                btn_ReadTemperatures.DataBindings.Add(mainbutton_DeviceAttached_Binding);

                Binding mainbutton_DataFilled_Binding = new Binding("Enabled", this, "IsDeviceAttached", true, DataSourceUpdateMode.Never, false);
                mainbutton_DataFilled_Binding.Format += BindFormat_TemperaturesAvailable;
                btn_UploadTemperatures.DataBindings.Add(mainbutton_DataFilled_Binding);

                Binding settings_export_button_Binding = new Binding("Enabled", this, "IsDeviceAttached", true, DataSourceUpdateMode.Never, false);
                settings_export_button_Binding.Format += BindFormat_TemperaturesAvailable;
                btn_ExportTemperatures.DataBindings.Add(settings_export_button_Binding);

                /* Temperature Radio Buttons   */
                radio_DegC.BindingContext = new BindingContext();
                // Each radio maps the TempMU enum to its own bool. Parse maps an unchecked radio
                // to the other unit, so either binding alone can write the full value.
                Binding radioDegCBinding = new Binding("Checked", Iplug, "TempMU", true, DataSourceUpdateMode.OnValidation, true);
                radioDegCBinding.Format += (s, e) => { e.Value = (TempMU)e.Value == TempMU.CELSIUS; };
                radioDegCBinding.Parse += (s, e) => { e.Value = (bool)e.Value ? TempMU.CELSIUS : TempMU.FAHRENHEIT; };
                radio_DegC.DataBindings.Add(radioDegCBinding);

                radio_DegF.BindingContext = new BindingContext();
                Binding radioDegFBinding = new Binding("Checked", Iplug, "TempMU", true, DataSourceUpdateMode.OnValidation, true);
                radioDegFBinding.Format += (s, e) => { e.Value = (TempMU)e.Value == TempMU.FAHRENHEIT; };
                radioDegFBinding.Parse += (s, e) => { e.Value = (bool)e.Value ? TempMU.FAHRENHEIT : TempMU.CELSIUS; };
                radio_DegF.DataBindings.Add(radioDegFBinding);
                #endregion

            }
            catch (ArgumentException e) {
                // An ArgumentException from any binding is printed. Bindings after the failing one
                // are not created, while those already added stay.
                Console.WriteLine(e);
            }

        }
        void BindFormat_SwitchBool(object sender, ConvertEventArgs args)
        {
            args.Value = !Convert.ToBoolean(args.Value);
        }
        /// <summary>
        /// Clamps the formatted value into the bound box's range before it is assigned, because a
        /// Value outside Minimum..Maximum would throw.
        /// </summary>
        void BindFormat_SanitizeNUD(object sender, ConvertEventArgs args)
        {
            NumericUpDown nud = ((sender as Binding).Control as NumericUpDown);
            Decimal n = Convert.ToDecimal(args.Value);

            if (n < nud.Minimum) n = nud.Minimum;
            if (n > nud.Maximum) n = nud.Maximum;
            args.Value = n;
        }
        void BindFormat_TemperaturesAvailable(object sender, ConvertEventArgs args)
        {
            // Shared by the read, upload and export buttons: the bound attached flag must be true
            // and the device STOPPED.
            args.Value = Convert.ToBoolean(args.Value) && Iplug.SystemStatus == DeviceSystemStates.STOPPED;
        }

    }
}

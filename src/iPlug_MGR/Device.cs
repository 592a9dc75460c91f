/*
 * Mirrors one attached logger as bindable properties and moves them to and from the hardware
 * through the FirmwareCommands object that Open creates. Refresh reads status, settings, identity,
 * battery, clock, capacity and lock flags, decodes the settings reports into the shared
 * DataloggerSettings instance and copies its fields into the properties, reading logged memory
 * only when the logger is stopped. SaveSettings goes the other way, copying the properties back
 * into that instance and writing both encoded reports. Open must come before Refresh and
 * SaveSettings.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zalvalor
{
    /// <summary>
    /// The attached logger: what it reports and how it is programmed
    /// </summary>
    class Device : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until Open and again after Close; Refresh and SaveSettings call through it with no
        /// null check, so calling them while IsClosed is true throws.
        /// </summary>
        private FirmwareCommands Firmware;
        /// <summary>
        /// Shared decode and encode buffer: Refresh overwrites it from the reports and ReadRecords
        /// dates records from its fields; SaveSettings replaces every field, ProgrammingTime
        /// included, before encoding.
        /// </summary>
        private DataloggerSettings settings = new DataloggerSettings();
        /// <summary>
        /// Stays at its default, T8K, until the first Refresh, so Alarm_min and Alarm_max report
        /// -40 and 125 until then.
        /// </summary>
        private DeviceType deviceType;
        private ushort maxReadings;
        private double? tempMin;
        private double? tempMax;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Always raises PropertyChanged, even for an unchanged value; CallerMemberName supplies
        /// the calling property's name, so setters pass none.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            Notify(propertyName);
        }

        private void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Properties
        private string _deviceId;
        public string DeviceId { get { return _deviceId; } set { Set(ref _deviceId, value); } }

        private Guid? _serialNumber;
        public Guid? SerialNumber { get { return _serialNumber; } set { Set(ref _serialNumber, value); } }

        private string _deviceDescription;
        public string DeviceDescription { get { return _deviceDescription; } set { Set(ref _deviceDescription, value); } }

        private string _firmwareVersion;
        public string FirmwareVersion { get { return _firmwareVersion; } set { Set(ref _firmwareVersion, value); } }

        private DeviceSystemStates? _systemStatus;
        public DeviceSystemStates? SystemStatus { get { return _systemStatus; } set { Set(ref _systemStatus, value); } }

        private int _batteryPercentage;
        public int BatteryPercentage { get { return _batteryPercentage; } set { Set(ref _batteryPercentage, value); } }

        private DateTime? _datetime;
        public DateTime? Datetime { get { return _datetime; } set { Set(ref _datetime, value); } }

        public bool Dataflow { get; private set; }
        public bool IsMultiuse { get; private set; }

        private TimeSpan _samplingTime;
        public TimeSpan SamplingTime { get { return _samplingTime; } set { Set(ref _samplingTime, value); Notify("TripDuration"); } }

        private ushort _measuresNumber;
        public ushort MeasuresNumber { get { return _measuresNumber; } set { Set(ref _measuresNumber, value); Notify("TripDuration"); } }

        /// <summary>
        /// Sampling interval times number of measures, in ticks; for example 300 seconds and 96
        /// measures give 28800 seconds, eight hours.
        /// </summary>
        public TimeSpan TripDuration { get { return TimeSpan.FromTicks(SamplingTime.Ticks * MeasuresNumber); } }

        private TimeSpan _startDelay;
        public TimeSpan StartDelay { get { return _startDelay; } set { Set(ref _startDelay, value); } }

        private TempMU _tempMU;
        public TempMU TempMU { get { return _tempMU; } set { Set(ref _tempMU, value); } }

        private string _commentFirstRow = "";
        public string CommentFirstRow { get { return _commentFirstRow; } set { Set(ref _commentFirstRow, value); } }

        private string _commentSecondRow = "";
        public string CommentSecondRow { get { return _commentSecondRow; } set { Set(ref _commentSecondRow, value); } }

        /// <summary>
        /// Get-only instances: Refresh and SaveSettings read and update their properties instead of
        /// replacing them, so bindings to these objects stay attached.
        /// </summary>
        public Alarm AlarmHH { get; } = new Alarm();
        public Alarm AlarmH { get; } = new Alarm();
        public Alarm AlarmL { get; } = new Alarm();
        public Alarm AlarmLL { get; } = new Alarm();

        public List<Record> Records { get; private set; } = new List<Record>();
        public bool HasSecondSensor { get; private set; }
        public bool HasHumidity { get; private set; }

        /// <summary>
        /// Range of the logger's sensor, Celsius
        /// </summary>
        public float Alarm_min
        {
            get
            {
                switch (deviceType)
                {
                    case DeviceType.T8K_PT100: return -200;
                    case DeviceType.T8K_DRYICE: return -90;
                    default: return -40;
                }
            }
        }

        public float Alarm_max
        {
            get
            {
                switch (deviceType)
                {
                    case DeviceType.T8K_PT100: return 200;
                    case DeviceType.T8K_DRYICE: return 40;
                    default: return 125;
                }
            }
        }
        #endregion

        public bool IsClosed { get { return Firmware == null || Firmware.HandleIsClosed; } }

        public void Open(SafeFileHandle writeHandle, SafeFileHandle readHandle)
        {
            Firmware = new FirmwareCommands(writeHandle, readHandle);
            Firmware.Init();
        }

        public void Close()
        {
            Firmware = null;
        }

        /// <summary>
        /// Logger's capacity, in records
        /// </summary>
        public ushort GetMaxReadings()
        {
            return maxReadings;
        }

        /// <summary>
        /// Reads everything the logger reports
        /// </summary>
        public void Refresh()
        {
            // An empty id makes the logger get one assigned and reinitialized first, so DeviceId
            // and the error prefix below carry the new id.
            if (Firmware.DeviceId == string.Empty)
            {
                Firmware.SETDeviceId();
                Firmware.Init();
            }

            string logger = Customization.DEVICE_NAME + " " + Firmware.DeviceId + ": ";
            // Only the status query is wrapped: its failure is rethrown as DeviceRefreshException
            // with the logger's name and id in front; later query failures propagate unchanged.
            try
            {
                SystemStatus = Firmware.GETSystemStatus();
            }
            catch (Exception e)
            {
                throw new DeviceRefreshException(logger + e.Message);
            }

            byte[] settingsReport = Firmware.GETSettings();
            // Without the first settings report nothing can be decoded; a missing second report
            // only leaves the second comment row empty.
            if (settingsReport == null)
                throw new DeviceRefreshException(logger + "settings not available");
            settings.FromBytes(settingsReport, Firmware.GETSettings2());

            deviceType = Firmware.GETDeviceType();
            DeviceId = Firmware.DeviceId;
            SerialNumber = Firmware.UUID;
            DeviceDescription = Customization.DEVICE_NAME + " " + deviceType;
            FirmwareVersion = Firmware.GETFirmwareVersion();
            BatteryPercentage = Firmware.GETBattery_Percentage() ?? 0;
            uint? timestamp = Firmware.GETTimestamp();
            // The clock counts seconds since EPOCH, so the result has UTC kind; 3600 gives one
            // hour past EPOCH, and no timestamp leaves Datetime null.
            Datetime = timestamp.HasValue ? DataloggerSettings.EPOCH.AddSeconds(timestamp.Value) : (DateTime?)null;
            maxReadings = Firmware.GetCapacity() ?? 0;

            byte[] lockSettings = Firmware.GETLockSettings();
            // Byte 2 of the lock report is the dataflow flag and byte 3 the multiuse flag; without
            // a report both read false, and neither raises PropertyChanged.
            Dataflow = lockSettings != null && lockSettings[2] == 1;
            IsMultiuse = lockSettings != null && lockSettings[3] == 1;

            SamplingTime = settings.SamplingTime;
            MeasuresNumber = settings.MeasuresNumber;
            StartDelay = settings.StartDelay;
            TempMU = settings.TempMU;
            CommentFirstRow = settings.CommentFirstRow;
            CommentSecondRow = settings.CommentSecondRow;
            // This order matches the HH, H, L, LL order of settings.Alarms; an alarm is enabled
            // exactly when a set point was decoded.
            Alarm[] alarms = { AlarmHH, AlarmH, AlarmL, AlarmLL };
            for (int i = 0; i < alarms.Length; i++)
            {
                alarms[i].SetPoint = settings.Alarms[i];
                alarms[i].IsEnabled = settings.Alarms[i].HasValue;
            }

            // Memory is read only when the logger is STOPPED; otherwise Records becomes empty
            // while HasSecondSensor, HasHumidity, Min and Max keep their previous values.
            Records = SystemStatus == DeviceSystemStates.STOPPED ? ReadRecords() : new List<Record>();
        }

        /// <summary>
        /// Logged memory, up to the first blank entry, dated from the programmed start; HSL entries follow their reading
        /// </summary>
        private List<Record> ReadRecords()
        {
            Sensor sensor = new Sensor();
            ushort[] temperatures = Firmware.GETTemperatures() ?? new ushort[0];
            ushort[] temperatures2 = Firmware.GETTemperatures2();
            ushort[] humidities = Firmware.GETHumidities();
            HasSecondSensor = temperatures2 != null;
            HasHumidity = humidities != null;
            ILookup<ushort, HSLog> hsLogs = (Firmware.GET_HSLogs() ?? new List<HSLog>()).ToLookup(h => h.iMeasure);

            // Reading i is dated start plus i sampling intervals, start being the programming time
            // in local time plus the start delay; a 10 minute delay and 60 second sampling put
            // reading 3 thirteen minutes after programming.
            DateTime start = settings.ProgrammingTime.ToLocalTime() + settings.StartDelay;
            List<Record> records = new List<Record>();
            // 0xFFFF marks blank memory, so the first such value ends the log even if later slots
            // hold data.
            for (int i = 0; i < temperatures.Length && temperatures[i] != 0xFFFF; i++)
            {
                Record record = new Record(start + TimeSpan.FromTicks(settings.SamplingTime.Ticks * i), sensor.GetHumanReadableTemperature(temperatures[i], deviceType));
                if (HasSecondSensor)
                    record.Temp2 = temperatures2[i] == 0xFFFF ? 65535 : sensor.GetHumanReadableTemperature(temperatures2[i], deviceType);
                if (HasHumidity)
                    record.Humidity = sensor.GetHumidity(humidities[i], deviceType);
                records.Add(record);
                // HSL entries go right after their reading, ordered by excursion index, with the
                // same timestamp and flagged isHSL.
                foreach (HSLog hsl in hsLogs[(ushort)i].OrderBy(h => h.iExcursion))
                    records.Add(new Record(record.Datetime, sensor.GetHumanReadableTemperature(hsl.rawTemp, deviceType)) { isHSL = true });
            }

            tempMin = records.Min(r => r.Temp);
            tempMax = records.Max(r => r.Temp);
            return records;
        }

        /// <summary>
        /// Programs the logger with the properties' values
        /// </summary>
        /// <returns>true when every write went through</returns>
        public bool SaveSettings(bool erase)
        {
            // Each write uses &=, which does not short-circuit, so later writes still run after a
            // failure and the result is false if any one failed.
            bool ok = true;
            if (erase)
                ok &= Firmware.EraseTemperatures();
            ok &= Firmware.SETCurrentTime();

            settings.SamplingTime = SamplingTime;
            settings.MeasuresNumber = MeasuresNumber;
            settings.StartDelay = StartDelay;
            settings.TempMU = TempMU;
            // A disabled alarm, or an enabled one without a set point, becomes null, which ToBytes
            // writes as flag 0 with a zero set point.
            settings.Alarms = new[] { AlarmHH, AlarmH, AlarmL, AlarmLL }.Select(a => a.IsEnabled ? a.SetPoint : null).ToArray();
            settings.ProgrammingTime = DateTime.UtcNow;
            settings.CommentFirstRow = CommentFirstRow;
            settings.CommentSecondRow = CommentSecondRow;

            ok &= Firmware.SETSettings(settings.ToBytes());
            ok &= Firmware.SETSettings_2(settings.ToBytes2());
            return ok;
        }

        #region Statistics, Celsius
        public double? Min() { return tempMin; }
        public double? Max() { return tempMax; }
        /// <summary>
        /// Recomputed over all Records on each call, 65535 blank markers of the second sensor
        /// included, unlike Min and Max which return stored values.
        /// </summary>
        public double? MinT2 { get { return Records.Min(r => r.Temp2); } }
        public double? MaxT2 { get { return Records.Max(r => r.Temp2); } }
        public double? MinRH() { return Records.Min(r => r.Humidity); }
        public double? MaxRH() { return Records.Max(r => r.Humidity); }
        #endregion
    }
}

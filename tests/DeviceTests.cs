using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zalvalor.Tests
{
    /// <summary>
    /// Connecting and programming a logger
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void Connect_MainWindowShowsWhatTheLoggerReports()
        {
            new TestLogger(DeviceSystemStates.READY).Attach();

            FormManager form = TestLogger.ShowManager();

            Assert.True(form.IsDeviceAttached);
            Assert.Equal("TiLOG T8K", TestLogger.Get<Label>(form, "lbl_DeviceDescription").Text);
            Assert.Equal(TestLogger.ID, TestLogger.Get<Label>(form, "lbl_DeviceId").Text);
            Assert.Contains(TestLogger.SERIAL.ToString(), TestLogger.Get<Label>(form, "lbl_SerialNumber").Text);
            Assert.Equal("2.1.5", TestLogger.Get<Label>(form, "lbl_FirmwareVersion").Text);
            Assert.Equal("READY", TestLogger.Get<Label>(form, "lbl_SystemStatus").Text);
            Assert.Equal(76, TestLogger.Get<NewProgressBar>(form, "bar_BatteryLevel").Value);
            Assert.InRange(form.DeviceTime.Value, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow.AddSeconds(5));
            Assert.True(TestLogger.Get<RadioButton>(form, "radio_DegC").Checked);
            Assert.Equal(5, TestLogger.Get<NumericUpDown>(form, "nud_StartDelay").Value);
            Assert.Equal(1, TestLogger.Get<NumericUpDown>(form, "nud_Interval_mm").Value);
            Assert.Contains("8000", form.TripInformation);
            Assert.True(TestLogger.Get<CheckBox>(form, "chk_AlarmHH").Checked);
            Assert.False(TestLogger.Get<CheckBox>(form, "chk_AlarmLL").Checked);
            Assert.Equal(25, TestLogger.Get<NumericUpDown>(form, "nud_AlarmH").Value);
            Assert.Equal("Vaccines", TestLogger.Get<TextBox>(form, "txt_CommentFirstRow").Text);
            Assert.Equal("Truck 7", TestLogger.Get<TextBox>(form, "txt_CommentSecondRow").Text);
            form.Close();
        }

        [Fact]
        public void Connect_LoggerLockedToDataflow_SaysUseDataflow()
        {
            new TestLogger().Slot(0x38, 1, 0).Attach();

            FormManager form = TestLogger.ShowManager();

            Assert.False(form.IsDeviceAttached);
            Assert.Equal(new Language().use_dataflow, form.BoardMessage);
            form.Close();
        }

        [Fact]
        public void Connect_NoLoggerAttached_RaisesNothing()
        {
            TestLogger.Detach();
            UsbHandle usb = new UsbHandle(IntPtr.Zero);
            bool raised = false;
            usb.OnConnected += (r, w) => raised = true;
            usb.OnError += (r, w) => raised = true;

            usb.Connect();

            Assert.False(raised);
        }

        [Fact]
        public void Connect_BlankId_GetsOneFromTheLogger()
        {
            TestLogger logger = new TestLogger(id: null).Attach();

            Device device = TestLogger.Connect();

            Assert.Matches("^[0-9]{12}$", device.DeviceId);
            Assert.Equal(device.DeviceId, System.Text.Encoding.Unicode.GetString(logger.Reload().Answer(0x31), 0, 24).Replace("\0", ""));
        }

        [Fact]
        public void Connect_LoggerNotAnsweringItsStatus_GivesDeviceRefreshException()
        {
            TestLogger logger = new TestLogger();
            logger.Memory[0x81 * 64] = 0;
            logger.Attach();

            Assert.Throws<DeviceRefreshException>(() => TestLogger.Connect());
        }

        [Fact]
        public void SaveSettings_WritesTheFormToTheLogger_AndConnectingAgainShowsIt()
        {
            TestLogger logger = new TestLogger().Samples(0x4000, 320, 330).Slot(0x99, BitConverter.GetBytes(-86400)).Attach();
            FormManager form = TestLogger.ShowManager();
            TestLogger.Get<CheckBox>(form, "chk_EraseTemperatures").Checked = true;
            TestLogger.Get<TextBox>(form, "txt_CommentFirstRow").Text = "Insulin";
            TestLogger.Get<TextBox>(form, "txt_CommentSecondRow").Text = "Van 2";
            TestLogger.Get<RadioButton>(form, "radio_DegF").Checked = true;
            TestLogger.Get<CheckBox>(form, "chk_AlarmLL").Checked = true;
            TestLogger.Get<NumericUpDown>(form, "nud_StartDelay").Value = 15;
            TestLogger.Get<NumericUpDown>(form, "nud_AlarmHH").Value = 50;
            TestLogger.Get<NumericUpDown>(form, "nud_AlarmH").Value = 41;
            TestLogger.Get<NumericUpDown>(form, "nud_AlarmL").Value = 32;
            TestLogger.Get<NumericUpDown>(form, "nud_AlarmLL").Value = 23;

            TestLogger.Call(form, "saveSettings_Click", null, null);
            form.Close();

            Assert.Equal(new Language().saved_successfully, form.BoardMessage);
            Assert.All(logger.Reload().Memory.Skip(0x4000).Take(0x8000), b => Assert.Equal(0xFF, b));
            Device device = TestLogger.Connect();
            Assert.Equal(DeviceSystemStates.READY, device.SystemStatus);
            Assert.InRange(device.Datetime.Value, DateTime.UtcNow.AddSeconds(-5), DateTime.UtcNow.AddSeconds(5));
            Assert.Equal("Insulin", device.CommentFirstRow);
            Assert.Equal("Van 2", device.CommentSecondRow);
            Assert.Equal(TempMU.FAHRENHEIT, device.TempMU);
            Assert.Equal(TimeSpan.FromMinutes(15), device.StartDelay);
            Assert.Equal(new float?[] { 10, 5, 0, -5 }, new[] { device.AlarmHH.SetPoint, device.AlarmH.SetPoint, device.AlarmL.SetPoint, device.AlarmLL.SetPoint });
            Assert.True(device.AlarmLL.IsEnabled);
        }

        [Fact]
        public void SaveSettings_AlarmsInTheWrongOrder_SaysSoAndWritesNothing()
        {
            TestLogger logger = new TestLogger(DeviceSystemStates.READY).Attach();
            FormManager form = TestLogger.ShowManager();
            TestLogger.Get<NumericUpDown>(form, "nud_AlarmL").Value = 26;

            TestLogger.Call(form, "saveSettings_Click", null, null);
            form.Close();

            Assert.Equal(string.Format(new Language().alarm_wrong_value, "H", 25, "L", 26), form.BoardMessage);
            Assert.Equal(logger.Memory, File.ReadAllBytes(logger.Path));
        }

        [Fact]
        public void SaveSettings_ReadyLogger_EraseTickedThenUnticked_StaysPossible()
        {
            // multiuse: Erase is offered on a READY logger
            new TestLogger(DeviceSystemStates.READY).Slot(0x38, 0, 1).Attach();
            FormManager form = TestLogger.ShowManager();
            CheckBox erase = TestLogger.Get<CheckBox>(form, "chk_EraseTemperatures");

            erase.Checked = true;
            erase.Checked = false;

            Assert.True(TestLogger.Get<Button>(form, "btn_SaveSetting").Enabled);
            form.Close();
        }

        [Fact]
        public void SaveSettings_AlarmTurnedOff_IsWrittenOff_ThoughItsSetPointStays()
        {
            new TestLogger(DeviceSystemStates.READY).Attach();
            Device device = TestLogger.Connect();
            device.AlarmH.IsEnabled = false;

            device.SaveSettings(false);

            Assert.Null(TestLogger.Connect().AlarmH.SetPoint);
        }

        [Fact]
        public void SaveSettings_WriteFails_ReturnsFalse()
        {
            TestLogger logger = new TestLogger(DeviceSystemStates.READY).Attach();
            Device device = TestLogger.Connect();
            File.Delete(logger.Path);

            Assert.False(device.SaveSettings(false));
        }

        [Fact]
        public void DataloggerSettings_RoundTripThroughTheReports()
        {
            DataloggerSettings written = new DataloggerSettings
            {
                SamplingTime = TimeSpan.FromSeconds(3599),
                MeasuresNumber = 16000,
                StartDelay = TimeSpan.FromMinutes(240),
                TempMU = TempMU.FAHRENHEIT,
                Alarms = new float?[] { null, 8.5f, null, -20 },
                ProgrammingTime = new DateTime(2026, 12, 10, 8, 30, 0, DateTimeKind.Utc),
                CommentFirstRow = "Ünïcode ☃",
                CommentSecondRow = "Row 2"
            };
            DataloggerSettings read = new DataloggerSettings();

            read.FromBytes(written.ToBytes(), written.ToBytes2());

            Assert.Equal(written.SamplingTime, read.SamplingTime);
            Assert.Equal(written.MeasuresNumber, read.MeasuresNumber);
            Assert.Equal(written.StartDelay, read.StartDelay);
            Assert.Equal(written.TempMU, read.TempMU);
            Assert.Equal(written.Alarms, read.Alarms);
            Assert.Equal(written.ProgrammingTime, read.ProgrammingTime);
            Assert.Equal(written.CommentFirstRow, read.CommentFirstRow);
            Assert.Equal(written.CommentSecondRow, read.CommentSecondRow);
        }
    }
}

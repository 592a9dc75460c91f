using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zalvalor.Tests
{
    /// <summary>
    /// Reading the logged temperatures, the readings window and the CSV exports
    /// </summary>
    public class RecordsTests
    {
        // MCP9808 samples: 1/16 degree
        private static TestLogger StoppedLogger()
        {
            return new TestLogger().Samples(0x4000, 20 * 16, 22 * 16 + 8, 18 * 16 + 4, 0xFFFF, 40 * 16);
        }

        [Fact]
        public void Refresh_StoppedLogger_ReadsRecordsUpToTheFirstBlank_DatedFromTheProgrammedStart()
        {
            TestLogger logger = StoppedLogger().Attach();

            Device device = TestLogger.Connect();

            Assert.Equal(new double?[] { 20, 22.5, 18.25 }, device.Records.Select(r => r.Temp));
            DateTime start = logger.ProgrammingTime.ToLocalTime().AddMinutes(5);
            Assert.Equal(new[] { start, start.AddSeconds(60), start.AddSeconds(120) }, device.Records.Select(r => r.Datetime));
            Assert.Equal(18.25, device.Min());
            Assert.Equal(22.5, device.Max());
            Assert.False(device.HasSecondSensor);
            Assert.False(device.HasHumidity);
        }

        [Fact]
        public void Refresh_StoppedLoggerWithHslEntries_PlacesThemAfterTheirReading_InExcursionOrder()
        {
            // HSL entries: iMeasure, iExcursion, rawTemp; the next entry is blank
            new TestLogger().Samples(0x4000, 320, 324, 328, 332, 336).Slot(0x47).Samples(0x1C000, 2, 1, 512, 2, 0, 504).Attach();

            Device device = TestLogger.Connect();

            Assert.Equal(new double?[] { 20, 20.25, 20.5, 31.5, 32, 20.75, 21 }, device.Records.Select(r => r.Temp));
            Assert.Equal(new[] { false, false, false, true, true, false, false }, device.Records.Select(r => r.isHSL));
            Assert.Equal(device.Records[2].Datetime, device.Records[4].Datetime);
            Assert.Equal(32, device.Max());
        }

        [Fact]
        public void Refresh_FullHslMemory_ReadsEveryEntry()
        {
            ushort[] entries = Enumerable.Range(0, 2730).SelectMany(i => new ushort[] { 0, (ushort)i, 512 }).ToArray();
            new TestLogger().Samples(0x4000, 320).Slot(0x47).Samples(0x1C000, entries).Attach();

            Assert.Equal(2730, TestLogger.Connect().Records.Count(r => r.isHSL));
        }

        [Fact]
        public void Refresh_DryIceReadingAtTheTopOfTheAdcRange_IsNotAvailable()
        {
            new TestLogger(type: DeviceType.T8K_DRYICE).Samples(0x4000, 0xFFFA, 0x8000).Attach();

            Device device = TestLogger.Connect();

            Assert.Equal(2, device.Records.Count);
            Assert.Null(device.Records[0].Temp);
            Assert.NotNull(device.Records[1].Temp);
        }

        [Fact]
        public void Refresh_LoggerNotStopped_ReadsNoRecords()
        {
            StoppedLogger().Slot(0x81, (byte)DeviceSystemStates.LOGGING).Attach();

            Assert.Empty(TestLogger.Connect().Records);
        }

        [Fact]
        public void Refresh_HumidityLoggerWithSecondProbe_ReadsBoth()
        {
            // SHT21: -46.85 + 175.72 * raw / 65536 degrees, -6 + 125 * raw / 65536 %RH
            new TestLogger(type: DeviceType.TH20K)
                .Samples(0x4000, 0x6000, 0x7000).Slot(0x43).Samples(0xC000, 0x6000, 0xFFFF).Slot(0x42).Samples(0x14000, 0x8000, 0x9000)
                .Attach();

            Device device = TestLogger.Connect();

            Assert.True(device.HasSecondSensor);
            Assert.True(device.HasHumidity);
            Assert.Equal(new double?[] { 19.05, 30.03 }, device.Records.Select(r => r.Temp));
            Assert.Equal(new double?[] { 19.05, null }, device.Records.Select(r => r.Temp2));
            Assert.Equal(56.5, device.MinRH());
            Assert.Equal(64.3125, device.MaxRH());
        }

        [Fact]
        public void ReadTemperatures_OpensTheWindowWithEveryRecord_AndSwitchesToFahrenheit()
        {
            StoppedLogger().Attach();
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "chart_btn_Click", null, null);
            Measures measures = TestLogger.Get<Measures>(form, "measuresForm");
            ChartUserControl chart = TestLogger.Get<ChartUserControl>(measures, "chartUserControl");
            DataGridView grid = TestLogger.Get<DataGridView>(chart, "dataGridView1");
            Label stats = TestLogger.Get<Label>(chart, "lbl_tempStats");

            Assert.True(measures.Visible);
            DataTable table = (DataTable)grid.DataSource;
            Assert.Equal(3, table.Rows.Count);
            Assert.Equal("22.5", table.Rows[1]["Temp"]);
            Assert.Contains("Min: 18.25°", stats.Text);
            Assert.Equal(3, TestLogger.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(chart, "chart1").Series[0].Points.Count);

            TestLogger.Get<RadioButton>(chart, "rb_fahrenheit").Checked = true;

            Assert.Equal("72.5", ((DataTable)grid.DataSource).Rows[1]["Temp"]);
            Assert.Contains("Min: 64.85°", stats.Text);
            measures.Close();
            form.Close();
        }

        [Fact]
        public void ReadTemperatures_ReadingNotAvailable_KeepsItsSecondProbeCell_AndALowAlarmAloneMarksColdReadings()
        {
            DataloggerSettings settings = new DataloggerSettings { SamplingTime = TimeSpan.FromSeconds(60), Alarms = new float?[] { null, null, 2, null } };
            // 0x1000: -256 degrees, shown N/A
            new TestLogger().Slot(0x37, settings.ToBytes().Skip(2).ToArray()).Samples(0x4000, 0x1000, 16, 80).Slot(0x43).Samples(0xC000, 100, 110, 120).Attach();
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "chart_btn_Click", null, null);
            Measures measures = TestLogger.Get<Measures>(form, "measuresForm");
            DataGridView grid = TestLogger.Get<DataGridView>(TestLogger.Get<ChartUserControl>(measures, "chartUserControl"), "dataGridView1");
            DataTable table = (DataTable)grid.DataSource;
            DataGridViewCell cold = grid.Rows[1].Cells["Temp"];
            Assert.Equal("1", cold.FormattedValue);

            Assert.Equal("N/A", table.Rows[0]["Temp"]);
            Assert.Equal("6.25", table.Rows[0]["Temp2"]);
            Assert.Equal(System.Drawing.Color.Blue, cold.Style.ForeColor);
            measures.Close();
            form.Close();
        }

        [Fact]
        public void ExportData_WritesTheCsvIntoTheDownloadLocation()
        {
            StoppedLogger().Attach();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Properties.Settings.Default.autodownload_path = folder;
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "btn_Export_Click", null, null);
            form.Close();

            Assert.Equal("File Export: OK", TestLogger.Get<Label>(form, "lbl_ExportStatus").Text);
            string file = Assert.Single(Directory.GetFiles(folder));
            Assert.StartsWith(TestLogger.ID + "_", Path.GetFileName(file));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Date;Temp", lines[0]);
            Assert.Equal(4, lines.Length);
            Assert.EndsWith(";22.5", lines[2]);
        }

        [Fact]
        public void AutoDownloadOn_StoppedLoggerConnected_WritesTheCsvIntoTheDownloadLocation()
        {
            StoppedLogger().Attach();
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Properties.Settings.Default.autodownload_path = folder;
            Properties.Settings.Default.autodownload_enabled = true;

            FormManager form = TestLogger.ShowManager();
            form.Close();
            Properties.Settings.Default.autodownload_enabled = false;

            Assert.Equal("File Export: OK", TestLogger.Get<Label>(form, "lbl_ExportStatus").Text);
            Assert.Equal(4, File.ReadAllLines(Assert.Single(Directory.GetFiles(folder))).Length);
        }

        [Fact]
        public void ExportData_LocationNotWritable_SaysError()
        {
            StoppedLogger().Attach();
            Properties.Settings.Default.autodownload_path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "missing");
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "btn_Export_Click", null, null);
            form.Close();

            Assert.Equal("File Export: ERROR", TestLogger.Get<Label>(form, "lbl_ExportStatus").Text);
        }

        [Fact]
        public void DownloadCsv_Cancelled_WritesNothing()
        {
            StoppedLogger().Attach();
            Export export = new Export(TestLogger.Connect());
            Timer cancel = new Timer { Interval = 500 };
            cancel.Tick += (s, e) =>
            {
                cancel.Stop();
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                    dialog.Close();
            };
            cancel.Start();

            Assert.Null(export.CSVFromDialog());
        }
    }
}

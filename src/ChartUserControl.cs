/*
 * Displays a device's recorded readings as a line chart and a read-only grid, with a
 * Celsius/Fahrenheit switch and a CSV export button. Enable stores the device and its unit, then
 * draw builds the grid through PopulateList and the chart through PopulateChart; switching the
 * unit rebuilds both. PopulateList caches alarm thresholds, converted to the current unit, in
 * fields that the grid's CellFormatting handler reads to colour out-of-range temperatures. Both
 * builders set each record's unit before reading its values. A RichTextBox extension for appending
 * coloured text sits alongside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;

namespace Zalvalor
{
    partial class ChartUserControl : UserControl
    {

        /// <summary>
        /// Set only by Enable; every builder and handler dereferences it, so none of them may run
        /// before Enable.
        /// </summary>
        private Device device;

        private List<float> temperatureList;
        private List<float> temperature2List;
        private List<float> humidityList;
        /// <summary>
        /// Alarm setpoints from PopulateList, in the current unit; null means that alarm has no
        /// setpoint.
        /// </summary>
        private float? alH;
        private float? alHH;
        private float? alL;
        private float? alLL;
        /// <summary>
        /// Colouring limits for the Temp column: the H or L setpoint, falling back to HH or LL when
        /// that one is null.
        /// </summary>
        private float? rangeH;
        private float? rangeL;

        private TempMU tempMU;

        /// <summary>
        /// Placed in the Temp cell when there is no usable reading; CellFormatting compares against
        /// it to skip such cells.
        /// </summary>
        private string notAvailable = "N/A";

        public ChartUserControl()
        {
            InitializeComponent();
        }

        public void draw()
        {
            // Any exception from either builder is reported to the console and a message box
            // rather than propagated to the caller.
            try
            {
                PopulateList();
                PopulateChart();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message);
            }
        }



        #region Chart

        /// <summary>
        /// Builds a zero-width horizontal line labelled with the setpoint. A null value still
        /// yields a default StripLine, so the caller can add all four unconditionally.
        /// </summary>
        private StripLine ChartAlarm(float? value, Color color, ChartDashStyle dashStyle)
        {
            StripLine stripLine = new StripLine();

            if (value.HasValue)
            {
                // Math.Round uses banker's rounding, so 22.5 draws at 22 and 23.5 at 24.
                int temp = (int)Math.Round(value.Value);

                stripLine.Interval = 0;
                stripLine.IntervalOffset = temp;
                stripLine.StripWidth = 0;
                stripLine.BorderColor = color;
                stripLine.BorderDashStyle = dashStyle;
                stripLine.BorderWidth = 2;
                stripLine.Text = temp + "°";
                stripLine.ForeColor = color;
            }

            return stripLine;
        }

        public void PopulateChart()
        {
            // Clearing first lets this method run again on a unit change without duplicating
            // series.
            chart1.Series.Clear();

            // GridStyle
            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;

            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;

            Series temperatureSeries = new Series {
                Name = "Temp",
                Color = Color.Purple,
                IsXValueIndexed = false,
                YAxisType = AxisType.Primary,
                ChartType = SeriesChartType.Line
            };

            Series humiditySeries = new Series {
                Name = "Humidity",
                Color = Color.Blue,
                IsXValueIndexed = false,
                YAxisType = AxisType.Secondary,
                ChartType = SeriesChartType.Line
            };

            Series temperature2Series = new Series {
                Name = "Temp EXT",
                Color = Color.MediumSlateBlue,                
                IsXValueIndexed = false,
                YAxisType = AxisType.Primary,
                ChartType = SeriesChartType.Line
            };

            chart1.Series.Add(temperatureSeries);

            double? intervalT1Min = null;
            double? intervalT1Max = null;
            double? intervalT2Min = null;
            double? intervalT2Max = null;

            // The temperature extremes are converted here by F = C × 1.8 + 32; for example a
            // minimum of 20 becomes 68 and a maximum of 25.5 becomes 77.9.
            intervalT1Min = Math.Round((double)device.Min(), 2);
            intervalT1Max = Math.Round((double)device.Max(), 2);
            if (tempMU == TempMU.FAHRENHEIT)
            {
                intervalT1Min = Math.Round((double)intervalT1Min * 1.8 + 32, 2);
                intervalT1Max = Math.Round((double)intervalT1Max * 1.8 + 32, 2);
            }

            if (device.HasSecondSensor)
            {
                chart1.Series.Add(temperature2Series);

                intervalT2Min = Math.Round((double)device.MinT2, 2);
                intervalT2Max = Math.Round((double)device.MaxT2, 2);
                if (tempMU == TempMU.FAHRENHEIT)
                {
                    intervalT2Min = Math.Round((double)intervalT2Min * 1.8 + 32, 2);
                    intervalT2Max = Math.Round((double)intervalT2Max * 1.8 + 32, 2);
                }
            }

            lbl_tempStats.Text = "Temperature: " + "Min: " + intervalT1Min + "° | " + "Max:" + intervalT1Max + "°";

            if (device.HasSecondSensor)
            {
                lbl_tempStats.Text += "| " + "Min T2: " + intervalT2Min + "° | " + "Max T2:" + intervalT2Max + "°";
            }

            if (device.HasHumidity)
            {
                double humiMin = Math.Round((double)device.MinRH(), 2);
                double humiMax = Math.Round((double)device.MaxRH(), 2);

                chart1.ChartAreas[0].AxisY2.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.LightGray;

                chart1.Series.Add(humiditySeries);

                // The secondary axis spans whole percent values around the data, e.g. 41.3 to 78.6
                // gives 41 to 79.
                chart1.ChartAreas[0].AxisY2.Minimum = Math.Floor(humiMin);
                chart1.ChartAreas[0].AxisY2.Maximum = Math.Ceiling(humiMax);

                lbl_rhStats.Visible = true;
                lbl_rhStats.Text = "Humidity: " + "Min " + humiMin + "% | " + "Max " + humiMax + "%";
            }

            // Strip lines
            float? temp_ll = device.AlarmLL.SetPoint;
            float? temp_l = device.AlarmL.SetPoint;
            float? temp_h = device.AlarmH.SetPoint;
            float? temp_hh = device.AlarmHH.SetPoint;

            if (tempMU == TempMU.FAHRENHEIT)
            {
                // Nullable arithmetic keeps an unset setpoint null, so only real setpoints are
                // converted.
                temp_ll = temp_ll * 1.8f + 32f;
                temp_l = temp_l * 1.8f + 32f;
                temp_h = temp_h * 1.8f + 32f;
                temp_hh = temp_hh * 1.8f + 32f;
            }

            // Without this clear, each rebuild would stack another set of alarm lines.
            chart1.ChartAreas[0].AxisY.StripLines.Clear();

            // Add strip lines
            chart1.ChartAreas[0].AxisY.StripLines.Add(ChartAlarm(temp_ll, Color.Blue, ChartDashStyle.Solid));
            chart1.ChartAreas[0].AxisY.StripLines.Add(ChartAlarm(temp_l, Color.Blue, ChartDashStyle.Dash));
            chart1.ChartAreas[0].AxisY.StripLines.Add(ChartAlarm(temp_h, Color.Red, ChartDashStyle.Dash));
            chart1.ChartAreas[0].AxisY.StripLines.Add(ChartAlarm(temp_hh, Color.Red, ChartDashStyle.Solid));

            double? lastTemp = -9999;
            double? lastTemp2 = -9999;

            for (var i = 0; i < device.Records.Count; i++)
            {
                Record record = device.Records[i];

                // The current unit is assigned to each record before its temperatures are read.
                record.TempMU = tempMU;

                // A missing reading is passed as NaN instead of null.
                object retval = record.Temp ?? double.NaN;
                temperatureSeries.Points.AddXY(record.Datetime, retval);
                lastTemp = record.Temp;

                if (device.HasHumidity)
                {
                    humiditySeries.Points.AddXY(record.Datetime, record.Humidity);
                }

                if (device.HasSecondSensor)
                {
                    object retval2 = record.Temp2 ?? double.NaN;
                    temperature2Series.Points.AddXY(record.Datetime, retval2);
                    lastTemp2 = record.Temp2;
                }
            }

            // The Y range must include the data extremes and every alarm setpoint that is set, so
            // all strip lines stay visible.
            List<decimal> values = new List<decimal>{(decimal)intervalT1Min, (decimal)intervalT1Max};
            if (temp_hh != null) values.Add((decimal)temp_hh);
            if (temp_h != null) values.Add((decimal)temp_h);
            if (temp_l != null) values.Add((decimal)temp_l);
            if (temp_ll != null) values.Add((decimal)temp_ll);
            if (intervalT2Min != null) values.Add((decimal)intervalT2Min);
            if (intervalT2Max != null) values.Add((decimal)intervalT2Max);

            // Padding by 1 and then flooring and ceiling: min 18.3, max 24.7 and an H alarm at 30
            // give 17.3 → 17 and 31 → 31.
            decimal intervalMin = values.Min() - 1;
            decimal intervalMax = values.Max() + 1;

            // Floor y Ceiling
            chart1.ChartAreas[0].AxisY.Minimum = (double)Math.Floor(intervalMin);
            chart1.ChartAreas[0].AxisY.Maximum = (double)Math.Ceiling(intervalMax);

            chart1.Invalidate();
        }


        public void PopulateList()
        {
            // These fields must be filled before the DataSource is assigned, because the
            // CellFormatting handler reads rangeH and rangeL when the grid formats cells.
            alH = device.AlarmH.SetPoint;
            alHH = device.AlarmHH.SetPoint;
            alL = device.AlarmL.SetPoint;
            alLL = device.AlarmLL.SetPoint;

            if (tempMU == TempMU.FAHRENHEIT)
            {
                alH = alH * 1.8f + 32;
                alHH = alHH * 1.8f + 32;
                alL = alL * 1.8f + 32;
                alLL = alLL * 1.8f + 32;
            }

            rangeH = alH ?? alHH;
            rangeL = alL ?? alLL;

            // Create DataTable for Grid
            DataTable dataTable = new DataTable();

            // Date, Temp, Temp2, RH
            dataTable.Columns.Add("Date");
            // Column order is Date, Temp, optional Temp2, optional RH; the indexing further down
            // depends on this order.
            dataTable.Columns.Add("Temp");

            if (device.HasSecondSensor)
            {
                dataTable.Columns.Add("Temp2");
            }

            if (device.HasHumidity)
            {
                dataTable.Columns.Add("RH");
            }

            List<object> cells = new List<object>();

            for (ushort row = 0; row < device.Records.Count; row++)
            {
                Record reading = device.Records[row];

                reading.TempMU = tempMU;

                cells.Clear();

                cells.Add(reading.Datetime.ToString());

                // A null Temp compares false, so both a missing reading and any value at or below
                // -256 become "N/A".
                if (reading.Temp > -256)
                {
                    cells.Add(reading.Temp);
                }
                else
                {
                    cells.Add(notAvailable);
                }

                if (device.HasSecondSensor) cells.Add(reading.Temp2);

                if (device.HasHumidity)
                {
                    cells.Add(reading.Humidity);
                }

                // The cell array must line up with the columns created above.
                dataTable.LoadDataRow(cells.ToArray(), false);
            }

            // Set Grid
            dataGridView1.DataSource = dataTable;
            dataGridView1.AutoGenerateColumns = true;

            // Optimal column widths. Date, Temperature EXT and Humidity
            dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // i tracks the index of the last styled column; each optional column present moves it
            // forward by one.
            int i = 1;
            dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            if (device.HasSecondSensor)
            {
                i++;
                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            if (device.HasHumidity)
            {
                // With the RH column present the date column sizes to its content instead of
                // sharing the fill width.
                dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

                i++;
                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Sorting is disabled because CellFormatting uses the grid row index to look up
            // device.Records, which only matches in the original order.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Runs for every cell as it is formatted: rows whose record has isHSL get a FloralWhite
        /// background, and Temp cells above rangeH turn red and below rangeL turn blue.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // HSL rows
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();

            if (device.Records[e.RowIndex].isHSL)
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FloralWhite;
            }

            // Cells
            if (dataGridView1.Columns[e.ColumnIndex].Name == "Temp")
            {
                object retval = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                // The Temp cell values are strings, since the column was created untyped, so this
                // cast is valid and N/A cells are left uncoloured.
                if ((string)retval == notAvailable)
                {
                    return;
                }

                if (rangeH != null)
                {
                    if (Convert.ToDouble(retval) > rangeH)
                    {
                        cellStyle.ForeColor = Color.Red;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = cellStyle;
                    }
                }

                // When rangeL is null the lifted comparison is false, so no blue is applied.
                if (Convert.ToDouble(retval) < rangeL)
                {
                    cellStyle.ForeColor = Color.Blue;
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = cellStyle;
                }
            }
        }

        #endregion

        /// <summary>
        /// The unit is applied by rebuilding the grid and the chart; nothing is converted in place.
        /// </summary>
        private void convertTempMU()
        {
            PopulateList();
            PopulateChart();
        }

        
        /// <summary>
        /// Both radio buttons share this handler, and a switch fires it twice, once per button;
        /// only the newly checked one acts, so the rebuild happens once.
        /// </summary>
        private void tempmu_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                switch (rb.Tag as string)
                {
                    case "celsius":
                        tempMU = TempMU.CELSIUS;
                        break;
                    case "fahrenheit":
                        tempMU = TempMU.FAHRENHEIT;
                        break;
                    default:
                        tempMU = TempMU.CELSIUS; // Default
                        break;
                }

                // Unlike draw, this path has no exception handling.
                convertTempMU();
            }
        }

        /// <summary>
        /// The device is stored before the radio button changes, because checking Fahrenheit fires
        /// tempmu_CheckedChanged, which rebuilds the view with this device before draw runs.
        /// </summary>
        public void Enable(Device device)
        {
            this.device = device;

            tempMU = device.TempMU;

            if (tempMU == TempMU.FAHRENHEIT)
            {
                rb_fahrenheit.Checked = true;
            }

            draw();
        }

        /// <summary>
        /// The designer sets ClipboardCopyMode to EnableWithoutHeaderText, so the copied block
        /// holds only the data rows; nothing is copied when GetClipboardContent returns null.
        /// </summary>
        private void copyAlltoClipboard()
        {
            dataGridView1.SelectAll();
            DataObject dataObject = dataGridView1.GetClipboardContent();
            if (dataObject != null)
                Clipboard.SetDataObject(dataObject);
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            Export export = new Export(device);

            // Three outcomes: null returns quietly, true reports success, and false reports an
            // error.
            bool? ret = export.CSVFromDialog();

            if (ret == null) return; // close

            if (ret == true)
                MessageBox.Show("CSV Export Completed", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("CSV Export ERROR", "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Moves the caret to the end with an empty selection so the colour applies only to the
        /// appended text, then restores ForeColor for later text.
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;

            box.SelectionColor = color;
            // The instance method RichTextBox.AppendText(string) takes precedence over this
            // extension, so this call does not recurse.
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }
    }
}

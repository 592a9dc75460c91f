using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zalvalor
{
    /// <summary>
    /// Writes the device's records as CSV
    /// </summary>
    class Export
    {
        /// <summary>
        /// Fields are joined with semicolons and written without quoting.
        /// </summary>
        private const string SEPARATOR = ";";
        private Device device;

        public Export(Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// Header, then each record's date and values as the Measures table shows them
        /// </summary>
        public string CSV()
        {
            StringBuilder csv = new StringBuilder();
            List<string> header = new List<string> { "Date", "Temp" };
            if (device.HasSecondSensor) header.Add("Temp2");
            if (device.HasHumidity) header.Add("RH");
            csv.AppendLine(string.Join(SEPARATOR, header));

            foreach (Record record in device.Records)
            {
                // Cells follow the header order; string.Join writes a null value as an empty field
                // and formats the date with the current culture.
                List<object> cells = new List<object> { record.Datetime, record.Temp };
                if (device.HasSecondSensor) cells.Add(record.Temp2);
                if (device.HasHumidity) cells.Add(record.Humidity);
                csv.AppendLine(string.Join(SEPARATOR, cells));
            }
            return csv.ToString();
        }

        /// <summary>
        /// Writes the CSV into the auto download location
        /// </summary>
        public bool CSVAuto()
        {
            // The name carries local time to the second, so two exports in the same second share a
            // name and WriteAllText replaces the first file.
            string fileName = device.DeviceId + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
            // Write errors are not caught here; true is returned only after the file is written.
            File.WriteAllText(Path.Combine(Properties.Settings.Default.autodownload_path, fileName), CSV());
            return true;
        }

        /// <summary>
        /// Writes the CSV where the user chooses
        /// </summary>
        /// <returns>null when cancelled, else whether the file was written</returns>
        public bool? CSVFromDialog()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                dialog.FileName = device.DeviceId + ".csv";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;

                try
                {
                    File.WriteAllText(dialog.FileName, CSV());
                    return true;
                }
                catch (Exception)
                {
                    // Any write failure is reported as false.
                    return false;
                }
            }
        }
    }
}

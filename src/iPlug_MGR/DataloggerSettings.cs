using System;
using System.Linq;
using System.Text;

namespace Zalvalor
{
    /// <summary>
    /// The logger's programming, as GET_SETTINGS answers it and WRITE_SETTINGS takes it.
    /// Both are 65 byte reports: byte 0 is 0, byte 1 the command, the settings from byte 2:
    ///   2-3    sampling interval, seconds (ushort)
    ///   4-5    number of measures (ushort)
    ///   6-7    start delay, minutes (ushort)
    ///   8      temperature unit: 0 Celsius, 1 Fahrenheit
    ///   9-28   alarms HH, H, L, LL, 5 bytes each: 1 when enabled, then the set point (float, Celsius)
    ///   29-32  programming time, seconds since 1970-01-01 UTC (uint)
    ///   33-64  first comment row, UTF-8, zero padded
    /// GET_SETTINGS_2 and WRITE_SETTINGS_2 carry the second comment row in bytes 2-64.
    /// All values are little endian.
    /// </summary>
    class DataloggerSettings
    {
        private const int REPORT_SIZE = 65;
        private const int ALARMS_OFFSET = 9;
        private const int COMMENT_OFFSET = 33;
        public static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public TimeSpan SamplingTime;
        public ushort MeasuresNumber;
        public TimeSpan StartDelay;
        public TempMU TempMU;
        // HH, H, L, LL; null when disabled
        public float?[] Alarms = new float?[4];
        public DateTime ProgrammingTime = EPOCH;
        public string CommentFirstRow = "";
        public string CommentSecondRow = "";

        public void FromBytes(byte[] settings, byte[] settings2)
        {
            SamplingTime = TimeSpan.FromSeconds(BitConverter.ToUInt16(settings, 2));
            MeasuresNumber = BitConverter.ToUInt16(settings, 4);
            StartDelay = TimeSpan.FromMinutes(BitConverter.ToUInt16(settings, 6));
            TempMU = settings[8] == 1 ? TempMU.FAHRENHEIT : TempMU.CELSIUS;
            for (int i = 0; i < Alarms.Length; i++)
            {
                int offset = ALARMS_OFFSET + i * 5;
                Alarms[i] = settings[offset] == 1 ? BitConverter.ToSingle(settings, offset + 1) : (float?)null;
            }
            ProgrammingTime = EPOCH.AddSeconds(BitConverter.ToUInt32(settings, 29));
            CommentFirstRow = ReadText(settings, COMMENT_OFFSET);
            CommentSecondRow = settings2 == null ? "" : ReadText(settings2, 2);
        }

        public byte[] ToBytes()
        {
            byte[] report = new byte[REPORT_SIZE];
            BitConverter.GetBytes((ushort)SamplingTime.TotalSeconds).CopyTo(report, 2);
            BitConverter.GetBytes(MeasuresNumber).CopyTo(report, 4);
            BitConverter.GetBytes((ushort)StartDelay.TotalMinutes).CopyTo(report, 6);
            report[8] = (byte)(TempMU == TempMU.FAHRENHEIT ? 1 : 0);
            for (int i = 0; i < Alarms.Length; i++)
            {
                int offset = ALARMS_OFFSET + i * 5;
                report[offset] = (byte)(Alarms[i].HasValue ? 1 : 0);
                BitConverter.GetBytes(Alarms[i] ?? 0).CopyTo(report, offset + 1);
            }
            BitConverter.GetBytes((uint)(ProgrammingTime.ToUniversalTime() - EPOCH).TotalSeconds).CopyTo(report, 29);
            WriteText(report, COMMENT_OFFSET, CommentFirstRow);
            return report;
        }

        public byte[] ToBytes2()
        {
            byte[] report = new byte[REPORT_SIZE];
            WriteText(report, 2, CommentSecondRow);
            return report;
        }

        private static string ReadText(byte[] report, int offset)
        {
            byte[] text = report.Skip(offset).TakeWhile(b => b != 0x00 && b != 0xFF).ToArray();
            return Encoding.UTF8.GetString(text);
        }

        private static void WriteText(byte[] report, int offset, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
            Array.Copy(bytes, 0, report, offset, Math.Min(bytes.Length, REPORT_SIZE - offset));
        }
    }
}

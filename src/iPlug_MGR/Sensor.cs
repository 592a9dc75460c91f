/*
 * Converts raw 16-bit sensor readings into degrees Celsius or relative humidity, picking the
 * formula by DeviceType. GetHumanReadableTemperature sends each reading to one private converter
 * per sensor family and rounds the result to two decimals. GetHumidity gives a value only for the
 * TH types.
 */
using System;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text;

namespace Zalvalor
{
    class Sensor
    {
        public Sensor()
        {

        }

        /// <summary>
        /// MCP9808
        /// </summary>
        /// <param name="sensorData"></param>
        /// <returns></returns>
        private decimal Sensor_MCP9808P(UInt16 sensorData)
        {
          // Keeps 13 bits: bit 12 is the sign and the rest count sixteenths of a degree. 0x0190
          // gives 1*16 + 144/16 = 25, and 0x1FF0 gives 15*16 + 15 - 256 = -1.
          sensorData = (UInt16)(sensorData & 8191);
          decimal temp;
          byte[] val = BitConverter.GetBytes(sensorData);
          if ((sensorData >> 12) > 0)
          {
            val[1] = (byte)(val[1] & 0x0F);
            temp = val[1] * 16 + val[0] / (decimal)16 - 256;
          }
          else
          {
            temp = val[1] * 16 + val[0] / (decimal)16;
          }

          return temp;
        }

        private decimal Sensor_SHT21(MeasureType mt, UInt16 sensorData)
        {
            decimal temp;
            temp = default(decimal);

            switch (mt)
            {
                case MeasureType.TEMP:
                    // Raw 26214 gives -46.85 + 175.72*0.4 ≈ 23.44. For humidity, raw 32768 gives
                    // -6 + 62.5 = 56.5.
                    temp = -46.85m + 175.72m * ((decimal)sensorData / 65536);
                    break;
                case MeasureType.HUMIDITY:
                    temp = -6 + 125 * (decimal)sensorData / 65536;
                    break;
            }

            return temp;
        }

        private decimal Sensor_Max31865(UInt16 sensorData)
        {
            decimal temp;
            // raw/64 - 256, so 17600 gives 275 - 256 = 19.
            temp = (decimal)sensorData / 2 / 32 - 256;

            return temp;
        }

        private decimal Sensor_NTC(UInt16 sensorData)
        {
            decimal temp, tempWhole;
            // The low 4 bits are added as tenths to the upper 12 bits, so 0x0805 becomes 128.5.
            decimal decimal_val = (sensorData & (0xF));
            decimal tempDecimal = sensorData >> 4;
            tempWhole = tempDecimal + (decimal_val / 10);
            decimal fResistorMinValue = 470000;
            decimal fNTCMinValue = 10000;
            decimal fAdcSarMaxValue = 4096;
            decimal fAdcResRatio = fResistorMinValue / fNTCMinValue;
            double tSteinhartCoefficient = 3892;
            decimal fAdcTempDiff = fAdcSarMaxValue - tempWhole;
            // 65535 is the value that Record's Temp setter stores as null.
            if (fAdcTempDiff <= 0)
                return 65535; // top of the ADC range: no reading
            decimal tempNTCDivided = tempWhole / fAdcTempDiff;
            // The ratio is 47*adc/(4096-adc). The Beta equation with B = 3892 and 298.15 K then
            // converts it: adc ≈ 85.3 gives a ratio of 1, ln 0, and exactly 25.
            decimal nomResNtcOverR = fAdcResRatio * tempNTCDivided;
            double val_ntc = Math.Log((double)nomResNtcOverR);
            temp = (decimal)((298.15 * tSteinhartCoefficient) / ((298.15 * val_ntc) + tSteinhartCoefficient) - 273.15);

            return temp;
        }

        public Double GetHumanReadableTemperature(UInt16 sensorData, DeviceType deviceType)
        {
            decimal temp;

            switch (deviceType)
            {
                case DeviceType.T16K:
                case DeviceType.T8K:
                    temp = Sensor_MCP9808P(sensorData);
                    break;
                case DeviceType.TH30K:
                case DeviceType.TH20K:
                    temp = Sensor_SHT21(MeasureType.TEMP, sensorData);
                    break;
                case DeviceType.T8K_PT100:
                    temp = Sensor_Max31865(sensorData);
                    break;
                case DeviceType.T8K_DRYICE:
                    temp = Sensor_NTC(sensorData);
                    break;
                case DeviceType.T_LCD:
                    temp = Sensor_MCP9808P(sensorData);
                    break;
                // Types not listed, including T8K_R3, use the MCP9808 formula.
                default:
                    temp = Sensor_MCP9808P(sensorData);
                    break;
            }

            return Math.Round((Double)temp, 2);
        }

        public Double GetHumidity(UInt16 sensorData, DeviceType deviceType)
        {
            decimal temp;
            temp = default(decimal);

            // Non-TH types return 0 rather than a missing value.
            switch (deviceType)
            {
                case DeviceType.TH30K:
                case DeviceType.TH20K:
                    temp = Sensor_SHT21(MeasureType.HUMIDITY, sensorData);
                    break;
            }

            return (double)temp;
        }

        private enum MeasureType : int
        {
            TEMP = 0x00,
            HUMIDITY = 0x01
        }
    }
}

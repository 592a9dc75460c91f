/*
 * Holds one logged measurement and its timestamp. Temperature is stored as given, treated as
 * Celsius, and converted on read when TempMU is FAHRENHEIT.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zalvalor
{
    public enum TempMU {
        CELSIUS,
        FAHRENHEIT
    }
    /// <summary>
    /// Single logged measurement
    /// </summary>
    class Record
    {
        public TempMU TempMU { get; set; } = TempMU.CELSIUS;

        public Record(DateTime datetime)
        {
            Datetime = datetime;
        }

        public Record(DateTime datetime, Double temp)
        {
            Datetime = datetime;
            Temp = temp;
        }

        public Record(DateTime datetime, Double temp, Double humidity)
        {
            Datetime = datetime;
            Temp =  temp;
            Humidity = humidity;
        }

        private Double? temp;
        public Double? Temp
        {
            get
            {
                if (TempMU == TempMU.FAHRENHEIT)
                {
                    return toFahrenheit(temp);
                } else {
                    return temp;
                }
            }
            // 65535 marks a missing reading and is stored as null; Humidity has no such rule.
            set { temp = (value == 65535) ? (double?)null : value; }
        }
        private Double? temp2;
        public Double? Temp2
        {
            get { return temp2; }
            set { temp2 = (value == 65535) ? (double?)null : value; }
        }
        public Double? Humidity { get; set; }
        public DateTime Datetime { get; set; }
        public Boolean isHSL { get; set; }

        private Double? toFahrenheit(Double? val)
        {
            if (!val.HasValue) {
                return null;
            } else {
                // For example, 25 reads back as 77, and results are rounded to two decimals.
                return Math.Round(((Double)val * 1.8) + 32, 2);
            }
        }

    }
}

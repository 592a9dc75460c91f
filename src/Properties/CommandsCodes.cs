/*
 * Holds the one-byte command codes as static fields, which read as 0 until Codes() has run and
 * assigned them their values. The codes are set in a separate method, not in the declarations, so
 * the call to Codes() has to come before any code reads a field.
 */
namespace Zalvalor
{
    class CommandsCodes
    {
        /// <summary>
        /// Mutable static fields: anything that writes to one changes the code for every later
        /// reader.
        /// </summary>
        public static byte GET_DEVICETYPE;
        public static byte GET_PCBREVISION;
        public static byte GET_STATS;
        public static byte GET_HUMIDITIES;
        public static byte GET_COMPANY;
        public static byte GET_FWVERSION;
        public static byte GET_UUID;
        public static byte SET_DEVICEID;
        public static byte GET_DEVICEID;
        public static byte GET_CAPACITY;
        public static byte GET_SETTINGS;
        public static byte GET_SETTINGS_2;
        public static byte GET_HSL;
        public static byte GET_LOCK_SETTINGS;
        public static byte GET_TEMPERATURES;
        public static byte GET_TEMPERATUREREADING;
        public static byte GET_TEMPERATURES2;
        public static byte GET_TEMPERATUREREADING2;
        public static byte ERASE_TEMPERATURE_MEMORY;
        public static byte GET_SYSTEM_STATUS;
        public static byte SET_CURRENTTIME;
        public static byte WRITE_SETTINGS;
        public static byte WRITE_SETTINGS_2;
        public static byte WRITE_LOCK_SETTINGS;
        public static byte GET_SENSORTYPE;
        public static byte GET_TEMP_HR;
        public static byte GET_BATTERY_PERCENTAGE;
        public static byte GET_BATTERY_VALUE;
        public static byte GET_TIMESTAMP;

        

        /// <summary>
        /// Assigns the codes in numeric order rather than in declaration order. Calling it again
        /// writes the same values, so repeated calls do no harm.
        /// </summary>
        public static void Codes()
        {
            GET_DEVICETYPE = 0x01;
            GET_PCBREVISION = 0x02;
            GET_COMPANY = 0x10;
            GET_UUID = 0x1A;
            GET_FWVERSION = 0x20;
            SET_DEVICEID = 0x30;
            GET_DEVICEID = 0x31;
            GET_CAPACITY = 0x35;
            GET_SETTINGS = 0x37;
            GET_LOCK_SETTINGS = 0x38;
            GET_TEMPERATURES = 0x40;
            GET_TEMPERATUREREADING = 0x41;
            GET_HUMIDITIES = 0x42;
            GET_TEMPERATURES2 = 0x43;
            GET_TEMPERATUREREADING2 = 0x44;
            GET_STATS = 0x45;
            GET_SETTINGS_2 = 0x46;
            GET_HSL = 0x47;
            // From here the codes lie at 0x80 and above, except WRITE_LOCK_SETTINGS, which is
            // 0x73.
            ERASE_TEMPERATURE_MEMORY = 0x80;
            GET_SYSTEM_STATUS = 0x81;
            SET_CURRENTTIME = 0x82;
            WRITE_SETTINGS = 0x83;
            WRITE_LOCK_SETTINGS = 0x73;
            GET_SENSORTYPE = 0x84;
            GET_BATTERY_PERCENTAGE = 0x85;
            GET_BATTERY_VALUE = 0x86;
            WRITE_SETTINGS_2 = 0x87;
            GET_TIMESTAMP = 0x99;
        }
    }
}

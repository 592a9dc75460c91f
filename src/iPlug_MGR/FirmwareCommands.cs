/*
 * Drives a USB device through a pair of Win32 file handles. Every command fills a 65-byte report
 * whose byte 0 is 0 and byte 1 is the command code, then sends it with WriteFile. Queries also
 * read a 65-byte reply whose byte 1 must echo the command and whose payload starts at byte 2. The
 * public GET and SET methods build their requests in the shared OUTBuffer and reach the device
 * only through EP_Write, EP_Read and EP_Read_Timeout. Init must run first: it reads DeviceId and
 * UUID and sizes, by device type, the byte arrays that the bulk readers fill 63 bytes at a time.
 * Most failures are written to the console and come back as a null, empty or default result rather
 * than an exception.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvalor
{
    /// <summary>
    /// Only the FirmwareMessage setter raises PropertyChanged; the device commands never raise it.
    /// </summary>
    class FirmwareCommands : INotifyPropertyChanged
    {
        #region properties

        /// <summary>
        /// GETDeviceType reports T8K without querying the device when the id parses to a number
        /// below this. Because the field is public and static, changing it affects every instance.
        /// </summary>
        public static ulong deviceIdWithFirmwareVersionSupport = 150901000000;

        string _message;


        public event PropertyChangedEventHandler PropertyChanged;

        public void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            // The delegate is copied to a local before the null test, so a handler removed on
            // another thread between the test and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, e);
        }

        #endregion

        public string FirmwareMessage
        {
            get { return _message; }
            set
            {
                _message = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("FirmwareMessage"));
            }
        }

        /// <summary>
        /// Request report shared by every command. Each command clears it with ClearEPBuffer and
        /// refills it from byte 1 onward before sending. The SET*Settings methods replace it with
        /// the caller's array.
        /// </summary>
        byte[] OUTBuffer = new byte[65];
        
        /// <summary>
        /// Byte counts from the most recent WriteFile and ReadFile, passed by ref into the P/Invoke
        /// calls.
        /// </summary>
        uint BytesWritten = 0;
        uint BytesRead = 0;
        
        /// <summary>
        /// Byte images of device memory. They are null until Init sizes them by device type, and
        /// HUMIDITIES stays null for types that have no humidity.
        /// </summary>
        byte[] TEMPERATURES = null;
        byte[] TEMPERATURES2 = null; // Temperature 2
        byte[] HUMIDITIES = null;
        ushort[] DeviceIdRaw;

        private SafeFileHandle WriteHandleToUSBDevice = null;
        private SafeFileHandle ReadHandleToUSBDevice = null;

        /// <summary>
        /// Set during each write and read and reported by IsBusy.
        /// </summary>
        bool isBusy;

        #region P/Invoke Declarations 

        /// <summary>
        /// Calls are synchronous because the OVERLAPPED pointer is null, so each blocks until the
        /// device answers or the I/O is cancelled.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool WriteFile(SafeFileHandle hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, ref uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool ReadFile(SafeFileHandle hFile, IntPtr lpBuffer, uint nNumberOfBytesToRead, ref uint lpNumberOfBytesRead, IntPtr lpOverlapped);

        /// <summary>
        /// With a null OVERLAPPED pointer this cancels every pending I/O that this process issued
        /// on the handle; EP_Read_Timeout uses it on the read handle.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CancelIoEx(SafeFileHandle hFile, IntPtr lpOverlapped);
        #endregion

        /// <summary>
        /// The handles are stored as given; HandleIsClosed reports on them and every read and write
        /// goes through them.
        /// </summary>
        public FirmwareCommands(SafeFileHandle WriteH, SafeFileHandle ReadH)
        {
          WriteHandleToUSBDevice = WriteH;
          ReadHandleToUSBDevice = ReadH;
        }

        /// <summary>
        /// Order matters here. GETDeviceType parses DeviceId, so the id is read first, and the bulk
        /// readers dereference TEMPERATURES, which stays null until the switch below assigns it.
        /// </summary>
        public void Init()
        {
          DeviceId = GETDeviceId();
          if (DeviceId == null)
          {
            // A timeout or a mismatched reply from GETDeviceId gives null. An empty id, whose
            // first word is 0xFFFF, passes this check.
            throw new System.InvalidOperationException("Device ID non riconosciuto");
          }
          UUID = GET_UUID();

          // Sizes are in bytes: 0x8000 holds 16384 16-bit samples and 0x4000 holds 8192. Any type
          // not listed, including a value with no enum member, takes the default 0x4000
          // temperature buffer.
          switch (GETDeviceType())
          {
            case DeviceType.TH30K:
            case DeviceType.TH20K:
              TEMPERATURES = new byte[0x8000];
              HUMIDITIES = new byte[0x8000];
              break;
            case DeviceType.T16K:
              TEMPERATURES = new byte[0x8000];
              break;
            case DeviceType.T8K:
            case DeviceType.T8K_R3:
            case DeviceType.T8K_PT100:
            case DeviceType.T8K_DRYICE:
            case DeviceType.T_LCD:
            default:
              TEMPERATURES = new byte[0x4000];
              break;
          }
        }

        /// <summary>
        /// True when either handle is closed, so a single closed handle is enough to report the
        /// pair as closed.
        /// </summary>
        public Boolean HandleIsClosed { get => ReadHandleToUSBDevice.IsClosed || WriteHandleToUSBDevice.IsClosed; }

        /// <summary>
        /// True from the start of EP_Read until its finally block, so it is reset even when an
        /// exception occurs.
        /// </summary>
        public bool UsbIsReading { get; private set; }

        /// <summary>
        /// Byte 0 is the report id and stays 0. The 0xFF fill means unused request bytes reach the
        /// device as 0xFF. The buffer needs at least 65 bytes, or the loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void ClearEPBuffer(byte[] EPBuffer)
        {
            EPBuffer[0] = 0x00; /* must necessarily be 0 */
            for (uint i = 1; i < 65; ++i)
            {
                EPBuffer[i] = 0xFF; /* put a 0xFF sequence into the buffer */
            }
        }

        /// <summary>
        /// Always sends 65 bytes, whatever EPBuffer's length. It returns WriteFile's result, or
        /// false when the call throws.
        /// </summary>
        private Boolean EP_Write(byte[] EPBuffer)
        {
            isBusy = true;
            try
            {
                bool writeReturn = WriteFile(WriteHandleToUSBDevice, EPBuffer, 65, ref BytesWritten, IntPtr.Zero);
                isBusy = false;
                return writeReturn;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.StackTrace);
                isBusy = false;
                return false;
            }
            finally
            {
                
            }
        }
        // Read with timeout
        private byte[] EP_Read_Timeout(byte[] EPBuffer, int milliseconds = 5000)
        {
            // Runs the blocking EP_Read on a thread-pool task so the caller can stop waiting. The
            // task keeps running until its read returns or is cancelled.
            Task<byte[]> task = Task.Run(() => EP_Read(EPBuffer));
            if (task.Wait(TimeSpan.FromMilliseconds(milliseconds)))
            {
                // Completed in timeout
                return task.Result;
            }
            else
            {
                // Failed in timeout: the blocked read must not take the next command's reply
                CancelIoEx(ReadHandleToUSBDevice, IntPtr.Zero);
                return null;
            }
        }
        /// <summary>
        /// Sends EPBuffer and waits for one 65-byte reply, which is returned only when its byte 1
        /// equals the command byte that was sent. A mismatched echo, a failed write or read, and an
        /// exception all give null, so callers test for null instead of catching.
        /// </summary>
        private byte[] EP_Read(byte[] EPBuffer)
        {
            byte[] INBuffer = new byte[65];
            byte Cmd;
            string ErrorStr = "";
            try
            {
                UsbIsReading = true;
                isBusy = true;
                if (EP_Write(EPBuffer) == true)
                {
                Cmd = EPBuffer[1];
                // The reply buffer is pre-filled with 0xFF, so any bytes the read does not supply
                // stay 0xFF.
                ClearEPBuffer(INBuffer);
                INBuffer[0] = 0x00;

                Boolean ReadReturn = ReadFileManagedBuffer(ReadHandleToUSBDevice, INBuffer, 65, ref BytesRead, IntPtr.Zero);

                if (ReadReturn == true)
                {
                    // The echoed command byte is how a reply is matched to its request; a stale
                    // reply or one to an unsupported command fails here.
                    if (INBuffer[1] == Cmd)
                    {
                        isBusy = false;
                        return INBuffer;
                    }
                    else
                    {
                        isBusy = false;
                        ErrorStr = string.Format("Command 0x" + Cmd.ToString("X") + " not available.");
                        Console.WriteLine(ErrorStr);
                    }
                }
                else
                {
                    isBusy = false;
                    ErrorStr = string.Format("ReadFileManagedBuffer exception");
                    Console.WriteLine(ErrorStr);
                }
                }
                else
                {
                    isBusy = false;
                    ErrorStr = string.Format("EP_Write error");
                    Console.WriteLine(ErrorStr);
                }

            }
            catch (Exception ex)
            {
                isBusy = false;
                Console.WriteLine(ex.Message);
            }
            finally
            {
              UsbIsReading = false;
            }
            return null;
          }

        /// <summary>
        /// Check if communication with device is busy or not. This method may not return correct result because it checks
        /// the flag just before this method is called and it is not locked during the method execution with normal mutex
        /// or any lock. isBusy flag is not correlated with EP_Read and EP_Write commands' busy mark because there might be more 
        /// client applications than one who may not released anyway.
        /// </summary>
        /// <returns></returns>
        public bool IsBusy()
        {
            return isBusy;
        }

        /// <summary>
        /// Only the write is checked; no reply is read for the erase.
        /// </summary>
        public bool EraseTemperatures()
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.ERASE_TEMPERATURE_MEMORY;
            return EP_Write(OUTBuffer);
        }

        /// <summary>
        /// Reads the whole temperature memory in 63-byte chunks. Request bytes 2-3 hold Shift, the
        /// chunk index, and byte 4 holds the chunk length. Reply bytes from 2 onward are copied to
        /// offset 63*Shift. A 0x4000 buffer takes 260 full chunks (16380 bytes) plus one 4-byte
        /// chunk at Shift 260. A missing reply makes Array.Copy throw ArgumentNullException, so the
        /// method returns null. Calling it before Init throws NullReferenceException from the first
        /// line, which is outside the try.
        /// </summary>
        public unsafe ushort[] GETTemperatures()
        {
            // size of ushort = 2 x byte 
            ushort[] arrTemps = new ushort[TEMPERATURES.Length / 2];

            // Max number of bytes read in one shot is 65(packet size), and of these 65, 63 are data, the remaining are meta
            byte[] Data = new byte[65];
            int RemainingBytesLength = TEMPERATURES.Length;

            ushort Shift = 0;
            byte DataPerPacket;

            try
            {

                while (RemainingBytesLength > 0)
                {
                    if (RemainingBytesLength > 63)
                    {
                        DataPerPacket = 63;
                    }
                    else
                    {
                        DataPerPacket = (byte)RemainingBytesLength;
                    }

                    ClearEPBuffer(OUTBuffer);
                    OUTBuffer[1] = CommandsCodes.GET_TEMPERATURES;
                    // BitConverter writes Shift in the machine's byte order.
                    Array.Copy(BitConverter.GetBytes(Shift), 0, OUTBuffer, 2, 2); /* shift from the beginning of the memory page */
                    OUTBuffer[4] = DataPerPacket;

                    Data = EP_Read(OUTBuffer);
                    Array.Copy(Data, 2, TEMPERATURES, 63 * Shift, DataPerPacket); /* concatenate data */

                    // A full 63 is subtracted even after a short last chunk, which takes the count
                    // to zero or below and ends the loop.
                    RemainingBytesLength -= 63;
                    ++Shift;
                }

                // BlockCopy copies raw bytes, so each byte pair becomes one ushort in the
                // machine's byte order. The length is therefore given in bytes, not in elements.
                Buffer.BlockCopy(TEMPERATURES, 0, arrTemps, 0, TEMPERATURES.Length); /* copy from byte[] to ushort[] */
                return arrTemps;
            }
            catch (ArgumentNullException ArgNE)
            {
                Console.WriteLine(ArgNE.StackTrace);
                return null;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(TEMPERATURES.Length);
                Console.WriteLine(Shift);
                Console.WriteLine(Ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Fetches 16384 bytes with GET_HSL, using the same chunked request as GETTemperatures (261
        /// chunks), then groups the words into 6-byte records of three ushorts each.
        /// </summary>
        public unsafe List<HSLog> GET_HSLogs()
        {
            int HSL_LENGTH = 131072 / 8; // (16384 records * 8 byte - total bytes - second divided by bytes per packet (8) 
            int RemainingBytesLength = HSL_LENGTH;

            ushort Shift = 0;
            byte DataPerPacket;

            byte[] Data = new byte[65];
            byte[] arrHSL = new byte[HSL_LENGTH];
            ushort[] arrHSLWords = new ushort[HSL_LENGTH / 2]; //early cutting

            try
            {
                while (RemainingBytesLength > 0)
                {
                    if (RemainingBytesLength > 63)
                    {
                        DataPerPacket = 63;
                    }
                    else
                    {
                        DataPerPacket = (byte)RemainingBytesLength;
                    }

                    ClearEPBuffer(OUTBuffer);
                    OUTBuffer[1] = CommandsCodes.GET_HSL;
                    Array.Copy(BitConverter.GetBytes(Shift), 0, OUTBuffer, 2, 2); /* shift from the beginning of the memory page */
                    OUTBuffer[4] = DataPerPacket;

                    Data = EP_Read(OUTBuffer);

                    // No response from device
                    if (Data == null)
                    {
                        // Unlike GETTemperatures, a missing reply here gives an empty list rather
                        // than null.
                        return new List<HSLog>();
                    }

                    Array.Copy(Data, 2, arrHSL, 63 * Shift, DataPerPacket); /* concatenate data */

                    RemainingBytesLength -= 63;
                    ++Shift;
                }
                // The 16384 bytes become 8192 words before they are grouped into records.
                Buffer.BlockCopy(arrHSL, 0, arrHSLWords, 0, HSL_LENGTH); /* copy from byte[] to ushort[] */

                //early cutting
                ushort numEntries = (ushort)(HSL_LENGTH / 6);
                List<HSLog> hsLogs = new List<HSLog>();
                int indexRecords = 0;
                // 16384/6 gives 2730 records, which read 8190 of the 8192 words; the last two
                // words are never decoded.
                while (indexRecords < numEntries * 3)
                {
                    HSLog hsLog = new HSLog
                    {
                        iMeasure = arrHSLWords[indexRecords++],
                        iExcursion = arrHSLWords[indexRecords++],
                        rawTemp = arrHSLWords[indexRecords++]
                    };
                    // A rawTemp of 0xFFFF ends the list. That record and every record after it are
                    // dropped.
                    if (hsLog.rawTemp == 0xFFFF)
                    {
                        break;
                    }
                    else
                    {
                        hsLogs.Add(hsLog);
                    }
                }

                return hsLogs;
            }
            catch (ArgumentNullException ArgNE)
            {
                Console.WriteLine(ArgNE.StackTrace);
                return null;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Same chunked protocol, using GET_TEMPERATURES2. Its length and staging array are
        /// TEMPERATURES, so after this call TEMPERATURES holds the bytes of this second set. A
        /// missing reply returns null before Array.Copy runs.
        /// </summary>
        public unsafe ushort[] GETTemperatures2()
        {
            // size of ushort = 2 x byte 
            ushort[] arrTemps2 = new ushort[TEMPERATURES.Length / 2];

            // Max number of bytes read in one shot is 65(packet size), and of these 65, 63 are data, the remaining are meta
            byte[] Data = new byte[65];
            int RemainingBytesLength = TEMPERATURES.Length;

            ushort Shift = 0;
            byte DataPerPacket;

            try
            {
                while (RemainingBytesLength > 0)
                {
                    if (RemainingBytesLength > 63)
                    {
                        DataPerPacket = 63;
                    }
                    else
                    {
                        DataPerPacket = (byte)RemainingBytesLength;
                    }

                    ClearEPBuffer(OUTBuffer);
                    OUTBuffer[1] = CommandsCodes.GET_TEMPERATURES2;
                    Array.Copy(BitConverter.GetBytes(Shift), 0, OUTBuffer, 2, 2); /* shift from the beginning of the memory page */
                    OUTBuffer[4] = DataPerPacket;

                    Data = EP_Read(OUTBuffer);

                    // No response from device
                    if (Data == null)
                    {
                        return null;
                    }

                    Array.Copy(Data, 2, TEMPERATURES, 63 * Shift, DataPerPacket); /* concatenate data */

                    RemainingBytesLength -= 63;
                    ++Shift;
                }

                Buffer.BlockCopy(TEMPERATURES, 0, arrTemps2, 0, TEMPERATURES.Length); /* copy from byte[] to ushort[] */
                return arrTemps2;
            }
            catch (ArgumentNullException ArgNE)
            {
                Console.WriteLine(ArgNE.StackTrace);
                return null;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(TEMPERATURES.Length);
                Console.WriteLine(Shift);
                Console.WriteLine(Ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Returns null at once for device types whose Init left HUMIDITIES null. Otherwise it
        /// follows GETTemperatures, including the null result when a reply is missing.
        /// </summary>
        public unsafe ushort[] GETHumidities()
        {
            if (HUMIDITIES == null)
                return null;

            ushort[] arrHumidity = new ushort[HUMIDITIES.Length / 2];

            /* size is 16 bits per number */
            byte[] Data = new byte[65];
            int RemainingBytesLength = HUMIDITIES.Length;
            ushort Shift = 0;
            byte DataPerPacket;
            try
            {
                while (RemainingBytesLength > 0)
                {
                    if (RemainingBytesLength > 63)
                    {
                        DataPerPacket = 63;
                    }
                    else
                    {
                        DataPerPacket = (byte)RemainingBytesLength;
                    }
                    ClearEPBuffer(OUTBuffer);
                    OUTBuffer[1] = CommandsCodes.GET_HUMIDITIES;
                    Array.Copy(BitConverter.GetBytes(Shift), 0, OUTBuffer, 2, 2); /* shift from the beginning of the memory page */
                    OUTBuffer[4] = DataPerPacket;
                    Data = EP_Read(OUTBuffer);
                    Array.Copy(Data, 2, HUMIDITIES, 63 * Shift, DataPerPacket);/* concatenate data */
                    RemainingBytesLength -= 63;
                    ++Shift;
                }
                Buffer.BlockCopy(HUMIDITIES, 0, arrHumidity, 0, HUMIDITIES.Length);
                return arrHumidity;
            }
            catch (ArgumentNullException ArgNE)
            {
                Console.WriteLine(ArgNE.StackTrace);
                return null;
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// The caller's Settings array becomes OUTBuffer. It must hold at least 65 bytes, with its
        /// payload already laid out from byte 2, and its byte 1 is overwritten with the command.
        /// Later commands clear and reuse that same array. The ClearEPBuffer call acts only on the
        /// previous buffer.
        /// </summary>
        public bool SETSettings(byte[] Settings)
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer = Settings;
            OUTBuffer[1] = CommandsCodes.WRITE_SETTINGS;
            return EP_Write(OUTBuffer);
        }

        /// <summary>
        /// Same ownership rule as SETSettings, with WRITE_SETTINGS_2.
        /// </summary>
        public bool SETSettings_2(byte[] Settings)
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer = Settings;
            OUTBuffer[1] = CommandsCodes.WRITE_SETTINGS_2;
            return EP_Write(OUTBuffer);
        }

        /// <summary>
        /// Same ownership rule as SETSettings, with WRITE_LOCK_SETTINGS.
        /// </summary>
        public bool SETLockSettings(byte[] LockSettings)
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer = LockSettings;
            OUTBuffer[1] = CommandsCodes.WRITE_LOCK_SETTINGS;
            return EP_Write(OUTBuffer);
        }

        public bool SETCurrentTime()
        {
            // Whole seconds since DataloggerSettings.EPOCH, truncated to int and sent as 4 bytes
            // at positions 2-5 in the machine's byte order.
            int UTCSec = (int)(DateTime.UtcNow - DataloggerSettings.EPOCH).TotalSeconds;
            Byte[] UNIXTime = BitConverter.GetBytes(UTCSec);
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.SET_CURRENTTIME;
            for (uint i = 0; i < 4; ++i)
                OUTBuffer[i + 2] = UNIXTime[i];
            return EP_Write(OUTBuffer);
        }

        /// <summary>
        /// Decodes reply bytes 2-64 as UTF-8 and trims NULs from both ends. No reply gives an empty
        /// string.
        /// </summary>
        public string GET_PCBRevision()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_PCBREVISION;
            INBuffer = EP_Read(OUTBuffer);
            if (INBuffer == null)
            {
                return "";
            }

            byte[] RawMessage = INBuffer.Skip(2).Take(63).ToArray();
            String RetMessage = Encoding.UTF8.GetString(RawMessage);
            return RetMessage.Trim('\0');
        }

        /// <summary>
        /// Decoded the same way as GET_PCBRevision.
        /// </summary>
        public string GET_Company()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_COMPANY;
            INBuffer = EP_Read(OUTBuffer);
            if (INBuffer == null)
            {
                return "";
            }

            byte[] RawMessage = INBuffer.Skip(2).Take(63).ToArray();
            String RetMessage = Encoding.UTF8.GetString(RawMessage);
            return RetMessage.Trim('\0');
        }

        /// <summary>
        /// Older ids skip the device query and report T8K. The starting TH20K is replaced on every
        /// path.
        /// </summary>
        public DeviceType GETDeviceType()
        {
            DeviceType ret = DeviceType.TH20K;

            string devId = DeviceId;
            ulong devIdNum;
            // A null or non-numeric id leaves devIdNum at 0, so it takes the T8K branch.
            ulong.TryParse(devId, out devIdNum);
            if (devIdNum < deviceIdWithFirmwareVersionSupport)
            {
                ret = DeviceType.T8K;
            }
            else
            {
                byte[] INBuffer = new byte[65];
                ClearEPBuffer(OUTBuffer);
                OUTBuffer[1] = CommandsCodes.GET_DEVICETYPE;
                INBuffer = EP_Read(OUTBuffer);


                if (INBuffer == null)
                {
                    ret = DeviceType.T8K;
                }
                else
                {
                    // Byte 2 is cast to DeviceType as it stands.
                    ret = (DeviceType)INBuffer[2];
                }
            }

            return ret;
        }

        public uint? GETTimestamp()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_TIMESTAMP;
            INBuffer = EP_Read(OUTBuffer);

            if (INBuffer == null)
            {
                return null;
            }

            // Four bytes from offset 2, in the machine's byte order.
            return BitConverter.ToUInt32(INBuffer, 2);
        }

        public string GETSensorType()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_SENSORTYPE;
            INBuffer = EP_Read(OUTBuffer);
            if (INBuffer == null)
            {
                return null;
            }
            // Decodes all 63 payload bytes; only trailing NULs are removed.
            return Encoding.UTF8.GetString(INBuffer, 2, INBuffer.Length - 2).TrimEnd('\0');
        }

        public int? GETBattery_Percentage()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_BATTERY_PERCENTAGE;
            INBuffer = EP_Read(OUTBuffer);

            if (INBuffer == null)
            {
                return null;
            }

            // A single byte, so the value ranges from 0 to 255.
            int percent = INBuffer[2];
            return percent;
        }

        public float? GETBattery_Value()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_BATTERY_VALUE;
            INBuffer = EP_Read(OUTBuffer);

            if (INBuffer == null)
            {
                return null;
            }

            byte[] valueByte = new byte[4];
            // When byte 5 is 0, bytes 2-4 move up one place above a 0 low byte: reply bytes
            // a,b,c,0 become the float built from 0,a,b,c. Otherwise bytes 2-5 are used as they
            // stand.
            if (INBuffer[5] == 0)
            {
                Array.Copy(INBuffer, 2, valueByte, 1, 3);
            }
            else
            {
                Array.Copy(INBuffer, 2, valueByte, 0, 4);
            }

            float value = BitConverter.ToSingle(valueByte, 0);
            return value;
        }

        /// <summary>
        /// Returns the raw 65-byte reply, with its payload from byte 2, or null; decoding is left
        /// to the caller. GETSettings2, GETLockSettings, GETDeviceStats and GETTemperatureReading
        /// return their replies the same way.
        /// </summary>
        public byte[] GETSettings()
        {
          byte[] INBuffer = new byte[65];
          ClearEPBuffer(OUTBuffer);
          OUTBuffer[1] = CommandsCodes.GET_SETTINGS;
          INBuffer = EP_Read(OUTBuffer);

          return INBuffer;
        }

        public byte[] GETSettings2()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_SETTINGS_2;
            INBuffer = EP_Read(OUTBuffer);

            return INBuffer;
        }

        public byte[] GETLockSettings()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_LOCK_SETTINGS;
            INBuffer = EP_Read(OUTBuffer);

            return INBuffer;
        }

        /// <summary>
        /// Returns the total capacity of the device, in terms of records.
        /// </summary>
        /// <returns></returns>
        public ushort? GetCapacity()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_CAPACITY;
            INBuffer = EP_Read(OUTBuffer);

            if (INBuffer == null)
                return null;

            // The capacity is the 16-bit value in bytes 2-3.
            return BitConverter.ToUInt16(INBuffer, 2);
        }

        public byte[] GETDeviceStats()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_STATS;
            INBuffer = EP_Read(OUTBuffer);

            return INBuffer;
        }

        public byte[] GETTemperatureReading()
        {
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_TEMPERATUREREADING;
            INBuffer = EP_Read(OUTBuffer);

            return INBuffer;
        }

        /// <summary>
        /// No reply gives "n.a.". Otherwise bytes 2-4 are printed as decimal numbers, so 1,4,2
        /// gives "1.4.2".
        /// </summary>
        public string GETFirmwareVersion()
        {
            byte[] FWver = new byte[3];
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_FWVERSION;
            INBuffer = EP_Read(OUTBuffer);

            if (INBuffer == null)
            {
                return "n.a.";
            }

            for (sbyte i = 0; i < 3; ++i)
            {
                FWver[i] = INBuffer[i + 2];
            }
            // version = major;minor;patch
            string version = FWver[0].ToString() + '.' + FWver[1].ToString() + '.' + FWver[2].ToString();

            return version;
        }

        /// <summary>
        /// Reads 12 16-bit words from reply bytes 2-25 with a 1-second timeout. A first word of
        /// 0xFFFF gives an empty string. Otherwise each word's low byte becomes one character, so
        /// the word 0x0031 adds '1'. Null means there was no reply.
        /// </summary>
        public string GETDeviceId()
        {
            // This local hides the DeviceId property, which only Init and SETDeviceId assign.
            ushort[] DeviceId = new ushort[12];
            byte[] INBuffer = new byte[65];
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_DEVICEID;

            INBuffer = EP_Read_Timeout(OUTBuffer, 1000);
            if (INBuffer == null)
                return null;

            for (sbyte i = 0; i < 12; ++i)
            {
                DeviceId[i] = BitConverter.ToUInt16(INBuffer, (i * 2 + 2));
            }

            string id = "";

            if (DeviceId == null)
              throw new NullReferenceException("DEVICE_UNKNOWN");

            if (DeviceId[0] == 0xFFFF)
              return string.Empty;

            foreach (ushort singleId in DeviceId)
            {
              id += Convert.ToChar((byte)singleId);
            }
            
            return id;
        }

        /// <summary>
        /// Takes 16 bytes from reply byte 2 with a 5-second timeout. All 0xFF gives Guid.Empty, and
        /// no reply gives null. Guid(byte[]) reads the first three fields little-endian, so the
        /// string form does not show the bytes in wire order.
        /// </summary>
        public Guid? GET_UUID()
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_UUID;
            byte[] INBuffer = EP_Read_Timeout(OUTBuffer, 5000);

            if (INBuffer == null)
              return null;

            byte[] b = INBuffer.Skip(2).Take(16).ToArray();

            return b.All(singleByte => singleByte == 0xFF) ? Guid.Empty : new Guid(b);
        }

        public string DeviceId { get; private set; }

        public Guid? UUID { get; private set; }

        /// <summary>
        /// Writes the current local time as yyMMddHHmmss. Each ASCII digit is followed by a 0 byte,
        /// filling bytes 2-25 as the 12 16-bit words that GETDeviceId reads back. After a 100 ms
        /// pause the id is read again and stored in DeviceId; null means the write or the read-back
        /// failed.
        /// </summary>
        public string SETDeviceId()
        {
            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.SET_DEVICEID;
            string timestamp = DateTime.Now.ToString("yyMMddHHmmss");
            byte[] c = System.Text.Encoding.ASCII.GetBytes(timestamp);

            ushort i = 2;
            foreach (byte k in c)
            {
                OUTBuffer[i] = k;
                ++i;
                OUTBuffer[i] = 0;
                ++i;
            }

            if (EP_Write(OUTBuffer))
            {
                Thread.Sleep(100);
                DeviceId = GETDeviceId();

                if (DeviceId == null)
                    return null;

                return DeviceId;
            }
            return null;
        }

        /// <summary>
        /// Command to retrieve the device system status
        /// </summary>
        /// <returns></returns>
        public DeviceSystemStates GETSystemStatus()
        {
            DeviceSystemStates ret = DeviceSystemStates.ERROR;

            ClearEPBuffer(OUTBuffer);
            OUTBuffer[1] = CommandsCodes.GET_SYSTEM_STATUS;
            byte[] INBuffer = EP_Read(OUTBuffer);
            // Unlike the other queries, a missing reply here throws instead of returning a
            // default.
            if(INBuffer == null)
            {
              throw new Exception("DEVICE_UNKNOWN");
            }

            ret = (DeviceSystemStates)INBuffer[2];
            return ret;
        }

        #region P/INVOKE

        /// <summary>
        /// Reads into unmanaged memory and copies only the bytes actually read into INBuffer, so a
        /// short read leaves the rest of INBuffer as it was. The unmanaged block is freed on every
        /// path, including an exception after allocation.
        /// </summary>
        private static unsafe Boolean ReadFileManagedBuffer(SafeFileHandle hFile, byte[] INBuffer, uint nNumberOfBytesToRead, ref uint lpNumberOfBytesRead, IntPtr lpOverlapped)
        {
            IntPtr BufferPointer = IntPtr.Zero;
            try
            {
                BufferPointer = Marshal.AllocHGlobal((int)nNumberOfBytesToRead);
                Boolean ReadReturn = ReadFile(hFile, BufferPointer, nNumberOfBytesToRead, ref lpNumberOfBytesRead, lpOverlapped);
                if (ReadReturn == true)
                {
                    Marshal.Copy(BufferPointer, INBuffer, 0, (int)lpNumberOfBytesRead);
                    Marshal.FreeHGlobal(BufferPointer);
                    return true;
                }
                else
                {
                    Marshal.FreeHGlobal(BufferPointer);
                    return false;
                }
            }
            catch (Exception)
            {
                if (BufferPointer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(BufferPointer);
                }
                return false;
            }
        }

        #endregion

        static void wait5secs()
        {
            Task.Delay(5000);
            Console.WriteLine("Timeout");
        }
    }
}

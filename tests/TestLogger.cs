using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Zalvalor.Tests
{
    /// <summary>
    /// A logger memory file for the Win32 stand-in (layout in stubs/win32/win32.c), attached through TILOG_MEMORY
    /// </summary>
    class TestLogger
    {
        public const string ID = "261201093000";
        public static readonly Guid SERIAL = new Guid("12345678-1234-5678-9abc-def012345678");
        public readonly string Path = System.IO.Path.GetTempFileName();
        /// <summary>
        /// Each command owns a 64-byte slot at cmd * 64: a flag byte, then 63 answer bytes. For
        /// example, command 0x37 has its flag at 3520 and its data from 3521. Bytes never written
        /// stay 0xFF.
        /// </summary>
        public readonly byte[] Memory = Enumerable.Repeat((byte)0xFF, 0x20000).ToArray();
        public DateTime ProgrammingTime = new DateTime(2026, 12, 1, 8, 0, 0, DateTimeKind.Utc);

        static TestLogger()
        {
            CommandsCodes.Codes();
        }

        /// <summary>
        /// A T8K logger, stopped, programmed with a 60 s interval, 5 min delay, alarms H 25 / HH 30 / L 2, two comments
        /// </summary>
        public TestLogger(DeviceSystemStates status = DeviceSystemStates.STOPPED, DeviceType type = DeviceType.T8K, string id = ID)
        {
            // A 12-character id takes 24 bytes in UTF-16, which fits the 63-byte answer. A null id
            // writes only 0xFF 0xFF.
            Slot(0x31, id == null ? new byte[] { 0xFF, 0xFF } : Encoding.Unicode.GetBytes(id));
            Slot(0x1A, SERIAL.ToByteArray());
            Slot(0x01, (byte)type);
            Slot(0x81, (byte)status);
            Slot(0x85, 76);
            Slot(0x20, 2, 1, 5);
            Slot(0x35, BitConverter.GetBytes((ushort)8000));
            Slot(0x99, BitConverter.GetBytes(0));
            Slot(0x38, 0, 0);
            DataloggerSettings settings = new DataloggerSettings
            {
                SamplingTime = TimeSpan.FromSeconds(60),
                MeasuresNumber = 8000,
                StartDelay = TimeSpan.FromMinutes(5),
                Alarms = new float?[] { 30, 25, 2, null },
                ProgrammingTime = ProgrammingTime,
                CommentFirstRow = "Vaccines",
                CommentSecondRow = "Truck 7"
            };
            // The first two bytes of ToBytes are left out of the slot. What remains must fit in 63
            // bytes, or it runs into the next slot.
            Slot(0x37, settings.ToBytes().Skip(2).ToArray());
            Slot(0x46, settings.ToBytes2().Skip(2).ToArray());
            // With no data, only the flag byte is set.
            Slot(0x40);
        }

        /// <summary>
        /// Gives the logger command cmd, answering data
        /// </summary>
        public TestLogger Slot(int cmd, params byte[] data)
        {
            // Nothing limits data to 63 bytes. Longer data overwrites the following command's
            // slot.
            Memory[cmd * 64] = 1;
            data.CopyTo(Memory, cmd * 64 + 1);
            return this;
        }

        public byte[] Answer(int cmd)
        {
            // Always 63 bytes long. Bytes that were never written come back as 0xFF.
            return Memory.Skip(cmd * 64 + 1).Take(63).ToArray();
        }

        /// <summary>
        /// Raw samples from the start of a logged memory (0x4000 temperatures, 0xC000 second probe, 0x14000 humidities)
        /// </summary>
        public TestLogger Samples(int area, params ushort[] samples)
        {
            // Two bytes per sample in BitConverter's byte order, so sample i sits at area + 2 * i.
            // For example, 320 and 360 at 0x4000 land at 0x4000 and 0x4002.
            for (int i = 0; i < samples.Length; i++)
                BitConverter.GetBytes(samples[i]).CopyTo(Memory, area + 2 * i);
            return this;
        }

        /// <summary>
        /// Writes the memory file and attaches the logger
        /// </summary>
        public TestLogger Attach()
        {
            // Changes to Memory made after this are only seen once Attach runs again.
            File.WriteAllBytes(Path, Memory);
            Environment.SetEnvironmentVariable("TILOG_MEMORY", Path);
            return this;
        }

        /// <summary>
        /// Reads the memory file back, as the logger holds it now
        /// </summary>
        public TestLogger Reload()
        {
            // CopyTo throws if the file is longer than Memory's 0x20000 bytes.
            File.ReadAllBytes(Path).CopyTo(Memory, 0);
            return this;
        }

        public static void Detach()
        {
            // Null removes the variable for this process.
            Environment.SetEnvironmentVariable("TILOG_MEMORY", null);
        }

        /// <summary>
        /// Finds and reads the logger as FormManager does: UsbHandle.Connect, then Device.Open and Refresh on OnConnected
        /// </summary>
        public static Device Connect()
        {
            Device device = new Device();
            UsbHandle usb = new UsbHandle(IntPtr.Zero);
            // The device is returned even if OnConnected never fires. It is opened and refreshed
            // only from this handler.
            usb.OnConnected += (read, write) =>
            {
                device.Open(usb.WriteHandleToUSBDevice, usb.ReadHandleToUSBDevice);
                device.Refresh();
            };
            usb.Connect();
            return device;
        }

        #region Form access
        public static T Get<T>(object form, string name)
        {
            // Only fields declared on the runtime type itself are found. A wrong name makes
            // GetField return null, which throws here.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            // Exceptions from the called method arrive wrapped in TargetInvocationException.
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Shows the main window as Program.Main does and lets it handle its events
        /// </summary>
        public static FormManager ShowManager()
        {
            FormManager form = new FormManager();
            form.Show();
            // Runs pending messages such as Load and Shown before the caller continues.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Acts on the first open form of type T once it is shown (for dialogs that block the caller)
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal
            // dialog's own loop is running.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Non-modal or hidden forms of type T are skipped.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null) return;
                // Stopped before act runs, so a tick during act cannot act a second time.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }
        #endregion
    }
}

/*
 * Starts the web-service process named by the WEBSERVICE environment variable on a free loopback
 * port, as an xUnit class fixture, so one process serves every test in UploadTests and is killed
 * on Dispose. The tests reach it by pointing the proxy settings, or the default web proxy, at that
 * port. Uploads take a Device read by FormManager and pass it to Uploader. The proxy dialog is
 * driven by reflection while it is modal. UpdateChecker is expected to report the VERSION the
 * process was started with.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Zalvalor.Tests
{
    /// <summary>
    /// The stand-in web service of stubs/WebService (built by the README's command), on a free port
    /// </summary>
    public class WebService : IDisposable
    {
        public const string VERSION = "9.9.9";
        public readonly int Port;
        private readonly Process process;

        public WebService()
        {
            // Port 0 lets the operating system pick a free port. The listener is stopped at once
            // so that the child process can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The arguments are the WEBSERVICE value, the port and VERSION, separated by spaces;
            // UseShellExecute must be false for output redirection to work.
            process = Process.Start(new ProcessStartInfo("dotnet", Environment.GetEnvironmentVariable("WEBSERVICE") + " " + Port + " " + VERSION)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the process prints its first line, so the fixture is not handed to the
            // tests before then.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Kill ends the process that was started in the constructor, once all tests in the
            // class have finished.
            process.Kill();
        }
    }

    /// <summary>
    /// Upload, proxy settings and update check
    /// </summary>
    public class UploadTests : IClassFixture<WebService>
    {
        private readonly WebService service;

        public UploadTests(WebService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Changes the static Properties.Settings.Default without saving it; the tests build their
        /// WebClient through initWebClient after calling this.
        /// </summary>
        private static void SetProxy(bool enabled, int port)
        {
            Properties.Settings.Default.proxy_enabled = enabled;
            Properties.Settings.Default.proxy_host = "127.0.0.1";
            Properties.Settings.Default.proxy_port = port;
        }

        [Fact]
        public void ProxySettings_SavesWhatIsTyped()
        {
            FormManager form = TestLogger.ShowManager();
            // Registered before the menu click: the dialog is modal, so the click call only
            // returns once the dialog closes, and the timer fires inside the dialog's message
            // loop.
            TestLogger.WhenShown<ProxySettings>(dialog =>
            {
                TestLogger.Get<CheckBox>(dialog, "chk_ProxyEnabled").Checked = true;
                TestLogger.Get<TextBox>(dialog, "txt_ProxyHost").Text = "proxy.local";
                TestLogger.Get<NumericUpDown>(dialog, "nud_ProxyPort").Value = 3128;
                TestLogger.Get<TextBox>(dialog, "txt_ProxyUser").Text = "anna";
                TestLogger.Get<TextBox>(dialog, "txt_ProxyPassword").Text = "secret";
                TestLogger.Call(dialog, "btn_Save_Click", null, null);
            });

            TestLogger.Call(form, "proxySettingsToolStripMenuItem1_Click", null, null);
            form.Close();

            // A fresh dialog instance shows whether the values were persisted rather than just
            // held by the closed dialog.
            ProxySettings again = new ProxySettings();
            Assert.True(TestLogger.Get<CheckBox>(again, "chk_ProxyEnabled").Checked);
            Assert.Equal("proxy.local", TestLogger.Get<TextBox>(again, "txt_ProxyHost").Text);
            Assert.Equal(3128, TestLogger.Get<NumericUpDown>(again, "nud_ProxyPort").Value);
            Assert.Equal("anna", Properties.Settings.Default.proxy_user);
            Assert.Equal("secret", Properties.Settings.Default.proxy_pwd);
        }

        [Fact]
        public void Upload_ThroughTheProxy_StoresTheRecordsAtTheTripAddress()
        {
            new TestLogger().Samples(0x4000, 320, 360).Attach();
            SetProxy(true, service.Port);
            FormManager form = TestLogger.ShowManager();
            Device device = TestLogger.Get<Device>(form, "Iplug");
            WebClient client = (WebClient)TestLogger.Call(form, "initWebClient");
            form.Close();
            Uploader uploader = new Uploader(device);

            Assert.True(uploader.Upload(client));

            string trip = TestLogger.Get<string>(uploader, "tripUrl");
            Assert.StartsWith(Customization.UPLOAD_URL + "/", trip);
            // A second client from the closed form reads back what Uploader stored at tripUrl; the
            // expected text is the device line followed by the CSV export.
            string stored = ((WebClient)TestLogger.Call(form, "initWebClient")).DownloadString(trip);
            Assert.Equal("Device: " + TestLogger.ID + "\n" + new Export(device).CSV(), stored);
        }

        [Fact]
        public void Upload_ServiceNotReachable_FailsWithTheReason()
        {
            new TestLogger().Samples(0x4000, 320).Attach();
            // The listener takes a free port and is stopped before use, so the proxy points at a
            // port where nothing accepts and Upload must fail.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            SetProxy(true, ((IPEndPoint)closed.LocalEndpoint).Port);
            closed.Stop();
            FormManager form = TestLogger.ShowManager();
            Uploader uploader = new Uploader(TestLogger.Get<Device>(form, "Iplug"));

            Assert.False(uploader.Upload((WebClient)TestLogger.Call(form, "initWebClient")));
            form.Close();

            Assert.False(string.IsNullOrEmpty(uploader.Error));
        }

        [Fact]
        public void UpdateCheck_NewerVersionOnTheServer_IsReported()
        {
            // DefaultWebProxy is process-wide; pointing it at the fixture routes requests that use
            // the default proxy there.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", service.Port);
            UpdateChecker checker = new UpdateChecker(new Version(1, 0, 0, 0));
            ManualResetEventSlim reported = new ManualResetEventSlim();
            Version latest = null;
            checker.OnNewVersion += version => { latest = version; reported.Set(); };

            checker.CheckForUpdates(null);

            // The report arrives through an event, so the test waits up to 10 s for it instead of
            // reading latest right away.
            Assert.True(reported.Wait(10000));
            Assert.Equal(new Version(WebService.VERSION), latest);
        }
    }
}

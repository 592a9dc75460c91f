/*
 * Drives the main window headlessly through TestLogger. The first test clears TILOG_MEMORY so no
 * logger is attached, then checks the window's disconnected state. The second test calls the Quit
 * menu handler by reflection. The assembly attribute runs the tests one at a time, because they
 * share process-wide environment variables, static settings and open forms.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zalvalor.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_WithoutLogger_OpensMainWindowSayingPleaseConnect()
        {
            TestLogger.Detach();
            Assert.True(MutualExclusion.Acquire("manager"));
            CommandsCodes.Codes();
            Assert.Equal(0x37, CommandsCodes.GET_SETTINGS);

            FormManager form = TestLogger.ShowManager();

            Assert.Equal(new Language().please_connect, form.BoardMessage);
            Assert.False(form.IsDeviceAttached);
            Assert.Contains(Properties.Settings.Default.autodownload_path, TestLogger.Get<Label>(form, "downloadLocation_lbl").Text);
            form.Close();
        }

        [Fact]
        public void Quit_ClosesTheMainWindow()
        {
            FormManager form = TestLogger.ShowManager();

            TestLogger.Call(form, "quitToolStripMenuItem_Click", null, null);
            // Pumps pending window messages so that whatever the handler started takes effect
            // before Visible is read.
            Application.DoEvents();

            Assert.False(form.Visible);
        }
    }
}

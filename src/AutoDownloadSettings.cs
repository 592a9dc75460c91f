using System;
using System.Windows.Forms;

namespace Zalvalor
{
    /// <summary>
    /// Download location of the exports and auto download on or off
    /// </summary>
    public partial class AutoDownloadSettings : Form
    {
        public AutoDownloadSettings()
        {
            InitializeComponent();

            // Controls start from the saved settings, so reopening the form shows the last saved
            // values.
            txt_Path.Text = Properties.Settings.Default.autodownload_path;
            chk_Enabled.Checked = Properties.Settings.Default.autodownload_enabled;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens at the path currently typed.
                dialog.SelectedPath = txt_Path.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                    txt_Path.Text = dialog.SelectedPath;
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.autodownload_path = txt_Path.Text;
            Properties.Settings.Default.autodownload_enabled = chk_Enabled.Checked;
            // Only Save persists both values; closing the form any other way keeps the previous
            // settings.
            Properties.Settings.Default.Save();
            Close();
        }
    }
}

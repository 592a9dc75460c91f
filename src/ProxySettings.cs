using System;
using System.Windows.Forms;

namespace Zalvalor
{
    /// <summary>
    /// Proxy used by the uploads
    /// </summary>
    public partial class ProxySettings : Form
    {
        public ProxySettings()
        {
            InitializeComponent();

            chk_ProxyEnabled.Checked = Properties.Settings.Default.proxy_enabled;
            txt_ProxyHost.Text = Properties.Settings.Default.proxy_host;
            nud_ProxyPort.Value = Properties.Settings.Default.proxy_port;
            txt_ProxyUser.Text = Properties.Settings.Default.proxy_user;
            txt_ProxyPassword.Text = Properties.Settings.Default.proxy_pwd;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.proxy_enabled = chk_ProxyEnabled.Checked;
            Properties.Settings.Default.proxy_host = txt_ProxyHost.Text;
            Properties.Settings.Default.proxy_port = (int)nud_ProxyPort.Value;
            Properties.Settings.Default.proxy_user = txt_ProxyUser.Text;
            Properties.Settings.Default.proxy_pwd = txt_ProxyPassword.Text;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}

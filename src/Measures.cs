using System.Windows.Forms;

namespace Zalvalor
{
    /// <summary>
    /// Window with the logged records: table and chart
    /// </summary>
    partial class Measures : Form
    {
        public Measures(Device device)
        {
            InitializeComponent();
            Text = Customization.SOFTWARE_NAME + " - " + device.DeviceId;
            Icon = Customization.ICON;
            chartUserControl.Enable(device);
        }
    }
}

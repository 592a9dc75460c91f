using System;
using System.Net;
using System.Text;

namespace Zalvalor
{
    /// <summary>
    /// Sends the device's records to the web service
    /// </summary>
    class Uploader
    {
        private Device device;
        private string tripUrl;

        public string Error { get; private set; }

        public Uploader(Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// Uploads the records as CSV; the service answers with the trip's address
        /// </summary>
        public bool Upload(WebClient webClient)
        {
            try
            {
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers[HttpRequestHeader.ContentType] = "text/csv";
                string url = Customization.UPLOAD_URL + "?id=" + Uri.EscapeDataString(device.DeviceId ?? "");
                tripUrl = webClient.UploadString(url, new Export(device).CSV()).Trim();
                return true;
            }
            catch (Exception e)
            {
                Error = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Opens the uploaded trip in the browser
        /// </summary>
        public void OpenApp()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) // Mono opens no address itself: the desktop's opener does
                System.Diagnostics.Process.Start("xdg-open", tripUrl);
            else
                System.Diagnostics.Process.Start(tripUrl);
        }
    }
}

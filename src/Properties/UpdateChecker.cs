/*
 * Checks a web endpoint for a newer version on a thread-pool timer: the first check runs 3 s after
 * starting, then one runs every hour. Each check downloads LATEST_VERSION_URL + "/latest", parses
 * the text as a Version and raises OnNewVersion when it is greater than the version given to the
 * constructor. Any failure resets latestVersion to null.
 */
using System;
using System.Net;
using System.Threading;

namespace Zalvalor
{
    public class UpdateChecker
    {
        public delegate void newVersion(Version version);
        public event newVersion OnNewVersion;
        private Version currentVersion = null;
        private Version latestVersion = null;
        private Timer timer = null;
        public string LATEST_VERSION_URL = Customization.UPDATE_URL;

        public UpdateChecker(Version cVersion)
        {
            currentVersion = cVersion;
        }

        public void CheckForUpdates_StartTimer() {
            // A second start call while a timer exists is ignored, so checks are never scheduled
            // twice.
            if (timer != null) return;
            timer = new Timer(
                new TimerCallback(CheckForUpdates),
                null,
                TimeSpan.FromSeconds(3),
                TimeSpan.FromHours(1)
                );
        }

        /// <summary>
        /// Expects a running timer; clearing the field afterwards lets CheckForUpdates_StartTimer
        /// create a new one.
        /// </summary>
        public void StopTimer()
        {
            timer.Dispose();
            timer = null;
        }

        /// <summary>
        /// Used as the TimerCallback, so the check and any raised event run on a thread-pool
        /// thread, not the caller's. Every exception is caught here.
        /// </summary>
        public async void CheckForUpdates(object state)
        {
            try {
                using (WebClient client = new WebClient())
                {
                    string stringVersion = await client.DownloadStringTaskAsync(LATEST_VERSION_URL + "/latest");
                    latestVersion = new Version(stringVersion);
                    if (latestVersion > currentVersion)
                    {
                        OnNewVersion(latestVersion);
                    }
                }
            } catch(Exception)
            {
                latestVersion = null;
            }
        }

    }
}

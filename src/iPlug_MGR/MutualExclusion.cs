/*
 * Keeps the applications listed in appNames from running side by side, using one named mutex per
 * application in the Global kernel namespace. Acquire probes every listed name in turn. If none
 * already exists, it creates the caller's mutex and keeps ownership of it in the static field.
 * Otherwise it returns false and, when the blocking application is a different one, shows a
 * message box.
 */
using System;
using System.Collections.Specialized;
using System.Threading;
using System.Windows.Forms;


namespace Zalvalor
{
    class MutualExclusion
    {
        public static Mutex mutex;
        private static NameValueCollection appNames =  new NameValueCollection
        {
            { "admin", "IPlug Admin" },
            { "agent", "Dataflow Agent" },
            { "connector", "IPlug Connector" },
            { "manager", "IPlug Manager" },
           { "manager-logic", "LOG-IC Manager" }
        };

        /// <summary>
        /// Mutex verification
        /// </summary>
        public static bool Acquire(string appName)

        {
            bool status = true;
            string failedAppName = "";
            try
            {
                foreach (string key in appNames)
                {
                    bool success = true;
                    string mutexId = MutexId(key);
                    // success is false when a mutex of that name already exists, which includes
                    // one held by another instance of the caller itself.
                    mutex = new Mutex(true, mutexId, out success);
                    if (!success)
                    {
                        status = false;
                        failedAppName = key;
                        break;
                    }
                    // A successful probe is released and closed at once, so the probe does not
                    // block the other applications.
                    mutex.ReleaseMutex();
                    mutex.Close();
                }

                if (status)
                {
                    mutex = new Mutex(true, MutexId(appName));
                }
                else
                {
                    if(appName != failedAppName)
                    MessageBox.Show("Please close " + appNames[failedAppName] + " if you want to open this application", appNames[appName]);
                }
            }
            catch (AbandonedMutexException ex)
            {
              // status keeps whatever value it had when the exception was thrown.
              Console.WriteLine(ex.Message);
            }

            return status;
        }

        /// <summary>
        /// Set mutex Id
        /// </summary>
        /// <param name="appId">Application Id</param>
        /// <returns>mutex id</returns>
        static private string MutexId(string appId)
        {
            return @"Global\" + appId ;
        }
    }
}

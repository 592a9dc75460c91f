/*
 * Builds the path of a log file inside a fixed subfolder of the user's application-data folder,
 * joining the parts with backslashes.
 */
using System;

namespace Zalvalor
{
    class DebugLog
    {
        private string fileName = "log.txt";
        private string folderName = "IplugManager";
        private string folderPath = "";
        private string filePath = "";
        /// <summary>
        /// Only computes the two paths; it does not create the folder or the file.
        /// </summary>
        public DebugLog()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            folderPath = appData + "\\" + folderName;
            filePath = folderPath + "\\" + fileName;
        }

        public async void WriteAsync(string message)
        {
        }


    }
}

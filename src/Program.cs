/*
 * Starts the manager: when MutualExclusion.Acquire("manager") returns false, Main exits without a
 * window; otherwise it calls CommandsCodes.Codes, sets up rendering and runs FormManager.
 */
using System;
using System.Windows.Forms;

namespace Zalvalor
{
    static class Program
    {
        /// <summary>
        /// Application entry point
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!MutualExclusion.Acquire("manager"))
                return;

            CommandsCodes.Codes();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormManager());
        }
    }
}

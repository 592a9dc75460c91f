/*
 * Static branding strings, the application icon and the service addresses that the other classes
 * read at runtime.
 */
namespace Zalvalor
{
    class Customization
    {
        /*
         * Changing those properties will affect the app branding.
         */
        public static string COMPANY_NAME = "ValdaVo";
        public static string SOFTWARE_NAME = "TiLOG Managing Tool";
        public static string DEVICE_NAME = "TiLOG";
        public static string ICON_NAME = "valdavo-ico";
        public static System.Drawing.Icon ICON = Properties.Resources.valdavo_ico;
        /// <summary>
        /// UpdateChecker copies this value into its own field when it is constructed, so a later
        /// change here does not reach existing checkers.
        /// </summary>
        public static string UPDATE_URL = "http://zalvalor.example/repository/tilog";
        public static string UPLOAD_URL = "http://zalvalor.example/trips";
    }
}

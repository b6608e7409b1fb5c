/*
 * Writes single string values under the product key in HKEY_CURRENT_USER. Each method opens the
 * key with CreateSubKey, which creates it when absent and otherwise returns the existing key, then
 * sets one named value, so repeated calls overwrite the value rather than fail.
 */
using Microsoft.Win32;


namespace Registry
{
    class registry
    {
        public static string  prodVersion = "1.0.0";
        //product registry
        public static string prodKey = "SOFTWARE\\Torlano\\Web-Data-Scraper";
        public static void WriteMyRegistryprojPath(string prodDir)
        {
            RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(prodKey, RegistryKeyPermissionCheck.Default);
            regkeyAppRoot.SetValue("install_dir", prodDir);
            regkeyAppRoot.Close();
        }
    public static void WriteMyRegistryhwid(string hardwareid)
        {
            RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(prodKey, RegistryKeyPermissionCheck.Default);
            regkeyAppRoot.SetValue("hardwareid", hardwareid);
        }

        /// <summary>
        /// Stores the flag text as given; nothing here checks or converts it.
        /// </summary>
        public static void WriteMyRegistryislaunchfromGunnersIDE(string islaunched)
        {
            RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(prodKey, RegistryKeyPermissionCheck.Default);
            regkeyAppRoot.SetValue("islaunched", islaunched);
            regkeyAppRoot.Close();
        }

        public static void WriteMyRegistryprodversion(string prodversion)
        {
            RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(prodKey, RegistryKeyPermissionCheck.Default);
            regkeyAppRoot.SetValue("prodversion", prodversion);
            regkeyAppRoot.Close();
        }


    }
}

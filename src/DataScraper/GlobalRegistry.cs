/*
 * Opens the application's key under HKEY_CURRENT_USER at GlobalVariables.RegKeyPath, creating it
 * when absent, with read-write access for the whole subtree; the caller owns the returned key.
 */
using Microsoft.Win32;

namespace DataScraper
{
    public class GlobalRegistry
    {
       
        public static RegistryKey OpenRegistry()
        {
            RegistryKey regkeyAppRoot = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(GlobalVariables.RegKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
           return regkeyAppRoot;
        }
    }
}

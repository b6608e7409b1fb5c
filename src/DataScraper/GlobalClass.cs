using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Start-up and licence helpers shared by Program and the main form.
    /// </summary>
    class GlobalClass
    {
        /// <summary>
        /// Reads the hardware ids the licence check sends and writes the install folder, hardware
        /// id and version under the product key. WMI is not there on every platform, so the ids
        /// come from the network card, the system drive and the processor count.
        /// </summary>
        public static bool UpdateRegistry()
        {
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                GlobalVariables.MAC_ID = nic == null ? "000000000000" : nic.GetPhysicalAddress().ToString();
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(Application.StartupPath));
                GlobalVariables.HardDrive_ID = drive.TotalSize.ToString("X");
                GlobalVariables.Processor_ID = Environment.ProcessorCount.ToString() + (Environment.Is64BitOperatingSystem ? "-64" : "-32");
                Registry.registry.WriteMyRegistryprojPath(Application.StartupPath);
                Registry.registry.WriteMyRegistryhwid(GlobalVariables.HardDrive_ID + GlobalVariables.MAC_ID + GlobalVariables.Processor_ID);
                Registry.registry.WriteMyRegistryprodversion(Registry.registry.prodVersion);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void ShowRegistrationForm()
        {
            frmRegistration frm = new frmRegistration();
            frm.ShowDialog();
        }
    }
}

/*
 * Holds a shared DataTable and a message text as static fields.
 */
using System.Data;
using System.Management;

namespace DataScraper
{
    public static class ModeSas
    {
        public static DataTable my_table = new DataTable();
        public static string sMessage = string.Empty;
    }
}

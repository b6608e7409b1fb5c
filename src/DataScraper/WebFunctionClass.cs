// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class WebFunctionClass
    {
        public class MessageStatus { public string Status; public string Data; }
        public class UserObj { public string Email, HddID, MacID, ProcID, ProductCode; }
        public static string SourceContains(string url, object obj) { return ""; }
        public static void URLOPEN(string url) { }
    }
}

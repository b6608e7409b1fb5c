// SKELETON: each class here is to be replaced by its real one in its own file.
using System.Windows.Forms;
namespace DataScraper
{
    public class loginForm : Form { }
    public class frmRegistration : Form { }
    public class AboutBox1 : Form { }
    public class DeleteBrowsingHistory : Form { public CheckBox History = new CheckBox(); public CheckBox TempFiles = new CheckBox(); }
    public class scheduler : Form { public scheduler(mainFrm f) { } public scheduler(string file, mainFrm f) { } }
    public class frmMine : Form { public static bool mine; public static bool next; public frmMine(mainFrm f) { } }
    public class frmSettings : Form { public frmSettings(mainFrm f) { } }
    public class frmExternalLinks : Form { public frmExternalLinks(mainFrm f) { } }
    public class ColumnName : Form { }
    public class RenameLink : Form { public TextBox newName = new TextBox(); public RenameLink(string name) { } }
    public class WebFunctionClass
    {
        public class MessageStatus { public string Status; public string Data; }
        public class UserObj { public string Email, HddID, MacID, ProcID, ProductCode; }
        public static string SourceContains(string url, object obj) { return ""; }
        public static void URLOPEN(string url) { }
    }
}

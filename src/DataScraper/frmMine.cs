// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class frmMine : Form { public static bool mine; public static bool next; public frmMine(mainFrm f) { } }
}

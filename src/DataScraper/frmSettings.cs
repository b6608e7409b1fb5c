// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class frmSettings : Form { public frmSettings(mainFrm f) { } }
}

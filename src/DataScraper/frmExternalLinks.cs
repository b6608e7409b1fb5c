// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class frmExternalLinks : Form { public frmExternalLinks(mainFrm f) { } }
}

// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class scheduler : Form { public scheduler(mainFrm f) { } public scheduler(string file, mainFrm f) { } }
}

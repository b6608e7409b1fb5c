// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class DeleteBrowsingHistory : Form { public CheckBox History = new CheckBox(); public CheckBox TempFiles = new CheckBox(); }
}

// SKELETON: to be replaced by the real class.
using System.Windows.Forms;
namespace DataScraper
{
    public class RenameLink : Form { public TextBox newName = new TextBox(); public RenameLink(string name) { } }
}

/*
 * Builds a fixed-size About dialog entirely in code. It shows the product name from the executing
 * assembly's AssemblyProductAttribute, the assembly's version number and a one-line description,
 * and has one OK button that closes it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// The product name and version of the running assembly.
    /// </summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The product string is used twice: as the bold heading label and in the window title
            // set below.
            string product = ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            Label lblProduct = new Label { Text = product, Location = new Point(12, 15), AutoSize = true, Font = new Font(Font.FontFamily, 12, FontStyle.Bold) };
            Label lblVersion = new Label { Text = "Version " + assembly.GetName().Version, Location = new Point(12, 45), AutoSize = true };
            Label lblInfo = new Label { Text = "Web data scraper", Location = new Point(12, 67), AutoSize = true };
            // Because DialogResult is OK, clicking closes the modal dialog without any Click
            // handler.
            Button btnOK = new Button { Text = "OK", Location = new Point(207, 100), Size = new Size(75, 25), DialogResult = DialogResult.OK };

            Text = "About " + product;
            ClientSize = new Size(294, 137);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // OK is both the accept and the cancel button, so Enter and Escape each close the box
            // with DialogResult.OK.
            AcceptButton = btnOK;
            CancelButton = btnOK;
            Controls.AddRange(new Control[] { lblProduct, lblVersion, lblInfo, btnOK });
        }
    }
}

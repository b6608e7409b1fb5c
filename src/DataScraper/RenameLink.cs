/*
 * Modal prompt prefilled with a favourite's current name. It only collects text; the caller reads
 * newName.Text after an OK result and applies the rename itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Asks for a favourite's new name; the caller reads newName after OK.
    /// </summary>
    public class RenameLink : Form
    {
        /// <summary>
        /// Public so the caller can read the edited text. It is not trimmed or checked here, so an
        /// empty name comes back exactly as typed.
        /// </summary>
        public TextBox newName;

        public RenameLink(string name)
        {
            Label lblName = new Label { Text = "New name:", Location = new Point(12, 19), AutoSize = true };
            // Starting from the current name means OK with no edit returns that name unchanged.
            newName = new TextBox { Text = name, Location = new Point(85, 16), Width = 300 };
            Button btnOK = new Button { Text = "OK", Location = new Point(229, 52), Size = new Size(75, 25), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(310, 52), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };

            Text = "Rename";
            ClientSize = new Size(397, 89);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblName, newName, btnOK, btnCancel });
        }
    }
}

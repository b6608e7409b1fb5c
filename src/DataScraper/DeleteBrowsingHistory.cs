/*
 * Modal dialog offering two choices of what to clear. It does no clearing itself; the caller reads
 * History.Checked and TempFiles.Checked after ShowDialog returns OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Asks what to clear; the caller reads History and TempFiles after OK.
    /// </summary>
    public class DeleteBrowsingHistory : Form
    {
        /// <summary>
        /// Public so the caller can read the choices once the dialog has returned.
        /// </summary>
        public CheckBox History;
        public CheckBox TempFiles;

        public DeleteBrowsingHistory()
        {
            // Browsing history starts checked and temporary files unchecked, so pressing OK with
            // no changes asks for the history only.
            History = new CheckBox { Text = "Browsing history", Location = new Point(15, 12), AutoSize = true, Checked = true };
            TempFiles = new CheckBox { Text = "Temporary Internet files and cookies", Location = new Point(15, 38), AutoSize = true };
            // Both buttons close the dialog through their DialogResult alone; no handler runs.
            Button btnOK = new Button { Text = "OK", Location = new Point(134, 74), Size = new Size(75, 25), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(215, 74), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };

            Text = "Delete Browsing History";
            ClientSize = new Size(302, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { History, TempFiles, btnOK, btnCancel });
        }
    }
}

/*
 * Modal prompt for a grid column name. The OK handler writes the trimmed text to the shared
 * MainVariables.ColumnName and then closes with OK. Cancel closes without touching that field, so
 * the caller should read it only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Asks for the name of the grid column a capture fills; OK stores it in
    /// MainVariables.ColumnName.
    /// </summary>
    public class ColumnName : Form
    {
        private TextBox txtName;

        public ColumnName()
        {
            Label lblName = new Label { Text = "Column name:", Location = new Point(12, 19), AutoSize = true };
            txtName = new TextBox { Location = new Point(100, 16), Width = 220 };
            Button btnOK = new Button { Text = "OK", Location = new Point(164, 52), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "Cancel", Location = new Point(245, 52), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            // btnOK has no preset DialogResult. The handler sets it only after storing the name,
            // so the value is saved before the dialog closes.
            btnOK.Click += btnOK_Click;

            Text = "Column Name";
            ClientSize = new Size(334, 89);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblName, txtName, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming turns "  Price " into "Price", and an all-blank entry is stored as an empty
            // string.
            MainVariables.ColumnName = txtName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}

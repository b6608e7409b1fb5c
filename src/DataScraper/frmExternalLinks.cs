/*
 * Collects the start URLs in one of two ways and reports which way through DialogResult. "Use
 * list" stores the non-blank lines and returns Yes, "Generate" stores the pattern parts and
 * returns OK, and Cancel returns Cancel. Both paths write the same shared MainVariables fields, so
 * the caller must check the result to know how to read link1st.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataScraper
{
    /// <summary>
    /// Asks for the configuration's main URLs: Yes with a typed list in MainVariables.link1st,
    /// one URL a line; OK with the parts of a URL pattern (link1st, linknumber, Step, Counter,
    /// linklast) that useExternalLink builds the URLs from.
    /// </summary>
    public class frmExternalLinks : Form
    {
        private readonly mainFrm frmMain;
        private TextBox txt_links;
        private Button btn_uselist;
        private TextBox txt_first;
        private NumericUpDown num_start;
        private NumericUpDown num_step;
        private NumericUpDown num_count;
        private TextBox txt_last;
        private Button btn_generate;
        private Button btn_cancel;

        public frmExternalLinks(mainFrm mainForm)
        {
            frmMain = mainForm;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txt_links = new TextBox();
            this.btn_uselist = new Button();
            this.txt_first = new TextBox();
            this.num_start = new NumericUpDown();
            this.num_step = new NumericUpDown();
            this.num_count = new NumericUpDown();
            this.txt_last = new TextBox();
            this.btn_generate = new Button();
            this.btn_cancel = new Button();
            Label lbl_list = new Label();
            Label lbl_pattern = new Label();
            Label lbl_first = new Label();
            Label lbl_start = new Label();
            Label lbl_step = new Label();
            Label lbl_count = new Label();
            Label lbl_last = new Label();
            lbl_list.Location = new Point(12, 9);
            lbl_list.Size = new Size(400, 18);
            lbl_list.Text = "URL list, one URL a line:";
            this.txt_links.Location = new Point(12, 30);
            this.txt_links.Size = new Size(416, 100);
            this.txt_links.Multiline = true;
            this.txt_links.ScrollBars = ScrollBars.Vertical;
            this.btn_uselist.Location = new Point(328, 136);
            this.btn_uselist.Size = new Size(100, 25);
            this.btn_uselist.Text = "Use list";
            this.btn_uselist.Click += new EventHandler(this.btn_uselist_Click);
            lbl_pattern.Location = new Point(12, 176);
            lbl_pattern.Size = new Size(400, 18);
            lbl_pattern.Text = "URLs from a pattern: first part + number + last part";
            lbl_first.Location = new Point(12, 202);
            lbl_first.Size = new Size(90, 18);
            lbl_first.Text = "First part:";
            this.txt_first.Location = new Point(110, 200);
            this.txt_first.Size = new Size(318, 20);
            lbl_start.Location = new Point(12, 230);
            lbl_start.Size = new Size(90, 18);
            lbl_start.Text = "Start number:";
            this.num_start.Location = new Point(110, 228);
            this.num_start.Size = new Size(70, 20);
            this.num_start.Maximum = 1000000;
            this.num_start.Value = 1;
            lbl_step.Location = new Point(190, 230);
            lbl_step.Size = new Size(40, 18);
            lbl_step.Text = "Step:";
            this.num_step.Location = new Point(232, 228);
            this.num_step.Size = new Size(60, 20);
            this.num_step.Minimum = 1;
            this.num_step.Maximum = 1000000;
            this.num_step.Value = 1;
            lbl_count.Location = new Point(300, 230);
            lbl_count.Size = new Size(50, 18);
            lbl_count.Text = "Count:";
            this.num_count.Location = new Point(358, 228);
            this.num_count.Size = new Size(70, 20);
            this.num_count.Minimum = 1;
            this.num_count.Maximum = 100000;
            this.num_count.Value = 1;
            lbl_last.Location = new Point(12, 258);
            lbl_last.Size = new Size(90, 18);
            lbl_last.Text = "Last part:";
            this.txt_last.Location = new Point(110, 256);
            this.txt_last.Size = new Size(318, 20);
            this.btn_generate.Location = new Point(247, 290);
            this.btn_generate.Size = new Size(100, 25);
            this.btn_generate.Text = "Generate";
            this.btn_generate.Click += new EventHandler(this.btn_generate_Click);
            this.btn_cancel.Location = new Point(353, 290);
            this.btn_cancel.Size = new Size(75, 25);
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(440, 327);
            this.Controls.AddRange(new Control[] { lbl_list, this.txt_links, this.btn_uselist, lbl_pattern, lbl_first, this.txt_first, lbl_start, this.num_start, lbl_step, this.num_step, lbl_count, this.num_count, lbl_last, this.txt_last, this.btn_generate, this.btn_cancel });
            this.CancelButton = this.btn_cancel;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "External links";
        }

        private void btn_uselist_Click(object sender, EventArgs e)
        {
            // Lines that are blank or whitespace-only are dropped, but kept lines are not trimmed;
            // "a\n \nb" becomes "a\nb".
            MainVariables.link1st = string.Join("\n", Array.FindAll(txt_links.Lines, line => line.Trim() != ""));
            // If only blank lines were entered, no DialogResult is set, so the dialog stays open
            // with link1st left as "".
            if (MainVariables.link1st != "")
            {
                DialogResult = DialogResult.Yes;
            }
        }

        private void btn_generate_Click(object sender, EventArgs e)
        {
            MainVariables.link1st = txt_first.Text;
            MainVariables.linknumber = (int)num_start.Value;
            // Step and Count have a minimum of 1 at the control, while Start may be 0.
            MainVariables.Step = (int)num_step.Value;
            MainVariables.Counter = (int)num_count.Value;
            MainVariables.linklast = txt_last.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

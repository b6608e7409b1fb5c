using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DataScraper
{
    /// <summary>
    /// Lists the favourite links saved in links.xml and removes the chosen ones; the main form
    /// reloads its favourites menu when this closes.
    /// </summary>
    public class frmSettings : Form
    {
        private readonly mainFrm frmMain;
        private ListBox lst_links;
        private Button btn_remove;
        private Button btn_close;

        public frmSettings(mainFrm mainForm)
        {
            frmMain = mainForm;
            InitializeComponent();
            LoadLinks();
        }

        private void InitializeComponent()
        {
            this.lst_links = new ListBox();
            this.btn_remove = new Button();
            this.btn_close = new Button();
            Label lbl_links = new Label();
            lbl_links.Location = new Point(12, 9);
            lbl_links.Size = new Size(300, 18);
            lbl_links.Text = "Favourite links:";
            this.lst_links.Location = new Point(12, 30);
            this.lst_links.Size = new Size(416, 160);
            this.lst_links.SelectionMode = SelectionMode.MultiExtended;
            this.btn_remove.Location = new Point(272, 200);
            this.btn_remove.Size = new Size(75, 25);
            this.btn_remove.Text = "Remove";
            this.btn_remove.Click += new EventHandler(this.btn_remove_Click);
            this.btn_close.Location = new Point(353, 200);
            this.btn_close.Size = new Size(75, 25);
            this.btn_close.Text = "Close";
            this.btn_close.DialogResult = DialogResult.OK;
            this.ClientSize = new Size(440, 237);
            this.Controls.AddRange(new Control[] { lbl_links, this.lst_links, this.btn_remove, this.btn_close });
            this.AcceptButton = this.btn_close;
            this.CancelButton = this.btn_close;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Text = "Settings";
        }

        private void LoadLinks()
        {
            lst_links.Items.Clear();
            if (File.Exists(MainVariables.linksXml))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(MainVariables.linksXml);
                foreach (XmlElement node in doc.DocumentElement.ChildNodes)
                {
                    lst_links.Items.Add(node.InnerText);
                }
            }
        }

        private void btn_remove_Click(object sender, EventArgs e)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(MainVariables.linksXml);
            XmlNodeList nodes = doc.DocumentElement.ChildNodes;
            for (int k = nodes.Count - 1; k >= 0; k--)
            {
                if (lst_links.SelectedItems.Contains(nodes[k].InnerText))
                {
                    doc.DocumentElement.RemoveChild(nodes[k]);
                }
            }
            doc.Save(MainVariables.linksXml);
            LoadLinks();
        }
    }
}

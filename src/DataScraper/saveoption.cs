/*
 * Shows a small dialog where the user picks csv or txt, and passes that choice out only through
 * the shared GlobalVariables.filetype field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DataScraper
{
	public class saveoption : Form
	{
		private Button cancelbutton;

		private Button savebutton;

		private RadioButton txtradio;

		private RadioButton csvradio;

		private Panel panel1;

		private IContainer components = null;

		public saveoption()
		{
			this.InitializeComponent();
		}

		private void savebutton_Click(object sender, System.EventArgs e)
		{
			// If neither radio is checked, filetype keeps whatever value it already held.
			if (this.csvradio.Checked)
			{
				GlobalVariables.filetype = "csv";
			}
			else if (this.txtradio.Checked)
			{
				GlobalVariables.filetype = "txt";
			}
			this.Close();
		}

		private void cancelbutton_Click(object sender, System.EventArgs e)
		{
			// An empty string marks that the user cancelled.
			GlobalVariables.filetype = "";
			this.Close();
		}

		/// <summary>
		/// Closing through the window's close box runs only this empty handler, so filetype keeps
		/// its earlier value.
		/// </summary>
		private void saveoption_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(saveoption));
			this.cancelbutton = new Button();
			this.savebutton = new Button();
			this.txtradio = new RadioButton();
			this.csvradio = new RadioButton();
			this.panel1 = new Panel();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.cancelbutton, "cancelbutton");
			this.cancelbutton.FlatAppearance.BorderColor = Color.SteelBlue;
			this.cancelbutton.Name = "cancelbutton";
			this.cancelbutton.UseVisualStyleBackColor = true;
			this.cancelbutton.Click += new System.EventHandler(this.cancelbutton_Click);
			resources.ApplyResources(this.savebutton, "savebutton");
			this.savebutton.FlatAppearance.BorderColor = Color.SteelBlue;
			this.savebutton.ForeColor = Color.MidnightBlue;
			this.savebutton.Name = "savebutton";
			this.savebutton.UseVisualStyleBackColor = true;
			this.savebutton.Click += new System.EventHandler(this.savebutton_Click);
			resources.ApplyResources(this.txtradio, "txtradio");
			this.txtradio.ForeColor = Color.MidnightBlue;
			this.txtradio.Name = "txtradio";
			this.txtradio.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.csvradio, "csvradio");
			this.csvradio.Checked = true;
			this.csvradio.ForeColor = Color.MidnightBlue;
			this.csvradio.Name = "csvradio";
			this.csvradio.TabStop = true;
			this.csvradio.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.cancelbutton);
			this.panel1.Controls.Add(this.savebutton);
			this.panel1.Controls.Add(this.csvradio);
			this.panel1.Controls.Add(this.txtradio);
			this.panel1.Name = "panel1";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.WhiteSmoke;
			base.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "saveoption";
			base.FormClosing += new FormClosingEventHandler(this.saveoption_FormClosing);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

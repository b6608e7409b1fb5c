namespace DataScraper
{
    partial class frmtoolbox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmtoolbox));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_capturetxt = new System.Windows.Forms.Button();
            this.btn_captureHtml = new System.Windows.Forms.Button();
            this.btn_imageURl = new System.Windows.Forms.Button();
            this.btn_click = new System.Windows.Forms.Button();
            this.btn_movetonext = new System.Windows.Forms.Button();
            this.btn_CongigClick = new System.Windows.Forms.Button();
            this.btn_captureLink = new System.Windows.Forms.Button();
            this.btn_nxtpagelink = new System.Windows.Forms.Button();
            this.txt_capture = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.moreoptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.followingtext = new System.Windows.Forms.ToolStripMenuItem();
            this.moreContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureURLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_regex = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_applyregex = new System.Windows.Forms.Button();
            this.txt_regex = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.moreoptions.SuspendLayout();
            this.pnl_regex.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_capture, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btn_capturetxt, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_captureHtml, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_imageURl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn_click, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btn_movetonext, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btn_CongigClick, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btn_captureLink, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn_nxtpagelink, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btn_capturetxt
            // 
            resources.ApplyResources(this.btn_capturetxt, "btn_capturetxt");
            this.btn_capturetxt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_capturetxt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_capturetxt.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_capturetxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_capturetxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_capturetxt.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_capturetxt.Name = "btn_capturetxt";
            this.btn_capturetxt.UseVisualStyleBackColor = false;
            this.btn_capturetxt.Click += new System.EventHandler(this.btn_capturetxt_Click);
            // 
            // btn_captureHtml
            // 
            resources.ApplyResources(this.btn_captureHtml, "btn_captureHtml");
            this.btn_captureHtml.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureHtml.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_captureHtml.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_captureHtml.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureHtml.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureHtml.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_captureHtml.Name = "btn_captureHtml";
            this.btn_captureHtml.UseVisualStyleBackColor = false;
            this.btn_captureHtml.Click += new System.EventHandler(this.btn_captureHtml_Click);
            // 
            // btn_imageURl
            // 
            resources.ApplyResources(this.btn_imageURl, "btn_imageURl");
            this.btn_imageURl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_imageURl.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_imageURl.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_imageURl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_imageURl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_imageURl.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_imageURl.Name = "btn_imageURl";
            this.btn_imageURl.UseVisualStyleBackColor = false;
            this.btn_imageURl.Click += new System.EventHandler(this.btn_imageURl_Click);
            // 
            // btn_click
            // 
            resources.ApplyResources(this.btn_click, "btn_click");
            this.btn_click.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_click.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_click.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_click.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_click.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_click.Name = "btn_click";
            this.btn_click.UseVisualStyleBackColor = false;
            this.btn_click.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_click_MouseClick);
            // 
            // btn_movetonext
            // 
            resources.ApplyResources(this.btn_movetonext, "btn_movetonext");
            this.btn_movetonext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_movetonext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_movetonext.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_movetonext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_movetonext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_movetonext.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_movetonext.Name = "btn_movetonext";
            this.btn_movetonext.UseVisualStyleBackColor = false;
            this.btn_movetonext.Click += new System.EventHandler(this.btn_movetonext_Click);
            // 
            // btn_CongigClick
            // 
            resources.ApplyResources(this.btn_CongigClick, "btn_CongigClick");
            this.btn_CongigClick.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CongigClick.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_CongigClick.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_CongigClick.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CongigClick.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_CongigClick.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_CongigClick.Name = "btn_CongigClick";
            this.btn_CongigClick.UseVisualStyleBackColor = false;
            this.btn_CongigClick.Click += new System.EventHandler(this.btn_CongigClick_Click);
            // 
            // btn_captureLink
            // 
            resources.ApplyResources(this.btn_captureLink, "btn_captureLink");
            this.btn_captureLink.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureLink.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_captureLink.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_captureLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_captureLink.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_captureLink.Name = "btn_captureLink";
            this.btn_captureLink.UseVisualStyleBackColor = false;
            this.btn_captureLink.Click += new System.EventHandler(this.btn_captureLink_Click);
            // 
            // btn_nxtpagelink
            // 
            resources.ApplyResources(this.btn_nxtpagelink, "btn_nxtpagelink");
            this.btn_nxtpagelink.BackColor = System.Drawing.Color.White;
            this.btn_nxtpagelink.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_nxtpagelink.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.btn_nxtpagelink.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_nxtpagelink.Name = "btn_nxtpagelink";
            this.btn_nxtpagelink.UseVisualStyleBackColor = false;
            this.btn_nxtpagelink.Click += new System.EventHandler(this.btn_nxtpagelink_Click);
            // 
            // txt_capture
            // 
            resources.ApplyResources(this.txt_capture, "txt_capture");
            this.txt_capture.BackColor = System.Drawing.Color.White;
            this.txt_capture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_capture.Name = "txt_capture";
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // moreoptions
            // 
            resources.ApplyResources(this.moreoptions, "moreoptions");
            this.moreoptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.followingtext,
            this.moreContentToolStripMenuItem,
            this.regexToolStripMenuItem,
            this.captureURLToolStripMenuItem,
            this.captureNumberToolStripMenuItem,
            this.captureEmailToolStripMenuItem});
            this.moreoptions.Name = "contextMenuStrip1";
            // 
            // followingtext
            // 
            resources.ApplyResources(this.followingtext, "followingtext");
            this.followingtext.Name = "followingtext";
            this.followingtext.Click += new System.EventHandler(this.followingtext_Click);
            // 
            // moreContentToolStripMenuItem
            // 
            resources.ApplyResources(this.moreContentToolStripMenuItem, "moreContentToolStripMenuItem");
            this.moreContentToolStripMenuItem.Name = "moreContentToolStripMenuItem";
            this.moreContentToolStripMenuItem.Click += new System.EventHandler(this.moreContentToolStripMenuItem_Click);
            // 
            // regexToolStripMenuItem
            // 
            resources.ApplyResources(this.regexToolStripMenuItem, "regexToolStripMenuItem");
            this.regexToolStripMenuItem.Name = "regexToolStripMenuItem";
            this.regexToolStripMenuItem.Click += new System.EventHandler(this.regexToolStripMenuItem_Click);
            // 
            // captureURLToolStripMenuItem
            // 
            resources.ApplyResources(this.captureURLToolStripMenuItem, "captureURLToolStripMenuItem");
            this.captureURLToolStripMenuItem.Name = "captureURLToolStripMenuItem";
            this.captureURLToolStripMenuItem.Click += new System.EventHandler(this.captureURLToolStripMenuItem_Click);
            // 
            // captureNumberToolStripMenuItem
            // 
            resources.ApplyResources(this.captureNumberToolStripMenuItem, "captureNumberToolStripMenuItem");
            this.captureNumberToolStripMenuItem.Name = "captureNumberToolStripMenuItem";
            this.captureNumberToolStripMenuItem.Click += new System.EventHandler(this.captureNumberToolStripMenuItem_Click);
            // 
            // captureEmailToolStripMenuItem
            // 
            resources.ApplyResources(this.captureEmailToolStripMenuItem, "captureEmailToolStripMenuItem");
            this.captureEmailToolStripMenuItem.Name = "captureEmailToolStripMenuItem";
            this.captureEmailToolStripMenuItem.Click += new System.EventHandler(this.captureEmailToolStripMenuItem_Click);
            // 
            // pnl_regex
            // 
            resources.ApplyResources(this.pnl_regex, "pnl_regex");
            this.pnl_regex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_regex.Controls.Add(this.btn_cancel);
            this.pnl_regex.Controls.Add(this.label1);
            this.pnl_regex.Controls.Add(this.btn_applyregex);
            this.pnl_regex.Controls.Add(this.txt_regex);
            this.pnl_regex.Name = "pnl_regex";
            // 
            // btn_cancel
            // 
            resources.ApplyResources(this.btn_cancel, "btn_cancel");
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_applyregex
            // 
            resources.ApplyResources(this.btn_applyregex, "btn_applyregex");
            this.btn_applyregex.Name = "btn_applyregex";
            this.btn_applyregex.UseVisualStyleBackColor = true;
            this.btn_applyregex.Click += new System.EventHandler(this.btn_applyregex_Click);
            // 
            // txt_regex
            // 
            resources.ApplyResources(this.txt_regex, "txt_regex");
            this.txt_regex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_regex.Name = "txt_regex";
            // 
            // frmtoolbox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnl_regex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmtoolbox";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmtoolbox_FormClosing);
            this.Load += new System.EventHandler(this.frmtoolbox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.moreoptions.ResumeLayout(false);
            this.pnl_regex.ResumeLayout(false);
            this.pnl_regex.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_capturetxt;
        private System.Windows.Forms.Button btn_captureHtml;
        private System.Windows.Forms.Button btn_imageURl;
        private System.Windows.Forms.Button btn_click;
        private System.Windows.Forms.Button btn_movetonext;
        private System.Windows.Forms.Button btn_CongigClick;
        private System.Windows.Forms.Button btn_captureLink;
        private System.Windows.Forms.Button btn_nxtpagelink;
        private System.Windows.Forms.TextBox txt_capture;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ContextMenuStrip moreoptions;
        private System.Windows.Forms.ToolStripMenuItem followingtext;
        private System.Windows.Forms.ToolStripMenuItem moreContentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem regexToolStripMenuItem;
        private System.Windows.Forms.Panel pnl_regex;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_applyregex;
        private System.Windows.Forms.TextBox txt_regex;
        private System.Windows.Forms.ToolStripMenuItem captureURLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}

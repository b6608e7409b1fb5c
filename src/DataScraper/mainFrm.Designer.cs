namespace DataScraper
{
	partial class mainFrm
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataScraper.mainFrm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.lstAlertBox = new System.Windows.Forms.ListBox();
            this.lstAlertSys = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lsv_capturedData = new System.Windows.Forms.ListView();
            this.rtfLst = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbl_version = new System.Windows.Forms.Label();
            this.lbl_image = new System.Windows.Forms.Label();
            this.lbl_status = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pbBar = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.AddTofavMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_scheduler = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteBrowserHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.UrlExtrernalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.stopconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.setting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tryAutoScrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePreviewDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_online = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_activate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbEn = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbFr = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbDe = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbPt = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbEs = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbHi = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripBrowserStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.adrBar = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_startConfig = new System.Windows.Forms.ToolStripButton();
            this.btn_stopConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_openconfig = new System.Windows.Forms.ToolStripButton();
            this.btn_saveconfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_startmining = new System.Windows.Forms.ToolStripButton();
            this.Label15 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_back = new System.Windows.Forms.ToolStripButton();
            this.btn_fwd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.DropDownFavSite = new System.Windows.Forms.ToolStripDropDownButton();
            this.ComboboxAddressBar = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_navigate = new System.Windows.Forms.ToolStripButton();
            this.btn_stopNavigating = new System.Windows.Forms.ToolStripButton();
            this.btn_addbookmark = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_externallink = new System.Windows.Forms.ToolStripButton();
            this.dropdownitemmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Time_Out = new System.Windows.Forms.Timer(this.components);
            this.panel15 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.savethread = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pbBar.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.adrBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.dropdownitemmenu.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer1.Panel2Collapsed = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.browser);
            this.panel4.Controls.Add(this.lstAlertBox);
            this.panel4.Controls.Add(this.lstAlertSys);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // browser
            // 
            resources.ApplyResources(this.browser, "browser");
            this.browser.Name = "browser";
            this.browser.ScriptErrorsSuppressed = true;
            this.browser.Url = new System.Uri("", System.UriKind.Relative);
            this.browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            this.browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.browser_Navigating);
            this.browser.NewWindow += new System.ComponentModel.CancelEventHandler(this.browser_NewWindow);
            // 
            // lstAlertBox
            // 
            resources.ApplyResources(this.lstAlertBox, "lstAlertBox");
            this.lstAlertBox.FormattingEnabled = true;
            this.lstAlertBox.Items.AddRange(new object[] {
            resources.GetString("lstAlertBox.Items"),
            resources.GetString("lstAlertBox.Items1"),
            resources.GetString("lstAlertBox.Items2"),
            resources.GetString("lstAlertBox.Items3"),
            resources.GetString("lstAlertBox.Items4"),
            resources.GetString("lstAlertBox.Items5"),
            resources.GetString("lstAlertBox.Items6"),
            resources.GetString("lstAlertBox.Items7"),
            resources.GetString("lstAlertBox.Items8"),
            resources.GetString("lstAlertBox.Items9"),
            resources.GetString("lstAlertBox.Items10"),
            resources.GetString("lstAlertBox.Items11"),
            resources.GetString("lstAlertBox.Items12"),
            resources.GetString("lstAlertBox.Items13"),
            resources.GetString("lstAlertBox.Items14"),
            resources.GetString("lstAlertBox.Items15"),
            resources.GetString("lstAlertBox.Items16"),
            resources.GetString("lstAlertBox.Items17"),
            resources.GetString("lstAlertBox.Items18"),
            resources.GetString("lstAlertBox.Items19"),
            resources.GetString("lstAlertBox.Items20"),
            resources.GetString("lstAlertBox.Items21"),
            resources.GetString("lstAlertBox.Items22"),
            resources.GetString("lstAlertBox.Items23"),
            resources.GetString("lstAlertBox.Items24"),
            resources.GetString("lstAlertBox.Items25"),
            resources.GetString("lstAlertBox.Items26"),
            resources.GetString("lstAlertBox.Items27"),
            resources.GetString("lstAlertBox.Items28"),
            resources.GetString("lstAlertBox.Items29"),
            resources.GetString("lstAlertBox.Items30"),
            resources.GetString("lstAlertBox.Items31"),
            resources.GetString("lstAlertBox.Items32"),
            resources.GetString("lstAlertBox.Items33"),
            resources.GetString("lstAlertBox.Items34"),
            resources.GetString("lstAlertBox.Items35"),
            resources.GetString("lstAlertBox.Items36"),
            resources.GetString("lstAlertBox.Items37"),
            resources.GetString("lstAlertBox.Items38"),
            resources.GetString("lstAlertBox.Items39"),
            resources.GetString("lstAlertBox.Items40"),
            resources.GetString("lstAlertBox.Items41"),
            resources.GetString("lstAlertBox.Items42"),
            resources.GetString("lstAlertBox.Items43"),
            resources.GetString("lstAlertBox.Items44"),
            resources.GetString("lstAlertBox.Items45"),
            resources.GetString("lstAlertBox.Items46"),
            resources.GetString("lstAlertBox.Items47"),
            resources.GetString("lstAlertBox.Items48"),
            resources.GetString("lstAlertBox.Items49"),
            resources.GetString("lstAlertBox.Items50"),
            resources.GetString("lstAlertBox.Items51"),
            resources.GetString("lstAlertBox.Items52"),
            resources.GetString("lstAlertBox.Items53"),
            resources.GetString("lstAlertBox.Items54"),
            resources.GetString("lstAlertBox.Items55"),
            resources.GetString("lstAlertBox.Items56"),
            resources.GetString("lstAlertBox.Items57"),
            resources.GetString("lstAlertBox.Items58"),
            resources.GetString("lstAlertBox.Items59"),
            resources.GetString("lstAlertBox.Items60"),
            resources.GetString("lstAlertBox.Items61"),
            resources.GetString("lstAlertBox.Items62"),
            resources.GetString("lstAlertBox.Items63"),
            resources.GetString("lstAlertBox.Items64")});
            this.lstAlertBox.Name = "lstAlertBox";
            // 
            // lstAlertSys
            // 
            resources.ApplyResources(this.lstAlertSys, "lstAlertSys");
            this.lstAlertSys.FormattingEnabled = true;
            this.lstAlertSys.Items.AddRange(new object[] {
            resources.GetString("lstAlertSys.Items"),
            resources.GetString("lstAlertSys.Items1"),
            resources.GetString("lstAlertSys.Items2"),
            resources.GetString("lstAlertSys.Items3"),
            resources.GetString("lstAlertSys.Items4"),
            resources.GetString("lstAlertSys.Items5"),
            resources.GetString("lstAlertSys.Items6"),
            resources.GetString("lstAlertSys.Items7"),
            resources.GetString("lstAlertSys.Items8"),
            resources.GetString("lstAlertSys.Items9"),
            resources.GetString("lstAlertSys.Items10"),
            resources.GetString("lstAlertSys.Items11"),
            resources.GetString("lstAlertSys.Items12"),
            resources.GetString("lstAlertSys.Items13"),
            resources.GetString("lstAlertSys.Items14"),
            resources.GetString("lstAlertSys.Items15"),
            resources.GetString("lstAlertSys.Items16"),
            resources.GetString("lstAlertSys.Items17"),
            resources.GetString("lstAlertSys.Items18"),
            resources.GetString("lstAlertSys.Items19"),
            resources.GetString("lstAlertSys.Items20"),
            resources.GetString("lstAlertSys.Items21"),
            resources.GetString("lstAlertSys.Items22")});
            this.lstAlertSys.Name = "lstAlertSys";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lsv_capturedData);
            this.panel1.Controls.Add(this.rtfLst);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lsv_capturedData
            // 
            this.lsv_capturedData.BackColor = System.Drawing.SystemColors.Window;
            this.lsv_capturedData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lsv_capturedData, "lsv_capturedData");
            this.lsv_capturedData.FullRowSelect = true;
            this.lsv_capturedData.GridLines = true;
            this.lsv_capturedData.HideSelection = false;
            this.lsv_capturedData.Name = "lsv_capturedData";
            this.lsv_capturedData.UseCompatibleStateImageBehavior = false;
            this.lsv_capturedData.View = System.Windows.Forms.View.Details;
            // 
            // rtfLst
            // 
            resources.ApplyResources(this.rtfLst, "rtfLst");
            this.rtfLst.Name = "rtfLst";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lbl_version);
            this.panel2.Controls.Add(this.lbl_image);
            this.panel2.Controls.Add(this.lbl_status);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lbl_version
            // 
            resources.ApplyResources(this.lbl_version, "lbl_version");
            this.lbl_version.BackColor = System.Drawing.Color.Transparent;
            this.lbl_version.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_version.Name = "lbl_version";
            // 
            // lbl_image
            // 
            resources.ApplyResources(this.lbl_image, "lbl_image");
            this.lbl_image.Name = "lbl_image";
            // 
            // lbl_status
            // 
            this.lbl_status.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbl_status, "lbl_status");
            this.lbl_status.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lbl_status.Name = "lbl_status";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pbBar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pbBar
            // 
            this.pbBar.BackColor = System.Drawing.Color.Transparent;
            this.pbBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pbBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.toolStripMenuItem3,
            this.tlbLanguage});
            resources.ApplyResources(this.pbBar, "pbBar");
            this.pbBar.Name = "pbBar";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.AddTofavMenuItem,
            this.toolStripSeparator7,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // AddTofavMenuItem
            // 
            resources.ApplyResources(this.AddTofavMenuItem, "AddTofavMenuItem");
            this.AddTofavMenuItem.Name = "AddTofavMenuItem";
            this.AddTofavMenuItem.Click += new System.EventHandler(this.AddTofavMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.mainFrm_FormClosing);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_scheduler,
            this.deleteBrowserHistoryToolStripMenuItem,
            this.toolStripMenuItem13,
            this.UrlExtrernalMenuItem,
            this.startconfig,
            this.stopconfig,
            this.toolStripSeparator4,
            this.toolStripMenuItem6,
            this.toolStripSeparator1,
            this.setting,
            this.toolStripSeparator10,
            this.tryAutoScrollToolStripMenuItem,
            this.savePreviewDataToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // btn_scheduler
            // 
            resources.ApplyResources(this.btn_scheduler, "btn_scheduler");
            this.btn_scheduler.Name = "btn_scheduler";
            this.btn_scheduler.Click += new System.EventHandler(this.btn_scheduler_Click);
            // 
            // deleteBrowserHistoryToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteBrowserHistoryToolStripMenuItem, "deleteBrowserHistoryToolStripMenuItem");
            this.deleteBrowserHistoryToolStripMenuItem.Name = "deleteBrowserHistoryToolStripMenuItem";
            this.deleteBrowserHistoryToolStripMenuItem.Click += new System.EventHandler(this.deleteBrowserHistoryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            resources.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
            // 
            // UrlExtrernalMenuItem
            // 
            resources.ApplyResources(this.UrlExtrernalMenuItem, "UrlExtrernalMenuItem");
            this.UrlExtrernalMenuItem.Name = "UrlExtrernalMenuItem";
            this.UrlExtrernalMenuItem.Click += new System.EventHandler(this.UrlExtrernalMenuItem_Click);
            // 
            // startconfig
            // 
            resources.ApplyResources(this.startconfig, "startconfig");
            this.startconfig.Name = "startconfig";
            this.startconfig.Click += new System.EventHandler(this.btn_startConfig_Click);
            // 
            // stopconfig
            // 
            resources.ApplyResources(this.stopconfig, "stopconfig");
            this.stopconfig.Name = "stopconfig";
            this.stopconfig.Click += new System.EventHandler(this.btn_stopConfig_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.btn_startmining_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // setting
            // 
            resources.ApplyResources(this.setting, "setting");
            this.setting.Name = "setting";
            this.setting.Click += new System.EventHandler(this.setting_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tryAutoScrollToolStripMenuItem
            // 
            this.tryAutoScrollToolStripMenuItem.Image = global::DataScraper.Properties.Resources.Loadinfo1;
            resources.ApplyResources(this.tryAutoScrollToolStripMenuItem, "tryAutoScrollToolStripMenuItem");
            this.tryAutoScrollToolStripMenuItem.Name = "tryAutoScrollToolStripMenuItem";
            this.tryAutoScrollToolStripMenuItem.Click += new System.EventHandler(this.tryAutoScrollToolStripMenuItem_Click);
            // 
            // savePreviewDataToolStripMenuItem
            // 
            resources.ApplyResources(this.savePreviewDataToolStripMenuItem, "savePreviewDataToolStripMenuItem");
            this.savePreviewDataToolStripMenuItem.Name = "savePreviewDataToolStripMenuItem";
            this.savePreviewDataToolStripMenuItem.Click += new System.EventHandler(this.savePreviewDataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_online,
            this.mnu_activate,
            this.toolStripSeparator3,
            this.toolStripMenuItem4});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // mnu_online
            // 
            this.mnu_online.Name = "mnu_online";
            resources.ApplyResources(this.mnu_online, "mnu_online");
            this.mnu_online.Click += new System.EventHandler(this.mnu_online_Click);
            // 
            // mnu_activate
            // 
            this.mnu_activate.Name = "mnu_activate";
            resources.ApplyResources(this.mnu_activate, "mnu_activate");
            this.mnu_activate.Click += new System.EventHandler(this.mnu_activate_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tlbLanguage
            // 
            this.tlbLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbEn,
            this.tlbFr,
            this.tlbDe,
            this.tlbPt,
            this.tlbEs,
            this.tlbHi});
            resources.ApplyResources(this.tlbLanguage, "tlbLanguage");
            this.tlbLanguage.Image = global::DataScraper.Properties.Resources.english;
            this.tlbLanguage.Name = "tlbLanguage";
            // 
            // tlbEn
            // 
            this.tlbEn.CheckOnClick = true;
            resources.ApplyResources(this.tlbEn, "tlbEn");
            this.tlbEn.Image = global::DataScraper.Properties.Resources.english;
            this.tlbEn.Name = "tlbEn";
            this.tlbEn.Tag = "en";
            this.tlbEn.Click += new System.EventHandler(this.tlbEn_Click);
            // 
            // tlbFr
            // 
            this.tlbFr.CheckOnClick = true;
            resources.ApplyResources(this.tlbFr, "tlbFr");
            this.tlbFr.Image = global::DataScraper.Properties.Resources.french;
            this.tlbFr.Name = "tlbFr";
            this.tlbFr.Tag = "fr";
            this.tlbFr.Click += new System.EventHandler(this.tlbFr_Click);
            // 
            // tlbDe
            // 
            this.tlbDe.CheckOnClick = true;
            resources.ApplyResources(this.tlbDe, "tlbDe");
            this.tlbDe.Image = global::DataScraper.Properties.Resources.german;
            this.tlbDe.Name = "tlbDe";
            this.tlbDe.Tag = "de";
            this.tlbDe.Click += new System.EventHandler(this.tlbDe_Click);
            // 
            // tlbPt
            // 
            this.tlbPt.CheckOnClick = true;
            resources.ApplyResources(this.tlbPt, "tlbPt");
            this.tlbPt.Image = global::DataScraper.Properties.Resources.portugese;
            this.tlbPt.Name = "tlbPt";
            this.tlbPt.Tag = "pt";
            this.tlbPt.Click += new System.EventHandler(this.tlbPt_Click);
            // 
            // tlbEs
            // 
            this.tlbEs.CheckOnClick = true;
            resources.ApplyResources(this.tlbEs, "tlbEs");
            this.tlbEs.Image = global::DataScraper.Properties.Resources.spanish;
            this.tlbEs.Name = "tlbEs";
            this.tlbEs.Tag = "es";
            this.tlbEs.Click += new System.EventHandler(this.tlbEs_Click);
            // 
            // tlbHi
            // 
            this.tlbHi.Checked = true;
            this.tlbHi.CheckOnClick = true;
            this.tlbHi.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.tlbHi, "tlbHi");
            this.tlbHi.Image = global::DataScraper.Properties.Resources.indian;
            this.tlbHi.Name = "tlbHi";
            this.tlbHi.Tag = "hi";
            this.tlbHi.Click += new System.EventHandler(this.tlbHi_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripBrowserStatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripBrowserStatusLabel
            // 
            this.toolStripBrowserStatusLabel.Name = "toolStripBrowserStatusLabel";
            resources.ApplyResources(this.toolStripBrowserStatusLabel, "toolStripBrowserStatusLabel");
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.adrBar, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.Label15, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.toolStrip1, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // adrBar
            // 
            this.adrBar.AllowItemReorder = true;
            this.adrBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.adrBar, "adrBar");
            this.adrBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.adrBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.adrBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator9,
            this.btn_startConfig,
            this.btn_stopConfig,
            this.toolStripSeparator11,
            this.btn_openconfig,
            this.btn_saveconfig,
            this.toolStripSeparator2,
            this.btn_startmining});
            this.adrBar.Name = "adrBar";
            this.adrBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.adrBar.Stretch = true;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // btn_startConfig
            // 
            resources.ApplyResources(this.btn_startConfig, "btn_startConfig");
            this.btn_startConfig.Name = "btn_startConfig";
            this.btn_startConfig.Click += new System.EventHandler(this.btn_startConfig_Click);
            // 
            // btn_stopConfig
            // 
            resources.ApplyResources(this.btn_stopConfig, "btn_stopConfig");
            this.btn_stopConfig.Name = "btn_stopConfig";
            this.btn_stopConfig.Click += new System.EventHandler(this.btn_stopConfig_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // btn_openconfig
            // 
            resources.ApplyResources(this.btn_openconfig, "btn_openconfig");
            this.btn_openconfig.Name = "btn_openconfig";
            this.btn_openconfig.Click += new System.EventHandler(this.btn_openconfig_Click);
            // 
            // btn_saveconfig
            // 
            resources.ApplyResources(this.btn_saveconfig, "btn_saveconfig");
            this.btn_saveconfig.Name = "btn_saveconfig";
            this.btn_saveconfig.Click += new System.EventHandler(this.btn_saveconfig_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btn_startmining
            // 
            resources.ApplyResources(this.btn_startmining, "btn_startmining");
            this.btn_startmining.ForeColor = System.Drawing.Color.Maroon;
            this.btn_startmining.Name = "btn_startmining";
            this.btn_startmining.Click += new System.EventHandler(this.btn_startmining_Click);
            // 
            // Label15
            // 
            this.Label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Label15, "Label15");
            this.Label15.ForeColor = System.Drawing.Color.IndianRed;
            this.Label15.Name = "Label15";
            // 
            // toolStrip1
            // 
            this.toolStrip1.AllowItemReorder = true;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_back,
            this.btn_fwd,
            this.toolStripSeparator8,
            this.DropDownFavSite,
            this.ComboboxAddressBar,
            this.toolStripSeparator5,
            this.btn_navigate,
            this.btn_stopNavigating,
            this.btn_addbookmark,
            this.toolStripSeparator6,
            this.btn_externallink});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // btn_back
            // 
            resources.ApplyResources(this.btn_back, "btn_back");
            this.btn_back.Name = "btn_back";
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
            // 
            // btn_fwd
            // 
            resources.ApplyResources(this.btn_fwd, "btn_fwd");
            this.btn_fwd.Name = "btn_fwd";
            this.btn_fwd.Click += new System.EventHandler(this.btn_fwd_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // DropDownFavSite
            // 
            this.DropDownFavSite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.DropDownFavSite, "DropDownFavSite");
            this.DropDownFavSite.Name = "DropDownFavSite";
            // 
            // ComboboxAddressBar
            // 
            this.ComboboxAddressBar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ComboboxAddressBar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            resources.ApplyResources(this.ComboboxAddressBar, "ComboboxAddressBar");
            this.ComboboxAddressBar.AutoToolTip = true;
            this.ComboboxAddressBar.BackColor = System.Drawing.Color.White;
            this.ComboboxAddressBar.Name = "ComboboxAddressBar";
            this.ComboboxAddressBar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboboxAddressBar_KeyDown);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btn_navigate
            // 
            this.btn_navigate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_navigate, "btn_navigate");
            this.btn_navigate.Name = "btn_navigate";
            this.btn_navigate.Click += new System.EventHandler(this.btn_navigate_Click);
            // 
            // btn_stopNavigating
            // 
            this.btn_stopNavigating.AutoToolTip = false;
            this.btn_stopNavigating.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_stopNavigating, "btn_stopNavigating");
            this.btn_stopNavigating.Name = "btn_stopNavigating";
            this.btn_stopNavigating.Click += new System.EventHandler(this.btn_stopNavigating_Click);
            // 
            // btn_addbookmark
            // 
            this.btn_addbookmark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btn_addbookmark, "btn_addbookmark");
            this.btn_addbookmark.Name = "btn_addbookmark";
            this.btn_addbookmark.Click += new System.EventHandler(this.btn_addbookmark_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // btn_externallink
            // 
            resources.ApplyResources(this.btn_externallink, "btn_externallink");
            this.btn_externallink.Name = "btn_externallink";
            this.btn_externallink.Click += new System.EventHandler(this.btn_externallink_Click);
            // 
            // dropdownitemmenu
            // 
            this.dropdownitemmenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dropdownitemmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem});
            this.dropdownitemmenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.dropdownitemmenu.Name = "linkContextMenu";
            resources.ApplyResources(this.dropdownitemmenu, "dropdownitemmenu");
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // Time_Out
            // 
            this.Time_Out.Interval = 1000;
            this.Time_Out.Tick += new System.EventHandler(this.Time_Out_Tick);
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.button1);
            this.panel15.Controls.Add(this.label14);
            this.panel15.Controls.Add(this.label16);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Image = global::DataScraper.Properties.Resources.LoaderIcon;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // savethread
            // 
            this.savethread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.savethread_DoWork);
            // 
            // mainFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.tableLayoutPanel1);
            this.IsMdiContainer = true;
            this.Name = "mainFrm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainFrm_FormClosing);
            this.Load += new System.EventHandler(this.mainFrm_Load);
            this.Shown += new System.EventHandler(this.mainFrm_Shown_1);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pbBar.ResumeLayout(false);
            this.pbBar.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.adrBar.ResumeLayout(false);
            this.adrBar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.dropdownitemmenu.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.MenuStrip pbBar;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteBrowserHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem startconfig;
        private System.Windows.Forms.ToolStripMenuItem stopconfig;
        private System.Windows.Forms.ToolStripMenuItem setting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnu_online;
        private System.Windows.Forms.ToolStripMenuItem mnu_activate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public System.Windows.Forms.ListView lsv_capturedData;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripBrowserStatusLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip dropdownitemmenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem UrlExtrernalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem AddTofavMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStrip adrBar;
        private System.Windows.Forms.ToolStripButton btn_startConfig;
        private System.Windows.Forms.ToolStripButton btn_stopConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_openconfig;
        private System.Windows.Forms.ToolStripButton btn_saveconfig;
        private System.Windows.Forms.ToolStripButton btn_startmining;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem btn_scheduler;
        private System.Windows.Forms.RichTextBox rtfLst;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_back;
        private System.Windows.Forms.ToolStripButton btn_fwd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton DropDownFavSite;
        private System.Windows.Forms.ToolStripComboBox ComboboxAddressBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_navigate;
        private System.Windows.Forms.ToolStripButton btn_stopNavigating;
        private System.Windows.Forms.ToolStripButton btn_addbookmark;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbl_status;
        private System.Windows.Forms.Timer Time_Out;
        private System.Windows.Forms.Label lbl_image;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.Label Label15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btn_externallink;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem tryAutoScrollToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem savePreviewDataToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker savethread;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public System.Windows.Forms.ListBox lstAlertBox;
        internal System.Windows.Forms.ListBox lstAlertSys;
        internal System.Windows.Forms.ToolStripMenuItem tlbLanguage;
        internal System.Windows.Forms.ToolStripMenuItem tlbEn;
        internal System.Windows.Forms.ToolStripMenuItem tlbFr;
        internal System.Windows.Forms.ToolStripMenuItem tlbDe;
        internal System.Windows.Forms.ToolStripMenuItem tlbPt;
        internal System.Windows.Forms.ToolStripMenuItem tlbEs;
        internal System.Windows.Forms.ToolStripMenuItem tlbHi;
		 
		void ay()
		{
			try
			{
				ComboboxAddressBar.Text="";
			}catch{}
		}
	}
}

namespace DataScraper
{
    partial class scheduler
    {
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.Label lbl_config;
        private System.Windows.Forms.TextBox txt_config;
        private System.Windows.Forms.Button btn_browseconfig;
        private System.Windows.Forms.Label lbl_result;
        private System.Windows.Forms.TextBox txt_result;
        private System.Windows.Forms.Button btn_browseresult;
        private System.Windows.Forms.Label lbl_pages;
        private System.Windows.Forms.NumericUpDown num_pages;
        private System.Windows.Forms.Label lbl_repeat;
        private System.Windows.Forms.ComboBox cmb_repeat;
        private System.Windows.Forms.Label lbl_start;
        private System.Windows.Forms.DateTimePicker dtp_start;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_cancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.lbl_config = new System.Windows.Forms.Label();
            this.txt_config = new System.Windows.Forms.TextBox();
            this.btn_browseconfig = new System.Windows.Forms.Button();
            this.lbl_result = new System.Windows.Forms.Label();
            this.txt_result = new System.Windows.Forms.TextBox();
            this.btn_browseresult = new System.Windows.Forms.Button();
            this.lbl_pages = new System.Windows.Forms.Label();
            this.num_pages = new System.Windows.Forms.NumericUpDown();
            this.lbl_repeat = new System.Windows.Forms.Label();
            this.cmb_repeat = new System.Windows.Forms.ComboBox();
            this.lbl_start = new System.Windows.Forms.Label();
            this.dtp_start = new System.Windows.Forms.DateTimePicker();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_pages)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(12, 17);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Text = "Task name";
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(130, 14);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(260, 20);
            this.txt_name.TabIndex = 0;
            // 
            // lbl_config
            // 
            this.lbl_config.AutoSize = true;
            this.lbl_config.Location = new System.Drawing.Point(12, 47);
            this.lbl_config.Name = "lbl_config";
            this.lbl_config.Text = "Configuration file";
            // 
            // txt_config
            // 
            this.txt_config.Location = new System.Drawing.Point(130, 44);
            this.txt_config.Name = "txt_config";
            this.txt_config.Size = new System.Drawing.Size(260, 20);
            this.txt_config.TabIndex = 1;
            // 
            // btn_browseconfig
            // 
            this.btn_browseconfig.Location = new System.Drawing.Point(396, 42);
            this.btn_browseconfig.Name = "btn_browseconfig";
            this.btn_browseconfig.Size = new System.Drawing.Size(32, 23);
            this.btn_browseconfig.TabIndex = 2;
            this.btn_browseconfig.Text = "...";
            this.btn_browseconfig.UseVisualStyleBackColor = true;
            this.btn_browseconfig.Click += new System.EventHandler(this.btn_browseconfig_Click);
            // 
            // lbl_result
            // 
            this.lbl_result.AutoSize = true;
            this.lbl_result.Location = new System.Drawing.Point(12, 77);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Text = "Result file";
            // 
            // txt_result
            // 
            this.txt_result.Location = new System.Drawing.Point(130, 74);
            this.txt_result.Name = "txt_result";
            this.txt_result.Size = new System.Drawing.Size(260, 20);
            this.txt_result.TabIndex = 3;
            // 
            // btn_browseresult
            // 
            this.btn_browseresult.Location = new System.Drawing.Point(396, 72);
            this.btn_browseresult.Name = "btn_browseresult";
            this.btn_browseresult.Size = new System.Drawing.Size(32, 23);
            this.btn_browseresult.TabIndex = 4;
            this.btn_browseresult.Text = "...";
            this.btn_browseresult.UseVisualStyleBackColor = true;
            this.btn_browseresult.Click += new System.EventHandler(this.btn_browseresult_Click);
            // 
            // lbl_pages
            // 
            this.lbl_pages.AutoSize = true;
            this.lbl_pages.Location = new System.Drawing.Point(12, 107);
            this.lbl_pages.Name = "lbl_pages";
            this.lbl_pages.Text = "Pages to mine";
            // 
            // num_pages
            // 
            this.num_pages.Location = new System.Drawing.Point(130, 104);
            this.num_pages.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_pages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_pages.Name = "num_pages";
            this.num_pages.Size = new System.Drawing.Size(80, 20);
            this.num_pages.TabIndex = 5;
            this.num_pages.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_repeat
            // 
            this.lbl_repeat.AutoSize = true;
            this.lbl_repeat.Location = new System.Drawing.Point(12, 137);
            this.lbl_repeat.Name = "lbl_repeat";
            this.lbl_repeat.Text = "Repeat";
            // 
            // cmb_repeat
            // 
            this.cmb_repeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_repeat.Items.AddRange(new object[] {
            "Hourly",
            "Daily",
            "Weekly",
            "Monthly"});
            this.cmb_repeat.Location = new System.Drawing.Point(130, 134);
            this.cmb_repeat.Name = "cmb_repeat";
            this.cmb_repeat.Size = new System.Drawing.Size(120, 21);
            this.cmb_repeat.TabIndex = 6;
            // 
            // lbl_start
            // 
            this.lbl_start.AutoSize = true;
            this.lbl_start.Location = new System.Drawing.Point(12, 167);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Text = "First start";
            // 
            // dtp_start
            // 
            this.dtp_start.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtp_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_start.Location = new System.Drawing.Point(130, 164);
            this.dtp_start.Name = "dtp_start";
            this.dtp_start.Size = new System.Drawing.Size(160, 20);
            this.dtp_start.TabIndex = 7;
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(272, 204);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 25);
            this.btn_save.TabIndex = 8;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(353, 204);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 9;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // scheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 241);
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.lbl_config);
            this.Controls.Add(this.txt_config);
            this.Controls.Add(this.btn_browseconfig);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.txt_result);
            this.Controls.Add(this.btn_browseresult);
            this.Controls.Add(this.lbl_pages);
            this.Controls.Add(this.num_pages);
            this.Controls.Add(this.lbl_repeat);
            this.Controls.Add(this.cmb_repeat);
            this.Controls.Add(this.lbl_start);
            this.Controls.Add(this.dtp_start);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "scheduler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Task";
            ((System.ComponentModel.ISupportInitialize)(this.num_pages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

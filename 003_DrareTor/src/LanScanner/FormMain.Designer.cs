namespace LanScanner
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pokażOknoKamerOnvifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onvifStreamsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCredentialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHttpRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHttpsRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectRdpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editFingerprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onItemClickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOnvifOrDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOnvifOrHttpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHttpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openHttpsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vendor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.onvif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.host = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.logText = new myLogText();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStripRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanToolStripMenuItem,
            this.onItemClickToolStripMenuItem,
            this.pokażOknoKamerOnvifToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.vaultToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 28);
            this.menuStrip1.TabIndex = 0;
            // 
            // scanToolStripMenuItem
            // 
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            this.scanToolStripMenuItem.Size = new System.Drawing.Size(70, 24);
            this.scanToolStripMenuItem.Text = "Scan";
            this.scanToolStripMenuItem.Click += new System.EventHandler(this.scanToolStripMenuItem_Click);
            // 
            // pokażOknoKamerOnvifToolStripMenuItem
            // 
            this.pokażOknoKamerOnvifToolStripMenuItem.Name = "pokażOknoKamerOnvifToolStripMenuItem";
            this.pokażOknoKamerOnvifToolStripMenuItem.Size = new System.Drawing.Size(220, 24);
            this.pokażOknoKamerOnvifToolStripMenuItem.Text = "Show ONVIF cameras window";
            this.pokażOknoKamerOnvifToolStripMenuItem.Click += new System.EventHandler(this.pokażOknoKamerOnvifToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(90, 24);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // vaultToolStripMenuItem
            // 
            this.vaultToolStripMenuItem.Name = "vaultToolStripMenuItem";
            this.vaultToolStripMenuItem.Size = new System.Drawing.Size(80, 24);
            this.vaultToolStripMenuItem.Text = "Vault";
            this.vaultToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.licenseToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(200, 26);
            this.licenseToolStripMenuItem.Text = "License";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // contextMenuStripRow
            // 
            this.contextMenuStripRow.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailsToolStripMenuItem,
            this.onvifStreamsToolStripMenuItem,
            this.openHttpRowToolStripMenuItem,
            this.openHttpsRowToolStripMenuItem,
            this.connectRdpToolStripMenuItem,
            this.editFingerprintToolStripMenuItem,
            this.saveCredentialsToolStripMenuItem});
            this.contextMenuStripRow.Name = "contextMenuStripRow";
            this.contextMenuStripRow.Size = new System.Drawing.Size(260, 140);
            this.contextMenuStripRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRow_Opening);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.detailsToolStripMenuItem.Text = "Details";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
            // 
            // onvifStreamsToolStripMenuItem
            // 
            this.onvifStreamsToolStripMenuItem.Name = "onvifStreamsToolStripMenuItem";
            this.onvifStreamsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.onvifStreamsToolStripMenuItem.Text = "ONVIF streams";
            this.onvifStreamsToolStripMenuItem.Click += new System.EventHandler(this.onvifStreamsToolStripMenuItem_Click);
            // 
            // openHttpRowToolStripMenuItem
            // 
            this.openHttpRowToolStripMenuItem.Name = "openHttpRowToolStripMenuItem";
            this.openHttpRowToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openHttpRowToolStripMenuItem.Text = "Open HTTP";
            this.openHttpRowToolStripMenuItem.Click += new System.EventHandler(this.openHttpRowToolStripMenuItem_Click);
            // 
            // openHttpsRowToolStripMenuItem
            // 
            this.openHttpsRowToolStripMenuItem.Name = "openHttpsRowToolStripMenuItem";
            this.openHttpsRowToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openHttpsRowToolStripMenuItem.Text = "Open HTTPS";
            this.openHttpsRowToolStripMenuItem.Click += new System.EventHandler(this.openHttpsRowToolStripMenuItem_Click);
            // 
            // connectRdpToolStripMenuItem
            // 
            this.connectRdpToolStripMenuItem.Name = "connectRdpToolStripMenuItem";
            this.connectRdpToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.connectRdpToolStripMenuItem.Text = "Connect via RDP";
            this.connectRdpToolStripMenuItem.Click += new System.EventHandler(this.connectRdpToolStripMenuItem_Click);
            // 
            // editFingerprintToolStripMenuItem
            // 
            this.editFingerprintToolStripMenuItem.Name = "editFingerprintToolStripMenuItem";
            this.editFingerprintToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.editFingerprintToolStripMenuItem.Text = "Edit fingerprint";
            this.editFingerprintToolStripMenuItem.Click += new System.EventHandler(this.editFingerprintToolStripMenuItem_Click);
            // 
            // saveCredentialsToolStripMenuItem
            // 
            this.saveCredentialsToolStripMenuItem.Name = "saveCredentialsToolStripMenuItem";
            this.saveCredentialsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.saveCredentialsToolStripMenuItem.Text = "Save credentials for this device";
            this.saveCredentialsToolStripMenuItem.Click += new System.EventHandler(this.saveCredentialsToolStripMenuItem_Click);
            // 
            // onItemClickToolStripMenuItem
            // 
            this.onItemClickToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuToolStripMenuItem,
            this.openDetailsToolStripMenuItem,
            this.openOnvifOrDetailsToolStripMenuItem,
            this.openOnvifOrHttpToolStripMenuItem,
            this.openHttpToolStripMenuItem,
            this.openHttpsToolStripMenuItem});
            this.onItemClickToolStripMenuItem.Name = "onItemClickToolStripMenuItem";
            this.onItemClickToolStripMenuItem.Size = new System.Drawing.Size(110, 24);
            this.onItemClickToolStripMenuItem.Text = "On item click";
            // 
            // openMenuToolStripMenuItem
            // 
            this.openMenuToolStripMenuItem.Name = "openMenuToolStripMenuItem";
            this.openMenuToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openMenuToolStripMenuItem.Text = "Show menu";
            this.openMenuToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // openDetailsToolStripMenuItem
            // 
            this.openDetailsToolStripMenuItem.Name = "openDetailsToolStripMenuItem";
            this.openDetailsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openDetailsToolStripMenuItem.Text = "Open details";
            this.openDetailsToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // openOnvifOrDetailsToolStripMenuItem
            // 
            this.openOnvifOrDetailsToolStripMenuItem.Name = "openOnvifOrDetailsToolStripMenuItem";
            this.openOnvifOrDetailsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openOnvifOrDetailsToolStripMenuItem.Text = "Open ONVIF or details";
            this.openOnvifOrDetailsToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // openOnvifOrHttpToolStripMenuItem
            // 
            this.openOnvifOrHttpToolStripMenuItem.Name = "openOnvifOrHttpToolStripMenuItem";
            this.openOnvifOrHttpToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openOnvifOrHttpToolStripMenuItem.Text = "Open ONVIF or HTTP";
            this.openOnvifOrHttpToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // openHttpToolStripMenuItem
            // 
            this.openHttpToolStripMenuItem.Name = "openHttpToolStripMenuItem";
            this.openHttpToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openHttpToolStripMenuItem.Text = "Open HTTP";
            this.openHttpToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // openHttpsToolStripMenuItem
            // 
            this.openHttpsToolStripMenuItem.Name = "openHttpsToolStripMenuItem";
            this.openHttpsToolStripMenuItem.Size = new System.Drawing.Size(260, 26);
            this.openHttpsToolStripMenuItem.Text = "Open HTTPS";
            this.openHttpsToolStripMenuItem.Click += new System.EventHandler(this.defaultActionToolStripMenuItem_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ip,
            this.mac,
            this.vendor,
            this.onvif,
            this.rdp,
            this.host});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStripRow;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 28);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(900, 379);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            // 
            // ip
            // 
            this.ip.HeaderText = "IP";
            this.ip.MinimumWidth = 6;
            this.ip.Name = "ip";
            this.ip.ReadOnly = true;
            this.ip.Width = 130;
            // 
            // mac
            // 
            this.mac.HeaderText = "MAC";
            this.mac.MinimumWidth = 6;
            this.mac.Name = "mac";
            this.mac.ReadOnly = true;
            this.mac.Width = 150;
            // 
            // vendor
            // 
            this.vendor.HeaderText = "Vendor";
            this.vendor.MinimumWidth = 6;
            this.vendor.Name = "vendor";
            this.vendor.ReadOnly = true;
            this.vendor.Width = 140;
            // 
            // onvif
            // 
            this.onvif.HeaderText = "ONVIF";
            this.onvif.MinimumWidth = 6;
            this.onvif.Name = "onvif";
            this.onvif.ReadOnly = true;
            this.onvif.Width = 200;
            // 
            // rdp
            // 
            this.rdp.HeaderText = "RDP";
            this.rdp.MinimumWidth = 6;
            this.rdp.Name = "rdp";
            this.rdp.ReadOnly = true;
            this.rdp.Width = 60;
            // 
            // host
            // 
            this.host.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.host.HeaderText = "Host";
            this.host.MinimumWidth = 6;
            this.host.Name = "host";
            this.host.ReadOnly = true;
            this.host.Width = 200;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 407);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(900, 5);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // logText
            // 
            this.logText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.logText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logText.ForeColor = System.Drawing.Color.Lime;
            this.logText.Location = new System.Drawing.Point(0, 412);
            this.logText.Name = "logText";
            this.logText.Size = new System.Drawing.Size(900, 150);
            this.logText.TabIndex = 3;
            this.logText.Tag = "Ignore";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(900, 562);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.logText);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "LAN Scanner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.contextMenuStripRow.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pokażOknoKamerOnvifToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onvifStreamsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveCredentialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRow;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHttpRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHttpsRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectRdpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editFingerprintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onItemClickToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOnvifOrDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOnvifOrHttpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHttpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openHttpsToolStripMenuItem;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn mac;
        private System.Windows.Forms.DataGridViewTextBoxColumn vendor;
        private System.Windows.Forms.DataGridViewTextBoxColumn onvif;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdp;
        private System.Windows.Forms.DataGridViewTextBoxColumn host;
        private System.Windows.Forms.Splitter splitter1;
        private myLogText logText;
    }
}

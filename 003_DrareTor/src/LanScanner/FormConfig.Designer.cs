namespace LanScanner
{
    partial class FormConfig
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelScan = new System.Windows.Forms.Label();
            this.checkBoxPing = new XCheckBox();
            this.checkBox_doTcp = new XCheckBox();
            this.checkBox_doHttp = new XCheckBox();
            this.checkBox_doOnvif = new XCheckBox();
            this.checkBox_doRDP = new XCheckBox();
            this.checkBox_doHostname = new XCheckBox();
            this.checkBox_doVendor = new XCheckBox();
            this.buttonDefault = new XButton();
            this.checkBox_doMac = new XCheckBox();
            this.labelMacInfo = new System.Windows.Forms.Label();
            this.xButtonFast = new XButton();
            this.xButtonOK = new XButton();
            this.xButtonCancel = new XButton();
            this.labelColumns = new System.Windows.Forms.Label();
            this.xCheckBoxIP = new XCheckBox();
            this.xCheckBoxMAC = new XCheckBox();
            this.xCheckBoxVendor = new XCheckBox();
            this.xCheckBoxOnvif = new XCheckBox();
            this.xCheckBoxRDP = new XCheckBox();
            this.xCheckBoxHost = new XCheckBox();
            this.xButtonColumnsDefault = new XButton();
            this.xButtonColumnsMinimum = new XButton();
            this.xButtonColumnSync = new XButton();
            this.xButtonResetColumns = new XButton();
            this.xButtonSavedOnvifPasswords = new XButton();
            this.xButtonClearCache = new XButton();
            this.tabControl1 = new DarkTabControl();
            this.tabPageScan = new DarkTabPage();
            this.labelScanTwice = new System.Windows.Forms.Label();
            this.xCheckBoxScanTwice = new XCheckBox();
            this.tabPageColumns = new DarkTabPage();
            this.tabPageActions = new DarkTabPage();
            this.xCheckBoxAutoShowOnvifForm = new XCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxScanOnStart = new XCheckBox();
            this.labelProgramRunningAction = new System.Windows.Forms.Label();
            this.xButtonOpenHttps = new XButton();
            this.xButtonOpenHttp = new XButton();
            this.xButtonOpenCameras = new XButton();
            this.xButtonOpenDefaults = new XButton();
            this.labelActionsInfo = new System.Windows.Forms.Label();
            this.xRadioButtonOpenHTTPS = new XRadioButton();
            this.xRadioButtonOpenHTTP = new XRadioButton();
            this.xRadioButtonOpenOnvifOrHttp = new XRadioButton();
            this.xRadioButtonOpenOnvifOrDetails = new XRadioButton();
            this.xRadioButtonOpenDetails = new XRadioButton();
            this.xRadioButtonOpenMenu = new XRadioButton();
            this.labelActions = new System.Windows.Forms.Label();
            this.tabPagePasswords = new DarkTabPage();
            this.xButtonClearGlobalWWWadmin = new XButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xButtonSetGlobalWWWadmin = new XButton();
            this.xCheckBoxuseGlobalAdminForWWW = new XCheckBox();
            this.xCheckBoxAutoFillWWW = new XCheckBox();
            this.xButtonLogOut = new XButton();
            this.xButtonChangePass = new XButton();
            this.labelError = new System.Windows.Forms.Label();
            this.labelVaultStatus = new System.Windows.Forms.Label();
            this.xButtonClearVault = new XButton();
            this.xButtonOffVault = new XButton();
            this.xButtonOnVault = new XButton();
            this.labelSejf = new System.Windows.Forms.Label();
            this.panelSejf = new System.Windows.Forms.Panel();
            this.labelVaultInfo = new System.Windows.Forms.Label();
            this.labelVault = new System.Windows.Forms.Label();
            this.xCheckBoxPasswordsSugestionsWWW = new XCheckBox();
            this.labelCredentials = new System.Windows.Forms.Label();
            this.xCheckBoxPasswordsSugestionsOnvif = new XCheckBox();
            this.tabPageLanguage = new DarkTabPage();
            this.labelProgramLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.xRadioButtonEnglishLanguage = new XRadioButton();
            this.xRadioButtonOtherLanguage = new XRadioButton();
            this.labelLanguageWarning = new System.Windows.Forms.Label();
            this.tabPageAbout = new DarkTabPage();
            this.labelVer = new System.Windows.Forms.Label();
            this.linkLabelLicense = new System.Windows.Forms.LinkLabel();
            this.linkLabelWWWPage = new System.Windows.Forms.LinkLabel();
            this.labelVALDATIA = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.labelAboutHeader = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelUpdates = new System.Windows.Forms.LinkLabel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabPageScan.SuspendLayout();
            this.tabPageColumns.SuspendLayout();
            this.tabPageActions.SuspendLayout();
            this.tabPagePasswords.SuspendLayout();
            this.tabPageLanguage.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelScan
            // 
            this.labelScan.AutoSize = true;
            this.labelScan.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelScan.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelScan.Location = new System.Drawing.Point(24, 16);
            this.labelScan.Name = "labelScan";
            this.labelScan.Size = new System.Drawing.Size(98, 20);
            this.labelScan.TabIndex = 0;
            this.labelScan.Text = "Scan options";
            // 
            // checkBoxPing
            // 
            this.checkBoxPing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxPing.Checked = true;
            this.checkBoxPing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPing.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBoxPing.Enabled = false;
            this.checkBoxPing.Location = new System.Drawing.Point(60, 54);
            this.checkBoxPing.Name = "checkBoxPing";
            this.checkBoxPing.Size = new System.Drawing.Size(127, 27);
            this.checkBoxPing.TabIndex = 6;
            this.checkBoxPing.Text = "Ping (required)";
            this.checkBoxPing.UseVisualStyleBackColor = true;
            // 
            // checkBox_doTcp
            // 
            this.checkBox_doTcp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doTcp.Checked = true;
            this.checkBox_doTcp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doTcp.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doTcp.Location = new System.Drawing.Point(60, 95);
            this.checkBox_doTcp.Name = "checkBox_doTcp";
            this.checkBox_doTcp.Size = new System.Drawing.Size(277, 27);
            this.checkBox_doTcp.TabIndex = 7;
            this.checkBox_doTcp.Text = "Ping + TCP (extended, more accurate)";
            this.checkBox_doTcp.UseVisualStyleBackColor = true;
            // 
            // checkBox_doHttp
            // 
            this.checkBox_doHttp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doHttp.Checked = true;
            this.checkBox_doHttp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doHttp.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doHttp.Location = new System.Drawing.Point(60, 220);
            this.checkBox_doHttp.Name = "checkBox_doHttp";
            this.checkBox_doHttp.Size = new System.Drawing.Size(280, 27);
            this.checkBox_doHttp.TabIndex = 8;
            this.checkBox_doHttp.Text = "Search for web services (HTTP/HTTPS)";
            this.checkBox_doHttp.UseVisualStyleBackColor = true;
            // 
            // checkBox_doOnvif
            // 
            this.checkBox_doOnvif.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doOnvif.Checked = true;
            this.checkBox_doOnvif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doOnvif.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doOnvif.Location = new System.Drawing.Point(60, 261);
            this.checkBox_doOnvif.Name = "checkBox_doOnvif";
            this.checkBox_doOnvif.Size = new System.Drawing.Size(113, 27);
            this.checkBox_doOnvif.TabIndex = 9;
            this.checkBox_doOnvif.Text = "Check ONVIF";
            this.checkBox_doOnvif.UseVisualStyleBackColor = true;
            // 
            // checkBox_doRDP
            // 
            this.checkBox_doRDP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doRDP.Checked = true;
            this.checkBox_doRDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doRDP.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doRDP.Location = new System.Drawing.Point(60, 302);
            this.checkBox_doRDP.Name = "checkBox_doRDP";
            this.checkBox_doRDP.Size = new System.Drawing.Size(224, 27);
            this.checkBox_doRDP.TabIndex = 10;
            this.checkBox_doRDP.Text = "Check RDP (Remote Desktop)";
            this.checkBox_doRDP.UseVisualStyleBackColor = true;
            // 
            // checkBox_doHostname
            // 
            this.checkBox_doHostname.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doHostname.Checked = true;
            this.checkBox_doHostname.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doHostname.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doHostname.Location = new System.Drawing.Point(60, 343);
            this.checkBox_doHostname.Name = "checkBox_doHostname";
            this.checkBox_doHostname.Size = new System.Drawing.Size(120, 27);
            this.checkBox_doHostname.TabIndex = 11;
            this.checkBox_doHostname.Text = "Get hostname";
            this.checkBox_doHostname.UseVisualStyleBackColor = true;
            // 
            // checkBox_doVendor
            // 
            this.checkBox_doVendor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doVendor.Checked = true;
            this.checkBox_doVendor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doVendor.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doVendor.Location = new System.Drawing.Point(60, 384);
            this.checkBox_doVendor.Name = "checkBox_doVendor";
            this.checkBox_doVendor.Size = new System.Drawing.Size(101, 27);
            this.checkBox_doVendor.TabIndex = 12;
            this.checkBox_doVendor.Text = "Get vendor";
            this.checkBox_doVendor.UseVisualStyleBackColor = true;
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(446, 54);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(265, 32);
            this.buttonDefault.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.buttonDefault.TabIndex = 13;
            this.buttonDefault.TabStop = false;
            this.buttonDefault.Text = "Set default values";
            this.buttonDefault.TextLarge = "Set default values";
            this.buttonDefault.TextSmall = "";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // checkBox_doMac
            // 
            this.checkBox_doMac.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBox_doMac.Checked = true;
            this.checkBox_doMac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_doMac.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBox_doMac.Location = new System.Drawing.Point(60, 136);
            this.checkBox_doMac.Name = "checkBox_doMac";
            this.checkBox_doMac.Size = new System.Drawing.Size(253, 27);
            this.checkBox_doMac.TabIndex = 14;
            this.checkBox_doMac.Text = "Get MAC address (recommended)";
            this.checkBox_doMac.UseVisualStyleBackColor = true;
            // 
            // labelMacInfo
            // 
            this.labelMacInfo.AutoSize = true;
            this.labelMacInfo.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Italic);
            this.labelMacInfo.ForeColor = System.Drawing.Color.Silver;
            this.labelMacInfo.Location = new System.Drawing.Point(87, 166);
            this.labelMacInfo.Name = "labelMacInfo";
            this.labelMacInfo.Size = new System.Drawing.Size(184, 38);
            this.labelMacInfo.TabIndex = 15;
            this.labelMacInfo.Tag = "FontSize-1";
            this.labelMacInfo.Text = "Other options may depend\r\non detecting MAC address!!!";
            // 
            // xButtonFast
            // 
            this.xButtonFast.Location = new System.Drawing.Point(446, 131);
            this.xButtonFast.Name = "xButtonFast";
            this.xButtonFast.Size = new System.Drawing.Size(265, 32);
            this.xButtonFast.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonFast.TabIndex = 16;
            this.xButtonFast.TabStop = false;
            this.xButtonFast.Text = "Set fast scan";
            this.xButtonFast.TextLarge = "Set fast scan";
            this.xButtonFast.TextSmall = "";
            this.xButtonFast.UseVisualStyleBackColor = true;
            this.xButtonFast.Click += new System.EventHandler(this.xButtonFast_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xButtonOK.Location = new System.Drawing.Point(434, 529);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(162, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 17;
            this.xButtonOK.TabStop = false;
            this.xButtonOK.Tag = "FontSize+1";
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.xButtonCancel.Location = new System.Drawing.Point(640, 529);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(162, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 18;
            this.xButtonCancel.TabStop = false;
            this.xButtonCancel.Tag = "FontSize+1";
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // labelColumns
            // 
            this.labelColumns.AutoSize = true;
            this.labelColumns.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelColumns.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelColumns.Location = new System.Drawing.Point(24, 16);
            this.labelColumns.Name = "labelColumns";
            this.labelColumns.Size = new System.Drawing.Size(118, 20);
            this.labelColumns.TabIndex = 19;
            this.labelColumns.Text = "Visible columns";
            // 
            // xCheckBoxIP
            // 
            this.xCheckBoxIP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxIP.Checked = true;
            this.xCheckBoxIP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxIP.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxIP.Enabled = false;
            this.xCheckBoxIP.Location = new System.Drawing.Point(60, 54);
            this.xCheckBoxIP.Name = "xCheckBoxIP";
            this.xCheckBoxIP.Size = new System.Drawing.Size(165, 27);
            this.xCheckBoxIP.TabIndex = 20;
            this.xCheckBoxIP.Text = "IP address (required)";
            this.xCheckBoxIP.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxMAC
            // 
            this.xCheckBoxMAC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxMAC.Checked = true;
            this.xCheckBoxMAC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxMAC.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxMAC.Location = new System.Drawing.Point(60, 95);
            this.xCheckBoxMAC.Name = "xCheckBoxMAC";
            this.xCheckBoxMAC.Size = new System.Drawing.Size(115, 27);
            this.xCheckBoxMAC.TabIndex = 21;
            this.xCheckBoxMAC.Text = "MAC address";
            this.xCheckBoxMAC.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxVendor
            // 
            this.xCheckBoxVendor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxVendor.Checked = true;
            this.xCheckBoxVendor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxVendor.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxVendor.Location = new System.Drawing.Point(60, 136);
            this.xCheckBoxVendor.Name = "xCheckBoxVendor";
            this.xCheckBoxVendor.Size = new System.Drawing.Size(75, 27);
            this.xCheckBoxVendor.TabIndex = 22;
            this.xCheckBoxVendor.Text = "Vendor";
            this.xCheckBoxVendor.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxOnvif
            // 
            this.xCheckBoxOnvif.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxOnvif.Checked = true;
            this.xCheckBoxOnvif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxOnvif.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxOnvif.Location = new System.Drawing.Point(60, 177);
            this.xCheckBoxOnvif.Name = "xCheckBoxOnvif";
            this.xCheckBoxOnvif.Size = new System.Drawing.Size(70, 27);
            this.xCheckBoxOnvif.TabIndex = 23;
            this.xCheckBoxOnvif.Text = "ONVIF";
            this.xCheckBoxOnvif.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxRDP
            // 
            this.xCheckBoxRDP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxRDP.Checked = true;
            this.xCheckBoxRDP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxRDP.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxRDP.Location = new System.Drawing.Point(60, 218);
            this.xCheckBoxRDP.Name = "xCheckBoxRDP";
            this.xCheckBoxRDP.Size = new System.Drawing.Size(56, 27);
            this.xCheckBoxRDP.TabIndex = 24;
            this.xCheckBoxRDP.Text = "RDP";
            this.xCheckBoxRDP.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxHost
            // 
            this.xCheckBoxHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxHost.Checked = true;
            this.xCheckBoxHost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxHost.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxHost.Location = new System.Drawing.Point(60, 259);
            this.xCheckBoxHost.Name = "xCheckBoxHost";
            this.xCheckBoxHost.Size = new System.Drawing.Size(96, 27);
            this.xCheckBoxHost.TabIndex = 25;
            this.xCheckBoxHost.Text = "Hostname";
            this.xCheckBoxHost.UseVisualStyleBackColor = true;
            // 
            // xButtonColumnsDefault
            // 
            this.xButtonColumnsDefault.Location = new System.Drawing.Point(446, 54);
            this.xButtonColumnsDefault.Name = "xButtonColumnsDefault";
            this.xButtonColumnsDefault.Size = new System.Drawing.Size(265, 32);
            this.xButtonColumnsDefault.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonColumnsDefault.TabIndex = 26;
            this.xButtonColumnsDefault.TabStop = false;
            this.xButtonColumnsDefault.Text = "Set default values";
            this.xButtonColumnsDefault.TextLarge = "Set default values";
            this.xButtonColumnsDefault.TextSmall = "";
            this.xButtonColumnsDefault.UseVisualStyleBackColor = true;
            this.xButtonColumnsDefault.Click += new System.EventHandler(this.xButtonColumnsDefault_Click);
            // 
            // xButtonColumnsMinimum
            // 
            this.xButtonColumnsMinimum.Location = new System.Drawing.Point(446, 131);
            this.xButtonColumnsMinimum.Name = "xButtonColumnsMinimum";
            this.xButtonColumnsMinimum.Size = new System.Drawing.Size(265, 32);
            this.xButtonColumnsMinimum.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonColumnsMinimum.TabIndex = 27;
            this.xButtonColumnsMinimum.TabStop = false;
            this.xButtonColumnsMinimum.Text = "Minimal view";
            this.xButtonColumnsMinimum.TextLarge = "Minimal view";
            this.xButtonColumnsMinimum.TextSmall = "";
            this.xButtonColumnsMinimum.UseVisualStyleBackColor = true;
            this.xButtonColumnsMinimum.Click += new System.EventHandler(this.xButtonColumnsMinimum_Click);
            // 
            // xButtonColumnSync
            // 
            this.xButtonColumnSync.Location = new System.Drawing.Point(446, 200);
            this.xButtonColumnSync.Name = "xButtonColumnSync";
            this.xButtonColumnSync.Size = new System.Drawing.Size(265, 46);
            this.xButtonColumnSync.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonColumnSync.TabIndex = 28;
            this.xButtonColumnSync.TabStop = false;
            this.xButtonColumnSync.Text = "Sync with selected\r\nscan options";
            this.xButtonColumnSync.TextLarge = "Sync with selected";
            this.xButtonColumnSync.TextSmall = "scan options";
            this.xButtonColumnSync.UseVisualStyleBackColor = true;
            this.xButtonColumnSync.Click += new System.EventHandler(this.xButtonColumnSync_Click);
            // 
            // xButtonResetColumns
            // 
            this.xButtonResetColumns.Location = new System.Drawing.Point(446, 286);
            this.xButtonResetColumns.Name = "xButtonResetColumns";
            this.xButtonResetColumns.Size = new System.Drawing.Size(265, 46);
            this.xButtonResetColumns.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonResetColumns.TabIndex = 29;
            this.xButtonResetColumns.TabStop = false;
            this.xButtonResetColumns.Text = "Reset default column order\r\nand width";
            this.xButtonResetColumns.TextLarge = "Reset default column order";
            this.xButtonResetColumns.TextSmall = "and width";
            this.xButtonResetColumns.UseVisualStyleBackColor = true;
            this.xButtonResetColumns.Click += new System.EventHandler(this.xButtonResetColumns_Click);
            // 
            // xButtonSavedOnvifPasswords
            // 
            this.xButtonSavedOnvifPasswords.Location = new System.Drawing.Point(486, 49);
            this.xButtonSavedOnvifPasswords.Name = "xButtonSavedOnvifPasswords";
            this.xButtonSavedOnvifPasswords.Size = new System.Drawing.Size(288, 32);
            this.xButtonSavedOnvifPasswords.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSavedOnvifPasswords.TabIndex = 30;
            this.xButtonSavedOnvifPasswords.TabStop = false;
            this.xButtonSavedOnvifPasswords.Text = "Edit saved credentials";
            this.xButtonSavedOnvifPasswords.TextLarge = "Edit saved credentials";
            this.xButtonSavedOnvifPasswords.TextSmall = "";
            this.xButtonSavedOnvifPasswords.UseVisualStyleBackColor = true;
            this.xButtonSavedOnvifPasswords.Click += new System.EventHandler(this.xButtonSavedOnvifPasswords_Click);
            // 
            // xButtonClearCache
            // 
            this.xButtonClearCache.Location = new System.Drawing.Point(446, 200);
            this.xButtonClearCache.Name = "xButtonClearCache";
            this.xButtonClearCache.Size = new System.Drawing.Size(265, 32);
            this.xButtonClearCache.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearCache.TabIndex = 31;
            this.xButtonClearCache.TabStop = false;
            this.xButtonClearCache.Text = "Clear cache";
            this.xButtonClearCache.TextLarge = "Clear cache";
            this.xButtonClearCache.TextSmall = "";
            this.xButtonClearCache.UseVisualStyleBackColor = true;
            this.xButtonClearCache.Click += new System.EventHandler(this.xButtonClearCache_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageScan);
            this.tabControl1.Controls.Add(this.tabPageColumns);
            this.tabControl1.Controls.Add(this.tabPageActions);
            this.tabControl1.Controls.Add(this.tabPagePasswords);
            this.tabControl1.Controls.Add(this.tabPageLanguage);
            this.tabControl1.Controls.Add(this.tabPageAbout);
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(799, 487);
            this.tabControl1.TabIndex = 32;
            // 
            // tabPageScan
            // 
            this.tabPageScan.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPageScan.Controls.Add(this.labelScanTwice);
            this.tabPageScan.Controls.Add(this.xCheckBoxScanTwice);
            this.tabPageScan.Controls.Add(this.labelScan);
            this.tabPageScan.Controls.Add(this.checkBoxPing);
            this.tabPageScan.Controls.Add(this.checkBox_doTcp);
            this.tabPageScan.Controls.Add(this.xButtonClearCache);
            this.tabPageScan.Controls.Add(this.checkBox_doHttp);
            this.tabPageScan.Controls.Add(this.checkBox_doOnvif);
            this.tabPageScan.Controls.Add(this.checkBox_doRDP);
            this.tabPageScan.Controls.Add(this.checkBox_doHostname);
            this.tabPageScan.Controls.Add(this.checkBox_doVendor);
            this.tabPageScan.Controls.Add(this.buttonDefault);
            this.tabPageScan.Controls.Add(this.checkBox_doMac);
            this.tabPageScan.Controls.Add(this.labelMacInfo);
            this.tabPageScan.Controls.Add(this.xButtonFast);
            this.tabPageScan.Location = new System.Drawing.Point(4, 29);
            this.tabPageScan.Name = "tabPageScan";
            this.tabPageScan.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageScan.Size = new System.Drawing.Size(791, 454);
            this.tabPageScan.TabIndex = 0;
            this.tabPageScan.Text = "Scan options";
            this.tabPageScan.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // labelScanTwice
            // 
            this.labelScanTwice.AutoSize = true;
            this.labelScanTwice.Location = new System.Drawing.Point(446, 343);
            this.labelScanTwice.Name = "labelScanTwice";
            this.labelScanTwice.Size = new System.Drawing.Size(267, 60);
            this.labelScanTwice.TabIndex = 33;
            this.labelScanTwice.Text = "Double scanning significantly increases\r\nscan time but reduces\r\nthe number of undetected devices";
            // 
            // xCheckBoxScanTwice
            // 
            this.xCheckBoxScanTwice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxScanTwice.Checked = true;
            this.xCheckBoxScanTwice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxScanTwice.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxScanTwice.Location = new System.Drawing.Point(420, 302);
            this.xCheckBoxScanTwice.Name = "xCheckBoxScanTwice";
            this.xCheckBoxScanTwice.Size = new System.Drawing.Size(98, 27);
            this.xCheckBoxScanTwice.TabIndex = 32;
            this.xCheckBoxScanTwice.Text = "Scan twice";
            this.xCheckBoxScanTwice.UseVisualStyleBackColor = true;
            // 
            // tabPageColumns
            // 
            this.tabPageColumns.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPageColumns.Controls.Add(this.labelColumns);
            this.tabPageColumns.Controls.Add(this.xCheckBoxIP);
            this.tabPageColumns.Controls.Add(this.xCheckBoxMAC);
            this.tabPageColumns.Controls.Add(this.xButtonResetColumns);
            this.tabPageColumns.Controls.Add(this.xCheckBoxVendor);
            this.tabPageColumns.Controls.Add(this.xButtonColumnSync);
            this.tabPageColumns.Controls.Add(this.xCheckBoxOnvif);
            this.tabPageColumns.Controls.Add(this.xButtonColumnsMinimum);
            this.tabPageColumns.Controls.Add(this.xCheckBoxRDP);
            this.tabPageColumns.Controls.Add(this.xButtonColumnsDefault);
            this.tabPageColumns.Controls.Add(this.xCheckBoxHost);
            this.tabPageColumns.Location = new System.Drawing.Point(4, 29);
            this.tabPageColumns.Name = "tabPageColumns";
            this.tabPageColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageColumns.Size = new System.Drawing.Size(791, 454);
            this.tabPageColumns.TabIndex = 1;
            this.tabPageColumns.Text = "Visible columns";
            // 
            // tabPageActions
            // 
            this.tabPageActions.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPageActions.Controls.Add(this.xCheckBoxAutoShowOnvifForm);
            this.tabPageActions.Controls.Add(this.panel1);
            this.tabPageActions.Controls.Add(this.checkBoxScanOnStart);
            this.tabPageActions.Controls.Add(this.labelProgramRunningAction);
            this.tabPageActions.Controls.Add(this.xButtonOpenHttps);
            this.tabPageActions.Controls.Add(this.xButtonOpenHttp);
            this.tabPageActions.Controls.Add(this.xButtonOpenCameras);
            this.tabPageActions.Controls.Add(this.xButtonOpenDefaults);
            this.tabPageActions.Controls.Add(this.labelActionsInfo);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenHTTPS);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenHTTP);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenOnvifOrHttp);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenOnvifOrDetails);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenDetails);
            this.tabPageActions.Controls.Add(this.xRadioButtonOpenMenu);
            this.tabPageActions.Controls.Add(this.labelActions);
            this.tabPageActions.Location = new System.Drawing.Point(4, 29);
            this.tabPageActions.Name = "tabPageActions";
            this.tabPageActions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageActions.Size = new System.Drawing.Size(791, 454);
            this.tabPageActions.TabIndex = 4;
            this.tabPageActions.Text = "Actions";
            // 
            // xCheckBoxAutoShowOnvifForm
            // 
            this.xCheckBoxAutoShowOnvifForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAutoShowOnvifForm.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxAutoShowOnvifForm.Location = new System.Drawing.Point(60, 358);
            this.xCheckBoxAutoShowOnvifForm.Name = "xCheckBoxAutoShowOnvifForm";
            this.xCheckBoxAutoShowOnvifForm.Size = new System.Drawing.Size(480, 27);
            this.xCheckBoxAutoShowOnvifForm.TabIndex = 35;
            this.xCheckBoxAutoShowOnvifForm.Text = "Automatically open ONVIF camera window (speeds up initialization)";
            this.xCheckBoxAutoShowOnvifForm.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(447, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(297, 2);
            this.panel1.TabIndex = 34;
            // 
            // checkBoxScanOnStart
            // 
            this.checkBoxScanOnStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxScanOnStart.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.checkBoxScanOnStart.Location = new System.Drawing.Point(465, 54);
            this.checkBoxScanOnStart.Name = "checkBoxScanOnStart";
            this.checkBoxScanOnStart.Size = new System.Drawing.Size(189, 27);
            this.checkBoxScanOnStart.TabIndex = 33;
            this.checkBoxScanOnStart.Text = "Start scanning on launch";
            this.checkBoxScanOnStart.UseVisualStyleBackColor = true;
            // 
            // labelProgramRunningAction
            // 
            this.labelProgramRunningAction.AutoSize = true;
            this.labelProgramRunningAction.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelProgramRunningAction.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelProgramRunningAction.Location = new System.Drawing.Point(447, 16);
            this.labelProgramRunningAction.Name = "labelProgramRunningAction";
            this.labelProgramRunningAction.Size = new System.Drawing.Size(135, 20);
            this.labelProgramRunningAction.TabIndex = 32;
            this.labelProgramRunningAction.Text = "On program start:";
            // 
            // xButtonOpenHttps
            // 
            this.xButtonOpenHttps.Location = new System.Drawing.Point(526, 136);
            this.xButtonOpenHttps.Name = "xButtonOpenHttps";
            this.xButtonOpenHttps.Size = new System.Drawing.Size(218, 32);
            this.xButtonOpenHttps.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOpenHttps.TabIndex = 31;
            this.xButtonOpenHttps.TabStop = false;
            this.xButtonOpenHttps.Text = "HTTPS mode";
            this.xButtonOpenHttps.TextLarge = "HTTPS mode";
            this.xButtonOpenHttps.TextSmall = "";
            this.xButtonOpenHttps.UseVisualStyleBackColor = true;
            this.xButtonOpenHttps.Click += new System.EventHandler(this.xButtonOpenHttps_Click);
            // 
            // xButtonOpenHttp
            // 
            this.xButtonOpenHttp.Location = new System.Drawing.Point(526, 193);
            this.xButtonOpenHttp.Name = "xButtonOpenHttp";
            this.xButtonOpenHttp.Size = new System.Drawing.Size(218, 32);
            this.xButtonOpenHttp.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOpenHttp.TabIndex = 30;
            this.xButtonOpenHttp.TabStop = false;
            this.xButtonOpenHttp.Text = "HTTP mode";
            this.xButtonOpenHttp.TextLarge = "HTTP mode";
            this.xButtonOpenHttp.TextSmall = "";
            this.xButtonOpenHttp.UseVisualStyleBackColor = true;
            this.xButtonOpenHttp.Click += new System.EventHandler(this.xButtonOpenHttp_Click);
            // 
            // xButtonOpenCameras
            // 
            this.xButtonOpenCameras.Location = new System.Drawing.Point(526, 250);
            this.xButtonOpenCameras.Name = "xButtonOpenCameras";
            this.xButtonOpenCameras.Size = new System.Drawing.Size(218, 32);
            this.xButtonOpenCameras.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOpenCameras.TabIndex = 29;
            this.xButtonOpenCameras.TabStop = false;
            this.xButtonOpenCameras.Text = "Camera mode";
            this.xButtonOpenCameras.TextLarge = "Camera mode";
            this.xButtonOpenCameras.TextSmall = "";
            this.xButtonOpenCameras.UseVisualStyleBackColor = true;
            this.xButtonOpenCameras.Click += new System.EventHandler(this.xButtonOpenCameras_Click);
            // 
            // xButtonOpenDefaults
            // 
            this.xButtonOpenDefaults.Location = new System.Drawing.Point(526, 307);
            this.xButtonOpenDefaults.Name = "xButtonOpenDefaults";
            this.xButtonOpenDefaults.Size = new System.Drawing.Size(218, 32);
            this.xButtonOpenDefaults.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOpenDefaults.TabIndex = 28;
            this.xButtonOpenDefaults.TabStop = false;
            this.xButtonOpenDefaults.Text = "Set default values";
            this.xButtonOpenDefaults.TextLarge = "Set default values";
            this.xButtonOpenDefaults.TextSmall = "";
            this.xButtonOpenDefaults.UseVisualStyleBackColor = true;
            this.xButtonOpenDefaults.Click += new System.EventHandler(this.xButtonOpenDefaults_Click);
            // 
            // labelActionsInfo
            // 
            this.labelActionsInfo.AutoSize = true;
            this.labelActionsInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.labelActionsInfo.ForeColor = System.Drawing.Color.Silver;
            this.labelActionsInfo.Location = new System.Drawing.Point(24, 298);
            this.labelActionsInfo.Name = "labelActionsInfo";
            this.labelActionsInfo.Size = new System.Drawing.Size(380, 20);
            this.labelActionsInfo.TabIndex = 27;
            this.labelActionsInfo.Text = "If the selected action is not possible, a menu will be shown";
            // 
            // xRadioButtonOpenHTTPS
            // 
            this.xRadioButtonOpenHTTPS.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenHTTPS.Location = new System.Drawing.Point(60, 259);
            this.xRadioButtonOpenHTTPS.Name = "xRadioButtonOpenHTTPS";
            this.xRadioButtonOpenHTTPS.Size = new System.Drawing.Size(139, 27);
            this.xRadioButtonOpenHTTPS.TabIndex = 26;
            this.xRadioButtonOpenHTTPS.Text = "Open https page";
            this.xRadioButtonOpenHTTPS.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOpenHTTP
            // 
            this.xRadioButtonOpenHTTP.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenHTTP.Location = new System.Drawing.Point(60, 218);
            this.xRadioButtonOpenHTTP.Name = "xRadioButtonOpenHTTP";
            this.xRadioButtonOpenHTTP.Size = new System.Drawing.Size(312, 27);
            this.xRadioButtonOpenHTTP.TabIndex = 25;
            this.xRadioButtonOpenHTTP.Text = "Open http/https (auto-detect, http priority)";
            this.xRadioButtonOpenHTTP.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOpenOnvifOrHttp
            // 
            this.xRadioButtonOpenOnvifOrHttp.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenOnvifOrHttp.Location = new System.Drawing.Point(60, 177);
            this.xRadioButtonOpenOnvifOrHttp.Name = "xRadioButtonOpenOnvifOrHttp";
            this.xRadioButtonOpenOnvifOrHttp.Size = new System.Drawing.Size(313, 27);
            this.xRadioButtonOpenOnvifOrHttp.TabIndex = 24;
            this.xRadioButtonOpenOnvifOrHttp.Text = "Open ONVIF if available or open http/https";
            this.xRadioButtonOpenOnvifOrHttp.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOpenOnvifOrDetails
            // 
            this.xRadioButtonOpenOnvifOrDetails.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenOnvifOrDetails.Location = new System.Drawing.Point(60, 136);
            this.xRadioButtonOpenOnvifOrDetails.Name = "xRadioButtonOpenOnvifOrDetails";
            this.xRadioButtonOpenOnvifOrDetails.Size = new System.Drawing.Size(291, 27);
            this.xRadioButtonOpenOnvifOrDetails.TabIndex = 23;
            this.xRadioButtonOpenOnvifOrDetails.Text = "Open ONVIF if available or show details";
            this.xRadioButtonOpenOnvifOrDetails.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOpenDetails
            // 
            this.xRadioButtonOpenDetails.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenDetails.Location = new System.Drawing.Point(60, 95);
            this.xRadioButtonOpenDetails.Name = "xRadioButtonOpenDetails";
            this.xRadioButtonOpenDetails.Size = new System.Drawing.Size(112, 27);
            this.xRadioButtonOpenDetails.TabIndex = 22;
            this.xRadioButtonOpenDetails.Text = "Open details";
            this.xRadioButtonOpenDetails.UseVisualStyleBackColor = true;
            // 
            // xRadioButtonOpenMenu
            // 
            this.xRadioButtonOpenMenu.Checked = true;
            this.xRadioButtonOpenMenu.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOpenMenu.Location = new System.Drawing.Point(60, 54);
            this.xRadioButtonOpenMenu.Name = "xRadioButtonOpenMenu";
            this.xRadioButtonOpenMenu.Size = new System.Drawing.Size(166, 27);
            this.xRadioButtonOpenMenu.TabIndex = 21;
            this.xRadioButtonOpenMenu.TabStop = true;
            this.xRadioButtonOpenMenu.Text = "Show menu (default)";
            this.xRadioButtonOpenMenu.UseVisualStyleBackColor = true;
            // 
            // labelActions
            // 
            this.labelActions.AutoSize = true;
            this.labelActions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelActions.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelActions.Location = new System.Drawing.Point(24, 16);
            this.labelActions.Name = "labelActions";
            this.labelActions.Size = new System.Drawing.Size(212, 20);
            this.labelActions.TabIndex = 20;
            this.labelActions.Text = "On item click perform action:";
            // 
            // tabPagePasswords
            // 
            this.tabPagePasswords.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPagePasswords.Controls.Add(this.xButtonClearGlobalWWWadmin);
            this.tabPagePasswords.Controls.Add(this.panel2);
            this.tabPagePasswords.Controls.Add(this.xButtonSetGlobalWWWadmin);
            this.tabPagePasswords.Controls.Add(this.xCheckBoxuseGlobalAdminForWWW);
            this.tabPagePasswords.Controls.Add(this.xCheckBoxAutoFillWWW);
            this.tabPagePasswords.Controls.Add(this.xButtonLogOut);
            this.tabPagePasswords.Controls.Add(this.xButtonChangePass);
            this.tabPagePasswords.Controls.Add(this.labelError);
            this.tabPagePasswords.Controls.Add(this.labelVaultStatus);
            this.tabPagePasswords.Controls.Add(this.xButtonClearVault);
            this.tabPagePasswords.Controls.Add(this.xButtonOffVault);
            this.tabPagePasswords.Controls.Add(this.xButtonOnVault);
            this.tabPagePasswords.Controls.Add(this.labelSejf);
            this.tabPagePasswords.Controls.Add(this.panelSejf);
            this.tabPagePasswords.Controls.Add(this.labelVaultInfo);
            this.tabPagePasswords.Controls.Add(this.labelVault);
            this.tabPagePasswords.Controls.Add(this.xCheckBoxPasswordsSugestionsWWW);
            this.tabPagePasswords.Controls.Add(this.labelCredentials);
            this.tabPagePasswords.Controls.Add(this.xCheckBoxPasswordsSugestionsOnvif);
            this.tabPagePasswords.Controls.Add(this.xButtonSavedOnvifPasswords);
            this.tabPagePasswords.Location = new System.Drawing.Point(4, 29);
            this.tabPagePasswords.Name = "tabPagePasswords";
            this.tabPagePasswords.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePasswords.Size = new System.Drawing.Size(791, 454);
            this.tabPagePasswords.TabIndex = 5;
            this.tabPagePasswords.Text = "Passwords";
            // 
            // xButtonClearGlobalWWWadmin
            // 
            this.xButtonClearGlobalWWWadmin.Location = new System.Drawing.Point(486, 180);
            this.xButtonClearGlobalWWWadmin.Name = "xButtonClearGlobalWWWadmin";
            this.xButtonClearGlobalWWWadmin.Size = new System.Drawing.Size(288, 32);
            this.xButtonClearGlobalWWWadmin.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearGlobalWWWadmin.TabIndex = 53;
            this.xButtonClearGlobalWWWadmin.TabStop = false;
            this.xButtonClearGlobalWWWadmin.Text = "Clear global www admin pass";
            this.xButtonClearGlobalWWWadmin.TextLarge = "Clear global www admin pass";
            this.xButtonClearGlobalWWWadmin.TextSmall = "";
            this.xButtonClearGlobalWWWadmin.UseVisualStyleBackColor = true;
            this.xButtonClearGlobalWWWadmin.Click += new System.EventHandler(this.xButtonClearGlobalWWWadmin_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Location = new System.Drawing.Point(24, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(723, 3);
            this.panel2.TabIndex = 52;
            // 
            // xButtonSetGlobalWWWadmin
            // 
            this.xButtonSetGlobalWWWadmin.Location = new System.Drawing.Point(486, 136);
            this.xButtonSetGlobalWWWadmin.Name = "xButtonSetGlobalWWWadmin";
            this.xButtonSetGlobalWWWadmin.Size = new System.Drawing.Size(288, 32);
            this.xButtonSetGlobalWWWadmin.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonSetGlobalWWWadmin.TabIndex = 51;
            this.xButtonSetGlobalWWWadmin.TabStop = false;
            this.xButtonSetGlobalWWWadmin.Text = "Set global www admin pass";
            this.xButtonSetGlobalWWWadmin.TextLarge = "Set global www admin pass";
            this.xButtonSetGlobalWWWadmin.TextSmall = "";
            this.xButtonSetGlobalWWWadmin.UseVisualStyleBackColor = true;
            this.xButtonSetGlobalWWWadmin.Click += new System.EventHandler(this.xButtonSetGlobalWWWadmin_Click);
            // 
            // xCheckBoxuseGlobalAdminForWWW
            // 
            this.xCheckBoxuseGlobalAdminForWWW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxuseGlobalAdminForWWW.Checked = true;
            this.xCheckBoxuseGlobalAdminForWWW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxuseGlobalAdminForWWW.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxuseGlobalAdminForWWW.Location = new System.Drawing.Point(82, 184);
            this.xCheckBoxuseGlobalAdminForWWW.Name = "xCheckBoxuseGlobalAdminForWWW";
            this.xCheckBoxuseGlobalAdminForWWW.Size = new System.Drawing.Size(277, 27);
            this.xCheckBoxuseGlobalAdminForWWW.TabIndex = 50;
            this.xCheckBoxuseGlobalAdminForWWW.Text = "If no password use global admin pass";
            this.xCheckBoxuseGlobalAdminForWWW.UseVisualStyleBackColor = true;
            // 
            // xCheckBoxAutoFillWWW
            // 
            this.xCheckBoxAutoFillWWW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxAutoFillWWW.Checked = true;
            this.xCheckBoxAutoFillWWW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxAutoFillWWW.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxAutoFillWWW.Location = new System.Drawing.Point(82, 141);
            this.xCheckBoxAutoFillWWW.Name = "xCheckBoxAutoFillWWW";
            this.xCheckBoxAutoFillWWW.Size = new System.Drawing.Size(224, 27);
            this.xCheckBoxAutoFillWWW.TabIndex = 49;
            this.xCheckBoxAutoFillWWW.Text = "Do not ask - fill automatically";
            this.xCheckBoxAutoFillWWW.UseVisualStyleBackColor = true;
            // 
            // xButtonLogOut
            // 
            this.xButtonLogOut.Location = new System.Drawing.Point(417, 383);
            this.xButtonLogOut.Name = "xButtonLogOut";
            this.xButtonLogOut.Size = new System.Drawing.Size(172, 32);
            this.xButtonLogOut.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonLogOut.TabIndex = 48;
            this.xButtonLogOut.TabStop = false;
            this.xButtonLogOut.Text = "Log out";
            this.xButtonLogOut.TextLarge = "Log out";
            this.xButtonLogOut.TextSmall = "";
            this.xButtonLogOut.UseVisualStyleBackColor = true;
            this.xButtonLogOut.Click += new System.EventHandler(this.xButtonLogOut_Click);
            // 
            // xButtonChangePass
            // 
            this.xButtonChangePass.Location = new System.Drawing.Point(216, 383);
            this.xButtonChangePass.Name = "xButtonChangePass";
            this.xButtonChangePass.Size = new System.Drawing.Size(172, 32);
            this.xButtonChangePass.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonChangePass.TabIndex = 47;
            this.xButtonChangePass.TabStop = false;
            this.xButtonChangePass.Text = "Change password";
            this.xButtonChangePass.TextLarge = "Change password";
            this.xButtonChangePass.TextSmall = "";
            this.xButtonChangePass.UseVisualStyleBackColor = true;
            this.xButtonChangePass.Click += new System.EventHandler(this.xButtonChangePass_Click);
            // 
            // labelError
            // 
            this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelError.Location = new System.Drawing.Point(6, 431);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(300, 20);
            this.labelError.TabIndex = 46;
            this.labelError.Text = "Vault is disabled. Passwords are not secured.";
            this.labelError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelError.Visible = false;
            // 
            // labelVaultStatus
            // 
            this.labelVaultStatus.AutoSize = true;
            this.labelVaultStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelVaultStatus.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelVaultStatus.Location = new System.Drawing.Point(24, 305);
            this.labelVaultStatus.Name = "labelVaultStatus";
            this.labelVaultStatus.Size = new System.Drawing.Size(96, 20);
            this.labelVaultStatus.TabIndex = 45;
            this.labelVaultStatus.Text = "Vault status:";
            // 
            // xButtonClearVault
            // 
            this.xButtonClearVault.Location = new System.Drawing.Point(486, 322);
            this.xButtonClearVault.Name = "xButtonClearVault";
            this.xButtonClearVault.Size = new System.Drawing.Size(288, 32);
            this.xButtonClearVault.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClearVault.TabIndex = 44;
            this.xButtonClearVault.TabStop = false;
            this.xButtonClearVault.Text = "Delete all saved passwords";
            this.xButtonClearVault.TextLarge = "Delete all saved passwords";
            this.xButtonClearVault.TextSmall = "";
            this.xButtonClearVault.UseVisualStyleBackColor = true;
            this.xButtonClearVault.Click += new System.EventHandler(this.xButtonClearVault_Click);
            // 
            // xButtonOffVault
            // 
            this.xButtonOffVault.Location = new System.Drawing.Point(618, 383);
            this.xButtonOffVault.Name = "xButtonOffVault";
            this.xButtonOffVault.Size = new System.Drawing.Size(156, 32);
            this.xButtonOffVault.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOffVault.TabIndex = 43;
            this.xButtonOffVault.TabStop = false;
            this.xButtonOffVault.Text = "Disable vault";
            this.xButtonOffVault.TextLarge = "Disable vault";
            this.xButtonOffVault.TextSmall = "";
            this.xButtonOffVault.UseVisualStyleBackColor = true;
            this.xButtonOffVault.Click += new System.EventHandler(this.xButtonOffVault_Click);
            // 
            // xButtonOnVault
            // 
            this.xButtonOnVault.Location = new System.Drawing.Point(15, 383);
            this.xButtonOnVault.Name = "xButtonOnVault";
            this.xButtonOnVault.Size = new System.Drawing.Size(172, 32);
            this.xButtonOnVault.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOnVault.TabIndex = 42;
            this.xButtonOnVault.TabStop = false;
            this.xButtonOnVault.Text = "Enable vault";
            this.xButtonOnVault.TextLarge = "Enable vault";
            this.xButtonOnVault.TextSmall = "";
            this.xButtonOnVault.UseVisualStyleBackColor = true;
            this.xButtonOnVault.Click += new System.EventHandler(this.xButtonOnVault_Click);
            // 
            // labelSejf
            // 
            this.labelSejf.AutoEllipsis = true;
            this.labelSejf.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelSejf.Location = new System.Drawing.Point(91, 334);
            this.labelSejf.Name = "labelSejf";
            this.labelSejf.Size = new System.Drawing.Size(378, 34);
            this.labelSejf.TabIndex = 41;
            this.labelSejf.Text = "Vault is disabled. Passwords are not secured.";
            this.labelSejf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSejf
            // 
            this.panelSejf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSejf.Location = new System.Drawing.Point(51, 328);
            this.panelSejf.Name = "panelSejf";
            this.panelSejf.Size = new System.Drawing.Size(34, 34);
            this.panelSejf.TabIndex = 40;
            // 
            // labelVaultInfo
            // 
            this.labelVaultInfo.AutoSize = true;
            this.labelVaultInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.labelVaultInfo.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelVaultInfo.Location = new System.Drawing.Point(60, 271);
            this.labelVaultInfo.Name = "labelVaultInfo";
            this.labelVaultInfo.Size = new System.Drawing.Size(466, 20);
            this.labelVaultInfo.TabIndex = 39;
            this.labelVaultInfo.Text = "Vault is designed to protect stored passwords from unauthorized access.";
            // 
            // labelVault
            // 
            this.labelVault.AutoSize = true;
            this.labelVault.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelVault.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelVault.Location = new System.Drawing.Point(24, 245);
            this.labelVault.Name = "labelVault";
            this.labelVault.Size = new System.Drawing.Size(205, 20);
            this.labelVault.TabIndex = 38;
            this.labelVault.Text = "Vault (password protection)";
            // 
            // xCheckBoxPasswordsSugestionsWWW
            // 
            this.xCheckBoxPasswordsSugestionsWWW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxPasswordsSugestionsWWW.Checked = true;
            this.xCheckBoxPasswordsSugestionsWWW.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxPasswordsSugestionsWWW.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxPasswordsSugestionsWWW.Location = new System.Drawing.Point(60, 98);
            this.xCheckBoxPasswordsSugestionsWWW.Name = "xCheckBoxPasswordsSugestionsWWW";
            this.xCheckBoxPasswordsSugestionsWWW.Size = new System.Drawing.Size(253, 27);
            this.xCheckBoxPasswordsSugestionsWWW.TabIndex = 37;
            this.xCheckBoxPasswordsSugestionsWWW.Text = "Suggest passwords for web pages";
            this.xCheckBoxPasswordsSugestionsWWW.UseVisualStyleBackColor = true;
            // 
            // labelCredentials
            // 
            this.labelCredentials.AutoSize = true;
            this.labelCredentials.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelCredentials.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelCredentials.Location = new System.Drawing.Point(24, 16);
            this.labelCredentials.Name = "labelCredentials";
            this.labelCredentials.Size = new System.Drawing.Size(267, 20);
            this.labelCredentials.TabIndex = 32;
            this.labelCredentials.Text = "Credentials (password management)";
            // 
            // xCheckBoxPasswordsSugestionsOnvif
            // 
            this.xCheckBoxPasswordsSugestionsOnvif.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xCheckBoxPasswordsSugestionsOnvif.Checked = true;
            this.xCheckBoxPasswordsSugestionsOnvif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.xCheckBoxPasswordsSugestionsOnvif.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xCheckBoxPasswordsSugestionsOnvif.Location = new System.Drawing.Point(60, 54);
            this.xCheckBoxPasswordsSugestionsOnvif.Name = "xCheckBoxPasswordsSugestionsOnvif";
            this.xCheckBoxPasswordsSugestionsOnvif.Size = new System.Drawing.Size(276, 27);
            this.xCheckBoxPasswordsSugestionsOnvif.TabIndex = 31;
            this.xCheckBoxPasswordsSugestionsOnvif.Text = "Suggest passwords for ONVIF devices";
            this.xCheckBoxPasswordsSugestionsOnvif.UseVisualStyleBackColor = true;
            // 
            // tabPageLanguage
            // 
            this.tabPageLanguage.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPageLanguage.Controls.Add(this.labelProgramLanguage);
            this.tabPageLanguage.Controls.Add(this.comboBoxLanguage);
            this.tabPageLanguage.Controls.Add(this.xRadioButtonEnglishLanguage);
            this.tabPageLanguage.Controls.Add(this.xRadioButtonOtherLanguage);
            this.tabPageLanguage.Controls.Add(this.labelLanguageWarning);
            this.tabPageLanguage.Location = new System.Drawing.Point(4, 29);
            this.tabPageLanguage.Name = "tabPageLanguage";
            this.tabPageLanguage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLanguage.Size = new System.Drawing.Size(791, 454);
            this.tabPageLanguage.TabIndex = 2;
            this.tabPageLanguage.Text = "Language";
            // 
            // labelProgramLanguage
            // 
            this.labelProgramLanguage.AutoSize = true;
            this.labelProgramLanguage.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelProgramLanguage.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelProgramLanguage.Location = new System.Drawing.Point(24, 16);
            this.labelProgramLanguage.Name = "labelProgramLanguage";
            this.labelProgramLanguage.Size = new System.Drawing.Size(138, 20);
            this.labelProgramLanguage.TabIndex = 33;
            this.labelProgramLanguage.Text = "Program language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Enabled = false;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(87, 144);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(265, 28);
            this.comboBoxLanguage.TabIndex = 33;
            // 
            // xRadioButtonEnglishLanguage
            // 
            this.xRadioButtonEnglishLanguage.Checked = true;
            this.xRadioButtonEnglishLanguage.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonEnglishLanguage.Location = new System.Drawing.Point(60, 54);
            this.xRadioButtonEnglishLanguage.Name = "xRadioButtonEnglishLanguage";
            this.xRadioButtonEnglishLanguage.Size = new System.Drawing.Size(193, 27);
            this.xRadioButtonEnglishLanguage.TabIndex = 35;
            this.xRadioButtonEnglishLanguage.TabStop = true;
            this.xRadioButtonEnglishLanguage.Text = "Built-in English language";
            this.xRadioButtonEnglishLanguage.UseVisualStyleBackColor = true;
            this.xRadioButtonEnglishLanguage.CheckedChanged += new System.EventHandler(this.xRadioButtonOtherLanguage_CheckedChanged);
            // 
            // xRadioButtonOtherLanguage
            // 
            this.xRadioButtonOtherLanguage.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonOtherLanguage.Location = new System.Drawing.Point(60, 95);
            this.xRadioButtonOtherLanguage.Name = "xRadioButtonOtherLanguage";
            this.xRadioButtonOtherLanguage.Size = new System.Drawing.Size(134, 27);
            this.xRadioButtonOtherLanguage.TabIndex = 36;
            this.xRadioButtonOtherLanguage.Text = "Select language";
            this.xRadioButtonOtherLanguage.UseVisualStyleBackColor = true;
            this.xRadioButtonOtherLanguage.CheckedChanged += new System.EventHandler(this.xRadioButtonOtherLanguage_CheckedChanged);
            // 
            // labelLanguageWarning
            // 
            this.labelLanguageWarning.AutoSize = true;
            this.labelLanguageWarning.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelLanguageWarning.Location = new System.Drawing.Point(34, 280);
            this.labelLanguageWarning.Name = "labelLanguageWarning";
            this.labelLanguageWarning.Size = new System.Drawing.Size(358, 20);
            this.labelLanguageWarning.TabIndex = 34;
            this.labelLanguageWarning.Tag = "FontSize+1";
            this.labelLanguageWarning.Text = "Changing language may require application restart!!!";
            // 
            // tabPageAbout
            // 
            this.tabPageAbout.BackColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabPageAbout.Controls.Add(this.labelVer);
            this.tabPageAbout.Controls.Add(this.linkLabelLicense);
            this.tabPageAbout.Controls.Add(this.linkLabelWWWPage);
            this.tabPageAbout.Controls.Add(this.labelVALDATIA);
            this.tabPageAbout.Controls.Add(this.labelAbout);
            this.tabPageAbout.Controls.Add(this.labelAboutHeader);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 29);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(791, 454);
            this.tabPageAbout.TabIndex = 3;
            this.tabPageAbout.Text = "About";
            // 
            // labelVer
            // 
            this.labelVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVer.Location = new System.Drawing.Point(444, 97);
            this.labelVer.Name = "labelVer";
            this.labelVer.Size = new System.Drawing.Size(138, 25);
            this.labelVer.TabIndex = 6;
            this.labelVer.Text = "ver: ---";
            this.labelVer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // linkLabelLicense
            // 
            this.linkLabelLicense.AutoSize = true;
            this.linkLabelLicense.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.linkLabelLicense.Location = new System.Drawing.Point(20, 417);
            this.linkLabelLicense.Name = "linkLabelLicense";
            this.linkLabelLicense.Size = new System.Drawing.Size(62, 20);
            this.linkLabelLicense.TabIndex = 5;
            this.linkLabelLicense.TabStop = true;
            this.linkLabelLicense.Tag = "IgnoreFontSize";
            this.linkLabelLicense.Text = "Licencja";
            this.linkLabelLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLicense_LinkClicked);
            // 
            // linkLabelWWWPage
            // 
            this.linkLabelWWWPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelWWWPage.AutoSize = true;
            this.linkLabelWWWPage.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.linkLabelWWWPage.LinkColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.linkLabelWWWPage.Location = new System.Drawing.Point(584, 415);
            this.linkLabelWWWPage.Name = "linkLabelWWWPage";
            this.linkLabelWWWPage.Size = new System.Drawing.Size(191, 23);
            this.linkLabelWWWPage.TabIndex = 4;
            this.linkLabelWWWPage.TabStop = true;
            this.linkLabelWWWPage.Tag = "IgnoreFontSize";
            this.linkLabelWWWPage.Text = "www.valdatia.example/lanscanner";
            this.linkLabelWWWPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelVALDATIA
            // 
            this.labelVALDATIA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelVALDATIA.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelVALDATIA.Location = new System.Drawing.Point(6, 216);
            this.labelVALDATIA.Name = "labelVALDATIA";
            this.labelVALDATIA.Size = new System.Drawing.Size(779, 28);
            this.labelVALDATIA.TabIndex = 3;
            this.labelVALDATIA.Tag = "IgnoreFontSize";
            this.labelVALDATIA.Text = " © 2026 Valdatia  inż. Jan Przykładowy";
            this.labelVALDATIA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAbout
            // 
            this.labelAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAbout.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelAbout.Location = new System.Drawing.Point(6, 141);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(780, 54);
            this.labelAbout.TabIndex = 1;
            this.labelAbout.Tag = "IgnoreFontSize";
            this.labelAbout.Text = "Scanning and previewing devices in local LAN network";
            this.labelAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAboutHeader
            // 
            this.labelAboutHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAboutHeader.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.labelAboutHeader.Location = new System.Drawing.Point(6, 26);
            this.labelAboutHeader.Name = "labelAboutHeader";
            this.labelAboutHeader.Size = new System.Drawing.Size(779, 71);
            this.labelAboutHeader.TabIndex = 0;
            this.labelAboutHeader.Tag = "IgnoreFontSize";
            this.labelAboutHeader.Text = "VALDATIA Lan Scanner II";
            this.labelAboutHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "vlc|vlc.exe|Pliki wykonywalne(exe)|*.exe|Wszystkie pliki|*.*";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // labelUpdates
            // 
            this.labelUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUpdates.AutoSize = true;
            this.labelUpdates.LinkColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.labelUpdates.Location = new System.Drawing.Point(22, 540);
            this.labelUpdates.Name = "labelUpdates";
            this.labelUpdates.Size = new System.Drawing.Size(192, 20);
            this.labelUpdates.TabIndex = 33;
            this.labelUpdates.TabStop = true;
            this.labelUpdates.Tag = "";
            this.labelUpdates.Text = "A newer version is available";
            this.labelUpdates.Visible = false;
            this.labelUpdates.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelUpdates_LinkClicked);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FormConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(823, 592);
            this.Controls.Add(this.labelUpdates);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.ShowInTaskbar = false;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageScan.ResumeLayout(false);
            this.tabPageScan.PerformLayout();
            this.tabPageColumns.ResumeLayout(false);
            this.tabPageColumns.PerformLayout();
            this.tabPageActions.ResumeLayout(false);
            this.tabPageActions.PerformLayout();
            this.tabPagePasswords.ResumeLayout(false);
            this.tabPagePasswords.PerformLayout();
            this.tabPageLanguage.ResumeLayout(false);
            this.tabPageLanguage.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelScan;
        private XCheckBox checkBoxPing;
        private XCheckBox checkBox_doTcp;
        private XCheckBox checkBox_doHttp;
        private XCheckBox checkBox_doOnvif;
        private XCheckBox checkBox_doRDP;
        private XCheckBox checkBox_doHostname;
        private XCheckBox checkBox_doVendor;
        private XButton buttonDefault;
        private XCheckBox checkBox_doMac;
        private System.Windows.Forms.Label labelMacInfo;
        private XButton xButtonFast;
        private XButton xButtonOK;
        private XButton xButtonCancel;
        private System.Windows.Forms.Label labelColumns;
        private XCheckBox xCheckBoxIP;
        private XCheckBox xCheckBoxMAC;
        private XCheckBox xCheckBoxVendor;
        private XCheckBox xCheckBoxOnvif;
        private XCheckBox xCheckBoxRDP;
        private XCheckBox xCheckBoxHost;
        private XButton xButtonColumnsDefault;
        private XButton xButtonColumnsMinimum;
        private XButton xButtonColumnSync;
        private XButton xButtonResetColumns;
        private XButton xButtonSavedOnvifPasswords;
        private XButton xButtonClearCache;
        private DarkTabControl tabControl1;
        private DarkTabPage tabPageScan;
        private DarkTabPage tabPageColumns;
        private DarkTabPage tabPageLanguage;
        private DarkTabPage tabPageAbout;
        private System.Windows.Forms.Label labelAbout;
        private System.Windows.Forms.Label labelAboutHeader;
        private System.Windows.Forms.Label labelVALDATIA;
        private System.Windows.Forms.LinkLabel linkLabelWWWPage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DarkTabPage tabPageActions;
        private XRadioButton xRadioButtonOpenMenu;
        private System.Windows.Forms.Label labelActions;
        private XRadioButton xRadioButtonOpenDetails;
        private XRadioButton xRadioButtonOpenOnvifOrDetails;
        private XRadioButton xRadioButtonOpenOnvifOrHttp;
        private System.Windows.Forms.Label labelActionsInfo;
        private XRadioButton xRadioButtonOpenHTTPS;
        private XRadioButton xRadioButtonOpenHTTP;
        private XButton xButtonOpenHttps;
        private XButton xButtonOpenHttp;
        private XButton xButtonOpenCameras;
        private XButton xButtonOpenDefaults;
        private DarkTabPage tabPagePasswords;
        private XRadioButton xRadioButtonOtherLanguage;
        private XRadioButton xRadioButtonEnglishLanguage;
        private System.Windows.Forms.Label labelLanguageWarning;
        private System.Windows.Forms.Label labelProgramLanguage;
        private System.Windows.Forms.Label labelCredentials;
        private XCheckBox xCheckBoxPasswordsSugestionsOnvif;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private XCheckBox xCheckBoxPasswordsSugestionsWWW;
        private System.Windows.Forms.LinkLabel linkLabelLicense;
        private System.Windows.Forms.LinkLabel labelUpdates;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelVer;
        private System.Windows.Forms.Label labelVaultInfo;
        private System.Windows.Forms.Label labelVault;
        private System.Windows.Forms.Label labelSejf;
        private System.Windows.Forms.Panel panelSejf;
        private System.Windows.Forms.Label labelVaultStatus;
        private XButton xButtonClearVault;
        private XButton xButtonOffVault;
        private XButton xButtonOnVault;
        private System.Windows.Forms.Label labelError;
        private XButton xButtonChangePass;
        private System.Windows.Forms.Label labelProgramRunningAction;
        private System.Windows.Forms.Panel panel1;
        private XCheckBox checkBoxScanOnStart;
        private XButton xButtonLogOut;
        private XButton xButtonSetGlobalWWWadmin;
        private XCheckBox xCheckBoxuseGlobalAdminForWWW;
        private XCheckBox xCheckBoxAutoFillWWW;
        private System.Windows.Forms.Panel panel2;
        private XButton xButtonClearGlobalWWWadmin;
        private XCheckBox xCheckBoxAutoShowOnvifForm;
        private XCheckBox xCheckBoxScanTwice;
        private System.Windows.Forms.Label labelScanTwice;
    }
}

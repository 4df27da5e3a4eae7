namespace LanScanner
{
    partial class FormAddCredentials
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
            this.xTextDisplayName = new XText();
            this.labelMacText = new System.Windows.Forms.Label();
            this.labelMacValue = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.xTextUser = new XText();
            this.labelPass = new System.Windows.Forms.Label();
            this.xTextPass = new XText();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.xTextMac = new System.Windows.Forms.TextBox();
            this.xButtonShowPass1 = new XButton();
            this.comboBoxDisplayName = new System.Windows.Forms.ComboBox();
            this.xRadioButtonNewUser = new XRadioButton();
            this.xRadioButtonAddToExisting = new XRadioButton();
            this.panelUserData = new System.Windows.Forms.Panel();
            this.panelAddToExisting = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panelUserData.SuspendLayout();
            this.panelAddToExisting.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTextDisplayName
            // 
            this.xTextDisplayName.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextDisplayName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextDisplayName.ForeColor = System.Drawing.Color.Black;
            this.xTextDisplayName.isRequired = true;
            this.xTextDisplayName.Location = new System.Drawing.Point(207, 8);
            this.xTextDisplayName.Name = "xTextDisplayName";
            this.xTextDisplayName.Size = new System.Drawing.Size(418, 27);
            this.xTextDisplayName.TabIndex = 1;
            this.xTextDisplayName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // labelMacText
            // 
            this.labelMacText.Location = new System.Drawing.Point(45, 131);
            this.labelMacText.Name = "labelMacText";
            this.labelMacText.Size = new System.Drawing.Size(157, 25);
            this.labelMacText.TabIndex = 204;
            this.labelMacText.Text = "MAC address:";
            this.labelMacText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMacValue
            // 
            this.labelMacValue.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelMacValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMacValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelMacValue.Location = new System.Drawing.Point(208, 131);
            this.labelMacValue.Name = "labelMacValue";
            this.labelMacValue.Size = new System.Drawing.Size(262, 25);
            this.labelMacValue.TabIndex = 5;
            this.labelMacValue.Text = "label2";
            this.labelMacValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(44, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(157, 25);
            this.labelName.TabIndex = 201;
            this.labelName.Text = "Display name:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(45, 51);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(157, 25);
            this.labelUser.TabIndex = 202;
            this.labelUser.Text = "User:";
            this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextUser
            // 
            this.xTextUser.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextUser.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextUser.ForeColor = System.Drawing.Color.Black;
            this.xTextUser.isRequired = true;
            this.xTextUser.Location = new System.Drawing.Point(208, 49);
            this.xTextUser.Name = "xTextUser";
            this.xTextUser.Size = new System.Drawing.Size(262, 27);
            this.xTextUser.TabIndex = 2;
            this.xTextUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // labelPass
            // 
            this.labelPass.Location = new System.Drawing.Point(45, 89);
            this.labelPass.Name = "labelPass";
            this.labelPass.Size = new System.Drawing.Size(157, 28);
            this.labelPass.TabIndex = 203;
            this.labelPass.Text = "Password:";
            this.labelPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextPass
            // 
            this.xTextPass.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.xTextPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextPass.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextPass.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.xTextPass.Location = new System.Drawing.Point(208, 90);
            this.xTextPass.Name = "xTextPass";
            this.xTextPass.Size = new System.Drawing.Size(262, 27);
            this.xTextPass.TabIndex = 3;
            this.xTextPass.UseSystemPasswordChar = true;
            this.xTextPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.xButtonCancel.Location = new System.Drawing.Point(378, 386);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(162, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 8;
            this.xButtonCancel.Tag = "FontSize+1";
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xButtonOK.Location = new System.Drawing.Point(172, 386);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(162, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 7;
            this.xButtonOK.Tag = "FontSize+1";
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // xTextMac
            // 
            this.xTextMac.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextMac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextMac.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextMac.ForeColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.xTextMac.Location = new System.Drawing.Point(208, 131);
            this.xTextMac.Multiline = true;
            this.xTextMac.Name = "xTextMac";
            this.xTextMac.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.xTextMac.Size = new System.Drawing.Size(418, 143);
            this.xTextMac.TabIndex = 6;
            // 
            // xButtonShowPass1
            // 
            this.xButtonShowPass1.Location = new System.Drawing.Point(513, 83);
            this.xButtonShowPass1.Name = "xButtonShowPass1";
            this.xButtonShowPass1.Size = new System.Drawing.Size(52, 35);
            this.xButtonShowPass1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonShowPass1.TabIndex = 205;
            this.xButtonShowPass1.Tag = "IgnoreFontSize";
            this.xButtonShowPass1.TextLarge = "";
            this.xButtonShowPass1.TextSmall = "";
            this.xButtonShowPass1.UseVisualStyleBackColor = true;
            this.xButtonShowPass1.Click += new System.EventHandler(this.xButtonShowPass1_Click);
            // 
            // comboBoxDisplayName
            // 
            this.comboBoxDisplayName.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.comboBoxDisplayName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplayName.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.comboBoxDisplayName.FormattingEnabled = true;
            this.comboBoxDisplayName.Location = new System.Drawing.Point(376, 7);
            this.comboBoxDisplayName.Name = "comboBoxDisplayName";
            this.comboBoxDisplayName.Size = new System.Drawing.Size(262, 28);
            this.comboBoxDisplayName.TabIndex = 206;
            this.comboBoxDisplayName.Visible = false;
            this.comboBoxDisplayName.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplayName_SelectedIndexChanged);
            // 
            // xRadioButtonNewUser
            // 
            this.xRadioButtonNewUser.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonNewUser.Location = new System.Drawing.Point(3, 8);
            this.xRadioButtonNewUser.Name = "xRadioButtonNewUser";
            this.xRadioButtonNewUser.Size = new System.Drawing.Size(283, 27);
            this.xRadioButtonNewUser.TabIndex = 207;
            this.xRadioButtonNewUser.Text = "New user (will update if already exists)";
            this.xRadioButtonNewUser.UseVisualStyleBackColor = true;
            this.xRadioButtonNewUser.CheckedChanged += new System.EventHandler(this.xRadioButtonNewUser_CheckedChanged);
            // 
            // xRadioButtonAddToExisting
            // 
            this.xRadioButtonAddToExisting.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.xRadioButtonAddToExisting.Location = new System.Drawing.Point(3, 48);
            this.xRadioButtonAddToExisting.Name = "xRadioButtonAddToExisting";
            this.xRadioButtonAddToExisting.Size = new System.Drawing.Size(160, 27);
            this.xRadioButtonAddToExisting.TabIndex = 208;
            this.xRadioButtonAddToExisting.Text = "Add to existing user";
            this.xRadioButtonAddToExisting.UseVisualStyleBackColor = true;
            this.xRadioButtonAddToExisting.CheckedChanged += new System.EventHandler(this.xRadioButtonNewUser_CheckedChanged);
            // 
            // panelUserData
            // 
            this.panelUserData.Controls.Add(this.labelUser);
            this.panelUserData.Controls.Add(this.comboBoxDisplayName);
            this.panelUserData.Controls.Add(this.labelMacText);
            this.panelUserData.Controls.Add(this.labelName);
            this.panelUserData.Controls.Add(this.xTextDisplayName);
            this.panelUserData.Controls.Add(this.xButtonShowPass1);
            this.panelUserData.Controls.Add(this.labelMacValue);
            this.panelUserData.Controls.Add(this.xTextUser);
            this.panelUserData.Controls.Add(this.xTextPass);
            this.panelUserData.Controls.Add(this.labelPass);
            this.panelUserData.Controls.Add(this.xTextMac);
            this.panelUserData.Location = new System.Drawing.Point(12, 89);
            this.panelUserData.Name = "panelUserData";
            this.panelUserData.Size = new System.Drawing.Size(653, 291);
            this.panelUserData.TabIndex = 209;
            // 
            // panelAddToExisting
            // 
            this.panelAddToExisting.Controls.Add(this.xRadioButtonAddToExisting);
            this.panelAddToExisting.Controls.Add(this.xRadioButtonNewUser);
            this.panelAddToExisting.Location = new System.Drawing.Point(75, 8);
            this.panelAddToExisting.Name = "panelAddToExisting";
            this.panelAddToExisting.Size = new System.Drawing.Size(592, 78);
            this.panelAddToExisting.TabIndex = 210;
            // 
            // FormAddCredentials
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(694, 477);
            this.Controls.Add(this.panelAddToExisting);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.panelUserData);
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddCredentials";
            this.ShowInTaskbar = false;
            this.Text = "Add user credentials";
            this.Load += new System.EventHandler(this.FormAddCredentials_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panelUserData.ResumeLayout(false);
            this.panelUserData.PerformLayout();
            this.panelAddToExisting.ResumeLayout(false);
            this.panelAddToExisting.PerformLayout();
            this.ResumeLayout(false);
        }

        private XText xTextDisplayName;
        private System.Windows.Forms.Label labelMacText;
        private System.Windows.Forms.Label labelMacValue;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelUser;
        private XText xTextUser;
        private System.Windows.Forms.Label labelPass;
        private XText xTextPass;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private System.Windows.Forms.TextBox xTextMac;
        private XButton xButtonShowPass1;
        private System.Windows.Forms.ComboBox comboBoxDisplayName;
        private XRadioButton xRadioButtonAddToExisting;
        private XRadioButton xRadioButtonNewUser;
        private System.Windows.Forms.Panel panelAddToExisting;
        private System.Windows.Forms.Panel panelUserData;
    }
}

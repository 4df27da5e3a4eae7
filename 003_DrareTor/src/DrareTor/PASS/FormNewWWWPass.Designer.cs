namespace DrareTor.PASS
{
    partial class FormNewWWWPass
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelPasword;
        private XText xTextPassword;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private XText xTextConfirmPassword;
        private System.Windows.Forms.Label labelRepeatPassword;
        private XButton xButtonShowPass2;
        private XButton xButtonShowPass1;
        private System.Windows.Forms.Label labelMinPasswordLength;
        private XText xTextUserName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Panel panel1;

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
            this.labelPasword = new System.Windows.Forms.Label();
            this.xTextPassword = new XText();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.xTextConfirmPassword = new XText();
            this.labelRepeatPassword = new System.Windows.Forms.Label();
            this.xButtonShowPass2 = new XButton();
            this.xButtonShowPass1 = new XButton();
            this.labelMinPasswordLength = new System.Windows.Forms.Label();
            this.xTextUserName = new XText();
            this.labelUserName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPasword
            // 
            this.labelPasword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelPasword.Location = new System.Drawing.Point(66, 113);
            this.labelPasword.Name = "labelPasword";
            this.labelPasword.Size = new System.Drawing.Size(232, 28);
            this.labelPasword.TabIndex = 0;
            this.labelPasword.Tag = "IgnoreFontSize";
            this.labelPasword.Text = "Enter password:";
            this.labelPasword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextPassword
            // 
            this.xTextPassword.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.xTextPassword.ForeColor = System.Drawing.Color.Black;
            this.xTextPassword.isRequired = true;
            this.xTextPassword.Location = new System.Drawing.Point(304, 112);
            this.xTextPassword.Name = "xTextPassword";
            this.xTextPassword.Size = new System.Drawing.Size(359, 30);
            this.xTextPassword.TabIndex = 2;
            this.xTextPassword.Tag = "IgnoreFontSize";
            this.xTextPassword.UseSystemPasswordChar = true;
            this.xTextPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.xButtonCancel.Location = new System.Drawing.Point(520, 256);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(143, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 5;
            this.xButtonCancel.Tag = "IgnoreFontSize";
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.xButtonOK.Location = new System.Drawing.Point(304, 256);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(143, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 4;
            this.xButtonOK.Tag = "IgnoreFontSize";
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // xTextConfirmPassword
            // 
            this.xTextConfirmPassword.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.xTextConfirmPassword.ForeColor = System.Drawing.Color.Black;
            this.xTextConfirmPassword.isRequired = true;
            this.xTextConfirmPassword.Location = new System.Drawing.Point(304, 185);
            this.xTextConfirmPassword.Name = "xTextConfirmPassword";
            this.xTextConfirmPassword.Size = new System.Drawing.Size(359, 30);
            this.xTextConfirmPassword.TabIndex = 3;
            this.xTextConfirmPassword.Tag = "IgnoreFontSize";
            this.xTextConfirmPassword.UseSystemPasswordChar = true;
            this.xTextConfirmPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // labelRepeatPassword
            // 
            this.labelRepeatPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelRepeatPassword.Location = new System.Drawing.Point(66, 186);
            this.labelRepeatPassword.Name = "labelRepeatPassword";
            this.labelRepeatPassword.Size = new System.Drawing.Size(232, 28);
            this.labelRepeatPassword.TabIndex = 8;
            this.labelRepeatPassword.Tag = "IgnoreFontSize";
            this.labelRepeatPassword.Text = "Repeat password:";
            this.labelRepeatPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonShowPass2
            // 
            this.xButtonShowPass2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xButtonShowPass2.Location = new System.Drawing.Point(707, 181);
            this.xButtonShowPass2.Name = "xButtonShowPass2";
            this.xButtonShowPass2.Size = new System.Drawing.Size(53, 34);
            this.xButtonShowPass2.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonShowPass2.TabIndex = 10;
            this.xButtonShowPass2.TabStop = false;
            this.xButtonShowPass2.Tag = "IgnoreFontSize";
            this.xButtonShowPass2.TextLarge = "";
            this.xButtonShowPass2.TextSmall = "";
            this.xButtonShowPass2.UseVisualStyleBackColor = true;
            this.xButtonShowPass2.Click += new System.EventHandler(this.xButtonShowPass2_Click);
            // 
            // xButtonShowPass1
            // 
            this.xButtonShowPass1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.xButtonShowPass1.Location = new System.Drawing.Point(707, 108);
            this.xButtonShowPass1.Name = "xButtonShowPass1";
            this.xButtonShowPass1.Size = new System.Drawing.Size(53, 34);
            this.xButtonShowPass1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonShowPass1.TabIndex = 9;
            this.xButtonShowPass1.TabStop = false;
            this.xButtonShowPass1.Tag = "IgnoreFontSize";
            this.xButtonShowPass1.TextLarge = "";
            this.xButtonShowPass1.TextSmall = "";
            this.xButtonShowPass1.UseVisualStyleBackColor = true;
            this.xButtonShowPass1.Click += new System.EventHandler(this.xButtonShowPass1_Click);
            // 
            // labelMinPasswordLength
            // 
            this.labelMinPasswordLength.AutoSize = true;
            this.labelMinPasswordLength.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.labelMinPasswordLength.ForeColor = System.Drawing.Color.Silver;
            this.labelMinPasswordLength.Location = new System.Drawing.Point(304, 149);
            this.labelMinPasswordLength.Name = "labelMinPasswordLength";
            this.labelMinPasswordLength.Size = new System.Drawing.Size(348, 20);
            this.labelMinPasswordLength.TabIndex = 12;
            this.labelMinPasswordLength.Tag = "IgnoreFontSize";
            this.labelMinPasswordLength.Text = "Password: minimum 6 characters (letters + numbers)";
            this.labelMinPasswordLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextUserName
            // 
            this.xTextUserName.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            this.xTextUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextUserName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.xTextUserName.ForeColor = System.Drawing.Color.Black;
            this.xTextUserName.isRequired = true;
            this.xTextUserName.Location = new System.Drawing.Point(304, 39);
            this.xTextUserName.Name = "xTextUserName";
            this.xTextUserName.Size = new System.Drawing.Size(359, 30);
            this.xTextUserName.TabIndex = 1;
            this.xTextUserName.Tag = "IgnoreFontSize";
            this.xTextUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // labelUserName
            // 
            this.labelUserName.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelUserName.Location = new System.Drawing.Point(12, 40);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(286, 28);
            this.labelUserName.TabIndex = 14;
            this.labelUserName.Tag = "IgnoreFontSize";
            this.labelUserName.Text = "Enter user name:";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(12, 223);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 76);
            this.panel1.TabIndex = 13;
            // 
            // FormNewWWWPass
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(798, 338);
            this.Controls.Add(this.xTextUserName);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.xButtonShowPass1);
            this.Controls.Add(this.xButtonShowPass2);
            this.Controls.Add(this.xTextConfirmPassword);
            this.Controls.Add(this.labelRepeatPassword);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.xTextPassword);
            this.Controls.Add(this.labelPasword);
            this.Controls.Add(this.labelMinPasswordLength);
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewWWWPass";
            this.ShowInTaskbar = false;
            this.Text = "Default www credentials";
            this.Load += new System.EventHandler(this.FormNewWWWPass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}

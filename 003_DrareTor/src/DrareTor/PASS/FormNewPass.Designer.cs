namespace DrareTor.PASS
{
    partial class FormNewPass
    {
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
            components = new System.ComponentModel.Container();
            labelPasword = new System.Windows.Forms.Label();
            xTextPassword = new XText();
            xButtonCancel = new XButton();
            xButtonOK = new XButton();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            xTextConfirmPassword = new XText();
            labelRepeatPassword = new System.Windows.Forms.Label();
            xButtonShowPass2 = new XButton();
            xButtonShowPass1 = new XButton();
            labelMinPasswordLength = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // labelPasword
            // 
            labelPasword.Font = new System.Drawing.Font("Segoe UI", 10F);
            labelPasword.Location = new System.Drawing.Point(46, 74);
            labelPasword.Name = "labelPasword";
            labelPasword.Size = new System.Drawing.Size(252, 28);
            labelPasword.TabIndex = 0;
            labelPasword.Tag = "IgnoreFontSize";
            labelPasword.Text = "Enter vault password:";
            labelPasword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextPassword
            // 
            xTextPassword.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            xTextPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            xTextPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            xTextPassword.ForeColor = System.Drawing.Color.Black;
            xTextPassword.isRequired = true;
            xTextPassword.Location = new System.Drawing.Point(304, 73);
            xTextPassword.Name = "xTextPassword";
            xTextPassword.Size = new System.Drawing.Size(359, 30);
            xTextPassword.TabIndex = 1;
            xTextPassword.Tag = "IgnoreFontSize";
            xTextPassword.UseSystemPasswordChar = true;
            xTextPassword.KeyDown += TextBox_EnterAsTab;
            // 
            // xButtonCancel
            // 
            xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            xButtonCancel.Location = new System.Drawing.Point(520, 217);
            xButtonCancel.Name = "xButtonCancel";
            xButtonCancel.Size = new System.Drawing.Size(143, 43);
            xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            xButtonCancel.TabIndex = 4;
            xButtonCancel.Tag = "IgnoreFontSize";
            xButtonCancel.Text = "Cancel";
            xButtonCancel.TextLarge = "Cancel";
            xButtonCancel.TextSmall = "";
            xButtonCancel.UseVisualStyleBackColor = true;
            xButtonCancel.Click += xButtonCancel_Click;
            // 
            // xButtonOK
            // 
            xButtonOK.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            xButtonOK.Location = new System.Drawing.Point(304, 217);
            xButtonOK.Name = "xButtonOK";
            xButtonOK.Size = new System.Drawing.Size(143, 43);
            xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            xButtonOK.TabIndex = 3;
            xButtonOK.Tag = "IgnoreFontSize";
            xButtonOK.Text = "OK";
            xButtonOK.TextLarge = "OK";
            xButtonOK.TextSmall = "";
            xButtonOK.UseVisualStyleBackColor = true;
            xButtonOK.Click += xButtonOK_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // xTextConfirmPassword
            // 
            xTextConfirmPassword.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
            xTextConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            xTextConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            xTextConfirmPassword.ForeColor = System.Drawing.Color.Black;
            xTextConfirmPassword.isRequired = true;
            xTextConfirmPassword.Location = new System.Drawing.Point(304, 146);
            xTextConfirmPassword.Name = "xTextConfirmPassword";
            xTextConfirmPassword.Size = new System.Drawing.Size(359, 30);
            xTextConfirmPassword.TabIndex = 2;
            xTextConfirmPassword.Tag = "IgnoreFontSize";
            xTextConfirmPassword.UseSystemPasswordChar = true;
            xTextConfirmPassword.KeyDown += TextBox_EnterAsTab;
            // 
            // labelRepeatPassword
            // 
            labelRepeatPassword.Font = new System.Drawing.Font("Segoe UI", 10F);
            labelRepeatPassword.Location = new System.Drawing.Point(66, 147);
            labelRepeatPassword.Name = "labelRepeatPassword";
            labelRepeatPassword.Size = new System.Drawing.Size(232, 28);
            labelRepeatPassword.TabIndex = 8;
            labelRepeatPassword.Tag = "IgnoreFontSize";
            labelRepeatPassword.Text = "Repeat password:";
            labelRepeatPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonShowPass2
            // 
            xButtonShowPass2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            xButtonShowPass2.Location = new System.Drawing.Point(707, 142);
            xButtonShowPass2.Name = "xButtonShowPass2";
            xButtonShowPass2.Size = new System.Drawing.Size(53, 34);
            xButtonShowPass2.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            xButtonShowPass2.TabIndex = 10;
            xButtonShowPass2.TabStop = false;
            xButtonShowPass2.Tag = "IgnoreFontSize";
            xButtonShowPass2.TextLarge = "";
            xButtonShowPass2.TextSmall = "";
            xButtonShowPass2.UseVisualStyleBackColor = true;
            xButtonShowPass2.Click += xButtonShowPass2_Click;
            // 
            // xButtonShowPass1
            // 
            xButtonShowPass1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            xButtonShowPass1.Location = new System.Drawing.Point(707, 69);
            xButtonShowPass1.Name = "xButtonShowPass1";
            xButtonShowPass1.Size = new System.Drawing.Size(53, 34);
            xButtonShowPass1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            xButtonShowPass1.TabIndex = 11;
            xButtonShowPass1.TabStop = false;
            xButtonShowPass1.Tag = "IgnoreFontSize";
            xButtonShowPass1.TextLarge = "";
            xButtonShowPass1.TextSmall = "";
            xButtonShowPass1.UseVisualStyleBackColor = true;
            xButtonShowPass1.Click += xButtonShowPass1_Click;
            // 
            // labelMinPasswordLength
            // 
            labelMinPasswordLength.AutoSize = true;
            labelMinPasswordLength.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            labelMinPasswordLength.ForeColor = System.Drawing.Color.Silver;
            labelMinPasswordLength.Location = new System.Drawing.Point(304, 110);
            labelMinPasswordLength.Name = "labelMinPasswordLength";
            labelMinPasswordLength.Size = new System.Drawing.Size(348, 20);
            labelMinPasswordLength.TabIndex = 12;
            labelMinPasswordLength.Tag = "IgnoreFontSize";
            labelMinPasswordLength.Text = "Password: minimum 6 characters (letters + numbers)";
            labelMinPasswordLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(67, 68);
            panel1.TabIndex = 13;
            // 
            // FormNewPass
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            ClientSize = new System.Drawing.Size(798, 305);
            Controls.Add(panel1);
            Controls.Add(xButtonShowPass1);
            Controls.Add(xButtonShowPass2);
            Controls.Add(xTextConfirmPassword);
            Controls.Add(labelRepeatPassword);
            Controls.Add(xButtonCancel);
            Controls.Add(xButtonOK);
            Controls.Add(xTextPassword);
            Controls.Add(labelPasword);
            Controls.Add(labelMinPasswordLength);
            ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormNewPass";
            ShowInTaskbar = false;
            Text = "Login";
            Load += FormNewPass_Load;
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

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
        private System.Windows.Forms.Panel panel1;
    }
}

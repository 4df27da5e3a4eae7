namespace DrareTor.PASS
{
    partial class FormLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ErrorProvider errorProvider1;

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
            this.components = new System.ComponentModel.Container();
            this.labelEnterPassword = new System.Windows.Forms.Label();
            this.xTextPassword = new XText();
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxDoNotCheckAgain = new XCheckBox();
            this.xButtonShowPass1 = new XButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelEnterPassword
            // 
            this.labelEnterPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEnterPassword.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.labelEnterPassword.Location = new System.Drawing.Point(12, 49);
            this.labelEnterPassword.Name = "labelEnterPassword";
            this.labelEnterPassword.Size = new System.Drawing.Size(544, 28);
            this.labelEnterPassword.TabIndex = 0;
            this.labelEnterPassword.Tag = "IgnoreFontSize";
            this.labelEnterPassword.Text = "Enter vault password";
            this.labelEnterPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xTextPassword
            // 
            this.xTextPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xTextPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.xTextPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextPassword.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.xTextPassword.ForeColor = System.Drawing.Color.Black;
            this.xTextPassword.isRequired = true;
            this.xTextPassword.Location = new System.Drawing.Point(90, 102);
            this.xTextPassword.Name = "xTextPassword";
            this.xTextPassword.Size = new System.Drawing.Size(374, 34);
            this.xTextPassword.TabIndex = 1;
            this.xTextPassword.UseSystemPasswordChar = true;
            this.xTextPassword.Tag = "IgnoreFontSize";
            this.xTextPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.xButtonCancel.Location = new System.Drawing.Point(321, 228);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(143, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 3;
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
            this.xButtonOK.Location = new System.Drawing.Point(90, 228);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(143, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 2;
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
            // checkBoxDoNotCheckAgain
            // 
            this.checkBoxDoNotCheckAgain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDoNotCheckAgain.AutoSize = false;
            this.checkBoxDoNotCheckAgain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkBoxDoNotCheckAgain.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBoxDoNotCheckAgain.Location = new System.Drawing.Point(90, 159);
            this.checkBoxDoNotCheckAgain.Name = "checkBoxDoNotCheckAgain";
            this.checkBoxDoNotCheckAgain.Size = new System.Drawing.Size(378, 35);
            this.checkBoxDoNotCheckAgain.TabIndex = 26;
            this.checkBoxDoNotCheckAgain.TabStop = false;
            this.checkBoxDoNotCheckAgain.Tag = "IgnoreFontSize";
            this.checkBoxDoNotCheckAgain.Text = "If I cancel, do not ask again";
            this.checkBoxDoNotCheckAgain.UseVisualStyleBackColor = true;
            // 
            // xButtonShowPass1
            // 
            this.xButtonShowPass1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonShowPass1.Location = new System.Drawing.Point(503, 102);
            this.xButtonShowPass1.Name = "xButtonShowPass1";
            this.xButtonShowPass1.Size = new System.Drawing.Size(53, 34);
            this.xButtonShowPass1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonShowPass1.TabIndex = 27;
            this.xButtonShowPass1.TabStop = false;
            this.xButtonShowPass1.Tag = "IgnoreFontSize";
            this.xButtonShowPass1.TextLarge = "";
            this.xButtonShowPass1.TextSmall = "";
            this.xButtonShowPass1.UseVisualStyleBackColor = true;
            this.xButtonShowPass1.Click += new System.EventHandler(this.xButtonShowPass1_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(78, 74);
            this.panel1.TabIndex = 28;
            // 
            // FormLogin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(568, 309);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.xButtonShowPass1);
            this.Controls.Add(this.checkBoxDoNotCheckAgain);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.xTextPassword);
            this.Controls.Add(this.labelEnterPassword);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.Text = "Logowanie";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelEnterPassword;
        private XText xTextPassword;
        private XButton xButtonCancel;
        private XButton xButtonOK;
        private XCheckBox checkBoxDoNotCheckAgain;
        private XButton xButtonShowPass1;
        private System.Windows.Forms.Panel panel1;
    }
}

namespace LanScanner
{
	partial class FormOnvif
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
			this.labelUser = new System.Windows.Forms.Label();
			this.textBoxPass = new XText();
			this.labelPassword = new System.Windows.Forms.Label();
			this.checkBoxRemember = new XCheckBox();
			this.comboBoxUser = new System.Windows.Forms.ComboBox();
			this.buttonStart = new XButton();
			this.buttonStartNoUser = new XButton();
			this.txtLog = new XText();
			this.labelLog = new System.Windows.Forms.Label();
			this.textBoxUrl = new XText();
			this.labelOnvifUrl = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.label5 = new System.Windows.Forms.Label();
			this.xButtonShowPass1 = new XButton();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(27, 65);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(175, 27);
			this.labelUser.TabIndex = 0;
			this.labelUser.Text = "Username:";
			this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxPass
			// 
			this.textBoxPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxPass.Location = new System.Drawing.Point(208, 112);
			this.textBoxPass.Name = "textBoxPass";
			this.textBoxPass.Size = new System.Drawing.Size(333, 27);
			this.textBoxPass.TabIndex = 3;
			this.textBoxPass.UseSystemPasswordChar = true;
			this.textBoxPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(27, 112);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(175, 27);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "Password:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkBoxRemember
			// 
			this.checkBoxRemember.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.checkBoxRemember.DisabledColor = System.Drawing.Color.FromArgb(100, 100, 100);
			this.checkBoxRemember.Location = new System.Drawing.Point(208, 155);
			this.checkBoxRemember.Name = "checkBoxRemember";
			this.checkBoxRemember.Size = new System.Drawing.Size(325, 27);
			this.checkBoxRemember.TabIndex = 5;
			this.checkBoxRemember.Text = "Remember login data (after successful login)";
			this.checkBoxRemember.UseVisualStyleBackColor = true;
			this.checkBoxRemember.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
			// 
			// comboBoxUser
			// 
			this.comboBoxUser.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.comboBoxUser.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.comboBoxUser.FormattingEnabled = true;
			this.comboBoxUser.Location = new System.Drawing.Point(208, 64);
			this.comboBoxUser.Name = "comboBoxUser";
			this.comboBoxUser.Size = new System.Drawing.Size(333, 28);
			this.comboBoxUser.TabIndex = 2;
			this.comboBoxUser.SelectedIndexChanged += new System.EventHandler(this.comboBoxUser_SelectedIndexChanged);
			this.comboBoxUser.Enter += new System.EventHandler(this.comboBoxUser_Enter);
			this.comboBoxUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
			this.comboBoxUser.Leave += new System.EventHandler(this.comboBoxUser_Leave);
			// 
			// buttonStart
			// 
			this.buttonStart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.buttonStart.Location = new System.Drawing.Point(208, 195);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(215, 35);
			this.buttonStart.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.buttonStart.TabIndex = 7;
			this.buttonStart.Text = "Start";
			this.buttonStart.TextLarge = "Start";
			this.buttonStart.TextSmall = "";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonStartNoUser
			// 
			this.buttonStartNoUser.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.buttonStartNoUser.Location = new System.Drawing.Point(439, 195);
			this.buttonStartNoUser.Name = "buttonStartNoUser";
			this.buttonStartNoUser.Size = new System.Drawing.Size(266, 35);
			this.buttonStartNoUser.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.buttonStartNoUser.TabIndex = 8;
			this.buttonStartNoUser.TabStop = false;
			this.buttonStartNoUser.Text = "Start without credentials";
			this.buttonStartNoUser.TextLarge = "Start without credentials";
			this.buttonStartNoUser.TextSmall = "";
			this.buttonStartNoUser.UseVisualStyleBackColor = true;
			this.buttonStartNoUser.Click += new System.EventHandler(this.buttonStartNoUser_Click);
			// 
			// txtLog
			// 
			this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLog.Location = new System.Drawing.Point(12, 254);
			this.txtLog.Multiline = true;
			this.txtLog.Name = "txtLog";
			this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLog.Size = new System.Drawing.Size(776, 183);
			this.txtLog.TabIndex = 9;
			this.txtLog.TabStop = false;
			// 
			// labelLog
			// 
			this.labelLog.AutoSize = true;
			this.labelLog.Location = new System.Drawing.Point(12, 231);
			this.labelLog.Name = "labelLog";
			this.labelLog.Size = new System.Drawing.Size(37, 20);
			this.labelLog.TabIndex = 10;
			this.labelLog.Text = "Log:";
			// 
			// textBoxUrl
			// 
			this.textBoxUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUrl.BackColor = System.Drawing.Color.FromArgb(200, 222, 255);
			this.textBoxUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxUrl.ForeColor = System.Drawing.Color.Black;
			this.textBoxUrl.isRequired = true;
			this.textBoxUrl.Location = new System.Drawing.Point(208, 13);
			this.textBoxUrl.Name = "textBoxUrl";
			this.textBoxUrl.ReadOnly = true;
			this.textBoxUrl.Size = new System.Drawing.Size(580, 27);
			this.textBoxUrl.TabIndex = 1;
			this.textBoxUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_EnterAsTab);
			// 
			// labelOnvifUrl
			// 
			this.labelOnvifUrl.Location = new System.Drawing.Point(27, 13);
			this.labelOnvifUrl.Name = "labelOnvifUrl";
			this.labelOnvifUrl.Size = new System.Drawing.Size(175, 27);
			this.labelOnvifUrl.TabIndex = 11;
			this.labelOnvifUrl.Text = "ONVIF URL:";
			this.labelOnvifUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(586, 42);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(202, 25);
			this.label5.TabIndex = 13;
			this.label5.Text = "-";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// xButtonShowPass1
			// 
			this.xButtonShowPass1.Location = new System.Drawing.Point(575, 108);
			this.xButtonShowPass1.Name = "xButtonShowPass1";
			this.xButtonShowPass1.Size = new System.Drawing.Size(52, 35);
			this.xButtonShowPass1.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
			this.xButtonShowPass1.TabIndex = 206;
			this.xButtonShowPass1.Tag = "IgnoreFontSize";
			this.xButtonShowPass1.TextLarge = "";
			this.xButtonShowPass1.TextSmall = "";
			this.xButtonShowPass1.UseVisualStyleBackColor = true;
			this.xButtonShowPass1.Click += new System.EventHandler(this.xButtonShowPass1_Click);
			// 
			// FormOnvif
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.ClientSize = new System.Drawing.Size(800, 449);
			this.Controls.Add(this.xButtonShowPass1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxUrl);
			this.Controls.Add(this.labelOnvifUrl);
			this.Controls.Add(this.labelLog);
			this.Controls.Add(this.txtLog);
			this.Controls.Add(this.buttonStartNoUser);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.comboBoxUser);
			this.Controls.Add(this.checkBoxRemember);
			this.Controls.Add(this.textBoxPass);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.labelUser);
			this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.Name = "FormOnvif";
			this.ShowInTaskbar = false;
			this.Text = "ONVIF";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOnvif_FormClosing);
			this.Load += new System.EventHandler(this.FormOnvif_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelUser;
		private XText textBoxPass;
		private System.Windows.Forms.Label labelPassword;
		private XCheckBox checkBoxRemember;
		private System.Windows.Forms.ComboBox comboBoxUser;
		private XButton buttonStart;
		private XButton buttonStartNoUser;
		private XText txtLog;
		private System.Windows.Forms.Label labelLog;
		private XText textBoxUrl;
		private System.Windows.Forms.Label labelOnvifUrl;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Label label5;
		private XButton xButtonShowPass1;
	}
}

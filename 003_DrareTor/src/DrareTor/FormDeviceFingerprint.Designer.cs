namespace DrareTor
{
    partial class FormDeviceFingerprint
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
            this.xButtonCancel = new XButton();
            this.xButtonOK = new XButton();
            this.labelHost = new System.Windows.Forms.Label();
            this.xTextHost = new XText();
            this.labelVendor = new System.Windows.Forms.Label();
            this.xTextVendor = new XText();
            this.labelMacValue = new System.Windows.Forms.Label();
            this.labelMacText = new System.Windows.Forms.Label();
            this.xButtonClear = new XButton();
            this.SuspendLayout();
            // 
            // xButtonCancel
            // 
            this.xButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonCancel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.xButtonCancel.Location = new System.Drawing.Point(419, 247);
            this.xButtonCancel.Name = "xButtonCancel";
            this.xButtonCancel.Size = new System.Drawing.Size(162, 43);
            this.xButtonCancel.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonCancel.TabIndex = 209;
            this.xButtonCancel.Tag = "FontSize+1";
            this.xButtonCancel.Text = "Cancel";
            this.xButtonCancel.TextLarge = "Cancel";
            this.xButtonCancel.TextSmall = "";
            this.xButtonCancel.UseVisualStyleBackColor = true;
            this.xButtonCancel.Click += new System.EventHandler(this.xButtonCancel_Click);
            // 
            // xButtonOK
            // 
            this.xButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonOK.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xButtonOK.Location = new System.Drawing.Point(213, 247);
            this.xButtonOK.Name = "xButtonOK";
            this.xButtonOK.Size = new System.Drawing.Size(162, 43);
            this.xButtonOK.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonOK.TabIndex = 208;
            this.xButtonOK.Tag = "FontSize+1";
            this.xButtonOK.Text = "OK";
            this.xButtonOK.TextLarge = "OK";
            this.xButtonOK.TextSmall = "";
            this.xButtonOK.UseVisualStyleBackColor = true;
            this.xButtonOK.Click += new System.EventHandler(this.xButtonOK_Click);
            // 
            // labelHost
            // 
            this.labelHost.Location = new System.Drawing.Point(63, 163);
            this.labelHost.Name = "labelHost";
            this.labelHost.Size = new System.Drawing.Size(157, 28);
            this.labelHost.TabIndex = 211;
            this.labelHost.Text = "Hostname:";
            this.labelHost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextHost
            // 
            this.xTextHost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextHost.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextHost.Location = new System.Drawing.Point(226, 164);
            this.xTextHost.Name = "xTextHost";
            this.xTextHost.Size = new System.Drawing.Size(262, 27);
            this.xTextHost.TabIndex = 206;
            // 
            // labelVendor
            // 
            this.labelVendor.Location = new System.Drawing.Point(63, 101);
            this.labelVendor.Name = "labelVendor";
            this.labelVendor.Size = new System.Drawing.Size(157, 25);
            this.labelVendor.TabIndex = 210;
            this.labelVendor.Text = "Vendor:";
            this.labelVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xTextVendor
            // 
            this.xTextVendor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.xTextVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xTextVendor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.xTextVendor.Location = new System.Drawing.Point(226, 101);
            this.xTextVendor.Name = "xTextVendor";
            this.xTextVendor.Size = new System.Drawing.Size(262, 27);
            this.xTextVendor.TabIndex = 205;
            // 
            // labelMacValue
            // 
            this.labelMacValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelMacValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelMacValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelMacValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.labelMacValue.Location = new System.Drawing.Point(226, 41);
            this.labelMacValue.Name = "labelMacValue";
            this.labelMacValue.Size = new System.Drawing.Size(262, 25);
            this.labelMacValue.TabIndex = 207;
            this.labelMacValue.Text = "label2";
            this.labelMacValue.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelMacText
            // 
            this.labelMacText.Location = new System.Drawing.Point(63, 41);
            this.labelMacText.Name = "labelMacText";
            this.labelMacText.Size = new System.Drawing.Size(157, 25);
            this.labelMacText.TabIndex = 212;
            this.labelMacText.Text = "MAC address:";
            this.labelMacText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // xButtonClear
            // 
            this.xButtonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonClear.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.xButtonClear.Location = new System.Drawing.Point(25, 247);
            this.xButtonClear.Name = "xButtonClear";
            this.xButtonClear.Size = new System.Drawing.Size(130, 28);
            this.xButtonClear.SmallFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.xButtonClear.TabIndex = 213;
            this.xButtonClear.Tag = "";
            this.xButtonClear.Text = "Clear";
            this.xButtonClear.TextLarge = "Clear";
            this.xButtonClear.TextSmall = "";
            this.xButtonClear.UseVisualStyleBackColor = true;
            this.xButtonClear.Click += new System.EventHandler(this.xButtonClear_Click);
            // 
            // FormDeviceFingerprint
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ClientSize = new System.Drawing.Size(609, 320);
            this.Controls.Add(this.xButtonClear);
            this.Controls.Add(this.xButtonCancel);
            this.Controls.Add(this.xButtonOK);
            this.Controls.Add(this.labelHost);
            this.Controls.Add(this.xTextHost);
            this.Controls.Add(this.labelVendor);
            this.Controls.Add(this.xTextVendor);
            this.Controls.Add(this.labelMacValue);
            this.Controls.Add(this.labelMacText);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDeviceFingerprint";
            this.Text = "Edit vendor and hostname";
            this.Load += new System.EventHandler(this.FormDeviceFingerprint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private XButton xButtonCancel;
        private XButton xButtonOK;
        private System.Windows.Forms.Label labelHost;
        private XText xTextHost;
        private System.Windows.Forms.Label labelVendor;
        private XText xTextVendor;
        private System.Windows.Forms.Label labelMacValue;
        private System.Windows.Forms.Label labelMacText;
        private XButton xButtonClear;
    }
}

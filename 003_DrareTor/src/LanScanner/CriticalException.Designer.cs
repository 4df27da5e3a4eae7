namespace LanScanner
{
    partial class CriticalException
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxDetails = new System.Windows.Forms.TextBox();
            this.xButtonIgnore = new XButton();
            this.xButtonClose = new XButton();
            this.xButtonSend = new XButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(300, 25);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "An unexpected error occurred";
            // 
            // textBoxDetails
            // 
            this.textBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDetails.Location = new System.Drawing.Point(12, 48);
            this.textBoxDetails.Multiline = true;
            this.textBoxDetails.Name = "textBoxDetails";
            this.textBoxDetails.ReadOnly = true;
            this.textBoxDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxDetails.Size = new System.Drawing.Size(636, 230);
            this.textBoxDetails.TabIndex = 1;
            this.textBoxDetails.WordWrap = false;
            // 
            // xButtonIgnore
            // 
            this.xButtonIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.xButtonIgnore.Location = new System.Drawing.Point(498, 292);
            this.xButtonIgnore.Name = "xButtonIgnore";
            this.xButtonIgnore.Size = new System.Drawing.Size(150, 46);
            this.xButtonIgnore.TabIndex = 2;
            this.xButtonIgnore.Text = "Ignore";
            this.xButtonIgnore.UseVisualStyleBackColor = true;
            // 
            // xButtonClose
            // 
            this.xButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xButtonClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.xButtonClose.Location = new System.Drawing.Point(338, 292);
            this.xButtonClose.Name = "xButtonClose";
            this.xButtonClose.Size = new System.Drawing.Size(150, 46);
            this.xButtonClose.TabIndex = 3;
            this.xButtonClose.Text = "Close program";
            this.xButtonClose.UseVisualStyleBackColor = true;
            // 
            // xButtonSend
            // 
            this.xButtonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.xButtonSend.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.xButtonSend.Location = new System.Drawing.Point(12, 292);
            this.xButtonSend.Name = "xButtonSend";
            this.xButtonSend.Size = new System.Drawing.Size(150, 46);
            this.xButtonSend.TabIndex = 4;
            this.xButtonSend.Text = "Send to admin";
            this.xButtonSend.UseVisualStyleBackColor = true;
            // 
            // CriticalException
            // 
            this.AcceptButton = this.xButtonIgnore;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.CancelButton = this.xButtonIgnore;
            this.ClientSize = new System.Drawing.Size(660, 350);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxDetails);
            this.Controls.Add(this.xButtonIgnore);
            this.Controls.Add(this.xButtonClose);
            this.Controls.Add(this.xButtonSend);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MinimizeBox = false;
            this.Name = "CriticalException";
            this.ShowInTaskbar = true;
            this.Text = "Critical Exception !!!";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxDetails;
        private XButton xButtonIgnore;
        private XButton xButtonClose;
        private XButton xButtonSend;
    }
}

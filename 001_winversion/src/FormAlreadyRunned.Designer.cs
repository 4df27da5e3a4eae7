namespace CyneRel
{
    partial class FormAlreadyRunned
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
            components = new System.ComponentModel.Container();
            labelInfo = new Label();
            xButtonRetry = new XButton();
            xButtonCancel = new XButton();
            SuspendLayout();
            // 
            // labelInfo
            // 
            labelInfo.Location = new Point(20, 20);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(470, 70);
            labelInfo.TabIndex = 0;
            labelInfo.Text = "The program is already running.";
            // 
            // xButtonRetry
            // 
            xButtonRetry.DialogResult = DialogResult.Retry;
            xButtonRetry.Location = new Point(90, 105);
            xButtonRetry.Name = "xButtonRetry";
            xButtonRetry.Size = new Size(145, 46);
            xButtonRetry.TabIndex = 1;
            xButtonRetry.Text = "Retry";
            xButtonRetry.UseVisualStyleBackColor = true;
            // 
            // xButtonCancel
            // 
            xButtonCancel.DialogResult = DialogResult.Cancel;
            xButtonCancel.Location = new Point(275, 105);
            xButtonCancel.Name = "xButtonCancel";
            xButtonCancel.Size = new Size(145, 46);
            xButtonCancel.TabIndex = 2;
            xButtonCancel.Text = "Cancel";
            xButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormAlreadyRunned
            // 
            AcceptButton = xButtonRetry;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(32, 32, 32);
            CancelButton = xButtonCancel;
            ClientSize = new Size(510, 170);
            Controls.Add(labelInfo);
            Controls.Add(xButtonRetry);
            Controls.Add(xButtonCancel);
            Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
            ForeColor = Color.FromArgb(224, 224, 224);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAlreadyRunned";
            ShowInTaskbar = true;
            Text = "Warning";
            TopMost = true;
            ResumeLayout(false);
        }

        #endregion

        private Label labelInfo;
        private XButton xButtonRetry;
        private XButton xButtonCancel;
    }
}

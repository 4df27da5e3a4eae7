partial class FastQuestion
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
        pictureBoxIcon = new PictureBox();
        labelMessage = new Label();
        xButton1 = new XButton();
        xButton2 = new XButton();
        xButton3 = new XButton();
        ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).BeginInit();
        SuspendLayout();
        // 
        // pictureBoxIcon
        // 
        pictureBoxIcon.Location = new Point(16, 16);
        pictureBoxIcon.Name = "pictureBoxIcon";
        pictureBoxIcon.Size = new Size(32, 32);
        pictureBoxIcon.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBoxIcon.TabIndex = 0;
        pictureBoxIcon.TabStop = false;
        // 
        // labelMessage
        // 
        labelMessage.AutoSize = true;
        labelMessage.Location = new Point(64, 16);
        labelMessage.MaximumSize = new Size(560, 0);
        labelMessage.Name = "labelMessage";
        labelMessage.Size = new Size(60, 20);
        labelMessage.TabIndex = 1;
        // 
        // xButton1
        // 
        xButton1.Location = new Point(16, 80);
        xButton1.Name = "xButton1";
        xButton1.Size = new Size(180, 46);
        xButton1.TabIndex = 2;
        xButton1.UseVisualStyleBackColor = true;
        xButton1.Click += xButton_Click;
        // 
        // xButton2
        // 
        xButton2.Location = new Point(206, 80);
        xButton2.Name = "xButton2";
        xButton2.Size = new Size(180, 46);
        xButton2.TabIndex = 3;
        xButton2.UseVisualStyleBackColor = true;
        xButton2.Click += xButton_Click;
        // 
        // xButton3
        // 
        xButton3.Location = new Point(396, 80);
        xButton3.Name = "xButton3";
        xButton3.Size = new Size(180, 46);
        xButton3.TabIndex = 4;
        xButton3.UseVisualStyleBackColor = true;
        xButton3.Click += xButton_Click;
        // 
        // FastQuestion
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackColor = Color.FromArgb(32, 32, 32);
        ClientSize = new Size(600, 140);
        ControlBox = false;
        Controls.Add(pictureBoxIcon);
        Controls.Add(labelMessage);
        Controls.Add(xButton1);
        Controls.Add(xButton2);
        Controls.Add(xButton3);
        Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
        ForeColor = Color.FromArgb(224, 224, 224);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FastQuestion";
        ShowIcon = false;
        ShowInTaskbar = false;
        ((System.ComponentModel.ISupportInitialize)pictureBoxIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private PictureBox pictureBoxIcon;
    private Label labelMessage;
    private XButton xButton1;
    private XButton xButton2;
    private XButton xButton3;
}

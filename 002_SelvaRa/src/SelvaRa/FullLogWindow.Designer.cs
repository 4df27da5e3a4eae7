namespace SelvaRa
{
    partial class FullLogWindow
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
            this.LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textLog = new System.Windows.Forms.TextBox();
            this.LogContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // LogContextMenuStrip
            // 
            this.LogContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.LogContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToLogToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem});
            this.LogContextMenuStrip.Name = "LogContextMenuStrip";
            this.LogContextMenuStrip.Size = new System.Drawing.Size(220, 88);
            // 
            // saveToLogToolStripMenuItem
            // 
            this.saveToLogToolStripMenuItem.Name = "saveToLogToolStripMenuItem";
            this.saveToLogToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.saveToLogToolStripMenuItem.Text = "Save to file";
            this.saveToLogToolStripMenuItem.Click += new System.EventHandler(this.saveToFileToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(219, 28);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // textLog
            // 
            this.textLog.BackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.textLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLog.ContextMenu = null; // Mono: its built-in menu would show instead of the strip
            this.textLog.ContextMenuStrip = this.LogContextMenuStrip;
            this.textLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textLog.Font = new System.Drawing.Font("Consolas", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textLog.ForeColor = System.Drawing.Color.Lime;
            this.textLog.Location = new System.Drawing.Point(0, 0);
            this.textLog.MaxLength = 3276700;
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ReadOnly = true;
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(957, 558);
            this.textLog.TabIndex = 1;
            this.textLog.WordWrap = false;
            this.textLog.DoubleClick += new System.EventHandler(this.textLog_DoubleClick);
            // 
            // FullLogWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.ClientSize = new System.Drawing.Size(957, 558);
            this.Controls.Add(this.textLog);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.MinimizeBox = false;
            this.Name = "FullLogWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullLogWindow_FormClosing);
            this.Load += new System.EventHandler(this.FullLogWindow_Load);
            this.LogContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textLog;
        private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem saveToLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
    }
}

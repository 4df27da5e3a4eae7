/*
 * Log panel built on a read-only, non-wrapping multiline TextBox. Add and the Text setter append
 * or replace text, trim it to the newest maxLines lines and push the result into a FullLogWindow
 * if one is open. Its context menu copies, saves to a file, opens the full window and clears, and
 * its captions are translated through LANG.Lang at construction.
 */
using System.Runtime.InteropServices;
using SelvaRa;
using System.Linq;

public class myLogText : UserControl
{
    /// <summary>
    /// Separator lines. XLine is appended after each saveToLog.
    /// </summary>
    public static readonly string SingleLine = "------------------";
    public static readonly string DoubleLine = "==================";
    public static readonly string XLine = "******************";

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

    private const int WM_VSCROLL = 0x115;
    private const int SB_BOTTOM = 7;


    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("Invoked when user clicks button")]
    [System.ComponentModel.DefaultValue(2000)]
    public int maxLines { get { return _maxLines; } set { _maxLines = value; } }

    private int _maxLines = 2000;
    /// <summary>
    /// Created by the first full-window request and reused until it is disposed. Add and the Text
    /// setter send it the whole log each time.
    /// </summary>
    private FullLogWindow? flw = null;

    private System.ComponentModel.IContainer components;
    public TextBox textLog;
    private ContextMenuStrip LogContextMenuStrip;
    private ToolStripMenuItem copyToClipboardToolStripMenuItem;
    private ToolStripMenuItem fullWindowToolStripMenuItem;
    private ToolStripMenuItem saveToLogToolStripMenuItem;
    private ToolStripMenuItem clearToolStripMenuItem;

    public myLogText()
    {
        InitializeComponent();
        fullWindowToolStripMenuItem.Text = LANG.Lang.translate("INIT", "FullWindow", "Full Window", "Pełne okno");
        clearToolStripMenuItem.Text = LANG.Lang.translate("INIT", "Clear", "Clear", "Wyczysć");
        copyToClipboardToolStripMenuItem.Text = LANG.Lang.translate("INIT", "Clipboard", "Copy to Clipboard", "Skopiuj do schowka");
        saveToLogToolStripMenuItem.Text = LANG.Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");
        Text = LANG.Lang.getText("INIT", "Log", "Log ...");
    }

    /// <summary>
    /// Maps onto textLog, so the constructor's translated caption replaces the designer text.
    /// Setting it also trims the text and updates the full window.
    /// </summary>
    public override string Text
    {
        get
        {
            return textLog.Text;
        }
        set
        {
            textLog.Text = value;
            trimLines();
            if (flw != null && !flw.IsDisposed)
            {
                flw.updateText(textLog.Text);
            }
        }
    }

    public void Clear()
    {
        textLog.Clear();
    }

    public static void ScrollToBottom(TextBox tb)
    {
        SendMessage(tb.Handle, WM_VSCROLL, (IntPtr)SB_BOTTOM, IntPtr.Zero);
    }

    /// <summary>
    /// Text is passed through WineHelper.fixPL and gets a CRLF before trimming.
    /// </summary>
    public void Add(string text)
    {
        text = WineHelper.fixPL(text);
        textLog.AppendText(text + "\r\n");
        trimLines();        
        if (flw != null && !flw.IsDisposed)
        {
            flw.updateText(textLog.Text);
        }
    }

    /// <summary>
    /// Keeps the newest lines: with maxLines 2000 and 2003 lines, the first 3 are dropped and the
    /// rest are rejoined with CRLF. Replacing Text resets the view, so the caret is moved to the
    /// end and the box is scrolled to the bottom.
    /// </summary>
    private void trimLines()
    {
        if (_maxLines > 0)
        {
            var lines = textLog.Lines;
            int total = lines.Length;
            if (total > _maxLines)
            {
                int skip = total - _maxLines;
                string text = string.Join("\r\n", lines.Skip(skip).Take(_maxLines));

                textLog.Text = text;

                textLog.SelectionStart = textLog.Text.Length;
                textLog.SelectionLength = 0;
                textLog.ScrollToCaret();
                ScrollToBottom(textLog);
            }
        }
    }

    /// <summary>
    /// A non-empty addedtxt is appended to the translated text after a single space.
    /// </summary>
    public void AddLang(Form f, string key, string value = "", string addedtxt="")
    {
        if (!string.IsNullOrEmpty(addedtxt))
        { 
            addedtxt = " " + addedtxt;
        }
        else addedtxt = "";
        Add(LANG.Lang.getText(f, key, value,"")+addedtxt);
    }

    /// <summary>
    /// The two overloads differ only in passing a form or a section name to LANG.Lang.formatText.
    /// </summary>
    public void AddLangFormat(Form f, string key, string value, string param1, string param2 = "", string param3 = "")
    {

		Add(LANG.Lang.formatText(f, key, value, param1, param2, param3, ""));
	}
    public void AddLangFormat(string f, string key, string value, string param1, string param2 = "", string param3 = "")
    {

		Add(LANG.Lang.formatText(f, key, value, param1, param2, param3, ""));
	}
    private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(textLog.Text))
            Clipboard.SetText(textLog.Text);
    }

    /// <summary>
    /// Errors from the dialog or the file write go to Log.AddException and are not rethrown.
    /// </summary>
    private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = LANG.Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");
                sfd.Filter = LANG.Lang.translate("INIT", "SaveToFileFilter", "Text file (*.txt)|*.txt|All files (*.*)|*.*","Plik tekstowy (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*");
                sfd.DefaultExt = "txt";
                sfd.AddExtension = true;
                sfd.OverwritePrompt = true;

                if (sfd.ShowDialog(this) == DialogResult.OK)
                {
                    SaveToFile(sfd.FileName);
                }
            }
        }
        catch (Exception ex)
        {
            Log.AddException(ex);
        }
    }

    private void SaveToFile(string fileName)
    {
        File.WriteAllText(fileName, textLog.Text);
    }

    /// <summary>
    /// Font and colours are copied from textLog each time the window opens, and it is shown modally
    /// over this control. A double click on textLog also runs this handler.
    /// </summary>
    private void fullWindowToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (flw == null || flw.IsDisposed)
        { 
            flw = new FullLogWindow(textLog.Text);
        }
        flw.textLog.Font = textLog.Font;
        flw.textLog.BackColor = textLog.BackColor;
        flw.textLog.ForeColor = textLog.ForeColor;
        flw.ShowDialog(this);
    }

    private void myLogText_Load(object sender, EventArgs e)
    {
        textLog.SelectionStart = textLog.Text.Length;
        textLog.SelectionLength = 0;
        textLog.ScrollToCaret();
    }

    /// <summary>
    /// Any existing text is copied to the clipboard before the box is cleared.
    /// </summary>
    private void clearToolStripMenuItem_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(textLog.Text))
            Clipboard.SetText(textLog.Text);
        textLog.Clear();
    }

    /// <summary>
    /// Writes one Log entry made of the form's Name, the reason and the log text. A why of "done"
    /// becomes " done\r\n", so the entry starts "Name done\r\n\r\n"; an empty why gives "Name \r\n"
    /// before the text.
    /// </summary>
    public void saveToLog(Form f, string why="")
    {
        if (!string.IsNullOrEmpty(why))
        {
            if(!why.EndsWith("\r\n"))
                why += "\r\n";
            if(!why.StartsWith(" "))
                why = " "+why;
        }
        else
        {
            why = " ";
        }
        Log.Add(f.Name + why + "\r\n" + textLog.Text);
        Add(XLine);
    }

    public void AddEmpty()
    {
        Add("");
    }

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
        this.LogContextMenuStrip = new ContextMenuStrip(this.components);
        this.copyToClipboardToolStripMenuItem = new ToolStripMenuItem();
        this.saveToLogToolStripMenuItem = new ToolStripMenuItem();
        this.fullWindowToolStripMenuItem = new ToolStripMenuItem();
        this.clearToolStripMenuItem = new ToolStripMenuItem();
        this.textLog = new TextBox();
        this.LogContextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // LogContextMenuStrip
        // 
        this.LogContextMenuStrip.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.LogContextMenuStrip.ImageScalingSize = new Size(20, 20);
        this.LogContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.saveToLogToolStripMenuItem,
            this.fullWindowToolStripMenuItem,
            this.clearToolStripMenuItem});
        this.LogContextMenuStrip.Name = "LogContextMenuStrip";
        this.LogContextMenuStrip.Size = new Size(220, 144);
        // 
        // copyToClipboardToolStripMenuItem
        // 
        this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
        this.copyToClipboardToolStripMenuItem.Size = new Size(219, 28);
        this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
        this.copyToClipboardToolStripMenuItem.Click += new EventHandler(this.copyToClipboardToolStripMenuItem_Click);
        // 
        // saveToLogToolStripMenuItem
        // 
        this.saveToLogToolStripMenuItem.Name = "saveToLogToolStripMenuItem";
        this.saveToLogToolStripMenuItem.Size = new Size(219, 28);
        this.saveToLogToolStripMenuItem.Text = "Save to file";
        this.saveToLogToolStripMenuItem.Click += new EventHandler(this.saveToFileToolStripMenuItem_Click);
        // 
        // fullWindowToolStripMenuItem
        // 
        this.fullWindowToolStripMenuItem.Name = "fullWindowToolStripMenuItem";
        this.fullWindowToolStripMenuItem.Size = new Size(219, 28);
        this.fullWindowToolStripMenuItem.Text = "Full Window";
        this.fullWindowToolStripMenuItem.Click += new EventHandler(this.fullWindowToolStripMenuItem_Click);
        // 
        // clearToolStripMenuItem
        // 
        this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
        this.clearToolStripMenuItem.Size = new Size(219, 28);
        this.clearToolStripMenuItem.Text = "Clear";
        this.clearToolStripMenuItem.Click += new EventHandler(this.clearToolStripMenuItem_Click);
        // 
        // textLog
        // 
        this.textLog.BackColor = Color.FromArgb(0, 32, 0);
        this.textLog.BorderStyle = BorderStyle.FixedSingle;
        this.textLog.ContextMenu = null; // Mono: its built-in menu would show instead of the strip
        this.textLog.ContextMenuStrip = this.LogContextMenuStrip;
        this.textLog.Dock = DockStyle.Fill;
        this.textLog.Font = new Font("Consolas", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.textLog.ForeColor = Color.Lime;
        this.textLog.Location = new Point(0, 0);
        this.textLog.MaxLength = 3276700;
        this.textLog.Multiline = true;
        this.textLog.Name = "textLog";
        this.textLog.ReadOnly = true;
        this.textLog.ScrollBars = ScrollBars.Both;
        this.textLog.Size = new Size(495, 150);
        this.textLog.TabIndex = 0;
        this.textLog.Tag = "Ignore";
        this.textLog.Text = "Log ...";
        this.textLog.WordWrap = false;
        this.textLog.DoubleClick += new EventHandler(this.fullWindowToolStripMenuItem_Click);
        // 
        // myLogText
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.FromArgb(0, 32, 0);
        this.Controls.Add(this.textLog);
        this.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.ForeColor = Color.Lime;
        this.Name = "myLogText";
        this.Size = new Size(495, 150);
        this.Tag = "Ignore";
        this.Load += new EventHandler(this.myLogText_Load);
        this.LogContextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

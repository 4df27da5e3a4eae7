/*
 * Shows a log text in a read-only, multiline text box and offers saving it to a file or copying it
 * through a context menu. The constructor fills the text, translates the two menu labels, resizes
 * fonts and scrolls to the end. On load the designed size becomes the minimum size before the
 * saved size and the green scheme are applied, and on closing the size is saved again. updateText
 * replaces the whole text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// FullLogWindow class is a regular Form used to display the log content.
    /// </summary>
    public partial class FullLogWindow : BaseForm
    {
        /// <summary>
        /// FullLogWindow construct.
        /// </summary>
        /// <param name="text">Text string to be presented in FullLogWindow window.</param>
        public FullLogWindow(string text)
        {
            InitializeComponent();

            textLog.Text = text;

            copyToClipboardToolStripMenuItem.Text = LANG.Lang.translate("INIT", "Clipboard", "Copy to Clipboard", "Skopiuj do schowka");
            saveToLogToolStripMenuItem.Text = LANG.Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");

            // This runs after the labels are translated. Passing components lets the context menu
            // strip, which the designer creates in that container, get the configured text font
            // size as well.
            FontSizes.setFormFontSize(this, components, false, false, false);

            // scroll to the end on show
            textLog.SelectionStart = textLog.Text.Length;
            // An empty selection at the text length puts the caret after the last line, so
            // ScrollToCaret shows the newest entries.
            textLog.SelectionLength = 0;
            textLog.ScrollToCaret();
        }
        private void FullLogWindow_Load(object sender, EventArgs e)
        {
            // Width and Height are still the designer values here, because they are read before
            // PROCKI.loadFormSizeAndLog runs, so the window can't be made smaller than its design
            // size.
            MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;

            PROCKI.loadFormSizeAndLog(this);
            VisualStyles.setGreenScheme(this);
        }

        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Title = LANG.Lang.translate("INIT", "SaveToFile", "Save to file", "Zapisz do pliku");
                    sfd.Filter = LANG.Lang.translate(
                        "INIT", "SaveToFileFilter",
                        "Text file (*.txt)|*.txt|All files (*.*)|*.*",
                        "Plik tekstowy (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*");
                    sfd.DefaultExt = "txt";
                    sfd.AddExtension = true;
                    sfd.OverwritePrompt = true;

                    // If the user cancels the dialog, nothing is written.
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
            // This overwrites an existing file; the dialog has already asked for confirmation
            // through OverwritePrompt.
            System.IO.File.WriteAllText(fileName, textLog.Text);
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so an empty log is skipped.
            if (!string.IsNullOrEmpty(textLog.Text))
                Clipboard.SetText(textLog.Text);
        }

        private void FullLogWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            PROCKI.saveFormSizeAndLog(this);
        }

        public void updateText(string value)
        {
            // value is the whole log, so it replaces the text
            textLog.Text = value;
            textLog.SelectionStart = textLog.Text.Length;
            textLog.ScrollToCaret();
        }

        private void textLog_DoubleClick(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, which is what this Show overload expects, so
            // the menu opens at the cursor.
            LogContextMenuStrip.Show(MousePosition.X, MousePosition.Y);
        }
    }
}

using System.Windows.Forms;

/// <summary>
/// The program's message boxes. It stands in for System.Windows.Forms.MessageBox: while
/// CustomBoxesEnable is set the dark FastQuestion dialog is shown, otherwise the system box.
/// With AddMessagesToLog every message is written to the log as well.
/// </summary>
public static class MessageBox
{
    public static bool CustomBoxesEnable = false;
    public static bool AddMessagesToLog = false;

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
    }

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        if (AddMessagesToLog)
            Log.Add("MESSAGE [" + caption + "] " + text);

        DialogResult result;
        if (!CustomBoxesEnable)
            result = System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
        else
        {
            DialogResult[] results = buttonResults(buttons);
            string[] texts = results.Select(r => LANG.Lang.globalText(r.ToString().ToUpper())).ToArray();
            int def = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            result = results[FastQuestion.ShowButtons(text, caption, imageType(icon), texts, def)];
        }

        if (AddMessagesToLog)
            Log.Add("MESSAGE [" + caption + "] answer: " + result.ToString());
        return result;
    }

    public static DialogResult ShowQuestion(string text)
    {
        return Show(text, LANG.Lang.globalText("QUESTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    public static DialogResult ShowWarning(string text)
    {
        return Show(text, LANG.Lang.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static DialogResult ShowError(string text)
    {
        return Show(text, LANG.Lang.globalText("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    static DialogResult[] buttonResults(MessageBoxButtons buttons)
    {
        switch (buttons)
        {
            case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
            case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
            case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
            case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
            default: return new[] { DialogResult.OK };
        }
    }

    static ValdatiaMessageBoxes.ImageType imageType(MessageBoxIcon icon)
    {
        switch (icon)
        {
            case MessageBoxIcon.Question: return ValdatiaMessageBoxes.ImageType.Question;
            case MessageBoxIcon.Warning: return ValdatiaMessageBoxes.ImageType.Warning;
            case MessageBoxIcon.Error: return ValdatiaMessageBoxes.ImageType.Error;
            case MessageBoxIcon.Information: return ValdatiaMessageBoxes.ImageType.Information;
            default: return ValdatiaMessageBoxes.ImageType.None;
        }
    }
}

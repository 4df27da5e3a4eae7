using System;
using System.Drawing;
using System.Windows.Forms;
using SelvaRa;

namespace ValdatiaMessageBoxes
{
    public enum ImageType
    {
        None,
        Question,
        Information,
        Warning,
        Error
    }
}

public enum IloscPrzyciskow
{
    One = 1,
    Two,
    Three
}

public enum FastQuestionResult
{
    Result1,
    Result2,
    Result3
}

/// <summary>
/// Small dark question dialog with one to three buttons; the answer is the button pressed.
/// It has no close box, so one of the buttons always answers.
/// </summary>
public partial class FastQuestion : BaseForm
{
    public int answer = 0;
    readonly XButton[] buttons;

    public FastQuestion()
    {
        InitializeComponent();
        buttons = new[] { xButton1, xButton2, xButton3 };
        // no saved size: the size follows the message
        AfterInit(components, false);
        StartPosition = FormStartPosition.CenterScreen;
    }

    public static FastQuestionResult ShowQuestion(string msg, string title, ValdatiaMessageBoxes.ImageType icon, IloscPrzyciskow buttons,
        string ButtonText1 = "", string ButtonText2 = "", string ButtonText3 = "")
    {
        var texts = new[] { ButtonText1, ButtonText2, ButtonText3 }.Take((int)buttons).ToArray();
        return (FastQuestionResult)ShowButtons(msg, title, icon, texts, 0);
    }

    /// <summary>
    /// Shows the dialog with one button per text and returns the index of the button pressed.
    /// </summary>
    public static int ShowButtons(string msg, string title, ValdatiaMessageBoxes.ImageType icon, string[] texts, int defaultButton)
    {
        using (var f = new FastQuestion())
        {
            f.setup(msg, title, icon, texts, defaultButton);
            f.ShowDialog(Form.ActiveForm);
            return f.answer;
        }
    }

    void setup(string msg, string title, ValdatiaMessageBoxes.ImageType icon, string[] texts, int defaultButton)
    {
        Text = title ?? "";
        labelMessage.Text = msg ?? "";
        pictureBoxIcon.Image = iconOf(icon)?.ToBitmap();
        pictureBoxIcon.Visible = pictureBoxIcon.Image != null;

        int count = Math.Max(1, Math.Min(3, texts.Length));
        int buttonsWidth = count * xButton1.Width + (count - 1) * 10;
        int width = Math.Max(labelMessage.Right + 20, buttonsWidth + 40);
        int top = Math.Max(labelMessage.Bottom, pictureBoxIcon.Bottom) + 20;
        ClientSize = new Size(width, top + xButton1.Height + 15);
        int left = (width - buttonsWidth) / 2;
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].Visible = i < count;
            buttons[i].Text = i < texts.Length ? texts[i] : "";
            buttons[i].Location = new Point(left + i * (xButton1.Width + 10), top);
        }
        AcceptButton = buttons[Math.Min(defaultButton, count - 1)];
        ActiveControl = buttons[Math.Min(defaultButton, count - 1)];
        if (count == 1)
            CancelButton = xButton1;
        VisualStyles.setDefaultDarkScheme(this, true, false, false);
    }

    static Icon iconOf(ValdatiaMessageBoxes.ImageType icon)
    {
        switch (icon)
        {
            case ValdatiaMessageBoxes.ImageType.Question: return SystemIcons.Question;
            case ValdatiaMessageBoxes.ImageType.Information: return SystemIcons.Information;
            case ValdatiaMessageBoxes.ImageType.Warning: return SystemIcons.Warning;
            case ValdatiaMessageBoxes.ImageType.Error: return SystemIcons.Error;
            default: return null;
        }
    }

    private void xButton_Click(object sender, EventArgs e)
    {
        answer = Array.IndexOf(buttons, sender);
        DialogResult = DialogResult.OK;
        Close();
    }
}

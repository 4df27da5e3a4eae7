using System.IO;
using Xunit;

public class DialogTests
{
    static void clickButton(Form d, string text)
    {
        d.Controls.OfType<XButton>().First(b => b.Visible && b.Text == text).PerformClick();
    }

    [Fact]
    public void MessageBoxAnswersWithTheButtonPressedAndLogsIt()
    {
        TestEnv.Fresh();
        MessageBox.CustomBoxesEnable = true;
        MessageBox.AddMessagesToLog = true;

        TestEnv.WhenShown<FastQuestion>(d => clickButton(d, "No"));
        Assert.Equal(DialogResult.No, MessageBox.ShowQuestion("Delete?"));

        TestEnv.WhenShown<FastQuestion>(d =>
        {
            Assert.Equal(3, d.Controls.OfType<XButton>().Count(b => b.Visible));
            clickButton(d, "Ignore");
        });
        Assert.Equal(DialogResult.Ignore, MessageBox.Show("Broken", "Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error));

        TestEnv.WhenShown<FastQuestion>(d => d.AcceptButton.PerformClick());
        Assert.Equal(DialogResult.Cancel, MessageBox.Show("Go on?", "Q", MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2));

        string log = File.ReadAllText(Log.getLogFileName());
        Assert.Contains("Delete?", log);
        Assert.Contains("answer: No", log);
    }

    [Fact]
    public void FastQuestionGivesTheResultOfEachOfThreeButtons()
    {
        TestEnv.Fresh();
        TestEnv.WhenShown<FastQuestion>(d =>
        {
            Assert.Equal("Title", d.Text);
            clickButton(d, "Third");
        });
        var r = FastQuestion.ShowQuestion(msg: "Msg", title: "Title", icon: ValdatiaMessageBoxes.ImageType.Question,
            buttons: IloscPrzyciskow.Three, ButtonText1: "First", ButtonText2: "Second", ButtonText3: "Third");
        Assert.Equal(FastQuestionResult.Result3, r);

        TestEnv.WhenShown<FastQuestion>(d => clickButton(d, "Second"));
        Assert.Equal(FastQuestionResult.Result2, FastQuestion.ShowQuestion("Msg", "T", ValdatiaMessageBoxes.ImageType.Warning, IloscPrzyciskow.Two, "First", "Second"));
    }

    [Fact]
    public void FormAlreadyRunnedRetriesOrCancels()
    {
        TestEnv.Fresh();
        TestEnv.WhenShown<CyneRel.FormAlreadyRunned>(d => d.AcceptButton.PerformClick());
        Assert.Equal(DialogResult.Retry, new CyneRel.FormAlreadyRunned().ShowDialog());
        TestEnv.WhenShown<CyneRel.FormAlreadyRunned>(d => d.CancelButton.PerformClick());
        Assert.Equal(DialogResult.Cancel, new CyneRel.FormAlreadyRunned().ShowDialog());
    }
}

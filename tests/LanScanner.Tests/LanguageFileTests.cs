using System;
using System.Linq;
using LanScanner;
using Xunit;

public class LanguageFileTests
{
    static T get<T>(Form f, string name) where T : Control { return TestEnv.Find<T>(f, name); }

    static void inSettings(FormMain f, Action<FormConfig> work)
    {
        TestEnv.WhenShown<FormConfig>(c =>
        {
            get<TabControl>(c, "tabControl1").SelectedTab = get<TabPage>(c, "tabPageLanguage");
            work(c);
        });
        ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
    }

    [Fact]
    public void PolishFromTheShippedFileAfterARestartAndBackToEnglish()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f => inSettings(f, c =>
        {
            get<RadioButton>(c, "xRadioButtonOtherLanguage").Checked = true;
            var combo = get<ComboBox>(c, "comboBoxLanguage");
            combo.SelectedIndex = combo.Items.IndexOf("pl-PL");
            TestEnv.Click(c, "xButtonOK");
        }));

        string caption = null, ping = null;
        ProgramRun.Run(f =>
        {
            Assert.Equal("Ustawienia", ProgramRun.MenuItem(f, "settingsToolStripMenuItem").Text);
            Assert.Equal("Producent", f.dataGridView1.Columns["vendor"].HeaderText);
            Assert.Equal("Anuluj", LANG.Lang.CANCEL);
            // a text the file lacks comes from the built-in Polish
            Assert.Equal("Pełne okno", LANG.Lang.translate("INIT", "FullWindow", "Full Window", "Pełne okno"));
            inSettings(f, c =>
            {
                caption = c.Text;
                ping = get<CheckBox>(c, "checkBoxPing").Text;
                get<RadioButton>(c, "xRadioButtonEnglishLanguage").Checked = true;
                TestEnv.Answer("OK");
                TestEnv.Click(c, "xButtonOK");
            });
        });
        Assert.Equal("Konfiguracja", caption);
        Assert.Equal("Ping (wymagany)", ping);

        ProgramRun.Run(f =>
        {
            Assert.Equal("Settings", ProgramRun.MenuItem(f, "settingsToolStripMenuItem").Text);
            Assert.Equal("Cancel", LANG.Lang.CANCEL);
            Assert.True(LANG.Lang.isBuildInLanguage);
        });
        Assert.Contains("To set the built-in language, the application should be restarted.", ProgramRun.LogText());
    }

    [Fact]
    public void SelectLanguageWithoutAChoiceShowsTheErrorAndSavesNothing()
    {
        ProgramRun.FirstStart();
        string error = null;
        bool stillOpen = false;
        ProgramRun.Run(f => inSettings(f, c =>
        {
            get<RadioButton>(c, "xRadioButtonOtherLanguage").Checked = true;
            get<ComboBox>(c, "comboBoxLanguage").SelectedIndex = -1;
            TestEnv.Click(c, "xButtonOK");
            error = TestEnv.Error(c, "comboBoxLanguage");
            stillOpen = c.Visible;
            TestEnv.Click(c, "xButtonCancel");
        }));
        Assert.Equal("ERROR. Select Language first", error);
        Assert.True(stillOpen);
        ProgramRun.Run(f =>
        {
            Assert.True(LANG.Lang.isBuildInLanguage);
            Assert.Equal("", Config.ReadValue(Config.machine("LANG"), "currentLanguage"));
            Assert.Equal("Settings", ProgramRun.MenuItem(f, "settingsToolStripMenuItem").Text);
        });
    }
}

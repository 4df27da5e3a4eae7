using System.ComponentModel;
using System.IO;
using SelvaRa;
using Xunit;

public class LangTests
{
    static string writeLanguage(string name, string text)
    {
        LANG.Lang.subFolder = "LANGUAGES\\TEST\\";
        string file = LANG.Lang.langFileName(name);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
        return file;
    }

    [Fact]
    public void TextsComeFromEnglishPolishOrTheLanguageFile()
    {
        TestEnv.Fresh();
        LANG.Lang.InitLang("", LANG.internalLangConvertType.language_txt);
        Assert.Equal("Hello", LANG.Lang.translate("S", "k", "Hello", "Cześć"));
        Assert.Equal("Cancel", LANG.Lang.CANCEL);

        // pl-PL without a file: the built-in Polish
        LANG.Lang.InitLang("pl-PL", LANG.internalLangConvertType.build_in_only);
        Assert.Equal("Cześć", LANG.Lang.translate("S", "k", "Hello", "Cześć"));
        Assert.Equal("Anuluj", LANG.Lang.CANCEL);

        // a language file wins; a text missing there comes from English
        writeLanguage("de-DE", "[S]\nk=Hallo\nf=Wert {0} von {1}\nml=a\\r\\nb\n[GLOBAL]\nOF=von\n");
        LANG.Lang.InitLang("de-DE", LANG.internalLangConvertType.lang_convert_last);
        Assert.Equal("Hallo", LANG.Lang.getText("S", "k", "Hello"));
        Assert.Equal("a\r\nb", LANG.Lang.getText("S", "ml", ""));
        Assert.Equal("Other", LANG.Lang.translate("S", "missing", "Other", "Inny"));
        Assert.Equal("Wert 1 von 2", LANG.Lang.formatText("S", "f", "Value {0} of {1}", "1", "2"));
        Assert.Equal("von", LANG.Lang.OF);
        Assert.Equal("Cancel", LANG.Lang.CANCEL);
    }

    [Fact]
    public void TheChoiceIsKeptInTheConfig()
    {
        TestEnv.Fresh();
        writeLanguage("de-DE", "[S]\nk=Hallo\n");
        LANG.Lang.isBuildInLanguage = false;
        LANG.Lang.currentLanguage = "de-DE";
        LANG.Lang.SAVE_cfg();
        LANG.Lang.InitLang("", LANG.internalLangConvertType.none);
        TestEnv.ReloadConfig();
        LANG.Lang.LOAD(LANG.internalLangConvertType.language_txt);
        Assert.False(LANG.Lang.isBuildInLanguage);
        Assert.Equal("de-DE", LANG.Lang.currentLanguage);
        Assert.Equal("Hallo", LANG.Lang.getText("S", "k", "Hello"));
    }

    [Fact]
    public void SetLanguageSetsControlsMenusColumnsAndContextMenus()
    {
        TestEnv.Fresh();
        writeLanguage("de-DE", "[FormT]\nFormT=Titel\nlabel1=Beschriftung\nmenuItem=Menü\nsub=Unter\ncol=Spalte\nctxItem=Kontext\n[OTHER]\nlabel1=Anders\n");
        LANG.Lang.InitLang("de-DE", LANG.internalLangConvertType.other);
        using (var f = new Form { Name = "FormT", Text = "Title" })
        {
            var container = new Container();
            var panel = new Panel();
            var label = new Label { Name = "label1", Text = "Label" };
            panel.Controls.Add(label);
            var menu = new MenuStrip();
            var item = new ToolStripMenuItem("Menu") { Name = "menuItem" };
            var sub = new ToolStripMenuItem("Sub") { Name = "sub" };
            item.DropDownItems.Add(sub);
            menu.Items.Add(item);
            var grid = new DataGridView();
            grid.Columns.Add("col", "Column");
            var ctx2 = new ContextMenuStrip();
            var ctx2Item = new ToolStripMenuItem("Context") { Name = "ctxItem" };
            ctx2.Items.Add(ctx2Item);
            label.ContextMenuStrip = ctx2;
            var ctx = new ContextMenuStrip(container);
            if (container.Components.Count == 0)
                container.Add(ctx); // Mono does not add it itself
            var ctxItem = new ToolStripMenuItem("Context") { Name = "ctxItem" };
            ctx.Items.Add(ctxItem);
            f.Controls.AddRange(new Control[] { panel, menu, grid });

            LANG.Lang.setLanguage(f, null);
            Assert.Equal("Context", ctxItem.Text);
            Assert.Equal("Kontext", ctx2Item.Text);
            LANG.Lang.setLanguage(f, container);
            Assert.Equal(new[] { "Titel", "Beschriftung", "Menü", "Unter", "Spalte", "Kontext" },
                new[] { f.Text, label.Text, item.Text, sub.Text, grid.Columns["col"].HeaderText, ctxItem.Text });

            LANG.Lang.setLanguage(f, container, "OTHER");
            Assert.Equal("Anders", label.Text);
        }
    }

    [Fact]
    public void FormLangConfigChoosesALanguage()
    {
        TestEnv.Fresh();
        writeLanguage("de-DE", "[FormLangConfig]\nlabelTitle=Sprache\n");
        writeLanguage("pl-PL", "[FormLangConfig]\nlabelTitle=Język\n");
        LANG.Lang.InitLang("", LANG.internalLangConvertType.none);

        using (var f = new FormLangConfig(null, "English", null))
        {
            TestEnv.WhenShown<FormLangConfig>(d =>
            {
                TestEnv.Find<RadioButton>(d, "radioButtonExternalLanguage").Checked = true;
                var combo = TestEnv.Find<ComboBox>(d, "comboBoxSelectLang");
                combo.SelectedIndex = combo.Items.IndexOf("pl-PL");
                TestEnv.Find<Button>(d, "xButtonOK").PerformClick();
            });
            Assert.Equal(FormLangConfig.LangChangeResult.changed, f.setLangDialogBox(null));
        }
        Assert.Equal("pl-PL", LANG.Lang.currentLanguage);
        Assert.Equal(LANG.internalLangConvertType.plPL, LANG.Lang.langConvertType);
        Assert.Equal("Anuluj", LANG.Lang.CANCEL);
        Assert.Equal("pl-PL", Config.ReadValue(Config.machine("LANG"), "currentLanguage"));

        // external language without a choice: the error mark and no change
        using (var f = new FormLangConfig(null, "English", null))
        {
            string error = null;
            TestEnv.WhenShown<FormLangConfig>(d =>
            {
                var combo = TestEnv.Find<ComboBox>(d, "comboBoxSelectLang");
                combo.SelectedIndex = -1;
                TestEnv.Find<Button>(d, "xButtonOK").PerformClick();
                var provider = (ErrorProvider)typeof(FormLangConfig).GetField("errorProvider1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(d);
                error = provider.GetError(combo);
                TestEnv.Find<Button>(d, "xButtonCancel").PerformClick();
            });
            Assert.Equal(FormLangConfig.LangChangeResult.noChange, f.setLangDialogBox(null));
            Assert.Equal("ERROR. Select Language first", error);
        }
        Assert.Equal("pl-PL", LANG.Lang.currentLanguage);
    }
}

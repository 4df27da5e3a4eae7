using System;
using System.Drawing;
using System.IO;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void TypedMultiLineAndEncryptedValuesSurviveARestart()
    {
        TestEnv.Fresh();
        var date = new DateTime(2024, 2, 29, 13, 45, 10);
        Config.WriteValue("S", "b", true);
        Config.WriteValue("S", "i", 42);
        Config.WriteValue("S", "d", 2.5);
        Config.WriteValue("S", "c", Color.FromArgb(10, 20, 30, 40));
        Config.WriteValue("S", "f", new Font("Arial", 12f, FontStyle.Bold));
        Config.WriteValue("S", "t", date);
        Config.WriteMultiLineValue("S", "m", "line1\r\nline2\tC:\\new");
        Config.WriteEncryptedValue("S", "e", "secret\r\npass");
        Config.WriteConfig();

        TestEnv.ReloadConfig();
        Assert.True(Config.ReadBoolValue("S", "b", false));
        Assert.Equal(42, Config.ReadIntValue("S", "i", 0));
        Assert.Equal(2.5, Config.ReadDoubleValue("S", "d", 0));
        Assert.Equal(Color.FromArgb(10, 20, 30, 40), Config.ReadColorValue("S", "c", Color.Empty));
        var font = Config.ReadFontValue("S", "f", null);
        Assert.Equal(12f, font.Size);
        Assert.True(font.Bold);
        Assert.Equal(date, Config.ReadDateTimeValue("S", "t"));
        Assert.Equal("line1\r\nline2\tC:\\new", Config.ReadMultiLineValue("S", "m"));
        Assert.Equal("secret\r\npass", Config.ReadEncryptedValue("S", "e"));
        // the encrypted value is not stored as plain text
        Assert.DoesNotContain("secret", File.ReadAllText(Config.currentFileName));
    }

    [Fact]
    public void RemovedValuesAndSectionsAndAFailedSaveLoseNoLaterData()
    {
        string dir = TestEnv.Fresh();
        // removing before anything opened the config
        Config.ini = null;
        Assert.False(Config.RemoveValue("S", "none"));

        // a value written after its section was removed is kept
        Config.WriteValue("S", "a", "1");
        Assert.True(Config.ini.RemoveSection("S"));
        Config.WriteValue("S", "b", "2");
        Assert.Contains("b=2", Config.ini.SaveToString());

        // an encrypted store that cannot be written leaves the old file as it was
        string file = Path.Combine(dir, "enc.ini");
        var full = new INI_FILES { IsEncrypted = true };
        full.WriteValue("S", "k", "v");
        Assert.True(full.WriteIni(file));
        Assert.False(new INI_FILES { IsEncrypted = true }.WriteIni(file));
        Assert.True(File.Exists(file));
    }

    [Fact]
    public void BadTextKeepsTheDefault()
    {
        TestEnv.Fresh();
        Config.WriteValue("S", "i", "12x");
        Config.WriteValue("S", "d", "abc");
        Config.WriteValue("S", "b", "maybe");
        Config.WriteValue("S", "t", "31.12.2020");
        Config.WriteValue("S", "c", "1;2");
        Assert.Equal(7, Config.ReadIntValue("S", "i", 7));
        Assert.Equal(1.5, Config.ReadDoubleValue("S", "d", 1.5));
        Assert.True(Config.ReadBoolValue("S", "b", true));
        Assert.Null(Config.ReadDateTimeValue("S", "t"));
        Assert.Equal(Color.Red, Config.ReadColorValue("S", "c", Color.Red));
        // a comma as decimal separator is read too
        Config.WriteValue("S", "d", "3,25");
        Assert.Equal(3.25, Config.ReadDoubleValue("S", "d", 0));
    }

    [Fact]
    public void MachineSectionIsClonedFromAPlainSection()
    {
        string dir = TestEnv.Fresh();
        File.WriteAllText(Path.Combine(dir, "shipped.ini"), "[FormMain]\nscanTwice=True\n");
        Config.FileName = "shipped.ini";
        TestEnv.ReloadConfig();
        string sect = Config.CloneSectionToMachineNameFromOtherMachineOrSection("FormMain");
        Assert.Equal(Config.machine("FormMain"), sect);
        Assert.StartsWith(Environment.MachineName + "_" + Environment.UserName + "_", sect);
        Assert.True(Config.ReadBoolValue(sect, "scanTwice", false));
        Assert.Equal("FormMain", Config.removeMachineName(sect).Trim());
    }

    static void restartWithProfiles()
    {
        Config.ini.Dispose();
        Config.ini = null;
        Config.currentProfileName = "";
        Config.useProfiles = true;
        Config.Load_config(false, false, true);
    }

    [Fact]
    public void ProfilesKeepTheirOwnFiles()
    {
        string dir = TestEnv.Fresh();
        Config.WriteValue("S", "v", "standard");
        Config.WriteConfig();
        string standardFile = Config.currentFileName;
        Config.useProfiles = true;
        Config.saveAsNewProfile("Work", true);
        // the running program writes to the new profile from now on
        Config.WriteValue("S", "who", "work");
        Config.WriteConfig();
        Assert.DoesNotContain("who=work", File.ReadAllText(standardFile));

        restartWithProfiles();
        Assert.Equal("work", Config.ReadValue("S", "who"));
        Assert.Equal("Work", Config.currentProfileName);
        Assert.NotEqual(standardFile, Config.currentFileName);
        Assert.Equal("standard", Config.ReadValue("S", "v"));
        Config.WriteValue("S", "v", "work");
        Config.WriteConfig();
        Assert.Contains("v=standard", File.ReadAllText(standardFile));

        // a profile name is cut to its first line and freed of bad characters
        File.WriteAllText(INIT.exePathB + Config.profilesFileName, "Bad|Name\r\nignored");
        restartWithProfiles();
        Assert.Equal("BadName", Config.currentProfileName);
        Config.useProfiles = false;
    }
}

public class PROCKITests
{
    [Fact]
    public void EncodeAndEscapeRoundTrip()
    {
        foreach (var s in new[] { "", "abc", "zażółć \"gęślą\" jaźń", "a=b;c\r\n\t\\x\u0001" })
        {
            Assert.Equal(s, PROCKI.decode(PROCKI.encode(s)));
            string escaped = PROCKI.StringFromNonPrintingChars(s);
            Assert.DoesNotContain("\n", escaped ?? "");
            Assert.Equal(s, PROCKI.StringToNonPrintingChars(escaped));
        }
        Assert.Equal("", PROCKI.decode("not base64 !"));
        Assert.NotEqual("abc", PROCKI.encode("abc"));
    }

    [Fact]
    public void ParsersKeepTheValueOnBadText()
    {
        int i = 5; Assert.False(PROCKI.setInt("5.5", ref i, true)); Assert.Equal(5, i);
        Assert.False(PROCKI.setInt("x", ref i, false)); Assert.Equal(0, i);
        double d = 1; Assert.True(PROCKI.setDouble("2.75", ref d, true)); Assert.Equal(2.75, d);
        bool b = false; Assert.True(PROCKI.setBool("1", ref b, true)); Assert.True(b);
        var t = DateTime.MinValue;
        Assert.True(PROCKI.setDateTime("2021-03-04 05:06:07", ref t, true, "yyyy-MM-dd HH:mm:ss"));
        Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), t);
        Assert.Equal("2021_03_04", PROCKI.DateToStr(t, false, "_"));
        Assert.Equal("05:06:07", PROCKI.TimeToStr(t, ":"));
    }

    public class Item { public string Key { get; set; } public string Value { get; set; } }

    [Fact]
    public void XmlFileNamesAndFolders()
    {
        var list = new List<Item> { new Item { Key = "C:\\", Value = "~/.wine" } };
        var back = (List<Item>)PROCKI.XmlToObject(typeof(List<Item>), PROCKI.ObjectToXML(list));
        Assert.Equal("~/.wine", back[0].Value);
        Assert.Null(PROCKI.XmlToObject(typeof(List<Item>), "<broken"));

        Assert.Equal("abc.txt", PROCKI.removeBadCharsFromFileName("a<b>c|?.txt"));
        Assert.Equal("x" + Path.DirectorySeparatorChar, PROCKI.addFolderSeparator("x"));
        Assert.Equal("x\\", PROCKI.addFolderSeparator("x\\"));
        Assert.Equal("x", PROCKI.removeLastFolderSeparator("x//"));
        Assert.Equal("/", PROCKI.removeLastFolderSeparator("/"));

        string dir = TestEnv.Fresh();
        Assert.True(PROCKI.testFolder(Path.Combine(dir, "new")));
        Assert.False(PROCKI.testFolder(""));
    }

    [Fact]
    public void FormSizeAndGridLayoutAreSavedPerFormName()
    {
        TestEnv.Fresh();
        using (var f = new Form { Name = "FormX", StartPosition = FormStartPosition.Manual })
        {
            var grid = new DataGridView { Name = "grid" };
            grid.Columns.Add("a", "A");
            grid.Columns.Add("b", "B");
            f.Controls.Add(grid);
            _ = f.Handle;
            f.Bounds = new Rectangle(30, 40, 500, 300);
            grid.Columns["a"].Width = 123;
            grid.Columns["b"].DisplayIndex = 0;
            if (grid.Columns["b"].DisplayIndex != 0)
                grid.Columns["a"].DisplayIndex = 2; // Mono: a moved past the end
            grid.Columns["b"].Visible = false;
            PROCKI.saveFormSizeAndLog(f);
            PROCKI.saveGridWidths(f, grid);
            PROCKI.saveGridColumnsVisibility(f, grid);
        }
        Config.WriteConfig();
        TestEnv.ReloadConfig();
        using (var f = new Form { Name = "FormX" })
        {
            var grid = new DataGridView { Name = "grid" };
            grid.Columns.Add("a", "A");
            grid.Columns.Add("b", "B");
            f.Controls.Add(grid);
            _ = f.Handle;
            PROCKI.loadFormSizeAndLog(f);
            PROCKI.loadGridWidths(f, grid);
            PROCKI.loadGridColumnsVisibility(f, grid);
            Assert.Equal(new Size(500, 300), f.Size);
            Assert.Equal(123, grid.Columns["a"].Width);
            Assert.Equal(0, grid.Columns["b"].DisplayIndex);
            Assert.False(grid.Columns["b"].Visible);
        }

        // with AllowSaveFormSize off nothing is written
        INIT.AllowSaveFormSize = false;
        try
        {
            using (var f = new Form { Name = "FormY" })
            {
                PROCKI.saveFormSizeAndLog(f);
                Assert.Equal("", Config.ReadValue(Config.machine("FORMS"), "FormY_W"));
            }
        }
        finally { INIT.AllowSaveFormSize = true; }
    }
}

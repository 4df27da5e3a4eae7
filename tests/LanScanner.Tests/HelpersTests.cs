using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class HelpersTests
{
    [Fact]
    public void WineHelperMapsPathsAndFixesTexts()
    {
        TestEnv.Fresh();
        Assert.Equal("~/.wine/drive_c/Users/a.txt", WineHelper.WinePathToLinux("C:\\Users\\a.txt"));
        Assert.Equal("/etc/hosts", WineHelper.WinePathToLinux("file:///Z:/etc/hosts"));
        Assert.Equal("http://x/?a=1", WineHelper.WinePathToLinux("http://x/?a=1"));
        Assert.True(WineHelper.pathHaveInvalidChars("a|b"));
        Assert.False(WineHelper.pathHaveInvalidChars("ab.txt"));

        bool was = WineHelper.runInWine;
        try
        {
            WineHelper.runInWine = true;
            Assert.Equal("łódź", WineHelper.fixPL("Łódź"));
            WineHelper.runInWine = false;
            Assert.Equal("Łódź", WineHelper.fixPL("Łódź"));
        }
        finally { WineHelper.runInWine = was; }

        // mappings saved in the config come back over the defaults
        WineHelper.driveMappings["D:\\"] = "/mnt/d";
        WineHelper.SAVE();
        WineHelper.driveMappings.Remove("D:\\");
        WineHelper.LOAD();
        Assert.Equal("/mnt/d/x", WineHelper.WinePathToLinux("D:\\x"));
    }

    [Fact]
    public void FileManagerOpenerRefusesAnEmptyPathAndOpensAFolder()
    {
        // Explorer, here a recorder first on PATH, shows the folder
        string dir = TestEnv.Fresh(), path = Environment.GetEnvironmentVariable("PATH");
        File.WriteAllText(Path.Combine(dir, "explorer.exe"), "#!/bin/sh\necho \"explorer $*\" > \"$0.txt\"\n");
        Process.Start("chmod", "+x " + Path.Combine(dir, "explorer.exe")).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        try { Assert.True(FileManagerOpener.OpenAndSelect(dir)); }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
        Assert.True(ProgramRun.WaitFor(() => File.Exists(Path.Combine(dir, "explorer.exe.txt"))));
        Assert.Contains(dir, File.ReadAllText(Path.Combine(dir, "explorer.exe.txt")));
        Assert.False(FileManagerOpener.OpenAndSelect(""));
        Assert.False(FileManagerOpener.OpenAndSelect("   "));
        Assert.False(FileManagerOpener.MailTo(""));
        Assert.False(WineHelper.ShowInExplorerLinux(Path.Combine(Path.GetTempPath(), "no_such_file_here")));
    }

    [Fact]
    public void SingleInstancePerFolderAllowsOneCopyPerFolder()
    {
        using (var first = new SingleInstancePerFolder("LanScannerTest", false))
        {
            Assert.True(first.IsFirstInstance);
            Assert.StartsWith("Local\\LanScannerTest_SI_", first.MutexName);
            var t = new Thread(() =>
            {
                using (var second = new SingleInstancePerFolder("LanScannerTest", false))
                    Assert.False(second.IsFirstInstance);
            });
            t.Start();
            t.Join();
            using (var other = new SingleInstancePerFolder("OtherTag", false))
                Assert.True(other.IsFirstInstance);
        }
    }
}

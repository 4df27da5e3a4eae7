using System;
using System.IO;
using System.Linq;
using DrareTor.Credentials;
using DrareTor.PASS;
using LanScanner;
using Xunit;

public class VaultTests
{
    static string stored()
    {
        return Config.ReadMultiLineValue("OnvifCredentials", "credentials");
    }

    static Action<FormNewPass> newPass(string pass, string confirm, Action<string, string> errors = null)
    {
        return p =>
        {
            TestEnv.Find<TextBox>(p, "xTextPassword").Text = pass;
            TestEnv.Find<TextBox>(p, "xTextConfirmPassword").Text = confirm;
            TestEnv.Click(p, "xButtonOK");
            errors?.Invoke(TestEnv.Error(p, "xTextPassword"), TestEnv.Error(p, "xTextConfirmPassword"));
        };
    }

    static Action<FormLogin> login(string pass)
    {
        return l =>
        {
            TestEnv.Find<TextBox>(l, "xTextPassword").Text = pass;
            TestEnv.Click(l, "xButtonOK");
        };
    }

    [Fact]
    public void VaultEnableLogOutLogInChangeDisableAndDeleteAll()
    {
        ProgramRun.FirstStart();
        var errors = new System.Collections.Generic.List<string>();
        string adminAfterDeleteAll = null;
        ProgramRun.Run(f =>
        {
            Assert.True(f.cred.Add("cam", "admin", "pass1", "00:11:22:33:44:55"));
            Assert.True(f.cred.SAVE());
            Assert.StartsWith("STD|", stored());

            TestEnv.WhenShown<FormConfig>(c =>
            {
                // enable: the new password's rules, then a good one
                Action<string, string> keep = (a, b) => errors.Add(a + "|" + b);
                TestEnv.Each<FormNewPass>(p =>
                {
                    foreach (var pw in new[] { new[] { "", "" }, new[] { "ab12", "ab12" }, new[] { "123456", "123456" }, new[] { "abcdefg", "abcdefg" }, new[] { "abc123", "abc124" } })
                        newPass(pw[0], pw[1], keep)(p);
                    newPass("abc123", "abc123")(p);
                });
                TestEnv.Click(c, "xButtonOnVault");
                Assert.True(f.cred.IsVaultOn);
                Assert.StartsWith("EXT|", stored());
                Assert.DoesNotContain("pass1", stored());

                // log out, then three wrong passwords are refused
                TestEnv.Click(c, "xButtonLogOut");
                Assert.False(f.cred.IsUnlocked);
                TestEnv.Each(login("wrong1"), login("wrong2"), login("wrong3"));
                TestEnv.Answer("OK", "OK", "OK", "OK");
                TestEnv.Click(c, "xButtonLogOut");
                Assert.False(f.cred.IsUnlocked);

                // log in
                TestEnv.Each(login("abc123"));
                TestEnv.Click(c, "xButtonLogOut");
                Assert.True(f.cred.IsUnlocked);
                Assert.Equal("pass1", f.cred.FindByMAC("00:11:22:33:44:55").Pass);

                // change the password: the new one opens the vault
                TestEnv.Each(login("abc123"));
                TestEnv.Each(newPass("xyz789", "xyz789"));
                TestEnv.Click(c, "xButtonChangePass");
                Assert.False(TestEnv.Find<Label>(c, "labelError").Visible);
                TestEnv.Click(c, "xButtonLogOut");
                TestEnv.Each(login("xyz789"));
                TestEnv.Click(c, "xButtonLogOut");
                Assert.True(f.cred.IsUnlocked);

                // disable: the data go back to plain
                TestEnv.Each(login("xyz789"));
                TestEnv.Click(c, "xButtonOffVault");
                Assert.False(f.cred.IsVaultOn);
                Assert.StartsWith("STD|", stored());
                Assert.Equal(VaultState.Open, f.cred.GetVaultState());

                // delete all saved passwords, the web admin login too, after the question
                f.cred.wwwAdmin = new wwwCredential { User = "boss", Pass = "adm123" };
                TestEnv.Each(newPass("abc123", "abc123"));
                TestEnv.Click(c, "xButtonOnVault");
                TestEnv.Answer("Yes");
                TestEnv.Click(c, "xButtonClearVault");
                Assert.False(f.cred.IsVaultOn);
                Assert.Empty(f.cred.Items);
                adminAfterDeleteAll = f.cred.wwwAdmin.User;
                TestEnv.Click(c, "xButtonOK");
            });
            ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
        });
        Assert.Equal(new[]
        {
            "Password cannot be empty|", "Password must be at least 6 characters long|", "Password is too simple|",
            "Password must contain letters and numbers|", "|Passwords must match"
        }, errors);
        Assert.Equal("", adminAfterDeleteAll);
    }

    [Fact]
    public void ALockedVaultIsAskedForOnceAWebPageAndBeforeSavingForADevice()
    {
        ProgramRun.FirstStart();
        ProgramRun.Run(f =>
        {
            f.cred.Add("cam", "admin", "pass1", "00:11:22:33:44:55");
            f.cred.wwwAdmin = new wwwCredential { User = "boss", Pass = "adm123" };
            TestEnv.Each(newPass("abc123", "abc123"));
            Assert.True(f.cred.ustawSejf());
        });
        int prompts = 0;
        Action<FormLogin> cancel = l => { prompts++; TestEnv.Click(l, "xButtonCancel"); };
        try
        {
            ProgramRun.Run(f =>
            {
                FormMain.globalAdminForWWW = true;
                CredentialsTests.addDevice(f, "127.0.0.9", "00:11:22:33:44:09");
                TestEnv.Each(cancel, cancel);
                CredentialsTests.rowMenu(f, "openHttpRowToolStripMenuItem");
                Assert.Equal(1, prompts);
                CredentialsTests.rowMenu(f, "openHttpRowToolStripMenuItem");
                Assert.Equal(2, prompts);

                // the vault is opened before the dialog, and the new login joins the kept ones
                TestEnv.Each(login("abc123"));
                TestEnv.Each(CredentialsTests.fill("dev9", "u9", "p9", null));
                CredentialsTests.rowMenu(f, "saveCredentialsToolStripMenuItem");
                Assert.Equal("u9", f.cred.FindByMAC("00:11:22:33:44:09")?.User);
                Assert.Equal("admin", f.cred.FindByMAC("00:11:22:33:44:55")?.User);
                Assert.Equal("boss", f.cred.wwwAdmin.User);
                Assert.StartsWith("EXT|", stored());
            });
        }
        finally { FormMain.globalAdminForWWW = false; }
    }

    [Fact]
    public void DataThatDoNotMatchTheVaultFlagShowTheErrorState()
    {
        ProgramRun.FirstStart();
        File.AppendAllText(Path.Combine(ProgramRun.Folder, "Config_LanScanner.ini"), "\n[OnvifCredentials]\ncredentials=EXT|not-this-vault\n");
        string state = null;
        bool clearEnabled = false;
        ProgramRun.Run(f =>
        {
            TestEnv.WhenShown<FormConfig>(c =>
            {
                TestEnv.Answer("OK");
                TestEnv.Click(c, "xButtonSavedOnvifPasswords");
                state = TestEnv.Find<Label>(c, "labelSejf").Text;
                clearEnabled = TestEnv.Find<Button>(c, "xButtonClearVault").Enabled;
                TestEnv.Click(c, "xButtonCancel");
            });
            ProgramRun.MenuItem(f, "settingsToolStripMenuItem").PerformClick();
            Assert.Equal(VaultState.Error, f.cred.GetVaultState());
        });
        Assert.StartsWith("Vault error", state);
        Assert.True(clearEnabled);
    }
}

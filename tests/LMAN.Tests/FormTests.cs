/*
 * Checks the smaller forms one by one against a fresh config from TestEnv.Fresh: licence
 * activation and the app checks against a refusing licence server, login and password change, the
 * startup and destination settings, licence info and help. Each form is shown, driven by setting
 * private controls found by name and calling PerformClick, and the dialogs it raises are compared
 * in order with Dialogs.All. Where a setting must persist, the test nulls or rereads
 * Configurations.con and reads the file back, so the saved value is checked rather than the
 * in-memory one.
 */
using LMAN;
using LMAN.LicenceForms;
using LMAN.MenuForms.Help;
using LMAN.MenuForms.Help.LicenceInfo;
using LMAN.MenuForms.Setup.Startup;
using LMAN.MenuForms.UserSettings;
using LMANHelper;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class FormTests
{
    [Fact]
    public void LicenceActivation_EmptyBoxRefused_RefusedByServer_AppStatusStaysUnset()
    {
        TestEnv.Fresh();
        using (Dialogs dialogs = new Dialogs())
        {
            LicenceMainForm form = new LicenceMainForm();
            form.Show();
            foreach (string box in new[] { "nameText", "companyText", "emailText" })
                TestEnv.Get<TextBox>(form, box).Text = "x@example.com";
            // The key box is still empty here, so this first click must be refused with the
            // fill-in error.
            TestEnv.Get<Button>(form, "activateButton").PerformClick();
            TestEnv.Get<TextBox>(form, "keyText").Text = "ABCD-EFGH";
            TestEnv.Get<Button>(form, "activateButton").PerformClick();

            Assert.Equal("Error: Please fill in every licence field.\nError: The licence server refused the activation.", dialogs.All);
            Assert.True(form.Visible);
            // Reading the file back shows that the refusal stored neither a status nor a key.
            Configurations.ReadConfigParametersFromFile();
            Assert.Null(Configurations.con.AppStatus);
            Assert.Null(Configurations.con.Key);
            form.Close();
        }
    }

    [Fact]
    public void AppCheck_RefusalSetsCheckFalse_AndChangesNoStoredValue()
    {
        ConfigParameters con = TestEnv.Fresh();
        // A JSON snapshot taken before the checks shows afterwards that a refusal leaves every
        // stored value as it was.
        string before = Configurations.SerializeToJson();
        SimpleBoard.check = true;
        AppCheck.AppCheckAll();
        AppCheck.InfoCheck();
        AppCheck.BrandCheck();
        Assert.False(SimpleBoard.check);
        Assert.Equal(before, Configurations.SerializeToJson());
        // The flag is static and shared with other tests, so it is restored.
        SimpleBoard.check = true;
    }

    [Fact]
    public void Login_RefusesEmptyAndWrongPassword_AcceptsTheStoredOne()
    {
        TestEnv.Fresh();
        using (Dialogs dialogs = new Dialogs())
        {
            LoginWithPassword form = new LoginWithPassword();
            form.Show();
            TestEnv.Get<Button>(form, "loginButton").PerformClick();
            // "Admin" differs from the stored password only by case, so it must still be refused
            // and the form stays open.
            TestEnv.Get<TextBox>(form, "passwordText").Text = "Admin";
            TestEnv.Get<Button>(form, "loginButton").PerformClick();
            Assert.True(form.Visible);
            TestEnv.Get<TextBox>(form, "passwordText").Text = "admin";
            TestEnv.Get<Button>(form, "loginButton").PerformClick();

            Assert.Equal("Error: Please enter your password.\nError: The password is wrong.", dialogs.All);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);
        }
    }

    [Fact]
    public void UserSettings_PasswordRules_ThenTheNewPasswordIsTheOneTheLoginTakes()
    {
        TestEnv.Fresh();
        using (Dialogs dialogs = new Dialogs())
        {
            UserSettings form = new UserSettings();
            form.Show();
            Action<string, string, string> save = (current, next, repeat) =>
            {
                TestEnv.Get<TextBox>(form, "currentPasswordText").Text = current;
                TestEnv.Get<TextBox>(form, "newPasswordText").Text = next;
                TestEnv.Get<TextBox>(form, "repeatPasswordText").Text = repeat;
                TestEnv.Get<Button>(form, "saveButton").PerformClick();
            };
            save("wrong", "yeni", "yeni");
            save("admin", "", "");
            // The repeat uses a dotless ı, so it differs from "yeni" and must be refused like the
            // other two attempts.
            save("admin", "yeni", "yenı");
            Assert.True(form.Visible);
            // After three refusals the stored password must still decrypt to "admin".
            Assert.Equal("admin", new Security().DecryptStr(Configurations.con.Password));
            save("admin", "yeni", "yeni");
            Assert.Equal("Error: The current password is wrong.\nError: The new password cannot be empty.\nError: The new password and its repeat differ.\nInformation: The user settings have been saved.", dialogs.All);
            Assert.False(form.Visible);

            // Rereading the file before logging in proves that the new password was saved, not
            // only set in memory.
            Configurations.ReadConfigParametersFromFile();
            LoginWithPassword login = new LoginWithPassword();
            login.Show();
            TestEnv.Get<TextBox>(login, "passwordText").Text = "yeni";
            TestEnv.Get<Button>(login, "loginButton").PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
        }
    }

    [Fact]
    public void StartupSetting_SavedAndReadBack()
    {
        TestEnv.Fresh();
        using (Dialogs dialogs = new Dialogs())
        {
            StartupForm form = new StartupForm();
            form.Show();
            Assert.False(TestEnv.Get<CheckBox>(form, "chkStartup").Checked);
            TestEnv.Get<CheckBox>(form, "chkStartup").Checked = true;
            TestEnv.Get<Button>(form, "saveButton").PerformClick();
            Assert.Equal("Information: The startup setting has been saved.", dialogs.All);
        }
        // Dropping con forces the read to come from the file alone.
        Configurations.con = null;
        Configurations.ReadConfigParametersFromFile();
        Assert.True(Configurations.con.StartupStatus);
    }

    [Fact]
    public void DestinationPath_EmptyChoiceRefused_ChosenFolderSavedWithTrailingSeparator()
    {
        TestEnv.Fresh();
        using (Dialogs dialogs = new Dialogs())
        {
            DestinationPathForm form = new DestinationPathForm();
            form.Show();
            // With the path box empty the save is refused and the form stays open.
            TestEnv.Get<Button>(form, "saveButton").PerformClick();
            Assert.True(form.Visible);
            TestEnv.Get<TextBox>(form, "pathText").Text = "/srv/archives";
            TestEnv.Get<Button>(form, "saveButton").PerformClick();
            Assert.Equal("Folder Error: Please select a folder.\nSuccess: The destination folder has been saved.", dialogs.All);
            Assert.False(form.Visible);
        }
        Configurations.con = null;
        Configurations.ReadConfigParametersFromFile();
        // A backslash is appended even to a path written with forward slashes.
        Assert.Equal("/srv/archives\\", Configurations.con.DestinationPath);
    }

    [Fact]
    public void LicenceInfo_ShowsTheDecryptedFields_AndEmptyOnesUnlicensed()
    {
        TestEnv.Fresh();
        LicenceInfoForm unlicensed = new LicenceInfoForm();
        unlicensed.Show();
        Assert.Equal("", TestEnv.Get<Label>(unlicensed, "emailValue").Text);
        unlicensed.Close();

        Security sec = new Security();
        // The fields are set encrypted on the in-memory config only; the form is expected to
        // decrypt them for display.
        ConfigParameters con = Configurations.con;
        con.Name = sec.EncryptStr("Ayşe Yılmaz");
        con.Company = sec.EncryptStr("Örnek A.Ş.");
        con.Email = sec.EncryptStr("ayse@example.com");
        con.ExpriceDate = sec.EncryptStr("2027-12-31");
        con.Total = sec.EncryptStr("10");
        con.Use = sec.EncryptStr("3");
        LicenceInfoForm form = new LicenceInfoForm();
        form.Show();
        Assert.Equal(new[] { "Ayşe Yılmaz", "Örnek A.Ş.", "ayse@example.com", "2027-12-31", "10", "3" },
            new[] { "nameValue", "companyValue", "emailValue", "expriceValue", "totalValue", "useValue" }.Select(n => TestEnv.Get<Label>(form, n).Text));
        // The caption of the "company" label is checked as well as its value.
        Assert.Equal("Company", TestEnv.Get<Label>(form, "company").Text);
        form.Close();
    }

    [Fact]
    public void Help_ShowsTheHelpTextReadOnly()
    {
        TestEnv.Fresh();
        HelpForm form = new HelpForm();
        form.Show();
        // Single throws unless the form holds exactly one RichTextBox.
        RichTextBox text = form.Controls.OfType<RichTextBox>().Single();
        Assert.True(text.ReadOnly);
        Assert.StartsWith("LMAN monitors the syslog lines", text.Text);
        form.Close();
    }
}

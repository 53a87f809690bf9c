/*
 * Creates the login, container password and new-project dialogs directly, types into their
 * controls by name without showing them, and checks the validation result or whether the OK button
 * is enabled.
 */
using System.Windows.Forms;
using ELTAZA;
using Xunit;

public class DialogTests
{
    private static T Ctrl<T>(Form form, string name) where T : Control
    {
        // Searches nested controls as well; indexing [0] throws when no control has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    private static FormLoginYA Login(SCTL.iSCTL sctl, bool dictionary, string user, string password)
    {
        FormLoginYA dlg = new FormLoginYA(sctl, user, "Manufacturer", "Safety Password", 6, 8, true, 3, dictionary);
        Ctrl<TextBox>(dlg, "textBoxPassword").Text = password;
        return dlg;
    }

    [Fact]
    public void DictionaryLoginIsRefusedByTheEngine()
    {
        // "abcde12" passes the plain checks in the theory below, so a refusal here comes from the
        // dictionary check done by the engine.
        using (ASM7SCTL.SctlDll sctl = new ASM7SCTL.SctlDll())
        using (FormLoginYA dlg = Login(sctl, true, "operator", "abcde12"))
        {
            Assert.False(dlg.IsPasswordValid());
        }
    }

    /// <summary>
    /// Only the first row is valid; each other row breaks one rule: five characters, nine
    /// characters, no digit, or a two-letter user name.
    /// </summary>
    [Theory]
    [InlineData("operator", "abcde12", true)]
    [InlineData("operator", "abcd1", false)]
    [InlineData("operator", "abcdefg12", false)]
    [InlineData("operator", "abcdefg", false)]
    [InlineData("op", "abcde12", false)]
    public void LoginChecksLengthDigitsAndUserName(string user, string password, bool valid)
    {
        using (FormLoginYA dlg = Login(null, false, user, password))
        {
            Assert.Equal(valid, dlg.IsPasswordValid());
            Assert.Equal(user, dlg.GetUserName());
        }
    }

    [Fact]
    public void ContainerPasswordNeedsTwoMatchingValidEntries()
    {
        using (FormCreateContainerPassword dlg = new FormCreateContainerPassword())
        {
            TextBox password = Ctrl<TextBox>(dlg, "textBoxPassword"), confirm = Ctrl<TextBox>(dlg, "textBoxConfirm");
            Button ok = Ctrl<Button>(dlg, "btnOK");
            // OK stays disabled for a matching but too short entry and for a mismatch, and
            // GetPassword is null until both entries are valid and equal.
            password.Text = "abc"; confirm.Text = "abc";
            Assert.False(ok.Enabled);
            password.Text = "secret1"; confirm.Text = "secret2";
            Assert.False(ok.Enabled);
            Assert.Null(dlg.GetPassword());
            confirm.Text = "secret1";
            Assert.True(ok.Enabled);
            Assert.Equal("secret1", dlg.GetPassword());
        }
    }

    [Fact]
    public void NewProjectNeedsModuleAndDescription()
    {
        // A blank description keeps OK disabled until text is typed; an empty module name keeps it
        // disabled even with a description.
        using (FormNewProjectYA dlg = new FormNewProjectYA("Device", "SGD7S-OSB01A", " "))
        using (FormNewProjectYA noModule = new FormNewProjectYA("Unknown device", "", "Project"))
        {
            Button ok = Ctrl<Button>(dlg, "btnOK");
            Assert.False(ok.Enabled);
            Ctrl<TextBox>(dlg, "textBoxDescription").Text = "Project";
            Assert.True(ok.Enabled);
            Assert.False(Ctrl<Button>(noModule, "btnOK").Enabled);
        }
    }
}

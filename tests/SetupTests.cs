/*
 * Helpers here wait up to 30 s for a control, a dialog or a line in the account server's printed
 * output, then act on the UI thread. Each test chains them along one setup path: open the setup
 * form, type number and password, answer the screens that number leads to, finish, and check the
 * stored configuration. EnsureSetUp is the entry other test classes use to get a program that is
 * set up. SMS codes and temporary passwords are read from ServerOutput as they are printed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using _050Plus;
using Xunit;
using CommonDialog = _050Plus.CommonDialog;

/// <summary>
/// The initial setup through its screens (J13, J14 with every branch, J17, J18, J25 with trigger
/// Initialize, J35 initset, J6 after setup), against the account server replacement. Tests that
/// set up another account set up the normal one again at the end.
/// </summary>
[Collection("App")]
public class SetupTests
{
    /// <summary>
    /// This is the account the other classes expect. Each other number used below leads to a
    /// different first screen, as each test shows.
    /// </summary>
    const string Normal = "05011110001", Password = "Abcd1234";
    readonly AppFixture app;
    public SetupTests(AppFixture app) { this.app = app; }

    /// <summary>Sets the program up once through the screens, with the normal account.</summary>
    public static void EnsureSetUp(AppFixture app)
    {
        // Only bInitialized is checked, so a program already set up with another account is left
        // as it is.
        if (!MainForm.bInitialized) SetUp(app, Normal, Password);
    }

    static T Wait<T>(Func<T> find) where T : class
    {
        T found = null;
        // Polls find until it returns non-null. The lambda stores each result, so the found value
        // is returned without calling find again.
        Assert.True(AppFixture.WaitUntil(() => (found = find()) != null, 30000), "not shown: " + typeof(T).Name);
        return found;
    }

    static T Page<T>(AppFixture app) where T : Control { return Wait(() => app.Find<T>()); }

    static Control Named(AppFixture app, Control root, string name)
    {
        // Only enabled controls count, so waiting for a name also waits for that control to become
        // enabled. A control that stays disabled fails the 30 s assertion.
        return Wait(() => app.FindAll<Control>(root).FirstOrDefault(c => c.Name == name && c.Enabled));
    }

    static void Type(AppFixture app, Control root, string name, string text)
    {
        Control c = Named(app, root, name);
        app.UI(() => c.Text = text);
    }

    static void Click(AppFixture app, Control root, string name)
    {
        Button b = (Button)Named(app, root, name);
        // The click is posted. Dialogs or pages it opens are handled afterwards by Dismiss or by
        // page waits.
        app.Post(() => b.PerformClick());
    }

    /// <summary>The first group of the pattern in what the account server printed (SMS codes, mailed passwords).</summary>
    static string Printed(AppFixture app, string pattern)
    {
        // Regex.Match returns the first match, so the earliest printed value for the pattern wins.
        // No match gives an empty group, which becomes null so that Wait keeps polling.
        return Wait(() => { string v = Regex.Match(app.ServerOutput, pattern).Groups[1].Value; return v == "" ? null : v; });
    }

    /// <summary>Answers the message the program shows and waits until it is gone.</summary>
    static void Dismiss(AppFixture app)
    {
        Assert.NotNull(app.WaitForForm<CommonDialog>(30000));
        app.CloseDialogs();
        // The wait continues until no CommonDialog is visible, so the next step does not meet the
        // old message.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => !Application.OpenForms.OfType<CommonDialog>().Any(f => f.Visible))));
    }

    /// <summary>Asks at once on the sign-up wait page: "pending" messages, then the approval.</summary>
    static void AskUntilApproved(AppFixture app, int pending)
    {
        SettingsSignupWait wait = Page<SettingsSignupWait>(app);
        // Each click before approval shows a message that must be dismissed. The final click gets
        // the approval and leads on, so nothing is dismissed after it.
        for (int i = 0; i < pending; i++)
        {
            Click(app, wait, "btnClose");
            Dismiss(app);
        }
        Click(app, wait, "btnClose");
    }

    static string Config(string key)
    {
        StringBuilder sb = new StringBuilder(64);
        // The builder's capacity of 64 is passed as the size of the buffer the value is written
        // into.
        DataCommon.getInstance().ConfigGetValue(key, sb, sb.Capacity);
        return sb.ToString();
    }

    /// <summary>The setup form from the welcome menu, else from the settings menu.</summary>
    static SettingsDefault OpenForm(AppFixture app)
    {
        app.CloseDialogs();
        if (app.Find<SettingsWelcomeMenu>() != null)
        {
            Click(app, app.Find<SettingsWelcomeMenu>(), "btnInitialize");
        }
        else
        {
            // Index 4 selects the settings tab, and showSettings shows its menu, where btnDefault
            // opens the setup form.
            app.UI(() => { app.Find<TabControl>().SelectedIndex = 4; Settings.getInstance().showSettings(); });
            Click(app, Page<Settings>(app), "btnDefault");
        }
        return Page<SettingsDefault>(app);
    }

    static void Send(AppFixture app, string no, string pw)
    {
        SettingsDefault form = OpenForm(app);
        Type(app, form, "tbTelNumber", no);
        Type(app, form, "tbPassword", pw);
        Click(app, form, "btnSettingStart");
    }

    static void Finish(AppFixture app)
    {
        Click(app, Page<SettingsDefaultStart>(app), "btnFinish");
        // The page is gone once the click has run, and the click started the engine anew.
        Assert.True(AppFixture.WaitUntil(() => app.Find<SettingsDefaultStart>() == null && MainForm.bRegistered, 20000));
    }

    static void SetUp(AppFixture app, string no, string pw)
    {
        Send(app, no, pw);
        // This is the shortest path: the start page follows directly once the caution is agreed
        // to.
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        Finish(app);
    }

    [Fact]
    public void WelcomeMenuLeadsThroughSetupToARegisteredKeypad()
    {
        // A program that is not set up, as at a fresh start.
        if (MainForm.bInitialized) app.UI(() => app.Main.CancellationDataClear());
        // StartupNextInstance receives the arguments the way a later start would pass them. A
        // welcome link on a program that is not set up shows the welcome menu.
        app.UI(() => app.Main.StartupNextInstance(new object[] { new[] { "com050voip://welcome/" } }));
        Page<SettingsWelcomeMenu>(app);
        SetUp(app, Normal, Password);
        // Setup stores ApplicationInit, the SIP password the server handed out and the login
        // password in the configuration. It also selects tab 2, the keypad.
        Assert.Equal("1", Config("ApplicationInit"));
        Assert.Equal("sip0001pw", Config("sipPwd"));
        Assert.Equal(Password, Config("password"));
        Assert.Equal(Normal, MainForm.strMyNumber);
        Assert.Equal(2, app.UI(() => app.Find<TabControl>().SelectedIndex));
        Control label = Named(app, Page<Keypad>(app), "lblRegister");
        // The expected text is read from the program's own string resources.
        string registered = new System.Resources.ResourceManager("_050Plus.Strings", typeof(MainForm).Assembly).GetString("STR_S1_1_4");
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => label.Text) == registered));
    }

    [Fact]
    public void WrongPasswordStaysOnTheForm()
    {
        Send(app, Normal, "Wrong1234");
        Dismiss(app);
        SettingsDefault form = Page<SettingsDefault>(app);
        Label field = (Label)Named(app, form, "lbPasswordField");
        // A refused password leaves the form open, with its password caption turned red and no
        // caution page.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => field.ForeColor) == Color.Red));
        Assert.Null(app.Find<SettingsDefaultCaution>());
    }

    [Fact]
    public void NotRecommendedTerminalNoticeGoesOnToTheCaution()
    {
        Send(app, "05011110006", Password);
        // This number first shows the not-recommended terminal page. Continue leads to the
        // caution, and Back from there closes the setup form.
        Click(app, Page<SettingsDefaultOutside>(app), "btnContinue");
        Click(app, Page<SettingsDefaultCaution>(app), "btnBack");
        Assert.True(AppFixture.WaitUntil(() => app.Find<SettingsDefault>() == null));
        // Nothing is kept before the user agrees.
        Assert.NotEqual("05011110006", Config("mynumber"));
    }

    [Fact]
    public void ForgottenPasswordThenRealPasswordSetsUp()
    {
        const string no = "05011110008";
        Click(app, OpenForm(app), "btnForgotPassword");
        SettingsIssueTemporaryPassword issue = Page<SettingsIssueTemporaryPassword>(app);
        Type(app, issue, "tbTelNumber", no);
        Type(app, issue, "tbMailAddress", "setup@example.com");
        Click(app, issue, "btnIssue");
        Dismiss(app);
        // The temporary password is taken from the server's printed output and used as the
        // password for an ordinary start.
        string tmp = Printed(app, "temporary password of " + no + " is (\\w+)");
        Send(app, no, tmp);
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        // Signing in with a temporary password adds a page for setting a real one before the start
        // page.
        SettingsIssueRealPassword real = Page<SettingsIssueRealPassword>(app);
        Type(app, real, "tbRealPassword", "Real5678");
        Type(app, real, "tbRepeatRealPassword", "Real5678");
        Click(app, real, "btnRegister");
        Finish(app);
        Assert.Equal("Real5678", Config("password"));
        Assert.Equal(no, MainForm.strMyNumber);
        SetUp(app, Normal, Password);
    }

    [Fact]
    public void WeakPasswordIsChangedUnderTheCaution()
    {
        Send(app, "05011110009", "12345678");
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        SettingsChangePassword change = Page<SettingsChangePassword>(app);
        // The change-password page is shown inside the caution page, which is checked through its
        // parent's name.
        Assert.Equal("SettingsDefaultCaution", app.UI(() => change.Parent.Name));
        Type(app, change, "tbNewPassword", "Strong123");
        Type(app, change, "tbRepeatNewPassword", "Strong123");
        Click(app, change, "btnChangePassword");
        Dismiss(app);
        Finish(app);
        Assert.Equal("Strong123", Config("password"));
        SetUp(app, Normal, Password);
    }

    [Fact]
    public void TwoStepThenSignupThenInitialize()
    {
        const string no = "05011110010";
        Send(app, no, Password);
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        Click(app, Page<Settings2StepInvoking>(app), "btnSMS");
        Settings2StepSMS sms = Page<Settings2StepSMS>(app);
        // The six-digit SMS code for this number is read from the server output.
        Type(app, sms, "tbCode", Printed(app, "for " + no + ": (\\d{6})"));
        Click(app, sms, "btnSubmit");
        SettingsSignup signup = Page<SettingsSignup>(app);
        Type(app, signup, "tbPassCode", "1234");
        Click(app, signup, "btnSubmit");
        // With zero pending answers, the first ask on the wait page is already approved.
        AskUntilApproved(app, 0);
        Finish(app);
        Assert.Equal(no, MainForm.strMyNumber);
        SetUp(app, Normal, Password);
    }

    [Fact]
    public void SignupWaitsForApproval()
    {
        Send(app, "05011110005", Password);
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        SettingsSignup signup = Page<SettingsSignup>(app);
        Control code = Named(app, signup, "tbPassCode");
        // The text is set directly because a two-digit passcode must leave submit disabled. Named
        // would wait for an enabled btnSubmit and fail, so the button is read from the parent's
        // Controls.
        app.UI(() => code.Text = "12");
        Assert.False(app.UI(() => code.Parent.Controls["btnSubmit"].Enabled));
        Type(app, signup, "tbPassCode", "4321");
        Click(app, signup, "btnSubmit");
        // Two pending messages come before the approval for this number.
        AskUntilApproved(app, 2);
        Finish(app);
        Assert.Equal("05011110005", MainForm.strMyNumber);
        SetUp(app, Normal, Password);
    }

    [Fact]
    public void InitsetLinkPrefillsTheForm()
    {
        // The payload is AES in CBC with PKCS7 and a zero IV, over the number, a minute timestamp
        // and the password joined by %, then base64. EscapeDataString keeps any +, / and = of the
        // base64 intact in the query.
        RijndaelManaged aes = new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7, Key = Encoding.UTF8.GetBytes("local-initsetkey"), IV = new byte[16] };
        byte[] plain = Encoding.UTF8.GetBytes(Normal + "%" + DateTime.Now.ToString("yyyyMMddHHmm") + "%" + Password);
        string info = Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
        app.CloseDialogs();
        // A link that is not base64 opens the form with the fields empty.
        app.UI(() => app.Main.StartupNextInstance(new object[] { new[] { "com050voip://initset/?info=not-base64!" } }));
        SettingsDefault form = Page<SettingsDefault>(app);
        Control tel = Named(app, form, "tbTelNumber"), pw = Named(app, form, "tbPassword");
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => tel.Text == "" && pw.Text == "")));
        app.UI(() => app.Main.StartupNextInstance(new object[] { new[] { "com050voip://initset/?info=" + Uri.EscapeDataString(info) } }));
        // The second link reaches the same open form and fills both fields.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => tel.Text == Normal && pw.Text == Password)));
        Click(app, form, "btnSettingStart");
        Click(app, Page<SettingsDefaultCaution>(app), "btnAgree");
        Finish(app);
    }
}

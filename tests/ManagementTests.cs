/*
 * Tests run against the shared program from AppFixture, which they drive on its UI thread. Helpers
 * find controls by name below a page, type text, post clicks, answer dialogs and read settings
 * from the store. Clicks are posted, not invoked, because a click may open a modal dialog, so
 * every step after one polls for the next page, dialog or state. SMS codes and temporary passwords
 * are read from the account server's output, counting matches before the action so that only a
 * newly printed value is used.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using _050Plus;
using Xunit;
using CommonDialog = _050Plus.CommonDialog;
using P = _050Plus.OnsiteKasukonMessageParser;

/// <summary>
/// Account management from the settings menu (J15-J20, J22, J23, J25, J26) and the end of the
/// contract (J24, J39), against the account server replacement. Tests that set up another account
/// set up the normal one again at the end.
/// </summary>
[Collection("App")]
public class ManagementTests
{
    /// <summary>
    /// Every SetUp uses Password, so the same password works for the normal account and for the
    /// other accounts.
    /// </summary>
    const string Normal = "05011110001", Password = "Abcd1234";
    readonly AppFixture app;
    public ManagementTests(AppFixture app) { this.app = app; }

    T Page<T>() where T : Control
    {
        T page = null;
        // Find returns only visible controls, so this waits up to 20 s for the page to be shown,
        // not only to exist.
        Assert.True(AppFixture.WaitUntil(() => (page = app.Find<T>()) != null, 20000), "not shown: " + typeof(T).Name);
        return page;
    }

    /// <summary>The control of that name below the page, a visible one first (pages nest pages with the same names).</summary>
    Control Named(Control page, string name) { return app.UI(() => page.Controls.Find(name, true).OrderBy(c => !c.Visible).First()); }

    void Type(Control page, string name, string text) { Control c = Named(page, name); app.UI(() => c.Text = text); }

    string Text(Control page, string name) { Control c = Named(page, name); return app.UI(() => c.Text); }

    void Click(Control page, string name)
    {
        Button b = (Button)Named(page, name);
        // The wait covers buttons a page enables after loading. The click is posted so that a
        // dialog it opens does not block the test thread.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => b.Visible && b.Enabled)), "not clickable: " + name);
        app.Post(() => b.PerformClick());
    }

    /// <summary>Waits for a field error on the page, closing the error dialog the reply may bring first.</summary>
    void Refused(Control page)
    {
        // The dialogs are closed inside each poll because a modal reply dialog must go before the
        // page shows its field error.
        Assert.True(AppFixture.WaitUntil(() => { app.CloseDialogs(); return app.UI(() => Named(page, "lbValidationError").Visible); }), "no field error");
    }

    /// <summary>Waits until no page of that type shows (what follows a dialog runs after it closes).</summary>
    void Gone<T>() where T : Control { Assert.True(AppFixture.WaitUntil(() => app.Find<T>() == null), "still shown: " + typeof(T).Name); }

    /// <summary>Waits for the program's dialog and answers it.</summary>
    void Answer<T>(DialogResult result = DialogResult.OK) where T : Form
    {
        Assert.NotNull(app.WaitForForm<T>());
        app.CloseDialogs(result);
        // A wait of 0 checks only once, so this polls until no visible form of that type remains.
        Assert.True(AppFixture.WaitUntil(() => app.WaitForForm<T>(0) == null));
    }

    static string Config(string key)
    {
        StringBuilder sb = new StringBuilder(64);
        // The return code is ignored, and the helper just returns whatever the builder holds.
        DataCommon.getInstance().ConfigGetValue(key, sb, sb.Capacity);
        return sb.ToString();
    }

    /// <summary>The first group of the newest match in what the account server printed, once there are more than count matches.</summary>
    string Printed(string pattern, int count)
    {
        MatchCollection m = null;
        // Example: with 2 matches before the action it waits for 3 and returns the group of the
        // third.
        Assert.True(AppFixture.WaitUntil(() => (m = Regex.Matches(app.ServerOutput, pattern)).Count > count));
        return m[m.Count - 1].Groups[1].Value;
    }

    int Count(string pattern) { return Regex.Matches(app.ServerOutput, pattern).Count; }

    void SetUp(string no)
    {
        app.CloseDialogs();
        // SetUp is private and static in SetupTests, so it is called by reflection with the
        // fixture, number and password in that order.
        typeof(SetupTests).GetMethod("SetUp", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { app, no, Password });
    }

    void Restore()
    {
        app.CloseDialogs();
        // Setup runs again only if the program is uninitialized or another number is active.
        if (!MainForm.bInitialized || MainForm.strMyNumber != Normal) SetUp(Normal);
    }

    SettingsManagementLogin OpenLogin()
    {
        SetupTests.EnsureSetUp(app);
        app.CloseDialogs();
        // The fifth tab is selected and the settings page shown on the UI thread before the menu
        // button is looked up.
        app.UI(() => { app.Find<TabControl>().SelectedIndex = 4; Settings.getInstance().showSettings(); });
        Click(Settings.getInstance(), "btnManagementMenu");
        return Page<SettingsManagementLogin>();
    }

    SettingsManagement Login()
    {
        SettingsManagementLogin login = OpenLogin();
        Type(login, "tbPassword", Password);
        Click(login, "btnLogin");
        return Page<SettingsManagement>();
    }

    /// <summary>Opens a page from the menu and returns it.</summary>
    T Open<T>(SettingsManagement menu, string button) where T : Control
    {
        // showManagement puts the menu back in front before each button, since pages opened
        // earlier may cover it.
        app.UI(() => menu.showManagement());
        Click(menu, button);
        return Page<T>();
    }

    [Fact]
    public void J15_LoginRefusesABadPasswordThenRemembersTheRightOne()
    {
        SettingsManagementLogin login = OpenLogin();
        Type(login, "tbPassword", "パスワード");
        Click(login, "btnLogin");
        Refused(login);
        Assert.Null(app.Find<SettingsManagement>());
        app.UI(() => ((CheckBox)login.Controls.Find("cbRememberPassword", true)[0]).Checked = true);
        Type(login, "tbPassword", Password);
        Click(login, "btnLogin");
        Page<SettingsManagement>();
        // Ticking the box stores password_omission as "1", and the password comes prefilled when
        // the login page is opened again.
        Assert.Equal("1", Config("password_omission"));
        Assert.Equal(Password, Text(OpenLogin(), "tbPassword"));
    }

    [Fact]
    public void J16_ChangePasswordRefusesAWrongOldOneThenChangesItAndBack()
    {
        SettingsManagement menu = Login();
        // The three rounds are a wrong old password, refused with the stored one unchanged, then a
        // change, then a change back, so Password is stored again at the end.
        foreach (string[] pw in new[] { new[] { "Wrong1234", "Other5678" }, new[] { Password, "Other5678" }, new[] { "Other5678", Password } })
        {
            SettingsChangePassword page = Open<SettingsChangePassword>(menu, "btnChangePassword");
            Type(page, "tbOldPassword", pw[0]);
            Type(page, "tbNewPassword", pw[1]);
            Type(page, "tbRepeatNewPassword", pw[1]);
            Click(page, "btnChangePassword");
            if (pw[0] == "Wrong1234")
            {
                Refused(page);
                Assert.Equal(Password, Config("password"));
                continue;
            }
            Answer<CommonDialog>();
            Gone<SettingsChangePassword>();
            Assert.Equal(pw[1], Config("password"));
            Assert.Equal("1", Config("password_changed"));
        }
    }

    [Fact]
    public void J17_J18_TemporaryPasswordThenRealPasswordAtLogin()
    {
        // The count is taken before the request, so Printed later returns the password issued by
        // this request.
        string mailed = "temporary password of " + Normal + " is (\\w+)";
        int mails = Count(mailed);
        Click(OpenLogin(), "btnIssueTemporaryPassword");
        SettingsIssueTemporaryPassword issue = Page<SettingsIssueTemporaryPassword>();
        Assert.Equal(Normal, Text(issue, "tbTelNumber"));
        // A value that is not a mail address is refused before a valid one is tried.
        Type(issue, "tbMailAddress", "no mail");
        Click(issue, "btnIssue");
        Refused(issue);
        Type(issue, "tbMailAddress", "normal@example.com");
        Click(issue, "btnIssue");
        Answer<CommonDialog>();
        Gone<SettingsIssueTemporaryPassword>();
        SettingsManagementLogin login = OpenLogin();
        Type(login, "tbPassword", Printed(mailed, mails));
        Click(login, "btnLogin");
        // Logging in with the temporary password leads to the page for a real password, not to the
        // menu.
        SettingsIssueRealPassword real = Page<SettingsIssueRealPassword>();
        Type(real, "tbRealPassword", Password);
        Type(real, "tbRepeatRealPassword", Password);
        Click(real, "btnRegister");
        Page<SettingsManagement>();
        Assert.Equal(Password, Config("password"));
    }

    [Fact]
    public void J19_J20_J23_PaymentBillsAndInternationalCalling()
    {
        SettingsManagement menu = Login();
        // Card payment is changed on the operator's site after a confirmation.
        app.UI(() => menu.showManagement());
        Click(menu, "btnChangePayment");
        // Answering No leaves no payment page open.
        Answer<WarningDialog>(DialogResult.No);
        Assert.Null(app.Find<SettingsChangePayment>());
        // The latest bill first, then the month before.
        SettingsBilling bills = Open<SettingsBilling>(menu, "btnBilling");
        // The label is polled because the bill fills in after the page opens, and again after the
        // month is switched.
        Assert.True(AppFixture.WaitUntil(() => Text(bills, "lbBillingIDValue") == "B0001-11"));
        app.UI(() => ((RadioButton)Named(bills, "btnPreMonth")).Checked = true);
        Assert.True(AppFixture.WaitUntil(() => Text(bills, "lbBillingIDValue") == "B0001-10"));
        Assert.StartsWith("418", Text(bills, "lbTotalAmountValue"));
        SettingsInternationalPhone intl = Open<SettingsInternationalPhone>(menu, "btnInternationalPhone");
        // The status is compared with the program's own resource string.
        Assert.Equal(EJGetString.getString("STR_S7_8_5"), Text(intl, "lbUsageStatus"));
    }

    [Fact]
    public void J22_OperatorPagesGetTheBrowserAndTheSession()
    {
        SettingsManagement menu = Login();
        OnsiteKasukonController c = OnsiteKasukonController.GetInstance();
        // Reads private fields of the controller by reflection.
        Func<string, object> field = name => typeof(OnsiteKasukonController).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
        foreach (var (button, screen, row) in new[] { ("btnDetailedTelephoneBill", "002", "<td>0312345678</td>"), ("btnOptionSettings", "001", "<td>01</td>") })
        {
            SettingsOption shown = Open<SettingsOption>(menu, button);
            // Screen 002 is the detailed bill page, which is a subtype of SettingsOption, and the
            // other page is not.
            Assert.Equal(screen == "002", shown is SettingsDetailedTelephoneBill);
            // The controller holds the browser control of the page just opened.
            Assert.Same(Named(shown, "wbKasukon"), field("wbKasukon"));
            // Mono's browser has no engine; the page it would show, for the session it was given:
            string html = new WebClient().UploadString((string)field("strRequestURI"), "uniqueID=" + field("uniqueID") + "&ReqScreenID=" + screen);
            Assert.Contains(row, html);
            Click(shown, "btnSettings");
            // btnSettings hides the page before the next button is tried.
            Assert.True(AppFixture.WaitUntil(() => app.UI(() => !shown.Visible)));
        }
    }

    [Fact]
    public void J25_TwoStepOnBySmsAndByVoiceCallAtLoginAndOff()
    {
        string sms = "for " + Normal + ": (\\d{6})";
        SettingsManagement menu = Login();
        int sent = Count(sms);
        Click(Open<Settings2StepVerification>(menu, "btn2StepVerification"), "btnSMS");
        Settings2StepSMS code = Page<Settings2StepSMS>();
        string right = Printed(sms, sent);
        // If the right code happens to be 000000, 111111 is sent instead, so the code sent is
        // always wrong.
        Type(code, "tbCode", right == "000000" ? "111111" : "000000");
        Click(code, "btnSubmit");
        Answer<CommonDialog>();
        // The wrong code leaves two-step verification off.
        Assert.NotEqual("1", MainForm.strElemAuthState);
        Type(code, "tbCode", right);
        Click(code, "btnSubmit");
        Answer<CommonDialog>();
        Gone<Settings2StepVerification>();
        Assert.Equal("1", MainForm.strElemAuthState);
        Click(Open<Settings2StepVerification>(menu, "btn2StepVerification"), "btnCancelSetting");
        Assert.True(AppFixture.WaitUntil(() => MainForm.strElemAuthState == "0"));

        Click(Open<Settings2StepVerification>(menu, "btn2StepVerification"), "btnPhoneCall");
        Settings2StepPhoneCall call = Page<Settings2StepPhoneCall>();
        Type(call, "tbNumber", "12");
        // Two digits leave Submit disabled, while four enable it.
        Assert.False(app.UI(() => Named(call, "btnSubmit").Enabled));
        Type(call, "tbNumber", "1234");
        Click(call, "btnSubmit");
        Settings2StepWaiting wait = Page<Settings2StepWaiting>();
        Click(wait, "btnCheck");
        Answer<CommonDialog>(); // not called back yet
        Click(wait, "btnCheck");
        // The second check is expected to complete the setting, since the page then closes and the
        // state becomes "1".
        Answer<CommonDialog>();
        Gone<Settings2StepVerification>();
        Assert.Equal("1", MainForm.strElemAuthState);

        // Now the login asks for a code too.
        SettingsManagementLogin login = OpenLogin();
        // The count is taken before the login because the login itself sends the code.
        sent = Count(sms);
        Type(login, "tbPassword", Password);
        Click(login, "btnLogin");
        Click(Page<Settings2StepInvoking>(), "btnSMS");
        code = Page<Settings2StepSMS>();
        Type(code, "tbCode", Printed(sms, sent));
        Click(code, "btnSubmit");
        menu = Page<SettingsManagement>();
        // Two-step verification is turned off again so that later logins need only the password.
        Click(Open<Settings2StepVerification>(menu, "btn2StepVerification"), "btnCancelSetting");
        Assert.True(AppFixture.WaitUntil(() => MainForm.strElemAuthState == "0"));
    }

    [Fact]
    public void J26_PersonalInformationSearchesThePostalCodeAndUpdates()
    {
        SettingsManagement menu = Login();
        SettingsPersonalInformation page = Open<SettingsPersonalInformation>(menu, "btmPersonalInformation");
        // Five digits are refused, while seven digits give two results.
        Type(page, "tbPostalCode", "10000");
        Click(page, "btnSearchAddress");
        Refused(page);
        Type(page, "tbPostalCode", "1000004");
        Click(page, "btnSearchAddress");
        SettingsSearchAddressResult found = Page<SettingsSearchAddressResult>();
        SettingsAddressItem[] items = app.FindAll<SettingsAddressItem>(found);
        Assert.Equal(2, items.Length);
        // OnClick is protected on Control, so it is invoked by reflection to pick the second
        // address.
        app.UI(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(items[1], new object[] { EventArgs.Empty }));
        Click(found, "btnDone");
        Assert.True(AppFixture.WaitUntil(() => Text(page, "lbAddress") == "東京都千代田区大手町（次のビルを除く）"));
        Click(page, "btnUpdate");
        Answer<CommonDialog>();
        Gone<SettingsPersonalInformation>();
        // After a new login the page shows the saved values, not what was left on the old page.
        page = Open<SettingsPersonalInformation>(Login(), "btmPersonalInformation");
        Assert.Equal("1000004", Text(page, "tbPostalCode"));
        Assert.Equal("東京都千代田区大手町（次のビルを除く）", Text(page, "lbAddress"));
    }

    [Fact]
    public void J24_CancelContractWipesLocalDataBackToTheWelcomeMenu()
    {
        try
        {
            // This account's data differs from the normal one, and Restore in finally brings the
            // normal one back.
            SetUp("05011110007");
            SettingsManagement menu = Login();
            // Invoice: the page shows the inquiry id; no international calling option.
            Assert.Equal("C0007", Text(Open<SettingsChangePayment>(menu, "btnChangePayment"), "lbInquiryIDValue"));
            Assert.False(app.UI(() => Named(menu, "btnInternationalPhone").Enabled));
            SettingsCancellationServices page = Open<SettingsCancellationServices>(menu, "btnCancellationServices");
            // A half-width katakana answer is refused before a hiragana one is accepted.
            Type(page, "tbAnswer6", "ｱｲｳ");
            Click(page, "btnCancelContract");
            Refused(page);
            Type(page, "tbAnswer6", "ありがとう");
            app.UI(() => ((CheckBox)Named(page, "cbNotAlwaysUse")).Checked = true);
            Click(page, "btnCancelContract");
            Click(Page<SettingsCancellationComplete>(), "btnClose");
            Assert.True(AppFixture.WaitUntil(() => MainForm.strMyNumber == ""));
            Assert.Equal("0", Config("ApplicationInit"));
            // The concatenation is empty only if all three values are empty.
            Assert.Equal("", Config("mynumber") + Config("password") + Config("sipPwd"));
            Assert.True(app.UI(() => !Named(Settings.getInstance(), "btnManagementMenu").Enabled && !menu.Visible));
        }
        finally
        {
            Restore();
        }
    }

    [Fact]
    public void J39_ContractEndedOnTheServerWipesLocalData()
    {
        // The interval is saved so that finally can put it back even when an assert fails.
        int interval = MainForm.confirmUserStateInterval;
        try
        {
            // The check that setup starts comes every second.
            MainForm.confirmUserStateInterval = 1;
            SetUp("05011110011");
            // Another device ends the contract.
            OnsiteKasukonController c = OnsiteKasukonController.GetInstance();
            ManualResetEvent done = new ManualResetEvent(false);
            // The controller's own session is used: the callback signals that the login finished,
            // so the cancel that follows runs logged in. The program's periodic check then finds
            // the contract ended and shows the dialog answered below.
            c.LoginManagementMenu(new P.LoginManagementMenuRequest { no050 = MainForm.strMyNumber, pw050 = Password, originalScreen = P.OriginalScreen.OriginalScreenPW1 }, r => done.Set());
            Assert.True(done.WaitOne(10000));
            c.CancelContract(new P.CancelContractRequest { canResAns1 = "", canResAns2 = "", canResAns3 = "", canResAns4 = "", canResAns5 = "", canResAns6 = "" }, r => { });
            Answer<CommonDialog>();
            Assert.True(AppFixture.WaitUntil(() => MainForm.strMyNumber == ""));
            // Besides the cleared number, the program returns to its uninitialized state.
            Assert.False(MainForm.bInitialized);
            Assert.Equal("0", Config("ApplicationInit"));
            Assert.Equal("", Config("mynumber") + Config("sipPwd"));
        }
        finally
        {
            MainForm.confirmUserStateInterval = interval;
            Restore();
        }
    }
}

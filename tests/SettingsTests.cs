/*
 * Drives the settings tab of the shared running program through its pages. Each test opens a page
 * from the settings menu, changes controls on the UI thread, then checks the registry, the call
 * engine or the page's labels. The program's state carries over between tests, so values are set
 * relative to their current state. The send-log test puts the log period back before it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _050Plus;
using Ionic.Zip;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one at a time and share the AppFixture instance.
/// </summary>
[Collection("App")]
public class SettingsTests
{
    private readonly AppFixture app;

    public SettingsTests(AppFixture app)
    {
        this.app = app;
    }

    /// <summary>Opens the settings tab's menu and clicks one of its buttons.</summary>
    private T OpenPage<T>(string button) where T : Control
    {
        Settings settings = app.UI(() => (Settings)app.Main.Controls.Find("Settings", true)[0]);
        // Selecting the settings tab again re-checks the send-log period.
        app.UI(() => { SelectTab(0); SelectTab(4); settings.showSettings(); });
        // Find with searchAllChildren true searches every nested control, and [0] throws if the
        // button is absent. The page appears later, so it is polled for.
        app.UI(() => ((Button)settings.Controls.Find(button, true)[0]).PerformClick());
        T page = null;
        Assert.True(AppFixture.WaitUntil(() => (page = app.Find<T>()) != null));
        return page;
    }

    private void SelectTab(int index)
    {
        // This is the first TabControl under the main form. Selecting 0 before 4 makes selecting
        // the settings tab a real change of selection.
        app.Main.GetChildControls<TabControl>().First().SelectedIndex = index;
    }

    [Fact]
    public void J21_AmountInfoShowsTheMonthsCallsAndCharges()
    {
        Assert.Equal(DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL, DataCommon.BillAccumulateCheck(250, 0, 65));
        // The page is opened after the accumulation, so its labels are built from the new totals.
        SettingsAmountInfo page = OpenPage<SettingsAmountInfo>("btnAmountInfo");
        Label count = app.UI(() => (Label)page.Controls.Find("lblCount", true)[0]);
        Assert.Contains("1", app.UI(() => count.Text));
        Assert.Contains("3", app.UI(() => ((Label)page.Controls.Find("lblCharged", true)[0]).Text));

        // From a day of calls up, the hours are the total hours: 25, not "1.01".
        Assert.Equal(DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL, DataCommon.BillAccumulateCheck(0, 0, 90000));
        // The page is reopened so its labels include the 90000 s. The expected hours come from the
        // same cumulative getter: 90065 s, for example, gives 90065 / 3600 = 25 in integer
        // division.
        page = OpenPage<SettingsAmountInfo>("btnAmountInfo");
        uint calls = 0, seconds = 0, advantage = 0, total = 0;
        DataCommon.BillGetCumulativeChecks(0, ref calls, ref seconds, ref advantage, ref total);
        Assert.Contains(" " + seconds / 3600 + ":", app.UI(() => ((Label)page.Controls.Find("lblCalls", true)[0]).Text));
    }

    [Fact]
    public void J27_SoundSettingsKeepVolumeAndDevice()
    {
        SettingsSound page = OpenPage<SettingsSound>("btnSound");
        TrackBar speaker = app.UI(() => (TrackBar)page.Controls.Find("trackBar_Spk", true)[0]);
        // The new value always differs from the current one (40 becomes 60, anything else becomes
        // 40), so setting it is a real change that must reach the registry and the engine.
        int value = app.UI(() => speaker.Value == 40 ? 60 : 40);
        app.UI(() => speaker.Value = value);
        Assert.Equal(value, SettingsRegistry.getVolumeRing());
        Assert.Equal(value, CallControl.GetInstance().GetVolume(CallControl.CC_DEVTYPE_SPEAKER, "DefaultDevice"));
        ToggleSwitch ring = app.Find<ToggleSwitch>(page);
        bool before = SettingsRegistry.getRingtone();
        app.UI(() => ring.Checked = !ring.Checked);
        Assert.Equal(!before, SettingsRegistry.getRingtone());
    }

    [Fact]
    public void J29_ApplicationSettingsAndCarrierPlan()
    {
        SettingsApplication page = OpenPage<SettingsApplication>("btnApplication");
        ToggleSwitch[] toggles = app.FindAll<ToggleSwitch>(page);
        bool dtmf = MainForm.bKeypadDtmf;
        // The DTMF toggle is set opposite to MainForm's flag, and the registry must follow it.
        app.UI(() => toggles.First(t => t.Name == "toggleKeypadDtmf").Checked = !dtmf);
        Assert.Equal(!dtmf, SettingsRegistry.getKeypadDtmf());
        app.UI(() => ((Button)page.Controls.Find("btnPlanSelect", true)[0]).PerformClick());
        SettingsCarrierPlan plan = null;
        Assert.True(AppFixture.WaitUntil(() => (plan = app.Find<SettingsCarrierPlan>()) != null));
        ComboBox[] boxes = app.FindAll<ComboBox>(plan);
        // Selections 1 and 2 in the plan page's two combo boxes, confirmed with OK, must store the
        // plan value named in the next assertion. OK leads back to the application page, whose
        // lbPlan must show getCarrierString of the stored plan.
        app.UI(() => { boxes[0].SelectedIndex = 1; boxes[1].SelectedIndex = 2; ((Button)plan.Controls.Find("btnOk", true)[0]).PerformClick(); });
        Assert.Equal((int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_AU_ZSIMPLE, SettingsRegistry.getMobilePlan());
        Assert.NotNull(app.Find<SettingsApplication>());
        Assert.Equal(DataCommon.getCarrierString(SettingsRegistry.getMobilePlan()), app.UI(() => page.Controls.Find("lbPlan", true)[0].Text));
    }

    [Fact]
    public void J30_OwnNumberIsShownFormatted()
    {
        // The own number exists only once the program is set up. The label shows the number with
        // hyphens.
        SetupTests.EnsureSetUp(app);
        SettingsMyNumber page = OpenPage<SettingsMyNumber>("btnMyNumber");
        string shown = app.UI(() => page.Controls.Find("lblMyNumber", true)[0].Text);
        Assert.NotEqual("", MainForm.strMyNumber);
        Assert.Equal(MainForm.strMyNumber, shown.Replace("-", ""));
    }

    [Fact]
    public void J31_J34_VersionScreenAndSupportLinkStayUsable()
    {
        SettingsVersion page = OpenPage<SettingsVersion>("btnVersion");
        Assert.StartsWith("1.0", app.UI(() => page.Controls.Find("labelVersion", true)[0].Text));
        app.UI(() => { foreach (LinkLabel link in app.FindAll<LinkLabel>(page)) link.Links[0].Visited = false; });
        // After this click, the test checks only that the main form has not been disposed.
        OpenPage<Settings>("btnConstructionFailure");
        Assert.False(app.Main.IsDisposed);
    }

    [Fact]
    public void J32_StartShowsTheUpdateNotice()
    {
        Assert.NotNull(app.StartUpdateNotice);
    }

    [Fact]
    public void J33_SendLogPacksTheLogsWithinThePeriod()
    {
        SettingsRegistry.setSendLog(true);
        // Sending is switched on and its time is set to now, so the period check keeps the
        // send-log page available.
        SettingsRegistry.setSendLogTime(DateTime.Now.ToString());
        SettingsSendLog page = OpenPage<SettingsSendLog>("btnSendLog");
        Assert.Contains(MainForm.strLogMailAddress, app.UI(() => string.Join(" ", app.FindAll<Label>(page).Select(c => c.Text))));
        // The click is posted, and the dialog it leads to is then waited for separately.
        app.Post(() => ((Button)page.Controls.Find("btnSend", true)[0]).PerformClick());
        _050Plus.CommonDialog done = app.WaitForForm<_050Plus.CommonDialog>();
        Assert.NotNull(done);
        app.CloseDialogs();
        // Single requires exactly one matching package in the zip path. The package holds the log
        // archives as nested .zip entries.
        string package = Directory.GetFiles(ZipWrapper.getZipPath(), "*_050plusWin.zip").Single();
        using (ZipFile zip = ZipFile.Read(package))
        {
            Assert.Contains(zip.Entries, e => e.FileName.EndsWith(".zip"));
        }
        // default(DateTime) puts the send time far in the past, so selecting the tab again must
        // drop the send-log page.
        SettingsRegistry.setSendLogTime(new DateTime().ToString());
        app.UI(() => { SelectTab(0); SelectTab(4); });
        Assert.Null(app.Find<SettingsSendLog>());
    }
}

/*
 * Exercises the running program from its main window. It waits for registration, dials by clicking
 * the keypad's buttons, reads recents and call totals back from DataCommon, and makes calls arrive
 * by sending a text datagram to the port in CALLCONTROL_STUB_PORT. The last test starts separate
 * copies of the program with their own HOME and drives them through X11. It finds top-level
 * windows by title and sends them close requests and key events. Child finds controls without
 * waiting, so each test first brings the program to the page it needs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using _050Plus;
using Xunit;
using CommonDialog = _050Plus.CommonDialog;

/// <summary>
/// The start and the call jobs: keypad (J1, J6), favourite call (J2), call window (J4), incoming
/// calls through the engine stand-in's datagram (J5), test call (J28), launch links (J35), single
/// instance, tray icon and exit (J36-J38).
/// </summary>
[Collection("Start")]
public class StartTests
{
    readonly AppFixture app;
    public StartTests(AppFixture app) { this.app = app; }

    static string S(string key) { return EJGetString.getString(key); }

    static T Child<T>(AppFixture app, Control root, string name) where T : Control
    {
        // Searches all descendants and throws at once when the name is missing. There is no wait
        // here.
        return app.UI(() => (T)root.Controls.Find(name, true)[0]);
    }

    /// <summary>
    /// Set up and registered: while not registered the window is activated, as by a user coming
    /// back to it, which re-registers at most once per 30 s (MainForm.RegistryRetry).
    /// </summary>
    void Registered()
    {
        SetupTests.EnsureSetUp(app);
        Assert.True(AppFixture.WaitUntil(() =>
        {
            // Form.OnActivated is protected, so it is invoked by reflection on the UI thread. The
            // 40 s wait is longer than one 30 s retry spacing.
            if (!MainForm.bRegistered) app.UI(() => typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Main, new object[] { EventArgs.Empty }));
            return MainForm.bRegistered;
        }, 40000));
    }

    void Tab(int index)
    {
        app.CloseDialogs();
        Assert.True(AppFixture.WaitUntil(() => app.Find<TabControl>() != null));
        app.UI(() => app.Find<TabControl>().SelectedIndex = index);
    }

    Keypad ShowKeypad()
    {
        // Tab 2 holds the keypad.
        Tab(2);
        return app.Find<Keypad>();
    }

    /// <summary>Dials on the keypad and waits for the connected call window.</summary>
    CallForm Dial(string number)
    {
        Keypad pad = ShowKeypad();
        // The field is cleared, then each character is clicked on its button: '*' as
        // keypad_btn_asterisk, '#' as keypad_btn_sharp, and a digit as keypad_btn_number plus the
        // digit. For example, "03" clicks keypad_btn_number0, then keypad_btn_number3.
        app.UI(() => Child<TextBox>(app, pad, "tbNumber").Text = "");
        foreach (char c in number)
        {
            Button key = Child<Button>(app, pad, "keypad_btn_" + (c == '*' ? "asterisk" : c == '#' ? "sharp" : "number" + c));
            app.UI(() => key.PerformClick());
        }
        // The field must show exactly the clicked characters before the call button is pressed.
        Assert.Equal(number, app.UI(() => Child<TextBox>(app, pad, "tbNumber").Text));
        Button call = Child<Button>(app, pad, "keypad_btn_outgoing");
        app.Post(() => call.PerformClick());
        CallForm form = app.WaitForForm<CallForm>();
        Assert.NotNull(form);
        Assert.True(AppFixture.WaitUntil(() => CallForm.getCallState() == CallForm.CallState.Talking));
        return form;
    }

    void HangUp(CallForm form)
    {
        Button b = Child<Button>(app, form, "call_btn_hangup");
        app.UI(() => b.PerformClick());
        // A call hides the main window. The end of the call is therefore the call instance gone
        // and the main window visible again.
        Assert.True(AppFixture.WaitUntil(() => CallForm.getCallInstance() == null && app.UI(() => app.Main.Visible)));
    }

    /// <summary>The newest recents entry of a direction: number, type, callback flag.</summary>
    static Tuple<string, DataCommon.DC_RECENTS_TYPE, int> Newest(DataCommon.DC_RECENTS_DIR dir)
    {
        DataCommon dc = DataCommon.getInstance();
        IntPtr call = IntPtr.Zero;
        // RecentsSetup loads the list for one direction, and entry 0 is read as the newest.
        // RecentsGetCall must return DC_OK, so an empty list fails the test.
        dc.RecentsSetup(dir);
        dc.RecentCallCreate(ref call);
        Assert.Equal(DataCommon.DC_RESULT.DC_OK, dc.RecentsGetCall(0, call));
        var r = Tuple.Create(dc.RecentCallGetPhoneNumber(call), dc.RecentCallGetType(call), dc.RecentCallGetCallbackFlag(call));
        // The call handle is freed and the loaded list cleared on each call, so every use starts
        // from a fresh load.
        dc.RecentCallDelete(call);
        dc.RecentsClear();
        return r;
    }

    static uint CallsThisMonth()
    {
        uint n = 0, s = 0, a = 0, t = 0;
        // Only the first output, the call count, is returned.
        DataCommon.BillGetCumulativeChecks(0, ref n, ref s, ref a, ref t);
        return n;
    }

    [Fact]
    public void J1_KeypadDialsWritesRecentsAndCharge()
    {
        Registered();
        Keypad pad = ShowKeypad();
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => Child<Label>(app, pad, "lblRegister").Text) == S("STR_S1_1_4")));
        uint calls = CallsThisMonth();
        CallForm form = Dial("0312345678");
        // The main window stays hidden while the call window is up.
        Assert.False(app.UI(() => app.Main.Visible));
        Label amount = Child<Label>(app, form, "lblAmount");
        // The charge label is complete once it ends with the STR_S6_3_22 text.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => amount.Text).EndsWith(S("STR_S6_3_22"))));
        HangUp(form);
        var r = Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
        Assert.Equal("0312345678", r.Item1);
        // An answered outgoing call is stored as DC_RECENTS_TYPE_TOLD, and the call count rises by
        // exactly one.
        Assert.Equal(DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, r.Item2);
        Assert.Equal(calls + 1, CallsThisMonth());
    }

    [Fact]
    public void J1_UnapprovedNumberShowsTheError()
    {
        Registered();
        Keypad pad = ShowKeypad();
        // setTelNumber fills the field without clicking buttons. This short number must be refused
        // with the STR_S5_1_4 message and open no call window.
        app.UI(() => pad.setTelNumber("0312"));
        app.Post(() => Child<Button>(app, pad, "keypad_btn_outgoing").PerformClick());
        CommonDialog dialog = app.WaitForForm<CommonDialog>();
        Assert.NotNull(dialog);
        Assert.Contains(S("STR_S5_1_4"), app.UI(() => string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text))));
        app.CloseDialogs();
        Assert.Null(CallForm.getCallInstance());
    }

    [Fact]
    public void J6_LabelFollowsRegistrationAndActivationRegistersAgain()
    {
        Registered();
        Label label = Child<Label>(app, ShowKeypad(), "lblRegister");
        // A gateway that stops answering: the engine reports WAIT_RETRY (RETRY_NEW, 408). The
        // failure text shows for 2 s, then the plain unregistered text.
        Ring("drop");
        // The text first carries the 408 code. It then falls back to the plain unregistered text
        // while bRegistered is false. Registered then activates the window until registration
        // returns.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => label.Text) == S("STR_S1_1_6") + "(408)"));
        Assert.True(AppFixture.WaitUntil(() => !MainForm.bRegistered && app.UI(() => label.Text) == S("STR_S1_1_3")));
        Registered();
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => label.Text) == S("STR_S1_1_4")));
    }

    /// <summary>A mouse click, for controls without PerformClick (labels, unselectable buttons).</summary>
    static void Press(Control c)
    {
        // OnClick is protected. Invoking it raises the Click event as a mouse click would.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
    }

    void Click(Control root, string name)
    {
        Button b = Child<Button>(app, root, name);
        // These clicks run on the UI thread, unlike Dial's posted call button.
        app.UI(() => b.PerformClick());
    }

    static int AddContact(string family, string number)
    {
        DataCommon dc = DataCommon.getInstance();
        IntPtr c = IntPtr.Zero, p = IntPtr.Zero;
        dc.ContactCreate(ref c);
        dc.ContactSetFamilyName(c, family);
        dc.ContactPhoneCreate(ref p);
        dc.ContactPhoneSetLabel(p, "Mobile");
        dc.ContactPhoneSetNumber(p, number);
        dc.ContactAddPhone(c, p);
        // The contact must be stored before its id is read. The local contact and phone handles
        // are freed after that.
        Assert.Equal(DataCommon.DC_RESULT.DC_OK, dc.ContactBookInsertContact(c));
        int id = dc.ContactGetId(c);
        dc.ContactPhoneDelete(p);
        dc.ContactDelete(c);
        return id;
    }

    [Fact]
    public void J2_FavouriteCallsTheContact()
    {
        Registered();
        int id = AddContact("Favourite", "09087654321");
        // setOneTouch must return DC_OK. setFavorites is then called on the UI thread before tab 0
        // is shown.
        Assert.Equal(DataCommon.DC_RESULT.DC_OK, DataCommon.getInstance().setOneTouch(id, 0));
        app.UI(() => app.Main.setFavorites());
        Tab(0);
        // Last takes the final item with this contact's id. Labels have no PerformClick, so the
        // number is pressed by reflection.
        FavoritesItem item = app.FindAll<FavoritesItem>().Last(i => i.getId() == id);
        Label number = Child<Label>(app, item, "lblTelNum");
        app.Post(() => Press(number));
        CallForm form = app.WaitForForm<CallForm>();
        Assert.Contains("Favourite", app.UI(() => Child<Label>(app, form, "lblName").Text));
        HangUp(form);
        var r = Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
        Assert.Equal("09087654321", r.Item1);
    }

    [Fact]
    public void J4_InCallControls()
    {
        Registered();
        CallForm form = Dial("0312345678");
        Click(form, "call_btn_hold");
        // Hold is a toggle: the first click gives Hold, and the second gives Talking again.
        Assert.Equal(CallForm.CallState.Hold, CallForm.getCallState());
        Click(form, "call_btn_hold");
        Assert.Equal(CallForm.CallState.Talking, CallForm.getCallState());
        Click(form, "call_btn_keypad");
        Panel pad = Child<Panel>(app, form, "pnlDtmf");
        Assert.True(app.UI(() => pad.Visible));
        Click(pad, "call_btn_number5");
        Click(pad, "call_btn_sharp");
        // The DTMF panel's 5 and # buttons must put "5#" in the DTMF label. The keypad button is
        // then clicked again.
        Assert.Equal("5#", app.UI(() => Child<Label>(app, form, "lblDtmf").Text));
        Click(form, "call_btn_keypad");
        // Call recording: a wave file that grows while recording.
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "050Plus");
        // Files are counted first, because the folder may not exist yet or may hold earlier
        // recordings.
        int before = Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
        Click(form, "call_btn_none");
        // call_btn_none is clicked twice around a 1.2 s pause. The recording made in between must
        // exceed 16000 bytes.
        Thread.Sleep(1200);
        Click(form, "call_btn_none");
        // The newest file by write time is taken as the new recording, and the file count must
        // rise by exactly one.
        FileInfo rec = new DirectoryInfo(dir).GetFiles().OrderBy(f => f.LastWriteTime).Last();
        Assert.Equal(before + 1, Directory.GetFiles(dir).Length);
        Assert.True(rec.Length > 16000);
        // Sound settings in call mode: volume goes to the engine, back returns to the call.
        Click(form, "call_btn_audio");
        SettingsSound sound = app.FindAll<SettingsSound>(form).Single();
        // In call mode, the sound page's button carries the STR_S11_2_5 text, and clicking it must
        // remove the page from the call window.
        Assert.Equal(S("STR_S11_2_5"), app.UI(() => Child<Button>(app, sound, "btnSettings").Text));
        TrackBar speaker = Child<TrackBar>(app, sound, "trackBar_Spk");
        // 30 and 70 alternate, so the speaker value always changes.
        int value = app.UI(() => speaker.Value == 30 ? 70 : 30);
        app.UI(() => speaker.Value = value);
        Assert.Equal(value, CallControl.GetInstance().GetVolume(CallControl.CC_DEVTYPE_SPEAKER, "DefaultDevice"));
        Click(sound, "btnSettings");
        Assert.Empty(app.FindAll<SettingsSound>(form));
        // Contacts in call mode: a contact's detail, then back to the call.
        int id = AddContact("Incall", "0451234567");
        Click(form, "call_btn_contacts");
        ContactsList list = app.FindAll<ContactsList>(form).Single();
        Assert.Equal(S("STR_S11_2_5"), app.UI(() => Child<Button>(app, list, "btnCancel").Text));
        ContactsItem item = null;
        // The list fills later, so the item with the new id is polled for. It is then pressed by
        // reflection to open its detail.
        Assert.True(AppFixture.WaitUntil(() => (item = app.FindAll<ContactsItem>(list).FirstOrDefault(i => i.getId() == id)) != null));
        app.UI(() => Press(item));
        ContactsDetail detail = app.FindAll<ContactsDetail>(form).Single();
        Click(detail, "btnBack");
        Assert.Empty(app.FindAll<ContactsDetail>(form));
        Click(list, "btnCancel");
        Assert.Empty(app.FindAll<ContactsList>(form));
        HangUp(form);
    }

    static void Ring(string number)
    {
        byte[] b = Encoding.ASCII.GetBytes(number);
        // The text is sent as ASCII to localhost at the port in CALLCONTROL_STUB_PORT. int.Parse
        // throws if the variable is missing.
        using (UdpClient u = new UdpClient()) u.Send(b, b.Length, "127.0.0.1", int.Parse(Environment.GetEnvironmentVariable("CALLCONTROL_STUB_PORT")));
    }

    IncomingPopup WaitRing(string number)
    {
        // Waits for an idle engine and no call window, so each ring starts after the previous call
        // is over.
        Assert.True(AppFixture.WaitUntil(() => CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_IDLE && CallForm.getCallInstance() == null));
        app.CloseDialogs();
        Ring(number);
        IncomingPopup popup = app.WaitForForm<IncomingPopup>();
        Assert.NotNull(popup);
        return popup;
    }

    [Fact]
    public void J5_IncomingCallAnsweredRejectedAndMissed()
    {
        Registered();
        IncomingPopup popup = WaitRing("09011112222");
        Button accept = Child<Button>(app, popup, "btnAccept");
        // Accept is polled until it is enabled before it is clicked.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => accept.Enabled)));
        app.Post(() => accept.PerformClick());
        CallForm form = app.WaitForForm<CallForm>();
        Assert.True(AppFixture.WaitUntil(() => CallForm.getCallState() == CallForm.CallState.Talking));
        HangUp(form);
        // An answered incoming call is stored as TOLD with callback flag 0.
        Assert.Equal(Tuple.Create("09011112222", DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 0), Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV));

        popup = WaitRing("09033334444");
        app.Post(() => Child<Button>(app, popup, "btnReject").PerformClick());
        // WaitForForm with 100 ms checks whether the popup is still there. A rejection must also
        // leave no call window and an idle engine.
        Assert.True(AppFixture.WaitUntil(() => app.WaitForForm<IncomingPopup>(100) == null && CallForm.getCallInstance() == null && CallControl.GetInstance().GetCallState() == CallControl.CC_CSTATE_IDLE));
        Assert.True(AppFixture.WaitUntil(() => Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV).Item1 == "09033334444"));
        // A rejected call is stored under its number as ABSENT.
        Assert.Equal(DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV).Item2);

        // The caller gives up while it rings: a missed call.
        WaitRing("09055556666");
        // Sending the ringing number a second time is what ends this ring.
        Ring("09055556666");
        Assert.True(AppFixture.WaitUntil(() => app.WaitForForm<IncomingPopup>(100) == null));
        // Tuple.Equals compares all three parts: the number, ABSENT and callback flag 0.
        Assert.True(AppFixture.WaitUntil(() => Newest(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV).Equals(Tuple.Create("09055556666", DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, 0))));
        app.CloseDialogs();
    }

    [Fact]
    public void J28_TestCallRecordsThenPlaysBack()
    {
        int rec = MainForm.nTestRecordtimer, play = MainForm.nTestPlaytimer;
        // Both test-call timers are set to 2 and restored in finally, so later tests see their old
        // values.
        MainForm.nTestRecordtimer = MainForm.nTestPlaytimer = 2;
        try
        {
            // From the welcome menu when not set up, else from the settings tab.
            if (app.Find<SettingsWelcomeMenu>() == null) Tab(4);
            if (app.Find<SettingsWelcomeMenu>() != null) Click(app.Find<SettingsWelcomeMenu>(), "btnTestCall");
            else app.UI(() => Settings.getInstance().showTestCall());
            SettingsTestCall page = app.Find<SettingsTestCall>();
            // The TestCall button is pressed by reflection in a posted call. The call window must
            // then be in the Testcall state.
            app.Post(() => Press(Child<Button>(app, page, "TestCall")));
            CallForm form = app.WaitForForm<CallForm>();
            Assert.Equal(CallForm.CallState.Testcall, CallForm.getCallState());
            string wav = Path.Combine(Path.GetTempPath(), "050plus_testcall.wav");
            Assert.True(File.Exists(wav));
            // Recording stops after 2 s and the recorded voice is played back.
            Assert.True(AppFixture.WaitUntil(() => File.Exists(wav) && new FileInfo(wav).Length > 16000, 5000));
            Assert.NotNull(CallForm.getCallInstance());
            // Playback ends the test call: the call window goes, the temporary wave file is
            // deleted and the main window returns.
            Assert.True(AppFixture.WaitUntil(() => CallForm.getCallInstance() == null && !File.Exists(wav) && app.UI(() => app.Main.Visible)));
        }
        finally
        {
            MainForm.nTestRecordtimer = rec;
            MainForm.nTestPlaytimer = play;
        }
    }

    [Fact]
    public void J35_LaunchLinksOpenWelcomeOrKeypad()
    {
        app.CloseDialogs();
        app.UI(() => app.Main.StartupNextInstance(new object[] { new[] { "com050voip://welcome/" } }));
        if (MainForm.bInitialized) Assert.True(AppFixture.WaitUntil(() => app.Find<Keypad>() != null));
        else Assert.True(AppFixture.WaitUntil(() => app.Find<SettingsWelcomeMenu>() != null));
        // The tel value is percent-encoded: 03%2D1234%2D567%38 decodes to 03-1234-5678. The keypad
        // field must hold 0312345678, without the hyphens.
        app.UI(() => app.Main.StartupNextInstance(new object[] { new[] { "com050voip://keypad/?tel=03%2D1234%2D567%38" } }));
        Assert.True(AppFixture.WaitUntil(() => app.Find<Keypad>() != null && app.UI(() => Child<TextBox>(app, app.Find<Keypad>(), "tbNumber").Text) == "0312345678"));
    }

    [Fact]
    public void J37_TrayIconMenuOpensTheWindow()
    {
        // The tray icon is a private MainForm field, read by reflection. Its first menu item must
        // restore a minimized window.
        NotifyIcon icon = (NotifyIcon)typeof(MainForm).GetField("notifyIcon1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Main);
        Assert.True(icon.Visible);
        ToolStripItem open = icon.ContextMenuStrip.Items[0];
        app.UI(() => app.Main.WindowState = FormWindowState.Minimized);
        app.UI(() => open.PerformClick());
        Assert.Equal(FormWindowState.Normal, app.UI(() => app.Main.WindowState));
    }

    [Fact]
    public void J38_CloseAsksAndNoKeepsTheProgram()
    {
        app.CloseDialogs();
        app.Post(() => app.Main.Close());
        Assert.NotNull(app.WaitForForm<CommonDialog>());
        // Answering No must close the question and keep the program running, with its window
        // visible and bEndflg false.
        app.CloseDialogs(DialogResult.No);
        Assert.True(AppFixture.WaitUntil(() => app.WaitForForm<CommonDialog>(100) == null));
        Assert.True(app.UI(() => app.Main.Visible) && !MainForm.bEndflg);
        Assert.NotEqual(0, CallControl.GetInstance().GetCallState());
    }

    // The display's top-level windows and messages to them: a second program is driven as its
    // user would, through its windows.
    [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr d);
    [DllImport("libX11")] static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
    [DllImport("libX11")] static extern int XFetchName(IntPtr d, IntPtr w, out IntPtr name);
    [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr d, string name, bool onlyIfExists);
    [DllImport("libX11")] static extern int XKeysymToKeycode(IntPtr d, IntPtr keysym);
    [DllImport("libX11")] static extern int XSendEvent(IntPtr d, IntPtr w, bool propagate, IntPtr mask, long[] ev);
    [DllImport("libX11")] static extern int XFlush(IntPtr d);
    /// <summary>
    /// XOpenDisplay with a null name opens the display named by DISPLAY, once for the class.
    /// </summary>
    static readonly IntPtr X = XOpenDisplay(IntPtr.Zero);

    static IntPtr[] Windows(string name)
    {
        IntPtr r, p, c;
        int n;
        XQueryTree(X, XDefaultRootWindow(X), out r, out p, out c, out n);
        // XQueryTree lists only the root's direct children, the top-level windows. Their handles
        // are read from the returned array and kept when XFetchName gives exactly the title asked
        // for.
        return Enumerable.Range(0, n).Select(i => Marshal.ReadIntPtr(c, i * IntPtr.Size))
            .Where(w => { IntPtr s; XFetchName(X, w, out s); return Marshal.PtrToStringAnsi(s) == name; }).ToArray();
    }

    /// <summary>A close request (no keys) or key presses (X keysyms) to a window.</summary>
    static void Send(IntPtr w, params long[] keysyms)
    {
        // The first array is a client message of type WM_PROTOCOLS carrying WM_DELETE_WINDOW in
        // format 32, the close request a window manager sends.
        long[] ev = { 33, 0, 0, (long)X, (long)w, (long)XInternAtom(X, "WM_PROTOCOLS", false), 32, (long)XInternAtom(X, "WM_DELETE_WINDOW", false) };
        // Both event arrays are padded to 24 longs: 8 + 16 here and 12 + 12 for the key events.
        if (keysyms.Length == 0) XSendEvent(X, w, false, IntPtr.Zero, ev.Concat(new long[16]).ToArray());
        foreach (long k in keysyms)
        {
            // Each keysym goes out as two events, types 2 and 3, with propagation. The keycode is
            // shifted into the upper half of its 64-bit word, which it shares with the 32-bit
            // field before it.
            for (int type = 2; type <= 3; type++) XSendEvent(X, w, true, (IntPtr)3, new long[] { type, 0, 1, (long)X, (long)w, 0, 0, 0, 0, 0, (long)XKeysymToKeycode(X, (IntPtr)k) << 32, 1 }.Concat(new long[12]).ToArray());
        }
        // XFlush sends the queued events to the display at once.
        XFlush(X);
    }

    [Fact]
    public void Start_J36_J38_StartCommandOpensTheWindowTakesOverLinksAndExits()
    {
        // The repository root is four directories above the test binaries. Each run gets its own
        // HOME under the temp folder, which is deleted at the end.
        string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        string home = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        Func<string, Process> start = args =>
        {
            ProcessStartInfo si = new ProcessStartInfo("bash", "stubs/run.sh " + args) { WorkingDirectory = repo, UseShellExecute = false };
            si.EnvironmentVariables["HOME"] = home;
            si.EnvironmentVariables["CALLCONTROL_STUB_PORT"] = "0";
            return Process.Start(si);
        };
        string title = app.UI(() => app.Main.Text);
        // Windows with this title that exist already, such as the in-process main window, are
        // excluded when looking for the new one.
        IntPtr[] before = Windows(title);
        Process first = start("com050voip://welcome/"), second = null;
        try
        {
            IntPtr main = IntPtr.Zero;
            Assert.True(AppFixture.WaitUntil(() => (main = Windows(title).Except(before).FirstOrDefault()) != IntPtr.Zero, 60000), "the start command opened no window");
            if (app.StartUpdateNotice != null)
            {
                string notice = app.UI(() => app.StartUpdateNotice.Text);
                Assert.True(AppFixture.WaitUntil(() => Windows(notice).Length > 0, 20000));
                // Each window titled like the update notice gets a close request.
                foreach (IntPtr w in Windows(notice)) Send(w);
            }
            // J36: a later start (past Mono's 10 s lease check) hands its link to the first, which
            // takes it as J35 shows, and ends.
            Thread.Sleep(Math.Max(0, 15000 - (int)(DateTime.Now - first.StartTime).TotalMilliseconds));
            // The link is quoted for bash, so its ? and = reach the program as one unexpanded
            // argument.
            second = start("\"com050voip://keypad/?tel=0312345678\"");
            Assert.True(second.WaitForExit(60000));
            Assert.Equal(0, second.ExitCode);
            // The second copy must exit with 0 and leave still exactly one new main window.
            Assert.Single(Windows(title).Except(before));
            // J38: the close box asks; Yes ends the program, which writes its log zip.
            Send(main);
            string ask = S("STR_C_KAKUNIN");
            Assert.True(AppFixture.WaitUntil(() => Windows(ask).Length > 0));
            // The confirmation window titled STR_C_KAKUNIN gets two keysyms in turn. The first
            // copy must then exit with 0 and have written a log zip under the run's HOME.
            Send(Windows(ask)[0], 0xff09, 0xff0d);
            Assert.True(first.WaitForExit(30000));
            Assert.Equal(0, first.ExitCode);
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(home, ".config/050Plus/Log"), "*.zip"));
        }
        finally
        {
            // Copies still running are killed before the temporary HOME is deleted.
            foreach (Process p in new[] { first, second }) if (p != null && !p.HasExited) p.Kill();
            Directory.Delete(home, true);
        }
    }
}

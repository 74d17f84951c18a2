// Tests of the account server replacement (stubs/AccountServer) through OnsiteKasukonController.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using _050Plus;
using Xunit;
using P = _050Plus.OnsiteKasukonMessageParser;

/// <summary>
/// Starts the account server replacement (stubs/AccountServer) on a free port and points the
/// controller at it. Tests that use the controller share it through the "AccountServer" collection,
/// which also keeps them from running at the same time (the controller is one per process).
/// </summary>
public class AccountServerFixture : IDisposable
{
    public readonly string Url;
    /// <summary>Lines the server prints: SMS codes and mailed temporary passwords.</summary>
    public readonly BlockingCollection<string> Output = new BlockingCollection<string>();
    private readonly Process server;
    private readonly bool fakeMainForm;
    private static readonly FieldInfo MainFormField = typeof(Program).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static);

    public AccountServerFixture()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        string dir = AppDomain.CurrentDomain.BaseDirectory, exe;
        while (!File.Exists(exe = Path.Combine(dir, "stubs", "AccountServer", "bin", "Debug", "net48", "AccountServer.exe")))
        {
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        }
        server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
        server.OutputDataReceived += (s, e) => { if (e.Data != null) Output.Add(e.Data); };
        server.BeginOutputReadLine();
        Assert.True(Output.TryTake(out _, 30000), "account server did not start");
        Url = "http://127.0.0.1:" + port;
        OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(Url, Url);
        // A reply with an error code makes the parser ask Program.GetMainForm() whether to show its
        // dialog. The program always has a main form: when no test has started one, the tests give
        // it one that is never shown (InvokeRequired false: no dialog); otherwise Call closes the
        // dialogs that the running one shows.
        if (Program.GetMainForm() == null)
        {
            MainForm form = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(form);
            MainFormField.SetValue(null, form);
            fakeMainForm = true;
        }
    }

    public void Dispose()
    {
        if (fakeMainForm) MainFormField.SetValue(null, null);
        server.Kill();
        server.WaitForExit();
    }
}

[CollectionDefinition("AccountServer", DisableParallelization = true)]
public class AccountServerCollection : ICollectionFixture<AccountServerFixture> { }

[Collection("AccountServer")]
public class AccountServerTests
{
    private readonly AccountServerFixture server;

    public AccountServerTests(AccountServerFixture server)
    {
        this.server = server;
    }

    /// <summary>Sends one request and waits for the controller's callback.</summary>
    public static T Call<T>(Action<Action<T>> send) where T : class
    {
        T result = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        send(r => { result = r; done.Set(); });
        for (int i = 0; i < 300 && !done.Wait(100); i++)
        {
            MainForm main = Program.GetMainForm();
            if (main != null && main.IsHandleCreated)
            {
                main.BeginInvoke((Action)(() =>
                {
                    foreach (_050Plus.CommonDialog d in System.Windows.Forms.Application.OpenForms.OfType<_050Plus.CommonDialog>().ToArray()) d.DialogResult = System.Windows.Forms.DialogResult.OK;
                }));
            }
        }
        Assert.True(done.IsSet, "no reply from the controller");
        return result;
    }

    private static P.LoginManagementMenuResponse Login(string no, string pw)
    {
        P.LoginManagementMenuRequest req = new P.LoginManagementMenuRequest { no050 = no, pw050 = pw, originalScreen = P.OriginalScreen.OriginalScreenPW1 };
        return Call<P.LoginManagementMenuResponse>(cb => OnsiteKasukonController.GetInstance().LoginManagementMenu(req, r => cb(r)));
    }

    [Fact]
    public void LoginStartsASessionOnlyWithTheRightPassword()
    {
        P.LoginManagementMenuResponse ok = Login("05011110001", "Abcd1234");
        Assert.Equal(0, ok.nHTTTErrorCode);
        Assert.Equal("N0000", ok.resCd);
        Assert.Equal(P.PASS_STATE_REAL_ENOUGH, ok.passState);
        Assert.Equal("05011110001", ok.no050);

        // The session cookie of the login is sent with the bill request.
        P.DisplayBillingInfoRequest bill = new P.DisplayBillingInfoRequest { bundleID = ok.chargReferID, inDemdYM = ok.demdBaseYM };
        P.DisplayBillingInfoResponse b = Call<P.DisplayBillingInfoResponse>(cb => OnsiteKasukonController.GetInstance().DisplayBillingInfo(bill, r => cb(r)));
        Assert.Equal("N0000", b.resCd);
        Assert.Equal(ok.demdBaseYM, b.demdYM);
        Assert.Equal(b.billingDetailsInfos.Count.ToString(), b.demdCnt);
        P.LoginManagementMenuResponse bad = Login("05011110001", "Wrong1234");
        Assert.Equal(0, bad.nHTTTErrorCode);
        Assert.Equal("E2001", bad.resCd);
        Assert.Null(bad.userDv);

    }

    [Fact]
    public void SessionRequestsWithoutTheLoginCookieAreRefused()
    {
        Assert.Equal("N0000", Login("05011110007", "Abcd1234").resCd);
        P.SearchAddressRequest req = new P.SearchAddressRequest { postNm = "1000004" };
        P.SearchAddressResponse ok = Call<P.SearchAddressResponse>(cb => OnsiteKasukonController.GetInstance().SearchAddress(req, r => cb(r)));
        Assert.Equal("N0000", ok.resCd);
        Assert.Equal(2, ok.addressInfos.Count);

        // The second controller keeps its own cookie jar, which holds no login.
        OnsiteKasukonController other = OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25);
        P.SearchAddressResponse refused = Call<P.SearchAddressResponse>(cb => other.SearchAddress(req, r => cb(r)));
        Assert.Equal(0, refused.nHTTTErrorCode);
        Assert.Equal("E4000", refused.resCd);
    }

    [Fact]
    public void UpdateFileIsReadAndAReplyWithoutResultIsRefused()
    {
        string update = server.Url + "/upload/content/WinApp/050plus/050plus_update.xml";
        MainForm.strVersionCheckUrl = update;
        P.CheckVersionResponse version = new P.CheckVersionResponse();
        OnsiteKasukonController.GetInstance().CheckVersion(version);
        MainForm.strVersionCheckUrl = "";
        Assert.True(new Version(version.strVersion) > typeof(MainForm).Assembly.GetName().Version);
        Assert.StartsWith("http://127.0.0.1:", version.strDownloadURL);

        // The update file has no resultInfo: the request's parser must refuse it.
        OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(update + "?", server.Url);
        try
        {
            P.DisplayInitializeFormRequest req = new P.DisplayInitializeFormRequest { no050 = "05011110001", pw050 = "Abcd1234" };
            P.DisplayInitializeFormResponse r = Call<P.DisplayInitializeFormResponse>(cb => OnsiteKasukonController.GetInstance().DisplayInitializeForm(req, x => cb(x)));
            Assert.Equal(OnsiteKasukonController.ONSITE_KASUKON_RESULT_PARSE_XML_FAILED, r.nHTTTErrorCode);
            Assert.Null(r.resCd);
        }
        finally
        {
            OnsiteKasukonController.GetInstance().SetOnsiteKasukonParams(server.Url, server.Url);
        }
    }
}

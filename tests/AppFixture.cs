using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using _050Plus;
using Xunit;

/// <summary>
/// Starts the program as the start command does: the account server replacement on
/// 127.0.0.1:18080 (debug_config.txt beside the tests points the program there), then MainForm
/// with its own message loop on an STA thread. Shared by every job test of the "App" collection.
/// </summary>
public class AppFixture : IDisposable
{
    public const int ServerPort = 18080;
    public MainForm Main { get { return main; } }
    // One program per test run, shared by the "App" and "Start" collections.
    private static MainForm main;
    private static Process server;
    private static readonly StringBuilder serverOutput = new StringBuilder();

    public AppFixture()
    {
        if (main != null) return;
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string exe = Path.GetFullPath(Path.Combine(dir, "../../../../stubs/AccountServer/bin/Debug/net48/AccountServer.exe"));
        server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + ServerPort) { UseShellExecute = false, RedirectStandardOutput = true });
        server.OutputDataReceived += (s, e) => { lock (serverOutput) serverOutput.AppendLine(e.Data); };
        server.BeginOutputReadLine();
        // The test command ends the server by this file: the test host may exit without ProcessExit.
        File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "AccountServer.pid"), server.Id.ToString());
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (InvalidOperationException) { } };
        Assert.True(WaitUntil(() => { try { using (new TcpClient("127.0.0.1", ServerPort)) return true; } catch (SocketException) { return false; } }, 20000), "account server did not start");
        // Another server on the port would answer from its own state.
        Thread.Sleep(1000);
        Assert.False(server.HasExited, "the account server could not listen on its port");
        Exception error = null;
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread ui = new Thread(() =>
        {
            try { main = new MainForm(new string[0]); }
            catch (Exception e) { error = e; }
            ready.Set();
            if (Main != null) Application.Run(Main);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        ready.WaitOne(60000);
        Assert.Null(error);
        Assert.False(Main.bCrash);
        // The server's update file names a newer version, so the start shows the update notice
        // (J32); it is kept for that test and closed so that it does not cover the others.
        notice = WaitForForm<UpdateNotify>(20000);
        if (StartUpdateNotice != null) UI(() => StartUpdateNotice.DialogResult = DialogResult.Cancel);
    }

    public UpdateNotify StartUpdateNotice { get { return notice; } }
    private static UpdateNotify notice;

    /// <summary>What the account server printed so far (the SMS codes).</summary>
    public string ServerOutput { get { lock (serverOutput) return serverOutput.ToString(); } }

    /// <summary>Runs on the UI thread and waits. Not for actions that open a modal dialog: use Post.</summary>
    public void UI(Action action) { Main.Invoke(action); }
    public T UI<T>(Func<T> func) { return (T)Main.Invoke(func); }

    /// <summary>Queues on the UI thread without waiting (for actions that open a modal dialog).</summary>
    public void Post(Action action) { Main.BeginInvoke(action); }

    public static bool WaitUntil(Func<bool> condition, int milliseconds = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition())
        {
            if (DateTime.Now > end) return false;
            Thread.Sleep(100);
        }
        return true;
    }

    /// <summary>The visible controls of type T below root (or below MainForm), in tree order.</summary>
    public T[] FindAll<T>(Control root = null) where T : Control
    {
        return UI(() => Walk(root ?? Main).OfType<T>().Where(c => c.Visible).ToArray());
    }

    public T Find<T>(Control root = null) where T : Control
    {
        return FindAll<T>(root).FirstOrDefault();
    }

    /// <summary>Waits for an open form of type T (a modal dialog or the call window).</summary>
    public T WaitForForm<T>(int milliseconds = 10000) where T : Form
    {
        T form = null;
        WaitUntil(() => (form = UI(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, milliseconds);
        return form;
    }

    /// <summary>Closes every open CommonDialog/WarningDialog with the given result.</summary>
    public void CloseDialogs(DialogResult result = DialogResult.OK)
    {
        UI(() =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is _050Plus.CommonDialog || f is WarningDialog).ToArray())
            {
                f.DialogResult = result;
            }
        });
    }

    private static System.Collections.Generic.IEnumerable<Control> Walk(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in Walk(c)) yield return d;
        }
    }

    public void Dispose()
    {
    }
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}

/// <summary>The start and call jobs, after the others.</summary>
[CollectionDefinition("Start", DisableParallelization = true)]
public class StartCollection : ICollectionFixture<AppFixture>
{
}

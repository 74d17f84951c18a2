using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using _050Plus;
using Xunit;

// Drives the engine stand-in through CallControl with delegates set the way MainForm sets them.
// Callbacks arrive on the engine's thread, so each expected event is awaited with a timeout.
// Its collection runs alone, never beside MainForm's use of the one engine.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

[Collection("Engine")]
public class CallControlTests : IDisposable
{
    static readonly int port;
    readonly BlockingCollection<string> events = new BlockingCollection<string>();
    readonly CallControl cc = CallControl.GetInstance();

    // The incoming-call port: the one already set, else a free one (Initialize binds it).
    static CallControlTests()
    {
        if (int.TryParse(Environment.GetEnvironmentVariable("CALLCONTROL_STUB_PORT"), out port)) return;
        using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            port = ((IPEndPoint)u.Client.LocalEndPoint).Port;
        Environment.SetEnvironmentVariable("CALLCONTROL_STUB_PORT", port.ToString());
    }

    public CallControlTests()
    {
        cc.SetDelegate((s, p1, p2) => events.Add("reg " + s + " " + p1 + " " + p2),
            (s, n, p1, p2) => events.Add("call " + s + " " + n + " " + p1 + " " + p2),
            e => { }, e => { }, l => { });
        Assert.Equal(CallControl.CCOK, cc.Initialize());
    }

    // Leaves the engine registered and gives the callbacks back to MainForm.
    public void Dispose()
    {
        cc.Hangup();
        Register();
        foreach (MainForm f in System.Windows.Forms.Application.OpenForms.OfType<MainForm>().ToArray()) f.SetCallControlDelegate();
    }

    // Skips unrelated events until one starts with the expected text.
    void Expect(string prefix)
    {
        string e;
        while (events.TryTake(out e, 5000))
            if (e.StartsWith(prefix)) return;
        Assert.True(false, "no event \"" + prefix + "\"");
    }

    void Register()
    {
        Assert.Equal(CallControl.CCOK, cc.Start("127.0.0.1", 5060, "user", "pass", CallControl.CC_CODEC_G711));
        Expect("reg " + CallControl.CCEV_REG_REGISTERING + " ");
        Expect("reg " + (int)CallControl.MainformRegisterState.CCREGSTATE_REGISTERED + " 1 ");
    }

    [Fact]
    public void StartRegistersOrReportsTheFailure()
    {
        cc.Start("127.0.0.1", 5060, "user", "", CallControl.CC_CODEC_G711);
        Expect("reg " + (int)CallControl.MainformRegisterState.CCREGSTATE_WAIT_RETRY + " " + (int)CallControl.CCRegisterState.CCREGSTATE_ERROR_REGISTER + " 401");
        Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Call("0312345678", CallControl.CC_CALL_PRIVACY_NONE));
        Register();
        Assert.Equal(CallControl.CCEV_REG_REGISTER_COMPLETE, cc.GetRegistrationState());
        Assert.Equal(CallControl.CCOK, cc.Stop());
        Expect("reg " + (int)CallControl.MainformRegisterState.CCREGSTATE_DEREGISTERED + " ");
    }

    [Fact]
    public void CallConnectsAndHangupDisconnects()
    {
        Register();
        Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Hold(""));
        Assert.Equal(CallControl.CCOK, cc.Call("0312345678", CallControl.CC_CALL_PRIVACY_NONE));
        Assert.Equal((int)CallControl.EnumCCCallState.CCCALL_STATE_CONNECTING, cc.GetCallState());
        Expect("call " + CallControl.EVENT_CALL_CALLING + " 0312345678");
        Expect("call " + CallControl.EVENT_CALL_RINGING + " 0312345678");
        Expect("call " + CallControl.EVENT_CALL_CONNECTED + " 0312345678");
        Assert.Equal((int)CallControl.EnumCCCallState.CCCALL_STATE_ACTIVE, cc.GetCallState());
        Assert.Equal(CallControl.CCOK, cc.Hold(""));
        Assert.Equal(CallControl.CCOK, cc.Retrieve());
        Assert.Equal(CallControl.CCOK, cc.SendDtmf('5'));
        Assert.Equal(CallControl.CCOK, cc.Hangup());
        Expect("call " + (int)CallControl.CallState.CCCALL_STATE_DISCONNECTED + " 0312345678 " + (int)CallControl.CCDissconnectMethod.CCPROP_CAUSE_NORMAL_CALL_CLEARING);
        Assert.Equal((int)CallControl.CallState.CCCALL_STATE_IDLE, cc.GetCallState());
        Assert.Equal(CallControl.CCERR_INVALID_STATE, cc.Hangup());
    }

    [Fact]
    public void DatagramRingsWithItsNumberAndASecondOneCancels()
    {
        Register();
        using (UdpClient u = new UdpClient())
        {
            u.Send(Encoding.ASCII.GetBytes("09012345678"), 11, "127.0.0.1", port);
            Expect("call " + (int)CallControl.CallState.CCCALL_STATE_RINGING + " 09012345678 ");
            Assert.Equal((int)CallControl.EnumCCCallState.CCCALL_STATE_ALERTING, cc.GetCallState());
            u.Send(Encoding.ASCII.GetBytes("cancel"), 6, "127.0.0.1", port);
            Expect("call " + (int)CallControl.CallState.CCCALL_STATE_ERROR + " 09012345678 ");
            Assert.Equal((int)CallControl.CallState.CCCALL_STATE_IDLE, cc.GetCallState());
            u.Send(Encoding.ASCII.GetBytes("0120123456"), 10, "127.0.0.1", port);
            Expect("call " + (int)CallControl.CallState.CCCALL_STATE_RINGING + " 0120123456 ");
            Assert.Equal(CallControl.CCOK, cc.Reject(486));
            Expect("call " + (int)CallControl.CallState.CCCALL_STATE_DISCONNECTED + " 0120123456 16 ");
        }
    }
}

/*
 * Runs one call window from start to end. The constructor fills the labels and takes the engine
 * callbacks, and OnLoad dials, answers or starts the test recording. The callbacks fire on the
 * engine thread and post their work through MainForm.BeginInvoke to the UI thread, where
 * callStateChanged handles it. A connect event starts the talk stopwatch and the one-second timer.
 * End events, failed starts and local hangups reach EndSequence, whose finish step is guarded by
 * bEnded and writes the recents entry and the charge; the static mCallState and callInstance are
 * reset there too.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// In-call window of an outgoing, incoming or test call. Finish is the engine side of a
    /// rejected incoming call: constructed, never shown. While open it holds the engine callbacks;
    /// its opener gives them back to MainForm afterwards.
    /// </summary>
    public class CallForm : Form
    {
        /// <summary>
        /// Finish builds a form that only rejects the ringing call; Testcall records the microphone
        /// and then plays the recording back without a real call.
        /// </summary>
        public enum CallAction
        {
            Outgoing,
            Incoming,
            Finish,
            Testcall,
        }

        /// <summary>
        /// Calling covers the time before connect; Hold is entered only from Talking, and
        /// updateButtons treats Hold like Talking.
        /// </summary>
        public enum CallState
        {
            Idle,
            Calling,
            Talking,
            Hold,
            Testcall,
        }

        /// <summary>
        /// Cause code passed to Reject when the user declines an incoming call.
        /// </summary>
        private const int REJECT_BUSY = 486;

        /// <summary>
        /// Shared by every CallForm and exposed through getCallState: the constructor sets Calling
        /// or Testcall, connect sets Talking, and finish sets Idle.
        /// </summary>
        public static CallState mCallState = CallState.Idle;
        /// <summary>
        /// Set through setCallInstance; finish clears it only while it still points at the form
        /// being finished, so an entry for another form survives.
        /// </summary>
        private static CallForm callInstance = null;

        private MainForm mainForm;
        private CallAction action;
        private string telNumber;
        private string callNumber;
        private int contactId;
        /// <summary>
        /// Start time for the recents entry: the ring time kept by MainForm for incoming calls,
        /// otherwise the moment of construction.
        /// </summary>
        private DateTime dtStart;
        /// <summary>
        /// Runs from connect onward; finish uses IsRunning to tell a talked call from an unanswered
        /// one.
        /// </summary>
        private Stopwatch swTalk = new Stopwatch();
        /// <summary>
        /// Set first thing in finish; EndSequence, OnFormClosing, callStateChanged and the error
        /// callbacks check it, so the end runs once and late events are ignored.
        /// </summary>
        private bool bEnded = false;
        private bool bRejected = false;
        /// <summary>
        /// Disconnect cause from the end event; finish uses it to log an unanswered outgoing call
        /// as BUSY.
        /// </summary>
        private int nCause = 0;
        private bool bMute = false;
        private bool bRecording = false;
        /// <summary>
        /// Received-packet count at the previous tick; only equality is tested, so only whether the
        /// count changed matters.
        /// </summary>
        private ushort nLastRecv = 0;
        // Test call: recording, then playback; seconds left of the current phase.
        private bool bTestPlaying = false;
        private int nTestRemain = 0;
        /// <summary>
        /// Temp WAV written in the recording phase and played in the playback phase; finish deletes
        /// it.
        /// </summary>
        private string strTestFile;

        private Timer timer;
        private Label lblName;
        private Label lblNumber;
        private Label lblTime;
        private Label lblAmount;
        private PictureBox pbRtpWarn;
        private Panel pnlDtmf;
        private Label lblDtmf;
        private Button btnMute;
        private Button btnKeypad;
        private Button btnAudio;
        private Button btnContacts;
        private Button btnHold;
        private Button btnRecord;
        private Button btnHangup;
        private SettingsSound settingsSound;
        private ContactsList contactsList;
        private ContactsDetail contactsDetail;

        public CallForm(string telNumber, CallAction action, string callNumber, int contactId)
        {
            Name = "CallForm";
            this.telNumber = telNumber;
            this.action = action;
            this.callNumber = callNumber;
            this.contactId = contactId;
            mainForm = Program.GetMainForm();
            dtStart = action == CallAction.Incoming ? MainForm.dtIncomingTime : DateTime.Now;
            if (action == CallAction.Finish)
            {
                // The user rejected the ringing call; MainForm's callbacks see it end.
                CallControl.GetInstance().Reject(REJECT_BUSY);
                // A Finish form builds no controls and takes no callbacks, which is why finish
                // returns before touching the timer for this action.
                return;
            }
            InitializeComponent();
            // The callbacks run on the engine thread, so each one hands its work to the UI thread.
            CallControl.GetInstance().SetDelegate(onRegistered, onCallStateChanged, onTestCallError, onRecordingError, onDebugLog);
            mCallState = action == CallAction.Testcall ? CallState.Testcall : CallState.Calling;

            string name = "";
            // A known contact id wins over a number lookup; with no id and an empty number, the
            // name stays blank.
            if (contactId >= 0)
            {
                name = DataCommon.getInstance().getNameFromId(contactId);
            }
            else if (telNumber.Length != 0)
            {
                name = DataCommon.getInstance().getNameFromNumber(telNumber);
            }
            StringBuilder sb = new StringBuilder(64);
            // The display form of the number is written into sb, up to its 64-character capacity;
            // on any other result the raw number is used.
            string number = DataCommon.getInstance().PhoneTransformNumber(telNumber, sb, sb.Capacity) == DataCommon.DC_RESULT.DC_OK ? sb.ToString() : telNumber;
            // With no name, or a name of only spaces, the number goes on the top label and the
            // second label is blank; with a name, the name goes on top and the number below.
            lblName.Text = name.Trim().Length != 0 ? name : number;
            lblNumber.Text = name.Trim().Length != 0 ? number : "";
            // The running charge is shown only for outgoing calls and only when MainForm's flag
            // allows it; OnTimer reads this Visible flag to decide whether to compute it.
            lblAmount.Visible = MainForm.bAmount && action == CallAction.Outgoing;
            updateButtons();
        }

        /// <summary>
        /// An instance method that sets the shared static slot; the form passed in need not be this
        /// one.
        /// </summary>
        public void setCallInstance(CallForm form)
        {
            callInstance = form;
        }

        public static CallForm getCallInstance()
        {
            return callInstance;
        }

        public static CallState getCallState()
        {
            return mCallState;
        }

        /// <summary>
        /// Ends the call on this side: stops media and timers, writes the recents entry and the
        /// charge, and closes the window (a Finish form is disposed). Runs once.
        /// </summary>
        public void EndSequence(bool bIncoming)
        {
            if (!bEnded)
            {
                finish();
            }
            // A Finish form was never shown, so it is disposed. Closing a shown form enters
            // OnFormClosing, which returns at once because bEnded is already set.
            if (Visible)
            {
                Close();
            }
            else
            {
                Dispose();
            }
        }

        /// <summary>
        /// Marks the form ended before anything else, so re-entry through callbacks or FormClosing
        /// stops early. It then stops media and logs the call. Test calls only clean up engine
        /// state and the temp file; they add no recents entry.
        /// </summary>
        private void finish()
        {
            bEnded = true;
            if (callInstance == this) callInstance = null;
            mCallState = CallState.Idle;
            if (action == CallAction.Finish)
            {
                return;
            }
            timer.Stop();
            SoundPlayer.StopSound();
            CallControl cc = CallControl.GetInstance();
            if (bRecording) cc.StopCallRecording();
            // Undoes SetBusy(1) from OnLoad, so new incoming calls are no longer answered busy.
            cc.SetBusy(0);
            if (action == CallAction.Testcall)
            {
                cc.StopRecording();
                cc.StopTestCall();
                try { File.Delete(strTestFile); } catch (Exception e) { Log.AplExLog("CallForm test file", e); }
                return;
            }
            // Whole seconds of talk; 0 when the call never connected.
            int sec = (int)swTalk.Elapsed.TotalSeconds;
            DataCommon.DC_RECENTS_TYPE type = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD;
            // A stopwatch that is not running means no connect. An incoming call is then logged
            // ABSENT. An outgoing one is logged BUSY when the cause was user busy, and otherwise
            // REJECT or CANCEL, depending on whether the end event was a reject.
            if (!swTalk.IsRunning)
            {
                if (action == CallAction.Incoming) type = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT;
                else if (nCause == (int)CallControl.CCDissconnectMethod.CCPROP_CAUSE_USER_BUSY) type = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_BUSY;
                else type = bRejected ? DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_REJECT : DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_CANCEL;
            }
            DataCommon.DC_RECENTS_DIR dir = action == CallAction.Incoming ? DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV : DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND;
            // The start time is stored to the minute, as year-month-day hour:minute.
            new DataCommon().setRecents(dtStart.ToString("yyyy-MM-dd HH:mm"), dir, type, sec, telNumber, 0, contactId);
            if (action == CallAction.Outgoing)
            {
                if (swTalk.IsRunning)
                {
                    // The 050 charge, and what the chosen mobile plan would have charged.
                    uint total = charge(MainForm.enCarrierPlan, sec);
                    uint mobile = charge((DataCommon.DC_CARRIER_PLAN)SettingsRegistry.getMobilePlan(), sec);
                    // Books the charge, the saving against the mobile plan and the seconds. The
                    // saving is 0 unless the mobile plan costs more, so the unsigned subtraction
                    // cannot wrap: total 3000 and mobile 4500 give 1500.
                    DataCommon.DC_RESULT ret = DataCommon.BillAccumulateCheck(total, mobile > total ? mobile - total : 0, (uint)sec);
                    if (ret != DataCommon.DC_RESULT.DC_OK) Log.Error("BillAccumulateCheck ret = " + ret);
                }
                // Runs for every outgoing call, answered or not.
                mainForm.updateCallback();
            }
            mainForm.setRecents();
            // Reached for incoming and outgoing calls alike; test calls returned earlier.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).ResumeSendingConfirmStatus();
        }

        /// <summary>
        /// The store's charge for sec seconds to this number under plan, in 1/100 yen.
        /// </summary>
        private uint charge(DataCommon.DC_CARRIER_PLAN plan, int sec)
        {
            uint amount = 0;
            StringBuilder sb = new StringBuilder(64);
            // The number is normalized for the tariff lookup, falling back to the raw number.
            // amount starts at 0 and BillCheck fills it by ref; a failure is only logged.
            string number = DataCommon.getInstance().PhoneNormalizeNumber(telNumber, sb, sb.Capacity) == DataCommon.DC_RESULT.DC_OK ? sb.ToString() : telNumber;
            DataCommon.DC_RESULT ret = DataCommon.BillCheck(ref amount, number, plan, (uint)sec);
            if (ret != DataCommon.DC_RESULT.DC_OK) Log.Error("BillCheck ret = " + ret);
            return amount;
        }

        /// <summary>
        /// Starts the engine side once the window loads: it dials, answers, or records the test
        /// phase under the one-second countdown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CallControl cc = CallControl.GetInstance();
            // New incoming calls get "busy" while this window is open.
            cc.SetBusy(1);
            int ret;
            if (action == CallAction.Outgoing)
            {
                ret = cc.Call(callNumber, MainForm.nPrivacy);
            }
            else if (action == CallAction.Incoming)
            {
                ret = cc.Connect();
            }
            else
            {
                strTestFile = Path.Combine(Path.GetTempPath(), "050plus_testcall.wav");
                // The countdown starts at the recording length; OnTimer lowers it by one each
                // tick.
                nTestRemain = MainForm.nTestRecordtimer;
                lblTime.Text = nTestRemain.ToString();
                // Records from the input device chosen in settings.
                ret = cc.StartRecording(strTestFile, device(SettingsRegistry.getInDevice()));
                timer.Start();
            }
            if (ret != CallControl.CCOK)
            {
                Log.Error("CallForm " + action + " ret = " + ret);
                // Deferred with BeginInvoke, so EndSequence closes the window after OnLoad has
                // returned rather than from inside it.
                BeginInvoke(new MethodInvoker(delegate { EndSequence(false); }));
            }
        }

        /// <summary>
        /// Maps the settings entry that stands for the default device to the engine name
        /// "DefaultDevice"; any other name passes through unchanged.
        /// </summary>
        private static string device(string name)
        {
            return name == EJGetString.getString("STR_S6_10_11") ? "DefaultDevice" : name;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Once finish has run, the close that EndSequence asked for goes ahead untouched.
            if (bEnded)
            {
                return;
            }
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The close box hangs up; the end event closes the window.
                e.Cancel = true;
                hangup();
                return;
            }
            // Any other close reason, such as the application exiting, hangs up and finishes here
            // without waiting for the end event.
            CallControl.GetInstance().Hangup();
            finish();
        }

        /// <summary>
        /// A test call has no remote end to send an end event, and a failed Hangup sends none
        /// either, so both cases end locally. After a successful Hangup, the DISCONNECTED event
        /// does the ending.
        /// </summary>
        private void hangup()
        {
            if (action == CallAction.Testcall || CallControl.GetInstance().Hangup() != CallControl.CCOK)
            {
                EndSequence(false);
            }
        }

        #region engine callbacks (engine thread)
        private void onRegistered(int i_nState, int i_nParam1, int i_nParam2)
        {
            // Registration changes during a call still reach MainForm, posted to its UI thread.
            mainForm.BeginInvoke(new MethodInvoker(delegate { MainForm.setRegisterState(i_nState, i_nParam1, i_nParam2); }));
        }

        private void onCallStateChanged(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2)
        {
            Log.Trace("CallForm - onCallStateChanged State = " + i_nState + " Param1 = " + i_nParam1 + " Param2 = " + i_nParam2);
            // BeginInvoke returns at once, so the engine thread never waits on the UI; the posted
            // events run on the UI thread in arrival order.
            mainForm.BeginInvoke(new MethodInvoker(delegate { callStateChanged(i_nState, i_nParam1, i_nParam2); }));
        }

        private void onTestCallError(int i_nErrorInfo)
        {
            Log.Error("CallForm - onTestCallError = " + i_nErrorInfo);
            // The bEnded check runs on the UI thread, so an error arriving after the end does
            // nothing.
            mainForm.BeginInvoke(new MethodInvoker(delegate { if (!bEnded) EndSequence(false); }));
        }

        private void onRecordingError(int i_nErrorInfo)
        {
            Log.Error("CallForm - onRecordingError = " + i_nErrorInfo);
            mainForm.BeginInvoke(new MethodInvoker(delegate { if (!bEnded) EndSequence(false); }));
        }

        private void onDebugLog(string i_pszLog)
        {
            Log.WriteLog(i_pszLog);
        }
        #endregion

        private void callStateChanged(int state, int p1, int p2)
        {
            // Events that were queued before the end are dropped once finish has run.
            if (bEnded)
            {
                return;
            }
            switch (state)
            {
                case CallControl.EVENT_CALL_CALLING:
                    SoundPlayer.PlaySound(SoundPlayer.Sound.CALLING);
                    break;
                case CallControl.EVENT_CALL_RINGING:
                    SoundPlayer.PlaySound(SoundPlayer.Sound.RBT);
                    break;
                case CallControl.EVENT_CALL_EARLYMEDIA:
                    SoundPlayer.StopSound();
                    break;
                case CallControl.EVENT_CALL_CONNECTED:
                    SoundPlayer.StopSound();
                    mCallState = CallState.Talking;
                    swTalk.Start();
                    timer.Start();
                    // Calling OnTimer at once shows the time, the charge and the button states
                    // without waiting a full second.
                    OnTimer(null, null);
                    updateButtons();
                    break;
                case CallControl.EVENT_CALL_DISCONNECTED:
                case CallControl.EVENT_CALL_REJECTED:
                    // The reject flag and the cause are kept for the recents type chosen in
                    // finish.
                    bRejected = state == CallControl.EVENT_CALL_REJECTED;
                    nCause = p1;
                    string key = null;
                    // Only the causes listed here show an error dialog with the busy tone; normal
                    // clearing does so only when the second parameter is 484, and that value is
                    // also passed to the dialog. Any other cause ends silently.
                    switch ((CallControl.CCDissconnectMethod)p1)
                    {
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_NORMAL_CLEARING:
                            if (p2 == 484) key = "E_SIP_1_14";
                            break;
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_USER_BUSY:
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_NOT_REACHABLE:
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_DESTINATION_OUT_OF_ORDER:
                            key = "E_SIP_1_8";
                            break;
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_NO_USER_RESPONDING:
                            key = "E_SIP_1_7";
                            break;
                        case CallControl.CCDissconnectMethod.CCPROP_CAUSE_NO_ROUTE_DESTINATION:
                            key = "STR_S1_2_8";
                            break;
                    }
                    if (key != null)
                    {
                        SoundPlayer.PlaySound(SoundPlayer.Sound.BT);
                        MainForm.ErrorDialog(EJGetString.getString(key), key == "E_SIP_1_14" ? p2 : 0);
                    }
                    EndSequence(action == CallAction.Incoming);
                    break;
            }
        }

        /// <summary>
        /// Once a second: talk time, charge and RTP check; in a test call, the phase countdown.
        /// </summary>
        private void OnTimer(object sender, EventArgs e)
        {
            CallControl cc = CallControl.GetInstance();
            if (action == CallAction.Testcall)
            {
                // Test call example: a recording length of 5 shows 5, then 4, 3, 2, 1; the tick
                // that reaches 0 stops the recording and starts playback with the play length.
                // Reaching 0 in playback, or a failed StopRecording, ends the call.
                if (--nTestRemain > 0)
                {
                    lblTime.Text = nTestRemain.ToString();
                }
                else if (bTestPlaying || cc.StopRecording() != CallControl.CCOK)
                {
                    EndSequence(false);
                }
                else
                {
                    bTestPlaying = true;
                    nTestRemain = MainForm.nTestPlaytimer;
                    lblTime.Text = nTestRemain.ToString();
                    if (cc.StartTestCall(MainForm.strTestcallServerAddress, MainForm.usTestcallServerPort, strTestFile, device(SettingsRegistry.getOutDevice())) != CallControl.CCOK)
                    {
                        EndSequence(false);
                    }
                }
                return;
            }
            int sec = (int)swTalk.Elapsed.TotalSeconds;
            // Whole seconds shown as h:mm:ss, so 75 becomes 00:01:15.
            lblTime.Text = TimeSpan.FromSeconds(sec).ToString();
            if (lblAmount.Visible)
            {
                uint amount = charge(MainForm.enCarrierPlan, sec);
                // amount is in 1/100 units; adding 99 rounds up to whole units, so 1201 shows 13
                // and 1200 shows 12.
                lblAmount.Text = ((amount + 99) / 100).ToString() + EJGetString.getString("STR_S6_3_22");
            }
            // No packet received since the last tick while talking: show the RTP warning.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CallControl.RtpCount_t)));
            // The engine fills the unmanaged buffer, which is copied into a managed struct and
            // then freed. sec > 0 skips the first tick, which has no earlier count, and the
            // warning shows only while Talking, not on Hold.
            if (cc.GetRtpCount((uint)sec, p) == CallControl.CCOK)
            {
                CallControl.RtpCount_t count = (CallControl.RtpCount_t)Marshal.PtrToStructure(p, typeof(CallControl.RtpCount_t));
                pbRtpWarn.Visible = sec > 0 && mCallState == CallState.Talking && count.recv == nLastRecv;
                nLastRecv = count.recv;
            }
            Marshal.FreeHGlobal(p);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            CallControl cc = CallControl.GetInstance();
            Button btn = (Button)sender;
            if (btn == btnHangup)
            {
                hangup();
                return;
            }
            // Keypad keys are recognised by their parent panel; the digit is added to the display
            // only if the engine accepted the tone.
            if (btn.Parent == pnlDtmf)
            {
                if (cc.SendDtmf(btn.Text[0]) == CallControl.CCOK) lblDtmf.Text += btn.Text;
            }
            else if (btn == btnMute)
            {
                // Each toggle changes its local flag or state only when the engine call succeeds,
                // so the flag and the engine stay in step.
                if (cc.SetMicMute(bMute ? 0 : 1) == CallControl.CCOK) bMute = !bMute;
            }
            else if (btn == btnHold)
            {
                if (mCallState == CallState.Talking && cc.Hold(SoundPlayer.GetHoldFile()) == CallControl.CCOK) mCallState = CallState.Hold;
                else if (mCallState == CallState.Hold && cc.Retrieve() == CallControl.CCOK) mCallState = CallState.Talking;
            }
            else if (btn == btnRecord)
            {
                if (bRecording)
                {
                    cc.StopCallRecording();
                    bRecording = false;
                }
                else
                {
                    string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "050Plus");
                    Directory.CreateDirectory(dir);
                    // Files go to a 050Plus folder under Documents, named by local time to the
                    // second plus the number; bRecording becomes true only if the engine started.
                    bRecording = cc.StartCallRecording(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd_HHmmss_") + telNumber + ".wav")) == CallControl.CCOK;
                }
            }
            else if (btn == btnKeypad)
            {
                pnlDtmf.Visible = !pnlDtmf.Visible;
            }
            else if (btn == btnAudio)
            {
                // The sound settings and the contacts list are built once to cover the whole
                // client area; later presses only show them and bring them to front.
                if (settingsSound == null)
                {
                    settingsSound = new SettingsSound();
                    Controls.Add(settingsSound);
                    settingsSound.Bounds = ClientRectangle;
                    settingsSound.setControl();
                }
                settingsSound.Show();
                settingsSound.BringToFront();
            }
            else if (btn == btnContacts)
            {
                if (contactsList == null)
                {
                    contactsList = new ContactsList();
                    Controls.Add(contactsList);
                    contactsList.Bounds = ClientRectangle;
                    contactsList.setCallFormSize(ClientSize.Width, ClientSize.Height);
                    contactsList.ItemClick += OnContactClick;
                    contactsList.setContactsAll();
                }
                contactsList.Show();
                contactsList.BringToFront();
            }
            // Every click except hangup refreshes the enabling and the on/off images.
            updateButtons();
        }

        /// <summary>
        /// The detail view is built once, stacked above the list, and reused for each contact
        /// clicked.
        /// </summary>
        private void OnContactClick(int id)
        {
            if (contactsDetail == null)
            {
                contactsDetail = new ContactsDetail(null);
                Controls.Add(contactsDetail);
                contactsDetail.Bounds = ClientRectangle;
            }
            contactsDetail.setDetail(id, ContactsEdit.Screen.CallForm);
            contactsDetail.Show();
            contactsDetail.BringToFront();
        }

        /// <summary>
        /// Pressed state for each toggle: the mute flag, the Hold state, the recording flag and
        /// keypad visibility. Audio and Contacts are never on.
        /// </summary>
        private bool isOn(Button btn)
        {
            return btn == btnMute ? bMute : btn == btnHold ? mCallState == CallState.Hold : btn == btnRecord ? bRecording : btn == btnKeypad && pnlDtmf.Visible;
        }

        private void updateButtons()
        {
            bool talking = mCallState == CallState.Talking || mCallState == CallState.Hold;
            btnMute.Enabled = action != CallAction.Testcall;
            // Keypad, Hold and Record work only while connected; in a test call, Mute, Audio and
            // Contacts are off as well.
            btnKeypad.Enabled = btnHold.Enabled = btnRecord.Enabled = talking;
            btnAudio.Enabled = btnContacts.Enabled = action != CallAction.Testcall;
            foreach (Button btn in new Button[] { btnMute, btnKeypad, btnAudio, btnContacts, btnHold, btnRecord })
            {
                btn.BackgroundImage = image(btn.Name, isOn(btn));
                // The caption shows the state too: the images alone may not.
                if (btn != btnRecord) btn.ForeColor = isOn(btn) ? Color.Orange : Color.White;
            }
        }

        /// <summary>
        /// The call_* image of name, pressed ("_on") or not, in English where one exists.
        /// </summary>
        private static Image image(string name, bool on)
        {
            string s = name + (on ? "_on" : "");
            // When getLanguage is true, the "_eng" variant is tried first; GetObject returns null
            // for a missing resource, so the plain image is the fallback. For example,
            // call_btn_hold pressed tries call_btn_hold_on_eng, then call_btn_hold_on.
            Image img = MainForm.getLanguage() ? (Image)Resources.ResourceManager.GetObject(s + "_eng") : null;
            return img ?? (Image)Resources.ResourceManager.GetObject(s);
        }

        /// <summary>
        /// Shows the pressed image while the left button is held; MouseUp puts back the image for
        /// the button's real state.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button btn = (Button)sender;
            btn.BackgroundImage = image(btn.Name, true);
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = image(btn.Name, isOn(btn));
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Keypad.paintButton((Button)sender, e.Graphics, 22f);
        }

        /// <summary>
        /// Builds a flat, borderless button that takes no tab focus, wired to the shared click,
        /// paint and press handlers; name is also the resource key for its images.
        /// </summary>
        private Button addButton(Control parent, string name, string text, int x, int y, int w, int h)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.BackgroundImage = image(name, false);
            btn.Bounds = new Rectangle(x, y, w, h);
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.TabStop = false;
            btn.Click += new EventHandler(OnButtonClick);
            btn.Paint += new PaintEventHandler(Button_Paint);
            btn.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            btn.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// Adds a full-width, centred label on the transparent form background at height y.
        /// </summary>
        private Label addLabel(string name, int y, int h, float size)
        {
            Label lbl = new Label();
            lbl.Name = name;
            lbl.Bounds = new Rectangle(0, y, 320, h);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Font = new Font("MS UI Gothic", size, GraphicsUnit.Pixel);
            lbl.ForeColor = Color.White;
            lbl.BackColor = Color.Transparent;
            Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Builds the fixed 320×490 layout. The keypad panel covers the name and time area and
        /// stays hidden until Keypad is pressed. Keys go three per row in 106-pixel columns and
        /// 55-pixel rows below the 42-pixel digit label, so key index 4 lands at x 107, y 97. The
        /// timer ticks every 1000 ms but starts only on connect or for a test call.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(OnTimer);
            pnlDtmf = new Panel();
            pnlDtmf.Name = "pnlDtmf";
            pnlDtmf.Bounds = new Rectangle(0, 0, 320, 262);
            pnlDtmf.BackColor = Color.Black;
            pnlDtmf.Visible = false;
            lblDtmf = new Label();
            lblDtmf.Name = "lblDtmf";
            lblDtmf.Bounds = new Rectangle(0, 0, 320, 42);
            lblDtmf.TextAlign = ContentAlignment.MiddleCenter;
            lblDtmf.Font = new Font("MS UI Gothic", 24f, GraphicsUnit.Pixel);
            lblDtmf.ForeColor = Color.White;
            pnlDtmf.Controls.Add(lblDtmf);
            for (int i = 0; i < Keypad.KEYS.Length; i++)
            {
                addButton(pnlDtmf, "call_btn_" + Keypad.keyName(i), Keypad.KEYS.Substring(i, 1), 1 + i % 3 * 106, 42 + i / 3 * 55, 106, 54);
            }
            Controls.Add(pnlDtmf);
            lblName = addLabel("lblName", 30, 40, 24f);
            lblNumber = addLabel("lblNumber", 72, 26, 16f);
            lblTime = addLabel("lblTime", 110, 32, 22f);
            lblAmount = addLabel("lblAmount", 146, 26, 16f);
            pbRtpWarn = new PictureBox();
            pbRtpWarn.Bounds = new Rectangle(140, 190, 40, 40);
            pbRtpWarn.BackgroundImage = Resources.call_rtp_warn;
            pbRtpWarn.BackgroundImageLayout = ImageLayout.Stretch;
            pbRtpWarn.Visible = false;
            Controls.Add(pbRtpWarn);
            btnMute = addButton(this, "call_btn_mute", "Mute", 1, 270, 106, 68);
            btnKeypad = addButton(this, "call_btn_keypad", "Keypad", 107, 270, 106, 68);
            btnAudio = addButton(this, "call_btn_audio", "Audio", 213, 270, 106, 68);
            btnContacts = addButton(this, "call_btn_contacts", "Contacts", 1, 340, 106, 68);
            btnHold = addButton(this, "call_btn_hold", "Hold", 107, 340, 106, 68);
            btnRecord = addButton(this, "call_btn_none", "\u25CF", 213, 340, 106, 68);
            btnRecord.ForeColor = Color.Red;
            btnHangup = addButton(this, "call_btn_hangup", "End", 1, 414, 318, 70);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            BackgroundImage = Resources.app_bacground_black;
            ClientSize = new Size(320, 490);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            if (mainForm != null)
            {
                Icon = mainForm.Icon;
                Text = mainForm.Text;
            }
            FormClosing += new FormClosingEventHandler(OnFormClosing);
            ResumeLayout(false);
        }
    }
}

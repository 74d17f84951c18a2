/*
 * Runs the main window of a SIP calling client. The constructor reads either debug-file overrides
 * or release defaults, opens the log, and initializes DataCommon and CallControl. It then decides
 * whether the contract is in place, builds the five tab controls and picks the starting tab from
 * command-line or URI-scheme arguments. CallControl callbacks for registration and call state
 * arrive off the UI thread and are marshalled back with BeginInvoke. Registration state lives in
 * static flags (bRegistered, bRegsend) guarded by lockReg, and RegistryRetry re-issues Start when
 * the window is activated or the network changes. A periodic user-status request, system power and
 * session events, and the closing handlers decide when CallControl is restarted, stopped or has
 * its contract data cleared.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using static _050Plus.OnsiteKasukonMessageParser;
using static _050Plus.CallControl;

namespace _050Plus
{
    public partial class MainForm : Form, IRemoteObject
    {
        /// <summary>
        /// Path prefixes that UriScheme compares, with StartsWith, against the text left after
        /// strUrlScheme is removed from the last command-line argument.
        /// </summary>
        private static readonly string strWelcome = "welcome/";   // Uriスキーマ：Welcome
        private static readonly string strInitset= "initset/";    // Uriスキーマ：Initset
        private static readonly string strKeypad = "keypad/";   //Uriスキーマ：Keypad
        /// <summary>
        /// Scheme prefix that the last argument must start with before any URI routing happens;
        /// without it UriScheme falls through to its default result.
        /// </summary>
        private static readonly string strUrlScheme = "com050voip://";                  // Uriスキーマ

        /// <summary>
        /// Read-only defaults that are copied into the mutable statics below; debug-mode
        /// configuration can later replace those copies but never these originals.
        /// </summary>
        private static readonly string ro_strSipDomain = "voip-service.example";
        private static readonly string ro_strRtpServerAddress = "203.0.113.10";
        private static readonly string ro_strTestcallServerAddress = "203.0.113.20";
        /// <summary>
        /// Default key for decrypting the initset "info" parameter; the constructor swaps in a
        /// debug-file key only when that key is exactly 16 characters long.
        /// </summary>
        private static readonly string ro_strPrivateKey = "YOUR_16_CHAR_KEY";
        public static readonly string ro_strOnsiteServerAddress = "https://start.voip-service.example:443";
        public static readonly string ro_strKasukonServerAddress = "https://status-service.example:443";
        public static readonly string ro_strLogMailAddress = "log-send@voip-service.example";

        /// <summary>
        /// Set once in the constructor from file.debugConfig_init(); when true, many values below
        /// are taken from the debug configuration file instead of the defaults.
        /// </summary>
        public static bool mDebug = false;
        public static string strSipDomain = ro_strSipDomain;  //ドメイン

        /// <summary>
        /// Codec, transport, RTP interval and SRTP crypto settings that mainCCStart passes to
        /// CallControl before Start; debug_mode can replace each one when the file gives a value
        /// other than -1.
        /// </summary>
        public static int nCodec = 2;       //G711uLow
        public static int nSipTransport = 0;  //UDP
        public static int nRtpTransport = 0;  //RTP
        public static int nRtpInterval = 80; //Tx間隔[ms]
        public static int nRtpCrypt = CallControl.CC_CRYPTO_AES_CM_128_HMAC_SHA1_80;       //RTP暗号方式
        /// <summary>
        /// Set to true on every shutdown or contract-loss path before calls are ended and
        /// CallControl is stopped, and set back to false after a successful restart path;
        /// FormClosing uses it to skip the exit confirmation.
        /// </summary>
        public static bool bEndflg = false; //終了判断 
        /// <summary>
        /// Becomes true only when setRegisterState sees REGISTERED with param1 equal to 1, and
        /// false on every other registration outcome; OutgoingCall refuses to dial while it is
        /// false.
        /// </summary>
        public static bool bRegistered = false; //終了判断
        /// <summary>
        /// Nonzero enables the dummy RTP sender in mainCCStart; an interval of -1 means the
        /// interval property is not sent, so CallControl keeps its own value.
        /// </summary>
        public static int  nRtpDummy        = 1;
        public static int nDummyRtpInterval = -1; // RtpSend Interval [ms]
        public static string strRtpServerAddress = ro_strRtpServerAddress;
        /// <summary>
        /// Port paired with strRtpServerAddress for the dummy RTP sender; debug_mode replaces it
        /// only with a nonzero port.
        /// </summary>
        public static ushort usRtpServerPort = 50000;
        /// <summary>
        /// Debug-file values in milliseconds; debug_mode overwrites them when the file gives
        /// something other than -1.
        /// </summary>
        public static int nL1aTimer = 0; // 探索開始時間[ms]
        public static int nL2aTimer = 3000; // 探索終了時間[ms]
        /// <summary>
        /// SIP timer values in milliseconds where -1 means "not configured"; debug_mode sends any
        /// value other than -1 straight to CallControl as it reads the value.
        /// </summary>
        public static int nTimerN = -1;
        public static int nTimerX21 = -1;
        public static int nTimerX22 = -1;
        public static int nTimerR = -1;
        public static int nTimerU = -1;
        public static int nTimerS = -1;
        public static int nTimerV = -1;
        public static int nTimerWbase = -1;
        public static int nTimerWmax = -1;
        /// <summary>
        /// When 0, mainCCStart explicitly disables ping-pong; when 1, debug_mode also applies the
        /// TimerP and TimerQ overrides.
        /// </summary>
        public static int nPpEnable = 1;
        /// <summary>
        /// getOnsiteInfo stores the configured ping and pong intervals here converted from seconds
        /// to milliseconds, e.g. "30" becomes 30000; CancellationDataClear resets both to -1.
        /// </summary>
        public static int nTimerP = -1;
        public static int nTimerQ = -1;
        /// <summary>
        /// Test-call server and port; the constructor overrides them in debug mode only with a
        /// non-empty address and a nonzero port.
        /// </summary>
        public static string strTestcallServerAddress = ro_strTestcallServerAddress;
        public static ushort usTestcallServerPort = 59245;
        public static int nTestRecordtimer = 10;    //テスト着信録音時間[sec]
        public static int nTestPlaytimer = 12;      //テスト着信再生時間[sec]

        /// <summary>
        /// Caller-ID setting; mainCCStart maps true to PRIVACY_ENABLE and false to PRIVACY_DISABLE
        /// in nPrivacy before sending properties.
        /// </summary>
        public static bool bCallId = true;
        public static bool bKeypadDtmf = true;
        public static bool bAmount = true;
        public static bool bStartup = true;
        public static bool bRingtone = true;
        /// <summary>
        /// Shared privacy value with several writers: mainCCStart sets it from bCallId, debug_mode
        /// may then replace it, and editCallNumber overwrites it from the PhoneMakeUserPart result
        /// on every dial attempt.
        /// </summary>
        public static int nPrivacy = (int)CallControl.Privacy.PRIVACY_DISABLE;

        public static string strIFVersionNo = "7.0";
        /// <summary>
        /// Filled by getAplVersion, or by debug_mode from the file; versionCheck parses it with
        /// System.Version, so a non-version string ends the check through its exception handler.
        /// </summary>
        public static string strVersionNo = "";

        public static string strVersionCheckUrl = "";

        /// <summary>
        /// Contract state: read from the APL_INIT setting in the constructor, forced true when
        /// onsite use is off, and cleared by CancellationDataClear and by failed initialization.
        /// </summary>
        public static bool bInitialized = false;
        /// <summary>
        /// Whether log sending is enabled; useSendLog re-reads it from the registry after deciding
        /// whether the sending window has expired.
        /// </summary>
        public static bool bSendLog = false;
        public static string LogPassword = "";

        /// <summary>
        /// Account values filled from DataCommon by getOnsiteInfo, or from the debug file by
        /// debug_mode, and all reset to empty by CancellationDataClear.
        /// </summary>
        public static string strAuthId = "";//サーバ認証ID
        public static string strMyNumber = "";//050電話番号
        public static string strNicName = "";//表示名
        public static string strAuthenUser = "";//自050認証ID
        public static string strAuthenPass = "";//自050パスワード
        public static string strOnsitePassword = "";//オンサイトパスワード
        public static string strElemAuthState = "";//代理認可確認状態通知
        public static string strElemAuthContactNm = "";//代理認可確認者名称

        /// <summary>
        /// Validity window for the initset timestamp; UriScheme compares it with a count of whole
        /// minutes between now and the timestamp, in either direction.
        /// </summary>
        private static int nInitsetTime = 60;// [s]
        private static string strPrivateKey = ro_strPrivateKey;

        /// <summary>
        /// Server addresses that the constructor replaces with values from the configuration file
        /// when onsite use is enabled.
        /// </summary>
        public static string strOnsiteServerAddress = ro_strOnsiteServerAddress;
        public static string strKasukonServerAddress = ro_strKasukonServerAddress;
        // オンサイト・かすこん確認周期
        public static int confirmAuthenStateInterval = 0;
        public static int confirmUserStateInterval = 0;
        public static int confirmElemAuthStateInterval = 0;

        /// <summary>
        /// True in release builds; when false the contract check is skipped, the app counts as
        /// initialized and CallControl is started straight away in the constructor.
        /// </summary>
        public static bool bOnsiteEnable = true;

        //ログレベル
        public static int m_LogLevel = 5; 
        /// <summary>
        /// CallControl log switch and level, pushed by mainCCInitialize; in debug mode a
        /// non-negative value from the file replaces each one first.
        /// </summary>
        public static int m_nCcLogEnable = 1;            //CCLog 有効/無効
        public static int m_nCcLogLevel = 2;             //CCLog レベル

        /// <summary>
        /// Gateway address and the port actually used; getOnsiteInfo copies either the pay or the
        /// free port into usServerPort depending on nChargePlan.
        /// </summary>
        public static string strServerAddress = "";//転送GWアドレス
        public static ushort usServerPort = 0;//転送GWポート
        /// <summary>
        /// When nonzero, mainCCStart sets it as CallControl's local SIP port; 0 leaves the port
        /// choice to CallControl.
        /// </summary>
        public static ushort usSipLocalPort = 0;//SIPローカルポート
        public static ushort usPayGWPort = 0;//toll電話転送GWポート
        public static ushort usFreeGWPort = 0;//free電話転送GWポート

        public static bool bFriendMailFlg = false;//友紹コード送信可/不可
        public static string strIntroductionCode = "";//友紹コード
        public static int nChargePlan = (int)DataCommon.DC_CHARGE_PLAN.DC_CHARGE_PLAN_TOLL;//課金プラン
        public static int nTicketDate = -1;//無料通話券有効期限残日数
        public static DataCommon.DC_CARRIER_PLAN enCarrierPlan = DataCommon.DC_CARRIER_PLAN.DC_CARRIER_PLAN_NTTCOM_050PLUS;//キャリア
        /// <summary>
        /// Period in seconds of regtimer; after each period onTimer_UndecidedReg sets bRegsend
        /// again so another RegistryRetry may run, e.g. 30 gives a 30000 ms timer.
        /// </summary>
        public static int m_nRegTimer = 30;// 転送GW再登録時間[sec]
        /// <summary>
        /// Gate for RegistryRetry: true allows one Start retry, and RegistryRetry clears it;
        /// setRegisterState and onTimer_UndecidedReg set it back to true.
        /// </summary>
        public static bool bRegsend = false;
        public static string strLogMailAddress = ro_strLogMailAddress;
        /// <summary>
        /// While true, OnSelecting cancels every tab change; setKeypadTelNumber(string) clears it.
        /// </summary>
        public static bool bControlLogin = false;            // ログイン処理中フラグ
        /// <summary>
        /// Call form and call state cached on suspend, so that AppEnd_Sequence can end that call
        /// after resume or at shutdown.
        /// </summary>
        private static CallForm callForm_temp = null;
        private static CallForm.CallState mCallState_temp = CallForm.CallState.Idle;
        public static string strCreditcardUrl = "https://welcome.voip-service.example/web/cardInfoInput.do";//クレジットカード登録ダイアログ用URL
        /// <summary>
        /// Serializes updates of bRegistered, bRegsend and regtimer among setRegisterState,
        /// RegistryRetry, onTimer_UndecidedReg and resume handling.
        /// </summary>
        private static object lockReg = new object();
        /// <summary>
        /// Installation directory worked out in the constructor from the registry path; it stays
        /// empty when that path is shorter than two characters.
        /// </summary>
        public static string InstallDir = "";
        /// <summary>
        /// Windows Forms timer created by startLogTimer that calls useSendLog once a minute on the
        /// UI thread.
        /// </summary>
        public static System.Windows.Forms.Timer logTimer = null;

        FileIO file = new FileIO();

        /// <summary>
        /// Measures how long the incoming-call popup stays open; onIncoming turns this into the
        /// duration stored in the recents entry.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        private static TimeSpan ts;
        public static DateTime dtIncomingTime;
        /// <summary>
        /// Cache of the unicast addresses seen by the previous NetworkInterface_get call, in
        /// enumeration order; the first null slot marks the end of the list, and there are 256
        /// slots.
        /// </summary>
        private string[] strIPAddress = new string[256];
        /// <summary>
        /// Set when CallControl reports CCCALL_STATE_ERROR; after the popup closes without an
        /// answer, onIncoming uses it to tell a remote disconnect from a user reject.
        /// </summary>
        public bool bIncomingFlag = false;
        /// <summary>
        /// True only while onIncoming is inside the popup's ShowDialog; disconnect handling uses it
        /// to decide whether to wait for the popup to exist.
        /// </summary>
        public bool bIncoming = false;
        /// <summary>
        /// Checked in MainForm_Load before the immediate status-check timer is created.
        /// </summary>
        private bool bSendConfirmUserState = true;
        /// <summary>
        /// Send-log start time, parsed from the registry by useSendLog, or DateTime(0) when it is
        /// missing or unreadable.
        /// </summary>
        public static DateTime dtSendLog;
        /// <summary>
        /// Base time from the server, or from the local clock when no server time is available;
        /// getCurrentTime adds swTime's elapsed seconds to it.
        /// </summary>
        public static DateTime dtAccessTime;
        public static Stopwatch swTime;
        /// <summary>
        /// Hours during which log sending stays available after it is enabled; 168 hours is 7 days,
        /// and the debug file can override it.
        /// </summary>
        public const int LOG_AVAILABLE_PERIOD = 168;                           //送信可能期間[h]
        /// <summary>
        /// regtimer paces registration retries, and KeypadUpdtimer is a one-shot 2 s timer that
        /// resets the keypad status label after an error message.
        /// </summary>
        public static System.Threading.Timer regtimer;
        public static System.Threading.Timer KeypadUpdtimer;

        /// <summary>
        /// Periodic status-check timer and the request it sends; the request's number, password and
        /// timing are filled just before the timer is created.
        /// </summary>
        private System.Threading.Timer timerConfirmUserState;
        private ConfirmUserStatusRequest confirmUserStatusRequest;

        /// <summary>
        /// Result of the previous NetworkInterface_get (0 to 3); 2 means no usable interface was
        /// up, which changes how the next event is handled.
        /// </summary>
        private int beforNetworkStatus;

        /// <summary>
        /// Set when DataCommon initialization fails and the constructor returns early; FormClosing
        /// then exits without the CallControl shutdown sequence.
        /// </summary>
        public bool bCrash = false;

        private Contacts contacts;
        private Favorites favorites;
        private Settings settings;
        private Keypad keypad;
        private Recents recents;

        /// <summary>
        /// Callback delegates kept in fields, so that SetCallControlDelegate can hand the same
        /// instances back to CallControl after each call form closes.
        /// </summary>
        private CallControl.PFChangeRegisterStateDelegate onRegisteredDelegate;
        private CallControl.PFChangeCallStateDelegate onCallStateChangedDelegate;
        private CallControl.PFTestCallErrorDelegate onTestCallErrorDelegate;
        private CallControl.PFTestRecordingErrorDelegate onRecordingErrorDelegate;
        private CallControl.PFDebugLogDelegate onDebugLogDelegate;

        /// <summary>
        /// Incoming-call popup while it exists; it is set to null once the answer or reject path
        /// has closed it.
        /// </summary>
        private IncomingPopup cIncoming;
        private bool bVersionChecked = false;

        /// <summary>
        /// Startup sequence: configuration, logging, DataCommon, CallControl initialization,
        /// contract state, tab contents, argument routing, then an optional immediate CallControl
        /// start and Show.
        /// </summary>
        public MainForm(string[] args)
        {
            // Must run first so that the tab pages exist before the child controls are added to
            // them further down.
            InitializeComponent();
       
            //呼出しスレッドのCountry Codeにあわせて、スレッドの CURRENT_UI_CULTURE を更新する
            try
            {
                // Makes threads created later (timer callbacks, the version-check thread) use the
                // same UI culture as the starting thread, which getLanguage and resource lookups
                // read; any exception is ignored.
                CultureInfo.DefaultThreadCurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }
            catch { }

            // デバッグ用設定ファイル読込
            mDebug = file.debugConfig_init();
            // Each debug override is applied only when the file gives a usable value: not -1, not
            // empty, not 0, or for the key exactly 16 characters.
            if (mDebug)
            {
                //set log level
                int nLogLevel = file.getLogLevel();
                if (-1 != nLogLevel)
                {
                    m_LogLevel = nLogLevel;
                    Log.setLogLevel(m_LogLevel);
                }

                //Set log output
                int nLogOutput = file.getLogOutput();
                if (-1 != nLogOutput)
                {
                    Log.setLogOutput(nLogOutput);
                }

                // Replaces the initset validity window used by UriScheme.
                int nWelcometime = file.getInitsetTime();
                if (-1 != nWelcometime)
                {
                    nInitsetTime = nWelcometime;
                }
                string strKey = file.getInitsetKey();
                // A key of any other length is ignored and the built-in key stays in use.
                if (strKey.Length == 16)
                {
                    strPrivateKey = strKey;
                }

                string strSvrAddress = "";
                int nTimerVal = 0;
                ushort usSvrPort = 0;
                strSvrAddress = file.getTestServerAddress();
                if (strSvrAddress.Length != 0)
                {
                    strTestcallServerAddress = strSvrAddress;
                }
                usSvrPort = file.getTestServerPort();
                if (usSvrPort != 0)
                {
                    usTestcallServerPort = usSvrPort;
                }
                nTimerVal = file.getTestRecordtimer();
                if (-1 != nTimerVal)
                {
                    nTestRecordtimer = nTimerVal;
                }
                nTimerVal = file.getTestPlaytimer();
                if (-1 != nTimerVal)
                {
                    nTestPlaytimer = nTimerVal;
                }

                // Log password and interface version are replaced only by non-empty file values.
                string strLogPassword = file.getLogPassword();
                if (strLogPassword.Length != 0)
                {
                    LogPassword = strLogPassword;
                }
                string strIfVer = file.getIFVersion();
                if (strIfVer.Length != 0)
                {
                    strIFVersionNo = strIfVer;
                }
            }
            else
            {
                //リリースではConfigファイルからログ設定を取り込まない。
                m_nCcLogEnable = 1;     // Call Control Log ON
                // Release builds ignore the file: CallControl logging is on at level 2, the log
                // level comes from the field, and output mode 1 is set.
                m_nCcLogLevel = 2;
                Log.setLogLevel(m_LogLevel);
                Log.setLogOutput(1);
            }

            // ログファイルオープン
            Log.LogOpen();
            // The log must already be open here, so this is the first trace line written.
            Log.Trace("050plus アプリ起動>>");

            try
            {
                // Subscribes to power suspend and resume; MainForm_Closed removes the same
                // handler, and a failure here is only logged.
                Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            }
            catch (Exception e)
            {
                Log.AplExLog("PowerModeChanged EventAdd ", e);
            }

            Log.Trace("Lang =" + System.Threading.Thread.CurrentThread.CurrentCulture?.ToString());

            // Copies the stored send-log switch into the logger before any further logging
            // decisions are made.
            bSendLog = SettingsRegistry.getSendLog();
            Log.setSendLog(bSendLog);

            // Assembly version, or a debug-file override, used later by versionCheck.
            strVersionNo = getAplVersion();

            confirmUserStatusRequest = new ConfirmUserStatusRequest();

            // Writes the stored startup setting back through setStartup, which the existing
            // comment ties to switching to a login entry.
            SettingsRegistry.setStartup(SettingsRegistry.getStartup());          //Loginに切り替え

            //音声データ初期化
            Log.Trace("SoundPlayer初期化>>");
            // Sound data is loaded before DataCommon and CallControl, so ringtones are available
            // to later steps.
            SoundPlayer.InitSound();
            Log.Trace("SoundPlayer初期化<<");
            //Data Common 初期化
            Log.Trace("DataCommon初期化>>");
            // DataCommon is a singleton; every later settings read and phone-number helper in this
            // class depends on this initialize succeeding.
            DataCommon dataCommon = DataCommon.getInstance();
            DataCommon.DC_RESULT ret = dataCommon.initialize();
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("DataCommon初期化<< ret = " + ret);
                // Codes below -100 show the generic initialization error, others show the code,
                // e.g. a result of -5 shows the DC error text followed by "(-5)".
                if ((int)ret < -100)
                {
                    System.Windows.Forms.MessageBox.Show(EJGetString.getString("INIT_ERROR"),
                                                       EJGetString.getString("STR_C_ERR"),
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(EJGetString.getString("DC_ERROR") + "(" + ret + ")",
                                                       EJGetString.getString("STR_C_ERR"),
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       System.Windows.Forms.MessageBoxIcon.Error);
                }
                // Returning here leaves the tabs empty, CallControl uninitialized and the form not
                // shown; bCrash tells FormClosing to skip the shutdown calls.
                bCrash = true;
                return;
            }

            // getLanguage returns true for any UI culture other than ja-JP, which selects English
            // in DataCommon.
            DataCommon.DC_LANG dc_lang = getLanguage() ? DataCommon.DC_LANG.DC_LANG_EN : DataCommon.DC_LANG.DC_LANG_JA;
            dataCommon.SetLang(dc_lang);

            Log.Trace("DataCommon初期化<<");

            //表示前に初期化の判断する
            Log.Trace("初期化済み判定>>");
            // On the first run, default parameters are written before anything reads them.
            if (!SettingsRegistry.getInitialized())
                SettingsRegistry.setDefaultParam();
            Log.Trace("初期化済み判定<<");

            //Call Control 初期化
            Log.Trace("CallControl初期化>>");
            // A failure here is only logged; startup continues, and later CallControl calls simply
            // return their own error codes.
            int nRet = mainCCInitialize();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CC初期化エラー:" + nRet);
            }
            Log.Trace("CallControl初期化<<");

            DisplayConfigurationsInLog();

            //インストールパス取得
            try
            {
                // The stored path loses its first and last characters and then the executable's
                // file name, leaving the directory; a value shorter than two characters logs an
                // error and InstallDir stays empty.
                string strInstall = SettingsRegistry.getInstallPath();
                if (strInstall.Length >= 2)
                {
                    string strwk = strInstall.Remove(0, 1);//先頭要素削除
                    InstallDir = strwk.Remove(strwk.Length - 1, 1).Replace("050 plus Win.exe", ""); //末尾削除
                }
                else
                {
                    Log.Error("getInstallPath1 Error");
                }
            }
            catch
            {
                Log.Error("getInstallPath2 Error");
            }
            
            // オンサイト接続利用可能可否の取得
            // DebugMode:アプリ内で保持
            // ReleaseMode:ログインPを見に行く
            if (mDebug)
            {
                // Only debug mode can turn onsite use off; release builds always keep it on.
                bOnsiteEnable = file.getOnsiteEnable();
            }
            else
            {
                bOnsiteEnable = true;
            }
            // Without onsite use the app counts as contracted, and the remembered tab is set to
            // the keypad (index 2) with no sub-page.
            if (bOnsiteEnable == false)
            {
                Log.Trace("オンサイ無効：DebugMode");
                // オンサイト接続しない場合は初期化済みポップアップを表示しない
                bInitialized = true;
                SettingsRegistry.setTabIndex(2);
                SettingsRegistry.setSubIndex(0);
            }
            else
            {

                // 契約済みであるか否かを判定する
                Log.Trace("契約済みチェック>>");
                StringBuilder tmpStr = new StringBuilder(32);
                // APL_INIT "0" means not contracted, any other number means contracted, and a
                // failed read also means not contracted.
                ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.APL_INIT, tmpStr, tmpStr.Capacity);
                if (ret == DataCommon.DC_RESULT.DC_OK)
                {
                    if (Int32.Parse(tmpStr.ToString()) == 0)
                    {
                        bInitialized = false;
                    }
                    else
                    {
                        bInitialized = true;
                    }
                }
                else
                {
                    bInitialized = false;
                }

                // Onsite and status server addresses are taken from the configuration file in both
                // build types.
                strOnsiteServerAddress = file.getOnsiteServerAddress();
                strKasukonServerAddress = file.getKasukonServerAddress();

                //契約済みチェック定期送信周期取得
                confirmAuthenStateInterval = (file.getConfirmAuthenStateInterval() == "") ? 10 : Convert.ToInt32(file.getConfirmAuthenStateInterval());
                confirmUserStateInterval = (file.getConfirmUserStateInterval() == "") ? 43200 : Convert.ToInt32(file.getConfirmUserStateInterval());
                confirmElemAuthStateInterval = (file.getConfirmElemAuthStateInterval() == "") ? 10 : Convert.ToInt32(file.getConfirmElemAuthStateInterval());

                // Only debug mode pushes addresses, an HTTP timeout (-1 unless the file gives 0 or
                // more) and the certificate-error setting to the default controller instance.
                if (mDebug == true)
                {
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SetOnsiteKasukonParams(strOnsiteServerAddress, strKasukonServerAddress);
                    int nOnsiteTimeOut = -1;
                    int nOnsiteFileData = file.getOnsiteHTTPTimeOut();
                    if (nOnsiteFileData > -1)
                    {
                        nOnsiteTimeOut = nOnsiteFileData;
                    }
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SetOnsiteKasukonTimeOutRequest(nOnsiteTimeOut);

                    //本番検証時は証明書検証はするように
                    bool bIgnoreCertificate = false;
                    // Certificate errors are ignored only when the file gives exactly 1; a missing
                    // value or any other value keeps verification on.
                    int iOnsiteIgnoreCertificate = file.getOnsiteIgnoreCertErr();
                    if (iOnsiteIgnoreCertificate > -1)
                    {
                        bIgnoreCertificate = (iOnsiteIgnoreCertificate == 1);
                    }

                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SetOnsiteIgnoreCertError(bIgnoreCertificate);
                }
            }//if (bOnsiteEnable == false)

            //keypadの初期化
            keypad = new Keypad();
            tabItemKeypad.Controls.Add(keypad);

            //favoritesの初期化
            favorites = new Favorites(this);
            tabItemFavorites.Controls.Add(favorites);

            //contactsの初期化
            contacts = new Contacts(this);
            tabItemContacts.Controls.Add(contacts);

            //recentsの初期化
            recents = new Recents(this);
            tabItemRecents.Controls.Add(recents);

            //settingsの初期化
            settings = new Settings(this, onInitializeFinished, onCancelServiceFinished);
            tabItemSettings.Controls.Add(settings);
            Log.Trace("アプリ初期化<<");

            //コマンドライン実行できるように
            int nType = UriScheme(args, true);
            Log.Trace("type = " + nType);
            // With no contract the welcome menu opens in Settings; with a contract the keypad tab
            // opens instead.
            if (nType == 1)
            {
                if (!bInitialized)
                {
                    tabControlMain.SelectTab(tabItemSettings);
                    settings.showWelcomeMenu();
                }
                else
                {
                    tabControlMain.SelectTab(tabItemKeypad);
                }
            }
            else if (nType == 2)
            {
                // Initset: Settings opens on the default page that UriScheme has just filled.
                tabControlMain.SelectTab(tabItemSettings);
                settings.showDefault();
            }
            else if (nType == 3)
            {
                // Keypad: the keypad tab opens with the number UriScheme placed in it, and the
                // Settings pages are hidden.
                tabControlMain.SelectTab(tabItemKeypad);
                settings.allHide();
            }
            else
            {
                // Tabと選択したSettings項目を表示する
                int nTabidx = SettingsRegistry.getTabIndex();
                int nsubidx = SettingsRegistry.getSubIndex();
                Log.Trace("idx = "+nTabidx + " sub = " + nsubidx);
                // 契約済みの場合はキーパッドタブを表示する
                if (bInitialized && nsubidx == (int)SettingsRegistry.subSetting.m_ContractFin)
                {
                    nTabidx = 2;
                    nsubidx = 0;
                }
                try
                {
                    // Sub-page 0 restores the tab only when contracted; otherwise the welcome menu
                    // is shown.
                    if (nsubidx == 0)
                    {
                        if (bInitialized)
                        {
                            tabControlMain.SelectedIndex = nTabidx;
                        }
                        else
                        {
                            tabControlMain.SelectTab(tabItemSettings);
                            settings.showWelcomeMenu();
                        }
                    }
                    else
                    {
                        // A remembered sub-page is used once: it is reset to 0, and if it was a
                        // cancellation page the contract data is cleared before Settings opens.
                        SettingsRegistry.setSubIndex(0);
                        if (nsubidx == (int)SettingsRegistry.subSetting.m_CancellationConfirm || nsubidx == (int)SettingsRegistry.subSetting.m_Cancellationcom)
                        {
                            CancellationDataClear();
                        }
                        tabControlMain.SelectTab(tabItemSettings);
                    }
                }
                catch(Exception e)
                {
                    Log.AplExLog("MainForm tabControlMain", e);
                }

            }
            // IF3-11-4取得までフリーコール使用不可にするため変更（現在時刻取得前でもフリーコールができる問題修正）
            if (bOnsiteEnable == false)
            {
                dtAccessTime = DateTime.Now;

                startWatch();
                // DataCommon receives the time as 14 digits in yyyyMMddHHmmss order.
                string strUTC = dtAccessTime.ToString("yyyyMMddHHmmss");
                ret = DataCommon.getInstance().TimeInitialize(strUTC);
                if (ret != DataCommon.DC_RESULT.DC_OK)
                {
                    Log.Error("DCTimeInitialize ret =" + ret);
                }

                //dll読み込み順番変更安定のため
                DirectoryInfo nttcomDir = new DirectoryInfo(".");
                string strEcParam = nttcomDir.FullName + "\\ec_param.bin";
                string strGijiParam = nttcomDir.FullName + "\\nttgiji.par";
                if (File.Exists(strEcParam))
                {
                    nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_AUDIO_PARAM_FILE, strEcParam);
                    if (nRet == CallControl.CCOK)
                        Log.Trace("LOAD:ec_param.bin");
                }
                if (File.Exists(strGijiParam))
                {
                    nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_NVE_PARAM_FILE, strGijiParam);
                    if (nRet == CallControl.CCOK)
                        Log.Trace("LOAD:nttgij.par");
                }

                // Starting here registers with the gateway; the outcome arrives later through
                // onRegistered.
                nRet = mainCCStart();
                if (nRet != CallControl.CCOK)
                {
                    Log.Error("CC開始エラー:" + nRet);
                }
                bEndflg = false;
            }

            // Decides whether the log-send button is shown and may switch sending off; the minute
            // timer is started only if sending is still on afterwards.
            useSendLog();
            if (bSendLog)
            {
                startLogTimer();
            }

            // The form shows itself at the end of the constructor, after the start tab has been
            // chosen.
            base.Show();
        }

        /// <summary>
        /// Returns the assembly version as text, unless the debug file gives a non-empty app
        /// version, which then wins.
        /// </summary>
        public string getAplVersion()
        {
            string strversion = "";
            strversion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Log.Trace("## Binary Application Version :" + strversion);
            string strAppVersion = file.getAppVersion();
            if (strAppVersion.Length != 0)
            {
                strversion = strAppVersion;
                Log.Trace("## Debug Ovewrite Version:" + strversion);
            }
            return strversion;
        }
        /// delegateセット
        public void SetCallControlDelegate()
        {
            CallControl.GetInstance().SetDelegate(onRegisteredDelegate, onCallStateChangedDelegate
                , onTestCallErrorDelegate, onRecordingErrorDelegate, onDebugLogDelegate);
        }

        /// <summary>
        /// Places an outgoing call from Favorites or the keypad: registered, dialable and approved
        /// numbers only, with id the contact's or -1.
        /// </summary>
        public void OutgoingCall(string strTelNum, int id)
        {
            // Full-width digits and signs become ASCII and every other character is dropped, e.g.
            // "０３-１２３４" becomes "031234"; this display string goes to the call form.
            string strSetCharFullByte = editCharacterByte(strTelNum);

            //Register Check
            if (bRegistered == false)
            {
                Log.Trace("OutgoingCall : Register Check NG");
                return;
            }

            //Call number Check
            string str = editCallNumber(strSetCharFullByte);
            // An empty result means DataCommon could not build a user part or the number was
            // empty; the method again returns silently.
            if ((str == null) || (str.Length == 0))
            {
                Log.Trace("OutgoingCall : editCallNumber Check NG");
                return;
            }

            // Numbers that DataCommon does not approve produce an error dialog instead of a call.
            if (!CheckCallNumber(str))
            {
                ErrorDialog(EJGetString.getString("STR_S5_1_4"), 0);
                return;
            }

            // The main form stays hidden while ShowDialog blocks, and the call form opens at the
            // main form's position.
            this.Hide();
            CallForm callForm = new CallForm(strSetCharFullByte, CallForm.CallAction.Outgoing, str, id);

            callForm.setCallInstance(callForm);

            callForm.StartPosition = FormStartPosition.Manual;
            callForm.Location = Location;
            callForm.ShowDialog();

            // Handlers are re-registered before the form becomes visible again.
            SetCallControlDelegate();
            TopLevel = true;

            this.Show();
            // Minimizing and then restoring brings the window back to the front; the form then
            // takes the call form's last position.
            WindowState = FormWindowState.Minimized;
            WindowState = FormWindowState.Normal;
            StartPosition = FormStartPosition.Manual;
            Location = callForm.Location;
        }

        /// <summary>
        /// keypad用の電話番号を設定する
        /// </summary>
        /// <param name="number">電話番号</param>
        public void setKeypadTelNumber(string number)
        {
            // Clears the login flag so that OnSelecting no longer cancels the switch to the keypad
            // tab.
            bControlLogin = false;
            keypad.setTelNumber(number);
            tabControlMain.SelectedTab = tabItemKeypad;
        }
        /// <summary>
        /// Overload that selects the keypad tab first and then passes the contact id with the
        /// number.
        /// </summary>
        public void setKeypadTelNumber(int contactId, string number)
        {
            tabControlMain.SelectedTab = tabItemKeypad;
            keypad.setTelNumber(contactId, number);
        }

        /// <summary>
        /// エラーダイアログ
        /// </summary>
        /// <param name="mes">エラー内容</param>
        public static void ErrorDialog(string mes, int code)
        {
            string str = mes;
            if (code != 0)
            {
                str = str + "(" + code + ")";
            }
            CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), str, "");
            dialog.Owner = Program.GetMainForm();
            dialog.ShowDialog();
            Log.Error(str);
        }
        private delegate void StartupNextInstanceDelegate(params object[] parameters);
        /// <summary>
        /// Entry point for the arguments of a second launch; parameters[0] must be the string array
        /// of that launch's arguments.
        /// </summary>
        public void StartupNextInstance(params object[] parameters)
        {
            Activate();
            string[] args = (string[])parameters[0];
            // Nothing is routed while a call is in progress; otherwise routing is queued on the UI
            // thread with BeginInvoke.
            if (CallForm.mCallState == CallForm.CallState.Idle)
            {
                this.BeginInvoke(
                    new MethodInvoker(
                        delegate
                        {
                            // bInit is passed as false; results 0 and 1 with a contract in place
                            // change nothing here except the final refresh.
                            int nType = UriScheme(args, false);
                            int n = tabControlMain.SelectedIndex;
                            if (nType == 1)
                            {
                                if (!bInitialized)
                                {
                                    // Tab 4 is Settings and tab 2 is the keypad; the tab is
                                    // selected only when it is not already showing.
                                    if (n != 4) tabControlMain.SelectTab(tabItemSettings);
                                    settings.showWelcomeMenu();
                                }
                            }
                            else if (nType == 2)
                            {
                                if(n!=4) tabControlMain.SelectTab(tabItemSettings);
                                settings.showDefault();
                            }
                            else if (nType == 3)
                            {
                                if (n != 2) tabControlMain.SelectTab(tabItemKeypad);
                                settings.allHide();
                            }
                            tabControlMain.Refresh();
                        }
                        )
                    );
            }
        }

        /// コールバックイベント - 転送GWサーバ登録
        public static string setRegisterState(int i_nState, int i_nParam1, int i_nParam2)
        {
            string strMsg = "";
            MainForm mainForm = Program.GetMainForm();
            Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "]MainForm setRegisterState = " + i_nState.ToString() + " Param1 = " + i_nParam1.ToString() + " Param2 = " + i_nParam2.ToString());
            // Without a contract every report is treated as unregistered and the "not contracted"
            // label is shown.
            if (!bInitialized)
            {
                if (mainForm != null) mainForm.keypad.setLabelText(EJGetString.getString("STR_S1_12_1"), 2);
                bRegistered = false;
                return strMsg;
            }
            lock (lockReg)
            {
                switch (i_nState)
                {
                    case (int)MainformRegisterState.CCREGSTATE_REGISTERED:
                    case (int)MainformRegisterState.CCREGSTATE_DEREGISTERED:
                    case (int)MainformRegisterState.CCREGSTATE_WAIT_RETRY:
                        // Only REGISTERED with param1 equal to 1 counts as success; REGISTERED
                        // with any other param1 takes the failure branch below.
                        if (i_nState == (int)MainformRegisterState.CCREGSTATE_REGISTERED && i_nParam1 == 1)
                        {
                            bRegistered = true;
                            if (mainForm != null) Program.GetMainForm().keypad.setLabelText(EJGetString.getString("STR_S1_1_4"), 1);
                            // Success disposes the retry timer and re-arms bRegsend, so that a
                            // later loss of registration may retry at once.
                            if (regtimer != null) regtimer.Dispose();
                            bRegsend = true;

                        }
                        else  // CCREGSTATE_DEREGISTERED , CCREGSTATE_WAIT_RETRY
                        {
                            // A failure re-arms bRegsend only when no retry timer exists;
                            // otherwise onTimer_UndecidedReg re-arms it when the timer fires.
                            if (regtimer == null) bRegsend = true;
                            if (i_nState == (int)MainformRegisterState.CCREGSTATE_DEREGISTERED)
                            {
                                strMsg = EJGetString.getString("STR_S1_1_8");
                            }
                            else
                            {
                                // The retry reason picks the text, and param2 is appended as a
                                // code, e.g. RETRY_HTTP with param2 503 gives the STR_S1_1_7 text
                                // followed by "(503)".
                                switch (i_nParam1)
                                {
                                    case (int)CCRegisterState.CCREGSTATE_RETRY_NEW:
                                        strMsg = EJGetString.getString("STR_S1_1_6") + "(" + i_nParam2 + ")";
                                        break;

                                    case (int)CCRegisterState.CCREGSTATE_RETRY_HTTP:
                                        strMsg = EJGetString.getString("STR_S1_1_7") + "(" + i_nParam2 + ")";
                                        break;

                                    case (int)CCRegisterState.CCREGSTATE_ERROR_REGISTER:
                                        strMsg = EJGetString.getString("STR_S1_1_8");
                                        break;

                                    default:
                                        strMsg = EJGetString.getString("STR_S1_1_7") + "(" + i_nParam2 + ")";
                                        break;
                                }
                            }
                            // The error text stays on the label for 2 s; then onRegstateChange
                            // replaces it with the plain registration state.
                            if (strMsg.Length != 0)
                            {
                                if (mainForm != null) Program.GetMainForm().keypad.setLabelText(strMsg, 0);
                                KeypadUpdtimer = new System.Threading.Timer(new TimerCallback(onRegstateChange), null, 2000, 0);
                            }
                            else
                            {
                                if (mainForm != null) Program.GetMainForm().keypad.setLabelText(EJGetString.getString("STR_S1_1_3"), 0);
                            }
                            bRegistered = false;
                        }
                        break;

                    default:
                        break;
                }
            }
            // Logs the outcome outside the lock for the same three states.
            switch (i_nState)
            {
                case (int)MainformRegisterState.CCREGSTATE_REGISTERED:
                case (int)MainformRegisterState.CCREGSTATE_DEREGISTERED:
                case (int)MainformRegisterState.CCREGSTATE_WAIT_RETRY:
                    if (bRegistered)
                    {
                        Log.Trace("MainForm - Register successfully");
                    }
                    else
                    {
                        Log.Trace("MainForm - Register failed");
                    }
                    break;
                default:
                    break;
            }

            return strMsg;
        }
        /// <summary>
        /// Adds extended style bit 0x02000000 on every OS except the one GetOS2Name reports as
        /// "WindowsXP".
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                string OSName = OSInformation.GetOS2Name();
                if (OSName != "WindowsXP") { cp.ExStyle |= 0x02000000; } //アプリのちらつきを抑止する
                return cp;
            }
        }

        /// <summary>
        /// Sets CallControl logging, registers the callbacks, initializes CallControl and chooses
        /// the sound devices; the returned code is that of the last output-device call, so earlier
        /// failures appear only in the log.
        /// </summary>
        private int mainCCInitialize()
        {
            int nRet = 0;
            if (mDebug)
            {
                //set cert check
                int nCertCheck = file.getCertCheck();
                if (-1 != nCertCheck)
                {
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_NO_CERT_CHECK, nCertCheck);
                    if (nRet != CallControl.CCOK)
                    { Log.Error("CCPROP_NO_CERT_CHECK failed with error " + nRet + "val=" + nCertCheck); }
                    else
                    { Log.Trace("CCPROP_NO_CERT_CHECK set val=" + nCertCheck); }
                }
                //set CCPROP_LOG_ENABLE
                nCertCheck = file.getCcLogEnble();
                // A negative file value falls back to the field's default, which is still sent to
                // CallControl.
                if (0 <= nCertCheck)
                {
                    m_nCcLogEnable = nCertCheck;
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_ENABLE, m_nCcLogEnable);
                    if (nRet != CallControl.CCOK)
                    { Log.Error("CCPROP_LOG_ENABLE failed with error " + nRet + "val=" + m_nCcLogEnable); }
                    else
                    { Log.Trace("CCPROP_LOG_ENABLE set val=" + m_nCcLogEnable); }
                }
                else
                {
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_ENABLE, m_nCcLogEnable);
                }

                //set CCPROP_LOG_LEVEL
                nCertCheck = file.getCcLogLevel();
                if (0 <= nCertCheck)
                {
                    m_nCcLogLevel = nCertCheck;
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_LEVEL, m_nCcLogLevel);
                    if (nRet != CallControl.CCOK)
                    { Log.Error("CCPROP_LOG_LEVEL failed with error " + nRet + "val=" + m_nCcLogLevel); }
                    else
                    { Log.Trace("CCPROP_LOG_LEVEL set val=" + m_nCcLogLevel); }
                }
                else
                {
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_LEVEL, m_nCcLogLevel);
                }
            }
            else
            {
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_ENABLE, m_nCcLogEnable);
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_LOG_LEVEL, m_nCcLogLevel);
            }

            // Delegates are created and registered before Initialize.
            onRegisteredDelegate = new CallControl.PFChangeRegisterStateDelegate(onRegistered);
            onCallStateChangedDelegate = new CallControl.PFChangeCallStateDelegate(onCallStateChanged);
            onTestCallErrorDelegate = new CallControl.PFTestCallErrorDelegate(onTestCallError);
            onRecordingErrorDelegate = new CallControl.PFTestRecordingErrorDelegate(onRecordingError);
            onDebugLogDelegate = new CallControl.PFDebugLogDelegate(onDebugLog);

            SetCallControlDelegate();

            nRet = CallControl.GetInstance().Initialize();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("Initialize failed with error " + nRet);
            }
            else
            {
                Log.Trace("Initialize OK");
            }

            // Missing recording or playback devices are only logged; startup continues.
            int nSoundInCount = CallControl.GetInstance().GetSoundDeviceCount((int)CallControl.CC_SOUND_DIR.CC_SOUND_DIR_IN);
            if (nSoundInCount == 0)
                Log.Error("有効な録音デバイスがありません");
            int nSoundOutCount = CallControl.GetInstance().GetSoundDeviceCount((int)CallControl.CC_SOUND_DIR.CC_SOUND_DIR_OUT);
            if (nSoundOutCount == 0)
                Log.Error("有効な再生デバイスがありません");

            string strInDevice = SettingsRegistry.getInDevice();
            // The localized "default device" label stored in the registry is translated to the
            // name "DefaultDevice" before it is passed on.
            if (strInDevice == EJGetString.getString("STR_S6_10_11"))
            {
                strInDevice = "DefaultDevice";
            }
            nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_SOUNDDEVICE_IN, strInDevice);
            // If the stored device cannot be set, CallControl falls back to "DefaultDevice"; a
            // failure of that fallback is only logged.
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CCSetPropertyString(CCPROP_SOUNDDEVICE_IN) failed with error " + nRet + "InDev:" + strInDevice);
                //Deviceの設定値はWindowsのデフォルト値を無視し、必ずDefaultDeviceに設定する
                nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_SOUNDDEVICE_IN, "DefaultDevice");
                if (nRet != CallControl.CCOK)
                {
                    Log.Error("CCSetPropertyString(CCPROP_SOUNDDEVICE_IN) failed with error " + nRet + "InDev:" + "DefaultDevice");
                }

            }
            string strOutDevice = SettingsRegistry.getOutDevice();
            if (strOutDevice == EJGetString.getString("STR_S6_10_11"))
            {
                strOutDevice = "DefaultDevice";
            }
            nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_SOUNDDEVICE_OUT, strOutDevice);
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + nRet + "OutDev:" + strOutDevice);
                //Deviceの設定値はWindowsのデフォルト値を無視し、必ずDefaultDeviceに設定する
                nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_SOUNDDEVICE_OUT, "DefaultDevice");
                if (nRet != CallControl.CCOK)
                {
                    Log.Error("CCSetPropertyString(CCPROP_SOUNDDEVICE_OUT) failed with error " + nRet + "OutDev:" + "DefaultDevice");
                }
            }

            return nRet;
        }

        /// Call Control開始
        private int mainCCStart()
        {
            int nRet = CallControl.CCOK;

            //オンサイトによる上書処理
            if (bInitialized)
            {
                getOnsiteInfo();
            }

            // This value can still be replaced by debug_mode just below.
            if (bCallId)
                nPrivacy = (int)CallControl.Privacy.PRIVACY_ENABLE;
            else
                nPrivacy = (int)CallControl.Privacy.PRIVACY_DISABLE;

            if (mDebug)
            {
                debug_mode();
            }

            Log.Trace("CC Start");
            Log.Trace("strMyNumber:" + strMyNumber);  //自050番
            Log.Trace("strSipDomain:" + strSipDomain);  //ドメイン
            Log.Trace("strServerAddress:" + strServerAddress);  //転送サーバアドレス
            Log.Trace("usServerPort:" + usServerPort);  //転送サーバポート
            Log.Trace("strRtpServerAddress:" + strRtpServerAddress);  //外部RTPサーバアドレス
            Log.Trace("usRtpServerPort:" + usRtpServerPort);  //外部RTPサーバポート
            Log.Trace("nSipTransport:" + nSipTransport);  //UDP
            Log.Trace("nRtpTransport:" + nRtpTransport);  //RTP
            Log.Trace("nRtpInterval:" + nRtpInterval);  //Tx間隔[ms]
            Log.Trace("nCodec:" + nCodec); //G711uLow
            Log.Trace("nPpEnable:" + nPpEnable);  //NAT Pingpong
            Log.Trace("nPrivacy:" + nPrivacy);
            Log.Trace("nRtpCrypt:" + nRtpCrypt);  // Rtp encription 

            // Initialize protocol transport.
            // Transport: 0 = UDP
            nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_SIP_TRANSPORT, nSipTransport);
            // Each property failure is logged and the sequence continues, so Start can still run
            // with some properties left unset.
            if (nRet != CallControl.CCOK) { Log.Error("(CC_SIP_TRANSPORT_UDP) failed with error " + nRet); }

            // Transport: 0 = RTP/AVP 1 = RTP/SAVP
            nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_RTP_TRANSPORT, nRtpTransport);
            if (nRet != CallControl.CCOK) { Log.Error("(CC_RTP_TRANSPORT_RTP) failed with error " + nRet); }

            // Transport: 0 = RTP Enc
            nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_SRTP_CRYPTO_TYPE, nRtpCrypt);
            if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_SRTP_CRYPTO_TYPE) failed with error " + nRet); }
            // The local SIP port is set only when nonzero.
            if (usSipLocalPort != 0)
            {
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_SIP_LOCAL_PORT, usSipLocalPort);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_SIP_LOCAL_PORT) failed with error " + nRet); }
            }
            nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_RTP_INTERVAL, nRtpInterval);
            if (nRet != CallControl.CCOK) { Log.Error("(CC_SIP_TRANSPORT_UDP) failed with error " + nRet); }

            // My phone number part: "01234567890"
            nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_MYNUMBER, strNicName);
            if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_MYNUMBER) failed with error " + nRet); }

            // SIP domain part
            nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_SIPDOMAIN, strSipDomain);
            if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_SIPDOMAIN) failed with error " + nRet); }

            //RTPDummyPacketSender
            if (nRtpDummy != 0)
            {
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_DUMMY_RTP_ENABLE, 1);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_DUMMY_RTP_ENABLE) failed with error " + nRet); }
                nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_DYMMY_RTP_ADDRESS, strRtpServerAddress);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_DYMMY_RTP_ADDRESS) failed with error " + nRet); }
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_DYMMY_RTP_PORT, usRtpServerPort);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_DYMMY_RTP_PORT) failed with error " + nRet); }
                if (-1 != nDummyRtpInterval)
                {
                    nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_DUMMY_RTP_INTERVAL, nDummyRtpInterval);
                    if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_DUMMY_RTP_INTERVAL) failed with error " + nRet); }
                }
            }
            else
            {
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_DUMMY_RTP_ENABLE, 0);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_DUMMY_RTP_ENABLE) failed with error " + nRet); }
            }

            // nPingPong
            if (nPpEnable == 0)
            {
                nRet = CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_PINGPONG_ENABLE, 0);
                if (nRet != CallControl.CCOK) { Log.Error("(CCPROP_PINGPONG_ENABLE) failed with error " + nRet); }
            }

            // Cleared before Start, so that dialing stays blocked until the registration callback
            // reports success.
            bRegistered = false;

            //start account
            nRet = CallControl.GetInstance().Start(strServerAddress, usServerPort, strAuthenUser, strAuthenPass, nCodec);
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CC Start error :" + nRet);
            }
            else
            {
                Log.Trace("CC Start OK");
            }
            MainForm mainForm = Program.GetMainForm();
            // Passes the own number to the Contacts tab once this form exists.
            if (mainForm != null) mainForm.setContactsMyNumber(strMyNumber);

            return nRet;
        }
        /// Dialog表示
        private void DebugDialog(string mes)
        {
            CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), mes, "");
            dialog.Owner = Program.GetMainForm();
            dialog.ShowDialog();
            Log.Trace(mes);
        }

        /// Uriスキーマ
        private int UriScheme(string[] args, bool bInit)
        {
            string[] cmds;
            cmds = args;
            Log.Trace("cmds.Length = " + cmds.Length);
            if (cmds.Length == 0) return 0;
            foreach (string s in cmds)
            {
                Log.Trace("MainForm : cmd = " + s);
            }

            // Any scheme argument restores the window from minimized or maximized before it is
            // parsed.
            if (cmds[cmds.Length - 1].StartsWith(strUrlScheme))          // Uriスキーマ有り
            {
                this.WindowState = FormWindowState.Normal;
                // Removes the scheme prefix, every "%20", CR and LF, so a trailing newline from
                // the caller does not affect matching.
                string strWk = cmds[cmds.Length - 1].Substring(strUrlScheme.Length).Replace("%20", "").Replace("\r", "").Replace("\n", "");
                if (strWk.StartsWith(strWelcome))       // Welcomeメニュー表示
                {
                    return 1;
                }
                else if (strWk.StartsWith(strKeypad))  // キーパッド（通話）画面表示
                {
                    string strTel = "";
                    string strUri = strWk.Substring(strKeypad.Length);
                    string strWkNum = "";
                    // The number follows "?tel=" or a bare "?"; anything else opens an empty
                    // keypad and returns 1.
                    if (strUri.StartsWith("?tel="))
                    {
                        strWkNum = strUri.Substring("?tel=".Length);
                    }
                    else if (strUri.StartsWith("?"))
                    {
                        strWkNum = strUri.Substring(1);
                    }
                    else
                    {
                        setKeypadTelNumber("");
                        return 1;
                    }

                    // Decodes escapes for digits, #, *, + and letters; "%2D" and "%20" are
                    // dropped, while a literal "-" is kept.
                    strWkNum = strWkNum
                        .Replace("%30", "0")
                        .Replace("%31", "1")
                        .Replace("%32", "2")
                        .Replace("%33", "3")
                        .Replace("%34", "4")
                        .Replace("%35", "5")
                        .Replace("%36", "6")
                        .Replace("%37", "7")
                        .Replace("%38", "8")
                        .Replace("%39", "9")
                        .Replace("%23", "#")
                        .Replace("%2A", "*")
                        .Replace("%2B", "+")
                        .Replace("%2D", "")
                        .Replace("%20", "")
                        .Replace("%41", "A")
                        .Replace("%42", "B")
                        .Replace("%43", "C")
                        .Replace("%44", "D")
                        .Replace("%45", "E")
                        .Replace("%46", "F")
                        .Replace("%47", "G")
                        .Replace("%48", "H")
                        .Replace("%49", "I")
                        .Replace("%4A", "J")
                        .Replace("%4B", "K")
                        .Replace("%4C", "L")
                        .Replace("%4D", "M")
                        .Replace("%4E", "N")
                        .Replace("%4F", "O")
                        .Replace("%50", "P")
                        .Replace("%51", "Q")
                        .Replace("%52", "R")
                        .Replace("%53", "S")
                        .Replace("%54", "T")
                        .Replace("%55", "U")
                        .Replace("%56", "V")
                        .Replace("%57", "W")
                        .Replace("%58", "X")
                        .Replace("%59", "Y")
                        .Replace("%5A", "Z")
                        .Replace("%61", "a")
                        .Replace("%62", "b")
                        .Replace("%63", "c")
                        .Replace("%64", "d")
                        .Replace("%65", "e")
                        .Replace("%66", "f")
                        .Replace("%67", "g")
                        .Replace("%68", "h")
                        .Replace("%69", "i")
                        .Replace("%6A", "j")
                        .Replace("%6B", "k")
                        .Replace("%6C", "l")
                        .Replace("%6D", "m")
                        .Replace("%6E", "n")
                        .Replace("%6F", "o")
                        .Replace("%70", "p")
                        .Replace("%71", "q")
                        .Replace("%72", "r")
                        .Replace("%73", "s")
                        .Replace("%74", "t")
                        .Replace("%75", "u")
                        .Replace("%76", "v")
                        .Replace("%77", "w")
                        .Replace("%78", "x")
                        .Replace("%79", "y")
                        .Replace("%7A", "z");
                    // After lowercasing, letters become keypad digits and every other character is
                    // copied, e.g. "03%2Dcab" becomes "03cab" and then "03222".
                    strWkNum = strWkNum.ToLower();
                    for (int i = 0; i < strWkNum.Length; i++)
                    {
                        if (strWkNum[i] == 'a' || strWkNum[i] == 'b' || strWkNum[i] == 'c') strTel += "2";
                        else if (strWkNum[i] == 'd' || strWkNum[i] == 'e' || strWkNum[i] == 'f') strTel += "3";
                        else if (strWkNum[i] == 'g' || strWkNum[i] == 'h' || strWkNum[i] == 'i') strTel += "4";
                        else if (strWkNum[i] == 'j' || strWkNum[i] == 'k' || strWkNum[i] == 'l') strTel += "5";
                        else if (strWkNum[i] == 'm' || strWkNum[i] == 'n' || strWkNum[i] == 'o') strTel += "6";
                        else if (strWkNum[i] == 'p' || strWkNum[i] == 'q' || strWkNum[i] == 'r' || strWkNum[i] == 's') strTel += "7";
                        else if (strWkNum[i] == 't' || strWkNum[i] == 'u' || strWkNum[i] == 'v') strTel += "8";
                        else if (strWkNum[i] == 'w' || strWkNum[i] == 'x' || strWkNum[i] == 'y' || strWkNum[i] == 'z') strTel += "9";
                        else strTel += strWkNum[i].ToString();
                        if (strWkNum.Length > 35) break;
                    }
                    // A non-empty number fills the keypad and returns 3; an empty one clears it
                    // and returns 1.
                    if (strTel.Length != 0)
                    {
                        setKeypadTelNumber(strTel);
                        return 3;
                    }
                    else
                    {
                        setKeypadTelNumber("");
                        return 1;
                    }
                }
                else if (strWk.StartsWith(strInitset))  // 初期設定ダイアログ表示
                {
                    string strWk1 = strWk.Substring(strInitset.Length);
                    string strEdit = "";
                    string strTelNum = "";
                    string strTime = "";
                    string strPassword = "";
                    // Only the "?info=" form carries data; without it no fields are filled, but 2
                    // is still returned.
                    if (strWk1.StartsWith("?info="))
                    {
                        strEdit = strWk1.Substring("?info=".Length);
                        Log.Error("strEdit:" + strEdit);
                        // The value is URL-unescaped and must be valid Base64: FromBase64String
                        // throws on anything else, the catch logs it, and decrypt stays empty.
                        string urlDec = Uri.UnescapeDataString(strEdit);
                        Log.Error("urlDec:" + urlDec);
                        string decrypt = "";
                        try
                        {
                            byte[] base64src = Convert.FromBase64String(urlDec);
                            Log.Error("src:" + base64src);
                            string base64 = System.Text.Encoding.Unicode.GetString(base64src);
                            Log.Error("base64:" + base64);
                            _050Plus.Crypt encrypt = new _050Plus.Crypt();
                            // Crypt.Decrypt receives the unescaped text and the current key; only
                            // a non-empty result is parsed.
                            decrypt = encrypt.Decrypt(urlDec, strPrivateKey);
                            byte[] utf8decrypt = System.Text.Encoding.UTF8.GetBytes(decrypt);
                        }
                        catch (Exception excrypt)
                        {
                            Log.Error("Decrypt:" + excrypt.ToString());
                        }
                        if (decrypt.Length > 0)
                        {
                            // Fields are separated by '%': number, then an optional time, then an
                            // optional password; four or more fields clear everything.
                            string[] strSplitURL = decrypt.Split('%');
                            if (strSplitURL.Length == 1)
                            {
                                //1パラメータ
                                strTelNum = strSplitURL[0];
                                strTime = "";
                                strPassword = "";
                            }
                            else if (strSplitURL.Length == 2)
                            {
                                //2パラメータ
                                strTelNum = strSplitURL[0];
                                strTime = strSplitURL[1];
                                strPassword = "";
                            }
                            else if (strSplitURL.Length == 3)
                            {
                                //3パラメータ
                                strTelNum = strSplitURL[0];
                                strTime = strSplitURL[1];
                                strPassword = strSplitURL[2];
                            }
                            else
                            {
                                Log.Error("UriScheme[initset] is invalid value");
                                strTelNum = "";
                                strPassword = "";
                                strTime = "";
                            }
                            // A 12-character time is read as yyyyMMddHHmm, and the distance from
                            // now is counted in whole minutes.
                            if (strTime.Length == 12)
                            {
                                //現在時刻と有効期限の時間差を測る
                                try
                                {
                                    DateTime dtime = DateTime.ParseExact(strTime, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
                                    TimeSpan ts = DateTime.Now - dtime;
                                    int nDayCnt = ts.Days;
                                    int nHourCnt = ts.Hours;
                                    int nMinCnt = ts.Minutes;
                                    // E.g. a difference of 1 day, 2 hours and 3 minutes gives 1440
                                    // + 120 + 3 = 1563, which is outside a window of 60, so the
                                    // number and password are cleared.
                                    int nOutSeconds = nDayCnt * 24 * 60 + nHourCnt * 60 + nMinCnt;
                                    Log.Trace("duration = " + ts.ToString());
                                    if (nOutSeconds > nInitsetTime || nOutSeconds < -nInitsetTime)
                                    {
                                        //期限切れの場合は値を削除する
                                        strTelNum = "";
                                        strPassword = "";
                                    }
                                }
                                catch
                                {
                                    //日付を変換できない場合
                                    Log.Error("UriScheme[initset] is Date Format Error");
                                    strTelNum = "";
                                    strPassword = "";
                                }
                            }
                            else if (strTime.Length != 0)
                            {
                                //期限切れの場合は値を削除する
                                Log.Error("UriScheme[initset] is Date is null");
                                strTelNum = "";
                                strPassword = "";
                            }
                        }
                        // Fills Settings' default page even when the values were cleared, so the
                        // fields then show empty.
                        settings.setDefaultPageSetText(strTelNum, strPassword);
                    }
                    else
                    {
                        strEdit = strWk1;
                    }
                    return 2;
                }
            }
            // Any argument without the scheme, or with an unknown path, lands here: 1 without a
            // contract, otherwise an empty keypad and 3.
            if(!bInitialized) 
                return 1;

            setKeypadTelNumber("");
            return 3;
        }
        /// <summary>
        /// Activeの契約済み状態解除時にClientが保持するデータを削除する。
        /// 参照：onCancelServiceFinished()
        /// </summary>
        public void CancellationDataClear()
        {
            // The uninitialized state is persisted first, so that a later failure still leaves the
            // app uncontracted at its next start.
            bInitialized = false;
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.APL_INIT, "0");
            // Ends a call in progress before Stop, because Stop follows directly.
            AppEnd_Sequence();
            int nRet = CallControl.GetInstance().Stop();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CancellationDataClear:CC Stop failed with error " + nRet);
            }
            else
            {
                Log.Trace("CancellationDataClear:CC Stop OK");
            }
            bRegsend = false;
            bRegistered = false;
            // The label shows the "not contracted" text, and both registration flags are false, so
            // no retry happens until a new start.
            keypad.setLabelText(EJGetString.getString("STR_S1_12_1"), 2);
            bEndflg = false;
            // 発着信履歴と短縮設定と連絡先設定をクリア
            DataCommon.getInstance().RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SENDRECV);
            DataCommon.getInstance().RecentsDeleteAllCalls();
            DataCommon.getInstance().OneTouchDeleteAllEntries();
            DataCommon.getInstance().ContactBookDeleteAllGroup();
            // Clears the cumulative bill check for each index below DC_BILL_EXPIRATION.
            for (uint i = 0; i < DataCommon.DC_BILL_EXPIRATION; ++i)
            {
                DataCommon.getInstance().BillDeleteCumulativeCheck(i);
            }
            try
            {
                // The three tabs are refreshed through Program.GetMainForm; an exception is logged
                // and the clearing of the settings below still runs.
                Program.GetMainForm().setContacts();
                Program.GetMainForm().setFavorites();
                Program.GetMainForm().setRecents();
            }
            catch (Exception e)
            {
                Log.AplExLog("MainForm tabControlMain", e);
            }
            // 共通パラメータをクリア
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.SIP_ID, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.SIP_PASSWORD, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_ADDRESS, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_PAY_PORT_NUMBER, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_FREE_PORT_NUMBER, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.NIC_NAME, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PING_INTERVAL, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PONG_INTERVAL, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.CALL_TICKET_EXPIRATION_DATE, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.FRIEND_INTRODUCTION_CODE, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.CHARGE_PLAN, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.TEL_NUMBER, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.AUTHENTICATION_ID, "");
            // INITIALIZED_STATUS is set to "1" and the two flags to "0", not blanked like the
            // other entries.
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.INITIALIZED_STATUS, "1");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_MYNUMBER, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, "");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.INSERT_FRIEND_INTRO_CODE_IN_MAIL, "0");
            //変数初期化
            strAuthenUser = "";
            strAuthenPass = "";
            strServerAddress = "";
            usServerPort = 0;
            nTimerP = -1;
            nTimerQ = -1;
            strNicName = "";
            usPayGWPort = 0;
            usFreeGWPort = 0;
            strIntroductionCode = "";
            nChargePlan = (int)DataCommon.DC_CHARGE_PLAN.DC_CHARGE_PLAN_TOLL;
            strMyNumber = "";
            strAuthId = "";
            strOnsitePassword = "";
            bFriendMailFlg = false;

        }

        /// FileOpenDialog・・・タイトル指定可能
        public OpenFileDialog openfileDialog(string FileName, string initdir, string filter, string title)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = FileName;
            if (0 != initdir.Length)
            {
                openFileDialog.InitialDirectory = initdir;
            }
            else
            {
                openFileDialog.InitialDirectory = @"C:\";
            }
            openFileDialog.Filter = filter;
            openFileDialog.Title = title;
            openFileDialog.RestoreDirectory = true;
            return openFileDialog;
        }
        /// SaveFileDialog・・・タイトル指定可能
        public SaveFileDialog savefileDialog(string FileName, string initdir, string filter, string title)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = FileName;
            if (0 != initdir.Length)
            {
                saveFileDialog.InitialDirectory = initdir;
            }
            else
            {
                saveFileDialog.InitialDirectory = @"C:\";
            }
            saveFileDialog.Filter = filter;
            saveFileDialog.Title = title;
            saveFileDialog.RestoreDirectory = true;
            return saveFileDialog;
        }
        /// <summary>
        /// Fires once, 2 s after an error label is shown: it disposes its own timer and then shows
        /// the current registration state, or does nothing when no main form exists.
        /// </summary>
        private static void onRegstateChange(Object o)
        {
            KeypadUpdtimer.Dispose();
            Log.Trace("onRegstateChange:bRegistered = " + bRegistered);
            if (Program.GetMainForm() == null) return;

            if (bRegistered == false)
            {
                Program.GetMainForm().keypad.setLabelText(EJGetString.getString("STR_S1_1_3"), 0);
            }
            else
            {
                Program.GetMainForm().keypad.setLabelText(EJGetString.getString("STR_S1_1_4"), 1);
            }
        }

        // ここからコールバック
        private void onRegistered(int i_nState, int i_nParam1, int i_nParam2)
        {
            Log.Trace("[" + Thread.CurrentThread.ManagedThreadId + "]MainForm - onRegisted State = " + i_nState.ToString() +
                                                        " Param1 = " + i_nParam1.ToString() +
                                                        " Param2 = " + i_nParam2.ToString());
            string strMsg = "";
            if (Program.GetMainForm() != null)
            {
                this.BeginInvoke(
                      new MethodInvoker(
                         delegate
                         {
                             setRegisterState(i_nState, i_nParam1, i_nParam2);
                         }
                         )
                     );
            }
            else
            {
                strMsg = setRegisterState(i_nState, i_nParam1, i_nParam2);
            }
            if (strMsg.Length != 0)
            {
                Log.Error("setRegisterState ret:" + strMsg);
            }
        }

        #region 発呼着呼
        /// <summary>
        /// Routes CallControl call-state events to the UI thread: ringing opens the popup,
        /// disconnect or error closes it and ends the call form, and any other state is logged as
        /// unexpected.
        /// </summary>
        private void onCallStateChanged(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2)
        {
            Log.Trace(" >>> MainForm - onCallStateChanged State = " + i_nState.ToString() +
                                     " Param1 = " + i_nParam1.ToString() +
                                     " Param2 = " + i_nParam2.ToString());
            CallForm temp = null;
            try
            {
                switch (i_nState)
                {
                    // 着呼
                    case (int)CallState.CCCALL_STATE_RINGING:
                        this.BeginInvoke(
                              new MethodInvoker(
                                 delegate
                                 {
                                     onIncoming(i_pszNumber);
                                 }
                                 )
                             );
                        break;
                    case (int)CallState.CCCALL_STATE_DISCONNECTED:
                    case (int)CallState.CCCALL_STATE_ERROR:
                        // An error marks the event as a remote disconnect for onIncoming, which
                        // then records it as absent rather than as a reject.
                        if (i_nState == (int)CallState.CCCALL_STATE_ERROR)
                        {
                            bIncomingFlag = true;
                        }
                        this.BeginInvoke(
                              new MethodInvoker(
                                 delegate
                                 {
                                     // While the popup is showing, this waits up to 20 × 100 ms =
                                     // 2 s for cIncoming to be set, blocking the UI thread during
                                     // the wait.
                                     if (bIncoming)
                                     {
                                         for (int i = 0; i < 20; i++)
                                         {
                                             if (cIncoming != null)
                                             {
                                                 cIncoming.Close();
                                                 break;
                                             }
                                             Thread.Sleep(100);
                                         }
                                     }
                                     else
                                     {
                                         if (cIncoming != null) cIncoming.Close();
                                     }

                                     // Shows any cause dialog first and then ends the call form
                                     // registered through setCallInstance, if one exists.
                                     onDisconnectedError(i_nParam1, i_nParam2);
                                     temp = CallForm.getCallInstance();
                                     if(temp!=null) temp.EndSequence(bIncoming);
                                 }
                                 )
                             );
                        break;
                    default:
                        Log.Warning("MainForm - onCallStateChanged:UnexpectedState :" + i_nState);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.AplExLog("MainForm - onCallStateChanged:", e);
            }
            Log.Trace(" <<< MainForm - onCallStateChanged State = " + i_nState.ToString() +
                                   " Param1 = " + i_nParam1.ToString() +
                                   " Param2 = " + i_nParam2.ToString());
        }
        #endregion 発呼着呼

        #region テスト着信
        /// <summary>
        /// Test-call and recording errors are logged only.
        /// </summary>
        private void onTestCallError(int i_nErrorInfo)
        {
            Log.Trace("MainForm - onTestCallError = " + i_nErrorInfo.ToString());
        }
        #endregion テスト着信

        //テスト録音
        private void onRecordingError(int i_nErrorInfo)
        {
            Log.Trace("MainForm - onRecordingError = " + i_nErrorInfo.ToString());
        }

        //デバッグログ
        private void onDebugLog(string i_pszLog)
        {
            Log.WriteLog(i_pszLog);
        }

        /// <summary>
        /// Maps the disconnect cause to an error dialog: busy, not reachable and out of order share
        /// one text, and normal call clearing, unknown causes and normal clearing without 484 show
        /// nothing.
        /// </summary>
        private void onDisconnectedError(int i_nParam1, int i_nParam2)
        {
            Log.Trace("MainForm - onDisconnected(" + i_nParam1 + ", " + i_nParam2 + ")");
            switch (i_nParam1)
            {
                case (int)CCDissconnectMethod.CCPROP_CAUSE_NORMAL_CLEARING:
                    if (i_nParam2 == 484)
                    {
                        ErrorDialog(EJGetString.getString("E_SIP_1_14"), i_nParam2);
                    }
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_NORMAL_CALL_CLEARING:
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_USER_BUSY:
                    ErrorDialog(EJGetString.getString("E_SIP_1_8"), 0);
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_NO_USER_RESPONDING:
                    ErrorDialog(EJGetString.getString("E_SIP_1_7"), 0);
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_NOT_REACHABLE:
                    ErrorDialog(EJGetString.getString("E_SIP_1_8"), 0);
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_NO_ROUTE_DESTINATION:
                    ErrorDialog(EJGetString.getString("STR_S1_2_8"), 0);
                    break;
                case (int)CCDissconnectMethod.CCPROP_CAUSE_DESTINATION_OUT_OF_ORDER:
                    ErrorDialog(EJGetString.getString("E_SIP_1_8"), 0);
                    break;
                default:
                    break;
            }
        }

        #region 着呼サービス
        /// <summary>
        /// Shows the modal incoming popup and, when it closes, either runs the call in a modal call
        /// form or stores a missed entry in recents.
        /// </summary>
        private void onIncoming(string strTelNumber)
        {
            Log.Trace("onIncoming");
            // A popup left from an earlier ring is closed through the message queue before the new
            // popup replaces cIncoming.
            if (bIncoming && cIncoming != null)
            {
                this.BeginInvoke(
                    new MethodInvoker(
                        delegate
                        {
                            cIncoming.Close();
                        }
                        )
                    );
            }
            bIncoming = true;
            int nDuration;
            // 表示中の子画面を閉じる
            foreach (Form ownedForm in OwnedForms)
            {
                try
                {
                    ownedForm.Close();
                    ownedForm.Dispose();
                }
                catch (Exception ex)
                {
                    Log.AplExLog("onIncoming:Form Close", ex);
                }
            }
            dtIncomingTime = DateTime.Now;
            sw.Start();
            cIncoming = new IncomingPopup(strTelNumber);
            cIncoming.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks here, while disconnect events may still run on this thread and
            // close the popup.
            cIncoming.ShowDialog(this);
            bIncoming = false;
            sw.Stop();
            ts = sw.Elapsed;
            // Whole seconds shown, e.g. 1 minute 5.7 seconds gives 65; the stopwatch is reset for
            // the next call.
            nDuration = ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;
            sw.Reset();
            SoundPlayer.StopSound();

            // A null cIncoming means another path already closed and cleared the popup; the ring
            // is stored as absent if contracted.
            if (cIncoming == null)
            {
                int nContactId = 0;
                string strDate = dtIncomingTime.ToString("yyyy-MM-dd HH:mm");
                Log.Error("cIncoming is null");
                DataCommon.DC_RECENTS_TYPE recentsType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT;
                StartPosition = FormStartPosition.Manual;
                DataCommon dataCommon = new DataCommon();
                Log.Trace("MainForm:setRecent");
                if (bInitialized)
                {
                    dataCommon.setRecents(strDate, DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, recentsType, nDuration, strTelNumber, nContactId, -1);
                }
                setRecents();
                return;
            }

            // OK means the call was answered: the popup is disposed, and the main form hides while
            // a modal Incoming call form runs.
            if (cIncoming.DialogResult == DialogResult.OK)
            {
                // 応答
                Log.Trace("Incoming : Accept");
                cIncoming.Close();
                cIncoming = null;
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                this.Hide();
                CallForm callForm = new CallForm(strTelNumber, CallForm.CallAction.Incoming, "", -1);
                callForm.setCallInstance(callForm);
                callForm.StartPosition = FormStartPosition.Manual;
                callForm.Location = Location;
                callForm.ShowDialog();
                TopLevel = true;
                base.Show();
                // Minimizing and then restoring brings the form back to the front, and handlers
                // are re-registered after the call form.
                this.FindForm().WindowState = FormWindowState.Minimized;
                this.FindForm().WindowState = FormWindowState.Normal;
                SetCallControlDelegate();
                StartPosition = FormStartPosition.Manual;
                Location = callForm.Location;
                this.Refresh();
            }
            else
            {
                int nContactId = 0;
                string strDate = dtIncomingTime.ToString("yyyy-MM-dd HH:mm");
                cIncoming.Close();
                cIncoming = null;
                DataCommon.DC_RECENTS_TYPE recentsType;
                // No error event means the user rejected: a call form with the Finish action is
                // created and registered as the current instance, but it is not shown.
                if (!bIncomingFlag)
                {
                    // 拒否
                    Log.Trace("Incoming : Reject");
                    recentsType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT;
                    CallForm callForm = new CallForm(strTelNumber, CallForm.CallAction.Finish, "", -1);
                    callForm.setCallInstance(callForm);
                    SetCallControlDelegate();
                    StartPosition = FormStartPosition.Manual;
                    this.Refresh();
                }
                else
                {
                    // 相手切断
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).ResumeSendingConfirmStatus();
                    Log.Trace("Incoming : disconnected");
                    recentsType = DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT;
                    StartPosition = FormStartPosition.Manual;
                }
                DataCommon dataCommon = new DataCommon();
                Log.Trace("MainForm:setRecent");
                // Both outcomes store an absent entry only when contracted, and the Recents tab is
                // refreshed either way.
                if (bInitialized)
                {
                    dataCommon.setRecents(strDate, DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, recentsType, nDuration, strTelNumber, nContactId, -1);
                }
                setRecents();
            }
        }

        /// <summary>
        /// Settings callback after the initial contract step: on failure it stops CallControl and
        /// clears the data; on success it may offer contact migration and then starts CallControl.
        /// </summary>
        private void onInitializeFinished(bool bSuccess)
        {
            int nRet;
            if (!bSuccess)
            {
                // The failure path sets the end flag, hangs up and stops before clearing, then
                // returns the user to the keypad via the message queue.
                bEndflg = true;
                CallControl.GetInstance().Hangup();
                nRet = CallControl.GetInstance().Stop();
                if (nRet != CallControl.CCOK)
                {
                    Log.Error("onInitializeFinished:Stop failed with error " + nRet);
                }
                else
                {
                    Log.Trace("onInitializeFinished:Stop OK");
                }
                CancellationDataClear();
                bInitialized = false;
                this.BeginInvoke(
                    new MethodInvoker(
                        delegate { tabControlMain.SelectTab(tabItemKeypad); }
                        )
                    );
                return;
            }

            Log.Trace("契約済みチェック<<");
            SettingsRegistry.setSubIndex(0);
            Log.Trace("050 plus is 1st execution");
            // The old-version notice is queued on the UI thread; Yes opens the Settings contacts
            // page.
            if (SettingsRegistry.getOldverApplication())
            {
                this.BeginInvoke(
                    new MethodInvoker(
                        delegate
                        {
                            OldVersionNotify oldVersionNotify = new OldVersionNotify();
                            oldVersionNotify.Owner = this;
                            oldVersionNotify.ShowDialog();
                            if (oldVersionNotify.DialogResult == DialogResult.Yes)
                            {
                                if (tabControlMain.SelectedIndex != 4) tabControlMain.SelectTab(tabItemSettings);
                                settings.showContacts();
                            }
                        }
                        )
                    );
            }
            else
            {
                Log.Trace("old 050 plus is not installed");
            }

            DirectoryInfo nttcomDir = new DirectoryInfo(".");
            string strEcParam = nttcomDir.FullName + "\\ec_param.bin";
            string strGijiParam = nttcomDir.FullName + "\\nttgiji.par";
            // Audio parameter files are registered before mainCCStart, as in the constructor.
            if (File.Exists(strEcParam))
            {
                nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_AUDIO_PARAM_FILE, strEcParam);
                if (nRet == CallControl.CCOK)
                    Log.Trace("LOAD:ec_param.bin");
            }
            if (File.Exists(strGijiParam))
            {
                nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_NVE_PARAM_FILE, strGijiParam);
                if (nRet == CallControl.CCOK)
                    Log.Trace("LOAD:nttgiji.par");
            }
            Log.Trace("onInitializeFinished:mainCCStart>>");
            nRet = mainCCStart();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("CC開始エラー:" + nRet);
            }
            Log.Trace("onInitializeFinished:mainCCStart<<");
            tabControlMain.SelectTab(tabItemKeypad);
            bEndflg = false;
        }

        /// <summary>
        /// Replaces any running status timer with one whose first check waits a full interval, e.g.
        /// 43200 s gives a first check after 12 hours, unlike MainForm_Load, which checks at once.
        /// </summary>
        public void ConfirmUserStatePeriodicAfterInitialized()
        {
            if (timerConfirmUserState != null)
            {
                timerConfirmUserState.Dispose();
                timerConfirmUserState = null;
            }
            //初回アプリ起動時に契約後状態確認を送信する
            confirmUserStatusRequest.no050 = strMyNumber;
            confirmUserStatusRequest.pw050 = strOnsitePassword;
            confirmUserStatusRequest.timing = ConfirmUserStatusRequestTiming.APPLICATION_STARTED;
            timerConfirmUserState = new System.Threading.Timer(new TimerCallback(timerProcConfirmUserState), null, confirmUserStateInterval * 1000, confirmUserStateInterval * 1000);
        }

        /// <summary>
        /// Stops the periodic status check, then clears the contract data.
        /// </summary>
        private void onCancelServiceFinished()
        {
            tabControlMain.SelectTab(tabItemKeypad);
            if (timerConfirmUserState != null)
            {
                timerConfirmUserState.Dispose();
                timerConfirmUserState = null;
            }
            CancellationDataClear();
        }

        /// <summary>
        /// Timer callback on a pool thread: during a connecting, alerting or active call it pauses
        /// the IF25 sending and skips this check; otherwise it sends the request asynchronously.
        /// </summary>
        private void timerProcConfirmUserState(object state)
        {
            int nCallState = CallControl.GetInstance().GetCallState();
            if (nCallState == (int)CallControl.EnumCCCallState.CCCALL_STATE_CONNECTING ||
                nCallState == (int)CallControl.EnumCCCallState.CCCALL_STATE_ALERTING ||
                nCallState == (int)CallControl.EnumCCCallState.CCCALL_STATE_ACTIVE)
            {
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).PauseSendingConfirmStatus();
                return;
            }

            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.IF25).ConfirmUserStatus(confirmUserStatusRequest, new OnsiteKasukonController.OnConfirmUserStatus(onConfirmUserStatusRequest));
        }
        /// <summary>
        /// Handles the status reply: sets the access time, resets DataCommon's clock and log
        /// sending, and either clears the contract when it is cancelled or restarts CallControl.
        /// </summary>
        private void onConfirmUserStatusRequest(OnsiteKasukonMessageParser.ConfirmUserStatusResponse result)
        {
            int nRet;
            // A transport failure stops the periodic checks and falls back to the local clock as
            // the access time.
            if (result.nHTTTErrorCode != OnsiteKasukonController.ONSITE_ERROR_SUCCESS)
            {
                if (timerConfirmUserState != null)
                {
                    timerConfirmUserState.Dispose();
                    timerConfirmUserState = null;
                }
                Log.Error("onConfirmUserStatusRequest ret = " + result.nHTTTErrorCode);
                // オンサイト通信失敗時 当アプリにて持っている端末時刻－ストップウォッチで時刻を算出する。
                dtAccessTime = System.DateTime.Now;
                startWatch();
            }
            else
            {
                Log.Trace("onConfirmUserStatusRequest resCd = " + result.resCd);
                // A non-success response code stops the timer; dtAccessTime keeps its previous
                // value and is still passed to TimeInitialize below.
                if (result.resCd != RESPONSE_CODE_SUCCESS)
                {
                    // 正常以外の場合、定期実行を停止。
                    if (this.timerConfirmUserState != null)
                    {
                        timerConfirmUserState.Dispose();
                        timerConfirmUserState = null;
                    }
                }
                else
                {
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.INSERT_FRIEND_INTRO_CODE_IN_MAIL, result.frdCdMailInFlg);
                    string strErrorMessage = EJGetString.getString("N0000_Contract_Canceled_IF3_25_Application_Started");
                    // cancelUm "3" stops checks, queues a notice, hangs up, stops CallControl and
                    // clears the contract data.
                    if (result.cancelUm == "3")
                    {
                        //解約受付後等は以降はアラートを出さなくて良いからタイマー停止する
                        if (this.timerConfirmUserState != null)
                        {
                            timerConfirmUserState.Dispose();
                            timerConfirmUserState = null;
                        }
                        this.BeginInvoke(
                            new MethodInvoker(
                                delegate
                                {
                                    CommonDialog dialog = new CommonDialog(EJGetString.getString("APPLICATION_NAME"), strErrorMessage, EJGetString.getString("STR_C_OK"));
                                    dialog.Owner = Program.GetMainForm();
                                    dialog.ShowDialog();
                                }
                                )
                            );
                        bEndflg = true;
                        CallControl.GetInstance().Hangup();
                        int nRCC = CallControl.GetInstance().Stop();
                        if (nRCC != CallControl.CCOK)
                        {
                            Log.Error("onConfirmUserStatusRequest:Stop failed with error " + nRCC);
                        }
                        else
                        {
                            Log.Trace("onConfirmUserStatusRequest:Stop OK");
                        }
                        CancellationDataClear();
                        bInitialized = false;
                        this.BeginInvoke(
                            new MethodInvoker(
                                delegate { tabControlMain.SelectTab(tabItemKeypad); }
                                )
                            );
                    }
                    // A 14-digit YYYYMMDDhhmmss value becomes YYYY-MM-DDThh:mm:ss; inserting from
                    // the highest index down keeps the lower indices valid for DateTime.Parse.
                    dtAccessTime = DateTime.Parse(result.accessDTime.Insert(12, ":").Insert(10, ":").Insert(8, "T").Insert(6, "-").Insert(4, "-"));
                    startWatch();
                }
            }

            string strUTC = dtAccessTime.ToString("yyyyMMddHHmmss");
            DataCommon.DC_RESULT ret = DataCommon.getInstance().TimeInitialize(strUTC);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("DCTimeInitialize ret =" + ret);
            }
            useSendLog();
            if (bSendLog)
            {
                startLogTimer();
            }

            // Any value other than "3", including the transport-failure path, reloads the
            // parameter files and starts CallControl again.
            if (result.cancelUm != "3")
            {
                if (CallControl.GetInstance() != null)
                {
                    //dll読み込み順番変更安定のため
                    DirectoryInfo nttcomDir = new DirectoryInfo(".");
                    string strEcParam = nttcomDir.FullName + "\\ec_param.bin";
                    string strGijiParam = nttcomDir.FullName + "\\nttgiji.par";
                    if (File.Exists(strEcParam))
                    {
                        nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_AUDIO_PARAM_FILE, strEcParam);
                        if (nRet == CallControl.CCOK)
                            Log.Trace("LOAD:ec_param.bin");
                    }
                    if (File.Exists(strGijiParam))
                    {
                        nRet = CallControl.GetInstance().SetPropertyString((int)CCProperty.CCPROP_NVE_PARAM_FILE, strGijiParam);
                        if (nRet == CallControl.CCOK)
                            Log.Trace("LOAD:nttgiji.par");
                    }
                    Log.Trace("IF3-26 onConfirmUserStatusRequest:mainCCStart>>");
                    nRet = mainCCStart();
                    if (nRet != CallControl.CCOK)
                    {
                        Log.Error("CC開始エラー:" + nRet);
                    }
                    Log.Trace("IF3-26 onConfirmUserStatusRequest:mainCCStart<<");
                    bEndflg = false;
                }
            }

        }
        #endregion

        #region Version Check
        /// <summary>
        /// Runs on its own thread from OnShown; it compares the running and the latest version, and
        /// when the running one is older and a valid web URL is given, it queues an update dialog
        /// on the UI thread.
        /// </summary>
        void versionCheck()
        {
            string upUrl;
            OnsiteKasukonMessageParser.CheckVersionResponse cResult = new OnsiteKasukonMessageParser.CheckVersionResponse();
            try
            {
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).CheckVersion(cResult);
                Log.Debug("Latest Version: " + cResult.strVersion);
                System.Version appVersion = new System.Version(MainForm.strVersionNo);
                System.Version latestVersion = new System.Version(cResult.strVersion);
                // System.Version compares field by field, e.g. 1.2.3 is older than 1.10.0 because
                // 2 < 10.
                if (appVersion.CompareTo(latestVersion) < 0)  //Return:-1 appVersion is old ver.
                {
                    upUrl = cResult.strDownloadURL;
                    if (upUrl != null && upUrl != "" && isWebUrl(upUrl))
                    {
                        // OK in the dialog opens the download URL with Process.Start; a failure to
                        // open it is ignored.
                        Program.GetMainForm().BeginInvoke(
                              new MethodInvoker(
                                 delegate
                                 {
                                     UpdateNotify vdlg = new UpdateNotify();
                                     vdlg.Owner = this;
                                     vdlg.ShowDialog();
                                     if (vdlg.DialogResult == DialogResult.OK)
                                     {
                                         try
                                         {
                                             //ダウンロードページを起動
                                             Process.Start(upUrl);
                                         }
                                         catch
                                         {
                                             // ブラウザ立ち上げエラー
                                         }
                                     }
                                 }
                                 )
                             );
                    }
                }
            }
            catch (Exception e)
            {
                // Parsing errors, such as a version string System.Version cannot read, end here
                // and are logged.
                Log.Error("CheckVersion:" + e.Message);
            }
        }

        /// <summary>
        /// Accepts only absolute http or https URIs, so no other scheme reaches Process.Start.
        /// </summary>
        private static bool isWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion Version Check

        /** ここからイベント**/
        #region MainForm_イベント
        /// フォーカステスト
        public void focustest(Object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Runs on every activation of the form; RegistryRetry acts only when it is both
        /// unregistered and armed.
        /// </summary>
        private void RegResend(Object sender, EventArgs e)
        {
            RegistryRetry();
        }
        /// <summary>
        /// regtimer callback on a pool thread: it re-arms bRegsend once each m_nRegTimer seconds,
        /// so at most one retry runs per period.
        /// </summary>
        private void onTimer_UndecidedReg(object o)
        {
            lock (lockReg)
            {
                bRegsend = true;
            }
        }
#region タブの表示
        /// タブの設定
        private void OnTabDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl sourceTab = (TabControl)sender;

            try
            {
                //全部のタブを表示
                for (int i = 0; i < sourceTab.TabPages.Count; i++)
                {
                    //ヘッダーテキスト
                    TabPage page = sourceTab.TabPages[i];

                    //表示するタブの領域を取得する
                    Rectangle headerArea = sourceTab.GetTabRect(i);

                    //選択されている場合には場所をずらす
                    if (sourceTab.SelectedIndex == i)
                    {
                        // The selected header is drawn 2 pixels higher and 2 pixels taller.
                        headerArea.Y = headerArea.Y - 2;
                        headerArea.Height = headerArea.Height + 2;
                    }

                    //背景部分の画像を描く
                    Size headerImgSize = headerArea.Size;
                    Image headerImage;

                    //選択されている場合には塗りつぶし用の画像を読み込む
                    if (sourceTab.SelectedIndex == i)
                    {
                        // The image index equals the tab index, so each list's order must match
                        // the tab order: favorites, contacts, keypad, recents, settings.
                        if (getLanguage())
                        {
                            headerImage = this.imgSelectListMain_eng.Images[i];
                        }
                        else
                        {
                            headerImage = this.imgSelectListMainControl.Images[i];
                        }
                    }
                    else
                    {
                        if (getLanguage())
                        {
                            headerImage = this.imgListMain_eng.Images[i];
                        }
                        else
                        {
                            headerImage = this.imgListMainControl.Images[i];
                        }
                    }

                    //Graphicsオブジェクトを作成
                    Graphics.FromImage(headerImage);

                    //塗りつぶしの画像を表示する
                    e.Graphics.DrawImage(headerImage, headerArea.X, headerArea.Y, headerImage.Width, headerImage.Height);
                }
            }
            catch (Exception)
            {

            }
        }
#endregion

        /// メイン画面Load処理
        private void MainForm_Load(object sender, EventArgs e)
        {
            //WindowsOS再起動時は終了時呼ばれないので追加。
            Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
            // With a contract and onsite use, stored settings are loaded, and the first status
            // check is queued to run at once (due time 0).
            if (bInitialized && bOnsiteEnable)
            {
                getOnsiteInfo();
                this.BeginInvoke(
                new MethodInvoker(
                delegate
                {
                    if (bSendConfirmUserState)
                    {
                        confirmUserStatusRequest.no050 = strMyNumber;
                        confirmUserStatusRequest.pw050 = strOnsitePassword;
                        confirmUserStatusRequest.timing = ConfirmUserStatusRequestTiming.APPLICATION_STARTED;
                        timerConfirmUserState = new System.Threading.Timer(new TimerCallback(timerProcConfirmUserState), null, 0, confirmUserStateInterval * 1000);
                    }
                }
                )
                );
            }
            // Network change events come in on pool threads; the handler below calls CallControl
            // directly on that thread.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
        }

        /// ネットワークアドレスが変更されたときに実行されるイベント
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            StringBuilder nowAddress = new StringBuilder(16);
            int address = 0;
            // The local address is read into a 16-character buffer, enough for dotted IPv4 text.
            CallControl.GetInstance().GetLastTransportLocalAddress(nowAddress, nowAddress.Capacity);
            address = NetworkInterface_get(nowAddress.ToString());
            switch (address)
            {
                case 0: //変更なし
                    // An unchanged result after a "no network" state means the network came back,
                    // so registration is retried.
                    if (beforNetworkStatus == 2)    //NW無→有 (再接続)
                    {
                        RegistryRetry();
                    }
                    break;
                case 1: //IP変更		(IP:A→B) 相手なしで再送
                    Log.Warning("CallForm:NetworkChange_NetworkAddressChanged IP Address Chage:" + nowAddress
                                                                    + " return_value:1(del)"
                                                                    + " befor_value:" + beforNetworkStatus);
                    // A changed address disconnects unless the previous state was already "no
                    // network"; a retry follows in both cases.
                    if (beforNetworkStatus != 2)    //有→IP変更 (切断)
                    {
                        CallControl.GetInstance().NetworkDisconnected();
                        Log.Warning("CallForm:NetworkChange_NetworkAddressChanged IP Address Chage:" + nowAddress);
                    }
                    RegistryRetry();
                    break;
                case 2: //IP削除		(IPなし)
                    Log.Warning("CallForm:NetworkChange_NetworkAddressChanged IP Address Chage:" + nowAddress
                                                                    + " return_value:2(all_del)"
                                                                    + " befor_value:" + beforNetworkStatus);
                    if (beforNetworkStatus != 2)    //有→無 (切断)
                    {
                        CallControl.GetInstance().NetworkDisconnected();
                        Log.Warning("CallForm:NetworkChange_NetworkAddressChanged IP Address Chage:" + nowAddress);
                    }
                    break;
                case 3: //IP追加		(IP:無→A)
                    Log.Warning("CallForm:NetworkChange_NetworkAddressChanged IP Address Chage:" + nowAddress
                                                                    + " return_value:3(add)"
                                                                    + " befor_value:" + beforNetworkStatus);
                    RegistryRetry();
                    break;
                default: break;
            }
            // Stored so that the next event can tell a recovery from a change.
            beforNetworkStatus = address;
        }

        /// ネットワーク状態取得処理
        private int NetworkInterface_get(string input_address)
        {
            bool bInputAddressFound = false;	//入力IPと一致
            bool bAddressChanged = false;			//変更
            int count = 0;						//IP個数
            int nUpInterfaceCount = 0;					//OS上のIP個数
            int returnStatus = 0;
            // Only interfaces that are up and are neither loopback nor tunnel are counted and
            // scanned.
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni == null) return returnStatus;
                if (ni.OperationalStatus == OperationalStatus.Up &&
                    (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback) &&
                    (ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel))
                {
                    nUpInterfaceCount = nUpInterfaceCount + 1;
                    IPInterfaceProperties ipProp = ni.GetIPProperties();
                    if (ipProp != null)
                    {
                        foreach (UnicastIPAddressInformation ipinformation in ipProp.UnicastAddresses)
                        {
                            if (ipinformation == null) return returnStatus;
                            // Compares by position in the cache, so a reordering also counts as a
                            // change, and new slots are filled as they are reached.
                            if (strIPAddress[count] != null)
                            {
                                //文字列比較
                                if (0 != strIPAddress[count].CompareTo(ipinformation.Address.ToString()))
                                {
                                    strIPAddress[count] = ipinformation.Address.ToString();
                                    bAddressChanged = true;
                                }
                            }
                            else
                            {
                                strIPAddress[count] = ipinformation.Address.ToString();
                                bAddressChanged = true;
                            }
                            if (0 == input_address.CompareTo(ipinformation.Address.ToString()))
                            {
                                bInputAddressFound = true;
                            }
                            count = count + 1;
                        }
                    }
                }
            }
            //前回よりIPが減っていた場合の処理
            if (null != strIPAddress[count])
            {
                bAddressChanged = true;
                for (; count < 256; ++count)
                {
                    if (null == strIPAddress[count]) break;
                    strIPAddress[count] = null;
                }
            }

            // nUpInterfaceCount counts interfaces that are up and not loopback or tunnel, even ones with
            // no unicast address. Only when there are none is the result 2 and the whole cache
            // cleared.
            if (0 != nUpInterfaceCount)
            {
                if (bAddressChanged)         //IP変更
                {
                    if (bInputAddressFound) returnStatus = 0; //入力IP一致
                    else if (0 == input_address.CompareTo("0.0.0.0")) returnStatus = 3; //次IP割振りまで遅延
                    else returnStatus = 1; //入力IP削除
                }
                else returnStatus = 0; //入力IP変更・削除なし
            }
            else
            {
                for (count = 0; count < 256; ++count) //IPクリア
                {
                    if (null == strIPAddress[count]) break;
                    strIPAddress[count] = null;
                }
                returnStatus = 2; //すべてのIP削除
            }

            return returnStatus;
        }

        /// 転送GW再登録
        private void RegistryRetry()
        {
            if (bRegistered == false && bRegsend == true)
            {
                lock (lockReg)
                {
                    bRegsend = false;
                    if (regtimer != null) regtimer.Dispose();
                    regtimer = new System.Threading.Timer(new TimerCallback(onTimer_UndecidedReg), null, m_nRegTimer * 1000, m_nRegTimer * 1000); //ここでタイマを振って未確定を確認
                    int nRet = CallControl.GetInstance().Start(strServerAddress, usServerPort, strAuthenUser, strAuthenPass, nCodec);
                    if (nRet != CallControl.CCOK)
                    {
                        Log.Error("RegistryRetry:Start failed with error " + nRet);
                    }
                    else
                    {
                        Log.Trace("RegistryRetry:Start OK");
                    }
                }
            }
        }
        /// 終了
        private void MainForm_Closed(object sender, FormClosedEventArgs e)
        {
            Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

            Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
        }

        /// <summary>
        /// Ends a call only if CallControl is not idle: it closes the popup and, for a call cached
        /// at suspend, rejects an incoming one or hangs up an outgoing one and ends that call form.
        /// </summary>
        void AppEnd_Sequence()
        {
            //音源を停止
            SoundPlayer.StopSound();

            if (CallControl.GetInstance().GetCallState() != (int)CallState.CCCALL_STATE_IDLE)
            {
                if (cIncoming != null)
                {
                    cIncoming.Close();
                    cIncoming = null;
                }

                if (mCallState_temp != CallForm.CallState.Idle && callForm_temp != null)
                {
                    if (bIncoming)
                    {
                        CallControl.GetInstance().Reject(486);
                    }
                    else
                    {
                        CallControl.GetInstance().Hangup();
                    }
                    callForm_temp.EndSequence(bIncoming);
                }
            }
        }
        /// <summary>
        /// Tray "exit": the flag is set and calls ended, the tray icon is hidden, and
        /// Application.Exit raises FormClosing with ApplicationExitCall, which runs the Stop
        /// sequence without asking.
        /// </summary>
        private void onTasktray_AppClose(object sender, EventArgs e)
        {
            try
            {
                bEndflg = true;    // アプリケーション終了フラグをONにする
                AppEnd_Sequence();

                notifyIcon1.Visible = false;
                System.Windows.Forms.Application.Exit();
            }
            catch (InvalidOperationException g)
            {
                Log.AplExLog("onTasktray_AppClose: ", g);
            }
        }

        #endregion MainForm_イベント

        #region SystemEvents_イベント
        /// PowerModeChanged
        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            try
            {
                switch (e.Mode)
                {
                    case Microsoft.Win32.PowerModes.Resume:
                        lock (lockReg)
                        {
                            //復帰時切断しても不要な画面が残っているので削除
                            AppEnd_Sequence();
                            CallControl.GetInstance().PostSleep();
                        }
                        break;
                    case Microsoft.Win32.PowerModes.Suspend:
                        //表示してる画面をキャッシュし戻り時反映
                        mCallState_temp = CallForm.getCallState();
                        // The call form is cached only when its state is not Idle; AppEnd_Sequence
                        // later uses this cache.
                        if (mCallState_temp != CallForm.CallState.Idle)
                        {
                            callForm_temp = CallForm.getCallInstance();
                            CallControl.GetInstance().Hangup();
                        }
                        else
                        {
                            //Busy Sound Stop
                            if (cIncoming != null)
                            {
                                SoundPlayer.StopSound();
                                CallControl.GetInstance().Hangup();
                                cIncoming.Close();
                            }
                        }
                        CallControl.GetInstance().PreSleep();
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.AplExLog("SystemEvents_PowerModeChanged:" + e.Mode.ToString(), ex);
            }
        }
        /// <summary>
        /// Runs the same shutdown sequence as FormClosing; the log is closed last, so that the
        /// earlier steps can still write to it.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            // アプリケーション終了フラグをONにする
            bEndflg = true;

            AppEnd_Sequence();
            int nRet = CallControl.GetInstance().Stop();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("SystemEvents_SessionEnding:Stop failed with error " + nRet);
            }
            else
            {
                Log.Trace("SystemEvents_SessionEnding:Stop OK");
            }
            stopWatch();
            DataCommon.getInstance().cleanup();

            //ハンドル解放処理
            Log.ForceOutputMemory();
            CallControl.GetInstance().Terminate();
            Log.LogClose();
        }

        #endregion SystemEvents_イベント

        #region MainForm
        /// FormClosingで終了する
        private void MainForm_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    Log.Trace("ユーザーインターフェイスによるアプリケーション終了");
                    // After a failed DataCommon start, CallControl was never initialized, so the
                    // shutdown calls are skipped.
                    if (bCrash)
                    {
                        //DataCommon初期化失敗時は、ここから抜ける
                        return;
                    }
                    if (bEndflg == false)
                    {
                        CommonDialog dlg = new CommonDialog(EJGetString.getString("STR_C_KAKUNIN"), EJGetString.getString("STR_APLEND_1"), EJGetString.getString("STR_C_YES"), EJGetString.getString("STR_C_NO"));
                        dlg.Owner = Program.GetMainForm();
                        dlg.ShowDialog();
                        if (dlg.DialogResult != DialogResult.Yes)
                        {
                            // Cancelling keeps the app running with all state left as it was.
                            e.Cancel = true;
                            return;
                        }
                        bEndflg = true;    // アプリケーション終了フラグをONにする
                    }
                    break;
                case CloseReason.ApplicationExitCall:
                    Log.Trace("Application.Exitによるアプリケーション終了");
                    break;

                case CloseReason.FormOwnerClosing:
                    Log.Trace("所有側のフォームが閉じられようとしているアプリケーション終了");
                    break;
                case CloseReason.MdiFormClosing:
                    Log.Trace("MDIの親フォームが閉じられようとしているアプリケーション終了");
                    break;
                case CloseReason.TaskManagerClosing:
                    Log.Trace("タスクマネージャによるアプリケーション終了");
                    break;
                case CloseReason.WindowsShutDown:
                    Log.Trace("OSのシャットダウンによるアプリケーション終了");
                    break;
                case CloseReason.None:
                default:
                    Log.Trace("未知の理由によるアプリケーション終了");
                    break;
            }
            // Shutdown order: end the call, stop CallControl, stop the clock, clean up DataCommon,
            // flush the log memory, terminate CallControl, close the log.
            bEndflg = true;    // アプリケーション終了フラグをONにする
            AppEnd_Sequence();
            int nRet = CallControl.GetInstance().Stop();
            if (nRet != CallControl.CCOK)
            {
                Log.Error("FormClosing:Stop failed with error " + nRet);
            }
            else
            {
                Log.Trace("MainForm_FormClosing_1:Stop OK");
            }
            stopWatch();
            DataCommon.getInstance().cleanup();
            //ハンドルリーク対策
            Log.ForceOutputMemory();
            CallControl.GetInstance().Terminate();
            Log.LogClose();
        }
        /// <summary>
        /// Counts occurrences by comparing lengths, e.g. "1#2#" with '#' gives 4 - 2 = 2.
        /// </summary>
        private static int CountChar(string s, char c)
        {
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

        /// 文字入力制限→0-9,+,*,#のみ対応
        public static string editCharacterByte(string i_str)
        {
            int nCount = 0;
            string wkStr = "";
            if (i_str.Length == 0) return wkStr;

            string strWk = i_str;
            for (int i = 0; i < strWk.Length; i++)
            {
                char c = strWk[i];
                char ch;
                if (c.CompareTo('０') == 0) ch = '0';
                else if (c.CompareTo('１') == 0) ch = '1';
                else if (c.CompareTo('２') == 0) ch = '2';
                else if (c.CompareTo('３') == 0) ch = '3';
                else if (c.CompareTo('４') == 0) ch = '4';
                else if (c.CompareTo('５') == 0) ch = '5';
                else if (c.CompareTo('６') == 0) ch = '6';
                else if (c.CompareTo('７') == 0) ch = '7';
                else if (c.CompareTo('８') == 0) ch = '8';
                else if (c.CompareTo('９') == 0) ch = '9';
                else if (c.CompareTo('＋') == 0) ch = '+';
                else if (c.CompareTo('＊') == 0) ch = '*';
                else if (c.CompareTo('＃') == 0) ch = '#';
                else ch = c;

                if (0 <= ch.CompareTo('0') && ch.CompareTo('9') <= 0
                    || ch.CompareTo('+') == 0 || ch.CompareTo('*') == 0 || ch.CompareTo('#') == 0)
                {
                    wkStr += ch.ToString();
                    nCount++;
                }
            }
            return wkStr;
        }

        /// <summary>
        /// Removes hyphens and asks DataCommon for the SIP user part according to the caller-ID
        /// setting; the result is empty when the input is empty or DataCommon fails.
        /// </summary>
        public static string editCallNumber(string i_str)
        {
            int beAnonymous = 0;
            int isAnonymous = 0;
            string wkStr = "";
            // The buffer is the input length plus 10, and that capacity is the limit passed to
            // PhoneMakeUserPart.
            StringBuilder userToBe = new StringBuilder(i_str.Length + 10);
            string numberLine = i_str.Replace("-", "");
            if (numberLine == null || numberLine.Length == 0) return wkStr;            // 空欄は処理対象外
            if (SettingsRegistry.getCallerId())  // Caller ID有効
            {
                beAnonymous = 1;        // 公開通知
            }
            else
            {
                beAnonymous = 0;        // 非公開通知
            }

            DataCommon.DC_RESULT ret = DataCommon.getInstance().PhoneMakeUserPart(numberLine, beAnonymous, ref isAnonymous, userToBe, (uint)userToBe.Capacity);
            Log.Debug("PhoneMakeUserPart ret = " + ret + " beAnonymous = " + beAnonymous + " isAnonymous = " + isAnonymous);
            // On success the shared nPrivacy is overwritten from DataCommon's anonymity decision,
            // not from the caller-ID setting itself.
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                wkStr = userToBe.ToString();
                if (isAnonymous == 0)
                {
                    nPrivacy = (int)CallControl.Privacy.PRIVACY_DISABLE;
                }
                else
                {
                    nPrivacy = (int)CallControl.Privacy.PRIVACY_ENABLE;
                }
            }
            else
            {
                Log.Error("PhoneMakeUserPart ret = " + ret);
            }

            return wkStr;
        }


        /// <summary>
        /// Approval comes entirely from DataCommon.PhoneIsApproved.
        /// </summary>
        public static bool CheckCallNumber(string i_str)
        {
            return DataCommon.getInstance().PhoneIsApproved(i_str);
        }

        public delegate void setContactsDelegate();
        /// <summary>
        /// Called from other threads, it runs synchronously on the UI thread through Invoke; errors
        /// while refreshing are logged.
        /// </summary>
        public void setContacts()
        {
            if (this.InvokeRequired == true)
            {
                setContactsDelegate del = new setContactsDelegate(setContacts);
                this.Invoke(del);
            }
            else
            {
                try
                {
                    contacts.setContacts();
                }
                catch
                {
                    Log.Error("tabItemContacts.Controls out of range");
                }
            }
        }

        /// <summary>
        /// Pass-throughs to the Recents control.
        /// </summary>
        public void updateCallback()
        {
            recents.updateCallback();
        }

        public void callbackFlagClear()
        {
            recents.callbackFlagClear();
        }

        public delegate void setRecentsDelegate();
        /// <summary>
        /// Same Invoke pattern as setContacts, for the Recents tab.
        /// </summary>
        public void setRecents()
        {
            if (this.InvokeRequired == true)
            {
                setRecentsDelegate del = new setRecentsDelegate(setRecents);
                this.Invoke(del);
            }
            else
            {
                try
                {
                    recents.setRecents();
                }
                catch
                {
                    Log.Error("tabItemRecents.Controls out of range");
                }
            }
        }

        public delegate void setFavoritesDelegate();
        /// <summary>
        /// Same Invoke pattern, refreshing the favorites' one-touch entries.
        /// </summary>
        public void setFavorites()
        {
            if (this.InvokeRequired == true)
            {
                setFavoritesDelegate del = new setFavoritesDelegate(setFavorites);
                this.Invoke(del);
            }
            else
            {
                try
                {
                    favorites.setOneTouch();
                }
                catch
                {
                    Log.Error("tabItemFavorites.Controls out of range");
                }
            }
        }

        /// <summary>
        /// Formats MainForm.strMyNumber, which the caller in mainCCStart also passes; a failed
        /// transform leaves Contacts unchanged, and an empty number clears it.
        /// </summary>
        public void setContactsMyNumber(string number)
        {
            if (MainForm.strMyNumber.Length != 0)
            {
                // 自050番号を取得して phone_number 型に変換
                StringBuilder strWkNumber = new StringBuilder(64);
                if (DataCommon.getInstance().PhoneTransformNumber(MainForm.strMyNumber, strWkNumber, strWkNumber.Capacity) == DataCommon.DC_RESULT.DC_OK)
                {
                    // 自050番号を連絡先画面に伝達
                    contacts.setMyNumber(strWkNumber.ToString());
                }
            }
            else
            {
                contacts.setMyNumber("");
            }
        }


        /// <summary>
        /// Pass-throughs that show or hide log sending in Settings; showSendLog also switches to
        /// the Settings tab.
        /// </summary>
        public void showSendLogButton(bool show)
        {
            settings.showSendLogButton(show);
        }
        public void showSendLog()
        {
            tabItemSettings.Select();
            tabControlMain.SelectTab(tabItemSettings);
            settings.showSendLog();
        }
        public void closeSendLog()
        {
            settings.closeSendLog();
        }
        public void showTabControl(bool show)
        {
            tabControlMain.Visible = show;
        }

        /// <summary>
        /// Loads the stored account values into the statics; a required value (SIP ID, password,
        /// gateway address, nickname, number, onsite password) that is missing or unreadable
        /// returns -1 with some statics already assigned.
        /// </summary>
        int getOnsiteInfo()
        {
            DataCommon.DC_RESULT ret;

            StringBuilder param = new StringBuilder(32);
            StringBuilder strSipId = new StringBuilder(32);
            StringBuilder strSipPw = new StringBuilder(32);
            StringBuilder strAddress = new StringBuilder(256);
            StringBuilder strPayPort = new StringBuilder(32);
            StringBuilder strFreePort = new StringBuilder(32);
            StringBuilder strDispName = new StringBuilder(32);
            StringBuilder strTimerP = new StringBuilder(32);
            StringBuilder strTimerQ = new StringBuilder(32);
            StringBuilder strExpiratedDate = new StringBuilder(256);
            StringBuilder strIntroCode = new StringBuilder(32);
            StringBuilder strCharge = new StringBuilder(32);
            StringBuilder strTelNumber = new StringBuilder(32);
            StringBuilder strOnsitePass = new StringBuilder(32);

            //050+申込者の友紹コードをメールへ挿入する情報を取得する
            //DCODE:友紹コードメールへの挿入フラグ
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.INSERT_FRIEND_INTRO_CODE_IN_MAIL, param, param.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                // "1" allows the referral code in mail; any other number disallows it; a read
                // failure is only logged and the flag stays as it was.
                int nParamRet = Int32.Parse(param.ToString());
                Log.Trace("DC GET INSERT_FRIEND_INTRO_CODE_IN_MAIL:" + nParamRet);
                if (nParamRet == 1)
                {
                    //1:友紹コードメールへ挿入可能
                    bFriendMailFlg = true;
                }
                else
                {
                    //0:友紹コードメール挿入不可能
                    bFriendMailFlg = false;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET INSERT_FRIEND_INTRO_CODE_IN_MAIL Fail:" + (int)ret);
            }

            //DCODE:SIP ID
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.SIP_ID, strSipId, strSipId.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strAuthenUser = strSipId.ToString();
                if (strAuthenUser.Length == 0)
                {
                    DebugDialog("認証ID設定がありません");
                    return -1;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET SIP_ID:" + (int)ret);
                return -1;
            }

            //DCODE:SIP Password
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.SIP_PASSWORD, strSipPw, strSipPw.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strAuthenPass = strSipPw.ToString();
                if (strAuthenPass.Length == 0)
                {
                    DebugDialog("認証PW設定がありません");
                    return -1;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET SIP_PASSWORD:" + (int)ret);
                return -1;
            }

            //DCODE:Gateway address
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.TRANSFER_GATEWAY_ADDRESS, strAddress, strAddress.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strServerAddress = strAddress.ToString();
                Log.Trace("DC GET TRANSFER_GATEWAY_ADDRESS:" + strServerAddress);
                if (strServerAddress.Length == 0)
                {
                    DebugDialog("転送GWアドレス");
                    return -1;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET TRANSFER_GATEWAY_ADDRESS:", (int)ret);
                return -1;
            }

            //DCODE:Gateway Pay Port
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.TRANSFER_GATEWAY_PAY_PORT_NUMBER, strPayPort, strPayPort.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                // Optional values log failures and keep the old value; the ports are parsed as
                // Int32 and cast to ushort.
                usPayGWPort = (ushort)Int32.Parse(strPayPort.ToString());
                Log.Trace("DC GET TRANSFER_GATEWAY_PAY_PORT_NUMBER:" + usPayGWPort);
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET TRANSFER_GATEWAY_PAY_PORT_NUMBER:" + (int)ret);
            }

            //DCODE:Gateway Free Port
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.TRANSFER_GATEWAY_FREE_PORT_NUMBER, strFreePort, strFreePort.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                usFreeGWPort = (ushort)Int32.Parse(strFreePort.ToString());
                Log.Trace("DC GET TRANSFER_GATEWAY_FREE_PORT_NUMBER:" + usFreeGWPort);
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET TRANSFER_GATEWAY_FREE_PORT_NUMBER:" + (int)ret);
            }

            //DCODE:NIC Name
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.NIC_NAME, strDispName, strDispName.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strNicName = strDispName.ToString();
                if (strNicName.Length == 0)
                {
                    DebugDialog("ニックネーム設定がありません");
                    return -1;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET PING_INTERVAL:" + (int)ret);
                return -1;
            }

            //DCODE: PingInterval
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PING_INTERVAL, strTimerP, strTimerP.Capacity);
            // Ping and pong intervals are stored in seconds and kept here in milliseconds.
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                nTimerP = 1000 * Int32.Parse(strTimerP.ToString());
                Log.Trace("DC GET PING_INTERVAL:" + nTimerP);
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET PING_INTERVAL:" + (int)ret);
            }

            //DCODE: PongInterval
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PONG_INTERVAL, strTimerQ, strTimerQ.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                nTimerQ = 1000 * Int32.Parse(strTimerQ.ToString());
                Log.Trace("DC GET PONG_INTERVAL:" + nTimerQ);
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET PONG_INTERVAL:" + (int)ret);
            }

            //DCODE: CallTicketExpiratedDate
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.CALL_TICKET_EXPIRATION_DATE, strExpiratedDate, strExpiratedDate.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                string strWk = strExpiratedDate.ToString();
                Log.Trace("DC GET CALL_TICKET_EXPIRATION_DATE:" + strWk);
                // An empty ticket date leaves nTicketDate at its previous value.
                if (strWk.Length != 0)
                {
                    nTicketDate = Int32.Parse(strExpiratedDate.ToString());
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET CALL_TICKET_EXPIRATION_DATE:" + (int)ret);
            }

            //DCODE:FriendIntroductionCode
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.FRIEND_INTRODUCTION_CODE, strIntroCode, strIntroCode.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strIntroductionCode = strIntroCode.ToString();
                Log.Trace("DC GET FRIEND_INTRODUCTION_CODE:" + strIntroductionCode);
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET FRIEND_INTRODUCTION_CODE:" + (int)ret);
            }

            //キャリア情報・課金プラン
            //DCODE:ChargePlan
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.CHARGE_PLAN, strCharge, strCharge.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                nChargePlan = Int32.Parse(strCharge.ToString());
                Log.Trace("DC GET CHARGE_PLAN:" + nChargePlan);
            }
            else
            {
                Log.Error("DC GET CHARGE_PLAN:", (int)ret);
            }

            //DCODE:TelNumber
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.TEL_NUMBER, strTelNumber, strTelNumber.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                MainForm.strMyNumber = strTelNumber.ToString();
                Log.Trace("DC GET TEL_NUMBER:" + MainForm.strMyNumber);
                if (MainForm.strMyNumber.Length == 0)
                {
                    DebugDialog("自050電話番号設定がありません");
                    return -1;
                }
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET TEL_NUMBER:" + (int)ret);
                return -1;
            }

            //DCODE:OnsitePassword
            ret = DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, strOnsitePass, strOnsitePass.Capacity);
            if (ret == DataCommon.DC_RESULT.DC_OK)
            {
                strOnsitePassword = strOnsitePass.ToString();
            }
            else
            {
                //全ゼロやNullだと実施不可の為、エラーログのみ出力する
                Log.Error("DC GET ONSITE_PASSWORD:" + (int)ret);
                return -1;
            }
            //ポート情報の適正化
            if (nChargePlan == (int)DataCommon.DC_CHARGE_PLAN.DC_CHARGE_PLAN_FREE)
            {
                usServerPort = usFreeGWPort;
            }
            else
            {
                usServerPort = usPayGWPort;
            }
            Log.Trace("DC SIP_SERVER_PORT:" + usServerPort);
            if (strServerAddress.Length == 0 || usServerPort == 0)
            {
                DebugDialog("SIPサーバ設定がありません");
            }

            Log.Trace("getSetting Success");
            // Reaching here returns the numeric value of the last result, which is DC_OK.
            return (int)ret;
        }

        /// <summary>
        /// Applies the debug file over the current values; empty strings, port 0 and -1 mean
        /// "keep", and SIP timers are sent to CallControl as soon as they are read.
        /// </summary>
        private void debug_mode()
        {
            string strVal = "";
            int nVal = 0;
            ushort usVal = 0;
            Log.Trace("debug_config.txt Read");
            //SIP ID
            strVal = file.getAuthuser();
            if (strVal.Length != 0)
            {
                strAuthenUser = strVal;
            }
            //SIP Password
            strVal = file.getAuthpass();
            if (strVal.Length != 0)
            {
                strAuthenPass = strVal;
            }
            //Gateway address
            strVal = file.getServerAddress();
            if (strVal.Length != 0)
            {
                strServerAddress = strVal;
            }
            //Gateway Port
            usVal = file.getServerPort();
            if (usVal != 0)
            {
                usServerPort = usVal;
            }
            //FriendIntroductionCode
            strVal = file.getFriendCode();
            if (strVal.Length != 0)
            {
                strIntroductionCode = strVal;
            }
            //ニックネーム
            strVal = file.getNicname();
            if (strVal.Length != 0)
            {
                strNicName = strVal;
            }
            //SIP Local Port
            usVal = file.getSipLocalPort();
            if (usVal != 0)
            {
                usSipLocalPort = usVal;
            }
            //ドメイン
            strVal = file.getSipDomain();
            if (strVal.Length != 0)
            {
                strSipDomain = strVal;
            }

            //自050
            strVal = file.getMynum();
            if (strVal.Length != 0)
            {
                strMyNumber = strVal;
            }

            //Version情報
            strVal = file.getAppVersion();
            if (strVal.Length != 0)
            {
                strVersionNo = strVal;
            }

            //LOG送信先メール
            strVal = file.getLogMail();
            if (strVal.Length != 0)
            {
                strLogMailAddress = strVal;
            }

            //External RtpServer address
            nRtpDummy = file.getRtpEnable();
            if (nRtpDummy != 0)
            {
                //adress
                strVal = file.getRtpServerAddress();
                if (strVal.Length != 0)
                {
                    strRtpServerAddress = strVal;
                }
                //port
                usVal = file.getRtpServerPort();
                if (usVal != 0)
                {
                    usRtpServerPort = usVal;
                }
                //Tx interval
                nVal = file.getDummyRtpint();
                if (-1 != nVal)
                {
                    nDummyRtpInterval = nVal;
                }
            }
            // L1aTimer
            nVal = file.getL1aTimer();
            if (-1 != nVal)
            {
                nL1aTimer = nVal;
            }
            // L2aTimer
            nVal = file.getL2aTimer();
            if (-1 != nVal)
            {
                nL2aTimer = nVal;
            }

            // SipTransport
            nVal = file.getSiptrans();
            if (-1 != nVal)
            {
                nSipTransport = nVal;
            }
            // RtpTransport
            nVal = file.getRtptrans();
            if (-1 != nVal)
            {
                nRtpTransport = nVal;
            }
            // RtpInterval
            nVal = file.getRtpint();
            if (-1 != nVal)
            {
                nRtpInterval = nVal;
            }
            // Codec
            nVal = file.getCodec();
            if (-1 != nVal)
            {
                nCodec = nVal;
            }
            // RtpCrypt
            nVal = file.getRtpCrypt();
            if (-1 != nVal)
            {
                nRtpCrypt = nVal;
            }

            // Retry Timer
            nVal = file.getRegTimer();
            if (-1 != nVal)
            {
                m_nRegTimer = nVal;
            }

            // Privacy
            nVal = file.getPrivacyEnable();
            if (-1 != nVal)
            {
                nPrivacy = nVal;
            }

            // NatPingPong
            nVal = file.getPpEnable();
            if (-1 != nVal)
            {
                nPpEnable = nVal;
            }

            // Ping and pong timers from the file are applied only when ping-pong is enabled with
            // 1.
            if (1 == nPpEnable)
            {
                // TimerP
                nVal = file.getTimerP();
                if (-1 != nVal)
                {
                    CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_P, nVal);
                    Log.Trace("TimerP:" + nVal + "[ms]");
                    nTimerP = nVal;
                }
                // TimerQ
                nVal = file.getTimerQ();
                if (-1 != nVal)
                {
                    CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_Q, nVal);
                    Log.Trace("TimerQ:" + nVal + "[ms]");
                    nTimerQ = nVal;
                }
            }

            // TimerN
            nVal = file.getTimerN();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_N, nVal);
                Log.Trace("TimerN:" + nVal + "[ms]");
                nTimerN = nVal;
            }
            // TimerX1
            nVal = file.getTimerX21();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_X21, nVal);
                Log.Trace("TimerX21:" + nVal + "[ms]");
                nTimerX21 = nVal;
            }
            // TimerX2
            nVal = file.getTimerX22();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_X22, nVal);
                Log.Trace("TimerX22:" + nVal + "[ms]");
                nTimerX22 = nVal;
            }
            // TimerR
            nVal = file.getTimerR();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_R, nVal);
                Log.Trace("TimerR:" + nVal + "[ms]");
                nTimerR = nVal;
            }
            // TimerS
            nVal = file.getTimerS();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_S, nVal);
                Log.Trace("CCPROP_TIMER_S:" + nVal + "[ms]");
                nTimerS = nVal;
            }
            // TimerU
            nVal = file.getTimerU();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_U, nVal);
                Log.Trace("TimerU:" + nVal + "[ms]");
                nTimerU = nVal;
            }
            // TimerV
            nVal = file.getTimerV();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_V, nVal);
                Log.Trace("TimerV:" + nVal + "[ms]");
                nTimerV = nVal;
            }
            // TimerWbase
            nVal = file.getTimerWbase();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_WBASE, nVal);
                Log.Trace("TimerWbase:" + nVal + "[ms]");
                nTimerWbase = nVal;
            }
            // TimerWmax
            nVal = file.getTimerWmax();
            if (-1 != nVal)
            {
                CallControl.GetInstance().SetPropertyInt((int)CCProperty.CCPROP_TIMER_WMAX, nVal);
                Log.Trace("TimerWmax:" + nVal + "[ms]");
                nTimerWmax = nVal;
            }
            //クレジットカード登録画面URL
            strVal = file.getCreditcardUrl();
            if (strVal.Length != 0)
            {
                strCreditcardUrl = strVal;
            }
        }
        #endregion MainForm

        #region メイン処理
        /// <summary>
        /// Starts the version check on a background thread once per form lifetime, then refreshes
        /// Recents and Contacts on every show.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            //Version Check
            if (!bVersionChecked)
            {
                // Debug mode may replace the version-check URL before the thread starts.
                if (mDebug)
                {
                    //バージョンチェック用URL
                    string strVal = file.getAppVersionCheckUrl();
                    if (strVal.Length != 0)
                    {
                        strVersionCheckUrl = strVal;
                    }
                }
                Thread t = new Thread(new ThreadStart(versionCheck));
                t.Start();
                bVersionChecked = true;
            }

            setRecents();
            setContacts();
        }

        // タブキーの判定
        private void OnSelectedIndexChange(Object sender, EventArgs e)
        {
            TabControl tabctrl = (TabControl)sender;
            int nIndex = tabctrl.SelectedIndex;
            SettingsRegistry.setTabIndex(nIndex);
            switch (nIndex)
            {
                case 2:
                    keypad.setFocus();
                    break;
                case 4:
                    // Settings without a contract always opens on the welcome menu and restricts
                    // the settings; the log button is re-evaluated each time.
                    if (bInitialized == false)
                    {
                        settings.showWelcomeMenu();
                        settings.SettingsnotInitialize();
                    }
                    useSendLog();
                    break;
            }
            // Leaving a detail view open on favorites, contacts or recents hides it when that tab
            // is selected.
            if (nIndex == 0) favorites.hideDetail(); // 表示されていたら隠す
            if (nIndex == 1) contacts.hideDetail(); // 表示されていたら隠す
            if (nIndex == 3) recents.hideDetail(); // 表示されていたら隠す
        }

        /// <summary>
        /// Shows the log-send button only within the available period after sending was enabled;
        /// once expired it disables sending, resets the stored time, stops the timer and, in
        /// release, deletes the logs.
        /// </summary>
        private void useSendLog()
        {
            try
            {
                string time = SettingsRegistry.getSendLogTime();
                // A stored time shorter than 18 characters, or one that cannot be parsed, counts
                // as DateTime(0), which is always outside the period.
                if (time.Length >= 18)
                {
                    dtSendLog = DateTime.Parse(time);
                }
                else
                {
                    dtSendLog = new DateTime(0);
                }
            }
            catch (Exception e)
            {
                Log.AplExLog("useSendLog:", e);
                dtSendLog = new DateTime(0);
            }

            TimeSpan ts = DateTime.Now - dtSendLog;
            int logTime = MainForm.LOG_AVAILABLE_PERIOD;
            int paramTime = file.getLogAvailablePeriod();
            if (paramTime > -1)
            {
                logTime = paramTime;
            }
            // E.g. sending enabled 100 hours ago with the default 168 keeps the button; 200 hours
            // hides it.
            bool showLogButton = ts.TotalHours < logTime;

            showSendLogButton(showLogButton);

            if (!showLogButton)
            {
                closeSendLog();
                SettingsRegistry.setSendLog(false);
                dtSendLog = new DateTime(0);
                SettingsRegistry.setSendLogTime(dtSendLog.ToString());
                if (logTimer != null)
                {
                    logTimer.Stop();
                }
                //送信可能期間外の場合は、ログを削除する
                if (mDebug == false)
                    Log.deleteLog();
            }

            // Re-reads the switch, because the branch above may have turned it off.
            bSendLog = SettingsRegistry.getSendLog();
            Log.setSendLog(bSendLog);
        }

        /// <summary>
        /// Creates the one-minute UI timer once and re-enables it on later calls; each tick runs
        /// useSendLog.
        /// </summary>
        public void startLogTimer()
        {
            if (logTimer == null)
            {
                logTimer = new System.Windows.Forms.Timer();
                logTimer.Tick += new EventHandler(logTimerMoniter);
                logTimer.Interval = 60 * 1000;
                logTimer.Enabled = true;
            }
            else
            {
                logTimer.Enabled = true;
            }
        }
        public void stopLogTimer()
        {
            if (logTimer != null)
            {
                logTimer.Stop();
            }
        }

        public void logTimerMoniter(object sender, EventArgs e)
        {
            useSendLog();
        }

        /// <summary>
        /// A new stopwatch each time, so the elapsed time always counts from the latest
        /// dtAccessTime.
        /// </summary>
        private void startWatch()
        {
            swTime = new Stopwatch();
            swTime.Start();
        }

        private void stopWatch()
        {
            if (swTime != null)
            {
                swTime.Stop();
            }
        }

        /// <summary>
        /// Server-based current time: the base plus whole elapsed seconds, truncated, e.g. 90.9 s
        /// adds 90 s; without a stopwatch the base is returned unchanged.
        /// </summary>
        public static DateTime getCurrentTime()
        {
            DateTime dt = dtAccessTime;
            if (swTime != null)
            {
                TimeSpan ts = swTime.Elapsed;
                int span = (int)ts.TotalSeconds;
                dt = dt.AddSeconds(span);
            }

            return dt;
        }

        /// <summary>
        /// True means English: any UI culture name other than exactly "ja-JP", including a bare
        /// "ja", returns true.
        /// </summary>
        public static bool getLanguage()
        {
            string strCurrentUICulture = CultureInfo.CurrentUICulture.ToString();
            if (strCurrentUICulture.CompareTo("ja-JP") == 0)
            {
                // 日本語
                return false;
            }
            else
            {
                return true;
            }
        }

        public delegate void setFocusDelegate();
        /// <summary>
        /// Moves the focus to the hidden button on the favorites page, going through Invoke when
        /// called from another thread.
        /// </summary>
        public void setFocus()
        {
            //BtnDummy選択
            if (this.InvokeRequired == true)
            {
                setFocusDelegate dent = new setFocusDelegate(setFocus);
                this.Invoke(dent);
            }
            else
            {
                try
                {
                    btnDummy.Focus();
                }
                catch (Exception e)
                {
                    Console.Write("btnDummy setFocus:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Tray double-click and the tray "open" item restore a minimized window.
        /// </summary>
        private void OnTaskiconDoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        /// タスクバー>>クリックTop表示
        private void onTasktray_AppOpen(object sender, EventArgs e)
        { this.WindowState = FormWindowState.Normal; }

        private void btnDummy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops the left and right arrow keys from switching tabs while the tab strip has focus.
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (tabControlMain.Focused == true)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Tab changes are refused during login and while bCallEndSleep is true.
        /// </summary>
        private void OnSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (bControlLogin == true || bCallEndSleep == true)
                e.Cancel = true;
        }

        bool bCallEndSleep = false;
        private void callEndSleep()
        {
            // Keypadへの切り替わりが成功する確率を高めるために一時的にタブの切り替え可能をスリープさせる
            Thread.Sleep(1000);
            bCallEndSleep = false;

        }

        /// <summary>
        /// Each time the form becomes visible, a thread sleeps 1 s and then clears bCallEndSleep.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Keypadへの切り替わりが成功する確率を高めるために一時的にタブの切り替え可能をスリープさせる
                Thread thCallEndSleep = new Thread(new System.Threading.ThreadStart(callEndSleep));
                thCallEndSleep.Start();
            }
        }

        /// <summary>
        /// Records the effective log settings after the constructor has chosen them.
        /// </summary>
        public void DisplayConfigurationsInLog()
        {
            Log.Trace("LogLevel: " + m_LogLevel);
            Log.Trace("CcLogEnable: " + m_nCcLogEnable);
            Log.Trace("ccLoglevel:" + m_nCcLogLevel);
        }

        #endregion メイン処理
    }

}

/*
 * Wraps a native call-control library through P/Invoke and exposes its SIP registration, calling,
 * audio device, recording, test-call and RTP functions on one shared object. Most public methods
 * pass their arguments straight to a cdecl export and return its int result, which is read against
 * the CCERR_ codes. Callbacks run in two stages: SetDelegate stores the application's handlers,
 * and Initialize builds private delegates bound to this object's forwarding methods and hands them
 * to the native side. When the native side calls back, it reaches a forwarding method, which
 * passes the call on to the stored handler. SetDelegate must therefore have stored a handler
 * before the native side first calls the matching callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace _050Plus
{
    /// <summary>
    /// There is only one instance: the constructor is private and the only object is the one built
    /// in the static field.
    /// </summary>
    public class CallControl
    {
        #region DLL native Method
        /// <summary>
        /// The five delegates are marshaled as raw function pointers. The native side keeps only
        /// those pointers, so the delegate objects must stay reachable from managed code for as
        /// long as callbacks can arrive; Initialize keeps them in the pf* fields for that reason.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCInitialize([MarshalAs(UnmanagedType.FunctionPtr)] PFChangeRegisterStateDelegate i_pfRegCallback,
                                        [MarshalAs(UnmanagedType.FunctionPtr)] PFChangeCallStateDelegate i_pfCallCallback,
                                        [MarshalAs(UnmanagedType.FunctionPtr)] PFTestCallErrorDelegate i_pfTestCallErrorCallback,
                                        [MarshalAs(UnmanagedType.FunctionPtr)] PFTestRecordingErrorDelegate i_pfTestRecordingErrorCallback,
                                        [MarshalAs(UnmanagedType.FunctionPtr)] PFDebugLogDelegate i_pfDebugLogCallback);

        /// <summary>
        /// This returns nothing, so Terminate cannot report a failure.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void CCTerminate();

        /// <summary>
        /// No CharSet is given, so the strings are marshaled with the default DllImport charset.
        /// The codec argument takes the CC_CODEC_ values.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStart(string i_pszSipServerAddress, UInt16 i_usSipServerPort, string i_pszAuthUser, string i_pszAuthPassword, int i_nSupportCodec);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStop();

        //call system control 
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCCall(string i_pszNumber, int i_nPrivacyType);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCConnect();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCHangup();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCReject(int i_nRejectCode);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCHold(string i_pszWavFile);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCRetreive();

        /// <summary>
        /// Under the default DllImport charset, the char is marshaled as a single ANSI byte, not a
        /// UTF-16 unit.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSendDtmf(char cKey);

        //property control
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSetPropertyString(int i_nPropName, string i_pszValue);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSetPropertyInt(int i_nPropName, int i_nValue);


        //condition control
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetRegistrationState();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetCallState();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSetBusy(int i_fBusy);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSetVolume(int i_nDevType, string i_pszDeviceName, int i_nValue);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetVolume(int i_nDevType, string i_pszDeviceName);

        //utility
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetSoundDeviceCount(int i_nDevType);

        /// <summary>
        /// A StringBuilder parameter is passed as a writable buffer. The caller should give it a
        /// capacity of at least i_nMaxDeviceName so the native side has room to write the name.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetSoundDeviceName(int i_nDevType, int i_nIndex, StringBuilder o_pszDeviceName, int i_nMaxDeviceName);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStartRecording(string i_pszRecordFile, string i_pszDeviceName);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStopRecording();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStartCallRecording(string i_pszRecordFile);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStopCallRecording();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStartTestCall(string i_pszSipServerAddress, UInt16 i_usSipServerPort, string i_pszWavFile, string i_pszOutDeviceName);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStopTestCall();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCSetMicMute(int i_fMute);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStartPresendRtp();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCStopPresendRtp();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCPreSleep();

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCPostSleep();

        /// <summary>
        /// This uses the same StringBuilder output-buffer rule as CCGetSoundDeviceName: the
        /// capacity must cover i_nMaxLocalAddress.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetLastTransportLocalAddress(StringBuilder o_pszLocalAddress, int i_nMaxLocalAddress);

        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCNetworkDisconnected();

        /// <summary>
        /// The second argument is a raw pointer to memory the caller owns. The marshaler neither
        /// allocates nor copies a struct for it.
        /// </summary>
        [DllImport("CallControlLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int CCGetRtpCount(UInt32 sec, System.IntPtr o_pstRtpCount);

        #endregion

        #region Singleton
        /// <summary>
        /// The static field initializer runs once, when the type is first used, so GetInstance
        /// returns this same object on every call from any thread.
        /// </summary>
        private static CallControl instance = new CallControl();

        public static CallControl GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The constructor does no native work. CCInitialize runs only when Initialize is called.
        /// </summary>
        private CallControl()
        {
        }
        /// <summary>
        /// i_nState carries the call-state code that the CallState enum compares against
        /// (EVENT_CALL_ values), and the two ints carry extra data for that state.
        /// </summary>
        public delegate void PFChangeCallStateDelegate(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2);
        /// <summary>
        /// i_nState carries a registration code, which MainformRegisterState compares against the
        /// CCEV_REG_ values.
        /// </summary>
        public delegate void PFChangeRegisterStateDelegate(int i_nState, int i_nParam1, int i_nParam2);
        public delegate void PFDebugLogDelegate(string i_pszLog);
        public delegate void PFTestCallErrorDelegate(int i_nErrorInfo);
        public delegate void PFTestRecordingErrorDelegate(int i_nErrorInfo);
        /// <summary>
        /// These hold the application's handlers from SetDelegate. They stay null until SetDelegate
        /// runs, and each forwarding method in the private region calls its handler without
        /// checking for null.
        /// </summary>
        private PFChangeRegisterStateDelegate cbOnRegistered;
        private PFChangeCallStateDelegate cbOnCallState;
        private PFTestCallErrorDelegate cbOnTestCallError;
        private PFTestRecordingErrorDelegate cbOnRecordingError;
        private PFDebugLogDelegate cbOnDebugLog;

        /// <summary>
        /// These delegates wrap this object's forwarding methods and are passed to CCInitialize.
        /// Because they live in fields of the static singleton, they stay reachable and are not
        /// collected while the native side still holds their pointers.
        /// </summary>
        private PFChangeRegisterStateDelegate pfRegCallback;
        private PFChangeCallStateDelegate pfCallCallback;
        private PFTestCallErrorDelegate pfTestCallErrorCallback;
        private PFTestRecordingErrorDelegate pfRecordingErrorCallback;
        private PFDebugLogDelegate pfDebugLogCallback;

        /// <summary>
        /// 固定ペイロードコーデック：G.711μ-LAW
        /// </summary>
        public const int CC_CODEC_G711 = 0x0001;
        /// <summary>
        /// 動的ペイロードコーデック：G.729A
        /// </summary>
        public const int CC_CODEC_G729A = 0x0002;

        /// <summary>
        /// 発信者情報表示制限種別：なし
        /// </summary>
        public const int CC_CALL_PRIVACY_NONE = 0;
        /// <summary>
        /// 発信者情報表示制限種別：非通知
        /// </summary>
        public const int CC_CALL_PRIVACY_ANONYMOUS = 1;

        /// <summary>
        /// SIP over TLSトランスポート
        /// </summary>
        public const int CC_SIP_TRANSPORT_TLS = 0;
        /// <summary>
        /// SIP over TCPトランスポート
        /// </summary>
        public const int CC_SIP_TRANSPORT_TCP = 1;
        /// <summary>
        /// SIP over UDPトランスポート
        /// </summary>
        public const int CC_SIP_TRANSPORT_UDP = 2;

        /// <summary>
        /// RTPトランスポート：SRTP
        /// </summary>
        public const int CC_RTP_TRANSPORT_SRTP = 0;
        /// <summary>
        /// RTPトランスポート：RTP
        /// </summary>
        public const int CC_RTP_TRANSPORT_RTP = 1;

        /// <summary>
        /// 暗号アルゴリズム：AES_CM_128_HMAC_SHA1_80
        /// </summary>
        public const int CC_CRYPTO_AES_CM_128_HMAC_SHA1_80 = 0;
        /// <summary>
        /// 暗号アルゴリズム：AES_CM_128_HMAC_SHA1_32
        /// </summary>
        public const int CC_CRYPTO_AES_CM_128_HMAC_SHA1_32 = 1;

        /// <summary>
        /// These are protocol-family values. The property ids below include none that names them.
        /// </summary>
        public const int CC_PF_IP4 = 0; // プロトコルファミリー：IPv4
        public const int CC_PF_IP6 = 1; // プロトコルファミリー：IPv6

        /// <summary>
        /// Every int-returning wrapper passes the native result through unchanged, so callers
        /// compare it against these codes. CCERR_SUCCESS (0) means the call succeeded.
        /// </summary>
        public const int CCERR_SUCCESS = 0;
        public const int CCERR_UNKNOWN = 1;
        public const int CCERR_INVALID_STATE = 2;
        public const int CCERR_INVALID_PARAM = 3;
        public const int CCERR_NOT_INITIALIZED = 4;
        public const int CCERR_SOUND = 5;
        public const int CCERR_NETWORK = 6;
        public const int CCERR_FILE_WRITE = 7;
        public const int CCERR_UNKNWON_NAME = 8;
        public const int CCERR_INTERNAL = 9;
        public const int CCERR_NOT_IMPLEMENTED = 10;
        public const int CCERR_INITIALIZED = 11;
        public const int CCERR_MEDIA_NEGO = 12;
        public const int CCERR_INSUFFICIENT_RESOURCE = 13;

        public const int CC_DEVTYPE_SPEAKER = 0;    // スピーカデバイス
        public const int CC_DEVTYPE_MIC = 1;        // マイクデバイス

        /// <summary>
        /// システムの電話番号のプロパティ
        /// </summary>
        public const int CCPROP_MYNUMBER = 1;
        /// <summary>
        /// ダミーRTPメディアの送信元IPアドレスのプロパティ
        /// </summary>
        public const int CCPROP_DYMMY_RTP_ADDRESS = 2;
        /// <summary>
        /// ダミーRTPメディアの送信元ポートのプロパティ
        /// </summary>
        public const int CCPROP_DYMMY_RTP_PORT = 3;
        /// <summary>
        /// ログ出力先ディレクトリのプロパティ
        /// </summary>
        public const int CCPROP_LOG_DIRECTORY = 4;
        /// <summary>
        /// 再生デバイス名のプロパティ
        /// ※カウンタパートのシステムで指定したのに合わせて置く。
        /// </summary>
        public const int CCPROP_SOUNDDEVICE_OUT = 5;
        /// <summary>
        /// 録音デバイス名のプロパティ
        /// ※カウンタパートのシステムで指定したのに合わせて置く。
        /// </summary>
        public const int CCPROP_SOUNDDEVICE_IN = 6;
        /// <summary>
        /// ソフトウェアエコーキャンセラのパラメータのプロパティ
        /// </summary>
        public const int CCPROP_ECHOCANCELER_PARAM = 7;
        /// <summary>
        /// 都道府県SIP交換機IPアドレス
        /// </summary>
        public const int CCPROP_SIPDOMAIN = 8;

        /// <summary>
        /// SIPメッセージタイマ：Timer_P（INVITE再送タイマ初期値）
        /// </summary>
        public const int CCPROP_TIMER_P = 10;
        /// <summary>
        /// SIPメッセージタイマ：Timer_Q
        /// </summary>
        public const int CCPROP_TIMER_Q = 11;
        /// <summary>
        /// SIPメッセージタイマ：Timer_N
        /// </summary>
        public const int CCPROP_TIMER_N = 12;
        /// <summary>
        /// アプリ内部タイマ：Timer_X21（REGISTER再送タイマ初期値）
        /// </summary>
        public const int CCPROP_TIMER_X21 = 13;
        /// <summary>
        /// アプリ内部タイマ：Timer_X22
        /// </summary>
        public const int CCPROP_TIMER_X22 = 14;
        /// <summary>
        /// SIP証明書ドメイン名検査フラグ
        /// </summary>
        public const int CCPROP_NO_CERT_CHECK = 15;
        /// <summary>
        /// ログレベル
        /// </summary>
        public const int CCPROP_LOG_LEVEL = 16;
        /// <summary>
        /// ログ出力OnOff
        /// </summary>
        public const int CCPROP_LOG_ENABLE = 17;
        /// <summary>
        /// RTPの送信間隔[単位：ミリ秒]
        /// </summary>
        public const int CCPROP_RTP_INTERVAL = 18;
        /// <summary>
        /// RTP送信 Enable設定
        /// </summary>
        public const int CCPROP_DUMMY_RTP_ENABLE = 19;
        /// <summary>
        /// RTP送信 時間設定
        /// </summary>
        public const int CCPROP_DUMMY_RTP_INTERVAL = 20;
        /// <summary>
        /// SIPトランスポート種別
        /// </summary>
        public const int CCPROP_SIP_TRANSPORT_TYPE = 21;
        /// <summary>
        /// RTPトランスポート種別
        /// </summary>
        public const int CCPROP_RTP_TRANSPORT_TYPE = 22;
        /// <summary>
        /// ポート番号for SIP[10000 ≦ n]
        /// </summary>
        public const int CCPROP_SIP_LOCAL_PORT = 23;
        /// <summary>
        /// Ping Pong Enable設定
        /// </summary>
        public const int CCPROP_PINGPONG_ENABLE = 24;

        /// <summary>
        /// パラメータ（時刻関連）
        /// </summary>
        public const int CCPROP_NTTGIJILIB_PARAM = 25;

        /// <summary>
        /// SIPメッセージタイマ：Timer_R（再送タイマ初期値）
        /// </summary>
        public const int CCPROP_TIMER_R = 26;
        /// <summary>
        /// SIPメッセージタイマ：Timer_S（拡張再送タイマ初期値）
        /// </summary>
        public const int CCPROP_TIMER_S = 27;
        /// <summary>
        /// SIPメッセージタイマ：TimerWBase（再送タイマ初期値）
        /// </summary>
        public const int CCPROP_TIMER_WBASE = 28;
        /// <summary>
        /// SIPメッセージタイマ：TimerWMAX（再送タイマ最大値）
        /// </summary>
        public const int CCPROP_TIMER_WMAX = 29;
        /// <summary>
        /// SIPメッセージタイマ：Timer_U（BYE寿命）
        /// </summary>
        public const int CCPROP_TIMER_U = 30;
        /// <summary>
        /// SIPメッセージタイマ：Timer_V（INFO寿命）
        /// </summary>
        public const int CCPROP_TIMER_V = 31;

        /// <summary>
        /// 暗号アルゴリズム
        /// </summary>
        public const int CCPROP_SRTP_CRYPTO_TYPE = 32;


        /// <summary>
        /// These are call-state codes. CallState builds three of its members from them.
        /// </summary>
        public const int EVENT_CALL_UNKNOWN = 0;
        public const int EVENT_CALL_CALLING = 1;
        public const int EVENT_CALL_RINGING = 2;
        public const int EVENT_CALL_INCOMING = 3;
        public const int EVENT_CALL_EARLYMEDIA = 4;
        public const int EVENT_CALL_CONNECTED = 5;
        public const int EVENT_CALL_DISCONNECTED = 6;
        public const int EVENT_CALL_REJECTED = 7;

        /// <summary>
        /// These are status values paired with the call events. They are numbered from 0x0001, so 0
        /// belongs to none of them.
        /// </summary>
        public const int CCEVS_CALL_RESPONSE = 0x0001;
        public const int CCEVS_CALL_REQUEST = 0x0002;
        public const int CCEVS_CALL_EVENT = 0x0003;
        public const int CCEVS_CALL_NETWORK_ERROR = 0x0004;
        public const int CCEVS_CALL_INTERNAL_ERROR = 0x0005;
        public const int CCEVS_CALL_SOUND_ERROR = 0x0006;
        public const int CCEVS_CALL_MEDIA_ERROR = 0x0007;

        /// <summary>
        /// These are registration-state codes. MainformRegisterState uses 2, 3 and 6 from this set.
        /// </summary>
        public const int CCEV_REG_UNKNOWN = 0;
        public const int CCEV_REG_REGISTERING = 1;
        public const int CCEV_REG_REGISTER_COMPLETE = 2;
        public const int CCEV_REG_EXPIRED = 3;
        public const int CCEV_REG_NAME_RESOLVE = 4;
        public const int CCEV_REG_NAME_RESOLVE_END = 5;
        public const int CCEV_REG_DISCONNECTED = 6;

        /// <summary>
        /// These are registration status values. Unlike the call statuses, they start at 0x0000 for
        /// success.
        /// </summary>
        public const int CCEVS_REG_SUCCESS = 0x0000;
        public const int CCEVS_REG_REGISTERED = 0x0001;
        public const int CCEVS_REG_UNREGISTERED = 0x0002;
        public const int CCEVS_REG_AUTH_ERROR = 0x0003;
        public const int CCEVS_REG_NETWORK_ERROR = 0x0004;
        public const int CCEVS_REG_INTERNAL_ERROR = 0x0005;
        public const int CCEVS_REG_NO_OPERATION = 0x0006;

        /// <summary>
        /// These are the values returned by GetCallState, from 0 (not ready) to 4 (connected).
        /// </summary>
        public const int CC_CSTATE_NOT_READY = 0;
        public const int CC_CSTATE_IDLE = 1;
        public const int CC_CSTATE_INCOMING = 2;
        public const int CC_CSTATE_OUTGOING = 3;
        public const int CC_CSTATE_CONNECTED = 4;

        /// <summary>
        /// ログ出力しない
        /// </summary>
        public const int CCLOG_LEVEL_NONE = 0;
        /// <summary>
        /// エラーログを出力する
        /// </summary>
        public const int CCLOG_LEVEL_ERROR = 1;
        /// <summary>
        /// デバッグログを出力する
        /// </summary>
        public const int CCLOG_LEVEL_DEBUG = 2;

        /// <summary>
        /// その他
        /// </summary>
        public const int CCNT_OTHERS = 0;
        /// <summary>
        /// ネットワーク通知番号（Asserted-ID）
        /// </summary>
        public const int CCNT_ASSERTEDID = 1;
        /// <summary>
        /// ネットワーク通知番号（P-Called or P-Asserted or From）
        /// </summary>
        public const int CCNT_FROM_DISP = 2;
        /// <summary>
        /// ネットワーク通知番号（From）
        /// </summary>
        public const int CCNT_FROM_USER = 3;

        /// <summary>
        /// CCOK is an alias for CCERR_SUCCESS, so a result check such as rslt == CallControl.CCOK
        /// compares against 0.
        /// </summary>
        public const int CCOK = CCERR_SUCCESS;

        /// <summary>
        /// This enum repeats the property ids with the same numbers, but SetPropertyInt and
        /// SetPropertyString take int, so a member must be cast, e.g.
        /// (int)CCProperty.CCPROP_TIMER_P passes 10. CCPROP_LOG_DIRECTORY (4) has no member here,
        /// so that id can only be passed through the constant.
        /// </summary>
        public enum CCProperty
        {
            CCPROP_MYNUMBER = CallControl.CCPROP_MYNUMBER,
            CCPROP_DYMMY_RTP_ADDRESS = CallControl.CCPROP_DYMMY_RTP_ADDRESS,
            CCPROP_DYMMY_RTP_PORT = CallControl.CCPROP_DYMMY_RTP_PORT,
            CCPROP_SOUNDDEVICE_OUT = CallControl.CCPROP_SOUNDDEVICE_OUT,
            CCPROP_SOUNDDEVICE_IN = CallControl.CCPROP_SOUNDDEVICE_IN,
            /// <summary>
            /// This member has the value 7, the same id as CCPROP_ECHOCANCELER_PARAM, even though
            /// the name differs.
            /// </summary>
            CCPROP_AUDIO_PARAM_FILE = CallControl.CCPROP_ECHOCANCELER_PARAM,
            CCPROP_SIPDOMAIN = CallControl.CCPROP_SIPDOMAIN,
            CCPROP_TIMER_P = CallControl.CCPROP_TIMER_P,
            CCPROP_TIMER_Q = CallControl.CCPROP_TIMER_Q,
            CCPROP_TIMER_N = CallControl.CCPROP_TIMER_N,
            CCPROP_TIMER_X21 = CallControl.CCPROP_TIMER_X21,
            CCPROP_TIMER_X22 = CallControl.CCPROP_TIMER_X22,
            CCPROP_NO_CERT_CHECK = CallControl.CCPROP_NO_CERT_CHECK,
            CCPROP_LOG_LEVEL = CallControl.CCPROP_LOG_LEVEL,
            CCPROP_LOG_ENABLE = CallControl.CCPROP_LOG_ENABLE,
            CCPROP_RTP_INTERVAL = CallControl.CCPROP_RTP_INTERVAL,
            CCPROP_DUMMY_RTP_ENABLE = CallControl.CCPROP_DUMMY_RTP_ENABLE,
            CCPROP_DUMMY_RTP_INTERVAL = CallControl.CCPROP_DUMMY_RTP_INTERVAL,
            /// <summary>
            /// This member has the value 21, taken from CCPROP_SIP_TRANSPORT_TYPE. The
            /// CC_SIP_TRANSPORT_ constants (0 TLS, 1 TCP, 2 UDP) are the values that go with it.
            /// </summary>
            CCPROP_SIP_TRANSPORT = CallControl.CCPROP_SIP_TRANSPORT_TYPE,
            CCPROP_RTP_TRANSPORT = CallControl.CCPROP_RTP_TRANSPORT_TYPE,
            CCPROP_SIP_LOCAL_PORT = CallControl.CCPROP_SIP_LOCAL_PORT,
            CCPROP_PINGPONG_ENABLE = CallControl.CCPROP_PINGPONG_ENABLE,
            /// <summary>
            /// This member has the value 25, taken from CCPROP_NTTGIJILIB_PARAM, under a different
            /// name.
            /// </summary>
            CCPROP_NVE_PARAM_FILE = CallControl.CCPROP_NTTGIJILIB_PARAM,
            CCPROP_TIMER_R = CallControl.CCPROP_TIMER_R,
            CCPROP_TIMER_S = CallControl.CCPROP_TIMER_S,
            CCPROP_TIMER_WBASE = CallControl.CCPROP_TIMER_WBASE,
            CCPROP_TIMER_WMAX = CallControl.CCPROP_TIMER_WMAX,
            CCPROP_TIMER_U = CallControl.CCPROP_TIMER_U,
            CCPROP_TIMER_V = CallControl.CCPROP_TIMER_V,
            CCPROP_SRTP_CRYPTO_TYPE = CallControl.CCPROP_SRTP_CRYPTO_TYPE,
        }

        /// <summary>
        /// These map to the CC_DEVTYPE_ values (speaker 0, mic 1), which the i_nDevType parameters
        /// of the volume, device-count and device-name methods take after a cast to int.
        /// </summary>
        public enum CC_SOUND_DIR
        {
            CC_SOUND_DIR_OUT = CC_DEVTYPE_SPEAKER,
            CC_SOUND_DIR_IN = CC_DEVTYPE_MIC,
        }

        /// <summary>
        /// A member cast to int gives the i_nPrivacyType argument of Call: 0 places the call
        /// without a privacy request, and 1 requests anonymity.
        /// </summary>
        public enum Privacy
        {
            PRIVACY_DISABLE = CC_CALL_PRIVACY_NONE,
            PRIVACY_ENABLE = CC_CALL_PRIVACY_ANONYMOUS,
        }

        /// <summary>
        /// IDLE is a GetCallState value; the others are call-state callback codes.
        /// </summary>
        public enum CallState
        {
            /// <summary>
            /// This member draws on two numbering sets. IDLE is 1 from the CC_CSTATE_ values, while
            /// RINGING (3), DISCONNECTED (6) and ERROR (7) come from EVENT_CALL_. Since 1 also
            /// equals EVENT_CALL_CALLING, a raw value should be compared only with members taken
            /// from its own source.
            /// </summary>
            CCCALL_STATE_IDLE = CC_CSTATE_IDLE,
            CCCALL_STATE_RINGING = EVENT_CALL_INCOMING,
            CCCALL_STATE_DISCONNECTED = EVENT_CALL_DISCONNECTED,
            CCCALL_STATE_ERROR = EVENT_CALL_REJECTED,
        }

        /// <summary>
        /// GetCallState values while a call is in progress.
        /// </summary>
        public enum EnumCCCallState
        {
            /// <summary>
            /// These values are 2, 3 and 4 from the CC_CSTATE_ set. A raw 3 means CONNECTING when
            /// it comes from GetCallState, but the same number is CallState.CCCALL_STATE_RINGING
            /// when it comes from a call-state callback.
            /// </summary>
            CCCALL_STATE_ALERTING = CC_CSTATE_INCOMING,
            CCCALL_STATE_CONNECTING = CC_CSTATE_OUTGOING,
            CCCALL_STATE_ACTIVE = CC_CSTATE_CONNECTED,
        }

        /// <summary>
        /// Registration callback states.
        /// </summary>
        public enum MainformRegisterState
        {
            /// <summary>
            /// REGISTERED is 2, WAIT_RETRY is 3 (CCEV_REG_EXPIRED) and DEREGISTERED is 6
            /// (CCEV_REG_DISCONNECTED). The remaining CCEV_REG_ values have no member here.
            /// </summary>
            CCREGSTATE_REGISTERED = CCEV_REG_REGISTER_COMPLETE,
            CCREGSTATE_WAIT_RETRY = CCEV_REG_EXPIRED,
            CCREGSTATE_DEREGISTERED = CCEV_REG_DISCONNECTED,
        }

        /// <summary>
        /// Param1 of the registration callback in the WAIT_RETRY state.
        /// </summary>
        public enum CCRegisterState
        {
            /// <summary>
            /// These are plain literals, not linked to any constant, so they must be kept in step
            /// with the native values by hand.
            /// </summary>
            CCREGSTATE_RETRY_NEW = 1,
            CCREGSTATE_RETRY_HTTP = 2,
            CCREGSTATE_ERROR_REGISTER = 3,
        }

        /// <summary>
        /// Param1 of the call-state callback on disconnect: the Q.850 cause.
        /// </summary>
        public enum CCDissconnectMethod
        {
            /// <summary>
            /// These are raw cause numbers. 16 and 31 are two separate values, both named as
            /// clearing causes.
            /// </summary>
            CCPROP_CAUSE_NO_ROUTE_DESTINATION = 3,
            CCPROP_CAUSE_NORMAL_CALL_CLEARING = 16,
            CCPROP_CAUSE_USER_BUSY = 17,
            CCPROP_CAUSE_NO_USER_RESPONDING = 18,
            CCPROP_CAUSE_NOT_REACHABLE = 20,
            CCPROP_CAUSE_DESTINATION_OUT_OF_ORDER = 27,
            CCPROP_CAUSE_NORMAL_CLEARING = 31,
        }
        #endregion

        #region Public interface

        /// <summary>
        /// 呼制御ライブラリでやり取りするRTPパケットのシーケンス番号を使用
        /// ハンドリングするデータ構造体
        /// </summary>
        public struct RtpCount_t
        {
            /// <summary>
            /// 終了RTPシーケンス項目
            /// </summary>
            public UInt16 sec;
            /// <summary>
            /// 送信RTPシーケンス項目
            /// </summary>
            public UInt16 send;
            /// <summary>
            /// 受信RTPシーケンス項目
            /// </summary>
            public UInt16 recv;
            /// <summary>
            /// 取得したRTPパケットの紛失番号値
            /// </summary>
            public UInt16 lost;
        };


        /// <summary>
        /// This method only stores the handlers in fields and makes no native call, so it can run
        /// before or after Initialize, as long as it runs before the native side first calls back.
        /// The stored handlers are replaced on each call.
        /// </summary>
        public void SetDelegate(PFChangeRegisterStateDelegate cbOnRegistered, PFChangeCallStateDelegate cbOnCallState, PFTestCallErrorDelegate cbOnTestCallError, PFTestRecordingErrorDelegate cbOnRecordingError, PFDebugLogDelegate cbOnDebugLog)
        {

            // The trace calls cbOnCallState.ToString(), so a null cbOnCallState throws
            // NullReferenceException here before any field is set. The other handlers may be null
            // at this point, but their forwarding methods would throw later when called.
            Log.Trace("[" +  System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()  + "] SetDelegate >>>"+ cbOnCallState.ToString());

            this.cbOnRegistered = cbOnRegistered;
            this.cbOnCallState = cbOnCallState;
            this.cbOnTestCallError = cbOnTestCallError;
            this.cbOnRecordingError = cbOnRecordingError;
            this.cbOnDebugLog = cbOnDebugLog;

            Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + "] SetDelegate <<<");
        }

        /// <summary>
        /// This builds one delegate per native callback, each bound to this instance's forwarding
        /// method, and returns the CCInitialize result unchanged (CCOK on success).
        /// </summary>
        public int Initialize()
        {
            // These are stored in fields rather than locals because a local delegate could be
            // collected after CCInitialize returns while the native side still holds its pointer.
            pfRegCallback = new PFChangeRegisterStateDelegate(OnRegistered);
            pfCallCallback = new PFChangeCallStateDelegate(onCallStateChanged);
            pfTestCallErrorCallback = new PFTestCallErrorDelegate(onTestCallError);
            pfRecordingErrorCallback = new PFTestRecordingErrorDelegate(onRecordingError);
            pfDebugLogCallback = new PFDebugLogDelegate(onDebugLog);
            Log.Trace("CCInitialize>>");

            int rslt = CCInitialize(pfRegCallback, pfCallCallback, pfTestCallErrorCallback, pfRecordingErrorCallback, pfDebugLogCallback);
            Log.Trace("CCInitialize<<");
            return rslt;
        }

        /// <summary>
        /// No result comes back, so a failed terminate cannot be seen here.
        /// </summary>
        public void Terminate()
        {
            CCTerminate();
        }

        /// <summary>
        /// The port is a UInt16, so the type itself limits it to 0–65535. The codec argument is one
        /// of the CC_CODEC_ values.
        /// </summary>
        public int Start(string i_pszSipServerAddress, UInt16 i_usSipServerPort, string i_pszAuthUser, string i_pszAuthPassword, int i_nSupportCodec)
        {
            return CCStart(i_pszSipServerAddress, i_usSipServerPort, i_pszAuthUser, i_pszAuthPassword, i_nSupportCodec);
        }

        public int Stop()
        {
            return CCStop();
        }

        /// <summary>
        /// i_nPrivacyType takes CC_CALL_PRIVACY_NONE (0) or CC_CALL_PRIVACY_ANONYMOUS (1), or a
        /// Privacy member cast to int.
        /// </summary>
        public int Call(string i_pszNumber, int i_nPrivacyType)
        {
            return CCCall(i_pszNumber, i_nPrivacyType);
        }

        public int Connect()
        {
            return CCConnect();
        }

        public int Hangup()
        {
            return CCHangup();
        }

        public int Reject(int i_nRejectCode)
        {
            return CCReject(i_nRejectCode);
        }

        /// <summary>
        /// The path string is passed as is to the native hold call.
        /// </summary>
        public int Hold(string i_pszWavFile)
        {
            return CCHold(i_pszWavFile);
        }

        /// <summary>
        /// The public name is spelled Retrieve, but the import is CCRetreive. With no EntryPoint
        /// set, DllImport looks up the export by the extern method's name, so that spelling has to
        /// match the DLL.
        /// </summary>
        public int Retrieve()
        {
            return CCRetreive();
        }
        public int SendDtmf(char cKey)
        {
            return CCSendDtmf(cKey);
        }

        /// <summary>
        /// The property id is a raw int. Pass a CCPROP_ constant, or cast a CCProperty or CC_PROP
        /// member.
        /// </summary>
        public int SetPropertyInt(int i_nPropName, int i_nValue)
        {
            return CCSetPropertyInt(i_nPropName, i_nValue);
        }

        /// <summary>
        /// This pairs with SetPropertyInt and uses the same id space. String properties such as
        /// CCPROP_MYNUMBER (1) go through here.
        /// </summary>
        public int SetPropertyString(int i_nPropName, string i_pszValue)
        {
            return CCSetPropertyString(i_nPropName, i_pszValue);
        }


        public int GetRegistrationState()
        {
            return CCGetRegistrationState();
        }

        /// <summary>
        /// Compare the result with the CC_CSTATE_ values, which CallState.CCCALL_STATE_IDLE and
        /// EnumCCCallState are built from.
        /// </summary>
        public int GetCallState()
        {
            return CCGetCallState();
        }

        public int SetBusy(int i_fBusy)
        {
            return CCSetBusy(i_fBusy);
        }

        /// <summary>
        /// i_nDevType takes CC_DEVTYPE_SPEAKER (0) or CC_DEVTYPE_MIC (1), and the device name
        /// selects the device within that type.
        /// </summary>
        public int SetVolume(int i_nDevType, string i_pszDeviceName, int i_nValue)
        {
            return CCSetVolume(i_nDevType, i_pszDeviceName, i_nValue);
        }
        /// <summary>
        /// The int result is returned unchanged from CCGetVolume.
        /// </summary>
        public int GetVolume(int i_nDevType, string i_pszDeviceName)
        {
            return CCGetVolume(i_nDevType, i_pszDeviceName);
        }


        /// <summary>
        /// The device type uses the same CC_DEVTYPE_ values as the volume methods.
        /// </summary>
        public int GetSoundDeviceCount(int i_nDevType)
        {
            return CCGetSoundDeviceCount(i_nDevType);
        }

        /// <summary>
        /// o_pszDeviceName must be created with a capacity of at least i_nMaxDeviceName, because
        /// the native side writes into that buffer.
        /// </summary>
        public int GetSoundDeviceName(int i_nDevType, int i_nIndex, StringBuilder o_pszDeviceName, int i_nMaxDeviceName)
        {
            return CCGetSoundDeviceName(i_nDevType, i_nIndex, o_pszDeviceName, i_nMaxDeviceName);
        }

        /// <summary>
        /// This recording method takes a device name. StartCallRecording takes only a file path.
        /// </summary>
        public int StartRecording(string i_pszRecordFile, string i_pszDeviceName)
        {
            return CCStartRecording(i_pszRecordFile, i_pszDeviceName);
        }

        public int StopRecording()
        {
            return CCStopRecording();
        }

        public int StartCallRecording(string i_pszRecordFile)
        {
            return CCStartCallRecording(i_pszRecordFile);
        }

        public int StopCallRecording()
        {
            return CCStopCallRecording();
        }

        /// <summary>
        /// This takes its own server address and port, separate from the values given to Start.
        /// </summary>
        public int StartTestCall(string i_pszSipServerAddress, UInt16 i_usSipServerPort, string i_pszWavFile, string i_pszOutDeviceName)
        {
            return CCStartTestCall(i_pszSipServerAddress, i_usSipServerPort, i_pszWavFile, i_pszOutDeviceName);
        }

        public int StopTestCall()
        {
            return CCStopTestCall();
        }

        public int SetMicMute(int i_fMute)
        {
            return CCSetMicMute(i_fMute);
        }

        public int StartPresendRtp()
        {
            return CCStartPresendRtp();
        }

        public int StopPresendRtp()
        {
            return CCStopPresendRtp();
        }

        public int PreSleep()
        {
            return CCPreSleep();
        }

        public int PostSleep()
        {
            return CCPostSleep();
        }

        /// <summary>
        /// The caller provides the StringBuilder and its size, with the same capacity rule as
        /// GetSoundDeviceName.
        /// </summary>
        public int GetLastTransportLocalAddress(StringBuilder o_pszLocalAddress, int i_nMaxLocalAddress)
        {
            return CCGetLastTransportLocalAddress(o_pszLocalAddress, i_nMaxLocalAddress);
        }

        public int NetworkDisconnected()
        {
            return CCNetworkDisconnected();
        }

        /// <summary>
        /// The pointer must refer to unmanaged memory the caller allocates and frees, for example
        /// Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RtpCount_t))). RtpCount_t declares four
        /// UInt16 fields, which come to 8 bytes.
        /// </summary>
        public int GetRtpCount(UInt32 i_uSec, IntPtr o_pstRtpCount)
        {
            return CCGetRtpCount(i_uSec, o_pstRtpCount);
        }

        #endregion

        #region private
        /// <summary>
        /// The native side calls this through pfRegCallback, on whatever thread it calls from. The
        /// method passes the three ints on to the application's handler without changing them.
        /// </summary>
        private void OnRegistered(int i_nState, int i_nParam1, int i_nParam2)
        {
            cbOnRegistered(i_nState, i_nParam1, i_nParam2);
        }

        /// <summary>
        /// The trace lines record the managed thread id, which shows which thread the callback
        /// arrived on. The application's handler runs synchronously between the two traces, so the
        /// closing trace marks the moment it returned.
        /// </summary>
        private void onCallStateChanged(int i_nState, string i_pszNumber, int i_nParam1, int i_nParam2)
        {
            System.Console.WriteLine("CallControl - onCallStateChanged State = " + i_nState + " Param1 = " + i_nParam1 + " Param2 = " + i_nParam2 + "\n");
            Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()  + "] CallControl - onCallStateChanged State = " + i_nState + " Param1 = " + i_nParam1 + " Param2 = " + i_nParam2 + "\n");

            // cbOnCallState is the handler SetDelegate checked indirectly through its ToString
            // call. The number string is passed through as the marshaler supplied it.
            cbOnCallState(i_nState, i_pszNumber, i_nParam1, i_nParam2);

            Log.Trace("[" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + "] CallControl - onCallStateChanged<<< \n");
        }

        /// <summary>
        /// This writes the error value to the console and then forwards it. A null
        /// cbOnTestCallError throws here.
        /// </summary>
        private void onTestCallError(int i_nErrorInfo)
        {
            System.Console.WriteLine("CallControl - onTestCallError = " + i_nErrorInfo + "\n");
            cbOnTestCallError(i_nErrorInfo);
        }

        /// <summary>
        /// This follows the same pattern as onTestCallError: it writes to the console, then
        /// forwards to the handler stored by SetDelegate.
        /// </summary>
        private void onRecordingError(int i_nErrorInfo)
        {
            System.Console.WriteLine("CallControl - onRecordingError = " + i_nErrorInfo + "\n");
            cbOnRecordingError(i_nErrorInfo);
        }

        /// <summary>
        /// Log text is forwarded with no console or trace output of its own.
        /// </summary>
        private void onDebugLog(string i_pszLog)
        {
            cbOnDebugLog(i_pszLog);
        }

        #endregion
    }

    /// <summary>
    /// This enum sits outside the class and holds only the two sound-device property ids, 5 and 6,
    /// the same numbers as the CCProperty members of the same meaning.
    /// </summary>
    public enum CC_PROP
    {
        SOUNDDEVICE_OUT = CallControl.CCPROP_SOUNDDEVICE_OUT,
        SOUNDDEVICE_IN = CallControl.CCPROP_SOUNDDEVICE_IN,
    }
}

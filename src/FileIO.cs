/*
 * Loads a debug configuration from a text file next to the executable into static fields, then
 * hands the values out through instance getters. debugConfig_init reads the file line by line and
 * skips blank lines and lines starting with '#'. It matches each remaining line against a fixed
 * set of key prefixes and keeps the text after the key and one separator character. Depending on
 * the key, that text is stored as is, parsed, clamped or replaced by a sentinel. All state is
 * static, so every FileIO instance reads the same values, and the getters return only the defaults
 * until debugConfig_init has run. Nothing is reset between calls, so a second call overlays the
 * first.
 */
namespace _050Plus
{
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// The class has no instance state of its own: an instance is needed only to call the getters,
    /// and those read the static fields that debugConfig_init writes.
    /// </summary>
    public class FileIO
    {
        /// <summary>
        /// Each key below is tested with StartsWith against the start of a config line, and its
        /// value is taken from index key.Length + 1, so exactly one separator character of any kind
        /// is skipped; for example "sip-server-port=5060" gives Substring(16), which is "5060".
        /// </summary>
        private static readonly string mynum = "my-number";
        private static readonly string nicname = "nic-name";
        private static readonly string sipdom = "sip-domain";
        private static readonly string sipaddr = "sip-server-addr";
        private static readonly string sipport = "sip-server-port";
        private static readonly string siplocalport = "sip-local-port";
        private static readonly string sipauth = "sip-auth-user";
        private static readonly string sippass = "sip-auth-password";
        private static readonly string codec = "codec";
        private static readonly string siptrans = "sip-trans";
        private static readonly string rtpaddr = "rtp-server-addr";
        private static readonly string rtpport = "rtp-server-port";
        private static readonly string rtptrans = "rtp-transport";
        private static readonly string rtpint = "rtp-interval";
        private static readonly string rtpcrypt = "rtp-crypttype";
        private static readonly string dummyrtpint = "dummy-rtp-interval";
        private static readonly string rtpena = "rtp-enable";
        private static readonly string logdir = "log-dir";
        private static readonly string loglevel = "log-level";
        private static readonly string logoutput = "log-output";
        private static readonly string testaddr = "test-addr";
        private static readonly string testport = "test-port";
        private static readonly string testtimerRec = "test-recordtimer";
        private static readonly string testtimerPlay = "test-playtimer";
        private static readonly string inittel = "inittel";
        private static readonly string l1atimer = "l1atimer";
        private static readonly string l2atimer = "l2atimer";
        private static readonly string priena = "privacy-enable";
        private static readonly string timerP = "timerP";
        private static readonly string timerQ = "timerQ";
        private static readonly string timerN = "timerN";
        private static readonly string timerX21 = "timerX21";
        private static readonly string timerX22 = "timerX22";
        private static readonly string timerR = "timerR";
        private static readonly string timerS = "timerS";
        private static readonly string timerU = "timerU";
        private static readonly string timerV = "timerV";
        private static readonly string timerWbase = "timerWbase";
        private static readonly string timerWmax = "timerWmax";
        private static readonly string ppena = "pingpong-enable";
        private static readonly string certcheck = "certcheck";
        private static readonly string cclogena = "cclog-enable";
        private static readonly string ccloglevel = "cclog-level";
        private static readonly string friendcode = "friend-code";
        private static readonly string ifver = "if-ver";
        /// <summary>
        /// This key's text is a prefix of "app-ver-check-url", which is why debugConfig_init must
        /// test appvercheckurl before this key.
        /// </summary>
        private static readonly string appver = "app-ver";
        private static readonly string appvercheckurl = "app-ver-check-url";
        private static readonly string regtimer = "reg-timer";
        private static readonly string logmail = "log-mail";
        private static readonly string initsettime = "initset-time";
        /// <summary>
        /// A value for this key is kept only when it is exactly 16 characters long; any other
        /// length leaves strInitsetKey empty.
        /// </summary>
        private static readonly string initsetkey = "initset-key";
        private static readonly string testnum = "test-num";

        //パスワード変更時のログ出力パスワード
        private static readonly string logpassword = "log-password";

        // パスワード変更時の利用可能時間
        private static readonly string logAvailablePeriod = "log-AvailablePeriod";

        // 利用者状態確認基盤サーバのアドレス
        private static readonly string OnsiteServerAddress = "onsite-server-address";

        // api-kasukon spec における発信者情報通知サービスのアドレス
        private static readonly string KasukonServerAddress = "kasukon-server-address";

        // 利用者状態確認基盤にて、送信者認証状態を確認する間隔
        private static readonly string ConfirmAuthenStateInterval = "confirm-authen-state-interval";

        // 利用者状態確認基盤にて、利用者認証状態を確認する間隔
        private static readonly string ConfirmUserStateInterval = "confirm-user-state-interval";

        // 利用者状態確認基盤にて、回線認証状態を確認する間隔
        private static readonly string ConfirmElemAuthStateInterval = "confirm-elauth-state-interval";

        // 利用者状態確認基盤機能を有効化するか
        private static readonly string OnsiteEnable = "onsite-enable";

        /// <summary>
        /// Key for the onsite HTTP timeout; debugConfig_init accepts values from 1 to 600. Its text
        /// does not follow the "onsite-" spelling of the neighbouring keys, so a config file must
        /// use it exactly as written here.
        /// </summary>
        private static readonly string OnsiteHTTPTimeOut = "onsaiHTTPTimeout";

        // SSL証明書エラー強制無視機能
        private static readonly string OnsiteIgnoreCertErr = "onsaiIgnoreCertErr";

        // クレジットカード移行url
        private static readonly string creditcardurl = "creditcard-url";
        /// <summary>
        /// Value fields start as empty strings or as the defaults shown. Most ints start at -1, and
        /// the getters return that unchanged when a key is missing from the file or its value was
        /// rejected.
        /// </summary>
        private static string strMyNumber = string.Empty;
        private static string strNicName = string.Empty;
        private static string strSipDomain = string.Empty;
        private static string strAuthUser = string.Empty;
        private static string strAuthPass = string.Empty;
        private static string strServerAddress = string.Empty;
        private static string strRtpServerAddress = string.Empty;
        /// <summary>
        /// Ports stay 0 when unset. Values from the file are cast from int, so in the default
        /// unchecked context 70000 becomes 4464 and -1 becomes 65535.
        /// </summary>
        private static ushort usServerPort;
        private static ushort usSipLocalPort;
        private static ushort usRtpServerPort;
        /// <summary>
        /// Starts at 1, so this stays 1 unless the file sets rtp-enable to exactly 0.
        /// </summary>
        private static int nRtpEnable = 1;
        private static int nRtpInterval = -1;
        private static int nRtpCrypt = -1;
        private static int nDummyRtpInterval = -1;
        private static int nCodec = -1;
        private static int nSipTransport = -1;
        private static int nRtpTransport = -1;
        private static int nL1Atimer = -1;
        private static int nL2Atimer = -1;
        /// <summary>
        /// Unlike its neighbours this starts at 0 rather than -1. getPrivacyEnable therefore
        /// returns 0 when the key is missing, and -1 only after a value outside 0..1 was read.
        /// </summary>
        private static int nPrivacyEnable;
        private static string strLogDir = string.Empty;
        private static int nLogLevel = -1;
        private static int nLogOutput = -1;
        private static int nCcLogLevel = -1;
        private static int nCcLogEnable = -1;
        private static string strLogMailAddress = string.Empty;
        /// <summary>
        /// These timer fields are public and static, so other code can read or overwrite them
        /// directly, bypassing the getters. Each stays -1 unless its key appears, and values from
        /// the file are stored without any range check.
        /// </summary>
        public static int nTimerP = -1;
        public static int nTimerQ = -1;
        public static int nTimerN = -1;
        public static int nTimerX21 = -1;
        public static int nTimerX22 = -1;
        public static int nTimerR = -1;
        public static int nTimerS = -1;
        public static int nTimerU = -1;
        public static int nTimerV = -1;
        public static int nTimerWbase = -1;
        public static int nTimerWmax = -1;
        public static int nRegTimer = -1;
        public static int nPpEnable = -1;
        public static int nCertcheck = -1;
        public static string strTestServerAddress = string.Empty;
        public static ushort usTestServerPort;
        /// <summary>
        /// Both test timers stay -1 when their keys are absent. If a key is present with a value of
        /// 0 or less, it is replaced by 10 (record) or 12 (play).
        /// </summary>
        public static int nTestRecordTimer = -1;
        public static int nTestPlayTimer = -1;
        public static string strTestNum = string.Empty;
        /// <summary>
        /// Key for the DTMF delay, declared among the value fields; it is matched near the end of
        /// the chain in debugConfig_init.
        /// </summary>
        private static readonly string timerDelayDTMF = "timerDelayDTMF";
        /// <summary>
        /// Read-only view of nTimerDelayDTMF, which is itself public and writable, so both expose
        /// the same value.
        /// </summary>
        public static int TimerDelayDTMF => nTimerDelayDTMF;
        public static string strFriendCode = string.Empty;
        private static string strInitTelNum = string.Empty;
        private static string strIFVersion = string.Empty;
        private static string strAppVersion = string.Empty;
        private static string strAppVersionCheckUrl = string.Empty;
        /// <summary>
        /// Stored from the file without a range check; stays -1 if initset-time is absent.
        /// </summary>
        private static int nInitsetTime = -1;
        private static string strInitsetKey = string.Empty;
        private static string strOnisteServerAddress = string.Empty;
        private static string strKasukonServerAddress = string.Empty;
        private static string strConfirmAuthenStateInterval = string.Empty;
        private static string strConfirmUserStateInterval = string.Empty;
        private static string strConfirmElemAuthStateInterval = string.Empty;
        /// <summary>
        /// Starts true. debugConfig_init can only switch it off, never back on, so once a call has
        /// read "0" it stays false through any later calls.
        /// </summary>
        private static bool bOnsiteEnable = true;
        private static string strLogPassword = string.Empty;
        /// <summary>
        /// Stays -1 when the key is missing or its value is outside 1..720.
        /// </summary>
        private static int nLogAvailablePeriod = -1;

        /// <summary>
        /// Stays -1 when the key is missing, not numeric, or outside 1..600.
        /// </summary>
        private static int nOnsiteHTTPTimeOut = -1;

        // SSL証明書エラー強制無視機能
        private static int nOnsiteIgnoreCertErr = -1;

        /// <summary>
        /// Public and static, and also exposed through TimerDelayDTMF; parsed without a range
        /// check.
        /// </summary>
        public static int nTimerDelayDTMF = -1;

        // クレジットカード移行url
        private static string strCreaditcardUrl = string.Empty;

        public string getMynum()
        {
            return strMyNumber;
        }

        public string getNicname()
        {
            return strNicName;
        }

        public string getInitTelnum()
        {
            return strInitTelNum;
        }

        public string getSipDomain()
        {
            return strSipDomain;
        }

        public string getAuthuser()
        {
            return strAuthUser;
        }

        public string getAuthpass()
        {
            return strAuthPass;
        }

        public string getServerAddress()
        {
            return strServerAddress;
        }

        /// <summary>
        /// Returns 0 until a sip-server-port line has been read.
        /// </summary>
        public ushort getServerPort()
        {
            return usServerPort;
        }

        public ushort getSipLocalPort()
        {
            return usSipLocalPort;
        }

        /// <summary>
        /// Returns 1 unless the file set rtp-enable to 0, because any other number is folded to 1.
        /// </summary>
        public int getRtpEnable()
        {
            return nRtpEnable;
        }

        public string getRtpServerAddress()
        {
            return strRtpServerAddress;
        }

        public ushort getRtpServerPort()
        {
            return usRtpServerPort;
        }

        public int getDummyRtpint()
        {
            return nDummyRtpInterval;
        }

        public int getSiptrans()
        {
            return nSipTransport;
        }

        public int getRtptrans()
        {
            return nRtpTransport;
        }

        public int getRtpint()
        {
            return nRtpInterval;
        }

        public int getRtpCrypt()
        {
            return nRtpCrypt;
        }

        /// <summary>
        /// Returns 1 or 2 for a valid codec line, and -1 when the key is missing or the value is
        /// out of range.
        /// </summary>
        public int getCodec()
        {
            return nCodec;
        }

        public string getTestServerAddress()
        {
            return strTestServerAddress;
        }

        public ushort getTestServerPort()
        {
            return usTestServerPort;
        }

        public int getL1aTimer()
        {
            return nL1Atimer;
        }

        public int getL2aTimer()
        {
            return nL2Atimer;
        }

        /// <summary>
        /// Returns 0 when the key is absent, 0 or 1 when it was read in range, and -1 when it was
        /// out of range.
        /// </summary>
        public int getPrivacyEnable()
        {
            return nPrivacyEnable;
        }

        /// <summary>
        /// Returns -1 only when log-level is absent; any parsed value is clamped into 0..5.
        /// </summary>
        public int getLogLevel()
        {
            return nLogLevel;
        }

        public int getLogOutput()
        {
            return nLogOutput;
        }

        public int getTimerP()
        {
            return nTimerP;
        }

        public int getTimerQ()
        {
            return nTimerQ;
        }

        public int getTimerN()
        {
            return nTimerN;
        }

        public int getTimerX21()
        {
            return nTimerX21;
        }

        public int getTimerX22()
        {
            return nTimerX22;
        }

        public int getTimerR()
        {
            return nTimerR;
        }

        public int getTimerS()
        {
            return nTimerS;
        }

        public int getTimerU()
        {
            return nTimerU;
        }

        public int getTimerV()
        {
            return nTimerV;
        }

        public int getTimerWbase()
        {
            return nTimerWbase;
        }

        public int getTimerWmax()
        {
            return nTimerWmax;
        }

        public int getTestRecordtimer()
        {
            return nTestRecordTimer;
        }

        public int getTestPlaytimer()
        {
            return nTestPlayTimer;
        }

        /// <summary>
        /// Returns -1 when reg-timer is absent, and 30 when it was given as 0 or less.
        /// </summary>
        public int getRegTimer()
        {
            return nRegTimer;
        }

        public int getPpEnable()
        {
            return nPpEnable;
        }

        public int getCertCheck()
        {
            return nCertcheck;
        }

        public int getCcLogLevel()
        {
            return nCcLogLevel;
        }

        /// <summary>
        /// Returns -1 when absent; otherwise 0 or 1, since every nonzero value is folded to 1.
        /// </summary>
        public int getCcLogEnble()
        {
            return nCcLogEnable;
        }

        public string getFriendCode()
        {
            return strFriendCode;
        }

        public string getIFVersion()
        {
            return strIFVersion;
        }

        public string getAppVersion()
        {
            return strAppVersion;
        }

        public string getAppVersionCheckUrl()
        {
            return strAppVersionCheckUrl;
        }

        public string getLogMail()
        {
            return strLogMailAddress;
        }

        public int getInitsetTime()
        {
            return nInitsetTime;
        }

        /// <summary>
        /// Returns either a 16-character string or an empty one; shorter or longer values from the
        /// file are discarded.
        /// </summary>
        public string getInitsetKey()
        {
            return strInitsetKey;
        }

        public string getTestNum()
        {
            return strTestNum;
        }

        public string getOnsiteServerAddress()
        {
            return strOnisteServerAddress;
        }

        public string getKasukonServerAddress()
        {
            return strKasukonServerAddress;
        }

        /// <summary>
        /// The three confirm intervals are handed out as the raw text from the file; nothing here
        /// parses or validates them.
        /// </summary>
        public string getConfirmAuthenStateInterval()
        {
            return strConfirmAuthenStateInterval;
        }

        public string getConfirmUserStateInterval()
        {
            return strConfirmUserStateInterval;
        }

        public string getConfirmElemAuthStateInterval()
        {
            return strConfirmElemAuthStateInterval;
        }

        /// <summary>
        /// Returns false only if an onsite-enable line with exactly "0" has been read.
        /// </summary>
        public bool getOnsiteEnable()
        {
            return bOnsiteEnable;
        }

        public string getLogPassword()
        {
            return strLogPassword;
        }

        /// <summary>
        /// Returns -1 or a value from 1 to 720.
        /// </summary>
        public int getLogAvailablePeriod()
        {
            return nLogAvailablePeriod;
        }

        public int getOnsiteHTTPTimeOut()
        {
            return nOnsiteHTTPTimeOut;
        }

        /// <summary>
        /// Returns -1 when the key is absent or out of range. A non-numeric value yields 0, because
        /// of how debugConfig_init uses TryParse.
        /// </summary>
        public int getOnsiteIgnoreCertErr()
        {
            return nOnsiteIgnoreCertErr;
        }

        public string getCreditcardUrl()
        {
            return strCreaditcardUrl;
        }

        /// <summary>
        /// Reads debug_config.txt and fills the static fields. It returns false without touching
        /// any field when the file does not exist, and true after every line has been read. A
        /// FormatException from int.Parse, or an ArgumentOutOfRangeException from Substring, leaves
        /// the method without a return value. When that happens, fields set from earlier lines keep
        /// their new values and fields after the failing line keep their old ones.
        /// </summary>
        public bool debugConfig_init()
        {
            // The file is looked up in the application base directory, not the current working
            // directory, so starting the program from another folder still finds it.
            string text = AppDomain.CurrentDomain.BaseDirectory + "\\debug_config.txt";
            if (File.Exists(text))
            {
                // Encoding.Default is used, so non-ASCII text is decoded with whatever default
                // encoding the runtime uses. The using block disposes the reader even when a parse
                // throws partway through.
                using (StreamReader streamReader = new StreamReader(text, Encoding.Default))
                {
                    // Peek returns -1 at end of stream, which ends the loop; an empty file
                    // produces no iterations and still returns true.
                    while (streamReader.Peek() >= 0)
                    {
                        string strLine = streamReader.ReadLine();
                        // Skips empty lines and lines whose first character is '#'. A line with
                        // leading spaces is not treated as a comment, but it starts with no key
                        // either, so it falls through every branch and is ignored like any unknown
                        // key.
                        if (strLine.Length != 0 && string.Compare(strLine.Substring(0, 1), "#") != 0)
                        {
                            // The chain is ordered and the first prefix that matches wins, so a
                            // key that is a prefix of another key has to be tested after it. When
                            // a key appears on several lines, the last line wins. A line holding
                            // only a key, with no separator character, makes Substring throw.
                            if (strLine.StartsWith(mynum))
                            {
                                strMyNumber = strLine.Substring(mynum.Length + 1);
                            }
                            else if (strLine.StartsWith(nicname))
                            {
                                strNicName = strLine.Substring(nicname.Length + 1);
                            }
                            else if (strLine.StartsWith(friendcode))
                            {
                                strFriendCode = strLine.Substring(friendcode.Length + 1);
                            }
                            else if (strLine.StartsWith(ifver))
                            {
                                strIFVersion = strLine.Substring(ifver.Length + 1);
                            }
                            else if (strLine.StartsWith(appvercheckurl))
                            {
                                strAppVersionCheckUrl = strLine.Substring(appvercheckurl.Length + 1);
                            }
                            else if (strLine.StartsWith(appver))
                            {
                                strAppVersion = strLine.Substring(appver.Length + 1);
                            }
                            else if (strLine.StartsWith(priena))
                            {
                                // int.Parse throws on non-numeric text; a number outside 0..1 is
                                // kept as the -1 sentinel rather than clamped.
                                nPrivacyEnable = int.Parse(strLine.Substring(priena.Length + 1));
                                if (nPrivacyEnable > 1 || nPrivacyEnable < 0)
                                {
                                    nPrivacyEnable = -1;
                                }
                            }
                            else if (strLine.StartsWith(sipdom))
                            {
                                strSipDomain = strLine.Substring(sipdom.Length + 1);
                            }
                            else if (strLine.StartsWith(sipauth))
                            {
                                strAuthUser = strLine.Substring(sipauth.Length + 1);
                            }
                            else if (strLine.StartsWith(sippass))
                            {
                                strAuthPass = strLine.Substring(sippass.Length + 1);
                            }
                            else if (strLine.StartsWith(sipaddr))
                            {
                                strServerAddress = strLine.Substring(sipaddr.Length + 1);
                            }
                            else if (strLine.StartsWith(rtpaddr))
                            {
                                strRtpServerAddress = strLine.Substring(rtpaddr.Length + 1);
                            }
                            else if (strLine.StartsWith(testaddr))
                            {
                                strTestServerAddress = strLine.Substring(testaddr.Length + 1);
                            }
                            else if (strLine.StartsWith(testnum))
                            {
                                strTestNum = strLine.Substring(testnum.Length + 1);
                            }
                            else if (strLine.StartsWith(logmail))
                            {
                                strLogMailAddress = strLine.Substring(logmail.Length + 1);
                            }
                            else if (strLine.StartsWith(initsettime))
                            {
                                // Parsed without a range check, so any int, including negatives,
                                // is stored.
                                nInitsetTime = int.Parse(strLine.Substring(initsettime.Length + 1));
                            }
                            else if (strLine.StartsWith(initsetkey))
                            {
                                strInitsetKey = strLine.Substring(initsetkey.Length + 1);
                                // Length is counted in UTF-16 characters after the separator;
                                // trailing spaces count toward the 16.
                                if (strInitsetKey.Length != 16)
                                {
                                    strInitsetKey = "";
                                }
                            }
                            else if (strLine.StartsWith(siptrans))
                            {
                                nSipTransport = int.Parse(strLine.Substring(siptrans.Length + 1));
                                // Only 0, 1 and 2 are accepted; for example 3 or -1 become -1.
                                if (nSipTransport > 2 || nSipTransport < 0)
                                {
                                    nSipTransport = -1;
                                }
                            }
                            else if (strLine.StartsWith(rtptrans))
                            {
                                nRtpTransport = int.Parse(strLine.Substring(rtptrans.Length + 1));
                                // Only 0 and 1 are accepted; anything else becomes -1.
                                if (nRtpTransport > 1 || nRtpTransport < 0)
                                {
                                    nRtpTransport = -1;
                                }
                            }
                            else if (strLine.StartsWith(rtpint))
                            {
                                // Stored as given, with no range check, unlike the transport and
                                // crypt values.
                                nRtpInterval = int.Parse(strLine.Substring(rtpint.Length + 1));
                            }
                            else if (strLine.StartsWith(rtpcrypt))
                            {
                                nRtpCrypt = int.Parse(strLine.Substring(rtpcrypt.Length + 1));
                                // Only 0 and 1 are accepted; anything else becomes -1.
                                if (nRtpCrypt > 1 || nRtpCrypt < 0)
                                {
                                    nRtpCrypt = -1;
                                }
                            }
                            else if (strLine.StartsWith(dummyrtpint))
                            {
                                nDummyRtpInterval = int.Parse(strLine.Substring(dummyrtpint.Length + 1));
                            }
                            else if (strLine.StartsWith(codec))
                            {
                                nCodec = int.Parse(strLine.Substring(codec.Length + 1));
                                // The accepted range starts at 1, not 0: "codec=0" and "codec=3"
                                // both end as -1.
                                if (nCodec > 2 || nCodec < 1)
                                {
                                    nCodec = -1;
                                }
                            }
                            else if (strLine.StartsWith(rtpena))
                            {
                                nRtpEnable = int.Parse(strLine.Substring(rtpena.Length + 1));
                                // Folds every nonzero value to 1; for example 5 or -2 become 1,
                                // and only 0 disables.
                                if (nRtpEnable != 0)
                                {
                                    nRtpEnable = 1;
                                }
                            }
                            else if (strLine.StartsWith(sipport))
                            {
                                // The int is cast to ushort, so values above 65535 or below 0 wrap
                                // rather than fail, as in 65536 becoming 0.
                                usServerPort = (ushort)int.Parse(strLine.Substring(sipport.Length + 1));
                            }
                            else if (strLine.StartsWith(siplocalport))
                            {
                                usSipLocalPort = (ushort)int.Parse(strLine.Substring(siplocalport.Length + 1));
                            }
                            else if (strLine.StartsWith(rtpport))
                            {
                                usRtpServerPort = (ushort)int.Parse(strLine.Substring(rtpport.Length + 1));
                            }
                            else if (strLine.StartsWith(testport))
                            {
                                usTestServerPort = (ushort)int.Parse(strLine.Substring(testport.Length + 1));
                            }
                            else if (strLine.StartsWith(inittel))
                            {
                                strInitTelNum = strLine.Substring(inittel.Length + 1);
                            }
                            else if (strLine.StartsWith(ppena))
                            {
                                nPpEnable = int.Parse(strLine.Substring(ppena.Length + 1));
                            }
                            else if (strLine.StartsWith(certcheck))
                            {
                                nCertcheck = int.Parse(strLine.Substring(certcheck.Length + 1));
                            }
                            else if (strLine.StartsWith(testtimerRec))
                            {
                                nTestRecordTimer = int.Parse(strLine.Substring(testtimerRec.Length + 1));
                                // The fallback applies only when the key is present:
                                // "test-recordtimer=0" gives 10, while a missing key leaves -1.
                                if (nTestRecordTimer <= 0)
                                {
                                    nTestRecordTimer = 10;
                                }
                            }
                            else if (strLine.StartsWith(testtimerPlay))
                            {
                                nTestPlayTimer = int.Parse(strLine.Substring(testtimerPlay.Length + 1));
                                // Same rule as the record timer, but with a fallback of 12.
                                if (nTestPlayTimer <= 0)
                                {
                                    nTestPlayTimer = 12;
                                }
                            }
                            else if (strLine.StartsWith(regtimer))
                            {
                                nRegTimer = int.Parse(strLine.Substring(regtimer.Length + 1));
                                // A value of 0 or less, such as -5, gives 30; a missing key still
                                // leaves -1.
                                if (nRegTimer <= 0)
                                {
                                    nRegTimer = 30;
                                }
                            }
                            else if (strLine.StartsWith(l1atimer))
                            {
                                // The L1A and L2A timers are stored as given, without a range
                                // check.
                                nL1Atimer = int.Parse(strLine.Substring(l1atimer.Length + 1));
                            }
                            else if (strLine.StartsWith(l2atimer))
                            {
                                nL2Atimer = int.Parse(strLine.Substring(l2atimer.Length + 1));
                            }
                            else if (strLine.StartsWith(timerP))
                            {
                                // The timer values from here through timerWmax are stored
                                // unchecked. Their keys share no prefixes with one another, so the
                                // order of this group does not matter.
                                nTimerP = int.Parse(strLine.Substring(timerP.Length + 1));
                            }
                            else if (strLine.StartsWith(timerQ))
                            {
                                nTimerQ = int.Parse(strLine.Substring(timerQ.Length + 1));
                            }
                            else if (strLine.StartsWith(timerN))
                            {
                                nTimerN = int.Parse(strLine.Substring(timerN.Length + 1));
                            }
                            else if (strLine.StartsWith(timerX21))
                            {
                                nTimerX21 = int.Parse(strLine.Substring(timerX21.Length + 1));
                            }
                            else if (strLine.StartsWith(timerX22))
                            {
                                nTimerX22 = int.Parse(strLine.Substring(timerX22.Length + 1));
                            }
                            else if (strLine.StartsWith(timerR))
                            {
                                nTimerR = int.Parse(strLine.Substring(timerR.Length + 1));
                            }
                            else if (strLine.StartsWith(timerS))
                            {
                                nTimerS = int.Parse(strLine.Substring(timerS.Length + 1));
                            }
                            else if (strLine.StartsWith(timerU))
                            {
                                nTimerU = int.Parse(strLine.Substring(timerU.Length + 1));
                            }
                            else if (strLine.StartsWith(timerV))
                            {
                                nTimerV = int.Parse(strLine.Substring(timerV.Length + 1));
                            }
                            else if (strLine.StartsWith(timerWbase))
                            {
                                nTimerWbase = int.Parse(strLine.Substring(timerWbase.Length + 1));
                            }
                            else if (strLine.StartsWith(timerWmax))
                            {
                                nTimerWmax = int.Parse(strLine.Substring(timerWmax.Length + 1));
                            }
                            else if (strLine.StartsWith(logdir))
                            {
                                // Stored verbatim, including any trailing whitespace in the line.
                                strLogDir = strLine.Substring(logdir.Length + 1);
                            }
                            else if (strLine.StartsWith(loglevel))
                            {
                                nLogLevel = int.Parse(strLine.Substring(loglevel.Length + 1));
                                // Log level is clamped rather than reset: 9 becomes 5 and -3
                                // becomes 0, so once the key is present the value is always in
                                // 0..5.
                                if (nLogLevel > 5)
                                {
                                    nLogLevel = 5;
                                }
                                else if (nLogLevel < 0)
                                {
                                    nLogLevel = 0;
                                }
                            }
                            else if (strLine.StartsWith(logoutput))
                            {
                                nLogOutput = int.Parse(strLine.Substring(logoutput.Length + 1));
                                // Clamped into 0..3 in the same way, so 7 becomes 3.
                                if (nLogOutput > 3)
                                {
                                    nLogOutput = 3;
                                }
                                else if (nLogOutput < 0)
                                {
                                    nLogOutput = 0;
                                }
                            }
                            else if (strLine.StartsWith(cclogena))
                            {
                                nCcLogEnable = int.Parse(strLine.Substring(cclogena.Length + 1));
                                // Folds every nonzero value to 1, just like rtp-enable.
                                if (nCcLogEnable != 0)
                                {
                                    nCcLogEnable = 1;
                                }
                            }
                            else if (strLine.StartsWith(ccloglevel))
                            {
                                nCcLogLevel = int.Parse(strLine.Substring(ccloglevel.Length + 1));
                                // Clamped into 0..2: 4 becomes 2 and -1 becomes 0.
                                if (nCcLogLevel > 2)
                                {
                                    nCcLogLevel = 2;
                                }
                                else if (nCcLogLevel < 0)
                                {
                                    nCcLogLevel = 0;
                                }
                            }
                            else if (strLine.StartsWith(OnsiteServerAddress))
                            {
                                // The server addresses are stored verbatim; no format check is
                                // done here.
                                strOnisteServerAddress = strLine.Substring(OnsiteServerAddress.Length + 1);
                            }
                            else if (strLine.StartsWith(KasukonServerAddress))
                            {
                                strKasukonServerAddress = strLine.Substring(KasukonServerAddress.Length + 1);
                            }
                            else if (strLine.StartsWith(ConfirmAuthenStateInterval))
                            {
                                // Intervals are kept as strings, so an invalid number passes here
                                // unnoticed and is only met by whatever code later parses it.
                                strConfirmAuthenStateInterval = strLine.Substring(ConfirmAuthenStateInterval.Length + 1);
                            }
                            else if (strLine.StartsWith(ConfirmUserStateInterval))
                            {
                                strConfirmUserStateInterval = strLine.Substring(ConfirmUserStateInterval.Length + 1);
                            }
                            else if (strLine.StartsWith(ConfirmElemAuthStateInterval))
                            {
                                strConfirmElemAuthStateInterval = strLine.Substring(ConfirmElemAuthStateInterval.Length + 1);
                            }
                            else if (strLine.StartsWith(OnsiteEnable))
                            {
                                // Only the exact text "0" disables the feature: "false", "0 " with
                                // a trailing space, or "1" leave the current value unchanged.
                                if (strLine.Substring(OnsiteEnable.Length + 1) == "0")
                                {
                                    bOnsiteEnable = false;
                                }
                            }
                            else if (strLine.StartsWith(timerDelayDTMF))
                            {
                                // Parsed with int.Parse, so non-numeric text throws here, unlike
                                // the TryParse keys that follow.
                                nTimerDelayDTMF = int.Parse(strLine.Substring(timerDelayDTMF.Length + 1));
                            }
                            else if (strLine.StartsWith(logpassword))
                            {
                                // Stored verbatim; any trailing characters on the line become part
                                // of the value.
                                strLogPassword = strLine.Substring(logpassword.Length + 1);
                            }
                            else if (strLine.StartsWith(logAvailablePeriod))
                            {
                                // TryParse writes 0 on failure, and 0 fails the range test, so
                                // "abc" ends as -1, as do "0" and "721"; "720" is kept.
                                int.TryParse(strLine.Substring(logAvailablePeriod.Length + 1), out nLogAvailablePeriod);
                                if (nLogAvailablePeriod < 1 || nLogAvailablePeriod > 720)
                                {
                                    nLogAvailablePeriod = -1;
                                }
                            }
                            else if (strLine.StartsWith(OnsiteHTTPTimeOut))
                            {
                                // Same pattern with a range of 1..600: unparsable text becomes 0
                                // and then -1, and "601" becomes -1.
                                int.TryParse(strLine.Substring(OnsiteHTTPTimeOut.Length + 1), out nOnsiteHTTPTimeOut);
                                if (nOnsiteHTTPTimeOut < 1 || nOnsiteHTTPTimeOut > 600)
                                {
                                    nOnsiteHTTPTimeOut = -1;
                                }
                            }
                            else if (strLine.StartsWith(OnsiteIgnoreCertErr))
                            {
                                // On failure TryParse writes 0, which passes the 0-or-1 test, so
                                // "yes" ends as 0 while "2" ends as -1.
                                int.TryParse(strLine.Substring(OnsiteIgnoreCertErr.Length + 1), out nOnsiteIgnoreCertErr);
                                if (nOnsiteIgnoreCertErr != 0 && nOnsiteIgnoreCertErr != 1)
                                {
                                    nOnsiteIgnoreCertErr = -1;
                                }
                            }
                            else if (strLine.StartsWith(creditcardurl))
                            {
                                // Stored verbatim, with no URL validation.
                                strCreaditcardUrl = strLine.Substring(creditcardurl.Length + 1);
                            }
                        }
                    }
                    streamReader.Close();
                }
                // Returns true even when the file had no recognised keys, so true means only that
                // the file existed and was read to the end.
                return true;
            }
            // The file is missing: no field has changed, and the getters keep returning their
            // defaults or values from an earlier call.
            return false;
        }
    }
}

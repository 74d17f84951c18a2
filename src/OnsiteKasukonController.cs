/*
 * Sends the application's account requests, such as address search, password issue, login-menu
 * access, user and payment updates, SMS and phone authentication and status checks, as
 * form-encoded POSTs to an onsite server, and posts kasukon screens through an embedded
 * WebBrowser. Each public request method stores its callback, sets currentOnsiteKasukonAction and
 * calls sendHTTPRequest. sendHTTPRequest lets one request through at a time, starts a timeout
 * timer and continues asynchronously through onGotRequestStream and onGotResponse. onGotResponse
 * routes the body by action to a Process method that parses it and calls the callback. Any failure
 * goes through FinishRequestWithError to NotifyHTTPConnectionError, which shows a dialog on the
 * main form and passes the code to the same callback.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Threading;
using System.Xml.XPath;

namespace _050Plus
{
    /**
     * @brief   Kasukon interface controller class
     */
    public sealed class OnsiteKasukonController
    {
        #region DEFINE

        /// <summary>
        /// Result codes that reach every callback through the response's error field. Zero is
        /// success and the negative constants are failures found in this class. A positive value is
        /// an HTTP status copied from the server reply, such as 404 or 503, by onGotResponse or
        /// getWebExceptionError. Int32.MinValue cannot clash with any of the negative constants or
        /// with a status code.
        /// </summary>
        public const int ONSITE_KASUKON_RESULT_SUCCESS                          = 0;
        public const int ONSITE_ERROR_SUCCESS = ONSITE_KASUKON_RESULT_SUCCESS;
        public const int ONSITE_KASUKON_RESULT_INVALID_URL                      =   -1;     //    86.1.  Invalid URL for kasukon server.
        public const int ONSITE_KASUKON_RESULT_INVALID_STATE                    =   -8;     //    86.8.  Invalid state of kasukon server.
        public const int ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED =   -2;     //    86.2.  The web browser could not establish connection with the kasukon server.
        public const int ONSITE_KASUKON_RESULT_NO_SECURITY_PERMISSION           =   -3;     //    86.3.  Brower does not have the permission to establish connection with the kasukon server.
        public const int ONSITE_KASUKON_RESULT_NOT_SUPPORTED                    =   -4;     //    86.4.  Not supported operation.
        public const int ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION             =   -5;     //    86.5.  Unexpected exception.
        public const int ONSITE_KASUKON_RESULT_START_WEB_BROWSER_FAILED         =   -6;     //    86.6.  Start native web browser failed.
        public const int ONSITE_KASUKON_RESULT_INVALID_PARAM                    =   -7;     //    86.7.  Invalid param.
        public const int ONSITE_KASUKON_RESULT_PARSE_XML_FAILED                 =   -8;     //    86.8.  Parse XML failed
        public const int ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE             =   -9;     //    9.     No connection (unavailable)
        public const int ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED           =   -10;    //    10.    DNS error
        public const int ONSITE_KASUKON_RESULT_UNREACHABLE                      =   -11;    //    11.    cannot connect it (ICMP error, port error etc.)
        public const int ONSITE_KASUKON_RESULT_CONNECTION_CLOSED                =   -12;    //    12.    connection has been interrupted
        public const int ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT                  =   -13;    //    13.    no response
        public const int ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE       =   -14;    //    14.    TLS Server certificate invalid 
        public const int ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED               =   -15;    //    15.    TLS connection failed
        public const int ONSITE_KASUKON_RESULT_REQUEST_CANCELED                 =   -16;    //    16.    User cancel operation
        public const int ONSITE_KASUKON_RESULT_NOT_2xx_HTTP_RESPONSE_CODE       = Int32.MinValue;   //  not 2xx HTTP response code

        //    Timing for each state check (seconds)
        public const int    CONFIRM_AUTHENTICATION_STATE_INTERVAL               = 10;
        /// <summary>
        /// The intervals are in seconds: 43200 seconds is 12 hours, against 10 seconds for the
        /// authentication and element-authentication checks.
        /// </summary>
        public const int    CONFIRM_USER_STATE_INTERVAL                         = 43200;
        public const int    CONFIRM_ELEM_AUTH_STATE_INTERVAL                    = 10;

        /// <summary>
        /// Selects which of the two controllers GetInstance returns. Each controller keeps its own
        /// cookies, session identifiers, timer and pending-request flag, so a request pending on
        /// one does not block the other.
        /// </summary>
        public enum InstanceType { Default, IF25 };

        /// <summary>
        /// Used until SetOnsiteKasukonParams supplies non-empty values. Request URIs are built by
        /// appending a URL_PATH_ constant directly to these bases, so a base with a trailing slash
        /// would produce a doubled slash.
        /// </summary>
        private static readonly string DEFAULT_ONSITE_SERVER_ADDRESS            = "https://start.onsite.example";
        private static readonly string DEFAULT_KASUKON_SERVER_ADDRESS           = "https://kasukon.example";
        /// <summary>
        /// Fixed location of the version XML, used by CheckVersion only when
        /// MainForm.strVersionCheckUrl is null or empty.
        /// </summary>
        private static readonly string URL_CHECK_SOFTWARE_VERSION               = @"https://support.updates.example/upload/content/WinApp/050plus/050plus_update.xml";
        /// <summary>
        /// Sent as the User-Agent header on every POST that sendHTTPRequest builds. CheckVersion's
        /// GET does not set it.
        /// </summary>
        private static readonly string USER_AGENT                               = "050PlusPCWin";
        /// <summary>
        /// The only path sent to strKasukonUrl. sendHTTPRequest compares urlPath with this constant
        /// by string value to choose the WebBrowser route instead of HttpWebRequest, and to skip
        /// setting bWaitForResponse.
        /// </summary>
        private static readonly string URL_PATH_KASUKON                         = "/sp/fm/interface/outside/login";
        /// <summary>
        /// Every path except the kasukon one is appended to strOnsiteUrl. sendHTTPRequest also
        /// compares paths by value against its cookie list, so changing a value here also decides
        /// whether that request carries the shared cookie container.
        /// </summary>
        private static readonly string URL_PATH_SEARCH_ADDRESS                  = "/sFMCWeb/other/SearchAddr.aspx";
        private static readonly string URL_PATH_AUTHENTICATE_TEL_NUMBER         = "/sFMCWeb/other/IpDnwBngAuth.aspx";
        private static readonly string URL_PATH_DISPLAY_INITIALIZE_FORM         = "/sFMCWeb/other/DispInitSetBegin.aspx";
        private static readonly string URL_PATH_INITIALIZE                      = "/sFMCWeb/other/InitSet.aspx";
        private static readonly string URL_PATH_ISSUE_REAL_PASSWORD             = "/sFMCWeb/other/RgtHonPwd.aspx";
        private static readonly string URL_PATH_ISSUE_TEMPORARY_PASSWORD        = "/sFMCWeb/other/KrPwdHkko.aspx";
        private static readonly string URL_PATH_FORCE_PWD_CHANGE                =   "/sFMCWeb/other/ForcePwdChange.aspx";
        private static readonly string URL_PATH_LOGIN_MANAGEMENT_MENU           = "/sFMCWeb/other/StartKnrMnu.aspx";
        private static readonly string URL_PATH_UPDATE_USER_INFO                = "/sFMCWeb/other/UpdateUsrInf.aspx";
        private static readonly string URL_PATH_UPDATE_AUTHENTICATION_INFO      = "/sFMCWeb/other/UpdateAuthInf.aspx";
        private static readonly string URL_PATH_UPDATE_CREDIT_CARD_INFO         = "/sFMCWeb/other/UpdateUsrCardInf.aspx";
        private static readonly string URL_PATH_DISPLAY_BILLING_INFO            = "/sFMCWeb/other/SykiSkyInf.aspx";
        private static readonly string URL_PATH_CANCEL_CONTRACT                 = "/sFMCWeb/other/DeleteKyk.aspx";
        private static readonly string URL_PATH_CONFIRM_AUTHENTICATION_STATUS   = "/sFMCWeb/twa/AuthStateChk.aspx";
        private static readonly string URL_PATH_CONFIRM_USER_STATUS             = "/sFMCWeb/twa/UsrStateChk.aspx";
        /// <summary>
        /// The SMS and phone paths come in Init, Login and Setup groups. Each public authentication
        /// method picks one member of its group from request.trigger.
        /// </summary>
        private static readonly string URL_PATH_INIT_SMS_AUTH_BEGIN             = "/sFMCWeb/other/InitSetNumElemSMSAuthBegin.aspx";
        private static readonly string URL_PATH_LOGIN_SMS_AUTH_BEGIN            = "/sFMCWeb/other/KnrMnuNumElemSMSAuthBegin.aspx";
        private static readonly string URL_PATH_SETUP_SMS_AUTH_BEGIN            = "/sFMCWeb/other/SetNumElemSMSAuthBegin.aspx";
        private static readonly string URL_PATH_INIT_SMS_AUTH                   = "/sFMCWeb/other/InitSetNumElemSMSAuth.aspx";
        private static readonly string URL_PATH_LOGIN_SMS_AUTH                  = "/sFMCWeb/other/KnrMnuNumElemSMSAuth.aspx";
        private static readonly string URL_PATH_SETUP_SMS_AUTH                  = "/sFMCWeb/other/SetNumElemSMSAuth.aspx";
        private static readonly string URL_PATH_INIT_PHONE_AUTH                 = "/sFMCWeb/other/InitSetNumElemDnwBngAuthBegin.aspx";
        private static readonly string URL_PATH_LOGIN_PHONE_AUTH                = "/sFMCWeb/other/KnrMnuNumElemDnwBngAuthBegin.aspx";
        private static readonly string URL_PATH_SETUP_PHONE_AUTH                = "/sFMCWeb/other/SetNumElemDnwBngAuthBegin.aspx";
        private static readonly string URL_PATH_INIT_PHONE_AUTH_STATE           = "/sFMCWeb/other/InitSetNumElemDnwBngAuthStateChk.aspx";
        private static readonly string URL_PATH_LOGIN_PHONE_AUTH_STATE          = "/sFMCWeb/other/KnrMnuNumElemDnwBngAuthStateChk.aspx";
        private static readonly string URL_PATH_SETUP_PHONE_AUTH_STATE          = "/sFMCWeb/other/SetNumElemDnwBngAuthStateChk.aspx";
        private static readonly string URL_PATH_UNSET_ELEM_AUTH                 = "/sFMCWeb/other/ReleaseNumElemAuth.aspx";
        /// <summary>
        /// Posted as ReqScreenID, together with uniqueID, by SettingOption and DisplayCallRecord
        /// respectively.
        /// </summary>
        private static readonly string KASUKON_OPTION_SCREEN_ID                 = "001";
        private static readonly string KASUKON_CALL_RECORD_SCREEN_ID            = "002";

        #endregion

        /// <summary>
        /// One callback type per operation. Each receives a response object whose error field holds
        /// 0, a negative result code or an HTTP status. It runs on the thread that finished the
        /// request. For network outcomes that is a thread-pool thread. It is the caller's own
        /// thread when sendHTTPRequest fails before anything is sent, as with no network or a bad
        /// URL.
        /// </summary>
        public delegate void OnSearchAddress( OnsiteKasukonMessageParser.SearchAddressResponse result );
        public delegate void OnAuthenticateTelNumber( OnsiteKasukonMessageParser.AuthenticateTelNumberResponse result );
        public delegate void OnDisplayInitializeForm( OnsiteKasukonMessageParser.DisplayInitializeFormResponse result );
        public delegate void OnInitialize( OnsiteKasukonMessageParser.InitializeResponse result );
        public delegate void OnIssueRealPassword( OnsiteKasukonMessageParser.IssueRealPasswordResponse result );
        public delegate void OnIssueTemporaryPassword( OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse result );
        public delegate void OnLoginManagementMenu( OnsiteKasukonMessageParser.LoginManagementMenuResponse result );
        public delegate void OnUpdateUserInfo( OnsiteKasukonMessageParser.UpdateUserInfoResponse result );
        public delegate void OnUpdateAuthenticationInfo( OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse result );
        public delegate void OnUpdateCreditCardInfo( OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse result );
        public delegate void OnDisplayBillingInfo( OnsiteKasukonMessageParser.DisplayBillingInfoResponse result );
        public delegate void OnCancelContract( OnsiteKasukonMessageParser.CancelContractResponse result );
        public delegate void OnConfirmAuthenticationStatus( OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse result );
        public delegate void OnConfirmUserStatus( OnsiteKasukonMessageParser.ConfirmUserStatusResponse result );
        public delegate void OnBeginSMSAuthentication( OnsiteKasukonMessageParser.BeginSMSAuthenticationResponse result );
        public delegate void OnSMSAuthentication( OnsiteKasukonMessageParser.SMSAuthenticationResponse result );
        public delegate void OnPhoneAuthentication( OnsiteKasukonMessageParser.PhoneAuthenticationResponse result );
        public delegate void OnPhoneAuthenticationStatus( OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result );
        public delegate void OnUnsetElemAuthentication( OnsiteKasukonMessageParser.UnsetElemAuthenticationResponse result );
        public delegate void OnForcePasswordChangeInfo(OnsiteKasukonMessageParser.ForcePasswordChangeInfoResponse result);
        /// <summary>
        /// Records which operation is outstanding. onGotResponse and NotifyHTTPConnectionError
        /// switch on it to pick the parser and callback, so each public method sets it before
        /// calling sendHTTPRequest, and it keeps that value until the next request replaces it.
        /// Kasukon marks the WebBrowser route, for which Cancel stops the browser instead of
        /// aborting an HttpWebRequest.
        /// </summary>
        private enum OnsiteKasukonAction
        {
            None,
            Kasukon,
            SearchAddress,
            AuthenticateTelNumber,
            DisplayInitializeForm,
            Initialize,
            IssueRealPassword,
            IssueTemporaryPassword,
            LoginManagementMenu,
            UpdateUserInfo,
            UpdateAuthenticationInfo,
            UpdateCreditCardInfo,
            DisplayBillingInfo,
            CancelContract,
            ConfirmAuthenticationStatus,
            ConfirmUserStatus,
            BeginSMSAuthentication,
            SMSAuthentication,
            PhoneAuthentication,
            PhoneAuthenticationStatus,
            UnsetElemAuthentication,
            CheckSoftwareVersion,
            ForcePasswordChangeInfo,
        }

        #region Singleton

        /// <summary>
        /// The first call creates both controllers, whatever type is passed, and each later call
        /// returns one of them. The SetOnsite methods depend on this, because they write to both
        /// static fields without checking for null.
        /// </summary>
        public static OnsiteKasukonController GetInstance(InstanceType type = OnsiteKasukonController.InstanceType.Default)
        {
            if (OnsiteKasukonController.theIF25Instance == null)
            {
                OnsiteKasukonController.theIF25Instance = new OnsiteKasukonController();
            }

            if (OnsiteKasukonController.theInstance == null)
            {
                OnsiteKasukonController.theInstance = new OnsiteKasukonController();
            }

            // IF25 selects the second controller. Any other value, including Default, selects
            // theInstance.
            if (type == InstanceType.IF25)
            {
                return OnsiteKasukonController.theIF25Instance;
            }

            return OnsiteKasukonController.theInstance;
        }

        /// <summary>
        /// Each construction creates a fresh cookie store and sets process-wide ServicePointManager
        /// state: TLS 1.2 only, and a certificate callback bound to this instance. GetInstance
        /// builds theIF25Instance first and theInstance second, so theInstance's
        /// ValidateServerCertificate is the callback left installed. SetOnsiteIgnoreCertError keeps
        /// both instances' flags equal. That callback applies to every HttpWebRequest in the
        /// process, CheckVersion's included.
        /// </summary>
        private OnsiteKasukonController()
        {
            this.cookieContainer = new CookieContainer();
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback( ValidateServerCertificate );
        }

        private static OnsiteKasukonController theInstance;
        private static OnsiteKasukonController theIF25Instance; //    Use for IF2-5
        /// <summary>
        /// -1 is the value System.Threading.Timer treats as infinite. As the due time it means the
        /// timeout timer never fires, and as the period it means the timer fires at most once.
        /// </summary>
        private const int DEFAULT_HTTP_TIMEOUT      = -1;
        #endregion

        #region Public Methods

        /// <summary>
        /// Configures both instances whichever one it is called on. A null or empty argument leaves
        /// that URL unchanged, so one server can be changed without the other. New values apply to
        /// requests sent afterwards, since sendHTTPRequest rebuilds the URI on each call.
        /// </summary>
        public void SetOnsiteKasukonParams(string strOnsiteUrl, string strKasukonUrl)
        {
            if (strOnsiteUrl != null && strOnsiteUrl != "")
            {
                OnsiteKasukonController.theInstance.strOnsiteUrl = strOnsiteUrl;
                OnsiteKasukonController.theIF25Instance.strOnsiteUrl = strOnsiteUrl;
            }
            if (strKasukonUrl != null && strKasukonUrl != "")
            {
                OnsiteKasukonController.theInstance.strKasukonUrl = strKasukonUrl;
                OnsiteKasukonController.theIF25Instance.strKasukonUrl = strKasukonUrl;
            }
        }

        /// <summary>
        /// Converts seconds to milliseconds for the timer that sendHTTPRequest starts: 30 becomes
        /// 30000. -1 is passed through unchanged, so the timer never fires. 0 gives a timer that
        /// fires immediately, aborting the request almost as soon as it starts. The value applies
        /// to both instances, for requests sent after this call.
        /// </summary>
        public void SetOnsiteKasukonTimeOutRequest( int nTimeOut )
        {
            int nMiliSecond = nTimeOut;
            if (nTimeOut != DEFAULT_HTTP_TIMEOUT)
            {
                nMiliSecond = nTimeOut * 1000;
            }
            OnsiteKasukonController.theInstance.nMiliSecondHTTPTimeout = nMiliSecond;
            OnsiteKasukonController.theIF25Instance.nMiliSecondHTTPTimeout = nMiliSecond;
        }

        /// <summary>
        /// Sets the flag that ValidateServerCertificate reads, on both instances. Because that
        /// callback is installed process-wide, true makes every HTTPS request in the process accept
        /// certificates that have policy errors.
        /// </summary>
        public void SetOnsiteIgnoreCertError(bool isIgnore)
        {
            theInstance.bIgnoreCertErr = isIgnore;
            theIF25Instance.bIgnoreCertErr = isIgnore;
        }

        /// <summary>
        /// On the kasukon route this stops the WebBrowser; otherwise it aborts the current
        /// HttpWebRequest. The abort makes the pending asynchronous call fail with a
        /// RequestCanceled WebException, which getWebExceptionError maps to
        /// ONSITE_KASUKON_RESULT_REQUEST_CANCELED. The usual dialog and callback then follow,
        /// except that the dialog is suppressed for AuthenticateTelNumber.
        /// </summary>
        public void Cancel()
        {
            if (currentOnsiteKasukonAction == OnsiteKasukonAction.Kasukon)
            {
                this.wbKasukon.Stop();
            }
            else
            {
                this.httpWebRequest.Abort();
            }
        }

        /// <summary>
        /// Posts uniqueID and the option screen ID to the kasukon server through the supplied
        /// WebBrowser, which loads and shows the reply itself, so no callback follows. uniqueID
        /// stays empty until a LoginManagementMenu response has supplied a cookie. The call is
        /// skipped while an onsite request is pending, but it never marks itself as pending.
        /// </summary>
        public void SettingOption( WebBrowser wbKasukon )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.Kasukon;
            this.wbKasukon = wbKasukon;

            String strUniqueID  = "uniqueID=" + this.uniqueID;
            String strScreenID = "ReqScreenID=" + KASUKON_OPTION_SCREEN_ID;
            String strPostData  = strUniqueID + "&" + strScreenID;
            sendHTTPRequest( URL_PATH_KASUKON, strPostData );
        }
        
        /// <summary>
        /// Posts like SettingOption but with the call-record screen ID. Both methods replace the
        /// stored WebBrowser that Cancel and displayWebPage use.
        /// </summary>
        public void DisplayCallRecord( WebBrowser wbKasukon )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.Kasukon;
            this.wbKasukon = wbKasukon;

            String strUniqueID  = "uniqueID=" + this.uniqueID;
            String strScreenID = "ReqScreenID=" + KASUKON_CALL_RECORD_SCREEN_ID;
            String strPostData  = strUniqueID + "&" + strScreenID;
            sendHTTPRequest( URL_PATH_KASUKON, strPostData );
        }

        /// <summary>
        /// Common pattern of the onsite request methods. The callback and action are stored first,
        /// so the asynchronous reply can be routed. Then this.distingId, taken from the latest
        /// DisplayInitializeForm or LoginManagementMenu response, is written into the request,
        /// replacing any value the caller set. The result arrives later through the callback;
        /// nothing is returned here.
        /// </summary>
        public void SearchAddress(OnsiteKasukonMessageParser.SearchAddressRequest request, OnSearchAddress onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            this.onSearchAddress = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.SearchAddress;

            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            sendHTTPRequest(URL_PATH_SEARCH_ADDRESS, strPostData);
        }

        /// <summary>
        /// For this action NotifyHTTPConnectionError shows no dialog on cancel or timeout, yet the
        /// callback still receives the code.
        /// </summary>
        public void AuthenticateTelNumber( OnsiteKasukonMessageParser.AuthenticateTelNumberRequest request, OnAuthenticateTelNumber onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onAuthenticateTelNumber = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.AuthenticateTelNumber;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            sendHTTPRequest( URL_PATH_AUTHENTICATE_TEL_NUMBER, strPostData );
        }

        /// <summary>
        /// Does not set distingId, because this response is one of the two that supply it:
        /// ProcessDisplayInitializeFormResponse stores rDistingId and the element-authentication
        /// state. The path is not in the cookie list, so no cookies are sent.
        /// </summary>
        public void DisplayInitializeForm( OnsiteKasukonMessageParser.DisplayInitializeFormRequest request, OnDisplayInitializeForm onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onDisplayInitializeForm = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.DisplayInitializeForm;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_DISPLAY_INITIALIZE_FORM, strPostData );
        }

        /// <summary>
        /// The Initialize path is not in sendHTTPRequest's cookie list, and neither are the Init
        /// variants of the SMS and phone paths, so the whole initialisation flow runs without
        /// session cookies.
        /// </summary>
        public void Initialize( OnsiteKasukonMessageParser.InitializeRequest request, OnInitialize onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onInitialize = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.Initialize;
            
            request.distingId = this.distingId;
 
            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_INITIALIZE, strPostData );
        }

        /// <summary>
        /// Takes distingId from the stored AUTHENTICATION_ID setting rather than from
        /// this.distingId, so it works from the saved setting even before a login response has been
        /// received in this run.
        /// </summary>
        public void IssueRealPassword( OnsiteKasukonMessageParser.IssueRealPasswordRequest request, OnIssueRealPassword onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onIssueRealPassword = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.IssueRealPassword;

            // The StringBuilder's capacity of 16 is passed as the buffer size for the setting
            // value.
            StringBuilder strTmp_DistingID = new StringBuilder( 16 );
            DataCommon.getInstance().ConfigGetValue( DCSettingParameter.AUTHENTICATION_ID, strTmp_DistingID, strTmp_DistingID.Capacity );
            // An empty setting leaves request.distingId exactly as the caller set it.
            if ( strTmp_DistingID.ToString() != "" )
            {
                request.distingId = strTmp_DistingID.ToString();
            }

            string strPostData = request.ToUrlEncodedString();

            sendHTTPRequest( URL_PATH_ISSUE_REAL_PASSWORD, strPostData );
        }

        public void IssueTemporaryPassword( OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest request, OnIssueTemporaryPassword onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onIssueTemporaryPassword = onResult;   // callback function
            // Saved in a field because ProcessIssueTemporaryPasswordResponse passes it to Parse
            // after the reply arrives. LoginManagementMenu writes the same field, so the most
            // recent of the two wins.
            this.originalScreen = request.originalScreen;

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.IssueTemporaryPassword;

            StringBuilder strTmp_DistingID = new StringBuilder( 16 );
            DataCommon.getInstance().ConfigGetValue( DCSettingParameter.AUTHENTICATION_ID, strTmp_DistingID, strTmp_DistingID.Capacity );
            // The stored ID is used only when the request's no050 equals MainForm.strMyNumber and
            // the setting is non-empty. For any other number the caller's distingId is kept.
            if ( MainForm.strMyNumber == request.no050 &&  strTmp_DistingID.ToString() != "" )
            {
                request.distingId = strTmp_DistingID.ToString();
            }

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_ISSUE_TEMPORARY_PASSWORD, strPostData );
        }

        /// <summary>
        /// Its reply is the source of uniqueID, from the first response cookie, and of a new
        /// distingId. Since its path is in the cookie list, cookies the server sets here are kept
        /// in cookieContainer for later listed requests and for OpenLinkChangePaymentInfo.
        /// </summary>
        public void LoginManagementMenu( OnsiteKasukonMessageParser.LoginManagementMenuRequest request, OnLoginManagementMenu onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onLoginManagementMenu = onResult;  // callback function
            this.originalScreen = request.originalScreen;

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.LoginManagementMenu;

            StringBuilder strTmp_DistingID = new StringBuilder( 16 );
            DataCommon.getInstance().ConfigGetValue( DCSettingParameter.AUTHENTICATION_ID, strTmp_DistingID, strTmp_DistingID.Capacity );
            if ( strTmp_DistingID.ToString() != "" )
            {
                request.distingId = strTmp_DistingID.ToString();
            }

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_LOGIN_MANAGEMENT_MENU, strPostData );
        }

        /// <summary>
        /// Uses this.distingId and is sent with the shared cookie container, so cookies stored from
        /// earlier listed replies, such as LoginManagementMenu's, go with it.
        /// </summary>
        public void UpdateUserInfo( OnsiteKasukonMessageParser.UpdateUserInfoRequest request, OnUpdateUserInfo onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onUpdateUserInfo = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.UpdateUserInfo;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_UPDATE_USER_INFO, strPostData );
        }

        /// <summary>
        /// Same flow as UpdateUserInfo, with the authentication-info path, which is also in the
        /// cookie list.
        /// </summary>
        public void UpdateAuthenticationInfo( OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest request, OnUpdateAuthenticationInfo onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onUpdateAuthenticationInfo = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.UpdateAuthenticationInfo;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_UPDATE_AUTHENTICATION_INFO, strPostData );
        }

        /// <summary>
        /// This path is not in sendHTTPRequest's cookie list, so unlike the update requests around
        /// it, this request is sent without cookies. Its reply is handled by
        /// ProcessonForcePasswordChangeInfoResponse.
        /// </summary>
        public void ForcePasswordChangeInfo(OnsiteKasukonMessageParser.ForcePasswordChangeInfoRequest request, OnForcePasswordChangeInfo onResult)
        {
            Log.Trace("\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n");

            this.onForcePasswordChangeInfo = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.ForcePasswordChangeInfo;

            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest(URL_PATH_FORCE_PWD_CHANGE, strPostData);
        }
        /// <summary>
        /// Same flow as the other update requests; its path is in the cookie list.
        /// </summary>
        public void UpdateCreditCardInfo( OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest request, OnUpdateCreditCardInfo onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onUpdateCreditCardInfo = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.UpdateCreditCardInfo;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_UPDATE_CREDIT_CARD_INFO, strPostData );
        }

        /// <summary>
        /// Opens the payment-change page in a separate browser window rather than through
        /// HttpWebRequest, carrying distingId and the session cookie value in the query. Cookies
        /// are looked up for the login-menu URL in this instance's cookieContainer, so a
        /// LoginManagementMenu reply must have stored one. With zero cookies, or more than one,
        /// nothing opens and an error is logged.
        /// </summary>
        public void OpenLinkChangePaymentInfo()
        {
            string strLoginManagementMenuUrl = strOnsiteUrl + URL_PATH_LOGIN_MANAGEMENT_MENU;
            CookieCollection cookies = cookieContainer.GetCookies(new Uri(strLoginManagementMenuUrl));
            if (cookies.Count == 1)
            {
                string strUrl = "";
                // If MainForm.getLanguage() returns true the query begins with lang=en, otherwise
                // lang=ja. distingId and the cookie value are escaped with Uri.EscapeDataString,
                // so a space becomes %20 and an ampersand %26. A null value is sent as an empty
                // string.
                string strParameter = string.Format(CHANGE_PAYMENT_INFO_QUERY, MainForm.getLanguage() ? "en" : "ja", Uri.EscapeDataString(this.distingId ?? ""), Uri.EscapeDataString(cookies[0].Value ?? ""));
                // In debug mode the same query is appended to MainForm.strCreditcardUrl instead of
                // CHANGE_PAYMENT_INFO_URL.
                if (MainForm.mDebug)
                {
                    strUrl = MainForm.strCreditcardUrl + strParameter;
                }
                else
                {
                    strUrl = CHANGE_PAYMENT_INFO_URL + strParameter;
                }

                try
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();

                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

                    // With UseShellExecute true the shell resolves the executable name.
                    // --new-window asks the browser to open a separate window.
                    startInfo.FileName = "msedge.exe";
                    // Double quotes inside the URL are replaced by %22 so the URL stays one quoted
                    // argument; a URL ending in a"b is passed as a%22b.
                    startInfo.Arguments = "--new-window \"" + strUrl.Replace("\"", "%22") + "\"";
                    startInfo.CreateNoWindow = true;
                    startInfo.UseShellExecute = true;

                    process.StartInfo = startInfo;

                    process.Start();

                    // Waits until the started process is idle for input. Failures to start or to
                    // wait throw, and are caught and logged below without reaching the caller.
                    process.WaitForInputIdle();
                }
                catch (Exception err)
                {
                    Log.Error("Open change payment info link error: " + err.ToString());
                }

            }
            else
            {
                Log.Error("Open change payment info link error: there is no cookie sessionId");
            }
        }

        /// <summary>
        /// Same flow as the update requests; the billing path is in the cookie list.
        /// </summary>
        public void DisplayBillingInfo( OnsiteKasukonMessageParser.DisplayBillingInfoRequest request, OnDisplayBillingInfo onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onDisplayBillingInfo = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.DisplayBillingInfo;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_DISPLAY_BILLING_INFO, strPostData );
        }
        
        /// <summary>
        /// Same flow; the contract-cancel path is in the cookie list.
        /// </summary>
        public void CancelContract( OnsiteKasukonMessageParser.CancelContractRequest request, OnCancelContract onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onCancelContract = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.CancelContract;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_CANCEL_CONTRACT, strPostData );
        }

        /// <summary>
        /// The authentication-status path is not in the cookie list, so this check carries no
        /// session cookies.
        /// </summary>
        public void ConfirmAuthenticationStatus( OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest request, OnConfirmAuthenticationStatus onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onConfirmAuthenticationStatus = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.ConfirmAuthenticationStatus;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_CONFIRM_AUTHENTICATION_STATUS, strPostData );

        }

        /// <summary>
        /// Keeps the request, callback and timing. ResumeSendingConfirmStatus reuses the request
        /// and callback, and ProcessConfirmUserStatusResponse passes the timing to Parse. distingId
        /// comes from the stored AUTHENTICATION_ID setting when that is non-empty.
        /// </summary>
        public void ConfirmUserStatus( OnsiteKasukonMessageParser.ConfirmUserStatusRequest request, OnConfirmUserStatus onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.confirmUserStatusRequest = request;
            this.onConfirmUserStatus = onResult;    // callback function
            this.confirmUserStatusTiming = request.timing;

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.ConfirmUserStatus;

            StringBuilder strTmp_DistingID = new StringBuilder(16);
            DataCommon.getInstance().ConfigGetValue(DCSettingParameter.AUTHENTICATION_ID, strTmp_DistingID, strTmp_DistingID.Capacity);
            if (strTmp_DistingID.ToString() != "")
            {
                request.distingId = strTmp_DistingID.ToString();
            }

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest(URL_PATH_CONFIRM_USER_STATUS, strPostData);
        }

        /// <summary>
        /// Only sets the flag; nothing in flight is cancelled. Because Resume reuses the request
        /// saved by ConfirmUserStatus, at least one ConfirmUserStatus call must come before a
        /// pause.
        /// </summary>
        public void PauseSendingConfirmStatus()
        {
            this.bConfirmUserStatusPaused = true;
        }

        /// <summary>
        /// Resends the saved request with the saved callback, then clears the flag, so a second
        /// Resume without another Pause does nothing. If another request is pending,
        /// sendHTTPRequest drops the resend, yet the flag is still cleared.
        /// </summary>
        public void ResumeSendingConfirmStatus()
        {
            if ( this.bConfirmUserStatusPaused )
            {
                this.ConfirmUserStatus( this.confirmUserStatusRequest, this.onConfirmUserStatus );
                this.bConfirmUserStatusPaused = false;
            }
        }

        /// <summary>
        /// request.trigger selects the Setup, Init or Login begin path.
        /// </summary>
        public void BeginSMSAuthentication( OnsiteKasukonMessageParser.BeginSMSAuthenticationRequest request, OnBeginSMSAuthentication onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onBeginSMSAuthentication = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.BeginSMSAuthentication;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            string beginSMSAuthenticationUrlPath;

            // Setup and Login paths are in sendHTTPRequest's cookie list but the Init path is not,
            // so only the initialisation variant is sent without cookies.
            switch (request.trigger)
            {
                case OnsiteKasukonMessageParser.ElemAuthTrigger.Setup:
                    beginSMSAuthenticationUrlPath = URL_PATH_SETUP_SMS_AUTH_BEGIN;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Initialize:
                    beginSMSAuthenticationUrlPath = URL_PATH_INIT_SMS_AUTH_BEGIN;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Login:
                    beginSMSAuthenticationUrlPath = URL_PATH_LOGIN_SMS_AUTH_BEGIN;
                    break;

                default:
                    // Any other trigger gives an empty path, so the POST goes to strOnsiteUrl
                    // itself, without cookies.
                    beginSMSAuthenticationUrlPath = "";
                    break;
            }
            sendHTTPRequest( beginSMSAuthenticationUrlPath, strPostData );
        }

        public void SMSAuthentication( OnsiteKasukonMessageParser.SMSAuthenticationRequest request, OnSMSAuthentication onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onSMSAuthentication = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.SMSAuthentication;

            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            string SMSAuthenticationUrlPath;

            // Same trigger-to-path choice as BeginSMSAuthentication, for the step that sends the
            // SMS result.
            switch (request.trigger)
            {
                case OnsiteKasukonMessageParser.ElemAuthTrigger.Setup:
                    SMSAuthenticationUrlPath = URL_PATH_SETUP_SMS_AUTH;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Initialize:
                    SMSAuthenticationUrlPath = URL_PATH_INIT_SMS_AUTH;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Login:
                    SMSAuthenticationUrlPath = URL_PATH_LOGIN_SMS_AUTH;
                    break;

                default:
                    // An unknown trigger again yields an empty path and a cookie-less POST to the
                    // bare onsite URL.
                    SMSAuthenticationUrlPath = "";
                    break;
            }

            sendHTTPRequest( SMSAuthenticationUrlPath, strPostData );
        }

        public void PhoneAuthentication( OnsiteKasukonMessageParser.PhoneAuthenticationRequest request, OnPhoneAuthentication onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            this.onPhoneAuthentication = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.PhoneAuthentication;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            string PhoneAuthenticationUrlPath;

            // Same trigger-to-path choice for starting phone-number authentication.
            switch (request.trigger)
            {
                case OnsiteKasukonMessageParser.ElemAuthTrigger.Setup:
                    PhoneAuthenticationUrlPath = URL_PATH_SETUP_PHONE_AUTH;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Initialize:
                    PhoneAuthenticationUrlPath = URL_PATH_INIT_PHONE_AUTH;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Login:
                    PhoneAuthenticationUrlPath = URL_PATH_LOGIN_PHONE_AUTH;
                    break;

                default:
                    PhoneAuthenticationUrlPath = "";
                    break;
            }
            sendHTTPRequest( PhoneAuthenticationUrlPath, strPostData );
        }

        public void PhoneAuthenticationStatus( OnsiteKasukonMessageParser.PhoneAuthenticationStatusRequest request, OnPhoneAuthenticationStatus onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );
            
            this.onPhoneAuthenticationStatus = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.PhoneAuthenticationStatus;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();

            string PhoneAuthenticationStatusUrlPath;

            // Same trigger-to-path choice for polling the state of a phone authentication. Callers
            // may repeat this while the authentication is in progress, one request at a time.
            switch (request.trigger)
            {
                case OnsiteKasukonMessageParser.ElemAuthTrigger.Setup:
                    PhoneAuthenticationStatusUrlPath = URL_PATH_SETUP_PHONE_AUTH_STATE;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Initialize:
                    PhoneAuthenticationStatusUrlPath = URL_PATH_INIT_PHONE_AUTH_STATE;
                    break;

                case OnsiteKasukonMessageParser.ElemAuthTrigger.Login:
                    PhoneAuthenticationStatusUrlPath = URL_PATH_LOGIN_PHONE_AUTH_STATE;
                    break;

                default:
                    PhoneAuthenticationStatusUrlPath = "";
                    break;
            }
            sendHTTPRequest( PhoneAuthenticationStatusUrlPath, strPostData );
        }

        /// <summary>
        /// A single fixed path, included in the cookie list, whatever the trigger of the original
        /// authentication.
        /// </summary>
        public void UnsetElemAuthentication( OnsiteKasukonMessageParser.UnsetElemAuthenticationRequest request, OnUnsetElemAuthentication onResult )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );
            
            this.onUnsetElemAuthentication = onResult;    // callback function

            this.currentOnsiteKasukonAction = OnsiteKasukonAction.UnsetElemAuthentication;
            
            request.distingId = this.distingId;

            string strPostData = request.ToUrlEncodedString();
            sendHTTPRequest( URL_PATH_UNSET_ELEM_AUTH, strPostData );
        }

        /// <summary>
        /// Blocking GET that fills result with the version and openurl attributes of the update
        /// element. It bypasses sendHTTPRequest, so it has no single-request check, no timeout
        /// timer of its own, no user agent and no callback. Any exception is logged and rethrown to
        /// the caller, leaving result unchanged if the failure comes before the assignments.
        /// </summary>
        public void CheckVersion( OnsiteKasukonMessageParser.CheckVersionResponse result )
        {
            Log.Trace( "\r\n>>>>>>>>>>>>>>>>>>> " + System.Reflection.MethodBase.GetCurrentMethod().Name + " >>>>>>>>>>>>>>>>>>>\r\n" );

            try
            {
                string url = "";
                // A non-empty MainForm.strVersionCheckUrl overrides the built-in address.
                if ( MainForm.strVersionCheckUrl != null && MainForm.strVersionCheckUrl != "" )
                {
                    url = MainForm.strVersionCheckUrl;
                }
                else
                {
                    url = URL_CHECK_SOFTWARE_VERSION;
                }
                // No timeout is set here, so HttpWebRequest's default of 100 seconds bounds how
                // long the calling thread can block.
                HttpWebRequest webRequest = (HttpWebRequest) WebRequest.Create( url );
                
                HttpWebResponse webResponse = (HttpWebResponse) webRequest.GetResponse();
                Encoding enc = Encoding.UTF8;
                // The body is decoded as UTF-8 whatever charset the server declares.
                StreamReader responseStream = new StreamReader( webResponse.GetResponseStream(), enc );
                
                String strResponse = responseStream.ReadToEnd();

                // Parse XML.
                OnsiteKasukonMessageParser.XMLParser xmlParser = new OnsiteKasukonMessageParser.XMLParser();
                xmlParser.loadXml( strResponse );
                String strVersion         = "";
                String strUpdateDownloadURL = "";
                // Both attributes are read from the same /info050plus/update element. The version
                // feeds strVersion and openurl the download address.
                xmlParser.getAttributeFromXPathWithName( "/info050plus/update", "version",  out strVersion, true );
                xmlParser.getAttributeFromXPathWithName( "/info050plus/update", "openurl", out strUpdateDownloadURL, true );

                result.strVersion = strVersion;
                result.strDownloadURL = strUpdateDownloadURL;

                // Response and reader are closed only on this success path.
                webResponse.Close();
                responseStream.Close();
            }
            catch ( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - Failed with exception: " + e.Message );
                throw e;
            }
        }
        #endregion

        #region Private Methods

        /**
         * @brief Server certificate validation callback
         * @return true when certificate errors are ignored or no SSL policy error occurred.
         */
        private bool ValidateServerCertificate( object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors )
        {
            // Returning true accepts the server certificate. With bIgnoreCertErr set, every
            // certificate passes. Otherwise only a chain with no SslPolicyErrors is accepted. A
            // rejection makes the request fail with a TrustFailure WebException, which
            // getWebExceptionError maps to ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE.
            if (bIgnoreCertErr)
            {
                return true;
            }

            if ( sslPolicyErrors == SslPolicyErrors.None ) { return true; }
            return false;
        }

        /// <summary>
        /// Posts the bytes through the WebBrowser, which loads and shows the reply itself, so no
        /// onGotResponse or callback follows on success. The header text ends with a newline
        /// because Navigate takes raw header lines. Only an exception thrown by Navigate is
        /// reported, as START_WEB_BROWSER_FAILED, through NotifyHTTPConnectionError.
        /// </summary>
        private void startNavigating( Uri url, byte[] bPostData )
        {
            try
            {
                this.wbKasukon.Navigate( url, "", bPostData, "Content-Type: application/x-www-form-urlencoded" + Environment.NewLine );
            }
            catch ( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - WebBrowser.Navigate to " + url.ToString() + " failed: " + e.Message );
                NotifyHTTPConnectionError( ONSITE_KASUKON_RESULT_START_WEB_BROWSER_FAILED );
            }
        }

        private void wbKasukon_LoadCompleted( object sender, WebBrowserDocumentCompletedEventArgs e )
        {
        }

        /// <summary>
        /// Called at every end of a request and before each new timer is created, so each instance
        /// holds at most one timeout timer. Setting the field to null makes a repeated call do
        /// nothing.
        /// </summary>
        private void DisposeTimer()
        {
            if ( this.timerHTTP != null )
            {
                this.timerHTTP.Dispose();
                this.timerHTTP = null;
            }
        }

        /// <summary>
        /// Common end of every failed request. It stops the timer, closes whatever stream and
        /// response the caller holds, and clears bWaitForResponse so the next request can start.
        /// bTimedOut is read and reset under the same lock that HTTPTimeoutCallback uses, so the
        /// two cannot interleave on the flags.
        /// </summary>
        private void FinishRequestWithError( int nHTTPErrorCode, bool bProtocolError, Stream stream = null, HttpWebResponse response = null )
        {
            this.DisposeTimer();

            if ( stream != null )
            {
                stream.Close();
            }

            if ( response != null )
            {
                response.Close();
            }

            bool bTimedOutAbort = false;
            lock( this.objLock )
            {
                this.bWaitForResponse = false;
                bTimedOutAbort = this.bTimedOut;
                this.bTimedOut = false;
            }

            // Example: the 30000 ms timer fires. HTTPTimeoutCallback sets bTimedOut, aborts the
            // request and reports REQUEST_TIMEOUT. EndGetResponse then throws RequestCanceled, and
            // onGotResponse calls this method, which sees bTimedOut, clears it and stops here. The
            // caller therefore gets one timeout result, not a second cancel dialog and callback.
            if ( bTimedOutAbort ) { return; }

            NotifyHTTPConnectionError( nHTTPErrorCode, bProtocolError );
        }

        /// <summary>
        /// Runs on a thread-pool thread, with the request that was current when the timer was
        /// created as state. bTimedOut is set before Abort so that the failure Abort causes finds
        /// it in FinishRequestWithError. bWaitForResponse stays set until that failure path clears
        /// it.
        /// </summary>
        private void HTTPTimeoutCallback(Object state)
        {
            this.DisposeTimer();

            if (state is HttpWebRequest)
            {
                HttpWebRequest httpWebRequest = state as HttpWebRequest;

                lock( this.objLock ) { this.bTimedOut = true; }
                httpWebRequest.Abort();
                this.NotifyHTTPConnectionError(ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT);
            }
        }

        /// <summary>
        /// Starts one request and returns before it completes. The outcome reaches the callback
        /// later through onGotRequestStream and onGotResponse, or through FinishRequestWithError on
        /// a failure. urlPath decides the route: URL_PATH_KASUKON goes to strKasukonUrl through the
        /// WebBrowser, and every other path goes to strOnsiteUrl through HttpWebRequest.
        /// </summary>
        private void sendHTTPRequest( string urlPath, string strPostData )
        {
            lock( this.objLock )
            {
                // One HttpWebRequest per instance may be pending, because the request, response
                // and timer are single fields. A call made meanwhile is dropped with only a debug
                // log and gets no callback. The public method has already replaced the action and
                // callback fields by then, so the pending reply is routed by the newer action.
                if (this.bWaitForResponse == true)
                {
                    Log.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name + " - Current request is in progress --> Skip request");
                    return;
                }

                // Nothing in this class clears the flag after a browser navigation, so the flag is
                // never set for that route.
                if (urlPath != URL_PATH_KASUKON)
                {
                    this.bWaitForResponse = true;
                }
                // Clears any leftover timeout flag so that FinishRequestWithError does not treat
                // this new request as one that timed out.
                this.bTimedOut = false;
            }

            int nHTTPErrorCode = ONSITE_KASUKON_RESULT_SUCCESS;
            bool bProtocolError = false;
            
            // With no network interface up, nothing is sent. Control falls to the
            // FinishRequestWithError call at the end, which shows the no-network message and
            // delivers ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE to the callback.
            if ( NetworkInterface.GetIsNetworkAvailable() == false )
            {
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE;
            }
            else
            {
                this.strRequestURI = null;

                if (urlPath == URL_PATH_KASUKON)
                {
                    this.strRequestURI = this.strKasukonUrl + urlPath;
                }
                else
                {
                    // Example: with the default base and URL_PATH_SEARCH_ADDRESS, the URI is the
                    // onsite base followed immediately by that path.
                    this.strRequestURI = this.strOnsiteUrl + urlPath;
                }

                if ( urlPath == URL_PATH_KASUKON )
                {
                    byte[] bPostData = null;
                    try
                    {
                        // UTF-8 bytes of the post string. The WebBrowser receives them with a
                        // form-encoded Content-Type header.
                        bPostData = Encoding.UTF8.GetBytes( strPostData );
                    }
                    catch ( Exception e )
                    {
                        Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - Encoding.UTF8.GetBytes failed: " + e.Message );
                        nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                        this.FinishRequestWithError( nHTTPErrorCode, bProtocolError );
                        return;
                    }

                    this.startNavigating( new Uri( this.strRequestURI ), bPostData );
                }
                else
                {
                    try
                    {
                        // WebRequest.Create picks the request class from the URI scheme. If the
                        // scheme does not yield an HttpWebRequest, the cast throws
                        // InvalidCastException, which is caught below as an unexpected exception.
                        this.httpWebRequest = (HttpWebRequest) WebRequest.Create( this.strRequestURI );
                    }
                    catch( Exception e )
                    {
                        Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - WebRequest.Create failed: " + e.Message );

                        Type errType = e.GetType();
                        // A malformed URI gives UriFormatException and an unregistered scheme
                        // NotSupportedException; both are reported as INVALID_URL. Types are
                        // matched with GetType equality, so an exception derived from a listed
                        // type reaches the final branch.
                        if ( errType == typeof(ArgumentNullException) || errType == typeof(UriFormatException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_URL;
                        }
                        else if ( errType == typeof(NotSupportedException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_URL;
                        }
                        else if ( errType == typeof(System.Security.SecurityException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_NO_SECURITY_PERMISSION;
                        }
                        else
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                        }

                        this.FinishRequestWithError( nHTTPErrorCode, bProtocolError );
                        return;
                    }

                    // Only these paths share cookieContainer. Cookies set in their replies are
                    // stored and then sent on later listed requests. Every other path goes out
                    // without cookies and stores none. Those are DisplayInitializeForm,
                    // Initialize, both password issues, AuthenticateTelNumber,
                    // ForcePasswordChange, both status checks and the Init SMS and phone variants.
                    if ( urlPath == URL_PATH_LOGIN_MANAGEMENT_MENU || 
                        urlPath == URL_PATH_UPDATE_USER_INFO ||
                        urlPath == URL_PATH_UPDATE_AUTHENTICATION_INFO ||
                        urlPath == URL_PATH_UPDATE_CREDIT_CARD_INFO ||
                        urlPath == URL_PATH_KASUKON ||
                        urlPath == URL_PATH_SEARCH_ADDRESS ||
                        urlPath == URL_PATH_DISPLAY_BILLING_INFO ||
                        urlPath == URL_PATH_CANCEL_CONTRACT ||
                        urlPath == URL_PATH_SETUP_SMS_AUTH_BEGIN ||
                        urlPath == URL_PATH_LOGIN_SMS_AUTH_BEGIN ||
                        urlPath == URL_PATH_SETUP_SMS_AUTH ||
                        urlPath == URL_PATH_LOGIN_SMS_AUTH ||
                        urlPath == URL_PATH_SETUP_PHONE_AUTH ||
                        urlPath == URL_PATH_LOGIN_PHONE_AUTH ||
                        urlPath == URL_PATH_SETUP_PHONE_AUTH_STATE ||
                        urlPath == URL_PATH_LOGIN_PHONE_AUTH_STATE ||
                        urlPath == URL_PATH_UNSET_ELEM_AUTH)
                    {
                        this.httpWebRequest.CookieContainer = this.cookieContainer;
                    }

                    // Every onsite request is a form-encoded POST with the fixed user agent,
                    // whichever operation it belongs to.
                    this.httpWebRequest.Method = "POST";
                    this.httpWebRequest.UserAgent = USER_AGENT;
                    this.httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                    byte[] bPostData = null;
                    try
                    {
                        bPostData = Encoding.UTF8.GetBytes( strPostData );
                    }
                    catch ( Exception e )
                    {
                        Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - Encoding.UTF8.GetBytes failed: " + e.Message );
                        nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                        this.FinishRequestWithError( nHTTPErrorCode, bProtocolError );
                        return;
                    }

                    // ContentLength counts bytes, not characters. A 10-character ASCII post is 10
                    // bytes, but each non-ASCII character takes 2 to 4 bytes in UTF-8.
                    this.httpWebRequest.ContentLength = bPostData.Length;

                    // bSync starts false and nothing in this class sets it. On this branch the
                    // reply is read synchronously and discarded, and no Process method or callback
                    // runs.
                    if ( this.bSync == true )
                    {
                        // For debugging, we can send HTTP request synchronously.
                        Stream requestStream = this.httpWebRequest.GetRequestStream();
                        requestStream.Write( bPostData, 0, bPostData.Length );
                        requestStream.Close();
                        
                        this.httpWebResponse = (HttpWebResponse) this.httpWebRequest.GetResponse();
                        Encoding enc = Encoding.GetEncoding( this.httpWebResponse.CharacterSet );
                        Stream responseStream = this.httpWebResponse.GetResponseStream();
                        StreamReader responseStreamReader = new StreamReader( responseStream, enc );

                        String strResponse = responseStreamReader.ReadToEnd();

                        responseStream.Close();
                        this.httpWebResponse.Close();

                        return;
                    }

                    this.DisposeTimer();
                    // One-shot timer: it is due after nMiliSecondHTTPTimeout ms (30000 for a
                    // 30-second setting, never for -1), with period -1 so it does not repeat. The
                    // request is its state, so HTTPTimeoutCallback aborts this request. It starts
                    // before BeginGetRequestStream, so connecting, sending and reading all count
                    // toward the timeout.
                    this.timerHTTP = new System.Threading.Timer(new TimerCallback(HTTPTimeoutCallback), this.httpWebRequest, this.nMiliSecondHTTPTimeout, DEFAULT_HTTP_TIMEOUT);
                    
                    try
                    {
                        // The completion callback only queues onGotRequestStream on the thread
                        // pool. The write and BeginGetResponse therefore never run inline on the
                        // thread that called BeginGetRequestStream, even when the stream is ready
                        // at once. The post bytes travel as AsyncState.
                        this.httpWebRequest.BeginGetRequestStream( new AsyncCallback( ar => ThreadPool.QueueUserWorkItem( s => onGotRequestStream( ar ) ) ), bPostData );
                    }
                    catch ( Exception e )
                    {
                        Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.BeginGetRequestStream - " + e.Message );

                        Type errType = e.GetType();
                        // WebException codes come from getWebExceptionError. A ProtocolError
                        // status also sets bProtocolError, so NotifyHTTPConnectionError picks its
                        // message by HTTP status class.
                        if ( errType == typeof(WebException) )
                        {
                            nHTTPErrorCode = this.getWebExceptionError( e );
                            if ( ((WebException)e).Status == WebExceptionStatus.ProtocolError )
                            {
                                bProtocolError = true;
                            }
                        }
                        else if ( errType == typeof(ProtocolViolationException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                        }
                        else if ( errType == typeof(System.InvalidOperationException) || errType == typeof(System.ObjectDisposedException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_STATE;
                        }
                        else if ( errType == typeof(NotSupportedException) )
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_NOT_SUPPORTED;
                        }
                        else
                        {
                            nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                        }
                        
                        this.FinishRequestWithError( nHTTPErrorCode, bProtocolError );
                        return;
                    }
                }

                // The request has started, and completion is left to the asynchronous callbacks.
                // Only the no-network case reaches the call below.
                return;
            }

            this.FinishRequestWithError( nHTTPErrorCode, bProtocolError );
        }

        /// <summary>
        /// Second stage, on a thread-pool thread. It gets the request stream, writes the post bytes
        /// recovered from AsyncState and closes the stream to complete the body. It then starts
        /// reading the reply with onGotResponse as the callback. Each step maps its own exceptions
        /// to a result code and ends through FinishRequestWithError.
        /// </summary>
        private void onGotRequestStream( IAsyncResult ar )
        {
            int nHTTPErrorCode = ONSITE_KASUKON_RESULT_SUCCESS;
            bool bProtocolError = false;

            byte[] bPostData = (byte[]) ar.AsyncState;
            Stream requestStream = null;

            try
            {
                // Connection errors from the asynchronous phase surface here as WebException. For
                // example, NameResolutionFailure becomes NAME_RESOLUTION_FAILED and a rejected
                // certificate becomes INVALID_SERVER_CERTIFICATE.
                requestStream = this.httpWebRequest.EndGetRequestStream( ar );
            }
            catch( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.EndGetRequestStream - " + e.Message );

                Type errType = e.GetType();
                if ( errType == typeof(WebException) )
                {
                    nHTTPErrorCode = this.getWebExceptionError( e );
                    if ( ((WebException)e).Status == WebExceptionStatus.ProtocolError )
                    {
                        bProtocolError = true;
                    }
                }
                else if ( errType == typeof(System.IO.IOException) )
                {
                    // An IOException while getting the stream is treated as a failure to establish
                    // the connection.
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;
                }
                else if ( errType == typeof(System.InvalidOperationException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if ( errType == typeof(ArgumentNullException) || errType == typeof(ArgumentException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, requestStream );
                return;
            }

            try
            {
                requestStream.Write( bPostData, 0, bPostData.Length );
                // Closing the stream completes the request body; the server's reply can be read
                // only after this.
                requestStream.Close();
            }
            catch ( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - Stream.Write - " + e.Message );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;
                
                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, requestStream );
                return;
            }

            try
            {
                // onGotResponse is passed directly rather than queued, so it runs on whichever
                // thread completes the reply.
                this.httpWebRequest.BeginGetResponse( new AsyncCallback( onGotResponse ), null );
            }
            catch ( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.BeginGetResponse - " + e.Message );

                Type errType = e.GetType();
                if ( errType == typeof(WebException) )
                {
                    nHTTPErrorCode = this.getWebExceptionError( e );
                    if ( ((WebException)e).Status == WebExceptionStatus.ProtocolError )
                    {
                        bProtocolError = true;
                    }
                }
                else if ( errType == typeof(System.InvalidOperationException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if ( errType == typeof(ProtocolViolationException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else 
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }
                
                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, requestStream );
                return;
            }
        }

        /// <summary>
        /// Final stage. It ends the reply, requires status 200, decodes the body with the declared
        /// charset, releases the timer, stream and response, clears bWaitForResponse and hands the
        /// text to the Process method for currentOnsiteKasukonAction. A failure at any step ends
        /// through FinishRequestWithError, with the stream and response still to be closed.
        /// </summary>
        private void onGotResponse( IAsyncResult ar )
        {
            int nHTTPErrorCode = ONSITE_KASUKON_RESULT_SUCCESS;
            bool bProtocolError = false;

            Stream responseStream = null;
            StreamReader responseStreamReader = null;

            try
            {
                this.httpWebResponse = (HttpWebResponse) this.httpWebRequest.EndGetResponse( ar );
            }
            catch ( Exception e )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " - HttpWebRequest.EndGetResponse - " + e.Message );
                // For an HTTP error status the WebException carries the reply. Keeping it lets
                // FinishRequestWithError close it and lets getWebExceptionError return its status,
                // such as 500.
                this.httpWebResponse = ( e is WebException ) ? ((WebException)e).Response as HttpWebResponse : null;

                Type errType = e.GetType();
                if ( errType == typeof(WebException) )
                {
                    nHTTPErrorCode = this.getWebExceptionError( e );
                    if ( ((WebException)e).Status == WebExceptionStatus.ProtocolError )
                    {
                        bProtocolError = true;
                    }
                }
                else if ( errType == typeof(System.InvalidOperationException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_STATE;
                }
                else if ( errType == typeof(System.ArgumentNullException) || errType == typeof(System.ArgumentException) )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;
                }
                else 
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;
                }
                
                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }

            //  Check HTTPWebResponse StatusCode = OK
            if (httpWebResponse.StatusCode != HttpStatusCode.OK)
            {
                // Any status other than 200 ends as a protocol error, with the status as the code.
                // 403 gets the 4xx message and 502 the 5xx one. 204 or 302 start with neither
                // digit and get the third message.
                this.FinishRequestWithError( (int)this.httpWebResponse.StatusCode, true, responseStream, this.httpWebResponse );
                return;
                // When it receives HTTP response code other than 200 OK, the request ends with an error.
            }
            Encoding enc = null;

            try
            {
                // A charset name that Encoding.GetEncoding does not recognise throws
                // ArgumentException and ends the request with INVALID_PARAM.
                enc = Encoding.GetEncoding( this.httpWebResponse.CharacterSet );
            }
            catch ( ArgumentException e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }

            try
            {
                // ProtocolViolationException counts as a connection failure, and a response
                // already disposed counts as an invalid state.
                responseStream = this.httpWebResponse.GetResponseStream();
            }
            catch ( System.Net.ProtocolViolationException e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }
            catch ( System.ObjectDisposedException e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_STATE;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }

            try
            {
                responseStreamReader = new StreamReader( responseStream, enc );
            }
            catch ( Exception e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_PARAM;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }

            string strHTTPResponse = null;

            try
            {
                // The whole body is read into memory. An IOException, such as a connection dropped
                // mid-body, maps to ESTABLISH_HTTP_CONNECTION_FAILED.
                strHTTPResponse = responseStreamReader.ReadToEnd();
            }
            catch ( System.IO.IOException e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }
            catch ( OutOfMemoryException e )
            {
                Log.AplExLog( System.Reflection.MethodBase.GetCurrentMethod().Name, e );
                nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNEXPECTED_EXCEPTION;

                this.FinishRequestWithError( nHTTPErrorCode, bProtocolError, responseStream, this.httpWebResponse );
                return;
            }

            // The timer is disposed only here on success, so the timeout still covers reading the
            // body.
            this.DisposeTimer();

            responseStream.Close();
            this.httpWebResponse.Close();

            // bWaitForResponse is cleared before the callback runs, so a handler can start its
            // next request from inside the callback without sendHTTPRequest dropping it.
            lock( this.objLock )
            {
                this.bWaitForResponse = false;
            }

            // Routes by the action stored when the request was sent. If the matching callback is
            // null, the case breaks and the reply is dropped without notice. CheckSoftwareVersion
            // and None lead to no processing.
            switch ( currentOnsiteKasukonAction )
            {
                case OnsiteKasukonAction.Kasukon:
                    this.ProcessingKasukonResponse( strHTTPResponse );
                    return;

                case OnsiteKasukonAction.SearchAddress:
                    if ( this.onSearchAddress != null ) { this.ProcessSearchAddressResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.AuthenticateTelNumber:
                    if ( this.onAuthenticateTelNumber != null ) { this.ProcessAuthenticateTelNumberResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.DisplayInitializeForm:
                    if ( this.onDisplayInitializeForm != null ) { this.ProcessDisplayInitializeFormResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.Initialize:
                    if ( this.onInitialize != null ) { this.ProcessInitializeResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.IssueRealPassword:
                    if ( this.onIssueRealPassword != null ) { this.ProcessIssueRealPasswordResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.IssueTemporaryPassword:
                    if ( this.onIssueTemporaryPassword != null ) { this.ProcessIssueTemporaryPasswordResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.LoginManagementMenu:
                    if ( this.onLoginManagementMenu != null ) { this.ProcessLoginManagementMenuResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.UpdateUserInfo:
                    if ( this.onUpdateUserInfo != null ) { this.ProcessUpdateUserInfoResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.UpdateAuthenticationInfo:
                    if ( this.onUpdateAuthenticationInfo != null ) { this.ProcessUpdateAuthenticationInfoResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.ForcePasswordChangeInfo:
                    if (this.onForcePasswordChangeInfo != null) { this.ProcessonForcePasswordChangeInfoResponse(strHTTPResponse); return; }
                    break;
                                                                  
                case OnsiteKasukonAction.UpdateCreditCardInfo:
                    if ( this.onUpdateCreditCardInfo != null ) { this.ProcessUpdateCreditCardInfoResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.DisplayBillingInfo:
                    if ( this.onDisplayBillingInfo != null ) { this.ProcessDisplayBillingInfoResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.CancelContract:
                    if ( this.onCancelContract != null ) { this.ProcessCancelContractResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.ConfirmAuthenticationStatus:
                    if ( this.onConfirmAuthenticationStatus != null ) { this.ProcessConfirmAuthenticationStatusResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.ConfirmUserStatus:
                    if (this.onConfirmUserStatus != null) { this.ProcessConfirmUserStatusResponse(strHTTPResponse); return; }
                    break;

                case OnsiteKasukonAction.BeginSMSAuthentication:
                    if ( this.onBeginSMSAuthentication != null ) { this.ProcessBeginSMSAuthenticationResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.SMSAuthentication:
                    if ( this.onSMSAuthentication != null ) { this.ProcessSMSAuthenticationResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.PhoneAuthentication:
                    if ( this.onPhoneAuthentication != null ) { this.ProcessPhoneAuthenticationResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.PhoneAuthenticationStatus:
                    if ( this.onPhoneAuthenticationStatus != null ) { this.ProcessPhoneAuthenticationStatusResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.UnsetElemAuthentication:
                    if ( this.onUnsetElemAuthentication != null ) { this.ProcessUnsetElemAuthenticationResponse( strHTTPResponse ); return; }
                    break;

                case OnsiteKasukonAction.CheckSoftwareVersion:
                    break;
            }
        }

        /// <summary>
        /// Maps a WebException to a result code in two steps. First the Status selects a negative
        /// constant; the default, ESTABLISH_HTTP_CONNECTION_FAILED, is kept for ReceiveFailure,
        /// SendFailure, PipelineFailure, ProtocolError and unlisted statuses. Then, if the
        /// exception carries a reply, its HTTP status replaces that value. The argument is cast
        /// directly, so callers pass only WebException instances.
        /// </summary>
        private int getWebExceptionError( Exception e )
        {
            int nHTTPErrorCode = ONSITE_KASUKON_RESULT_ESTABLISH_HTTP_CONNECTION_FAILED;

            WebException webException = (WebException)e;
            // Logs the numeric and named Status, and the HTTP status when a reply exists, before
            // any mapping.
            Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " WebExceptionStatus  -  [" + ((int)webException.Status).ToString() + ": " + webException.Status.ToString() + "]" );
            
            if ( webException.Response != null )
            {
                Log.Error( System.Reflection.MethodBase.GetCurrentMethod().Name + " HTTP Response Status code -  [" + ((int)((HttpWebResponse)webException.Response).StatusCode).ToString() + ": " + ((HttpWebResponse)webException.Response).StatusCode.ToString() + "]" );
            }

            switch ( webException.Status )
            {
                case WebExceptionStatus.NameResolutionFailure:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED;
                    break;

                case WebExceptionStatus.ConnectFailure:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_UNREACHABLE;
                    break;

                case WebExceptionStatus.RequestCanceled:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_REQUEST_CANCELED;
                    break;

                case WebExceptionStatus.ConnectionClosed:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_CONNECTION_CLOSED;
                    break;

                case WebExceptionStatus.TrustFailure:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE;
                    break;

                case WebExceptionStatus.SecureChannelFailure:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED;
                    break;

                case WebExceptionStatus.Timeout:
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT;
                    break;

                case WebExceptionStatus.ReceiveFailure:
                    break;

                case WebExceptionStatus.SendFailure:
                    break;

                case WebExceptionStatus.PipelineFailure:
                    break;

                case WebExceptionStatus.ProtocolError:
                    break;
            }

            // Example: a 503 reply yields 503 whatever the Status was, while a DNS failure, which
            // has no reply, yields ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED (-10).
            if ( webException.Response != null )
            {
                nHTTPErrorCode = (int)((HttpWebResponse)webException.Response).StatusCode;
            }

            return nHTTPErrorCode;
        }
        
        /// <summary>
        /// Kasukon replies are HTML for the browser rather than XML. The error code is ignored and
        /// the body is passed on as given, null on the error path.
        /// </summary>
        private void ProcessingKasukonResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            this.displayWebPage( strResponseBody );
        }
        
        /// <summary>
        /// Shared shape of the Process methods. With a zero code the body is parsed, and a parse
        /// failure turns the code into PARSE_XML_FAILED. With a non-zero code, on the error path
        /// where the body is null, parsing is skipped and a freshly constructed, unparsed response
        /// is delivered. The final code is copied into the response just before the callback, which
        /// the callers have already checked for null.
        /// </summary>
        private void ProcessSearchAddressResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.SearchAddressResponse response = new OnsiteKasukonMessageParser.SearchAddressResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onSearchAddress( response );
        }

        private void ProcessAuthenticateTelNumberResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.AuthenticateTelNumberResponse response = new OnsiteKasukonMessageParser.AuthenticateTelNumberResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onAuthenticateTelNumber( response );
        }

        private void ProcessDisplayInitializeFormResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.DisplayInitializeFormResponse response = new OnsiteKasukonMessageParser.DisplayInitializeFormResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            // Element-authentication state is copied to MainForm whenever present. The contact
            // name is copied only when the state equals ELEM_AUTH_STATE_ON, so when it is off the
            // earlier contact name stays in MainForm.
            if (response.elemAuthInfo != null && response.elemAuthInfo.authState != null)
            {
                MainForm.strElemAuthState = response.elemAuthInfo.authState;
                if (MainForm.strElemAuthState == OnsiteKasukonMessageParser.ELEM_AUTH_STATE_ON)
                {
                    MainForm.strElemAuthContactNm = response.elemAuthInfo.contactNm;
                }
            }

            // Runs on success and error paths alike, so after a failure distingId takes the
            // rDistingId of the unparsed response object. ProcessLoginManagementMenuResponse, by
            // contrast, updates it only when the code is zero.
            this.distingId = response.rDistingId;
            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onDisplayInitializeForm( response );
        }

        private void ProcessInitializeResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.InitializeResponse response = new OnsiteKasukonMessageParser.InitializeResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onInitialize( response );
        }

        private void ProcessIssueRealPasswordResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.IssueRealPasswordResponse response = new OnsiteKasukonMessageParser.IssueRealPasswordResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onIssueRealPassword( response );
        }

        private void ProcessIssueTemporaryPasswordResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse response = new OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                // originalScreen holds the value from whichever of IssueTemporaryPassword or
                // LoginManagementMenu ran last, and Parse receives it with the body.
                if ( response.Parse( strResponseBody, this.originalScreen ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onIssueTemporaryPassword( response );
        }

        private void ProcessLoginManagementMenuResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.LoginManagementMenuResponse response = new OnsiteKasukonMessageParser.LoginManagementMenuResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody, this.originalScreen ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
                // Runs even when parsing failed, because only the HTTP code guards this block. The
                // first reply cookie becomes uniqueID, which SettingOption and DisplayCallRecord
                // post to the kasukon server.
                if (this.httpWebResponse.Cookies != null && this.httpWebResponse.Cookies.Count > 0)   // Without a cookie, the value stays as default.
                {
                    this.uniqueID = this.httpWebResponse.Cookies[0].Value;
                }

                //save elem auth info
                if (response.elemAuthInfo != null && response.elemAuthInfo.authState != null)
                {
                    MainForm.strElemAuthState = response.elemAuthInfo.authState;
                    if (MainForm.strElemAuthState == OnsiteKasukonMessageParser.ELEM_AUTH_STATE_ON)
                    {
                        MainForm.strElemAuthContactNm = response.elemAuthInfo.contactNm;
                    }
                }
                // Later requests that copy this.distingId use this value. It is assigned even
                // after a parse failure.
                this.distingId = response.rDistingId;
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onLoginManagementMenu( response );
        }

        private void ProcessUpdateUserInfoResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.UpdateUserInfoResponse response = new OnsiteKasukonMessageParser.UpdateUserInfoResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onUpdateUserInfo( response );
        }

        private void ProcessUpdateAuthenticationInfoResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse response = new OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onUpdateAuthenticationInfo( response );
        }

        private void ProcessonForcePasswordChangeInfoResponse(string strResponseBody, int nHTTPErrorCode = 0)
        {
            OnsiteKasukonMessageParser.ForcePasswordChangeInfoResponse response = new OnsiteKasukonMessageParser.ForcePasswordChangeInfoResponse();

            // Parse XML.
            if (nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS)
            {
                if (response.Parse(strResponseBody) != (int)OnsiteKasukonMessageParser.ParseResult.Success)
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onForcePasswordChangeInfo(response);
        }

        private void ProcessUpdateCreditCardInfoResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse response = new OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onUpdateCreditCardInfo( response );
        }

        private void ProcessDisplayBillingInfoResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.DisplayBillingInfoResponse response = new OnsiteKasukonMessageParser.DisplayBillingInfoResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onDisplayBillingInfo( response );
        }

        private void ProcessCancelContractResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.CancelContractResponse response = new OnsiteKasukonMessageParser.CancelContractResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onCancelContract( response );
        }

        private void ProcessConfirmAuthenticationStatusResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse response = new OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onConfirmAuthenticationStatus( response );
        }

        private void ProcessConfirmUserStatusResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.ConfirmUserStatusResponse response = new OnsiteKasukonMessageParser.ConfirmUserStatusResponse();

            // Parse XML.
            if (nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS)
            {
                // The timing comes from the most recent ConfirmUserStatus call, including a resend
                // made by ResumeSendingConfirmStatus.
                if (response.Parse(strResponseBody, this.confirmUserStatusTiming) != (int)OnsiteKasukonMessageParser.ParseResult.Success)
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onConfirmUserStatus( response );
        }

        private void ProcessBeginSMSAuthenticationResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.BeginSMSAuthenticationResponse response = new OnsiteKasukonMessageParser.BeginSMSAuthenticationResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onBeginSMSAuthentication( response );
        }

        private void ProcessSMSAuthenticationResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.SMSAuthenticationResponse response = new OnsiteKasukonMessageParser.SMSAuthenticationResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onSMSAuthentication( response );
        }

        private void ProcessPhoneAuthenticationResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.PhoneAuthenticationResponse response = new OnsiteKasukonMessageParser.PhoneAuthenticationResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onPhoneAuthentication( response );
        }

        private void ProcessPhoneAuthenticationStatusResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse response = new OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onPhoneAuthenticationStatus( response );
        }

        private void ProcessUnsetElemAuthenticationResponse( string strResponseBody, int nHTTPErrorCode = 0 )
        {
            OnsiteKasukonMessageParser.UnsetElemAuthenticationResponse response = new OnsiteKasukonMessageParser.UnsetElemAuthenticationResponse();

            // Parse XML.
            if ( nHTTPErrorCode == ONSITE_KASUKON_RESULT_SUCCESS )
            {
                if ( response.Parse( strResponseBody ) != (int) OnsiteKasukonMessageParser.ParseResult.Success )
                {
                    nHTTPErrorCode = ONSITE_KASUKON_RESULT_PARSE_XML_FAILED;
                }
            }

            response.nHTTTErrorCode = nHTTPErrorCode;  // Copy HTTP error code.

            this.onUnsetElemAuthentication( response );
        }

        private void displayWebPage( String strHtmlPage )
        {
            // ScriptErrorsSuppressed keeps script error dialogs from the loaded page from
            // appearing. Setting DocumentText replaces the whole page with the given HTML.
            this.wbKasukon.ScriptErrorsSuppressed = true;
            this.wbKasukon.DocumentText = strHtmlPage;
        }
        
        /// <summary>
        /// Reports a failure twice: once as a dialog and once to the pending callback, through its
        /// Process method with a null body. A zero code returns at once without either.
        /// </summary>
        private void NotifyHTTPConnectionError( int nErrorCode, bool bProtocolError = false )
        {
            if ( nErrorCode == ONSITE_KASUKON_RESULT_SUCCESS ) { return; }

            String strErrorCode = "";
            String strErrorMessage = "";

            if ( bProtocolError )
            {
                // The status class is taken from the first digit of its decimal text: 404 gives
                // "4", 503 gives "5", and anything else, such as 302, uses the third message. The
                // code is formatted into the chosen text.
                if ( nErrorCode.ToString().StartsWith("4") )
                {
                    strErrorMessage = string.Format(EJGetString.getString("E_4xx_IF_HTTP"), nErrorCode.ToString());
                }
                else if ( nErrorCode.ToString().StartsWith("5") )
                {
                    strErrorMessage = string.Format(EJGetString.getString("E_5xx_IF_HTTP"), nErrorCode.ToString());
                }
                else
                {
                    strErrorMessage = string.Format(EJGetString.getString("E_Not_2xx_4xx_5xx_IF_HTTP"), nErrorCode.ToString());
                }
            }
            else 
            {
                // Non-HTTP failures become a message key through getHTTPStringErrorCode, and
                // OnsiteKasukonErrorMessage turns that key into text for the IF_HTTP interface.
                strErrorCode = this.getHTTPStringErrorCode( nErrorCode );
                strErrorMessage = OnsiteKasukonErrorMessage.Message( strErrorCode, OnsiteKasukonMessageParser.OnsiteIFNumber.IF_HTTP );
            }
            
            // For AuthenticateTelNumber a user cancel or a timeout gets no dialog, but the
            // callback below still receives the code.
            if ( this.currentOnsiteKasukonAction == OnsiteKasukonAction.AuthenticateTelNumber )
            {
                if ( nErrorCode == ONSITE_KASUKON_RESULT_REQUEST_CANCELED || nErrorCode == ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT )
                {
                    strErrorMessage = "";
                }
            }
            // The dialog is created on the main form's thread. From a worker thread, Invoke
            // marshals it and blocks until the modal dialog closes, so the callback below runs
            // only after the user dismisses the message.
            if ( Program.GetMainForm().InvokeRequired && strErrorMessage != "" )
            {
                Program.GetMainForm().Invoke( new MethodInvoker( () => showErrorMessageBox( strErrorMessage ) ) );
            }
            else if ( strErrorMessage != "" )
            {
                showErrorMessageBox( strErrorMessage );
            }

            // Cal onsiteCallBack with error code
            switch ( currentOnsiteKasukonAction )
            {
                case OnsiteKasukonAction.Kasukon:
                    // On the browser route the code is ignored and a null page goes to
                    // displayWebPage.
                    this.ProcessingKasukonResponse( null, nErrorCode );
                    return;

                case OnsiteKasukonAction.SearchAddress:
                    if ( this.onSearchAddress != null ) { this.ProcessSearchAddressResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.AuthenticateTelNumber:
                    if ( this.onAuthenticateTelNumber != null ) { this.ProcessAuthenticateTelNumberResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.DisplayInitializeForm:
                    if ( this.onDisplayInitializeForm != null ) { this.ProcessDisplayInitializeFormResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.IssueRealPassword:
                    if ( this.onIssueRealPassword != null ) { this.ProcessIssueRealPasswordResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.IssueTemporaryPassword:
                    if ( this.onIssueTemporaryPassword != null ) { this.ProcessIssueTemporaryPasswordResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.Initialize:
                    if ( this.onInitialize != null ) { this.ProcessInitializeResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.LoginManagementMenu:
                    if ( this.onLoginManagementMenu != null ) { this.ProcessLoginManagementMenuResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.UpdateUserInfo:
                    if ( this.onUpdateUserInfo != null ) { this.ProcessUpdateUserInfoResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.UpdateAuthenticationInfo:
                    if ( this.onUpdateAuthenticationInfo != null ) { this.ProcessUpdateAuthenticationInfoResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.UpdateCreditCardInfo:
                    if ( this.onUpdateCreditCardInfo != null ) { this.ProcessUpdateCreditCardInfoResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.DisplayBillingInfo:
                    if ( this.onDisplayBillingInfo != null ) { this.ProcessDisplayBillingInfoResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.CancelContract:
                    if ( this.onCancelContract != null ) { this.ProcessCancelContractResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.ConfirmAuthenticationStatus:
                    if ( this.onConfirmAuthenticationStatus != null ) { this.ProcessConfirmAuthenticationStatusResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.ConfirmUserStatus:
                    // Uses break rather than return, which likewise ends the method after the
                    // callback.
                    if (this.onConfirmUserStatus != null) { this.ProcessConfirmUserStatusResponse(null, nErrorCode); }
                    break;

                case OnsiteKasukonAction.ForcePasswordChangeInfo:
                    if ( this.onForcePasswordChangeInfo != null ) { this.ProcessonForcePasswordChangeInfoResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.BeginSMSAuthentication:
                    if ( this.onBeginSMSAuthentication != null ) { this.ProcessBeginSMSAuthenticationResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.SMSAuthentication:
                    if ( this.onSMSAuthentication != null ) { this.ProcessSMSAuthenticationResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.PhoneAuthentication:
                    if ( this.onPhoneAuthentication != null ) { this.ProcessPhoneAuthenticationResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.PhoneAuthenticationStatus:
                    if ( this.onPhoneAuthenticationStatus != null ) { this.ProcessPhoneAuthenticationStatusResponse( null, nErrorCode ); return; }
                    break;

                case OnsiteKasukonAction.UnsetElemAuthentication:
                    if ( this.onUnsetElemAuthentication != null ) { this.ProcessUnsetElemAuthenticationResponse( null, nErrorCode ); return; }
                    break;
            }
        }

        /// <summary>
        /// Turns a negative result code into a message key for OnsiteKasukonErrorMessage. Codes
        /// without a case get the default key, which REQUEST_CANCELED also maps to explicitly.
        /// These include ESTABLISH_HTTP_CONNECTION_FAILED, INVALID_PARAM, UNEXPECTED_EXCEPTION and
        /// START_WEB_BROWSER_FAILED.
        /// </summary>
        private string getHTTPStringErrorCode( int nErrorCode )
        {
            String result = "E9809_IF_HTTP";
            switch ( nErrorCode )
            {
                case ONSITE_KASUKON_RESULT_INVALID_URL:
                    result = "E9810_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_INVALID_STATE:
                    result = "E9824_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_NO_NETWORK_AVAILABLE:
                    result = "E9814_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_NAME_RESOLUTION_FAILED:
                    result = "E9813_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_UNREACHABLE:
                    result = "E9814_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_CONNECTION_CLOSED:
                    result = "E9815_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_REQUEST_TIMEOUT:
                    result = "E9811_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_INVALID_SERVER_CERTIFICATE:
                    result = "E9851_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_TLS_CHANNEL_FAILED:
                    result = "E9850_IF_HTTP";
                    break;

                case ONSITE_KASUKON_RESULT_REQUEST_CANCELED:
                    result = "E9809_IF_HTTP";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds a modal dialog from the localized STR_C_ERR string and the message, owned by the
        /// main form. It must run on the UI thread, which NotifyHTTPConnectionError arranges with
        /// Invoke when needed.
        /// </summary>
        private void showErrorMessageBox( string strErrorMessage )
        {            
            CommonDialog popup = new CommonDialog( EJGetString.getString( "STR_C_ERR" ), strErrorMessage, "" );
            popup.Owner = Program.GetMainForm();
            popup.ShowDialog();
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// Milliseconds. It stays -1 until SetOnsiteKasukonTimeOutRequest runs, and -1 leaves
        /// requests without a timeout.
        /// </summary>
        private int nMiliSecondHTTPTimeout = DEFAULT_HTTP_TIMEOUT;

        /// <summary>
        /// Bases to which the URL_PATH_ constants are appended directly. They are replaced only by
        /// non-empty values from SetOnsiteKasukonParams.
        /// </summary>
        private String strOnsiteUrl    = OnsiteKasukonController.DEFAULT_ONSITE_SERVER_ADDRESS;
        private String strKasukonUrl   = OnsiteKasukonController.DEFAULT_KASUKON_SERVER_ADDRESS;

        /// <summary>
        /// Per-instance session identifiers. distingId comes from the latest DisplayInitializeForm
        /// or LoginManagementMenu reply and is copied into most requests and into the payment link.
        /// uniqueID is the first LoginManagementMenu reply cookie, posted to the kasukon server.
        /// </summary>
        private String distingId                = "";
        private String uniqueID                 = "";
        /// <summary>
        /// Parser context saved when a request is sent and read when its reply arrives; each new
        /// request of the same kind replaces it.
        /// </summary>
        private OnsiteKasukonMessageParser.OriginalScreen originalScreen    = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1;
        private OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming confirmUserStatusTiming = OnsiteKasukonMessageParser.ConfirmUserStatusRequestTiming.APPLICATION_STARTED;

        /// <summary>
        /// State of the single pending request. sendHTTPRequest, the asynchronous callbacks and
        /// Cancel all use these fields. ProcessLoginManagementMenuResponse reads the reply's
        /// cookies from httpWebResponse.
        /// </summary>
        private HttpWebRequest httpWebRequest;
        private HttpWebResponse httpWebResponse;
        /// <summary>
        /// Per-instance cookie store, so the default and IF25 controllers keep separate sessions.
        /// It is attached only to requests whose path is in sendHTTPRequest's list, and is read by
        /// OpenLinkChangePaymentInfo.
        /// </summary>
        private CookieContainer cookieContainer;
        private System.Threading.Timer timerHTTP;

        /// <summary>
        /// Full URI of the latest request, rebuilt on every sendHTTPRequest call.
        /// </summary>
        private String strRequestURI;

        /// <summary>
        /// Selects the synchronous branch in sendHTTPRequest.
        /// </summary>
        private bool bSync = false;

        /// <summary>
        /// One callback per operation. Each public method replaces only its own, and the dispatch
        /// switches skip a null one.
        /// </summary>
        private OnSearchAddress onSearchAddress;
        private OnAuthenticateTelNumber onAuthenticateTelNumber;
        private OnDisplayInitializeForm onDisplayInitializeForm;
        private OnInitialize onInitialize;
        private OnIssueRealPassword onIssueRealPassword;
        private OnIssueTemporaryPassword onIssueTemporaryPassword;
        private OnForcePasswordChangeInfo onForcePasswordChangeInfo;
        private OnLoginManagementMenu onLoginManagementMenu;
        private OnUpdateUserInfo onUpdateUserInfo;
        private OnUpdateAuthenticationInfo onUpdateAuthenticationInfo;
        private OnUpdateCreditCardInfo onUpdateCreditCardInfo;
        private OnDisplayBillingInfo onDisplayBillingInfo;
        private OnCancelContract onCancelContract;
        private OnConfirmAuthenticationStatus onConfirmAuthenticationStatus;
        private OnConfirmUserStatus onConfirmUserStatus;
        private OnBeginSMSAuthentication onBeginSMSAuthentication;
        private OnSMSAuthentication onSMSAuthentication;
        private OnPhoneAuthentication onPhoneAuthentication;
        private OnPhoneAuthenticationStatus onPhoneAuthenticationStatus;
        private OnUnsetElemAuthentication onUnsetElemAuthentication;

        /// <summary>
        /// Starts as None, which matches no case in either dispatch switch.
        /// </summary>
        private OnsiteKasukonAction currentOnsiteKasukonAction = OnsiteKasukonAction.None;
        private WebBrowser wbKasukon;

        //    Confirm user status properties
        private OnsiteKasukonMessageParser.ConfirmUserStatusRequest confirmUserStatusRequest;
        private bool bConfirmUserStatusPaused = false;

        //    Syncronize HTTP request
        private bool bWaitForResponse = false;
        /// <summary>
        /// objLock guards bWaitForResponse and bTimedOut, which the calling thread, the timer
        /// thread and the completion threads all read and write.
        /// </summary>
        private object objLock = new object();
        private bool bTimedOut = false;
        /// <summary>
        /// Read by the process-wide certificate callback; SetOnsiteIgnoreCertError sets it on both
        /// instances together.
        /// </summary>
        private bool bIgnoreCertErr = false;

        //    Change payment info link.
        public const string CHANGE_PAYMENT_INFO_URL = "https://welcome.onsite.example/web/cardInfoInput.do";
        /// <summary>
        /// Placeholders, filled by OpenLinkChangePaymentInfo: the language code, the escaped
        /// distingId and the escaped session cookie value.
        /// </summary>
        private const string CHANGE_PAYMENT_INFO_QUERY = "?lang={0}&distingId={1}&sessionId={2}";
        #endregion
    }
}

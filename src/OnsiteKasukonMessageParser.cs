/*
 * Builds form-encoded request bodies and parses XML replies for a set of numbered service
 * interfaces. Each request class derives from CommonRequestParam, which fills device and version
 * fields, and appends its own fields in ToUrlEncodedString. Each response class derives from
 * CommonResponseResult, whose Parse loads the reply into the shared XMLParser, reads the
 * resultInfo codes and may show an error dialog. Derived Parse methods set IFNumber before calling
 * the base, stop once resCd is neither success code, and then read their own XPaths into locals.
 * Those locals are copied into properties only after the reads succeed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Serves as a container for constants, enums and nested request and response classes. It has
    /// no instance state of its own; every nested type is used on its own.
    /// </summary>
    public class OnsiteKasukonMessageParser
	{
		/// <summary>
		/// Every Parse returns one of these two ints, 0 or -1, rather than the ParseResult enum.
		/// </summary>
		public const int PARSE_RESULT_SUCCESS = 0;
		public const int PARSE_RESULT_FAILED = -1;

		/// <summary>
		/// Mirrors the two int results by value, so a returned int can be cast to this enum and
		/// compared by name.
		/// </summary>
		public enum ParseResult
		{
			Success = PARSE_RESULT_SUCCESS,
			Failed = PARSE_RESULT_FAILED,
		}

        // 本パスワード認証済み_パスワードが未申請の状態(ユーザ状態)
        public const int USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED = 0;

        // 本パスワード認証済_パスワードが申請済の状態(ユーザ状態)
        public const int USER_STATE_REAL_PASSWORD_APPLIED_COMPLETED = 1;

        // 仮パスワード認証済_パスワードが未申請の状態(ユーザ状態)
        public const int USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED = 2;

        // 仮パスワード認証済_パスワードが申請済の状態(ユーザ状態)
        public const int USER_STATE_TEMP_PASSWORD_APPLIED_COMPLETED = 3;

        // 未パスワード認証済_パスワードが未申請の状態(ユーザ状態)
        public const int USER_STATE_NOT_PASSWORD_AUTHENTICATION_COMPLETED = 4;

        // 未パスワード認証済_パスワードが申請済の状態(ユーザ状態)
        public const int USER_STATE_NOT_PASSWORD_APPLIED_COMPLETED = 5;

        /// <summary>
        /// Every Parse compares resCd against this value and the next one. A reply with either code
        /// goes on to read its interface-specific elements.
        /// </summary>
        public static readonly string RESPONSE_CODE_SUCCESS = "N0000";
        /// <summary>
        /// Counts as success in every Parse check alongside the N code, so such a reply is parsed
        /// fully and no error dialog is shown for it.
        /// </summary>
        public static readonly string RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL = "W0000";
        
        /// <summary>
        /// The only one of these three values that LoginManagementMenuResponse.Parse checks: only a
        /// passState equal to "1" leads it to read the element-auth state and contact number.
        /// </summary>
        public static readonly string PASS_STATE_REAL_ENOUGH = "1";
        public static readonly string PASS_STATE_REAL_LACK = "2";
        public static readonly string PASS_STATE_TEMPORARY = "3";

        /// <summary>
        /// Used as the default authState when a reply lacks numElemAuthState, in
        /// DisplayInitializeFormResponse and LoginManagementMenuResponse. UpdateUserInfoResponse
        /// leaves it null instead.
        /// </summary>
        public static readonly string ELEM_AUTH_STATE_OFF = "0";
        public static readonly string ELEM_AUTH_STATE_ON = "1";

        /// <summary>
        /// Two-digit strings to compare against the smsAuthState text read by
        /// SMSAuthenticationResponse. The comparison is exact, so "1" does not equal "01".
        /// </summary>
        public static readonly string SMS_AUTH_SUCCESS = "01";
        public static readonly string SMS_AUTH_RETRY = "02";
        public static readonly string SMS_AUTH_EXPIRED = "03";
        public static readonly string SMS_AUTH_REJECTED = "04";

        /// <summary>
        /// Codes for vpAuthState. They share spellings but not meanings with the SMS set: "02"
        /// means retry for SMS but waiting here, and "04" is SMS rejected but VP expired.
        /// </summary>
        public static readonly string VP_AUTH_SUCCESS = "01";
        public static readonly string VP_AUTH_WAITING = "02";
        public static readonly string VP_AUTH_RETRY = "03";
        public static readonly string VP_AUTH_EXPIRED = "04";
        public static readonly string VP_AUTH_REJECTED = "05";

        /// <summary>
        /// Selects which IF3_25 value ConfirmUserStatusResponse.Parse uses as IFNumber:
        /// INITIALIZED_FINISHED maps to IF3_25_Initialize_Finished, anything else to
        /// IF3_25_Application_Started.
        /// </summary>
        public enum ConfirmUserStatusRequestTiming
        {
            INITIALIZED_FINISHED,    // 初期化画面表示時
            APPLICATION_STARTED      // 050Plus起動時
        };

        /// <summary>
        /// parent_conf_app is assigned the value of Setup, so both names are 0 and a comparison
        /// against either matches both; Initialize is 1 and Login is 2.
        /// </summary>
        public enum ElemAuthTrigger
        {
            Setup,
            parent_conf_app = Setup,
            Initialize,
            Login
        }

        /// <summary>
        /// Identifies the interface passed to OnsiteKasukonErrorMessage.Message, so the error text
        /// can differ per interface. Values take their ints from their position, starting at IFAll
        /// = 0, so inserting a member in the middle renumbers every later one.
        /// </summary>
        public enum OnsiteIFNumber
        {
            IFAll,
            IF3_1,
            IF1_9,
            IF3_23,
            IF3_3,
            IF3_25_Application_Started,
            IF3_25_Initialize_Finished,
            IF3_28,
            IF3_21,
            IF3_7_Initialize,
            IF3_7_PW1,
            IF3_5,
            IF3_9_PW3,
            IF3_9_PW1,
            IF1_5,
            IF3_11,
            IF3_13,
            IF3_19,
            IF_HTTP,
            IF_ForcePasswordChange,
            IF_ElemAuth
        }

        /// <summary>
        /// Passed to the Parse overloads of IssueTemporaryPasswordResponse and
        /// LoginManagementMenuResponse, which turn it into an IFNumber. The request classes carry
        /// it without encoding it.
        /// </summary>
        public enum OriginalScreen
        {
            OriginalScreenInitialize,
            OriginalScreenPW1,
            OriginalScreenPW3
        }

        /// <summary>
        /// Wraps one XmlDocument for one reply. loadXml must run before any getter, because xmlDoc
        /// is null until then. Each getter takes bRequired: when true, an invalid XPath or a
        /// missing node is logged and thrown; when false, the out value stays null or the list is
        /// left as it was.
        /// </summary>
        public class XMLParser
        {
            /// <summary>
            /// Thrown by the getters for a required node that is absent; callers catch it through
            /// their general Exception handlers and return PARSE_RESULT_FAILED.
            /// </summary>
            private class XmlNotFoundException : Exception
            {
                public XmlNotFoundException() { }
                public XmlNotFoundException(string message) : base(message) { }
            }
            /// <summary>
            /// Replaced by a new document on each loadXml, so values read later always come from
            /// the latest reply.
            /// </summary>
            private XmlDocument xmlDoc;
            /// <summary>
            /// Creates a new document before loading, so a reply that fails to load leaves an empty
            /// document rather than the previous one, and later lookups find no nodes. The
            /// XmlException is passed on to the caller, whose catch turns it into
            /// PARSE_RESULT_FAILED.
            /// </summary>
            public void loadXml(string strXml)
            {
                xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(strXml);
                }
                catch (XmlException ex)
                {
                    throw ex;
                }
            }
            
            //指定したXPathにノードが存在しているかを確認
            public bool isXPathExist(string strXPath)
            {
                // Returns false both for a syntactically invalid XPath and for an XPath with no
                // match, so callers use it as a simple guard before reading an optional element.
                XmlNode node = null;

                try
                {
                    node = xmlDoc.SelectSingleNode(strXPath);
                }
                catch (XPathException)
                {
                    return false;
                }
                
                if (node == null)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Assigns value = null before anything else, so the out parameter is always set even
            /// when nothing is found. InnerText joins the text of all descendants, so an empty
            /// element yields "" and never null.
            /// </summary>
            public void getElementValueFromXPath(string strXPath, out string value, bool bRequired=true) 
            {
                XmlNode node = null;
                value = null;

                try
                {
                    node = xmlDoc.SelectSingleNode(strXPath);
                }
                catch (XPathException ex)
                {
                    // With bRequired false, an invalid XPath is swallowed; node stays null and so
                    // does value, the same as for a missing element.
                    if (bRequired)
                    {
                        Log.Error("getElementValueFromXPath @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }
                // Reached both when nothing matched and when a non-required XPath failed to
                // compile.
                if (node == null)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueFromXPath @" + strXPath + " NOT found");
                        throw new XmlNotFoundException();
                    }
                }
                else
                {
                    value = node.InnerText;
                }
            }

            /// <summary>
            /// Appends to the caller's list rather than replacing it, one entry per matched node in
            /// document order. Callers pass fresh lists and then pair entries by index across
            /// several lists, for example codes and names, so the lists stay aligned only if the
            /// reply repeats its child blocks in order.
            /// </summary>
            public void getElementValueListFromXPath(string strXPath, List<string> values, bool bRequired=true)
            {
                string strWork = null;
                XmlNodeList nodes = null;

                try
                {
                    nodes = xmlDoc.SelectNodes(strXPath);
                }
                catch (XPathException ex)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueListFromXPath @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }
                
                // SelectNodes reports no match as an empty list; the null test covers the
                // non-required path where the exception was swallowed and nodes was never
                // assigned.
                if (nodes == null || nodes.Count == 0)
                {
                    if (bRequired)
                    {
                        Log.Error("getElementValueListFromXPath @" + strXPath + " NOT found");
                        throw new XmlNotFoundException();
                    }
                }
                else
                {
                    foreach(XmlNode node in nodes)
                    {
                        strWork = node.InnerText;
                        values.Add(strWork);
                    }
                }
            }

            /// <summary>
            /// Finds the first node matching the XPath and reads the named attribute from it
            /// through the collection's name indexer. A missing node or a null attribute collection
            /// is thrown only when bRequired is true; otherwise value stays null.
            /// </summary>
            public void getAttributeFromXPathWithName(string strXPath, string strAttributeName, out string value, bool bRequired=true)
            {
                XmlAttributeCollection attributes = null;
                value = null;
                XmlNode node = null;
                value = null;

                try
                {
                    node = xmlDoc.SelectSingleNode(strXPath);
                }
                catch (XPathException ex)
                {
                    if (bRequired)
                    {
                        Log.Error("getAttributeFromXPathWithName @" + strXPath + ":" + ex.Message);
                        throw ex;
                    }
                }

                if (node == null)
                {
                    if (bRequired)
                    {
                        Log.Error("getAttributeFromXPathWithName @" + strXPath + " NOT found");
                        throw new XmlNotFoundException();
                    }
                }
                else
                {
                    // Attributes is null for node kinds that cannot carry attributes, such as text
                    // nodes; an element returns a collection, which may be empty.
                    attributes = node.Attributes;
                    if (attributes == null)
                    {
                        if (bRequired)
                        {
                            Log.Error("getAttributeFromXPathWithName attributeName@" + strAttributeName + " NOT found");
                            throw new XmlNotFoundException();
                        }
                    }
                    else
                    {
                        int attLen = attributes.Count;
                        XmlAttribute a_attribute = attributes[strAttributeName];
                        value = a_attribute.Value;
                    }
                }
            }
        }

        #region <<パース用XPath定義>>
        /// <summary>
        /// Shared by DisplayInitializeFormResponse, LoginManagementMenuResponse and
        /// UpdateUserInfoResponse. Each checks that a node exists before reading it, so neither
        /// element is required.
        /// </summary>
        private static readonly string XPATH_ELAUTH_INFO = "/replyInfo/numElemAuthInfo";
        private static readonly string XPATH_ELAUTH_STATE = XPATH_ELAUTH_INFO + "/numElemAuthState";
        private static readonly string XPATH_ELAUTH_CONTACT  = XPATH_ELAUTH_INFO + "/contactNm";

        /// <summary>
        /// Plain holder filled after parsing. The constructor argument only seeds authState; every
        /// caller passes null and assigns both properties once the reads succeed.
        /// </summary>
        public class ElemAuthInfo
        {
            public string authState { get; set; }
            public string contactNm { get; set; }
            public ElemAuthInfo(string state)
            {
                authState = state;
            }
        }

        /// <summary>
        /// Read by CommonResponseResult.Parse for every reply: resCd and resMsg are required, errCd
        /// is optional.
        /// </summary>
        private static readonly string XPATH_RESULT_INFO_RESPONSE_CODE  = "/replyInfo/resultInfo/resCd";
        private static readonly string XPATH_RESULT_INFO_RESPONSE_MESSAGE = "/replyInfo/resultInfo/resMsg";
        private static readonly string XPATH_RESULT_INFO_ERROR_CODE  = "/replyInfo/resultInfo/errCd";

        /// <summary>
        /// Root of the block read by UserInfoResponse; whether this node exists decides if any of
        /// its properties are assigned.
        /// </summary>
        private static readonly string XPATH_USER_INFO  = "/replyInfo/userInfo";

        private static readonly string XPATH_CLIENT_TYPE = XPATH_USER_INFO + "/userDv";
        private static readonly string XPATH_CHARGE_PLAN = XPATH_USER_INFO + "/chargPlan";

        /// <summary>
        /// The count element gates whether the repeated optServInfo children are read, and its
        /// integer value bounds the loop that pairs codes with contract values.
        /// </summary>
        private static readonly string XPATH_OPT_SERVICE_COUNT = XPATH_USER_INFO + "/optServNm";
        private static readonly string XPATH_OPT_SERVICE_CODE = XPATH_USER_INFO + "/optServInfo/optServCd";
        private static readonly string XPATH_OPT_SERVICE_TYPE = XPATH_USER_INFO + "/optServInfo/contractUm";

        /// <summary>
        /// Same pattern as the optional services: campCdNm gives the count and the two lists are
        /// paired by index.
        /// </summary>
        private static readonly string XPATH_CAMPAIN_CODE_COUNT = XPATH_USER_INFO + "/campCdNm";
        private static readonly string XPATH_CAMPAIN_CODE_NAME = XPATH_USER_INFO + "/campCdInfo/campNm";
        private static readonly string XPATH_CAMPAIN_CODE_CODE = XPATH_USER_INFO + "/campCdInfo/campCd";

        private static readonly string XPATH_050_NUMBER = XPATH_USER_INFO + "/no050";

        private static readonly string XPATH_KANJI_SURNAME = XPATH_USER_INFO + "/kanjSei";
        private static readonly string XPATH_KANJI_FIRSTNAME = XPATH_USER_INFO + "/kanjMei";
        private static readonly string XPATH_KANA_SURNAME = XPATH_USER_INFO + "/kanaSei";
        private static readonly string XPATH_KANA_FIRSTNAME = XPATH_USER_INFO + "/kanaMei";

        private static readonly string XPATH_POSTAL_CODE = XPATH_USER_INFO + "/postNm";

        private static readonly string XPATH_ADDRESS_CODE = XPATH_USER_INFO + "/adInfo/adCd";
        private static readonly string XPATH_ADDRESS_BASE = XPATH_USER_INFO + "/adInfo/address";
        private static readonly string XPATH_ADDRESS_BRANCH = XPATH_USER_INFO + "/adInfo/banchi";
        private static readonly string XPATH_ADDRESS_HOUSE = XPATH_USER_INFO + "/adInfo/tatenm";

        private static readonly string XPATH_CONTACT_NUMBER = XPATH_USER_INFO + "/contactNm";

        private static readonly string XPATH_MAIL_ADDRESS = XPATH_USER_INFO + "/mailAd";
        private static readonly string XPATH_NOTIFICATION_MAIL = XPATH_USER_INFO + "/reqNoticeMail";

        private static readonly string XPATH_PAYMENT_METHOD = XPATH_USER_INFO + "/payMeans";
        private static readonly string XPATH_AGENT_CODE = XPATH_USER_INFO + "/agentCd";

        /// <summary>
        /// rDistingId appears under several roots (userInfo, resultEarlyStNotice, resultEarlySt and
        /// distingInfo); each response class reads the one for its own interface.
        /// </summary>
        private static readonly string XPATH_AUTH_ID = XPATH_USER_INFO + "/rDistingId";
        private static readonly string XPATH_CHARGE_INQUIRY_ID = XPATH_USER_INFO + "/chargReferID";
        private static readonly string XPATH_BILLING_BASE = XPATH_USER_INFO + "/demdBaseYM";
        /// <summary>
        /// Read only when payMeans equals PAYMENT_METHOD_OCN, so for other payment methods skyNNo
        /// stays null.
        /// </summary>
        private static readonly string XPATH_OCN_USER_ID = XPATH_USER_INFO + "/skyNNo";

        /// <summary>
        /// Optional: when absent, lastLogin keeps the "-" default set in UserInfoResponse.Parse.
        /// </summary>
        private static readonly string XPATH_LAST_LOGIN = XPATH_USER_INFO + "/lastLoginDate";

        /// <summary>
        /// adCnt is required; a value of 0 makes SearchAddressResponse return before reading either
        /// list.
        /// </summary>
        private static readonly string XPATH_SEARCH_ADDRESS_ADDRESS_COUNT  = "/replyInfo/resultAdInfo/adCnt";

        private static readonly string XPATH_SEARCH_ADDRESS_ADDRESS_CODE  = "/replyInfo/resultAdInfo/adInfo/adCd";
        private static readonly string XPATH_SEARCH_ADDRESS_ADDRESS  = "/replyInfo/resultAdInfo/adInfo/address";

        /// <summary>
        /// Read by DisplayInitializeFormResponse; userAppState must convert to an int, because its
        /// value decides whether element-auth info is read.
        /// </summary>
        private static readonly string XPATH_APPLY_STATE = "/replyInfo/resultEarlyStNotice/userAppState";
        private static readonly string XPATH_RES_050_NUMBER  = "/replyInfo/resultEarlyStNotice/rNo050";

        private static readonly string XPATH_RES_AUTH_ID  = "/replyInfo/resultEarlyStNotice/rDistingId";

        /// <summary>
        /// Read by InitializeResponse; all of these are required except ticketEx. The tranGwInfo
        /// children have the same layout as the userInfo/tranGwInfo paths further down.
        /// </summary>
        private static readonly string XPATH_SIP_ID  = "/replyInfo/resultEarlySt/sipID";
        private static readonly string XPATH_SIP_PASSWORD  = "/replyInfo/resultEarlySt/sipPwd";
        private static readonly string XPATH_TRANSFER_GATEWAY_ADDRESS  = "/replyInfo/resultEarlySt/tranGwInfo/tranGwAd";
        private static readonly string XPATH_TRANSER_GATEWAY_PAID_PORT  = "/replyInfo/resultEarlySt/tranGwInfo/payTranGwPNm";
        private static readonly string XPATH_TRANSER_GATEWAY_FREE_PORT  = "/replyInfo/resultEarlySt/tranGwInfo/freeTranGwPNm";
        private static readonly string XPATH_TRANSFER_GATEWAY_NICKNAME  = "/replyInfo/resultEarlySt/tranGwInfo/nicNm";
        private static readonly string XPATH_TRANSFER_GATEWAY_PING_INTERVAL  = "/replyInfo/resultEarlySt/tranGwInfo/pingTm";
        private static readonly string XPATH_TRANSFER_GATEWAY_PONG_TIMEOUT  = "/replyInfo/resultEarlySt/tranGwInfo/pongTm";
        private static readonly string XPATH_TICKET_EXPIRED_DAY  = "/replyInfo/resultEarlySt/ticketInfo/ticketEx";
        private static readonly string XPATH_FRIEND_INTRODUCTION_CODE  = "/replyInfo/resultEarlySt/frdCd";
        private static readonly string XPATH_INITIALIZE_CHARGE_PLAN  = "/replyInfo/resultEarlySt/chargPlan";
        private static readonly string XPATH_INITIALIZE_050_NUMBER  = "/replyInfo/resultEarlySt/rNo050";
        private static readonly string XPATH_AUTHENTICATICATION_ID  = "/replyInfo/resultEarlySt/rDistingId";

        /// <summary>
        /// Read by IssueRealPasswordResponse, both as required values.
        /// </summary>
        private static readonly string XPATH_AUTHEN_INFO_050_NUMBER  = "/replyInfo/distingInfo/rNo050";
        private static readonly string XPATH_AUTHEN_INFO_AUTHENTICATION_ID  = "/replyInfo/distingInfo/rDistingId";

        /// <summary>
        /// Required by LoginManagementMenuResponse and compared against the PASS_STATE values.
        /// </summary>
        private static readonly string XPATH_PASS_STATE = "/replyInfo/passState";

        /// <summary>
        /// Compared with the payMeans text to decide whether skyNNo is read.
        /// </summary>
        private static readonly string PAYMENT_METHOD_OCN = "02";

        /// <summary>
        /// Header values of a billing reply, all required. demdCnt also bounds the item loop.
        /// </summary>
        private static readonly string XPATH_BILLING_MONTH  = "/replyInfo/demdInfo/demdYM";
        private static readonly string XPATH_BILLING_ID   = "/replyInfo/demdInfo/demdNo";
        private static readonly string XPATH_BILLING_CHARGE_INQUIRY_ID  = "/replyInfo/demdInfo/chargReferID";
        private static readonly string XPATH_BILLING_TOTAL = "/replyInfo/demdInfo/demdTotal";
        private static readonly string XPATH_BILLING_ITEM_COUNT = "/replyInfo/demdInfo/demdCnt";

        /// <summary>
        /// Repeated item fields paired by index. Display order, name and tax name are read as
        /// optional and sum as required, yet all four lists are indexed in the loop.
        /// </summary>
        private static readonly string XPATH_BILLING_DETAILED_ITEM_DISPLAY_ORDER = "/replyInfo/demdInfo/demditmInfo/showOrder";
        private static readonly string XPATH_BILLING_DETAILED_ITEM_NAME = "/replyInfo/demdInfo/demditmInfo/demdName";
        private static readonly string XPATH_BILLING_DETAILED_ITEM_TAX_NAME = "/replyInfo/demdInfo/demditmInfo/taxName";
        private static readonly string XPATH_BILLING_DETAILED_ITEM_SUM = "/replyInfo/demdInfo/demditmInfo/demdSum";

        /// <summary>
        /// Read by ConfirmAuthenticationStatusResponse.
        /// </summary>
        private static readonly string XPATH_AUTHENTICATION_STATUS = "/replyInfo/userInfo/status";

        /// <summary>
        /// Read by ConfirmUserStatusResponse, together with cancelUm and accessDTime at the reply
        /// root; all are required.
        /// </summary>
        private static readonly string XPATH_FRIEND_INTRODUCTION_CODE_MAIL_INSERTABLE = "/replyInfo/userInfo/frdCdMailInFlg";
        private static readonly string XPATH_USER_STATUS_TRANSFER_GATEWAY_ADDRESS  = "/replyInfo/userInfo/tranGwInfo/tranGwAd";
        private static readonly string XPATH_USER_STATUS_TRANSER_GATEWAY_PAID_PORT  = "/replyInfo/userInfo/tranGwInfo/payTranGwPNm";
        private static readonly string XPATH_USER_STATUS_TRANSER_GATEWAY_FREE_PORT  = "/replyInfo/userInfo/tranGwInfo/freeTranGwPNm";
        private static readonly string XPATH_USER_STATUS_TRANSFER_GATEWAY_NICKNAME  = "/replyInfo/userInfo/tranGwInfo/nicNm";
        private static readonly string XPATH_USER_STATUS_TRANSFER_GATEWAY_PING_INTERVAL  = "/replyInfo/userInfo/tranGwInfo/pingTm";
        private static readonly string XPATH_USER_STATUS_TRANSFER_GATEWAY_PONG_TIMEOUT  = "/replyInfo/userInfo/tranGwInfo/pongTm";
        private static readonly string XPATH_CANCEL_UM  = "/replyInfo/cancelUm";
        private static readonly string XPATH_ACCESS_TIME  = "/replyInfo/accessDTime";

        /// <summary>
        /// State elements read as required by SMSAuthenticationResponse and
        /// PhoneAuthenticationStatusResponse, after the userInfo block has been parsed.
        /// </summary>
        private static readonly string XPATH_SMS_AUTH_INFO  = "/replyInfo/smsAuthInfo";
        private static readonly string XPATH_SMS_AUTH_STATE  = XPATH_SMS_AUTH_INFO + "/smsAuthState";
        private static readonly string XPATH_PHONE_AUTH_INFO = "/replyInfo/vpAuthInfo";
        private static readonly string XPATH_PHONE_AUTH_STATE  = XPATH_PHONE_AUTH_INFO + "/vpAuthState";

        /// <summary>
        /// Holds the fields every request sends. The constructor fills them from OSInformation and
        /// the version strings on MainForm, and each subclass appends its own fields after these by
        /// overriding ToUrlEncodedString.
        /// </summary>
        public class CommonRequestParam
        {
            private string _distingId;
            private string _ifVer;
            private string _apVer;
            private string _buildModel;
            private string _buildOS;
            private string _buildVer;

            public string distingId
            {
                get { return _distingId; }
                set { _distingId = value; }
            }

            public string ifVer
            {
                get { return _ifVer; }
                set { _ifVer = value; }
            }

            public string apVer
            {
                get { return _apVer; }
                set { _apVer = value; }
            }

            public string buildModel
            {
                get { return _buildModel; }
                set { _buildModel = value; }
            }

            public string buildOS
            {
                get { return _buildOS; }
                set { _buildOS = value; }
            }

            public string buildVer
            {
                get { return _buildVer; }
                set { _buildVer = value; }
            }

            /// <summary>
            /// distingId starts empty, so until a caller sets it the encoded body carries a bare
            /// "distingId" key with no value.
            /// </summary>
            public CommonRequestParam()
            {
                _distingId = "";
                
                _buildModel = OSInformation.GetDeviceType();
                _buildOS    = OSInformation.GetOS2Name();
                _buildVer   = OSInformation.GetOSEdition();

                _ifVer = MainForm.strIFVersionNo;
                // Shortens a four-part version to three parts before it is sent as apVer.
                _apVer = editVersion( MainForm.strVersionNo );
                Log.Trace("apVer = " + _apVer);

                // Normalizes edition names for Windows8 and Windows8.1 only: "unknown" becomes
                // "Home" and "Professional" becomes "pro". For example, buildOS "Windows8.1" with
                // buildVer "Professional" sends "pro"; other OS names and editions pass through
                // unchanged.
                if (_buildOS == "Windows8")
                {
                    if (_buildVer == "unknown")
                    {
                        _buildVer = "Home";
                    }
                    else if (_buildVer == "Professional")
                    {
                        _buildVer = "pro";
                    }
                }
                else if (_buildOS == "Windows8.1")
                {
                    if (_buildVer == "unknown")
                    {
                        _buildVer = "Home";
                    }
                    else if (_buildVer == "Professional")
                    {
                        _buildVer = "pro";
                    }
                }
            }

            /// <summary>
            /// Concatenates key=value pairs joined by "&amp;" with no leading "&amp;", escaping
            /// each value with Uri.EscapeDataString. An empty or null distingId is sent as the bare
            /// key "distingId". Every other value must be non-null, because EscapeDataString throws
            /// ArgumentNullException on null.
            /// </summary>
            public virtual string ToUrlEncodedString()
            {
                return "distingId" + (string.IsNullOrEmpty(distingId) ? "" : "=" + Uri.EscapeDataString(distingId)) +
                            "&ifVer=" + Uri.EscapeDataString(ifVer) +
                            "&apVer=" + Uri.EscapeDataString(apVer) +
                            "&buildModel=" + Uri.EscapeDataString(buildModel) +
                            "&buildOS=" + Uri.EscapeDataString(buildOS) +
                            "&buildVer=" + Uri.EscapeDataString(buildVer);
            }

            /// <summary>
            /// バージョンチェックで決定したバージョン表示を変換する
            /// </summary>
            /// 4桁構成の場合は最後の桁を削除して3桁にする。
            /// <param name="i_str">MainFormバージョン</param>
            private string editVersion(string i_str)
            {
                string strWork = "";
                string[] workList = i_str.Split('.');
                
                if(workList.Length == 4)
                {
                    int index = i_str.LastIndexOf('.');
                    strWork = i_str.Substring(0, index);
                }
                else
                { 
                    strWork = i_str;
                }

                return strWork;
            }
        }

        /// <summary>
        /// Base for every response. xmlParser is created once per instance and loaded by Parse, and
        /// derived Parse methods read further elements from that same loaded document afterwards.
        /// IFNumber defaults to IFAll (0) until a derived Parse sets it.
        /// </summary>
        public class CommonResponseResult
        {
            protected XMLParser xmlParser;
            protected OnsiteIFNumber IFNumber;

            public int nHTTTErrorCode { get; set; }
            public string resCd { get; set; }
            public string resMsg { get; set; }
            public string errCd { get; set; }

            public CommonResponseResult()
            {
                xmlParser = new XMLParser();
            }

            /// <summary>
            /// Loads the reply and reads the three result fields into locals. Properties are
            /// assigned only if every read succeeds; on failure it returns PARSE_RESULT_FAILED, and
            /// resCd, resMsg and errCd keep whatever values they had before.
            /// </summary>
            public virtual int Parse(string strResponseBody)
            {
                string _resCd = null;
                string _resMsg = null;
                string _errCd = null;
            
                try
                {
                    xmlParser.loadXml(strResponseBody);
                    xmlParser.getElementValueFromXPath(XPATH_RESULT_INFO_RESPONSE_CODE, out _resCd);
                    xmlParser.getElementValueFromXPath(XPATH_RESULT_INFO_RESPONSE_MESSAGE, out _resMsg);
                    xmlParser.getElementValueFromXPath(XPATH_RESULT_INFO_ERROR_CODE, out _errCd, false);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                resCd = _resCd;
                resMsg = _resMsg;
                errCd = _errCd;

                // Any resCd other than the two success codes counts as an error reply, and the
                // message is looked up by errCd when one is present, otherwise by resCd, together
                // with the current IFNumber.
                if (_resCd != RESPONSE_CODE_SUCCESS && 
                    _resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    string strErrorMessage = OnsiteKasukonErrorMessage.Message(
                        string.IsNullOrEmpty(_errCd) ? _resCd : _errCd,
                        IFNumber);
                    // The dialog appears only when Parse runs off the UI thread and the message
                    // text is non-empty; on the UI thread no dialog is shown. Control.Invoke is
                    // synchronous and ShowDialog is modal, so the parsing thread waits until the
                    // user closes the dialog.
                    if ((Program.GetMainForm().InvokeRequired) && (strErrorMessage != "")) 
                    {
                        Program.GetMainForm().Invoke(new MethodInvoker(() => 
                        {
                            var errorDialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), strErrorMessage, "");
                            errorDialog.Owner = Program.GetMainForm(); //表示したい場所に動く
                            errorDialog.ShowDialog(); 
                        }));
                    }
                        
                    // An error reply still counts as a successful parse; derived classes and
                    // callers tell the two apart by checking resCd, which is why each derived
                    // Parse repeats the success-code test.
                    return PARSE_RESULT_SUCCESS;
                }

                return PARSE_RESULT_SUCCESS;
            }
        }

        /// <summary>
        /// Adds the userInfo block to the result fields. LoginManagementMenuResponse,
        /// SMSAuthenticationResponse and PhoneAuthenticationStatusResponse derive from it, so each
        /// of them reads this block before its own elements.
        /// </summary>
        public class UserInfoResponse : CommonResponseResult
        {
            /// <summary>
            /// Re-exposes the outer PASS_STATE_REAL_LACK value so code holding this response type
            /// can compare passState against it without the outer class name.
            /// </summary>
            public static readonly string PASS_STATE_REAL_LACK = OnsiteKasukonMessageParser.PASS_STATE_REAL_LACK;
            public string userDv { get; set; }
            public string chargPlan { get; set; }
            public string optServNm { get; set; }
            public List<AdditionalServiceInfo> additionalServiceInfo { get; set; }
            public string campCdNm { get; set; }
            public List<CampainInfo> campainInfo { get; set; }
            public string no050 { get; set; }
            public string kanjSei { get; set; }
            public string kanjMei { get; set; }
            public string kanaSei { get; set; }
            public string kanaMei { get; set; }
            public string postNm { get; set; }
            public string adCd { get; set; }
            public string address { get; set; }
            public string banchi { get; set; }
            public string tatenm { get; set; }
            public string contactNm { get; set; }
            public string mailAd { get; set; }
            public string reqNoticeMail { get; set; }
            public string payMeans { get; set; }
            public string agentCd { get; set; }
            public string rDistingId { get; set; }
            public string chargReferID { get; set; }
            public string demdBaseYM { get; set; }
            public string skyNNo { get; set; }
            public string lastLogin { get; set; }
            public string passState { get; set; }
            public class AdditionalServiceInfo
            {
                public string optServCd { get; set; }
                public string contractUm { get; set; }
            }

            public class CampainInfo
            {
                public string campNm { get; set; }
                public string campCd { get; set; }
            }

            /// <summary>
            /// Sets IFNumber to IF_ElemAuth before the base call, so an error message for this
            /// reply is looked up under that interface.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _userDv = null;
                string _chargPlan = null;
                string _optServNm = null;
                List<string> _optServCd = new List<string>();
                List<string> _optServContractUm = new List<string>();
                string _campCdNm = null;
                List<string> _campNm = new List<string>();
                List<string> _campCd = new List<string>();
                string _no050 = null;
                string _kanjSei = null;
                string _kanjMei = null;
                string _kanaSei = null;
                string _kanaMei = null;
                string _postNm = null;
                string _adCd = null;
                string _address = null;
                string _banchi = null;
                string _tatenm = null;
                string _contactNm = null;
                string _mailAd = null;
                string _reqNoticeMail = null;
                string _payMeans = null;
                string _agentCd = null;
                string _rDistingId = null;
                string _chargReferID = null;
                string _demdBaseYM = null;
                string _skyNNo = null;
                // "-" is the value kept for lastLogin when the reply has no lastLoginDate element.
                string _lastLogin = "-";

                try
                {
                    // All reads hang on userDv being present. Without it every local stays null,
                    // the two lists stay unassigned, and the assignment block below still runs if
                    // userInfo exists, leaving those properties null.
                    if (xmlParser.isXPathExist(XPATH_CLIENT_TYPE) == true)
                    {
                        additionalServiceInfo = new List<AdditionalServiceInfo>();
                        campainInfo = new List<CampainInfo>();

                        xmlParser.getElementValueFromXPath(XPATH_CLIENT_TYPE, out _userDv);
                        xmlParser.getElementValueFromXPath(XPATH_CHARGE_PLAN, out _chargPlan);

                        xmlParser.getElementValueFromXPath(XPATH_OPT_SERVICE_COUNT, out _optServNm);
                        
                        // The count text must be an integer: "2" reads both lists, "0" reads
                        // neither, and non-numeric text throws FormatException, which the catch
                        // turns into PARSE_RESULT_FAILED.
                        if (Convert.ToInt32(_optServNm) > 0)
                        {
                            xmlParser.getElementValueListFromXPath(XPATH_OPT_SERVICE_CODE, _optServCd);
                            xmlParser.getElementValueListFromXPath(XPATH_OPT_SERVICE_TYPE, _optServContractUm);

                        }
                        
                        xmlParser.getElementValueFromXPath(XPATH_CAMPAIN_CODE_COUNT, out _campCdNm);
                        // The existing note says a count of "0" means no campCdInfo children are
                        // present, so the lists are read only for a positive count.
                        if (Convert.ToInt32(_campCdNm) > 0)  // “0”の場合該当要素なし
                        {
                            xmlParser.getElementValueListFromXPath(XPATH_CAMPAIN_CODE_NAME, _campNm);
                            xmlParser.getElementValueListFromXPath(XPATH_CAMPAIN_CODE_CODE, _campCd);
                        }

                        xmlParser.getElementValueFromXPath(XPATH_050_NUMBER, out _no050);

                        xmlParser.getElementValueFromXPath(XPATH_KANJI_SURNAME, out _kanjSei);
                        xmlParser.getElementValueFromXPath(XPATH_KANJI_FIRSTNAME, out _kanjMei);
                        xmlParser.getElementValueFromXPath(XPATH_KANA_SURNAME, out _kanaSei);
                        xmlParser.getElementValueFromXPath(XPATH_KANA_FIRSTNAME, out _kanaMei);

                        xmlParser.getElementValueFromXPath(XPATH_POSTAL_CODE, out _postNm);

                        xmlParser.getElementValueFromXPath(XPATH_ADDRESS_CODE, out _adCd);
                        xmlParser.getElementValueFromXPath(XPATH_ADDRESS_BASE, out _address);
                        xmlParser.getElementValueFromXPath(XPATH_ADDRESS_BRANCH, out _banchi);
                        xmlParser.getElementValueFromXPath(XPATH_ADDRESS_HOUSE, out _tatenm);

                        xmlParser.getElementValueFromXPath(XPATH_CONTACT_NUMBER, out _contactNm);

                        xmlParser.getElementValueFromXPath(XPATH_MAIL_ADDRESS, out _mailAd);
                        xmlParser.getElementValueFromXPath(XPATH_NOTIFICATION_MAIL, out _reqNoticeMail);

                        xmlParser.getElementValueFromXPath(XPATH_PAYMENT_METHOD, out _payMeans);
                        // The only non-required userInfo value besides lastLogin and skyNNo; when
                        // absent, agentCd is null.
                        xmlParser.getElementValueFromXPath(XPATH_AGENT_CODE, out _agentCd, false);

                        xmlParser.getElementValueFromXPath(XPATH_AUTH_ID, out _rDistingId);
                        xmlParser.getElementValueFromXPath(XPATH_CHARGE_INQUIRY_ID, out _chargReferID);
                        xmlParser.getElementValueFromXPath(XPATH_BILLING_BASE, out _demdBaseYM);

                        if (xmlParser.isXPathExist(XPATH_LAST_LOGIN) == true)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_LAST_LOGIN, out _lastLogin);
                        }
                        // The comparison is exact against "02"; a payMeans of "2" would not match
                        // and skyNNo would stay null.
                        if (_payMeans == PAYMENT_METHOD_OCN)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_OCN_USER_ID, out _skyNNo);
                        }

                    }
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                // Properties are assigned only when the userInfo element exists; otherwise they
                // keep their previous values, null on a new instance, and the method still returns
                // success.
                if (xmlParser.isXPathExist(XPATH_USER_INFO) == true)
                {
                    userDv = _userDv;
                    chargPlan = _chargPlan;

                    optServNm = _optServNm;
                    campCdNm = _campCdNm;

                    no050 = _no050;

                    kanjSei = _kanjSei;
                    kanjMei = _kanjMei;
                    kanaSei = _kanaSei;
                    kanaMei = _kanaMei;

                    postNm = _postNm;

                    adCd = _adCd;
                    address = _address;
                    banchi = _banchi;
                    tatenm = _tatenm;

                    contactNm = _contactNm;

                    mailAd = _mailAd;
                    reqNoticeMail = _reqNoticeMail;

                    payMeans = _payMeans;
                    agentCd = _agentCd;

                    rDistingId = _rDistingId;
                    chargReferID = _chargReferID;
                    demdBaseYM = _demdBaseYM;
                    skyNNo = _skyNNo;

                    lastLogin = _lastLogin;

                    AdditionalServiceInfo addServiceInfo = null;
                    // Convert.ToInt32 of a null count returns 0, so the loop is skipped when
                    // userDv was absent. The reply must carry at least optServNm entries in each
                    // list: this loop runs outside the try, so an index past the end propagates as
                    // ArgumentOutOfRangeException. Example: a count of "2" with codes [A, B] and
                    // contract values [X, Y] yields the pairs (A, X) and (B, Y).
                    for (int i = 0; i < Convert.ToInt32(_optServNm); i++)
                    {
                        addServiceInfo = new AdditionalServiceInfo();

                        addServiceInfo.optServCd = _optServCd[i];
                        addServiceInfo.contractUm = _optServContractUm[i];

                        additionalServiceInfo.Add(addServiceInfo);
                    }

                    CampainInfo campInfo = null;
                    // Pairs campaign names and codes by index in the same way, bounded by
                    // campCdNm, with the same need for at least that many entries in each list.
                    for (int i = 0; i < Convert.ToInt32(_campCdNm); i++)
                    {
                        campInfo = new CampainInfo();

                        campInfo.campNm = _campNm[i];
                        campInfo.campCd = _campCd[i];

                        campainInfo.Add(campInfo);
                    }
                }
                
                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<住所検索>>
        /// <summary>
        /// Adds postNm after the common fields; it must be non-null for EscapeDataString.
        /// </summary>
        public class SearchAddressRequest : CommonRequestParam
        {
            public string postNm { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&postNm=" + Uri.EscapeDataString(postNm);
            }
        }

        public class SearchAddressResponse : CommonResponseResult
        {
            public string adCnt { get; set; }
            public List<AddressInfo> addressInfos { get; set; }

            public class AddressInfo
            {
                public string adCd { get; set; }
                public string address { get; set; }
            }

            /// <summary>
            /// Uses IF1_5 for error lookup. A count of "0" returns success at once with
            /// addressInfos empty and adCnt not assigned, so adCnt keeps its previous value, null
            /// on a new instance.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF1_5;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _adCnt;
                List<string> _adCd = new List<string>();
                List<string> _address = new List<string>();

                addressInfos = new List<AddressInfo>();

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_SEARCH_ADDRESS_ADDRESS_COUNT, out _adCnt, true);
                    if (Convert.ToInt32(_adCnt) == 0)
                    {
                        return PARSE_RESULT_SUCCESS;
                    }

                    xmlParser.getElementValueListFromXPath(XPATH_SEARCH_ADDRESS_ADDRESS_CODE, _adCd);
                    xmlParser.getElementValueListFromXPath(XPATH_SEARCH_ADDRESS_ADDRESS, _address);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                adCnt = _adCnt;

                AddressInfo addressInfo = null;
                // Pairs codes and addresses by index, bounded by the count. The loop is outside
                // the try, so fewer list entries than the count raises ArgumentOutOfRangeException
                // instead of returning FAILED.
                for (int i = 0; i < Convert.ToInt32(_adCnt); i++)
                {
                    addressInfo = new AddressInfo();

                    addressInfo.adCd = _adCd[i];
                    addressInfo.address = _address[i];

                    addressInfos.Add(addressInfo);
                }

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<認証電話証明>>
        /// <summary>
        /// Sends passCd after the common fields.
        /// </summary>
        public class AuthenticateTelNumberRequest : CommonRequestParam
        {
            public string passCd { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&passCd=" + Uri.EscapeDataString(passCd);
            }
        }

        /// <summary>
        /// Reads only the common result fields, under IF1_9.
        /// </summary>
        public class AuthenticateTelNumberResponse : CommonResponseResult
        {
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF1_9;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<申込画面表示>>
        /// <summary>
        /// Base for InitializeRequest, ConfirmAuthenticationStatusRequest and
        /// ConfirmUserStatusRequest, so each of them sends no050 and pw050 in this order after the
        /// common fields.
        /// </summary>
        public class DisplayInitializeFormRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050);
            }
        }

        public class DisplayInitializeFormResponse : CommonResponseResult
        {
            public string userAppState { get; set; }
            public string rNo050 { get; set; }
            public string rDistingId { get; set; }
            public ElemAuthInfo elemAuthInfo { get; set; }

            /// <summary>
            /// Uses IF3_1. The three resultEarlyStNotice values are required; the element-auth
            /// state and contact are read only for certain user states and only if present.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_1;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _userAppState = "";          // ユーザー申込状態情報
                string _rNo050 = "";                // 050番号
                string _rDistingId = "";            // 認証ID
                string _authState = ELEM_AUTH_STATE_OFF; // 加入者要素認証情報：認証状態
                string _contactNm = null;           // 加入者要素認証情報：連絡先電話番号

                // Created before the reads, so elemAuthInfo is non-null, with null fields, even
                // when this method returns PARSE_RESULT_FAILED.
                elemAuthInfo = new ElemAuthInfo(null);
                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_APPLY_STATE, out _userAppState);
                    xmlParser.getElementValueFromXPath(XPATH_RES_050_NUMBER, out _rNo050);
                    xmlParser.getElementValueFromXPath(XPATH_RES_AUTH_ID, out _rDistingId);

                    // Non-numeric userAppState throws inside the try and ends in FAILED. Example:
                    // "0" or "2" reads the element-auth info; "3" skips it, leaving authState "0"
                    // and contactNm null.
                    int userAppStateNumber = Convert.ToInt32(_userAppState);
                    if (userAppStateNumber == USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED ||
                        userAppStateNumber == USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED)
                    {
                        if(xmlParser.isXPathExist(XPATH_ELAUTH_STATE) == true)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_ELAUTH_STATE, out _authState);
                        }
                        if(xmlParser.isXPathExist(XPATH_ELAUTH_CONTACT) == true)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_ELAUTH_CONTACT, out _contactNm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                userAppState = _userAppState;
                rNo050 = _rNo050;
                rDistingId = _rDistingId;
                elemAuthInfo.authState =  _authState;
                elemAuthInfo.contactNm = _contactNm;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<初期化>>
        /// <summary>
        /// Appends earlyStFlg after the no050 and pw050 pairs written by
        /// DisplayInitializeFormRequest.
        /// </summary>
        public class InitializeRequest : DisplayInitializeFormRequest
        {
            public string earlyStFlg { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&earlyStFlg=" + Uri.EscapeDataString(earlyStFlg);
            }
        }

        public class InitializeResponse : CommonResponseResult
        {
            public string sipID { get; set; }
            public string sipPwd { get; set; }
            public string tranGwAd { get; set; }
            public string payTranGwPNm { get; set; }
            public string freeTranGwPNm { get; set; }
            public string nicNm { get; set; }
            public string pingTm { get; set; }
            public string pongTm { get; set; }
            public string ticketEx { get; set; }
            public string frdCd { get; set; }
            public string chargPlan { get; set; }
            public string rNo050 { get; set; }
            public string rDistingId { get; set; }

            /// <summary>
            /// Uses IF3_3. Every value except ticketEx is required, so one missing element fails
            /// the whole parse and no property is assigned. Ports, ping and pong values stay as
            /// strings; nothing here converts them to numbers.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_3;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _sipID;     
                string _sipPwd;    
                string _tranGwAd;  
                string _payTranGwPNm;
                string _freeTranGwPNm;
                string _nicNm;     
                string _pingTm;    
                string _pongTm;    
                string _ticketEx;  
                string _frdCd;     
                string _chargPlan; 
                string _rNo050;    
                string _rDistingId;

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_SIP_ID, out _sipID);
                    xmlParser.getElementValueFromXPath(XPATH_SIP_PASSWORD, out _sipPwd);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSFER_GATEWAY_ADDRESS, out _tranGwAd);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSER_GATEWAY_PAID_PORT, out _payTranGwPNm);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSER_GATEWAY_FREE_PORT, out _freeTranGwPNm);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSFER_GATEWAY_NICKNAME, out _nicNm);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSFER_GATEWAY_PING_INTERVAL, out _pingTm);
                    xmlParser.getElementValueFromXPath(XPATH_TRANSFER_GATEWAY_PONG_TIMEOUT, out _pongTm);
                    xmlParser.getElementValueFromXPath(XPATH_TICKET_EXPIRED_DAY, out _ticketEx, false);
                    xmlParser.getElementValueFromXPath(XPATH_FRIEND_INTRODUCTION_CODE, out _frdCd);
                    xmlParser.getElementValueFromXPath(XPATH_INITIALIZE_CHARGE_PLAN, out _chargPlan);
                    xmlParser.getElementValueFromXPath(XPATH_INITIALIZE_050_NUMBER, out _rNo050);
                    xmlParser.getElementValueFromXPath(XPATH_AUTHENTICATICATION_ID, out _rDistingId);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                sipID = _sipID;
                sipPwd = _sipPwd;
                tranGwAd = _tranGwAd;
                payTranGwPNm = _payTranGwPNm;
                freeTranGwPNm = _freeTranGwPNm;
                nicNm = _nicNm;
                pingTm = _pingTm;
                pongTm = _pongTm;
                ticketEx = _ticketEx;
                frdCd = _frdCd;
                chargPlan = _chargPlan;
                rNo050 = _rNo050;
                rDistingId = _rDistingId;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<本パスワード発行>>
        /// <summary>
        /// Sends the number with both the temporary and the new password, in that order.
        /// </summary>
        public class IssueRealPasswordRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string tmpPw050 { get; set; }
            public string realPw050 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&tmpPw050=" + Uri.EscapeDataString(tmpPw050) +
                        "&realPw050=" + Uri.EscapeDataString(realPw050);
            }
        }

        public class IssueRealPasswordResponse : CommonResponseResult
        {
            public string rNo050 { get; set; }
            public string rDistingId { get; set; }

            /// <summary>
            /// Uses IF3_5 and reads the number and ID from distingInfo, both required.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_5;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _rNo050; 
                string _rDistingId;

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_AUTHEN_INFO_050_NUMBER, out _rNo050);
                    xmlParser.getElementValueFromXPath(XPATH_AUTHEN_INFO_AUTHENTICATION_ID, out _rDistingId);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                rNo050 = _rNo050;
                rDistingId = _rDistingId;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<仮パスワード発行>>
        /// <summary>
        /// originalScreen is not part of the encoded body; it is kept so the matching response can
        /// be parsed with the right IFNumber.
        /// </summary>
        public class IssueTemporaryPasswordRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string mailAd { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&mailAd=" + Uri.EscapeDataString(mailAd);
            }

            public OriginalScreen originalScreen { get; set; }
        }

        public class IssueTemporaryPasswordResponse : CommonResponseResult
        {
            /// <summary>
            /// An overload, not an override: calling the inherited Parse(string) instead leaves
            /// IFNumber at whatever it already was, IFAll on a new instance.
            /// OriginalScreenInitialize maps to IF3_7_Initialize; PW1 and PW3 both map to
            /// IF3_7_PW1.
            /// </summary>
            public int Parse(string strResponseBody, OriginalScreen originalScreen)
            {
                if(originalScreen == OriginalScreen.OriginalScreenInitialize)
                {
                    IFNumber = OnsiteIFNumber.IF3_7_Initialize;
                }
                else
                {
                    IFNumber = OnsiteIFNumber.IF3_7_PW1;
                }

                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<強制的パスワード変更情報取得>>
        /// <summary>
        /// Sends the number with the old and new password values.
        /// </summary>
        public class ForcePasswordChangeInfoRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string oPw050 { get; set; }
            public string nPw050 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&oPw050=" + Uri.EscapeDataString(oPw050) +
                        "&nPw050=" + Uri.EscapeDataString(nPw050);
            }
        }

        public class ForcePasswordChangeInfoResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF_ForcePasswordChange.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ForcePasswordChange;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<管理メニューログイン>>
        /// <summary>
        /// Sends number and password; originalScreen is carried for the response and not encoded.
        /// </summary>
        public class LoginManagementMenuRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050);
            }

            public OriginalScreen originalScreen { get; set; }
        }

        /// <summary>
        /// Adds element-auth info on top of the userInfo block. Its Parse overload takes the
        /// calling screen and runs UserInfoResponse.Parse before reading passState.
        /// </summary>
        public class LoginManagementMenuResponse : UserInfoResponse
        {
            public ElemAuthInfo elemAuthInfo { get; set; }

            public int Parse(string strResponseBody, OriginalScreen originalScreen)
            {
                if (originalScreen == OriginalScreen.OriginalScreenPW3)
                {
                    IFNumber = OnsiteIFNumber.IF3_9_PW3;
                }
                else
                {
                    IFNumber = OnsiteIFNumber.IF3_9_PW1;
                }

                // base.Parse has already read and assigned the userInfo fields, including
                // contactNm, before passState is examined.
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _passState = null;      // パスワード状態コード
                string _authState = null;      // 加入者要素認証情報-認証状態
                string _contactNm = null;      // 加入者要素認証情報-連絡先電話番号

                elemAuthInfo = new ElemAuthInfo(null);
                try
                {
                    // passState is required; a reply without it returns FAILED even though the
                    // userInfo properties were already assigned by the base call.
                    xmlParser.getElementValueFromXPath(XPATH_PASS_STATE, out _passState);
                    
                    // 初期化
                    _authState = ELEM_AUTH_STATE_OFF;
                    // Defaults the contact to the userInfo contactNm. Example: passState "2" gives
                    // authState "0" and the userInfo contact; passState "1" with both elemAuth
                    // elements present replaces both values.
                    _contactNm = contactNm;
                    if(_passState == PASS_STATE_REAL_ENOUGH)
                    {
                        if(xmlParser.isXPathExist(XPATH_ELAUTH_STATE) == true)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_ELAUTH_STATE, out _authState);
                        }
                        if(xmlParser.isXPathExist(XPATH_ELAUTH_CONTACT) == true)
                        {
                            xmlParser.getElementValueFromXPath(XPATH_ELAUTH_CONTACT, out _contactNm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                passState = _passState;
                elemAuthInfo.authState = _authState;
                elemAuthInfo.contactNm = _contactNm;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<申込情報変更>>
        /// <summary>
        /// banchi and apaNm are optional and sent as bare keys when empty; every other field must
        /// be non-null for EscapeDataString.
        /// </summary>
        public class UpdateUserInfoRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string postNm { get; set; }
            public string adCd { get; set; }
            public string address { get; set; }
            public string banchi { get; set; }
            public string apaNm { get; set; }
            public string contactNm { get; set; }
            public string mailAd { get; set; }
            public string reqNoticeMail { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&postNm=" + Uri.EscapeDataString(postNm) +
                        "&adCd=" + Uri.EscapeDataString(adCd) +
                        "&address=" + Uri.EscapeDataString(address) +
                        "&banchi" + (string.IsNullOrEmpty(banchi) ? "" : "=" + Uri.EscapeDataString(banchi)) +
                        "&apaNm" + (string.IsNullOrEmpty(apaNm) ? "" : "=" + Uri.EscapeDataString(apaNm)) +
                        "&contactNm=" + Uri.EscapeDataString(contactNm) +
                        "&mailAd=" + Uri.EscapeDataString(mailAd) +
                        "&reqNoticeMail=" + Uri.EscapeDataString(reqNoticeMail);
            }
        }

        public class UpdateUserInfoResponse : CommonResponseResult
        {
            public ElemAuthInfo elemAuthInfo { get; set; }

            /// <summary>
            /// Uses IF3_11. elemAuthInfo is created before the base call, so it is non-null after
            /// an error reply or a failed parse. Unlike the other two readers, authState stays null
            /// rather than "0" when the element is absent.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                string _authState = null;      // 加入者要素認証情報-認証状態
                string _contactNm = null;      // 加入者要素認証情報-連絡先電話番号

                IFNumber = OnsiteIFNumber.IF3_11;

                elemAuthInfo = new ElemAuthInfo(null);
                
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                try
                {    
                    if(xmlParser.isXPathExist(XPATH_ELAUTH_STATE) == true)
                    {
                        xmlParser.getElementValueFromXPath(XPATH_ELAUTH_STATE, out _authState);
                    }
                    if(xmlParser.isXPathExist(XPATH_ELAUTH_CONTACT) == true)
                    {
                        xmlParser.getElementValueFromXPath(XPATH_ELAUTH_CONTACT, out _contactNm);
                    }
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }
                elemAuthInfo.authState = _authState;
                elemAuthInfo.contactNm = _contactNm;
                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<申込認証情報変更>>
        /// <summary>
        /// Sends the old and new password values; no050 is not included for this interface.
        /// </summary>
        public class UpdateAuthentiacationInfoRequest : CommonRequestParam
        {
            public string oPw050 { get; set; }
            public string nPw050 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&oPw050=" + Uri.EscapeDataString(oPw050) +
                        "&nPw050=" + Uri.EscapeDataString(nPw050);
            }
        }

        public class UpdateAuthenticationInfoResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF3_13.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_13;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<クレジットカード情報変更>>
        /// <summary>
        /// Sends creditNm, secuCd and creditEx after the common fields; all three must be non-null.
        /// </summary>
        public class UpdateCreditCardInfoRequest : CommonRequestParam
        {
            public string creditNm { get; set; }
            public string secuCd { get; set; }
            public string creditEx { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&creditNm=" + Uri.EscapeDataString(creditNm) +
                        "&secuCd=" + Uri.EscapeDataString(secuCd) +
                        "&creditEx=" + Uri.EscapeDataString(creditEx);
            }
        }

        public class UpdateCreditCardInfoResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF3_19.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_19;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<請求照会>>
        /// <summary>
        /// Sends bundleID and inDemdYM; both must be non-null.
        /// </summary>
        public class DisplayBillingInfoRequest : CommonRequestParam
        {
            public string bundleID { get; set; }
            public string inDemdYM { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&bundleID=" + Uri.EscapeDataString(bundleID) +
                        "&inDemdYM=" + Uri.EscapeDataString(inDemdYM);
            }
        }

        public class DisplayBillingInfoResponse : CommonResponseResult
        {
            public string demdYM { get; set; }
            public string demdNo { get; set; }
            public string chargReferID { get; set; }
            public string demdTotal { get; set; }
            public string demdCnt { get; set; }
            public List<BillingDetailsInfo> billingDetailsInfos { get; set; }
            public class BillingDetailsInfo
            {
                public string showOrder { get; set; }
                public string demdName { get; set; }
                public string taxName { get; set; }
                public string demdSum { get; set; }
            }

            /// <summary>
            /// Uses IF3_28. The header properties are assigned inside the try before the item loop
            /// runs, so if a later step throws, they hold the new reply while the method returns
            /// FAILED.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_28;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _demdYM;
                string _demdNo;
                string _chargReferID;
                string _demdTotal;
                string _demdCnt;

                List<string> _showOrder = new List<string>();
                List<string> _demdName = new List<string>();
                List<string> _taxName = new List<string>();
                List<string> _demdSum = new List<string>();
                billingDetailsInfos = new List<BillingDetailsInfo>();

                BillingDetailsInfo _billingDetailsInfo = null;

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_BILLING_MONTH, out _demdYM);
                    xmlParser.getElementValueFromXPath(XPATH_BILLING_ID, out _demdNo);
                    xmlParser.getElementValueFromXPath(XPATH_BILLING_CHARGE_INQUIRY_ID, out _chargReferID);
                    xmlParser.getElementValueFromXPath(XPATH_BILLING_TOTAL, out _demdTotal);
                    xmlParser.getElementValueFromXPath(XPATH_BILLING_ITEM_COUNT, out _demdCnt);

                    // With a positive count, display order, name and tax name are read as
                    // optional, yet the loop indexes all four lists. A missing optional list
                    // therefore throws inside the try and ends in FAILED.
                    if (Convert.ToInt32(_demdCnt) > 0)
                    {
                        xmlParser.getElementValueListFromXPath(XPATH_BILLING_DETAILED_ITEM_DISPLAY_ORDER, _showOrder, false);
                        xmlParser.getElementValueListFromXPath(XPATH_BILLING_DETAILED_ITEM_NAME, _demdName, false);
                        xmlParser.getElementValueListFromXPath(XPATH_BILLING_DETAILED_ITEM_TAX_NAME, _taxName, false);
                        xmlParser.getElementValueListFromXPath(XPATH_BILLING_DETAILED_ITEM_SUM, _demdSum);
                    }
                    
                    demdYM = _demdYM;
                    demdNo = _demdNo;
                    chargReferID = _chargReferID;
                    demdTotal = _demdTotal;
                    demdCnt = _demdCnt;
                    
                    _billingDetailsInfo = null;
                    
                    for (int i = 0; i < Convert.ToInt32(_demdCnt); i++)
                    {
                        _billingDetailsInfo = new BillingDetailsInfo();

                        // An empty or missing display order becomes Int32.MaxValue as text,
                        // "2147483647", so such items carry the largest possible order value.
                        _billingDetailsInfo.showOrder = string.IsNullOrEmpty(_showOrder[i])
                            ? Int32.MaxValue.ToString()
                            : _showOrder[i];
                        _billingDetailsInfo.demdName = _demdName[i];
                        _billingDetailsInfo.taxName = _taxName[i];
                        _billingDetailsInfo.demdSum = _demdSum[i];

                        billingDetailsInfos.Add(_billingDetailsInfo);
                    }

                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<契約解消>>
        /// <summary>
        /// Each of the six answers is optional: an empty one is sent as a bare key. Example: only
        /// canResAns1 = "x" gives
        /// "&amp;canResAns1=x&amp;canResAns2&amp;canResAns3&amp;canResAns4&amp;canResAns5&amp;canResAns6".
        /// </summary>
        public class CancelContractRequest : CommonRequestParam
        {
            public string canResAns1 { get; set; }
            public string canResAns2 { get; set; }
            public string canResAns3 { get; set; }
            public string canResAns4 { get; set; }
            public string canResAns5 { get; set; }
            public string canResAns6 { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&canResAns1" + (string.IsNullOrEmpty(canResAns1) ? "" : "=" + Uri.EscapeDataString(canResAns1)) +
                        "&canResAns2" + (string.IsNullOrEmpty(canResAns2) ? "" : "=" + Uri.EscapeDataString(canResAns2)) +
                        "&canResAns3" + (string.IsNullOrEmpty(canResAns3) ? "" : "=" + Uri.EscapeDataString(canResAns3)) +
                        "&canResAns4" + (string.IsNullOrEmpty(canResAns4) ? "" : "=" + Uri.EscapeDataString(canResAns4)) +
                        "&canResAns5" + (string.IsNullOrEmpty(canResAns5) ? "" : "=" + Uri.EscapeDataString(canResAns5)) +
                        "&canResAns6" + (string.IsNullOrEmpty(canResAns6) ? "" : "=" + Uri.EscapeDataString(canResAns6));
            }
        }

        public class CancelContractResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF3_21.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_21;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<加入手続承認状態確認>>
        /// <summary>
        /// Adds nothing, so it encodes exactly no050 and pw050 after the common fields.
        /// </summary>
        public class ConfirmAuthenticationStatusRequest : DisplayInitializeFormRequest
        {
        }
            

        public class ConfirmAuthenticationStatusResponse : CommonResponseResult
        {
            public string status { get; set; }

            /// <summary>
            /// Uses IF3_23 and reads status under userInfo as required.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF3_23;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _status;

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_AUTHENTICATION_STATUS, out _status);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                status = _status;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<利用者情報確認>>
        public class ConfirmUserStatusRequest : DisplayInitializeFormRequest
        {
            /// <summary>
            /// Not encoded; passed to the response Parse overload to choose between the two IF3_25
            /// values.
            /// </summary>
            public ConfirmUserStatusRequestTiming timing { get; set; }
        }

        public class ConfirmUserStatusResponse : CommonResponseResult
        {
            public string frdCdMailInFlg { get; set; }
            public string tranGwAd { get; set; }
            public string payTranGwPNm { get; set; }
            public string freeTranGwPNm { get; set; }
            public string nicNm { get; set; }
            public string pingTm { get; set; }
            public string pongTm { get; set; }
            public string cancelUm { get; set; }
            public string accessDTime { get; set; }

            /// <summary>
            /// An overload taking the request timing. Every element read here is required, so a
            /// missing one fails the parse and leaves all nine properties unassigned.
            /// </summary>
            public int Parse(string strResponseBody, ConfirmUserStatusRequestTiming timing)
            {
                if (timing == ConfirmUserStatusRequestTiming.INITIALIZED_FINISHED)
                {
                    IFNumber = OnsiteIFNumber.IF3_25_Initialize_Finished;
                }
                else
                {
                    IFNumber = OnsiteIFNumber.IF3_25_Application_Started;
                }

                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _frdCdMailInFlg;
                string _tranGwAd;
                string _payTranGwPNm;
                string _freeTranGwPNm;
                string _nicNm;
                string _pingTm;
                string _pongTm;
                string _cancelUm;
                string _accessDTime;

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_FRIEND_INTRODUCTION_CODE_MAIL_INSERTABLE, out _frdCdMailInFlg);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSFER_GATEWAY_ADDRESS, out _tranGwAd);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSER_GATEWAY_PAID_PORT, out _payTranGwPNm);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSER_GATEWAY_FREE_PORT, out _freeTranGwPNm);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSFER_GATEWAY_NICKNAME, out _nicNm);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSFER_GATEWAY_PING_INTERVAL, out _pingTm);
                    xmlParser.getElementValueFromXPath(XPATH_USER_STATUS_TRANSFER_GATEWAY_PONG_TIMEOUT, out _pongTm);
                    xmlParser.getElementValueFromXPath(XPATH_CANCEL_UM, out _cancelUm);
                    xmlParser.getElementValueFromXPath(XPATH_ACCESS_TIME, out _accessDTime);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                frdCdMailInFlg = _frdCdMailInFlg;
                tranGwAd = _tranGwAd;
                payTranGwPNm = _payTranGwPNm;
                freeTranGwPNm = _freeTranGwPNm;
                nicNm = _nicNm;
                pingTm = _pingTm;
                pongTm = _pongTm;
                cancelUm = _cancelUm;
                accessDTime = _accessDTime;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<加入者要素認証開始>>
        /// <summary>
        /// trigger is kept on the request and not encoded; only the number and password are sent.
        /// </summary>
        public class BeginSMSAuthenticationRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }
            public ElemAuthTrigger trigger { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050);
            }
        }
        
        /// <summary>
        /// Reads only the result fields, under IF_ElemAuth.
        /// </summary>
        public class BeginSMSAuthenticationResponse : CommonResponseResult
        {
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<SMS認証>>
        /// <summary>
        /// Sends the six-digit code as sixnumCd after the number and password; trigger is not
        /// encoded.
        /// </summary>
        public class SMSAuthenticationRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }
            public string sixnumCd { get; set; }
            public ElemAuthTrigger trigger { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050) +
                        "&sixnumCd=" + Uri.EscapeDataString(sixnumCd);
            }
        }

        /// <summary>
        /// Parses the userInfo block through UserInfoResponse first, then requires smsAuthState,
        /// whose text is meant to be compared against the SMS_AUTH values.
        /// </summary>
        public class SMSAuthenticationResponse : UserInfoResponse
        {
            public string smsAuthState { get; set; }

            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                // Repeated here because base.Parse returns success for error replies too; without
                // this test an error reply would fail on the missing smsAuthState element.
                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _smsAuthState = null; // SMS認証情報-認証状態

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_SMS_AUTH_STATE, out _smsAuthState);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                smsAuthState = _smsAuthState;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<音声電話認証>>
        /// <summary>
        /// Sends passCd after the number and password; trigger is not encoded.
        /// </summary>
        public class PhoneAuthenticationRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }
            public string passCd { get; set; }
            public ElemAuthTrigger trigger { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050) +
                        "&passCd=" + Uri.EscapeDataString(passCd);
            }
        }

        public class PhoneAuthenticationResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF_ElemAuth.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<音声電話認証状態>>
        /// <summary>
        /// Sends only the number and password; trigger is not encoded.
        /// </summary>
        public class PhoneAuthenticationStatusRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }
            public ElemAuthTrigger trigger { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050);
            }
        }

        /// <summary>
        /// Reads the userInfo block through UserInfoResponse, then requires vpAuthState, whose text
        /// is meant to be compared against the VP_AUTH values.
        /// </summary>
        public class PhoneAuthenticationStatusResponse : UserInfoResponse
        {
            public string vpAuthState { get; set; }

            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                if (base.Parse(strResponseBody) == PARSE_RESULT_FAILED)
                {
                    return PARSE_RESULT_FAILED;
                }

                if (resCd != RESPONSE_CODE_SUCCESS &&
                    resCd != RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    return PARSE_RESULT_SUCCESS;
                }

                string _voiceAuthState = null; // 音声電話認証情報-認証状態

                try
                {
                    xmlParser.getElementValueFromXPath(XPATH_PHONE_AUTH_STATE, out _voiceAuthState);
                }
                catch (Exception ex)
                {
                    Log.AplExLog(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                    return PARSE_RESULT_FAILED;
                }

                vpAuthState = _voiceAuthState;

                return PARSE_RESULT_SUCCESS;
            }
        }
        #endregion

        #region <<加入者要素認証設定解除>>
        /// <summary>
        /// Sends only the number and password; trigger is not encoded.
        /// </summary>
        public class UnsetElemAuthenticationRequest : CommonRequestParam
        {
            public string no050 { get; set; }
            public string pw050 { get; set; }
            public ElemAuthTrigger trigger { get; set; }

            public override string ToUrlEncodedString()
            {
                return base.ToUrlEncodedString() +
                        "&no050=" + Uri.EscapeDataString(no050) +
                        "&pw050=" + Uri.EscapeDataString(pw050);
            }
        }

        public class UnsetElemAuthenticationResponse : CommonResponseResult
        {
            /// <summary>
            /// Reads only the result fields, under IF_ElemAuth.
            /// </summary>
            public override int Parse(string strResponseBody)
            {
                IFNumber = OnsiteIFNumber.IF_ElemAuth;
                return base.Parse(strResponseBody);
            }
        }
        #endregion

        #region <<バージョンチェック>>
        /// <summary>
        /// A plain holder with two public fields; it has no Parse method and does not derive from
        /// CommonResponseResult.
        /// </summary>
        public class CheckVersionResponse
        {
            //バージョン番号
            public string strVersion;
            //ダウンロードURL
            public string strDownloadURL;
        }
        #endregion
    }
}

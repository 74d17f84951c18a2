/*
 * Holds the string keys that name device-control settings. They are grouped into values returned
 * by initialization, values from first launch, and password-related options.
 */
namespace _050Plus
{
    //Device Control 設定パラメータ
    class DCSettingParameter
    {
        //初期化処理の戻り値
        public static readonly string APL_INIT = "ApplicationInit";
        /// <summary>
        /// Each key is static readonly rather than const, so code in other assemblies reads the
        /// value at run time instead of having it copied in at compile time. The names are used
        /// exactly as written.
        /// </summary>
        public static readonly string SIP_ID = "sipID";
        public static readonly string SIP_PASSWORD = "sipPwd";
        public static readonly string TRANSFER_GATEWAY_ADDRESS = "tranGwAd";
        public static readonly string TRANSFER_GATEWAY_PAY_PORT_NUMBER = "payTranGwPNm";
        public static readonly string TRANSFER_GATEWAY_FREE_PORT_NUMBER = "freeTranGwPNm";
        public static readonly string NIC_NAME = "nicNm";
        public static readonly string PING_INTERVAL = "pingTm";
        public static readonly string PONG_INTERVAL = "pongTm";
        public static readonly string CALL_TICKET_EXPIRATION_DATE = "ticketEx";
        public static readonly string FRIEND_INTRODUCTION_CODE = "frdCd";
        public static readonly string CHARGE_PLAN = "chargPlan";
        public static readonly string TEL_NUMBER = "rNo050";
        public static readonly string AUTHENTICATION_ID = "rDistingId";
        public static readonly string INITIALIZED_STATUS = "bInitialized";

        //初回起動時
        public static readonly string ONSITE_PASSWORD = "password";
        public static readonly string ONSITE_MYNUMBER = "mynumber";
        public static readonly string ONSITE_STATE = "onsaistate";

        //パスワード関連の設定
        public static readonly string PASSWORD_OMISSION = "password_omission";
        public static readonly string PASSWORD_CHANGED  = "password_changed";
        public static readonly string INSERT_FRIEND_INTRO_CODE_IN_MAIL = "insert_friend_intro_code";
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// The automatic initialization page: sends Initialize
    /// (IF3-3), keeps every field of the reply under its config key and marks the program set up.
    /// The finish button reports the result; a refused request reports failure at once.
    /// </summary>
    public class SettingsDefaultStart : UserControl
    {
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnMoveToSettingsDelegate();
        private OnInitializeFinishedDelegate onInitializeFinishedDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
        private string strTelNumber;
        private string strPassword;
        private PictureBox pictureBox1;
        private Label lbMessage;
        private Button btnFinish;

        public SettingsDefaultStart(string no050, string pw050, OnInitializeFinishedDelegate onInitializeFinished, OnMoveToSettingsDelegate onMoveToSettings)
        {
            strTelNumber = no050;
            strPassword = pw050;
            onInitializeFinishedDelegate = onInitializeFinished;
            onMoveToSettingsDelegate = onMoveToSettings;
            Panel content = SetupPage.Build(this, "SettingsDefaultStart", "STR_S8_1_1", null, null);
            pictureBox1 = new PictureBox { Name = "pictureBox1", Bounds = new Rectangle(8, 8, 304, 200), SizeMode = PictureBoxSizeMode.Zoom, Image = Resources.setup_anim_start };
            content.Controls.Add(pictureBox1);
            lbMessage = SetupPage.AddLabel(content, "STR_S8_1_2", 8, 216, 304, 60);
            btnFinish = SetupPage.AddButton(content, "btnFinish", "STR_C_OK", Resources.startup_btn_green, Resources.startup_btn_green_on, 8, 290, 304, 36, OnButtonClick);
            btnFinish.Hide();
        }

        /// <summary>
        /// The request goes out once the page has a window, so the reply can be marshalled to it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnsiteKasukonMessageParser.InitializeRequest request = new OnsiteKasukonMessageParser.InitializeRequest();
            request.no050 = strTelNumber;
            request.pw050 = strPassword;
            request.earlyStFlg = "1";
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).Initialize(request, onInitialize);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Without a reply nothing is changed and the page goes back
        /// to the settings; a refusal ends the setup as failed.
        /// </summary>
        private void onInitialize(OnsiteKasukonMessageParser.InitializeResponse result)
        {
            Invoke((MethodInvoker)delegate
            {
                if (result.nHTTTErrorCode != 0)
                {
                    Hide();
                    if (onMoveToSettingsDelegate != null) onMoveToSettingsDelegate();
                    return;
                }
                if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS && result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                {
                    Hide();
                    if (onInitializeFinishedDelegate != null) onInitializeFinishedDelegate(false);
                    return;
                }
                DataCommon dc = DataCommon.getInstance();
                dc.ConfigSetValue(DCSettingParameter.SIP_ID, result.sipID);
                dc.ConfigSetValue(DCSettingParameter.SIP_PASSWORD, result.sipPwd);
                dc.ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_ADDRESS, result.tranGwAd);
                dc.ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_PAY_PORT_NUMBER, result.payTranGwPNm);
                dc.ConfigSetValue(DCSettingParameter.TRANSFER_GATEWAY_FREE_PORT_NUMBER, result.freeTranGwPNm);
                dc.ConfigSetValue(DCSettingParameter.NIC_NAME, result.nicNm);
                dc.ConfigSetValue(DCSettingParameter.PING_INTERVAL, result.pingTm);
                dc.ConfigSetValue(DCSettingParameter.PONG_INTERVAL, result.pongTm);
                dc.ConfigSetValue(DCSettingParameter.CALL_TICKET_EXPIRATION_DATE, result.ticketEx ?? "");
                dc.ConfigSetValue(DCSettingParameter.FRIEND_INTRODUCTION_CODE, result.frdCd);
                dc.ConfigSetValue(DCSettingParameter.CHARGE_PLAN, result.chargPlan);
                dc.ConfigSetValue(DCSettingParameter.TEL_NUMBER, result.rNo050);
                dc.ConfigSetValue(DCSettingParameter.AUTHENTICATION_ID, result.rDistingId);
                dc.ConfigSetValue(DCSettingParameter.APL_INIT, "1");
                MainForm.bInitialized = true;
                pictureBox1.Image = Resources.setup_pb_finish;
                lbMessage.Text = EJGetString.getString("STR_S8_1_3");
                btnFinish.Show();
            });
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            Hide();
            if (onInitializeFinishedDelegate != null) onInitializeFinishedDelegate(true);
            // After the start above has read the account into MainForm, whose number and password
            // the periodic user-status check sends.
            Program.GetMainForm().ConfirmUserStatePeriodicAfterInitialized();
        }
    }
}

/*
 * Lets the user choose SMS or phone-call verification for a 050 account, then hosts the chosen
 * step screen as a child control. The constructor enables the buttons according to the contact
 * number's type, and nothing starts until setDelegate supplies the status callback. The SMS path
 * first goes through the controller's BeginSMSAuthentication, whose callback builds a
 * Settings2StepSMS; the phone path builds a Settings2StepPhoneCall directly. When a step finishes,
 * a result dialog may be shown, this control hides, and the response goes to the status callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class Settings2StepInvoking : UserControl
    {
        public delegate void                OnAuthenticationStatus(OnsiteKasukonMessageParser.UserInfoResponse result);
        private OnAuthenticationStatus      onStatusDelegate      = null;
        private Settings2StepSMS            settings2StepSMS      = null;
        private Settings2StepPhoneCall      settings2StepPhoneCall= null;
        private OnsiteKasukonMessageParser.ElemAuthTrigger authTrigger;

        /// <summary>
        /// The 050 number and password are copied, together with authTrigger, into every request
        /// and child screen.
        /// </summary>
        private string number050;
        private string password050;

        public Settings2StepInvoking( string strContactNm, string str050Number, string strPassword, OnsiteKasukonMessageParser.ElemAuthTrigger trigger ) {
            InitializeComponent();

            this.number050 = str050Number;
            this.password050 = strPassword;
            this.authTrigger = trigger;

            ValidateInput.PhoneNumberType type = ValidateInput.GetPhoneNumberType(strContactNm);
            // A number of no recognised type disables both methods. A 0AJ or 050 number allows
            // only the phone call, and any other type allows both.
            if (type == ValidateInput.PhoneNumberType.PN_NONE) {
                btnSMS.Enabled = false;
                btnPhoneCall.Enabled = false;
            }
            else if (type == ValidateInput.PhoneNumberType.PN_0AJ || type == ValidateInput.PhoneNumberType.PN_050) {
                btnSMS.Enabled = false;
                btnPhoneCall.Enabled = true;
            }
            else {
                btnSMS.Enabled = true;
                btnPhoneCall.Enabled = true;
            }
        }

        public void setDelegate(OnAuthenticationStatus onAuthStatus) {
            this.onStatusDelegate = onAuthStatus;
        }

        private void OnButtonClick(object sender, EventArgs e) {
            string name = ((Button)sender).Name;
            // Back hides this control and shows its Parent, so the control must be hosted in a
            // parent container.
            if( name == "btnBack" ) {
                this.Hide();
                this.Parent.Show();
                this.Parent.BringToFront();
            }
            else if( name == "btnSMS" ) {
                // Without a status callback both methods are ignored, since there would be nowhere
                // to report the result.
                if (onStatusDelegate != null) {
                    OnsiteKasukonMessageParser.BeginSMSAuthenticationRequest param = new OnsiteKasukonMessageParser.BeginSMSAuthenticationRequest();
                    param.no050 = number050;
                    param.pw050 = password050;
                    param.trigger = authTrigger;

                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).BeginSMSAuthentication(param, this.onBeginSMSAuthentication);
                }
            }
            else if( name == "btnPhoneCall" ) {
                if (onStatusDelegate != null) {
                    moveToPhoneAuth();
                }
            }
        }

        private void onBeginSMSAuthentication(OnsiteKasukonMessageParser.BeginSMSAuthenticationResponse result) {
            // A transport error or a non-success result code ends the flow silently, and the SMS
            // screen is not opened.
            if (result.nHTTTErrorCode != 0 || result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS) {
                return;
            }

            // Invoke runs the UI work on this control's thread, since the controller callback may
            // arrive on another thread. Any previous SMS screen is removed first so that only one
            // is hosted.
            this.Invoke( new MethodInvoker(delegate() {
                if (settings2StepSMS != null) {
                    this.Controls.Remove(settings2StepSMS);
                }

                settings2StepSMS = new Settings2StepSMS(this.number050, this.password050, this.authTrigger);
                // The SMS screen gets both handlers: one that switches to phone authentication and
                // one that receives its verification result.
                settings2StepSMS.setDelegate(moveToPhoneAuth);
                settings2StepSMS.setDelegate(onSMSAuthentication);
                this.Controls.Add(settings2StepSMS);

                settings2StepSMS.Show();
                settings2StepSMS.BringToFront();
            }));
        }

        private void moveToPhoneAuth() {
            // Called from the phone button and from the SMS screen; each call replaces any earlier
            // phone screen with a new one.
            if (settings2StepPhoneCall != null) {
                this.Controls.Remove(settings2StepPhoneCall);
            }

            settings2StepPhoneCall = new Settings2StepPhoneCall(this.number050, this.password050, this.authTrigger);
            settings2StepPhoneCall.setDelegate(onPhoneAuthenticationStatus);
            this.Controls.Add(settings2StepPhoneCall);

            settings2StepPhoneCall.Show();
            settings2StepPhoneCall.BringToFront();
        }

        private void onSMSAuthentication(OnsiteKasukonMessageParser.SMSAuthenticationResponse result) {
            CommonDialog dialog = null;

            if (result.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_SUCCESS) {
                // 成功
            }
            else {
                if (result.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_RETRY) {
                    // 認証不一致
                    dialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_23_02"), "");
                }
                else if (result.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_EXPIRED) {
                    // 認証有効期限切れ
                    dialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_23_03"), "");
                }
                else if (result.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_REJECTED) {
                    // リトライオーバー
                    dialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_23_04"), "");
                }
            }

            if (dialog != null) {
                dialog.Owner = Program.GetMainForm();
                dialog.ShowDialog();
            }

            // Only RETRY keeps the SMS screen open for another attempt after its message. Success,
            // expiry, rejection and any other state close this flow and forward the response. The
            // dialog is modal, so the status callback runs only after it is dismissed.
            if (result.smsAuthState != OnsiteKasukonMessageParser.SMS_AUTH_RETRY) {
                settings2StepSMS.Hide();
                this.Hide();
                onStatusDelegate(result);
            }
        }

        private void onPhoneAuthenticationStatus(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result) {
            CommonDialog dialog = null;

            if (result.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_SUCCESS) {
                // 成功
            }
            else {
                if (result.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_EXPIRED) {
                    // 認証有効期限切れ
                    dialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_25_04"), "");
                }
                else if (result.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_REJECTED) {
                    // リトライオーバー
                    dialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_25_05"), "");
                }
            }

            if (dialog != null) {
                dialog.Owner = Program.GetMainForm();
                dialog.ShowDialog();
            }

            // Unlike the SMS path there is no retry case here: every state hides the phone screen
            // and this control and then reports the response.
            settings2StepPhoneCall.Hide();
            this.Hide();
            onStatusDelegate(result);
        }

    }
}

/*
 * Runs the two-step verification settings screen, which turns verification on by SMS or phone
 * call, or turns it off. ShowSettingsControl sets up the buttons from the current state and the
 * contact number. Button clicks send requests through the default OnsiteKasukonController, and its
 * replies arrive in the on... handlers. Those handlers update the shared MainForm.strElemAuthState
 * and go back to the parent SettingsManagement screen, or hide this control and call the relogin
 * delegate on any HTTP error or non-success code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
    using static OnsiteKasukonMessageParser;

    /// <summary>
    /// Must sit directly inside a SettingsManagement, because several paths cast Parent to that
    /// type to go back to the management screen.
    /// </summary>
    public class Settings2StepVerification : UserControl
    {
        /// <summary>
        /// The SMS step screen now in Controls; a new one replaces it each time an SMS start
        /// succeeds.
        /// </summary>
        private Settings2StepSMS settings2StepSMS;
        /// <summary>
        /// The phone-call step screen now in Controls; a new one replaces it on each
        /// moveToPhoneAuth call.
        /// </summary>
        private Settings2StepPhoneCall settings2StepPhoneCall;
        /// <summary>
        /// Kept from ShowSettingsControl so its contactNm decides which buttons are enabled and
        /// which number is shown.
        /// </summary>
        private OnsiteKasukonMessageParser.UserInfoResponse userInfoResult;
        public delegate void OnAuthenticationStatus(OnsiteKasukonMessageParser.SMSAuthenticationResponse result);
        public delegate void OnMoveToReloginDelegate();
        /// <summary>
        /// Comes from the constructor and may be null; moveToRelogin checks it before calling.
        /// </summary>
        private OnMoveToReloginDelegate onMoveToReloginDelegate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnNavi;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Label lbAuthStatus;
        private System.Windows.Forms.Label lbSetting1;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Label lbSetting2;
        private System.Windows.Forms.Label lbPhoneNumber;
        private System.Windows.Forms.Button btnSMS;
        private System.Windows.Forms.Button btnPhoneCall;
        private System.Windows.Forms.Label lbMessage2;
        private System.Windows.Forms.Button btnCancelSetting;

        public Settings2StepVerification(OnMoveToReloginDelegate onMoveToReloginDelegate)
        {
            InitializeComponent();
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
        }
        /// <summary>
        /// Stores result and lays out the controls. State ON shows only the cancel button, and any
        /// other value shows the SMS and phone buttons plus lbMessage2.
        /// </summary>
        public void ShowSettingsControl(string elemAuthState, UserInfoResponse result)
        {
            userInfoResult = result;
            if (elemAuthState == ELEM_AUTH_STATE_ON)
            {
                lbAuthStatus.Text = EJGetString.getString("ELEM_AUTH_STATE_ON");
                btnSMS.Visible = false;
                btnPhoneCall.Visible = false;
                btnCancelSetting.Visible = true;
                lbMessage2.Visible = false;
            }
            else
            {
                lbAuthStatus.Text = EJGetString.getString("ELEM_AUTH_STATE_OFF");
                btnSMS.Visible = true;
                btnPhoneCall.Visible = true;
                btnCancelSetting.Visible = false;
                lbMessage2.Visible = true;
                
                String phoneNumber = userInfoResult.contactNm;
                // An invalid number disables both methods, PN_0AJ and PN_050 disable SMS only, and
                // every other type enables both; for example, a PN_050 number leaves only the
                // phone-call button usable.
                ValidateInput.PhoneNumberType phoneType = ValidateInput.GetPhoneNumberType(phoneNumber);
                if (phoneType == ValidateInput.PhoneNumberType.PN_INVALID)
                {
                    btnSMS.Enabled = false;
                    btnPhoneCall.Enabled = false;
                }
                else 
                {
                    if (phoneType == ValidateInput.PhoneNumberType.PN_0AJ || phoneType == ValidateInput.PhoneNumberType.PN_050)
                    {
                        btnSMS.Enabled = false;
                    }
                    else
                    {
                        btnSMS.Enabled = true;
                    }

                    btnPhoneCall.Enabled = true;
                }
                
            }
            // The label starts as the raw contactNm and is replaced only when PhoneTransformNumber
            // returns SUCCESS.
            lbPhoneNumber.Text = userInfoResult.contactNm;
            if (userInfoResult.contactNm != null)
            {
                // The buffer's capacity of 64 is passed to the transform as its limit.
                StringBuilder strPhoneNumber = new StringBuilder(64);
                if (DataCommon.getInstance().PhoneTransformNumber(userInfoResult.contactNm, strPhoneNumber, strPhoneNumber.Capacity) == ResultCode.SUCCESS)
                {
                    lbPhoneNumber.Text = strPhoneNumber.ToString();
                }
            }
        }
        /// <summary>
        /// Dispatches on the sender's Name, so the Names set in InitializeComponent must match
        /// these strings. label1 is wired here too, but its name matches no branch, so its clicks
        /// do nothing.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;

            if (name == "btnSettings")
            {
                ((SettingsManagement)this.Parent).showManagement();
            }
            else if (name == "btnSMS")
            {
                BeginSMSAuthentication();
            }
            else if (name == "btnPhoneCall")
            {
                moveToPhoneAuth();
            }
            else if (name == "btnCancelSetting")
            {
                UnsetElemAuthentication();
            }
        }
        /// <summary>
        /// Uses the number and password held in the MainForm statics with the Setup trigger; the
        /// reply goes to onBeginSMSAuthentication.
        /// </summary>
        private void BeginSMSAuthentication()
        {
            BeginSMSAuthenticationRequest request = new BeginSMSAuthenticationRequest();
            request.no050 = MainForm.strMyNumber;
            request.pw050 = MainForm.strOnsitePassword;
            request.trigger = ElemAuthTrigger.Setup;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).BeginSMSAuthentication(request, onBeginSMSAuthentication);
        }
        /// <summary>
        /// A failed start goes to relogin instead of opening the SMS screen. On success, any old
        /// SMS screen is removed first so only one stays in Controls. A new one is then given
        /// moveToPhoneAuth and onSMSAuthentication as callbacks and brought to the front.
        /// </summary>
        private void onBeginSMSAuthentication(BeginSMSAuthenticationResponse result)
        {
            if (result.nHTTTErrorCode != 0 || result.resCd != RESPONSE_CODE_SUCCESS)
            {
                moveToRelogin();
                return;
            }
            // The UI changes go through Invoke so they run on this control's thread.
            this.Invoke(new MethodInvoker(() =>
            {
                if (settings2StepSMS != null)
                {
                    Controls.Remove(settings2StepSMS);
                }

                settings2StepSMS = new Settings2StepSMS(MainForm.strMyNumber, MainForm.strOnsitePassword, ElemAuthTrigger.Setup);

                settings2StepSMS.setDelegate(moveToPhoneAuth);
                settings2StepSMS.setDelegate(onSMSAuthentication);
                Controls.Add(settings2StepSMS);
                settings2StepSMS.Show();
                settings2StepSMS.BringToFront();
            }));
        }

        /// <summary>
        /// Called by the phone-call button and by the SMS screen's callback. It drops the previous
        /// phone screen before adding a new one, which reports to onPhoneAuthentication and
        /// onPhoneAuthenticationStatus.
        /// </summary>
        private void moveToPhoneAuth()
        {
            if (settings2StepPhoneCall != null)
            {
                Controls.Remove(settings2StepPhoneCall);
            }
            settings2StepPhoneCall = new Settings2StepPhoneCall(MainForm.strMyNumber, MainForm.strOnsitePassword, ElemAuthTrigger.Setup);
            settings2StepPhoneCall.setDelegate(onPhoneAuthentication);
            settings2StepPhoneCall.setDelegate(onPhoneAuthenticationStatus);

            Controls.Add(settings2StepPhoneCall);
            settings2StepPhoneCall.Show();
            settings2StepPhoneCall.BringToFront();
        }

        private void UnsetElemAuthentication()
        {
            UnsetElemAuthenticationRequest request = new UnsetElemAuthenticationRequest();
            request.no050 = MainForm.strMyNumber;
            request.pw050 = MainForm.strOnsitePassword;
            request.trigger = ElemAuthTrigger.Setup;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UnsetElemAuthentication(request, onUnsetElemAuthentication);
        }

        private void onUnsetElemAuthentication(UnsetElemAuthenticationResponse result)
        {
            if (result.nHTTTErrorCode != 0 || result.resCd != RESPONSE_CODE_SUCCESS)
            {
                moveToRelogin();
                return;
            }
            // This line is reached only on a successful reply, because failures return above.
            MainForm.strElemAuthState = ELEM_AUTH_STATE_OFF;
            this.Invoke(new MethodInvoker(() =>
            {
                ((SettingsManagement)this.Parent).showManagement();
            }));
        }

        /// <summary>
        /// Success sets the shared state to ON, and RETRY and every other state leave it unchanged;
        /// each case shows its own message.
        /// </summary>
        private void onSMSAuthentication(SMSAuthenticationResponse result)
        {
            if (result.nHTTTErrorCode != 0 || result.resCd != RESPONSE_CODE_SUCCESS)
            {
                moveToRelogin();
                return;
            }

            CommonDialog commonDialog;
            if (result.smsAuthState == SMS_AUTH_SUCCESS)
            {
                MainForm.strElemAuthState = ELEM_AUTH_STATE_ON;
                commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_31_01"), "");
            }
            else if (result.smsAuthState == SMS_AUTH_RETRY)
            {
                commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_31_02"), "");
            }
            else
            {//INVALID
                commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_SMS"), EJGetString.getString("STR_ELEM_AUTH_SMS_31_03"), "");
            }

            commonDialog.Owner = Program.GetMainForm();
            // ShowDialog blocks until the message is closed, so the screen switch below happens
            // only afterwards.
            commonDialog.ShowDialog();
            
            if (result.smsAuthState != SMS_AUTH_RETRY) //Retry인 경우에만 화면에 남아있도록 변경
            {
                settings2StepSMS.Hide();
                ((SettingsManagement)this.Parent).showManagement();
            }
        }

        /// <summary>
        /// Only a failed request acts here, by going to relogin; a success does nothing further in
        /// this control.
        /// </summary>
        private void onPhoneAuthentication(PhoneAuthenticationResponse result)
        {
            if (result.nHTTTErrorCode != 0 || result.resCd != RESPONSE_CODE_SUCCESS)
            {
                moveToRelogin();
                return;
            }
        }

        /// <summary>
        /// Only VP_AUTH_SUCCESS sets the state to ON and shows a message. Any other state skips the
        /// dialog but still hides the phone screen and goes back to management.
        /// </summary>
        private void onPhoneAuthenticationStatus(PhoneAuthenticationStatusResponse result)
        {
            if (result.nHTTTErrorCode != 0 || result.resCd != RESPONSE_CODE_SUCCESS)
            {
                moveToRelogin();
                return;
            }
            CommonDialog commonDialog = null;
            if (result.vpAuthState == VP_AUTH_SUCCESS)
            {
                MainForm.strElemAuthState = ELEM_AUTH_STATE_ON;
                commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_33_01"), "");
            }
            if (commonDialog != null)
            {
                commonDialog.Owner = Program.GetMainForm();
                commonDialog.ShowDialog();
            }
            settings2StepPhoneCall.Hide();
            ((SettingsManagement)this.Parent).showManagement();
        }

        /// <summary>
        /// Can be called from reply callbacks because the work is done through Invoke. It hides
        /// this control first, then calls the delegate if one was given.
        /// </summary>
        private void moveToRelogin()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                Hide();
                if (onMoveToReloginDelegate != null)
                {
                    onMoveToReloginDelegate();
                }
            }));
        }

        /// <summary>
        /// The response argument is not read; it only hides the SMS screen and goes back to
        /// management.
        /// </summary>
        private void onLoginSuccess(SMSAuthenticationResponse result)
        {
            settings2StepSMS.Hide();
            ((SettingsManagement)this.Parent).showManagement();
        }

        private void onPhoneLoginSuccess(PhoneAuthenticationStatusResponse result)
        {
            settings2StepPhoneCall.Hide();
            ((SettingsManagement)this.Parent).showManagement();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, taking sizes and text from resources through ApplyResources. Every
        /// button and label1 send Click to OnButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings2StepVerification));
            this.pnNavi = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnContent = new System.Windows.Forms.Panel();
            this.btnSMS = new System.Windows.Forms.Button();
            this.btnPhoneCall = new System.Windows.Forms.Button();
            this.lbPhoneNumber = new System.Windows.Forms.Label();
            this.lbSetting2 = new System.Windows.Forms.Label();
            this.btnCancelSetting = new System.Windows.Forms.Button();
            this.lbMessage2 = new System.Windows.Forms.Label();
            this.lbAuthStatus = new System.Windows.Forms.Label();
            this.lbSetting1 = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pnNavi.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnNavi
            // 
            this.pnNavi.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.pnNavi.Controls.Add(this.btnSettings);
            this.pnNavi.Controls.Add(this.label1);
            resources.ApplyResources(this.pnNavi, "pnNavi");
            this.pnNavi.Name = "pnNavi";
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // pnContent
            // 
            this.pnContent.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.Controls.Add(this.btnSMS);
            this.pnContent.Controls.Add(this.btnPhoneCall);
            this.pnContent.Controls.Add(this.lbPhoneNumber);
            this.pnContent.Controls.Add(this.lbSetting2);
            this.pnContent.Controls.Add(this.btnCancelSetting);
            this.pnContent.Controls.Add(this.lbMessage2);
            this.pnContent.Controls.Add(this.lbAuthStatus);
            this.pnContent.Controls.Add(this.lbSetting1);
            this.pnContent.Controls.Add(this.lbMessage);
            this.pnContent.Name = "pnContent";
            // 
            // btnSMS
            // 
            this.btnSMS.BackColor = System.Drawing.Color.Transparent;
            this.btnSMS.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnSMS, "btnSMS");
            this.btnSMS.FlatAppearance.BorderSize = 0;
            this.btnSMS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSMS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSMS.ForeColor = System.Drawing.Color.White;
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.TabStop = false;
            this.btnSMS.UseVisualStyleBackColor = false;
            this.btnSMS.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnPhoneCall
            // 
            this.btnPhoneCall.BackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCall.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnPhoneCall, "btnPhoneCall");
            this.btnPhoneCall.FlatAppearance.BorderSize = 0;
            this.btnPhoneCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCall.ForeColor = System.Drawing.Color.White;
            this.btnPhoneCall.Name = "btnPhoneCall";
            this.btnPhoneCall.TabStop = false;
            this.btnPhoneCall.UseVisualStyleBackColor = false;
            this.btnPhoneCall.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // lbPhoneNumber
            // 
            this.lbPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbPhoneNumber, "lbPhoneNumber");
            this.lbPhoneNumber.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbPhoneNumber.Name = "lbPhoneNumber";
            // 
            // lbSetting2
            // 
            this.lbSetting2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.lbSetting2, "lbSetting2");
            this.lbSetting2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSetting2.Name = "lbSetting2";
            // 
            // btnCancelSetting
            // 
            this.btnCancelSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelSetting.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnCancelSetting, "btnCancelSetting");
            this.btnCancelSetting.FlatAppearance.BorderSize = 0;
            this.btnCancelSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelSetting.ForeColor = System.Drawing.Color.White;
            this.btnCancelSetting.Name = "btnCancelSetting";
            this.btnCancelSetting.TabStop = false;
            this.btnCancelSetting.UseVisualStyleBackColor = false;
            this.btnCancelSetting.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // lbMessage2
            // 
            this.lbMessage2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage2, "lbMessage2");
            this.lbMessage2.ForeColor = System.Drawing.Color.Black;
            this.lbMessage2.Name = "lbMessage2";
            // 
            // lbAuthStatus
            // 
            this.lbAuthStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbAuthStatus, "lbAuthStatus");
            this.lbAuthStatus.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbAuthStatus.Name = "lbAuthStatus";
            // 
            // lbSetting1
            // 
            this.lbSetting1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.lbSetting1, "lbSetting1");
            this.lbSetting1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSetting1.Name = "lbSetting1";
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // Settings2StepVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.pnNavi);
            this.Name = "Settings2StepVerification";
            this.pnNavi.ResumeLayout(false);
            this.pnNavi.PerformLayout();
            this.pnContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

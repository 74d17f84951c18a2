/*
 * Password login screen for the management menu. The constructor restores a remembered password
 * from config, and the Login button validates input locally, disables the buttons and sends a
 * LoginManagementMenu request through the controller. The reply comes back in
 * onLoginManagementMenu, which marshals onto the UI thread with Invoke. From there it shows an
 * HTTP error dialog or a validation message, hides itself, or opens a child screen (real-password
 * issue, password change or two-step auth). Each path ends either in the owner's onLoginSuccess or
 * in onMoveToSettings. Showing a validation error pushes pnContent down and hiding it moves
 * pnContent back, so the two calls must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;
using System.Text;
using System.Xml.Serialization;

using _050Plus.Properties;

namespace _050Plus
{
    public partial class SettingsManagementLogin : UserControl
    {
        /// <summary>
        /// Called with the final result: the login response on a direct success, the response from
        /// the real-password screen, or the SMS or phone auth response after two-step auth.
        /// </summary>
        public delegate void OnLoginSuccess(OnsiteKasukonMessageParser.UserInfoResponse result);
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// Owner callbacks from the constructor. The response handler and onMoveToSettings
        /// null-check them before calling.
        /// </summary>
        OnLoginSuccess onLoginSuccess = null;
        OnMoveToSettingsDelegate onMoveToSettingsDelegate = null;

        /// <summary>
        /// Child screens kept across logins: the change-password screen is created once and reused,
        /// while the two-step screen is removed and recreated on each login.
        /// </summary>
        SettingsChangePassword settingsChangePassword = null;
        Settings2StepInvoking settings2StepInvoking = null;

        public SettingsManagementLogin(OnLoginSuccess onLoginSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();

            this.onLoginSuccess = onLoginSuccess;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;

            // A capacity of 1 + 1 is passed as the read limit for this flag. Empty or "0" means
            // the password is not remembered, and any other value restores the saved password.
            StringBuilder sbPasswordOmission = new StringBuilder(1 + 1);
            DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_OMISSION, sbPasswordOmission, sbPasswordOmission.Capacity);
            if (sbPasswordOmission.ToString() == "" || sbPasswordOmission.ToString() == "0")
            {
                // no save
                this.cbRememberPassword.Checked = false;
            }
            else
            {
                // save
                this.cbRememberPassword.Checked = true;
                // The capacity of 32 is passed as the maximum length read back for the saved
                // password.
                StringBuilder sbOnsitePassword = new StringBuilder(32);
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sbOnsitePassword, sbOnsitePassword.Capacity);
                this.tbPassword.Text = sbOnsitePassword.ToString();
            }

            // Starts with all three buttons enabled and the normal cursor.
            LeaveWaitGUI();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // All three buttons share this handler and are told apart by their designer Name, so
            // renaming a button breaks this dispatch and the image swaps below.
            Button btn = (Button)sender;

            if (btn.Name == "btnSettings")
            {
                hideValidationError();
                // The error is hidden first so pnContent is back in place. The parent is then cast
                // to Settings, which throws if this control is hosted elsewhere.
                this.Hide();
                ((Settings)this.Parent).showSettings();
            }
            else if (btn.Name == "btnIssueTemporaryPassword")
            {
                // A new temporary-password screen is added on top of this control on every click.
                // Its success callback hides this login screen.
                SettingsIssueTemporaryPassword settingsIssueTemporaryPassword = new SettingsIssueTemporaryPassword(OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1, new SettingsIssueTemporaryPassword.OnIssueTemporaryPasswordSuccessDelegate(OnIssueTemporaryPasswordSuccess), new SettingsIssueTemporaryPassword.OnMoveToSetingsDelegate(onMoveToSettings));
                this.Controls.Add(settingsIssueTemporaryPassword);
                settingsIssueTemporaryPassword.Show();
                settingsIssueTemporaryPassword.BringToFront();
            }
            else if (btn.Name == "btnLogin")
            {
                hideValidationError();

                // validateInput has already shown the message and turned the field label red, so
                // nothing is sent.
                if (validateInput() != 0)
                {
                    return;
                }

                hideValidationError();
                // The buttons stay disabled until LeaveWaitGUI runs at the start of the response
                // handler, or when visibility changes.
                EnterWaitGUI();

                // Sends the number held in MainForm together with the password as typed.
                LoginManagementMenu(MainForm.strMyNumber, this.tbPassword.Text);
            }
        }

        private void OnIssueTemporaryPasswordSuccess()
        {
            // SettingsagementLoginを非表示にする
            this.Hide();
        }

        /// <summary>
        /// Exact, case-sensitive match against five codes. Any other value, including null, returns
        /// false.
        /// </summary>
        private bool IsBackToSettingsErrorResponseCode(string strErrorResponseCode)
        {
            // IF3-9発番時に、このIネットかけつけ君アプリ固有のエラーは
            // settingsに戻る必要がある 

            // IF-3-9オンサイトかけつけ君エラーレスポンス一覧.xlsx
            // ３．アプリページインターフェース（端末種別2:IネットかけつけくんアプリからオンサイトかけつけくんWebAPI向け）
            // "E1012","リクエスト互換エラー（IネットかけつけくんWebアプリ向け固有）"
            // "E1013","アプリのバージョンが古い"                                                        
            // "E1021","ユーザ管理情報がアプリキャッシュ情報と一致しない"
            // "E1022","ユーザ管理情報が見つからない"
            // "E1023","ユーザ管理権限エラー"
            if (strErrorResponseCode == "E1012" ||
                strErrorResponseCode == "E1013" ||
                strErrorResponseCode == "E1021" ||
                strErrorResponseCode == "E1022" ||
                strErrorResponseCode == "E1023")
            {
                return true;
            }
            
            return false;
        }
        // 入力チェック検知
        private bool IsValidationError(String strErrorResponseCode)
        {
            // IF3-9オンサイトかけつけ君エラーレスポンス一覧.xlsx
            // ３．アプリページインタフェース（端末種別２：IネットかけつけくんアプリからオンサイトかけつけくんWebAPI向け）
            // E1031 アプリ以外からの不正なリクエストを検知
            // E1032 必須入力項目が未入力
            // E1033 文字種またはフォーマットが不正(※)
            if(strErrorResponseCode == "E1031" ||
                strErrorResponseCode == "E1032" ||
                strErrorResponseCode == "E1033")
            {
                // TextBox要素にエラーを表示させる
                lbPasswordField.ForeColor = Color.Red;     
                // Side effect only on a match: the field label turns red, and hideValidationError
                // resets it to ControlText.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Controller callback, which marshals onto the UI thread with Invoke before touching
        /// controls. Checks run in order: transport error, then a non-success resCd, then the
        /// success variants.
        /// </summary>
        private void onLoginManagementMenu(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            LeaveWaitGUI();

            // A transport failure shows a modal dialog owned by the main form. This screen stays
            // visible, so the user can retry.
            if (result.nHTTTErrorCode != 0)
            {
                Program.GetMainForm().Invoke((MethodInvoker)(() =>
                {
                    CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), EJGetString.getString("E9800_IF_HTTP"), "");
                    dialog.Owner = Program.GetMainForm();
                    dialog.ShowDialog();
                    return;
                }));                
                return;
            }
            // The two checks are independent. For example, resCd "E1032" shows the text for key
            // "VALIDATION_ERROR_E1032_IF3_9_PW1", while the common and back-to-settings codes hide
            // this screen.
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // 入力値不正チェック
                if(IsValidationError(result.resCd))
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        // 入力値検証エラーを表示する
                        String Message = EJGetString.getString("VALIDATION_ERROR_" + result.resCd + "_IF3_9_PW1");
                        showValidationError(Message);
                    }));
                }

                // E9001     共通 業務エラー(APIサーバ固有のエラーであり、
                //           参照する資料この仕様に記載されている)
                // また、settingsに戻る必要がある各種エラーのチェック
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                    IsBackToSettingsErrorResponseCode(result.resCd))                    
                {
                    // Only hides this screen; unlike onMoveToSettings, the owner's delegate is not
                    // called here.
                    this.Invoke((MethodInvoker)(() =>
                    {                        
                        this.Hide();
                    }));
                }

                return;
            }
            else
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    if (onLoginSuccess != null)
                    {
                        // Temporary password with no userDv: the typed password is stored in
                        // config before the real-password issue screen opens over this one.
                        if (result.userDv == null &&
                            result.passState == OnsiteKasukonMessageParser.PASS_STATE_TEMPORARY)
                        {
                            // 仮パスワードによるログイン、本パスワードの発行要求
                            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, this.tbPassword.Text);
                            SettingsIssueRealPassword settingsIssueRealPassword = new SettingsIssueRealPassword(new SettingsIssueRealPassword.OnIssueRealPasswordSuccess(onIssueRealPasswordSuccess), new SettingsIssueRealPassword.OnMoveToSettingsDelegate(onMoveToSettings));
                            this.Controls.Add(settingsIssueRealPassword);
                            settingsIssueRealPassword.Show();
                            settingsIssueRealPassword.BringToFront();
                        }
                        else if (result.userDv == null &&
                                    result.passState == OnsiteKasukonMessageParser.PASS_STATE_REAL_LACK)
                        {
                            // 本パスワード不足
                            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, this.tbPassword.Text);
                            // On later logins the same instance is shown again. Its relogin path
                            // calls OnMoveToRelogin, which reads the password back from config.
                            if (settingsChangePassword == null)
                            {
                                settingsChangePassword = new SettingsChangePassword(new SettingsChangePassword.OnMoveToReloginDelegate(OnMoveToRelogin), new SettingsChangePassword.OnMoveToSettingsDelegate(onMoveToSettings));
                                this.Controls.Add(settingsChangePassword);                                
                            }
                            settingsChangePassword.showForceMessage();                            
                            settingsChangePassword.BringToFront();
                        }
                        else
                        {
                            // Only the remember flag and PASSWORD_CHANGED are written on this
                            // branch; the password itself is stored only on the two branches
                            // above.
                            if (cbRememberPassword.Checked)
                            {
                                // password save
                                DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "1");
                            }
                            else
                            {
                                // password omission
                                DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
                            }

                            // パスワード変更通知を無効化する
                            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");

                            // With two-step auth on, onLoginSuccess waits for onElemAuthStatus.
                            // The screen receives MainForm.strOnsitePassword, not the text box
                            // value.
                            if (MainForm.strElemAuthState == OnsiteKasukonMessageParser.ELEM_AUTH_STATE_ON)
                            {
                                if (settings2StepInvoking != null)
                                {
                                    this.Controls.Remove(settings2StepInvoking);
                                }
                                settings2StepInvoking = new Settings2StepInvoking(MainForm.strElemAuthContactNm, MainForm.strMyNumber, MainForm.strOnsitePassword, OnsiteKasukonMessageParser.ElemAuthTrigger.Login);
                                settings2StepInvoking.setDelegate(new Settings2StepInvoking.OnAuthenticationStatus(onElemAuthStatus));
                                this.Controls.Add(settings2StepInvoking);
                                settings2StepInvoking.Show();
                                settings2StepInvoking.BringToFront();
                            }
                            else
                            {
                                // No two-step auth, so login completes at once with the login
                                // response.
                                onLoginSuccess(result);
                            }
                        }
                    }
                }));
            }
        }
        /// <summary>
        /// Hides this screen, then tells the owner. Child screens and failed two-step auth use this
        /// path.
        /// </summary>
        private void onMoveToSettings()
        {
            // 自身を閉じる
            this.Hide();

            if (onMoveToSettingsDelegate != null)
            {
                onMoveToSettingsDelegate();
            }
        }
        /// <summary>
        /// Re-reads the password from config instead of trusting the text box, then repeats the
        /// same request. The result returns through onLoginManagementMenu.
        /// </summary>
        private void OnMoveToRelogin()
        {
            // パスワードを再取得して、認証をやりなおす
            EnterWaitGUI();
            StringBuilder sbOnsitePassword = new StringBuilder(32);
            DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sbOnsitePassword, sbOnsitePassword.Capacity);
            tbPassword.Text = sbOnsitePassword.ToString();
            LoginManagementMenu(MainForm.strMyNumber, tbPassword.Text);
        }

        /// <summary>
        /// Writes the same remember flag as a normal success, then completes with the response from
        /// the real-password screen. This path neither resets PASSWORD_CHANGED nor checks two-step
        /// auth.
        /// </summary>
        private void onIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            if (cbRememberPassword.Checked)
            {
                // password save
                DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "1");
            }
            else
            {
                // password omission
                DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
            }

            onLoginSuccess(result);
        }

        private void onElemAuthStatus(OnsiteKasukonMessageParser.UserInfoResponse result)
        {
            OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse vpResult = null;
            OnsiteKasukonMessageParser.SMSAuthenticationResponse smsResult = null;

            // An exact GetType comparison: a subclass of either response type matches neither
            // branch and leads back to settings.
            if (result.GetType() == typeof(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse))
            {
                vpResult = (OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse)result;
            }
            else if (result.GetType() == typeof(OnsiteKasukonMessageParser.SMSAuthenticationResponse))
            {
                smsResult = (OnsiteKasukonMessageParser.SMSAuthenticationResponse)result;
            }

            // Success of either SMS or phone auth completes the login; any other state or response
            // type returns to settings.
            if ((smsResult != null && smsResult.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_SUCCESS) ||
                (vpResult != null && vpResult.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_SUCCESS))
            {
                // 招待受諾状態でない限り遷移する
                onLoginSuccess(result);
            }
            else
            {
                // 招待受諾中の場合はSettingsへ戻る
                onMoveToSettings();
            }
        }

        /// <summary>
        /// Swaps in the pressed image on a left press only. Any name other than the two green and
        /// orange buttons gets the header image, which covers btnSettings.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;
            string strBtnName = btn.Name;
            if (strBtnName == "btnIssueTemporaryPassword")
            {
                btn.BackgroundImage = Resources.startup_btn_orange_on;
            }
            else if (strBtnName == "btnLogin")
            {
                btn.BackgroundImage = Resources.startup_btn_green_on;
            }
            else
            {
                btn.BackgroundImage = Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// Restores the normal image on release of any mouse button, with no left-button check.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            string strBtnName = btn.Name;
            if (strBtnName == "btnIssueTemporaryPassword")
            {
                btn.BackgroundImage = Resources.startup_btn_orange;
            }
            else if (strBtnName == "btnLogin")
            {
                btn.BackgroundImage = Resources.startup_btn_green;
            }
            else
            {
                btn.BackgroundImage = Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Paint handler attached to all three buttons: it stretches the current background image
        /// over the client area and draws the text centred in white with a fixed 14.5-pixel font.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }

        /// <summary>
        /// An empty message clears the text but leaves visibility and layout unchanged. On first
        /// display the label takes pnContent's place and pnContent moves down by the label height:
        /// a panel at (0,100) with a 40-pixel label gives label (0,100) and panel (0,140).
        /// </summary>
        private void showValidationError(String strErrorMessage, Boolean bAddPrefix = true)
        {
            // 初期化
            lbValidationError.Text = "";

            // パラメータが空の場合は早期リターン
            if (string.IsNullOrEmpty(strErrorMessage))
            {
                return;
            }

            // パラメータの追加表示
            if (bAddPrefix)
            {
                lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine +
                                            strErrorMessage;
            }
            else
            {
                lbValidationError.Text = strErrorMessage;
            }

            // 表示されていなければ、入力フォーム全体を下げて表示する
            if (!lbValidationError.Visible)
            {
                // The Visible check keeps a second message from moving the panel down again.
                lbValidationError.Visible = true;
                // エラーラベルの位置を、入力フォームと同じにする                
                lbValidationError.Location = new Point(pnContent.Location.X, pnContent.Location.Y);
                // 入力フォームの位置を下げる
                pnContent.Location = new Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        /// <summary>
        /// Moves pnContent back to the label's position, which is where it stood before the error
        /// was shown. The field label colour is reset even when no error was visible.
        /// </summary>
        private void hideValidationError()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                // フォーム位置を戻す
                pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }

            lbPasswordField.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Only the password field is checked. bValidateAll is true at the call, so a failure also
        /// shows its message. Returns 0 when valid and -1 otherwise.
        /// </summary>
        private int validateInput()
        {
            bool bValidateAll = true;

            if (checkPassword(lbPasswordField, tbPassword, bValidateAll) != 0) { bValidateAll = false; }

            if (bValidateAll)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// An empty value gives the "none" message. Otherwise, a value that fails the half-width
        /// number-and-letter check gives the character-code message. Either failure paints the
        /// label red and returns -1.
        /// </summary>
        private int checkPassword(Label lb, TextBox tb, bool bDisplayError = true)
        {
            String strValidateErrorMessage = "";

            // 未入力または全角
            if (String.IsNullOrEmpty(tb.Text))
            {
                // VALIDATION_ERROR_PASSWORD_NONE
                // パスワードが指定されていません。
                strValidateErrorMessage = EJGetString.getString("VALIDATION_ERROR_PASSWORD_NONE");
            }else if(!ValidateInput.IsHalfWidthNumberLetterPassword(tb.Text)){
                // VALIDATION_ERROR_PASSWORD_CHARACTER_CODE
                // パスワードに許可されていない文字が含まれています。
                strValidateErrorMessage = EJGetString.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE");
            }
            else
            {
                lb.ForeColor = SystemColors.ControlText;
                return 0;
            }

            lb.ForeColor = Color.Red;
            if (bDisplayError) showValidationError(strValidateErrorMessage);
            return -1;
        }

        /// <summary>
        /// Every show or hide re-enables the buttons and clears the wait cursor, even while a
        /// request is still pending.
        /// </summary>
        private void SettingsManagementLogin_VisibleChanged(object sender, EventArgs e)
        {
            LeaveWaitGUI();
        }

        private void SettingsManagementLogin_Load(object sender, EventArgs e)
        {
            // Puts the cursor in the password box once the control loads.
            this.tbPassword.Focus();
        }

        /// <summary>
        /// Uses the same originalScreen value as the temporary-password screen. The controller's
        /// default instance delivers the reply to onLoginManagementMenu.
        /// </summary>
        private void LoginManagementMenu(String strTelNumber, String strPassword)
        {
            OnsiteKasukonMessageParser.LoginManagementMenuRequest request = new OnsiteKasukonMessageParser.LoginManagementMenuRequest();
            request.no050 = strTelNumber;
            request.pw050 = strPassword;
            request.originalScreen = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW1;

            OnsiteKasukonController controller = OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default);
            controller.LoginManagementMenu(request, new OnsiteKasukonController.OnLoginManagementMenu(onLoginManagementMenu));
        }

        /// <summary>
        /// Off the UI thread, this re-runs itself through a blocking Invoke, so callers on any
        /// thread may use it.
        /// </summary>
        private void EnterWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnterWaitGUI();
                }));
                return;
            }

            btnSettings.Enabled = false;
            btnIssueTemporaryPassword.Enabled = false;
            btnLogin.Enabled = false;
            this.UseWaitCursor = true;
        }

        /// <summary>
        /// Mirror of EnterWaitGUI, with the same thread handling. The constructor, the response
        /// handler and VisibleChanged all call it.
        /// </summary>
        private void LeaveWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    LeaveWaitGUI();
                }));
                return;
            }

            btnSettings.Enabled = true;
            btnIssueTemporaryPassword.Enabled = true;
            btnLogin.Enabled = true;
            this.UseWaitCursor = false;
        }
    }
}

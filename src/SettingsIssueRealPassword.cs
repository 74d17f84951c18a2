/*
 * Collects a new password in two text boxes, checks it locally, and sends an issue request that
 * carries the stored 050 number, the stored current password and the new password through the
 * controller. onIssueRealPassword handles the reply: it saves the new password on success. When
 * the control sits under a parent named "SettingsManagementLogin", it then runs a management-menu
 * login whose reply reaches onIssueRealPasswordSuccess; otherwise it reports success with null.
 * Error replies either show an inline validation message or hide the control and call the
 * move-to-settings delegate. EnterWaitGUI and LeaveWaitGUI bracket each request, and
 * showValidationError and hideValidationError must stay paired because they shift pnContent down
 * and back.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsIssueRealPassword : UserControl
    {
        /// <summary>
        /// Filled from the ONSITE_PASSWORD setting on each register click; it becomes tmpPw050 in
        /// the request and is the value validateInput compares against, so it must be loaded before
        /// validateInput runs.
        /// </summary>
        private StringBuilder strOnsitePassword = new StringBuilder(32);

        /// <summary>
        /// Receives the login-menu response after the chained login, or null on the reissue path,
        /// so receivers must accept null.
        /// </summary>
        public delegate void OnIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result);

        private OnIssueRealPasswordSuccess onIssueRealPasswordSuccess;

        /// <summary>
        /// Called when an error reply sends the user back to the settings screen.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        /// <summary>
        /// Either delegate may be null; every call site checks before invoking. LeaveWaitGUI starts
        /// the control with both buttons enabled. The lock flag set below is cleared in this file
        /// only by the back button under a "Settings" parent.
        /// </summary>
        public SettingsIssueRealPassword(OnIssueRealPasswordSuccess onIssueRealPasswordSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();
            this.onIssueRealPasswordSuccess = onIssueRealPasswordSuccess;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
            tbRealPassword.Text = "";
            tbRepeatRealPassword.Text = "";
            LeaveWaitGUI();

            //[lock]インスタンスロックフラグ（ステージ排他スクリーン判定フラグ）
            MainForm.bControlLogin = true;
        }

        /// <summary>
        /// Both buttons share this handler and are told apart by control Name, so renaming a button
        /// in the designer silently stops its branch from running.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnBack")
            {
                hideValidationError();
                LeaveWaitGUI();
                this.Hide();
                // Only a "Settings" parent gets the lock flag cleared and the sub index reset to
                // 0; under other parents the control is just hidden.
                if (this.Parent.Name == "Settings")
                {
                    //[lock]インスタンスロックフラグ解除
                    MainForm.bControlLogin = false;

                    SettingsRegistry.setSubIndex(0);
                }
            }
            else if (name == "btnRegister")
            {
                // 050設定されているか確認
                StringBuilder no050 = new StringBuilder(32);
                // The 050 number goes into a local buffer, while the current password goes into
                // the field so validateInput can compare the new password with it.
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_MYNUMBER, no050, no050.Capacity);

                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, strOnsitePassword, strOnsitePassword.Capacity);

                hideValidationError();

                // A nonzero result means validateInput has already coloured the labels and shown a
                // message, so the click ends here with the buttons still enabled.
                if (validateInput() != 0)
                    return;

                hideValidationError();
                EnterWaitGUI();

                // The stored password is sent as the temporary one and the first text box as the
                // new one; the repeat box is used only for validation.
                OnsiteKasukonMessageParser.IssueRealPasswordRequest message = new OnsiteKasukonMessageParser.IssueRealPasswordRequest();
                message.no050 = no050.ToString();
                message.tmpPw050 = strOnsitePassword.ToString();
                message.realPw050 = tbRealPassword.Text;

                // The reply arrives in onIssueRealPassword, which is the first place LeaveWaitGUI
                // runs again, so the buttons stay disabled until then.
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).
                    IssueRealPassword(message, onIssueRealPassword);
            }
        }

        /// <summary>
        /// Codes that end the issue flow and return to settings; this set is the login-menu set
        /// without E1102 and E2001.
        /// </summary>
        private bool IsBackToSettingsErrorResponseCodeIssueRealPassword(string strErrorResponseCode)
        {
            // PW3連携での設置元利用アプリケーションクライアントの実装例のProtocolシーケンス規約のエラーコード
            if (strErrorResponseCode == "E1012" || // Session expired.
                strErrorResponseCode == "E1013" || // Integrated authentication failure.
                strErrorResponseCode == "E1021" || // Invalid operation 1 specified.
                strErrorResponseCode == "E1022" || // Invalid operation 2 specified.
                strErrorResponseCode == "E1023" || // Invalid operation 3 specified.
                strErrorResponseCode == "E1031" || // 050 parameters not received.
                strErrorResponseCode == "E1032" || // Password parameters not received.
                strErrorResponseCode == "E1033" || // Operation code parameters not received.
                strErrorResponseCode == "E1101" )  // Failed to verify DB unauthorized access.
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Besides testing errCd, a match turns lbRealPasswordField red, which touches a control;
        /// that is why the caller runs it through Invoke.
        /// </summary>
        private bool IsValidationError(string strErrorResponseCode)
        {
            if (strErrorResponseCode == "E0281" ||
                strErrorResponseCode == "E0282" ||
                strErrorResponseCode == "E0283" ||
                strErrorResponseCode == "E0284" ||
                strErrorResponseCode == "E0285" ||
                strErrorResponseCode == "E0286")
            {
                lbRealPasswordField.ForeColor = Color.Red;
                return true;
            }

            return false;
        }

        /// <summary>
        /// GUI is restored first so every exit leaves the buttons usable; a nonzero nHTTTErrorCode
        /// ends handling here and the user stays on this screen.
        /// </summary>
        private void onIssueRealPassword(OnsiteKasukonMessageParser.IssueRealPasswordResponse result)
        {
            LeaveWaitGUI();
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // Only resCd "E3008" with errCd in E0281 to E0286 shows a message, keyed from
                // errCd: errCd "E0283" reads "VALIDATION_ERROR_E0283_IF3_5". This check and the
                // back-to-settings check below are independent, so one reply can trigger both.
                if (result.resCd == "E3008" && (bool)this.Invoke(new Func<bool>(() => IsValidationError(result.errCd))))
                {
                    Invoke((MethodInvoker)delegate
                    {
                        string strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF3_5");
                        showValidationError(strErrorMessage);
                    });
                }

                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                    IsBackToSettingsErrorResponseCodeIssueRealPassword(result.resCd))
                {
                    Invoke((MethodInvoker)delegate
                    {
                        this.Hide();
                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    });
                }

                // Non-success codes matching neither check end here, leaving the user on this
                // screen with nothing changed.
                return;
            }

            // The new password is written to the settings before the chained login, so it stays
            // stored even if that login later fails.
            if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                //		9010	本番パスワードを保存する(15Byte)	common.ini	[ONSITE_PASSWORD]
                DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, tbRealPassword.Text);

                //If called from manegement login, need to authenticate user after updating real password
                if (this.Parent.Name == "SettingsManagementLogin")
                {
                    // Wait mode is re-entered because LeaveWaitGUI ran at the top. The login uses
                    // rNo050 from the reply, not the number read on click.
                    EnterWaitGUI();

                    OnsiteKasukonMessageParser.LoginManagementMenuRequest message = new OnsiteKasukonMessageParser.LoginManagementMenuRequest();
                    message.no050 = result.rNo050;
                    message.pw050 = tbRealPassword.Text;
                    message.originalScreen = OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenPW3;

                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).
                        LoginManagementMenu(message, onLoginManagementMenu);
                }
                else//Else reissue case
                {
                    // Reissue path: there is no login response to pass, hence null.
                    Invoke((MethodInvoker)delegate
                    {
                        this.Hide();
                        if (onIssueRealPasswordSuccess != null)
                        {
                            onIssueRealPasswordSuccess(null);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Same codes as the issue-password set plus E1102 and E2001; a match hides the control and
        /// returns to settings.
        /// </summary>
        private bool IsBackToSettingsErrorResponseCodeLoginManagementMenu(string strErrorResponseCode)
        {
            if (strErrorResponseCode == "E1012" || // Session expired.
                strErrorResponseCode == "E1013" || // Integrated authentication failure.
                strErrorResponseCode == "E1021" || // [after TPK model0018]Invalid operation 1 specified.
                strErrorResponseCode == "E1022" || // Invalid operation 2 specified.
                strErrorResponseCode == "E1023" || // Invalid operation 3 specified.
                strErrorResponseCode == "E1031" || // 050 parameters not received. -> [after TPK model0018]Invalid 050 parameters specified.
                strErrorResponseCode == "E1032" || // Password parameters not received. -> [after TPK model0018]Invalid password parameters specified.
                strErrorResponseCode == "E1033" || // Operation code parameters not received. -> [after TPK model0018]Invalid operation code parameters specified.
                strErrorResponseCode == "E1101" || // Failed to verify DB unauthorized access.
                strErrorResponseCode == "E1102" || // Target DB server does not exist.
                strErrorResponseCode == "E2001")   // Connection information (MNo., Password) not found.
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An HTTP failure shows an error dialog owned by the main form. Error codes may return to
        /// settings. Success without userDv shows a dialog and returns to settings. Otherwise the
        /// full response goes to the success delegate.
        /// </summary>
        private void onLoginManagementMenu(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            LeaveWaitGUI();

            if (result.nHTTTErrorCode != 0)
            {
                Program.GetMainForm().Invoke((MethodInvoker)delegate {
                    CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), EJGetString.getString("E9800_IF_HTTP"), "");
                    dialog.Owner = Program.GetMainForm();
                    dialog.ShowDialog();
                });

                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                    IsBackToSettingsErrorResponseCodeLoginManagementMenu(result.resCd))
                {
                    Invoke((MethodInvoker)delegate
                    {
                        this.Hide();
                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    });
                }

                return;
            }

            Invoke((MethodInvoker)delegate
            {
                // Privilege not found.
                if (result.userDv == null)
                {
                    // Invoke waits for its delegate and ShowDialog waits for the dialog to close,
                    // so the Hide and the move to settings below run only after the user dismisses
                    // the dialog.
                    Program.GetMainForm().Invoke((MethodInvoker)delegate {
                        CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), EJGetString.getString("N000_IF3_9_PW3"), "");
                        dialog.Owner = Program.GetMainForm();
                        dialog.ShowDialog();
                    });

                    this.Hide();
                    if (onMoveToSettingsDelegate != null)
                    {
                        onMoveToSettingsDelegate();
                    }

                    return;
                }

                if (onIssueRealPasswordSuccess != null)
                {
                    onIssueRealPasswordSuccess(result);
                }
            });
        }

        /// <summary>
        /// Back-button text and visibility depend on the parent's Name. Under
        /// "SettingsDefaultCaution" and "Settings" the button is hidden, and any other parent name
        /// keeps the designer defaults.
        /// </summary>
        private void SettingsIssueRealPassword_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent.Name == "SettingsManagementLogin")
            {
                btnBack.Text = EJGetString.getString("STR_SPW_1_2");
            }
            else if (this.Parent.Name == "SettingsDefaultCaution")
            {
                btnBack.Visible = false;
                btnBack.Text = EJGetString.getString("STR_S11_4_1");
            }
            else if (this.Parent.Name == "Settings")
            {
                btnBack.Visible = false;
                btnBack.Text = EJGetString.getString("STR_S11_1_1");
            }
        }

        /// <summary>
        /// Only a left press swaps in the pressed image, but MouseUp restores the normal image for
        /// any button.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Button btn = (Button)sender;
            if (btn.Name == "btnBack")
                btn.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common_on;
            else
                btn.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2_on;
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Name == "btnBack")
                btn.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            else
                btn.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
        }

        /// <summary>
        /// Replaces the look of the button by drawing its background image stretched over the
        /// client area, then its text centred in a fixed 14.5-pixel font in the button's fore
        /// colour.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button uButton = (Button)sender;
            e.Graphics.DrawImage(uButton.BackgroundImage, uButton.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(uButton.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);

            e.Graphics.DrawString(uButton.Text, font, brush, uButton.ClientRectangle, sf);

            brush.Dispose();
        }

        /// <summary>
        /// The label is cleared first, so an empty or null message leaves it blank without changing
        /// visibility. By default the prefix text goes on its own line above the message.
        /// </summary>
        private void showValidationError(string strErrorMessage, bool bAddPrefix = true)
        {
            //About to have the initial value for Text of Label and clear text by ""
            lbValidationError.Text = "";
            if (string.IsNullOrEmpty(strErrorMessage))
            {
                return;
            }

            if (bAddPrefix)
            {
                lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + strErrorMessage;
            }
            else
            {
                lbValidationError.Text = strErrorMessage;
            }
            // On the first show the label takes pnContent's spot and the panel moves down by the
            // label height: panel at (0,60) with a 40-high label gives label (0,60), panel
            // (0,100). Later shows only change the text, so the shift happens once.
            if (!lbValidationError.Visible)
            {
                lbValidationError.Visible = true;
                lbValidationError.Location = new Point(pnContent.Location.X, pnContent.Location.Y);
                pnContent.Location = new Point(pnContent.Location.X, (pnContent.Location.Y + lbValidationError.Size.Height));
            }
        }

        /// <summary>
        /// Undoes the shift by moving the panel back to the label's location. It runs before every
        /// validation and on back, so the layout is reset before another message can shift it
        /// again.
        /// </summary>
        private void hideValidationError()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                pnContent.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }

            lbRealPasswordField.ForeColor = SystemColors.ControlText;

            lbRepeatRealPasswordField.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Returns 0 when every check passes, otherwise -1.
        /// </summary>
        private int validateInput()
        {
            // The validation of password satisfies following condition at form check.
            bool bIsSuccess = true;
            lbRealPasswordField.ForeColor = SystemColors.ControlText;
            lbRepeatRealPasswordField.ForeColor = SystemColors.ControlText;

            // bIsSuccess is passed as the display flag, so only the first failing field shows a
            // message. An empty first box and a bad repeat box give the "none" message with both
            // labels red.
            if (checkPassword(lbRealPasswordField, tbRealPassword, bIsSuccess) != 0)
            {
                bIsSuccess = false;
            }

            if (checkPassword(lbRepeatRealPasswordField, tbRepeatRealPassword, bIsSuccess) != 0)
            {
                bIsSuccess = false;
            }

            // The real password and repeat real password is inconsistent
            if (bIsSuccess && tbRealPassword.Text != tbRepeatRealPassword.Text)
            {
                lbRealPasswordField.ForeColor = Color.Red;
                lbRepeatRealPasswordField.ForeColor = Color.Red;

                if (bIsSuccess)
                {
                    showValidationError(EJGetString.getString("VALIDATION_ERROR_PASSWORD_INCONSITENCE"));
                }
                bIsSuccess = false;
            }

            // Same real password and temporary password
            if (bIsSuccess && tbRealPassword.Text == strOnsitePassword.ToString())
            {
                lbRealPasswordField.ForeColor = Color.Red;

                if (bIsSuccess)
                {
                    showValidationError(EJGetString.getString("VALIDATION_ERROR_SAME_TEMP_REAL_PASSWORD"));
                }
                bIsSuccess = false;
            }

            return bIsSuccess ? 0 : -1;
        }

        /// <summary>
        /// The first failing check wins in the order empty, character set, length, so "ab!" reports
        /// the character error even though it is also short. Lengths between PASSWORD_MIN_LENGTH
        /// and PASSWORD_MAX_LENGTH inclusive pass.
        /// </summary>
        private int checkPassword(Label lb, TextBox tb, bool bDisplayError = true)
        {
            // [Real password/repeat real password]　Is not entered.
            string strErrorMessage = "";
            if (string.IsNullOrEmpty(tb.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_PASSWORD_NONE_PW3");
            }
            // [Real password/repeat real password] Characters not included in the half-width alphanumeric character range are used.
            else if (!ValidateInput.IsHalfWidthNumberLetterPassword(tb.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_PW3");
            }
            // [Real password/repeat real password]　The number of characters is outside the allowed range.
            else if (tb.Text.Length < ValidateInput.PASSWORD_MIN_LENGTH || ValidateInput.PASSWORD_MAX_LENGTH < tb.Text.Length)
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_PASSWORD_LENGTH_PW3");
            }

            if (!string.IsNullOrEmpty(strErrorMessage))
            {
                lb.ForeColor = Color.Red;
                if (bDisplayError)
                {
                    showValidationError(strErrorMessage);
                }

                return -1;
            }

            // A passing field gets its label colour reset, which clears any red left from an
            // earlier attempt.
            lb.ForeColor = SystemColors.ControlText;
            return 0;
        }

        /// <summary>
        /// Puts the cursor in the new-password box when the control loads.
        /// </summary>
        private void SettingsIssueRealPassword_Load(object sender, EventArgs e)
        {
            tbRealPassword.Focus();
        }

        /// <summary>
        /// When called off the owning thread, it re-runs itself through Invoke so the controls are
        /// touched only on their thread; it disables both buttons and shows the wait cursor.
        /// </summary>
        private void EnterWaitGUI()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    EnterWaitGUI();
                });

                return;
            }

            btnBack.Enabled = false;
            btnRegister.Enabled = false;
            UseWaitCursor = true;
        }

        /// <summary>
        /// Reverse of EnterWaitGUI with the same thread re-dispatch; reply handlers call it first
        /// so the form is usable whatever the outcome.
        /// </summary>
        private void LeaveWaitGUI()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    LeaveWaitGUI();
                });

                return;
            }

            btnBack.Enabled = true;
            btnRegister.Enabled = true;
            UseWaitCursor = false;
        }
    }
}

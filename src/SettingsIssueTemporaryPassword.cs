/*
 * Collects a phone number and mail address, checks them locally, sends a temporary-password issue
 * request through the shared OnsiteKasukonController and reacts to its reply. Behaviour depends on
 * the parent control's Name. Under SettingsDefault both fields are editable and both are checked.
 * Under SettingsManagementLogin the number is filled from MainForm.strMyNumber and locked. Under
 * any parent other than SettingsDefault only the mail address is checked. While a request is
 * pending, EnterWaitGUI disables both buttons. The reply handler re-enables them, then shows a
 * field error, returns to settings through a delegate, or shows a success dialog and calls the
 * success delegate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsIssueTemporaryPassword : UserControl
    {
        public delegate void OnIssueTemporaryPasswordSuccessDelegate();
        public delegate void OnMoveToSetingsDelegate();

        /// <summary>
        /// Called after the success dialog closes; may be null, which the reply handler checks
        /// before calling it.
        /// </summary>
        private OnIssueTemporaryPasswordSuccessDelegate onIssueTemporaryPasswordSuccessDelegate;
        /// <summary>
        /// Called after this control hides itself on a back-to-settings error under
        /// SettingsManagementLogin; may be null.
        /// </summary>
        private OnMoveToSetingsDelegate onMoveToSetingsDelegate;

        /// <summary>
        /// Copied unchanged into the request this control sends.
        /// </summary>
        private OnsiteKasukonMessageParser.OriginalScreen originalScreen;

        public SettingsIssueTemporaryPassword(OnsiteKasukonMessageParser.OriginalScreen  originalScreen, OnIssueTemporaryPasswordSuccessDelegate onIssueTemporaryPasswordSuccessDelegate, OnMoveToSetingsDelegate onMoveToSetingsDelegate)
        {
            // The delegates and screen are stored before InitializeComponent, so they are in place
            // before any designer-wired event can fire.
            this.onIssueTemporaryPasswordSuccessDelegate = onIssueTemporaryPasswordSuccessDelegate;
            this.onMoveToSetingsDelegate = onMoveToSetingsDelegate;
            this.originalScreen = originalScreen; 
            
            InitializeComponent();
            // Starts in the idle state, with both buttons enabled and the normal cursor.
            LeaveWaitGUI();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Both buttons share this handler, so the branch is picked by the Name set in the
            // designer; any other sender does nothing.
            string strName = (sender as Button).Name;
            if (strName == "btnBack")
            {
                // 入力項目エラーを非表示
                hideValidationError();

                // タッチ操作待ち
                LeaveWaitGUI();
                
                // Only hides this control; what appears next is left to the parent.
                this.Hide();
            }
            else if (strName == "btnIssue")
            {
                // バリデーション
                if (validateInput() != 0)
                {
                    // Validation has already marked the failing fields and shown the first
                    // message, so nothing is sent.
                    return;
                }

                // 入力項目エラーを非表示
                hideValidationError();

                // ビジー
                EnterWaitGUI();
                 
                // 送信データ作成
                OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest req = new OnsiteKasukonMessageParser.IssueTemporaryPasswordRequest();
                // Under SettingsManagementLogin this is the read-only number filled in by the
                // ParentChanged handler.
                req.no050 = tbTelNumber.Text;
                req.mailAd = tbMailAddress.Text;
                // The reply arrives in onIssueTemporaryPassword, which clears the busy state set
                // just above.
                req.originalScreen = this.originalScreen;

                // 送信
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).IssueTemporaryPassword(req, onIssueTemporaryPassword);
            }
        }
    
        // 設定画面へ戻るエラーか判定
        private bool IsBackToSettingsErrorResponseCode(string strErrorResponseCode)
        {
            // Returns true only for these three codes. The reply handler treats the common onsite
            // codes the same way, and acts on either only under SettingsManagementLogin.
            const string STR_DONT_HAVE_MAIL_ADDRESS = "E1021";
            const string STR_LIMIT_OF_MAIL_RESEND   = "E1022";
            const string STR_INCONSISTENCY_OF_MAIL_ADDRESS   = "E1023";
            
            // 設定に戻るエラー
            if (strErrorResponseCode == STR_DONT_HAVE_MAIL_ADDRESS ||
                strErrorResponseCode == STR_LIMIT_OF_MAIL_RESEND ||
                strErrorResponseCode == STR_INCONSISTENCY_OF_MAIL_ADDRESS)
            {
                return true;
            }

            return false;
        }

        // バリデーションエラー(初期設定用)
        private bool IsValidationErrorInitialize(string strErrorResponseCode)
        {
            // Besides classifying the code, this marks the matching field label red through
            // Invoke, because it runs from the reply handler. A code in neither group returns
            // false and leaves both labels unchanged.
            const string STR_DONT_HAVE_MAIL_ADDRESS = "E1021";
            const string STR_LIMIT_OF_MAIL_RESEND   = "E1022";
            const string STR_INCONSISTENCY_OF_MAIL_ADDRESS   = "E1023";
            const string STR_CONTACT_MAIL_ADDRESS_NONE   = "E0171";
            const string STR_CONTACT_MAIL_ADDRESS_TYPE   = "E0172";
            const string STR_CONTACT_MAIL_ADDRESS_LENGTH = "E0173";
            const string STR_CONTACT_MAIL_ADDRESS_MINUS  = "E0175";
        
            // 電話番号(050)
            if (strErrorResponseCode == STR_DONT_HAVE_MAIL_ADDRESS ||
                strErrorResponseCode == STR_LIMIT_OF_MAIL_RESEND ||
                strErrorResponseCode == STR_INCONSISTENCY_OF_MAIL_ADDRESS)
            {
                // These are the same three codes as in IsBackToSettingsErrorResponseCode, and they
                // mark the number label. Under SettingsDefault such a code therefore shows a field
                // error instead of leaving the screen.
                this.Invoke(new MethodInvoker(() => lbTelNumberField.ForeColor = Color.Red));
                return true;
            }

            // メールアドレス
            if (strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_NONE ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_TYPE ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_LENGTH ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_MINUS)
            {
                this.Invoke(new MethodInvoker(() => lbMailAddressField.ForeColor = Color.Red));
                return true;
            }

            return false;
        }

        // バリデーションエラー(初期設定用以外)
        private bool IsValidationErrorPW1(string strErrorResponseCode)
        {
            // Same mail-address codes as the second group above, but the reply handler checks them
            // against the error code carried with an E3019 response rather than against the
            // response code itself.
            const string STR_CONTACT_MAIL_ADDRESS_NONE  = "E0171";
            const string STR_CONTACT_MAIL_ADDRESS_TYPE  = "E0172";
            const string STR_CONTACT_MAIL_ADDRESS_LENGTH  = "E0173";
            const string STR_CONTACT_MAIL_ADDRESS_MINUS  = "E0175";

            // メールアドレス
            if (strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_NONE ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_TYPE ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_LENGTH ||
                strErrorResponseCode == STR_CONTACT_MAIL_ADDRESS_MINUS)
            {
                this.Invoke(new MethodInvoker(() => lbMailAddressField.ForeColor = Color.Red));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles the controller's reply, which can run off the UI thread, so each control change
        /// is marshalled with Invoke. The wait state is cleared first, on every path.
        /// </summary>
        private void onIssueTemporaryPassword(OnsiteKasukonMessageParser.IssueTemporaryPasswordResponse result)
        {
            // ビジー状態解除    
            LeaveWaitGUI();

            // A transport-level failure ends here with the buttons re-enabled and no message
            // shown.
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }

            // The three checks below are independent rather than exclusive, and the method returns
            // after them without reaching the success branch.
            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // 初期設定のバリデーションエラー
                if (this.Parent.Name == "SettingsDefault" &&
                    IsValidationErrorInitialize(result.resCd))
                {
                    this.Invoke(new MethodInvoker(() => 
                    {
                        // Message key example: response code E0171 gives
                        // VALIDATION_ERROR_E0171_IF3_7_Initialize.
                        String strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.resCd + "_IF3_7_Initialize");
                        this.showValidationError(strErrorMessage);
                    }));
                }

                // 初期設定以外のバリデーションエラー
                if (result.resCd == "E3019" &&
                    IsValidationErrorPW1(result.errCd))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The key is built from errCd, not resCd. For example, errCd E0173 under
                        // SettingsManagementLogin gives VALIDATION_ERROR_E0173_IF3_7_PW1.
                        string strKey = "VALIDATION_ERROR_" + result.errCd;
                        if (this.Parent.Name == "SettingsDefault")
                        {
                            strKey += "_IF3_7_Initialize";
                        }
                        else
                        {
                            strKey += "_IF3_7_PW1";
                        }

                        String strErrorMessage = EJGetString.getString(strKey);
                        this.showValidationError(strErrorMessage);
                    }));
                }

                // 設定に戻るエラー
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) ||
                    IsBackToSettingsErrorResponseCode(result.resCd))
                {
                    // Under SettingsDefault these codes do not leave the screen. E1022 there, for
                    // example, only gets its message from the first check.
                    if (this.Parent.Name == "SettingsManagementLogin")
                    {
                        this.Invoke(new MethodInvoker(() => 
                        {
                            // 画面遷移
                            this.Hide();
                            if (this.onMoveToSetingsDelegate != null)
                            {
                                this.onMoveToSetingsDelegate();
                            }
                        }));
                    }
                }
                return;
            }

            // 成功
            this.Invoke(new MethodInvoker(() => 
            {
                // The dialog is owned by the main form, and ShowDialog blocks until the user
                // closes it, so the control is hidden and the success delegate runs only
                // afterwards.
                CommonDialog dlg = new CommonDialog(EJGetString.getString("STR_SPW_2_7"), EJGetString.getString("ISSUE_TEMP_PASSWORD_SUCCESSFULL"), "");
                dlg.Owner = Program.GetMainForm();
                dlg.ShowDialog();

                this.Hide();
                if (this.onIssueTemporaryPasswordSuccessDelegate != null)
                {
                    this.onIssueTemporaryPasswordSuccessDelegate();
                }
            }));
        
        }

        private void SettingsIssueTemporaryPassword_ParentChanged(object sender, EventArgs e)
        {
            // Runs when the control is placed in a container. The parent's Name decides the labels
            // and whether the number field is pre-filled and locked; a parent with another name
            // leaves the designer defaults.
            if (this.Parent.Name == "SettingsManagementLogin")
            {
                btnBack.Text = EJGetString.getString("PW1_TITLE");
                tbTelNumber.Text = MainForm.strMyNumber;
                tbTelNumber.ReadOnly = true;
                lbTopInstruction.Text = EJGetString.getString("PW2_TOP_INSTRUCTION_MANAGEMENT");
            }
            else if (this.Parent.Name == "SettingsDefault")
            {
                btnBack.Text = EJGetString.getString("INITIAL_SETTING");
                lbTopInstruction.Text = EJGetString.getString("PW2_TOP_INSTRUCTION_INTIALIZE");
            }
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // The pressed look is set only for left clicks, while MouseUp restores the normal
            // image for any mouse button.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Any button other than btnBack gets the menu-style pressed image, which here means
            // btnIssue.
            String strName = (sender as Button).Name;
            if (strName == "btnBack")
            {
                (sender as Button).BackgroundImage = Properties.Resources.header_btn_common_on;
            }
            else
            {
                (sender as Button).BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
            }

        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            String strName = (sender as Button).Name;
            if (strName == "btnBack")
            {
                (sender as Button).BackgroundImage = Properties.Resources.header_btn_common;
            }
            else
            {
                (sender as Button).BackgroundImage = Properties.Resources.settings_btn_menu_2;
            }
        }

        /// <summary>
        /// Draws the button's current background image stretched to its client area, with the text
        /// centred in a fixed pixel-sized font. This is how the images swapped by the mouse
        /// handlers become visible.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            Brush drawBrush = new SolidBrush(btn.ForeColor);
            Font btnFont = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, btnFont, drawBrush, btn.ClientRectangle, drawFormat);
            drawBrush.Dispose();
        }

        /// <summary>
        /// The text is cleared first, so a null or empty message leaves a blank label without
        /// changing visibility or layout. On first display the label takes the panel's position and
        /// the panel moves down by the label's height. For example, a panel at (0, 60) with a
        /// 40-pixel label puts the label at (0, 60) and the panel at (0, 100).
        /// </summary>
        private void showValidationError(String strErrorMessage, Boolean bAddPrefix = true)
        {
            lbValidationError.Text = "";

            if (String.IsNullOrEmpty(strErrorMessage))
            {
                return;
            }

            if (bAddPrefix)
            {
                // エラー文言のPrefixをセットする(固定)
                lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + strErrorMessage;
            }
            else
            {
                lbValidationError.Text = strErrorMessage;
            }
            
            if (lbValidationError.Visible == false)
            {
                lbValidationError.Visible = true;
                lbValidationError.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y);
                pnContent.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        /// <summary>
        /// Reverses that shift only while the label is visible, moving the panel back to the
        /// label's position, (0, 60) in the example. Both field label colours are reset either way.
        /// </summary>
        private void hideValidationError()
        {
            if (lbValidationError.Visible == true)
            {
                lbValidationError.Visible = false;
                pnContent.Location = new System.Drawing.Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }

            //電話番号のエラー表示をリセット
            lbTelNumberField.ForeColor = System.Drawing.SystemColors.ControlText;
            //メールアドレスのエラー表示をリセット
            lbMailAddressField.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// Returns 0 when all checks pass, otherwise -1. The number is checked only under
        /// SettingsDefault. The flag passed down lets only the first failing field show its
        /// message; later failures just turn their label red. For example, with both fields empty
        /// under SettingsDefault, the number's message is shown and both labels turn red.
        /// </summary>
        private int validateInput()
        {
            Boolean bResult = true;
            if (this.Parent.Name == "SettingsDefault")
            {
                if (check050TelNumber(bResult/*bResultにより先頭のみ画面に表示するか制御*/) != 0)
                {
                    bResult = false;
                }
            }
            
            if (checkMailAddress(bResult /*bResultにより先頭のみ画面に表示するか制御*/) != 0)
            {
                bResult = false;
            }

            if (bResult == false)
            {
                return -1;
            }

            return 0;
        }

        private int check050TelNumber(Boolean bDisplayError = true)
        {
            String strErrorMessage = "";

            // Rules are tried in order and only the first failure's message is used: empty, then
            // not half-width digits or missing ValidateInput.TEL_NUMBER_PREFIX, then a length
            // other than TEL_NUMBER_FIXED_LENGTH.
            if (String.IsNullOrEmpty(tbTelNumber.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumber(tbTelNumber.Text) || !tbTelNumber.Text.StartsWith(ValidateInput.TEL_NUMBER_PREFIX))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE");
            }
            else if (tbTelNumber.Text.Length != ValidateInput.TEL_NUMBER_FIXED_LENGTH)
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_LENGTH");
            }
            else
            {
                //電話番号のエラー表示をリセット
                lbTelNumberField.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }

            // The label turns red even when the message is suppressed.
            lbTelNumberField.ForeColor = System.Drawing.Color.Red;
            if (bDisplayError)
            {
                showValidationError(strErrorMessage);
            }

            return -1;
        }

        private int checkMailAddress(Boolean bDisplayError = true)
        {
            String strErrorMessage = "";

            // Same pattern: empty, then longer than CONTACT_MAIL_ADDRESS_MAX_LENGTH, then the
            // character check. Because length is tested first, an over-long address reports length
            // even if its characters are also invalid.
            if (String.IsNullOrEmpty(tbMailAddress.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_NONE");
            }
            else if (tbMailAddress.Text.Length > ValidateInput.CONTACT_MAIL_ADDRESS_MAX_LENGTH)
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_LENGTH");
            }
            else if (!ValidateInput.IsValidMailCharacter(tbMailAddress.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_FORMAT");
            }
            else
            {
                //メールアドレスのエラー表示をリセット
                lbMailAddressField.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }

            lbMailAddressField.ForeColor = System.Drawing.Color.Red;
            if (bDisplayError)
            {
                showValidationError(strErrorMessage);
            }

            return -1;
        }

        private void SettingsIssueTemporaryPassword_Load(object sender, EventArgs e)
        {
            // Under SettingsDefault focus goes to the number; otherwise it goes to the mail
            // address, matching the read-only number under SettingsManagementLogin.
            if (this.Parent.Name == "SettingsDefault")
            {
                tbTelNumber.Focus();
            }
            else
            {
                tbMailAddress.Focus();
            }
        }

        /// <summary>
        /// ビジー状態にする
        /// </summary>
        private void EnterWaitGUI()
        {
            // Re-runs itself on the UI thread when called from another thread, and Invoke waits
            // for that run to finish before returning.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => 
                {
                    this.EnterWaitGUI();
                }));
                return;
            }

            // ビジー
            btnBack.Enabled = false;
            btnIssue.Enabled = false;
            this.UseWaitCursor = true;
        }

        /// <summary>
        /// ビジー状態解除
        /// </summary>
        private void LeaveWaitGUI()
        {
            // Same marshalling as EnterWaitGUI. Called from the constructor, the back button and
            // the reply handler.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => 
                {
                    this.LeaveWaitGUI();
                }));
                return;
            }

            // ビジー解除
            btnBack.Enabled = true;
            btnIssue.Enabled = true;
            this.UseWaitCursor = false;
        }
    }
}

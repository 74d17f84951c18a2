/*
 * A password-change panel that checks the old, new and repeated password fields locally, then
 * sends either a normal or a forced change request and acts on the asynchronous reply. The click
 * handler validates the fields, disables the buttons through EnterWaitGUI and passes one of two
 * response methods as the callback; each callback starts with LeaveWaitGUI and uses Invoke for
 * later UI work. On success the new password and a changed flag are written to DataCommon, a
 * dialog is shown and the panel hides. Navigation is left to the delegates supplied by the owner
 * or to the parent control. The layout methods (Show, showForceMessage, showValidationError)
 * restack the fields vertically by hand, so they must agree on which controls are visible.
 */
using System;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    public partial class SettingsChangePassword : UserControl
    {
        /// <summary>
        /// Callback used to move to re-login: after a successful change under a
        /// "SettingsManagementLogin" parent, or after an E4000 reply.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        /// <summary>
        /// Callback for the back button and for common error replies. When it is null, the back
        /// button falls back to the parent's showManagement.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();
        /// <summary>
        /// Optional callback, run only after a successful forced change.
        /// </summary>
        public delegate void OnChangeSuccessDelegate();

        /// <summary>
        /// All three callbacks stay null unless a constructor sets them, and every call site checks
        /// for null first.
        /// </summary>
        OnMoveToReloginDelegate onMoveToReloginDelegate = null;
        OnMoveToSettingsDelegate onMoveToSettingsDelegate = null;
        OnChangeSuccessDelegate onChangeSuccessDelegate = null;
        /// <summary>
        /// Two-callback form: a forced change that succeeds will not notify anyone beyond hiding
        /// the panel.
        /// </summary>
        public SettingsChangePassword(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            init(onMoveToReloginDelegate, onMoveToSettingsDelegate);
        }

        /// <summary>
        /// Same setup as the two-argument form, plus the success callback that
        /// onForcePasswordChangeInfoResponse calls.
        /// </summary>
        public SettingsChangePassword(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate, OnChangeSuccessDelegate onChangeSuccessDelegate)
        {
            init(onMoveToReloginDelegate, onMoveToSettingsDelegate);
            this.onChangeSuccessDelegate = onChangeSuccessDelegate;
        }


        /// <summary>
        /// InitializeComponent has to run before any control is touched. The placeholder and button
        /// setup below depend on the controls it creates.
        /// </summary>
        private void init(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;

            // プレースホルダ
            tbNewPassword.initialize(EJGetString.getString("STR_S7_3_8"));

            // The panel starts in normal mode: the header shows btnSettings and hides btnBack.
            // showForceMessage swaps them, and showValidationError later reads btnBack.Visible to
            // tell which mode is active.
            btnBack.Visible = false;
        }

        // ボタン押下
        private void OnButtonClick(System.Object sender, System.EventArgs e)
        {
            // One handler serves all three designer buttons. It dispatches on the Name string, so
            // renaming a button in the designer silently disables its case.
            var btn = (System.Windows.Forms.Button)sender;

            // Any button whose name is not listed falls through the switch with no effect.
            switch (btn.Name)
            {
                // Clears any error and re-enables the buttons before leaving. This cast throws if
                // the parent is not a SettingsManagement.
                case "btnSettings":
                    {
                        hideValidationError();
                        LeaveWaitGUI();

                        {
                            // 「050plus設定」画面へ
                            ((SettingsManagement)this.Parent).showManagement();
                        }

                        break;
                    }

                // Validation failure stops here, before the wait state, so the buttons stay
                // enabled and the error text from validateInput stays visible.
                case "btnChangePassword":
                    {
                        hideValidationError();

                        if (validateInput() != 0)
                        {
                            break;
                        }

                        // Buttons stay disabled until the response callback calls LeaveWaitGUI.
                        EnterWaitGUI();

                        // The request type depends on the parent control's Name string, not on the
                        // mode set by showForceMessage.
                        if (this.Parent.Name == "SettingsDefaultCaution")
                        {
                            // 初期パスワードでログイン後は「強制パスワード変更」を送信する。
                            System.Text.StringBuilder sbLoginPassword = new System.Text.StringBuilder(21);
                            // The forced request takes the old password from the stored setting,
                            // not from the text box. The buffer capacity of 21 is also passed as
                            // the maximum length to read.
                            DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sbLoginPassword, sbLoginPassword.Capacity);

                            System.Text.StringBuilder sbMyNumber = new System.Text.StringBuilder(21);
                            DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_MYNUMBER, sbMyNumber, sbMyNumber.Capacity);

                            // The callback is handed to the controller and may run on another
                            // thread, which is why the response methods marshal UI work through
                            // Invoke.
                            OnsiteKasukonMessageParser.ForcePasswordChangeInfoRequest request = new OnsiteKasukonMessageParser.ForcePasswordChangeInfoRequest();
                            request.no050  = sbMyNumber.ToString();
                            request.oPw050 = sbLoginPassword.ToString();
                            request.nPw050 = tbNewPassword.Text;
                            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).ForcePasswordChangeInfo(request, onForcePasswordChangeInfoResponse);
                        }
                        else
                        {
                            // 「パスワード変更」を送信する。
                            if (!tbOldPassword.Visible)
                            {
                                // With the old-password field hidden, the stored password is
                                // copied into the hidden text box. The request below then reads it
                                // the same way as typed input.
                                System.Text.StringBuilder sbPassword = new System.Text.StringBuilder(21);
                                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sbPassword, sbPassword.Capacity);
                                tbOldPassword.Text = sbPassword.ToString();
                            }

                            OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest request = new OnsiteKasukonMessageParser.UpdateAuthentiacationInfoRequest();
                            request.oPw050 = tbOldPassword.Text;
                            request.nPw050 = tbNewPassword.Text;
                            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UpdateAuthenticationInfo(request, onUpdateAuthenticationInfoResponse);
                        }
                        break;
                    }

                // btnBack is visible only in forced mode (showForceMessage).
                case "btnBack":
                    {
                        {
                            // 前の画面へ戻る
                            if (onMoveToSettingsDelegate != null)
                            {
                                onMoveToSettingsDelegate();
                            }
                            else
                            {
                                // 後始末．本来は通らないはず．
                                // 「050plus設定」画面へ
                                ((SettingsManagement)this.Parent).showManagement();
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Maps a detail error code to the field at fault. It turns that field's label red and
        /// returns true only for the listed codes. Any other value, null included, returns false
        /// and leaves the colours alone. It touches label properties, so callers on a worker thread
        /// run it through Invoke.
        /// </summary>
        private bool IsValidationError(string strErrorResponseCode)
        {
            switch (strErrorResponseCode)
            {
                // E0311–E0314 point at the old password.
                case "E0311":
                case "E0312":
                case "E0313":
                case "E0314":
                    lbOldPasswordField.ForeColor = System.Drawing.Color.Red;
                    return true;

                // E0321–E0326 and E0908 point at the new password.
                case "E0321":
                case "E0322":
                case "E0323":
                case "E0324":
                case "E0325":
                case "E0326":
                case "E0908":
                    lbNewPasswordField.ForeColor = System.Drawing.Color.Red;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Like IsValidationError, but for top-level result codes of the forced-change reply. All
        /// four listed codes mark the old-password label.
        /// </summary>
        private bool IsValidationResponse(string strErrorResponseCode)
        {
            if (strErrorResponseCode == "E1031"
             || strErrorResponseCode == "E1032"
             || strErrorResponseCode == "E1033"
             || strErrorResponseCode == "E3024"
             )
            {
                lbOldPasswordField.ForeColor = System.Drawing.Color.Red;
                return true;
            }

            return false;
        }

        // パスワード変更リクエスト レスポンス処理
        private void onUpdateAuthenticationInfoResponse(OnsiteKasukonMessageParser.UpdateAuthenticationInfoResponse result)
        {
            // Runs first, so the buttons come back on every path below, including the silent
            // HTTP-error return.
            LeaveWaitGUI();

            // A non-zero HTTP error ends handling with no message or navigation; only the wait
            // state has been cleared.
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // The changed flag is read as text into a 2-char buffer. Empty or "0" counts as
                // false, and any other value as true.
                System.Text.StringBuilder sbChanged = new System.Text.StringBuilder(2);
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, sbChanged, sbChanged.Capacity);
                bool bChanged = string.IsNullOrEmpty(sbChanged.ToString()) || sbChanged.ToString() == "0" ? false : true;

                // On E4000, the omission and changed flags are reset to "0", but only if the flag
                // was set.
                if (result.resCd == "E4000" && bChanged)
                {
                    // パスワード初期化
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
                }

                // A message is shown only for E3011 with a recognised errCd. IsValidationError
                // runs on the UI thread because it recolours a label. Example: errCd "E0321"
                // reddens the new-password label and looks up "VALIDATION_ERROR_E0321_IF3_13".
                if (result.resCd == "E3011"
                    && (bool)this.Invoke(new Func<bool>(() => IsValidationError(result.errCd))))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        string strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF3_13");
                        showValidationError(strErrorMessage);
                    }));
                }

                // E4000 always ends in hide plus re-login, even when the E3011 branch did not
                // apply. The common-code branch is tried only for other codes, so a reply takes at
                // most one navigation.
                if (result.resCd == "E4000")
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Hide();

                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    }));
                }
                else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Hide();

                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    }));
                }

                return;
            }

            // Success: the new password replaces the stored one and the changed flag becomes "1".
            // tbNewPassword is read here, before any Invoke.
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, tbNewPassword.Text);
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "1");

            // The dialog, hide and re-login below run only when InvokeRequired is true, which
            // means the callback arrived on a thread other than the control's.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // ShowDialog blocks inside the Invoke until the user closes the dialog, so the
                    // hide and navigation happen only afterwards.
                    var dialog = new CommonDialog(EJGetString.getString("STR_S7_3_2"), EJGetString.getString("STR_S7_3"), "");
                    {
                        dialog.Owner = Program.GetMainForm();
                        dialog.ShowDialog();
                    }

                    this.Hide();

                    // Only a parent named "SettingsManagementLogin" triggers re-login after a
                    // successful change. Other parents just see the panel hide.
                    if (this.Parent.Name == "SettingsManagementLogin")
                    {
                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    }
                }));
            }
        }

        // 強制パスワード変更リクエスト レスポンス処理
        private void onForcePasswordChangeInfoResponse(OnsiteKasukonMessageParser.ForcePasswordChangeInfoResponse result)
        {
            // Same order as the normal-change callback: clear the wait state, then return silently
            // on an HTTP error.
            LeaveWaitGUI();

            if (result.nHTTTErrorCode != 0)
            {
                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                // IsValidationResponse runs here on the callback's thread and recolours the
                // old-password label itself. The message text is built inside Invoke.
                if (IsValidationResponse(result.resCd))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        string strErrorMessage;

                        // パスワードが異なったときはerrCdにもいるので、その場合はerrCdを.
                        if (IsValidationError(result.errCd))
                        {
                            // A matching errCd takes precedence over resCd for the message key.
                            // Example: resCd "E1031" with errCd "E0322" uses
                            // "VALIDATION_ERROR_E0322_IF_ForcePasswordChange"; with an unlisted
                            // errCd it uses "..._E1031_IF_ForcePasswordChange".
                            strErrorMessage = "VALIDATION_ERROR_" + result.errCd + "_IF_ForcePasswordChange";
                        }
                        else
                        {
                            strErrorMessage = "VALIDATION_ERROR_" + result.resCd + "_IF_ForcePasswordChange";
                        }

                        string strErrorMessageForDisplay = EJGetString.getString(strErrorMessage);

                        showValidationError(strErrorMessageForDisplay);
                    }));
                }

                // This is not an else-if, so a code that passes both checks shows its message and
                // also hides the panel and navigates.
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Hide();

                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    }));
                }
                return;
            }

            // The stored password and flag are updated just as in the normal path. No old-password
            // check applies because the request used the stored value.
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, tbNewPassword.Text);
            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "1");

            // As in the normal path, the dialog and hide run only when the callback is off the
            // control's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    var dialog = new CommonDialog(EJGetString.getString("STR_S7_3_2"), EJGetString.getString("STR_S7_3"), "");
                    {
                        dialog.Owner = Program.GetMainForm();
                        dialog.ShowDialog();
                    }

                    this.Hide();
                }));
            }

            // Called outside the Invoke, on whichever thread delivered the response, and after the
            // dialog has closed if it was shown.
            if (onChangeSuccessDelegate != null)
            {
                onChangeSuccessDelegate();
            }
        }

        /// <summary>
        /// Only a left press switches to the pressed image. Other buttons keep the normal image.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            // Every handler-bound button other than btnChangePassword uses the header image pair.
            // This must match the images set in the designer, or a press swaps to the wrong art.
            var button = (Button)sender;

            if (button.Name == "btnChangePassword")
            {
                button.BackgroundImage = Resources.settings_btn_menu_2_on;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// Release restores the normal image for any mouse button. This also covers the case where
        /// the left press changed it.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            var button = (Button)sender;

            if (button.Name == "btnChangePassword")
            {
                button.BackgroundImage = Resources.settings_btn_menu_2;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common;
            }
        }

        /// <summary>
        /// ボタン表示部分のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // The background image is stretched over the whole client area, and the text is drawn
            // on top of it. Button appearance comes from this handler, not from the button's own
            // rendering.
            System.Windows.Forms.Button _btn = (System.Windows.Forms.Button)sender;
            // 背景画像を描画する
            e.Graphics.DrawImage(_btn.BackgroundImage, _btn.ClientRectangle);
            // 文字を描画する

            System.Drawing.StringFormat format = new System.Drawing.StringFormat();		//文字列書式オブジェクトの作成
            // Centring on both axes keeps the caption in the middle of the stretched image
            // whatever the button size.
            format.Alignment = System.Drawing.StringAlignment.Center;					//水平位置を文字列の中央に設定
            format.LineAlignment = System.Drawing.StringAlignment.Center;               //垂直位置を文字列の中央に設定

            // A new brush and font are created on every paint and disposed at the end of the
            // handler.
            System.Drawing.Brush drawBrush = new System.Drawing.SolidBrush(_btn.ForeColor);

            // The font is fixed at 14.5 pixels, so the designer font does not affect the drawn
            // caption.
            System.Drawing.Font drawFont = new System.Drawing.Font("MS UI Gothic", 14.5f, System.Drawing.GraphicsUnit.Pixel);
            e.Graphics.DrawString(_btn.Text, drawFont, drawBrush, _btn.ClientRectangle, format);

            drawBrush.Dispose();
            drawFont.Dispose();
        }


        /// <summary>
        /// パスワード入力欄テキストボックス Enter処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNewPassword_Enter(object sender, System.EventArgs e)
        {
            // Masking starts when the box gains focus.
            tbNewPassword.PasswordChar = '*';
        }

        /// <summary>
        /// パスワード入力欄テキストボックス Leave処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNewPassword_Leave(object sender, System.EventArgs e)
        {
            // Masking is removed only when the box is left empty. A typed password stays masked
            // after focus moves on.
            if (tbNewPassword.Text == "")
            {
                tbNewPassword.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// Replaces the error text and re-stacks the fields below it. An empty message clears the
        /// text and returns before any layout change. Pass bAddPrefix false to show the message
        /// without the "VALIDATION_ERROR_PREFIX" line.
        /// </summary>
        private void showValidationError(string strErrorMessage, bool bAddPrefix = true)
        {
            lbValidationError.Text = "";
            if (String.IsNullOrEmpty(strErrorMessage))
            {
                return;
            }

            if (bAddPrefix)
            {
                lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + System.Environment.NewLine + strErrorMessage;
            }
            else
            {
                lbValidationError.Text = strErrorMessage;
            }

            // The error label goes to Top 10. Each later row is placed 10 px below the bottom of
            // the control above it, so row heights decide the final positions.
            lbValidationError.Visible = true;
            lbValidationError.Top = 10;

            // btnBack hidden means normal mode: the message labels and the old-password row are
            // shown again. In forced mode the force message is hidden to free the top of the panel
            // for the error.
            if (!btnBack.Visible) // 停止ダイアログから強制パスワード変更でない
            {
                lbMessage.Visible = true;
                lbMessage2.Visible = true;

                tbOldPassword.Visible = true;
                lbOldPasswordField.Visible = true;
            }
            else
            {
                lbForceMessage.Visible = false;
            }

            // This reads the visibility just set above. In normal mode it is always true, so
            // lbMessage2 attaches directly under the error only in forced mode with a hidden old
            // field.
            if (tbOldPassword.Visible) // 画面で入力可能なとき(=壁紙から新規設定でない)
            {
                tbOldPassword.Top = this.lbValidationError.Location.Y + this.lbValidationError.Height + 10;
                lbOldPasswordField.Top = tbOldPassword.Location.Y;

                lbMessage2.Top = tbOldPassword.Location.Y + tbOldPassword.Height + 10;
            }
            else
            {
                lbMessage2.Top = this.lbValidationError.Location.Y + this.lbValidationError.Height + 10;
            }

            // The new and repeat rows always follow lbMessage2, whichever branch placed it.
            tbNewPassword.Top = lbMessage2.Location.Y + lbMessage2.Height + 10;
            lbNewPasswordField.Top = tbNewPassword.Location.Y;

            tbRepeatNewPassword.Top = lbNewPasswordField.Location.Y + lbNewPasswordField.Height + 10;
            lbRepeatNewPasswordField.Top = tbRepeatNewPassword.Location.Y;
        }

        /// <summary>
        /// Clears error state: the error label is hidden and all three field labels go back to
        /// HotTrack. The error text itself is kept, and it is replaced on the next
        /// showValidationError.
        /// </summary>
        private void hideValidationError()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
            }

            lbOldPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
        }

        /// <summary>
        /// Hides Control.Show with new, so this layout runs only when the caller holds a
        /// SettingsChangePassword reference. A call through a base-type reference skips it.
        /// </summary>
        public new void Show()
        {
            // Any forced-mode state is undone before the normal layout is applied.
            hideValidationError();
            hideForceMessage();
            // The normal layout uses 20 px gaps after the messages and 10 px between rows, unlike
            // the 10 px spacing used under an error.
            tbOldPassword.Top = this.lbMessage.Location.Y + this.lbMessage.Height + 20;
            lbOldPasswordField.Top = tbOldPassword.Location.Y;

            lbMessage2.Top = tbOldPassword.Location.Y + tbOldPassword.Height + 10;

            tbNewPassword.Top = lbMessage2.Location.Y + lbMessage2.Height + 20;
            lbNewPasswordField.Top = tbNewPassword.Location.Y;

            tbRepeatNewPassword.Top = lbNewPasswordField.Location.Y + lbNewPasswordField.Height + 10;
            lbRepeatNewPasswordField.Top = tbRepeatNewPassword.Location.Y;

            // Showing the panel triggers VisibleChanged, which clears the inputs and moves focus
            // to the old-password box.
            base.Show();
        }

        /// <summary>
        /// Switches to forced mode. The guard on lbForceMessage.Visible makes repeat calls do
        /// nothing, and hideForceMessage is the matching reverse step.
        /// </summary>
        public void showForceMessage()
        {
            if (!lbForceMessage.Visible)
            {
                // パスワード再入力エラーを非表示にする
                hideValidationError();

                // The header swaps btnSettings for btnBack. showValidationError uses
                // btnBack.Visible as the forced-mode marker.
                btnSettings.Visible = false;
                btnBack.Visible = true;

                lbMessage.Visible = false;

                lbForceMessage.Top = 10;
                lbForceMessage.Visible = true;
                lbForceMessage.BringToFront();

                lbMessage2.Visible = true;

                // This must match the parent-name check in OnButtonClick. A hidden old field there
                // causes the stored password to be sent.
                if (this.Parent.Name == "SettingsDefaultCaution")
                {
                    // 初期パスワードでログイン後は、「現在のパスワード」を非表示にする。
                    tbOldPassword.Visible = false;
                    lbOldPasswordField.Visible = false;

                    lbMessage2.Top = lbForceMessage.Location.Y + lbForceMessage.Height + 10;
                }
                else
                {
                    tbOldPassword.Visible = true;
                    lbOldPasswordField.Visible = true;

                    tbOldPassword.Top = this.lbForceMessage.Location.Y + this.lbForceMessage.Height + 20;
                    lbOldPasswordField.Top = tbOldPassword.Location.Y;

                    lbMessage2.Top = tbOldPassword.Location.Y + tbOldPassword.Height + 10;
                }

                // 新しいパスワード欄の縦位置を調整
                tbNewPassword.Top = lbMessage2.Location.Y + lbMessage2.Height + 20;
                lbNewPasswordField.Top = tbNewPassword.Location.Y;

                // Here the repeat row is placed from the text box, while the other layouts place
                // it from the new-password label. Changing one layout without the other shifts the
                // repeat row.
                tbRepeatNewPassword.Top = tbNewPassword.Location.Y + tbNewPassword.Height + 10;
                lbRepeatNewPasswordField.Top = tbRepeatNewPassword.Location.Y;

            }
        }

        /// <summary>
        /// Undoes showForceMessage only if the force message is showing. Otherwise it leaves the
        /// controls as they are.
        /// </summary>
        public void hideForceMessage()
        {
            if (lbForceMessage.Visible)
            {
                btnSettings.Visible = true;
                btnBack.Visible = false;

                tbOldPassword.Visible = true;
                lbOldPasswordField.Visible = true;

                lbMessage.Visible = true;

                lbForceMessage.Visible = false;
                // SendToBack undoes the BringToFront from showForceMessage.
                lbForceMessage.SendToBack();

                // バリデーションエラーなどで赤字になったテキストを元に戻す
                lbOldPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
                lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
                lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            }
        }

        /// <summary>
        /// Returns 0 when every check passes and -1 otherwise. Every failing field's label turns
        /// red, but only the first failure's message is shown. Example: an empty old box and a
        /// too-short new password show only the "none" message, with both labels red.
        /// </summary>
        private int validateInput()
        {
            bool bNoError = true;

            // The old-password label is not reset here; checkPassword resets it when that field is
            // checked. When the field is hidden, its label keeps its current colour.
            lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;

            if (tbOldPassword.Visible)
            {
                if (checkPassword(lbOldPasswordField, tbOldPassword, true /*bDisplayError*/, true/*bOldPassword*/) != 0)
                {
                    bNoError = false;
                }
            }

            // bNoError is passed as bDisplayError, so this field's message appears only if no
            // earlier field failed.
            if (checkPassword(lbNewPasswordField, tbNewPassword, bNoError, false/*bOldPassword*/) != 0)
            {
                bNoError = false;
            }

            if (checkPassword(lbRepeatNewPasswordField, tbRepeatNewPassword, bNoError, false/*bOldPassword*/) != 0)
            {
                bNoError = false;
            }

            // The cross-field checks run only after each field passed on its own.
            if (bNoError)
            {
                if (tbNewPassword.Text != tbRepeatNewPassword.Text)
                {
                    lbNewPasswordField.ForeColor = System.Drawing.Color.Red;
                    lbRepeatNewPasswordField.ForeColor = System.Drawing.Color.Red;

                    // bNoError is always true at this point. The mismatch message is therefore
                    // always shown.
                    if (bNoError)
                    {
                        showValidationError(EJGetString.getString("VALIDATION_ERROR_PASSWORD_INCONSITENCE_CHANGE_PASSWORD"));
                    }

                    bNoError = false;
                }

                // This compares against the old box's current text, which may be typed input or
                // the stored password copied in on an earlier click.
                if (tbNewPassword.Text == tbOldPassword.Text)
                {
                    lbNewPasswordField.ForeColor = System.Drawing.Color.Red;

                    // After a mismatch, bNoError is already false, so the same-as-old message is
                    // suppressed and only the mismatch message stays.
                    if (bNoError)
                    {
                        showValidationError(EJGetString.getString("VALIDATION_ERROR_SAME_OLD_NEW_PASSWORD"));
                    }

                    bNoError = false;
                }
            }

            if (bNoError)
            {
                return 0;
            }

            return (-1);
        }

        /// <summary>
        /// Checks one field in order: empty, allowed characters, then length (new passwords only).
        /// It returns 0 and resets the label colour on a pass. On a failure it returns -1, turns
        /// the label red and shows the message only when bDisplayError is true.
        /// </summary>
        private int checkPassword(System.Windows.Forms.Label lb, System.Windows.Forms.TextBox tb, bool bDisplayError = true, bool bOldPassword = true)
        {
            string strErrMsg = "";

            if (String.IsNullOrEmpty(tb.Text))
            {
                strErrMsg = EJGetString.getString("VALIDATION_ERROR_PASSWORD_NONE");

            }
            else if (!ValidateInput.IsHalfWidthNumberLetterPassword(tb.Text))
            {
                // The character error message differs for the old and new field.
                if (bOldPassword)
                {
                    strErrMsg = EJGetString.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_OLD");
                }
                else
                {
                    strErrMsg = EJGetString.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE_CHANGE_PASSWORD_NEW");
                }
            }
            else if (!bOldPassword && !(tb.Text.Length >= ValidateInput.PASSWORD_MIN_LENGTH && tb.Text.Length <= ValidateInput.PASSWORD_MAX_LENGTH))
            {
                strErrMsg = EJGetString.getString("VALIDATION_ERROR_PASSWORD_LENGTH_CHANGE_PASSWORD_NEW");
            }
            else
            {
                lb.ForeColor = System.Drawing.SystemColors.HotTrack;
                return 0;
            }

            lb.ForeColor = System.Drawing.Color.Red;

            if (bDisplayError)
            {
                showValidationError(strErrMsg);
            }

            return -1;
        }

        /// <summary>
        /// Each time the panel becomes visible, all three inputs are cleared and the wait state is
        /// lifted. Hiding it leaves everything unchanged.
        /// </summary>
        private void SettingsChangePassword_VisibleChanged(object sender, System.EventArgs e)
        {
            if (((SettingsChangePassword)sender).Visible)
            {
                // 入力値をクリア
                this.tbOldPassword.Text = "";
                // The custom box is cleared through SetValue, and masking is removed to match the
                // Leave handler's empty-box state.
                this.tbNewPassword.SetValue("");
                this.tbNewPassword.PasswordChar = '\0';
                this.tbRepeatNewPassword.Text = "";

                // カーソルを移動
                this.tbOldPassword.Focus();

                // 待機状態解除
                this.LeaveWaitGUI();
            }
        }

        // リクエスト処理開始時の画面表示
        private void EnterWaitGUI()
        {
            // Code on a worker thread re-enters this method through Invoke, so the button changes
            // always run on the control's thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnterWaitGUI();
                }));
            }
            else
            {
                // All three buttons are disabled, including hidden ones. LeaveWaitGUI re-enables
                // them the same way.
                btnSettings.Enabled = false;
                btnBack.Enabled = false;
                btnChangePassword.Enabled = false;

                this.UseWaitCursor = true;
            }
        }

        // リクエスト処理終了時の画面表示
        private void LeaveWaitGUI()
        {
            // Same marshalling as EnterWaitGUI. The response callbacks can therefore call this
            // first from any thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    LeaveWaitGUI();
                }));
            }
            else
            {
                btnSettings.Enabled = true;
                btnBack.Enabled = true;
                btnChangePassword.Enabled = true;

                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は、true・それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose. The base class then
            // releases the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

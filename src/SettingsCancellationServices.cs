/*
 * Runs the on-site service cancellation questionnaire and sends it as a cancellation request.
 * Pressing the cancel button first validates the free comment, which also stores its converted
 * text in strConvertedQuestion6. It then turns each question's checked boxes into a "$"-separated
 * code string, disables the buttons and passes the request to OnsiteKasukonController. The reply
 * comes back through onCancelContract. On success it shows a completion page that hides this
 * screen and calls the completion delegate. On failure it may show a validation message, go to
 * re-login or go back to settings. Any change in this control's visibility clears every answer.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// オンサイト用サービス解約画面
    /// </summary>
    public partial class SettingsCancellationServices : UserControl
    {
        /// <summary>
        /// サービス解約完了の委譲
        /// </summary>
        public delegate void OnCancelServiceCompletedDelegate();
        /// <summary>
        /// 再ログイン画面への遷移の委譲
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        /// <summary>
        /// 設定画面への遷移の委譲
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// Separator between answer codes within one question's string; appendCode uses it, and the
        /// age part of question 5 hard-codes the same "$".
        /// </summary>
        private const string PARAM_SEPARATOR = "$";

        /// <summary>
        /// Host callbacks; each is checked for null before it is invoked, so a caller may pass null
        /// for any of them.
        /// </summary>
        private OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate;
        private OnMoveToReloginDelegate onMoveToReloginDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        /// <summary>
        /// Free comment after full-width conversion and CR/LF removal; checkFreeComment writes it
        /// and the request builder reads it, so validation must run before the request is built.
        /// </summary>
        private string strConvertedQuestion6 = "";
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="onCancelServiceCompletedDelegate">サービス解約完了の委譲</param>
        /// <param name="onMoveToReloginDelegate">再ログイン画面への遷移の委譲</param>
        /// <param name="onMoveToSettingsDelegate">設定画面への遷移の委譲</param>
        public SettingsCancellationServices(OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate,
            OnMoveToReloginDelegate onMoveToReloginDelegate,
            OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            // Must run first: tbAnswer6 is created here and is used for the placeholder set just
            // below.
            InitializeComponent();
            this.onCancelServiceCompletedDelegate = onCancelServiceCompletedDelegate;
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
            tbAnswer6.initialize(EJGetString.getString("STR_S7_3_6_Free_Answer_PlaceHolder"));
        }

        //--------------------------------------------------------------------
        // パラメータにセパレーターを付与する。
        //--------------------------------------------------------------------
        private void appendCode(ref String strAnswer, String strCode, bool bAppend)
        {
            // An unchecked option leaves the string untouched, so no empty slot or stray separator
            // is produced.
            if (!bAppend)
            {
                return;
            }

            // The separator goes only between codes: from "", adding "2" gives "2", and then
            // adding "7" gives "2$7".
            if (strAnswer != "")
            {
                strAnswer += PARAM_SEPARATOR;
            }
            strAnswer += strCode;
        }

        //--------------------------------------------------------------------
        // ボタンのクリックイベント
        //--------------------------------------------------------------------
        void OnButtonClick(System.Object sender, EventArgs e)
        {
            // Both buttons share this handler and are told apart by the Name set in the designer,
            // so renaming a button there changes which branch runs.
            String name = ((Button)sender).Name;
            if (name == "btnBack")
            {
                // 前画面にもどる
                hideValidationError();
                // Re-enables the buttons before hiding; hiding raises VisibleChanged, which clears
                // all answers.
                LeaveWaitGUI();
                this.Hide();
            }
            else if (name == "btnCancelContract")
            {
                // サービス解約
                hideValidationError();

                // Only the free comment is checked; on failure checkFreeComment has already shown
                // the message, so returning leaves it on screen.
                int nvalidateResultCode = validateInput();
                if (nvalidateResultCode != 0)
                {
                    return;
                }

                hideValidationError();

                // Disables both buttons while the request is pending; onCancelContract re-enables
                // them when the reply arrives.
                EnterWaitGUI();
                OnsiteKasukonMessageParser.CancelContractRequest req;
                req = new OnsiteKasukonMessageParser.CancelContractRequest();
                String strAnswer1 = "";
                // Each box maps to a fixed code, and codes are appended in call order, not numeric
                // order. With cbCostExpensive, cbEatBattery and cbBrokenAudio checked, the result
                // is "2$11$12". With nothing checked the field is "".
                appendCode(ref strAnswer1, "0", cbBasicFeeRequired.Checked);
                appendCode(ref strAnswer1, "1", cbBasicFeeExpensive.Checked);
                appendCode(ref strAnswer1, "2", cbCostExpensive.Checked);
                appendCode(ref strAnswer1, "3", cbOperationDifficult.Checked);
                appendCode(ref strAnswer1, "4", cbNotAlwaysUse.Checked);
                appendCode(ref strAnswer1, "5", cbDifficultRememberNumber.Checked);
                appendCode(ref strAnswer1, "6", cbPoorQuality.Checked);
                appendCode(ref strAnswer1, "7", cbNotWork.Checked);
                appendCode(ref strAnswer1, "8", cbEasierUsable.Checked);
                appendCode(ref strAnswer1, "9", cbAnswer1Other.Checked);
                appendCode(ref strAnswer1, "11", cbEatBattery.Checked);
                appendCode(ref strAnswer1, "20", cbFlatRateService.Checked);
                appendCode(ref strAnswer1, "12", cbBrokenAudio.Checked);
                appendCode(ref strAnswer1, "13", cbNoiseAudio.Checked);
                appendCode(ref strAnswer1, "14", cbDelayedAudio.Checked);
                appendCode(ref strAnswer1, "15", cbConfinedAudio.Checked);
                appendCode(ref strAnswer1, "16", cbSmallAudio.Checked);

                req.canResAns1 = strAnswer1;

                String strAnswer2 = "";
                // The codes here are neither ascending nor contiguous; the call order sets their
                // order in the string, e.g. cbSkype and cbAnswer2Other checked give "0$3".
                appendCode(ref strAnswer2, "0", cbSkype.Checked);
                appendCode(ref strAnswer2, "10", cbLineDenwa.Checked);
                appendCode(ref strAnswer2, "3", cbAnswer2Other.Checked);
                appendCode(ref strAnswer2, "6", cbLine.Checked);
                appendCode(ref strAnswer2, "7", cbSMARTalk.Checked);
                appendCode(ref strAnswer2, "8", cbRAKUTENDENWA.Checked);
                appendCode(ref strAnswer2, "9", cbLaLaCall.Checked);

                req.canResAns2 = strAnswer2;

                String strAnswer3 = "";
                // Codes 0 to 7 follow the checkbox order, so cbCheapCost and cbUsable checked give
                // "1$6".
                appendCode(ref strAnswer3, "0", cbCampain.Checked);
                appendCode(ref strAnswer3, "1", cbCheapCost.Checked);
                appendCode(ref strAnswer3, "2", cbMonthlyCheap.Checked);
                appendCode(ref strAnswer3, "3", cbFree.Checked);
                appendCode(ref strAnswer3, "4", cbGoodQuality.Checked);
                appendCode(ref strAnswer3, "5", cbReliable.Checked);
                appendCode(ref strAnswer3, "6", cbUsable.Checked);
                appendCode(ref strAnswer3, "7", cbAnswer3Other.Checked);

                req.canResAns3 = strAnswer3;

                String strAnswer4 = "";
                // Again in call order: cbAnswer4Other and cbCombiPayment checked give "9$17".
                appendCode(ref strAnswer4, "9", cbAnswer4Other.Checked);
                appendCode(ref strAnswer4, "13", cbBlockCall.Checked);
                appendCode(ref strAnswer4, "18", cbPushNotification.Checked);
                appendCode(ref strAnswer4, "19", cbAvaliableImage.Checked);
                appendCode(ref strAnswer4, "17", cbCombiPayment.Checked);

                req.canResAns4 = strAnswer4;

                // Built by hand as at most one gender code followed by at most one age code. The
                // else-if chains take the first checked box even if the exclusivity handlers were
                // bypassed. The age code gets a "$" only when a gender code precedes it: female
                // with cb30Age gives "1$4", cb30Age alone gives "4", and nothing checked gives "".
                String strAnswer5 = "";
                if (cbMale.Checked)
                {
                    strAnswer5 += "0";
                }
                else if (cbFemale.Checked)
                {
                    strAnswer5 += "1";
                }

                if (cb10Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "2" : "$2";
                }
                else if (cb20Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "3" : "$3";
                }
                else if (cb30Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "4" : "$4";
                }
                else if (cb40Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "5" : "$5";
                }
                else if (cb50Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "6" : "$6";
                }
                else if (cb60Age.Checked == true)
                {
                    strAnswer5 += (String.IsNullOrEmpty(strAnswer5)) == true ? "7" : "$7";
                }

                req.canResAns5 = strAnswer5;

                // Sends the text converted by the validation just run, not the raw contents of
                // tbAnswer6.
                req.canResAns6 = strConvertedQuestion6;
                
                // The reply is delivered to onCancelContract, which moves its UI work onto this
                // control's thread.
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).CancelContract(req, onCancelContract);
            }
        }

        /// <summary>
        /// 設定画面へ戻るエラーコードかの判定
        /// </summary>
        /// <param name="strErrorCode">エラーコード</param>
        /// <returns>判定結果</returns>
        private Boolean IsBackToSettingsErrorCode(String strErrorCode)
        {
            // Detail codes that send the user back to settings; onCancelContract consults this
            // only when resCd is "E3015".
            switch (strErrorCode)
            {
                case "E0391":
                case "E0392":
                case "E0393":
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// アンケート入力チェックエラーの判定
        /// </summary>
        /// <param name="strErrorResponseCode">エラーコード</param>
        /// <returns>判定結果</returns>
        private Boolean IsValidationError(String strErrorResponseCode)
        {
            // Besides returning true, a match turns the question 6 label red; hideValidationError
            // restores its colour.
            switch (strErrorResponseCode)
            {
                case "E0401":
                case "E0402":
                    lbQuestion6.ForeColor = System.Drawing.Color.Red;
                    return true;

                default:
                    return false;
            }
        }

        //--------------------------------------------------------------------
        // サービス利用停止操作応答
        //--------------------------------------------------------------------
        private void onCancelContract(OnsiteKasukonMessageParser.CancelContractResponse result)
        {
            // Buttons are re-enabled for every reply. When nHTTTErrorCode is nonzero nothing else
            // is done here, so the screen stays as it was.
            LeaveWaitGUI();
            if (result.nHTTTErrorCode == 0)
            {
                // All failure handling runs inside Invoke on the control's thread.
                if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                {
                    // サービス利用停止操作（失敗）
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        // Already on the UI thread here, so the inner Invoke runs at once. The
                        // message key is built from errCd: "E0401" gives
                        // "VALIDATION_ERROR_E0401_IF3_21".
                        if (result.resCd == "E3015" && IsValidationError(result.errCd))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // Headerにバリデーションエラーを表示する
                                String strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF3_21");
                                showValidationError(strErrorMessage, true);
                            }));
                        }

                        // The buffer's capacity of 2 is passed as the read limit. The flag counts
                        // as set unless the value is empty or "0".
                        StringBuilder sbPasswordChanged = new StringBuilder(2);
                        DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, sbPasswordChanged, sbPasswordChanged.Capacity);
                        bool isPasswordChanged = string.IsNullOrEmpty(sbPasswordChanged.ToString()) || sbPasswordChanged.ToString() == "0" ? false : true;

                        // On "E4000" with the flag set, both password settings are reset to "0"
                        // before moving to re-login.
                        if (result.resCd == "E4000" && isPasswordChanged)
                        {
                            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
                            DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
                        }

                        // Routing: "E4000" goes to re-login. Common on-site codes, or "E3015" with
                        // a back-to-settings detail code, go to settings. Anything else, such as
                        // "E3015" with "E0401", stays on this screen with whatever message was
                        // shown.
                        if (result.resCd == "E4000")
                        {
                            this.Hide();
                            if (onMoveToReloginDelegate != null)
                            {
                                onMoveToReloginDelegate();
                            }
                        }
                        else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd)
                            || (result.resCd == "E3015" && IsBackToSettingsErrorCode(result.errCd)))
                        {
                            this.Hide();
                            if (onMoveToSettingsDelegate != null)
                            {
                                onMoveToSettingsDelegate();
                            }
                        }

                    }));
                }
                else
                {
                    if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                    {
                        // Each success reply creates a new completion page, adds it as a child
                        // over this screen and hooks its VisibleChanged, so the page's visibility
                        // changes drive how this screen closes.
                        MethodInvoker showCompletePage = new MethodInvoker(() =>
                            {
                                // サービス利用停止が正常終了の場合は完了画面へ
                                SettingsCancellationComplete completePage = new SettingsCancellationComplete();

                                completePage.VisibleChanged += SettingsCancellationComplete_VisibleChanged;
                                this.Controls.Add(completePage);
                                completePage.BringToFront();
                                completePage.Show();
                            });
                        // Marshals only when called off the UI thread; otherwise the page is shown
                        // directly.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(showCompletePage);
                        }
                        else
                        {
                            showCompletePage();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Whenever the completion page's visibility changes, hides this screen and reports
        /// completion to the host; off the UI thread the work is queued with BeginInvoke rather
        /// than run at once.
        /// </summary>
        private void SettingsCancellationComplete_VisibleChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Hide();
                    if (
                        onCancelServiceCompletedDelegate != null)
                    {
                        onCancelServiceCompletedDelegate();
                    }
                }));
            }
            else
            {
                this.Hide();
                if (
                    onCancelServiceCompletedDelegate != null)
                {
                    onCancelServiceCompletedDelegate();
                }
            }
        }

        /// <summary>
        /// A left press swaps in the pressed image. btnCancelContract has its own pair of images;
        /// every other button sender gets the header image.
        /// </summary>
        void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Button btn = (Button)sender;
                if (btn.Name == "btnCancelContract")
                {
                    btn.BackgroundImage = _050Plus.Properties.Resources.settings_btn_menu_2_on;
                }
                else
                {
                    btn.BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
                }
            }
        }

        /// <summary>
        /// Restores the normal image on release of any mouse button, without checking which one.
        /// </summary>
        void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            if (btn.Name == "btnCancelContract")
            {
                btn.BackgroundImage = _050Plus.Properties.Resources.settings_btn_menu_2;
            }
            else
            {
                btn.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Owner-draws the button: the background image is stretched over the client area, then
        /// Text is centred in ForeColor. The font is a fixed typeface at 14.5 pixels, not the
        /// button's Font property.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", (float)14.5, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }

        private void pnQuestion5_Paint(object sender, PaintEventArgs e)
        {
        }

        //--------------------------------------------------------------------
        // バリデーションエラーの表示
        //--------------------------------------------------------------------
        void showValidationError(String strErrorMessage, bool bAddPrefix = true)
        {
            // Cleared first, so a null or empty message leaves the label blank while its
            // visibility and the layout stay unchanged.
            lbValidationError.Text = "";

            if (String.IsNullOrEmpty(strErrorMessage))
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

            // Layout shifts only on a hidden-to-visible change, so repeated calls don't push
            // pnBody down twice. Example: pnBody at y=50 and height 400 with a 30-high label puts
            // the label at y=50 and pnBody at y=80, height 370.
            if (!lbValidationError.Visible)
            {
                // 非表示->表示の場合はレイアウトを調整
                lbValidationError.Visible = true;
                lbValidationError.Location = new Point(pnBody.Location.X, pnBody.Location.Y);

                pnBody.Location = new Point(pnBody.Location.X, pnBody.Location.Y + lbValidationError.Size.Height);
                pnBody.Height = pnBody.Height - lbValidationError.Height;
            }
        }

        //--------------------------------------------------------------------
        // バリデーションエラーの非表示
        //--------------------------------------------------------------------
        void hideValidationError()
        {
            // Reverses that shift by moving pnBody back to the label's position and restoring its
            // height (back to y=50, height 400). This relies on the label still being where
            // showValidationError placed it.
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;

                pnBody.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
                pnBody.Height = pnBody.Height + lbValidationError.Height;
            }

            // Runs whether or not the label was visible, so the question 6 highlight is always
            // cleared.
            lbQuestion6.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private int validateInput()
        {
            // The free comment is the only check; true is passed as checkFreeComment's
            // bDisplayError. Returns 0 when valid and -1 otherwise.
            bool bValidationResult = true;

            if (this.checkFreeComment(bValidationResult) != 0)
            {
                bValidationResult = false;
            }

            if (bValidationResult)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        //--------------------------------------------------------------------
        // フリーコメント欄の入力チェック
        //--------------------------------------------------------------------
        private int checkFreeComment(bool bDisplayError = true)
        {
            String errorMessage = "";

            // Converts the text to full width and then strips CR and LF; the length limit is
            // therefore measured without line breaks, and this same text is what gets sent.
            this.strConvertedQuestion6 = ValidateInput.ToFullWidthString(tbAnswer6.Text);
            this.strConvertedQuestion6 = this.strConvertedQuestion6.Replace("\r", "").Replace("\n", "");

            // The character check comes first, so over-long text with invalid characters reports
            // only the character error.
            if (ValidateInput.IsZenkakuString(this.strConvertedQuestion6) == false)
            {
                errorMessage = EJGetString.getString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_CHARACTER_CODE");
            }
            else if (this.strConvertedQuestion6.Length > ValidateInput.CANCEL_CONTRACT_FREE_COMMENT_MAX_LENGTH)
            {
                errorMessage = EJGetString.getString("VALIDATION_ERROR_CANCEL_CONTRACT_FREE_COMMENT_LENGTH");
            }
            else
            {
                lbQuestion6.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }

            // The label turns red on either failure, even when bDisplayError is false and no
            // message is shown.
            lbQuestion6.ForeColor = System.Drawing.Color.Red;

            if (bDisplayError)
            {
                showValidationError(errorMessage, true);
            }
            return -1;
        }

        //--------------------------------------------------------------------
        // 画面が閉じられた場合は入力しているデータの削除を削除する。（誤操作が発生することを防ぐ）
        //--------------------------------------------------------------------
        void SettingsCancellationServices_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every visibility change, showing as well as hiding. Unchecking raises
            // CheckedChanged, but those handlers act only when a box becomes checked, so the reset
            // doesn't cascade.
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnQuestion1))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnQuestion2))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnQuestion3))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnQuestion4))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnQuestion5))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnGender))
            {
                checkbox.Checked = false;
            }
            foreach (CheckBox checkbox in CustomMethod.GetChildControls<CheckBox>(this.pnAge))
            {
                checkbox.Checked = false;
            }

            // Clears the comment, and the scroll reset below returns the list to its top for the
            // next visit.
            tbAnswer6.Text = "";

            // パネルのスクロール位置を表示位置へ移動させる
            this.pnBody.VerticalScroll.Value = 0;

            // Also restores the buttons in case the screen is hidden while a request is pending.
            LeaveWaitGUI();
        }

        //--------------------------------------------------------------------
        // 待機状態の開始・終了
        //--------------------------------------------------------------------
        private void EnterWaitGUI()
        {
            // Off the UI thread, it re-calls itself through Invoke and returns; the caller blocks
            // until the UI thread has run it.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnterWaitGUI();
                }));

                return;
            }

            btnBack.Enabled = false;
            btnCancelContract.Enabled = false;

            this.UseWaitCursor = true;
        }

        /// <summary>
        /// Mirror of EnterWaitGUI with the same thread handling; it is called from the reply
        /// handler, from the back button and on visibility change.
        /// </summary>
        private void LeaveWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    LeaveWaitGUI();
                }));

                return;
            }

            btnBack.Enabled = true;
            btnCancelContract.Enabled = true;

            this.UseWaitCursor = false;
        }

        //--------------------------------------------------------------------
        // 男女のチェックボックス、チェックボックス反応化処理
        //--------------------------------------------------------------------
        private void cbMale_CheckedChanged(object sender, EventArgs e)
        {
            // Makes the two gender boxes act as a pair of which at most one is checked; both may
            // be unchecked. Clearing the other box raises its handler, which does nothing because
            // it is now unchecked.
            if (((CheckBox)sender).Checked)
            {
                cbFemale.Checked = false;
            }
        }

        private void cbFemale_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cbMale.Checked = false;
            }
        }

        /// <summary>
        /// Each age handler clears the other five when its box becomes checked, so at most one age
        /// box is checked, and none may be.
        /// </summary>
        private void cb10Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb20Age.Checked = false;
                cb30Age.Checked = false;
                cb40Age.Checked = false;
                cb50Age.Checked = false;
                cb60Age.Checked = false;
            }
        }

        private void cb20Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb10Age.Checked = false;
                cb30Age.Checked = false;
                cb40Age.Checked = false;
                cb50Age.Checked = false;
                cb60Age.Checked = false;
            }
        }

        private void cb30Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb10Age.Checked = false;
                cb20Age.Checked = false;
                cb40Age.Checked = false;
                cb50Age.Checked = false;
                cb60Age.Checked = false;
            }
        }

        private void cb40Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb10Age.Checked = false;
                cb20Age.Checked = false;
                cb30Age.Checked = false;
                cb50Age.Checked = false;
                cb60Age.Checked = false;
            }
        }

        private void cb50Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb10Age.Checked = false;
                cb20Age.Checked = false;
                cb30Age.Checked = false;
                cb40Age.Checked = false;
                cb60Age.Checked = false;
            }
        }

        /// <summary>
        /// Same rule for the last age box; a new age box needs its own handler and a line in each
        /// of the other five.
        /// </summary>
        private void cb60Age_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cb10Age.Checked = false;
                cb20Age.Checked = false;
                cb30Age.Checked = false;
                cb40Age.Checked = false;
                cb50Age.Checked = false;
            }
        }
    }
}

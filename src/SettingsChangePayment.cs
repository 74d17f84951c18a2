/*
 * Shows and edits the account's payment settings. SetPaymentInfo reads the payMeans code of a user
 * info response and either opens the card-change panel, with expiry month and year lists built
 * from the current date, or the inquiry panel, which shows chargReferID. Pressing the change
 * button checks the card number and security code locally. When the stored method is
 * PAYMENT_METHOD_OCN it also asks for confirmation, then enters the wait state and sends an update
 * request through OnsiteKasukonController, with onUpdateCreditCardInfo as the callback. That
 * callback leaves the wait state and either marks rejected fields, starts relogin on E4000, or
 * confirms success and hides the control. IsOCNMethod, skyNNo and userInfoResult are set by
 * SetPaymentInfo and read later by the click handler and the callback, so SetPaymentInfo must run
 * before the change button is used.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    public partial class SettingsChangePayment : UserControl
    {
        /// <summary>
        /// Compared as strings against payMeans; credit card and OCN open the card-change panel,
        /// every other code opens the inquiry panel.
        /// </summary>
        public static readonly string PAYMENT_METHOD_INVOICE = "01";
        public static readonly string PAYMENT_METHOD_OCN = "02";
        public static readonly string PAYMENT_METHOD_CREDIT_CARD = "03";
        public static readonly string PAYMENT_METHOD_TRANSFER = "99";

        /// <summary>
        /// Called with no arguments on the UI thread after an E4000 response, once this control has
        /// been hidden.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        /// <summary>
        /// Response last passed to SetPaymentInfo; after a successful update from the OCN method,
        /// its payMeans is rewritten to PAYMENT_METHOD_CREDIT_CARD.
        /// </summary>
        private OnsiteKasukonMessageParser.UserInfoResponse userInfoResult;
        private OnMoveToReloginDelegate onMoveToReloginDelegate = null;
        /// <summary>
        /// True only when SetPaymentInfo saw PAYMENT_METHOD_OCN; decides whether the confirmation
        /// dialog appears before sending.
        /// </summary>
        private bool IsOCNMethod = false;
        /// <summary>
        /// Inserted into the OCN warning text through String.Format.
        /// </summary>
        private string skyNNo = "";

        public SettingsChangePayment(OnMoveToReloginDelegate onMoveToReloginDelegate)
        {
            InitializeComponent();
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;

            // A true result picks the English illustration; any other result keeps the default
            // image the designer also sets.
            if (MainForm.getLanguage() == true) // for English
            {
                this.pictureBox1.BackgroundImage = Resources.illust_0207_01_eng;

            }
            else
            {
                this.pictureBox1.BackgroundImage = Resources.illust_0207_01;
            }
        }

        public void SetPaymentInfo(OnsiteKasukonMessageParser.UserInfoResponse result)
        {
            // Re-enables the buttons in case an earlier request left the control in the wait
            // state.
            LeaveWaitGUI();
            // Both flags are reset on each call so an earlier OCN response cannot carry over to a
            // different payment method.
            this.btnOCNLink.Visible = false;
            IsOCNMethod = false;

            if (result.payMeans == PAYMENT_METHOD_CREDIT_CARD || result.payMeans == PAYMENT_METHOD_OCN)
            {
                // The month list is preselected to the current month and the year list starts at
                // the current year. For example, "MM" of "07" parses to 7 and selects index 6,
                // "07".
                DateTime dt = DateTime.Now;
                string strYear = dt.ToString("yyyy");
                int nYear = int.Parse(strYear);
                string strMonth = dt.ToString("MM");
                // Clearing first keeps repeated calls from adding the months and years twice.
                cbExpireMonth.Items.Clear();
                cbExpireYear.Items.Clear();
                cbExpireMonth.Items.Add("01");
                cbExpireMonth.Items.Add("02");
                cbExpireMonth.Items.Add("03");
                cbExpireMonth.Items.Add("04");
                cbExpireMonth.Items.Add("05");
                cbExpireMonth.Items.Add("06");
                cbExpireMonth.Items.Add("07");
                cbExpireMonth.Items.Add("08");
                cbExpireMonth.Items.Add("09");
                cbExpireMonth.Items.Add("10");
                cbExpireMonth.Items.Add("11");
                cbExpireMonth.Items.Add("12");
                cbExpireMonth.SelectedIndex = int.Parse(strMonth) - 1;
                cbExpireMonth.BeginUpdate();
                // DropDownList stops free typing, so Text is always one of the listed items when
                // it is used to build creditEx.
                cbExpireMonth.DropDownStyle = ComboBoxStyle.DropDownList;
                cbExpireMonth.EndUpdate();

                // Sixteen consecutive years: the current year N through N+15.
                for (int i = 0; i < 16; i++)
                {
                    strYear = nYear.ToString();
                    this.cbExpireYear.Items.Add(strYear);
                    nYear++;
                }
                cbExpireYear.SelectedIndex = 0;
                cbExpireYear.BeginUpdate();
                cbExpireYear.DropDownStyle = ComboBoxStyle.DropDownList;
                cbExpireYear.EndUpdate();

                pnChangeCreditCardInfo.Show();
                pnInquiryPayment.Hide();

                if (result.payMeans == PAYMENT_METHOD_OCN)
                {
                    IsOCNMethod = true;
                    skyNNo = result.skyNNo;
                }
            }
            else if (result.payMeans == PAYMENT_METHOD_INVOICE || result.payMeans == PAYMENT_METHOD_TRANSFER)
            {
                pnChangeCreditCardInfo.Hide();
                pnInquiryPayment.Show();
                lbInquiryIDValue.Text = result.chargReferID;
            }
            else
            {
                pnChangeCreditCardInfo.Hide();
                pnInquiryPayment.Show();
                lbInquiryIDValue.Text = result.chargReferID;
            }

            this.userInfoResult = result;
        }

        /// <summary>
        /// Both header and change buttons share this handler and are told apart by their designer
        /// Name, so renaming either control changes which branch runs.
        /// </summary>
        private void OnButtonClick(Object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;

            if (name == "btnSettings")
            {
                hideValidationError();
                // Going back to the management screen casts Parent to SettingsManagement, so this
                // control must be hosted directly inside one.
                LeaveWaitGUI();
                ((SettingsManagement)(this.Parent)).showManagement();
            }
            else if (name == "btnChange")
            {
                hideValidationError();

                // A non-zero result means the first failing check has already shown its message
                // and coloured its label.
                if (validateInput() != 0)
                {
                    return;
                }

                hideValidationError();

                OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest request = new OnsiteKasukonMessageParser.UpdateCreditCardInfoRequest();
                request.creditNm = tbCardNumber.Text;
                request.secuCd = tbSecurityCode.Text;
                // Expiry is sent as year then month, yyyyMM, six digits taken from the two combo
                // boxes.
                request.creditEx = cbExpireYear.Text + cbExpireMonth.Text;

                // Warning dialog when using OCN
                bool isSend = true;
                // Only the OCN case can withhold sending; any result other than DialogResult.Yes,
                // including closing the dialog, drops the request without entering the wait state.
                if (IsOCNMethod)
                {
                    isSend = false;

                    WarningDialog dialog = new WarningDialog(
                                                        EJGetString.getString("OCN_WARNING_POPUP_TITLE"),
                                                        EJGetString.getString("CHANGEPAYMENT_OCN_ASK"),
                                                        String.Format(EJGetString.getString("CHANGEPAYMENT_OCN_WARNING"), skyNNo),
                                                        EJGetString.getString("STR_C_OK"),
                                                        EJGetString.getString("STR_C_CANCEL"));
                    dialog.Owner = Program.GetMainForm();
                    dialog.ShowDialog();
                    if (dialog.DialogResult == DialogResult.Yes)
                    {
                        isSend = true;
                    }
                }

                if (isSend)
                {
                    // The buttons stay disabled until onUpdateCreditCardInfo calls LeaveWaitGUI,
                    // which prevents a second request while one is pending.
                    EnterWaitGUI();
                    // The callback checks InvokeRequired and marshals its UI work, so it can be
                    // called on a thread other than the UI thread.
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UpdateCreditCardInfo(request, this.onUpdateCreditCardInfo);
                }
            }
        }

        /// <summary>
        /// Maps a server errCd to the labels it concerns and turns them red. It returns false for
        /// unknown codes, so no message is shown for them. It touches controls, so callers off the
        /// UI thread go through Invoke.
        /// </summary>
        private bool IsValidationError(string strErrorResponseCode)
        {
            switch (strErrorResponseCode)
            {
                case "E0211":
                case "E0212":
                case "E0213":
                    lbCardNumber.ForeColor = Color.Red;
                    return true;
                case "E0221":
                case "E0222":
                case "E0223":
                    lbSecurityCode.ForeColor = Color.Red;
                    return true;
                case "E0231":
                case "E0232":
                case "E0233":
                case "E0234":
                    lbExpriedDate.ForeColor = Color.Red;
                    return true;
                case "E0341":
                case "E0342":
                case "E0343":
                    lbCardNumber.ForeColor = Color.Red;
                    lbSecurityCode.ForeColor = Color.Red;
                    lbExpriedDate.ForeColor = Color.Red;
                    return true;
            }

            return false;
        }

        private void onUpdateCreditCardInfo(OnsiteKasukonMessageParser.UpdateCreditCardInfoResponse result)
        {
            // Runs first on every outcome, so the buttons are re-enabled even on HTTP errors,
            // which return without any message here.
            LeaveWaitGUI();

            if (result.nHTTTErrorCode != 0)
            {
                // HTTP error
                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {

                // Capacity 2 is also passed as the buffer size for the stored flag; any non-empty
                // value other than "0" counts as password changed.
                StringBuilder sbPasswordChanged = new StringBuilder(2);
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, sbPasswordChanged, sbPasswordChanged.Capacity);
                bool passwordChanged = false;
                if (!String.IsNullOrEmpty(sbPasswordChanged.ToString()) && sbPasswordChanged.ToString() != "0")
                {
                    passwordChanged = true;
                }
                // When E4000 arrives and the flag was set, both the omission and changed settings
                // are reset to "0" before relogin starts.
                if (result.resCd == "E4000" && passwordChanged)
                {
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
                }
                // Needs both E3014 and an errCd that IsValidationError knows. The message key is
                // built as VALIDATION_ERROR_ + errCd + _IF3_19, for example errCd E0212 gives
                // VALIDATION_ERROR_E0212_IF3_19.
                if (result.resCd == "E3014" && (bool)this.Invoke(new Func<bool>(() => IsValidationError(result.errCd))))
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        String message = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF3_19");
                        this.showValidationError(message, true);
                    }));
                }
                // Runs for every E4000, whether or not the password flag was set; the relogin
                // delegate is skipped when null.
                if (result.resCd == "E4000")
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    }));
                }

                // Every non-success code ends here, so the success dialog and the payMeans rewrite
                // only happen on success.
                return;
            }

            // Both branches do the same work: a modal confirmation owned by the main form, then
            // hiding the control, marshalled only when called off the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    CommonDialog dialog = new CommonDialog(
                                                        EJGetString.getString("STR_S7_4A_2"),
                                                        EJGetString.getString("STR_S7_4"),
                                                        "");
                    dialog.Owner = Program.GetMainForm();
                    dialog.ShowDialog();

                    // Rewrites the stored response so it now reports credit card, since the update
                    // has replaced the OCN method.
                    if (IsOCNMethod)
                    {
                        userInfoResult.payMeans = PAYMENT_METHOD_CREDIT_CARD;
                    }

                    this.Hide();
                }));
            }
            else
            {
                CommonDialog dialog = new CommonDialog(
                                                    EJGetString.getString("STR_S7_4A_2"),
                                                    EJGetString.getString("STR_S7_4"),
                                                    "");
                dialog.Owner = Program.GetMainForm();
                dialog.ShowDialog();

                if (IsOCNMethod)
                {
                    userInfoResult.payMeans = PAYMENT_METHOD_CREDIT_CARD;
                }

                this.Hide();
            }
        }

        /// <summary>
        /// Only a left press swaps in the pressed image; btnChange gets its own image and any other
        /// sender gets the header image.
        /// </summary>
        private void OnButtonMouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button button = (Button)sender;
            if (button.Name == "btnChange")
            {
                button.BackgroundImage = Resources.settings_btn_menu_2_on;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// Restores the normal image on any mouse button release, matching the swap in
        /// OnButtonMouseDown.
        /// </summary>
        private void OnButtonMouseUp(Object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            if (button.Name == "btnChange")
            {
                button.BackgroundImage = Resources.settings_btn_menu_2;
            }
            else
            {
                button.BackgroundImage = Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Custom drawing stretches BackgroundImage over the whole client area and then centres
        /// Text in a 14.5-pixel font, so the image swaps from the mouse handlers are what show as
        /// the pressed state.
        /// </summary>
        private void Button_Paint(Object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            Graphics g = e.Graphics;

            g.DrawImage(button.BackgroundImage, button.ClientRectangle);

            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new System.Drawing.Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);

            g.DrawString(button.Text, font, brush, button.ClientRectangle, f);
            brush.Dispose();
        }

        /// <summary>
        /// Digits and backspace pass through and every other key is swallowed. Pasted text does not
        /// go through KeyPress, so the validation checks still test the content.
        /// </summary>
        private void tbKeyPress_forNumber(object sender, KeyPressEventArgs e)
        {
            if ('0' <= e.KeyChar && e.KeyChar <= '9')
            {
                return;
            }

            if (e.KeyChar != ValidateInput.KEY_PRESS_BACKSPACE_KEY)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the fixed address with the system's default handler through Process.Start.
        /// </summary>
        private void btnOCNLink_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://login.ocn.ne.jp/auth/s2001/pc/AuthLoginDisplay.action");
        }

        private void cbExpireYear_SelectChanged(object sender, EventArgs e)
        {
        }

        private void cbExpireMonth_SelectChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the text each time, optionally with the localized prefix on its own line; an
        /// empty message only clears the text and leaves the layout alone.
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
                lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + Environment.NewLine + strErrorMessage;
            }
            else
            {
                lbValidationError.Text = strErrorMessage;
            }

            // The layout shifts only when the label first appears, so repeated errors do not push
            // the panel further. For example, with the panel at Y=100, height 400, and a label
            // height of 30, the label moves to Y=100 and the panel to Y=130, height 370.
            if (!lbValidationError.Visible)
            {
                lbValidationError.Visible = true;

                lbValidationError.Location = new Point(pnChangeCreditCardInfo.Location.X, pnChangeCreditCardInfo.Location.Y);
                pnChangeCreditCardInfo.Location = new Point(pnChangeCreditCardInfo.Location.X, pnChangeCreditCardInfo.Location.Y + lbValidationError.Size.Height);
                pnChangeCreditCardInfo.Height = pnChangeCreditCardInfo.Height - lbValidationError.Height;
            }
        }

        /// <summary>
        /// Undoes showValidationError by moving the panel back to the label's saved position and
        /// height. It also resets all three field labels to HotTrack, including those coloured by
        /// IsValidationError.
        /// </summary>
        private void hideValidationError()
        {
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;

                pnChangeCreditCardInfo.Location = new Point(lbValidationError.Location.X, lbValidationError.Location.Y);
                pnChangeCreditCardInfo.Height = pnChangeCreditCardInfo.Height + lbValidationError.Height;
            }

            lbCardNumber.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbSecurityCode.ForeColor = System.Drawing.SystemColors.HotTrack;
            lbExpriedDate.ForeColor = System.Drawing.SystemColors.HotTrack;
        }

        /// <summary>
        /// Both checks always run so each faulty field is coloured red, but only the first error is
        /// displayed. For example, an empty card number shows its message and sets bTotalResult
        /// false, so the security check then runs with display off and only colours its label.
        /// </summary>
        private int validateInput()
        {
            bool bTotalResult = true;

            if (checkCreditCardNumber(bTotalResult) != 0)
            {
                bTotalResult = false;
            }

            if (checkSecurityCodeNumber(bTotalResult) != 0)
            {
                bTotalResult = false;
            }

            if (bTotalResult)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Rules are tried in order (empty, half-width digits, length within the ValidateInput
        /// bounds) and only the first failing rule supplies the message.
        /// </summary>
        private int checkCreditCardNumber(bool bDisplayError = true)
        {
            string strErrorMessage = "";

            if (String.IsNullOrEmpty(tbCardNumber.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumber(tbCardNumber.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_CHARACTER_CODE");
            }
            else if (tbCardNumber.Text.Length < ValidateInput.CREDIT_CARD_NUMBER_MIN_LENGTH || ValidateInput.CREDIT_CARD_NUMBER_MAX_LENGTH < tbCardNumber.Text.Length)
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_CREDIT_CARD_NUMBER_LENGTH");
            }

            if (!String.IsNullOrEmpty(strErrorMessage))
            {
                lbCardNumber.ForeColor = Color.Red;
                if (bDisplayError)
                {
                    this.showValidationError(strErrorMessage);
                }
                return -1;
            }

            lbCardNumber.ForeColor = System.Drawing.SystemColors.HotTrack;

            return 0;
        }

        /// <summary>
        /// Same three rules as checkCreditCardNumber, applied to the security code with its own
        /// length bounds and messages.
        /// </summary>
        private int checkSecurityCodeNumber(bool bDisplayError = true)
        {
            string strErrorMessage = "";

            if (String.IsNullOrEmpty(tbSecurityCode.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_SECURITY_CODE_NONE");
            }
            else if (!ValidateInput.IsHalfWidthNumber(tbSecurityCode.Text))
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_SECURITY_CODE_CHARACTER_CODE");
            }
            else if (tbSecurityCode.Text.Length < ValidateInput.SECURITY_CODE_MIN_LENGTH || ValidateInput.SECURITY_CODE_MAX_LENGTH < tbSecurityCode.Text.Length)
            {
                strErrorMessage = EJGetString.getString("VALIDATION_ERROR_SECURITY_CODE_LENGTH");
            }

            if (!String.IsNullOrEmpty(strErrorMessage))
            {
                lbSecurityCode.ForeColor = Color.Red;
                if (bDisplayError)
                {
                    this.showValidationError(strErrorMessage);
                }
                return -1;
            }

            lbSecurityCode.ForeColor = System.Drawing.SystemColors.HotTrack;

            return 0;
        }

        /// <summary>
        /// Fires on both show and hide, so card number and security code never survive a visibility
        /// change; the wait state is cleared too.
        /// </summary>
        private void SettingsChangePayment_VisibleChanged(object sender, EventArgs e)
        {
            this.tbCardNumber.Text = "";
            this.tbSecurityCode.Text = "";

            LeaveWaitGUI();
        }

        /// <summary>
        /// When called off the UI thread, it re-calls itself through Invoke and returns, so the
        /// control changes below always run on the UI thread.
        /// </summary>
        private void EnterWaitGUI()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(
                    new MethodInvoker(
                        delegate ()
                        {
                            EnterWaitGUI();
                        }
                        )
                );
                return;
            }

            btnSettings.Enabled = false;
            btnChange.Enabled = false;
            UseWaitCursor = true;
        }

        /// <summary>
        /// Mirror of EnterWaitGUI: it marshals the same way, re-enables both buttons and clears the
        /// wait cursor.
        /// </summary>
        private void LeaveWaitGUI()
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(
                    new MethodInvoker(
                        delegate ()
                        {
                            LeaveWaitGUI();
                        }
                    )
                );
                return;
            }

            btnSettings.Enabled = true;
            btnChange.Enabled = true;
            UseWaitCursor = false;
        }
    }
}

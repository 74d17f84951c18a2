/*
 * Shows a form for entering a telephone number and password and sends them as an initialize
 * request. The request goes through the default OnsiteKasukonController, and the reply arrives in
 * onDisplayInitializeForm. A success reply opens the SettingsDefaultCaution overlay, or a
 * SettingsDefaultOutside overlay for the not-recommended-terminal code. The overlays report back
 * through onInitializeFinished and onMoveToSettings, which hide this control, call the owner's
 * delegates and clear MainForm.bControlLogin. Static prefill values set by setTextBox are copied
 * into the text boxes whenever visibility changes. All control updates from the reply are
 * marshalled to the UI thread with Invoke or BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsDefault : UserControl
    {
        /// <summary>
        /// Static, so every instance shares these prefill values. setTextBox fills them,
        /// SettingsDefault_VisibleChanged reads them, and any button click in OnButtonClick clears
        /// them.
        /// </summary>
        private static string strTelNum_initset = "";
        private static string strPassWord_initset = "";
        /// <summary>
        /// Owner callback. It receives the bSuccess flag that the caution overlay reports through
        /// onInitializeFinished.
        /// </summary>
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnMoveToSettingsDelegate();
        private OnInitializeFinishedDelegate onInitializeFinishedDelegate;
        /// <summary>
        /// Created once in the constructor and kept on top of this control's own children.
        /// showDefault and showCaution hide or show it.
        /// </summary>
        private SettingsDefaultCaution settingsDefaultCaution;
        /// <summary>
        /// Last success reply from onDisplayInitializeForm. moveToCaution reads its userAppState,
        /// so it must be set before moveToCaution runs.
        /// </summary>
        private OnsiteKasukonMessageParser.DisplayInitializeFormResponse result;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnSettingStart;
        private System.Windows.Forms.Button btnForgotPassword;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTelNumberField;
        private System.Windows.Forms.Label lbPasswordField;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTelNumber;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbValidationError;
        private System.Windows.Forms.Button btnWelcomeMenu;

        public SettingsDefault(OnInitializeFinishedDelegate onInitializeFinishedDelegate,
            OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();//Visualコンポーネントを配置する
            // MainForm.bInitialized picks which header button appears: btnSettings when true,
            // btnWelcomeMenu when false. SettingsInitialized and SettingsnotInitialize switch the
            // same pair later.
            if (MainForm.bInitialized)
            {
                btnSettings.Show();
                btnWelcomeMenu.Hide();
            }
            else
            {
                btnSettings.Hide();
                btnWelcomeMenu.Show();
            }

            this.onInitializeFinishedDelegate = onInitializeFinishedDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;

            settingsDefaultCaution = new SettingsDefaultCaution();
            Controls.Add(settingsDefaultCaution);
            // BringToFront keeps the overlay above the header and content panels when it is shown.
            // The showDefault call right after starts it hidden.
            settingsDefaultCaution.BringToFront();

            showDefault();
        }

        public void showDefault() {
            settingsDefaultCaution.Hide();
        }
        public void showCaution() {
            settingsDefaultCaution.Show();
            // Sets the flag that onMoveToSettings and onInitializeFinished clear again when the
            // caution flow ends.
            MainForm.bControlLogin = true;
        }

        public void moveToCaution() {
            showCaution();
            // Passes this control's own handlers as callbacks, so the caution overlay's outcome
            // comes back through this control. Convert.ToInt32 throws if userAppState is not
            // numeric.
            settingsDefaultCaution.SetUserPassword(tbTelNumber.Text, tbPassword.Text,
                Convert.ToInt32(result.userAppState),
                new SettingsDefaultCaution.OnInitializeFinishedDelegate(onInitializeFinished),
                new SettingsDefaultCaution.OnMoveToSettingsDelegate(onMoveToSettings));
        }

        public void SettingsInitialized() {
            btnSettings.Show();
            btnWelcomeMenu.Hide();
        }
        public void SettingsnotInitialize() {
            btnSettings.Hide();
            btnWelcomeMenu.Show();
        }

        private void onMoveToSettings()
        {
            // Hides itself before notifying the owner, then clears the login flag that showCaution
            // set.
            Hide();
            if (onMoveToSettingsDelegate != null)
            {
                onMoveToSettingsDelegate();
            }
            MainForm.bControlLogin = false;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Dispatch depends on the Name strings set in InitializeComponent. A button renamed
            // there no longer matches any branch below.
            string strName = ((Button)sender).Name;

            // Clicking any of the four buttons discards pending prefill values, so the next
            // visibility change empties the text boxes.
            if (strTelNum_initset != "" || strPassWord_initset != "")
            {
                strTelNum_initset = "";
                strPassWord_initset = "";
            }

            if (strName == "btnSettings")
            {
                hideValidationError();
                LeaveWaitGUI();
                showDefault();

                ((Settings)(this.Parent)).showSettings();
                SettingsRegistry.setSubIndex(0);
            }
            else if (strName == "btnSettingStart")
            {
                hideValidationError();
                // Validation stops here, and the error it found stays on screen. No request is
                // sent and the wait state is not entered.
                if (validateInput() != 0)
                {
                    return;
                }
                hideValidationError();
                // Disables the buttons until onDisplayInitializeForm calls LeaveWaitGUI, which
                // blocks a second request while one is pending.
                EnterWaitGUI();
                OnsiteKasukonMessageParser.DisplayInitializeFormRequest request = new OnsiteKasukonMessageParser.DisplayInitializeFormRequest();
                request.no050 = tbTelNumber.Text;
                request.pw050 = tbPassword.Text;
                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).DisplayInitializeForm(request, onDisplayInitializeForm);
            }
            else if (strName == "btnForgotPassword")
            {
                // A new overlay is created and added on every click. Its success callback hides
                // this control, and its other callback goes through onMoveToSettings.
                SettingsIssueTemporaryPassword issueTemporaryPassword = new SettingsIssueTemporaryPassword(
                    OnsiteKasukonMessageParser.OriginalScreen.OriginalScreenInitialize,
                    OnIssueTemporaryPasswordSuccess,
                    onMoveToSettings);
                Controls.Add(issueTemporaryPassword);
                issueTemporaryPassword.Show();
                issueTemporaryPassword.BringToFront();
            }
            else if (strName == "btnWelcomeMenu")
            {
                hideValidationError();
                LeaveWaitGUI();
                showDefault();

                ((Settings)(this.Parent)).showWelcomeMenu();
                SettingsRegistry.setSubIndex(0);
            }
        }

        private void OnIssueTemporaryPasswordSuccess()
        {
            Hide();
        }
        
        /// <summary>
        /// Reply codes E1012 and E1013 count here as a reason to hide this control, alongside the
        /// common codes checked in onDisplayInitializeForm.
        /// </summary>
        private bool IsBackToSettingsErrorResponseCode(string strErrorResponseCode)
        {
            if ((strErrorResponseCode == "E1012")
                || (strErrorResponseCode == "E1013"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Besides answering, this method colours the field label red: the telephone label for
        /// E1021–E1023 and the password label for E1031–E1035. hideValidationError resets both
        /// colours.
        /// </summary>
        private bool IsValidationError(string strErrorResponseCode)
        {
            switch(strErrorResponseCode)
            {
                case "E1021":
                case "E1022":
                case "E1023":
                    lbTelNumberField.ForeColor = System.Drawing.Color.Red;
                    return true;
                case "E1031":
                case "E1032":
                case "E1033":
                case "E1034":
                case "E1035":
                    lbPasswordField.ForeColor = System.Drawing.Color.Red;
                    return true;
                default:
                    break;
            }
            return false;
        }

        private void onDisplayInitializeForm(OnsiteKasukonMessageParser.DisplayInitializeFormResponse result)
        {
            // Runs first so the buttons come back on every reply. When nHTTTErrorCode is non-zero,
            // the method returns with no message.
            LeaveWaitGUI();
            if (result.nHTTTErrorCode != 0)
            {
                return;
            }
            if ((result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                && (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL))
            {
                // For resCd "E1031", the message key becomes "VALIDATION_ERROR_E1031_IF3_1". A
                // code can match both this check and the hide check below, in which case the
                // message is set and the control is then hidden.
                if (IsValidationError(result.resCd))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        string strError = EJGetString.getString("VALIDATION_ERROR_" + result.resCd + "_IF3_1");
                        showValidationError(strError);
                    });
                }
                if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd)
                    || IsBackToSettingsErrorResponseCode(result.resCd))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        Hide();
                    });
                }
            }
            else
            {
                // The success branch runs only through BeginInvoke, which queues the work on the
                // UI thread without waiting for it.
                if (InvokeRequired)
                {
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        hideValidationError();
                        if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                        {
                            // Stored before moveToCaution, which reads result.userAppState.
                            this.result = result;
                            moveToCaution();
                        }
                        else if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS_NOT_RECOMMENDED_TERMINAL)
                        {
                            this.result = result;
                            // For the not-recommended-terminal code, the reply is stored and a
                            // SettingsDefaultOutside overlay is layered on top. The caution
                            // overlay is not shown in this case.
                            SettingsDefaultOutside settingsDefaultOutside = new SettingsDefaultOutside();
                            Controls.Add(settingsDefaultOutside);
                            settingsDefaultOutside.Show();
                            settingsDefaultOutside.BringToFront();
                        }
                    });
                }
            }
        }

        private void onInitializeFinished(bool bSuccess)
        {
            // Same order as onMoveToSettings: hide, notify the owner's delegate if it is set, then
            // clear MainForm.bControlLogin.
            Hide();
            if (onInitializeFinishedDelegate != null)
            {
                onInitializeFinishedDelegate(bSuccess);
            }
            MainForm.bControlLogin = false;
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press swaps in the pressed image. The orange and green images belong to
            // the two buttons in the content panel, and the header image is used for any other
            // name.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            Button btn = ((Button)sender);
            string strName = btn.Name;
            if (strName == "btnForgotPassword")
            {
                btn.BackgroundImage = Properties.Resources.startup_btn_orange_on;
            }
            else if (strName == "btnSettingStart")
            {
                btn.BackgroundImage = Properties.Resources.startup_btn_green_on;
            }
            else  
            {
                btn.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal image for whichever mouse button is released, mirroring the name
            // mapping in OnButtonMouseDown.
            Button btn = ((Button)sender);
            string strName = btn.Name;
            if (strName == "btnForgotPassword")
            {
                btn.BackgroundImage = Properties.Resources.startup_btn_orange;
            }
            else if (strName == "btnSettingStart")
            {
                btn.BackgroundImage = Properties.Resources.startup_btn_green;
            }
            else 
            {
                btn.BackgroundImage = Properties.Resources.header_btn_common;
            }
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = ((Button)sender);
            // The background image is stretched to the client rectangle. The text is then centred
            // in both directions in the button's ForeColor with a 14-pixel font.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(btn.ForeColor);
            System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14, System.Drawing.GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }

        public delegate void setTextBoxDelegate(string i_tel, string i_pw);
        public void setTextBox(string i_tel, string i_pw) {
            // If called off the UI thread, it re-enters itself through a synchronous Invoke, so
            // the static fields are always written on the UI thread.
            if (this.InvokeRequired) {

                setTextBoxDelegate d = new setTextBoxDelegate(setTextBox);
                this.Invoke(d,new object[] { i_tel, i_pw });
                return;
            }

            strTelNum_initset = i_tel;
            strPassWord_initset = i_pw;
        }

        private void showValidationError(string strErrorMessage, bool bAddPrefix = true)
        {
            // The text is cleared first, so a null or empty message blanks the label without
            // changing its visibility.
            lbValidationError.Text = "";
            if (string.IsNullOrEmpty(strErrorMessage))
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
            // The panel is shifted only when the label first appears. With pnContent at Y=100 and
            // a label 40 high, the label moves to Y=100 and the panel to Y=140. A repeat call only
            // replaces the text.
            if (lbValidationError.Visible == false)
            {
                lbValidationError.Visible = true;
                lbValidationError.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y);
                pnContent.Location = new System.Drawing.Point(pnContent.Location.X, pnContent.Location.Y + lbValidationError.Size.Height);
            }
        }

        private void hideValidationError()
        {
            // Moves pnContent back to the label's position, which showValidationError set to the
            // panel's old spot, undoing that shift. The labels are recoloured even if no error was
            // shown.
            if (lbValidationError.Visible)
            {
                lbValidationError.Visible = false;
                pnContent.Location = new System.Drawing.Point(lbValidationError.Location.X, lbValidationError.Location.Y);
            }
            lbTelNumberField.ForeColor = System.Drawing.SystemColors.ControlText;
            lbPasswordField.ForeColor = System.Drawing.SystemColors.ControlText;
        }

        private int validateInput()
        {
            // Both checks always run, but the password check displays its message only when the
            // number passed. Only the first failing field's message is shown, while both labels
            // can turn red.
            bool bIsEntryOK = true;

            if (check050TelNumber(bIsEntryOK) != 0)
            {
                bIsEntryOK = false;
            }
            if (checkPassword(lbPasswordField, tbPassword, bIsEntryOK) != 0)
            {
                bIsEntryOK = false;
            }

            if (bIsEntryOK)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Checks run in this order: empty text, then characters and the
        /// ValidateInput.TEL_NUMBER_PREFIX start, then length against TEL_NUMBER_FIXED_LENGTH. Text
        /// with the right prefix but the wrong length therefore gets the length message.
        /// </summary>
        private int check050TelNumber(bool bDisplayError = true)
        {
            string strError = "";
            if (string.IsNullOrEmpty(tbTelNumber.Text))
            {
                strError = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_NONE");
            }
            else if ((ValidateInput.IsHalfWidthNumber(tbTelNumber.Text) == false) || (tbTelNumber.Text.StartsWith(ValidateInput.TEL_NUMBER_PREFIX) == false))
            {
                strError = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_CHARACTER_CODE"); 
            }
            else if (tbTelNumber.Text.Length != ValidateInput.TEL_NUMBER_FIXED_LENGTH)
            {
                strError = EJGetString.getString("VALIDATION_ERROR_TEL_NUMBER_LENGTH");
            }
            else
            {
                lbTelNumberField.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }
            lbTelNumberField.ForeColor = System.Drawing.Color.Red;
            if (bDisplayError)
            {
                showValidationError(strError);
            }
            return -1;
        }

        /// <summary>
        /// Takes the label and the box as parameters rather than using tbPassword directly. An
        /// empty box reports the "none" message before the character check.
        /// </summary>
        private int checkPassword(Label lb, TextBox tb, bool bDisplayError = true)
        {
            string strError = "";
            if (string.IsNullOrEmpty(tb.Text))
            {
                strError = EJGetString.getString("VALIDATION_ERROR_PASSWORD_NONE");
            }
            else if (ValidateInput.IsHalfWidthNumberLetterPassword(tb.Text) == false)
            {
                strError = EJGetString.getString("VALIDATION_ERROR_PASSWORD_CHARACTER_CODE");
            }
            else
            {
                lb.ForeColor = System.Drawing.SystemColors.ControlText;
                return 0;
            }
            lb.ForeColor = System.Drawing.Color.Red;
            if (bDisplayError)
            {
                showValidationError(strError);
            }
            return -1;
        }

        private void SettingsDefault_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both hide and show, so the boxes are refilled from the
            // static values, or emptied, in either case. Focus and leaving the wait state apply
            // only when the control becomes visible.
            if (strTelNum_initset != "" || strPassWord_initset != "")
            {
                tbTelNumber.Text = strTelNum_initset;
                tbPassword.Text = strPassWord_initset;
            }
            else
            {
                tbTelNumber.Text = "";
                tbPassword.Text = "";
            }
            if (((SettingsDefault)sender).Visible)
            {
                tbTelNumber.Focus();                
                LeaveWaitGUI();
            }
        }

        private void tbTelNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only the digits 0–9 and Backspace from typing. check050TelNumber still
            // checks the characters before any request is sent.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar != (char)System.Windows.Forms.Keys.Back))
            {
                e.Handled = true; // OnKeyPressイベントをキャンセルし、キー入力イベントを発生させない
            }
        }


        private void EnterWaitGUI()
        {
            // Re-enters itself on the UI thread through a synchronous Invoke. Only btnSettings,
            // btnForgotPassword and btnSettingStart are disabled, and btnWelcomeMenu stays active.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    EnterWaitGUI();
                });
                return;
            }
            btnSettings.Enabled = false;
            btnForgotPassword.Enabled = false;
            btnSettingStart.Enabled = false;
            this.UseWaitCursor = true;
        }

        private void LeaveWaitGUI()
        {
            // Mirror of EnterWaitGUI. It is called on every reply, on navigation clicks and
            // whenever the control becomes visible.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    LeaveWaitGUI();
                });
                return;
            }
            btnSettings.Enabled = true;
            btnForgotPassword.Enabled = true;
            btnSettingStart.Enabled = true;
            this.UseWaitCursor = false;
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
        /// Builds the layout. All four buttons share OnButtonClick, Button_Paint, OnButtonMouseDown
        /// and OnButtonMouseUp, so the Name values set here must match the strings those handlers
        /// compare. lbValidationError sits directly in this control, so showValidationError can
        /// place it where pnContent was.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDefault));
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnSettingStart = new System.Windows.Forms.Button();
            this.btnForgotPassword = new System.Windows.Forms.Button();
            this.pnContent = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPasswordField = new System.Windows.Forms.Label();
            this.lbTelNumberField = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbTelNumber = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnWelcomeMenu = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnSettingStart
            // 
            resources.ApplyResources(this.btnSettingStart, "btnSettingStart");
            this.btnSettingStart.BackColor = System.Drawing.Color.Transparent;
            this.btnSettingStart.BackgroundImage = global::_050Plus.Properties.Resources.startup_btn_green;
            this.btnSettingStart.FlatAppearance.BorderSize = 0;
            this.btnSettingStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettingStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettingStart.ForeColor = System.Drawing.Color.White;
            this.btnSettingStart.Name = "btnSettingStart";
            this.btnSettingStart.TabStop = false;
            this.btnSettingStart.UseVisualStyleBackColor = false;
            this.btnSettingStart.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettingStart.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSettingStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettingStart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnForgotPassword
            // 
            resources.ApplyResources(this.btnForgotPassword, "btnForgotPassword");
            this.btnForgotPassword.BackColor = System.Drawing.Color.Transparent;
            this.btnForgotPassword.BackgroundImage = global::_050Plus.Properties.Resources.startup_btn_orange;
            this.btnForgotPassword.FlatAppearance.BorderSize = 0;
            this.btnForgotPassword.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnForgotPassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnForgotPassword.ForeColor = System.Drawing.Color.White;
            this.btnForgotPassword.Name = "btnForgotPassword";
            this.btnForgotPassword.TabStop = false;
            this.btnForgotPassword.UseVisualStyleBackColor = false;
            this.btnForgotPassword.Click += new System.EventHandler(this.OnButtonClick);
            this.btnForgotPassword.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnForgotPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnForgotPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.label4);
            this.pnContent.Controls.Add(this.lbPasswordField);
            this.pnContent.Controls.Add(this.lbTelNumberField);
            this.pnContent.Controls.Add(this.tbPassword);
            this.pnContent.Controls.Add(this.tbTelNumber);
            this.pnContent.Controls.Add(this.btnSettingStart);
            this.pnContent.Controls.Add(this.btnForgotPassword);
            this.pnContent.Name = "pnContent";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // lbPasswordField
            // 
            resources.ApplyResources(this.lbPasswordField, "lbPasswordField");
            this.lbPasswordField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbPasswordField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPasswordField.Name = "lbPasswordField";
            // 
            // lbTelNumberField
            // 
            resources.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
            this.lbTelNumberField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbTelNumberField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTelNumberField.Name = "lbTelNumberField";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Name = "tbPassword";
            // 
            // tbTelNumber
            // 
            resources.ApplyResources(this.tbTelNumber, "tbTelNumber");
            this.tbTelNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbTelNumber.Name = "tbTelNumber";
            this.tbTelNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTelNumber_KeyPress);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnWelcomeMenu);
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnWelcomeMenu
            // 
            resources.ApplyResources(this.btnWelcomeMenu, "btnWelcomeMenu");
            this.btnWelcomeMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnWelcomeMenu.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            this.btnWelcomeMenu.FlatAppearance.BorderSize = 0;
            this.btnWelcomeMenu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnWelcomeMenu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnWelcomeMenu.ForeColor = System.Drawing.Color.White;
            this.btnWelcomeMenu.Name = "btnWelcomeMenu";
            this.btnWelcomeMenu.TabStop = false;
            this.btnWelcomeMenu.UseVisualStyleBackColor = false;
            this.btnWelcomeMenu.Click += new System.EventHandler(this.OnButtonClick);
            this.btnWelcomeMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnWelcomeMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnWelcomeMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsDefault
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsDefault";
            this.VisibleChanged += new System.EventHandler(this.SettingsDefault_VisibleChanged);
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

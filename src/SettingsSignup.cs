/*
 * Builds the pass-code step of sign-up and sends the four-digit code to the controller. The reply
 * comes back on another thread and is marshalled to the UI thread. Success puts SettingsSignupWait
 * on top, wired to this page's own success and back handlers. Common error codes leave for the
 * settings, and any other code puts SettingsSignupFail on top. The owner's delegates from
 * SetDelegate are called only after this page hides itself.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// The phone-number authentication step of the sign-up: the
    /// four-digit pass code goes to AuthenticateTelNumber (IF1-9); then SettingsSignupWait polls
    /// the approval, or SettingsSignupFail reports a refused code.
    /// </summary>
    public class SettingsSignup : UserControl
    {
        public delegate void OnAuthenticateSuccessDelegate();
        public delegate void OnMoveToSettingsDelegate();
        private OnAuthenticateSuccessDelegate onAuthenticateSuccessDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
        private string strTelNumber;
        private string strPassword;
        private TextBox tbPassCode;
        private Button btnSubmit;

        public SettingsSignup(string no050, string pw050)
        {
            strTelNumber = no050;
            strPassword = pw050;
            Panel content = SetupPage.Build(this, "SettingsSignup", "STR_SUP_1_1", "STR_SUP_1_5", OnButtonClick);
            SetupPage.AddLabel(content, "STR_SUP_1_2", 8, 8, 304, 100);
            SetupPage.AddLabel(content, "STR_SUP_1_3", 8, 116, 304, 20);
            // MaxLength, the key filter and the regex together hold the box to at most four
            // digits; the regex also catches pasted text, which KeyPress does not see.
            tbPassCode = new TextBox { Name = "tbPassCode", Bounds = new Rectangle(8, 142, 304, 24), MaxLength = 4, BorderStyle = BorderStyle.FixedSingle };
            tbPassCode.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
            // Only exactly four ASCII digits enable submit, e.g. "123" or "12a4" keep it disabled
            // and "1234" enables it.
            tbPassCode.TextChanged += (s, e) => btnSubmit.Enabled = Regex.IsMatch(tbPassCode.Text, "^[0-9]{4}$");
            content.Controls.Add(tbPassCode);
            btnSubmit = SetupPage.AddButton(content, "btnSubmit", "STR_SUP_1_4", Resources.startup_btn_green, Resources.startup_btn_green_on, 8, 180, 304, 36, OnButtonClick);
            // Off at first because the box starts empty.
            btnSubmit.Enabled = false;
            // Set as soon as the page is built; nothing in this class sets it back.
            MainForm.bControlLogin = true;
        }

        /// <summary>
        /// Without this call the null checks below leave success and back merely hiding the page.
        /// </summary>
        public void SetDelegate(OnAuthenticateSuccessDelegate onAuthenticateSuccess, OnMoveToSettingsDelegate onMoveToSettings)
        {
            onAuthenticateSuccessDelegate = onAuthenticateSuccess;
            onMoveToSettingsDelegate = onMoveToSettings;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btnBack")
            {
                // The sub index is reset to 0 before leaving through back.
                SettingsRegistry.setSubIndex(0);
                onMoveToSettings();
                return;
            }
            // Disabled until the reply, so one request at a time. The server knows the account
            // by the session of the setup check.
            btnSubmit.Enabled = false;
            OnsiteKasukonMessageParser.AuthenticateTelNumberRequest request = new OnsiteKasukonMessageParser.AuthenticateTelNumberRequest();
            request.passCd = tbPassCode.Text;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).AuthenticateTelNumber(request, onAuthenticateTelNumber);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The controller has already shown the message of a failure.
        /// </summary>
        private void onAuthenticateTelNumber(OnsiteKasukonMessageParser.AuthenticateTelNumberResponse result)
        {
            // Invoke blocks the pool thread until the handler has run on the UI thread.
            Invoke((MethodInvoker)delegate
            {
                // Re-enabled on every reply, so after an error the same code can be sent again.
                btnSubmit.Enabled = true;
                // A transport failure keeps the page as it is.
                if (result.nHTTTErrorCode != 0)
                {
                    return;
                }
                if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                {
                    // The wait page's confirmation reaches onConfirmed, and its back reaches
                    // onMoveToSettings, both of which hide this page first.
                    SettingsSignupWait wait = new SettingsSignupWait(strTelNumber, strPassword);
                    wait.SetDelegate(onConfirmed, onMoveToSettings);
                    SetupPage.ShowPage(this, wait);
                }
                else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd))
                {
                    onMoveToSettings();
                }
                else
                {
                    // The fail page is stacked on this one, so this page stays underneath.
                    SetupPage.ShowPage(this, new SettingsSignupFail());
                }
            });
        }

        private void onConfirmed()
        {
            Hide();
            if (onAuthenticateSuccessDelegate != null) onAuthenticateSuccessDelegate();
        }

        private void onMoveToSettings()
        {
            Hide();
            if (onMoveToSettingsDelegate != null) onMoveToSettingsDelegate();
        }
    }
}

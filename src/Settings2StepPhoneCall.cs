/*
 * Collects a four-digit passcode for phone-call verification and submits it with the stored 050
 * number, password and trigger through the default controller instance. The box shows read-only
 * placeholder text in dark gray until a digit is typed, and that dark-gray foreground is how the
 * handlers know no real input exists yet; Submit is enabled only for exactly four digits. A
 * successful reply swaps in a waiting control, whose status result is passed to the status
 * listener on the UI thread. A failure is passed to the phone listener only for the
 * parent_conf_app trigger.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace _050Plus
{
    public class Settings2StepPhoneCall : UserControl
    {
        public delegate void OnAuthenticationStatus(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result);
        public delegate void OnPhoneAuthentication(OnsiteKasukonMessageParser.PhoneAuthenticationResponse result);
        /// <summary>
        /// Waiting screen shown after a successful passcode request; it is kept so that a repeat
        /// submit can remove the previous one before adding a new one.
        /// </summary>
        private Settings2StepWaiting settings2StepWaiting = null;
        private OnAuthenticationStatus onStatusDelegate = null;
        private OnPhoneAuthentication onPhoneAuthDelegate = null;

        /// <summary>
        /// Sent with every request, and also decides whether a failed reply is forwarded or
        /// dropped.
        /// </summary>
        private OnsiteKasukonMessageParser.ElemAuthTrigger authTrigger;

        private string number050;
        private string password050;

        private IContainer components = null;
        private Panel panel2;
        private Button btnBack;
        private Label lbControl;
        private Panel panel1;
        private Label lbMessage2;
        private TextBox tbNumber;
        private Label lbVerification;
        private Label lbMessage;
        private Button btnSubmit;
        private Label lbMessage3;

        public Settings2StepPhoneCall(string str050Number, string strPassword, OnsiteKasukonMessageParser.ElemAuthTrigger trigger)
        {
            InitializeComponent();

            number050 = str050Number;
            password050 = strPassword;
            authTrigger = trigger;

            // Starts in placeholder state: read-only with dark-gray text, which the key, text and
            // click handlers read as meaning nothing has been typed yet.
            tbNumber.Text = EJGetString.getString("STR_2SV_passCd_Placeholder");
            tbNumber.ReadOnly = true;
            tbNumber.ForeColor = Color.DarkGray;
            tbNumber.BackColor = SystemColors.Window;
            btnSubmit.Enabled = false;
        }

        public void setDelegate(OnPhoneAuthentication onPhoneAuth)
        {
            this.onPhoneAuthDelegate = onPhoneAuth;
        }

        public void setDelegate(OnAuthenticationStatus onAuthStatus)
        {
            this.onStatusDelegate = onAuthStatus;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Both buttons share this handler and are told apart by the Name values set in
            // InitializeComponent; Back assumes the control is hosted in a Parent to return to.
            string name = ((Button)sender).Name;
            if (name == "btnBack")
            {
                this.Hide();
                this.Parent.Show();
                this.Parent.BringToFront();
            }
            else if (name == "btnSubmit")
            {
                // The request goes out only when a status listener is set, because a success ends
                // in a status result that is handed to that listener.
                if (this.onStatusDelegate != null)
                {
                    OnsiteKasukonMessageParser.PhoneAuthenticationRequest request = new OnsiteKasukonMessageParser.PhoneAuthenticationRequest();
                    request.no050 = this.number050;
                    request.pw050 = this.password050;
                    request.passCd = tbNumber.Text;
                    request.trigger = this.authTrigger;

                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).PhoneAuthentication(request, new OnsiteKasukonController.OnPhoneAuthentication(onPhoneAuthentication));
                }
            }
        }

        private void onPhoneAuthentication(OnsiteKasukonMessageParser.PhoneAuthenticationResponse result)
        {
            // Success needs both no HTTP error and the success response code; Invoke runs the
            // follow-up on the control's UI thread, whichever thread the reply arrives on.
            if ((result.nHTTTErrorCode == 0) && (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS))
            {
                this.Invoke((MethodInvoker)delegate
                {
                    PhoneAuthenticationStatus();
                });
            }
            else
            {
                // For any other trigger, or with no phone listener set, a failure is dropped and
                // this screen stays as it is.
                if ((this.authTrigger == OnsiteKasukonMessageParser.ElemAuthTrigger.parent_conf_app) && (this.onPhoneAuthDelegate != null))
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.Hide();
                        onPhoneAuthDelegate(result);
                    });
                }
            }
        }

        private void PhoneAuthenticationStatus()
        {
            if (settings2StepWaiting != null)
                this.Controls.Remove(settings2StepWaiting);
            settings2StepWaiting = new Settings2StepWaiting(this.number050, this.password050, this.authTrigger, false);
            settings2StepWaiting.setDelegate(new Settings2StepWaiting.OnAuthenticationStatus(onAuthenticationStatus));
            this.Controls.Add(settings2StepWaiting);
            settings2StepWaiting.Show();
            settings2StepWaiting.BringToFront();
        }

        /// <summary>
        /// The submit path only starts once onStatusDelegate is set, so it is called here without a
        /// null check.
        /// </summary>
        private void onAuthenticationStatus(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result)
        {
            this.Invoke((MethodInvoker)delegate
                              {
                                  onStatusDelegate(result);
                              });
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key other than a digit or backspace is swallowed, so typing 'a' changes nothing.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != ValidateInput.KEY_PRESS_BACKSPACE_KEY)
            {
                e.Handled = true;
            }

            // Text is cleared before the colour changes, so the TextChanged this raises sees an
            // empty box that is still dark gray and does not put the placeholder back.
            if ((e.KeyChar >= '0' && '9' >= e.KeyChar) && tbNumber.ForeColor == Color.DarkGray)
            {
                tbNumber.Text = "";
                tbNumber.ReadOnly = false;
                tbNumber.ForeColor = SystemColors.WindowText;
                tbNumber.BackColor = SystemColors.Window;
            }
        }

        private void tbNumber_TextChanged(object sender, EventArgs e)
        {
            // Exactly four digits are required: "123" or "12345" leave Submit disabled, while
            // "1234" enables it.
            btnSubmit.Enabled = Regex.IsMatch(tbNumber.Text, "^\\d{4}$");

            // Only a box the user has typed into, shown by the normal text colour, is refilled
            // with the placeholder when it becomes empty.
            if ((tbNumber.Text == "") && (tbNumber.ForeColor == SystemColors.WindowText))
            {
                tbNumber.Text = EJGetString.getString("STR_2SV_passCd_Placeholder");
                tbNumber.ReadOnly = true;
                tbNumber.ForeColor = Color.DarkGray;
                tbNumber.BackColor = SystemColors.Window;
            }
        }

        private void tbNumber_Click(object sender, EventArgs e)
        {
            // In placeholder state a click puts the caret at the start with nothing selected.
            if (tbNumber.ForeColor == Color.DarkGray)
            {
                tbNumber.Select(0, 0);
            }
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
        /// Text and positions come from the resource file; the Name strings set here must match the
        /// ones OnButtonClick compares.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings2StepPhoneCall));
            this.panel2 = new Panel();
            this.btnBack = new Button();
            this.lbControl = new Label();
            this.panel1 = new Panel();
            this.lbMessage3 = new Label();
            this.lbMessage2 = new Label();
            this.tbNumber = new TextBox();
            this.lbVerification = new Label();
            this.lbMessage = new Label();
            this.btnSubmit = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.lbControl);
            this.panel2.Name = "panel2";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = Color.Transparent;
            this.btnBack.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBack.ForeColor = Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new EventHandler(this.OnButtonClick);
            // 
            // lbControl
            // 
            resources.ApplyResources(this.lbControl, "lbControl");
            this.lbControl.BackColor = Color.Transparent;
            this.lbControl.ForeColor = Color.White;
            this.lbControl.Name = "lbControl";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lbMessage3);
            this.panel1.Controls.Add(this.lbMessage2);
            this.panel1.Controls.Add(this.tbNumber);
            this.panel1.Controls.Add(this.lbVerification);
            this.panel1.Controls.Add(this.lbMessage);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Name = "panel1";
            // 
            // lbMessage3
            // 
            this.lbMessage3.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbMessage3, "lbMessage3");
            this.lbMessage3.Name = "lbMessage3";
            // 
            // lbMessage2
            // 
            this.lbMessage2.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbMessage2, "lbMessage2");
            this.lbMessage2.Name = "lbMessage2";
            // 
            // tbNumber
            // 
            this.tbNumber.BackColor = SystemColors.Window;
            this.tbNumber.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbNumber, "tbNumber");
            this.tbNumber.ForeColor = Color.DarkGray;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Click += new EventHandler(this.tbNumber_Click);
            this.tbNumber.TextChanged += new EventHandler(this.tbNumber_TextChanged);
            this.tbNumber.KeyPress += new KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // lbVerification
            // 
            this.lbVerification.BackColor = SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.lbVerification, "lbVerification");
            this.lbVerification.ForeColor = SystemColors.ControlText;
            this.lbVerification.Name = "lbVerification";
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSubmit.ForeColor = Color.White;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.TabStop = false;
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new EventHandler(this.OnButtonClick);
            // 
            // Settings2StepPhoneCall
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Settings2StepPhoneCall";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

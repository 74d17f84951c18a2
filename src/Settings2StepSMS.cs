/*
 * Collects a six-digit SMS code and submits it with the stored 050 number, password and trigger
 * through the default controller instance. The code box uses a dark-gray, read-only placeholder
 * until a digit is typed, and Submit is enabled only for exactly six digits. A successful reply
 * goes to the status listener. A failed one hides the control, then goes to that listener for the
 * parent_conf_app trigger or returns to the parent for any other trigger. A third button hides
 * this screen and hands over to the phone-authentication listener.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace _050Plus
{
    public class Settings2StepSMS : UserControl
    {
        public delegate void OnAuthenticationStatus(OnsiteKasukonMessageParser.SMSAuthenticationResponse result);
        public delegate void OnMoveToPhoneAuth();
        private OnAuthenticationStatus onStatusDelegate = null;
        private OnMoveToPhoneAuth onMoveToPhoneAuth = null;

        /// <summary>
        /// Sent with every request, and on failure chooses between forwarding the result and going
        /// back to the parent.
        /// </summary>
        private OnsiteKasukonMessageParser.ElemAuthTrigger authTrigger;

        private string number050;
        private string password050;

        private IContainer components = null;
        private Panel panel2;
        private Button btnBack;
        private Label lbControl;
        private Panel panel1;
        private Label lbMessage;
        private Button btnSubmit;
        private Button btnPhoneCall;
        private Label lbVerification;
        private TextBox tbCode;
        private Label label1;

        public Settings2StepSMS(string str050Number, string strPassword, OnsiteKasukonMessageParser.ElemAuthTrigger trigger)
        {
            InitializeComponent();

            number050 = str050Number;
            password050 = strPassword;
            authTrigger = trigger;

            // Starts in placeholder state; the dark-gray foreground marks it for the key, text and
            // click handlers.
            tbCode.Text = EJGetString.getString("STR_2SV_sixnumCd_Placeholder");
            tbCode.ReadOnly = true;
            tbCode.ForeColor = Color.DarkGray;
            tbCode.BackColor = SystemColors.Window;
            btnSubmit.Enabled = false;
        }

        public void setDelegate(OnMoveToPhoneAuth onMoveToPhoneAuth)
        {
            this.onMoveToPhoneAuth = onMoveToPhoneAuth;
        }

        public void setDelegate(OnAuthenticationStatus onAuthStatus)
        {
            this.onStatusDelegate = onAuthStatus;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Buttons are told apart by Name; Back, like the failure path, assumes a Parent
            // exists.
            string name = ((Button)sender).Name;
            if (name == "btnBack")
            {
                this.Hide();
                this.Parent.Show();
                this.Parent.BringToFront();
            } 
            else if (name == "btnSubmit")
            {
                // This request is sent whether or not a status listener is set; without one, the
                // reply is simply not forwarded.
                OnsiteKasukonMessageParser.SMSAuthenticationRequest request = new OnsiteKasukonMessageParser.SMSAuthenticationRequest();
                request.no050 = this.number050;
                request.pw050 = this.password050;
                request.sixnumCd = tbCode.Text;
                request.trigger = this.authTrigger;

                OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SMSAuthentication(request, new OnsiteKasukonController.OnSMSAuthentication(onSMSAuthentication));
            }
            else if (name == "btnPhoneCall")
            {
                // The switch to phone authentication is left entirely to the listener given
                // through setDelegate(OnMoveToPhoneAuth), which has to be set before this button
                // is clicked.
                this.Hide();
                onMoveToPhoneAuth();
            }
        }

        private void onSMSAuthentication(OnsiteKasukonMessageParser.SMSAuthenticationResponse result)
        {
            // Invoke keeps the hide and the listener calls on the UI thread; the screen is hidden
            // on every failure before deciding where control goes.
            if ((result.nHTTTErrorCode != 0) || (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)) // SMS 認証失敗
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.Hide();
                    if (this.authTrigger == OnsiteKasukonMessageParser.ElemAuthTrigger.parent_conf_app)
                    {
                        if (onStatusDelegate != null)
                            onStatusDelegate(result);
                    }
                    else // 終了
                    {
                        this.Parent.Show();
                        this.Parent.BringToFront();
                    }
                });
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Success is passed on to any set listener, on the UI thread.
                    if (onStatusDelegate != null)
                        onStatusDelegate(result);
                });
            }
        }

        private void tbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; any other key is swallowed.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != ValidateInput.KEY_PRESS_BACKSPACE_KEY)
            {
                e.Handled = true;
            }

            // Clearing before recolouring keeps the TextChanged raised here from putting the
            // placeholder straight back.
            if ((e.KeyChar >= '0' && '9' >= e.KeyChar) && tbCode.ForeColor == Color.DarkGray)
            {
                tbCode.Text = "";
                tbCode.ReadOnly = false;
                tbCode.ForeColor = SystemColors.WindowText;
                tbCode.BackColor = SystemColors.Window;
            }
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            // "12345" keeps Submit disabled; "123456" enables it.
            btnSubmit.Enabled = Regex.IsMatch(tbCode.Text, "^\\d{6}$");

            // A box the user emptied goes back to the placeholder.
            if (tbCode.Text == "" && tbCode.ForeColor == SystemColors.WindowText)
            {
                tbCode.Text = EJGetString.getString("STR_2SV_sixnumCd_Placeholder");
                tbCode.ReadOnly = true;
                tbCode.ForeColor = Color.DarkGray;
                tbCode.BackColor = SystemColors.Window;
            }
        }

        private void tbCode_Click(object sender, EventArgs e)
        {
            // In placeholder state a click puts the caret at the start with nothing selected.
            if (tbCode.ForeColor == Color.DarkGray)
            {
                tbCode.Select(0, 0);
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
        /// Layout comes from resources; all three buttons share OnButtonClick, so their Name
        /// strings must stay as compared there.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings2StepSMS));
            this.panel2 = new Panel();
            this.btnBack = new Button();
            this.lbControl = new Label();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.tbCode = new TextBox();
            this.lbVerification = new Label();
            this.lbMessage = new Label();
            this.btnSubmit = new Button();
            this.btnPhoneCall = new Button();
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
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tbCode);
            this.panel1.Controls.Add(this.lbVerification);
            this.panel1.Controls.Add(this.lbMessage);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Controls.Add(this.btnPhoneCall);
            this.panel1.Name = "panel1";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbCode, "tbCode");
            this.tbCode.ForeColor = Color.DarkGray;
            this.tbCode.Name = "tbCode";
            this.tbCode.Click += new EventHandler(this.tbCode_Click);
            this.tbCode.TextChanged += new EventHandler(this.tbCode_TextChanged);
            this.tbCode.KeyPress += new KeyPressEventHandler(this.tbCode_KeyPress);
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
            // btnPhoneCall
            // 
            this.btnPhoneCall.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnPhoneCall, "btnPhoneCall");
            this.btnPhoneCall.FlatAppearance.BorderSize = 0;
            this.btnPhoneCall.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnPhoneCall.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnPhoneCall.ForeColor = Color.White;
            this.btnPhoneCall.Name = "btnPhoneCall";
            this.btnPhoneCall.TabStop = false;
            this.btnPhoneCall.UseVisualStyleBackColor = false;
            this.btnPhoneCall.Click += new EventHandler(this.OnButtonClick);
            // 
            // Settings2StepSMS
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Settings2StepSMS";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Waiting screen for phone-call verification. Pressing btnCheck locks the button, shows a wait
 * cursor and asks the default OnsiteKasukonController for the phone authentication state, using
 * the number, password and trigger given to the constructor. The reply reaches
 * onPhoneAuthentication, which unlocks the button first. On the UI thread, through Invoke, it then
 * shows a message and keeps waiting, goes back to the parent, or passes the result to the delegate
 * set by setDelegate.
 */
using System;
using System.Windows.Forms;

namespace _050Plus
{
    public class Settings2StepWaiting : UserControl
    {
        public delegate void OnAuthenticationStatus(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result);
        private OnAuthenticationStatus onStatusDelegate;
        /// <summary>
        /// Picks the Setup messages and path in onPhoneAuthentication; any other trigger gets the
        /// alternative ones.
        /// </summary>
        OnsiteKasukonMessageParser.ElemAuthTrigger authTrigger;

        System.Threading.Timer timerConfirmState;
        private string number050;
        private string password050;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbMessage3;
        private System.Windows.Forms.Label lbMessage2;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnCheck;

        public Settings2StepWaiting(string str050Number, string strPassword, OnsiteKasukonMessageParser.ElemAuthTrigger trigger, bool bSendImmediate = false)
        {
            InitializeComponent();
            number050 = str050Number;
            password050 = strPassword;
            authTrigger = trigger;
            this.btnCheck.Enabled = true;
        }

        /// <summary>
        /// Must be called before a reply can reach onPhoneAuthentication, which calls the delegate
        /// without a null check on the Setup error path and on states other than WAITING and RETRY.
        /// </summary>
        public void setDelegate(OnAuthenticationStatus onAuthStatus)
        {
            onStatusDelegate = onAuthStatus;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The cast means only a Button may send clicks to this handler.
            string name = ((Button)sender).Name;

            if (name == "btnCheck")
            {
                // The button is disabled before the request goes out, so a second click can't
                // start another check while one is pending.
                EnterWaitGUI();
                PhoneAuthenticationStatus();
            }
        }
        private void PhoneAuthenticationStatus()
        {
            OnsiteKasukonMessageParser.PhoneAuthenticationStatusRequest request = new OnsiteKasukonMessageParser.PhoneAuthenticationStatusRequest();
            request.no050 = number050;
            request.pw050 = password050;
            request.trigger = authTrigger;
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).PhoneAuthenticationStatus(request, onPhoneAuthentication);

        }
        /// <summary>
        /// LeaveWaitGUI runs first, so the button works again whatever the outcome. On an HTTP
        /// error or non-success code, the screen hides. With the Setup trigger it then passes the
        /// result to the delegate; otherwise it shows its parent and brings it to the front.
        /// </summary>
        private void onPhoneAuthentication(OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse result)
        {
            LeaveWaitGUI();
            if (result.nHTTTErrorCode != 0 || result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Hide();
                    if (authTrigger == OnsiteKasukonMessageParser.ElemAuthTrigger.Setup)
                    {
                        onStatusDelegate(result);
                    }
                    else
                    {
                        Parent.Show();
                        Parent.BringToFront();
                    }
                }));
                return;
            }

            this.Invoke(new MethodInvoker(() =>
            {
                CommonDialog commonDialog = null;
                // WAITING shows a message and keeps this screen up so the user can check again.
                // RETRY hides this screen, raises its parent and then shows a message. Any other
                // state shows nothing and passes the result to the delegate.
                if (result.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_WAITING)
                {
                    if (authTrigger == OnsiteKasukonMessageParser.ElemAuthTrigger.Setup)
                    {
                        commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_33_02"), "");
                    }
                    else
                    {
                        commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_25_02"), "");
                    }

                }
                else if (result.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_RETRY)
                {//실패했을 때
                    if (authTrigger == OnsiteKasukonMessageParser.ElemAuthTrigger.Setup)
                    {
                        commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_33_03"), "");
                    }
                    else
                    {
                        commonDialog = new CommonDialog(EJGetString.getString("STR_ELEM_AUTH_PHONE"), EJGetString.getString("STR_ELEM_AUTH_PHONE_25_03"), "");
                    }
                    this.Hide();
                    this.Parent.BringToFront();
                }
                if (commonDialog != null)
                {
                    commonDialog.Owner = Program.GetMainForm();
                    commonDialog.ShowDialog();
                }
                else
                {
                    this.Hide();
                    onStatusDelegate(result);
                }
            }));

        }
        /// <summary>
        /// Calls itself again through Invoke when off the UI thread. LeaveWaitGUI works the same
        /// way and undoes both settings.
        /// </summary>
        private void EnterWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnterWaitGUI();
                }));
                return;
            }
            this.btnCheck.Enabled = false;
            this.UseWaitCursor = true;
        }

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
            this.btnCheck.Enabled = true;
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
        /// Lays out the header and content panels from resources; btnCheck's Click is the only
        /// handler wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings2StepWaiting));
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbControl = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCheck = new System.Windows.Forms.Button();
            this.lbMessage3 = new System.Windows.Forms.Label();
            this.lbMessage2 = new System.Windows.Forms.Label();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.lbControl);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lbControl
            // 
            resources.ApplyResources(this.lbControl, "lbControl");
            this.lbControl.BackColor = System.Drawing.Color.Transparent;
            this.lbControl.ForeColor = System.Drawing.Color.White;
            this.lbControl.Name = "lbControl";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.lbMessage3);
            this.panel1.Controls.Add(this.lbMessage2);
            this.panel1.Controls.Add(this.lbMessage);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Name = "panel1";
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.FlatAppearance.BorderSize = 0;
            this.btnCheck.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCheck.ForeColor = System.Drawing.Color.White;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.TabStop = false;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // lbMessage3
            // 
            this.lbMessage3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage3, "lbMessage3");
            this.lbMessage3.Name = "lbMessage3";
            // 
            // lbMessage2
            // 
            this.lbMessage2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage2, "lbMessage2");
            this.lbMessage2.Name = "lbMessage2";
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::_050Plus.Properties.Resources.signup_anim_wait;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // Settings2StepWaiting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Settings2StepWaiting";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Polls a remote service for the authentication state of a phone number and password while showing
 * a wait screen. A thread-pool timer calls confirmAuthenticationStatus on each tick. The response
 * callback restores the UI, stops the timer for most answers, and marshals to the UI thread to
 * show a dialog, hide the control, or fire one of the two delegates given to SetDelegate. Pressing
 * the close button stops polling and sends one immediate check, which lets a later status "02"
 * answer show a message. Delegates are read when a response is handled, so responses that arrive
 * before SetDelegate fire neither of them.
 */
namespace _050Plus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using _050Plus.Properties;

    public class SettingsSignupWait : UserControl
    {
        /// <summary>
        /// Sent unchanged as the number and password in every status request.
        /// </summary>
        private string strTelNumber;
        private string strPassword;
        /// <summary>
        /// Polling timer; it is set to null once stopped, and each stop checks for null first, so
        /// stopping twice does nothing.
        /// </summary>
        private System.Threading.Timer timerConfirmAuthenState;
        private SettingsSignupWait_OnConfirmAuthenticationStatusSuccess onConfirmAuthenticationStatusSuccess;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
        /// <summary>
        /// Set under a lock once the user presses close; only then does a status "02" answer show a
        /// message, so background polls stay silent.
        /// </summary>
        private bool bConfirmed;
        private IContainer components = null;
        private Panel panel1;
        private Label label5;
        private Button btnClose;
        private Label label4;
        private Panel panel2;
        private Label label1;
        private PictureBox pictureBox1;

        public SettingsSignupWait(string strTelNumber, string strPassword, bool bSendImmediate = false)
        {
            this.InitializeComponent();
            this.strTelNumber = strTelNumber;
            this.strPassword = strPassword;
            // The interval is in seconds; for example, a value of 5 gives a first check after 5000
            // ms and then one every 5000 ms, and bSendImmediate makes the first check fire at once
            // on a pool thread.
            int dueTime = MainForm.confirmAuthenStateInterval * 1000;
            if (bSendImmediate)
            {
                dueTime = 0;
            }
            // Polling starts here, before SetDelegate can run, so an immediate first response can
            // find both delegates still null.
            this.timerConfirmAuthenState = new System.Threading.Timer(new TimerCallback(this.timerProcConfirmAuthenState), null, dueTime, MainForm.confirmAuthenStateInterval * 1000);
            MainForm.bControlLogin = true;
        }

        public void SetDelegate(SettingsSignupWait_OnConfirmAuthenticationStatusSuccess onConfirmAuthenticationStatusSuccess, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            this.onConfirmAuthenticationStatusSuccess = onConfirmAuthenticationStatusSuccess;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
        }

        private void timerProcConfirmAuthenState(object state)
        {
            // Runs on a thread-pool thread, not the UI thread.
            this.confirmAuthenticationStatus();
        }

        private void confirmAuthenticationStatus()
        {
            OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest request = new OnsiteKasukonMessageParser.ConfirmAuthenticationStatusRequest {
                no050 = this.strTelNumber,
                pw050 = this.strPassword
            };
            // The answer arrives in onConfirmAuthenticationStatus on whatever thread the
            // controller uses.
            OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).ConfirmAuthenticationStatus(request, new OnsiteKasukonController.OnConfirmAuthenticationStatus(this.onConfirmAuthenticationStatus));
        }

        private bool IsBackToSettingsErrorResponseCode(string strErrorResponseCode)
        {
            // True for the nine listed codes; null or any other code gives false.
            if (((strErrorResponseCode != null) && ((strErrorResponseCode == "E1012") || ((strErrorResponseCode == "E1013") || ((strErrorResponseCode == "E1021") || ((strErrorResponseCode == "E1022") || ((strErrorResponseCode == "E1023") || ((strErrorResponseCode == "E1031") || ((strErrorResponseCode == "E1032") || ((strErrorResponseCode == "E1033") || (strErrorResponseCode == "E1101")))))))))))
            {
                return true;
            }
            return false;
        }

        private void onConfirmAuthenticationStatus(OnsiteKasukonMessageParser.ConfirmAuthenticationStatusResponse result)
        {
            // Runs first for every response, including HTTP failures, so the button is re-enabled
            // and the wait cursor cleared whatever happens next.
            this.LeaveWaitGUI();
            // Polling continues only when the status is "02" or the response code is "E2000"; for
            // example, status "10" with a success code stops the timer here.
            if (((result.status != "02") && (result.resCd != "E2000")) && (this.timerConfirmAuthenState != null))
            {
                this.timerConfirmAuthenState.Dispose();
                this.timerConfirmAuthenState = null;
            }
            // A nonzero HTTP error code ends handling here with no dialog.
            if (result.nHTTTErrorCode == 0)
            {
                if (result.resCd == OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS)
                {
                    if ((((result.status == "01") || (result.status == "03")) || ((result.status == "05") || (result.status == "06"))) || (((result.status == "07") || (result.status == "08")) || (result.status == "09")))
                    {
                        // These seven statuses set the registry sub-index to 2 before any UI work,
                        // on whichever thread the callback runs.
                        SettingsRegistry.setSubIndex(2);
                    }
                    // The dialogs and navigation below run only when the callback is on a non-UI
                    // thread; on the UI thread the method ends after the registry update.
                    if (!base.InvokeRequired)
                    {
                        return;
                    }
                    base.Invoke(new MethodInvoker(delegate {
                        // Status "10" hides the wait screen and raises the success delegate, if
                        // one is set.
                        if (result.status == "10")
                        {
                            this.Hide();
                            if (this.onConfirmAuthenticationStatusSuccess != null)
                            {
                                this.onConfirmAuthenticationStatusSuccess();
                            }
                        }
                        else if (result.status == "02")
                        {
                            lock (this)
                            {
                                if (this.bConfirmed)
                                {
                                    this.showMessageBox(EJGetString.getString("N0000_Status02_IF3_23"));
                                }
                            }
                        }
                        else
                        {
                            // The message key is built from the status, for example "04" gives
                            // "N0000_Status04_IF3_23"; the dialog is modal, so Hide runs only
                            // after the user closes it.
                            string str = "N0000_Status" + result.status + "_IF3_23";
                            this.showErrorMessageBox(EJGetString.getString(str));
                            this.Hide();
                            // For "04" the cancellation data is cleared as well; the sub-index is
                            // reset to 0 and the settings screen opened only when a move delegate
                            // is set.
                            if (result.status == "04")
                            {
                                Program.GetMainForm().CancellationDataClear();
                                if (this.onMoveToSettingsDelegate != null)
                                {
                                    SettingsRegistry.setSubIndex(0);
                                    this.onMoveToSettingsDelegate();
                                }
                            }
                        }
                    }));
                }
                else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) || this.IsBackToSettingsErrorResponseCode(result.resCd))
                {
                    // Common or settings-return codes hide the control, clear cancellation data
                    // and navigate back; any other failing code leaves the control visible. Invoke
                    // here is called without checking InvokeRequired.
                    base.Invoke(new MethodInvoker(delegate {
                        this.Hide();
                        Program.GetMainForm().CancellationDataClear();
                        if (this.onMoveToSettingsDelegate != null)
                        {
                            this.onMoveToSettingsDelegate();
                        }
                    }));
                }
            }
        }

        private void showMessageBox(string strErrorMessage)
        {
            (new CommonDialog(EJGetString.getString("STR_S2_10_1"), strErrorMessage, "") { Owner = Program.GetMainForm() }).ShowDialog();
        }

        private void showErrorMessageBox(string strErrorMessage)
        {
            (new CommonDialog(EJGetString.getString("STR_C_ERR"), strErrorMessage, "") { Owner = Program.GetMainForm() }).ShowDialog();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (((Button) sender).Name == "btnClose")
            {
                // Stops background polling so the manual check is the only request sent.
                if (this.timerConfirmAuthenState != null)
                {
                    this.timerConfirmAuthenState.Dispose();
                    this.timerConfirmAuthenState = null;
                }
                // The button stays disabled until a response runs LeaveWaitGUI.
                this.EnterWaitGUI();
                this.confirmAuthenticationStatus();
                lock (this)
                {
                    // Set after the request is sent and never reset in this file.
                    this.bConfirmed = true;
                }
            }
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Button) sender).BackgroundImage = Resources.startup_btn_blue_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            ((Button) sender).BackgroundImage = Resources.startup_btn_blue;
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button) sender;
            // Stretches the background image over the client area and centres the text on it in
            // the button's fore colour.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat format = new StringFormat {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            SolidBrush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
            brush.Dispose();
        }

        private void EnterWaitGUI()
        {
            // Control properties may only change on the UI thread, so a call from another thread
            // re-enters itself through Invoke, which blocks until the UI thread has run it.
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(delegate {
                    this.EnterWaitGUI();
                }));
            }
            else
            {
                this.btnClose.Enabled = false;
                this.UseWaitCursor = true;
            }
        }

        private void LeaveWaitGUI()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(delegate {
                    this.LeaveWaitGUI();
                }));
            }
            else
            {
                this.btnClose.Enabled = true;
                this.UseWaitCursor = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Stops the polling timer, so no further ticks are scheduled after the control is
            // disposed.
            if (disposing && (this.timerConfirmAuthenState != null))
            {
                this.timerConfirmAuthenState.Dispose();
                this.timerConfirmAuthenState = null;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsSignupWait));
            this.panel1 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label5 = new Label();
            this.btnClose = new Button();
            this.label4 = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.signup_anim_wait;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = Color.White;
            this.label5.Name = "label5";
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Resources.startup_btn_blue;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.OnButtonClick);
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = Color.White;
            this.label4.Name = "label4";
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.app_bacground_blue;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.DoubleBuffered = true;
            base.Name = "SettingsSignupWait";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Invoked on the UI thread after the control hides itself for status "04", a common
        /// response code, or a settings-return code.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// Invoked on the UI thread after the control hides itself for status "10".
        /// </summary>
        public delegate void SettingsSignupWait_OnConfirmAuthenticationStatusSuccess();
    }
}

/*
 * Hosts the settings area as a user control: a column of menu buttons plus a set of sub-screen
 * controls that are stacked in the same place and shown one at a time. The constructor builds the
 * fixed sub-screens, and most show methods first call allHide and then show their target, while
 * the login, sign-up, wait and start screens are created anew on each request. Button clicks are
 * routed by each button's Name to a show method. Callbacks handed to the sub-screens report login,
 * initialization, cancellation and return events; they clear MainForm.bControlLogin and enable or
 * grey out the three buttons that need a finished initialization. The onsite number, password and
 * state are read from DataCommon configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Ionic.Zip;
using System.Diagnostics;
using _050Plus.Properties;

namespace _050Plus
{
    public partial class Settings : UserControl
    {
        /// <summary>
        /// Owning form, used to move focus, toggle its tab control, host the welcome menu and give
        /// the contacts screen its owner.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Set by every constructor call, so it holds the most recently built instance.
        /// </summary>
        private static Settings settingForm;

        /// <summary>
        /// Unlike the other sub-screens, this one is added to the main form's controls rather than
        /// to this control.
        /// </summary>
        private SettingsWelcomeMenu settingsWelcomeMenu;
        private SettingsManagement settingsManagement;
        private SettingsApplication settingsApplication;
        private SettingsAmountInfo settingsAmountInfo;
        private SettingsTestCall settingsTestCall;
        private SettingsDefault settingsDefault;
        private SettingsMyNumber settingsMyNumber;
        private SettingsVersion settingsVersion;
        private SettingsSound settingsSound;
        private SettingsContacts settingsContacts;
        /// <summary>
        /// Rebuilt on each visit by showSettingsManagementLogin, which first removes the previous
        /// instance.
        /// </summary>
        private SettingsManagementLogin settingControlMenuLoginPassword;
        private SettingsCarrierPlan settingsCarrierPlan;
        private SettingsSendLog settingsSendLog;
        /// <summary>
        /// The four fields from here on stay null until their show method first runs; each run
        /// replaces the stored instance.
        /// </summary>
        private SettingsSignup settingsSignup;
        private SettingsSignupWait settingsSignupWait;
        private SettingsDefaultStart settingsDefaultStart;
        private SettingsDefaultCaution settingsDefaultCaution;
        /// <summary>
        /// Set by showSendLog and cleared by closeSendLog, so closeSendLog does nothing unless the
        /// log screen was opened.
        /// </summary>
        public bool IsShowLogScreen = false;

        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        private OnInitializeFinishedDelegate onInitializeFinishedDelegate = null;

        public delegate void OnCancelServiceFinishedDelegate();
        private OnCancelServiceFinishedDelegate onCancelServiceFinishedDelegate = null;

        /// <summary>
        /// Opened by showsConstructionFailure through OpenLink, not shown inside this control.
        /// </summary>
        private static readonly string URL_SUPPORT = "https://support.example/maintenance/search";

        /// <summary>
        /// Returns null until a Settings has been constructed; a later construction replaces the
        /// returned instance.
        /// </summary>
        public static Settings getInstance()
        {
            return settingForm;
        }

        public Settings(MainForm mainForm
            , OnInitializeFinishedDelegate onInitializeFinishedDelegate
            , OnCancelServiceFinishedDelegate onCancelServiceFinishedDelegate)
        {
            // Must run first so the menu buttons exist before showSettings or showWelcomeMenu read
            // or change them.
            InitializeComponent();

            settingForm = this;
            this.mainForm = mainForm;
            this.onInitializeFinishedDelegate = onInitializeFinishedDelegate;
            this.onCancelServiceFinishedDelegate = onCancelServiceFinishedDelegate;

            // Placed at offset 4,4 on the main form so it can cover the whole form;
            // showWelcomeMenu also hides the tab control for it.
            settingsWelcomeMenu = new SettingsWelcomeMenu(this);
            settingsWelcomeMenu.Top = 4;
            settingsWelcomeMenu.Left = 4;
            mainForm.Controls.Add(settingsWelcomeMenu);
            settingsWelcomeMenu.BringToFront();

            // The management screen reports three events back: service cancelled, relogin needed
            // after a password change, and return to the menu.
            settingsManagement = new SettingsManagement(new SettingsManagement.OnCancelServiceCompletedDelegate(onCancelServiceFinished)
                , new SettingsManagement.OnMoveToReloginDelegate(onChangePasswordRelogin)
                , new SettingsManagement.OnMoveToSettingsDelegate(onMoveToSettings));
            this.Controls.Add(settingsManagement);
            settingsManagement.BringToFront();

            settingsApplication = new SettingsApplication();
            this.Controls.Add(settingsApplication);
            settingsApplication.BringToFront();

            settingsAmountInfo = new SettingsAmountInfo();
            this.Controls.Add(settingsAmountInfo);
            settingsAmountInfo.BringToFront();

            settingsTestCall = new SettingsTestCall();
            this.Controls.Add(settingsTestCall);
            settingsTestCall.BringToFront();

            // Initialization results come back through onInitializeFinished, which then forwards
            // them to the delegate passed to this constructor.
            settingsDefault = new SettingsDefault(new SettingsDefault.OnInitializeFinishedDelegate(onInitializeFinished)
                , new SettingsDefault.OnMoveToSettingsDelegate(onMoveToSettings));
            this.Controls.Add(settingsDefault);
            settingsDefault.BringToFront();

            settingsMyNumber = new SettingsMyNumber();
            this.Controls.Add(settingsMyNumber);
            settingsMyNumber.BringToFront();

            settingsVersion = new SettingsVersion();
            this.Controls.Add(settingsVersion);
            settingsVersion.BringToFront();

            settingsSound = new SettingsSound();
            this.Controls.Add(settingsSound);
            settingsSound.BringToFront();

            settingsContacts = new SettingsContacts(mainForm);
            this.Controls.Add(settingsContacts);
            settingsContacts.BringToFront();

            settingsCarrierPlan = new SettingsCarrierPlan();
            this.Controls.Add(settingsCarrierPlan);
            settingsCarrierPlan.BringToFront();

            settingsSendLog = new SettingsSendLog();
            this.Controls.Add(settingsSendLog);
            settingsSendLog.BringToFront();

            // Picks the first view. When initialized, the welcome button is hidden and the plain
            // menu shows; otherwise the welcome screen covers the form.
            if (MainForm.bInitialized)
            {
                btnWelcomeMenu.Hide();
                showSettings();
            }
            else
            {
                showWelcomeMenu();
            }

            // The mail button ends up disabled and grey whatever the initialized state.
            btnMail.Enabled = false;
            btnMail.BackgroundImage = Resources.menu_btn_gray;
        }

        /// <summary>
        /// Hides every sub-screen built in the constructor and brings back the main form's tab
        /// control. Screens created later (login, sign-up, wait, start) are not hidden here.
        /// </summary>
        public void allHide()
        {
            mainForm.setFocus();
            mainForm.showTabControl(true);
            settingsWelcomeMenu.Hide();
            settingsManagement.Hide();
            settingsApplication.Hide();
            settingsAmountInfo.Hide();
            settingsTestCall.Hide();
            settingsDefault.Hide();
            settingsVersion.Hide();
            settingsMyNumber.Hide();
            settingsSound.Hide();
            settingsContacts.Hide();
            settingsCarrierPlan.Hide();
            settingsSendLog.Hide();
        }

        /// <summary>
        /// Leaves no sub-screen visible, so the bare menu shows. When not initialized, it also
        /// shows the welcome button and greys out the three buttons that need initialization.
        /// </summary>
        public void showSettings()
        {
            allHide();
            if (MainForm.bInitialized == false)
            {
                btnWelcomeMenu.Show();
                btnManagementMenu.Enabled = false;
                btnAmountInfo.Enabled = false;
                btnConstructionFailure.Enabled = false;
                btnManagementMenu.BackgroundImage = Resources.menu_btn_gray;
                btnAmountInfo.BackgroundImage = Resources.menu_btn_gray;
                btnConstructionFailure.BackgroundImage = Resources.menu_btn_gray;
            }
        }

        public void showWelcomeMenu()
        {
            allHide();
            // Runs after allHide, which has just shown the tab control, so the welcome screen ends
            // up shown without it.
            mainForm.showTabControl(false);
            settingsWelcomeMenu.Show();
        }

        /// <summary>
        /// Passes the login result to the management screen and raises bControlLogin. The flag is
        /// lowered again by the initialize, cancel, relogin, return and signup-wait callbacks.
        /// </summary>
        public void showMamnagement(OnsiteKasukonMessageParser.UserInfoResponse result)
        {
            allHide();
            settingsManagement.Show();
            settingsManagement.BringToFront();
            settingsManagement.SetLoginResult(result);
            MainForm.bControlLogin = true;
        }

        public void showApplication()
        {
            // Refreshes the screen's text on every visit, before it is shown.
            settingsApplication.setLabelText();
            allHide();
            settingsApplication.Show();
        }

        public void showAmountInfo()
        {
            allHide();
            settingsAmountInfo.Show();
        }

        /// <summary>
        /// Opens a page outside the application; the visible screens are left as they are.
        /// </summary>
        public void showsConstructionFailure()
        {
            //ブラウザを開く

            OpenLink(URL_SUPPORT);

        }

        public void showTestCall()
        {
            allHide();
            settingsTestCall.Show();
        }

        public void showDefault()
        {
            allHide();
            settingsDefault.Show();
        }

        public void showMyNumber()
        {
            allHide();
            settingsMyNumber.Show();
        }

        public void showVersion()
        {
            allHide();
            settingsVersion.Show();
        }

        public void showSound()
        {
            allHide();
            settingsSound.Show();
        }

        public void showContacts()
        {
            allHide();
            settingsContacts.Show();
        }

        public void showCarrierPlan()
        {
            allHide();
            settingsCarrierPlan.Show();
        }

        public delegate void showSendLogButtonDelegate(bool show);
        /// <summary>
        /// May be called from any thread. Off the UI thread it re-runs itself synchronously through
        /// Invoke, so Visible is only set on the owning thread. Any exception is logged and not
        /// rethrown.
        /// </summary>
        public void showSendLogButton(bool show) 
        {
            if (this.InvokeRequired)
            {
                // invoke
                showSendLogButtonDelegate dlg = new showSendLogButtonDelegate(showSendLogButton);
                this.Invoke(dlg, new Object[] { show });
                return;
            }

            try
            {
                btnSendLog.Visible = show;
            }
            catch (Exception ex)
            {
                Log.AplExLog("showSendLogButton:Exception", ex);
            }
        }

        public void showSendLog() 
        { 
            allHide();
            settingsSendLog.Show();
            // Sets the flag that lets closeSendLog know there is a log screen to dispose.
            settingsSendLog.settingButtonControl(true);
            IsShowLogScreen = true;
        }

        public void closeSendLog() 
        { 
            // A second call finds the flag already cleared and does nothing.
            if (IsShowLogScreen)
            {
                settingsSendLog.DisposeDialog();
                showSettings();
                IsShowLogScreen = false;
            }
        }

        /// <summary>
        /// Builds a new sign-up screen on each call. The caution control is created only to supply
        /// its moveToAutoInitializeScreen as the sign-up's next step and is not added to Controls.
        /// The field keeps the latest sign-up screen, which the wait-screen success callback hides.
        /// </summary>
        public void showSignup()
        {
            allHide();
            settingsDefaultCaution = new SettingsDefaultCaution();
            settingsSignup = new SettingsSignup(getOnsiteMyNumber(), getOnsitePassword());
            settingsSignup.SetDelegate(settingsDefaultCaution.moveToAutoInitializeScreen, new SettingsSignup.OnMoveToSettingsDelegate(onMoveToSettings));

            this.Controls.Add(settingsSignup);
            settingsSignup.Show();
            settingsSignup.BringToFront();
        }

        /// <summary>
        /// Builds a new wait screen from the stored number and password; on success it clears the
        /// login flag and hides the sign-up screen.
        /// </summary>
        public void showSignupWait()
        {
            allHide();
            settingsSignupWait = new SettingsSignupWait(getOnsiteMyNumber(), getOnsitePassword(), false);
            settingsSignupWait.SetDelegate(settingsSignupWait_OnConfirmAuthenticationStatusSuccess, new SettingsSignupWait.OnMoveToSettingsDelegate(onMoveToSettings));

            this.Controls.Add(settingsSignupWait);
            settingsSignupWait.Show();
            settingsSignupWait.BringToFront();
        }

        private void settingsSignupWait_OnConfirmAuthenticationStatusSuccess()
        {
            MainForm.bControlLogin = false;
            // The sign-up field is null if showSignup never ran, so the hide is skipped then.
            if (settingsSignup != null)
            {
                settingsSignup.Hide();
            }
        }

        /// <summary>
        /// The new screen is not stored in a field; it is placed on top of this control's other
        /// children.
        /// </summary>
        public void showIssueRealPassword()
        {
            allHide();
            SettingsIssueRealPassword setting = new SettingsIssueRealPassword(onIssueRealPasswordSuccess, onMoveToSettings);

            this.Controls.Add(setting);
            setting.Show();
            setting.BringToFront();
        }

        /// <summary>
        /// The callback may arrive off the UI thread, so the screen switch is marshalled through
        /// Invoke.
        /// </summary>
        private void onIssueRealPasswordSuccess(OnsiteKasukonMessageParser.LoginManagementMenuResponse result)
        {
            //仮パスワード再発行完了後、INIT要求前に画面切り替え
            this.Invoke((MethodInvoker)(() =>
            {
                // A failed read gives -1, which matches neither state and falls through to the
                // error log.
                int state = getOnsiteState();
                if (state == (int)OnsiteState.STATE_COMPLETE)
                {
                    moveToAutoInitializeScreen();

                }
                else if (state == (int)OnsiteState.STATE_LOGIN_STEP3)
                {
                    moveToTelAuthenticationScreen();
                }
                else
                {
                    Log.Error("MainForm:onIssueRealPasswordSuccess: invalid state = " + state);
                }
            }));

        }

        /// <summary>
        /// Does not call allHide and keeps no reference; the new start screen simply goes on top of
        /// whatever is showing.
        /// </summary>
        public void moveToAutoInitializeScreen()
        {
            SettingsDefaultStart setting = new SettingsDefaultStart(getOnsiteMyNumber(), getOnsitePassword(), onInitializeFinished, onMoveToSettings);
            this.Controls.Add(setting);
            setting.Show();
            setting.BringToFront();
        }

        public void moveToTelAuthenticationScreen()
        {
            // Records the sub-index in SettingsRegistry before the sign-up screen is built; its
            // next step is moveToAutoInitializeScreen.
            SettingsRegistry.setSubIndex((int)SubIndexType.SETTING_SUBINDEX_134CALL);

            SettingsSignup setting = new SettingsSignup(getOnsiteMyNumber(), getOnsitePassword());
            setting.SetDelegate(moveToAutoInitializeScreen, new SettingsSignup.OnMoveToSettingsDelegate(onMoveToSettings)); 
            this.Controls.Add(setting);
            setting.Show();
            setting.BringToFront();
        }

        /// <summary>
        /// Same as moveToAutoInitializeScreen, except that the other sub-screens are hidden first
        /// and the instance is kept in a field.
        /// </summary>
        public void showDefaultStart()
        {
            allHide();
            this.settingsDefaultStart = new SettingsDefaultStart(getOnsiteMyNumber()
                , getOnsitePassword()
                , onInitializeFinished
                , onMoveToSettings);
            this.Controls.Add(settingsDefaultStart);
            settingsDefaultStart.Show();
            settingsDefaultStart.BringToFront();
        }

        private string getOnsiteMyNumber()
        {
            // The capacity of 32 is also passed as the buffer size the configuration read may
            // fill.
            StringBuilder sb = new StringBuilder(32);
            if ((int)DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_MYNUMBER, sb, sb.Capacity) == ErrorCode.NO_ERROR)
            {
                return sb.ToString();
            }
            else
            {
                // Any result other than NO_ERROR gives an empty string, so callers never get null.
                return "";
            }
        }

        private string getOnsitePassword()
        {
            StringBuilder sb = new StringBuilder(32);
            if ((int)DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sb, sb.Capacity) == ErrorCode.NO_ERROR)
            {
                return sb.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the stored state text and parses it as an integer, or returns -1 when the read
        /// reports an error.
        /// </summary>
        private int getOnsiteState()
        {
            StringBuilder sb = new StringBuilder(32);
            if ((int)DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_STATE, sb, sb.Capacity) == ErrorCode.NO_ERROR)
            {
                return int.Parse(sb.ToString());
            }
            else
            {
                return -1;
            }
        }

        public void showMail()
        {
            //既定のメールアプリがあればそっちを開く

            if (SettingsRegistry.GetDefaultMailerPath().Length <= 0)
            {
                CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), EJGetString.getString("STR_S6_1_11"), "")
                {
                    Owner = Program.GetMainForm(),
                };
                dialog.ShowDialog();
                return;
            }
            // Builds a mailto URI with a subject and body. Each %0D%0A is an encoded CR LF pair,
            // so the body ends with a blank line.
            var mailContent = "mailto:?subject=" + EJGetString.getString("STR_MAIL_1") + "&body=" + EJGetString.getString("STR_MAIL_2") + "%0D%0A%0D%0A";

            if (MainForm.bInitialized)
            {
                // The question dialog is posted with BeginInvoke, so showMail returns before the
                // user answers; mailContent is captured and extended inside the lambda.
                BeginInvoke((MethodInvoker)(() =>
                {
                    CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_S6_1_7"), EJGetString.getString("STR_S6_5_2"), EJGetString.getString("STR_S6_5_3"), EJGetString.getString("STR_S6_5_4"))
                    {
                        Owner = Program.GetMainForm(),
                    };
                    dialog.ShowDialog();
                    // Cancel sends nothing. Yes adds a label line and MainForm.strMyNumber
                    // followed by a blank line; any other answer sends without the number.
                    if (dialog.DialogResult != DialogResult.Cancel)
                    {
                        if (dialog.DialogResult == DialogResult.Yes)
                        {
                            mailContent += EJGetString.getString("STR_MAIL_3") + "%0D%0A"
                                    + MainForm.strMyNumber + "%0D%0A%0D%0A";
                        }
                        // When the friend-mail flag is set, the introduction code is formatted
                        // into STR_MAIL_4 and appended, whatever the number answer was.
                        if (MainForm.bFriendMailFlg)
                        {
                            mailContent += string.Format(EJGetString.getString("STR_MAIL_4"), MainForm.strIntroductionCode);
                        }
                        // Starting a mailto string hands it to the shell's default mail handler.
                        Process.Start(mailContent);
                    }
                }));
            }
            else
            {
                // Before initialization there is no dialog, so neither the number nor the
                // introduction code is added.
                Process.Start(mailContent);
            }
        }

        public void setDefaultPageSetText(String tel, String pw)
        {
            settingsDefault.setTextBox(tel, pw);
        }

        public void SettingsnotInitialize()
        {
            settingsTestCall.SettingsnotInitialize();
            settingsDefault.SettingsnotInitialize();
        }

        /// <summary>
        /// Dispatches on the button's Name, which setupMenuButton sets to the resource key, so a
        /// renamed key must also change here. Names that match no branch are ignored.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnWelcomeMenu")
            {
                showWelcomeMenu();
            }
            else if (name == "btnManagementMenu")
            {
                showSettingsManagementLogin();
            }
            else if (name == "btnApplication")
            {
                showApplication();
            }
            else if (name == "btnAmountInfo")
            {
                showAmountInfo();
            }
            else if (name == "btnConstructionFailure")
            {
                showsConstructionFailure();
            }
            else if (name == "btnTestCall")
            {
                showTestCall();
            }
            else if (name == "btnMail")
            {
            }
            else if (name == "btnDefault")
            {
                showDefault();
            }
            else if (name == "btnMyNumber")
            {
                showMyNumber();
            }
            else if (name == "btnVersion")
            {
                showVersion();
            }
            else if (name == "btnSound")
            {
                showSound();
            }
            else if (name == "btnContacts")
            {
                showContacts();
            }
            else if (name == "btnSendLog")
            {
                showSendLog();
            }
        }

        private void showSettingsManagementLogin()
        {
            // Removes the previous login screen from Controls first, so only one instance is held
            // there at a time.
            if (settingControlMenuLoginPassword != null)
            {
                this.Controls.Remove(settingControlMenuLoginPassword);
                settingControlMenuLoginPassword = null;
            }

            settingControlMenuLoginPassword = new SettingsManagementLogin(new SettingsManagementLogin.OnLoginSuccess(onLoginSuccess), new SettingsManagementLogin.OnMoveToSettingsDelegate(onMoveToSettings));
            this.Controls.Add(settingControlMenuLoginPassword);
            settingControlMenuLoginPassword.Show();
            settingControlMenuLoginPassword.BringToFront();
        }


        #region ON DELEGATE =============================================================

        /**
         * ON Initialize Finished
         * 
         * 初期化完了時のコールバック
         * @param bSuccess
         */
        private void onInitializeFinished(bool bSuccess)
        {
            // Clears the login flag on both outcomes. Success enables the three buttons with the
            // normal image; failure greys them out and brings back the welcome button.
            MainForm.bControlLogin = false;

            if (bSuccess)
            {
                btnWelcomeMenu.Hide();
                btnManagementMenu.Enabled = true;
                btnAmountInfo.Enabled = true;
                btnConstructionFailure.Enabled = true;
                btnManagementMenu.BackgroundImage = Resources.settings_btn_menu_1;
                btnAmountInfo.BackgroundImage = Resources.settings_btn_menu_1;
                btnConstructionFailure.BackgroundImage = Resources.settings_btn_menu_1;

                settingsTestCall.SettingsInitialized();
                settingsDefault.SettingsInitialized();
            }
            else
            {
                btnWelcomeMenu.Show();
                btnManagementMenu.Enabled = false;
                btnAmountInfo.Enabled = false;
                btnConstructionFailure.Enabled = false;
                btnManagementMenu.BackgroundImage = Resources.menu_btn_gray;
                btnAmountInfo.BackgroundImage = Resources.menu_btn_gray;
                btnConstructionFailure.BackgroundImage = Resources.menu_btn_gray;

                settingsTestCall.SettingsnotInitialize();
                settingsDefault.SettingsnotInitialize();
            }

            // Forwards to the owner only after the local buttons and sub-screens are updated.
            if (onInitializeFinishedDelegate != null)
            {
                onInitializeFinishedDelegate(bSuccess);
            }
        }

        /**
         * ON Cancel Service Finished
         * 
         * サービス解約完了時のコールバック
         */
        private void onCancelServiceFinished()
        {
            // Same button state as a failed initialization, but the test-call and default screens
            // are not told.
            MainForm.bControlLogin = false;
            btnWelcomeMenu.Show();
            btnManagementMenu.Enabled = false;
            btnAmountInfo.Enabled = false;
            btnConstructionFailure.Enabled = false;
            btnManagementMenu.BackgroundImage = Resources.menu_btn_gray;
            btnAmountInfo.BackgroundImage = Resources.menu_btn_gray;
            btnConstructionFailure.BackgroundImage = Resources.menu_btn_gray;

            if (onCancelServiceFinishedDelegate != null)
            {
                onCancelServiceFinishedDelegate();
            }
        }

        /**
         * ON Change Password Relogin
         * 
         * パスワード変更後の再ログインコールバック
         */
        private void onChangePasswordRelogin()
        {
            // After a password change the user has to log in again, so a fresh login screen is
            // opened.
            MainForm.bControlLogin = false;
            showSettingsManagementLogin();
        }

        /**
         * ON Move To Setting
         * 
         * 規約画面からの戻りcallback
         */
        private void onMoveToSettings()
        {
            // Only adjusts the buttons when not initialized; it neither hides nor shows any
            // screen.
            MainForm.bControlLogin = false;
            if (MainForm.bInitialized == false)
            {
                btnWelcomeMenu.Show();
                btnManagementMenu.Enabled = false;
                btnAmountInfo.Enabled = false;
                btnConstructionFailure.Enabled = false;
                btnManagementMenu.BackgroundImage = Resources.menu_btn_gray;
                btnAmountInfo.BackgroundImage = Resources.menu_btn_gray;
                btnConstructionFailure.BackgroundImage = Resources.menu_btn_gray;
            }
        }

        /**
         * ON Login Success
         * 
         * ログイン成功時のコールバック
         * @param result
         */
        private void onLoginSuccess(OnsiteKasukonMessageParser.UserInfoResponse result)
        {
            // The login screen is not covered by allHide, so it is hidden here before the
            // management screen is shown.
            settingControlMenuLoginPassword.Hide();
            showMamnagement(result);
        }

        /**
         * ON Button Mouse Down
         */
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps to the pressed image; other buttons leave the image
            // unchanged.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ((Button)sender).BackgroundImage = Resources.settings_btn_menu_1_on;
        }

        /**
         * ON Button Mouse Up
         */
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button restores the normal menu image.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ((Button)sender).BackgroundImage = Resources.settings_btn_menu_1;
        }
        #endregion ON DELEGATE =============================================================

        /// <summary>
        /// Runs after the default painting and draws over it: the background image stretched to the
        /// client area, then the text in the fore colour, centred both ways, at 14.5 pixels.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            var button = (Button)sender;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush sb = new SolidBrush(button.ForeColor);
            Font fnt = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, fnt, sb, button.ClientRectangle, sf);
            sb.Dispose();
        }

        /// <summary>
        /// Starts a browser executable by name with a new-window flag. UseShellExecute lets the
        /// shell locate the program, and WaitForInputIdle blocks until the new process is ready for
        /// input. Any failure is logged rather than thrown.
        /// </summary>
        private void OpenLink(string url)
        {
            try
            {

                Process process = new Process();
                process.StartInfo = new ProcessStartInfo
                {
                    FileName        = "msedge.exe",
                    Arguments       = "--new-window " + url,
                    CreateNoWindow  = true,
                    UseShellExecute = true
                };
                process.Start();
                process.WaitForInputIdle();
            }
            catch (Exception ex)
            {
                 Log.Error("Open Version link error: " + ex.ToString());

            }
        }
    }
}

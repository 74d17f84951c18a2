using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// The caution step of the initial setup: the notice shown
    /// over SettingsDefault once the number and password are accepted. Agreeing goes on by the
    /// user state of the reply: 2-step authentication first when it is on, then the real-password
    /// issue (temporary password), the forced password change (weak password), the sign-up, or the
    /// automatic initialization.
    /// </summary>
    public class SettingsDefaultCaution : UserControl
    {
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnMoveToSettingsDelegate();
        private OnInitializeFinishedDelegate onInitializeFinishedDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
        private string strTelNumber;
        private string strPassword;
        private int userAppState;
        private bool bElemAuthDone;

        public SettingsDefaultCaution()
        {
            Panel content = SetupPage.Build(this, "SettingsDefaultCaution", "STR_SUP_2_1", "STR_SUP_2_4", OnButtonClick);
            SetupPage.AddLabel(content, "STR_SUP_2_2", 8, 8, 304, 320);
            SetupPage.AddButton(content, "btnAgree", "STR_SUP_2_3", Resources.startup_btn_green, Resources.startup_btn_green_on, 8, 340, 304, 36, OnButtonClick);
        }

        public void SetUserPassword(string no050, string pw050, int userAppState, OnInitializeFinishedDelegate onInitializeFinished, OnMoveToSettingsDelegate onMoveToSettings)
        {
            this.userAppState = userAppState;
            onInitializeFinishedDelegate = onInitializeFinished;
            onMoveToSettingsDelegate = onMoveToSettings;
            bElemAuthDone = false;
            strTelNumber = no050;
            strPassword = pw050;
            // Pages left from an earlier attempt are dropped.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is UserControl) Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// The instance Settings.showSignup makes has no parent; it hands over to Settings.
        /// </summary>
        public void moveToAutoInitializeScreen()
        {
            if (Parent == null)
            {
                Settings.getInstance().showDefaultStart();
                return;
            }
            SetupPage.ShowPage(this, new SettingsDefaultStart(strTelNumber, strPassword, onInitializeFinished, onMoveToSettings));
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (((Button)sender).Name == "btnBack")
            {
                onMoveToSettings();
            }
            else
            {
                // Kept only once agreed. Settings reads these back for the pages it builds. Odd
                // states have the sign-up applied, so after the password steps only the
                // initialization is left.
                DataCommon dc = DataCommon.getInstance();
                dc.ConfigSetValue(DCSettingParameter.ONSITE_MYNUMBER, strTelNumber);
                dc.ConfigSetValue(DCSettingParameter.ONSITE_PASSWORD, strPassword);
                dc.ConfigSetValue(DCSettingParameter.ONSITE_STATE, ((int)(userAppState % 2 == 1 ? OnsiteState.STATE_COMPLETE : OnsiteState.STATE_LOGIN_STEP3)).ToString());
                moveToNext();
            }
        }

        private void moveToNext()
        {
            // The reply carries the 2-step state only for states 0 and 2.
            if (MainForm.strElemAuthState == OnsiteKasukonMessageParser.ELEM_AUTH_STATE_ON && !bElemAuthDone)
            {
                Settings2StepInvoking invoking = new Settings2StepInvoking(MainForm.strElemAuthContactNm, strTelNumber, strPassword, OnsiteKasukonMessageParser.ElemAuthTrigger.Initialize);
                invoking.setDelegate(onElemAuthStatus);
                SetupPage.ShowPage(this, invoking);
            }
            else if (userAppState == OnsiteKasukonMessageParser.USER_STATE_TEMP_PASSWORD_AUTHENTICATION_COMPLETED || userAppState == OnsiteKasukonMessageParser.USER_STATE_TEMP_PASSWORD_APPLIED_COMPLETED)
            {
                // Settings goes on by ONSITE_STATE once the real password is issued.
                Hide();
                Settings.getInstance().showIssueRealPassword();
            }
            else if (userAppState == OnsiteKasukonMessageParser.USER_STATE_NOT_PASSWORD_AUTHENTICATION_COMPLETED || userAppState == OnsiteKasukonMessageParser.USER_STATE_NOT_PASSWORD_APPLIED_COMPLETED)
            {
                // Under this page SettingsChangePassword sends the forced change.
                SettingsChangePassword change = new SettingsChangePassword(onMoveToSettings, onMoveToSettings, onPasswordChanged);
                SetupPage.ShowPage(this, change);
                change.showForceMessage();
            }
            else if (userAppState == OnsiteKasukonMessageParser.USER_STATE_REAL_PASSWORD_AUTHENTICATION_COMPLETED)
            {
                Hide();
                Settings.getInstance().showSignup();
            }
            else
            {
                moveToAutoInitializeScreen();
            }
        }

        /// <summary>
        /// Called off the UI thread once SettingsChangePassword has stored the new password. With
        /// it the account is in the matching real-password state.
        /// </summary>
        private void onPasswordChanged()
        {
            BeginInvoke((MethodInvoker)delegate
            {
                StringBuilder sb = new StringBuilder(32);
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.ONSITE_PASSWORD, sb, sb.Capacity);
                strPassword = sb.ToString();
                userAppState -= OnsiteKasukonMessageParser.USER_STATE_NOT_PASSWORD_AUTHENTICATION_COMPLETED;
                moveToNext();
            });
        }

        private void onElemAuthStatus(OnsiteKasukonMessageParser.UserInfoResponse result)
        {
            if ((result is OnsiteKasukonMessageParser.SMSAuthenticationResponse sms && sms.smsAuthState == OnsiteKasukonMessageParser.SMS_AUTH_SUCCESS)
                || (result is OnsiteKasukonMessageParser.PhoneAuthenticationStatusResponse vp && vp.vpAuthState == OnsiteKasukonMessageParser.VP_AUTH_SUCCESS))
            {
                bElemAuthDone = true;
                moveToNext();
            }
            else
            {
                onMoveToSettings();
            }
        }

        private void onInitializeFinished(bool bSuccess)
        {
            Hide();
            if (onInitializeFinishedDelegate != null) onInitializeFinishedDelegate(bSuccess);
        }

        private void onMoveToSettings()
        {
            Hide();
            if (onMoveToSettingsDelegate != null) onMoveToSettingsDelegate();
        }
    }

    /// <summary>
    /// Layout shared by the setup pages written from their callers (caution, outside, sign-up,
    /// automatic initialization): header with title and back button, content panel, image buttons.
    /// </summary>
    internal static class SetupPage
    {
        public static Panel Build(UserControl page, string name, string titleKey, string backKey, EventHandler click)
        {
            page.Name = name;
            page.AutoScaleMode = AutoScaleMode.None;
            page.Size = new Size(320, 490);
            page.BackgroundImage = Resources.app_bacground_blue;
            Panel header = new Panel { Name = "panel2", Bounds = new Rectangle(0, 0, 320, 60), BackgroundImage = Resources.header_background };
            if (backKey != null)
            {
                AddButton(header, "btnBack", backKey, Resources.header_btn_common, Resources.header_btn_common_on, 8, 12, 60, 36, click);
            }
            header.Controls.Add(new Label { Name = "label1", Text = EJGetString.getString(titleKey), Bounds = new Rectangle(72, 18, 240, 24), BackColor = Color.Transparent, ForeColor = Color.White });
            Panel content = new Panel { Name = "pnContent", Bounds = new Rectangle(0, 60, 320, 430), BackgroundImage = Resources.app_bacground_blue };
            page.Controls.Add(content);
            page.Controls.Add(header);
            return content;
        }

        /// <summary>Shows a following page on top of the one that opens it.</summary>
        public static void ShowPage(UserControl parent, UserControl page)
        {
            parent.Controls.Add(page);
            page.Show();
            page.BringToFront();
        }

        public static Label AddLabel(Control parent, string key, int x, int y, int w, int h)
        {
            Label label = new Label { Text = EJGetString.getString(key), Bounds = new Rectangle(x, y, w, h), BackColor = Color.White };
            parent.Controls.Add(label);
            return label;
        }

        public static Button AddButton(Control parent, string name, string key, Bitmap image, Bitmap imageOn, int x, int y, int w, int h, EventHandler click)
        {
            Button btn = new Button { Name = name, Text = EJGetString.getString(key), Bounds = new Rectangle(x, y, w, h), BackColor = Color.Transparent, BackgroundImage = image, FlatStyle = FlatStyle.Flat, ForeColor = Color.White, TabStop = false, UseVisualStyleBackColor = false };
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btn.Click += click;
            btn.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) btn.BackgroundImage = imageOn; };
            btn.MouseUp += (s, e) => btn.BackgroundImage = image;
            btn.Paint += (s, e) =>
            {
                e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
                StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                using (Brush brush = new SolidBrush(btn.Enabled ? btn.ForeColor : Color.Gray))
                {
                    e.Graphics.DrawString(btn.Text, new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel), brush, btn.ClientRectangle, sf);
                }
            };
            parent.Controls.Add(btn);
            return btn;
        }
    }
}

/*
 * Provides the account settings screen as a UserControl that holds nine child settings panels
 * above a fixed menu and shows at most one of them at a time. The constructor builds each panel
 * and hands it callbacks. A panel's request to go back to settings, log in again or finish a
 * cancellation goes through a private handler here, which hides this control and then calls the
 * delegate supplied by the owner. Menu clicks are routed by button Name to a show method, which
 * hides the other panels and passes the shown one the UserInfoResponse stored by SetLoginResult.
 * SetLoginResult therefore has to run before any show method that reads that response. Most menu
 * buttons are painted by hand, and their pressed and released images are swapped on mouse down and
 * up.
 */
using System.Drawing;
using System.Windows.Forms;
using static _050Plus.OnsiteKasukonMessageParser;
using System;
using System.Globalization;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// The child panels are added after the designer controls and brought to the front, so in
    /// z-order they sit above the menu panel1 and the header panel2. Hiding all of them reveals the
    /// menu underneath.
    /// </summary>
    public class SettingsManagement : UserControl
    {
        // Delegates
        public delegate void OnCancelServiceCompletedDelegate();
        public delegate void OnMoveToReloginDelegate();
        public delegate void OnMoveToSettingsDelegate();

        // Models
        private SettingsPersonalInformation settingPersonalInformation;
        private SettingsChangePassword settingChangePassword;
        private SettingsChangePayment settingsChangePayment;
        private Settings2StepVerification settings2StepVerification;
        private SettingsBilling settingsBilling;
        private SettingsDetailedTelephoneBill settingsDetailedTelephoneBill;
        private SettingsOption settingsOption;
        private SettingsInternationalPhone settingsInternationalPhone;
        private SettingsCancellationServices settingsCancelContractConfirm;

        // Private
        private UserInfoResponse userInfoResult;
        /// <summary>
        /// The owner's callbacks may be null. Each private handler checks before invoking.
        /// </summary>
        private OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate;
        private OnMoveToReloginDelegate onMoveToReloginDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        //Form Designer Variables
        private System.ComponentModel.IContainer components;  // Required designer variable.
        private Button btnSettings;
        private Button btnCancellationServices;
        private Button btnInternationalPhone;
        private Button btmPersonalInformation;
        private Button btnOptionSettings;
        private Button btnDetailedTelephoneBill;
        private Button btnBilling;
        private Button btnChangePayment;
        private Button btnChangePassword;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label lbLastLogin;
        private Button btn2StepVerification;

        /// <summary>
        /// InitializeComponent must run first so that the designer controls exist before the panels
        /// are layered above them. Each BringToFront puts the newest panel on top, which leaves
        /// settingsCancelContractConfirm topmost, but only one panel is ever visible.
        /// </summary>
        public SettingsManagement(OnCancelServiceCompletedDelegate onCancelServiceCompletedDelegate,
            OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();

            this.onCancelServiceCompletedDelegate = onCancelServiceCompletedDelegate;
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;

            // Create controls
            settingPersonalInformation = new SettingsPersonalInformation(OnMoveToRelogin, OnMoveToSettings, OnMoveTo2StepVerification);
            Controls.Add(settingPersonalInformation);
            settingPersonalInformation.BringToFront();

            settingChangePassword = new SettingsChangePassword(OnMoveToRelogin, OnMoveToSettings);
            Controls.Add(settingChangePassword);
            settingChangePassword.BringToFront();

            settingsChangePayment = new SettingsChangePayment(OnMoveToRelogin);
            Controls.Add(settingsChangePayment);
            settingsChangePayment.BringToFront();

            settings2StepVerification = new Settings2StepVerification(OnMoveToRelogin);
            Controls.Add(settings2StepVerification);
            settings2StepVerification.BringToFront();

            settingsBilling = new SettingsBilling(OnMoveToRelogin, OnMoveToSettings);
            Controls.Add(settingsBilling);
            settingsBilling.BringToFront();

            settingsDetailedTelephoneBill = new SettingsDetailedTelephoneBill();
            Controls.Add(settingsDetailedTelephoneBill);
            settingsDetailedTelephoneBill.BringToFront();

            settingsOption = new SettingsOption();
            Controls.Add(settingsOption);
            settingsOption.BringToFront();

            settingsInternationalPhone = new SettingsInternationalPhone();
            Controls.Add(settingsInternationalPhone);
            settingsInternationalPhone.BringToFront();

            // Only the cancellation panel is given onCancelServiceCompleted. The other panels can
            // only trigger relogin or a return to settings.
            settingsCancelContractConfirm = new SettingsCancellationServices(onCancelServiceCompleted, OnMoveToRelogin, OnMoveToSettings);
            Controls.Add(settingsCancelContractConfirm);
            settingsCancelContractConfirm.BringToFront();

            // Every panel starts hidden, so the first thing the user sees is the menu.
            showManagement();
        }

        /// <summary>
        /// Handed to several panels. This control hides itself before the owner is told, so the
        /// owner's next screen is not covered by it.
        /// </summary>
        private void OnMoveToSettings()
        {
            this.Hide();

            if (this.onMoveToSettingsDelegate != null)
            {
                this.onMoveToSettingsDelegate();
            }
        }

        /// <summary>
        /// Follows the same hide-then-notify order as OnMoveToSettings, but leads to the owner's
        /// relogin flow.
        /// </summary>
        private void OnMoveToRelogin()
        {
            this.Hide();

            if (this.onMoveToReloginDelegate != null)
            {
                this.onMoveToReloginDelegate();
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one stays inside this control and only swaps the visible
        /// panel.
        /// </summary>
        private void OnMoveTo2StepVerification()
        {
            show2StepVerification();
        }

        private void onCancelServiceCompleted()
        {
            this.Hide();

            if (this.onCancelServiceCompletedDelegate != null)
            {
                this.onCancelServiceCompletedDelegate();
            }
        }

        /// <summary>
        /// Hides all nine panels, leaving only the menu visible.
        /// </summary>
        public void showManagement()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
        }

        /// <summary>
        /// Shows the panel before handing it the stored login response, which is null if
        /// SetLoginResult has not run.
        /// </summary>
        public void showPersonalInformation()
        {
            settingPersonalInformation.Show();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
            settingPersonalInformation.ShowUserInformation(userInfoResult);
        }

        public void showChangePassword()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Show();
            // The same panel is used by showChangePasswordRequired. The two paths differ only in
            // whether the forced-change message is shown.
            settingChangePassword.hideForceMessage();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
        }

        public void showChangePayment()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
            // For the two payment methods named by these constants, no panel is shown. The user
            // confirms in a dialog and, on Yes, the change is opened through the controller. For
            // any other method, the payment panel is shown and filled.
            if (userInfoResult.payMeans == SettingsChangePayment.PAYMENT_METHOD_CREDIT_CARD ||
                userInfoResult.payMeans == SettingsChangePayment.PAYMENT_METHOD_OCN)
            {
                // The owner is set to the main form so the modal dialog stays above it.
                WarningDialog warningDialog = new WarningDialog(EJGetString.getString("CHANGEPAYMENT_CONFIRM_TITLE"), string.Empty,
                    EJGetString.getString("CHANGEPAYMENT_CONFIRM_MESSAGE"), EJGetString.getString("STR_C_OK"),
                    EJGetString.getString("STR_C_CANCEL")) { Owner = Program.GetMainForm() };
                warningDialog.ShowDialog();
                // Only Yes opens the link. Any other result, including closing the dialog, just
                // returns.
                if (warningDialog.DialogResult == DialogResult.Yes)
                    OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).OpenLinkChangePaymentInfo();
                return;
            }
            settingsChangePayment.Show();
            settingsChangePayment.SetPaymentInfo(userInfoResult);
        }

        public void show2StepVerification()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Show();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
            // Passes the authentication state kept in a static field of MainForm together with the
            // stored response.
            settings2StepVerification.ShowSettingsControl(MainForm.strElemAuthState, userInfoResult);
        }

        public void showBilling()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Show();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
            settingsBilling.ShowBillingInformation(userInfoResult);
        }

        public void showDetailedTelephoneBill()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Show();
            // The call record is loaded as soon as the panel becomes visible, before the remaining
            // panels are hidden.
            settingsDetailedTelephoneBill.DisplayCallRecord();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
        }

        public void showOption()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Show();
            settingsOption.ShowOptions();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
        }

        public void showInternationalPhone()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Show();
            settingsCancelContractConfirm.Hide();
            // A value of 0 means no optional service. For example, optServNm "1" with the first
            // contractUm "0" gives SetUsageStatus(true), while contractUm "1" gives false. When
            // optServNm converts to 0, the usage status is not touched and keeps whatever it
            // showed before. A nonzero value requires additionalServiceInfo to hold at least one
            // entry, or the index throws.
            int serviceType = 0;
            if (Convert.ToInt32(userInfoResult.optServNm) != serviceType)
                settingsInternationalPhone.SetUsageStatus(userInfoResult.additionalServiceInfo[0].contractUm == "0" ? true : false);
        }

        /// <summary>
        /// The cancellation panel receives no login data. It is only made visible.
        /// </summary>
        public void showCancellationServices()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Hide();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Show();
        }

        /// <summary>
        /// Called from SetLoginResult when the login response demands a new password. It shows the
        /// same panel as showChangePassword but with the forced message on.
        /// </summary>
        public void showChangePasswordRequired()
        {
            settingPersonalInformation.Hide();
            settingChangePassword.Show();
            settingChangePassword.showForceMessage();
            settingsChangePayment.Hide();
            settings2StepVerification.Hide();
            settingsBilling.Hide();
            settingsDetailedTelephoneBill.Hide();
            settingsOption.Hide();
            settingsInternationalPhone.Hide();
            settingsCancelContractConfirm.Hide();
        }

        /// <summary>
        /// Stores the response for the show methods, then updates the menu state. The
        /// forced-password panel is opened only when userDv is null and passState equals
        /// PASS_STATE_REAL_LACK. Otherwise the visible panel is left as it was.
        /// </summary>
        public void SetLoginResult(UserInfoResponse result)
        {
            userInfoResult = result;
            int serviceType = 0;
            // Convert.ToInt32 turns null into 0, so a missing optServNm also disables the button,
            // while non-numeric text throws. Set at every login: an earlier account may have disabled it.
            btnInternationalPhone.Enabled = Convert.ToInt32(result.optServNm) != serviceType;

            // Check need to force change password
            if (result.userDv == null && result.passState == UserInfoResponse.PASS_STATE_REAL_LACK)
                this.showChangePasswordRequired();

            // A null or "-" value leaves the label holding its previous text. DateTime.Parse reads
            // any other value with the current culture and throws FormatException if it does not
            // parse.
            if (result.lastLogin != null && result.lastLogin != "-")
            {
                DateTime parsedDate = DateTime.Parse(result.lastLogin);
                // The format string comes from the resource key, and formatting uses en-US.
                // Culture-dependent parts such as month or day names therefore come out in English
                // whatever the machine's culture.
                lbLastLogin.Text = parsedDate.ToString(EJGetString.getString("LAST_LOGIN_TITLE"), CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        /// <summary>
        /// Routing depends on the Name strings set in InitializeComponent. If a button is renamed
        /// without changing these literals, its click silently does nothing, and any unmatched name
        /// is ignored.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            String name = ((Button)sender).Name;

            if (name == "btnSettings")
            {
                ((Settings)Parent).showSettings();
                // This branch requires Parent to be a Settings control, or the cast throws. It
                // also clears the static login flag on MainForm after switching screens.
                MainForm.bControlLogin = false;
            }
            else if (name == "btmPersonalInformation")
            {
                showPersonalInformation();
            }
            else if (name == "btnChangePassword")
            {
                showChangePassword();
            }
            else if (name == "btnChangePayment")
            {
                showChangePayment();
            }
            else if (name == "btn2StepVerification")
            {
                show2StepVerification();
            }
            else if (name == "btnBilling")
            {
                showBilling();
            }
            else if (name == "btnDetailedTelephoneBill")
            {
                showDetailedTelephoneBill();
            }
            else if (name == "btnOptionSettings")
            {
                showOption();
            }
            else if (name == "btnInternationalPhone")
            {
                showInternationalPhone();
            }
            else if (name == "btnCancellationServices")
            {
                showCancellationServices();
            }
        }

        #region Button
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button swaps in the pressed image. OnButtonMouseUp has no such check,
            // so releasing any mouse button restores the normal image.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button button = (Button)sender;
            // The header button uses the header image pair, and every other button uses the menu
            // image pair.
            if (button.Name == "btnSettings")
                button.BackgroundImage = Resources.header_btn_common_on;
            else
                button.BackgroundImage = Resources.settings_btn_menu_1_on;
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            if (button.Name == "btnSettings")
                button.BackgroundImage = Resources.header_btn_common;
            else
                button.BackgroundImage = Resources.settings_btn_menu_1;
        }

        /// <summary>
        /// Draws the BackgroundImage stretched over the client area, then the text centered on both
        /// axes in a fixed 14.5 pixel font using the button's ForeColor. BackgroundImage must be
        /// set, because DrawImage throws on null. This handler is attached to every button except
        /// btn2StepVerification.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);
            brush.Dispose();
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. Controls in the Controls collection,
            // including the child panels, are disposed by the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsManagement));
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnCancellationServices = new System.Windows.Forms.Button();
            this.btnInternationalPhone = new System.Windows.Forms.Button();
            this.btmPersonalInformation = new System.Windows.Forms.Button();
            this.btnOptionSettings = new System.Windows.Forms.Button();
            this.btnDetailedTelephoneBill = new System.Windows.Forms.Button();
            this.btnBilling = new System.Windows.Forms.Button();
            this.btnChangePayment = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn2StepVerification = new System.Windows.Forms.Button();
            this.lbLastLogin = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnCancellationServices
            // 
            this.btnCancellationServices.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancellationServices, "btnCancellationServices");
            this.btnCancellationServices.FlatAppearance.BorderSize = 0;
            this.btnCancellationServices.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancellationServices.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancellationServices.ForeColor = System.Drawing.Color.White;
            this.btnCancellationServices.Name = "btnCancellationServices";
            this.btnCancellationServices.TabStop = false;
            this.btnCancellationServices.UseVisualStyleBackColor = false;
            this.btnCancellationServices.Click += new System.EventHandler(this.OnButtonClick);
            this.btnCancellationServices.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnCancellationServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnCancellationServices.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnInternationalPhone
            // 
            this.btnInternationalPhone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnInternationalPhone, "btnInternationalPhone");
            this.btnInternationalPhone.FlatAppearance.BorderSize = 0;
            this.btnInternationalPhone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInternationalPhone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInternationalPhone.ForeColor = System.Drawing.Color.White;
            this.btnInternationalPhone.Name = "btnInternationalPhone";
            this.btnInternationalPhone.TabStop = false;
            this.btnInternationalPhone.UseVisualStyleBackColor = false;
            this.btnInternationalPhone.Click += new System.EventHandler(this.OnButtonClick);
            this.btnInternationalPhone.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnInternationalPhone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnInternationalPhone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btmPersonalInformation
            // 
            this.btmPersonalInformation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btmPersonalInformation, "btmPersonalInformation");
            this.btmPersonalInformation.FlatAppearance.BorderSize = 0;
            this.btmPersonalInformation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btmPersonalInformation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btmPersonalInformation.ForeColor = System.Drawing.Color.White;
            this.btmPersonalInformation.Name = "btmPersonalInformation";
            this.btmPersonalInformation.TabStop = false;
            this.btmPersonalInformation.UseVisualStyleBackColor = false;
            this.btmPersonalInformation.Click += new System.EventHandler(this.OnButtonClick);
            this.btmPersonalInformation.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btmPersonalInformation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btmPersonalInformation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnOptionSettings
            // 
            this.btnOptionSettings.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOptionSettings, "btnOptionSettings");
            this.btnOptionSettings.FlatAppearance.BorderSize = 0;
            this.btnOptionSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOptionSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOptionSettings.ForeColor = System.Drawing.Color.White;
            this.btnOptionSettings.Name = "btnOptionSettings";
            this.btnOptionSettings.TabStop = false;
            this.btnOptionSettings.UseVisualStyleBackColor = false;
            this.btnOptionSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnOptionSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnOptionSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnOptionSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnDetailedTelephoneBill
            // 
            this.btnDetailedTelephoneBill.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDetailedTelephoneBill, "btnDetailedTelephoneBill");
            this.btnDetailedTelephoneBill.FlatAppearance.BorderSize = 0;
            this.btnDetailedTelephoneBill.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDetailedTelephoneBill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDetailedTelephoneBill.ForeColor = System.Drawing.Color.White;
            this.btnDetailedTelephoneBill.Name = "btnDetailedTelephoneBill";
            this.btnDetailedTelephoneBill.TabStop = false;
            this.btnDetailedTelephoneBill.UseVisualStyleBackColor = false;
            this.btnDetailedTelephoneBill.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDetailedTelephoneBill.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDetailedTelephoneBill.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDetailedTelephoneBill.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnBilling
            // 
            this.btnBilling.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnBilling, "btnBilling");
            this.btnBilling.FlatAppearance.BorderSize = 0;
            this.btnBilling.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBilling.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBilling.ForeColor = System.Drawing.Color.White;
            this.btnBilling.Name = "btnBilling";
            this.btnBilling.TabStop = false;
            this.btnBilling.UseVisualStyleBackColor = false;
            this.btnBilling.Click += new System.EventHandler(this.OnButtonClick);
            this.btnBilling.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnBilling.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnBilling.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnChangePayment
            // 
            this.btnChangePayment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnChangePayment, "btnChangePayment");
            this.btnChangePayment.FlatAppearance.BorderSize = 0;
            this.btnChangePayment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangePayment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangePayment.ForeColor = System.Drawing.Color.White;
            this.btnChangePayment.Name = "btnChangePayment";
            this.btnChangePayment.TabStop = false;
            this.btnChangePayment.UseVisualStyleBackColor = false;
            this.btnChangePayment.Click += new System.EventHandler(this.OnButtonClick);
            this.btnChangePayment.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnChangePayment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnChangePayment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnChangePassword, "btnChangePassword");
            this.btnChangePassword.FlatAppearance.BorderSize = 0;
            this.btnChangePassword.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChangePassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangePassword.ForeColor = System.Drawing.Color.White;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.TabStop = false;
            this.btnChangePassword.UseVisualStyleBackColor = false;
            this.btnChangePassword.Click += new System.EventHandler(this.OnButtonClick);
            this.btnChangePassword.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnChangePassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnChangePassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.btn2StepVerification);
            this.panel1.Controls.Add(this.lbLastLogin);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnCancellationServices);
            this.panel1.Controls.Add(this.btnInternationalPhone);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btmPersonalInformation);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnOptionSettings);
            this.panel1.Controls.Add(this.btnDetailedTelephoneBill);
            this.panel1.Controls.Add(this.btnBilling);
            this.panel1.Controls.Add(this.btnChangePayment);
            this.panel1.Controls.Add(this.btnChangePassword);
            this.panel1.Name = "panel1";
            // 
            // btn2StepVerification
            // 
            this.btn2StepVerification.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btn2StepVerification, "btn2StepVerification");
            this.btn2StepVerification.FlatAppearance.BorderSize = 0;
            this.btn2StepVerification.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn2StepVerification.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn2StepVerification.ForeColor = System.Drawing.Color.White;
            this.btn2StepVerification.Name = "btn2StepVerification";
            this.btn2StepVerification.TabStop = false;
            this.btn2StepVerification.UseVisualStyleBackColor = false;
            this.btn2StepVerification.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // lbLastLogin
            // 
            this.lbLastLogin.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbLastLogin, "lbLastLogin");
            this.lbLastLogin.Name = "lbLastLogin";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // SettingsManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SettingsManagement";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

namespace _050Plus
{
    partial class SettingsChangePassword
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsChangePassword));
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.pnContent = new System.Windows.Forms.Panel();
            this.lbMessage2 = new System.Windows.Forms.Label();
            this.tbNewPassword = new _050Plus.CustomTextBox();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.lbForceMessage = new System.Windows.Forms.Label();
            this.lbRepeatNewPasswordField = new System.Windows.Forms.Label();
            this.tbRepeatNewPassword = new System.Windows.Forms.TextBox();
            this.lbNewPasswordField = new System.Windows.Forms.Label();
            this.lbOldPasswordField = new System.Windows.Forms.Label();
            this.tbOldPassword = new System.Windows.Forms.TextBox();
            this.lbMessage = new System.Windows.Forms.Label();
            this.pnNavi = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnContent.SuspendLayout();
            this.pnNavi.SuspendLayout();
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
            // btnChangePassword
            // 
            resources.ApplyResources(this.btnChangePassword, "btnChangePassword");
            this.btnChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePassword.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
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
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.lbMessage2);
            this.pnContent.Controls.Add(this.tbNewPassword);
            this.pnContent.Controls.Add(this.lbValidationError);
            this.pnContent.Controls.Add(this.btnChangePassword);
            this.pnContent.Controls.Add(this.lbForceMessage);
            this.pnContent.Controls.Add(this.lbRepeatNewPasswordField);
            this.pnContent.Controls.Add(this.tbRepeatNewPassword);
            this.pnContent.Controls.Add(this.lbNewPasswordField);
            this.pnContent.Controls.Add(this.lbOldPasswordField);
            this.pnContent.Controls.Add(this.tbOldPassword);
            this.pnContent.Controls.Add(this.lbMessage);
            this.pnContent.Name = "pnContent";
            // 
            // lbMessage2
            // 
            resources.ApplyResources(this.lbMessage2, "lbMessage2");
            this.lbMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage2.Name = "lbMessage2";
            // 
            // tbNewPassword
            // 
            resources.ApplyResources(this.tbNewPassword, "tbNewPassword");
            this.tbNewPassword.ForeColor = System.Drawing.Color.Gray;
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.Enter += new System.EventHandler(this.tbNewPassword_Enter);
            this.tbNewPassword.Leave += new System.EventHandler(this.tbNewPassword_Leave);
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // lbForceMessage
            // 
            resources.ApplyResources(this.lbForceMessage, "lbForceMessage");
            this.lbForceMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbForceMessage.ForeColor = System.Drawing.Color.Black;
            this.lbForceMessage.Name = "lbForceMessage";
            // 
            // lbRepeatNewPasswordField
            // 
            resources.ApplyResources(this.lbRepeatNewPasswordField, "lbRepeatNewPasswordField");
            this.lbRepeatNewPasswordField.BackColor = System.Drawing.Color.Transparent;
            this.lbRepeatNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbRepeatNewPasswordField.Name = "lbRepeatNewPasswordField";
            // 
            // tbRepeatNewPassword
            // 
            resources.ApplyResources(this.tbRepeatNewPassword, "tbRepeatNewPassword");
            this.tbRepeatNewPassword.Name = "tbRepeatNewPassword";
            // 
            // lbNewPasswordField
            // 
            resources.ApplyResources(this.lbNewPasswordField, "lbNewPasswordField");
            this.lbNewPasswordField.BackColor = System.Drawing.Color.Transparent;
            this.lbNewPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbNewPasswordField.Name = "lbNewPasswordField";
            // 
            // lbOldPasswordField
            // 
            resources.ApplyResources(this.lbOldPasswordField, "lbOldPasswordField");
            this.lbOldPasswordField.BackColor = System.Drawing.Color.Transparent;
            this.lbOldPasswordField.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbOldPasswordField.Name = "lbOldPasswordField";
            // 
            // tbOldPassword
            // 
            resources.ApplyResources(this.tbOldPassword, "tbOldPassword");
            this.tbOldPassword.Name = "tbOldPassword";
            // 
            // lbMessage
            // 
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage.Name = "lbMessage";
            // 
            // pnNavi
            // 
            resources.ApplyResources(this.pnNavi, "pnNavi");
            this.pnNavi.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.pnNavi.Controls.Add(this.btnBack);
            this.pnNavi.Controls.Add(this.btnSettings);
            this.pnNavi.Controls.Add(this.label1);
            this.pnNavi.Name = "pnNavi";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.OnButtonClick);
            this.btnBack.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsChangePassword
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnContent);
            this.Controls.Add(this.pnNavi);
            this.Name = "SettingsChangePassword";
            this.VisibleChanged += new System.EventHandler(this.SettingsChangePassword_VisibleChanged);
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.pnNavi.ResumeLayout(false);
            this.pnNavi.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnChangePassword;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel pnNavi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbOldPasswordField;
        private System.Windows.Forms.Label lbNewPasswordField;
        private System.Windows.Forms.Label lbRepeatNewPasswordField;
        private System.Windows.Forms.TextBox tbOldPassword;
        private System.Windows.Forms.TextBox tbRepeatNewPassword;
        private _050Plus.CustomTextBox tbNewPassword;
        private System.Windows.Forms.Label lbValidationError;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Label lbForceMessage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lbMessage2;
    }
}

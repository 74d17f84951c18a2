namespace _050Plus
{
    partial class SettingsManagementLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsManagementLogin));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbPasswordField = new System.Windows.Forms.Label();
            this.cbRememberPassword = new System.Windows.Forms.CheckBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnIssueTemporaryPassword = new System.Windows.Forms.Button();
            this.pnContent = new System.Windows.Forms.Panel();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPassword.Name = "tbPassword";
            // 
            // lbPasswordField
            // 
            resources.ApplyResources(this.lbPasswordField, "lbPasswordField");
            this.lbPasswordField.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.lbPasswordField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPasswordField.Name = "lbPasswordField";
            // 
            // cbRememberPassword
            // 
            resources.ApplyResources(this.cbRememberPassword, "cbRememberPassword");
            this.cbRememberPassword.BackColor = System.Drawing.Color.Transparent;
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.UseVisualStyleBackColor = false;
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnLogin.BackgroundImage = global::_050Plus.Properties.Resources.startup_btn_green;
            this.btnLogin.FlatAppearance.BorderSize = 0;
            this.btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogin.ForeColor = System.Drawing.Color.White;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.TabStop = false;
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.OnButtonClick);
            this.btnLogin.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnLogin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnIssueTemporaryPassword
            // 
            resources.ApplyResources(this.btnIssueTemporaryPassword, "btnIssueTemporaryPassword");
            this.btnIssueTemporaryPassword.BackColor = System.Drawing.Color.Transparent;
            this.btnIssueTemporaryPassword.BackgroundImage = global::_050Plus.Properties.Resources.startup_btn_orange;
            this.btnIssueTemporaryPassword.FlatAppearance.BorderSize = 0;
            this.btnIssueTemporaryPassword.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIssueTemporaryPassword.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIssueTemporaryPassword.ForeColor = System.Drawing.Color.White;
            this.btnIssueTemporaryPassword.Name = "btnIssueTemporaryPassword";
            this.btnIssueTemporaryPassword.TabStop = false;
            this.btnIssueTemporaryPassword.UseVisualStyleBackColor = false;
            this.btnIssueTemporaryPassword.Click += new System.EventHandler(this.OnButtonClick);
            this.btnIssueTemporaryPassword.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnIssueTemporaryPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnIssueTemporaryPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // pnContent
            // 
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnContent.Controls.Add(this.btnLogin);
            this.pnContent.Controls.Add(this.btnIssueTemporaryPassword);
            this.pnContent.Controls.Add(this.cbRememberPassword);
            this.pnContent.Controls.Add(this.lbPasswordField);
            this.pnContent.Controls.Add(this.label4);
            this.pnContent.Controls.Add(this.tbPassword);
            this.pnContent.Name = "pnContent";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsManagementLogin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsManagementLogin";
            this.Load += new System.EventHandler(this.SettingsManagementLogin_Load);
            this.VisibleChanged += new System.EventHandler(this.SettingsManagementLogin_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbPasswordField;
        private System.Windows.Forms.CheckBox cbRememberPassword;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnIssueTemporaryPassword;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Label lbValidationError;
    }
}

namespace _050Plus
{
    partial class SettingsIssueTemporaryPassword
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsIssueTemporaryPassword));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnContent = new System.Windows.Forms.Panel();
            this.lbBottomInstruction = new System.Windows.Forms.Label();
            this.lbTopInstruction = new System.Windows.Forms.Label();
            this.btnIssue = new System.Windows.Forms.Button();
            this.lbMailAddressField = new System.Windows.Forms.Label();
            this.lbTelNumberField = new System.Windows.Forms.Label();
            this.tbMailAddress = new System.Windows.Forms.TextBox();
            this.tbTelNumber = new System.Windows.Forms.TextBox();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.pnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.lbTitle);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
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
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // 
            // pnContent
            // 
            this.pnContent.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.pnContent, "pnContent");
            this.pnContent.Controls.Add(this.lbBottomInstruction);
            this.pnContent.Controls.Add(this.lbTopInstruction);
            this.pnContent.Controls.Add(this.btnIssue);
            this.pnContent.Controls.Add(this.lbMailAddressField);
            this.pnContent.Controls.Add(this.lbTelNumberField);
            this.pnContent.Controls.Add(this.tbMailAddress);
            this.pnContent.Controls.Add(this.tbTelNumber);
            this.pnContent.Name = "pnContent";
            // 
            // lbBottomInstruction
            // 
            this.lbBottomInstruction.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbBottomInstruction, "lbBottomInstruction");
            this.lbBottomInstruction.Name = "lbBottomInstruction";
            // 
            // lbTopInstruction
            // 
            this.lbTopInstruction.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTopInstruction, "lbTopInstruction");
            this.lbTopInstruction.Name = "lbTopInstruction";
            // 
            // btnIssue
            // 
            resources.ApplyResources(this.btnIssue, "btnIssue");
            this.btnIssue.BackColor = System.Drawing.Color.Transparent;
            this.btnIssue.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            this.btnIssue.FlatAppearance.BorderSize = 0;
            this.btnIssue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIssue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIssue.ForeColor = System.Drawing.Color.White;
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.TabStop = false;
            this.btnIssue.UseVisualStyleBackColor = false;
            this.btnIssue.Click += new System.EventHandler(this.OnButtonClick);
            this.btnIssue.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnIssue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnIssue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // lbMailAddressField
            // 
            this.lbMailAddressField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbMailAddressField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMailAddressField.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbMailAddressField, "lbMailAddressField");
            this.lbMailAddressField.Name = "lbMailAddressField";
            // 
            // lbTelNumberField
            // 
            this.lbTelNumberField.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lbTelNumberField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTelNumberField.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
            this.lbTelNumberField.Name = "lbTelNumberField";
            // 
            // tbMailAddress
            // 
            this.tbMailAddress.BackColor = System.Drawing.SystemColors.Window;
            this.tbMailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbMailAddress, "tbMailAddress");
            this.tbMailAddress.Name = "tbMailAddress";
            // 
            // tbTelNumber
            // 
            this.tbTelNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbTelNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tbTelNumber, "tbTelNumber");
            this.tbTelNumber.Name = "tbTelNumber";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsIssueTemporaryPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbValidationError);
            this.Controls.Add(this.pnContent);
            this.Name = "SettingsIssueTemporaryPassword";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SettingsIssueTemporaryPassword_Load);
            this.ParentChanged += new System.EventHandler(this.SettingsIssueTemporaryPassword_ParentChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnContent.ResumeLayout(false);
            this.pnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Button btnIssue;
        private System.Windows.Forms.Label lbMailAddressField;
        private System.Windows.Forms.Label lbTelNumberField;
        private System.Windows.Forms.TextBox tbMailAddress;
        private System.Windows.Forms.TextBox tbTelNumber;
        private System.Windows.Forms.Label lbBottomInstruction;
        private System.Windows.Forms.Label lbTopInstruction;
        private System.Windows.Forms.Label lbValidationError;
    }
}

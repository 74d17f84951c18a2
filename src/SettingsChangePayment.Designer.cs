namespace _050Plus
{
    partial class SettingsChangePayment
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsChangePayment));
            this.pnChangeCreditCardInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblMonth = new System.Windows.Forms.Label();
            this.cbExpireYear = new System.Windows.Forms.ComboBox();
            this.cbExpireMonth = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.lbSecurityCode = new System.Windows.Forms.Label();
            this.tbSecurityCode = new System.Windows.Forms.TextBox();
            this.lbExpriedDate = new System.Windows.Forms.Label();
            this.lbCardNumber = new System.Windows.Forms.Label();
            this.tbCardNumber = new System.Windows.Forms.TextBox();
            this.lbChangeCardInfo = new System.Windows.Forms.Label();
            this.pnInquiryPayment = new System.Windows.Forms.Panel();
            this.lblCreditCaution = new System.Windows.Forms.Label();
            this.btnOCNLink = new System.Windows.Forms.Button();
            this.lblBillingInfo = new System.Windows.Forms.Label();
            this.lbInquiryIDValue = new System.Windows.Forms.Label();
            this.lbInquiryID = new System.Windows.Forms.Label();
            this.pnHeader = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbValidationError = new System.Windows.Forms.Label();
            this.pnChangeCreditCardInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnInquiryPayment.SuspendLayout();
            this.pnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnChangeCreditCardInfo
            // 
            resources.ApplyResources(this.pnChangeCreditCardInfo, "pnChangeCreditCardInfo");
            this.pnChangeCreditCardInfo.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnChangeCreditCardInfo.Controls.Add(this.label2);
            this.pnChangeCreditCardInfo.Controls.Add(this.label1);
            this.pnChangeCreditCardInfo.Controls.Add(this.lblYear);
            this.pnChangeCreditCardInfo.Controls.Add(this.lblMonth);
            this.pnChangeCreditCardInfo.Controls.Add(this.cbExpireYear);
            this.pnChangeCreditCardInfo.Controls.Add(this.cbExpireMonth);
            this.pnChangeCreditCardInfo.Controls.Add(this.pictureBox1);
            this.pnChangeCreditCardInfo.Controls.Add(this.btnChange);
            this.pnChangeCreditCardInfo.Controls.Add(this.lbSecurityCode);
            this.pnChangeCreditCardInfo.Controls.Add(this.tbSecurityCode);
            this.pnChangeCreditCardInfo.Controls.Add(this.lbExpriedDate);
            this.pnChangeCreditCardInfo.Controls.Add(this.lbCardNumber);
            this.pnChangeCreditCardInfo.Controls.Add(this.tbCardNumber);
            this.pnChangeCreditCardInfo.Controls.Add(this.lbChangeCardInfo);
            this.pnChangeCreditCardInfo.Name = "pnChangeCreditCardInfo";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // lblYear
            // 
            resources.ApplyResources(this.lblYear, "lblYear");
            this.lblYear.BackColor = System.Drawing.Color.Transparent;
            this.lblYear.Name = "lblYear";
            // 
            // lblMonth
            // 
            resources.ApplyResources(this.lblMonth, "lblMonth");
            this.lblMonth.BackColor = System.Drawing.Color.Transparent;
            this.lblMonth.Name = "lblMonth";
            // 
            // cbExpireYear
            // 
            resources.ApplyResources(this.cbExpireYear, "cbExpireYear");
            this.cbExpireYear.DropDownWidth = 50;
            this.cbExpireYear.FormattingEnabled = true;
            this.cbExpireYear.Name = "cbExpireYear";
            this.cbExpireYear.SelectedIndexChanged += new System.EventHandler(this.cbExpireYear_SelectChanged);
            // 
            // cbExpireMonth
            // 
            resources.ApplyResources(this.cbExpireMonth, "cbExpireMonth");
            this.cbExpireMonth.DropDownWidth = 50;
            this.cbExpireMonth.FormattingEnabled = true;
            this.cbExpireMonth.Name = "cbExpireMonth";
            this.cbExpireMonth.SelectedIndexChanged += new System.EventHandler(this.cbExpireMonth_SelectChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::_050Plus.Properties.Resources.illust_0207_01;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnChange.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChange.ForeColor = System.Drawing.Color.White;
            this.btnChange.Name = "btnChange";
            this.btnChange.TabStop = false;
            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Click += new System.EventHandler(this.OnButtonClick);
            this.btnChange.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnChange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnChange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // lbSecurityCode
            // 
            resources.ApplyResources(this.lbSecurityCode, "lbSecurityCode");
            this.lbSecurityCode.BackColor = System.Drawing.Color.Transparent;
            this.lbSecurityCode.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbSecurityCode.Name = "lbSecurityCode";
            // 
            // tbSecurityCode
            // 
            resources.ApplyResources(this.tbSecurityCode, "tbSecurityCode");
            this.tbSecurityCode.Name = "tbSecurityCode";
            this.tbSecurityCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbKeyPress_forNumber);
            // 
            // lbExpriedDate
            // 
            resources.ApplyResources(this.lbExpriedDate, "lbExpriedDate");
            this.lbExpriedDate.BackColor = System.Drawing.Color.Transparent;
            this.lbExpriedDate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbExpriedDate.Name = "lbExpriedDate";
            // 
            // lbCardNumber
            // 
            resources.ApplyResources(this.lbCardNumber, "lbCardNumber");
            this.lbCardNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbCardNumber.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbCardNumber.Name = "lbCardNumber";
            // 
            // tbCardNumber
            // 
            resources.ApplyResources(this.tbCardNumber, "tbCardNumber");
            this.tbCardNumber.Name = "tbCardNumber";
            this.tbCardNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbKeyPress_forNumber);
            // 
            // lbChangeCardInfo
            // 
            resources.ApplyResources(this.lbChangeCardInfo, "lbChangeCardInfo");
            this.lbChangeCardInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbChangeCardInfo.Name = "lbChangeCardInfo";
            // 
            // pnInquiryPayment
            // 
            resources.ApplyResources(this.pnInquiryPayment, "pnInquiryPayment");
            this.pnInquiryPayment.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnInquiryPayment.Controls.Add(this.lblCreditCaution);
            this.pnInquiryPayment.Controls.Add(this.btnOCNLink);
            this.pnInquiryPayment.Controls.Add(this.lblBillingInfo);
            this.pnInquiryPayment.Controls.Add(this.lbInquiryIDValue);
            this.pnInquiryPayment.Controls.Add(this.lbInquiryID);
            this.pnInquiryPayment.Name = "pnInquiryPayment";
            // 
            // lblCreditCaution
            // 
            resources.ApplyResources(this.lblCreditCaution, "lblCreditCaution");
            this.lblCreditCaution.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditCaution.Name = "lblCreditCaution";
            // 
            // btnOCNLink
            // 
            resources.ApplyResources(this.btnOCNLink, "btnOCNLink");
            this.btnOCNLink.BackColor = System.Drawing.Color.Transparent;
            this.btnOCNLink.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
            this.btnOCNLink.FlatAppearance.BorderSize = 0;
            this.btnOCNLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOCNLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOCNLink.ForeColor = System.Drawing.Color.White;
            this.btnOCNLink.Name = "btnOCNLink";
            this.btnOCNLink.TabStop = false;
            this.btnOCNLink.UseVisualStyleBackColor = false;
            this.btnOCNLink.Click += new System.EventHandler(this.btnOCNLink_Click);
            // 
            // lblBillingInfo
            // 
            resources.ApplyResources(this.lblBillingInfo, "lblBillingInfo");
            this.lblBillingInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillingInfo.Name = "lblBillingInfo";
            // 
            // lbInquiryIDValue
            // 
            resources.ApplyResources(this.lbInquiryIDValue, "lbInquiryIDValue");
            this.lbInquiryIDValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbInquiryIDValue.Name = "lbInquiryIDValue";
            // 
            // lbInquiryID
            // 
            resources.ApplyResources(this.lbInquiryID, "lbInquiryID");
            this.lbInquiryID.BackColor = System.Drawing.Color.Transparent;
            this.lbInquiryID.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lbInquiryID.Name = "lbInquiryID";
            // 
            // pnHeader
            // 
            resources.ApplyResources(this.pnHeader, "pnHeader");
            this.pnHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.pnHeader.Controls.Add(this.btnSettings);
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Name = "pnHeader";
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
            // lbTitle
            // 
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // 
            // lbValidationError
            // 
            resources.ApplyResources(this.lbValidationError, "lbValidationError");
            this.lbValidationError.ForeColor = System.Drawing.Color.Red;
            this.lbValidationError.Name = "lbValidationError";
            // 
            // SettingsChangePayment
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnChangeCreditCardInfo);
            this.Controls.Add(this.pnInquiryPayment);
            this.Controls.Add(this.pnHeader);
            this.Controls.Add(this.lbValidationError);
            this.Name = "SettingsChangePayment";
            this.VisibleChanged += new System.EventHandler(this.SettingsChangePayment_VisibleChanged);
            this.pnChangeCreditCardInfo.ResumeLayout(false);
            this.pnChangeCreditCardInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnInquiryPayment.ResumeLayout(false);
            this.pnInquiryPayment.PerformLayout();
            this.pnHeader.ResumeLayout(false);
            this.pnHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Panel pnChangeCreditCardInfo;
        private System.Windows.Forms.Panel pnHeader;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbChangeCardInfo;
        private System.Windows.Forms.Label lbCardNumber;
        private System.Windows.Forms.Label lbExpriedDate;
        private System.Windows.Forms.Label lbSecurityCode;
        private System.Windows.Forms.TextBox tbCardNumber;
        private System.Windows.Forms.TextBox tbSecurityCode;
        private System.Windows.Forms.Panel pnInquiryPayment;
        private System.Windows.Forms.Label lbInquiryIDValue;
        private System.Windows.Forms.Label lbInquiryID;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblBillingInfo;
        private System.Windows.Forms.Label lblCreditCaution;
        private System.Windows.Forms.Button btnOCNLink;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.ComboBox cbExpireYear;
        private System.Windows.Forms.ComboBox cbExpireMonth;
        private System.Windows.Forms.Label lbValidationError;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

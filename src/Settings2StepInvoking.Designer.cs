namespace _050Plus
{
    partial class Settings2StepInvoking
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings2StepInvoking));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnSMS = new System.Windows.Forms.Button();
            this.btnPhoneCall = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lbMessage);
            this.panel1.Controls.Add(this.btnSMS);
            this.panel1.Controls.Add(this.btnPhoneCall);
            this.panel1.Name = "panel1";
            // 
            // lbMessage
            // 
            this.lbMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbMessage, "lbMessage");
            this.lbMessage.Name = "lbMessage";
            // 
            // btnSMS
            // 
            this.btnSMS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSMS, "btnSMS");
            this.btnSMS.FlatAppearance.BorderSize = 0;
            this.btnSMS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSMS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSMS.ForeColor = System.Drawing.Color.White;
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.TabStop = false;
            this.btnSMS.UseVisualStyleBackColor = false;
            this.btnSMS.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnPhoneCall
            // 
            this.btnPhoneCall.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPhoneCall, "btnPhoneCall");
            this.btnPhoneCall.FlatAppearance.BorderSize = 0;
            this.btnPhoneCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPhoneCall.ForeColor = System.Drawing.Color.White;
            this.btnPhoneCall.Name = "btnPhoneCall";
            this.btnPhoneCall.TabStop = false;
            this.btnPhoneCall.UseVisualStyleBackColor = false;
            this.btnPhoneCall.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Settings2StepInvoking
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Settings2StepInvoking";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSMS;
        private System.Windows.Forms.Button btnPhoneCall;
        private System.Windows.Forms.Label lbMessage;
    }
}

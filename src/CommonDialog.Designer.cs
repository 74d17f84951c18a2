namespace _050Plus
{
    partial class CommonDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonDialog));
            this.btnPositive = new System.Windows.Forms.Button();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.btnNegative = new System.Windows.Forms.Button();
            this.panelSingle = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.panelSelect.SuspendLayout();
            this.panelSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPositive
            // 
            resources.ApplyResources(this.btnPositive, "btnPositive");
            this.btnPositive.Name = "btnPositive";
            this.btnPositive.UseVisualStyleBackColor = true;
            this.btnPositive.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // panelSelect
            // 
            this.panelSelect.Controls.Add(this.btnNegative);
            this.panelSelect.Controls.Add(this.btnPositive);
            resources.ApplyResources(this.panelSelect, "panelSelect");
            this.panelSelect.Name = "panelSelect";
            // 
            // btnNegative
            // 
            resources.ApplyResources(this.btnNegative, "btnNegative");
            this.btnNegative.Name = "btnNegative";
            this.btnNegative.UseVisualStyleBackColor = true;
            this.btnNegative.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // panelSingle
            // 
            this.panelSingle.Controls.Add(this.btnOk);
            resources.ApplyResources(this.panelSingle, "panelSingle");
            this.panelSingle.Name = "panelSingle";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // CommonDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelSingle);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.panelSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonDialog";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.panelSelect.ResumeLayout(false);
            this.panelSingle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnPositive;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Button btnNegative;
        private System.Windows.Forms.Panel panelSingle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.LinkLabel linkLabel;
    }
}

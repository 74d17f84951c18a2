namespace _050Plus
{
    partial class WarningDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningDialog));
            this.btnPositive = new System.Windows.Forms.Button();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.btnNegative = new System.Windows.Forms.Button();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelSelect.SuspendLayout();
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
            // labelQuestion
            // 
            resources.ApplyResources(this.labelQuestion, "labelQuestion");
            this.labelQuestion.Name = "labelQuestion";
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.Name = "labelMessage";
            // 
            // WarningDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.panelSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WarningDialog";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.panelSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnPositive;
        private System.Windows.Forms.Panel panelSelect;
        private System.Windows.Forms.Button btnNegative;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Label labelMessage;
    }
}

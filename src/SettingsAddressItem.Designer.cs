namespace _050Plus
{
    partial class SettingsAddressItem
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
            this.lbAddress = new System.Windows.Forms.Label();
            this.cbSelect = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lbAddress.Location = new System.Drawing.Point(3, 0);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(249, 44);
            this.lbAddress.TabIndex = 0;
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAddress.Click += new System.EventHandler(this.OnItemClick);
            // 
            // cbSelect
            // 
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new System.Drawing.Point(258, 17);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(15, 14);
            this.cbSelect.TabIndex = 1;
            this.cbSelect.UseVisualStyleBackColor = true;
            this.cbSelect.Click += new System.EventHandler(this.OnItemClick);
            // 
            // SettingsAddressItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cbSelect);
            this.Controls.Add(this.lbAddress);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SettingsAddressItem";
            this.Size = new System.Drawing.Size(283, 42);
            this.Click += new System.EventHandler(this.OnItemClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbAddress;
        private System.Windows.Forms.CheckBox cbSelect;
    }
}

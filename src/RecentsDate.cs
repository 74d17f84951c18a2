/*
 * Shows a fixed 320-by-17 date header row with the date passed to its constructor. It also stores
 * an index and a contact range that callers set and read back through plain accessors, with no
 * other behaviour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public class RecentsDate : UserControl
    {
        private int index;

        private DataCommon.DC_CONTACT_RANGE range;

        private IContainer components;

        private Label labelDate;

        /// <summary>
        /// The label text is set only here; nothing in this class changes it later.
        /// </summary>
        public RecentsDate(string date)
        {
            this.InitializeComponent();
            this.labelDate.Text = date;
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public int getIndex()
        {
            return this.index;
        }

        public void setRange(DataCommon.DC_CONTACT_RANGE range)
        {
            this.range = range;
        }

        public DataCommon.DC_CONTACT_RANGE getRange()
        {
            return this.range;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelDate.AutoSize = true;
            this.labelDate.ForeColor = System.Drawing.Color.Snow;
            this.labelDate.Location = new System.Drawing.Point(2, 2);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(0, 14);
            this.labelDate.TabIndex = 0;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.Controls.Add(this.labelDate);
            this.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "RecentsDate";
            this.Size = new System.Drawing.Size(320, 17);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * A white control that shows a type label beside a value label, with its corners clipped round. It
 * re-raises clicks on itself or on either label as one PanelClick event. setValue fills both
 * labels and picks the type label's font size from the length of the type text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace _050Plus
{
    public class ContactsDetailItem : UserControl
    {
        private IContainer components;
        private Label labelType;
        private Label labelValue;

        /// <summary>
        /// This is raised when the control itself or either label is clicked, because all three
        /// Click handlers go to OnClick.
        /// </summary>
        public event ChangeEventHandler PanelClick;

        protected void OnPanelClick(EventArgs e)
        {
            if (this.PanelClick != null)
                this.PanelClick(this, e);
        }

        public ContactsDetailItem()
        {
            InitializeComponent();
        }

        public void setValue(string type, string value)
        {
            this.labelType.Text = type;
            this.labelValue.Text = value;
            // This must run after the text is set so the font matches the new type string.
            changeLabelSize(type);
        }

        public string getType()
        {
            return this.labelType.Text;
        }

        public string getValue()
        {
            return this.labelValue.Text;
        }

        private void changeLabelSize(string label)
        {
            // Type text longer than six characters gets a 10px font; "Mobile" has six characters
            // and keeps 13.5px.
            if (label.Length > 6)
                this.labelType.Font = new Font("MS UI Gothic", 10f, GraphicsUnit.Pixel);
            else
                this.labelType.Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // In the designer the control stays a full rectangle.
            if (!this.DesignMode)
            {
                Rectangle clientRectangle = this.ClientRectangle;
                int cornerWidth = 20;
                int cornerHeight = 20;
                using (GraphicsPath graphicsPath = new GraphicsPath())
                {
                    graphicsPath.StartFigure();
                    // Four 20x20 arcs go clockwise from the top right, at 270, 0, 90 and 180
                    // degrees, to trace a rounded rectangle; the Region clips painting and clicks
                    // to that shape.
                    graphicsPath.AddArc(clientRectangle.Right - cornerWidth, clientRectangle.Top, cornerWidth, cornerHeight, 270f, 90f);
                    graphicsPath.AddArc(clientRectangle.Right - cornerWidth, clientRectangle.Bottom - cornerHeight, cornerWidth, cornerHeight, 0.0f, 90f);
                    graphicsPath.AddArc(clientRectangle.Left, clientRectangle.Bottom - cornerHeight, cornerWidth, cornerHeight, 90f, 90f);
                    graphicsPath.AddArc(clientRectangle.Left, clientRectangle.Top, cornerWidth, cornerHeight, 180f, 90f);
                    graphicsPath.CloseFigure();
                    this.Region = new Region(graphicsPath);
                }
            }
            // A new Region is built on every resize, so the clip follows the new size.
            base.OnSizeChanged(e);
        }

        private void OnClick(object sender, EventArgs e)
        {
            this.OnPanelClick(e);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never sets components, so the null check guards this call.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelType = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelType.BackColor = Color.Transparent;
            this.labelType.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.labelType.ForeColor = SystemColors.HotTrack;
            this.labelType.Location = new Point(5, 19);
            this.labelType.Name = "labelType";
            this.labelType.Size = new Size(65, 18);
            this.labelType.TabIndex = 0;
            this.labelType.Click += new EventHandler(this.OnClick);
            this.labelValue.BackColor = Color.Transparent;
            this.labelValue.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
            this.labelValue.ForeColor = Color.Black;
            this.labelValue.Location = new Point(74, 4);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new Size(203, 43);
            this.labelValue.TabIndex = 1;
            this.labelValue.TextAlign = ContentAlignment.MiddleLeft;
            this.labelValue.Click += new EventHandler(this.OnClick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelType);
            this.Name = nameof(ContactsDetailItem);
            this.Size = new Size(280, 50);
            this.Click += new EventHandler(this.OnClick);
            this.ResumeLayout(false);
        }

        public delegate void ChangeEventHandler(object sender, EventArgs e);
    }
}

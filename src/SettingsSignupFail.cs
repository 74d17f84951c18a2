/*
 * Displays a fixed notice with one close button that hides the control when clicked. The button
 * shows a pressed image on left mouse-down and the normal image again on mouse-up. Its Paint
 * handler redraws whichever image is current, with the text on top, so both states are visible.
 */
namespace _050Plus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using _050Plus.Properties;

    public class SettingsSignupFail : UserControl
    {
        private IContainer components = null;
        private CustomPanelCorners panel1;
        private Panel panel2;
        private Label label1;
        private CustomPanelCorners panel3;
        private Label label2;
        private Button btnClose;

        public SettingsSignupFail()
        {
            this.InitializeComponent();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Handlers match controls by name, so renaming btnClose in InitializeComponent stops
            // the click from hiding the control.
            if (((Button) sender).Name == "btnClose")
            {
                base.Hide();
            }
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Button) sender).BackgroundImage = Resources.startup_btn_blue_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            ((Button) sender).BackgroundImage = Resources.startup_btn_blue;
        }

        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button) sender;
            // Stretches the current background image over the whole client area, then draws the
            // text on top, centred both ways in the button's fore colour.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
            StringFormat format = new StringFormat {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            SolidBrush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsSignupFail));
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1 = new CustomPanelCorners();
            this.panel3 = new CustomPanelCorners();
            this.label2 = new Label();
            this.btnClose = new Button();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = SystemColors.HotTrack;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Name = "panel3";
            resources.ApplyResources(this.label2, "label2");
            this.label2.FlatStyle = FlatStyle.Flat;
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Resources.startup_btn_blue;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.OnButtonClick);
            this.btnClose.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnClose.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            this.btnClose.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.app_bacground_blue;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.DoubleBuffered = true;
            base.Name = "SettingsSignupFail";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

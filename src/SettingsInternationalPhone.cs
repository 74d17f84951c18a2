/*
 * A settings page shows whether international calling is in use and offers two buttons: one
 * returns to the management view, the other opens a fixed web page in the default handler. Both
 * buttons share the same click, mouse-down, mouse-up and paint handlers, which tell the buttons
 * apart by their Name property. The mouse handlers swap each button's background image between a
 * pressed and a normal resource, and the paint handler draws that image and the centred text. The
 * parent calls SetUsageStatus to fill in the status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using _050Plus.Properties;

namespace _050Plus
{
    public class SettingsInternationalPhone : UserControl
    {
        private static readonly String URL_INTERNATIONAL_CALL =
            "https://support.example/050plus/inquiry/search";

        private System.ComponentModel.IContainer components;
        private Button btnSettings;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Label lbDescription;
        private Panel panel3;
        private Button btnRequest;
        private Label lbUsageStatus;
        private Label lbSettingStatus;

        public SettingsInternationalPhone()
        {
            InitializeComponent();
        }

        public void SetUsageStatus(Boolean bUsageStatus)
        {
            // The flag only chooses between two localized string keys; any true value gives
            // STR_S7_8_5 and false gives STR_S7_8_6.
            if (bUsageStatus == true)
                lbUsageStatus.Text = EJGetString.getString("STR_S7_8_5");
            else
                lbUsageStatus.Text = EJGetString.getString("STR_S7_8_6");
        }

        /// <summary>
        /// Event click
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // The names compared here are the ones set in InitializeComponent, so renaming a
            // button there silently turns its click into the empty default case.
            switch (((Button)sender).Name)
            {
                case "btnSettings":
                    ((SettingsManagement)this.Parent).showManagement();
                    break;
                case "btnRequest":
                    // Any exception from launching the URL is discarded, so a failed launch gives
                    // the user no feedback.
                    try
                    {
                        Process.Start(URL_INTERNATIONAL_CALL);
                    }
                    catch { }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Event button mouse down
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed image, yet OnButtonMouseUp restores the
            // normal image for any mouse button.
            if (e.Button != MouseButtons.Left) return;
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "btnSettings":
                    btn.BackgroundImage = Resources.header_btn_common_on;
                    break;
                default:
                    // The default branch is what handles btnRequest.
                    btn.BackgroundImage = Resources.settings_btn_menu_2_on;
                    break;
            }
        }

        /// <summary>
        /// Event button mouse up
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            switch (btn.Name)
            {
                case "btnSettings":
                    btn.BackgroundImage = Resources.header_btn_common;
                    break;
                default:
                    btn.BackgroundImage = Resources.settings_btn_menu_2;
                    break;
            }
        }

        /// <summary>
        /// Button paint
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">PaintEventArgs</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            // The image is stretched across the whole client area, and the text is then drawn
            // centred on both axes in the button's ForeColor.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(btn.ForeColor);
            // The font size is fixed at 14.5 pixels, so text size does not follow the system DPI,
            // consistent with AutoScaleMode.None.
            Font ft1 = new Font("MS UI Gothic", 14.5F, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, ft1, brush, btn.ClientRectangle, sFormat);
            brush.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the resource file through ApplyResources, keyed by
        /// each control's name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsInternationalPhone));
            this.btnSettings = new Button();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.btnRequest = new Button();
            this.lbUsageStatus = new Label();
            this.lbSettingStatus = new Label();
            this.lbDescription = new Label();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = Color.Transparent;
            this.btnSettings.BackgroundImage = Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnSettings.ForeColor = Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lbDescription);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.BackColor = SystemColors.Window;
            this.panel3.Controls.Add(this.btnRequest);
            this.panel3.Controls.Add(this.lbUsageStatus);
            this.panel3.Controls.Add(this.lbSettingStatus);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnRequest
            // 
            this.btnRequest.BackColor = Color.Transparent;
            this.btnRequest.BackgroundImage = Resources.settings_btn_menu_2;
            resources.ApplyResources(this.btnRequest, "btnRequest");
            this.btnRequest.FlatAppearance.BorderSize = 0;
            this.btnRequest.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnRequest.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnRequest.ForeColor = Color.White;
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.TabStop = false;
            this.btnRequest.UseVisualStyleBackColor = false;
            this.btnRequest.Click += new EventHandler(this.OnButtonClick);
            this.btnRequest.Paint += new PaintEventHandler(this.Button_Paint);
            this.btnRequest.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            this.btnRequest.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
            // 
            // lbUsageStatus
            // 
            resources.ApplyResources(this.lbUsageStatus, "lbUsageStatus");
            this.lbUsageStatus.Name = "lbUsageStatus";
            // 
            // lbSettingStatus
            // 
            resources.ApplyResources(this.lbSettingStatus, "lbSettingStatus");
            this.lbSettingStatus.Name = "lbSettingStatus";
            // 
            // lbDescription
            // 
            this.lbDescription.BackColor = Color.Transparent;
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsInternationalPhone
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsInternationalPhone";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

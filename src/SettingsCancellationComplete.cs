/*
 * Shows a completion title, a message and a close button on the blue background, and a close click
 * only hides the control. The button switches to its pressed image on a left press and back to the
 * normal one on any release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// The cancellation completion page. SettingsCancellationServices
    /// shows it after CancelContract succeeds; hiding it (the close button) lets that screen finish.
    /// </summary>
    public class SettingsCancellationComplete : UserControl
    {
        private Panel pnHeader;
        private Label lbTitle;
        private Label lbMessage;
        private Button btnClose;

        public SettingsCancellationComplete()
        {
            InitializeComponent();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The parent's VisibleChanged handler takes over from here.
            this.Hide();
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button shows the pressed image; OnButtonMouseUp restores the normal
            // image for every release.
            if (e.Button == MouseButtons.Left)
            {
                ((Button)sender).BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Properties.Resources.settings_btn_menu_2;
        }

        /// <summary>
        /// The 60-pixel header is docked at the top, with the message at y = 68 and the close
        /// button at y = 196, both 304 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnHeader = new Panel();
            this.lbTitle = new Label();
            this.lbMessage = new Label();
            this.btnClose = new Button();
            this.pnHeader.SuspendLayout();
            this.SuspendLayout();
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = EJGetString.getString("STR_S7_7_1");
            this.pnHeader.BackgroundImage = Properties.Resources.header_background;
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Size = new Size(320, 60);
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Name = "pnHeader";
            this.lbMessage.BackColor = Color.Transparent;
            this.lbMessage.Location = new Point(8, 68);
            this.lbMessage.Size = new Size(304, 120);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Text = EJGetString.getString("STR_S7_7_2");
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Properties.Resources.settings_btn_menu_2;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.Font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(8, 196);
            this.btnClose.Size = new Size(304, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = EJGetString.getString("STR_S7_7_3");
            this.btnClose.TabStop = false;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.OnButtonClick);
            this.btnClose.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            this.btnClose.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.app_bacground_blue;
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.pnHeader);
            this.Name = "SettingsCancellationComplete";
            this.pnHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

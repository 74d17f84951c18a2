/*
 * A settings sub-page that offers a test call and a header button leading either back to settings
 * or to the welcome menu. Which header button shows is chosen from MainForm.bInitialized at
 * construction, and SettingsInitialized and SettingsnotInitialize can switch it later. Header
 * clicks are passed to the parent, which must be a Settings control. The test call hides the host
 * form, runs a CallForm modally in test-call mode, and then brings the host back at the call
 * form's last position. All buttons are owner drawn: mouse down and up swap pressed and normal
 * background images, and the paint handler draws the image and centered text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace _050Plus
{
	public class SettingsTestCall : UserControl
	{
		private IContainer components;
		private Button btnSettings;
		private Panel panel1;
		private Panel panel2;
		private Label label1;
		private Label label2;
		private CustomButtonNotFocus TestCall;
		private Button btnWelcomeMenu;
		/// <summary>
		/// Afterwards exactly one of the two header buttons is visible: settings when
		/// MainForm.bInitialized is set, and the welcome menu otherwise.
		/// </summary>
		public SettingsTestCall()
		{
			this.InitializeComponent();
			if (MainForm.bInitialized)
			{
				this.btnSettings.Show();
				this.btnWelcomeMenu.Hide();
				return;
			}
			this.btnSettings.Hide();
			this.btnWelcomeMenu.Show();
		}
		/// <summary>
		/// Lets the owner flip the header button after construction; SettingsnotInitialize below
		/// does the reverse.
		/// </summary>
		public void SettingsInitialized()
		{
			this.btnSettings.Show();
			this.btnWelcomeMenu.Hide();
		}
		public void SettingsnotInitialize()
		{
			this.btnSettings.Hide();
			this.btnWelcomeMenu.Show();
		}
		private void OnButtonClick(object sender, EventArgs e)
		{
			// Clicks are dispatched by control Name, so a renamed button's click does nothing
			// here. The Parent cast throws unless this control sits directly inside a Settings
			// control.
			string name = ((Button)sender).Name;
			if (name == "btnSettings")
			{
				((Settings)this.Parent).showSettings();
				return;
			}
			if (name == "btnWelcomeMenu")
			{
				((Settings)this.Parent).showWelcomeMenu();
			}
		}
		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button shows the pressed image, while mouse up restores the normal
			// image whichever button was released.
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnSettings")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
				return;
			}
			if (name == "btnWelcomeMenu")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
				return;
			}
			// Any other sender, which here is the TestCall button, gets the menu-style pressed
			// image instead of the header one.
			button.BackgroundImage = _050Plus.Properties.Resources.settings_btn_menu_1_on;
		}
		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "btnSettings")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
				return;
			}
			if (name == "btnWelcomeMenu")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
				return;
			}
			button.BackgroundImage = _050Plus.Properties.Resources.settings_btn_menu_1;
		}
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			// The background image is stretched over the whole client area, and the text is then
			// centered on top in the button's ForeColor at a fixed 14.5-pixel size.
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
			brush.Dispose();
		}
		private void TestCall_Click(object sender, EventArgs e)
		{
			// The host form stays hidden for the whole modal call, and the call form opens at the
			// host's location so it appears in the same place.
			base.FindForm().Hide();
			CallForm callForm = new CallForm("", CallForm.CallAction.Testcall, "", -1);
			callForm.setCallInstance(callForm);
			callForm.StartPosition = FormStartPosition.Manual;
			callForm.Location = base.FindForm().Location;
			callForm.ShowDialog();
			// SetCallControlDelegate on the main form is called only after ShowDialog returns,
			// that is once the call form has closed.
			Program.GetMainForm().SetCallControlDelegate();
			base.FindForm().TopLevel = true;
			base.FindForm().Show();
			// The state passes through Minimized and back to Normal, so the form ends in Normal
			// state whatever state it had before.
			base.FindForm().WindowState = FormWindowState.Minimized;
			base.FindForm().WindowState = FormWindowState.Normal;
			base.FindForm().StartPosition = FormStartPosition.Manual;
			// The position is copied back when either coordinate is non-negative, so (-5, 40) is
			// copied while (-5, -5) leaves the host where it was.
			if (callForm.Location.X >= 0 || callForm.Location.Y >= 0)
			{
				base.FindForm().Location = callForm.Location;
			}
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsTestCall));
			this.btnSettings = new Button();
			this.panel1 = new Panel();
			this.TestCall = new CustomButtonNotFocus();
			this.label2 = new Label();
			this.panel2 = new Panel();
			this.btnWelcomeMenu = new Button();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnSettings, "btnSettings");
			this.btnSettings.BackColor = Color.Transparent;
			this.btnSettings.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
			this.btnSettings.FlatAppearance.BorderSize = 0;
			this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSettings.ForeColor = Color.White;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.TabStop = false;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += this.OnButtonClick;
			this.btnSettings.Paint += this.Button_Paint;
			this.btnSettings.MouseDown += this.OnButtonMouseDown;
			this.btnSettings.MouseUp += this.OnButtonMouseUp;
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.panel1.Controls.Add(this.TestCall);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Name = "panel1";
			componentResourceManager.ApplyResources(this.TestCall, "TestCall");
			this.TestCall.BackColor = Color.Transparent;
			this.TestCall.BackgroundImage = _050Plus.Properties.Resources.settings_btn_menu_1;
			this.TestCall.FlatAppearance.BorderSize = 0;
			this.TestCall.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.TestCall.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.TestCall.ForeColor = Color.White;
			this.TestCall.Name = "TestCall";
			this.TestCall.TabStop = false;
			this.TestCall.UseVisualStyleBackColor = false;
			this.TestCall.Click += this.TestCall_Click;
			this.TestCall.Paint += this.Button_Paint;
			this.TestCall.MouseDown += this.OnButtonMouseDown;
			this.TestCall.MouseUp += this.OnButtonMouseUp;
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.BackColor = Color.Transparent;
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = _050Plus.Properties.Resources.header_background;
			this.panel2.Controls.Add(this.btnWelcomeMenu);
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Name = "panel2";
			componentResourceManager.ApplyResources(this.btnWelcomeMenu, "btnWelcomeMenu");
			this.btnWelcomeMenu.BackColor = Color.Transparent;
			this.btnWelcomeMenu.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
			this.btnWelcomeMenu.FlatAppearance.BorderSize = 0;
			this.btnWelcomeMenu.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnWelcomeMenu.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnWelcomeMenu.ForeColor = Color.White;
			this.btnWelcomeMenu.Name = "btnWelcomeMenu";
			this.btnWelcomeMenu.TabStop = false;
			this.btnWelcomeMenu.UseVisualStyleBackColor = false;
			this.btnWelcomeMenu.Click += this.OnButtonClick;
			this.btnWelcomeMenu.Paint += this.Button_Paint;
			this.btnWelcomeMenu.MouseDown += this.OnButtonMouseDown;
			this.btnWelcomeMenu.MouseUp += this.OnButtonMouseUp;
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.White;
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Name = "SettingsTestCall";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

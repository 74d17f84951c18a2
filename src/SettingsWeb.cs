/*
 * Hosts an embedded web browser with back, forward and reload buttons under a header whose button
 * leads back out. The same control serves two parents that are told apart by Name. Under
 * "Settings" the header button returns to the settings page, and under
 * "SettingsInternationalPhone" it just hides this control. When the control is placed in a parent,
 * the header button text and title are set from string resources to match that parent. Callers
 * load a page with setUri.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace _050Plus
{
	public class SettingsWeb : UserControl
	{
		private IContainer components;
		private Button btnSettings;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Button btnReload;
		private Button btnForward;
		private Button btnBack;
		private WebBrowser browser;
		private Label lbTitle;
		public SettingsWeb()
		{
			this.InitializeComponent();
		}
		private void OnButtonClick(object sender, EventArgs e)
		{
			// Under any other parent name the header button does nothing. The Settings cast is
			// reached only after the parent's name has been checked.
			string name = ((Button)sender).Name;
			if (name == "btnSettings")
			{
				if (this.Parent.Name == "Settings")
				{
					((Settings)this.Parent).showSettings();
					return;
				}
				if (this.Parent.Name == "SettingsInternationalPhone")
				{
					this.Hide();
					return;
				}
			}
			else
			{
				if (name == "btnBack")
				{
					// GoBack and GoForward do nothing when the history has no page in that
					// direction.
					this.browser.GoBack();
					return;
				}
				if (name == "btnForward")
				{
					this.browser.GoForward();
					return;
				}
				if (name == "btnReload")
				{
					this.browser.Refresh();
				}
			}
		}
		/// <summary>
		/// Navigation runs asynchronously, so the page may still be loading when this returns.
		/// </summary>
		public void setUri(string uri)
		{
			this.browser.Navigate(uri);
		}
		private void SettingsWeb_ParentChanged(object sender, EventArgs e)
		{
			// The title is cleared under Settings and set under the international-phone parent.
			// Under any other parent name, both the title and the button text keep their previous
			// values.
			if (this.Parent.Name == "Settings")
			{
				this.btnSettings.Text = EJGetString.getString("STR_S11_1_1");
				this.lbTitle.Text = "";
				return;
			}
			if (this.Parent.Name == "SettingsInternationalPhone")
			{
				this.btnSettings.Text = EJGetString.getString("STR_S7_8_11");
				this.lbTitle.Text = EJGetString.getString("STR_S7_8_21");
			}
		}
		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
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
			if (name == "btnReload")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.settings_btn_reload;
				return;
			}
			if (name == "btnBack")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.back_button;
				return;
			}
			if (name != "btnForward")
			{
				return;
			}
			button.BackgroundImage = _050Plus.Properties.Resources.forward_button;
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
			if (name == "btnReload")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.settings_btn_reload;
				return;
			}
			if (name == "btnBack")
			{
				button.BackgroundImage = _050Plus.Properties.Resources.back_button;
				return;
			}
			if (name != "btnForward")
			{
				return;
			}
			button.BackgroundImage = _050Plus.Properties.Resources.forward_button;
		}
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, (RectangleF)button.ClientRectangle, format);
			brush.Dispose();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// ParentChanged is subscribed only at the end, so the header texts are first set when the
		/// finished control is added to a parent. All three browser buttons share OnButtonClick
		/// with the header button.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsWeb));
			this.btnSettings = new Button();
			this.panel1 = new Panel();
			this.browser = new WebBrowser();
			this.panel2 = new Panel();
			this.lbTitle = new Label();
			this.panel3 = new Panel();
			this.btnReload = new Button();
			this.btnForward = new Button();
			this.btnBack = new Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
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
			this.panel1.Controls.Add(this.browser);
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			componentResourceManager.ApplyResources(this.browser, "browser");
			this.browser.Name = "browser";
			this.panel2.BackgroundImage = _050Plus.Properties.Resources.header_background;
			this.panel2.Controls.Add(this.lbTitle);
			this.panel2.Controls.Add(this.btnSettings);
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			componentResourceManager.ApplyResources(this.lbTitle, "lbTitle");
			this.lbTitle.BackColor = Color.Transparent;
			this.lbTitle.ForeColor = Color.White;
			this.lbTitle.Name = "lbTitle";
			this.panel3.BackColor = SystemColors.ControlDark;
			this.panel3.Controls.Add(this.btnReload);
			this.panel3.Controls.Add(this.btnForward);
			this.panel3.Controls.Add(this.btnBack);
			componentResourceManager.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			this.btnReload.BackColor = Color.Transparent;
			this.btnReload.BackgroundImage = _050Plus.Properties.Resources.settings_btn_reload;
			componentResourceManager.ApplyResources(this.btnReload, "btnReload");
			this.btnReload.FlatAppearance.BorderSize = 0;
			this.btnReload.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnReload.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnReload.Name = "btnReload";
			this.btnReload.TabStop = false;
			this.btnReload.UseVisualStyleBackColor = false;
			this.btnReload.Click += this.OnButtonClick;
			this.btnForward.BackColor = Color.Transparent;
			this.btnForward.BackgroundImage = _050Plus.Properties.Resources.forward_button;
			componentResourceManager.ApplyResources(this.btnForward, "btnForward");
			this.btnForward.FlatAppearance.BorderSize = 0;
			this.btnForward.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnForward.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnForward.Name = "btnForward";
			this.btnForward.TabStop = false;
			this.btnForward.UseVisualStyleBackColor = false;
			this.btnForward.Click += this.OnButtonClick;
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.BackgroundImage = _050Plus.Properties.Resources.back_button;
			componentResourceManager.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnBack.Name = "btnBack";
			this.btnBack.TabStop = false;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += this.OnButtonClick;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Name = "SettingsWeb";
			componentResourceManager.ApplyResources(this, "$this");
			this.ParentChanged += this.SettingsWeb_ParentChanged;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

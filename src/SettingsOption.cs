/*
 * Shows a header bar, a panel holding a settings button and a label, above an embedded web
 * browser. ShowOptions hands that browser to the default OnsiteKasukonController instance, which
 * decides what it displays. Clicking the header button calls showManagement on the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
	public class SettingsOption : UserControl
	{
		private System.ComponentModel.IContainer components;

		private Button btnSettings;

		private Panel panel2;

		private Label label1;

		private WebBrowser wbKasukon;

		public SettingsOption()
		{
			InitializeComponent();
		}

		public void ShowOptions()
		{
			// Each call passes the same browser control to the shared default controller instance.
			OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SettingOption(wbKasukon);
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			// The button name set in InitializeComponent tells the settings button apart from any
			// other sender.
			if (((Button)sender).Name == "btnSettings")
			{
				((SettingsManagement)base.Parent).showManagement();
			}
		}

		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				((Button)sender).BackgroundImage = Resources.header_btn_common_on;
			}
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			((Button)sender).BackgroundImage = Resources.header_btn_common;
		}

		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);
			brush.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsOption));
			btnSettings = new System.Windows.Forms.Button();
			panel2 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			wbKasukon = new System.Windows.Forms.WebBrowser();
			panel2.SuspendLayout();
			SuspendLayout();
			btnSettings.BackColor = System.Drawing.Color.Transparent;
			btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
			resources.ApplyResources(btnSettings, "btnSettings");
			btnSettings.FlatAppearance.BorderSize = 0;
			btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnSettings.ForeColor = System.Drawing.Color.White;
			btnSettings.Name = "btnSettings";
			btnSettings.TabStop = false;
			btnSettings.UseVisualStyleBackColor = false;
			btnSettings.Click += new System.EventHandler(OnButtonClick);
			panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
			panel2.Controls.Add(btnSettings);
			panel2.Controls.Add(label1);
			resources.ApplyResources(panel2, "panel2");
			panel2.Name = "panel2";
			resources.ApplyResources(label1, "label1");
			label1.BackColor = System.Drawing.Color.Transparent;
			label1.ForeColor = System.Drawing.Color.White;
			label1.Name = "label1";
			resources.ApplyResources(wbKasukon, "wbKasukon");
			wbKasukon.Name = "wbKasukon";
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(wbKasukon);
			Controls.Add(panel2);
			Name = "SettingsOption";
			resources.ApplyResources(this, "$this");
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}

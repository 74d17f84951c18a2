/*
 * Shows the application version on a settings sub-page, together with two links that open web
 * pages in an external browser. The version text comes from a debug override when one is set, and
 * otherwise from the product version trimmed to three parts. The header button returns to the
 * settings page through the parent, which must be a Settings control. Mouse down and up swap its
 * pressed and normal images, and a paint handler draws the image with centered text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace _050Plus
{
	public class SettingsVersion : UserControl
	{
		private IContainer components;
		private Button btnSettings;
		private Panel panel1;
		private Panel panel2;
		private Label label1;
		private CustomPanelCorners customPanel;
		private Label label4;
		private Label label3;
		private Label labelVersion;
		private Label label2;
		private PictureBox pictureBox1;
		private LinkLabel linkLabelPrivacy;
		private LinkLabel linkLabelManual;
		private string editVersion(string i_str)
		{
			string text = "";
			if (i_str.Split(new char[]
			{
				'.'
			}).Length != 4)
			{
				text = i_str;
			}
			else
			{
				int length = i_str.LastIndexOf('.');
				text = i_str.Substring(0, length);
			}
			return text;
		}
		public SettingsVersion()
		{
			this.InitializeComponent();
			// The override applies only when MainForm.mDebug is set and MainForm.strVersionNo is
			// non-empty; otherwise the trimmed product version is shown.
			if (MainForm.mDebug && MainForm.strVersionNo.Length != 0)
			{
				this.labelVersion.Text = MainForm.strVersionNo;
				return;
			}
			this.labelVersion.Text = this.editVersion(Application.ProductVersion);
		}
		private void OnButtonClick(object sender, EventArgs e)
		{
			if (((Button)sender).Name == "btnSettings")
			{
				((Settings)this.Parent).showSettings();
			}
		}
		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
		}
		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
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
		private void linkPrivacyPolicy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.OpenLink("https://www.carrier.example/utility/privacy/");
		}
		private void linkLabelManual_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.OpenLink("https://support.provider.example/050plus/download/search");
		}
		private void OpenLink(string url)
		{
			try
			{
				// The browser starts as a separate process with a new-window argument, and this
				// call waits until that process is idle for input. Any exception from starting it
				// or waiting is logged and not rethrown, so a failed link click only leaves a log
				// entry.
				Process.Start(new ProcessStartInfo
				{
					FileName = "msedge.exe",
					Arguments = "--new-window " + url,
					CreateNoWindow = true,
					UseShellExecute = true
				}).WaitForInputIdle();
			}
			catch (Exception ex)
			{
				Log.Error("Open Version link error: " + ex.ToString());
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SettingsVersion));
			this.btnSettings = new Button();
			this.panel1 = new Panel();
			this.customPanel = new CustomPanelCorners();
			this.linkLabelManual = new LinkLabel();
			this.linkLabelPrivacy = new LinkLabel();
			this.label4 = new Label();
			this.label3 = new Label();
			this.labelVersion = new Label();
			this.label2 = new Label();
			this.pictureBox1 = new PictureBox();
			this.panel2 = new Panel();
			this.label1 = new Label();
			this.panel1.SuspendLayout();
			this.customPanel.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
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
			this.panel1.Controls.Add(this.customPanel);
			this.panel1.Name = "panel1";
			componentResourceManager.ApplyResources(this.customPanel, "customPanel");
			this.customPanel.BackColor = Color.White;
			this.customPanel.Controls.Add(this.linkLabelManual);
			this.customPanel.Controls.Add(this.linkLabelPrivacy);
			this.customPanel.Controls.Add(this.label4);
			this.customPanel.Controls.Add(this.label3);
			this.customPanel.Controls.Add(this.labelVersion);
			this.customPanel.Controls.Add(this.label2);
			this.customPanel.Controls.Add(this.pictureBox1);
			this.customPanel.Name = "customPanel";
			componentResourceManager.ApplyResources(this.linkLabelManual, "linkLabelManual");
			this.linkLabelManual.Name = "linkLabelManual";
			this.linkLabelManual.TabStop = true;
			this.linkLabelManual.LinkClicked += this.linkLabelManual_LinkClicked;
			componentResourceManager.ApplyResources(this.linkLabelPrivacy, "linkLabelPrivacy");
			this.linkLabelPrivacy.Name = "linkLabelPrivacy";
			this.linkLabelPrivacy.TabStop = true;
			this.linkLabelPrivacy.LinkClicked += this.linkPrivacyPolicy_LinkClicked;
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.labelVersion, "labelVersion");
			this.labelVersion.Name = "labelVersion";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = _050Plus.Properties.Resources.icon;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = _050Plus.Properties.Resources.header_background;
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Name = "panel2";
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.BackColor = Color.Transparent;
			this.label1.ForeColor = Color.White;
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel2);
			base.Name = "SettingsVersion";
			this.panel1.ResumeLayout(false);
			this.customPanel.ResumeLayout(false);
			this.customPanel.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

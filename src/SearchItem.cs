/*
 * A search bar with a magnifier icon and a CustomTextBox. Each key release in the text box is
 * passed on as the Input event together with its KeyEventArgs, and getText reads the current text.
 */
using _050Plus.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	public class SearchItem : UserControl
	{
		public delegate void ChangeEventHandler(object sender, EventArgs e);

		private IContainer components;

		private CustomTextBox textBox;

		private PictureBox pictureIcon;

		public event ChangeEventHandler Input;

		/// <summary>
		/// Passes the original sender, so handlers receive the text box, not this control.
		/// </summary>
		protected void OnInput(object sender, EventArgs e)
		{
			if (this.Input != null)
			{
				this.Input(sender, e);
			}
		}

		public SearchItem()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, since textBox only exists after it runs.
			this.textBox.initialize(EJGetString.getString("STR_S4_1_6"));
		}

		public string getText()
		{
			return this.textBox.Text;
		}

		/// <summary>
		/// The text box gets the width minus twice the 22px icon width: 320 gives 276.
		/// </summary>
		public void setWidth(int width)
		{
			this.Width = width;
			this.textBox.Width = width - this.pictureIcon.Width * 2;
		}

		public void setValue(string value)
		{
			this.textBox.SetValue(value);
		}

		private void OnKeyUp(object sender, KeyEventArgs e)
		{
			this.OnInput(sender, e);
		}

		/// <summary>
		/// When focus enters, the caret is placed after the last character with nothing selected.
		/// </summary>
		private void OnEnter(object sender, EventArgs e)
		{
			this.textBox.Select(this.textBox.TextLength, 0);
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
			this.pictureIcon = new PictureBox();
			this.textBox = new CustomTextBox();
			((ISupportInitialize)this.pictureIcon).BeginInit();
			base.SuspendLayout();
			this.pictureIcon.BackgroundImage = Resources.search_pb_glass;
			this.pictureIcon.BackgroundImageLayout = ImageLayout.None;
			this.pictureIcon.Location = new Point(5, 5);
			this.pictureIcon.Margin = new Padding(0);
			this.pictureIcon.Name = "pictureIcon";
			this.pictureIcon.Size = new Size(22, 20);
			this.pictureIcon.TabIndex = 1;
			this.pictureIcon.TabStop = false;
			this.textBox.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.textBox.Location = new Point(24, 4);
			this.textBox.Name = "textBox";
			this.textBox.Size = new Size(274, 21);
			this.textBox.TabIndex = 0;
			this.textBox.KeyUp += this.OnKeyUp;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = SystemColors.InactiveCaption;
			base.Controls.Add(this.pictureIcon);
			base.Controls.Add(this.textBox);
			base.Margin = new Padding(0);
			base.Name = "SearchItem";
			base.Size = new Size(320, 29);
			base.Enter += this.OnEnter;
			((ISupportInitialize)this.pictureIcon).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

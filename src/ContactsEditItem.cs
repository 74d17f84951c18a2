/*
 * A WinForms row control that pairs a type label with a 256-character text box, a select button on
 * the left and a delete button on the right. Key releases in the box, and clearing through the
 * delete button, raise ValueChanged; a left click on the label raises DeviceTypeClick for the
 * owner to handle. The select button is shown only while the box holds text, and clicking it
 * toggles the delete button. Both buttons are drawn by Button_Paint. Delete images follow
 * MainForm.getLanguage().
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace _050Plus
{
	public class ContactsEditItem : UserControl
	{
		public delegate void ChangeEventHandler(object sender, System.EventArgs e);
		public event _050Plus.ContactsEditItem.ChangeEventHandler ValueChanged;
		public event _050Plus.ContactsEditItem.ChangeEventHandler DeviceTypeClick;
		/// <summary>
		/// Opaque string kept by initialize and setType and returned by getType; the control itself
		/// never reads it.
		/// </summary>
		private string type;
		private System.ComponentModel.IContainer components;
		private CustomTextBox textBoxValue;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnDelete;
		protected void OnValueChanged(System.EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}
		protected void OnDeviceTypeClick(System.EventArgs e)
		{
			if (this.DeviceTypeClick != null)
			{
				this.DeviceTypeClick(this, e);
			}
		}
		public ContactsEditItem()
		{
			this.InitializeComponent();
			this.btnSelect.Hide();
			this.btnDelete.Hide();
			if (_050Plus.MainForm.getLanguage())
			{
				this.btnDelete.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete_eng;
				return;
			}
			this.btnDelete.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete;
		}
		/// <summary>
		/// The delete button is always hidden here, and select is shown only for a non-empty value,
		/// but the select image is not reset, unlike in setValue.
		/// </summary>
		public void initialize(string label, string type, string value)
		{
			this.labelType.Text = label;
			this.textBoxValue.Text = value;
			this.type = type;
			this.changeLabelSize(label);
			this.btnDelete.Hide();
			if (value != "")
			{
				this.btnSelect.Show();
				return;
			}
			this.btnSelect.Hide();
			this.btnDelete.Hide();
		}
		public void setDescription(string description)
		{
			this.textBoxValue.initialize(description);
		}
		public void setButtonVisible(bool b)
		{
			this.btnSelect.Visible = b;
		}
		/// <summary>
		/// Resets select to its list_btn_select_1 image when the value is non-empty, leaves
		/// btnDelete untouched, and writes through CustomTextBox.SetValue rather than Text.
		/// </summary>
		public void setValue(string value)
		{
			if (value == "")
			{
				this.btnSelect.Hide();
			}
			else
			{
				this.btnSelect.BackgroundImage = _050Plus.Properties.Resources.list_btn_select_1;
				this.btnSelect.Show();
			}
			this.textBoxValue.SetValue(value);
		}
		public string getValue()
		{
			return this.textBoxValue.Text;
		}
		public void setLabel(string label)
		{
			this.labelType.Text = label;
			this.changeLabelSize(label);
		}
		public void setType(string type)
		{
			this.type = type;
		}
		public string getType()
		{
			return this.type;
		}
		/// <summary>
		/// ValueChanged fires on every key release, including keys that change nothing, and it
		/// fires before the buttons are updated. Empty text hides both buttons; any other text
		/// shows select and leaves delete as it was.
		/// </summary>
		private void textBoxValue_KeyUp(object sender, KeyEventArgs e)
		{
			this.OnValueChanged(e);
			TextBox textBox = (TextBox)sender;
			if (textBox != null)
			{
				string text = textBox.Text;
				if (text != null && text == "")
				{
					this.btnSelect.Hide();
					this.btnDelete.Hide();
					return;
				}
			}
			this.btnSelect.Show();
		}
		/// <summary>
		/// Labels longer than 6 characters get an 11px font, others 14.5px. A 7-character label
		/// therefore drops to 11px, and both sizes replace the 13.5px designer font.
		/// </summary>
		private void changeLabelSize(string label)
		{
			if (label.Length > 6)
			{
				this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 11f, System.Drawing.GraphicsUnit.Pixel);
				return;
			}
			this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 14.5f, System.Drawing.GraphicsUnit.Pixel);
		}
		/// <summary>
		/// Shared click handler for both buttons. It dispatches on the Name strings set in
		/// InitializeComponent, so renaming a button silently stops its handling.
		/// </summary>
		private void OnButtonClick(object sender, System.EventArgs e)
		{
			string name = ((System.Windows.Forms.Button)sender).Name;
			if (name == "btnSelect")
			{
				// Toggle: if delete is showing, hide it and restore select_1; otherwise show
				// delete and switch select to its select_2 image.
				if (this.btnDelete.Visible)
				{
					this.btnSelect.BackgroundImage = _050Plus.Properties.Resources.list_btn_select_1;
					this.btnDelete.Hide();
					return;
				}
				this.btnSelect.BackgroundImage = _050Plus.Properties.Resources.list_btn_select_2;
				this.btnDelete.Show();
				return;
			}
			else
			{
				if (!(name == "btnDelete"))
				{
					return;
				}
				// Clearing in code raises no KeyUp, so ValueChanged is raised explicitly after the
				// buttons are reset.
				this.textBoxValue.Text = "";
				this.btnSelect.BackgroundImage = _050Plus.Properties.Resources.list_btn_select_1;
				this.btnSelect.Hide();
				this.btnDelete.Hide();
				this.OnValueChanged(e);
				return;
			}
		}
		private void OnLabelTypeClick(object sender, System.EventArgs e)
		{
			// Only mouse clicks with a non-left button are filtered out; click args of any other
			// type pass through to DeviceTypeClick.
			if (e.GetType() == typeof(System.Windows.Forms.MouseEventArgs) && ((System.Windows.Forms.MouseEventArgs)e).Button != System.Windows.Forms.MouseButtons.Left)
			{
				return;
			}
			this.OnDeviceTypeClick(e);
		}
		/// <summary>
		/// Wired only to btnDelete, so it always swaps in the pressed delete image.
		/// </summary>
		private void OnButtonMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
			{
				return;
			}
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			if (_050Plus.MainForm.getLanguage())
			{
				button.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete_on_eng;
				return;
			}
			button.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete_on;
		}
		/// <summary>
		/// Restores the delete image on release of any mouse button, even one whose press was
		/// ignored.
		/// </summary>
		private void OnButtonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			if (_050Plus.MainForm.getLanguage())
			{
				button.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete_eng;
				return;
			}
			button.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete;
		}
		/// <summary>
		/// Draws the background image stretched over the whole client area, then the button text
		/// centered in ForeColor at 14.5px.
		/// </summary>
		private void Button_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			System.Drawing.StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			System.Drawing.Brush brush = new System.Drawing.SolidBrush(button.ForeColor);
			System.Drawing.Font font = new System.Drawing.Font("MS UI Gothic", 14.5f, System.Drawing.GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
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
		private void InitializeComponent()
		{
			this.labelType = new System.Windows.Forms.Label();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.textBoxValue = new _050Plus.CustomTextBox();
			base.SuspendLayout();
			this.labelType.AutoEllipsis = true;
			this.labelType.BackColor = System.Drawing.Color.Transparent;
			this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			this.labelType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelType.Location = new System.Drawing.Point(32, 8);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(72, 17);
			this.labelType.TabIndex = 1;
			this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelType.Click += new System.EventHandler(this.OnLabelTypeClick);
			this.btnSelect.BackColor = System.Drawing.Color.Transparent;
			this.btnSelect.BackgroundImage = _050Plus.Properties.Resources.list_btn_select_1;
			this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSelect.FlatAppearance.BorderSize = 0;
			this.btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelect.Location = new System.Drawing.Point(1, 0);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(30, 30);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.TabStop = false;
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new System.EventHandler(this.OnButtonClick);
			this.btnSelect.Paint += new PaintEventHandler(this.Button_Paint);
			this.btnDelete.BackColor = System.Drawing.Color.Transparent;
			this.btnDelete.BackgroundImage = _050Plus.Properties.Resources.list_btn_delete;
			this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnDelete.FlatAppearance.BorderSize = 0;
			this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.Location = new System.Drawing.Point(254, 3);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(40, 24);
			this.btnDelete.TabIndex = 3;
			this.btnDelete.TabStop = false;
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Click += new System.EventHandler(this.OnButtonClick);
			this.btnDelete.Paint += new PaintEventHandler(this.Button_Paint);
			this.btnDelete.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
			this.btnDelete.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
			this.textBoxValue.Font = new System.Drawing.Font("MS UI Gothic", 13.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 128);
			this.textBoxValue.Location = new System.Drawing.Point(107, 5);
			this.textBoxValue.MaxLength = 256;
			this.textBoxValue.Name = "textBoxValue";
			this.textBoxValue.Size = new System.Drawing.Size(190, 21);
			this.textBoxValue.TabIndex = 0;
			this.textBoxValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxValue_KeyUp);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.Controls.Add(this.btnDelete);
			base.Controls.Add(this.btnSelect);
			base.Controls.Add(this.labelType);
			base.Controls.Add(this.textBoxValue);
			this.DoubleBuffered = true;
			base.Name = "ContactsEditItem";
			base.Size = new System.Drawing.Size(320, 30);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

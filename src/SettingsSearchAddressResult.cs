/*
 * Lists the addresses from a search response as selectable items and reports the chosen one
 * through a callback. The constructor builds one SettingsAddressItem per entry. Selecting an item
 * records its child index, deselects the others and enables Done. Done hides the control and
 * passes that index to the callback, while Cancel only hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
	public class SettingsSearchAddressResult : UserControl
	{
		/// <summary>
		/// Receives the position of the chosen entry in the response's addressInfos.
		/// </summary>
		public delegate void OnAddressSelected(int index);

		private OnAddressSelected onAddressSelected;

		/// <summary>
		/// Read only by Done, which stays disabled until an item is selected, so this default is
		/// never reported.
		/// </summary>
		private int nSelectedAddessIndex = 0;

		private System.ComponentModel.IContainer components;

		private Panel pnAddressList;

		private Panel pnHeader;

		private Button btnDone;

		private Label lbTitle;

		private Button btnCancel;

		public SettingsSearchAddressResult(OnsiteKasukonMessageParser.SearchAddressResponse result, OnAddressSelected onAddressSelected)
		{
			InitializeComponent();

			this.onAddressSelected = onAddressSelected;

			SettingsAddressItem addrItem = null;
			// Items are stacked in response order, 2 pixels apart. For an item 40 pixels high,
			// entry i sits at y = i*42+2, giving 2, 44 and 86 for the first three.
			for (int i = 0; i < Convert.ToInt32(result.adCnt); ++i)
			{
				// The loop reads addressInfos[i] for each i below adCnt, so adCnt must not exceed
				// that array's length.
				addrItem = new SettingsAddressItem(result.addressInfos[i].address, false);
				addrItem.Location = new System.Drawing.Point((pnAddressList.Size.Width - addrItem.Size.Width) / 2, i * (addrItem.Size.Height + 2) + 2);
				pnAddressList.Controls.Add(addrItem);
				addrItem.SelectEvent += new System.EventHandler(OnButtonClick);
			}
			btnDone.Enabled = false;
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			if (sender is Button)
			{
				string strName = ((Button)sender).Name;
				if (strName == "btnCancel")
				{
					Hide();
				}
				else if (strName == "btnDone")
				{
					// The control is hidden before the callback runs.
					Hide();
					if (onAddressSelected != null)
					{
						onAddressSelected(nSelectedAddessIndex);
					}
				}
			}
			else if (sender is SettingsAddressItem)
			{
				// Controls.Add appends, so an item's child index equals its position in the
				// response.
				nSelectedAddessIndex = pnAddressList.Controls.GetChildIndex((SettingsAddressItem)sender);
				//除了当前选中的其他都unselect
				for (int i = 0; i < pnAddressList.Controls.Count; ++i)
				{
					// Every child is cast to SettingsAddressItem, which holds because the
					// constructor adds nothing else to this panel.
					if (i != nSelectedAddessIndex)
					{
						((SettingsAddressItem)pnAddressList.Controls[i]).UnSelect();
					}
				}
				btnDone.Enabled = true;
			}

		}

		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			// Only a left press shows the pressed image, but OnButtonMouseUp restores the normal
			// image after any button.
			if (e.Button != MouseButtons.Left)
				return;

			((Button)sender).BackgroundImage = Resources.header_btn_common_on;
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			button.BackgroundImage = Resources.header_btn_common;

		}


		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;

			// The background image is stretched over the whole button, then the text is centered
			// over it in the button's ForeColor.
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

			StringFormat drawFormat = new StringFormat();
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			Brush drawBrush = new SolidBrush(button.ForeColor);

			Font drawFont = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, drawFont, drawBrush, button.ClientRectangle, drawFormat);

			drawBrush.Dispose();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsSearchAddressResult));
			this.pnAddressList = new System.Windows.Forms.Panel();
			this.pnHeader = new System.Windows.Forms.Panel();
			this.btnDone = new System.Windows.Forms.Button();
			this.lbTitle = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnHeader.SuspendLayout();
			this.SuspendLayout();
            // pnAddressList
            resources.ApplyResources(this.pnAddressList, "pnAddressList");
            this.pnAddressList.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.pnAddressList.Name = "pnAddressList";
            // pnHeader
            this.pnHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            resources.ApplyResources(this.pnHeader, "pnHeader");
            this.pnHeader.Controls.Add(this.btnDone);
            this.pnHeader.Controls.Add(this.lbTitle);
            this.pnHeader.Controls.Add(this.btnCancel);
            this.pnHeader.Name = "pnHeader";
            // btnDone
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.FlatAppearance.BorderSize = 0;
            this.btnDone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDone.ForeColor = System.Drawing.Color.White;
            this.btnDone.Name = "btnDone";
            this.btnDone.TabStop = false;
            this.btnDone.UseVisualStyleBackColor = false;
            this.btnDone.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDone.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // lbTitle
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // btnCancel
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonClick);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // SettingsSearchAddressResult
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnHeader);
            this.Controls.Add(this.pnAddressList);
            this.Name = "SettingsSearchAddressResult";
            resources.ApplyResources(this, "$this");
            this.pnHeader.ResumeLayout(false);
            this.pnHeader.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}

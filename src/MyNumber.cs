// The own-number row at the top of the contact list (ContactsPanel.setContacts).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	/// <summary>
	/// First row of the contact list: a caption and the own 050 number, already formatted by the
	/// caller, or empty.
	/// </summary>
	public class MyNumber : UserControl
	{
		private Label labelTitle;
		private Label labelNumber;
		private Panel panelLine;

		public MyNumber()
		{
			InitializeComponent();
		}

		public void setMyNumber(string number)
		{
			labelNumber.Text = number;
		}

		/// <summary>
		/// The grey caption sits on top and the bold number below it. A 1-pixel light-grey line at
		/// y = 43 closes the 44-pixel row.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelNumber = new System.Windows.Forms.Label();
			this.panelLine = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.labelTitle.ForeColor = System.Drawing.Color.Gray;
			this.labelTitle.Location = new System.Drawing.Point(10, 4);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(300, 16);
			this.labelTitle.Text = EJGetString.getString("STR_S4_1A_1");
			// 
			// labelNumber
			// 
			this.labelNumber.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.labelNumber.ForeColor = System.Drawing.Color.Black;
			this.labelNumber.Location = new System.Drawing.Point(10, 20);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(300, 20);
			// 
			// panelLine
			// 
			this.panelLine.BackColor = System.Drawing.Color.LightGray;
			this.panelLine.Location = new System.Drawing.Point(0, 43);
			this.panelLine.Name = "panelLine";
			this.panelLine.Size = new System.Drawing.Size(320, 1);
			// 
			// MyNumber
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.labelNumber);
			this.Controls.Add(this.panelLine);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "MyNumber";
			this.Size = new System.Drawing.Size(320, 44);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Shows one call-history row in a 320x50 control. The constructor fills the labels from its
 * arguments, shows the phone number when the name is null or empty, and styles the row through
 * setType. setDeleteView switches between a normal layout with a detail button and a selection
 * layout with a select button, which moves the picture and labels right. In the selection layout,
 * pressing the select button toggles the delete button and red highlighting. Row, detail and
 * delete clicks are raised as ItemClick, DetailClick and DeleteClick with this control as sender,
 * and recentsType and callback decide which icons and colours are restored.
 */
using _050Plus.Properties;
using static _050Plus.DataCommon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	public class RecentsItem : UserControl
	{
		public delegate void ChangeEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Position given by the owner and changed through setIndex; nothing in this control reads
		/// it.
		/// </summary>
		private int index;

		private string date;

		private string name;

		private string number;

		private DC_RECENTS_TYPE recentsType;

		private DC_RECENTS_DIR dir;

		private int callback;

		/// <summary>
		/// True while the delete button is shown; buttonSelect_Click flips it, and the constructor
		/// and setDeleteView(false) clear it.
		/// </summary>
		private bool DeleteButton;

		private IContainer components;

		private Button buttonSelect;

		private Button buttonDetail;

		private PictureBox pbPicture;

		private Label labelName;

		private Label labelType;

		private Label labelTime;

		private Button buttonDelete;

		private PictureBox pbCallback;

		private PictureBox pbClock;

		private Label labelDuration;

		private Panel panel1;

		public event ChangeEventHandler DetailClick;

		public event ChangeEventHandler DeleteClick;

		public event ChangeEventHandler ItemClick;

		protected void OnDetailClick(EventArgs e)
		{
			if (this.DetailClick != null)
			{
				this.DetailClick(this, e);
			}
		}

		protected void OnDeleteClick(EventArgs e)
		{
			if (this.DeleteClick != null)
			{
				this.DeleteClick(this, e);
			}
		}

		protected void OnItemClick(EventArgs e)
		{
			if (this.ItemClick != null)
			{
				this.ItemClick(this, e);
			}
		}

		private int id = -1;

		public RecentsItem(int index, int id, string name, string phoneNumber, string label, string date, string time, DC_RECENTS_TYPE recentsType, int callback, string duration, Image picture, DC_RECENTS_DIR dir)
		{
			this.InitializeComponent();
			this.DeleteButton = false;
			this.buttonDelete.Visible = this.DeleteButton;
			this.index = index;
			this.id = id;
			this.number = phoneNumber;
			this.name = name;
			// The label falls back to the number for display only; getName still returns the
			// stored name, which may be null or empty.
			if (name != null && name != "")
			{
				this.labelName.Text = name;
			}
			else
			{
				this.labelName.Text = phoneNumber;
			}
			this.labelType.Text = label;
			// label.Length is read there, so a null label throws.
			this.changeLabelSize(label);
			this.date = date;
			this.labelTime.Text = time;
			this.dir = dir;
			this.callback = callback;
			this.labelDuration.Text = duration;
			Image image = Resources.contacts_pb_user;
			if (picture != null)
			{
				image = picture;
			}
			this.pbPicture.Image = image;
			// setType runs after setDeleteView, so its missed-call red overrides the black and
			// gray that setDeleteView may set while recentsType still holds its default value.
			this.setDeleteView(false);
			this.setType(recentsType, callback, duration);
			// When true, the _eng delete images are used here and in the mouse handlers.
			if (MainForm.getLanguage())
			{
				this.buttonDelete.BackgroundImage = Resources.list_btn_delete_eng;
			}
			else
			{
				this.buttonDelete.BackgroundImage = Resources.list_btn_delete;
			}
		}

		/// <summary>
		/// true shows only the select button and shifts the picture and labels right (picture 3 to
		/// 36, name 58 to 85). false restores those positions, hides the delete button, shows the
		/// time again and resets the select image.
		/// </summary>
		public void setDeleteView(bool delete)
		{
			this.buttonSelect.Visible = delete;
			this.buttonDetail.Visible = !delete;
			if (delete)
			{
				this.pbPicture.Left = 36;
				this.labelName.Left = 85;
				this.labelType.Left = 85;
				this.labelTime.Left = 260;
			}
			else
			{
				this.pbPicture.Left = 3;
				this.labelName.Left = 58;
				this.labelType.Left = 58;
				this.labelTime.Left = 230;
				this.DeleteButton = false;
				this.buttonDelete.Visible = this.DeleteButton;
				// Missed rows (ABSENT with callback 0) keep their red text; every other row is
				// reset to a black name and a gray type.
				if (this.recentsType != DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT || this.callback == 1)
				{
					this.labelName.ForeColor = Color.Black;
					this.labelType.ForeColor = Color.Gray;
				}
				this.labelTime.Show();
				this.buttonSelect.BackgroundImage = Resources.list_btn_select_1;
			}
		}

		/// <summary>
		/// Only the ABSENT type shows the call icon. Callback 0 shows the missed icon, the clock
		/// and the duration, all in red. Any other callback value shows the callback icon and hides
		/// the clock and duration. Other types hide all three.
		/// </summary>
		private void setType(DC_RECENTS_TYPE type, int callback, string duration)
		{
			this.recentsType = type;
			if (type == DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT)
			{
				if (callback == 0)
				{
					this.pbCallback.BackgroundImage = Resources.recents_pb_missed;
					this.pbCallback.Show();
					this.pbClock.Show();
					this.labelDuration.Text = duration;
					this.labelDuration.Show();
					this.labelName.ForeColor = Color.Red;
					this.labelType.ForeColor = Color.Red;
					this.labelDuration.ForeColor = Color.Red;
				}
				else
				{
					this.pbCallback.BackgroundImage = Resources.recents_pb_callback;
					this.pbCallback.Show();
					this.pbClock.Hide();
					this.labelDuration.Hide();
					this.labelName.ForeColor = Color.Black;
					this.labelType.ForeColor = Color.Gray;
					this.labelDuration.ForeColor = Color.Black;
				}
			}
			else
			{
				this.pbCallback.Hide();
				this.pbClock.Hide();
				this.labelDuration.Hide();
			}
		}

		public void setIndex(int index)
		{
			this.index = index;
		}

		public int getIndex()
		{
			return this.index;
		}

		public int getId()
		{
			return this.id;
		}

		public string getName()
		{
			return this.name;
		}

		public string getNumber()
		{
			return this.number;
		}

		public string getDate()
		{
			return this.date;
		}

		public string getTime()
		{
			return this.labelTime.Text;
		}

		public string getDuration()
		{
			return this.labelDuration.Text;
		}

		public Image getPicture()
		{
			return this.pbPicture.Image;
		}

		public DC_RECENTS_TYPE getRecentsType()
		{
			return this.recentsType;
		}

		public DC_RECENTS_DIR getDir()
		{
			return this.dir;
		}

		public int getCallback()
		{
			return this.callback;
		}

		/// <summary>
		/// Labels longer than 6 characters get a smaller 9px font: 7 characters gives 9px, 6 gives
		/// 13.5px.
		/// </summary>
		private void changeLabelSize(string label)
		{
			if (label.Length > 6)
			{
				this.labelType.Font = new Font("MS UI Gothic", 9f, GraphicsUnit.Pixel);
			}
			else
			{
				this.labelType.Font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// The first press shows delete, reddens the labels and hides the time. The second press
		/// undoes that and reapplies setType with the duration text, so a missed row turns red
		/// again.
		/// </summary>
		private void buttonSelect_Click(object sender, EventArgs e)
		{
			this.DeleteButton = !this.DeleteButton;
			this.buttonDelete.Visible = this.DeleteButton;
			if (this.DeleteButton)
			{
				((Button)sender).BackgroundImage = Resources.list_btn_select_2;
				this.labelName.ForeColor = Color.Red;
				this.labelType.ForeColor = Color.Red;
				this.labelTime.Hide();
			}
			else
			{
				((Button)sender).BackgroundImage = Resources.list_btn_select_1;
				this.labelName.ForeColor = Color.Black;
				this.labelType.ForeColor = Color.Gray;
				this.labelTime.Show();
				this.setType(this.recentsType, this.callback, this.labelDuration.Text);
			}
		}

		private void buttonDetail_Click(object sender, EventArgs e)
		{
			this.OnDetailClick(e);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			this.OnDeleteClick(e);
		}

		/// <summary>
		/// Shared by the row and all its labels and pictures. Mouse clicks other than the left
		/// button are ignored. While the select or delete button is visible, ItemClick is not
		/// raised, so rows in the selection layout only toggle through their buttons.
		/// </summary>
		private void click(object sender, EventArgs e)
		{
			if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left)
			{
				return;
			}
			if (this.buttonSelect.Visible || this.buttonDelete.Visible)
			{
				return;
			}
			this.OnItemClick(e);
		}

		/// <summary>
		/// Swaps in the pressed image for the detail or delete button; the select button is not
		/// wired to this handler.
		/// </summary>
		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "buttonDetail")
			{
				button.BackgroundImage = Resources.list_btn_move_on;
			}
			else if (name == "buttonDelete")
			{
				if (MainForm.getLanguage())
				{
					button.BackgroundImage = Resources.list_btn_delete_on_eng;
				}
				else
				{
					button.BackgroundImage = Resources.list_btn_delete_on;
				}
			}
		}

		/// <summary>
		/// Restores the unpressed image whichever mouse button was released.
		/// </summary>
		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			if (name == "buttonDetail")
			{
				button.BackgroundImage = Resources.list_btn_move;
			}
			else if (name == "buttonDelete")
			{
				if (MainForm.getLanguage())
				{
					button.BackgroundImage = Resources.list_btn_delete_eng;
				}
				else
				{
					button.BackgroundImage = Resources.list_btn_delete;
				}
			}
		}

		/// <summary>
		/// Draws the background image stretched over the button, then the button text centred in
		/// its ForeColor. BackgroundImage must be non-null, because DrawImage throws on null.
		/// </summary>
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
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every label and picture box, and the control itself, send Click to click, so a press
		/// anywhere except the buttons goes through one filter. panel1 is a 1px gray divider on the
		/// bottom row (y 49). The select image is loaded from this control's resource file, not
		/// from Resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(RecentsItem));
			this.labelName = new Label();
			this.labelType = new Label();
			this.labelTime = new Label();
			this.pbCallback = new PictureBox();
			this.buttonDelete = new Button();
			this.pbPicture = new PictureBox();
			this.buttonDetail = new Button();
			this.buttonSelect = new Button();
			this.pbClock = new PictureBox();
			this.labelDuration = new Label();
			this.panel1 = new Panel();
			((ISupportInitialize)this.pbCallback).BeginInit();
			((ISupportInitialize)this.pbPicture).BeginInit();
			((ISupportInitialize)this.pbClock).BeginInit();
			base.SuspendLayout();
			this.labelName.AutoEllipsis = true;
			this.labelName.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.labelName.Location = new Point(85, 7);
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size(168, 17);
			this.labelName.TabIndex = 3;
			this.labelName.TextAlign = ContentAlignment.MiddleLeft;
			this.labelName.Click += this.click;
			this.labelType.Font = new Font("MS UI Gothic", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.labelType.ForeColor = Color.Gray;
			this.labelType.Location = new Point(82, 30);
			this.labelType.Name = "labelType";
			this.labelType.Size = new Size(65, 18);
			this.labelType.TabIndex = 4;
			this.labelType.Text = "携帯電話";
			this.labelType.TextAlign = ContentAlignment.BottomLeft;
			this.labelType.Click += this.click;
			this.labelTime.AutoSize = true;
			this.labelTime.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.labelTime.ForeColor = Color.RoyalBlue;
			this.labelTime.Location = new Point(222, 18);
			this.labelTime.Name = "labelTime";
			this.labelTime.Size = new Size(0, 14);
			this.labelTime.TabIndex = 5;
			this.labelTime.Click += this.click;
			this.pbCallback.BackColor = Color.Transparent;
			this.pbCallback.BackgroundImage = Resources.recents_pb_missed;
			this.pbCallback.Location = new Point(149, 27);
			this.pbCallback.Name = "pbCallback";
			this.pbCallback.Size = new Size(20, 20);
			this.pbCallback.TabIndex = 7;
			this.pbCallback.TabStop = false;
			this.pbCallback.Click += this.click;
			this.buttonDelete.BackgroundImage = Resources.list_btn_delete;
			this.buttonDelete.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDelete.FlatStyle = FlatStyle.Flat;
			this.buttonDelete.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.buttonDelete.Location = new Point(259, 13);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new Size(40, 24);
			this.buttonDelete.TabIndex = 6;
			this.buttonDelete.TabStop = false;
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += this.buttonDelete_Click;
			this.buttonDelete.Paint += this.Button_Paint;
			this.buttonDelete.MouseDown += this.OnButtonMouseDown;
			this.buttonDelete.MouseUp += this.OnButtonMouseUp;
			this.pbPicture.Cursor = Cursors.Default;
			this.pbPicture.Image = Resources.contacts_pb_user;
			this.pbPicture.Location = new Point(34, 2);
			this.pbPicture.Name = "pbPicture";
			this.pbPicture.Size = new Size(46, 46);
			this.pbPicture.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pbPicture.TabIndex = 2;
			this.pbPicture.TabStop = false;
			this.pbPicture.Click += this.click;
			this.buttonDetail.BackgroundImage = Resources.list_btn_move;
			this.buttonDetail.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonDetail.FlatAppearance.BorderSize = 0;
			this.buttonDetail.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonDetail.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonDetail.FlatStyle = FlatStyle.Flat;
			this.buttonDetail.Location = new Point(269, 10);
			this.buttonDetail.Name = "buttonDetail";
			this.buttonDetail.Size = new Size(30, 30);
			this.buttonDetail.TabIndex = 1;
			this.buttonDetail.TabStop = false;
			this.buttonDetail.UseVisualStyleBackColor = true;
			this.buttonDetail.Click += this.buttonDetail_Click;
			this.buttonDetail.Paint += this.Button_Paint;
			this.buttonDetail.MouseDown += this.OnButtonMouseDown;
			this.buttonDetail.MouseUp += this.OnButtonMouseUp;
			this.buttonSelect.BackgroundImage = (Image)componentResourceManager.GetObject("buttonSelect.BackgroundImage");
			this.buttonSelect.BackgroundImageLayout = ImageLayout.Stretch;
			this.buttonSelect.FlatAppearance.BorderSize = 0;
			this.buttonSelect.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.buttonSelect.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.buttonSelect.FlatStyle = FlatStyle.Flat;
			this.buttonSelect.Location = new Point(3, 10);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new Size(30, 30);
			this.buttonSelect.TabIndex = 0;
			this.buttonSelect.TabStop = false;
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += this.buttonSelect_Click;
			this.buttonSelect.Paint += this.Button_Paint;
			this.pbClock.BackColor = Color.Transparent;
			this.pbClock.BackgroundImage = Resources.recents_pb_time;
			this.pbClock.Location = new Point(170, 27);
			this.pbClock.Name = "pbClock";
			this.pbClock.Size = new Size(20, 20);
			this.pbClock.TabIndex = 8;
			this.pbClock.TabStop = false;
			this.pbClock.Click += this.click;
			this.labelDuration.AutoSize = true;
			this.labelDuration.Font = new Font("MS UI Gothic", 13.5f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
			this.labelDuration.Location = new Point(190, 30);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new Size(0, 14);
			this.labelDuration.TabIndex = 9;
			this.labelDuration.Click += this.click;
			this.panel1.BackColor = Color.LightGray;
			this.panel1.Location = new Point(0, 49);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(320, 1);
			this.panel1.TabIndex = 10;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.labelDuration);
			base.Controls.Add(this.pbClock);
			base.Controls.Add(this.pbCallback);
			base.Controls.Add(this.buttonDelete);
			base.Controls.Add(this.labelType);
			base.Controls.Add(this.labelName);
			base.Controls.Add(this.pbPicture);
			base.Controls.Add(this.buttonDetail);
			base.Controls.Add(this.buttonSelect);
			base.Controls.Add(this.labelTime);
			base.Margin = new Padding(0);
			base.Name = "RecentsItem";
			base.Size = new Size(320, 50);
			base.Click += this.click;
			((ISupportInitialize)this.pbCallback).EndInit();
			((ISupportInitialize)this.pbPicture).EndInit();
			((ISupportInitialize)this.pbClock).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

/*
 * Attaches a phone number to an existing contact chosen from a ContactsPanel list. The caller sets
 * the number with setNumber, then shows the control, and each time the control becomes visible the
 * list is reloaded. Clicking a contact retrieves it through DataCommon handles and refuses if its
 * phone count has reached DC_CONTACT_MAX_PHONE. Otherwise it adds the number as a phone labeled
 * "Mobile" and saves the contact. After a successful save the contact's name and picture are kept
 * for getName and getImage, Changed is raised, the handles are released and the control hides
 * itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	public class RecentsContactAdd : UserControl
	{
		public delegate void ChangeEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised after a click on a contact that had room for another phone, whether or not saving
		/// succeeded; handlers read getName and getImage for the result.
		/// </summary>
		public event ChangeEventHandler Changed;

		private IContainer components;

		private Label label1;

		private Button btnIndex;

		private Button btnCancel;

		private ContactsPanel contactsPanel;

		private Panel panelHeader;

		private string number;

		private string name;

		private Image image;

		protected void OnChanged(object sender, EventArgs e)
		{
			if (Changed != null)
			{
				Changed(sender, e);
			}
		}

		public RecentsContactAdd()
		{
			InitializeComponent();
			contactsPanel.setWidth(Width);
			contactsPanel.setContacts(0, false);
			contactsPanel.ItemClick += new ContactsPanel.ChangeEventHandler(OnItemClick);
		}

		/// <summary>
		/// Call before each use: it clears name and image, so if the next save fails, getName
		/// returns an empty string and getImage returns null.
		/// </summary>
		public void setNumber(string number)
		{
			this.number = number;
			name = "";
			image = null;
		}

		public string getName()
		{
			return name;
		}

		public Image getImage()
		{
			return image;
		}

		/// <summary>
		/// Both native handles are created up front and deleted on either path out of this method;
		/// each failing call is only logged, and the remaining steps still run.
		/// </summary>
		private void OnItemClick(object s, EventArgs e)
		{
			int id = ((ContactsItem)s).getId();
			DataCommon instance = DataCommon.getInstance();
			DataCommon.DC_RESULT result;
			IntPtr contact = IntPtr.Zero;
			IntPtr phone = IntPtr.Zero;
			result = instance.ContactCreate(ref contact);
			if (result != 0)
			{
				Log.Error("ContactCreate error " + result.ToString());
			}
			result = instance.ContactPhoneCreate(ref phone);
			if (result != 0)
			{
				Log.Error("ContactPhoneCreate error " + result.ToString());
			}
			result = instance.ContactBookRetrieveContact(id, contact);
			if (result != 0)
			{
				Log.Error("ContactBookRetrieveContact error value = " + id.ToString() + " " + result.ToString());
			}
			// A contact already holding the maximum number of phones gets an error dialog and is
			// left unchanged; Changed is not raised and the control stays visible.
			if (instance.ContactGetPhoneCount(contact) >= DataCommon.DC_CONTACT_MAX_PHONE)
			{
				CommonDialog commonDialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), EJGetString.getString("STR_S3_6_8"), "");
				commonDialog.Owner = Program.GetMainForm();
				commonDialog.ShowDialog();
				instance.ContactPhoneDelete(phone);
				instance.ContactDelete(contact);
			}
			else
			{
				result = instance.ContactPhoneSetLabel(phone, "Mobile");
				if (result != 0)
				{
					Log.Error("ContactPhoneSetLabel error value = Mobile " + result.ToString());
				}
				result = instance.ContactPhoneSetNumber(phone, number);
				if (result != 0)
				{
					Log.Error("ContactPhoneSetNumber error = " + result.ToString());
				}
				result = instance.ContactAddPhone(contact, phone);
				if (result != 0)
				{
					Log.Error("ContactAddPhone error " + result.ToString());
				}
				result = instance.ContactBookUpdateContact(contact);
				if (result != 0)
				{
					Log.Error("ContactBookUpdateContact error " + result.ToString());
				}
				else
				{
					// The name is the family name then the given name, joined by one space; a
					// contact without a picture gets the default user image.
					name = instance.ContactGetFamilyName(contact) + " " + instance.ContactGetGivenName(contact);
					image = instance.ContactGetPicture(contact);
					if (image == null)
					{
						image = Properties.Resources.contacts_pb_user;
					}
				}
				// Raised before the handles are deleted and before hiding, so subscribers see the
				// control still visible, with name and image already set.
				OnChanged(this, e);
				result = instance.ContactPhoneDelete(phone);
				if (result != 0)
				{
					Log.Error("ContactPhoneDelete error " + result.ToString());
				}
				result = instance.ContactDelete(contact);
				if (result != 0)
				{
					Log.Error("ContactDelete error " + result.ToString());
				}
				Hide();
				Log.Trace(Name + " OnItemClick <<");
			}
		}

		private void OnOkClick(object s, EventArgs e)
		{
			OnChanged(s, e);
			Hide();
		}

		private void OnVisibleChanged(object sender, EventArgs e)
		{
			if (contactsPanel != null && Visible)
			{
				contactsPanel.setContacts(0, false);
			}
		}

		/// <summary>
		/// Both header buttons share this handler and are told apart by their Name property, so
		/// renaming a button in InitializeComponent stops its action.
		/// </summary>
		private void OnButtonClick(object sender, EventArgs e)
		{
			string name = ((Button)sender).Name;
			if (name == "btnIndex")
			{
				contactsPanel.showIndex();
			}
			else if (name == "btnCancel")
			{
				Hide();
			}
		}

		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Button button = (Button)sender;
			button.BackgroundImage = Properties.Resources.header_btn_common_on;
		}

		/// <summary>
		/// Unlike MouseDown, this runs for any mouse button; the index button keeps its pressed
		/// image while the index is shown, so the image reflects the toggle state.
		/// </summary>
		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			if (button.Name == "btnIndex")
			{
				if (contactsPanel.isShowIndex())
				{
					button.BackgroundImage = Properties.Resources.header_btn_common_on;
				}
				else
				{
					button.BackgroundImage = Properties.Resources.header_btn_common;
				}
			}
			else
			{
				button.BackgroundImage = Properties.Resources.header_btn_common;
			}
		}

		/// <summary>
		/// Stretches the current background image over the whole button and centers the text on it
		/// in a fixed 14.5-pixel font, regardless of the button's own Font.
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
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RecentsContactAdd));
			label1 = new Label();
			btnIndex = new Button();
			btnCancel = new Button();
			panelHeader = new Panel();
			contactsPanel = new ContactsPanel();
			panelHeader.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			btnIndex.BackColor = Color.Transparent;
			resources.ApplyResources(btnIndex, "btnIndex");
			btnIndex.FlatAppearance.BorderSize = 0;
			btnIndex.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnIndex.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnIndex.ForeColor = Color.White;
			btnIndex.Name = "btnIndex";
			btnIndex.TabStop = false;
			btnIndex.UseVisualStyleBackColor = false;
			btnIndex.Click += new EventHandler(OnButtonClick);
			btnIndex.Paint += new PaintEventHandler(Button_Paint);
			btnIndex.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			btnIndex.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			btnCancel.BackColor = Color.Transparent;
			btnCancel.BackgroundImage = Properties.Resources.header_btn_common;
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnCancel.ForeColor = Color.White;
			btnCancel.Name = "btnCancel";
			btnCancel.TabStop = false;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new EventHandler(OnButtonClick);
			btnCancel.Paint += new PaintEventHandler(Button_Paint);
			btnCancel.MouseDown += new MouseEventHandler(OnButtonMouseDown);
			btnCancel.MouseUp += new MouseEventHandler(OnButtonMouseUp);
			panelHeader.BackColor = Color.Transparent;
			panelHeader.BackgroundImage = Properties.Resources.header_background;
			panelHeader.Controls.Add(label1);
			panelHeader.Controls.Add(btnIndex);
			panelHeader.Controls.Add(btnCancel);
			panelHeader.ForeColor = Color.White;
			resources.ApplyResources(panelHeader, "panelHeader");
			panelHeader.Name = "panelHeader";
			resources.ApplyResources(contactsPanel, "contactsPanel");
			contactsPanel.Name = "contactsPanel";
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(contactsPanel);
			base.Controls.Add(panelHeader);
			base.Name = "RecentsContactAdd";
			resources.ApplyResources(this, "$this");
			VisibleChanged += new EventHandler(OnVisibleChanged);
			panelHeader.ResumeLayout(false);
			panelHeader.PerformLayout();
			ResumeLayout(false);
		}
	}
}

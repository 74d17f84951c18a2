using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace _050Plus
{
	public class ContactsDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised with the contact id and the phone row index (0 to 2, parsed from the row's Tag)
		/// when a phone row is clicked in a Favorites mode.
		/// </summary>
		public delegate void ChangeEventHandler(Int32 id, Int32 phoneIndex);
		public event ChangeEventHandler FavoriteItemClick;
		/// <summary>
		/// Raised only by the btnCancel click, which setDetail makes visible just for
		/// Favorites_Add.
		/// </summary>
		public delegate void CancelHandler(Object s, EventArgs e);
		public event CancelHandler Cancel;

		MainForm mainForm;
		/// <summary>
		/// Calling mode given to setDetail. btnEdit may later change it to Detail_Conacts or
		/// Detail_Group so that Back returns to the right list.
		/// </summary>
		ContactsEdit.Screen screen;
		Int32 id;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelList;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.PictureBox pbPhone;
		private System.Windows.Forms.PictureBox pbPicture;
		private System.Windows.Forms.PictureBox pbDetail;
		private System.Windows.Forms.Label labelCompany;
		private System.Windows.Forms.Label labelNameKana;
		private ContactsDetailItem itemPhone1;
		private ContactsDetailItem itemPhone3;
		private ContactsDetailItem itemPhone2;
		private ContactsDetailItem itemMemo;
		private ContactsDetailItem itemBirthday;
		private ContactsDetailItem itemAddress;
		private ContactsDetailItem itemWeburl;
		private ContactsDetailItem itemMail3;
		private ContactsDetailItem itemMail2;
		private ContactsDetailItem itemMail1;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox pbHeader;

		public ContactsDetail(MainForm mainForm)
		{
			InitializeComponent();

			this.mainForm = mainForm;
		}

		protected void OnFavoriteItemClick(Int32 id, Int32 phoneIndex)
		{
			if (FavoriteItemClick != null)
			{
				FavoriteItemClick(id, phoneIndex);
			}
		}

		protected void OnCancel(EventArgs e)
		{
			if (Cancel != null)
			{
				Cancel(this, e);
			}
		}

		/// <summary>
		/// Header setup depends on screen, and any value not matched (such as Detail_Conacts)
		/// leaves the buttons as they were. In Favorites_Add, pbDetail is cut to end 10 px below
		/// itemPhone3 so that only the phone rows show. In CallForm, panelList is set to 480 px
		/// tall.
		/// </summary>
		public void setDetail(Int32 id, ContactsEdit.Screen screen)
		{
			this.id = id;
			this.screen = screen;

			if (screen == ContactsEdit.Screen.Contacts)
			{
				btnBack.Text = EJGetString.getString("STR_S4_4_1");
				btnEdit.Show();
				btnCancel.Hide();
			}
			else if (screen == ContactsEdit.Screen.Group)
			{
				btnBack.Text = EJGetString.getString("STR_S4_6A_2");
				btnEdit.Show();
				btnCancel.Hide();
			}
			else if (screen == ContactsEdit.Screen.Favorites)
			{
				btnBack.Text = EJGetString.getString("STR_S5_1_2");
				btnBack.Width = 102;
				btnEdit.Hide();
				btnCancel.Hide();
			}
			else if (screen == ContactsEdit.Screen.Favorites_Add)
			{
				btnBack.Text = EJGetString.getString("STR_S5_3_1");
				btnBack.Width = 102;
				btnEdit.Hide();
				btnCancel.Show();

				this.pbDetail.Height = itemPhone3.Top + itemPhone3.Height + 10;
			}
			else if (screen == ContactsEdit.Screen.CallForm)
			{
				btnBack.Text = EJGetString.getString("STR_S5_3_1");
				btnBack.Width = 102;
				btnEdit.Hide();
				btnCancel.Hide();

				this.panelList.Height = 480;
			}
				
			// When MainForm.getLanguage() is true the kana label is hidden. Nothing in this method
			// shows it again for a later contact.
			if (MainForm.getLanguage() == true)
			{
				labelNameKana.Hide();
			}

			ContactsDetailItem[] itemPhone = { itemPhone1, itemPhone2, itemPhone3 };
			ContactsDetailItem[] itemMail = { itemMail1, itemMail2, itemMail3 };

			// Every DataCommon call that returns DC_RESULT has its failure logged only, and the
			// method then carries on with the same handles.
			DataCommon dataCommon = DataCommon.getInstance();
			DataCommon.DC_RESULT result;
			IntPtr pContact = System.IntPtr.Zero;
			IntPtr pContactPhone = System.IntPtr.Zero;
			IntPtr pContactEmail = System.IntPtr.Zero;
			IntPtr pContactAddress = System.IntPtr.Zero;

			result = dataCommon.ContactCreate(ref pContact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactCreate error " + result.ToString());
			}
			result = dataCommon.ContactBookRetrieveContact(id, pContact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactBookRetrieveContact error value = " + id.ToString() + " " + result.ToString());
			}

			DataCommon.DC_LANG lang = dataCommon.GetLang();

			string firstName = dataCommon.ContactGetGivenName(pContact);
			string lastName = dataCommon.ContactGetFamilyName(pContact);
			Log.Debug("GetLang = \"" + lang.ToString() + "\"");
			// The display name always puts the family name first. The kana line does so only for
			// DC_LANG_JA: family "Sato", given "Ken" gives "Sato Ken" in JA and "Ken Sato"
			// otherwise.
			string name = lastName + " " + firstName;
			labelName.Text = name;

			String firstNameKana = dataCommon.ContactGetGivenNameKana(pContact);
			String lastNameKana = dataCommon.ContactGetFamilyNameKana(pContact);
			Log.Debug("GetLang = \"" + lang.ToString() + "\"");
			string nameKana;
			if (lang == DataCommon.DC_LANG.DC_LANG_JA)
			{
				nameKana = lastNameKana + " " + firstNameKana;
			}
			else
			{
				nameKana = firstNameKana + " " + lastNameKana;
			}
			labelNameKana.Text = nameKana;

			string company = dataCommon.ContactGetOrganization(pContact);
			labelCompany.Text = company;

			string url = dataCommon.ContactGetWebUrl(pContact);
			itemWeburl.setValue(EJGetString.getString("STR_S5_3_10"), url);

			result = dataCommon.ContactAddressCreate(ref pContactAddress);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactAddressCreate error " + result.ToString());
			}
			// The address is copied into its own handle, and that handle's label string is what
			// the address row displays.
			result = dataCommon.ContactGetAddress(pContact, pContactAddress);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactGetAddress error " + result.ToString());
			}

			string address = dataCommon.ContactAddressGetLabel(pContactAddress);
			itemAddress.setValue(EJGetString.getString("STR_S5_3_12"), address);

			string birthday = dataCommon.ContactGetBirthDay(pContact);
			itemBirthday.setValue(EJGetString.getString("STR_S5_3_13"), birthday);

			string memo = dataCommon.ContactGetMemo(pContact);
			itemMemo.setValue(EJGetString.getString("STR_S5_3_14"), memo);

			// A single phone handle is reused for each index the loop reads.
			result = dataCommon.ContactPhoneCreate(ref pContactPhone);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactPhoneCreate error " + result.ToString());
			}

			Int32 num = dataCommon.ContactGetPhoneCount(pContact);

			// Rows past the contact's phone count are blanked. With a count of 2, rows 0 and 1 are
			// filled and itemPhone3 is cleared. With a count above 3, only the first three phones
			// appear.
			for (Int32 i = 0; i < itemPhone.Length; i++)
			{
				if ((i + 1) > num)
				{
					itemPhone[i].setValue("", "");
				}
				else
				{
					result = dataCommon.ContactGetPhone(pContact, i, pContactPhone);
					if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
					{
						Log.Error("ContactGetPhone error " + result.ToString());
					}
					string phoneNumber = dataCommon.ContactPhoneGetNumber(pContactPhone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
					string label = dataCommon.ContactPhoneGetLabel(pContactPhone);
					// Contacts.getLabel turns the stored label key into display text, and unknown
					// keys get its default string.
					itemPhone[i].setValue(Contacts.getLabel(label), phoneNumber);
				}
			}

			result = dataCommon.ContactEmailCreate(ref pContactEmail);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactEmailCreate error " + result.ToString());
			}

			num = dataCommon.ContactGetEmailCount(pContact);
			Log.Debug("ContactGetEmailCount = \"" + num.ToString() + "\"");

			// Emails follow the same rule as phones: up to three rows are filled from one reused
			// handle, and the rest are blanked.
			for (Int32 i = 0; i < itemMail.Length; i++)
			{
				if ((i + 1) > num)
				{
					itemMail[i].setValue("", "");
				}
				else
				{
					result = dataCommon.ContactGetEmail(pContact, i, pContactEmail);
					if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
					{
						Log.Error("ContactGetEmail error " + result.ToString());
					}
					string email = dataCommon.ContactEmailGetAddress(pContactEmail);
					string label = dataCommon.ContactEmailGetLabel(pContactEmail);
					itemMail[i].setValue(Contacts.getLabel(label), email);
				}
			}

			Bitmap picture = dataCommon.ContactGetPicture(pContact);
			// Contacts without a picture get the bundled default user image.
			if (picture != null)
			{
				pbPicture.BackgroundImage = picture;
			}
			else
			{
				pbPicture.BackgroundImage = _050Plus.Properties.Resources.contacts_pb_user;
			}

			// The sub-handles are deleted before the contact handle itself.
			result = dataCommon.ContactPhoneDelete(pContactPhone);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactPhoneDelete error " + result.ToString());
			}
			result = dataCommon.ContactEmailDelete(pContactEmail);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactEmailDelete error " + result.ToString());
			}

			result = dataCommon.ContactAddressDelete(pContactAddress);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactAddressDelete error " + result.ToString());
			}
		
			result = dataCommon.ContactDelete(pContact);
			if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
			{
				Log.Error("ContactDelete error " + result.ToString());
			}

			// Scrolling resets to the top so that each newly loaded contact starts at its first
			// row.
			this.panelList.AutoScrollPosition = new Point(0, 0);
			this.panelList.AutoScroll = true;
		}

		/// <summary>
		/// Only phone rows subscribe to this handler. In Favorites and Favorites_Add, the event
		/// fires with the row index even when the row is blank. Otherwise a non-empty number goes
		/// to the keypad, provided mainForm is set.
		/// </summary>
		private void OnPanelClick(Object sender, EventArgs e)
		{
			ContactsDetailItem item = (ContactsDetailItem)sender;

			string number = item.getValue();

			if ((screen == ContactsEdit.Screen.Favorites) ||(screen == ContactsEdit.Screen.Favorites_Add))
			{
				OnFavoriteItemClick(id, Int32.Parse((String)item.Tag));
				return;
			}

			if (mainForm == null)
				return;

			if (number != "")
			{
				mainForm.setKeypadTelNumber(id, number);
			}
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			string name = ((Button)sender).Name;

			Contacts parent = null;
			Favorites parentFavorites = null;

			// When the parent's Name is neither value, both references stay null. Back then only
			// hides for Favorites_Add or CallForm, and Edit does nothing.
			if (this.Parent.Name == "Contacts")
			{
				parent = (Contacts)this.Parent;
			}
			else if (this.Parent.Name == "Favorites")
			{
				parentFavorites = (Favorites)this.Parent;
			}

			if (name == "btnBack")
			{
				if (parent != null)
				{
					// With a Contacts parent, Back returns to the list or the group view. Other
					// screens, such as Favorites, do nothing here.
					if ((screen == ContactsEdit.Screen.Contacts) || (screen == ContactsEdit.Screen.Detail_Conacts))
					{
						parent.showContacts();
					}
					else if ((screen == ContactsEdit.Screen.Group) || (screen == ContactsEdit.Screen.Detail_Group))
					{
						parent.showGroup();
					}
				}
				else if ((parentFavorites != null)||
					(screen == ContactsEdit.Screen.Favorites_Add)||
					(screen == ContactsEdit.Screen.CallForm))
				{
					this.Hide();
				}
			}
			else if (name == "btnEdit")
			{
				if (parent != null)
				{
					// Edit records the matching Detail_* mode before opening the editor, so a
					// later Back reaches the same list. Any screen other than Contacts or
					// Detail_Conacts is treated as the group path. The -1 is passed as the
					// editor's group index.
					if ((screen == ContactsEdit.Screen.Contacts) || (screen == ContactsEdit.Screen.Detail_Conacts))
					{
						screen = ContactsEdit.Screen.Detail_Conacts;
						parent.showEdit(ContactsEdit.Screen.Detail_Conacts, false, this.id, -1);
					}
					else
					{
						screen = ContactsEdit.Screen.Detail_Group;
						parent.showEdit(ContactsEdit.Screen.Detail_Group, false, this.id, -1);
					}
				}
				else if (parentFavorites != null)
				{
					parentFavorites.showEdit(screen, false, id);
				}
			}
			else if (name == "btnCancel")
			{
				this.OnCancel(e);
			}
		}

		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			// Only a left press shows the pressed image, but any button's release restores the
			// normal one.
			if (e.Button != MouseButtons.Left) 
				return;

			((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
		}

		/// <summary>
		/// The button face is drawn by hand: its background image is stretched over the client area
		/// and the text is centered in a 13.5 px font.
		/// </summary>
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;

			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

			StringFormat sf = new System.Drawing.StringFormat();
			sf.Alignment = System.Drawing.StringAlignment.Center;
			sf.LineAlignment = System.Drawing.StringAlignment.Center;
			Brush textBrush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 13.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, textBrush, button.ClientRectangle, sf);

			textBrush.Dispose();
		}

		private void OnLayout(object sender, LayoutEventArgs e)
		{
			// This runs on every panelList layout pass. Passing 0 and 0 hides the panel's
			// horizontal scroll bar (SB_HORZ), so AutoScroll shows only vertical scrolling.
			ShowScrollBar(panelList.Handle, 0, 0);
		}

		[System.Runtime.InteropServices.DllImport("user32")]
		public extern static Int32 ShowScrollBar(IntPtr handle, Int32 wBar, Int32 bShow);

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The phone rows carry the Tags "0", "1" and "2" that OnPanelClick parses. Back, Edit and
		/// Cancel share one click handler, which tells them apart by Name.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsDetail));
			this.panelList = new System.Windows.Forms.Panel();
			this.pbPhone = new System.Windows.Forms.PictureBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelCompany = new System.Windows.Forms.Label();
			this.labelNameKana = new System.Windows.Forms.Label();
			this.pbPicture = new System.Windows.Forms.PictureBox();
			this.pbDetail = new System.Windows.Forms.PictureBox();
			this.itemMemo = new ContactsDetailItem();
			this.itemBirthday = new ContactsDetailItem();
			this.itemAddress = new ContactsDetailItem();
			this.itemWeburl = new ContactsDetailItem();
			this.itemMail3 = new ContactsDetailItem();
			this.itemMail2 = new ContactsDetailItem();
			this.itemMail1 = new ContactsDetailItem();
			this.itemPhone3 = new ContactsDetailItem();
			this.itemPhone2 = new ContactsDetailItem();
			this.itemPhone1 = new ContactsDetailItem();
			this.btnEdit = new System.Windows.Forms.Button();
			this.pbHeader = new System.Windows.Forms.PictureBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
			this.pbPhone.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDetail)).BeginInit();
			this.pbDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
			this.pbHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelList
			// 
			resources.ApplyResources(this.panelList, "panelList");
			this.panelList.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.panelList.Controls.Add(this.pbPhone);
			this.panelList.Controls.Add(this.pbDetail);
			this.panelList.Name = "panelList";
			this.panelList.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
			// 
			// pbPhone
			// 
			resources.ApplyResources(this.pbPhone, "pbPhone");
			this.pbPhone.BackColor = System.Drawing.Color.Transparent;
			this.pbPhone.Controls.Add(this.labelName);
			this.pbPhone.Controls.Add(this.labelCompany);
			this.pbPhone.Controls.Add(this.labelNameKana);
			this.pbPhone.Controls.Add(this.pbPicture);
			this.pbPhone.Name = "pbPhone";
			this.pbPhone.TabStop = false;
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.AutoEllipsis = true;
			this.labelName.BackColor = System.Drawing.Color.Transparent;
			this.labelName.ForeColor = System.Drawing.Color.Black;
			this.labelName.Name = "labelName";
			// 
			// labelCompany
			// 
			resources.ApplyResources(this.labelCompany, "labelCompany");
			this.labelCompany.AutoEllipsis = true;
			this.labelCompany.BackColor = System.Drawing.Color.Transparent;
			this.labelCompany.ForeColor = System.Drawing.Color.Gray;
			this.labelCompany.Name = "labelCompany";
			// 
			// labelNameKana
			// 
			resources.ApplyResources(this.labelNameKana, "labelNameKana");
			this.labelNameKana.AutoEllipsis = true;
			this.labelNameKana.BackColor = System.Drawing.Color.Transparent;
			this.labelNameKana.ForeColor = System.Drawing.Color.Gray;
			this.labelNameKana.Name = "labelNameKana";
			// 
			// pbPicture
			// 
			resources.ApplyResources(this.pbPicture, "pbPicture");
			this.pbPicture.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.pbPicture.Name = "pbPicture";
			this.pbPicture.TabStop = false;
			// 
			// pbDetail
			// 
			resources.ApplyResources(this.pbDetail, "pbDetail");
			this.pbDetail.BackColor = System.Drawing.Color.Transparent;
			this.pbDetail.Controls.Add(this.itemMemo);
			this.pbDetail.Controls.Add(this.itemBirthday);
			this.pbDetail.Controls.Add(this.itemAddress);
			this.pbDetail.Controls.Add(this.itemWeburl);
			this.pbDetail.Controls.Add(this.itemMail3);
			this.pbDetail.Controls.Add(this.itemMail2);
			this.pbDetail.Controls.Add(this.itemMail1);
			this.pbDetail.Controls.Add(this.itemPhone3);
			this.pbDetail.Controls.Add(this.itemPhone2);
			this.pbDetail.Controls.Add(this.itemPhone1);
			this.pbDetail.Name = "pbDetail";
			this.pbDetail.TabStop = false;
			// 
			// itemMemo
			// 
			resources.ApplyResources(this.itemMemo, "itemMemo");
			this.itemMemo.BackColor = System.Drawing.Color.White;
			this.itemMemo.Name = "itemMemo";
			// 
			// itemBirthday
			// 
			resources.ApplyResources(this.itemBirthday, "itemBirthday");
			this.itemBirthday.BackColor = System.Drawing.Color.White;
			this.itemBirthday.Name = "itemBirthday";
			// 
			// itemAddress
			// 
			resources.ApplyResources(this.itemAddress, "itemAddress");
			this.itemAddress.BackColor = System.Drawing.Color.White;
			this.itemAddress.Name = "itemAddress";
			// 
			// itemWeburl
			// 
			resources.ApplyResources(this.itemWeburl, "itemWeburl");
			this.itemWeburl.BackColor = System.Drawing.Color.White;
			this.itemWeburl.Name = "itemWeburl";
			// 
			// itemMail3
			// 
			resources.ApplyResources(this.itemMail3, "itemMail3");
			this.itemMail3.BackColor = System.Drawing.Color.White;
			this.itemMail3.Name = "itemMail3";
			// 
			// itemMail2
			// 
			resources.ApplyResources(this.itemMail2, "itemMail2");
			this.itemMail2.BackColor = System.Drawing.Color.White;
			this.itemMail2.Name = "itemMail2";
			// 
			// itemMail1
			// 
			resources.ApplyResources(this.itemMail1, "itemMail1");
			this.itemMail1.BackColor = System.Drawing.Color.White;
			this.itemMail1.Name = "itemMail1";
			// 
			// itemPhone3
			// 
			resources.ApplyResources(this.itemPhone3, "itemPhone3");
			this.itemPhone3.BackColor = System.Drawing.Color.White;
			this.itemPhone3.Name = "itemPhone3";
			this.itemPhone3.Tag = "2";
			this.itemPhone3.PanelClick += new ContactsDetailItem.ChangeEventHandler(this.OnPanelClick);
			// 
			// itemPhone2
			// 
			resources.ApplyResources(this.itemPhone2, "itemPhone2");
			this.itemPhone2.BackColor = System.Drawing.Color.White;
			this.itemPhone2.Name = "itemPhone2";
			this.itemPhone2.Tag = "1";
			this.itemPhone2.PanelClick += new ContactsDetailItem.ChangeEventHandler(this.OnPanelClick);
			// 
			// itemPhone1
			// 
			resources.ApplyResources(this.itemPhone1, "itemPhone1");
			this.itemPhone1.BackColor = System.Drawing.Color.White;
			this.itemPhone1.Name = "itemPhone1";
			this.itemPhone1.Tag = "0";
			this.itemPhone1.PanelClick += new ContactsDetailItem.ChangeEventHandler(this.OnPanelClick);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.BackColor = System.Drawing.Color.Transparent;
			this.btnEdit.FlatAppearance.BorderSize = 0;
			this.btnEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEdit.ForeColor = System.Drawing.Color.White;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabStop = false;
			this.btnEdit.UseVisualStyleBackColor = false;
			this.btnEdit.Click += new System.EventHandler(this.OnButtonClick);
			this.btnEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// pbHeader
			// 
			resources.ApplyResources(this.pbHeader, "pbHeader");
			this.pbHeader.BackColor = System.Drawing.Color.Transparent;
			this.pbHeader.BackgroundImage = _050Plus.Properties.Resources.header_background;
			this.pbHeader.Controls.Add(this.btnBack);
			this.pbHeader.Controls.Add(this.label1);
			this.pbHeader.Controls.Add(this.btnEdit);
			this.pbHeader.Controls.Add(this.btnCancel);
			this.pbHeader.Name = "pbHeader";
			this.pbHeader.TabStop = false;
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.ForeColor = System.Drawing.Color.White;
			this.btnBack.Name = "btnBack";
			this.btnBack.TabStop = false;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.OnButtonClick);
			this.btnBack.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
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
			// 
			// ContactsDetail
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.pbHeader);
			this.Name = "ContactsDetail";
			this.panelList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
			this.pbPhone.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbDetail)).EndInit();
			this.pbDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
			this.pbHeader.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

// The group list screen of the Contacts tab.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	/// <summary>
	/// One button per group (label, colour, member count) above the contacts of the chosen group.
	/// The header menu adds, edits, fills, colours and deletes groups.
	/// </summary>
	public class ContactsGroup : UserControl
	{
		/// <summary>
		/// Book position of the chosen group. groupId keeps the choice when positions shift.
		/// </summary>
		private int groupIndex = 0;
		/// <summary>
		/// Id of the chosen group, -1 for none; addGroupButton finds it again after a rebuild, and
		/// deleteGroup resets it so that the first group gets chosen.
		/// </summary>
		private int groupId = -1;
		private string groupLabel = "";
		/// <summary>
		/// Type of the chosen group; it decides which menu entries are enabled and whether a new
		/// contact joins the group.
		/// </summary>
		private DataCommon.DC_CONTACT_GROUP_TYPE groupType = DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL;
		/// <summary>
		/// Every group label in book order and the standalone group's position, for showGroupNone.
		/// </summary>
		private string[] titles = new string[0];
		private int noneIndex = -1;
		/// <summary>
		/// Number of custom groups, counted during the rebuild for the btnGroupNone rule.
		/// </summary>
		private int customCount = 0;

		/// <summary>
		/// The contacts panel is sized to this control; the menu starts hidden and btnMenu shows
		/// it.
		/// </summary>
		public ContactsGroup()
		{
			InitializeComponent();
			contactsPanel.setWidth(this.Width);
			contactsPanel.setHeight(contactsPanel.Height);
			contactsPanel.ItemClick += OnItemClick;
			panelMenu.Hide();
		}

		/// <summary>
		/// Entry point for callers; it runs the same full rebuild.
		/// </summary>
		public void setGroup()
		{
			addGroupButton();
		}

		/// <summary>
		/// Rebuilds the group buttons from the store, keeps the chosen group by id (the first group
		/// when it is gone) and reloads its contacts.
		/// </summary>
		public void addGroupButton()
		{
			DataCommon dc = DataCommon.getInstance();
			IntPtr group = IntPtr.Zero;
			// One group handle is created, reused for each index and deleted after the loop; if
			// creation fails, the old buttons stay.
			DataCommon.DC_RESULT ret = dc.ContactGroupCreate(ref group);
			if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
			{
				Log.Error("ContactGroupCreate error " + ret.ToString());
				return;
			}
			// Disposing a control removes it from its parent, so index 0 always holds the next
			// button until none are left.
			while (panelGroup.Controls.Count > 0)
			{
				panelGroup.Controls[0].Dispose();
			}
			int count = dc.ContactBookGetGroupCount();
			titles = new string[count];
			noneIndex = -1;
			customCount = 0;
			int selected = 0;
			for (int i = 0; i < count; i++)
			{
				ret = dc.ContactBookGetGroup(i, group);
				if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
				{
					Log.Error("ContactBookGetGroup error " + ret.ToString());
					// A failed read stops the loop; only the buttons made so far are shown, and
					// titles holds null past that index.
					break;
				}
				DataCommon.DC_CONTACT_GROUP_TYPE type = dc.ContactGroupGetType(group);
				titles[i] = dc.ContactGroupGetLabel(group);
				if (type == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE)
					noneIndex = i;
				if (type == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM)
					customCount++;
				// Example: groupId 7 found at index 3 selects button 3; if no group has that id,
				// selected stays 0.
				if (dc.ContactGroupGetId(group) == groupId)
					selected = i;

				Button button = new Button();
				button.Name = "btnGroup";
				// Tag holds the book index, which OnGroupClick and Button_Paint read back.
				button.Tag = i;
				button.Size = new Size(96, 46);
				button.Margin = new Padding(2);
				button.FlatStyle = FlatStyle.Flat;
				button.FlatAppearance.BorderSize = 0;
				button.TabStop = false;
				button.ForeColor = Color.Black;
				button.Text = getName(type, titles[i]) + Environment.NewLine + "(" + dc.ContactBookGetContactCountInGroup(group) + ")";
				int color = dc.ContactGroupGetColor(group);
				// A group whose colour is still the initial value gets the plain footer image; any
				// other gets a gradient from its colour to white.
				button.BackgroundImage = (color != DataCommon.DC_CONTACT_GROUP_COLOR_INITIAL) ? Gradation.CreateGradation(color, Color.White, 96, 46) : Properties.Resources.group_btn_footer;
				button.Click += OnGroupClick;
				button.Paint += Button_Paint;
				panelGroup.Controls.Add(button);
			}
			ret = dc.ContactGroupDelete(group);
			if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
			{
				Log.Error("ContactGroupDelete error " + ret.ToString());
			}
			// With no buttons, nothing is selected and the contacts panel is not reloaded.
			if (panelGroup.Controls.Count > 0)
			{
				selectGroup(selected);
			}
		}

		/// <summary>
		/// Built-in group types show fixed localized names; custom groups show their stored label.
		/// </summary>
		private static string getName(DataCommon.DC_CONTACT_GROUP_TYPE type, string label)
		{
			switch (type)
			{
				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
					return EJGetString.getString("STR_S4_2A_4");
				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
					return EJGetString.getString("STR_S4_2A_5");
				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
					return EJGetString.getString("STR_S4_2A_6");
				default:
					return label;
			}
		}

		/// <summary>
		/// Marks button index as chosen, lists its contacts and enables the menu entries that
		/// apply: only custom groups can be edited or deleted.
		/// </summary>
		private void selectGroup(int index)
		{
			groupIndex = index;
			DataCommon dc = DataCommon.getInstance();
			IntPtr group = IntPtr.Zero;
			dc.ContactGroupCreate(ref group);
			// If the read fails, the previous id, type and label stay.
			if (dc.ContactBookGetGroup(index, group) == DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
			{
				groupId = dc.ContactGroupGetId(group);
				groupType = dc.ContactGroupGetType(group);
				groupLabel = dc.ContactGroupGetLabel(group);
			}
			dc.ContactGroupDelete(group);

			// Repaints every button so the red frame moves to the new choice.
			panelGroup.Invalidate(true);
			bool custom = groupType == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM;
			btnGroupEdit.Enabled = custom;
			btnGroupDelete.Enabled = custom;
			// ContactsGroupAdd.setGroupNone needs the two leading and the last title around at
			// least one custom group.
			btnGroupNone.Enabled = customCount > 0 && noneIndex > -1 && titles.Length >= 3;
			contactsPanel.setContacts(index, false);
		}

		/// <summary>
		/// Nothing changes unless the user answers Yes. The group is deleted by its stored
		/// position, and the id is then cleared so the rebuild falls back to the first group.
		/// </summary>
		private void deleteGroup()
		{
			CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_S4_2F_1"), EJGetString.getString("STR_S4_2F_2"), EJGetString.getString("STR_C_YES"), EJGetString.getString("STR_C_NO"));
			dialog.Owner = Program.GetMainForm();
			dialog.ShowDialog();
			if (dialog.DialogResult != DialogResult.Yes)
			{
				return;
			}
			DataCommon.DC_RESULT ret = DataCommon.getInstance().ContactBookDeleteGroupByIndex(groupIndex);
			if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
			{
				Log.Error("ContactBookDeleteGroupByIndex error " + ret.ToString());
			}
			groupId = -1;
			addGroupButton();
		}

		private void OnGroupClick(object sender, EventArgs e)
		{
			panelMenu.Hide();
			selectGroup((int)((Button)sender).Tag);
		}

		/// <summary>
		/// The parent must be a Contacts control; the clicked item's id opens its detail.
		/// </summary>
		private void OnItemClick(object sender, EventArgs e)
		{
			((Contacts)this.Parent).showDetail(((ContactsItem)sender).getId(), ContactsEdit.Screen.Group);
		}

		private void OnButtonClick(object sender, EventArgs e)
		{
			string name = ((Button)sender).Name;
			Contacts contacts = (Contacts)this.Parent;
			// Every header, footer or menu button closes the menu first, including btnMenuCancel,
			// which does nothing else.
			panelMenu.Hide();

			if (name == "btnBack")
			{
				contacts.showContacts();
			}
			else if (name == "btnMenu")
			{
				panelMenu.Show();
				panelMenu.BringToFront();
			}
			else if (name == "btnAdd")
			{
				// A new contact joins the chosen group only when it is a custom one.
				contacts.showEdit(ContactsEdit.Screen.Group, true, -1,
					(groupType == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM) ? groupIndex : -1);
			}
			else if (name == "btnGroupAdd")
			{
				contacts.showGroupAdd();
			}
			else if (name == "btnGroupEdit")
			{
				contacts.showGroupEdit(groupLabel, groupIndex);
			}
			else if (name == "btnGroupNone")
			{
				// Passes the full title list and the standalone group's position, which the
				// enabling rule in selectGroup checked.
				contacts.showGroupNone(titles, noneIndex);
			}
			else if (name == "btnGroupColor")
			{
				contacts.showGroupColor(groupIndex);
			}
			else if (name == "btnGroupDelete")
			{
				deleteGroup();
			}
		}

		/// <summary>
		/// Draws the image, the frame and the text itself, with the text centred both ways.
		/// </summary>
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			// The chosen group gets a frame.
			if ((int)button.Tag == groupIndex)
			{
				// A 4-pixel red frame marks the chosen button.
				e.Graphics.DrawRectangle(new Pen(Color.Red, 4), button.ClientRectangle);
			}
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
			brush.Dispose();
		}

		private System.Windows.Forms.Panel pbHeader;
		private System.Windows.Forms.Label labelHeader;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnMenu;
		private System.Windows.Forms.FlowLayoutPanel panelGroup;
		private ContactsPanel contactsPanel;
		private System.Windows.Forms.Panel pbFooter;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Panel panelMenu;
		private System.Windows.Forms.Button btnGroupAdd;
		private System.Windows.Forms.Button btnGroupEdit;
		private System.Windows.Forms.Button btnGroupNone;
		private System.Windows.Forms.Button btnGroupColor;
		private System.Windows.Forms.Button btnGroupDelete;
		private System.Windows.Forms.Button btnMenuCancel;

		/// <summary>
		/// Stacks the header (0-44), the group strip (44-148), the contacts (148-450) and the
		/// footer (450-490). The menu panel covers the lower area from 250 and is added first, so
		/// it sits on top of the others.
		/// </summary>
		private void InitializeComponent()
		{
			this.pbHeader = new System.Windows.Forms.Panel();
			this.labelHeader = new System.Windows.Forms.Label();
			this.panelGroup = new System.Windows.Forms.FlowLayoutPanel();
			this.contactsPanel = new _050Plus.ContactsPanel();
			this.pbFooter = new System.Windows.Forms.Panel();
			this.panelMenu = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pbHeader
			// 
			this.pbHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
			this.pbHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbHeader.Location = new System.Drawing.Point(0, 0);
			this.pbHeader.Name = "pbHeader";
			this.pbHeader.Size = new System.Drawing.Size(320, 44);
			this.btnBack = SetupPage.AddButton(pbHeader, "btnBack", "STR_S4_2A_2", Properties.Resources.header_btn_common, Properties.Resources.header_btn_common_on, 5, 7, 80, 30, OnButtonClick);
			this.btnMenu = SetupPage.AddButton(pbHeader, "btnMenu", "", Properties.Resources.header_btn_menu, Properties.Resources.header_btn_menu_on, 270, 7, 45, 30, OnButtonClick);
			this.labelHeader.BackColor = System.Drawing.Color.Transparent;
			this.labelHeader.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.GraphicsUnit.Pixel);
			this.labelHeader.ForeColor = System.Drawing.Color.White;
			this.labelHeader.Location = new System.Drawing.Point(90, 0);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(175, 44);
			this.labelHeader.Text = EJGetString.getString("STR_S4_2A_1");
			this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pbHeader.Controls.Add(this.labelHeader);
			// 
			// panelGroup
			// 
			this.panelGroup.AutoScroll = true;
			this.panelGroup.BackgroundImage = global::_050Plus.Properties.Resources.group_pb_header;
			this.panelGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelGroup.Location = new System.Drawing.Point(0, 44);
			this.panelGroup.Margin = new System.Windows.Forms.Padding(0);
			this.panelGroup.Name = "panelGroup";
			this.panelGroup.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
			this.panelGroup.Size = new System.Drawing.Size(320, 104);
			// 
			// contactsPanel
			// 
			this.contactsPanel.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.contactsPanel.Location = new System.Drawing.Point(0, 148);
			this.contactsPanel.Name = "contactsPanel";
			this.contactsPanel.Size = new System.Drawing.Size(320, 302);
			// 
			// pbFooter
			// 
			this.pbFooter.BackgroundImage = global::_050Plus.Properties.Resources.group_pb_footer;
			this.pbFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbFooter.Location = new System.Drawing.Point(0, 450);
			this.pbFooter.Name = "pbFooter";
			this.pbFooter.Size = new System.Drawing.Size(320, 40);
			this.btnAdd = SetupPage.AddButton(pbFooter, "btnAdd", "", Properties.Resources.contacts_btn_add, Properties.Resources.contacts_btn_add_on, 275, 5, 40, 30, OnButtonClick);
			// 
			// panelMenu
			// 
			this.panelMenu.BackgroundImage = global::_050Plus.Properties.Resources.group_pb_footer;
			this.panelMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelMenu.Location = new System.Drawing.Point(0, 250);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Size = new System.Drawing.Size(320, 240);
			this.btnGroupAdd = SetupPage.AddButton(panelMenu, "btnGroupAdd", "STR_S4_2B_1", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 4, 300, 36, OnButtonClick);
			this.btnGroupEdit = SetupPage.AddButton(panelMenu, "btnGroupEdit", "STR_S4_2B_2", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 43, 300, 36, OnButtonClick);
			this.btnGroupNone = SetupPage.AddButton(panelMenu, "btnGroupNone", "STR_S4_2B_3", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 82, 300, 36, OnButtonClick);
			this.btnGroupColor = SetupPage.AddButton(panelMenu, "btnGroupColor", "STR_S4_2B_4", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 121, 300, 36, OnButtonClick);
			this.btnGroupDelete = SetupPage.AddButton(panelMenu, "btnGroupDelete", "STR_S4_2B_5", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 160, 300, 36, OnButtonClick);
			this.btnMenuCancel = SetupPage.AddButton(panelMenu, "btnMenuCancel", "STR_S4_2B_6", Properties.Resources.group_btn_footer, Properties.Resources.group_btn_footer_on, 10, 199, 300, 36, OnButtonClick);
			// 
			// ContactsGroup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.Controls.Add(this.panelMenu);
			this.Controls.Add(this.pbHeader);
			this.Controls.Add(this.panelGroup);
			this.Controls.Add(this.contactsPanel);
			this.Controls.Add(this.pbFooter);
			this.DoubleBuffered = true;
			this.Name = "ContactsGroup";
			this.Size = new System.Drawing.Size(320, 490);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Shows one contact's details in a scrolling panel. setDetail first sets up the header buttons for
 * the calling screen. It then reads the contact by id through DataCommon's create/retrieve/delete
 * handle calls and fills the name, company, web, address, birthday and memo rows, plus up to three
 * phone and three email rows. A click on a phone row either raises FavoriteItemClick with that
 * row's index or passes the number to MainForm's keypad, depending on the stored screen. The
 * header buttons navigate through the parent control, which is found by its Name ("Contacts" or
 * "Favorites"). They are painted by hand, and their pressed image is swapped on mouse down and
 * restored on mouse up.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace _050Plus
{
	public class Contacts : System.Windows.Forms.UserControl
	{
		public Contacts(MainForm mainForm)
		{
			InitializeComponent();

			this.Load += new EventHandler(OnFormLoad);

			this.mainForm = mainForm;

			contactsList = new ContactsList();
			this.Controls.Add(contactsList);

			contactsGroup = new ContactsGroup();
			this.Controls.Add(contactsGroup);

			contactsGroupAdd = new ContactsGroupAdd(contactsGroup);
			this.Controls.Add(contactsGroupAdd);

			contactsGroupColor = new ContactsGroupColor(contactsGroup);
			this.Controls.Add(contactsGroupColor);

			contactsDetail = new ContactsDetail(mainForm);
			this.Controls.Add(contactsDetail);

			contactsEdit = new ContactsEdit();
			contactsEdit.OkClick += new ContactsEdit.ChangeEventHandler(OnChanged);
			this.Controls.Add(contactsEdit);

			showContacts();
		}
		private enum SCREEN
		{
			contactsList,
			group,
		}

		MainForm mainForm;

		ContactsList contactsList;
		ContactsGroup contactsGroup;
		ContactsDetail contactsDetail;
		ContactsEdit contactsEdit;
		ContactsGroupAdd contactsGroupAdd;
		ContactsGroupColor contactsGroupColor;
		SCREEN screen = SCREEN.contactsList;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		
		private void OnFormLoad(object sender, EventArgs e)
		{
			this.Font = new Font( "MS UI Gothic",9.75f, GraphicsUnit.Pixel);
		}

		public void setContacts()
		{
			contactsList.setContactsAll();
			contactsGroup.setGroup();
			
			mainForm.setRecents();
			mainForm.setFavorites();

			contactsGroupAdd.updateList();
		}

		public void setMyNumber(string number)
		{
			contactsList.setMynumber(number);
		}

		public void showContacts()
		{
			screen = SCREEN.contactsList;
			contactsList.Show();
			contactsGroup.Hide();
			contactsGroupAdd.Hide();
			contactsGroupColor.Hide();
			contactsDetail.Hide();
			contactsEdit.Hide();
		}
		public void showGroup()
		{
			screen = SCREEN.group;
			contactsList.Hide();
			contactsGroup.Show();
			contactsGroupAdd.Hide();
			contactsGroupColor.Hide();
			contactsDetail.Hide();
			contactsEdit.Hide();
		}

		public void showGroupAdd()
		{
			contactsGroupAdd.setGroupAdd();
			
			this.showAddGroup();
		}

		public void showGroupEdit(string title, int groupIndex)
		{
			contactsGroupAdd.setGroupEdit(title, groupIndex);

			this.showAddGroup();
		}

		public void showGroupNone(string[] groupTitle, int noneIndex)
		{
			contactsGroupAdd.setGroupNone(groupTitle, noneIndex);

			this.showAddGroup();
		}

		private void showAddGroup()
		{
			contactsList.Hide();
			contactsGroup.Hide();
			contactsGroupAdd.Show();
			contactsGroupColor.Hide();
			contactsDetail.Hide();
			contactsEdit.Hide();
		}
		
		public void showGroupColor(int groupIndex)
		{
			contactsList.Hide();
			contactsGroup.Hide();
			contactsGroupAdd.Hide();
			contactsGroupColor.Show();
			contactsDetail.Hide();
			contactsEdit.Hide();
			
			contactsGroupColor.setGroupIndex(groupIndex);
		}

		public void showDetail()
		{
			contactsList.Hide();
			contactsGroup.Hide();
			contactsGroupAdd.Hide();
			contactsGroupColor.Hide();
			contactsDetail.Show();
			contactsEdit.Hide();
		}
		public void showDetail(Int32 id, ContactsEdit.Screen screen)
		{
			contactsDetail.setDetail(id, screen);

			showDetail();
		}

		public void hideDetail()
		{
			if ((contactsEdit.Visible) || 
				(contactsGroupAdd.Visible) || 
				(contactsGroupColor.Visible))
				return;

			if (screen == SCREEN.group)
			{
				showGroup();
			}
			else
			{
				showContacts();
			}
		}

		public void showEdit()
		{
			contactsList.Hide();
			contactsGroup.Hide();
			contactsGroupAdd.Hide();
			contactsGroupColor.Hide();
			contactsDetail.Hide();
			contactsEdit.Show();
		}
		public void showEdit(ContactsEdit.Screen screen, bool isInsert, Int32 id, Int32 groupIndex)
		{
			contactsEdit.setValues(isInsert, id, groupIndex);
			contactsEdit.setScreen(screen);

			showEdit();
		}
		public static string getLabel(string label)
		{
			string returnData = "";

			if (label == "Mobile")
			{
				returnData = EJGetString.getString("STR_S5_3_16");
			}
			else 
				if (label == "Home")
			{
				returnData = EJGetString.getString("STR_S5_3_17");
			}
			else 
				if (label == "Work")
			{
				returnData = EJGetString.getString("STR_S5_3_18");
			}
			else 
				if (label == "Main")
			{
				returnData = EJGetString.getString("STR_S5_3_19");
			}
			else 
				if (label == "HomeFax")
			{
				returnData = EJGetString.getString("STR_S5_3_20");
			}
			else 
				if (label == "WorkFax")
			{
				returnData = EJGetString.getString("STR_S5_3_21");
			}
			else 
				if (label == "Pager")
			{
				returnData = EJGetString.getString("STR_S5_3_22");
			}
			else
			{
				returnData = EJGetString.getString("STR_S5_3_24");
			}

			return returnData;
		}

		private void OnChanged(Object s, EventArgs e)
		{
			this.setContacts();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Contacts));
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.SuspendLayout();
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// Contacts
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "Contacts";
			this.Size = new System.Drawing.Size(320, 490);
			this.ResumeLayout(false);
		}
	}
}

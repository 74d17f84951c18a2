/*
 * Shows the contact list panel under a header of buttons and adapts its layout and click handling
 * to the parent screen that hosts it, chosen by comparing the parent's Name with "Contacts",
 * "FavoritesAddContact" or "CallForm". Public setters pass list content, search text and size on
 * to the inner contactsPanel, whose item clicks come back through OnItemClick. Depending on the
 * parent, a click opens the contact detail, adds a favorite directly, or is raised again as
 * ItemClick with the contact id. ContactsList_ParentChanged and setCallFormSize move and hide
 * header buttons, and the button handlers swap their images and paint them by hand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
	public class ContactsList : UserControl
	{
        /// <summary>
        /// Raised with a contact id when the host has to handle the selection itself (see
        /// OnItemClick).
        /// </summary>
        public delegate void ChangeEventHandler(int id);
        public event ChangeEventHandler ItemClick;

        /// <summary>
        /// The null check keeps a click from throwing when nothing has subscribed to ItemClick.
        /// </summary>
        protected void onItemClick(int id) {
            if (ItemClick != null)
                ItemClick(id);
        }

        public ContactsList()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the width that the resources applied is the one
			// passed on; the subscription routes each list item click to OnItemClick.
			contactsPanel.setWidth(this.Width);
			contactsPanel.ItemClick += OnItemClick;
		}

		public void setContactsAll()
		{
			contactsPanel.setContacts(0, true);
		}

        public void setContactsGroup(int[] groupList)
        {
            contactsPanel.setContactsFavorites(groupList);
        }

        public void setContactsFavorites(int groupIndex)
		{
            contactsPanel.setContacts(groupIndex, false);
        }

		public void setSearchContact(String searchWord)
        {
            contactsPanel.setSearchContact(searchWord);
        }

		public void setFavoriteSize(int width, int height)
		{
			contactsPanel.setWidth(width);
			// The header picture box sits above the list, so the panel gets the remaining height;
			// for example, a height of 500 with a 50-pixel header leaves 450.
			contactsPanel.setHeight(height-pbHeader.Height);
		}

		public void setCallFormSize(int width, int height)
		{
			contactsPanel.setWidth(width);
			contactsPanel.setHeight(height-pbHeader.Height);
			btnGroup.Hide();
			btnAdd.Hide();
			// With btnGroup and btnAdd hidden, btnIndex shifts right by one button width and
			// btnCancel takes btnGroup's slot, which fills the gap; the cancel text is looked up
			// by key.
			btnIndex.Left += btnAdd.Width;
			btnCancel.Left = btnGroup.Left;
			btnCancel.Text = EJGetString.getString("STR_S11_2_5");
		}

		public void setMynumber(String number)
		{
			contactsPanel.setMyNumber(number);
		}

		void OnItemClick(Object s, EventArgs e)
		{
			// The cast expects contactsPanel to pass the clicked ContactsItem as sender.
			ContactsItem item = (ContactsItem)s;
			
			if(this.Parent.Name == "Contacts"){
				((Contacts)this.Parent).showDetail(item.getId(), ContactsEdit.Screen.Contacts);
			}else if(this.Parent.Name == "FavoritesAddContact"){
				FavoritesAddContact parent = (FavoritesAddContact)this.Parent;
				// A contact with more than one phone goes to ItemClick subscribers and the method
				// returns with the parent still shown; a single-phone contact is added with index
				// 0 and the parent is hidden.
				if(item.getPhoneCount() > 1){
					onItemClick(item.getId());
					return;
				}
				parent.AddFavoriteContact(item.getId(), 0);
				parent.Hide();
			}else if(this.Parent.Name == "CallForm"){
				// In the call form the id is only raised again; nothing here changes the screen.
				onItemClick(item.getId());
			}
		}

		void OnButtonClick(Object sender, EventArgs e)
		{
			String name = ((Button)sender).Name;
			Contacts contacts = null;
			FavoritesAddContact favoritesAdd = null;
			if(this.Parent.Name == "Contacts"){
				contacts = (Contacts)this.Parent;
			}else if(this.Parent.Name == "FavoritesAddContact"){
				favoritesAdd = (FavoritesAddContact)this.Parent;
			}
			if(name ==  "btnGroup"){
				if(this.Parent.Name == "Contacts"){
					contacts.showGroup();
				}else if(this.Parent.Name == "FavoritesAddContact"){
					favoritesAdd.ShowContactsGroup();
				}
			}else if(name ==  "btnAdd"){
				// btnAdd is hidden by ContactsList_ParentChanged under FavoritesAddContact and by
				// setCallFormSize.
				contacts.showEdit(ContactsEdit.Screen.Contacts, true, -1, -1);
			}else if(name ==  "btnIndex"){
				contactsPanel.showIndex();
			}else if(name ==  "btnCancel" ){
				if(this.Parent.Name == "FavoritesAddContact"){
					favoritesAdd.Hide();
				}else if(this.Parent.Name == "CallForm"){
					// Under CallForm, cancel hides only this control and not its parent; Refresh
					// repaints at once.
					this.Hide();
					this.Refresh();
				}
			}
		}

		void ContactsList_ParentChanged(object sender, EventArgs e)
		{
			if(this.Parent.Name == "Contacts"){
				btnCancel.Hide();
			}else if(this.Parent.Name == "FavoritesAddContact"){
				// The index button is placed flush left of the cancel button and the header label
				// flush left of the index button; with btnCancel.Left at 200 and btnIndex.Width at
				// 60, btnIndex.Left becomes 140.
				btnIndex.Left = btnCancel.Left - btnIndex.Width;
				labelHeader.Left = btnIndex.Left - labelHeader.Width;
				btnAdd.Hide();
			}
		}

		private void OnButtonMouseDown(Object sender, MouseEventArgs e)
		{
			// Only the left mouse button shows the pressed image.
			if(e.Button != MouseButtons.Left) {
				return;
			}
			Button button = (Button)sender;
			String name = button.Name;
			if(name == "btnAdd"){
				button.BackgroundImage = Properties.Resources.header_btn_add_on;
			}else{
				button.BackgroundImage = Properties.Resources.header_btn_common_on;
			}
		}

		private void OnButtonMouseUp(Object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			String name = button.Name;
			if(name == "btnAdd"){
				button.BackgroundImage = Properties.Resources.header_btn_add;
			}else if(name == "btnIndex"){
				if(contactsPanel.isShowIndex()){
					button.BackgroundImage = Properties.Resources.header_btn_common_on;
				}else{
					button.BackgroundImage = Properties.Resources.header_btn_common;
				}
			}else{
				button.BackgroundImage = Properties.Resources.header_btn_common;
			}
		}

		private void Button_Paint(Object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			// Paints over the button's own rendering: first the background image stretched to the
			// client area, then the text centered in ForeColor with a fixed 14.5-pixel font.
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat();
			format.Alignment 	 = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			System.Drawing.Font textFont = new System.Drawing.Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, textFont, brush, button.ClientRectangle, format);
			brush.Dispose();
		}




		#region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnGroup;
        private System.Windows.Forms.Button btnIndex;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelHeader;
        private ContactsPanel contactsPanel;
        private System.Windows.Forms.PictureBox pbHeader;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
				components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsList));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnGroup = new System.Windows.Forms.Button();
            this.labelHeader = new System.Windows.Forms.Label();
            this.btnIndex = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.contactsPanel = new _050Plus.ContactsPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            this.pbHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_add;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabStop = false;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.OnButtonClick);
            this.btnAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnAdd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnGroup
            // 
            resources.ApplyResources(this.btnGroup, "btnGroup");
            this.btnGroup.BackColor = System.Drawing.Color.Transparent;
            this.btnGroup.FlatAppearance.BorderSize = 0;
            this.btnGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGroup.ForeColor = System.Drawing.Color.White;
            this.btnGroup.Name = "btnGroup";
            this.btnGroup.TabStop = false;
            this.btnGroup.UseVisualStyleBackColor = false;
            this.btnGroup.Click += new System.EventHandler(this.OnButtonClick);
            this.btnGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // btnIndex
            // 
            resources.ApplyResources(this.btnIndex, "btnIndex");
            this.btnIndex.BackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.BorderSize = 0;
            this.btnIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.ForeColor = System.Drawing.Color.White;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.TabStop = false;
            this.btnIndex.UseVisualStyleBackColor = false;
            this.btnIndex.Click += new System.EventHandler(this.OnButtonClick);
            this.btnIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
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
            // pbHeader
            // 
            resources.ApplyResources(this.pbHeader, "pbHeader");
            this.pbHeader.Controls.Add(this.labelHeader);
            this.pbHeader.Controls.Add(this.btnAdd);
            this.pbHeader.Controls.Add(this.btnIndex);
            this.pbHeader.Controls.Add(this.btnCancel);
            this.pbHeader.Controls.Add(this.btnGroup);
            this.pbHeader.Image = global::_050Plus.Properties.Resources.header_background;
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.TabStop = false;
            // 
            // contactsPanel
            // 
            resources.ApplyResources(this.contactsPanel, "contactsPanel");
            this.contactsPanel.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.contactsPanel.Name = "contactsPanel";
            // 
            // ContactsList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.contactsPanel);
            this.DoubleBuffered = true;
            this.Name = "ContactsList";
            this.ParentChanged += new System.EventHandler(this.ContactsList_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            this.pbHeader.ResumeLayout(false);
            this.pbHeader.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		#endregion
	}
}

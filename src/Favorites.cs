/*
 * Shows the phone's one-touch favorites as a list of FavoritesItem rows and keeps that list in
 * step with the one-touch store behind the DataCommon singleton. setOneTouch rebuilds everything
 * from the store: it releases the old rows, reads each entry through reusable native handles, and
 * builds rows wired to four callbacks. A row can dial, open a detail view, take focus or delete
 * itself. In edit mode the up and down buttons swap the focused row on screen, in favoritesItems
 * and in the store. Each one-touch write is wrapped in OneTouchSetup and OneTouchClear, and every
 * row's stored index is renumbered afterwards so later deletes hit the right store slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using _050Plus.Properties;


namespace _050Plus {
#region Favorites

    public class Favorites : UserControl {
        // Main
        ContactsDetail contactsDetail;
        ContactsEdit contactsEdit;
        /// <summary>
        /// Created on the first btnAdd click, then reused and only shown again.
        /// </summary>
        FavoritesAddContact favoritesAddContact;
        private MainForm formMain;
        /// <summary>
        /// The row highlighted in Aqua, which btnUp and btnDown move. It is set to null on entering
        /// edit mode, so no move is possible until a row is tapped.
        /// </summary>
        FavoritesItem currentFocusFavoritesItem;
        public Favorites(MainForm formMain) {
            InitializeComponent();

            this.formMain = formMain;

            // The list is always empty here because only setOneTouch fills it, and setOneTouch,
            // called at the end of this constructor, sets btnEdit's state again itself.
            if (favoritesItems.Count == 0) {
                btnEdit.Enabled = false;
            }
            else {
                btnEdit.Enabled = true;
            }
            btnUp.Hide();
            btnDown.Hide();

            // FavoritesEdit Control
            contactsEdit = new ContactsEdit();
            // After the editor's OK, OnOkClick refreshes the main form's tabs and reloads the
            // detail view.
            contactsEdit.OkClick += new ContactsEdit.ChangeEventHandler(OnOkClick);
            this.Controls.Add(contactsEdit);

            // Loads the rows last, because the header buttons must already exist; setOneTouch
            // changes their text, visibility and enabled state.
            setOneTouch();
        }

        /// <summary>
        /// Points the shared contactsEdit at the given screen and contact id, passing false and -1
        /// to setValues, then raises it above the list and detail views.
        /// </summary>
        public void showEdit(ContactsEdit.Screen screen, bool isInsert, int id) {
            contactsEdit.setScreen(screen);
            contactsEdit.setValues(false, id, -1);
            contactsEdit.Show();
            contactsEdit.BringToFront();
        }

        public void hideDetail() {
            // While the editor is open, the detail view is left in place so that it is still there
            // underneath when the editor closes.
            if (contactsEdit != null && contactsEdit.Visible == true) {
                return;
            }
            if (contactsDetail != null) {
                contactsDetail.Hide();
            }
        }


        //ボタンイメージ表示切り替え  ここから--------------------------------------------------
        private void OnButtonMouseDown(object sender, MouseEventArgs e) {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) {
                return;
            }

            Button b = (Button)sender;
            string name = b.Name;

            if (name == "btnSettings") {
                // 共通
                b.BackgroundImage = Resources.header_btn_common_on;
            }
            else if (name == "btnUp") {
                // up
                b.BackgroundImage = Resources.header_btn_up_on;
            }
            else if (name == "btnDown") {
                //Down
                b.BackgroundImage = Resources.header_btn_down_on;
            }
            else if (name == "btnAdd") {
                // 追加
                b.BackgroundImage = Resources.header_btn_add_on;
            }
        }

        /// <summary>
        /// Puts back the normal image. There is no mouse-button check here, so releasing any button
        /// also restores the image, which is harmless.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e) {
            Button b = (Button)sender;
            string name = b.Name;

            if (name == "btnSettings") {
                // 共通
                b.BackgroundImage = Resources.header_btn_common;
            }
            else if (name == "btnUp") {
                // up
                b.BackgroundImage = Resources.header_btn_up;
            }
            else if (name == "btnDown") {
                //Down
                b.BackgroundImage = Resources.header_btn_down;
            }
            else if (name == "btnAdd") {
                // 追加
                b.BackgroundImage = Resources.header_btn_add;
            }
        }

        //ボタンイメージ表示切り替え  ここまで--------------------------------------------------

        //------------------ここから--------------------------------------------------
        private void OnButtonClick(object sender, EventArgs e) {
            // One handler serves all four header buttons and picks the action by the sender's
            // Name.
            string name = ((Button)sender).Name;

            if (name == "btnEdit") {
                bEdit = !bEdit;
                if (bEdit) {
                    btnEdit.Text = EJGetString.getString("STR_S5_4_4");
                    btnUp.Show();
                    btnDown.Show();
                    btnAdd.Hide();
                    foreach (FavoritesItem favoritesItem in favoritesItems) {
                        favoritesItem.SetMode(FavoritesItem.Mode.Edit);
                    }
                    // Focus is cleared and both arrows are disabled until a row is tapped, because
                    // the arrows act only on currentFocusFavoritesItem.
                    currentFocusFavoritesItem = null;
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }
                else {
                    btnEdit.Text = EJGetString.getString("STR_S5_1_1");
                    btnUp.Hide();
                    btnDown.Hide();
                    btnAdd.Show();
                    foreach (FavoritesItem favoritesItem in favoritesItems) {
                        favoritesItem.SetMode(FavoritesItem.Mode.View);
                    }
                    // Only the highlight colour is reset here. currentFocusFavoritesItem keeps its
                    // value until the next tap or rebuild.
                    if (currentFocusFavoritesItem != null) {
                        currentFocusFavoritesItem.BackColor = Color.White;
                    }
                }
            }
            else if (name == "btnAdd") {
                if (favoritesAddContact == null) {
                    favoritesAddContact = new FavoritesAddContact(this);
                    this.Controls.Add(favoritesAddContact);
                }
                this.favoritesAddContact.Show();
                this.favoritesAddContact.BringToFront();
            }
            else if (name == "btnUp") {
                if (currentFocusFavoritesItem != null) {
                    int index = favoritesItems.IndexOf(currentFocusFavoritesItem);
                    // An index of 0 means the top row, and -1 means the focused row is no longer
                    // in the list. Neither can move up.
                    if (index <= 0) {
                        return;
                    }

                    // The panel's child order must match favoritesItems, because both are filled
                    // in the same loop in setOneTouch. Example with index 3: the focused row goes
                    // to child position 2, the row that was at 2 goes to 3, and list slots 2 and 3
                    // are swapped the same way.
                    pnlContactsList.Controls.SetChildIndex(currentFocusFavoritesItem, index - 1);
                    pnlContactsList.Controls.SetChildIndex(favoritesItems[index - 1], index);
                    FavoritesItem temp = currentFocusFavoritesItem;
                    favoritesItems[index] = favoritesItems[index - 1];
                    favoritesItems[index - 1] = temp;
                    // Re-checks the arrow buttons for the new position, so a row that has reached
                    // the top disables btnUp.
                    updateUpDownButtonState();

                    DataCommon instance = DataCommon.getInstance();
                    DataCommon.DC_RESULT result;
                    // Writes the move to the store. The screen has already been swapped, so a
                    // failed call is only logged and the screen and store can then differ.
                    result = instance.OneTouchSetup();
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchSetup error " + result.ToString());
                    }
                    result = instance.OneTouchMoveEntry(index, index - 1);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchMoveEntry error " + result.ToString());
                    }
                    result = instance.OneTouchClear();
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchClear error " + result.ToString());
                    }

                    // Renumbers every row's stored index to its new list position. OnDeleteItem
                    // deletes by that index.
                    for (int i = 0; i < favoritesItems.Count; i++) {
                        favoritesItems[i].setIndex(i);
                    }

                    // A negative Y means the moved row is above the visible area. The scroll
                    // offset assumes all rows have the same height: with index 4 and a 60-pixel
                    // row, pos = 3 × 60 = 180.
                    if (favoritesItems[index - 1].Location.Y < 0) {
                        int pos = (index - 1) * favoritesItems[index - 1].Height;
                        pnlContactsList.AutoScrollPosition = new Point(0, pos);
                    }
                }
            }
            else if (name == "btnDown") {
                if (currentFocusFavoritesItem != null) {
                    int index = favoritesItems.IndexOf(currentFocusFavoritesItem);
                    // Rejects the last row (it cannot move down) and a focused row that is missing
                    // from the list (-1).
                    if (index < 0 || index >= favoritesItems.Count - 1) {
                        // たぶん起こらない
                        return;
                    }

                    pnlContactsList.Controls.SetChildIndex(currentFocusFavoritesItem, index + 1);
                    pnlContactsList.Controls.SetChildIndex(favoritesItems[index + 1], index);
                    FavoritesItem temp = currentFocusFavoritesItem;
                    favoritesItems[index] = favoritesItems[index + 1];
                    favoritesItems[index + 1] = temp;
                    updateUpDownButtonState();

                    DataCommon instance = DataCommon.getInstance();
                    DataCommon.DC_RESULT result;
                    result = instance.OneTouchSetup();
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchSetup error " + result.ToString());
                    }
                    result = instance.OneTouchMoveEntry(index, index + 1);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchMoveEntry error " + result.ToString());
                    }
                    result = instance.OneTouchClear();
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                        Log.Error("OneTouchClear error " + result.ToString());
                    }

                    for (int i = 0; i < favoritesItems.Count; i++) {
                        favoritesItems[i].setIndex(i);
                    }

                    // Scrolls only when the moved row's bottom edge is past the panel's height. It
                    // then lines up that edge with the panel's bottom. Example: index + 1 = 5, row
                    // 60, panel 240 gives pos = 300 − (240 − 60) = 120. The visible range becomes
                    // 120–360, and the row occupies 300–360.
                    if (favoritesItems[index + 1].Location.Y + favoritesItems[index + 1].Height > pnlContactsList.Height) {
                        int pos = (index + 1) * favoritesItems[index + 1].Height;
                        pos = pos - (pnlContactsList.Height - favoritesItems[index + 1].Height);
                        pnlContactsList.AutoScrollPosition = new Point(0, pos);
                    }
                }
            }
        }

        //------------------ここまで--------------------------------------------------


        private void OnSelectedContactInfo(string strTelNum, int id) {
            // The id is -1 for entries not linked to a contact, as set in setOneTouch.
            formMain.OutgoingCall(strTelNum, id);
            this.Refresh();

        }

        // ここから----------------ContactsDetail乳画面関連処理
        /*******************************************************************************
		 *
		 * お気に入り画面からのワンタッチ項目詳細表示
		 *
		 *******************************************************************************/
        private void OnViewDetailContact(int id) {
            // The FavoriteItemClick hook and BringToFront run only when the view is first created.
            // Later calls just reload the detail and show it.
            if (contactsDetail == null) {
                contactsDetail = new ContactsDetail(formMain);
                Controls.Add(contactsDetail);

                contactsDetail.FavoriteItemClick += new ContactsDetail.ChangeEventHandler(
                    OnDetailItemClick);

                contactsDetail.BringToFront();
            }
            contactsDetail.setDetail(id, ContactsEdit.Screen.Favorites);
            contactsDetail.Show();
        }

        /// <summary>
        /// Turns the old focused row white and the new one Aqua, so at most one row is highlighted.
        /// </summary>
        private void OnCurrentFocusItem(FavoritesItem favoritesItem) {

            if (currentFocusFavoritesItem != null) {
                currentFocusFavoritesItem.BackColor = Color.White;
            }

            currentFocusFavoritesItem = favoritesItem;
            currentFocusFavoritesItem.BackColor = Color.Aqua;
            updateUpDownButtonState();
        }

        private void updateUpDownButtonState() {
            // First row: btnUp is disabled. Last row: btnDown is disabled. Otherwise both are
            // enabled, including a single-row list, where the index guards in OnButtonClick then
            // stop any move. With no focus, IndexOf returns -1, which also lands in the final
            // branch unless the list is empty.
            if (favoritesItems.IndexOf(currentFocusFavoritesItem) == 0 && favoritesItems.Count != 1) {
                btnUp.Enabled = false;
                btnDown.Enabled = true;
            }
            else if (favoritesItems.IndexOf(currentFocusFavoritesItem) == favoritesItems.Count - 1 && favoritesItems.Count != 1) {
                btnUp.Enabled = true;
                btnDown.Enabled = false;
            }
            else {
                btnUp.Enabled = true;
                btnDown.Enabled = true;
            }
        }

        private void OnDeleteItem(FavoritesItem favoritesItem) {
            // The row leaves the panel and the list first. Its own stored index is still its
            // position before removal, and that index is what the store delete uses.
            pnlContactsList.Controls.Remove(favoritesItem);
            favoritesItems.Remove(favoritesItem);
            DataCommon instance = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            result = instance.OneTouchSetup();
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchSetup error " + result.ToString());
            }
            result = instance.OneTouchDeleteEntryByIndex(favoritesItem.getIndex());
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchDeleteEntryByIndex error " + result.ToString());
            }
            // Closes the gap left by the deletion. Example: deleting index 2 of 5 turns the old
            // rows 3 and 4 into 2 and 3, matching the store after its entry is removed.
            for (int i = 0; i < favoritesItems.Count; i++) {
                favoritesItems[i].setIndex(i);
            }
            result = instance.OneTouchClear();
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchClear error " + result.ToString());
            }

            // With no rows left, nothing can be moved, so both arrows are disabled.
            if (favoritesItems.Count == 0) {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        /*******************************************************************************
		 *
		 * お気に入り詳細画面のリストが選択されたとき
		 *
		 *******************************************************************************/
        private void OnDetailItemClick(int id, int phoneIndex) {
            // Looks up the number to dial for the phone picked in the detail view. It creates
            // temporary native contact and phone handles, loads the contact by id and reads the
            // phone at phoneIndex. Both handles are freed before dialing. A failed step is logged
            // and processing continues.
            DataCommon instance = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            IntPtr contact = IntPtr.Zero;
            result = instance.ContactCreate(ref contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactCreate error " + result.ToString());
            }
            result = instance.ContactBookRetrieveContact(id, contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactBookRetrieveContact error value = " + id.ToString() + " " + result.ToString());
            }
            IntPtr pPhone = IntPtr.Zero;
            result = instance.ContactAddressCreate(ref pPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactAddressCreate error " + result.ToString());
            }
            result = instance.ContactGetPhone(contact, phoneIndex, pPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactGetPhone error " + result.ToString());
            }

            string strTelNum = instance.ContactPhoneGetNumber(pPhone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
            result = instance.ContactPhoneDelete(pPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactPhoneDelete error " + result.ToString());
            }
            result = instance.ContactDelete(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactDelete error " + result.ToString());
            }

            OnSelectedContactInfo(strTelNum, id);
        }

        /*******************************************************************************
		 *
		 * お気に入り設定処理
		 *
		 *******************************************************************************/
        public void setOneTouch() {
            // Disposes the old rows and their children before the collections are cleared, so they
            // are released rather than just detached.
            controlRelease(pnlContactsList);
            pnlContactsList.Controls.Clear();
            favoritesItems.Clear();
            btnEdit.Enabled = true;
            btnUp.Enabled = true;
            btnDown.Enabled = true;

            DataCommon instance = DataCommon.getInstance();
            DataCommon.DC_RESULT result;
            // Opens the store for reading. OneTouchClear near the end closes it again.
            result = instance.OneTouchSetup();
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchSetup error " + result.ToString());
            }

            // One contact, one phone and one entry handle are reused for every entry in the loop,
            // and all three are freed after it.
            IntPtr contact = IntPtr.Zero;
            result = instance.ContactCreate(ref contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactCreate error " + result.ToString());
            }

            IntPtr pPhone = IntPtr.Zero;
            result = instance.ContactAddressCreate(ref pPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactAddressCreate error " + result.ToString());
            }

            IntPtr onetouchentry = IntPtr.Zero;
            result = instance.OneTouchEntryCreate(ref onetouchentry);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchEntryCreate error " + result.ToString());
            }

            int oneTouchCount = instance.OneTouchGetEntryCount();
            Log.Debug("OneTouchGetEntryCount = \"" + oneTouchCount.ToString() + "\"");
            // The language is read only to be logged.
            DataCommon.DC_LANG lang = instance.GetLang();
            Log.Debug("GetLang = \"" + lang.ToString() + "\"");

            Bitmap icon = null;
            for (int i = 0; i < oneTouchCount; i++) {
                result = instance.OneTouchGetEntry(i, onetouchentry);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                    Log.Error("OneTouchGetEntry error " + result.ToString());
                }

                string strName = "";
                string strTelNum = "";
                string strLabel = "";
                // Defaults for an entry that is not linked to a contact: empty name and label, the
                // generic user icon and id -1.
                icon = Resources.contacts_pb_user;
                int id = -1;
                result = instance.OneTouchEntryGetContact(onetouchentry, contact, pPhone);
                if (result == DataCommon.DC_RESULT.DC_RESULT_OK) {
                    string strFirstName = instance.ContactGetGivenName(contact);
                    string strLastName = instance.ContactGetFamilyName(contact);
                    string company = instance.ContactGetOrganization(contact);
                    // The name is "family given" when either part is set; for example, family "A"
                    // with given "" gives "A " with a trailing space. If both are empty, the
                    // organization is used, and otherwise the name stays empty.
                    if (strLastName != "" || strFirstName != "") {
                        strName = strLastName + " " + strFirstName;
                    }
                    else if (company != "") {
                        strName = company;
                    }
                    strTelNum = instance.ContactPhoneGetNumber(pPhone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
                    strLabel = instance.ContactPhoneGetLabel(pPhone);
                    icon = instance.ContactGetPicture(contact);
                    id = instance.ContactGetId(contact);
                    Log.Debug("ContactGetId = \"" + id.ToString() + "\"");
                }
                else {
                    // For an unlinked entry only the raw number stored in the entry is available.
                    strTelNum = instance.OneTouchEntryGetPhoneNumber(onetouchentry);
                }
                bool free = instance.PhoneIsFree(strTelNum);
                // Each row is given its store position i as its stored index, which the move and
                // delete handlers keep renumbered.
                favoritesItem = new FavoritesItem(strName, Contacts.getLabel(strLabel), strTelNum, icon, free, id, i);
                favoritesItem.SetDelegate(new FavoritesItem.OnSelectedContactInfo(OnSelectedContactInfo),
                    new FavoritesItem.OnViewDetailContact(OnViewDetailContact),
                    new FavoritesItem.OnCurrentFocusItem(OnCurrentFocusItem),
                    new FavoritesItem.OnDeleteItem(OnDeleteItem));
                favoritesItem.TabStop = false;
                favoritesItems.Add(favoritesItem);
                pnlContactsList.Controls.Add(favoritesItem);
            }
            // Handles are freed in the reverse order of creation, and then the store is closed.
            result = instance.OneTouchEntryDelete(onetouchentry);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchEntryDelete error " + result.ToString());
            }
            result = instance.ContactPhoneDelete(pPhone);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactPhoneDelete error " + result.ToString());
            }
            result = instance.ContactDelete(contact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("ContactDelete error " + result.ToString());
            }

            result = instance.OneTouchClear();
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK) {
                Log.Error("OneTouchClear error " + result.ToString());
            }

            //編集から削除処理をしているかもしれない
            bEdit = false;
            btnEdit.Text = EJGetString.getString("STR_S5_1_1");
            btnUp.Hide();
            btnDown.Hide();
            btnAdd.Show();
            foreach (FavoritesItem favoritesItem in favoritesItems) {
                favoritesItem.SetMode(FavoritesItem.Mode.View);
            }
            if (currentFocusFavoritesItem != null) {
                currentFocusFavoritesItem.BackColor = Color.White;
            }
        }

        private void OnOkClick(object sender, EventArgs e) {
            // The sender is the editor that was just confirmed. Its id and screen decide which
            // detail is reloaded.
            ContactsEdit contactsEdit = (ContactsEdit)sender;


            if (formMain != null) {
                // Refreshes the contacts, recents and favorites tabs so that they show the edited
                // contact.
                formMain.setContacts();
                formMain.setRecents();
                formMain.setFavorites();
            }
            else {
                Log.Warning("ContactsDetail.OnOkClick:mainForm is null");
            }

            contactsDetail.setDetail(contactsEdit.getId(), contactsEdit.getScreen());
        }

        /// <summary>
        /// Builds the header and the list panel. Sizes and positions come from the resource file
        /// through ApplyResources. All four header buttons share the same click, mouse and paint
        /// handlers. The list panel's Layout event goes to OnLayout.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Favorites));
            this.pnlFavoritesHeader = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.pnlContactsList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFavoritesHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFavoritesHeader
            // 
            this.pnlFavoritesHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.pnlFavoritesHeader.Controls.Add(this.label1);
            this.pnlFavoritesHeader.Controls.Add(this.btnDown);
            this.pnlFavoritesHeader.Controls.Add(this.btnUp);
            this.pnlFavoritesHeader.Controls.Add(this.btnAdd);
            this.pnlFavoritesHeader.Controls.Add(this.btnEdit);
            resources.ApplyResources(this.pnlFavoritesHeader, "pnlFavoritesHeader");
            this.pnlFavoritesHeader.Name = "pnlFavoritesHeader";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_down;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.TabStop = false;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDown.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_up;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.TabStop = false;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.OnButtonClick);
            this.btnUp.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_add;
            resources.ApplyResources(this.btnAdd, "btnAdd");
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
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnEdit, "btnEdit");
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
            // pnlContactsList
            // 
            this.pnlContactsList.AllowDrop = true;
            resources.ApplyResources(this.pnlContactsList, "pnlContactsList");
            this.pnlContactsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContactsList.Name = "pnlContactsList";
            this.pnlContactsList.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
            // 
            // Favorites
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlContactsList);
            this.Controls.Add(this.pnlFavoritesHeader);
            this.DoubleBuffered = true;
            this.Name = "Favorites";
            this.pnlFavoritesHeader.ResumeLayout(false);
            this.pnlFavoritesHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Win32 ShowScrollBar from user32. OnLayout passes bar 0, the horizontal bar, with show
        /// flag 0 to hide it.
        /// </summary>
        [DllImport("user32")]
        public static extern int ShowScrollBar(
               IntPtr handle,
               int wBar,
               int bShow);


        /// <summary>
        /// Custom paint: the background image is stretched over the whole button, and the Text is
        /// centred over it in the button's ForeColor using a fixed 14.5-pixel font.
        /// </summary>
        void Button_Paint(object sender, PaintEventArgs e) {
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // ブラシの作成
            System.Drawing.Brush blackBrush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", (float)14.5, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, font, blackBrush, btn.ClientRectangle, sf);
            blackBrush.Dispose();
        }

        // Controlとサブコントロールを開放する
        private void controlRelease(Control control) {
            // The children are copied to an array first, because disposing a child removes it from
            // its parent's collection, and that collection must not change while it is being
            // iterated. The release goes depth-first through nested controls.
            Control[] items = new Control[control.Controls.Count];
            control.Controls.CopyTo(items, 0);
            foreach (Control ctrl in items) {
                if (ctrl.Controls.Count > 0) controlRelease(ctrl);
                ctrl.Controls.Clear();
                ctrl.Dispose();
            }
            System.GC.Collect();
        }

        #region 設定項目

        /// <summary>
        /// The order of this list matches both the order of the panel's children and the one-touch
        /// store, and each item's stored index equals its position here.
        /// </summary>
        List<FavoritesItem> favoritesItems = new List<FavoritesItem>();

        Panel pnlFavoritesHeader;
        FlowLayoutPanel pnlContactsList;
        private System.ComponentModel.IContainer components;

        Button btnAdd;
        Button btnDown;
        Button btnUp;
        Label label1;
        /// <summary>
        /// Holds the row most recently built by setOneTouch. The foreach loops declare their own
        /// local with the same name.
        /// </summary>
        FavoritesItem favoritesItem;

        Button btnEdit;

        /// <summary>
        /// True while edit mode is on. It is toggled by btnEdit and reset by setOneTouch.
        /// </summary>
        bool bEdit = false;

        /// <summary>
        /// Runs on every layout of the list panel and hides its horizontal scroll bar.
        /// </summary>
        private void OnLayout(object sender, LayoutEventArgs e) {
            ShowScrollBar(((Control)sender).Handle, 0, 0);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }

    #endregion
}

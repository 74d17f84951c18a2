/*
 * Runs a contact-group screen in three modes: add a new group, edit an existing one, or move
 * contacts out of the standalone group into a group picked from a title list. One of setGroupAdd,
 * setGroupEdit or setGroupNone must run first, because each one resets the shared state: the
 * change map, the title, isInsert, groupIndex and noneIndex. Clicks in contactsPanel arrive at
 * OnItemClick, which records per-contact join or leave intents in change, and setDoneEnabled
 * re-evaluates the OK button after every edit. OK calls insertGroup, which writes the group label
 * and memberships through the DataCommon singleton, then returns to the parent Contacts view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class ContactsGroupAdd : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives an addGroupButton call at the end of insertGroup so it can refresh its group
        /// buttons after a save.
        /// </summary>
        private ContactsGroup contactsGroup;

        /// <summary>
        /// Titles shown as picker buttons by showGroupTitle; entry i stands for group index i + 2,
        /// which is stored in each button's Tag.
        /// </summary>
        private String[] groupTitleList;
        /// <summary>
        /// Pending membership edits keyed by contact id. It stays null until a set* method runs,
        /// which is why isListChecked and setDoneEnabled test for null.
        /// </summary>
        private Dictionary<int, ChangeStatus> change;
        /// <summary>
        /// True only in add mode; insertGroup then calls ContactBookInsertGroup instead of
        /// ContactBookUpdateGroup.
        /// </summary>
        private Boolean isInsert;
        /// <summary>
        /// Index of the group to update, or -1. It is set by setGroupEdit, or by OnGroupTitleClick
        /// from a picker button's Tag in the setGroupNone mode.
        /// </summary>
        private int groupIndex;
        /// <summary>
        /// Above -1 only after setGroupNone; updateList uses it to choose its reload branch.
        /// </summary>
        private int noneIndex;
        /// <summary>
        /// The starting title, so an unedited title in edit mode does not enable OK by itself.
        /// </summary>
        private String originalTitle;
        /// <summary>
        /// Set when showGroupTitle widened the list panel by 17 for a vertical scrollbar; the next
        /// call narrows it back before sizing buttons.
        /// </summary>
        private Boolean showScrollBar;

        /// <summary>
        /// Each state is relative to how the contact looked when the mode was set: Join is newly
        /// checked, Leave is newly unchecked, and None means it was toggled back to where it
        /// started.
        /// </summary>
        enum ChangeStatus
        {
            None,
            Join,
            Leave
        }

        /// <summary>
        /// Both group panels start hidden; the set* method called next decides which one shows.
        /// </summary>
        public ContactsGroupAdd(ContactsGroup contactsGroup)
        {
            InitializeComponent();

            this.contactsGroup = contactsGroup;

            panelGroupTitle.Hide();
            panelGroup.Hide();

            contactsPanel.setWidth(this.Width);
            contactsPanel.setHeight(contactsPanel.Height);
            contactsPanel.ItemClick += new ContactsPanel.ChangeEventHandler(OnItemClick);

            textTitle.initialize(EJGetString.getString("STR_S4_7_8"));
            textTitle.MaxLength = 512;
        }

        /// <summary>
        /// Add mode: isInsert true with groupIndex -1 makes insertGroup create a new group. The
        /// empty originalTitle means any typed title enables OK.
        /// </summary>
        public void setGroupAdd()
        {
            change = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = EJGetString.getString("STR_S4_7_2");
            labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.5F, System.Drawing.GraphicsUnit.Pixel);
            panelGroup.Hide();
            panelTitle.Show();
            textTitle.SetValue("");
            originalTitle = "";
            btnSelectNone.Show();

            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(0, -1);

            isInsert = true;
            groupIndex = -1;
            noneIndex = -1;

            btnOk.Show();
            btnIndex.Show();

            setDoneEnabled();
        }

        /// <summary>
        /// Edit mode: groupIndex both filters the contacts panel and tells insertGroup which stored
        /// group to load and update.
        /// </summary>
        public void setGroupEdit(String title, int groupIndex)
        {
            change = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = EJGetString.getString("STR_S4_18A_2");
            labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.GraphicsUnit.Pixel);
            panelGroup.Hide();
            panelTitle.Show();
            textTitle.SetValue(title);
            // Kept so setDoneEnabled enables OK for a rename only when the text really differs
            // from this value.
            originalTitle = title;
            btnSelectNone.Show();

            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(0, groupIndex);

            isInsert = false;
            this.groupIndex = groupIndex;
            noneIndex = -1;

            btnOk.Show();
            btnIndex.Show();

            setDoneEnabled();
        }

        /// <summary>
        /// titles must hold at least three entries. The copy drops the last entry and then the
        /// first two, so [a,b,c,d,e,f] becomes [c,d,e], and index 0 of that list matches group
        /// index 2 through the Tag.
        /// </summary>
        public void setGroupNone(String[] titles, int noneIndex)
        {
            change = new Dictionary<int, ChangeStatus>();
            labelTitle.Text = EJGetString.getString("STR_S4_19_2");
            labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.GraphicsUnit.Pixel);
            panelGroup.Show();
            // The title is not typed in this mode; OnGroupTitleClick copies the chosen group's
            // title into textTitle, and setDoneEnabled needs that text to be non-empty.
            panelTitle.Hide();
            textTitle.SetValue("");
            originalTitle = "";
            // groupIndex stays -1 until a title is picked, and insertGroup returns early in that
            // state, so OK cannot save anything before a target group is chosen.
            btnGroupTitle.Text = EJGetString.getString("STR_S4_19_5");

            List<string> titlesList = new List<string>(titles);
            titlesList.RemoveAt(titles.Length-1);
            titlesList.RemoveRange(0, 2);
            groupTitleList = titlesList.ToArray();
            btnSelectNone.Hide();

            panelGroupTitle.Hide();
            contactsPanel.setContactsGroupAdd(noneIndex, -1);

            isInsert = false;
            groupIndex = -1;
            this.noneIndex = noneIndex;

            btnOk.Show();
            btnIndex.Show();

            setDoneEnabled();
        }

        /// <summary>
        /// Reloads the contacts panel for the current mode. groupIndex is tested first, so in the
        /// setGroupNone mode, once a target group has been picked, the first branch is taken.
        /// </summary>
        public void updateList()
        {
            if (groupIndex > -1)
            {
                contactsPanel.setContactsGroupAdd(0, groupIndex);
            }
            else if (noneIndex > -1)
            {
                DataCommon.DC_RESULT ret;
                IntPtr groupHandle = IntPtr.Zero;
                DataCommon dc = DataCommon.getInstance();

                // The handle is only a read buffer, reused for every group and deleted below. If
                // creating it fails, the method returns without refreshing the panel.
                ret = dc.ContactGroupCreate(ref groupHandle);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGroupCreate error " + ret.ToString());
                    return;
                }
                // The standalone group's position becomes noneIndex, and only custom-group labels
                // become picker titles. A read error breaks the loop and keeps the titles gathered
                // so far; a count of zero leaves groupTitleList unchanged.
                int count = dc.ContactBookGetGroupCount();
                Log.Debug("ContactBookGetGroupCount = \"" + count + "\"");
                if (count > 0)
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        ret = dc.ContactBookGetGroup(i, groupHandle);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactBookGetGroup error " + ret.ToString());
                            break;
                        }
                        string label = dc.ContactGroupGetLabel(groupHandle);
                        Log.Debug("ContactGroupGetLabel = \"" + label + "\"");
                        DataCommon.DC_CONTACT_GROUP_TYPE type = dc.ContactGroupGetType(groupHandle);
                        Log.Debug("ContactGroupGetType = \"" + type.ToString() + "\"");

                        switch (type)
                        {
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                                //Nop
                                break;
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                                noneIndex = i;
                                break;
                            case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM:
                                list.Add(label);
                                break;
                            default:
                                //Nop
                                break;
                        }
                    }
                    groupTitleList = list.ToArray();
                }
                ret = dc.ContactGroupDelete(groupHandle);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGroupDelete error " + ret.ToString());
                }

                // showGroupTitle rebuilds the picker and opens it; if it was closed before, it is
                // hidden again and panelGroup is shown.
                bool visible = panelGroupTitle.Visible;
                showGroupTitle();
                if (!visible)
                {
                    panelGroupTitle.Hide();
                    panelGroup.Show();
                }
                contactsPanel.setContactsGroupAdd(noneIndex, -1);
            }
            else
            {
                contactsPanel.setContactsGroupAdd(0, -1);
            }
        }

        /// <summary>
        /// Returns true only for ids whose entry in change is Join or Leave. check is true only
        /// for Join.
        /// </summary>
        public Boolean isListChecked(int id, out Boolean check)
        {
            // With no mode set (change null) or no recorded edit for the id, the result is false
            // and check is false.
            Boolean ret = false;
            check = false;

            if (change != null && change.ContainsKey(id) && change[id] != ChangeStatus.None)
            {
                ret = true;
                if (change[id] == ChangeStatus.Join)
                {
                    check = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Rebuilds the picker: the old buttons are disposed, then one 25-pixel button is placed at
        /// Top = 25 * i for each non-empty title, so an empty title leaves a gap and a null slot in
        /// childButton.
        /// </summary>
        private void showGroupTitle()
        {
            controlRelease(panelGroupTitleList);
            panelGroupTitleList.Controls.Clear();

            Button[] childButton = new Button[groupTitleList.Length];

            for (int i = 0; i < groupTitleList.Length; i++)
            {
                if (groupTitleList[i] == "")
                {
                    continue;
                }
                else
                {
                    // Undoes the 17-pixel widening from the previous call, so buttons take the
                    // width without a scrollbar; for example a 240-wide panel that was widened to
                    // 257 goes back to 240.
                    if (showScrollBar)
                    {
                        showScrollBar = false;
                        panelGroupTitleList.Width = panelGroupTitleList.Width - 17;
                    }
                    childButton[i] = new Button();
                    childButton[i].Width = panelGroupTitleList.Width;
                    childButton[i].Height = 25;
                    childButton[i].Top = 25 * i;
                    childButton[i].Text = groupTitleList[i];
                    childButton[i].Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.GraphicsUnit.Pixel);
                    childButton[i].UseVisualStyleBackColor = true;
                    // Clicking this button makes the stored value the new groupIndex.
                    childButton[i].Tag = i + 2;
                    childButton[i].AutoEllipsis = true;
                    childButton[i].Click += new EventHandler(OnGroupTitleClick);
                }
            }

            this.panelGroupTitleList.Controls.AddRange(childButton);

            panelGroupTitle.Show();
            panelGroup.Hide();
            btnOk.Hide();
            btnIndex.Hide();

            // If the buttons overflow, the panel is widened by 17 pixels so the scrollbar sits
            // beside the buttons instead of covering them.
            if (panelGroupTitleList.VerticalScroll.Visible)
            {
                showScrollBar = true;
                panelGroupTitleList.Width = panelGroupTitleList.Width + 17;
            }
        }

        /// <summary>
        /// Saves the edits. The early return covers the setGroupNone mode before a target group is
        /// picked. Each failing call is logged, and the steps after it still run.
        /// </summary>
        private void insertGroup() 
        {
            if (!isInsert && groupIndex == -1)
            {
                return;
            }

            DataCommon.DC_RESULT ret;
            IntPtr groupHandle = IntPtr.Zero;
            IntPtr contactHandle = IntPtr.Zero;
            DataCommon dc = DataCommon.getInstance();

            ret = dc.ContactGroupCreate(ref groupHandle);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactGroupCreate error " + ret.ToString());
            }

            // In edit or setGroupNone mode, the stored group is loaded first, so the new label and
            // the memberships apply to that group rather than to a blank one.
            if (!isInsert)
            {
                ret = dc.ContactBookGetGroup(groupIndex, groupHandle);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookGetGroup error " + ret.ToString());
                }
            }

            ret = dc.ContactCreate(ref contactHandle);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactCreate error " + ret.ToString());
            }

            ret = dc.ContactGroupSetLabel(groupHandle, textTitle.Text);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactGroupSetLabel error " + ret.ToString());
            }

            if (isInsert)
            {
                ret = dc.ContactBookInsertGroup(groupHandle);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookInsertGroup error " + ret.ToString());
                }
            }
            else
            {
                ret = dc.ContactBookUpdateGroup(groupHandle);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookUpdateGroup error " + ret.ToString());
                }
            }

            // One contact handle is reused for every id. Entries marked None are skipped because
            // they mean no net change.
            foreach (int key in change.Keys)
            {
                if (change[key] == ChangeStatus.Join)
                {
                    ret = dc.ContactBookRetrieveContact(key, contactHandle);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactBookRetrieveContact error " + ret.ToString());
                    }
                    ret = dc.ContactJoinGroup(contactHandle, groupHandle);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactJoinGroup error " + ret.ToString());
                    }
                }
                else if (change[key] == ChangeStatus.Leave)
                {
                    ret = dc.ContactBookRetrieveContact(key, contactHandle);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactBookRetrieveContact error " + ret.ToString());
                    }
                    ret = dc.ContactLeaveGroup(contactHandle, groupHandle);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactLeaveGroup error " + ret.ToString());
                    }
                }
            }

            // Both temporary handles are released before addGroupButton refreshes the group list.
            ret = dc.ContactDelete(contactHandle);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactDelete error " + ret.ToString());
            }

            ret = dc.ContactGroupDelete(groupHandle);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactGroupDelete error " + ret.ToString());
            }

            contactsGroup.addGroupButton();
        }

        /// <summary>
        /// Dispatches on the control's Name. The Parent is cast to Contacts, so the control must
        /// sit inside a Contacts instance.
        /// </summary>
        private void OnButtonClick(Object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;

            Contacts contacts = (Contacts) this.Parent;

            if (name == "btnOk")
            {
                // An empty title makes OK a no-op.
                if (textTitle.Text == null || textTitle.Text == "")
                {
                    return;
                }

                insertGroup();
                contacts.showGroup();
            }
            else if (name == "btnCancel")
            {
                // Cancel first closes an open picker. Otherwise it leaves without saving, and the
                // next set* call discards change.
                if (panelGroupTitle.Visible)
                {
                    panelGroupTitle.Hide();
                    panelGroup.Show();
                    btnOk.Show();
                    btnIndex.Show();
                }
                else
                {
                    contacts.showGroup();
                }
            }
            else if (name == "btnIndex")
            {
                // Ignored while the picker is open. OnButtonMouseUp then sets the button image
                // from isShowIndex.
                if (panelGroupTitle.Visible)
                {
                    //Nop
                }
                else if (contactsPanel.isShowIndex())
                {
                    contactsPanel.showIndex();
                }
                else
                {
                    contactsPanel.showIndex();
                }
            }
            else if (name == "btnGroupTitle")
            {
                // An open index is closed and btnIndex gets its normal image before the picker
                // covers the screen.
                if (contactsPanel.isShowIndex())
                {
                    btnIndex.BackgroundImage = Properties.Resources.header_btn_common;
                    contactsPanel.showIndex();
                }
                showGroupTitle();
            }
            else if (name == "btnSelectAll")
            {
                contactsPanel.checkAll();
            }
            else if (name == "btnSelectNone")
            {
                int groupCount = DataCommon.getInstance().ContactBookGetGroupCount();
                Log.Debug("ContactBookGetGroupCount = \"" + groupCount + "\"");
                // groupCount - 1 is the index of the last group, for example 4 when there are 5 groups.
                contactsPanel.checkNone(groupCount - 1);
            }
            else if (name == "btnDeselect")
            {
                contactsPanel.checkClear();
            }
        }

        /// <summary>
        /// Keeps change as the net edit for each contact id. Example for id 7: first reported
        /// unchecked gives Leave, then checked gives None, then unchecked gives Leave again. Ids
        /// stay in the map with None instead of being removed.
        /// </summary>
        private void OnItemClick(Object s, EventArgs e)
        {
            ContactsPanel.ItemStatus item = (ContactsPanel.ItemStatus)s;
            Boolean itemCheck = item.check;
            ChangeStatus currentStatus = ChangeStatus.None;

            if (change.ContainsKey(item.id))
            {
                currentStatus = change[item.id];
                switch (currentStatus)
                {
                    case ChangeStatus.None:
                        if (itemCheck == true)
                        {
                            change[item.id] = ChangeStatus.Join;
                        }
                        else
                        {
                            change[item.id] = ChangeStatus.Leave;
                        }
                        break;
                    case ChangeStatus.Join:
                        if (itemCheck == false)
                        {
                            change[item.id] = ChangeStatus.None;
                        }
                        break;
                    case ChangeStatus.Leave:
                        if (itemCheck == true)
                        {
                            change[item.id] = ChangeStatus.None;
                        }
                        break;
                    default:
                        //Nop
                        break;
                }
            }
            else
            {
                if (itemCheck)
                {
                    change.Add(item.id, ChangeStatus.Join);
                }
                else
                {
                    change.Add(item.id, ChangeStatus.Leave);
                }
            }
            setDoneEnabled();
        }

        /// <summary>
        /// Setting textTitle.Text raises OnTextChanged, so OK is re-evaluated with the chosen
        /// title. The Tag becomes groupIndex, which is the group insertGroup will update.
        /// </summary>
        private void OnGroupTitleClick(Object s, EventArgs e)
        {
            Button childButton = (Button)s;

            btnGroupTitle.Text = childButton.Text;
            textTitle.Text = childButton.Text;

            groupIndex = (int)childButton.Tag;

            panelGroupTitle.Hide();
            panelGroup.Show();
            btnOk.Show();
            btnIndex.Show();
        }

        private void OnTextChanged(Object sender, EventArgs e)
        {
            setDoneEnabled();
        }

        /// <summary>
        /// Only the left button shows the pressed image: footer selection buttons get the footer
        /// variant, and all other buttons get the header variant.
        /// </summary>
        private void OnButtonMouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Button target = sender as Button;
            string name = target.Name;

            target.BackgroundImage = Properties.Resources.header_btn_common_on;
            if ((name == "btnSelectAll") || (name == "btnSelectNone") || (name == "btnDeselect"))
            {
                target.BackgroundImage = Properties.Resources.group_btn_footer_on;
            }
            else
            {
                target.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// Restores the normal image, except that btnIndex keeps its pressed look while the index
        /// is shown, so it shows the toggle state.
        /// </summary>
        private void OnButtonMouseUp(Object sender, MouseEventArgs e)
        {
            Button target = sender as Button;
            string name = target.Name;

            if ((name == "btnSelectAll") || (name == "btnSelectNone") || (name == "btnDeselect"))
            {
                target.BackgroundImage = Properties.Resources.group_btn_footer;
            }
            else if (name == "btnIndex")
            {
                if (contactsPanel.isShowIndex())
                {
                    target.BackgroundImage = Properties.Resources.header_btn_common_on;
                }
                else
                {
                    target.BackgroundImage = Properties.Resources.header_btn_common;
                }
            }
            else
            {
                target.BackgroundImage = Properties.Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Draws each button's BackgroundImage stretched over its client area, then its text
        /// centered in a fixed 14.5-pixel font and ForeColor. The button's own Font is ignored
        /// here, and a BackgroundImage is required.
        /// </summary>
        private void Button_Paint(Object sender, PaintEventArgs e)
        {
            Button btn = sender as Button;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center; ;
            System.Drawing.Brush ForeBrush = new System.Drawing.SolidBrush(btn.ForeColor);
            System.Drawing.Font ForeFont = new System.Drawing.Font("MS UI Gothic", 14.5F, System.Drawing.GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, ForeFont, ForeBrush, btn.ClientRectangle, format);
            ForeBrush.Dispose();
        }

        /// <summary>
        /// OK is enabled when some change entry is Join or Leave and the title is non-empty. In add
        /// or edit mode, recognized by the header text, a non-empty title that differs from
        /// originalTitle also enables it. Example: editing "Friends" with no clicks stays disabled;
        /// typing "Family" enables it.
        /// </summary>
        private void setDoneEnabled()
        {
            if (change == null)
            {
                return;
            }

            Boolean enabled = false;

            foreach (ChangeStatus status in change.Values)
            {
                if ((status != ChangeStatus.None) && 
                    (textTitle.Text != null) && (textTitle.Text != ""))
                {
                    enabled = true;
                    break;
                }
            }
            if ((labelTitle.Text == EJGetString.getString("STR_S4_18A_2")) || 
                (labelTitle.Text == EJGetString.getString("STR_S4_7_2")))
            {
                if (textTitle.Text != null && textTitle.Text != "" && textTitle.Text != originalTitle)
                {
                    enabled = true;
                }
            }

            if (enabled)
            {
                btnOk.BackgroundImage = Properties.Resources.header_btn_common;
            }
            else
            {
                // The disabled state uses a brightness-adjusted copy of the normal image instead
                // of the default grayed button.
                btnOk.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.header_btn_common, 50);
            }

            btnOk.Enabled = enabled;
        }

        /// <summary>
        /// Copies the children into an array first, because disposing a child removes it from its
        /// parent's collection during the loop. Grandchildren are released before their parent, and
        /// a garbage collection is forced at the end.
        /// </summary>
        private void controlRelease(Control control)
        {
            Control[] items = new Control[control.Controls.Count];
            control.Controls.CopyTo(items, 0);
            foreach (Control ctrl in items)
            {
                if (ctrl.Controls.Count > 0)
                {
                    controlRelease(ctrl);
                }
                ctrl.Controls.Clear();
                ctrl.Dispose();
            }
            GC.Collect();
        }
    }
}

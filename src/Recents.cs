/*
 * Runs the recent-calls screen: a header of buttons above two RecentsPanel lists, one for sent and
 * one for received calls, plus a RecentsDetail view for a single entry. The viewRecv flag decides
 * which list is visible, and every handler reads it to act on that list only, because both panels
 * share the same handlers. Clicking an entry hands its number to MainForm's keypad and records the
 * stored id of received calls in recentsId. updateCallback later looks up that id in the received
 * list, sets its callback flag and reloads the list. Adding or linking a contact from the detail
 * view sets isAdd, so that Back reloads both lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    public class Recents : UserControl
    {
        /// <summary>
        /// Stored id of the received call last picked for dialling, or -1 when none is pending; it
        /// is set by OnItemClick and OnConnectClick, and cleared by callbackFlagClear.
        /// </summary>
        private int recentsId = -1;

        /// <summary>
        /// True while the received list is shown and false while the sent list is shown; it picks
        /// the panel for delete, delete-all and count checks.
        /// </summary>
        private bool viewRecv;

        /// <summary>
        /// True while the visible list is in delete mode; btnDelete toggles it and deleteEnd resets
        /// it.
        /// </summary>
        private bool viewDelete;

        /// <summary>
        /// Set when a contact was saved from the detail view, so that Back reloads both lists once.
        /// </summary>
        private bool isAdd;

        private MainForm mainForm;

        /// <summary>
        /// Created on the first Add click and reused after that; while it is visible, hideDetail
        /// does nothing.
        /// </summary>
        private ContactsEdit edit;

        /// <summary>
        /// Created on the first Modify click and reused after that.
        /// </summary>
        private RecentsContactAdd recentsContactAdd;

        private IContainer components;

        private Button btnDelete;

        private Button btnSend;

        private Button btnRecv;

        private Button btnDeleteAll;

        private Panel panel2;

        private RecentsPanel recentsSend;

        private RecentsPanel recentsRecv;

        private Button btnBack;

        private RecentsDetail recentsDetail;

        private Label labelHeaderTitle;

        /// <summary>
        /// Both panels are wired to the same three handlers, so a handler cannot tell which panel
        /// raised an event and relies on viewRecv instead. The control starts on the received list
        /// with btnRecv drawn as pressed; the header title and Back stay hidden until an entry's
        /// detail is opened.
        /// </summary>
        public Recents(MainForm form)
        {
            this.InitializeComponent();
            this.mainForm = form;
            this.viewRecv = true;
            this.viewDelete = false;
            this.isAdd = false;
            this.recentsSend.DetailClick += new RecentsPanel.ChangeEventHandler(this.OnDetailClick);
            this.recentsSend.ItemClick += new RecentsPanel.ChangeEventHandler(this.OnItemClick);
            this.recentsSend.ItemDelete += new RecentsPanel.ChangeEventHandler(this.OnItemDelete);
            this.recentsRecv.DetailClick += new RecentsPanel.ChangeEventHandler(this.OnDetailClick);
            this.recentsRecv.ItemClick += new RecentsPanel.ChangeEventHandler(this.OnItemClick);
            this.recentsRecv.ItemDelete += new RecentsPanel.ChangeEventHandler(this.OnItemDelete);
            this.recentsDetail.ConnectClick += new RecentsDetail.ChangeEventHandler(this.OnConnectClick);
            this.recentsDetail.AddClick += new RecentsDetail.ChangeEventHandler(this.OnAddClick);
            this.recentsDetail.ModifyClick += new RecentsDetail.ChangeEventHandler(this.OnModifyClick);
            this.recentsSend.Hide();
            this.recentsRecv.Show();
            this.recentsDetail.Hide();
            this.labelHeaderTitle.Hide();
            this.btnBack.Hide();
            this.btnRecv.BackgroundImage = Resources.header_btn_common_on;
        }

        /// <summary>
        /// Reloads both lists, then updates the delete buttons for the visible one; it must run
        /// after the lists are filled, because the enabled state comes from the item count.
        /// </summary>
        public void setRecents()
        {
            this.recentsSend.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
            this.recentsRecv.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
            this.setDeleteButtonEnable();
        }

        /// <summary>
        /// Returns from the detail view to the list for the current direction. If the contact
        /// editor is still open it returns at once, so the detail stays behind the editor.
        /// </summary>
        public void hideDetail()
        {
            if (this.edit != null && this.edit.Visible)
            {
                return;
            }
            this.btnDelete.Show();
            this.btnDeleteAll.Show();
            this.btnSend.Show();
            this.btnRecv.Show();
            this.btnBack.Hide();
            this.labelHeaderTitle.Hide();
            this.recentsDetail.Hide();
            if (this.viewRecv)
            {
                this.recentsRecv.Show();
                this.recentsSend.Hide();
                return;
            }
            this.recentsRecv.Hide();
            this.recentsSend.Show();
        }

        /// <summary>
        /// Enables Delete and Delete All only when the visible list has at least one item. With
        /// zero items both are disabled, drawn with a darkened copy of the button image, and delete
        /// mode is left through deleteEnd, so an emptied list does not stay in delete view.
        /// </summary>
        private void setDeleteButtonEnable()
        {
            int value;
            if (this.viewRecv)
            {
                value = this.recentsRecv.getItemCount();
            }
            else
            {
                value = this.recentsSend.getItemCount();
            }
            if (value > 0)
            {
                this.btnDelete.Enabled = true;
                this.btnDeleteAll.Enabled = true;
                this.btnDelete.BackgroundImage = Resources.header_btn_common;
                this.btnDeleteAll.BackgroundImage = Resources.header_btn_common;
                return;
            }
            this.btnDelete.Enabled = false;
            this.btnDeleteAll.Enabled = false;
            this.btnDelete.BackgroundImage = Brightness.AdjustBrightness(Resources.header_btn_common, 50);
            this.btnDeleteAll.BackgroundImage = Brightness.AdjustBrightness(Resources.header_btn_common, 50);
            this.deleteEnd();
        }

        /// <summary>
        /// The sender must be a RecentsItem, or the cast throws. Opening the detail hides both
        /// lists and the list buttons and shows Back, whose label depends on which list the entry
        /// came from; every field of the item is then copied into the detail view.
        /// </summary>
        private void OnDetailClick(object s, EventArgs e)
        {
            RecentsItem recentsItem = (RecentsItem)s;
            this.recentsDetail.Show();
            this.labelHeaderTitle.Show();
            this.recentsSend.Hide();
            this.recentsRecv.Hide();
            this.btnDelete.Hide();
            this.btnDeleteAll.Hide();
            this.btnSend.Hide();
            this.btnRecv.Hide();
            this.btnBack.Show();
            if (this.viewRecv)
            {
                this.btnBack.Text = EJGetString.getString("STR_S3_1_3");
            }
            else
            {
                this.btnBack.Text = EJGetString.getString("STR_S3_1_2");
            }
            this.recentsDetail.setValue(recentsItem.getId(), recentsItem.getIndex(), recentsItem.getName(), recentsItem.getNumber(), recentsItem.getDate(), recentsItem.getTime(), recentsItem.getDuration(), recentsItem.getPicture(), recentsItem.getDir(), recentsItem.getRecentsType(), recentsItem.getCallback());
        }

        /// <summary>
        /// Puts the entry's id and number into MainForm's keypad and remembers the stored id for
        /// updateCallback. While the sent list is shown, getRecentsId returns -1, so no callback
        /// flag is pending.
        /// </summary>
        private void OnItemClick(object s, EventArgs e)
        {
            RecentsItem recentsItem = (RecentsItem)s;
            this.mainForm.setKeypadTelNumber(recentsItem.getId(), recentsItem.getNumber());
            this.recentsId = this.getRecentsId(recentsItem.getIndex());
        }

        /// <summary>
        /// Raised after a panel deletes an item; the count may have reached zero, so the delete
        /// buttons are checked again.
        /// </summary>
        private void OnItemDelete(object s, EventArgs e)
        {
            this.setDeleteButtonEnable();
        }

        /// <summary>
        /// Same effect as OnItemClick, but the values are read from the open detail view instead of
        /// from a list item.
        /// </summary>
        private void OnConnectClick(object s, EventArgs e)
        {
            _ = this.recentsDetail.getNumber();
            this.mainForm.setKeypadTelNumber(this.recentsDetail.getId(), this.recentsDetail.getNumber());
            this.recentsId = this.getRecentsId(this.recentsDetail.getIndex());
        }

        /// <summary>
        /// Returns the stored id of the entry at this index in the received list, or -1 if any step
        /// fails. Only received calls are flagged, so an index from the sent list gives -1.
        /// </summary>
        private int getRecentsId(int index)
        {
            // Stays -1 unless every step up to RecentCallGetId succeeds.
            int result = -1;
            if (!this.viewRecv)
            {
                return result;
            }
            DataCommon.DC_RESULT dcResult = DataCommon.DC_RESULT.DC_RESULT_OK;
            IntPtr recentCallObj = IntPtr.Zero;
            DataCommon instance = DataCommon.getInstance();
            dcResult = instance.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
            if (dcResult == DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                dcResult = instance.RecentCallCreate(ref recentCallObj);
                if (dcResult == DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    dcResult = instance.RecentsGetCall(index, recentCallObj);
                    if (dcResult == DataCommon.DC_RESULT.DC_RESULT_OK)
                    {
                        result = instance.RecentCallGetId(recentCallObj);
                        Log.Debug("RecentCallGetId = \"" + result + "\"");
                    }
                    else
                    {
                        Log.Error("RecentsGetCall error " + dcResult);
                    }
                }
                else
                {
                    Log.Error("RecentCallCreate error " + dcResult);
                }
            }
            else
            {
                Log.Error("RecentsSetup error value = " + DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV + " " + dcResult);
            }
            // The call object is deleted and the recents data cleared on every path, including
            // when setup or creation failed; a non-zero result is only logged.
            dcResult = instance.RecentCallDelete(recentCallObj);
            if (dcResult != 0)
            {
                Log.Error("RecentCallDelete error " + dcResult);
            }
            dcResult = instance.RecentsClear();
            if (dcResult != 0)
            {
                Log.Error("RecentsClear error " + dcResult);
            }
            return result;
        }

        public void callbackFlagClear()
        {
            this.recentsId = -1;
        }

        /// <summary>
        /// Scans the received list for the entry whose stored id equals recentsId and sets its
        /// callback flag to ADD. For example, if recentsId is 42 and the list has 5 calls with id
        /// 42 at index 3, indexes 0 to 3 are read, entry 3 is flagged and updated, and index 4 is
        /// never read. Any read or flag error ends the scan. The pending id is cleared and the
        /// received panel reloaded in every case except when setup fails, which returns early and
        /// keeps recentsId.
        /// </summary>
        public void updateCallback()
        {
            if (this.recentsId < 0)
            {
                return;
            }
            DataCommon.DC_RESULT dcResult = DataCommon.DC_RESULT.DC_RESULT_OK;
            IntPtr recentCallObj = IntPtr.Zero;
            DataCommon instance = DataCommon.getInstance();
            dcResult = instance.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
            if (dcResult != DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                Log.Error("RecentsSetup error value = " + DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV + " " + dcResult);
                return;
            }
            dcResult = instance.RecentCallCreate(ref recentCallObj);
            if (dcResult == DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                int count = instance.RecentsGetCallCount();
                Log.Debug("RecentsGetCallCount = \"" + count + "\"");
                for (int i = 0; i < count; i++)
                {
                    dcResult = instance.RecentsGetCall(i, recentCallObj);
                    if (dcResult != 0)
                    {
                        Log.Error("RecentsGetCall error " + dcResult);
                        break;
                    }
                    int callId = instance.RecentCallGetId(recentCallObj);
                    Log.Debug("RecentCallGetId = \"" + callId + "\"");
                    if (this.recentsId == callId)
                    {
                        dcResult = instance.RecentCallSetCallbackFlag(recentCallObj, DataCommon.DC_CALL_CALLBACK_FLAG.ADD);
                        if (dcResult != 0)
                        {
                            Log.Error("RecentCallSetCallbackFlag error " + dcResult);
                            break;
                        }
                        dcResult = instance.RecentsUpdateCall(recentCallObj);
                        if (dcResult != 0)
                        {
                            Log.Error("RecentsUpdateCall error " + dcResult);
                        }
                        break;
                    }
                }
            }
            else
            {
                Log.Error("RecentCallCreate error " + dcResult);
            }
            // Cleanup runs whether or not a match was found, and whether creation succeeded or
            // not.
            dcResult = instance.RecentCallDelete(recentCallObj);
            if (dcResult != 0)
            {
                Log.Error("RecentCallDelete error " + dcResult);
            }
            dcResult = instance.RecentsClear();
            if (dcResult != 0)
            {
                Log.Error("RecentsClear error " + dcResult);
            }
            this.callbackFlagClear();
            this.recentsRecv.setResents(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
        }

        /// <summary>
        /// Leaves delete mode on both panels, not only the visible one, so switching direction
        /// never leaves the hidden list in delete view; it does nothing when delete mode is already
        /// off.
        /// </summary>
        private void deleteEnd()
        {
            if (this.viewDelete)
            {
                this.viewDelete = false;
                this.btnDelete.Text = EJGetString.getString("STR_S3_1_1");
                this.btnDeleteAll.Show();
                this.recentsRecv.setDeleteView(this.viewDelete);
                this.recentsSend.setDeleteView(this.viewDelete);
            }
        }

        /// <summary>
        /// The editor is created once, subscribed to OnChanged and added to this control; later
        /// clicks only reset its values. The number is passed through MainForm.editCallNumber
        /// before it is filled in. The list for the current direction is shown again beneath the
        /// editor, which is brought to the front.
        /// </summary>
        private void OnAddClick(object s, EventArgs e)
        {
            if (this.edit == null)
            {
                this.edit = new ContactsEdit();
                this.edit.setUseRecents();
                this.edit.OkClick += new ContactsEdit.ChangeEventHandler(this.OnChanged);
                base.Controls.Add(this.edit);
            }
            RecentsDetail recentsDetail = (RecentsDetail)s;
            this.edit.setValues(true, -1, -1);
            string number = MainForm.editCallNumber(recentsDetail.getNumber());
            this.edit.setNumber(number);
            this.edit.BringToFront();
            this.edit.Show();
            if (this.viewRecv)
            {
                this.recentsRecv.Show();
                this.recentsSend.Hide();
            }
            else
            {
                this.recentsRecv.Hide();
                this.recentsSend.Show();
            }
        }

        /// <summary>
        /// Opens the panel that links the number to a contact. It is created on first use and
        /// reused after that, and its Changed event also goes to OnChanged.
        /// </summary>
        private void OnModifyClick(object s, EventArgs e)
        {
            if (this.recentsContactAdd == null)
            {
                this.recentsContactAdd = new RecentsContactAdd();
                this.recentsContactAdd.Changed += new RecentsContactAdd.ChangeEventHandler(this.OnChanged);
                base.Controls.Add(this.recentsContactAdd);
            }
            RecentsDetail recentsDetail = (RecentsDetail)s;
            string number = MainForm.editCallNumber(recentsDetail.getNumber());
            this.recentsContactAdd.setNumber(number);
            this.recentsContactAdd.Show();
            this.recentsContactAdd.BringToFront();
            if (this.viewRecv)
            {
                this.recentsRecv.Show();
                this.recentsSend.Hide();
            }
            else
            {
                this.recentsRecv.Hide();
                this.recentsSend.Show();
            }
        }

        /// <summary>
        /// The exact-type checks mean a subclass of either sender would skip the name and image
        /// copy but still run the rest. After either save, the Add button is hidden, MainForm
        /// reloads contacts, recents and favorites, and isAdd makes the next Back reload this
        /// screen.
        /// </summary>
        private void OnChanged(object s, EventArgs e)
        {
            if (s.GetType() == typeof(ContactsEdit))
            {
                ContactsEdit contactsEdit = (ContactsEdit)s;
                this.recentsDetail.setName(contactsEdit.getName());
                this.recentsDetail.setImage(contactsEdit.getImage());
            }
            else if (s.GetType() == typeof(RecentsContactAdd))
            {
                RecentsContactAdd recentsContactAdd = (RecentsContactAdd)s;
                this.recentsDetail.setName(recentsContactAdd.getName());
                this.recentsDetail.setImage(recentsContactAdd.getImage());
            }
            this.recentsDetail.hideAddButton();
            this.mainForm.setContacts();
            this.mainForm.setRecents();
            this.mainForm.setFavorites();
            this.isAdd = true;
        }

        /// <summary>
        /// Dispatches on the button's Name, so each name must match the one set in
        /// InitializeComponent.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnDelete")
            {
                // Delete mode is toggled only on the visible panel; Delete All is hidden while the
                // mode is on and shown again when it ends.
                this.viewDelete = !this.viewDelete;
                if (this.viewRecv)
                {
                    this.recentsRecv.setDeleteView(this.viewDelete);
                }
                else
                {
                    this.recentsSend.setDeleteView(this.viewDelete);
                }
                if (this.viewDelete)
                {
                    this.btnDelete.Text = EJGetString.getString("STR_S3_3_1");
                    this.btnDeleteAll.Hide();
                }
                else
                {
                    this.btnDelete.Text = EJGetString.getString("STR_S3_1_1");
                    this.btnDeleteAll.Show();
                }
            }
            else if (name == "btnDeleteAll")
            {
                // With an empty visible list nothing happens. Otherwise the list is deleted only
                // when the confirmation dialog returns Yes.
                if (this.viewRecv)
                {
                    if (this.recentsRecv.getItemCount() < 1)
                    {
                        return;
                    }
                    EJGetString.getString("STR_S3_1_3");
                }
                else
                {
                    if (this.recentsSend.getItemCount() < 1)
                    {
                        return;
                    }
                    EJGetString.getString("STR_S3_1_2");
                }
                CommonDialog commonDialog = new CommonDialog(EJGetString.getString("STR_S3_5_4"), EJGetString.getString("STR_S3_11_5"), "", "");
                commonDialog.Owner = Program.GetMainForm();
                commonDialog.ShowDialog();
                if (commonDialog.DialogResult == DialogResult.Yes)
                {
                    if (this.viewRecv)
                    {
                        this.recentsRecv.deleteRecentsAll();
                    }
                    else
                    {
                        this.recentsSend.deleteRecentsAll();
                    }
                }
            }
            else if (name == "btnSend")
            {
                // Pressing the tab that is already active is ignored. Otherwise the lists are
                // switched, the delete buttons are checked against the new list, and delete mode
                // is ended on both panels.
                if (!this.viewRecv)
                {
                    return;
                }
                this.viewRecv = false;
                this.recentsRecv.Hide();
                this.recentsSend.Show();
                this.setDeleteButtonEnable();
                this.deleteEnd();
            }
            else if (name == "btnRecv")
            {
                if (this.viewRecv)
                {
                    return;
                }
                this.viewRecv = true;
                this.recentsRecv.Show();
                this.recentsSend.Hide();
                this.setDeleteButtonEnable();
                this.deleteEnd();
            }
            else if (name == "btnBack")
            {
                // hideDetail runs first; the reload happens only when a contact was saved while
                // the detail was open.
                this.hideDetail();
                if (this.isAdd)
                {
                    this.setRecents();
                }
                this.isAdd = false;
            }
        }

        /// <summary>
        /// Only the left button is handled. Send and Receive act as a pair: pressing one draws it
        /// as pressed and resets the other, so the pressed image marks the active tab.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Button button = (Button)sender;
            string name = button.Name;
            button.BackgroundImage = Resources.header_btn_common_on;
            if (name == "btnSend")
            {
                this.btnRecv.BackgroundImage = Resources.header_btn_common;
            }
            else if (name == "btnRecv")
            {
                this.btnSend.BackgroundImage = Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Send and Receive keep their pressed image as the tab marker. Delete and Delete All go
        /// back to normal, and setDeleteButtonEnable runs again, which darkens them if the list is
        /// now empty.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name;
            if (!(name == "btnSend") && !(name == "btnRecv"))
            {
                button.BackgroundImage = Resources.header_btn_common;
                this.setDeleteButtonEnable();
            }
        }

        /// <summary>
        /// Draws the button by hand: its background image is stretched over the client area, then
        /// its text is centered in its ForeColor with a 14.5-pixel font. Back is not wired to this
        /// handler.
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
        /// Sizes and positions come from the resource file through ApplyResources. Back has only a
        /// Click handler, so it gets no custom painting and no pressed image; the other four header
        /// buttons share the same Click, Paint, MouseDown and MouseUp handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Recents));
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelHeaderTitle = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRecv = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.recentsDetail = new _050Plus.RecentsDetail();
            this.recentsRecv = new _050Plus.RecentsPanel();
            this.recentsSend = new _050Plus.RecentsPanel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.labelHeaderTitle);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnDeleteAll);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnRecv);
            this.panel2.Controls.Add(this.btnSend);
            this.panel2.Name = "panel2";
            // 
            // labelHeaderTitle
            // 
            resources.ApplyResources(this.labelHeaderTitle, "labelHeaderTitle");
            this.labelHeaderTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelHeaderTitle.ForeColor = System.Drawing.Color.White;
            this.labelHeaderTitle.Name = "labelHeaderTitle";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabStop = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.FlatAppearance.BorderSize = 0;
            this.btnDeleteAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeleteAll.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.TabStop = false;
            this.btnDeleteAll.UseVisualStyleBackColor = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDeleteAll.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDeleteAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDeleteAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnRecv
            // 
            this.btnRecv.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnRecv, "btnRecv");
            this.btnRecv.FlatAppearance.BorderSize = 0;
            this.btnRecv.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRecv.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRecv.ForeColor = System.Drawing.Color.White;
            this.btnRecv.Name = "btnRecv";
            this.btnRecv.TabStop = false;
            this.btnRecv.UseVisualStyleBackColor = false;
            this.btnRecv.Click += new System.EventHandler(this.OnButtonClick);
            this.btnRecv.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnRecv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnRecv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Name = "btnSend";
            this.btnSend.TabStop = false;
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSend.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // recentsDetail
            // 
            this.recentsDetail.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.recentsDetail, "recentsDetail");
            this.recentsDetail.Name = "recentsDetail";
            // 
            // recentsRecv
            // 
            resources.ApplyResources(this.recentsRecv, "recentsRecv");
            this.recentsRecv.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.recentsRecv.Name = "recentsRecv";
            // 
            // recentsSend
            // 
            resources.ApplyResources(this.recentsSend, "recentsSend");
            this.recentsSend.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.recentsSend.Name = "recentsSend";
            // 
            // Recents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.recentsDetail);
            this.Controls.Add(this.recentsRecv);
            this.Controls.Add(this.recentsSend);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "Recents";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

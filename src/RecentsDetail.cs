/*
 * Shows one recent-call entry (name or number, date, time, duration, direction, picture) with
 * Connect, Add and Modify buttons, and re-raises their clicks as ConnectClick, AddClick and
 * ModifyClick with this control as sender. setValue fills the labels and decides which buttons
 * stay visible; the getters hand back the id, number, index and recents type it stored. The
 * buttons are custom-drawn: mouse down and mouse up swap each button's BackgroundImage between a
 * pressed and a normal image, and Button_Paint draws that image plus centred text. The Connect
 * button's images depend on MainForm.getLanguage().
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace _050Plus
{
    public partial class RecentsDetail : UserControl
    {
        #region members
        /// <summary>
        /// Set by setValue and returned by getId; the control itself never reads it otherwise.
        /// </summary>
        private int id;
        private string number;
        /// <summary>
        /// Position value passed in through setValue and handed back unchanged by getIndex.
        /// </summary>
        private int index;
        private DataCommon.DC_RECENTS_TYPE recentsType;
        #endregion

        #region events
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        public event ChangeEventHandler ConnectClick;
        public event ChangeEventHandler AddClick;
        public event ChangeEventHandler ModifyClick;

        /// <summary>
        /// Raises ConnectClick only when a handler is attached; the sender is this control, not the
        /// button, so handlers use getId or getNumber to find the entry.
        /// </summary>
        protected void OnConnectClick(EventArgs e)
        {
            if (ConnectClick != null)
            {
                ConnectClick(this, e);
            }
        }

        protected void OnAddClick(EventArgs e)
        {
            if (AddClick != null)
            {
                AddClick(this, e);
            }
        }

        protected void OnModifyClick(EventArgs e)
        {
            if (ModifyClick != null)
            {
                ModifyClick(this, e);
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// The language check picks the same normal-state Connect image that OnButtonMouseUp
        /// restores, so the button looks identical before and after a click.
        /// </summary>
        public RecentsDetail()
        {
            InitializeComponent();

            if(MainForm.getLanguage())
            {
                this.btnConnect.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing_eng;
            }
            else
            {
                this.btnConnect.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing;
            }
        }

        /// <summary>
        /// Visibility is decided in stages, each able only to hide: name present hides Add and
        /// Modify, null name with no contacts hides Modify, and a number matching one of four
        /// special strings hides all three. Example: name null, contactCount 3 and an ordinary
        /// number leaves all three buttons visible.
        /// </summary>
        public void setValue(int id, int index, string name, string number, string date, string time, string duration, Image picture, DataCommon.DC_RECENTS_DIR dir, DataCommon.DC_RECENTS_TYPE recentsType, int callback)
        {
            IntPtr g = IntPtr.Zero;

            DataCommon d = DataCommon.getInstance();

            int contactCount = 0;
            // Showing every button first undoes any hiding left over from an earlier setValue or
            // hideAddButton call on this control.
            this.btnConnect.Show();
            this.btnAdd.Show();
            this.btnModify.Show();

            this.id = id;

            // The contact count is read through a temporary group handle. If the group cannot be
            // created, contactCount stays 0 and Modify is hidden for an unnamed entry.
            DataCommon.DC_RESULT result = d.ContactGroupCreate(ref g);
            if (result != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupCreate error " + result);
            }
            else 
            {

                // Failures here and in ContactBookSetupContact are only logged; the count is still
                // read, so it may reflect whatever state the contact book already held.
                result = d.ContactBookGetGroup(0, g);
                if (result != DataCommon.DC_RESULT.DC_OK)
                {
                    Log.Error("ContactBookGetGroup error value = " + 0 + " " + result);
                }

                result = d.ContactBookSetupContact(g);
                if (result != DataCommon.DC_RESULT.DC_OK)
                {
                    Log.Error("ContactBookSetupContact error " + result);
                }

                contactCount = d.ContactBookGetContactCount();

                Log.Debug("ContactBookGetContactCount = \"" + contactCount + "\"");

                // Deletes the group handle created above; it runs whenever creation succeeded,
                // even if the intermediate calls failed.
                result = d.ContactGroupDelete(g);
                if (result != DataCommon.DC_RESULT.DC_OK)
                {
                    Log.Error("ContactGroupDelete error " + result);
                }

            }

            this.number = number;
            // A non-null name means the entry already matches a contact, so Add and Modify are
            // hidden; an empty name still falls back to showing the number.
            if(name != null)
            {
                if (name != "")
                {
                    this.labelName.Text = name;
                }
                else
                {
                    this.labelName.Text = number;
                }
                this.btnAdd.Hide();
                this.btnModify.Hide();
            }
            else
            {
                this.labelName.Text = number;
                // With no contacts there is nothing to modify, so only Add remains for an unknown
                // number.
                if(contactCount <= 0)
                {
                    this.btnModify.Hide();
                }
            }

            this.labelDate.Text = date;
            this.labelTime.Text = time;
            // Only a missed call (absent type) with callback 0 gets the extra prefix; for duration
            // "00:12" the label reads the prefix text followed by "(00:12)".
            if (recentsType == DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT && callback == 0)
            {
                this.labelDuration.Text = EJGetString.getString("STR_S3_6_6") + "(" + duration + ")";
            }
            else
            {
                this.labelDuration.Text = duration;
            }
            
            // Any direction other than send, including values not named here, gets the second
            // label.
            if (dir == DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND)
            {
                this.labelType.Text = EJGetString.getString("STR_S3_12_7");
            }
            else
            {
                this.labelType.Text = EJGetString.getString("STR_S3_6_7");
            }
            this.pbPicture.BackgroundImage = picture;
            this.index = index;
            this.recentsType = recentsType;

            // Runs last so it overrides the earlier visibility choices; these four localized
            // strings are compared against the number and, on a match, no call or contact action
            // is offered.
            if(string.Compare(number, EJGetString.getString("STR_S3_1_8")) == 0 ||
                string.Compare(number, EJGetString.getString("STR_S3_1_9")) == 0 ||
                string.Compare(number, EJGetString.getString("STR_S3_1_10")) == 0 ||
                string.Compare(number, EJGetString.getString("STR_S3_1_11")) == 0)
            {
                this.btnConnect.Hide();
                this.btnAdd.Hide();
                this.btnModify.Hide();
            }
        }

        public int getId()
        {
            return this.id;
        }

        public void setName(string name)
        {
            this.labelName.Text = name;
        }

        public string getNumber()
        {
            return this.number;
        }

        public int getIndex()
        {
            return this.index;
        }

        public void setImage(Image image)
        {
            this.pbPicture.BackgroundImage = image;
        }

        /// <summary>
        /// Hides Modify as well as Add, matching what setValue does for a named entry.
        /// </summary>
        public void hideAddButton()
        {
            this.btnAdd.Hide();
            this.btnModify.Hide();
        }

        public DataCommon.DC_RECENTS_TYPE getRecentsType()
        {
            return this.recentsType;
        }
        #endregion

        #region event handler
        /// <summary>
        /// ボタンのクリック時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // Routing relies on the designer Name strings; renaming a button in the designer would
            // make its clicks raise nothing.
            string name = ((Button)sender).Name;
            if (string.Compare(name, "btnConnect") == 0)
            {
                //発信ボタン
                this.OnConnectClick(e);
            }
            else if(string.Compare(name, "btnAdd") == 0)
            {
                //追加ボタン
                this.OnAddClick(e);
            }
            else if(string.Compare(name, "btnModify") == 0)
            {
                //修正ボタン
                this.OnModifyClick(e);
            }
        }


        /// <summary>
        /// ボタンマウスダウン時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button switches to the pressed image, but OnButtonMouseUp has no such
            // check and restores the normal image after any button.
            if (e.Button != MouseButtons.Left)
            {
                //左ボタンでなければ、表示を変更しない
                return;
            }

            //ボタンの押下時の表示を変更する
            Button button = (Button)sender;
            if (string.Compare(button.Name, "btnConnect") == 0)
            {
                if(MainForm.getLanguage())
                {
                    button.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing_on_eng;
                }
                else
                {
                    button.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing_on;
                }
            }
            else
            {
                // Add and Modify share the same gray pressed image and the same normal image in
                // OnButtonMouseUp.
                button.BackgroundImage = global::_050Plus.Properties.Resources.menu_btn_gray_on;
            }
        }

        /// <summary>
        /// ボタンマウスアップ時
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            //ボタンの表示を戻す
            Button button = (Button)sender;
            if (string.Compare(button.Name, "btnConnect") == 0)
            {
                if(MainForm.getLanguage())
                {
                    button.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing_eng;
                }
                else
                {
                    button.BackgroundImage = global::_050Plus.Properties.Resources.recents_btn_outgoing;
                }
            }
            else
            {
                button.BackgroundImage = global::_050Plus.Properties.Resources.menu_btn_gray;
            }
        }

        /// <summary>
        /// 描画時イベント(ユーザー描写)
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント引数</param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Drawing relies on BackgroundImage being set, which is stretched to fill the whole
            // client rectangle.
            Button button = (Button)sender;

            //背景画像の描画
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            //ボタンの名前を描画
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // The brush takes the button's ForeColor, which the designer sets to white for Add and
            // Modify; it is disposed after the text is drawn.
            Brush brush = new SolidBrush(button.ForeColor);
            string name = button.Name;

            // The three buttons wired to this handler get 21.5-pixel text; any other button using
            // it would get 14.5-pixel text.
            if (string.Compare(name, "btnConnect") == 0 || string.Compare(name, "btnAdd") == 0 || string.Compare(name, "btnModify") == 0)
            {
                e.Graphics.DrawString(button.Text, new Font("MS UI Gothic", 21.5f, GraphicsUnit.Pixel), brush, button.ClientRectangle, format);

            }
            else
            {
                e.Graphics.DrawString(button.Text, new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel), brush, button.ClientRectangle, format);
            }
            brush.Dispose();
		}
		#endregion
	}
}

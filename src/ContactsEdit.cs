/*
 * Gives a WinForms user control for creating or editing one contact in the DataCommon store, with
 * name, kana, company, three phone rows, three mail rows, URL, address, birthday, memo and a
 * picture. setValues either clears every field for a new entry or reads one stored contact through
 * native handles into private fields, then into the text boxes and rows. OnValueChanged and
 * OnTypeListClick keep the phones and mails arrays in step with the rows, and setLayout sizes the
 * phone and mail panels from those arrays. On OK, contactAdd copies the boxes back, writes the
 * arrays onto a contact handle, inserts or updates it and may join a group, then OkClick is
 * raised. OnButtonClick then returns to a view chosen from the parent control's Name and the
 * Screen stored by setScreen, so setValues and setScreen should both run before the user can press
 * a button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;

using System.Reflection;

namespace _050Plus
{
    /// <summary>
    /// Edit screen control whose state lives in two places: the visible input controls and the
    /// private fields below. Those fields are filled from the store in setValues and refilled from
    /// the controls in contactAdd just before saving. The phones and mails arrays are the
    /// exception: they follow the rows live through OnValueChanged, and contactAdd reads them as
    /// they stand.
    /// </summary>
    public class ContactsEdit : UserControl
    {
        /// <summary>
        /// 表示状態
        /// </summary>
        public enum Screen
        {
            /// <summary>表示なし</summary>
            Contacts = 0,
            /// <summary>グループ一覧表示</summary>
            Group,
            /// <summary>連絡先詳細(個人表示)</summary>
            Detail_Conacts,
            /// <summary>連絡先詳細(グループ表示)</summary>
            Detail_Group,
            /// <summary>お気に入り表示(お気に入り登録確認ダイアログ)</summary>
            Favorites,
            /// <summary>お気に入り表示(お気に入り登録ボタン)</summary>
            Favorites_Add,
            /// <summary>通話画面</summary>
            CallForm,
        };

        /// <summary>
        /// イベント用デリゲート
        /// </summary>
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        /// <summary>OKボタン押下時イベント</summary>
        public event ChangeEventHandler OkClick;
        /// <summary>OKボタン押下時イベント（発火用）</summary>
        /// <param name="e">イベント</param>
        protected void OnOkClick(EventArgs e)
        {
            // Raises OkClick only when at least one handler is attached; it runs after contactAdd
            // has already written the contact, so handlers see the saved state.
            if (OkClick != null)
                OkClick(this, e);
        }

        /// <summary>
        /// Set by setScreen and read only in OnButtonClick, where it decides which list or detail
        /// view a Contacts parent shows after the editor closes.
        /// </summary>
        private Screen screen;  // 表示状態
        /// <summary>
        /// True when the editor was opened for a new contact; it hides the delete button and makes
        /// contactAdd call insert instead of retrieve-then-update.
        /// </summary>
        private bool isInsert;  // 新規登録
        /// <summary>
        /// Stays -1 until a non-insert call to setValues stores the edited contact's ID; insert
        /// calls leave whatever value was there. contactDelete and the detail navigation use it.
        /// </summary>
        private int id = -1;    // 連絡先ID
        /// <summary>
        /// Any value of 0 or more makes contactAdd fetch the group at this index and join the saved
        /// contact to it; a negative value skips the group step.
        /// </summary>
        private int groupIndex; // グループの連絡先一覧から新規登録したとき用
        /// <summary>
        /// Parallel to phones: editPhones[i] shows phones[i]. The index also matches the "0".."2"
        /// Tag string given to each row in InitializeComponent.
        /// </summary>
        private ContactsEditItem[] editPhones = new ContactsEditItem[3]; // 電話番号入力欄
        /// <summary>
        /// Parallel to mails in the same way; OnValueChanged finds the slot by parsing the row's
        /// Tag.
        /// </summary>
        private ContactsEditItem[] editMails = new ContactsEditItem[3];  // メールアドレス入力欄
        /// <summary>
        /// The underscore fields mirror the text boxes; setValues fills them from the store and
        /// contactAdd refills them from the boxes, passing "" to the store for any that are null.
        /// </summary>
        private string _familyName = null;            // 姓
        private string _familyNameKana = null;        // 姓(カナ)
        private string _givenName;           // 名
        private string _givenNameKana;       // 名(カナ)
        private string _company;             // 会社名
        /// <summary>
        /// Each slot is either null (no entry) or a two-element array {type, value}. Index 0 holds
        /// the raw type key such as "Mobile", and index 1 holds the number. A null slot is treated
        /// as "remove" when saving.
        /// </summary>
        private string[][] phones = new string[3][];  // 電話番号
        /// <summary>
        /// Same layout as phones: null or {type, address}.
        /// </summary>
        private string[][] mails = new string[3][];   // メールアドレス
        private string _webUrl;              // ホームページ
        private string _address;             // その他アドレス
        private string _birthday;            // 誕生日
        private string _memo;                // 付箋
        /// <summary>
        /// Null means no picture. OnPictureClick uses that to open the file dialog directly instead
        /// of the picture menu. contactAdd passes it to ContactSetPicture as it stands, null
        /// included.
        /// </summary>
        private Bitmap _picture;             // 写真
        /// <summary>
        /// Raw type keys offered for phone rows; Contacts.getLabel turns each into display text.
        /// setValues gives the three rows the first three keys as defaults, and setNumber always
        /// uses the first.
        /// </summary>
        private String[] phoneTypeList = { "Mobile", "Home", "Work", "Main", "HomeFax", "WorkFax", "Pager", "Other" };
        /// <summary>
        /// Raw type keys for mail rows; exactly three, so setValues gives each mail row a different
        /// default.
        /// </summary>
        private String[] mailTypeList = { "Home", "Work", "Other" };
        /// <summary>
        /// When true, setValues neither shows the delete button nor changes the title, and
        /// OnButtonClick hides the control itself when no known parent matches.
        /// </summary>
        private bool useRecents;
        /// <summary>
        /// Set by OnDeviceTypeClick and read by OnTypeListClick, so the chosen type is applied to
        /// the row whose type label was pressed.
        /// </summary>
        private ContactsEditItem editItem;   // 端末種別を変更中の入力欄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ContactsEdit()
        {
            // Must run first: every control used below is created here.
            InitializeComponent();
            useRecents = false;

            // The type picker and the picture menu are overlays shown on demand by
            // OnDeviceTypeClick and OnPictureClick.
            panelType.Hide();
            panelPictureMenu.Hide();

            textFamilyName.initialize(EJGetString.getString("STR_S5_3_4"));
            textFamilyNameKana.initialize(EJGetString.getString("STR_S5_3_5"));
            textGivenName.initialize(EJGetString.getString("STR_S5_3_6"));
            textGivenNameKana.initialize(EJGetString.getString("STR_S5_3_7"));

            textCompany.initialize(EJGetString.getString("STR_S5_3_11"));
            editPhone1.setDescription(EJGetString.getString("STR_S5_3_8"));
            editPhone2.setDescription(EJGetString.getString("STR_S5_3_8"));
            editPhone3.setDescription(EJGetString.getString("STR_S5_3_8"));
            editMail1.setDescription(EJGetString.getString("STR_S5_3_9"));
            editMail2.setDescription(EJGetString.getString("STR_S5_3_9"));
            editMail3.setDescription(EJGetString.getString("STR_S5_3_9"));
            textUrl.initialize(EJGetString.getString("STR_S5_3_10"));
            textAddress.initialize(EJGetString.getString("STR_S5_3_12"));
            textBirthday.initialize(EJGetString.getString("STR_S5_3_13"));
            textMemo.initialize(EJGetString.getString("STR_S5_3_14"));

            // All six rows share one handler; it tells phone rows from mail rows by their Name
            // prefix.
            editPhone1.DeviceTypeClick += OnDeviceTypeClick;
            editPhone2.DeviceTypeClick += OnDeviceTypeClick;
            editPhone3.DeviceTypeClick += OnDeviceTypeClick;
            editMail1.DeviceTypeClick += OnDeviceTypeClick;
            editMail2.DeviceTypeClick += OnDeviceTypeClick;
            editMail3.DeviceTypeClick += OnDeviceTypeClick;
            // The arrays are filled before setItems and setLayout, which index them in step with
            // phones and mails.
            editPhones[0] = editPhone1;
            editPhones[1] = editPhone2;
            editPhones[2] = editPhone3;
            editMails[0] = editMail1;
            editMails[1] = editMail2;
            editMails[2] = editMail3;

            // phones and mails are still all null here, so this only clears the row values, and
            // setLayout then shows one phone row and one mail row.
            setItems(editPhones, phones);
            setItems(editMails, mails);
            setLayout();
        }

        /// <summary>
        /// 着歴利用時用
        /// </summary>
        public void setUseRecents()
        {
            // Turns the editor into recents mode: the delete button stays hidden, and later
            // setValues calls will not show it again.
            useRecents = true;
            btnDelete.Hide();
        }

        /// <summary>
        /// 電話番号の入力欄に文字列を入力する(着歴用
        /// </summary>
        /// <param name="number">電話番号</param>
        public bool setNumber(string number)
        {
            // Puts the number into the first empty phone slot with the first type key ("Mobile").
            // It returns false and changes no slot when all three slots are taken.
            bool ret = false;
            for (int i = 0; i < phones.Length; i++)
            {
                // A null slot is free. Once it is filled, the row's label and value are set at
                // once, because OnValueChanged is not involved here.
                if (phones[i] == null)
                {
                    phones[i] = new String[2] { phoneTypeList[0], number };
                    string label = Contacts.getLabel(phones[i][0]);
                    editPhones[i].setLabel(label);
                    editPhones[i].setValue(phones[i][1]);
                    ret = true;
                    break;
                }
            }
            // Rerunning the layout can reveal the next empty row, for example slots [number, null,
            // null] give two rows. The scroll reset brings the top of the form into view.
            setLayout();
            panelList.VerticalScroll.Visible = true;
            panelScroll.AutoScrollPosition = new System.Drawing.Point(0, 0);
            setButtonEnable();
            return ret;
        }

        /// <summary>
        /// 編集中の連絡先名
        /// </summary>
        /// <returns>連絡先名</returns>
        public String getName()
        {
            // Joins family and given name with one space when either is non-empty, so family ""
            // and given "Taro" give " Taro". Otherwise it returns the company, and "" when all
            // three are empty. It reads the text boxes, not the saved fields.
            DataCommon.DC_LANG lang = DataCommon.getInstance().GetLang();
            string result = "";
            string familyName = textFamilyName.Text;
            string givenName = textGivenName.Text;
            string company = textCompany.Text;

            if (familyName != "" || givenName != "")
            {
                result = familyName + " " + givenName;
            }
            else if (company != "")
            {
                result = company;
            }

            return result;
        }

        /// <summary>
        /// 写真を取得する
        /// </summary>
        /// <returns>写真</returns>
        public Image getImage()
        {
            // Returns what the picture box shows, which is the default user image when no photo is
            // set, never null from this class's own assignments.
            return pbPicture.BackgroundImage;
        }

        /// <summary>
        /// 連絡先IDを取得する
        /// </summary>
        /// <returns></returns>
        public int getId()
        {
            return id;
        }

        /// <summary>
        /// 表示状態を指定する
        /// </summary>
        /// <param name="screen">表示状態</param>
        public void setScreen(Screen screen)
        {
            // Only stores the screen and re-syncs the delete button with isInsert. Call it after
            // setValues so isInsert is already current.
            this.screen = screen;

            if (!isInsert)
            {
                btnDelete.Show();
            }
            else
            {
                btnDelete.Hide();
            }
        }

        /// <summary>
        /// 表示状態を取得する
        /// </summary>
        /// <returns>表示状態</returns>
        public Screen getScreen()
        {
            return screen;
        }

        /// <summary>
        /// 編集画面の初期状態を設定する
        /// </summary>
        /// <param name="isInsert">新規登録フラグ</param>
        /// <param name="id">連絡先ID</param>
        /// <param name="groupIndex">グループID(グループ一覧から追加したとき用</param>
        public void setValues(bool isInsert, int id, int groupIndex)
        {
            // Every box, row, field and array slot is reset first. On the edit path, anything the
            // store does not return is therefore left empty rather than carried over from the
            // previous contact.
            this.groupIndex = groupIndex;
            textFamilyName.SetValue("");
            textFamilyNameKana.SetValue("");
            textGivenName.SetValue("");
            textGivenNameKana.SetValue("");
            textCompany.SetValue("");
            textUrl.SetValue("");
            textAddress.SetValue("");
            textBirthday.SetValue("");
            textMemo.SetValue("");
            pbPicture.BackgroundImage = Properties.Resources.contacts_pb_user;

            // Row i gets phoneTypeList[i] as its default type, so the rows start as Mobile, Home
            // and Work with empty values.
            for (int i = 0; i < editPhones.Length; i++)
            {
                string type = phoneTypeList[i];
                string label = Contacts.getLabel(phoneTypeList[i]);
                editPhones[i].initialize(label, type, "");
            }
            for (int i = 0; i < editMails.Length; i++)
            {
                string type = mailTypeList[i];
                string label = Contacts.getLabel(mailTypeList[i]);
                editMails[i].initialize(label, type, "");
            }
            _familyName = "";
            _familyNameKana = "";
            _givenName = "";
            _givenNameKana = "";
            _company = "";
            _webUrl = "";
            _address = "";
            _birthday = "";
            _memo = "";
            _picture = null;
            // Null slots mean "no entry" to setLayout, setButtonEnable and contactAdd.
            for (int i = 0; i < phones.Length; i++)
            {
                phones[i] = null;
            }
            for (int i = 0; i < mails.Length; i++)
            {
                mails[i] = null;
            }

            this.isInsert = isInsert;
            // New contact: nothing is read from the store, so the method only fixes title, buttons
            // and layout and returns. id keeps its earlier value.
            if (isInsert)
            {
                btnDelete.Hide();
                setLayout();
                lbTitle.Text = EJGetString.getString("STR_S4_10_15");
                setButtonEnable();
                return;
            }
            // In recents mode the delete button stays hidden and the title is left as it is.
            if (!useRecents)
            {
                btnDelete.Show();
                lbTitle.Text = EJGetString.getString("STR_S4_10_2");
            }

            // Reading a contact needs a native handle from ContactCreate filled by
            // ContactBookRetrieveContact. Each failure is only logged, and the reads still go on
            // against whatever the handle holds.
            this.id = id;
            DataCommon d = DataCommon.getInstance();
            IntPtr contact = IntPtr.Zero;
            IntPtr phone = IntPtr.Zero;
            IntPtr email = IntPtr.Zero;
            IntPtr address = IntPtr.Zero;
            DataCommon.DC_RESULT ret = d.ContactCreate(ref contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactCreate error " + ret);
            }
            ret = d.ContactBookRetrieveContact(id, contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactBookGetContact error value = " + id + " " + ret);
            }
            _familyName = d.ContactGetFamilyName(contact);
            _familyNameKana = d.ContactGetFamilyNameKana(contact);
            _givenName = d.ContactGetGivenName(contact);
            _givenNameKana = d.ContactGetGivenNameKana(contact);
            _company = d.ContactGetOrganization(contact);
            _webUrl = d.ContactGetWebUrl(contact);
            // The address is read through its own handle, and only its label string is kept in
            // _address.
            ret = d.ContactAddressCreate(ref address);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactAddressCreate error " + ret);
            }
            ret = d.ContactGetAddress(contact, address);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactGetAddress error " + ret);
            }
            _address = d.ContactAddressGetLabel(address);
            _birthday = d.ContactGetBirthDay(contact);
            _memo = d.ContactGetMemo(contact);
            // One phone handle is reused for every index: each pass fetches phone i into it and
            // copies the number and label out.
            ret = d.ContactPhoneCreate(ref phone);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactPhoneCreate error " + ret);
            }
            int phoneCount = d.ContactGetPhoneCount(contact);
            Log.Debug("ContactGetPhoneCount = \"" + phoneCount + "\"");
            for (int i = 0; i < phoneCount; i++)
            {
                ret = d.ContactGetPhone(contact, i, phone);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGetPhone error " + ret);
                }
                // Slot i gets a fresh pair only if empty; it always is after the reset above.
                // Index 1 gets the number, index 0 the label.
                if (phones[i] == null)
                {
                    phones[i] = new String[2] { "", "" };
                }
                phones[i][1] = d.ContactPhoneGetNumber(phone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
                phones[i][0] = d.ContactPhoneGetLabel(phone);
            }
            // Emails are read the same way as phones, into mails[i] as {label, address}.
            ret = d.ContactEmailCreate(ref email);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactEmailCreate error " + ret);
            }
            int emailCount = d.ContactGetEmailCount(contact);
            Log.Debug("ContactGetEmailCount = \"" + emailCount + "\"");
            for (int i = 0; i < emailCount; i++)
            {
                ret = d.ContactGetEmail(contact, i, email);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGetEmail error " + ret);
                }
                if (mails[i] == null)
                {
                    mails[i] = new String[2] { "", "" };
                }
                mails[i][1] = d.ContactEmailGetAddress(email);
                mails[i][0] = d.ContactEmailGetLabel(email);
            }
            _picture = d.ContactGetPicture(contact);
            // Handles are freed in turn: phone, email, address, then the contact itself. The
            // strings and picture copied out above are used after this.
            ret = d.ContactPhoneDelete(phone);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactPhoneDelete error " + ret);
            }
            ret = d.ContactEmailDelete(email);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactEmailDelete error " + ret);
            }
            ret = d.ContactAddressDelete(address);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactAddressDelete error " + ret);
            }
            ret = d.ContactDelete(contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactDelete error " + ret);
            }

            // Only now are the saved fields pushed into the controls. setItems sets each row's
            // label, type and value from the filled slots and clears the rest.
            textFamilyName.SetValue(_familyName);
            textFamilyNameKana.SetValue(_familyNameKana);
            textGivenName.SetValue(_givenName);
            textGivenNameKana.SetValue(_givenNameKana);
            textCompany.SetValue(_company);
            textUrl.SetValue(_webUrl);
            textAddress.SetValue(_address);
            textBirthday.SetValue(_birthday);
            textMemo.SetValue(_memo);
            setItems(editPhones, phones);
            setItems(editMails, mails);

            // A contact without a stored picture shows the default user image while _picture stays
            // null.
            if (_picture == null)
            {
                pbPicture.BackgroundImage = Properties.Resources.contacts_pb_user;
            }
            else
            {
                pbPicture.BackgroundImage = _picture;
            }

            // Layout depends on which slots got filled. Scrolling to the top and re-checking OK
            // finish the load.
            setLayout();
            panelScroll.AutoScrollPosition = new System.Drawing.Point(0, 0);
            setButtonEnable();
        }

        /// <summary>
        /// 連絡先登録
        /// </summary>
        private void contactAdd()
        {
            // Saves the editor's state to the store: new contact when isInsert, otherwise
            // overwrite of the contact with this id. Every native call's result is only logged on
            // failure, so later steps still run.
            Log.Trace(this.Name + " contactAdd >>");
            DataCommon d = DataCommon.getInstance();
            IntPtr group = IntPtr.Zero;
            DataCommon.DC_RESULT ret;
            IntPtr contact = IntPtr.Zero;
            IntPtr pt = IntPtr.Zero;
            IntPtr em = IntPtr.Zero;
            IntPtr ad = IntPtr.Zero;

            // The text boxes are the source for every scalar field. Phones, mails and the picture
            // come from the arrays and _picture, which handlers kept current.
            _familyName = textFamilyName.Text;
            _familyNameKana = textFamilyNameKana.Text;
            _givenName = textGivenName.Text;
            _givenNameKana = textGivenNameKana.Text;
            _company = textCompany.Text;
            _webUrl = textUrl.Text;
            _address = textAddress.Text;
            _birthday = textBirthday.Text;
            _memo = textMemo.Text;

            // One contact handle plus scratch phone, email and address handles. The scratch
            // handles are refilled and written many times below, then freed at the end.
            ret = d.ContactCreate(ref contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactCreate error " + ret);
            }
            ret = d.ContactPhoneCreate(ref pt);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactPhoneCreate error " + ret);
            }
            ret = d.ContactEmailCreate(ref em);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactEmailCreate error " + ret);
            }
            ret = d.ContactAddressCreate(ref ad);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactAddressCreate error " + ret);
            }
            // For an update the handle starts from the stored contact and its address, so phone
            // and mail positions below line up with what is stored.
            if (!isInsert)
            {
                ret = d.ContactBookRetrieveContact(id, contact);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookRetrieveContact error value = " + id + " " + ret);
                }
                ret = d.ContactGetAddress(contact, ad);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGetAddress error " + ret);
                }
            }

            // 編集されたviewに合わせて、電話番号のdc側を更新する
            int phoneCount = d.ContactGetPhoneCount(contact);
            // Flags which slot positions to remove in the second pass; a fresh insert starts with
            // phoneCount read from an empty handle.
            bool[] phoneRmFlags = Enumerable.Repeat(false, phones.Length).ToArray();
            for (int i = 0; i < phones.Length; i++)
            {
                // A filled slot is written to stored position i: overwritten when that position
                // exists, appended when i is past the stored count. With 1 stored phone and 3
                // filled slots, i=0 is set, and i=1 and i=2 are added.
                if (phones[i] != null && phones[i][0] != null && phones[i][1] != null)
                {
                    ret = d.ContactPhoneSetLabel(pt, phones[i][0]);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel error phones[i" + i + "][0] :" + ret);
                    }
                    ret = d.ContactPhoneSetNumber(pt, phones[i][1]);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel error phones[i" + i + "][1] :" + ret);
                    }
                    // phoneCount is read once before the loop, so positions appended during this
                    // pass do not change the test for later i.
                    if (i + 1 > phoneCount)
                    {
                        ret = d.ContactAddPhone(contact, pt);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactAddPhone error " + ret);
                        }
                    }
                    else
                    {
                        ret = d.ContactSetPhone(contact, i, pt);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactSetPhone error " + ret);
                        }
                    }
                }
                else
                {
                    // 削除時
                    ret = d.ContactPhoneSetLabel(pt, " ");
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel delete error " + ret);
                    }
                    ret = d.ContactPhoneSetNumber(pt, " ");
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetNumber delete error " + ret);
                    }
                    if (i + 1 > phoneCount)
                    {
                        ret = d.ContactAddPhone(contact, pt);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactAddPhone delete error " + ret);
                        }
                    }
                    else
                    {
                        ret = d.ContactSetPhone(contact, i, pt);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactSetPhone delete error " + ret);
                        }
                    }
                    phoneRmFlags[i] = true;
                }
            }
            // Each removal shifts later entries down by one, so dec counts earlier removals. Flags
            // [false, true, true] remove index 1, then index 2-1 = 1.
            int dec = 0;
            for (int i = 0; i < phoneRmFlags.Length; i++)
            {
                if (phoneRmFlags[i])
                {
                    ret = d.ContactRemovePhone(contact, i - dec);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactRemovePhone error " + ret);
                    }
                    dec += 1;
                }
            }

            // 編集されたviewに合わせて、メールアドレスのdc側を更新する
            int emailCount = d.ContactGetEmailCount(contact);
            // Mails go through the same two-pass scheme as phones: write or append each slot with
            // a placeholder for empty ones, then remove the flagged ones.
            bool[] emailRmFlags = Enumerable.Repeat(false, mails.Length).ToArray();
            for (int i = 0; i < mails.Length; i++)
            {
                if (mails[i] != null && mails[i][0] != null && mails[i][1] != null)
                {
                    ret = d.ContactEmailSetLabel(em, mails[i][0]);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel error mails[i" + i + "][0] :" + ret);
                    }
                    ret = d.ContactEmailSetAddress(em, mails[i][1]);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel error mails[i" + i + "][1] :" + ret);
                    }
                    if (i + 1 > emailCount)
                    {
                        ret = d.ContactAddEmail(contact, em);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactAddPhone error " + ret);
                        }
                    }
                    else
                    {
                        ret = d.ContactSetEmail(contact, i, em);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactSetEmail error " + ret);
                        }
                    }
                }
                else
                {
                    // 削除時
                    ret = d.ContactEmailSetLabel(em, " ");
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetLabel delete error " + ret);
                    }
                    ret = d.ContactEmailSetAddress(em, " ");
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactPhoneSetNumber delete error = " + ret);
                    }
                    if (i + 1 > emailCount)
                    {
                        ret = d.ContactAddEmail(contact, em);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactAddPhone delete error " + ret);
                        }
                    }
                    else
                    {
                        ret = d.ContactSetEmail(contact, i, em);
                        if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                        {
                            Log.Error("ContactSetEmail delete error " + ret);
                        }
                    }
                    emailRmFlags[i] = true;
                }
            }
            // dec is reset so mail removals count only mail positions.
            dec = 0;
            for (int i = 0; i < emailRmFlags.Length; i++)
            {
                if (emailRmFlags[i])
                {
                    ret = d.ContactRemoveEmail(contact, i - dec);
                    if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                    {
                        Log.Error("ContactRemoveEmail error " + ret);
                    }
                    dec += 1;
                }
            }

            // The address label is written into the scratch address handle, which holds the stored
            // address on updates, and then set on the contact.
            ret = d.ContactAddressSetLabel(ad, _address == null ? "" : _address);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactAddressSetLabel error " + ret);
            }
            ret = d.ContactSetAddress(contact, ad);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetAddress error " + ret);
            }

            // Every null field is sent as "" so the store always receives a string.
            ret = d.ContactSetOrganization(contact, _company == null ? "" : _company);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetOrganization error " + ret);
            }
            ret = d.ContactSetFamilyName(contact, _familyName == null ? "" : _familyName);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetFamilyName error " + ret);
            }

            ret = d.ContactSetFamilyNameKana(contact, _familyNameKana == null ? "" : _familyNameKana);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetFamilyNameKana error " + ret);
            }

            ret = d.ContactSetGivenName(contact, _givenName == null ? "" : _givenName);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetGivenName error " + ret);
            }

            ret = d.ContactSetGivenNameKana(contact, _givenNameKana == null ? "" : _givenNameKana);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetGivenNameKana error " + ret);
            }

            ret = d.ContactSetWebUrl(contact, _webUrl == null ? "" : _webUrl);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetWebUrl error " + ret);
            }
            ret = d.ContactSetBirthDay(contact, _birthday == null ? "" : _birthday);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetBirthDay error " + ret);
            }
            ret = d.ContactSetMemo(contact, _memo == null ? "" : _memo);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetMemo error " + ret);
            }
            // _picture may be null, a cropped photo from getPicture, or the default image resource
            // when loading a file failed.
            ret = d.ContactSetPicture(contact, _picture);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactSetPicture error  " + ret);
            }
            // Insert or update is chosen by isInsert alone; the group join below runs afterwards
            // on the same contact handle.
            if (isInsert)
            {
                ret = d.ContactBookInsertContact(contact);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookInsertContact error " + ret);
                }
            }
            else
            {
                ret = d.ContactBookUpdateContact(contact);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookUpdateContact error " + ret);
                }
            }

            // グループ情報からの追加の場合
            if (0 <= groupIndex)
            {
                ret = d.ContactGroupCreate(ref group);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGroupCreate error " + ret);
                }
                ret = d.ContactBookGetGroup(groupIndex, group);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactBookGetGroup error " + ret);
                }
                ret = d.ContactJoinGroup(contact, group);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactJoinGroup error " + ret);
                }
                ret = d.ContactGroupDelete(group);
                if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
                {
                    Log.Error("ContactGroupDelete error " + ret);
                }
            }

            // Scratch handles and the contact handle are freed last, after the insert or update
            // and the group join have used them.
            ret = d.ContactPhoneDelete(pt);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactPhoneDelete error " + ret);
            }
            ret = d.ContactEmailDelete(em);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactEmailDelete error " + ret);
            }
            ret = d.ContactAddressDelete(ad);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactAddressDelete error " + ret);
            }
            ret = d.ContactDelete(contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactDelete error " + ret);
            }
            Log.Trace(this.Name + " contactAdd <<");
        }

        /// <summary>
        /// 連絡先削除
        /// </summary>
        private void contactDelete()
        {
            // Loads the contact with the current id into a fresh handle, asks the store to delete
            // it, then frees the handle. Failures are only logged.
            DataCommon d = DataCommon.getInstance();
            IntPtr contact = IntPtr.Zero;
            DataCommon.DC_RESULT ret;
            ret = d.ContactCreate(ref contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactCreate error " + ret);
            }
            ret = d.ContactBookRetrieveContact(id, contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactBookGetContact error value = " + id + " " + ret);
            }
            ret = d.ContactBookDeleteContact(contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactBookDeleteContact error " + ret);
            }
            ret = d.ContactDelete(contact);
            if (ret != DataCommon.DC_RESULT.DC_RESULT_SUCCESS)
            {
                Log.Error("ContactDelete error " + ret);
            }
        }

        /// <summary>
        /// 編集用のコントロールの内容を指定された値に設定する
        /// </summary>
        /// <param name="items">入力欄コントロールの配列</param>
        /// <param name="values">値</param>
        private void setItems(ContactsEditItem[] items, string[][] values)
        {
            // Walks values, not items, so both arrays must have the same length (three here). A
            // null slot clears only the value and leaves the row's label and type as they were.
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                {
                    items[i].setValue("");
                }
                else
                {
                    // values[i][0] is the raw type key: the label shows its translated text and
                    // setType keeps the key for OnValueChanged to read back.
                    string label = Contacts.getLabel(values[i][0]);
                    items[i].setLabel(label);
                    items[i].setType(values[i][0]);
                    items[i].setValue(values[i][1]);
                }
            }
        }

        /// <summary>
        /// レイアウトを入力欄の数に合わせて設定する
        /// </summary>
        private void setLayout()
        {
            // When this returns true the two kana boxes are hidden and the given name, company and
            // phone panel are moved up to 39, 68 and 97, closing the gap.
            if (MainForm.getLanguage())
            {
                textFamilyNameKana.Hide();
                textGivenNameKana.Hide();

                textGivenName.Top = 39;
                textCompany.Top = textGivenName.Top + 29;
                panelNumber.Top = textCompany.Top + 29;
            }

            // 電話番号の入力欄の個数を数える
            int phoneCount = editPhones.Length;
            bool[] phoneShow = Enumerable.Repeat(true, editPhones.Length).ToArray();
            for (int i = editPhones.Length - 1; i > 0; i--)
            {
                // The scan from the bottom stops at the first row that is filled or that follows a
                // filled row; every row passed before that is dropped from the count.
                if (phones[i] != null || !(0 <= i - 1) || phones[i - 1] != null)
                {
                    break;
                }
                phoneCount -= 1;
                phoneShow[i] = false;
            }
            // Rows past the count are disabled rather than hidden; the panel height below is sized
            // for the counted rows only. Row 0 is never touched.
            for (int i = 1; i < editPhones.Length; i++)
            {
                editPhones[i].Enabled = phoneShow[i];
            }

            // 入力欄の数から高さを計算する
            int panelNumberHeight = phoneCount * editPhone1.Height;

            // メールアドレスの入力欄の個数を数える
            int mailCount = editMails.Length;
            bool[] mailShow = Enumerable.Repeat(true, editMails.Length).ToArray();
            for (int i = editMails.Length - 1; i > 0; i--)
            {
                if (mails[i] != null || !(0 <= i - 1) || mails[i - 1] != null)
                {
                    break;
                }
                mailCount -= 1;
                mailShow[i] = false;
            }
            for (int i = 1; i < editMails.Length; i++)
            {
                editMails[i].Enabled = mailShow[i];
            }

            // 入力欄の数から高さを計算する
            int panelMailHeight = mailCount * editMail1.Height;

            // 設定する入力欄パネルの高さから、各パネルの位置を計算する
            int panelMailTop = panelNumber.Top + panelNumberHeight + 5;
            // Panels are stacked with a 5-pixel gap: mail panel below the phone panel, other
            // fields below the mail panel, both moved as the row counts change.
            int panelOtherTop = panelMailTop + panelMailHeight + 5;

            // 計算した高さとパネルのトップを設定する
            panelNumber.Height = panelNumberHeight;

            panelMail.Height = panelMailHeight;
            panelMail.Top = panelMailTop;

            panelOther.Top = panelOtherTop;
        }

        /// <summary>
        /// 端末種別の一覧のボタン押下時の処理
        /// </summary>
        /// <param name="s">ボタン</param>
        /// <param name="e">イベント</param>
        private void OnTypeListClick(object s, EventArgs e)
        {
            // The pressed button's Text is the display label and its Tag the raw type key; both go
            // to the row being edited.
            Button b = (Button)s;
            editItem.setLabel(b.Text);
            editItem.setType((string)b.Tag);
            // The slot index is the row's Tag string. An empty slot is left null, so the new type
            // is kept only on the row and goes into the array when a value is typed, through
            // OnValueChanged and getType.
            if (editItem.Name.StartsWith("editPhone"))
            {
                if (phones[int.Parse((string)editItem.Tag)] != null)
                {
                    phones[int.Parse((string)editItem.Tag)][0] = (string)b.Tag;
                }
            }
            else
            {
                if (mails[int.Parse((string)editItem.Tag)] != null)
                {
                    mails[int.Parse((string)editItem.Tag)][0] = (string)b.Tag;
                }
            }
            // Closes the picker and brings OK back, which also ends the cancel-closes-picker mode
            // in OnButtonClick.
            panelType.Hide();
            btnOk.Show();
        }

        /// <summary>
        /// 端末種別(ラベル)の押下時の処理
        /// </summary>
        /// <param name="s">入力欄</param>
        /// <param name="e">イベント</param>
        private void OnDeviceTypeClick(object s, EventArgs e)
        {
            // Remembers the row for OnTypeListClick and rebuilds the picker from scratch each
            // time, with phone or mail keys chosen by the row's Name prefix.
            editItem = (ContactsEditItem)s;
            String[] list;
            // 端末種別の一覧の表示内容を変更する
            if (editItem.Name.StartsWith("editPhone"))
            {
                list = phoneTypeList;
            }
            else
            {
                list = mailTypeList;
            }
            panelTypeList.Controls.Clear();
            Button[] buttons = new Button[list.Length];
            // One 35-pixel button per key, stacked from top 0. Text is the translated label, Tag
            // the raw key that gets stored.
            for (int i = 0; i < list.Length; i++)
            {
                String label = Contacts.getLabel(list[i]);
                buttons[i] = new Button();
                buttons[i].Width = panelTypeList.Width;
                buttons[i].Height = 35;
                buttons[i].Top = 35 * i;
                buttons[i].Text = label;
                buttons[i].Font = new System.Drawing.Font("MS UI Gothic", 14.5F, System.Drawing.GraphicsUnit.Pixel);
                buttons[i].UseVisualStyleBackColor = true;
                buttons[i].Tag = list[i];
                buttons[i].Click += OnTypeListClick;
            }
            panelTypeList.Controls.AddRange(buttons);
            panelType.Show();
            // OK is hidden while the picker is open; OnButtonClick reads that to make Cancel close
            // the picker instead of leaving the editor.
            btnOk.Hide();
        }

        /// <summary>
        /// 値の変更された入力欄に対応するメンバ変数を更新する
        /// </summary>
        /// <param name="sender">値の変更された入力欄</param>
        /// <param name="e">イベント</param>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // The row's Tag ("0".."2") picks the slot, and its Name prefix picks phones or mails.
            ContactsEditItem it = (ContactsEditItem)sender;
            string v = it.getValue();
            string n = it.Name;
            string t = it.getType();
            int i = int.Parse((string)it.Tag);
            if (n.StartsWith("editPhone"))
            {
                // A non-empty value replaces the slot with a new {type, value} pair; clearing the
                // row sets the slot back to null, so contactAdd treats it as a removal.
                if (v != "")
                {
                    phones[i] = new string[2] { t, v };
                }
                else
                {
                    phones[i] = null;
                }
            }
            else if (n.StartsWith("editMail"))
            {
                if (v != "")
                {
                    mails[i] = new string[2] { t, v };
                }
                else
                {
                    mails[i] = null;
                }
            }
            // Layout follows the slots at once, so typing into the last visible row reveals the
            // next one, and OK is re-enabled or disabled.
            setLayout();
            setButtonEnable();
        }

        /// <summary>
        /// ヘッダーの「戻る」押下時処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void OnButtonClick(object sender, EventArgs e)
        {
            // The parent is identified by its Name string and cast to the matching type; at most
            // one of the three references ends up non-null.
            Contacts cons = null;
            ContactsDetail detail = null;
            Favorites fav = null;
            if (this.Parent.Name == "Contacts")
            {
                cons = (Contacts)this.Parent;
            }
            else if (this.Parent.Name == "ContactsDetail")
            {
                detail = (ContactsDetail)this.Parent;
            }
            else if (this.Parent.Name == "Favorites")
            {
                fav = (Favorites)this.Parent;
            }

            string name = ((Button)sender).Name;
            // OK saves first and then raises OkClick, before the navigation below.
            if (name == "btnOk")
            {
                contactAdd();
                OnOkClick(e);
            }
            else if (name == "btnCancel")
            {
                // Cancel while the type picker is open only closes the picker and stays in the
                // editor. Otherwise it falls through to the same navigation as OK.
                if (!btnOk.Visible)
                {
                    btnOk.Show();
                    panelType.Hide();
                    return;
                }
            }
            else if (name == "btnDelete")
            {
                // After deleting, the main form's contact, recents and favorites lists are all
                // rebuilt.
                contactDelete();
                MainForm m = Program.GetMainForm();
                m.setContacts();
                m.setRecents();
                m.setFavorites();
            }

            // With a Contacts parent the screen value picks the view. From a detail screen, Delete
            // goes back to the list because the detail would show a removed contact, while OK or
            // Cancel reopen the detail for id.
            if (cons != null)
            {
                switch (screen)
                {
                    case Screen.Contacts:
                        {
                            cons.showContacts();
                        }
                        break;

                    case Screen.Group:
                        {
                            cons.showGroup();
                        }
                        break;

                    case Screen.Detail_Conacts:
                        {
                            if (name == "btnDelete")
                            {
                                cons.showContacts();
                            }
                            else
                            {
                                cons.showDetail(id, Screen.Detail_Conacts);
                            }
                        }
                        break;

                    case Screen.Detail_Group:
                        {
                            if (name == "btnDelete")
                            {
                                cons.showGroup();
                            }
                            else
                            {
                                cons.showDetail(id, Screen.Detail_Group);
                            }
                        }
                        break;

                    case Screen.Favorites:
                        break;

                    default:
                        break;
                }
            }
            else if (detail != null)
            {
                // A ContactsDetail parent refreshes its detail for id and screen, and the editor
                // hides itself.
                detail.setDetail(id, screen);
                this.Hide();
            }
            else if (fav != null)
            {
                this.Hide();
            }
            else
            {
                // With no recognised parent, the editor hides itself only in recents mode.
                if (useRecents) this.Hide();
            }
        }

        /// <summary>
        /// 「写真選択」,「写真削除」ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPictureButtonClick(object sender, EventArgs e)
        {
            // Select opens the file dialog, and Delete resets the picture to the default image and
            // clears _picture so it is saved as none. Cancel matches neither branch and only
            // closes the menu.
            string name = ((Button)sender).Name;
            if (name == "btnPictureSelect")
            {
                selectPicture();
            }
            if (name == "btnPictureDelete")
            {
                pbPicture.BackgroundImage = Properties.Resources.contacts_pb_user;
                _picture = null;
            }

            // All three menu buttons restore the header buttons that OnPictureClick hid while the
            // menu was open.
            btnCancel.Show();
            btnOk.Show();
            panelPictureMenu.Hide();
        }

        /// <summary>
        /// フッターボタンの押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press swaps in the pressed image. The mouse-up handler restores the
            // normal image for any button, keeping the image correct when other buttons are
            // released.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            // Each button family has its own pressed and normal image pair, told apart by Name;
            // any other name is treated as a header button.
            Button b = (Button)sender;
            string name = b.Name;
            if (name == "btnDelete")
            {
                b.BackgroundImage = Properties.Resources.startup_btn_red_on;
            }
            else if (name == "btnPictureCancel")
            {
                b.BackgroundImage = Properties.Resources.menu_btn_black_on;
            }
            else if (name == "btnPictureSelect" || name == "btnPictureDelete")
            {
                b.BackgroundImage = Properties.Resources.menu_btn_gray_on;
            }
            else
            {
                b.BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// フッターボタンの押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            string name = b.Name;
            if (name == "btnDelete")
            {
                b.BackgroundImage = Properties.Resources.startup_btn_red;
            }
            else if (name == "btnPictureCancel")
            {
                b.BackgroundImage = Properties.Resources.menu_btn_black;
            }
            else if (name == "btnPictureSelect" || name == "btnPictureDelete")
            {
                b.BackgroundImage = Properties.Resources.menu_btn_gray;
            }
            else
            {
                b.BackgroundImage = Properties.Resources.header_btn_common;
            }
        }

        /// <summary>
        /// ヘッダーのボタンの描画時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            // Paints the background image stretched over the whole client area, then the text
            // centred both ways in the same fixed font as the type picker buttons.
            Button btn = (Button)sender;
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            Brush b = new SolidBrush(btn.ForeColor);
            System.Drawing.Font f = new System.Drawing.Font("MS UI Gothic", 14.5F, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, f, b, btn.ClientRectangle, sf);
            b.Dispose();
        }

        /// <summary>
        /// 写真クリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPictureClick(object sender, EventArgs e)
        {
            // The check is on the exact type, so only a MouseEventArgs that is not a left click is
            // ignored; any other EventArgs goes through.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                MouseButtons mb = ((MouseEventArgs)e).Button;
                if (mb != System.Windows.Forms.MouseButtons.Left)
                {
                    return;
                }
            }
            // With no picture the file dialog opens at once. Otherwise the select/delete menu
            // appears and the header buttons are hidden until a menu button is pressed.
            if (_picture == null)
            {
                selectPicture();
            }
            else
            {
                btnCancel.Hide();
                btnOk.Hide();
                panelPictureMenu.Show();
            }
        }

        /// <summary>
        /// 写真を選択する
        /// </summary>
        private void selectPicture()
        {
            MainForm m = Program.GetMainForm();
            // The dialog comes from the main form, starting at C:\ and filtered to jpg, jpeg, png,
            // gif and bmp.
            OpenFileDialog openfileDialog = m.openfileDialog("", "C:\\", "(*.jpg)|*.jpg|(*.jpeg)|*.jpeg|(*.png)|*.png|(*.gif)|*.gif|(*.bmp)|*.bmp", EJGetString.getString("STR_S5_3_15"));
            if (openfileDialog.ShowDialog() == DialogResult.OK)
            {
                // The extension is checked again in lower case, so a file outside those five types
                // chosen anyway is ignored and the picture stays unchanged.
                if (openfileDialog.FileName.ToLower().EndsWith(".jpg") ||
                   openfileDialog.FileName.ToLower().EndsWith(".jpeg") ||
                   openfileDialog.FileName.ToLower().EndsWith(".png") ||
                   openfileDialog.FileName.ToLower().EndsWith(".gif") ||
                   openfileDialog.FileName.ToLower().EndsWith(".bmp"))
                {
                    _picture = getPicture(openfileDialog.FileName);
                    // If the file cannot be loaded, the default image itself becomes _picture, so
                    // that image is what contactAdd saves.
                    if (_picture == null)
                    {
                        _picture = Properties.Resources.contacts_pb_user;
                    }
                    pbPicture.BackgroundImage = _picture;
                }
            }
        }

        /// <summary>
        /// 写真を取得する
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private Bitmap getPicture(string fileName)
        {
            // Scales the image so its shorter side is 64 pixels, then crops a centred 64x64
            // square. Construction and clone failures throw ArgumentException, which is logged and
            // gives null.
            try
            {
                Bitmap original = new Bitmap(fileName);
                int originalWidth = original.Width;
                int originalHeight = original.Height;
                double resizeWidth;
                double resizeHeight;
                int locationX;
                int locationY;
                // 200x100: height 64, width 128, crop x = 64-32 = 32, y = 0. 100x300: width 64,
                // height 192, crop x = 0, y = 96-32 = 64. A square image takes the else branch
                // with no crop offset.
                if (originalWidth > originalHeight)
                {
                    resizeHeight = 64;
                    resizeWidth = originalWidth * 64.0 / originalHeight;
                    locationY = 0;
                    locationX = ((int)resizeWidth) / 2 - 32;
                }
                else
                {
                    resizeWidth = 64;
                    resizeHeight = originalHeight * 64.0 / originalWidth;
                    locationX = 0;
                    locationY = ((int)resizeHeight) / 2 - 32;
                }
                Bitmap resize = new Bitmap(original, (int)resizeWidth, (int)resizeHeight);
                Rectangle cloneRect = new Rectangle(locationX, locationY, 64, 64);
                Bitmap cloneBitmap = resize.Clone(cloneRect, resize.PixelFormat);

                // The source and the scaled copy are disposed; only the 64x64 clone is returned
                // and kept.
                original.Dispose();
                resize.Dispose();
                return cloneBitmap;
            }
            catch (ArgumentException e)
            {
                Log.Error(MethodBase.GetCurrentMethod().Name + " - " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextChanged(object sender, EventArgs e)
        {
            // Every text box shares this handler, so OK's state follows each keystroke.
            setButtonEnable();
        }

        /// <summary>
        /// ボタンの有効無効を設定する
        /// </summary>
        private void setButtonEnable()
        {
            // すべて未入力ならsaveボタン非活性
            string FamilyName = textFamilyName.Text;
            // OK is disabled only when all nine text boxes are empty and all six phone and mail
            // slots are null or hold an empty value. Any single entry enables it.
            string FamilyNameKana = textFamilyNameKana.Text;
            string GivenName = textGivenName.Text;
            string GivenNameKana = textGivenNameKana.Text;
            string Company = textCompany.Text;
            string url = textUrl.Text;
            string Address = textAddress.Text;
            string birthday = textBirthday.Text;
            string memo = textMemo.Text;
            if (FamilyName == null || FamilyName.Length == 0)
            {
                if (FamilyNameKana == null || FamilyNameKana.Length == 0)
                {
                    if (GivenName == null || GivenName.Length == 0)
                    {
                        if (GivenNameKana == null || GivenNameKana.Length == 0)
                        {
                            if (Company == null || Company.Length == 0)
                            {
                                if (url == null || url.Length == 0)
                                {
                                    if (Address == null || Address.Length == 0)
                                    {
                                        if (birthday == null || birthday.Length == 0)
                                        {
                                            if (memo == null || memo.Length == 0)
                                            {
                                                if (phones[0] == null || phones[0][1].Length == 0)
                                                {
                                                    if (phones[1] == null || phones[1][1].Length == 0)
                                                    {
                                                        if (phones[2] == null || phones[2][1].Length == 0)
                                                        {
                                                            if (mails[0] == null || mails[0][1].Length == 0)
                                                            {
                                                                if (mails[1] == null || mails[1][1].Length == 0)
                                                                {
                                                                    if (mails[2] == null || mails[2][1].Length == 0)
                                                                    {
                                                                        // The disabled look is the normal header image
                                                                        // passed through Brightness.AdjustBrightness with
                                                                        // 50, and return skips the enabling lines below.
                                                                        btnOk.Enabled = false;
                                                                        btnOk.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.header_btn_common, 50);
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached as soon as any field or slot has content; this restores the normal image
            // along with the enabled state.
            btnOk.Enabled = true;
            btnOk.BackgroundImage = Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// Container for components owned by this control, disposed in Dispose when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the events. The Name strings set here are what the
        /// click and mouse handlers compare against, and each row's Tag "0".."2" is the slot index
        /// parsed by OnValueChanged and OnTypeListClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsEdit));
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panelScroll = new System.Windows.Forms.Panel();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelOther = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelMail = new System.Windows.Forms.Panel();
            this.panelNumber = new System.Windows.Forms.Panel();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panelType = new System.Windows.Forms.Panel();
            this.panelTypeList = new System.Windows.Forms.Panel();
            this.panelPictureMenu = new System.Windows.Forms.Panel();
            this.btnPictureCancel = new System.Windows.Forms.Button();
            this.btnPictureSelect = new System.Windows.Forms.Button();
            this.btnPictureDelete = new System.Windows.Forms.Button();
            this.textMemo = new CustomTextBox();
            this.textBirthday = new CustomTextBox();
            this.textAddress = new CustomTextBox();
            this.textUrl = new CustomTextBox();
            this.textCompany = new CustomTextBox();
            this.editMail3 = new ContactsEditItem();
            this.editMail2 = new ContactsEditItem();
            this.editMail1 = new ContactsEditItem();
            this.textGivenNameKana = new CustomTextBox();
            this.editPhone3 = new ContactsEditItem();
            this.editPhone2 = new ContactsEditItem();
            this.editPhone1 = new ContactsEditItem();
            this.textGivenName = new CustomTextBox();
            this.textFamilyNameKana = new CustomTextBox();
            this.textFamilyName = new CustomTextBox();
            this.panelEdit.SuspendLayout();
            this.panelScroll.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelOther.SuspendLayout();
            this.panelMail.SuspendLayout();
            this.panelNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelType.SuspendLayout();
            this.panelPictureMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            resources.ApplyResources(this.panelEdit, "panelEdit");
            this.panelEdit.Controls.Add(this.panelScroll);
            this.panelEdit.Name = "panelEdit";
            // 
            // panelScroll
            // 
            resources.ApplyResources(this.panelScroll, "panelScroll");
            this.panelScroll.BackgroundImage = Properties.Resources.app_bacground_blue;
            this.panelScroll.Controls.Add(this.panelList);
            this.panelScroll.Name = "panelScroll";
            // 
            // panelList
            // 
            this.panelList.BackgroundImage = Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelList, "panelList");
            this.panelList.Controls.Add(this.panelOther);
            this.panelList.Controls.Add(this.textCompany);
            this.panelList.Controls.Add(this.panelMail);
            this.panelList.Controls.Add(this.textGivenNameKana);
            this.panelList.Controls.Add(this.panelNumber);
            this.panelList.Controls.Add(this.textGivenName);
            this.panelList.Controls.Add(this.textFamilyNameKana);
            this.panelList.Controls.Add(this.textFamilyName);
            this.panelList.Controls.Add(this.pbPicture);
            this.panelList.Name = "panelList";
            // 
            // panelOther
            // 
            this.panelOther.BackColor = System.Drawing.Color.Transparent;
            this.panelOther.Controls.Add(this.btnDelete);
            this.panelOther.Controls.Add(this.label5);
            this.panelOther.Controls.Add(this.label4);
            this.panelOther.Controls.Add(this.label3);
            this.panelOther.Controls.Add(this.label2);
            this.panelOther.Controls.Add(this.textMemo);
            this.panelOther.Controls.Add(this.textBirthday);
            this.panelOther.Controls.Add(this.textAddress);
            this.panelOther.Controls.Add(this.textUrl);
            resources.ApplyResources(this.panelOther, "panelOther");
            this.panelOther.Name = "panelOther";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = Properties.Resources.startup_btn_red;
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
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // panelMail
            // 
            this.panelMail.Controls.Add(this.editMail3);
            this.panelMail.Controls.Add(this.editMail2);
            this.panelMail.Controls.Add(this.editMail1);
            resources.ApplyResources(this.panelMail, "panelMail");
            this.panelMail.Name = "panelMail";
            // 
            // panelNumber
            // 
            this.panelNumber.BackgroundImage = Properties.Resources.app_bacground_blue;
            this.panelNumber.Controls.Add(this.editPhone3);
            this.panelNumber.Controls.Add(this.editPhone2);
            this.panelNumber.Controls.Add(this.editPhone1);
            resources.ApplyResources(this.panelNumber, "panelNumber");
            this.panelNumber.Name = "panelNumber";
            // 
            // pbPicture
            // 
            this.pbPicture.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pbPicture.BackgroundImage = Properties.Resources.contacts_pb_user;
            resources.ApplyResources(this.pbPicture, "pbPicture");
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.OnPictureClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.OnButtonClick);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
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
            // panel2
            // 
            this.panel2.BackgroundImage = Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.lbTitle);
            this.panel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Name = "lbTitle";
            // 
            // panelType
            // 
            this.panelType.BackgroundImage = Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelType, "panelType");
            this.panelType.Controls.Add(this.panelTypeList);
            this.panelType.Name = "panelType";
            // 
            // panelTypeList
            // 
            this.panelTypeList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panelTypeList, "panelTypeList");
            this.panelTypeList.Name = "panelTypeList";
            // 
            // panelPictureMenu
            // 
            this.panelPictureMenu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelPictureMenu.BackgroundImage = Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelPictureMenu, "panelPictureMenu");
            this.panelPictureMenu.Controls.Add(this.btnPictureCancel);
            this.panelPictureMenu.Controls.Add(this.btnPictureSelect);
            this.panelPictureMenu.Controls.Add(this.btnPictureDelete);
            this.panelPictureMenu.Name = "panelPictureMenu";
            // 
            // btnPictureCancel
            // 
            this.btnPictureCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.BackgroundImage = Properties.Resources.menu_btn_black;
            resources.ApplyResources(this.btnPictureCancel, "btnPictureCancel");
            this.btnPictureCancel.FlatAppearance.BorderSize = 0;
            this.btnPictureCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureCancel.ForeColor = System.Drawing.Color.White;
            this.btnPictureCancel.Name = "btnPictureCancel";
            this.btnPictureCancel.TabStop = false;
            this.btnPictureCancel.UseVisualStyleBackColor = false;
            this.btnPictureCancel.Click += new System.EventHandler(this.OnPictureButtonClick);
            this.btnPictureCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnPictureCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnPictureCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnPictureSelect
            // 
            this.btnPictureSelect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPictureSelect, "btnPictureSelect");
            this.btnPictureSelect.FlatAppearance.BorderSize = 0;
            this.btnPictureSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureSelect.ForeColor = System.Drawing.Color.White;
            this.btnPictureSelect.Name = "btnPictureSelect";
            this.btnPictureSelect.TabStop = false;
            this.btnPictureSelect.UseVisualStyleBackColor = false;
            this.btnPictureSelect.Click += new System.EventHandler(this.OnPictureButtonClick);
            this.btnPictureSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnPictureSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnPictureSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnPictureDelete
            // 
            this.btnPictureDelete.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnPictureDelete, "btnPictureDelete");
            this.btnPictureDelete.FlatAppearance.BorderSize = 0;
            this.btnPictureDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPictureDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPictureDelete.ForeColor = System.Drawing.Color.White;
            this.btnPictureDelete.Name = "btnPictureDelete";
            this.btnPictureDelete.TabStop = false;
            this.btnPictureDelete.UseVisualStyleBackColor = false;
            this.btnPictureDelete.Click += new System.EventHandler(this.OnPictureButtonClick);
            this.btnPictureDelete.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnPictureDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnPictureDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // textMemo
            // 
            resources.ApplyResources(this.textMemo, "textMemo");
            this.textMemo.ForeColor = System.Drawing.Color.Black;
            this.textMemo.Name = "textMemo";
            this.textMemo.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textBirthday
            // 
            resources.ApplyResources(this.textBirthday, "textBirthday");
            this.textBirthday.ForeColor = System.Drawing.Color.Black;
            this.textBirthday.Name = "textBirthday";
            this.textBirthday.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textAddress
            // 
            resources.ApplyResources(this.textAddress, "textAddress");
            this.textAddress.ForeColor = System.Drawing.Color.Black;
            this.textAddress.Name = "textAddress";
            this.textAddress.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textUrl
            // 
            resources.ApplyResources(this.textUrl, "textUrl");
            this.textUrl.ForeColor = System.Drawing.Color.Black;
            this.textUrl.Name = "textUrl";
            this.textUrl.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textCompany
            // 
            resources.ApplyResources(this.textCompany, "textCompany");
            this.textCompany.ForeColor = System.Drawing.Color.Black;
            this.textCompany.Name = "textCompany";
            this.textCompany.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // editMail3
            // 
            resources.ApplyResources(this.editMail3, "editMail3");
            this.editMail3.Name = "editMail3";
            this.editMail3.Tag = "2";
            this.editMail3.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // editMail2
            // 
            resources.ApplyResources(this.editMail2, "editMail2");
            this.editMail2.Name = "editMail2";
            this.editMail2.Tag = "1";
            this.editMail2.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // editMail1
            // 
            resources.ApplyResources(this.editMail1, "editMail1");
            this.editMail1.Name = "editMail1";
            this.editMail1.Tag = "0";
            this.editMail1.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // textGivenNameKana
            // 
            resources.ApplyResources(this.textGivenNameKana, "textGivenNameKana");
            this.textGivenNameKana.ForeColor = System.Drawing.Color.Black;
            this.textGivenNameKana.Name = "textGivenNameKana";
            this.textGivenNameKana.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // editPhone3
            // 
            resources.ApplyResources(this.editPhone3, "editPhone3");
            this.editPhone3.Name = "editPhone3";
            this.editPhone3.Tag = "2";
            this.editPhone3.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // editPhone2
            // 
            resources.ApplyResources(this.editPhone2, "editPhone2");
            this.editPhone2.Name = "editPhone2";
            this.editPhone2.Tag = "1";
            this.editPhone2.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // editPhone1
            // 
            resources.ApplyResources(this.editPhone1, "editPhone1");
            this.editPhone1.Name = "editPhone1";
            this.editPhone1.Tag = "0";
            this.editPhone1.ValueChanged += new ContactsEditItem.ChangeEventHandler(this.OnValueChanged);
            // 
            // textGivenName
            // 
            resources.ApplyResources(this.textGivenName, "textGivenName");
            this.textGivenName.ForeColor = System.Drawing.Color.Black;
            this.textGivenName.Name = "textGivenName";
            this.textGivenName.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textFamilyNameKana
            // 
            resources.ApplyResources(this.textFamilyNameKana, "textFamilyNameKana");
            this.textFamilyNameKana.ForeColor = System.Drawing.Color.Black;
            this.textFamilyNameKana.Name = "textFamilyNameKana";
            this.textFamilyNameKana.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textFamilyName
            // 
            resources.ApplyResources(this.textFamilyName, "textFamilyName");
            this.textFamilyName.ForeColor = System.Drawing.Color.Black;
            this.textFamilyName.Name = "textFamilyName";
            this.textFamilyName.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // ContactsEdit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPictureMenu);
            this.Controls.Add(this.panelType);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelEdit);
            resources.ApplyResources(this, "$this");
            this.Name = "ContactsEdit";
            this.panelEdit.ResumeLayout(false);
            this.panelScroll.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.panelOther.ResumeLayout(false);
            this.panelOther.PerformLayout();
            this.panelMail.ResumeLayout(false);
            this.panelNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelType.ResumeLayout(false);
            this.panelPictureMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created in InitializeComponent. The header panel2 holds OK, Cancel and the
        /// title; panelList holds the picture, name boxes and the phone, mail and other panels.
        /// </summary>
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelType;
        private System.Windows.Forms.Panel panelTypeList;
        private System.Windows.Forms.Panel panelScroll;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Panel panelList;
        private CustomTextBox textCompany;
        private CustomTextBox textGivenNameKana;
        private CustomTextBox textGivenName;
        private CustomTextBox textFamilyNameKana;
        private CustomTextBox textFamilyName;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panelOther;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private CustomTextBox textMemo;
        private CustomTextBox textBirthday;
        private CustomTextBox textAddress;
        private CustomTextBox textUrl;
        private System.Windows.Forms.Panel panelMail;
        /// <summary>
        /// Mail rows; editMails stores them in order 1, 2, 3 to match mails.
        /// </summary>
        private ContactsEditItem editMail3;
        private ContactsEditItem editMail2;
        private ContactsEditItem editMail1;
        private System.Windows.Forms.Panel panelNumber;
        /// <summary>
        /// Phone rows; editPhones stores them in order 1, 2, 3 to match phones.
        /// </summary>
        private ContactsEditItem editPhone3;
        private ContactsEditItem editPhone2;
        private ContactsEditItem editPhone1;
        /// <summary>
        /// Overlay with select, delete and cancel for the picture, shown by OnPictureClick and
        /// closed by OnPictureButtonClick.
        /// </summary>
        private System.Windows.Forms.Panel panelPictureMenu;
        private System.Windows.Forms.Button btnPictureSelect;
        private System.Windows.Forms.Button btnPictureDelete;
        private System.Windows.Forms.Button btnPictureCancel;
    }
}

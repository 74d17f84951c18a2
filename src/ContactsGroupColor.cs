/*
 * Lets the user pick a color for one contact group from a grid of colored picture boxes, preview
 * it on a sample button, and save it to the contact book. The constructor attaches a localized
 * tooltip to each swatch. The caller then calls setGroupIndex, which loads the group's name,
 * member count and current color into btnSample and resets selectColor. Clicking a swatch changes
 * selectColor and redraws the preview. OK runs setButtonColor with the stored groupIndex and
 * selectColor, then hands control back to the parent Contacts view; Cancel hands control back
 * without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// グループカラー設定画面
    /// </summary>
    public partial class ContactsGroupColor : UserControl
    {
        #region フィールド
        /// <summary>
        /// Group list view whose addGroupButton is called after a color is saved, so its buttons
        /// are rebuilt.
        /// </summary>
        private ContactsGroup contactsGroup;
        /// <summary>
        /// DataCommon color code chosen for the group. It is reset to
        /// DC_CONTACT_GROUP_COLOR_INITIAL by setGroupIndex and changed only by OnChangeColor, so
        /// pressing OK before clicking any swatch writes the initial value.
        /// </summary>
        private int selectColor;
        /// <summary>
        /// Contact book index of the group being edited. It is -1 while no group is loaded and set
        /// back to -1 after OK.
        /// </summary>
        private int groupIndex;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="contactsGroup"></param>
        public ContactsGroupColor(ContactsGroup contactsGroup)
        {
            InitializeComponent();
            this.contactsGroup = contactsGroup;
            // Stays -1 until setGroupIndex is called, so setButtonColor depends on that call
            // having happened first.
            this.groupIndex = -1;

            // Each swatch gets its own ToolTip whose text comes from EJGetString by key.
            ToolTip tip;
            tip = new ToolTip();
            tip.SetToolTip(this.colorLemon, EJGetString.getString("STR_S4_15_5"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorYellow, EJGetString.getString("STR_S4_15_6"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorMandarinOrange, EJGetString.getString("STR_S4_15_7"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorOrange, EJGetString.getString("STR_S4_15_8"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorBeige, EJGetString.getString("STR_S4_15_9"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorBrown, EJGetString.getString("STR_S4_15_10"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorOcher, EJGetString.getString("STR_S4_15_11"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorDarkBrown, EJGetString.getString("STR_S4_15_12"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorVermilion, EJGetString.getString("STR_S4_15_13"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorRed, EJGetString.getString("STR_S4_15_14"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorPeach, EJGetString.getString("STR_S4_15_15"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorReddishPurple, EJGetString.getString("STR_S4_15_16"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorPurple, EJGetString.getString("STR_S4_15_17"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorAqua, EJGetString.getString("STR_S4_15_18"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorYellowGreen, EJGetString.getString("STR_S4_15_19"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorGreen, EJGetString.getString("STR_S4_15_20"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorDarkGreen, EJGetString.getString("STR_S4_15_21"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorBlue, EJGetString.getString("STR_S4_15_22"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorUltramarine, EJGetString.getString("STR_S4_15_23"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorIndigo, EJGetString.getString("STR_S4_15_24"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorGray, EJGetString.getString("STR_S4_15_25"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorRusset, EJGetString.getString("STR_S4_15_26"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorBlack, EJGetString.getString("STR_S4_15_27"));
            tip = new ToolTip();
            tip.SetToolTip(this.colorWhite, EJGetString.getString("STR_S4_15_28"));
        }
        /// <summary>
        /// グループインデックス設定
        /// </summary>
        /// <param name="groupIndex"></param>
        public void setGroupIndex(int groupIndex)
        {
            DataCommon.DC_RESULT ret;
            IntPtr hContactGroup = IntPtr.Zero;

            // Kept so that setButtonColor later writes to the same group that is previewed here.
            this.groupIndex = groupIndex;

            string name;
            DataCommon dataCommon = DataCommon.getInstance();

            // Drops any earlier choice; until a swatch is clicked, this initial code is what OK
            // will save.
            this.selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_INITIAL;

            // Uses a temporary group handle: create it, fill it from the contact book, read from
            // it, and delete it at the end. Each failure is only logged, and the later steps still
            // run on the same handle.
            ret = dataCommon.ContactGroupCreate(ref hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupCreate error " + ret.ToString());
            }

            ret = dataCommon.ContactBookGetGroup(groupIndex, hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactBookGetGroup error " + ret.ToString());
            }

            string label = dataCommon.ContactGroupGetLabel(hContactGroup);
            int color = dataCommon.ContactGroupGetColor(hContactGroup);
            DataCommon.DC_CONTACT_GROUP_TYPE type = dataCommon.ContactGroupGetType(hContactGroup);

            // ContactBookGetContactCount takes no group argument, so the member count read next
            // depends on this setup call for the loaded group.
            ret = dataCommon.ContactBookSetupContact(hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactBookSetupContact error " + ret.ToString());
            }

            int memberCount = dataCommon.ContactBookGetContactCount();

            // Built-in group types show a localized name and custom groups show their stored
            // label, each followed by a new line and the member count in parentheses. For example,
            // a custom label "Work" with 3 members gives "Work", a new line, then "(3)". An
            // unknown type shows the "all" string with no count.
            switch (type)
            {
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
                    name = EJGetString.getString("STR_S4_2A_4") + Environment.NewLine + "(" + memberCount.ToString() + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
                    name = EJGetString.getString("STR_S4_2A_5") + Environment.NewLine + "(" + memberCount.ToString() + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
                    name = EJGetString.getString("STR_S4_2A_6") + Environment.NewLine + "(" + memberCount.ToString() + ")";
                    break;
                case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM:
                    name = label + Environment.NewLine + "(" + memberCount.ToString() + ")";
                    break;
                default:
                    name = EJGetString.getString("STR_S4_2A_4");
                    break;
            }

            // A stored color is drawn as a gradient from that color to white at the sample
            // button's size. The initial code means no color has been set, so the image is cleared
            // and the button shows its plain look.
            if (color != DataCommon.DC_CONTACT_GROUP_COLOR_INITIAL)
            {
                btnSample.Image = Gradation.CreateGradation(color, Color.White, btnSample.Width, btnSample.Height);
            }
            else
            {
                btnSample.Image = null;
            }

            btnSample.Text = name;

            // Releases the handle created above once every value has been read from it.
            ret = dataCommon.ContactGroupDelete(hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupDelete error " + ret.ToString());
            }
        }

        /// <summary>
        /// グループボタン色設定
        /// </summary>
        private void setButtonColor()
        {
            // Saves selectColor into the group at groupIndex. It loads the group into a new
            // handle, sets the color on the handle, writes the handle back with
            // ContactBookUpdateGroup, and deletes the handle. Each failing step is logged and the
            // next step still runs.
            DataCommon.DC_RESULT ret;
            IntPtr hContactGroup = IntPtr.Zero;

            DataCommon dataCommon = DataCommon.getInstance();

            ret = dataCommon.ContactGroupCreate(ref hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupCreate error " + ret.ToString());
            }

            ret = dataCommon.ContactBookGetGroup(groupIndex, hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactBookGetGroup error " + ret.ToString());
            }

            ret = dataCommon.ContactGroupSetColor(hContactGroup, selectColor);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupSetColor error " + ret.ToString());
            }

            ret = dataCommon.ContactBookUpdateGroup(hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactBookUpdateGroup error " + ret.ToString());
            }

            ret = dataCommon.ContactGroupDelete(hContactGroup);
            if (ret != DataCommon.DC_RESULT.DC_OK)
            {
                Log.Error("ContactGroupDelete error " + ret.ToString());
            }
        }
        #region イベントハンドラ
        //--------------------------------------
        //  ボタンハンドラ
        //--------------------------------------
        /// <summary>
        /// ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClick(Object sender, EventArgs e)
        {
            // OK and Cancel both use this handler, and it tells them apart by the control's Name.
            string name = ((Button)sender).Name;

            // The cast requires this control to be placed directly inside a Contacts control.
            Contacts contacts = (Contacts)this.Parent;

            if (name == this.btnOk.Name)
            {
                // The order matters: the color is saved first, and only then is the group view
                // shown and the group buttons rebuilt, so the rebuilt buttons read the new color.
                setButtonColor();
                contacts.showGroup();
                contactsGroup.addGroupButton();

                // Marks that no group is loaded until setGroupIndex is called again.
                groupIndex = -1;
            }
            else if (name == this.btnCancel.Name)
            {
                // Nothing is written here. The pending selectColor is replaced the next time
                // setGroupIndex runs.
                contacts.showGroup();
            }
        }
        /// <summary>
        /// 色切り替えボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChangeColor(Object sender, EventArgs e)
        {
            // Mouse clicks on a PictureBox arrive with MouseEventArgs, so any button other than
            // the left one is ignored. Clicks raised with other EventArgs types go through without
            // this check.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left)
                {
                    return;
                }
            }

            // Maps the swatch's designer Name to a DataCommon color code. A Name with no matching
            // case leaves selectColor unchanged, so renaming a swatch in the designer breaks its
            // selection silently.
            string name = ((PictureBox)sender).Name;

            switch (name)
            {
                case "colorLemon":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_LEMON;
                    break;
                case "colorYellow":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_YELLOW;
                    break;
                case "colorMandarinOrange":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_MANDARIN_ORANGE;
                    break;
                case "colorOrange":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_ORANGE;
                    break;
                case "colorBeige":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_BEIGE;
                    break;
                case "colorBrown":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_BROWN;
                    break;
                case "colorOcher":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_OCHER;
                    break;
                case "colorDarkBrown":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_DARK_BROWN;
                    break;
                case "colorVermilion":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_VERMILION;
                    break;
                case "colorRed":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_RED;
                    break;
                case "colorPeach":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_PEACH;
                    break;
                case "colorReddishPurple":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_REDDISH_PURPLE;
                    break;
                case "colorPurple":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_PURPLE;
                    break;
                case "colorAqua":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_AQUA;
                    break;
                case "colorYellowGreen":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_YELLOW_GREEN;
                    break;
                case "colorGreen":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_GREEN;
                    break;
                case "colorDarkGreen":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_DARK_GREEN;
                    break;
                case "colorBlue":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_BLUE;
                    break;
                case "colorUltramarine":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_ULTRAMARINE;
                    break;
                case "colorIndigo":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_INDIGO;
                    break;
                case "colorGray":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_GRAY;
                    break;
                case "colorRusset":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_RUSSET;
                    break;
                case "colorBlack":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_BLACK;
                    break;
                case "colorWhite":
                    selectColor = DataCommon.DC_CONTACT_GROUP_COLOR_WHITE;
                    break;

                default:
                    break;
            }

            // The preview is redrawn even for an unmatched name, using whatever selectColor
            // already holds.
            btnSample.Image = Gradation.CreateGradation(selectColor, Color.White, btnSample.Width, btnSample.Height);
        }

        /// <summary>
        /// Gives left-button press feedback. On btnSample, a preview image is darkened by 50. On OK
        /// and Cancel, the background is switched to the pressed image.
        /// </summary>
        private void OnButtonMouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;

            if (btn.Name == this.btnSample.Name)
            {
                if (btn.Image != null)
                {
                    // A btnSample without a preview image falls through and nothing changes.
                    btn.Image = Brightness.AdjustBrightness(btn.Image, -50);
                    return;
                }
            }
            else
            {
                btn.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common_on;
            }
        }

        /// <summary>
        /// Undoes the press feedback from OnButtonMouseDown. The sample image is brightened by 50,
        /// and OK and Cancel get their normal background back.
        /// </summary>
        private void OnButtonMouseUp(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Button btn = (Button)sender;

            if (btn.Name == this.btnSample.Name)
            {
                if (btn.Image != null)
                {
                    // This only makes sense paired with the -50 in OnButtonMouseDown; changing one
                    // amount without the other leaves the preview lighter or darker after each
                    // click.
                    btn.Image = Brightness.AdjustBrightness(btn.Image, 50);
                    return;
                }
            }
            else
            {
                btn.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
            }
        }

        /// <summary>
        /// Custom painting for OK and Cancel. The background image is stretched over the whole
        /// client area, and the text is drawn centered in the button's ForeColor at a 14.5-pixel
        /// font size.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            // BackgroundImage must be set on any button that uses this handler, because it is
            // drawn without a null check.
            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(btn.ForeColor);
            Font font = new Font("MS UI Gothic", (float)14.5, GraphicsUnit.Pixel);

            e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
            brush.Dispose();
        }

        #endregion
    }
}

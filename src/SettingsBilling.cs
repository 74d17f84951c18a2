/*
 * Shows a billing statement for one of three months: the base billing month and the two months
 * before it. ShowBillingInformation receives the login user info, stores it, labels the three
 * month tabs and checks the first tab. Checking a tab makes btnBillingDate_CheckedChanged build a
 * yyyyMM request and send it through OnsiteKasukonController. The reply comes back in
 * onDisplayBillingInfo, which fills the summary labels and the detail list, shows a no-billing
 * message, or hides the control and calls the relogin or settings callback. EnterWaitGUI locks the
 * buttons while a request is pending, and the reply paths call LeaveWaitGUI to unlock them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.Remoting.Messaging;


using _050Plus.Properties;

using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Linq;


namespace _050Plus
{
    public class SettingsBilling : UserControl
    {
        /// <summary>
        /// Called after the control hides itself when the reply has resCd E4000, or resCd E3018
        /// with errCd E0515.
        /// </summary>
        public delegate void OnMoveToReloginDelegate();
        /// <summary>
        /// Called after the control hides itself when the reply has a common onsite response code,
        /// or resCd E3018 with an errCd accepted by IsBackToSettingsErrorCode.
        /// </summary>
        public delegate void OnMoveToSettingsDelegate();

        /// <summary>
        /// The summary panel and detail list start hidden and stay hidden until a successful reply
        /// with data arrives. Either delegate may be null, because each is checked before it is
        /// called.
        /// </summary>
        public SettingsBilling(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate)
        {
            InitializeComponent();
            pnBillingSummary.Hide();
            lvBillingDetails.Hide();
            this.onMoveToReloginDelegate = onMoveToReloginDelegate;
            this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
        }

        /// <summary>
        /// Chooses the action by the sender's control Name, and only btnSettings is handled. The
        /// cast of Parent requires this control to be hosted directly in a SettingsManagement, or
        /// it throws InvalidCastException.
        /// </summary>
        private void OnButtonClick( Object sender,
                                    System.EventArgs e )
        {
            String sName = ((Button)sender).Name;
            switch( sName )
            {
            case "btnSettings":
                ((SettingsManagement)Parent).showManagement();
                LeaveWaitGUI();
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Sets up the three month tabs for the user's base billing month, then starts loading the
        /// base month. A demdBaseYM equal to NO_BILLING_MONTH stops early and leaves
        /// userInfoResponse unchanged. A malformed demdBaseYM makes ParseExact throw
        /// FormatException.
        /// </summary>
        public void ShowBillingInformation(OnsiteKasukonMessageParser.UserInfoResponse loginUserInfo)
        {
            LeaveWaitGUI();

            if (loginUserInfo.demdBaseYM == NO_BILLING_MONTH)
            {
                showNoBillingInfo();
                return;
            }

            userInfoResponse = loginUserInfo;
            billingDate = DateTime.ParseExact(loginUserInfo.demdBaseYM, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None); 
            // Resource keys go up by one per month, from STR_S6_3_10 for January to STR_S6_3_21
            // for December. Each earlier tab gets the key of the month before, wrapping from 10
            // back to 21. For February the tabs get 11, 10 and 21.
            switch (billingDate.Month)
            {
                case 1:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_10");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_21");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_20");
                    break;
                case 2:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_11");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_10");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_21");
                    break;
                case 3:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_12");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_11");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_10");
                    break;
                case 4:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_13");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_12");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_11");
                    break;
                case 5:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_14");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_13");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_12");
                    break;
                case 6:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_15");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_14");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_13");
                    break;
                case 7:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_16");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_15");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_14");
                    break;
                case 8:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_17");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_16");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_15");
                    break;
                case 9:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_18");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_17");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_16");
                    break;
                case 10:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_19");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_18");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_17");
                    break;
                case 11:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_20");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_19");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_18");
                    break;
                case 12:
                    btnCurrentMonth.Text = EJGetString.getString("STR_S6_3_21");
                    btnPreMonth.Text = EJGetString.getString("STR_S6_3_20");
                    btnPrePreMonth.Text = EJGetString.getString("STR_S6_3_19");
                    break;
            }

            // These values can be 0 or -1. For base month 01, nPreMonth is 0 and nPrePreMonth is
            // -1. The tab handler turns these into months 12 and 11 of the year before.
            nPreMonth = billingDate.Month - 1;
            nPrePreMonth = nPreMonth - 1;

            // Unchecking and then rechecking makes CheckedChanged fire even if the tab was already
            // checked, so a new request is always sent. The unchecking event does not send
            // anything, because the handler returns when Checked is false.
            if (btnCurrentMonth.Checked)
            {
                btnCurrentMonth.Checked = false;
            }
            btnCurrentMonth.Checked = true;
        }

        /// <summary>
        /// Puts the no-billing text in the status label and hides both the summary and the detail
        /// list.
        /// </summary>
        private void showNoBillingInfo()
        {
            lbBillingStatus.Text = EJGetString.getString("STR_S7_10B_15");
            pnBillingSummary.Hide();
            lvBillingDetails.Hide();
        }

        /// <summary>
        /// Returns true only for the seven errCd values listed. The caller checks this only when
        /// resCd is E3018.
        /// </summary>
        private bool IsBackToSettingsErrorCode(string strErrorCode)
        {
            switch (strErrorCode)
            {
                case "E0501":
                case "E0511":
                case "E0502":
                case "E0512":
                case "E0503":
                case "E0513":
                case "E0514":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Handles the reply to DisplayBillingInfo. A nonzero HTTP error code only unlocks the UI.
        /// A failed resCd is routed by its code. A reply whose errCd is E0516 goes on to the data
        /// path even if resCd failed, and there it is shown as no billing information.
        /// </summary>
        private void onDisplayBillingInfo(OnsiteKasukonMessageParser.DisplayBillingInfoResponse result)
        {
            if (result.nHTTTErrorCode != 0)
            {
                LeaveWaitGUI();
                return;
            }

            if (result.resCd != OnsiteKasukonMessageParser.RESPONSE_CODE_SUCCESS && result.errCd != "E0516")
            {
                LeaveWaitGUI();

                StringBuilder sbData = new StringBuilder(2);
                // The config value is read into a buffer whose capacity is 2. An empty value or
                // "0" means the password has not changed, and any other value means it has.
                DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, sbData, sbData.Capacity);
                bool passwordChanged = (string.IsNullOrEmpty(sbData.ToString()) || sbData.ToString() == "0") ? false : true;
                if (result.resCd == "E4000" && passwordChanged)
                {
                    // Both flags are reset to "0" only for E4000 when the password-changed flag
                    // was set, before the control moves to relogin.
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
                    DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
                }

                if (result.resCd == "E4000" || (result.resCd == "E3018" && result.errCd == "E0515"))
                {
                    // Invoke runs the hide and the callback on the control's UI thread. A resCd
                    // that matches none of these branches only unlocks the UI and returns.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Hide();

                        if (onMoveToReloginDelegate != null)
                        {
                            onMoveToReloginDelegate();
                        }
                    }));
                }
                else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) || (result.resCd == "E3018" && IsBackToSettingsErrorCode(result.errCd)))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Hide();

                        if (onMoveToSettingsDelegate != null)
                        {
                            onMoveToSettingsDelegate();
                        }
                    }));
                }
                else if (result.resCd == "E2000")
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        showNoBillingInfo();
                    }));
                }

                return;
            }


            // The success rendering runs only through Invoke, which places the label and list
            // updates on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (result.errCd == "E0516" ||
                            result.demdCnt == "0") //no billing information
                    {
                        // no billing information
                        showNoBillingInfo();
                        LeaveWaitGUI();
                        return;
                    }

                    pnBillingSummary.Show();
                    lvBillingDetails.Show();
                    tbDescription.Show();

                    StringBuilder sbPhone = new StringBuilder(64);
                    // The status label is set only if the phone number transform succeeds.
                    // Otherwise it keeps the empty text set by the tab handler.
                    if (DataCommon.getInstance().PhoneTransformNumber(MainForm.strMyNumber, sbPhone, sbPhone.Capacity) ==
                            E_PHONETRANSFORM_RESULT.E_PHONETRANSFORM_SUCCESS)
                    {
                        lbBillingStatus.Text = sbPhone.ToString() + " " + EJGetString.getString("STR_S7_10A_15");
                    }

                    // BeginUpdate stops repainting while the rows are cleared and added again, and
                    // EndUpdate repaints once. Clearing also removes the placeholder item loaded
                    // by the designer.
                    lvBillingDetails.BeginUpdate();
                    lvBillingDetails.Items.Clear();
                    lbBillingIDValue.Text = result.demdNo;
                    lbInquiryIDValue.Text = result.chargReferID;
                    DateTime tempDate = DateTime.ParseExact(result.demdYM, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None);
                    // Builds year, a resource suffix, the month padded to two digits and a second
                    // suffix. For demdYM "202403" this gives "2024", the suffix, "03" and the
                    // suffix.
                    lbBillingDateValue.Text = tempDate.Year.ToString() + EJGetString.getString("STR_S7_10B_17") + tempDate.Month.ToString("D2") + EJGetString.getString("STR_S7_10B_18");
                    // demdTotal is shown as the server's raw string followed by two resource
                    // suffixes. It is not parsed or formatted.
                    lbTotalAmountValue.Text = result.demdTotal + EJGetString.getString("STR_S7_10B_19") + EJGetString.getString("STR_S7_10B_20");
                    lvBillingDetails.View = System.Windows.Forms.View.Details;
                    ListViewItem item = null;

                    // Display following order number of server side
                    List<OnsiteKasukonMessageParser.DisplayBillingInfoResponse.BillingDetailsInfo> sortedDetails = result.billingDetailsInfos.OrderBy(c => Convert.ToInt32(c.showOrder)).ToList();
                    // Rows come from the first demdCnt entries after sorting by showOrder. demdCnt
                    // must not exceed the number of detail entries, or indexing sortedDetails throws.
                    for (int i = 0; i < Convert.ToInt32(result.demdCnt); i++)
                    {
                        // Each row shows three columns, in the order of the headers: name, tax
                        // name and amount.
                        item = new ListViewItem(new string[] { sortedDetails[i].demdName, sortedDetails[i].taxName, sortedDetails[i].demdSum });
                        lvBillingDetails.Items.Add(item);
                    }

                    lvBillingDetails.EndUpdate();
                    lvBillingDetails.Refresh();
                    LeaveWaitGUI();
                }));
            }
        }

        /// <summary>
        /// Fills each column header with a solid sandy-brown background, then draws its text with
        /// the default layout.
        /// </summary>
        private void lvBillingDetails_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.SandyBrown, e.Bounds);
            e.DrawText();
        }

        /// <summary>
        /// Left empty. In Details view with OwnerDraw set, each cell is painted by DrawSubItem
        /// instead.
        /// </summary>
        private void lvBillingDetails_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Draws only the cell text with default flags. No background or focus rectangle is painted
        /// here.
        /// </summary>
        private void lvBillingDetails_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            e.DrawText(flags);
        }

        /// <summary>
        /// Fires for the tab that is unchecked and for the tab that is newly checked. Both runs
        /// hide the details, clear the status and swap the tab image. Only the checked tab sends a
        /// request, and only after ShowBillingInformation has stored userInfoResponse.
        /// </summary>
        private void btnBillingDate_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = (RadioButton)sender;
            pnBillingSummary.Hide();
            lvBillingDetails.Hide();
            lbBillingStatus.Text = "";
            if (radioButton.Checked)
            {
                radioButton.BackgroundImage = global::_050Plus.Properties.Resources.settings_tab_common_on;
            }
            else
            {
                radioButton.BackgroundImage = global::_050Plus.Properties.Resources.settings_tab_common;
            }

            if (!radioButton.Checked ||
                    userInfoResponse == null)
            {
                return;
            }

            // The buttons stay disabled until onDisplayBillingInfo calls LeaveWaitGUI.
            EnterWaitGUI();
            OnsiteKasukonMessageParser.DisplayBillingInfoRequest requestData = new OnsiteKasukonMessageParser.DisplayBillingInfoRequest();
            requestData.bundleID = userInfoResponse.chargReferID;

            if (radioButton.Name == "btnCurrentMonth")
            {
                requestData.inDemdYM = userInfoResponse.demdBaseYM;
            }
            else if (radioButton.Name == "btnPreMonth")
            {
                // Wraps to the year before when the month offset is 0 or lower. For base month 02
                // of year Y this gives Y01. For base month 01 it gives 12 of year Y-1.
                requestData.inDemdYM = nPreMonth > 0 ?
                    billingDate.Year.ToString() + nPreMonth.ToString("D2") :
                    (billingDate.Year - 1).ToString() + (12 + nPreMonth).ToString("D2");
            }
            else if (radioButton.Name == "btnPrePreMonth")
            {
                // For base month 02, nPrePreMonth is 0, so this gives 12 of year Y-1. For base
                // month 01 it is -1, so this gives 11 of year Y-1.
                requestData.inDemdYM = nPrePreMonth > 0 ?
                    billingDate.Year.ToString() + nPrePreMonth.ToString("D2") :
                    (billingDate.Year - 1).ToString() + (12 + nPrePreMonth).ToString("D2");
            }

            OnsiteKasukonController controller = OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default);
            // The reply arrives later in onDisplayBillingInfo.
            controller.DisplayBillingInfo(requestData, onDisplayBillingInfo);
        }

        /// <summary>
        /// Only a left-button press switches to the pressed image. OnButtonMouseUp restores the
        /// normal image for any button.
        /// </summary>
        private void OnButtonMouseDown(Object sender,
                                            System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common_on;
        }

        private void OnButtonMouseUp(   Object sender, System.Windows.Forms.MouseEventArgs e )
        {
            ((Button)sender).BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// Stretches the button's current background image over the whole client area. It then
        /// draws the text centred both ways, in the button's ForeColor, with a fixed 14.5-pixel
        /// font, so the pressed and normal images set by the mouse handlers appear here.
        /// </summary>
        private void Button_Paint(  Object sender,
                                    PaintEventArgs e )
        {
            Button button = (Button)sender;

            // Draw background image.

            e.Graphics.DrawImage(   button.BackgroundImage, button.ClientRectangle );

            // Prepare for text

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush( button.ForeColor );

            Font control_font = new Font(   "MS UI Gothic", 14.5f, System.Drawing.GraphicsUnit.Pixel );
            // Draw text.
            e.Graphics.DrawString(  button.Text, control_font, brush,
                                    button.ClientRectangle,
                                    format );

            brush.Dispose();
        }

        /// <summary>
        /// When called from a thread other than the UI thread, it calls itself again through
        /// Invoke, which blocks until the UI thread has run it. It disables all four buttons so
        /// that a second request cannot start while one is pending.
        /// </summary>
        private void EnterWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnterWaitGUI();
                }));
            }
            else
            {
                btnSettings.Enabled = false;
                btnCurrentMonth.Enabled = false;
                btnPreMonth.Enabled = false;
                btnPrePreMonth.Enabled = false;
                UseWaitCursor = true;
            }
        }

        /// <summary>
        /// The reverse of EnterWaitGUI, using the same Invoke re-entry. It enables all four buttons
        /// and clears the wait cursor. Calling it when nothing is pending does no harm, because it
        /// only sets these values.
        /// </summary>
        private void LeaveWaitGUI()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    LeaveWaitGUI();
                }));
            }
            else
            {
                btnSettings.Enabled = true;
                btnCurrentMonth.Enabled = true;
                btnPreMonth.Enabled = true;
                btnPrePreMonth.Enabled = true;
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls, applies layout and text from the resources, and wires the events.
        /// The three month radio buttons share panel3, so only one can be checked at a time, and
        /// all three use btnBillingDate_CheckedChanged. OwnerDraw on the list view turns on the
        /// three draw handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsBilling));
            this.btnSettings = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnBillingSummary = new System.Windows.Forms.Panel();
            this.lbBillingID = new System.Windows.Forms.Label();
            this.lbInquiryID = new System.Windows.Forms.Label();
            this.lbBillingDate = new System.Windows.Forms.Label();
            this.lbTotalAmount = new System.Windows.Forms.Label();
            this.lbTotalAmountValue = new System.Windows.Forms.Label();
            this.lbBillingIDValue = new System.Windows.Forms.Label();
            this.lbBillingDateValue = new System.Windows.Forms.Label();
            this.lbInquiryIDValue = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCurrentMonth = new System.Windows.Forms.RadioButton();
            this.btnPreMonth = new System.Windows.Forms.RadioButton();
            this.btnPrePreMonth = new System.Windows.Forms.RadioButton();
            this.lvBillingDetails = new System.Windows.Forms.ListView();
            this.ChargeBreakdown = new System.Windows.Forms.ColumnHeader();
            this.TaxCategory = new System.Windows.Forms.ColumnHeader();
            this.Amount = new System.Windows.Forms.ColumnHeader();
            this.tbDescription = new System.Windows.Forms.Label();
            this.lbBillingStatus = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnBillingSummary.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.pnBillingSummary);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lvBillingDetails);
            this.panel1.Controls.Add(this.tbDescription);
            this.panel1.Controls.Add(this.lbBillingStatus);
            this.panel1.Name = "panel1";
            // 
            // pnBillingSummary
            // 
            this.pnBillingSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnBillingSummary.Controls.Add(this.lbBillingID);
            this.pnBillingSummary.Controls.Add(this.lbInquiryID);
            this.pnBillingSummary.Controls.Add(this.lbBillingDate);
            this.pnBillingSummary.Controls.Add(this.lbTotalAmount);
            this.pnBillingSummary.Controls.Add(this.lbTotalAmountValue);
            this.pnBillingSummary.Controls.Add(this.lbBillingIDValue);
            this.pnBillingSummary.Controls.Add(this.lbBillingDateValue);
            this.pnBillingSummary.Controls.Add(this.lbInquiryIDValue);
            resources.ApplyResources(this.pnBillingSummary, "pnBillingSummary");
            this.pnBillingSummary.Name = "pnBillingSummary";
            // 
            // lbBillingID
            // 
            this.lbBillingID.BackColor = System.Drawing.Color.PaleGreen;
            this.lbBillingID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingID, "lbBillingID");
            this.lbBillingID.Name = "lbBillingID";
            // 
            // lbInquiryID
            // 
            this.lbInquiryID.BackColor = System.Drawing.Color.PaleGreen;
            this.lbInquiryID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbInquiryID, "lbInquiryID");
            this.lbInquiryID.Name = "lbInquiryID";
            // 
            // lbBillingDate
            // 
            this.lbBillingDate.BackColor = System.Drawing.Color.PaleGreen;
            this.lbBillingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingDate, "lbBillingDate");
            this.lbBillingDate.Name = "lbBillingDate";
            // 
            // lbTotalAmount
            // 
            this.lbTotalAmount.BackColor = System.Drawing.Color.PaleGreen;
            this.lbTotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbTotalAmount, "lbTotalAmount");
            this.lbTotalAmount.Name = "lbTotalAmount";
            // 
            // lbTotalAmountValue
            // 
            this.lbTotalAmountValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbTotalAmountValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbTotalAmountValue, "lbTotalAmountValue");
            this.lbTotalAmountValue.Name = "lbTotalAmountValue";
            // 
            // lbBillingIDValue
            // 
            this.lbBillingIDValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbBillingIDValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingIDValue, "lbBillingIDValue");
            this.lbBillingIDValue.Name = "lbBillingIDValue";
            // 
            // lbBillingDateValue
            // 
            this.lbBillingDateValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbBillingDateValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbBillingDateValue, "lbBillingDateValue");
            this.lbBillingDateValue.Name = "lbBillingDateValue";
            // 
            // lbInquiryIDValue
            // 
            this.lbInquiryIDValue.BackColor = System.Drawing.SystemColors.Window;
            this.lbInquiryIDValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbInquiryIDValue, "lbInquiryIDValue");
            this.lbInquiryIDValue.Name = "lbInquiryIDValue";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnCurrentMonth);
            this.panel3.Controls.Add(this.btnPreMonth);
            this.panel3.Controls.Add(this.btnPrePreMonth);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnCurrentMonth
            // 
            resources.ApplyResources(this.btnCurrentMonth, "btnCurrentMonth");
            this.btnCurrentMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.FlatAppearance.BorderSize = 0;
            this.btnCurrentMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCurrentMonth.ForeColor = System.Drawing.Color.White;
            this.btnCurrentMonth.Name = "btnCurrentMonth";
            this.btnCurrentMonth.UseVisualStyleBackColor = false;
            this.btnCurrentMonth.CheckedChanged += new System.EventHandler(this.btnBillingDate_CheckedChanged);
            // 
            // btnPreMonth
            // 
            resources.ApplyResources(this.btnPreMonth, "btnPreMonth");
            this.btnPreMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FlatAppearance.BorderSize = 0;
            this.btnPreMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.ForeColor = System.Drawing.Color.White;
            this.btnPreMonth.Name = "btnPreMonth";
            this.btnPreMonth.UseVisualStyleBackColor = false;
            this.btnPreMonth.CheckedChanged += new System.EventHandler(this.btnBillingDate_CheckedChanged);
            // 
            // btnPrePreMonth
            // 
            resources.ApplyResources(this.btnPrePreMonth, "btnPrePreMonth");
            this.btnPrePreMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.FlatAppearance.BorderSize = 0;
            this.btnPrePreMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrePreMonth.ForeColor = System.Drawing.Color.White;
            this.btnPrePreMonth.Name = "btnPrePreMonth";
            this.btnPrePreMonth.UseVisualStyleBackColor = false;
            this.btnPrePreMonth.CheckedChanged += new System.EventHandler(this.btnBillingDate_CheckedChanged);
            // 
            // lvBillingDetails
            // 
            this.lvBillingDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvBillingDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChargeBreakdown,
            this.TaxCategory,
            this.Amount});
            resources.ApplyResources(this.lvBillingDetails, "lvBillingDetails");
            this.lvBillingDetails.FullRowSelect = true;
            this.lvBillingDetails.GridLines = true;
            this.lvBillingDetails.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvBillingDetails.Items")))});
            this.lvBillingDetails.Name = "lvBillingDetails";
            this.lvBillingDetails.OwnerDraw = true;
            this.lvBillingDetails.UseCompatibleStateImageBehavior = false;
            this.lvBillingDetails.View = System.Windows.Forms.View.Details;
            this.lvBillingDetails.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lvBillingDetails_DrawColumnHeader);
            this.lvBillingDetails.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvBillingDetails_DrawItem);
            this.lvBillingDetails.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lvBillingDetails_DrawSubItem);
            // 
            // ChargeBreakdown
            // 
            resources.ApplyResources(this.ChargeBreakdown, "ChargeBreakdown");
            // 
            // TaxCategory
            // 
            resources.ApplyResources(this.TaxCategory, "TaxCategory");
            // 
            // Amount
            // 
            resources.ApplyResources(this.Amount, "Amount");
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.BackColor = System.Drawing.Color.Transparent;
            this.tbDescription.Name = "tbDescription";
            // 
            // lbBillingStatus
            // 
            this.lbBillingStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbBillingStatus, "lbBillingStatus");
            this.lbBillingStatus.Name = "lbBillingStatus";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsBilling
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsBilling";
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnBillingSummary.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// demdBaseYM is compared with this value to detect that the user has no billing month.
        /// </summary>
        private static readonly string NO_BILLING_MONTH = "000000";

        /// <summary>
        /// Set from demdBaseYM. Because ParseExact reads only year and month, it is the first day
        /// of that month.
        /// </summary>
        private DateTime billingDate;
        /// <summary>
        /// Base month minus one, and base month minus two for nPrePreMonth. Either may be 0 or
        /// negative. The tab handler wraps them to the year before.
        /// </summary>
        private Int32 nPreMonth;
        private Int32 nPrePreMonth;

        /// <summary>
        /// Null until ShowBillingInformation receives a real billing month. While it is null, the
        /// tab handler sends no request.
        /// </summary>
        OnsiteKasukonMessageParser.UserInfoResponse userInfoResponse;
        private OnMoveToReloginDelegate onMoveToReloginDelegate;
        private OnMoveToSettingsDelegate onMoveToSettingsDelegate;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbBillingStatus;
        private System.Windows.Forms.RadioButton btnCurrentMonth;
        private System.Windows.Forms.RadioButton btnPreMonth;
        private System.Windows.Forms.RadioButton btnPrePreMonth;
        private System.Windows.Forms.Label lbBillingID;
        private System.Windows.Forms.Label lbTotalAmount;
        private System.Windows.Forms.Label lbBillingDate;
        private System.Windows.Forms.Label lbInquiryID;
        private System.Windows.Forms.Label lbBillingIDValue;
        private System.Windows.Forms.Label lbTotalAmountValue;
        private System.Windows.Forms.Label lbBillingDateValue;
        private System.Windows.Forms.Label lbInquiryIDValue;
        private System.Windows.Forms.Label tbDescription;
        private System.Windows.Forms.ListView lvBillingDetails;
        private System.Windows.Forms.ColumnHeader ChargeBreakdown;
        private System.Windows.Forms.ColumnHeader TaxCategory;
        private System.Windows.Forms.ColumnHeader Amount;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnBillingSummary;
    }
}

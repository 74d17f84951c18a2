/*
 * Runs the contacts settings page: going back to the settings screen, importing contacts from a
 * CSV file, exporting them to one, and wiping the contact book. All four buttons share one Click
 * handler that dispatches on the control's Name, so the names set in InitializeComponent must
 * match the strings compared there. Import and delete end with mainForm.setContacts so the main
 * form reloads the contacts. Import and export outcomes appear in non-modal popups through
 * resultDialog. Deletion drives DataCommon through two scratch handles that are created once,
 * reused for every item, and released at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsContacts : UserControl
    {
        /// <summary>
        /// Form passed in by the constructor and used only to refresh its contacts; dialog owners
        /// come from Program.GetMainForm() instead.
        /// </summary>
        private MainForm mainForm;

        public SettingsContacts(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Asks for a file and hands its path to DataCommon.CsvImport. A result of zero or more is
        /// the imported count, so 12 shows STR_S6_11_16 + "12" + STR_S6_11_15; a negative result is
        /// an error code that is logged.
        /// </summary>
        private void csvImport()
        {
            OpenFileDialog dlg = Program.GetMainForm().openfileDialog("contacts.csv", @"C:\", "(*.csv)|*.csv", EJGetString.getString("STR_S6_11_4"));
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // EndsWith here is case-sensitive, so a name such as "CONTACTS.CSV" returns without
            // any message.
            if (!dlg.FileName.EndsWith(".csv"))
            {
                return;
            }

            int num = DataCommon.getInstance().CsvImport(dlg.FileName);
            if (num >= 0)
            {
                resultDialog(EJGetString.getString("STR_S6_11_16") + num.ToString() + EJGetString.getString("STR_S6_11_15"));
                // The main form is refreshed only after a successful import.
                mainForm.setContacts();
            }
            else
            {
                resultDialog(EJGetString.getString("STR_S6_11_18"));
                Log.Error("CsvImport error " + num.ToString());
            }
        }

        /// <summary>
        /// Mirrors csvImport with CsvExport. There is no refresh afterwards because exporting only
        /// reads the contact book.
        /// </summary>
        private void csvExport()
        {
            SaveFileDialog dlg = Program.GetMainForm().savefileDialog("contacts.csv", @"C:\", "(*.csv)|*.csv", EJGetString.getString("STR_S6_11_5"));
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (!dlg.FileName.EndsWith(".csv"))
            {
                return;
            }

            int num = DataCommon.getInstance().CsvExport(dlg.FileName);
            if (num >= 0)
            {
                resultDialog(EJGetString.getString("STR_S6_11_17") + num.ToString() + EJGetString.getString("STR_S6_11_15"));
            }
            else
            {
                resultDialog(EJGetString.getString("STR_S6_11_19"));
                Log.Error("CsvExport error " + num.ToString());
            }
        }

        /// <summary>
        /// Deletes every contact and every custom group after a Yes/No confirmation. Groups that
        /// are not custom are kept, and their color is reset instead.
        /// </summary>
        private void deleteAllContacts()
        {
            CommonDialog commonDialog = new CommonDialog(EJGetString.getString("STR_S6_11_DELETE_TITLE"), EJGetString.getString("STR_S6_11_DELETE_CONFIRM"), EJGetString.getString("STR_C_YES"), EJGetString.getString("STR_C_NO"));
            commonDialog.Owner = Program.GetMainForm();
            commonDialog.ShowDialog();
            // Closing the dialog or choosing No leaves the contact book untouched.
            if (commonDialog.DialogResult != DialogResult.Yes)
            {
                return;
            }

            DataCommon dataCommon = DataCommon.getInstance();
            // These are two scratch handles. pContact holds a contact from ContactCreate and
            // pGroup a group from ContactGroupCreate. Failures along the way are logged
            // but never stop the run.
            IntPtr pContact = IntPtr.Zero;
            IntPtr pGroup = IntPtr.Zero;

            DataCommon.DC_RESULT result = dataCommon.ContactGroupCreate(ref pGroup);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                Log.Error("ContactGroupCreate error " + result.ToString());
            }

            result = dataCommon.ContactCreate(ref pContact);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                Log.Error("ContactCreate error " + result.ToString());
            }

            // Group 0 is loaded into pGroup and passed to ContactBookSetupContact, and the contact
            // count below is read only after that setup.
            result = dataCommon.ContactBookGetGroup(0, pGroup);

            if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                Log.Error("ContactBookGetGroup error value = " + 0.ToString() + " " + result.ToString());
            }

            result = dataCommon.ContactBookSetupContact(pGroup);
            if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
            {
                Log.Error("ContactBookSetupContact error " + result.ToString());
            }

            // すべてのアドレス帳を削除する
            int nContactCount = dataCommon.ContactBookGetContactCount();
            Log.Debug("ContactBookGetContactCount = \"" + nContactCount.ToString() + "\"");
            // Each index from 0 to count-1 is read into the reused pContact handle and then
            // deleted. A failed step is logged and the loop moves on to the next index.
            for (int i = 0; i < nContactCount; i++)
            {
                result = dataCommon.ContactBookGetContact(i, pContact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    Log.Error("ContactBookGetContact error value = " + i.ToString() + " " + result.ToString());
                }

                result = dataCommon.ContactBookDeleteContact(pContact);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    Log.Error("ContactBookDeleteContact error value = " + i.ToString() + " " + result.ToString());
                }
            }

            // すべてのアドレス帳のグループを削除する
            int nGroupCount = dataCommon.ContactBookGetGroupCount();
            Log.Debug("ContactBookGetGroupCount = \"" + nGroupCount.ToString() + "\"");
            int j = 0;
            // A custom group is deleted by index, then the count is re-read and j returns to 0 so
            // the scan restarts on the shifted list. For example, with groups [default, custom,
            // custom], index 1 is deleted twice and the default group is reset on each pass before
            // the loop ends at count 1. A failed get or delete ends the loop.
            while (nGroupCount > 0 && nGroupCount > j)
            {
                result = dataCommon.ContactBookGetGroup(j, pGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    Log.Error("ContactBookGetGroup error value = " + j.ToString() + " " + result.ToString());
                    break;
                }

                DataCommon.DC_CONTACT_GROUP_TYPE groupType = dataCommon.ContactGroupGetType(pGroup);
                Log.Debug("ContactGroupGetType = \"" + groupType.ToString() + "\"");
                if (groupType == DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_CUSTOM)
                {
                    result = dataCommon.ContactBookDeleteGroupByIndex(j);
                    if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                    {
                        Log.Error("ContactBookDeleteGroupByIndex error value = " + j.ToString() + " " + result.ToString());
                        break;
                    }

                    nGroupCount = dataCommon.ContactBookGetGroupCount();
                    j = 0;
                    continue;
                }

                // 削除できないはずなので、色だけ変更する
                int groupColor = dataCommon.ContactGroupGetColor(pGroup);
                Log.Debug("ContactGroupGetColor = \"" + groupColor.ToString() + "\"");
                result = dataCommon.ContactGroupSetColor(pGroup, DataCommon.DC_CONTACT_GROUP_COLOR_INITIAL);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    Log.Error("ContactGroupSetColor error value = " + j.ToString() + " " + result.ToString());
                }

                result = dataCommon.ContactBookUpdateGroup(pGroup);
                if (result != DataCommon.DC_RESULT.DC_RESULT_OK)
                {
                    Log.Error("ContactBookUpdateGroup error " + result.ToString());
                }

                j++;
            }

            // Both scratch handles are released before the main form reloads the contacts.
            dataCommon.ContactGroupDelete(pGroup);
            dataCommon.ContactDelete(pContact);
            mainForm.setContacts();
        }

        /// <summary>
        /// Marshals onto the UI thread with Invoke when called from another thread. Show is
        /// non-modal, so the caller continues without waiting for the popup to close.
        /// </summary>
        private void resultDialog(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate
                {
                    CommonDialog commonDialog2 = new CommonDialog("", message, "");
                    commonDialog2.Owner = Program.GetMainForm();
                    commonDialog2.Show();
                }));
                return;
            }

            CommonDialog commonDialog = new CommonDialog("", message, "");
            commonDialog.Owner = Program.GetMainForm();
            commonDialog.Show();
        }

        /// <summary>
        /// Dispatches on the Name string. The btnSettings branch casts Parent to Settings, so this
        /// control must sit directly inside a Settings control, or an InvalidCastException is
        /// thrown.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnSettings")
            {
                ((Settings)Parent).showSettings();
            }
            else if (name == "btnImport")
            {
                csvImport();
            }
            else if (name == "btnExport")
            {
                csvExport();
            }
            else if (name == "btnDeleteAllContacts")
            {
                deleteAllContacts();
            }
        }

        /// <summary>
        /// Only a left press swaps in the pressed image. The release handler restores
        /// header_btn_common on any button, including Import and Export.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Button)sender).BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Properties.Resources.header_btn_common;
        }

        /// <summary>
        /// Stretches the button's background image over its client area, then draws its text
        /// centered in both directions with a fixed 14.5-pixel font, ignoring the button's own
        /// Font.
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

        /// <summary>
        /// Unlike resultDialog, a call from another thread is queued with BeginInvoke, which
        /// re-enters this method on the UI thread and returns at once; the error dialog itself is
        /// modal.
        /// </summary>
        private void showErrorMessageBox(string strErrorMessage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    showErrorMessageBox(strErrorMessage);
                }));
                return;
            }

            CommonDialog commonDialog = new CommonDialog(EJGetString.getString("STR_C_ERR"), strErrorMessage, "");
            commonDialog.Owner = Program.GetMainForm();
            commonDialog.ShowDialog();
        }

        /// <summary>
        /// Sets the static MainForm.bControlLogin flag, shows the wait cursor over the body and
        /// disables import and export. LeaveWaitGUI undoes these steps and clears the flag last, so
        /// the two are meant to be called as a pair.
        /// </summary>
        private void EnterWaitGUI()
        {
            MainForm.bControlLogin = true;
            pnBody.UseWaitCursor = true;
            btnImport.Enabled = false;
            btnExport.Enabled = false;
        }

        private void LeaveWaitGUI()
        {
            pnBody.UseWaitCursor = false;
            btnImport.Enabled = true;
            btnExport.Enabled = true;
            MainForm.bControlLogin = false;
        }
    }
}

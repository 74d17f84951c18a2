/*
 * Builds the send-log page with the SetupPage layout: a header back button, three labels and a
 * send button. Send writes out the in-memory log and packs the log zips into one package. It then
 * opens the default mail handler through a mailto link whose body names the support code and the
 * package path, and shows a modal dialog with the path. Back asks the parent Settings to close the
 * page. The mail address and support code labels are re-read from MainForm each time visibility
 * changes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Send-log page, shown while the send-log period runs. It packs the password-protected log
    /// zips into one package and opens a mail to the support address with the support code.
    /// </summary>
    public class SettingsSendLog : UserControl
    {
        /// <summary>
        /// This is the header's back button made by SetupPage.Build, looked up by name, not a
        /// separate button.
        /// </summary>
        private Button btnSettings;
        private Label lbMailAddress;
        private Label lbSupportCode;
        private Button btnSend;
        /// <summary>
        /// Non-null only while the result dialog from sendLog is open; DisposeDialog clears it.
        /// </summary>
        private CommonDialog dialog = null;

        public SettingsSendLog()
        {
            InitializeComponent();
            // VisibleChanged fires on hide as well as show, so both labels are refreshed either
            // way, replacing the texts set in InitializeComponent.
            VisibleChanged += (sender, e) =>
            {
                lbMailAddress.Text = MainForm.strLogMailAddress;
                lbSupportCode.Text = EJGetString.getString("STR_S6_12_4") + " " + getSupportCode();
            };
        }

        /// <summary>
        /// The debug file's log-password, or the code of the month.
        /// </summary>
        private static string getSupportCode()
        {
            // The fallback is padded to four digits, e.g. 42 gives "0042".
            return MainForm.LogPassword.Length != 0 ? MainForm.LogPassword : Log.getLogSendPassword().ToString("0000");
        }

        public void settingButtonControl(bool enable)
        {
            btnSend.Enabled = enable;
            btnSettings.Enabled = enable;
        }

        /// <summary>
        /// Closes the result dialog, when the page closes or the send-log period ends.
        /// </summary>
        public void DisposeDialog()
        {
            if (dialog != null)
            {
                dialog.Close();
                dialog.Dispose();
                dialog = null;
            }
        }

        /// <summary>
        /// Both buttons are off while the log is written out and packed, and back on before any
        /// message.
        /// </summary>
        private void sendLog()
        {
            settingButtonControl(false);
            Log.ForceOutputMemory();
            string package = Log.CreateLogZipFile();
            settingButtonControl(true);
            // An empty path means no package was made, so only the error is shown and no mail is
            // opened.
            if (package.Length == 0)
            {
                MainForm.ErrorDialog(EJGetString.getString("STR_S6_12_6"), 0);
                return;
            }
            // Uri.EscapeDataString below turns the newlines and spaces into percent escapes, e.g.
            // "\n" into %0A, so the body holds together inside the mailto URI.
            string body = EJGetString.getString("STR_S6_12_MBODY1") + "\n" + EJGetString.getString("STR_S6_12_MBODY2") + " " + getSupportCode()
                + "\n" + EJGetString.getString("STR_S6_12_MBODY3") + " " + package + "\n" + EJGetString.getString("STR_S6_12_MBODY4")
                + "\n" + EJGetString.getString("STR_S6_12_MBODY5");
            try
            {
                Process.Start("mailto:" + MainForm.strLogMailAddress + "?subject=" + Uri.EscapeDataString(EJGetString.getString("STR_S6_12_SUB"))
                    + "&body=" + Uri.EscapeDataString(body));
            }
            catch (Exception ex)
            {
                // A failed launch is only logged; the result dialog with the package path still
                // follows.
                Log.AplExLog("SettingsSendLog:mailto", ex);
            }
            dialog = new CommonDialog(EJGetString.getString("STR_S6_12_7"), EJGetString.getString("STR_S6_12_8") + "\n" + package, "");
            dialog.Owner = Program.GetMainForm();
            dialog.ShowDialog();
            // If the dialog was already closed through DisposeDialog, the field is null and this
            // does nothing.
            DisposeDialog();
        }

        /// <summary>
        /// Any sender other than btnSend is the header back button.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            if (sender == btnSend)
            {
                sendLog();
            }
            else
            {
                ((Settings)Parent).closeSendLog();
            }
        }

        private void InitializeComponent()
        {
            Panel content = SetupPage.Build(this, "SettingsSendLog", "STR_S6_12_1", "STR_S6_12_2", OnButtonClick);
            btnSettings = (Button)Controls.Find("btnBack", true)[0];
            SetupPage.AddLabel(content, "STR_S6_12_3", 16, 16, 288, 96);
            lbMailAddress = SetupPage.AddLabel(content, "STR_S6_12_10", 16, 120, 288, 24);
            lbSupportCode = SetupPage.AddLabel(content, "STR_S6_12_4", 16, 152, 288, 24);
            btnSend = SetupPage.AddButton(content, "btnSend", "STR_S6_12_5", Properties.Resources.startup_btn_blue, Properties.Resources.startup_btn_blue_on, 60, 192, 200, 40, OnButtonClick);
        }
    }
}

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
        private Button btnSettings;
        private Label lbMessage;
        private Label lbMailAddress;
        private Label lbSupportCode;
        private Button btnSend;
        private CommonDialog dialog = null;

        public SettingsSendLog()
        {
            InitializeComponent();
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

        private void sendLog()
        {
            settingButtonControl(false);
            Log.ForceOutputMemory();
            string package = Log.CreateLogZipFile();
            settingButtonControl(true);
            if (package.Length == 0)
            {
                MainForm.ErrorDialog(EJGetString.getString("STR_S6_12_6"), 0);
                return;
            }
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
                Log.AplExLog("SettingsSendLog:mailto", ex);
            }
            dialog = new CommonDialog(EJGetString.getString("STR_S6_12_7"), EJGetString.getString("STR_S6_12_8") + "\n" + package, "");
            dialog.Owner = Program.GetMainForm();
            dialog.ShowDialog();
            DisposeDialog();
        }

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
            lbMessage = new Label();
            lbMailAddress = new Label();
            lbSupportCode = new Label();
            btnSend = new Button();
            SuspendLayout();
            btnSettings = this.AddHeader(EJGetString.getString("STR_S6_12_2"), EJGetString.getString("STR_S6_12_1"), OnButtonClick);
            lbMessage.SetBounds(16, 64, 368, 96);
            lbMessage.Text = EJGetString.getString("STR_S6_12_3");
            lbMailAddress.SetBounds(16, 168, 368, 24);
            lbSupportCode.SetBounds(16, 200, 368, 24);
            btnSend.Name = "btnSend";
            btnSend.SetBounds(100, 240, 200, 40);
            btnSend.Text = EJGetString.getString("STR_S6_12_5");
            btnSend.Click += OnButtonClick;
            Controls.Add(lbMessage);
            Controls.Add(lbMailAddress);
            Controls.Add(lbSupportCode);
            Controls.Add(btnSend);
            Name = "SettingsSendLog";
            Size = new Size(400, 560);
            ResumeLayout(false);
        }
    }
}

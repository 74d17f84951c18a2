/*
 * Shows a modal yes/no question with a separate question line and message line; null or empty
 * arguments keep the designer resource text. The two buttons set DialogResult to Yes or No, which
 * closes the modal form, and a title-bar close is turned into Cancel.
 */
using System;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class WarningDialog : Form
    {
        public WarningDialog(string title, string question, string message, string positive, string negative)
        {
            InitializeComponent();

            panelSelect.Show();

            if (title != null && title != "")
            {
                Text = title;
            }

            if (question != null && question != "")
            {
                labelQuestion.Text = question;
            }

            if (message != null && message != "")
            {
                labelMessage.Text = message;
            }

            if (positive != null && positive != "")
            {
                btnPositive.Text = positive;
            }

            if (negative != null && negative != "")
            {
                btnNegative.Text = negative;
            }
        }

        /// <summary>
        /// Only the two choice buttons are wired here, and dispatch depends on their designer
        /// names.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "btnPositive")
            {
                DialogResult = DialogResult.Yes;
            }
            else if (name == "btnNegative")
            {
                DialogResult = DialogResult.No;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112) // WM_SYSCOMMAND
            {
                if ((m.WParam.ToInt64() & 0xFFF0) == 0xF060) // SC_CLOSE
                {
                    // Setting Cancel closes the modal dialog by itself, so returning here keeps
                    // the default close handling from running as well.
                    DialogResult = DialogResult.Cancel;
                    return;
                }
            }
            base.WndProc(ref m);
        }
    }
}

/*
 * Shows a modal message box in one of two layouts: a two-button choice (panelSelect, optionally
 * with a clickable link) or a single acknowledge button (panelSingle). The constructor that is
 * called sets isSingle and decides which panel is visible. Null or empty arguments leave the text
 * that the designer resources supplied. In choice mode, button clicks and the title-bar close
 * become DialogResult.Yes, No or Cancel; in single mode the dialog just closes.
 */
using System;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class CommonDialog : Form
    {
        /// <summary>
        /// Read by WndProc to decide whether a title-bar close sets Cancel or just closes, so it
        /// must match the visible panel.
        /// </summary>
        private bool isSingle = false;
        /// <summary>
        /// Stays empty unless the link constructor gets link text, so by default OnLinkClicked does
        /// nothing.
        /// </summary>
        private string m_linkUrl = "";

        public CommonDialog(string title, string message, string positive, string negative)
        {
            InitializeComponent();
            isSingle = false;
            panelSingle.Hide();
            panelSelect.Show();

            if (title != null && title != "")
            {
                Text = title;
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
        
        public CommonDialog(string title, string message, string Linkmessage, string LinkUrl, string positive, string negative)
        {
            InitializeComponent();
            isSingle = false;
            panelSingle.Hide();
            panelSelect.Show();

            if (title != null && title != "")
            {
                Text = title;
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
            if (Linkmessage != null && Linkmessage != "")
            {
                // The link is made visible only when link text is given; otherwise its visibility
                // comes from the designer resources.
                linkLabel.Visible = true;
                linkLabel.Text = Linkmessage;
                m_linkUrl = LinkUrl;
            }
        }
        
        public CommonDialog(string title, string message, string ok)
        {
            InitializeComponent();
            isSingle = true;

            if (title != null && title != "")
            {
                Text = title;
            }

            if (message != null && message != "")
            {
                labelMessage.Text = message;
            }

            if (ok != null && ok != "")
            {
                btnOk.Text = ok;
            }

            panelSelect.Hide();
            panelSingle.Show();
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // Dispatch is on the designer-assigned Name, so renaming a button in the designer
            // breaks it. Setting DialogResult on a form shown with ShowDialog also closes that
            // form, which is how the two choice buttons end the dialog.
            string name = ((Button)sender).Name;
            if (name == "btnOk")
            {
                this.Close();
            }
            else if (name == "btnPositive")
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
                    // In single mode the window just closes. In choice mode Cancel is set, which
                    // closes the modal dialog and lets the caller tell a dismissal apart from Yes
                    // or No. Returning skips the default close handling.
                    if (isSingle)
                    {
                        this.Close();
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                    return;
                }
            }
            base.WndProc(ref m);
        }
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_linkUrl != "")
            {
                try
                {
                    // Hands the URL to the shell; any exception from the launch is discarded and
                    // the dialog stays open.
                    System.Diagnostics.Process.Start(m_linkUrl);
                }
                catch
                {
                }
            }
        }
    }
}

/*
 * Builds a fixed dialog in code with a message label and two buttons, each closing the form with
 * its own DialogResult. The public constructor fills it from string keys with OK and Cancel. The
 * protected one lets a subclass supply other texts and results. Any action on OK is left to the
 * caller that reads the result of ShowDialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Notice that a newer version can be downloaded: OK opens the download page.
    /// </summary>
    public class UpdateNotify : Form
    {
        public UpdateNotify()
            : this(EJGetString.getString("STR_S8_1_1"), EJGetString.getString("STR_S8_1_2"),
                   EJGetString.getString("STR_S8_1_3"), EJGetString.getString("STR_C_CANCEL"), DialogResult.OK, DialogResult.Cancel)
        {
        }

        /// <summary>
        /// A notice with a message and two buttons that close it with the given results.
        /// </summary>
        protected UpdateNotify(string title, string message, string positive, string negative, DialogResult positiveResult, DialogResult negativeResult)
        {
            Label lbMessage = new Label();
            Button btnPositive = new Button();
            Button btnNegative = new Button();
            lbMessage.SetBounds(16, 16, 328, 88);
            lbMessage.Text = message;
            btnPositive.SetBounds(40, 112, 130, 36);
            btnPositive.Text = positive;
            // A button with a DialogResult closes the modal form and returns that value.
            btnPositive.DialogResult = positiveResult;
            btnNegative.SetBounds(190, 112, 130, 36);
            btnNegative.Text = negative;
            btnNegative.DialogResult = negativeResult;
            Controls.Add(lbMessage);
            Controls.Add(btnPositive);
            Controls.Add(btnNegative);
            // Enter acts as the positive button and Esc as the negative one.
            AcceptButton = btnPositive;
            CancelButton = btnNegative;
            Text = title;
            // The buttons end at y 148 (112 plus 36), leaving a 16-pixel bottom margin.
            ClientSize = new Size(360, 164);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // CenterParent centres over the owner when the form is shown modally with one.
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

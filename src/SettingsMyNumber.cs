/*
 * Shows the user's own number on a screen with a header button that returns to settings. The
 * button asks the parent, cast to Settings, to show settings. Its pressed image is set on left
 * mouse down and restored on mouse up, and Button_Paint draws whichever image is current.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsMyNumber : UserControl
    {
        public SettingsMyNumber()
        {
            InitializeComponent();
        }

        private void OnButtonClick(Object sender, EventArgs e)
        {
            String strName = (sender as Button).Name;
            if (strName == "btnSettings")
            {
                (this.Parent as Settings).showSettings();
            }
        }

        private void OnButtonMouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            (sender as Button).BackgroundImage = Properties.Resources.header_btn_common_on;
        }

        private void OnButtonMouseUp(Object sender, MouseEventArgs e)
        {
            (sender as Button).BackgroundImage = Properties.Resources.header_btn_common;
        }
        /// <summary>
        /// Draws the current background image stretched to the client area, with the text centred
        /// in a fixed pixel-sized font.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button btn = (Button)sender;

            e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
            StringFormat drawFormat = new StringFormat();
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;
            Brush drawBrush = new SolidBrush(btn.ForeColor);
            Font btnFont = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
            e.Graphics.DrawString(btn.Text, btnFont, drawBrush, btn.ClientRectangle, drawFormat);
            drawBrush.Dispose();
        }

        /// <summary>
        /// Runs on every visibility change, and an empty MainForm.strMyNumber leaves the label as
        /// it is. Otherwise the number is formatted into a 64-character buffer and shown only when
        /// PhoneTransformNumber returns 0.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (MainForm.strMyNumber.Length != 0)
            {
                StringBuilder strBuilder = new StringBuilder(64);
                if ((int)DataCommon.getInstance().PhoneTransformNumber(MainForm.strMyNumber, strBuilder, strBuilder.Capacity) == 0)
                {
                    lblMyNumber.Text = strBuilder.ToString();
                }
            }
        }

    }
}

/*
 * Shows one address with a selection checkbox. Clicks on the label, the checkbox or the row itself
 * all go through OnItemClick, which keeps the checkbox in step and raises SelectEvent for the
 * owner.
 */
using System;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsAddressItem : UserControl
    {
        public event EventHandler SelectEvent;

        public SettingsAddressItem(String address, bool bSelected = false)
        {
            InitializeComponent();
            this.lbAddress.Text = address;
            this.cbSelect.Checked = bSelected;
        }

        public void UnSelect()
        {
            this.cbSelect.Checked = false;
        }

        private void OnItemClick(object sender, EventArgs e)
        {
            // Right- or middle-button clicks are ignored, while plain EventArgs, as from a
            // keyboard-driven click, pass through.
            if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left)
            {
                return;
            }

            if (SelectEvent != null)
            {
                // A CheckBox click has already flipped Checked by itself, so only label or row
                // clicks toggle it here, and only while SelectEvent has a subscriber.
                if( !(sender is CheckBox) ) 
                {
                    this.cbSelect.Checked = !this.cbSelect.Checked;
                }

                this.SelectEvent(this, e);
            }
        }
    }
}

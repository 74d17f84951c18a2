/*
 * Subclasses CheckBox so it draws as a flat button whose stretched background image follows
 * Checked. initialize sets the state and text without raising Changed, while every later change of
 * Checked raises it.
 */
using System;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// On/off switch of the settings pages. Changed fires once for each flip by the user, and
    /// never from initialize.
    /// </summary>
    public class ToggleSwitch : CheckBox
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        public event ChangeEventHandler Changed;

        private bool bInitializing = false;

        public ToggleSwitch()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            setImage();
        }

        public void initialize(string onText, string offText, bool isOn)
        {
            // The flag hides only the CheckedChanged that this assignment causes; when isOn equals
            // the current state no event fires at all.
            bInitializing = true;
            Checked = isOn;
            bInitializing = false;
            // Text is chosen only here; later flips change the image but not the text.
            Text = isOn ? onText : offText;
            setImage();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // The base call comes first, so CheckedChanged subscribers run before Changed.
            base.OnCheckedChanged(e);
            setImage();
            if (!bInitializing && Changed != null) Changed(this, e);
        }

        private void setImage()
        {
            BackgroundImage = Checked ? Properties.Resources.settings_btn_toggle_on : Properties.Resources.settings_btn_toggle_off;
        }
    }
}

using System;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    /// <summary>
    /// The "terminal not recommended" notice, put over
    /// SettingsDefault when the setup check answers W0000. Continuing goes on to the caution step;
    /// back leaves the number and password form open.
    /// </summary>
    public class SettingsDefaultOutside : UserControl
    {
        public SettingsDefaultOutside()
        {
            Panel content = SetupPage.Build(this, "SettingsDefaultOutside", "STR_S9_1_1", "STR_S9_1_4", OnButtonClick);
            SetupPage.AddLabel(content, "STR_S9_1_2", 8, 8, 304, 120);
            SetupPage.AddButton(content, "btnContinue", "STR_S9_1_3", Resources.startup_btn_green_2, Resources.startup_btn_green_2_on, 8, 140, 304, 36, OnButtonClick);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            SettingsDefault settingsDefault = (SettingsDefault)Parent;
            settingsDefault.Controls.Remove(this);
            if (((Button)sender).Name == "btnContinue")
            {
                settingsDefault.moveToCaution();
            }
        }
    }
}

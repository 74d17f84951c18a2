using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsDefaultCaution : UserControl
    {
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnMoveToSettingsDelegate();

        public SettingsDefaultCaution()
        {
            Name = "SettingsDefaultCaution";
        }

        public void SetUserPassword(string no050, string pw050, int userAppState, OnInitializeFinishedDelegate onInitializeFinished, OnMoveToSettingsDelegate onMoveToSettings)
        {
        }

        public void moveToAutoInitializeScreen()
        {
        }
    }
}

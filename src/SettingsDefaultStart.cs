using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsDefaultStart : UserControl
    {
        public delegate void OnInitializeFinishedDelegate(bool bSuccess);
        public delegate void OnMoveToSettingsDelegate();

        public SettingsDefaultStart(string no050, string pw050, OnInitializeFinishedDelegate onInitializeFinished, OnMoveToSettingsDelegate onMoveToSettings)
        {
        }
    }
}

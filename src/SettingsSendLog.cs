using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsSendLog : UserControl
    {
        public void settingButtonControl(bool enable)
        {
        }

        public void DisposeDialog()
        {
        }
    }
}

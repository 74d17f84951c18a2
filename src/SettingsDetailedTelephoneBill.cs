using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsDetailedTelephoneBill : UserControl
    {
        public void DisplayCallRecord()
        {
        }
    }
}

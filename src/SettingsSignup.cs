using System.Windows.Forms;

namespace _050Plus
{
    public class SettingsSignup : UserControl
    {
        public delegate void OnAuthenticateSuccessDelegate();
        public delegate void OnMoveToSettingsDelegate();

        public SettingsSignup(string no050, string pw050)
        {
        }

        public void SetDelegate(OnAuthenticateSuccessDelegate onAuthenticateSuccess, OnMoveToSettingsDelegate onMoveToSettings)
        {
        }
    }
}

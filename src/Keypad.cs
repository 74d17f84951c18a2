using System.Windows.Forms;

namespace _050Plus
{
    public class Keypad : UserControl
    {
        public void setTelNumber(string number)
        {
        }

        public void setTelNumber(int contactId, string number)
        {
        }

        public void setLabelText(string text, int state)
        {
        }

        public void setFocus()
        {
        }
    }
}

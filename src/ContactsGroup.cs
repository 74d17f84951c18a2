using System.Windows.Forms;

namespace _050Plus
{
    public class ContactsGroup : UserControl
    {
        public void setGroup()
        {
        }

        public void addGroupButton()
        {
        }
    }
}

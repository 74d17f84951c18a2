using System.Windows.Forms;

namespace _050Plus
{
    public class MyNumber : UserControl
    {
        public void setMyNumber(string number)
        {
        }
    }
}

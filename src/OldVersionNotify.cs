using System.Windows.Forms;

namespace _050Plus
{
    public class OldVersionNotify : Form
    {
    }
}

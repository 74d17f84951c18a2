using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Notice after the first setup that an older version is installed: Yes opens the contacts
    /// import.
    /// </summary>
    public class OldVersionNotify : UpdateNotify
    {
        public OldVersionNotify()
            : base(EJGetString.getString("STR_S9_1_1"), EJGetString.getString("STR_S9_1_2"),
                   EJGetString.getString("STR_S9_1_3"), EJGetString.getString("STR_S9_1_4"), DialogResult.Yes, DialogResult.No)
        {
        }
    }
}

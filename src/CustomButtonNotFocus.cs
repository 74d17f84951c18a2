/*
 * A Button that cannot take focus by default, so clicking it leaves focus where it was. The
 * Selectable property turns focus back on by toggling the same control style.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace _050Plus
{
    /// <summary>
    /// フォーカスの当たらないボタン
    /// </summary>
    class CustomButtonNotFocus : Button
    {
        private bool selectable = false;

        public CustomButtonNotFocus()
            : base()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        /// <summary>
        /// DefaultValue(false) matches the field's initial value, so the designer does not write
        /// out the default.
        /// </summary>
        [DefaultValue(false)]
        public bool Selectable
        {
            get { return this.selectable; }
            set
            {
                if (this.selectable == value)
                {
                    return;
                }
                this.selectable = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }
    }
}

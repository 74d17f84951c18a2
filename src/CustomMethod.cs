using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace _050Plus
{
    public static class CustomMethod
    {
        /// <summary>
        /// 子孫コントロールのうち指定した型のものを再帰的に取得する
        /// </summary>
        /// <typeparam name="T">コントロールの型</typeparam>
        /// <param name="control">検索元のコントロール</param>
        /// <returns>指定した型のコントロール</returns>
        public static IEnumerable<T> GetChildControls<T>(this Control control) where T : Control
        {
            var controls = control.Controls.OfType<T>();
            return controls.SelectMany(c => c.GetChildControls<T>()).Concat(controls);
        }

        /// <summary>
        /// Adds the header of a settings page: the back button with the header images and the
        /// page title.
        /// </summary>
        public static Button AddHeader(this Control page, string back, string title, System.EventHandler onBack)
        {
            Panel header = new Panel();
            Button button = new Button();
            Label label = new Label();
            header.BackgroundImage = Properties.Resources.header_background;
            header.SetBounds(0, 0, 400, 48);
            button.SetBounds(8, 8, 90, 32);
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.BackgroundImage = Properties.Resources.header_btn_common;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.ForeColor = System.Drawing.Color.White;
            button.Text = back;
            button.Click += onBack;
            button.MouseDown += (sender, e) => { if (e.Button == MouseButtons.Left) button.BackgroundImage = Properties.Resources.header_btn_common_on; };
            button.MouseUp += (sender, e) => button.BackgroundImage = Properties.Resources.header_btn_common;
            label.SetBounds(104, 8, 288, 32);
            label.BackColor = System.Drawing.Color.Transparent;
            label.ForeColor = System.Drawing.Color.White;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Text = title;
            header.Controls.Add(button);
            header.Controls.Add(label);
            page.Controls.Add(header);
            return button;
        }
    }
}

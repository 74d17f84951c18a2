/*
 * Adds an extension method that lazily collects every descendant control of type T at any depth,
 * below the starting control.
 */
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
            // Each child's subtree is searched before the direct matches are appended. For a form
            // holding panel P (which contains button B) and then button A, the Button results come
            // out as B, then A.
            return control.Controls.Cast<Control>().SelectMany(c => c.GetChildControls<T>()).Concat(controls);
        }
    }
}

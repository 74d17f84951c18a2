/*
 * The same scroll-keeping behaviour as CustomFlowLayoutPanel, built on a plain Panel.
 * LocksAdjustScrolling skips the base scrollbar adjustment, focusing a child never scrolls, and
 * each layout pass hides the horizontal bar through ShowScrollBar. Reconstruct swaps in a single
 * child while holding the lock, and Set positions that child from the current scroll offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace _050Plus
{
    /// <summary>
    /// スクロール位置を保持するように変更した Panel
    /// </summary>
    public class CustomPanelList : Panel
    {
        // 水平スクロールバー
        private const int SB_HORZ = 0;

        [System.Runtime.InteropServices.DllImport("user32", EntryPoint="ShowScrollBar")]
        public static extern int ShowScrollBar(System.IntPtr handle, int wBar, int bShow);

        // ロック状態ならば親クラスのスクロールバー調整処理を行わない
        public bool LocksAdjustScrolling = false;


        /// <summary>
        /// スクロール位置を保持するように改良したPanel
        /// </summary>
        public CustomPanelList()
        {
            this.Layout += new LayoutEventHandler(OnLayout);
        }

        /// <summary>
        /// ロックがなければ親クラスのスクロールバー調整処理を行い、あればスキップ
        /// </summary>
        /// <param name="displayScrollbars"></param>
        protected override void AdjustFormScrollbars(bool displayScrollbars)
        {
            if (LocksAdjustScrolling == true)
            {
                return;
            }
            base.AdjustFormScrollbars(displayScrollbars);
        }

        /// <summary>
        /// パネル内のコントロールを入れ替え、最後にオートスクロールを有効にする
        /// </summary>
        /// <param name="control">このパネルに組み込むコントロール</param>
        /// <param name="notResetScroll">スクロール位置を変えないのはtrue</param>
        private void Reconstruct(Control control, bool notResetScroll)
        {
            // Setting the lock before Clear and Add means any scrollbar adjustment that these
            // calls trigger is skipped.
            LocksAdjustScrolling = notResetScroll;
            try
            {
                this.Controls.Clear();
                this.Set(control);
                this.Controls.Add(control);
            }
            finally
            {
                // In the finally block, the lock is always released and AutoScroll re-enabled,
                // even when Clear, Set or Add throws.
                LocksAdjustScrolling = false;
                this.AutoScroll = true;
            }
        }

        // 引数に指定したコントロールの位置とサイズを設定する
        private void Set(Control control)
        {
            int yPosition = 1000;
            if (LocksAdjustScrolling == true)
            {
                // AutoScrollPosition.Y is zero or negative. At -250 the control goes to client Y
                // 750, which keeps it at 1000 in the scrolled content.
                yPosition -= Math.Abs(this.AutoScrollPosition.Y);
            }
            control.SetBounds(10, yPosition, 100, 50);
        }

        /// <summary>
        /// フォーカス時の自動スクロールを行わず、現在のスクロール位置を返す
        /// </summary>
        /// <param name="activeControl"></param>
        /// <returns></returns>
        protected override Point ScrollToControl(Control activeControl) 
        {
            // Returning the current position instead of computing a new one keeps the view still
            // when a child gets focus.
            return this.AutoScrollPosition; 
        }

        /// <summary>
        /// レイアウトイベントが発生した時には、水平スクロールバーを非表示にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLayout(object sender, LayoutEventArgs e)
        {
            // bShow 0 hides the horizontal scrollbar (SB_HORZ) on every layout pass. Reading
            // Handle creates the window handle if needed.
            ShowScrollBar(((Control)sender).Handle, SB_HORZ, 0);
        }
    }
}

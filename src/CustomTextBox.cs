/*
 * A TextBox that shows gray placeholder text while it is empty and reports an empty Text during
 * that time. The empty flag tracks whether the shown text is the placeholder. It is set by
 * initialize and by an empty Text assignment, cleared on entering the box, and set again when the
 * box is left empty. Internal writes go through base.Text with Modified saved and restored, and
 * modifiedChanging keeps that restore from raising ModifiedChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

// テキスト枠
namespace _050Plus
{
    class CustomTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// 未入力（プレースホルダ表示中）かどうか
        /// </summary>
        private bool empty;
        // Modified が内部から変更されようとしていることを記録
        private bool modifiedChanging;
        private string notInputText;

        /// <summary>
        /// （初期配置及び空欄の場合）の文章を指定
        /// </summary>
        /// <param name="text"></param>
        public void initialize(String text)
        {
            // notInputText is what OnLeave and the Text setter put back whenever the box becomes
            // empty.
            this.empty = true;
            // 初期化用に作成
            this.notInputText = text;
            SetBaseText(notInputText);
        }

        /// <summary>
        /// テキストボックス内の文章と、ユーザーの実際の文章を異なるものとして扱い、任意の文章を上書する
        /// </summary>
        /// <param name="value">アプリケーションが上書きする文章</param>
        public void SetValue(string value)
        {
            // An empty value goes through the Text setter, which shows the placeholder instead of
            // a blank box.
            if (value == string.Empty)
            {
                this.Text = value;
                return;
            }
            // Modified の値を保持
            bool saveModified = base.Modified;

            // 外部から変更
            base.Text = value;

            // Unlike SetBaseText, which colors any non-empty text gray, text written here is shown
            // in black.
            modifiedChanging = true;
            // Modified の値を戻す
            base.Modified = saveModified;
            modifiedChanging = false;

            // 文字色を黒に設定
            base.ForeColor = Color.Black;
            // false に設定
            this.empty = false;
        }

        private void SetBaseText(string text)
        {
            // Modified の値を保持
            bool saveModified = base.Modified;

            base.Text = text;

            this.modifiedChanging = true;
            // Modified の値を戻す
            base.Modified = saveModified;
            this.modifiedChanging = false;
            // Empty text is drawn black so that what the user types next is black. Anything else
            // written here, including the placeholder, is gray.
            if (base.Text == string.Empty)
            {
                base.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                base.ForeColor = System.Drawing.Color.Gray;
            }
        }
       
        protected override void OnEnter(EventArgs e)
        {
            if (empty)
            {
                // 前方にマークの文言がはいっていた場合に空にする
                empty = false;
                // Clearing the placeholder on focus lets the user type into an empty box.
                // SetBaseText with an empty string switches the color back to black.
                base.Text = string.Empty;
                // プレースホルダ文章を上書
                SetBaseText(string.Empty);
            }
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // base.OnLeave runs before the check, so Leave handlers still read the user's text, or
            // an empty Text, instead of the placeholder.
            base.OnLeave(e);
            if (base.Text == string.Empty)
            {
                // プレースホルダ文章を元に戻す
                empty = true;
                SetBaseText(this.notInputText);
            }
            else
            {
                // ユーザが文字を入力していたらFalse
                empty = false;
            }
        }

        /// <summary>
        /// While the placeholder is shown, callers get an empty string, so the placeholder never
        /// reaches their data.
        /// </summary>
        public override string Text
        {
            get
            {
                // ユーザが未入力の場合は空文字 (Mono's TextBox reads Text itself and fails on null)
                if (empty)
                {
                    return string.Empty;
                }
                // そうでない場合はBaseメソッドからTextを返す
                return base.Text;
            }
            set
            {
                // 外部から指定された文字列が空の場合は
                if (value == string.Empty)
                {
                    empty = true;
                    //プレースホルダを表示する
                    SetBaseText(this.notInputText);
                }
                else
                {
                    empty = false;
                    SetBaseText(value);
                }
            }
        }

        /// <summary>
        /// Only the Modified restore inside SetValue and SetBaseText is silenced. Edits by the user
        /// still raise ModifiedChanged.
        /// </summary>
        protected override void OnModifiedChanged(EventArgs e)
        {
            // 内部から Modified を変更された場合にはイベント発生「しない」
            if (modifiedChanging)
            {
                return;
            }
            base.OnModifiedChanged(e);
        }

    }
}

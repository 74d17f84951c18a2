/*
 * Displays one selectable contact row in a WinForms list: a picture, a name label, a check mark
 * and a one-pixel separator. The check state is stored only in the check mark's visibility.
 * setCheck shows or hides the mark and recolors the row, and getChecked reads that visibility
 * back. A left or non-mouse click on the row or on its picture, name or mark toggles the state and
 * then raises Changed. id and index are fixed by the constructor and are only returned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public class ContactsGroupAddItem : UserControl
    {
        /// <summary>
        /// Raised only after a click toggles the row; calling setCheck directly does not raise it.
        /// </summary>
        public event ChangeEventHandler Changed;
        public delegate void ChangeEventHandler(object sender, EventArgs e);
        protected void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        private int id;
        private int index;

        private IContainer components;
        private Label labelName;
        private PictureBox pbPicture;
        private PictureBox pictureBoxCheck;
        private Panel panel1;

        public ContactsGroupAddItem(int id, int index)
        {
            InitializeComponent();
            this.id = id;
            this.index = index;

            // Rows start unchecked; the designer leaves the mark visible, and the white background
            // is already set there.
            this.pictureBoxCheck.Hide();
        }

        /// <summary>
        /// 名前の設定
        /// </summary>
        public void setName(string name)
        {
            labelName.Text = name;
        }

        /// <summary>
        /// 名前を取得
        /// </summary>
        public string getName()
        {
            return labelName.Text;
        }

        /// <summary>
        /// 画像の設定
        /// </summary>
        public void setPicture(Image picture)
        {
            pbPicture.Image = picture;
        }

        /// <summary>
        /// 画像を取得
        /// </summary>
        public Image getPicture()
        {
            return pbPicture.Image;
        }

        /// <summary>
        /// チェックされているか
        /// </summary>
        public void setCheck(bool check)
        {
            // Checked rows also get a light gray background and a red name, so the state is
            // visible beyond the small mark.
            if (check)
            {
                pictureBoxCheck.Show();
                this.BackColor = Color.LightGray;
                labelName.ForeColor = Color.Red;
            }
            else
            {
                pictureBoxCheck.Hide();
                this.BackColor = Color.White;
                labelName.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// チェックを取得
        /// </summary>
        public bool getChecked()
        {
            // Control.Visible is false whenever this row or a parent is not shown, so this reads
            // correctly only while the row is displayed.
            return pictureBoxCheck.Visible;
        }

        /// <summary>
        /// IDを取得
        /// </summary>
        public int getId()
        {
            return id;
        }

        /// <summary>
        /// Indexを取得
        /// </summary>
        public int getIndex()
        {
            return index;
        }

        /// <summary>
        /// 画像を表示
        /// </summary>
        public void showImage(bool isShow)
        {
            if (isShow)
            {
                this.pbPicture.Show();
            }
            else
            {
                this.pbPicture.Hide();
            }
        }

        /// <summary>
        /// チェックボックスの状態を変更
        /// </summary>
        private void changeCheck()
        {
            setCheck(!pictureBoxCheck.Visible);
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        private void click(object sender, EventArgs e)
        {
            // Only right or middle mouse clicks are ignored; EventArgs of any other exact type
            // still toggle the row.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left)
                {
                    return;
                }
            }

            this.changeCheck();

            // チェックを変更したイベント発行
            this.OnChanged(e);
        }

        /// <summary>
        /// クリックイベントの上書き
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Applies the same filter to clicks on the row's own background, which no child
            // control covers.
            if (e.GetType() == typeof(MouseEventArgs))
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left)
                {
                    return;
                }
            }
            this.changeCheck();

            // チェックを変更したイベント発行
            this.OnChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clicks on the picture, label and mark are routed to click, but panel1 is not wired, so
        /// clicking the separator does not toggle the row.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.pbPicture = new PictureBox();
            this.pictureBoxCheck = new PictureBox();
            this.panel1 = new Panel();
            ((ISupportInitialize)this.pbPicture).BeginInit();
            ((ISupportInitialize)this.pictureBoxCheck).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new Font("MS UI Gothic", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            this.labelName.Location = new Point(64, 16);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(206, 20);
            this.labelName.TabIndex = 8;
            this.labelName.Text = " ";
            this.labelName.TextAlign = ContentAlignment.MiddleLeft;
            this.labelName.Click += new EventHandler(this.click);
            // 
            // pbPicture
            // 
            this.pbPicture.Cursor = Cursors.Default;
            this.pbPicture.Image = global::_050Plus.Properties.Resources.contacts_pb_user;
            this.pbPicture.Location = new Point(3, 2);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new Size(46, 46);
            this.pbPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 7;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new EventHandler(this.click);
            // 
            // pictureBoxCheck
            // 
            this.pictureBoxCheck.BackgroundImage = global::_050Plus.Properties.Resources.list_pb_check;
            this.pictureBoxCheck.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxCheck.Location = new Point(276, 16);
            this.pictureBoxCheck.Name = "pictureBoxCheck";
            this.pictureBoxCheck.Size = new Size(20, 20);
            this.pictureBoxCheck.TabIndex = 9;
            this.pictureBoxCheck.TabStop = false;
            this.pictureBoxCheck.Click += new EventHandler(this.click);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LightGray;
            this.panel1.Location = new Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(320, 1);
            this.panel1.TabIndex = 10;
            // 
            // ContactsGroupAddItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBoxCheck);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pbPicture);
            this.Margin = new Padding(0);
            this.Name = "ContactsGroupAddItem";
            this.Size = new Size(320, 50);
            ((ISupportInitialize)this.pbPicture).EndInit();
            ((ISupportInitialize)this.pictureBoxCheck).EndInit();
            this.ResumeLayout(false);
        }
    }
}

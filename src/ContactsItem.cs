/*
 * Shows one contact row with a name, a type line, a picture and a free-call icon, and keeps an id
 * and phone count beside them. Left clicks on the row or its picture and labels raise Changed with
 * the row as sender. setWidth resizes the row and moves the icon and labels to match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class ContactsItem : UserControl
    {
        public delegate void ChangeEventHandler(object sender, EventArgs e);

        public ContactsItem()
        {
            InitializeComponent();
        }

        public event ChangeEventHandler Changed;

        private int id, phoneCount;

        public void setWidth(int width)
        {
            Width = width;
            // Keeps the icon 45 pixels from the right edge; at width 320 it lands at 275, its
            // designer position.
            pictureFree.Left = width - 45;
            labelName.Width = Width - labelName.Left - 15;
            // The type label stops 30 pixels sooner than the name label so it does not run under
            // the icon: at width 320, 221 against 251.
            labelType.Width = Width - labelType.Left - 45;
        }

        public void setInfo(int id, int phoneCount) {
            this.id = id;
            this.phoneCount = phoneCount;
        }

        public int getId() {
            return id;
        }

        public void setName(String name)
        {
            labelName.Text = name;
        }

        public String getName()
        {
            return labelName.Text;
        }

        public void setType(String type)
        {
            labelType.Text = type;
        }

        public String getType()
        {
            return labelType.Text;
        }

        public void setPicture(Image picture)
        {
            pbPicture.Image = picture;
        }

        public Image getPicture()
        {
            return pbPicture.Image;
        }

        public int getPhoneCount()
        {
            return phoneCount;
        }

        public void showFree(bool show) {
            if (show)
                pictureFree.Show();
            else
                pictureFree.Hide();
        }

        private void click(object sender, EventArgs e)
        {
            // Plain EventArgs, as from keyboard activation, pass through.
            if ((e.GetType() == typeof(MouseEventArgs)) && (((MouseEventArgs)e).Button != MouseButtons.Left))
                return;
            OnChange(e);
        }

        protected void OnChange(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if ((e.GetType() == typeof(MouseEventArgs)) && (((MouseEventArgs)e).Button != MouseButtons.Left))
                return;
            OnChange(e);
        }
    }
}

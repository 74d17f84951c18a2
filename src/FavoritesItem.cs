/*
 * Builds one 320x50 row of a favorites list, showing a picture, a display name or number, a label
 * and an optional free-call icon. Click handling is delegated back to the owner through four
 * delegate types that SetDelegate stores. SetMode switches the row between View mode and Edit
 * mode, which changes the layout and which buttons are visible. A shared click handler routes
 * every child control's click by the sender's Name. The paint and mouse-down/up handlers give the
 * flat buttons their image-based pressed look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public class FavoritesItem : UserControl
    {
        public enum Mode { View = 0, Edit = 1 }
        /// <summary>
        /// Receives the row's stored number and id when the row is clicked in View mode.
        /// </summary>
        public delegate void OnSelectedContactInfo(string strTelNum, int id);
        public delegate void OnViewDetailContact(int id);
        public delegate void OnCurrentFocusItem(FavoritesItem favoritesItem);
        /// <summary>
        /// Receives the row itself so the owner can remove it from its list.
        /// </summary>
        public delegate void OnDeleteItem(FavoritesItem favoritesItem);

        /// <summary>
        /// Edit-mode selection flag. btnSelect toggles it, and switching to View mode clears it.
        /// </summary>
        private bool selected;
        private int id;
        /// <summary>
        /// Position assigned by the owner. Nothing in this class reads it except getIndex, so the
        /// owner must keep it current with setIndex after reordering.
        /// </summary>
        private int index;
        private string number;
        /// <summary>
        /// Defaults to View because that enum value is 0. The constructor never calls SetMode, so
        /// the designer's layout stays in place until the owner calls it.
        /// </summary>
        private Mode mode;

        private OnViewDetailContact onViewDetailContact = null;
        private OnSelectedContactInfo onSelectedContactInfo = null;
        private OnCurrentFocusItem onCurrentFocusItem = null;
        private OnDeleteItem onDeleteItem = null;

        private System.ComponentModel.IContainer components;


        public FavoritesItem(String name, string label, string number, Image picture, Boolean free, int id, int index)
        {
            InitializeComponent();

            // When the name is empty, the number is shown as the main text instead.
            if (name != "")
            { 
                lblTelNum.Text = name;
            }
            else
            {
                lblTelNum.Text = number;
            }

            lblTelType.Text = label;
            this.number = number;
            this.id = id;
            this.index = index;
            pictureFree.Visible = free;

            // A null picture falls back to the default user image resource.
            if (picture != null)
            {
                pbPicture.Image = picture;
            }
            else
            {
                pbPicture.Image = Properties.Resources.contacts_pb_user;
            }

            selected = false;

            // Both Edit-only buttons start hidden. btnDelete appears only after btnSelect toggles
            // the row on.
            btnSelect.Hide();
            btnDelete.Hide();

            if (MainForm.getLanguage())
            {
                btnDelete.BackgroundImage = Properties.Resources.list_btn_delete_eng;
            }
            else
            {
                btnDelete.BackgroundImage = Properties.Resources.list_btn_delete;
            }
        }


        /// <summary>
        /// Any delegate may be null, because onClick checks each one before invoking it and
        /// silently skips a missing callback.
        /// </summary>
        public void SetDelegate(OnSelectedContactInfo onSelectedContactInfo, OnViewDetailContact onViewDetailContact, OnCurrentFocusItem onCurrentFocusItem, OnDeleteItem onDeleteItem)
        {
            this.onSelectedContactInfo = onSelectedContactInfo;
            this.onViewDetailContact = onViewDetailContact;
            this.onCurrentFocusItem = onCurrentFocusItem;
            this.onDeleteItem = onDeleteItem;
        }

        public void SetMode(Mode mode)
        {
            this.mode = mode;

            // View layout puts the picture at x=0 and the labels at x=59. Leaving Edit mode also
            // clears the selection and restores the unselected image, so a later Edit session
            // starts unselected.
            if (this.mode == Mode.View)
            {
                pbPicture.Left = 0;
                lblTelNum.Left = 59;
                lblTelType.Left = 59;

                btnView.Show();
                btnSelect.Hide();
                btnDelete.Hide();

                selected = false;
                btnSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
            }
            else if (this.mode == Mode.Edit)
            {
                // Edit layout shifts the picture and labels 36 pixels right (0 to 36, 59 to 95),
                // which leaves room for btnSelect at x=3 with width 30.
                pbPicture.Left = 36;
                lblTelNum.Left = 95;
                lblTelType.Left = 95;

                btnView.Hide();
                btnSelect.Show();
            }
        }

        public int getId()
        {
            return id;
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public int getIndex()
        {
            return index;
        }

        public string getNumber()
        {
            return number;
        }

        private void onClick(object sender, EventArgs e)
        {
            // Only an exact MouseEventArgs from a non-left button is rejected. Clicks raised with
            // plain EventArgs still pass through.
            if (e.GetType() == typeof(MouseEventArgs) && ((MouseEventArgs)e).Button != MouseButtons.Left)
                return;

            // The same handler is wired to the row and all its child controls, so the sender's
            // Name decides the action.
            string name = ((Control)sender).Name;
            
            if (mode == Mode.View)
            {
                if (name == btnView.Name)
                {
                    // A negative id suppresses the detail view entirely.
                    if (id < 0)
                        return;

                    if (onViewDetailContact != null)
                        onViewDetailContact(id);
                }
                else
                {
                    // In View mode, clicking any part of the row except btnView reports the number
                    // and id.
                    if (onSelectedContactInfo != null)
                        onSelectedContactInfo(number, id);
                }
            }
            else if (mode == Mode.Edit)
            {
                if (name == btnSelect.Name)
                {
                    // Each click flips the selection and shows or hides btnDelete to match, so
                    // delete is offered only for a selected row.
                    selected = !selected;

                    if (selected)
                    {
                        btnSelect.BackgroundImage = Properties.Resources.list_btn_select_2;
                        btnDelete.Show();
                    }
                    else
                    {
                        btnSelect.BackgroundImage = Properties.Resources.list_btn_select_1;
                        btnDelete.Hide();
                    }
                }
                else if (name == btnDelete.Name)
                {
                    if (onDeleteItem != null)
                        onDeleteItem(this);
                }
                else
                {
                    // Clicking anywhere else on the row in Edit mode reports this row as the
                    // focused item.
                    if (onCurrentFocusItem != null)
                        onCurrentFocusItem(this);
                }
            }
        }
        /// <summary>
        /// Swaps in the pressed image for btnView and btnDelete. btnSelect keeps its image because
        /// its look reflects the selection state instead.
        /// </summary>
        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Button button = (Button)sender;
            string name = button.Name;

            if (name == btnView.Name)
            {
                button.BackgroundImage = Properties.Resources.list_btn_move_on;
            }
            else if (name == btnDelete.Name)
            {
                // When MainForm.getLanguage() returns true, the _eng variant of the delete images
                // is used, here and in the constructor and OnButtonMouseUp.
                if (MainForm.getLanguage())
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete_on_eng;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete_on;
                }
            }
        }

        /// <summary>
        /// Restores the unpressed image for any mouse button release, not only the left button.
        /// </summary>
        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            string name = button.Name;

            if (name == btnView.Name)
            {
                button.BackgroundImage = Properties.Resources.list_btn_move;
            }
            else if (name == btnDelete.Name)
            {
                if (MainForm.getLanguage())
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete_eng;
                }
                else
                {
                    button.BackgroundImage = Properties.Resources.list_btn_delete;
                }
            }
        }


        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;

            // The buttons are flat with transparent colors, so this stretched background image is
            // their whole visible face.
            e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);

            StringFormat stringFormat = new StringFormat();
            
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            Brush brush = new SolidBrush(button.ForeColor);
            Font font = new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
                        
            // Any button text is drawn centered over the image in a fixed 14.5 pixel font.
            e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, stringFormat);

            brush.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: managed components are released only when
            // called from Dispose rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTelType = new System.Windows.Forms.Label();
            this.lblTelNum = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btnView = new System.Windows.Forms.Button();
            this.pictureFree = new System.Windows.Forms.PictureBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTelType
            // 
            this.lblTelType.AutoEllipsis = true;
            this.lblTelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTelType.ForeColor = System.Drawing.Color.Gray;
            this.lblTelType.Location = new System.Drawing.Point(66, 30);
            this.lblTelType.Name = "lblTelType";
            this.lblTelType.Size = new System.Drawing.Size(151, 18);
            this.lblTelType.TabIndex = 9;
            this.lblTelType.Click += new System.EventHandler(this.onClick);
            // 
            // lblTelNum
            // 
            this.lblTelNum.AutoEllipsis = true;
            this.lblTelNum.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblTelNum.Location = new System.Drawing.Point(66, 8);
            this.lblTelNum.Name = "lblTelNum";
            this.lblTelNum.Size = new System.Drawing.Size(182, 18);
            this.lblTelNum.TabIndex = 8;
            this.lblTelNum.Click += new System.EventHandler(this.onClick);
            // 
            // pbPicture
            // 
            this.pbPicture.Image = global::_050Plus.Properties.Resources.contacts_pb_user;
            this.pbPicture.Location = new System.Drawing.Point(0, 0);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(46, 50);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 7;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.onClick);
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.Transparent;
            this.btnView.BackgroundImage = global::_050Plus.Properties.Resources.list_btn_move;
            this.btnView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnView.FlatAppearance.BorderSize = 0;
            this.btnView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Location = new System.Drawing.Point(258, 10);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(30, 30);
            this.btnView.TabIndex = 10;
            this.btnView.TabStop = false;
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.onClick);
            this.btnView.Paint += new PaintEventHandler(Button_Paint);
            this.btnView.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            this.btnView.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            // 
            // pictureFree
            // 
            this.pictureFree.BackgroundImage = global::_050Plus.Properties.Resources.free_call;
            this.pictureFree.Location = new System.Drawing.Point(223, 26);
            this.pictureFree.Name = "pictureFree";
            this.pictureFree.Size = new System.Drawing.Size(24, 18);
            this.pictureFree.TabIndex = 11;
            this.pictureFree.TabStop = false;
            this.pictureFree.Click += new System.EventHandler(this.onClick);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.BackgroundImage = global::_050Plus.Properties.Resources.list_btn_select_1;
            this.btnSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Location = new System.Drawing.Point(3, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(30, 30);
            this.btnSelect.TabIndex = 12;
            this.btnSelect.TabStop = false;
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.onClick);
            this.btnSelect.Paint += new PaintEventHandler(Button_Paint);
            this.btnSelect.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            this.btnSelect.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.BackgroundImage = global::_050Plus.Properties.Resources.list_btn_delete;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(254, 13);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 24);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.TabStop = false;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.onClick);
            this.btnDelete.Paint += new PaintEventHandler(Button_Paint);
            this.btnDelete.MouseDown += new MouseEventHandler(OnButtonMouseDown);
            this.btnDelete.MouseUp += new MouseEventHandler(OnButtonMouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 1);
            this.panel1.TabIndex = 14;
            // 
            // FavoritesItem
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.pictureFree);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.lblTelType);
            this.Controls.Add(this.lblTelNum);
            this.Controls.Add(this.pbPicture);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FavoritesItem";
            this.Size = new System.Drawing.Size(320, 50);
            this.Click += new System.EventHandler(this.onClick);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Child controls created in InitializeComponent and repositioned or toggled by SetMode and
        /// onClick.
        /// </summary>
        private System.Windows.Forms.Label lblTelType;
        private System.Windows.Forms.Label lblTelNum;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.PictureBox pictureFree;
        private Button btnSelect;
        private Button btnDelete;
        /// <summary>
        /// Drawn as a one-pixel light gray divider along the bottom edge at y=49.
        /// </summary>
        private Panel panel1;
    }
}

namespace _050Plus
{
    partial class ContactsGroupColor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsGroupColor));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.colorDarkGreen = new System.Windows.Forms.PictureBox();
            this.colorGreen = new System.Windows.Forms.PictureBox();
            this.colorYellowGreen = new System.Windows.Forms.PictureBox();
            this.colorIndigo = new System.Windows.Forms.PictureBox();
            this.colorAqua = new System.Windows.Forms.PictureBox();
            this.colorPurple = new System.Windows.Forms.PictureBox();
            this.colorWhite = new System.Windows.Forms.PictureBox();
            this.colorBlack = new System.Windows.Forms.PictureBox();
            this.colorRusset = new System.Windows.Forms.PictureBox();
            this.colorGray = new System.Windows.Forms.PictureBox();
            this.colorUltramarine = new System.Windows.Forms.PictureBox();
            this.colorBlue = new System.Windows.Forms.PictureBox();
            this.colorReddishPurple = new System.Windows.Forms.PictureBox();
            this.colorPeach = new System.Windows.Forms.PictureBox();
            this.colorRed = new System.Windows.Forms.PictureBox();
            this.colorVermilion = new System.Windows.Forms.PictureBox();
            this.colorDarkBrown = new System.Windows.Forms.PictureBox();
            this.colorOcher = new System.Windows.Forms.PictureBox();
            this.btnSample = new System.Windows.Forms.Button();
            this.colorBrown = new System.Windows.Forms.PictureBox();
            this.colorBeige = new System.Windows.Forms.PictureBox();
            this.colorOrange = new System.Windows.Forms.PictureBox();
            this.colorMandarinOrange = new System.Windows.Forms.PictureBox();
            this.colorYellow = new System.Windows.Forms.PictureBox();
            this.colorLemon = new System.Windows.Forms.PictureBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDarkGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorYellowGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorIndigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAqua)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPurple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorWhite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBlack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRusset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorUltramarine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorReddishPurple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPeach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorVermilion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDarkBrown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorOcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBrown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBeige)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMandarinOrange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorYellow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorLemon)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.OnButtonClick);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonClick);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.colorDarkGreen);
            this.panel1.Controls.Add(this.colorGreen);
            this.panel1.Controls.Add(this.colorYellowGreen);
            this.panel1.Controls.Add(this.colorIndigo);
            this.panel1.Controls.Add(this.colorAqua);
            this.panel1.Controls.Add(this.colorPurple);
            this.panel1.Controls.Add(this.colorWhite);
            this.panel1.Controls.Add(this.colorBlack);
            this.panel1.Controls.Add(this.colorRusset);
            this.panel1.Controls.Add(this.colorGray);
            this.panel1.Controls.Add(this.colorUltramarine);
            this.panel1.Controls.Add(this.colorBlue);
            this.panel1.Controls.Add(this.colorReddishPurple);
            this.panel1.Controls.Add(this.colorPeach);
            this.panel1.Controls.Add(this.colorRed);
            this.panel1.Controls.Add(this.colorVermilion);
            this.panel1.Controls.Add(this.colorDarkBrown);
            this.panel1.Controls.Add(this.colorOcher);
            this.panel1.Controls.Add(this.btnSample);
            this.panel1.Controls.Add(this.colorBrown);
            this.panel1.Controls.Add(this.colorBeige);
            this.panel1.Controls.Add(this.colorOrange);
            this.panel1.Controls.Add(this.colorMandarinOrange);
            this.panel1.Controls.Add(this.colorYellow);
            this.panel1.Controls.Add(this.colorLemon);
            this.panel1.Name = "panel1";
            // 
            // colorDarkGreen
            // 
            this.colorDarkGreen.BackColor = System.Drawing.Color.FromArgb(35, 93, 80);
            resources.ApplyResources(this.colorDarkGreen, "colorDarkGreen");
            this.colorDarkGreen.Name = "colorDarkGreen";
            this.colorDarkGreen.TabStop = false;
            this.colorDarkGreen.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorGreen
            // 
            this.colorGreen.BackColor = System.Drawing.Color.FromArgb(0, 137, 84);
            resources.ApplyResources(this.colorGreen, "colorGreen");
            this.colorGreen.Name = "colorGreen";
            this.colorGreen.TabStop = false;
            this.colorGreen.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorYellowGreen
            // 
            this.colorYellowGreen.BackColor = System.Drawing.Color.FromArgb(148, 166, 57);
            resources.ApplyResources(this.colorYellowGreen, "colorYellowGreen");
            this.colorYellowGreen.Name = "colorYellowGreen";
            this.colorYellowGreen.TabStop = false;
            this.colorYellowGreen.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorIndigo
            // 
            this.colorIndigo.BackColor = System.Drawing.Color.FromArgb(36, 73, 116);
            resources.ApplyResources(this.colorIndigo, "colorIndigo");
            this.colorIndigo.Name = "colorIndigo";
            this.colorIndigo.TabStop = false;
            this.colorIndigo.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorAqua
            // 
            this.colorAqua.BackColor = System.Drawing.Color.FromArgb(94, 165, 196);
            resources.ApplyResources(this.colorAqua, "colorAqua");
            this.colorAqua.Name = "colorAqua";
            this.colorAqua.TabStop = false;
            this.colorAqua.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorPurple
            // 
            this.colorPurple.BackColor = System.Drawing.Color.FromArgb(74, 63, 117);
            resources.ApplyResources(this.colorPurple, "colorPurple");
            this.colorPurple.Name = "colorPurple";
            this.colorPurple.TabStop = false;
            this.colorPurple.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorWhite
            // 
            this.colorWhite.BackColor = System.Drawing.Color.FromArgb(225, 226, 226);
            resources.ApplyResources(this.colorWhite, "colorWhite");
            this.colorWhite.Name = "colorWhite";
            this.colorWhite.TabStop = false;
            this.colorWhite.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorBlack
            // 
            this.colorBlack.BackColor = System.Drawing.Color.FromArgb(62, 62, 62);
            resources.ApplyResources(this.colorBlack, "colorBlack");
            this.colorBlack.Name = "colorBlack";
            this.colorBlack.TabStop = false;
            this.colorBlack.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorRusset
            // 
            this.colorRusset.BackColor = System.Drawing.Color.FromArgb(132, 116, 97);
            resources.ApplyResources(this.colorRusset, "colorRusset");
            this.colorRusset.Name = "colorRusset";
            this.colorRusset.TabStop = false;
            this.colorRusset.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorGray
            // 
            this.colorGray.BackColor = System.Drawing.Color.FromArgb(118, 118, 118);
            resources.ApplyResources(this.colorGray, "colorGray");
            this.colorGray.Name = "colorGray";
            this.colorGray.TabStop = false;
            this.colorGray.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorUltramarine
            // 
            this.colorUltramarine.BackColor = System.Drawing.Color.FromArgb(0, 83, 148);
            resources.ApplyResources(this.colorUltramarine, "colorUltramarine");
            this.colorUltramarine.Name = "colorUltramarine";
            this.colorUltramarine.TabStop = false;
            this.colorUltramarine.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorBlue
            // 
            this.colorBlue.BackColor = System.Drawing.Color.FromArgb(67, 107, 161);
            resources.ApplyResources(this.colorBlue, "colorBlue");
            this.colorBlue.Name = "colorBlue";
            this.colorBlue.TabStop = false;
            this.colorBlue.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorReddishPurple
            // 
            this.colorReddishPurple.BackColor = System.Drawing.Color.FromArgb(240, 103, 166);
            resources.ApplyResources(this.colorReddishPurple, "colorReddishPurple");
            this.colorReddishPurple.Name = "colorReddishPurple";
            this.colorReddishPurple.TabStop = false;
            this.colorReddishPurple.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorPeach
            // 
            this.colorPeach.BackColor = System.Drawing.Color.FromArgb(216, 130, 165);
            resources.ApplyResources(this.colorPeach, "colorPeach");
            this.colorPeach.Name = "colorPeach";
            this.colorPeach.TabStop = false;
            this.colorPeach.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorRed
            // 
            this.colorRed.BackColor = System.Drawing.Color.FromArgb(194, 56, 63);
            resources.ApplyResources(this.colorRed, "colorRed");
            this.colorRed.Name = "colorRed";
            this.colorRed.TabStop = false;
            this.colorRed.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorVermilion
            // 
            this.colorVermilion.BackColor = System.Drawing.Color.FromArgb(224, 86, 69);
            resources.ApplyResources(this.colorVermilion, "colorVermilion");
            this.colorVermilion.Name = "colorVermilion";
            this.colorVermilion.TabStop = false;
            this.colorVermilion.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorDarkBrown
            // 
            this.colorDarkBrown.BackColor = System.Drawing.Color.FromArgb(87, 69, 58);
            resources.ApplyResources(this.colorDarkBrown, "colorDarkBrown");
            this.colorDarkBrown.Name = "colorDarkBrown";
            this.colorDarkBrown.TabStop = false;
            this.colorDarkBrown.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorOcher
            // 
            this.colorOcher.BackColor = System.Drawing.Color.FromArgb(185, 135, 68);
            resources.ApplyResources(this.colorOcher, "colorOcher");
            this.colorOcher.Name = "colorOcher";
            this.colorOcher.TabStop = false;
            this.colorOcher.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // btnSample
            // 
            resources.ApplyResources(this.btnSample, "btnSample");
            this.btnSample.Name = "btnSample";
            this.btnSample.TabStop = false;
            this.btnSample.UseVisualStyleBackColor = true;
            this.btnSample.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSample.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // colorBrown
            // 
            this.colorBrown.BackColor = System.Drawing.Color.FromArgb(124, 86, 66);
            resources.ApplyResources(this.colorBrown, "colorBrown");
            this.colorBrown.Name = "colorBrown";
            this.colorBrown.TabStop = false;
            this.colorBrown.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorBeige
            // 
            this.colorBeige.BackColor = System.Drawing.Color.FromArgb(254, 220, 189);
            resources.ApplyResources(this.colorBeige, "colorBeige");
            this.colorBeige.Name = "colorBeige";
            this.colorBeige.TabStop = false;
            this.colorBeige.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorOrange
            // 
            this.colorOrange.BackColor = System.Drawing.Color.FromArgb(255, 137, 68);
            resources.ApplyResources(this.colorOrange, "colorOrange");
            this.colorOrange.Name = "colorOrange";
            this.colorOrange.TabStop = false;
            this.colorOrange.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorMandarinOrange
            // 
            this.colorMandarinOrange.BackColor = System.Drawing.Color.FromArgb(252, 166, 59);
            resources.ApplyResources(this.colorMandarinOrange, "colorMandarinOrange");
            this.colorMandarinOrange.Name = "colorMandarinOrange";
            this.colorMandarinOrange.TabStop = false;
            this.colorMandarinOrange.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorYellow
            // 
            this.colorYellow.BackColor = System.Drawing.Color.FromArgb(243, 212, 37);
            resources.ApplyResources(this.colorYellow, "colorYellow");
            this.colorYellow.Name = "colorYellow";
            this.colorYellow.TabStop = false;
            this.colorYellow.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // colorLemon
            // 
            this.colorLemon.BackColor = System.Drawing.Color.FromArgb(242, 231, 96);
            resources.ApplyResources(this.colorLemon, "colorLemon");
            this.colorLemon.Name = "colorLemon";
            this.colorLemon.TabStop = false;
            this.colorLemon.Click += new System.EventHandler(this.OnChangeColor);
            // 
            // ContactsGroupColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "ContactsGroupColor";
            resources.ApplyResources(this, "$this");
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorDarkGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorYellowGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorIndigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAqua)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPurple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorWhite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBlack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRusset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorUltramarine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorReddishPurple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPeach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorVermilion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorDarkBrown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorOcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBrown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBeige)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorMandarinOrange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorYellow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorLemon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSample;
        private System.Windows.Forms.PictureBox colorBrown;
        private System.Windows.Forms.PictureBox colorBeige;
        private System.Windows.Forms.PictureBox colorOrange;
        private System.Windows.Forms.PictureBox colorMandarinOrange;
        private System.Windows.Forms.PictureBox colorYellow;
        private System.Windows.Forms.PictureBox colorLemon;
        private System.Windows.Forms.PictureBox colorDarkGreen;
        private System.Windows.Forms.PictureBox colorGreen;
        private System.Windows.Forms.PictureBox colorYellowGreen;
        private System.Windows.Forms.PictureBox colorIndigo;
        private System.Windows.Forms.PictureBox colorAqua;
        private System.Windows.Forms.PictureBox colorPurple;
        private System.Windows.Forms.PictureBox colorWhite;
        private System.Windows.Forms.PictureBox colorBlack;
        private System.Windows.Forms.PictureBox colorRusset;
        private System.Windows.Forms.PictureBox colorGray;
        private System.Windows.Forms.PictureBox colorUltramarine;
        private System.Windows.Forms.PictureBox colorBlue;
        private System.Windows.Forms.PictureBox colorReddishPurple;
        private System.Windows.Forms.PictureBox colorPeach;
        private System.Windows.Forms.PictureBox colorRed;
        private System.Windows.Forms.PictureBox colorVermilion;
        private System.Windows.Forms.PictureBox colorDarkBrown;
        private System.Windows.Forms.PictureBox colorOcher;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
    }
}

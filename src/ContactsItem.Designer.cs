namespace _050Plus
{
    partial class ContactsItem
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.labelType = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureFree = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).BeginInit();
            this.SuspendLayout();
            // 
            // pbPicture
            // 
            this.pbPicture.Location = new System.Drawing.Point(0, 2);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(46, 46);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 3;
            this.pbPicture.TabStop = false;
            this.pbPicture.Click += new System.EventHandler(this.click);
            // 
            // labelType
            // 
            this.labelType.AutoEllipsis = true;
            this.labelType.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelType.ForeColor = System.Drawing.Color.Gray;
            this.labelType.Location = new System.Drawing.Point(54, 29);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(215, 18);
            this.labelType.TabIndex = 6;
            this.labelType.Text = " ";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Click += new System.EventHandler(this.click);
            // 
            // labelName
            // 
            this.labelName.AutoEllipsis = true;
            this.labelName.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.labelName.ForeColor = System.Drawing.Color.Black;
            this.labelName.Location = new System.Drawing.Point(54, 7);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(215, 18);
            this.labelName.TabIndex = 5;
            this.labelName.Click += new System.EventHandler(this.click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 1);
            this.panel1.TabIndex = 7;
            // 
            // pictureFree
            // 
            this.pictureFree.BackgroundImage = global::_050Plus.Properties.Resources.free_call;
            this.pictureFree.Location = new System.Drawing.Point(275, 29);
            this.pictureFree.Name = "pictureFree";
            this.pictureFree.Size = new System.Drawing.Size(24, 18);
            this.pictureFree.TabIndex = 8;
            this.pictureFree.TabStop = false;
            // 
            // ContactsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureFree);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.pbPicture);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ContactsItem";
            this.Size = new System.Drawing.Size(320, 50);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureFree;
    }
}

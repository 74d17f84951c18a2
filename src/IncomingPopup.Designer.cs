namespace _050Plus {
  partial class IncomingPopup {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form ?? signer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncomingPopup));
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblCallInfo2 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.lblCallInfo = new System.Windows.Forms.Label();
      this.btnReject = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.pbPicture = new System.Windows.Forms.PictureBox();
      this.btnAccept = new System.Windows.Forms.Button();
      this.pbTitlebar = new System.Windows.Forms.PictureBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbTitlebar)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.incoming_dlg_background;
      this.panel1.Controls.Add(this.lblCallInfo2);
      this.panel1.Controls.Add(this.pictureBox1);
      this.panel1.Controls.Add(this.panel3);
      this.panel1.Controls.Add(this.lblCallInfo);
      this.panel1.Controls.Add(this.btnReject);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.btnAccept);
      this.panel1.Controls.Add(this.pbTitlebar);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // lblCallInfo2
      // 
      this.lblCallInfo2.AutoEllipsis = true;
      this.lblCallInfo2.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lblCallInfo2, "lblCallInfo2");
      this.lblCallInfo2.Name = "lblCallInfo2";
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.BackgroundImage = global::_050Plus.Properties.Resources.free_call;
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.Black;
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // lblCallInfo
      // 
      this.lblCallInfo.AutoEllipsis = true;
      this.lblCallInfo.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.lblCallInfo, "lblCallInfo");
      this.lblCallInfo.Name = "lblCallInfo";
      // 
      // btnReject
      // 
      this.btnReject.BackColor = System.Drawing.Color.Transparent;
      this.btnReject.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_reject;
      resources.ApplyResources(this.btnReject, "btnReject");
      this.btnReject.FlatAppearance.BorderSize = 0;
      this.btnReject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btnReject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btnReject.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.btnReject.Name = "btnReject";
      this.btnReject.TabStop = false;
      this.btnReject.UseVisualStyleBackColor = false;
      this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
      this.btnReject.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
      this.btnReject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
      this.btnReject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
      // 
      // panel2
      // 
      this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.incoming_dlg_picture;
      this.panel2.Controls.Add(this.pbPicture);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // pbPicture
      // 
      this.pbPicture.BackgroundImage = global::_050Plus.Properties.Resources.contacts_pb_user;
      resources.ApplyResources(this.pbPicture, "pbPicture");
      this.pbPicture.ErrorImage = global::_050Plus.Properties.Resources.app_bacground_black;
      this.pbPicture.InitialImage = global::_050Plus.Properties.Resources.app_bacground_black;
      this.pbPicture.Name = "pbPicture";
      this.pbPicture.TabStop = false;
      // 
      // btnAccept
      // 
      this.btnAccept.BackColor = System.Drawing.Color.Transparent;
      this.btnAccept.BackgroundImage = global::_050Plus.Properties.Resources.incoming_btn_accept_on;
      resources.ApplyResources(this.btnAccept, "btnAccept");
      this.btnAccept.FlatAppearance.BorderSize = 0;
      this.btnAccept.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.btnAccept.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.btnAccept.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.btnAccept.Name = "btnAccept";
      this.btnAccept.TabStop = false;
      this.btnAccept.UseVisualStyleBackColor = false;
      this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
      this.btnAccept.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
      this.btnAccept.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
      this.btnAccept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
      // 
      // pbTitlebar
      // 
      this.pbTitlebar.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.pbTitlebar, "pbTitlebar");
      this.pbTitlebar.Name = "pbTitlebar";
      this.pbTitlebar.TabStop = false;
      this.pbTitlebar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseDown);
      this.pbTitlebar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseMove);
      // 
      // IncomingPopup
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IncomingPopup";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IncomingPopup_FormClosing);
      this.panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pbTitlebar)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnAccept;
    private System.Windows.Forms.Button btnReject;
    private System.Windows.Forms.Label lblCallInfo;
    private System.Windows.Forms.PictureBox pbPicture;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.PictureBox pbTitlebar;
    private System.Windows.Forms.Label lblCallInfo2;
  }
}

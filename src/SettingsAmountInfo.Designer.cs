namespace _050Plus {
	partial class SettingsAmountInfo {
		/// <summary>必要なデザイナー変数</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナーで生成されたコード

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsAmountInfo ) );
			this.btnSettings = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPlan = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnOtokuLink = new System.Windows.Forms.Button();
			this.lblRuikei = new System.Windows.Forms.Label();
			this.lblGetugakulabel = new System.Windows.Forms.Label();
			this.lblCharged = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblCalls = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.rBtn3 = new System.Windows.Forms.RadioButton();
			this.rBtn2 = new System.Windows.Forms.RadioButton();
			this.rBtn1 = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSettings
			// 
			this.btnSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
			resources.ApplyResources( this.btnSettings, "btnSettings" );
			this.btnSettings.FlatAppearance.BorderSize = 0;
			this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSettings.ForeColor = System.Drawing.Color.White;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.TabStop = false;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += new System.EventHandler( this.OnButtonClick );
			this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler( this.Button_Paint );
			this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnButtonMouseDown );
			this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler( this.OnButtonMouseUp );
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.Controls.Add( this.lblPlan );
			this.panel1.Controls.Add( this.label8 );
			this.panel1.Controls.Add( this.label3 );
			this.panel1.Controls.Add( this.btnOtokuLink );
			this.panel1.Controls.Add( this.lblRuikei );
			this.panel1.Controls.Add( this.lblGetugakulabel );
			this.panel1.Controls.Add( this.lblCharged );
			this.panel1.Controls.Add( this.label6 );
			this.panel1.Controls.Add( this.lblCalls );
			this.panel1.Controls.Add( this.label4 );
			this.panel1.Controls.Add( this.lblCount );
			this.panel1.Controls.Add( this.label2 );
			this.panel1.Controls.Add( this.rBtn3 );
			this.panel1.Controls.Add( this.rBtn2 );
			this.panel1.Controls.Add( this.rBtn1 );
			this.panel1.Controls.Add( this.label7 );
			this.panel1.Name = "panel1";
			// 
			// lblPlan
			// 
			resources.ApplyResources( this.lblPlan, "lblPlan" );
			this.lblPlan.BackColor = System.Drawing.SystemColors.HighlightText;
			this.lblPlan.Name = "lblPlan";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.label8, "label8" );
			this.label8.Name = "label8";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources( this.label3, "label3" );
			this.label3.Name = "label3";
			// 
			// btnOtokuLink
			// 
			this.btnOtokuLink.BackColor = System.Drawing.Color.White;
			this.btnOtokuLink.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
			resources.ApplyResources( this.btnOtokuLink, "btnOtokuLink" );
			this.btnOtokuLink.FlatAppearance.BorderSize = 0;
			this.btnOtokuLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnOtokuLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnOtokuLink.ForeColor = System.Drawing.Color.White;
			this.btnOtokuLink.Name = "btnOtokuLink";
			this.btnOtokuLink.TabStop = false;
			this.btnOtokuLink.UseVisualStyleBackColor = false;
			this.btnOtokuLink.Click += new System.EventHandler( this.btnOtokuLink_Click );
			this.btnOtokuLink.Paint += new System.Windows.Forms.PaintEventHandler( this.Button_Paint );
			this.btnOtokuLink.MouseDown += new System.Windows.Forms.MouseEventHandler( this.OnButtonMouseDown );
			this.btnOtokuLink.MouseUp += new System.Windows.Forms.MouseEventHandler( this.OnButtonMouseUp );
			// 
			// lblRuikei
			// 
			this.lblRuikei.BackColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources( this.lblRuikei, "lblRuikei" );
			this.lblRuikei.Name = "lblRuikei";
			// 
			// lblGetugakulabel
			// 
			resources.ApplyResources( this.lblGetugakulabel, "lblGetugakulabel" );
			this.lblGetugakulabel.BackColor = System.Drawing.SystemColors.HighlightText;
			this.lblGetugakulabel.Name = "lblGetugakulabel";
			// 
			// lblCharged
			// 
			this.lblCharged.BackColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources( this.lblCharged, "lblCharged" );
			this.lblCharged.Name = "lblCharged";
			// 
			// label6
			// 
			resources.ApplyResources( this.label6, "label6" );
			this.label6.BackColor = System.Drawing.SystemColors.HighlightText;
			this.label6.Name = "label6";
			// 
			// lblCalls
			// 
			this.lblCalls.BackColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources( this.lblCalls, "lblCalls" );
			this.lblCalls.Name = "lblCalls";
			// 
			// label4
			// 
			resources.ApplyResources( this.label4, "label4" );
			this.label4.BackColor = System.Drawing.SystemColors.HighlightText;
			this.label4.Name = "label4";
			// 
			// lblCount
			// 
			this.lblCount.BackColor = System.Drawing.SystemColors.HighlightText;
			resources.ApplyResources( this.lblCount, "lblCount" );
			this.lblCount.Name = "lblCount";
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.BackColor = System.Drawing.SystemColors.HighlightText;
			this.label2.Name = "label2";
			// 
			// rBtn3
			// 
			resources.ApplyResources( this.rBtn3, "rBtn3" );
			this.rBtn3.BackColor = System.Drawing.Color.Transparent;
			this.rBtn3.FlatAppearance.BorderSize = 0;
			this.rBtn3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.rBtn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.rBtn3.ForeColor = System.Drawing.Color.White;
			this.rBtn3.Name = "rBtn3";
			this.rBtn3.UseVisualStyleBackColor = false;
			this.rBtn3.CheckedChanged += new System.EventHandler( this.rBtn3_CheckedChanged );
			// 
			// rBtn2
			// 
			resources.ApplyResources( this.rBtn2, "rBtn2" );
			this.rBtn2.BackColor = System.Drawing.Color.Transparent;
			this.rBtn2.FlatAppearance.BorderSize = 0;
			this.rBtn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.rBtn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.rBtn2.ForeColor = System.Drawing.Color.White;
			this.rBtn2.Name = "rBtn2";
			this.rBtn2.UseVisualStyleBackColor = false;
			this.rBtn2.CheckedChanged += new System.EventHandler( this.rBtn2_CheckedChanged );
			// 
			// rBtn1
			// 
			resources.ApplyResources( this.rBtn1, "rBtn1" );
			this.rBtn1.BackColor = System.Drawing.Color.Transparent;
			this.rBtn1.FlatAppearance.BorderSize = 0;
			this.rBtn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.rBtn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.rBtn1.ForeColor = System.Drawing.Color.White;
			this.rBtn1.Name = "rBtn1";
			this.rBtn1.UseVisualStyleBackColor = false;
			this.rBtn1.CheckedChanged += new System.EventHandler( this.rBtn1_CheckedChanged );
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.White;
			resources.ApplyResources( this.label7, "label7" );
			this.label7.Name = "label7";
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
			this.panel2.Controls.Add( this.btnSettings );
			this.panel2.Controls.Add( this.label1 );
			resources.ApplyResources( this.panel2, "panel2" );
			this.panel2.Name = "panel2";
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// SettingsAmountInfo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.panel2 );
			this.Name = "SettingsAmountInfo";
			resources.ApplyResources( this, "$this" );
			this.VisibleChanged += new System.EventHandler( this.OnVisibleChanged );
			this.panel1.ResumeLayout( false );
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout( false );
			this.panel2.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lblCharged;
		private System.Windows.Forms.Label lblCalls;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rBtn1;
		private System.Windows.Forms.RadioButton rBtn2;
		private System.Windows.Forms.RadioButton rBtn3;
		private System.Windows.Forms.Button btnOtokuLink;
		private System.Windows.Forms.Label lblRuikei;
		private System.Windows.Forms.Label lblGetugakulabel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblPlan;
	}
}

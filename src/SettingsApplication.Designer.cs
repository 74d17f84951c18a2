namespace _050Plus {
	partial class SettingsApplication {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettingsApplication ) );
			this.btnSettings = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbCallerId = new System.Windows.Forms.ComboBox();
			this.toggleKeypadDtmf = new ToggleSwitch();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.toggleStartup = new ToggleSwitch();
			this.btnPlanSelect = new System.Windows.Forms.Button();
			this.lbPlan = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.toggleAmount = new ToggleSwitch();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSettings
			// 
			resources.ApplyResources( this.btnSettings, "btnSettings" );
			this.btnSettings.BackColor = System.Drawing.Color.Transparent;
			this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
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
			// panel2
			// 
			resources.ApplyResources( this.panel2, "panel2" );
			this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
			this.panel2.Controls.Add( this.btnSettings );
			this.panel2.Controls.Add( this.label1 );
			this.panel2.Name = "panel2";
			// 
			// label1
			// 
			resources.ApplyResources( this.label1, "label1" );
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources( this.label2, "label2" );
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// label7
			// 
			resources.ApplyResources( this.label7, "label7" );
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Name = "label7";
			// 
			// panel1
			// 
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.panel1.Controls.Add( this.cbCallerId );
			this.panel1.Controls.Add( this.toggleKeypadDtmf );
			this.panel1.Controls.Add( this.label5 );
			this.panel1.Controls.Add( this.label4 );
			this.panel1.Controls.Add( this.toggleStartup );
			this.panel1.Controls.Add( this.btnPlanSelect );
			this.panel1.Controls.Add( this.lbPlan );
			this.panel1.Controls.Add( this.label3 );
			this.panel1.Controls.Add( this.toggleAmount );
			this.panel1.Controls.Add( this.label7 );
			this.panel1.Controls.Add( this.label2 );
			this.panel1.Name = "panel1";
			// 
			// cbCallerId
			// 
			resources.ApplyResources( this.cbCallerId, "cbCallerId" );
			this.cbCallerId.FormattingEnabled = true;
			this.cbCallerId.Name = "cbCallerId";
			this.cbCallerId.TabStop = false;
			this.cbCallerId.SelectedIndexChanged += new System.EventHandler( this.OnSelectedIndexChanged );
			// 
			// toggleKeypadDtmf
			// 
			resources.ApplyResources( this.toggleKeypadDtmf, "toggleKeypadDtmf" );
			this.toggleKeypadDtmf.Name = "toggleKeypadDtmf";
			this.toggleKeypadDtmf.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources( this.label5, "label5" );
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources( this.label4, "label4" );
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Name = "label4";
			// 
			// toggleStartup
			// 
			resources.ApplyResources( this.toggleStartup, "toggleStartup" );
			this.toggleStartup.Name = "toggleStartup";
			this.toggleStartup.TabStop = false;
			// 
			// btnPlanSelect
			// 
			resources.ApplyResources( this.btnPlanSelect, "btnPlanSelect" );
			this.btnPlanSelect.BackColor = System.Drawing.SystemColors.ControlDark;
			this.btnPlanSelect.ForeColor = System.Drawing.Color.White;
			this.btnPlanSelect.Name = "btnPlanSelect";
			this.btnPlanSelect.TabStop = false;
			this.btnPlanSelect.UseVisualStyleBackColor = false;
			this.btnPlanSelect.Click += new System.EventHandler( this.btnPlanSelect_Click );
			// 
			// lbPlan
			// 
			resources.ApplyResources( this.lbPlan, "lbPlan" );
			this.lbPlan.BackColor = System.Drawing.Color.White;
			this.lbPlan.Name = "lbPlan";
			// 
			// label3
			// 
			resources.ApplyResources( this.label3, "label3" );
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// toggleAmount
			// 
			resources.ApplyResources( this.toggleAmount, "toggleAmount" );
			this.toggleAmount.Name = "toggleAmount";
			this.toggleAmount.TabStop = false;
			// 
			// SettingsApplication
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.panel2 );
			this.DoubleBuffered = true;
			this.Name = "SettingsApplication";
			this.panel2.ResumeLayout( false );
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Button btnSettings;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private ToggleSwitch toggleAmount;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnPlanSelect;
		private System.Windows.Forms.Label lbPlan;
		private System.Windows.Forms.Label label4;
		private ToggleSwitch toggleStartup;
		private ToggleSwitch toggleKeypadDtmf;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbCallerId;
	}
}

/*
 * Presents the welcome page of the settings area, with a header holding a settings button and a
 * panel of menu buttons. Every button shares the same click, press, release and paint handlers,
 * which tell the buttons apart by Name. The settings, initialize and test-call buttons ask the
 * Settings object given to the constructor to switch screens, while the about and subscribe
 * buttons open web pages through the shell. Press and release swap each button between a normal
 * and a pressed image, and the paint handler draws that image and the text itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace _050Plus
{
	public class SettingsWelcomeMenu : UserControl
	{
		/// <summary>
		/// The language flag chooses between the first two constants; btnSubscribe opens the third.
		/// </summary>
		private static readonly String URL_ABOUT_JAPANESE = "https://service.example/phone/ip/050plus/";
		private static readonly String URL_ABOUT_ENGLISH  = "https://service.example/phone/ip/050plus/";
		private static readonly String URL_SUBSCRIBE      = "https://service.example/phone/ip/050plus/";

        /// <summary>
        /// Kept from the constructor; the navigation clicks call into it, so it has to be non-null
        /// before any of those buttons is clicked.
        /// </summary>
        private Settings settings;

		public SettingsWelcomeMenu(Settings settings)
		{
			InitializeComponent();
            this.settings = settings;
        }

		private void OnButtonClick(Object sender, EventArgs e)
		{
            String name = ((Button)sender).Name;
			if(name == "btnSettings"){
                settings.showSettings();
            }else if(name == "btnInitialize"){
                settings.showDefault();
            }else if(name == "btnTestCall"){
                settings.showTestCall();
            }else if(name == "btnAbout"){
                // Process.Start hands the address to the system's default handler; any exception
                // it throws is swallowed, so a failure leaves the menu as it was.
                try{
					// True selects the English page, false the Japanese one.
					if(MainForm.getLanguage() == true){
						Process.Start(URL_ABOUT_ENGLISH);
					}else{
						Process.Start(URL_ABOUT_JAPANESE);
					}
				}catch{
				}
            }else if(name == "btnSubscribe"){
                try{
                    Process.Start(URL_SUBSCRIBE);
                }catch{
                }
            }
		}

		private void OnButtonMouseDown(Object sender, MouseEventArgs e)
		{
			// Only the left mouse button switches to the pressed image.
			if(e.Button != MouseButtons.Left) {
				return;
			}
			Button button = (Button)sender;
			String name = button.Name;
			if(name == "btnSettings"){
				button.BackgroundImage = Properties.Resources.header_btn_common_on;
			}else if(name == "btnTestCall"){
				button.BackgroundImage = Properties.Resources.settings_btn_menu_3_on;
			}else if(name == "btnSubscribe"){
                button.BackgroundImage = Properties.Resources.menu_btn_gray_on;
            }else{
				// btnInitialize and btnAbout share this branch; OnButtonMouseUp mirrors each image
				// pair, so an image changed here must be changed there too.
				button.BackgroundImage = Properties.Resources.settings_btn_menu_1_on;
			}
		}

		private void OnButtonMouseUp(Object sender, MouseEventArgs e)
		{
			// Release resets the image whichever mouse button was used.
			Button button = (Button)sender;
			String name = button.Name;
			if(name == "btnSettings"){
				button.BackgroundImage = Properties.Resources.header_btn_common;
			}else if(name == "btnTestCall"){
				button.BackgroundImage = Properties.Resources.settings_btn_menu_3;
			}else if(name == "btnSubscribe"){
                button.BackgroundImage = Properties.Resources.menu_btn_gray;
            }else{
				button.BackgroundImage = Properties.Resources.settings_btn_menu_1;
			}
		}

		private void Button_Paint(Object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			// Replaces the button's own look: the background image stretched to the client area,
			// then the text centered in ForeColor at 14.5 pixels.
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat();
			format.Alignment 	 = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			System.Drawing.Font textFont = new System.Drawing.Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, textFont, brush, button.ClientRectangle, format);
			brush.Dispose();
		}


		#region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnTestCall;
        private System.Windows.Forms.Button btnInitialize;
        private System.Windows.Forms.Button btnSubscribe;
        private System.Windows.Forms.Button btnAbout;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit Dispose call, not during
            // finalization.
            if( disposing && (components != null) )
            {
				components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsWelcomeMenu));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSubscribe = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnTestCall = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.btnSubscribe);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnTestCall);
            this.panel1.Controls.Add(this.btnInitialize);
            this.panel1.Name = "panel1";
            // 
            // btnSubscribe
            // 
            resources.ApplyResources(this.btnSubscribe, "btnSubscribe");
            this.btnSubscribe.BackColor = System.Drawing.Color.Transparent;
            this.btnSubscribe.BackgroundImage = global::_050Plus.Properties.Resources.menu_btn_gray;
            this.btnSubscribe.FlatAppearance.BorderSize = 0;
            this.btnSubscribe.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSubscribe.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSubscribe.ForeColor = System.Drawing.Color.White;
            this.btnSubscribe.Name = "btnSubscribe";
            this.btnSubscribe.TabStop = false;
            this.btnSubscribe.UseVisualStyleBackColor = false;
            this.btnSubscribe.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSubscribe.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSubscribe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSubscribe.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbout.ForeColor = System.Drawing.Color.White;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.TabStop = false;
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.OnButtonClick);
            this.btnAbout.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = global::_050Plus.Properties.Resources.signup_pb_welcome;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnTestCall
            // 
            resources.ApplyResources(this.btnTestCall, "btnTestCall");
            this.btnTestCall.BackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_3;
            this.btnTestCall.FlatAppearance.BorderSize = 0;
            this.btnTestCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTestCall.ForeColor = System.Drawing.Color.Gray;
            this.btnTestCall.Name = "btnTestCall";
            this.btnTestCall.TabStop = false;
            this.btnTestCall.UseVisualStyleBackColor = false;
            this.btnTestCall.Click += new System.EventHandler(this.OnButtonClick);
            this.btnTestCall.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnTestCall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnTestCall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnInitialize
            // 
            resources.ApplyResources(this.btnInitialize, "btnInitialize");
            this.btnInitialize.BackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.FlatAppearance.BorderSize = 0;
            this.btnInitialize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInitialize.ForeColor = System.Drawing.Color.White;
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.TabStop = false;
            this.btnInitialize.UseVisualStyleBackColor = false;
            this.btnInitialize.Click += new System.EventHandler(this.OnButtonClick);
            this.btnInitialize.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnInitialize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnInitialize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel2.Controls.Add(this.btnSettings);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.TabStop = false;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSettings.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // SettingsWelcomeMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsWelcomeMenu";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
		#endregion
    }
}

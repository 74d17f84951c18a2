namespace _050Plus
{
    partial class SettingsSound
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsSound));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHoldStop = new System.Windows.Forms.Button();
            this.btnRingingStop = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbMic = new System.Windows.Forms.Label();
            this.lbSpk = new System.Windows.Forms.Label();
            this.cbHoldTone = new System.Windows.Forms.ComboBox();
            this.btnHoldPlay = new System.Windows.Forms.Button();
            this.btnRingingPlay = new System.Windows.Forms.Button();
            this.cb_InDevice = new System.Windows.Forms.ComboBox();
            this.cb_OutDevice = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnRingingFileSelect = new System.Windows.Forms.Button();
            this.tb_RingingFile = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar_Mic = new System.Windows.Forms.TrackBar();
            this.trackBar_Spk = new System.Windows.Forms.TrackBar();
            this.toggleRingtone = new ToggleSwitch();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Mic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Spk)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.btnHoldStop);
            this.panel1.Controls.Add(this.btnRingingStop);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lbMic);
            this.panel1.Controls.Add(this.lbSpk);
            this.panel1.Controls.Add(this.cbHoldTone);
            this.panel1.Controls.Add(this.btnHoldPlay);
            this.panel1.Controls.Add(this.btnRingingPlay);
            this.panel1.Controls.Add(this.cb_InDevice);
            this.panel1.Controls.Add(this.cb_OutDevice);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnRingingFileSelect);
            this.panel1.Controls.Add(this.tb_RingingFile);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.trackBar_Mic);
            this.panel1.Controls.Add(this.trackBar_Spk);
            this.panel1.Controls.Add(this.toggleRingtone);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Name = "panel1";
            this.panel1.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            // 
            // btnHoldStop
            // 
            resources.ApplyResources(this.btnHoldStop, "btnHoldStop");
            this.btnHoldStop.BackColor = System.Drawing.Color.Transparent;
            this.btnHoldStop.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_stop;
            this.btnHoldStop.FlatAppearance.BorderSize = 0;
            this.btnHoldStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHoldStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHoldStop.ForeColor = System.Drawing.Color.White;
            this.btnHoldStop.Name = "btnHoldStop";
            this.btnHoldStop.TabStop = false;
            this.btnHoldStop.UseVisualStyleBackColor = false;
            this.btnHoldStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnHoldStop.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnHoldStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnHoldStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnRingingStop
            // 
            resources.ApplyResources(this.btnRingingStop, "btnRingingStop");
            this.btnRingingStop.BackColor = System.Drawing.Color.Transparent;
            this.btnRingingStop.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_stop;
            this.btnRingingStop.FlatAppearance.BorderSize = 0;
            this.btnRingingStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRingingStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRingingStop.ForeColor = System.Drawing.Color.White;
            this.btnRingingStop.Name = "btnRingingStop";
            this.btnRingingStop.TabStop = false;
            this.btnRingingStop.UseVisualStyleBackColor = false;
            this.btnRingingStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnRingingStop.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnRingingStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnRingingStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::_050Plus.Properties.Resources.config_mic_max;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::_050Plus.Properties.Resources.config_mic_min;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::_050Plus.Properties.Resources.config_spk_max;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::_050Plus.Properties.Resources.config_spk_min;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbMic
            // 
            resources.ApplyResources(this.lbMic, "lbMic");
            this.lbMic.BackColor = System.Drawing.Color.Transparent;
            this.lbMic.ForeColor = System.Drawing.Color.Black;
            this.lbMic.Name = "lbMic";
            // 
            // lbSpk
            // 
            resources.ApplyResources(this.lbSpk, "lbSpk");
            this.lbSpk.BackColor = System.Drawing.Color.Transparent;
            this.lbSpk.ForeColor = System.Drawing.Color.Black;
            this.lbSpk.Name = "lbSpk";
            // 
            // cbHoldTone
            // 
            resources.ApplyResources(this.cbHoldTone, "cbHoldTone");
            this.cbHoldTone.DisplayMember = "Menuett";
            this.cbHoldTone.FormattingEnabled = true;
            this.cbHoldTone.Name = "cbHoldTone";
            this.cbHoldTone.SelectedIndexChanged += new System.EventHandler(this.cb_HoldTone_SelectedIndexChanged);
            // 
            // btnHoldPlay
            // 
            resources.ApplyResources(this.btnHoldPlay, "btnHoldPlay");
            this.btnHoldPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnHoldPlay.FlatAppearance.BorderSize = 0;
            this.btnHoldPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnHoldPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnHoldPlay.ForeColor = System.Drawing.Color.White;
            this.btnHoldPlay.Name = "btnHoldPlay";
            this.btnHoldPlay.TabStop = false;
            this.btnHoldPlay.UseVisualStyleBackColor = false;
            this.btnHoldPlay.Click += new System.EventHandler(this.btnHoldPlay_Click);
            this.btnHoldPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnHoldPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnHoldPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnRingingPlay
            // 
            resources.ApplyResources(this.btnRingingPlay, "btnRingingPlay");
            this.btnRingingPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnRingingPlay.FlatAppearance.BorderSize = 0;
            this.btnRingingPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRingingPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRingingPlay.ForeColor = System.Drawing.Color.White;
            this.btnRingingPlay.Name = "btnRingingPlay";
            this.btnRingingPlay.TabStop = false;
            this.btnRingingPlay.UseVisualStyleBackColor = false;
            this.btnRingingPlay.Click += new System.EventHandler(this.btnRingingPlay_Click);
            this.btnRingingPlay.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnRingingPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnRingingPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // cb_InDevice
            // 
            resources.ApplyResources(this.cb_InDevice, "cb_InDevice");
            this.cb_InDevice.FormattingEnabled = true;
            this.cb_InDevice.Name = "cb_InDevice";
            this.cb_InDevice.TabStop = false;
            this.cb_InDevice.SelectedIndexChanged += new System.EventHandler(this.cb_InDevice_SelectedIndexChanged);
            // 
            // cb_OutDevice
            // 
            resources.ApplyResources(this.cb_OutDevice, "cb_OutDevice");
            this.cb_OutDevice.FormattingEnabled = true;
            this.cb_OutDevice.Name = "cb_OutDevice";
            this.cb_OutDevice.TabStop = false;
            this.cb_OutDevice.SelectedIndexChanged += new System.EventHandler(this.cb_OutDevice_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // btnRingingFileSelect
            // 
            resources.ApplyResources(this.btnRingingFileSelect, "btnRingingFileSelect");
            this.btnRingingFileSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnRingingFileSelect.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
            this.btnRingingFileSelect.FlatAppearance.BorderSize = 0;
            this.btnRingingFileSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRingingFileSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRingingFileSelect.ForeColor = System.Drawing.Color.White;
            this.btnRingingFileSelect.Name = "btnRingingFileSelect";
            this.btnRingingFileSelect.TabStop = false;
            this.btnRingingFileSelect.UseVisualStyleBackColor = false;
            this.btnRingingFileSelect.Click += new System.EventHandler(this.btnRingingFileSelect_Click);
            this.btnRingingFileSelect.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnRingingFileSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnRingingFileSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // tb_RingingFile
            // 
            resources.ApplyResources(this.tb_RingingFile, "tb_RingingFile");
            this.tb_RingingFile.Name = "tb_RingingFile";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // trackBar_Mic
            // 
            resources.ApplyResources(this.trackBar_Mic, "trackBar_Mic");
            this.trackBar_Mic.BackColor = System.Drawing.Color.FromArgb(182, 210, 245);
            this.trackBar_Mic.LargeChange = 20;
            this.trackBar_Mic.Maximum = 100;
            this.trackBar_Mic.Name = "trackBar_Mic";
            this.trackBar_Mic.TabStop = false;
            this.trackBar_Mic.TickFrequency = 10;
            this.trackBar_Mic.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // trackBar_Spk
            // 
            resources.ApplyResources(this.trackBar_Spk, "trackBar_Spk");
            this.trackBar_Spk.BackColor = System.Drawing.Color.FromArgb(182, 210, 245);
            this.trackBar_Spk.LargeChange = 20;
            this.trackBar_Spk.Maximum = 100;
            this.trackBar_Spk.Name = "trackBar_Spk";
            this.trackBar_Spk.TabStop = false;
            this.trackBar_Spk.TickFrequency = 10;
            this.trackBar_Spk.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // toggleRingtone
            // 
            resources.ApplyResources(this.toggleRingtone, "toggleRingtone");
            this.toggleRingtone.Name = "toggleRingtone";
            this.toggleRingtone.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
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
            // SettingsSound
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "SettingsSound";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Mic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Spk)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private ToggleSwitch toggleRingtone;
        public System.Windows.Forms.TrackBar trackBar_Spk;
        public System.Windows.Forms.TrackBar trackBar_Mic;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_RingingFile;
        private System.Windows.Forms.Button btnRingingFileSelect;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb_OutDevice;
        private System.Windows.Forms.ComboBox cb_InDevice;
        public System.Windows.Forms.Button btnRingingPlay;
        public System.Windows.Forms.Button btnHoldPlay;
        private System.Windows.Forms.ComboBox cbHoldTone;
        private System.Windows.Forms.Label lbSpk;
        private System.Windows.Forms.Label lbMic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.Button btnHoldStop;
        public System.Windows.Forms.Button btnRingingStop;
    }
}

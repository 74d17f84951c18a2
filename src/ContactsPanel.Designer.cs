namespace _050Plus
{
	partial class ContactsPanel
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
			this.panelIndex = new System.Windows.Forms.Panel();
			this.btn123 = new System.Windows.Forms.Button();
			this.btnEtc = new System.Windows.Forms.Button();
			this.btnAbc = new System.Windows.Forms.Button();
			this.btnW = new System.Windows.Forms.Button();
			this.btnR = new System.Windows.Forms.Button();
			this.btnY = new System.Windows.Forms.Button();
			this.btnM = new System.Windows.Forms.Button();
			this.btnH = new System.Windows.Forms.Button();
			this.btnN = new System.Windows.Forms.Button();
			this.btnT = new System.Windows.Forms.Button();
			this.btnS = new System.Windows.Forms.Button();
			this.btnK = new System.Windows.Forms.Button();
			this.btnA = new System.Windows.Forms.Button();
			this.panelIndexEn = new System.Windows.Forms.Panel();
			this.btnEn123 = new System.Windows.Forms.Button();
			this.btnEnEtc = new System.Windows.Forms.Button();
			this.btnEnZ = new System.Windows.Forms.Button();
			this.btnEnT = new System.Windows.Forms.Button();
			this.btnEnP = new System.Windows.Forms.Button();
			this.btnEnM = new System.Windows.Forms.Button();
			this.btnEnJ = new System.Windows.Forms.Button();
			this.btnEnG = new System.Windows.Forms.Button();
			this.btnEnD = new System.Windows.Forms.Button();
			this.btnEnA = new System.Windows.Forms.Button();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.panelSearchList = new CustomFlowLayoutPanel();
			this.searchItem = new SearchItem();
			this.panelList = new CustomFlowLayoutPanel();
			this.panelIndex.SuspendLayout();
			this.panelIndexEn.SuspendLayout();
			this.panelSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelIndex
			// 
			this.panelIndex.BackColor = System.Drawing.Color.Gainsboro;
			this.panelIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIndex.Controls.Add(this.btn123);
			this.panelIndex.Controls.Add(this.btnEtc);
			this.panelIndex.Controls.Add(this.btnAbc);
			this.panelIndex.Controls.Add(this.btnW);
			this.panelIndex.Controls.Add(this.btnR);
			this.panelIndex.Controls.Add(this.btnY);
			this.panelIndex.Controls.Add(this.btnM);
			this.panelIndex.Controls.Add(this.btnH);
			this.panelIndex.Controls.Add(this.btnN);
			this.panelIndex.Controls.Add(this.btnT);
			this.panelIndex.Controls.Add(this.btnS);
			this.panelIndex.Controls.Add(this.btnK);
			this.panelIndex.Controls.Add(this.btnA);
			this.panelIndex.Location = new System.Drawing.Point(441, 3);
			this.panelIndex.Name = "panelIndex";
			this.panelIndex.Size = new System.Drawing.Size(87, 302);
			this.panelIndex.TabIndex = 14;
			// 
			// btn123
			// 
			this.btn123.BackColor = System.Drawing.Color.Transparent;
			this.btn123.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_123;
			this.btn123.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btn123.FlatAppearance.BorderSize = 0;
			this.btn123.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btn123.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btn123.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn123.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btn123.Location = new System.Drawing.Point(43, 172);
			this.btn123.Name = "btn123";
			this.btn123.Size = new System.Drawing.Size(40, 40);
			this.btn123.TabIndex = 13;
			this.btn123.TabStop = false;
			this.btn123.UseVisualStyleBackColor = false;
			this.btn123.Click += new System.EventHandler(this.OnIndexClick);
			this.btn123.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btn123.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btn123.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEtc
			// 
			this.btnEtc.BackColor = System.Drawing.Color.Transparent;
			this.btnEtc.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_etc;
			this.btnEtc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEtc.FlatAppearance.BorderSize = 0;
			this.btnEtc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEtc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEtc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEtc.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEtc.Location = new System.Drawing.Point(43, 214);
			this.btnEtc.Name = "btnEtc";
			this.btnEtc.Size = new System.Drawing.Size(40, 40);
			this.btnEtc.TabIndex = 12;
			this.btnEtc.TabStop = false;
			this.btnEtc.UseVisualStyleBackColor = false;
			this.btnEtc.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEtc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEtc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEtc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnAbc
			// 
			this.btnAbc.BackColor = System.Drawing.Color.Transparent;
			this.btnAbc.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_abc;
			this.btnAbc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAbc.FlatAppearance.BorderSize = 0;
			this.btnAbc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAbc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAbc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbc.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnAbc.Location = new System.Drawing.Point(43, 130);
			this.btnAbc.Name = "btnAbc";
			this.btnAbc.Size = new System.Drawing.Size(40, 40);
			this.btnAbc.TabIndex = 10;
			this.btnAbc.TabStop = false;
			this.btnAbc.UseVisualStyleBackColor = false;
			this.btnAbc.Click += new System.EventHandler(this.OnIndexClick);
			this.btnAbc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnAbc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnAbc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnW
			// 
			this.btnW.BackColor = System.Drawing.Color.Transparent;
			this.btnW.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_wa;
			this.btnW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnW.FlatAppearance.BorderSize = 0;
			this.btnW.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnW.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnW.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnW.Location = new System.Drawing.Point(43, 88);
			this.btnW.Name = "btnW";
			this.btnW.Size = new System.Drawing.Size(40, 40);
			this.btnW.TabIndex = 9;
			this.btnW.TabStop = false;
			this.btnW.UseVisualStyleBackColor = false;
			this.btnW.Click += new System.EventHandler(this.OnIndexClick);
			this.btnW.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnR
			// 
			this.btnR.BackColor = System.Drawing.Color.Transparent;
			this.btnR.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ra;
			this.btnR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnR.FlatAppearance.BorderSize = 0;
			this.btnR.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnR.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnR.Location = new System.Drawing.Point(43, 46);
			this.btnR.Name = "btnR";
			this.btnR.Size = new System.Drawing.Size(40, 40);
			this.btnR.TabIndex = 8;
			this.btnR.TabStop = false;
			this.btnR.UseVisualStyleBackColor = false;
			this.btnR.Click += new System.EventHandler(this.OnIndexClick);
			this.btnR.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnY
			// 
			this.btnY.BackColor = System.Drawing.Color.Transparent;
			this.btnY.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ya;
			this.btnY.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnY.FlatAppearance.BorderSize = 0;
			this.btnY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnY.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnY.Location = new System.Drawing.Point(43, 4);
			this.btnY.Name = "btnY";
			this.btnY.Size = new System.Drawing.Size(40, 40);
			this.btnY.TabIndex = 7;
			this.btnY.TabStop = false;
			this.btnY.UseVisualStyleBackColor = false;
			this.btnY.Click += new System.EventHandler(this.OnIndexClick);
			this.btnY.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnM
			// 
			this.btnM.BackColor = System.Drawing.Color.Transparent;
			this.btnM.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ma;
			this.btnM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnM.FlatAppearance.BorderSize = 0;
			this.btnM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnM.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnM.Location = new System.Drawing.Point(2, 256);
			this.btnM.Name = "btnM";
			this.btnM.Size = new System.Drawing.Size(40, 40);
			this.btnM.TabIndex = 6;
			this.btnM.TabStop = false;
			this.btnM.UseVisualStyleBackColor = false;
			this.btnM.Click += new System.EventHandler(this.OnIndexClick);
			this.btnM.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnH
			// 
			this.btnH.BackColor = System.Drawing.Color.Transparent;
			this.btnH.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ha;
			this.btnH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnH.FlatAppearance.BorderSize = 0;
			this.btnH.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnH.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnH.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnH.Location = new System.Drawing.Point(2, 214);
			this.btnH.Name = "btnH";
			this.btnH.Size = new System.Drawing.Size(40, 40);
			this.btnH.TabIndex = 5;
			this.btnH.TabStop = false;
			this.btnH.UseVisualStyleBackColor = false;
			this.btnH.Click += new System.EventHandler(this.OnIndexClick);
			this.btnH.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnH.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnN
			// 
			this.btnN.BackColor = System.Drawing.Color.Transparent;
			this.btnN.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_na;
			this.btnN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnN.FlatAppearance.BorderSize = 0;
			this.btnN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnN.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnN.Location = new System.Drawing.Point(2, 172);
			this.btnN.Name = "btnN";
			this.btnN.Size = new System.Drawing.Size(40, 40);
			this.btnN.TabIndex = 4;
			this.btnN.TabStop = false;
			this.btnN.UseVisualStyleBackColor = false;
			this.btnN.Click += new System.EventHandler(this.OnIndexClick);
			this.btnN.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnT
			// 
			this.btnT.BackColor = System.Drawing.Color.Transparent;
			this.btnT.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ta;
			this.btnT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnT.FlatAppearance.BorderSize = 0;
			this.btnT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnT.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnT.Location = new System.Drawing.Point(2, 130);
			this.btnT.Name = "btnT";
			this.btnT.Size = new System.Drawing.Size(40, 40);
			this.btnT.TabIndex = 3;
			this.btnT.TabStop = false;
			this.btnT.UseVisualStyleBackColor = false;
			this.btnT.Click += new System.EventHandler(this.OnIndexClick);
			this.btnT.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnS
			// 
			this.btnS.BackColor = System.Drawing.Color.Transparent;
			this.btnS.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_sa;
			this.btnS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnS.FlatAppearance.BorderSize = 0;
			this.btnS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnS.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnS.Location = new System.Drawing.Point(2, 88);
			this.btnS.Name = "btnS";
			this.btnS.Size = new System.Drawing.Size(40, 40);
			this.btnS.TabIndex = 2;
			this.btnS.TabStop = false;
			this.btnS.UseVisualStyleBackColor = false;
			this.btnS.Click += new System.EventHandler(this.OnIndexClick);
			this.btnS.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnK
			// 
			this.btnK.BackColor = System.Drawing.Color.Transparent;
			this.btnK.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_ka;
			this.btnK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnK.FlatAppearance.BorderSize = 0;
			this.btnK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnK.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnK.Location = new System.Drawing.Point(2, 46);
			this.btnK.Name = "btnK";
			this.btnK.Size = new System.Drawing.Size(40, 40);
			this.btnK.TabIndex = 1;
			this.btnK.TabStop = false;
			this.btnK.UseVisualStyleBackColor = false;
			this.btnK.Click += new System.EventHandler(this.OnIndexClick);
			this.btnK.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnA
			// 
			this.btnA.BackColor = System.Drawing.Color.Transparent;
			this.btnA.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_kana_a;
			this.btnA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnA.FlatAppearance.BorderSize = 0;
			this.btnA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnA.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnA.Location = new System.Drawing.Point(2, 4);
			this.btnA.Name = "btnA";
			this.btnA.Size = new System.Drawing.Size(40, 40);
			this.btnA.TabIndex = 0;
			this.btnA.TabStop = false;
			this.btnA.UseVisualStyleBackColor = false;
			this.btnA.Click += new System.EventHandler(this.OnIndexClick);
			this.btnA.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// panelIndexEn
			// 
			this.panelIndexEn.BackColor = System.Drawing.Color.Gainsboro;
			this.panelIndexEn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelIndexEn.Controls.Add(this.btnEn123);
			this.panelIndexEn.Controls.Add(this.btnEnEtc);
			this.panelIndexEn.Controls.Add(this.btnEnZ);
			this.panelIndexEn.Controls.Add(this.btnEnT);
			this.panelIndexEn.Controls.Add(this.btnEnP);
			this.panelIndexEn.Controls.Add(this.btnEnM);
			this.panelIndexEn.Controls.Add(this.btnEnJ);
			this.panelIndexEn.Controls.Add(this.btnEnG);
			this.panelIndexEn.Controls.Add(this.btnEnD);
			this.panelIndexEn.Controls.Add(this.btnEnA);
			this.panelIndexEn.Location = new System.Drawing.Point(334, 3);
			this.panelIndexEn.Name = "panelIndexEn";
			this.panelIndexEn.Size = new System.Drawing.Size(87, 302);
			this.panelIndexEn.TabIndex = 15;
			// 
			// btnEn123
			// 
			this.btnEn123.BackColor = System.Drawing.Color.Transparent;
			this.btnEn123.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_123;
			this.btnEn123.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEn123.FlatAppearance.BorderSize = 0;
			this.btnEn123.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEn123.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEn123.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEn123.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEn123.Location = new System.Drawing.Point(43, 46);
			this.btnEn123.Name = "btnEn123";
			this.btnEn123.Size = new System.Drawing.Size(40, 40);
			this.btnEn123.TabIndex = 14;
			this.btnEn123.TabStop = false;
			this.btnEn123.UseVisualStyleBackColor = false;
			this.btnEn123.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEn123.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEn123.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEn123.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnEtc
			// 
			this.btnEnEtc.BackColor = System.Drawing.Color.Transparent;
			this.btnEnEtc.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_etc;
			this.btnEnEtc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnEtc.FlatAppearance.BorderSize = 0;
			this.btnEnEtc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnEtc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnEtc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnEtc.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnEtc.Location = new System.Drawing.Point(43, 88);
			this.btnEnEtc.Name = "btnEnEtc";
			this.btnEnEtc.Size = new System.Drawing.Size(40, 40);
			this.btnEnEtc.TabIndex = 11;
			this.btnEnEtc.TabStop = false;
			this.btnEnEtc.UseVisualStyleBackColor = false;
			this.btnEnEtc.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnEtc.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnEtc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnEtc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnZ
			// 
			this.btnEnZ.BackColor = System.Drawing.Color.Transparent;
			this.btnEnZ.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_z;
			this.btnEnZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnZ.FlatAppearance.BorderSize = 0;
			this.btnEnZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnZ.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnZ.Location = new System.Drawing.Point(43, 4);
			this.btnEnZ.Name = "btnEnZ";
			this.btnEnZ.Size = new System.Drawing.Size(40, 40);
			this.btnEnZ.TabIndex = 8;
			this.btnEnZ.TabStop = false;
			this.btnEnZ.Text = "Z";
			this.btnEnZ.UseVisualStyleBackColor = false;
			this.btnEnZ.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnZ.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnT
			// 
			this.btnEnT.BackColor = System.Drawing.Color.Transparent;
			this.btnEnT.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_t;
			this.btnEnT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnT.FlatAppearance.BorderSize = 0;
			this.btnEnT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnT.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnT.Location = new System.Drawing.Point(2, 256);
			this.btnEnT.Name = "btnEnT";
			this.btnEnT.Size = new System.Drawing.Size(40, 40);
			this.btnEnT.TabIndex = 6;
			this.btnEnT.TabStop = false;
			this.btnEnT.UseVisualStyleBackColor = false;
			this.btnEnT.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnT.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnP
			// 
			this.btnEnP.BackColor = System.Drawing.Color.Transparent;
			this.btnEnP.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_p;
			this.btnEnP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnP.FlatAppearance.BorderSize = 0;
			this.btnEnP.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnP.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnP.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnP.Location = new System.Drawing.Point(2, 214);
			this.btnEnP.Name = "btnEnP";
			this.btnEnP.Size = new System.Drawing.Size(40, 40);
			this.btnEnP.TabIndex = 5;
			this.btnEnP.TabStop = false;
			this.btnEnP.UseVisualStyleBackColor = false;
			this.btnEnP.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnP.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnM
			// 
			this.btnEnM.BackColor = System.Drawing.Color.Transparent;
			this.btnEnM.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_m;
			this.btnEnM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnM.FlatAppearance.BorderSize = 0;
			this.btnEnM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnM.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnM.Location = new System.Drawing.Point(2, 172);
			this.btnEnM.Name = "btnEnM";
			this.btnEnM.Size = new System.Drawing.Size(40, 40);
			this.btnEnM.TabIndex = 4;
			this.btnEnM.TabStop = false;
			this.btnEnM.UseVisualStyleBackColor = false;
			this.btnEnM.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnM.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnJ
			// 
			this.btnEnJ.BackColor = System.Drawing.Color.Transparent;
			this.btnEnJ.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_j;
			this.btnEnJ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnJ.FlatAppearance.BorderSize = 0;
			this.btnEnJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnJ.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnJ.Location = new System.Drawing.Point(2, 130);
			this.btnEnJ.Name = "btnEnJ";
			this.btnEnJ.Size = new System.Drawing.Size(40, 40);
			this.btnEnJ.TabIndex = 3;
			this.btnEnJ.TabStop = false;
			this.btnEnJ.UseVisualStyleBackColor = false;
			this.btnEnJ.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnJ.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnJ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnG
			// 
			this.btnEnG.BackColor = System.Drawing.Color.Transparent;
			this.btnEnG.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_g;
			this.btnEnG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnG.FlatAppearance.BorderSize = 0;
			this.btnEnG.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnG.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnG.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnG.Location = new System.Drawing.Point(2, 88);
			this.btnEnG.Name = "btnEnG";
			this.btnEnG.Size = new System.Drawing.Size(40, 40);
			this.btnEnG.TabIndex = 2;
			this.btnEnG.TabStop = false;
			this.btnEnG.UseVisualStyleBackColor = false;
			this.btnEnG.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnG.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnG.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnD
			// 
			this.btnEnD.BackColor = System.Drawing.Color.Transparent;
			this.btnEnD.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_d;
			this.btnEnD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnD.FlatAppearance.BorderSize = 0;
			this.btnEnD.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnD.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnD.Location = new System.Drawing.Point(2, 46);
			this.btnEnD.Name = "btnEnD";
			this.btnEnD.Size = new System.Drawing.Size(40, 40);
			this.btnEnD.TabIndex = 1;
			this.btnEnD.TabStop = false;
			this.btnEnD.UseVisualStyleBackColor = false;
			this.btnEnD.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnD.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnEnA
			// 
			this.btnEnA.BackColor = System.Drawing.Color.Transparent;
			this.btnEnA.BackgroundImage = global::_050Plus.Properties.Resources.index_btn_en_a;
			this.btnEnA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnEnA.FlatAppearance.BorderSize = 0;
			this.btnEnA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnA.Font = new System.Drawing.Font("MS UI Gothic", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.btnEnA.Location = new System.Drawing.Point(2, 4);
			this.btnEnA.Name = "btnEnA";
			this.btnEnA.Size = new System.Drawing.Size(40, 40);
			this.btnEnA.TabIndex = 0;
			this.btnEnA.TabStop = false;
			this.btnEnA.UseVisualStyleBackColor = false;
			this.btnEnA.Click += new System.EventHandler(this.OnIndexClick);
			this.btnEnA.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
			this.btnEnA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
			this.btnEnA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
			// 
			// panelSearch
			// 
			this.panelSearch.Controls.Add(this.panelSearchList);
			this.panelSearch.Controls.Add(this.searchItem);
			this.panelSearch.Location = new System.Drawing.Point(0, 0);
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.Size = new System.Drawing.Size(320, 490);
			this.panelSearch.TabIndex = 19;
			// 
			// panelSearchList
			// 
			this.panelSearchList.AutoScroll = true;
			this.panelSearchList.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.panelSearchList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelSearchList.Location = new System.Drawing.Point(0, 29);
			this.panelSearchList.Margin = new System.Windows.Forms.Padding(0);
			this.panelSearchList.Name = "panelSearchList";
			this.panelSearchList.Size = new System.Drawing.Size(320, 401);
			this.panelSearchList.TabIndex = 17;
			this.panelSearchList.WrapContents = false;
			this.panelSearchList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollSearch);
			// 
			// searchItem
			// 
			this.searchItem.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.searchItem.Location = new System.Drawing.Point(0, 0);
			this.searchItem.Margin = new System.Windows.Forms.Padding(0);
			this.searchItem.Name = "searchItem";
			this.searchItem.Size = new System.Drawing.Size(320, 29);
			this.searchItem.TabIndex = 18;
			this.searchItem.Input += new SearchItem.ChangeEventHandler(this.OnSearchInput);
			// 
			// panelList
			// 
			this.panelList.AutoScroll = true;
			this.panelList.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.panelList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelList.Location = new System.Drawing.Point(0, 0);
			this.panelList.Margin = new System.Windows.Forms.Padding(0);
			this.panelList.Name = "panelList";
			this.panelList.Size = new System.Drawing.Size(320, 430);
			this.panelList.TabIndex = 17;
			this.panelList.WrapContents = false;
			this.panelList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScroll);
			// 
			// ContactsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.panelIndex);
			this.Controls.Add(this.panelIndexEn);
			this.Controls.Add(this.panelList);
			this.Controls.Add(this.panelSearch);
			this.DoubleBuffered = true;
			this.Name = "ContactsPanel";
			this.Size = new System.Drawing.Size(553, 430);
			this.panelIndex.ResumeLayout(false);
			this.panelIndexEn.ResumeLayout(false);
			this.panelSearch.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panelIndex;
		private System.Windows.Forms.Button btn123;
		private System.Windows.Forms.Button btnEtc;
		private System.Windows.Forms.Button btnAbc;
		private System.Windows.Forms.Button btnW;
		private System.Windows.Forms.Button btnR;
		private System.Windows.Forms.Button btnY;
		private System.Windows.Forms.Button btnM;
		private System.Windows.Forms.Button btnH;
		private System.Windows.Forms.Button btnN;
		private System.Windows.Forms.Button btnT;
		private System.Windows.Forms.Button btnS;
		private System.Windows.Forms.Button btnK;
		private System.Windows.Forms.Button btnA;
		private System.Windows.Forms.Panel panelIndexEn;
		private System.Windows.Forms.Button btnEn123;
		private System.Windows.Forms.Button btnEnEtc;
		private System.Windows.Forms.Button btnEnZ;
		private System.Windows.Forms.Button btnEnT;
		private System.Windows.Forms.Button btnEnP;
		private System.Windows.Forms.Button btnEnM;
		private System.Windows.Forms.Button btnEnJ;
		private System.Windows.Forms.Button btnEnG;
		private System.Windows.Forms.Button btnEnD;
		private System.Windows.Forms.Button btnEnA;
		private CustomFlowLayoutPanel panelSearchList;
		private SearchItem searchItem;
		private System.Windows.Forms.Panel panelSearch;
		private CustomFlowLayoutPanel panelList;
	}
}

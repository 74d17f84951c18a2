namespace _050Plus
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imgListMainControl = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.plusを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgSelectListMainControl = new System.Windows.Forms.ImageList(this.components);
            this.tabItemSettings = new System.Windows.Forms.TabPage();
            this.tabItemRecents = new System.Windows.Forms.TabPage();
            this.tabItemKeypad = new System.Windows.Forms.TabPage();
            this.tabItemContacts = new System.Windows.Forms.TabPage();
            this.tabItemFavorites = new System.Windows.Forms.TabPage();
            this.btnDummy = new System.Windows.Forms.Button();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.imgListMain_eng = new System.Windows.Forms.ImageList(this.components);
            this.imgSelectListMain_eng = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.tabItemFavorites.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgListMainControl
            // 
            this.imgListMainControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMainControl.ImageStream")));
            this.imgListMainControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMainControl.Images.SetKeyName(0, "app_tab_favorite.png");
            this.imgListMainControl.Images.SetKeyName(1, "app_tab_contacts.png");
            this.imgListMainControl.Images.SetKeyName(2, "app_tab_keypad.png");
            this.imgListMainControl.Images.SetKeyName(3, "app_tab_recents.png");
            this.imgListMainControl.Images.SetKeyName(4, "app_tab_settings.png");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plusを開くToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // plusを開くToolStripMenuItem
            // 
            this.plusを開くToolStripMenuItem.Name = "plusを開くToolStripMenuItem";
            resources.ApplyResources(this.plusを開くToolStripMenuItem, "plusを開くToolStripMenuItem");
            this.plusを開くToolStripMenuItem.Click += new System.EventHandler(this.onTasktray_AppOpen);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            resources.ApplyResources(this.終了ToolStripMenuItem, "終了ToolStripMenuItem");
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.onTasktray_AppClose);
            // 
            // imgSelectListMainControl
            // 
            this.imgSelectListMainControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSelectListMainControl.ImageStream")));
            this.imgSelectListMainControl.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSelectListMainControl.Images.SetKeyName(0, "app_tab_favorite_on.png");
            this.imgSelectListMainControl.Images.SetKeyName(1, "app_tab_contacts_on.png");
            this.imgSelectListMainControl.Images.SetKeyName(2, "app_tab_keypad_on.png");
            this.imgSelectListMainControl.Images.SetKeyName(3, "app_tab_recents_on.png");
            this.imgSelectListMainControl.Images.SetKeyName(4, "app_tab_settings_on.png");
            // 
            // tabItemSettings
            // 
            this.tabItemSettings.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.tabItemSettings, "tabItemSettings");
            this.tabItemSettings.Name = "tabItemSettings";
            this.tabItemSettings.UseVisualStyleBackColor = true;
            // 
            // tabItemRecents
            // 
            this.tabItemRecents.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.tabItemRecents, "tabItemRecents");
            this.tabItemRecents.Name = "tabItemRecents";
            this.tabItemRecents.UseVisualStyleBackColor = true;
            // 
            // tabItemKeypad
            // 
            this.tabItemKeypad.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_black;
            resources.ApplyResources(this.tabItemKeypad, "tabItemKeypad");
            this.tabItemKeypad.Name = "tabItemKeypad";
            this.tabItemKeypad.UseVisualStyleBackColor = true;
            // 
            // tabItemContacts
            // 
            this.tabItemContacts.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.tabItemContacts, "tabItemContacts");
            this.tabItemContacts.Name = "tabItemContacts";
            this.tabItemContacts.UseVisualStyleBackColor = true;
            // 
            // tabItemFavorites
            // 
            this.tabItemFavorites.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            this.tabItemFavorites.Controls.Add(this.btnDummy);
            resources.ApplyResources(this.tabItemFavorites, "tabItemFavorites");
            this.tabItemFavorites.Name = "tabItemFavorites";
            this.tabItemFavorites.UseVisualStyleBackColor = true;
            // 
            // btnDummy
            // 
            resources.ApplyResources(this.btnDummy, "btnDummy");
            this.btnDummy.Name = "btnDummy";
            this.btnDummy.TabStop = false;
            this.btnDummy.UseVisualStyleBackColor = true;
            this.btnDummy.Click += new System.EventHandler(this.btnDummy_Click);
            // 
            // tabControlMain
            // 
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Controls.Add(this.tabItemFavorites);
            this.tabControlMain.Controls.Add(this.tabItemContacts);
            this.tabControlMain.Controls.Add(this.tabItemKeypad);
            this.tabControlMain.Controls.Add(this.tabItemRecents);
            this.tabControlMain.Controls.Add(this.tabItemSettings);
            this.tabControlMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlMain.ImageList = this.imgSelectListMainControl;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlMain.TabStop = false;
            this.tabControlMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnTabDrawItem);
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChange);
            this.tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnSelecting);
            this.tabControlMain.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);
            this.tabControlMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // imgListMain_eng
            // 
            this.imgListMain_eng.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMain_eng.ImageStream")));
            this.imgListMain_eng.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMain_eng.Images.SetKeyName(0, "app_tab_favorite_eng.png");
            this.imgListMain_eng.Images.SetKeyName(1, "app_tab_contacts_eng.png");
            this.imgListMain_eng.Images.SetKeyName(2, "app_tab_keypad_eng.png");
            this.imgListMain_eng.Images.SetKeyName(3, "app_tab_recents_eng.png");
            this.imgListMain_eng.Images.SetKeyName(4, "app_tab_settings_eng.png");
            // 
            // imgSelectListMain_eng
            // 
            this.imgSelectListMain_eng.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSelectListMain_eng.ImageStream")));
            this.imgSelectListMain_eng.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSelectListMain_eng.Images.SetKeyName(0, "app_tab_favorite_on_eng.png");
            this.imgSelectListMain_eng.Images.SetKeyName(1, "app_tab_contacts_on_eng.png");
            this.imgSelectListMain_eng.Images.SetKeyName(2, "app_tab_keypad_on_eng.png");
            this.imgSelectListMain_eng.Images.SetKeyName(3, "app_tab_recents_on_eng.png");
            this.imgSelectListMain_eng.Images.SetKeyName(4, "app_tab_settings_on_eng.png");
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Activated += new System.EventHandler(this.RegResend);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing_1);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.OnShown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_Closed);
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = this.Icon;
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.OnTaskiconDoubleClick);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabItemFavorites.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imgListMainControl;
        private System.Windows.Forms.ImageList imgSelectListMainControl;
        private System.Windows.Forms.TabPage tabItemSettings;
        private System.Windows.Forms.TabPage tabItemRecents;
        private System.Windows.Forms.TabPage tabItemKeypad;
        private System.Windows.Forms.TabPage tabItemContacts;
        private System.Windows.Forms.TabPage tabItemFavorites;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem plusを開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.Button btnDummy;
        private System.Windows.Forms.ImageList imgListMain_eng;
        private System.Windows.Forms.ImageList imgSelectListMain_eng;
    }
}

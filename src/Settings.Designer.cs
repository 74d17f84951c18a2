using System.Drawing;
using System.Windows.Forms;
using _050Plus.Properties;

namespace _050Plus
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private PageSetupDialog pageSetupDialog1;
        private Panel panel3;
        private Button btnContacts;
        private Button btnSound;
        private Label label3;
        private Label label2;
        private Button btnVersion;
        private Button btnMyNumber;
        private Button btnDefault;
        private Button btnConstructionFailure;
        private Button btnMail;
        private Button btnTestCall;
        private Button btnAmountInfo;
        private Button btnApplication;
        private Button btnManagementMenu;
        private Button btnWelcomeMenu;
        private Button btnSendLog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void setupMenuButton(System.ComponentModel.ComponentResourceManager resources, Button button, string name)
        {
            resources.ApplyResources(button, name);
            button.BackColor = Color.Transparent;
            button.FlatAppearance.BorderColor = Color.LightGray;
            button.FlatAppearance.BorderSize = 0;
            button.FlatAppearance.MouseDownBackColor = Color.Transparent;
            button.FlatAppearance.MouseOverBackColor = Color.Transparent;
            button.ForeColor = Color.White;
            button.Name = name;
            button.TabStop = false;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.OnButtonClick);
            button.Paint += new PaintEventHandler(this.Button_Paint);
            button.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            button.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.btnSendLog = new Button();
            this.btnContacts = new Button();
            this.btnSound = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnVersion = new Button();
            this.btnMyNumber = new Button();
            this.btnDefault = new Button();
            this.btnConstructionFailure = new Button();
            this.btnTestCall = new Button();
            this.btnAmountInfo = new Button();
            this.btnApplication = new Button();
            this.btnManagementMenu = new Button();
            this.btnWelcomeMenu = new Button();
            this.btnMail = new Button();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.pageSetupDialog1 = new PageSetupDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = Resources.app_bacground_blue;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = Resources.app_bacground_blue;
            this.panel3.Controls.Add(this.btnSendLog);
            this.panel3.Controls.Add(this.btnContacts);
            this.panel3.Controls.Add(this.btnSound);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.btnVersion);
            this.panel3.Controls.Add(this.btnMyNumber);
            this.panel3.Controls.Add(this.btnDefault);
            this.panel3.Controls.Add(this.btnConstructionFailure);
            this.panel3.Controls.Add(this.btnTestCall);
            this.panel3.Controls.Add(this.btnAmountInfo);
            this.panel3.Controls.Add(this.btnApplication);
            this.panel3.Controls.Add(this.btnManagementMenu);
            this.panel3.Controls.Add(this.btnWelcomeMenu);
            this.panel3.Controls.Add(this.btnMail);
            this.panel3.Name = "panel3";
            // 
            // menu buttons
            // 
            setupMenuButton(resources, this.btnSendLog, "btnSendLog");
            setupMenuButton(resources, this.btnContacts, "btnContacts");
            setupMenuButton(resources, this.btnSound, "btnSound");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = Color.Transparent;
            this.label2.Name = "label2";
            setupMenuButton(resources, this.btnVersion, "btnVersion");
            setupMenuButton(resources, this.btnMyNumber, "btnMyNumber");
            setupMenuButton(resources, this.btnDefault, "btnDefault");
            setupMenuButton(resources, this.btnConstructionFailure, "btnConstructionFailure");
            setupMenuButton(resources, this.btnTestCall, "btnTestCall");
            setupMenuButton(resources, this.btnAmountInfo, "btnAmountInfo");
            setupMenuButton(resources, this.btnApplication, "btnApplication");
            setupMenuButton(resources, this.btnManagementMenu, "btnManagementMenu");
            setupMenuButton(resources, this.btnWelcomeMenu, "btnWelcomeMenu");
            setupMenuButton(resources, this.btnMail, "btnMail");
            this.btnMail.BackgroundImage = Resources.menu_btn_gray;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = Resources.header_background;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            // 
            // Settings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.app_bacground_blue;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "Settings";
            this.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
            this.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace _050Plus
{
    public partial class SettingsContacts : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnBody;

        private Label label2;

        private Panel panel2;

        private Button btnSettings;

        private Label label1;

        private Button btnExport;

        private Button btnImport;

        private Label label7;

        private Label label3;

        private Label label4;

        private Button btnDeleteAllContacts;

        private Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsContacts));
            pnBody = new Panel();
            label5 = new Label();
            btnDeleteAllContacts = new Button();
            label4 = new Label();
            label3 = new Label();
            label7 = new Label();
            btnExport = new Button();
            btnImport = new Button();
            label2 = new Label();
            panel2 = new Panel();
            btnSettings = new Button();
            label1 = new Label();
            pnBody.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            pnBody.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(pnBody, "pnBody");
            pnBody.Controls.Add(label5);
            pnBody.Controls.Add(btnDeleteAllContacts);
            pnBody.Controls.Add(label4);
            pnBody.Controls.Add(label3);
            pnBody.Controls.Add(label7);
            pnBody.Controls.Add(btnExport);
            pnBody.Controls.Add(btnImport);
            pnBody.Controls.Add(label2);
            pnBody.Name = "pnBody";
            label5.BackColor = Color.Transparent;
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            btnDeleteAllContacts.BackColor = Color.Transparent;
            resources.ApplyResources(btnDeleteAllContacts, "btnDeleteAllContacts");
            btnDeleteAllContacts.FlatAppearance.BorderSize = 0;
            btnDeleteAllContacts.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDeleteAllContacts.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnDeleteAllContacts.ForeColor = Color.White;
            btnDeleteAllContacts.Name = "btnDeleteAllContacts";
            btnDeleteAllContacts.TabStop = false;
            btnDeleteAllContacts.UseVisualStyleBackColor = false;
            btnDeleteAllContacts.Click += OnButtonClick;
            label4.BackColor = Color.Transparent;
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            label3.BackColor = Color.Transparent;
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            label7.BackColor = Color.Transparent;
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            btnExport.BackColor = Color.Transparent;
            resources.ApplyResources(btnExport, "btnExport");
            btnExport.FlatAppearance.BorderSize = 0;
            btnExport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnExport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnExport.ForeColor = Color.White;
            btnExport.Name = "btnExport";
            btnExport.TabStop = false;
            btnExport.UseVisualStyleBackColor = false;
            btnExport.Click += OnButtonClick;
            btnExport.Paint += Button_Paint;
            btnExport.MouseDown += OnButtonMouseDown;
            btnExport.MouseUp += OnButtonMouseUp;
            btnImport.BackColor = Color.Transparent;
            resources.ApplyResources(btnImport, "btnImport");
            btnImport.FlatAppearance.BorderSize = 0;
            btnImport.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnImport.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnImport.ForeColor = Color.White;
            btnImport.Name = "btnImport";
            btnImport.TabStop = false;
            btnImport.UseVisualStyleBackColor = false;
            btnImport.Click += OnButtonClick;
            btnImport.Paint += Button_Paint;
            btnImport.MouseDown += OnButtonMouseDown;
            btnImport.MouseUp += OnButtonMouseUp;
            resources.ApplyResources(label2, "label2");
            label2.BackColor = Color.Transparent;
            label2.Name = "label2";
            panel2.BackgroundImage = _050Plus.Properties.Resources.header_background;
            panel2.Controls.Add(btnSettings);
            panel2.Controls.Add(label1);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            btnSettings.BackColor = Color.Transparent;
            btnSettings.BackgroundImage = _050Plus.Properties.Resources.header_btn_common;
            resources.ApplyResources(btnSettings, "btnSettings");
            btnSettings.FlatAppearance.BorderSize = 0;
            btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnSettings.ForeColor = Color.White;
            btnSettings.Name = "btnSettings";
            btnSettings.TabStop = false;
            btnSettings.UseVisualStyleBackColor = false;
            btnSettings.Click += OnButtonClick;
            btnSettings.Paint += Button_Paint;
            btnSettings.MouseDown += OnButtonMouseDown;
            btnSettings.MouseUp += OnButtonMouseUp;
            resources.ApplyResources(label1, "label1");
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.White;
            label1.Name = "label1";
            AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(pnBody);
            base.Controls.Add(panel2);
            base.Name = "SettingsContacts";
            resources.ApplyResources(this, "$this");
            pnBody.ResumeLayout(false);
            pnBody.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}

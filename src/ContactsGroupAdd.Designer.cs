namespace _050Plus
{
    partial class ContactsGroupAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactsGroupAdd));
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnIndex = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGroupTitle = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.panelGroupTitle = new System.Windows.Forms.Panel();
            this.panelGroupTitleList = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.textTitle = new CustomTextBox();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.contactsPanel = new ContactsPanel();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelGroupTitle.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
            this.panel3.Controls.Add(this.btnIndex);
            this.panel3.Controls.Add(this.labelTitle);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnIndex
            // 
            this.btnIndex.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnIndex, "btnIndex");
            this.btnIndex.FlatAppearance.BorderSize = 0;
            this.btnIndex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIndex.ForeColor = System.Drawing.Color.White;
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.TabStop = false;
            this.btnIndex.UseVisualStyleBackColor = false;
            this.btnIndex.Click += new System.EventHandler(this.OnButtonClick);
            this.btnIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnIndex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Name = "labelTitle";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.OnButtonClick);
            this.btnOk.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnOk.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabStop = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonClick);
            this.btnCancel.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnGroupTitle
            // 
            this.btnGroupTitle.AutoEllipsis = true;
            this.btnGroupTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGroupTitle, "btnGroupTitle");
            this.btnGroupTitle.FlatAppearance.BorderSize = 0;
            this.btnGroupTitle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnGroupTitle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnGroupTitle.ForeColor = System.Drawing.Color.White;
            this.btnGroupTitle.Name = "btnGroupTitle";
            this.btnGroupTitle.TabStop = false;
            this.btnGroupTitle.UseVisualStyleBackColor = false;
            this.btnGroupTitle.Click += new System.EventHandler(this.OnButtonClick);
            this.btnGroupTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnGroupTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnGroupTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.btnSelectNone);
            this.panel2.Controls.Add(this.btnDeselect);
            this.panel2.Controls.Add(this.btnSelectAll);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSelectNone, "btnSelectNone");
            this.btnSelectNone.FlatAppearance.BorderSize = 0;
            this.btnSelectNone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectNone.ForeColor = System.Drawing.Color.White;
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.TabStop = false;
            this.btnSelectNone.UseVisualStyleBackColor = false;
            this.btnSelectNone.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSelectNone.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSelectNone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSelectNone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnDeselect
            // 
            this.btnDeselect.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnDeselect, "btnDeselect");
            this.btnDeselect.FlatAppearance.BorderSize = 0;
            this.btnDeselect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDeselect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDeselect.ForeColor = System.Drawing.Color.White;
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.TabStop = false;
            this.btnDeselect.UseVisualStyleBackColor = false;
            this.btnDeselect.Click += new System.EventHandler(this.OnButtonClick);
            this.btnDeselect.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnDeselect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnDeselect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.OnButtonClick);
            this.btnSelectAll.Paint += new System.Windows.Forms.PaintEventHandler(this.Button_Paint);
            this.btnSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseDown);
            this.btnSelectAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnButtonMouseUp);
            // 
            // panelGroupTitle
            // 
            this.panelGroupTitle.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
            resources.ApplyResources(this.panelGroupTitle, "panelGroupTitle");
            this.panelGroupTitle.Controls.Add(this.panelGroupTitleList);
            this.panelGroupTitle.Name = "panelGroupTitle";
            // 
            // panelGroupTitleList
            // 
            resources.ApplyResources(this.panelGroupTitleList, "panelGroupTitleList");
            this.panelGroupTitleList.BackColor = System.Drawing.Color.White;
            this.panelGroupTitleList.Name = "panelGroupTitleList";
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.textTitle);
            resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.Name = "panelTitle";
            // 
            // textTitle
            // 
            resources.ApplyResources(this.textTitle, "textTitle");
            this.textTitle.Name = "textTitle";
            this.textTitle.MaxLength = 512;
            this.textTitle.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // panelGroup
            // 
            this.panelGroup.BackColor = System.Drawing.Color.Black;
            this.panelGroup.Controls.Add(this.btnGroupTitle);
            resources.ApplyResources(this.panelGroup, "panelGroup");
            this.panelGroup.Name = "panelGroup";
            // 
            // contactsPanel
            // 
            resources.ApplyResources(this.contactsPanel, "contactsPanel");
            this.contactsPanel.Name = "contactsPanel";
            // 
            // ContactsGroupAdd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelGroupTitle);
            this.Controls.Add(this.panelGroup);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.contactsPanel);
            this.Name = "ContactsGroupAdd";
            resources.ApplyResources(this, "$this");
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelGroupTitle.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel3;
        private CustomTextBox textTitle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnGroupTitle;
        private System.Windows.Forms.Panel panelGroupTitle;
        private System.Windows.Forms.Panel panelGroupTitleList;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelGroup;
        private System.Windows.Forms.Button btnIndex;
        private ContactsPanel contactsPanel;
    }
}

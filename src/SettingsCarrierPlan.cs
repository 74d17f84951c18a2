using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace _050Plus
{
    /// <summary>
    /// Mobile carrier and plan picker of the application settings. The chosen DC_CARRIER_PLAN
    /// code goes to the registry (Plan), which the amount information uses.
    /// </summary>
    public class SettingsCarrierPlan : UserControl
    {
        private Panel panelHeader;
        private Button btnApplication;
        private Label lbTitle;
        private Label lbCarrier;
        private ComboBox cbCarrier;
        private Label lbPlan;
        private ComboBox cbPlan;
        private Button btnOk;

        private static readonly int[] carriers = {
            (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_DOCOMO, (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_AU,
            (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_SOFTBANK, (int)DataCommon.DC_CARRIER_PLAN.DC_CARRIER_OTHER };

        public SettingsCarrierPlan()
        {
            InitializeComponent();
            foreach (int carrier in carriers)
            {
                cbCarrier.Items.Add(DataCommon.getCarrierString(carrier + 1));
            }
            VisibleChanged += OnVisibleChanged;
        }

        /// <summary>
        /// Each time the page opens it shows the stored plan.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return;
            int plan = SettingsRegistry.getMobilePlan();
            int index = Array.FindLastIndex(carriers, c => plan > c);
            cbCarrier.SelectedIndex = Math.Max(index, 0);
            int[] plans = getPlans(carriers[cbCarrier.SelectedIndex]);
            cbPlan.SelectedIndex = Math.Max(Array.IndexOf(plans, plan), 0);
        }

        /// <summary>
        /// The plan codes of one carrier: the codes above its base code, below the next carrier.
        /// </summary>
        private static int[] getPlans(int carrier)
        {
            return Enum.GetValues(typeof(DataCommon.DC_CARRIER_PLAN)).Cast<int>()
                .Where(code => code > carrier && code < carrier + 1000).Distinct().OrderBy(code => code).ToArray();
        }

        private void OnCarrierChanged(object sender, EventArgs e)
        {
            cbPlan.Items.Clear();
            foreach (int plan in getPlans(carriers[cbCarrier.SelectedIndex]))
            {
                cbPlan.Items.Add(DataCommon.getMobilePlanString(plan));
            }
            cbPlan.SelectedIndex = 0;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (sender == btnOk)
            {
                SettingsRegistry.setMobilePlan(getPlans(carriers[cbCarrier.SelectedIndex])[cbPlan.SelectedIndex]);
            }
            ((Settings)Parent).showApplication();
        }

        private void OnButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ((Button)sender).BackgroundImage = Properties.Resources.header_btn_common_on;
            }
        }

        private void OnButtonMouseUp(object sender, MouseEventArgs e)
        {
            ((Button)sender).BackgroundImage = Properties.Resources.header_btn_common;
        }

        private void InitializeComponent()
        {
            panelHeader = new Panel();
            btnApplication = new Button();
            lbTitle = new Label();
            lbCarrier = new Label();
            cbCarrier = new ComboBox();
            lbPlan = new Label();
            cbPlan = new ComboBox();
            btnOk = new Button();
            SuspendLayout();
            panelHeader.BackgroundImage = Properties.Resources.header_background;
            panelHeader.SetBounds(0, 0, 400, 48);
            panelHeader.Controls.Add(btnApplication);
            panelHeader.Controls.Add(lbTitle);
            btnApplication.Name = "btnApplication";
            btnApplication.SetBounds(8, 8, 90, 32);
            btnApplication.FlatStyle = FlatStyle.Flat;
            btnApplication.FlatAppearance.BorderSize = 0;
            btnApplication.BackgroundImage = Properties.Resources.header_btn_common;
            btnApplication.BackgroundImageLayout = ImageLayout.Stretch;
            btnApplication.ForeColor = Color.White;
            btnApplication.Text = EJGetString.getString("STR_S6_9_2");
            btnApplication.Click += OnButtonClick;
            btnApplication.MouseDown += OnButtonMouseDown;
            btnApplication.MouseUp += OnButtonMouseUp;
            lbTitle.SetBounds(104, 8, 288, 32);
            lbTitle.BackColor = Color.Transparent;
            lbTitle.ForeColor = Color.White;
            lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            lbTitle.Text = EJGetString.getString("STR_S6_9_1");
            lbCarrier.SetBounds(16, 64, 368, 24);
            lbCarrier.Text = EJGetString.getString("STR_S6_9_3");
            cbCarrier.SetBounds(16, 92, 368, 24);
            cbCarrier.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCarrier.SelectedIndexChanged += OnCarrierChanged;
            lbPlan.SetBounds(16, 132, 368, 24);
            lbPlan.Text = EJGetString.getString("STR_S6_9_4");
            cbPlan.SetBounds(16, 160, 368, 24);
            cbPlan.DropDownStyle = ComboBoxStyle.DropDownList;
            btnOk.Name = "btnOk";
            btnOk.SetBounds(100, 208, 200, 40);
            btnOk.Text = EJGetString.getString("STR_S6_9_5");
            btnOk.Click += OnButtonClick;
            Controls.Add(panelHeader);
            Controls.Add(lbCarrier);
            Controls.Add(cbCarrier);
            Controls.Add(lbPlan);
            Controls.Add(cbPlan);
            Controls.Add(btnOk);
            Name = "SettingsCarrierPlan";
            Size = new Size(400, 560);
            ResumeLayout(false);
        }
    }
}

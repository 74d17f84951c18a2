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

        private void InitializeComponent()
        {
            lbCarrier = new Label();
            cbCarrier = new ComboBox();
            lbPlan = new Label();
            cbPlan = new ComboBox();
            btnOk = new Button();
            SuspendLayout();
            this.AddHeader(EJGetString.getString("STR_S6_9_2"), EJGetString.getString("STR_S6_9_1"), OnButtonClick);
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

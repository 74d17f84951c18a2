/*
 * Fills the carrier combo from four base codes of DataCommon.DC_CARRIER_PLAN, and the plan combo
 * with the enum codes above a carrier's base and below base + 1000. Opening the page selects the
 * carrier and plan of the mobile plan stored in SettingsRegistry. Changing the carrier refills the
 * plans and selects the first one. Every button routed to OnButtonClick returns to the parent
 * Settings' application page, and only btnOk stores the chosen code first.
 */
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
        private ComboBox cbCarrier;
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
                // getCarrierString receives the base code plus one, not the base code itself.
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
            // The carrier chosen is the last base code below the stored plan, which relies on
            // carriers being in ascending order. A plan at or below the first base gives -1 and
            // falls back to index 0. Setting SelectedIndex fires OnCarrierChanged, which fills
            // cbPlan before the next lines use it.
            int index = Array.FindLastIndex(carriers, c => plan > c);
            cbCarrier.SelectedIndex = Math.Max(index, 0);
            int[] plans = getPlans(carriers[cbCarrier.SelectedIndex]);
            // A stored plan that is not among the carrier's codes (IndexOf returns -1) selects the
            // first plan.
            cbPlan.SelectedIndex = Math.Max(Array.IndexOf(plans, plan), 0);
        }

        /// <summary>
        /// The plan codes of one carrier: the codes above its base code, below the next carrier.
        /// </summary>
        private static int[] getPlans(int carrier)
        {
            // Distinct removes enum names that share a code. The strict > leaves out the carrier's
            // own base code.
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
            // Index 0 requires the carrier to have at least one plan code above its base.
            cbPlan.SelectedIndex = 0;
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            if (sender == btnOk)
            {
                // The combo indexes map back to a code through the same getPlans list that filled
                // cbPlan, so the list order and the combo order must match.
                SettingsRegistry.setMobilePlan(getPlans(carriers[cbCarrier.SelectedIndex])[cbPlan.SelectedIndex]);
            }
            ((Settings)Parent).showApplication();
        }

        /// <summary>
        /// The carrier handler is attached before any selection is made, so the first selection in
        /// OnVisibleChanged fills the plan list.
        /// </summary>
        private void InitializeComponent()
        {
            Panel content = SetupPage.Build(this, "SettingsCarrierPlan", "STR_S6_9_1", "STR_S6_9_2", OnButtonClick);
            SetupPage.AddLabel(content, "STR_S6_9_3", 16, 16, 288, 24);
            cbCarrier = new ComboBox { Bounds = new Rectangle(16, 44, 288, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            cbCarrier.SelectedIndexChanged += OnCarrierChanged;
            SetupPage.AddLabel(content, "STR_S6_9_4", 16, 84, 288, 24);
            cbPlan = new ComboBox { Bounds = new Rectangle(16, 112, 288, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            content.Controls.Add(cbCarrier);
            content.Controls.Add(cbPlan);
            btnOk = SetupPage.AddButton(content, "btnOk", "STR_S6_9_5", Properties.Resources.startup_btn_blue, Properties.Resources.startup_btn_blue_on, 60, 160, 200, 40, OnButtonClick);
        }
    }
}

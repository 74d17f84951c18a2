using System.Windows.Forms;

namespace _050Plus
{
	/// <summary>
	/// The call records page: the option settings page, asking
	/// the operator's site for the call records screen instead.
	/// </summary>
	public class SettingsDetailedTelephoneBill : SettingsOption
	{
		public SettingsDetailedTelephoneBill()
		{
			Name = "SettingsDetailedTelephoneBill";
			Controls.Find("label1", true)[0].Text = EJGetString.getString("STR_S7_5_1");
		}

		public void DisplayCallRecord()
		{
			OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).DisplayCallRecord((WebBrowser)Controls["wbKasukon"]);
		}
	}
}

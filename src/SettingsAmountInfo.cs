/*
 * Shows a usage summary for one month, chosen by three radio tabs for the current month and the
 * two before it. Each tab's CheckedChanged handler swaps the tab image and calls ViewAmountMonth
 * with an offset of 0, 1 or 2. ViewAmountMonth fetches the counters from DataCommon and formats
 * them into the labels. The offset is kept in the static unCurrentMonth, so OnVisibleChanged can
 * reload the same month after resetting the tab texts. The header and link buttons are drawn by
 * Button_Paint, and their images are swapped on mouse down and up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using static _050Plus.DataCommon;

namespace _050Plus {
	/// <summary>
	/// 料金情報画面
	/// </summary>
	public partial class SettingsAmountInfo : UserControl {
		/// <summary>現在表示している月</summary>
		static private uint unCurrentMonth;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingsAmountInfo() {
			// InitializeComponent attaches the CheckedChanged handlers, so it must run before
			// rBtn1.Checked is set below.
			InitializeComponent();

			this.setButtonText();

			// Setting Checked raises CheckedChanged when the value actually changes. That runs
			// rBtn1_CheckedChanged, which sets the selected-tab image and loads offset 0; the
			// explicit ViewAmountMonth(0) below loads it in either case.
			rBtn1.Checked = true;
			rBtn1.TabStop = false;

			this.ViewAmountMonth( 0 );
		}

		/// <summary>
		/// 月ボタンの文言を、文字表定義ファイルを元に、設定する
		/// </summary>
		private void setButtonText() {
			DateTime current = TimeGet();

			// The string key suffix is the month plus 9, so January uses _10 and December uses
			// _21. rBtn2 and rBtn3 take the suffixes of the one and two months before, wrapping so
			// that January gives _21 and _20.
			switch( current.Month ) {
				case 1:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_10" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_21" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_20" );
					break;

				case 2:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_11" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_10" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_21" );
					break;

				case 3:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_12" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_11" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_10" );
					break;

				case 4:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_13" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_12" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_11" );
					break;

				case 5:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_14" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_13" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_12" );
					break;

				case 6:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_15" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_14" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_13" );
					break;

				case 7:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_16" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_15" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_14" );
					break;

				case 8:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_17" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_16" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_15" );
					break;

				case 9:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_18" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_17" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_16" );
					break;

				case 10:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_19" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_18" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_17" );
					break;

				case 11:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_20" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_19" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_18" );
					break;

				case 12:
					rBtn1.Text = EJGetString.getString( "STR_S6_3_21" );
					rBtn2.Text = EJGetString.getString( "STR_S6_3_20" );
					rBtn3.Text = EJGetString.getString( "STR_S6_3_19" );
					break;
			}
		}

		/// <summary>
		/// 指定された月の累計を取得し、表示する。
		/// </summary>
		/// <param name="mon"></param>
		private void ViewAmountMonth( uint mon ) {
			DataCommon.DC_RESULT	dres;
			int plan = SettingsRegistry.getMobilePlan();

			// The counters start at zero, so an offset above 6 or a failed fetch still fills the
			// labels, with zero values.
			uint messageCnt = 0;
			uint sendTime = 0;
			uint packetSize = 0;
			uint payment = 0;

			// This is stored before the fetch, so OnVisibleChanged reloads this offset even when
			// the fetch fails.
			unCurrentMonth = mon;

			// Only offsets 0 to 6 are fetched. The tab handlers pass at most 2.
			if( mon <= 6 ) {
				dres = DataCommon.BillGetCumulativeChecks( mon, ref messageCnt, ref sendTime, ref packetSize, ref payment );
				if( dres != DC_RESULT.DC_SUCCESS ) {
					// A failure is only logged; the labels below are still filled from whatever
					// the counters hold.
					Log.Error( "BillGetCumulativeChecks(ini) ret = " + (int)dres );
				}
			}

			try {
				// The format strings come from the string table. A FormatException is caught
				// below, which leaves this label and every later label with its previous text.
				lblCount.Text = string.Format( EJGetString.getString( "STR_S6_3_4" ), messageCnt );

				// sendTime is in seconds: 3725 gives "01:02:05", split into hours, minutes and
				// seconds. The hours are the total hours, so 90000 gives "25:00:00".
				TimeSpan span = new TimeSpan( 0, 0, (int)sendTime );
				string[] times = { ( (long)span.TotalHours ).ToString( "00" ), span.Minutes.ToString( "00" ), span.Seconds.ToString( "00" ) };
				lblCalls.Text = string.Format( EJGetString.getString( "STR_S6_3_6" ), times[0], times[1], times[2] );

				// Divides by 100 and rounds up any remainder: 1250 gives 13, 1200 gives 12 and 0
				// gives 0.
				uint roundedPayment = payment % 100 > 0 ? ( payment / 100 ) + 1 : ( payment / 100 );
				lblCharged.Text = string.Format( EJGetString.getString( "STR_S6_3_8" ), roundedPayment );

				// Uses the same round-up division (250 gives 3), then appends a suffix string from
				// the string table.
				uint roundedPacketSize = packetSize % 100 > 0 ? ( packetSize / 100 ) + 1 : ( packetSize / 100 );
				lblRuikei.Text = roundedPacketSize.ToString() + EJGetString.getString( "STR_S6_3_22" );

				lblPlan.Text = DataCommon.getMobilePlanString( plan );
			}
			catch( Exception e ) {
				// Labels set before the exception keep their new text, so the screen can mix two
				// months' values.
				Log.AplExLog( "ViewAmountMonth : ", e );
			}

		}

		/// <summary>
		/// [初期画面]ボタンLeftClickイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnButtonClick( object sender, EventArgs e ) {
			Button clickedButton = sender as Button;
			// The button is matched by Name. Parent must be a Settings, or the as cast yields null
			// and the call throws.
			if( clickedButton.Name == this.btnSettings.Name ) {
				(this.Parent as Settings).showSettings();
			}
		}

		/// <summary>
		/// [お得情報]リンクボタンクリックイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOtokuLink_Click( object sender, EventArgs e ) {
			// Opens the address with the system's default handler for it.
			Process.Start( "https://support.example/phone/contact-us/profit.html" );
		}

		/// <summary>
		/// [切りかえ当月]チェックチェンジイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rBtn1_CheckedChanged( object sender, EventArgs e ) {
			// This runs both when the tab gains the check and when it loses it. The image follows
			// Checked, but ViewAmountMonth reloads this tab's month either way.
			RadioButton rbButton = sender as RadioButton;
			this.radioButtonImageChange( rbButton );
			this.ViewAmountMonth( 0 );
		}

		/// <summary>
		/// [切りかえ先月]チェックチェンジイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rBtn2_CheckedChanged( object sender, EventArgs e ) {
			RadioButton rbButton = sender as RadioButton;
			this.radioButtonImageChange( rbButton );
			this.ViewAmountMonth( 1 );
		}

		/// <summary>
		/// [切りかえ前月]チェックチェンジイベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rBtn3_CheckedChanged( object sender, EventArgs e ) {
			RadioButton rbButton = sender as RadioButton;
			this.radioButtonImageChange( rbButton );
			this.ViewAmountMonth( 2 );
		}

		/// <summary>
		/// [切りかえ系]チェンジイベント時にイメージを切り替える。
		/// </summary>
		/// <param name="button"></param>
		private void radioButtonImageChange( RadioButton button ) {
			// A checked tab gets the highlighted image; an unchecked tab gets the normal one.
			if( button.Checked == true ) {
				button.BackgroundImage = global::_050Plus.Properties.Resources.settings_tab_common_on;
			}
			else {
				button.BackgroundImage = global::_050Plus.Properties.Resources.settings_tab_common;
			}
		}

		/// <summary>
		/// [初期画面]ボタンLeftクリック状態になった
		/// </summary>
		/// <param name="sender">イベント情報</param>
		/// <param name="e">パラメタ情報</param>
		private void OnButtonMouseDown( object sender, MouseEventArgs e ) {
			// 左ボタンのみ
			if( e.Button != MouseButtons.Left ) {
				// Presses of other mouse buttons leave the image unchanged.
				return;
			}

			var clickedButton = sender as Button;
			// ボタンイメージ切り替え：押下
			if( clickedButton.Name == this.btnOtokuLink.Name ) {
				// The link button has its own pressed image; any other sender is treated as the
				// header button.
				clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2_on;
			}
			else {
				clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common_on;
			}
		}

		/// <summary>
		/// [初期画面]ボタンLeftクリック状態になった
		/// </summary>
		/// <param name="sender">イベント情報</param>
		/// <param name="e">パラメタ情報</param>
		private void OnButtonMouseUp( object sender, MouseEventArgs e ) {
			// This handler does not check which mouse button was released, so any release restores
			// the normal image.
			var clickedButton = sender as Button;
			// ボタンイメージ切り替え：戻し
			if( clickedButton.Name == this.btnOtokuLink.Name ) {
				clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.settings_btn_menu_2;
			}
			else {
				clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
			}
		}

		/// <summary>
		/// ボタン描画イベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Paint( object sender, PaintEventArgs e ) {
			Button btn;
			btn = (Button)sender;
			// Draws the background image stretched over the client area, then draws the text
			// centred on top of it in the button's ForeColor.
			e.Graphics.DrawImage( btn.BackgroundImage, btn.ClientRectangle );

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			Brush brush = new SolidBrush( btn.ForeColor );
			Font fnt = new Font( "MS UI Gothic", 14.5f, GraphicsUnit.Pixel );
			e.Graphics.DrawString( btn.Text, fnt, brush, btn.ClientRectangle, sf );
			brush.Dispose();
		}

		/// <summary>
		/// 可視状態が変更になった際の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnVisibleChanged( object sender, EventArgs e ) {
			// This runs when the control is hidden as well as when it is shown. Resetting the tab
			// texts picks up a month change since construction, and unCurrentMonth, being static,
			// is shared by every instance.
			this.setButtonText();                   // 表示ボタンの文字を再設定
			ViewAmountMonth( unCurrentMonth );     // 料金情報の再表示
		}
	}
}

/*
 * Loads the stored options into MainForm's static flags and the matching controls at construction,
 * then writes each change back through SettingsRegistry. The caller-ID combo maps index 0 to false
 * and index 1 to true. Each toggle switch flips its stored value on Changed. The header and plan
 * buttons hand navigation to the parent Settings control. setLabelText refreshes the plan label,
 * marshalling to the UI thread when needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _050Plus {
	/// <summary>
	/// アプリケーション設定画面
	/// </summary>
	public partial class SettingsApplication : UserControl {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingsApplication() {
			InitializeComponent();
			MainForm.bCallId = SettingsRegistry.getCallerId();

			cbCallerId.Items.Add( EJGetString.getString( "STR_S6_2_4" ) );
			cbCallerId.Items.Add( EJGetString.getString( "STR_S6_2_8" ) );

			int curIdx = 0;
			if( MainForm.bCallId == true ) {
				curIdx = 1;
			}
			// Setting SelectedIndex raises OnSelectedIndexChanged, which is attached in
			// InitializeComponent, so the value just read is written back to the registry.
			cbCallerId.SelectedIndex = curIdx;
			cbCallerId.DropDownStyle = ComboBoxStyle.DropDownList;

			MainForm.bKeypadDtmf = SettingsRegistry.getKeypadDtmf();
			this.toggleKeypadDtmf.initialize( "", "",MainForm.bKeypadDtmf );
			// The handler is attached after initialize, so it does not handle any Changed raised
			// while the stored state is applied.
			this.toggleKeypadDtmf.Changed += OnCheckedKeypadDtmfChanged;

			MainForm.bAmount = SettingsRegistry.getAmount();
			this.toggleAmount.initialize( "", "" ,MainForm.bAmount );
			this.toggleAmount.Changed += OnCheckedAmountChanged;

			MainForm.bStartup = SettingsRegistry.getStartup();
			this.toggleStartup.initialize( "", "", MainForm.bStartup );
			this.toggleStartup.Changed += OnCheckedStartupChanged;

			string carname = "";
			int	plan = SettingsRegistry.getMobilePlan();
			// The label reads as the carrier string, a comma, and then the plan string.
			carname = DataCommon.getCarrierString( plan ) + ", ";
			carname += DataCommon.getMobilePlanString( plan );
			lbPlan.Text = carname;
		}

		/// <summary>
		/// セレクトボックス選択変更時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnSelectedIndexChanged( object sender, EventArgs e ) {
			// Any index other than 0 counts as true.
			if( cbCallerId.SelectedIndex != 0 ) {
				MainForm.bCallId = true;
			}
			else {
				MainForm.bCallId = false;
			}

			SettingsRegistry.setCallerId( MainForm.bCallId );
		}

		private void OnCheckedKeypadDtmfChanged( object sender, EventArgs e ) {
			// This flips the stored registry value instead of reading the switch. The flag and the
			// registry therefore match the switch only while they started equal to it, as the
			// constructor sets them.
			MainForm.bKeypadDtmf = !SettingsRegistry.getKeypadDtmf();
			SettingsRegistry.setKeypadDtmf( MainForm.bKeypadDtmf );
		}

		/// <summary>
		///通話金額情報表示のオン時のCheckedイベント。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCheckedAmountChanged( object sender, EventArgs e ) {
			// This handler uses the same flip-and-store steps as the keypad toggle.
			MainForm.bAmount = !SettingsRegistry.getAmount();
			SettingsRegistry.setAmount( MainForm.bAmount );

		}

		/// <summary>
		/// スタートアップ起動オンオフ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnCheckedStartupChanged( object sender, EventArgs e ) {
			// This handler also flips the stored value; it does not read the switch's state.
			MainForm.bStartup = !SettingsRegistry.getStartup();
			SettingsRegistry.setStartup( MainForm.bStartup );
		}

		private void OnScroll( object sender, EventArgs e ) {
		}

		/// <summary>
		/// [初期画面]ボタンLeftClickイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnButtonClick( object sender, EventArgs e ) {
			Button clickedButton = sender as Button;
			// The button is matched by Name, and Parent must be a Settings for the navigation call
			// to succeed.
			if( clickedButton.Name == this.btnSettings.Name ) {
				(this.Parent as Settings).showSettings();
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
				return;
			}

			// Only a left press reaches this point and swaps in the pressed image.
			var clickedButton = sender as Button;
			// ボタンイメージ切り替え：押下
			clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common_on;
		}

		/// <summary>
		/// [初期画面]ボタンLeftクリック状態になった
		/// </summary>
		/// <param name="sender">イベント情報</param>
		/// <param name="e">パラメタ情報</param>
		private void OnButtonMouseUp( object sender, MouseEventArgs e ) {
			// The normal image is restored on any mouse button release.
			var clickedButton = sender as Button;
			// ボタンイメージ切り替え：戻し
			clickedButton.BackgroundImage = global::_050Plus.Properties.Resources.header_btn_common;
		}

		/// <summary>
		/// ボタン描画イベント処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Paint( object sender, PaintEventArgs e ) {
			Button btn;
			btn = (Button)sender;
			// The background is stretched over the client area, and the text is then centred in
			// ForeColor.
			e.Graphics.DrawImage( btn.BackgroundImage, btn.ClientRectangle );

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			Brush brush = new SolidBrush( btn.ForeColor );
			Font font = new Font( "MS UI Gothic", 14.5f, GraphicsUnit.Pixel );
			e.Graphics.DrawString( btn.Text, font, brush, btn.ClientRectangle, sf );
			brush.Dispose();
		}

		/// <summary>
		/// キャリアプラン選択ボタンクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPlanSelect_Click( object sender, EventArgs e ) {
			(this.Parent as Settings).showCarrierPlan();
		}

		/// <summary>
		/// キャリアプランのラベルの更新処理
		/// </summary>
		public void setLabelText() {
			// Invoke calls this method again on the UI thread and blocks the caller until it
			// finishes.
			if( this.InvokeRequired == true ) {
				setLabelTextDelegate inv = new setLabelTextDelegate( this.setLabelText );
				this.Invoke( inv, new object[] { } );
			}
			else {
				string carname = "";
				// The label shows only the carrier string, without the plan part that the
				// constructor appends; Refresh repaints it at once.
				carname = DataCommon.getCarrierString( SettingsRegistry.getMobilePlan() );
				lbPlan.Text = carname;
				lbPlan.Refresh();
			}
		}

		public delegate void setLabelTextDelegate();
	}
}

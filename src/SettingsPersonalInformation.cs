/*
 * A WinForms control that shows the user's personal information from a UserInfoResponse and lets
 * the user edit the postal address, contact phone and mail address. ShowUserInformation fills the
 * controls and keeps the response. The address-search button checks the postal code and asks the
 * controller for matching addresses; a pick from the result list is recorded by onAddressSelected.
 * The update button runs every field check, may ask for confirmation, and sends an update request.
 * Its callback marks failing fields red, sends the user to relogin or settings, or copies the
 * edited values back into the kept response.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace _050Plus
{
	using static OnsiteKasukonMessageParser;

	public class SettingsPersonalInformation : UserControl
	{
		/// <summary>
		/// A payMeans equal to this value shows the payment-method block with the customer ID and
		/// moves the inquiry panel down to make room for it.
		/// </summary>
		private static readonly string PAYMENT_METHOD_OCN = "02";

		/// <summary>
		/// Set by ShowUserInformation and read by the update request for adCd and reqNoticeMail, so
		/// ShowUserInformation must run before the update button is used. After a successful
		/// update, UpdateUserInformation writes the edited values back into it.
		/// </summary>
		private UserInfoResponse userInfoResult;
		/// <summary>
		/// Assigned only when the user picks an entry from the search-result list, just before
		/// onAddressSelected indexes into its addressInfos.
		/// </summary>
		private SearchAddressResponse searchAddressResult;
		/// <summary>
		/// -1 means no searched address has been picked, so the update request sends the adCd of
		/// the originally shown address. Otherwise it indexes searchAddressResult.addressInfos.
		/// </summary>
		private int nSeletedAddressIndex = -1;
		/// <summary>
		/// Full-width forms built by checkLotNumber and checkBuilding. The update request and
		/// UpdateUserInformation send these, not the raw text boxes, so validateInput must run
		/// before they are read.
		/// </summary>
		private string strConvertedLotNumber = "";
		private string strConvertedBuilding = "";

		/// <summary>
		/// Callbacks supplied by the owner. Each is invoked only after this control hides itself,
		/// and each call site checks for null first, so any of them may be omitted.
		/// </summary>
		public delegate void OnMoveToReloginDelegate();
		private OnMoveToReloginDelegate onMoveToReloginDelegate;
		public delegate void OnMoveToSettingsDelegate();
		private OnMoveToSettingsDelegate onMoveToSettingsDelegate;
		public delegate void OnMoveTo2StepSettingsDelegate();
		private OnMoveTo2StepSettingsDelegate onMoveTo2StepSettingsDelegate;

		private System.ComponentModel.IContainer components = null;
		private Button btnSettings;
		private Button btnSearchAddress;
		private Button btnUpdate;
		private Panel pnContent;
		private Panel panel2;
		private Label lbTitle;
		private Label lbAddressSection;
		private Label lbInforSection;
		private Label lbSurnameField;
		private Label lbFirstnameField;
		private Label lbKanaSurnameField;
		private Label lbKanaFirstnameField;
		private Label lbBuildingField;
		private Label lbLotNumberField;
		private Label lbAddressField;
		private Label lbPostalCodeField;
		private Label lbMailAddressField;
		private Label lbTelNumberField;
		private Label lbInquiryIDField;
		private Label lbSurname;
		private Label lbFirstname;
		private Label lbKanaSurname;
		private Label lbKanaFirstname;
		private TextBox tbHouse;
		private TextBox tbBranch;
		private Label lbAddress;
		private TextBox tbPostalCode;
		private TextBox tbMailAddress;
		private TextBox tbTelNumber;
		private Label lbInquiryID;
		private Label lbDescription;
		private Label lbInquiryIDSection;
		private Label lbValidationError;
		private Label lbPaymentMethodHeader;
		private Panel panelContent;
		private TableLayoutPanel tableLayoutPaymentMethod;
		private Label label1;
		private Label label3;
		private Label lbCustomerId;
		private Panel PanelInquiry;
		private Label lbPaymentMethodNote;
		private Label lbAddressNote;

		/// <summary>
		/// When MainForm.getLanguage() is true, the English variant of the search button image is
		/// used. The same test governs the pressed and released images and the kana rows.
		/// </summary>
		public SettingsPersonalInformation(OnMoveToReloginDelegate onMoveToReloginDelegate, OnMoveToSettingsDelegate onMoveToSettingsDelegate, OnMoveTo2StepSettingsDelegate onMoveTo2StepSettingsDelegate)
		{
			InitializeComponent();

			if (MainForm.getLanguage())
			{
				this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address_eng;
			}
			else
			{
				this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address;
			}
			this.onMoveToReloginDelegate = onMoveToReloginDelegate;
			this.onMoveToSettingsDelegate = onMoveToSettingsDelegate;
			this.onMoveTo2StepSettingsDelegate = onMoveTo2StepSettingsDelegate;
		}

		public void ShowUserInformation(UserInfoResponse result)
		{
			// The buttons are re-enabled here, in case this call ends a request that EnterWaitGUI
			// started.
			LeaveWaitGUI();
			// In the English layout the kana name rows are hidden and never filled.
			// UpdateUserInformation skips them under the same test.
			if (MainForm.getLanguage())
			{
				this.lbKanaSurnameField.Visible = false;
				this.lbKanaFirstnameField.Visible = false;
				this.lbKanaSurname.Visible = false;
				this.lbKanaFirstname.Visible = false;
			}
			this.lbSurname.Text = result.kanjSei;
			this.lbFirstname.Text = result.kanjMei;
			if (!MainForm.getLanguage())
			{
				this.lbKanaSurname.Text = result.kanaSei;
				this.lbKanaFirstname.Text = result.kanaMei;
			}
			this.tbPostalCode.Text = result.postNm;
			this.lbAddress.Text = result.address;
			this.tbBranch.Text = result.banchi;
			this.tbHouse.Text = result.tatenm;
			// A stored number that matches none of the three mobile prefixes and starts with "9"
			// is shown without its first character. The update request sends the box text as
			// shown, without that character.
			if (!isMobileNumber(result.contactNm) && result.contactNm.StartsWith("9"))
			{
				this.tbTelNumber.Text = result.contactNm.Remove(0, 1);
			}
			else
			{
				this.tbTelNumber.Text = result.contactNm;
			}
			this.tbMailAddress.Text = result.mailAd;
			this.lbInquiryID.Text = result.chargReferID;
			// 490 and 361 are the two vertical positions of the inquiry panel: below the payment
			// table when it is visible, and in its place when it is not.
			if (result.payMeans == PAYMENT_METHOD_OCN)
			{
				this.lbPaymentMethodHeader.Visible = true;
				this.tableLayoutPaymentMethod.Visible = true;
				this.lbCustomerId.Text = result.skyNNo;
				this.PanelInquiry.Top = 490;
				this.lbPaymentMethodNote.Visible = true;
			}
			else
			{
				this.lbPaymentMethodHeader.Visible = false;
				this.tableLayoutPaymentMethod.Visible = false;
				this.PanelInquiry.Top = 361;
				this.lbPaymentMethodNote.Visible = false;
			}
			// An empty building box is given its grey placeholder text through tbHouse_Leave.
			// checkBuilding later treats LightGray text as empty, so the placeholder is never
			// sent.
			if (string.IsNullOrEmpty(this.tbHouse.Text))
			{
				tbHouse_Leave(null, null);
			}
			this.userInfoResult = result;
		}

		/// <summary>
		/// Called only after the server accepts an update. It keeps the stored response in step
		/// with what was saved, including the full-width lot number and building name, not the raw
		/// box text.
		/// </summary>
		private void UpdateUserInformation()
		{
			this.userInfoResult.kanjSei = this.lbSurname.Text;
			this.userInfoResult.kanjMei = this.lbFirstname.Text;
			if (!MainForm.getLanguage())
			{
				this.userInfoResult.kanaSei = this.lbKanaSurname.Text;
				this.userInfoResult.kanaMei = this.lbKanaFirstname.Text;
			}
			this.userInfoResult.postNm = this.tbPostalCode.Text;
			this.userInfoResult.address = this.lbAddress.Text;
			this.userInfoResult.banchi = this.strConvertedLotNumber;
			this.userInfoResult.tatenm = this.strConvertedBuilding;
			this.userInfoResult.contactNm = this.tbTelNumber.Text;
			this.userInfoResult.mailAd = this.tbMailAddress.Text;
		}

		/// <summary>
		/// バリデーションエラー表示
		/// </summary>
		/// <param name="strErrorMessage"></param>
		/// <param name="bAddPrefix"></param>
		private void showValidationError(string strErrorMessage, bool bAddPrefix = true)
		{
			// If a message is already showing, it is hidden first so that panelContent is moved
			// back before it is shifted again. Otherwise each call would push the panel further
			// down. Passing true keeps the red field labels.
			if (this.lbValidationError.Visible)
			{
				hideValidationError(true);
			}

			this.lbValidationError.Text = "";
			// An empty or null message leaves the error label hidden and blank. Any earlier
			// message was already removed above.
			if (string.IsNullOrEmpty(strErrorMessage))
			{
				return;
			}

			if (bAddPrefix)
			{
				this.lbValidationError.Text = EJGetString.getString("VALIDATION_ERROR_PREFIX") + System.Environment.NewLine + strErrorMessage;
			}
			else
			{
				this.lbValidationError.Text = strErrorMessage;
			}

			this.lbValidationError.Visible = true;
			// エラー表示分リサイズ
			this.lbValidationError.Location = new Point(panelContent.Location.X, panelContent.Location.Y);
			panelContent.Location = new Point(panelContent.Location.X, panelContent.Location.Y + this.lbValidationError.Size.Height);
			panelContent.Height -= this.lbValidationError.Height;
		}

		/// <summary>
		/// バリデーションエラー非表示
		/// </summary>
		/// <param name="bShowError"></param>
		private void hideValidationError(bool bShowError)
		{
			// The panel is moved back to the label's position, which was the panel's own position
			// before showValidationError, and regains the height it lost. With bShowError false,
			// all six editable field labels also return to their normal colour.
			if (this.lbValidationError.Visible)
			{
				this.lbValidationError.Visible = false;
				panelContent.Location = new Point(this.lbValidationError.Location.X, this.lbValidationError.Location.Y);
				panelContent.Height += this.lbValidationError.Height;
			}

			// 色戻し
			if (!bShowError)
			{
				this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;
				this.lbAddressField.ForeColor = SystemColors.HotTrack;
				this.lbLotNumberField.ForeColor = SystemColors.HotTrack;
				this.lbBuildingField.ForeColor = SystemColors.HotTrack;
				this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
				this.lbMailAddressField.ForeColor = SystemColors.HotTrack;
			}
		}

		/// <summary>
		/// バリデーションチェック処理
		/// </summary>
		private int validateInput()
		{
			// All six checks run even after a failure, so every bad field turns red.
			// isCheckSucceeded is passed as bDisplayError, so only the first failing check shows
			// its message. The lot-number and building checks also fill the converted strings that
			// the update request needs. Returns 0 when all pass, otherwise -1.
			bool isCheckSucceeded = true;

			// 郵便番号
			if (this.checkPostalCode(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}
			// 住所1
			if (this.checkAddress(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}
			// 地番
			if (this.checkLotNumber(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}
			// 建物などの名称
			if (this.checkBuilding(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}
			// 問い合わせ先TEL
			if (this.checkContactTelNumber(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}
			// 件名（メールアドレス）
			if (this.checkMailAddress(isCheckSucceeded) != 0)
			{
				isCheckSucceeded = false;
			}

			if (isCheckSucceeded)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// 郵便番号チェック
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns>0:正常、-1:異常</returns>
		private int checkPostalCode(bool bDisplayError = true)
		{
			// The tests are tried in order (empty, wrong length, not half-width digits), and the
			// first match supplies the message. A failure turns the field label red; a pass
			// restores it.
			string errorMessage = "";

			if (string.IsNullOrEmpty(this.tbPostalCode.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_POSTAL_CODE_NONE");
			}
			else if (this.tbPostalCode.Text.Length != ValidateInput.POSTAL_CODE_FIXED_LENGTH)
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_POSTAL_CODE_LENGTH");
			}
			else if (!ValidateInput.IsHalfWidthNumber(this.tbPostalCode.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_POSTAL_CODE_CHARACTER_CODE");
			}

			if (errorMessage.Length > 0)
			{
				this.lbPostalCodeField.ForeColor = Color.Red;

				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// 住所チェック
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns>0:正常、-1:異常</returns>
		private int checkAddress(bool bDisplayError = true)
		{
			string errorMessage = "";

			// The address label is never typed into. It is filled only from the server response or
			// from a picked search result.
			if (string.IsNullOrEmpty(this.lbAddress.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_ADDRESS_NONE");
			}

			if (errorMessage.Length > 0)
			{
				this.lbAddressField.ForeColor = Color.Red;

				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbAddressField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// 地番チェック
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns>0:正常、-1:異常</returns>
		private int checkLotNumber(bool bDisplayError = true)
		{
			string errorMessage = "";

			// The box text is converted to full width before the character and length checks, so
			// both tests apply to the converted form. The converted value is stored even when a
			// check fails.
			this.strConvertedLotNumber = ValidateInput.ToFullWidthString(this.tbBranch.Text);
			if (!ValidateInput.IsZenkakuString(this.strConvertedLotNumber))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_LOT_NUMBER_CHARACTER_CODE");
			}
			else if (this.strConvertedLotNumber.Length > ValidateInput.LOT_NUMBER_MAX_LENGTH)
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_LOT_NUMBER_LENGTH");
			}

			if (errorMessage.Length > 0)
			{
				this.lbLotNumberField.ForeColor = Color.Red;
				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbLotNumberField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// 建物などの名称
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns></returns>
		private int checkBuilding(bool bDisplayError = true)
		{
			string errorMessage = "";

			string strEditBuilding = tbHouse.Text;
			// The grey placeholder set by tbHouse_Leave is recognised by its colour, not its text,
			// and is validated as an empty string.
			if (tbHouse.ForeColor == Color.LightGray)
			{
				strEditBuilding = string.Empty;
			}

			this.strConvertedBuilding = ValidateInput.ToFullWidthString(strEditBuilding);
			if (!ValidateInput.IsZenkakuString(this.strConvertedBuilding))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_BUILDING_CHARACTER_CODE");
			}
			else if (this.strConvertedBuilding.Length > ValidateInput.BUILDING_MAX_LENGTH)
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_BUILDING_LENGTH");
			}

			if (errorMessage.Length > 0)
			{
				this.lbBuildingField.ForeColor = Color.Red;
				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbBuildingField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// 問い合わせ先TEL
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns></returns>
		private int checkContactTelNumber(bool bDisplayError = true)
		{
			string errorMessage = "";

			// After the empty check, the number must be half-width digits and start with one of
			// the twelve accepted prefixes. The first three prefixes and TEL_NUMBER_PREFIX then
			// require FIXED_LENGTH_1, and every other prefix requires FIXED_LENGTH_2.
			if (string.IsNullOrEmpty(this.tbTelNumber.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_NONE");
			}
			else if (!ValidateInput.IsHalfWidthNumber(this.tbTelNumber.Text)
				|| (!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_4) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_5) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_6) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_7) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_8) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_9) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_10) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_11) &&
				!this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_12)))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_CHARACTER_CODE");
			}
			else
			{
				bool isMobileTelNumber = false;
				if (this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) ||
					this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) ||
					this.tbTelNumber.Text.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3) ||
					this.tbTelNumber.Text.StartsWith(ValidateInput.TEL_NUMBER_PREFIX))
				{
					isMobileTelNumber = true;
				}

				if (isMobileTelNumber)
				{
					if (this.tbTelNumber.Text.Length != ValidateInput.CONTACT_TEL_NUMBER_FIXED_LENGTH_1)
					{
						errorMessage = EJGetString.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_1");
					}
				}
				else
				{
					if (this.tbTelNumber.Text.Length != ValidateInput.CONTACT_TEL_NUMBER_FIXED_LENGTH_2)
					{
						errorMessage = EJGetString.getString("VALIDATION_ERROR_CONTACT_TEL_NUMBER_LENGTH_2");
					}
				}
			}

			if (errorMessage.Length > 0)
			{
				this.lbTelNumberField.ForeColor = Color.Red;
				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbTelNumberField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// 問い合わせ先MailAddress
		/// </summary>
		/// <param name="bDisplayError"></param>
		/// <returns></returns>
		private int checkMailAddress(bool bDisplayError = true)
		{
			string errorMessage = "";

			// The tests are tried in order: empty, longer than the maximum, then the character
			// check. The first failing test supplies the message.
			if (string.IsNullOrEmpty(this.tbMailAddress.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_NONE");
			}
			else if (this.tbMailAddress.Text.Length > ValidateInput.CONTACT_MAIL_ADDRESS_MAX_LENGTH)
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_LENGTH");
			}
			else if (!ValidateInput.IsValidMailCharacter(this.tbMailAddress.Text))
			{
				errorMessage = EJGetString.getString("VALIDATION_ERROR_MAIL_ADDRESS_FORMAT");
			}

			if (errorMessage.Length > 0)
			{
				this.lbMailAddressField.ForeColor = Color.Red;
				if (bDisplayError)
				{
					showValidationError(errorMessage);
				}
				return -1;
			}

			this.lbMailAddressField.ForeColor = SystemColors.HotTrack;

			return 0;
		}

		/// <summary>
		/// The handler dispatches on the button's Name string, so renaming a button in
		/// InitializeComponent also needs these strings changed. The settings branch casts Parent
		/// to SettingsManagement, which throws if the control is hosted anywhere else.
		/// </summary>
		private void OnButtonClick(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			if (button.Name == "btnSettings")
			{
				hideValidationError(false);
				LeaveWaitGUI();
				((SettingsManagement)this.Parent).showManagement();
			}
			else if (button.Name == "btnSearchAddress")
			{
				// Only the postal code is validated before a search. Its message is shown, and the
				// other fields are left unchecked.
				if (this.checkPostalCode() != 0)
				{
					return;
				}

				// バリエーションエラー非表示
				this.hideValidationError(false);

				// The buttons stay disabled until onSearchAddress calls LeaveWaitGUI.
				EnterWaitGUI();
				SearchAddressRequest request = new SearchAddressRequest();
				request.postNm = this.tbPostalCode.Text;
				OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).SearchAddress(request, onSearchAddress);
			}
			else if (button.Name == "btnUpdate")
			{
				if (this.validateInput() != 0)
				{
					return;
				}

				// バリエーションエラー非表示
				this.hideValidationError(false);

				// When element authentication is on, the update goes ahead only if the
				// confirmation dialog returns DialogResult.Yes. Any other result leaves the form
				// unchanged.
				if (MainForm.strElemAuthState == ELEM_AUTH_STATE_ON)
				{
					CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_S7_2_2"), EJGetString.getString("STR_ELEM_AUTH_WARNING"), EJGetString.getString("STR_C_OK"), EJGetString.getString("STR_C_CANCEL"));
					dialog.Owner = Program.GetMainForm();
					dialog.ShowDialog();
					if (dialog.DialogResult != DialogResult.Yes)
					{
						return;
					}
				}
				EnterWaitGUI();
				UpdateUserInfoRequest request = new UpdateUserInfoRequest();
				request.no050 = MainForm.strMyNumber;
				request.postNm = this.tbPostalCode.Text;
				// The address code comes from the picked search entry when there is one, otherwise
				// from the originally loaded response.
				if (this.nSeletedAddressIndex != -1)
				{
					request.adCd = this.searchAddressResult.addressInfos[this.nSeletedAddressIndex].adCd;
				}
				else
				{
					request.adCd = this.userInfoResult.adCd;
				}
				request.address = this.lbAddress.Text;
				request.banchi = this.strConvertedLotNumber;
				request.apaNm = this.strConvertedBuilding;
				request.contactNm = this.tbTelNumber.Text;
				request.mailAd = this.tbMailAddress.Text;
				request.reqNoticeMail = this.userInfoResult.reqNoticeMail;
				OnsiteKasukonController.GetInstance(OnsiteKasukonController.InstanceType.Default).UpdateUserInfo(request, onUpdateUserInfo);
			}
		}

		/// <summary>
		/// 携帯電話番号かどうか
		/// </summary>
		/// <param name="strTelNumber"></param>
		/// <returns></returns>
		private bool isMobileNumber(string strTelNumber)
		{
			// Only the first three contact prefixes count here. checkContactTelNumber additionally
			// treats TEL_NUMBER_PREFIX as mobile.
			if (strTelNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_1) ||
				strTelNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_2) ||
				strTelNumber.StartsWith(ValidateInput.CONTACT_TEL_NUMBER_PREFIX_3))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// IF1-5のエラーコードチェック
		/// </summary>
		/// <param name="strErrorResponseCode"></param>
		/// <returns></returns>
		private bool IsValidationErrorIF1_5(string strErrorResponseCode)
		{
			// For these three error codes it turns the postal code label red and returns true, so
			// the caller shows a message specific to that code.
			if ((strErrorResponseCode == "E0041") ||
				(strErrorResponseCode == "E0042") ||
				(strErrorResponseCode == "E0043"))
			{
				this.lbPostalCodeField.ForeColor = Color.Red;
				return true;
			}

			return false;
		}

		/// <summary>
		/// IF3-11のエラーコードチェック
		/// </summary>
		/// <param name="strErrorResponseCode"></param>
		/// <returns></returns>
		private bool IsValidationErrorIF3_11(string strErrorResponseCode)
		{
			// Maps server field-error codes to the label of the field at fault. A code with no
			// match returns false, and no message is shown for it.
			if ((strErrorResponseCode == "E0041") ||
				(strErrorResponseCode == "E0042") ||
				(strErrorResponseCode == "E0043") ||
				(strErrorResponseCode == "E0045"))
			{
				this.lbPostalCodeField.ForeColor = Color.Red;
				return true;
			}
			else if ((strErrorResponseCode == "E0124") ||
					(strErrorResponseCode == "E0131"))
			{
				this.lbAddressField.ForeColor = Color.Red;
				return true;
			}
			else if ((strErrorResponseCode == "E0141") ||
					(strErrorResponseCode == "E0142"))
			{
				this.lbLotNumberField.ForeColor = Color.Red;
				return true;
			}
			else if ((strErrorResponseCode == "E0151") ||
					(strErrorResponseCode == "E0152"))
			{
				this.lbBuildingField.ForeColor = Color.Red;
				return true;
			}
			else if ((strErrorResponseCode == "E0161") ||
					(strErrorResponseCode == "E0162") ||
					(strErrorResponseCode == "E0163") ||
					(strErrorResponseCode == "E0164"))
			{
				this.lbTelNumberField.ForeColor = Color.Red;
				return true;
			}
			else if ((strErrorResponseCode == "E0171") ||
					(strErrorResponseCode == "E0172") ||
					(strErrorResponseCode == "E0173") ||
					(strErrorResponseCode == "E0175"))
			{
				this.lbMailAddressField.ForeColor = Color.Red;
				return true;
			}

			return false;
		}

		private void onSearchAddress(SearchAddressResponse result)
		{
			// The buttons are re-enabled first, so they recover whatever the response was. An HTTP
			// error returns with nothing shown.
			LeaveWaitGUI();
			if (result.nHTTTErrorCode != 0)
			{
				return;
			}
			if (result.resCd != RESPONSE_CODE_SUCCESS)
			{
				StringBuilder flag = new StringBuilder(2);
				// The flag is read into a two-character buffer and counts as set when it is
				// neither empty nor "0". E4000 with the flag set resets both password settings to
				// "0".
				DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, flag, flag.Capacity);
				bool flg = !(string.IsNullOrEmpty(flag.ToString()) || (flag.ToString() == "0"));
				if ((result.resCd == "E4000") && flg)
				{
					DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
					DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
				}

				// エラーコード
				if ((result.resCd == "E3003") && (bool)this.Invoke(new Func<bool>(() => IsValidationErrorIF1_5(result.errCd))))
				{
					this.Invoke(new MethodInvoker(() =>
						{
							var strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF1_5");
							showValidationError(strErrorMessage);
						}));
				}

				if (result.resCd == "E4000")
				{
					this.Invoke(new MethodInvoker(() =>
					{
						this.Hide();
						if (this.onMoveToReloginDelegate != null)
						{
							this.onMoveToReloginDelegate();
						}
					}));
				}
			}
			else
			{
				// This is stored only when an address is picked, because onAddressSelected indexes
				// into it.
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(() =>
					{
						// The result list is added on top of this control. Its selection callback
						// stores the response and then applies the picked index.
						SettingsSearchAddressResult attr = new SettingsSearchAddressResult(result, index =>
						{
							searchAddressResult = result;
							onAddressSelected(index);
						});
						this.Controls.Add(attr);
						attr.Show();
						attr.BringToFront();
					}));
				}
			}
		}

		/// <summary>
		/// 設定ボタンに戻るErrorCodeかどうかのチェック
		/// </summary>
		/// <param name="strErrorCode"></param>
		/// <returns></returns>
		private bool IsBackToSettingsErrorCode(string strErrorCode)
		{
			// Error codes that, under resCd E3010, hide this control and return to the settings
			// screen. These codes are separate from the field codes in IsValidationErrorIF3_11.
			switch (strErrorCode)
			{
				case ("E0121"):
				case ("E0191"):
				case ("E0122"):
				case ("E0132"):
				case ("E0192"):
				case ("E0123"):
				case ("E0134"):
					return true;
				default:
					break;
			}

			return false;
		}

		private void onUpdateUserInfo(UpdateUserInfoResponse result)
		{
			LeaveWaitGUI();
			if (result.nHTTTErrorCode != 0)
			{
				return;
			}
			// Handles failures like onSearchAddress does, with E3010 field codes and IF3_11
			// message keys. E4000 leads to relogin. Common onsite codes, and E3010 with a
			// back-to-settings code, lead to the settings screen.
			if (result.resCd != RESPONSE_CODE_SUCCESS)
			{
				StringBuilder flag = new StringBuilder(2);
				DataCommon.getInstance().ConfigGetValue(DCSettingParameter.PASSWORD_CHANGED, flag, flag.Capacity);
				bool flg = !(string.IsNullOrEmpty(flag.ToString()) || (flag.ToString() == "0"));
				if ((result.resCd == "E4000") && flg)
				{
					DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_OMISSION, "0");
					DataCommon.getInstance().ConfigSetValue(DCSettingParameter.PASSWORD_CHANGED, "0");
				}

				// エラーコード
				if ((result.resCd == "E3010") && (bool)this.Invoke(new Func<bool>(() => IsValidationErrorIF3_11(result.errCd))))
				{
					this.Invoke(new MethodInvoker(() =>
						{
							var strErrorMessage = EJGetString.getString("VALIDATION_ERROR_" + result.errCd + "_IF3_11");
							showValidationError(strErrorMessage);
						}));
				}

				{
					if (result.resCd == "E4000")
					{
						this.Invoke(new MethodInvoker(() =>
						{
							this.Hide();
							if (this.onMoveToReloginDelegate != null)
							{
								this.onMoveToReloginDelegate();
							}
						}));
					}
					else if (OnsiteKasukonErrorMessage.IsCommonOnsiteResponseCode(result.resCd) || 
						((result.resCd == "E3010") && IsBackToSettingsErrorCode(result.errCd)))
					{
						this.Invoke(new MethodInvoker(() =>
						{
							this.Hide();
							if (this.onMoveToSettingsDelegate != null)
							{
								this.onMoveToSettingsDelegate();
							}
						}));
					}
				}
			}
			else
			{
				bool moveTo2StepSettings = false;
				// A non-null authentication state that differs from the global one replaces it. If
				// the new state is off, the 2-step settings screen is opened after the success
				// dialog closes.
				if (result.elemAuthInfo.authState != null && MainForm.strElemAuthState != result.elemAuthInfo.authState)
				{
					MainForm.strElemAuthState = result.elemAuthInfo.authState;
					if (MainForm.strElemAuthState == ELEM_AUTH_STATE_OFF)
					{
						moveTo2StepSettings = true;
					}
				}
				if (this.InvokeRequired)
				{
					// Saved values are copied back before the modal success dialog. The control is
					// hidden only after the user closes the dialog.
					this.Invoke(new MethodInvoker(() =>
					{
						this.UpdateUserInformation();
						CommonDialog dialog = new CommonDialog(EJGetString.getString("STR_S7_2_2"), EJGetString.getString("STR_S7_2"), "");
						dialog.Owner = Program.GetMainForm();
						dialog.ShowDialog();
						this.Hide();
						if (moveTo2StepSettings && this.onMoveTo2StepSettingsDelegate != null)
						{
							this.onMoveTo2StepSettingsDelegate();
						}
					}));
				}
			}
		}

		/// <summary>
		/// Besides showing the picked address, the stored index makes the next update send that
		/// entry's adCd.
		/// </summary>
		private void onAddressSelected(int index)
		{
			this.nSeletedAddressIndex = index;
			this.lbAddress.Text = this.searchAddressResult.addressInfos[index].address;
		}

		private void OnButtonMouseDown(object sender, MouseEventArgs e)
		{
			// Only a left press swaps in the pressed image. MouseUp restores the normal image for
			// any button, which also covers a release after a press.
			if (e.Button != MouseButtons.Left)
				return;
			Button button = (Button)sender;
			string name = button.Name;
			// 設定ボタン
			if (name == "btnSettings")
			{
				button.BackgroundImage = Properties.Resources.header_btn_common_on;
			}
			// 住所検索ボタン
			else if (name == "btnSearchAddress")
			{
				if (MainForm.getLanguage())
				{
					button.BackgroundImage = Properties.Resources.settings_btn_address_on_eng;
				}
				else
				{
					button.BackgroundImage = Properties.Resources.settings_btn_address_on;
				}
			}
			// 更新ボタン
			else if (name == "btnUpdate")
			{
				button.BackgroundImage = Properties.Resources.settings_btn_menu_2_on;
			}
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			string name = button.Name;
			// 設定ボタン
			if (name == "btnSettings")
			{
				button.BackgroundImage = Properties.Resources.header_btn_common;
			}
			// 住所検索ボタン
			else if (name == "btnSearchAddress")
			{
				if (MainForm.getLanguage())
				{
					button.BackgroundImage = Properties.Resources.settings_btn_address_eng;
				}
				else
				{
					button.BackgroundImage = Properties.Resources.settings_btn_address;
				}
			}
			// 更新ボタン
			else if (name == "btnUpdate")
			{
				button.BackgroundImage = Properties.Resources.settings_btn_menu_2;
			}
		}

		/// <summary>
		/// The background image is stretched over the whole client area, and the text is drawn
		/// centred on top in a fixed 14.5-pixel font. This replaces the button's normal look.
		/// </summary>
		private void Button_Paint(object sender, PaintEventArgs e)
		{
			Button button = (Button)sender;
			e.Graphics.DrawImage(button.BackgroundImage, button.ClientRectangle);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(button.ForeColor);
			Font font = new Font("MS UI Gothic", 14.5F, GraphicsUnit.Pixel);
			e.Graphics.DrawString(button.Text, font, brush, button.ClientRectangle, format);
			brush.Dispose();
		}

		private void tbKeyPress_forNumber(object sender, KeyPressEventArgs e)
		{
			// Only ASCII digits and backspace reach the box. This filters keystrokes only, so
			// pasted text still goes through the digit checks in validation.
			if ((e.KeyChar < '0' || '9' < e.KeyChar))
			{
				//BackSpaceは、変換できませんのでここで入力を受け付けます。
				if (e.KeyChar != '\b')
				{
					e.Handled = true;
				}
			}
		}

		private void EnterWaitGUI()
		{
			// When called from a worker thread, it re-runs itself on the UI thread through Invoke
			// and then returns. LeaveWaitGUI does the same.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					EnterWaitGUI();
				}));
				return;
			}

			this.btnSettings.Enabled = false;
			this.btnSearchAddress.Enabled = false;
			this.btnUpdate.Enabled = false;
			this.UseWaitCursor = true;
		}

		private void LeaveWaitGUI()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					LeaveWaitGUI();
				}));
				return;
			}

			this.btnSettings.Enabled = true;
			this.btnSearchAddress.Enabled = true;
			this.btnUpdate.Enabled = true;
			this.UseWaitCursor = false;
		}

		private void tbHouse_Enter(object sender, EventArgs e)
		{
			// The LightGray colour marks the placeholder, so only the placeholder is cleared on
			// entry. Text the user typed is kept.
			if (this.tbHouse.ForeColor == Color.LightGray)
			{
				this.tbHouse.Text = "";
				this.tbHouse.ForeColor = Color.Black;
			}
		}

		private void tbHouse_Leave(object sender, EventArgs e)
		{
			// An empty box shows the STR_S7_2_11 text in grey. That colour is what checkBuilding
			// and tbHouse_Enter test for.
			if (this.tbHouse.Text == "")
			{
				this.tbHouse.ForeColor = Color.LightGray;
				this.tbHouse.Text = EJGetString.getString("STR_S7_2_11");
			}
		}

		/// <summary>
		/// Disposes the designer's component container along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. ApplyResources loads each control's localised position, size and text
		/// from the resource file, and the button and text-box handlers are wired here.
		/// lbValidationError and panelContent are both direct children of this control, which lets
		/// the error display move panelContent into and out of the label's place.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPersonalInformation));
			this.btnSettings = new Button();
			this.btnSearchAddress = new Button();
			this.btnUpdate = new Button();
			this.pnContent = new Panel();
			this.lbAddressNote = new Label();
			this.lbPaymentMethodNote = new Label();
			this.tableLayoutPaymentMethod = new TableLayoutPanel();
			this.label1 = new Label();
			this.label3 = new Label();
			this.lbCustomerId = new Label();
			this.lbPaymentMethodHeader = new Label();
			this.lbMailAddressField = new Label();
			this.tbMailAddress = new TextBox();
			this.lbTelNumberField = new Label();
			this.tbTelNumber = new TextBox();
			this.lbBuildingField = new Label();
			this.tbHouse = new TextBox();
			this.lbLotNumberField = new Label();
			this.tbBranch = new TextBox();
			this.lbAddressField = new Label();
			this.lbAddress = new Label();
			this.lbPostalCodeField = new Label();
			this.tbPostalCode = new TextBox();
			this.lbKanaFirstnameField = new Label();
			this.lbKanaFirstname = new Label();
			this.lbKanaSurnameField = new Label();
			this.lbKanaSurname = new Label();
			this.lbFirstnameField = new Label();
			this.lbFirstname = new Label();
			this.lbSurnameField = new Label();
			this.lbSurname = new Label();
			this.lbAddressSection = new Label();
			this.lbInforSection = new Label();
			this.PanelInquiry = new Panel();
			this.lbDescription = new Label();
			this.lbInquiryIDSection = new Label();
			this.lbInquiryID = new Label();
			this.lbInquiryIDField = new Label();
			this.panel2 = new Panel();
			this.lbTitle = new Label();
			this.lbValidationError = new Label();
			this.panelContent = new Panel();
			this.pnContent.SuspendLayout();
			this.tableLayoutPaymentMethod.SuspendLayout();
			this.PanelInquiry.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSettings
			// 
			this.btnSettings.BackColor = Color.Transparent;
			this.btnSettings.BackgroundImage = Properties.Resources.header_btn_common;
			resources.ApplyResources(this.btnSettings, "btnSettings");
			this.btnSettings.FlatAppearance.BorderSize = 0;
			this.btnSettings.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSettings.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSettings.ForeColor = Color.White;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.TabStop = false;
			this.btnSettings.UseVisualStyleBackColor = false;
			this.btnSettings.Click += new EventHandler(this.OnButtonClick);
			this.btnSettings.Paint += new PaintEventHandler(this.Button_Paint);
			this.btnSettings.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
			this.btnSettings.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnSearchAddress
			// 
			this.btnSearchAddress.BackColor = Color.Transparent;
			this.btnSearchAddress.BackgroundImage = Properties.Resources.settings_btn_address;
			resources.ApplyResources(this.btnSearchAddress, "btnSearchAddress");
			this.btnSearchAddress.FlatAppearance.BorderSize = 0;
			this.btnSearchAddress.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnSearchAddress.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnSearchAddress.Name = "btnSearchAddress";
			this.btnSearchAddress.TabStop = false;
			this.btnSearchAddress.UseVisualStyleBackColor = false;
			this.btnSearchAddress.Click += new EventHandler(this.OnButtonClick);
			this.btnSearchAddress.Paint += new PaintEventHandler(this.Button_Paint);
			this.btnSearchAddress.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
			this.btnSearchAddress.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
			// 
			// btnUpdate
			// 
			this.btnUpdate.BackColor = Color.Transparent;
			this.btnUpdate.BackgroundImage = Properties.Resources.settings_btn_menu_2;
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.FlatAppearance.BorderSize = 0;
			this.btnUpdate.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnUpdate.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnUpdate.ForeColor = Color.White;
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabStop = false;
			this.btnUpdate.UseVisualStyleBackColor = false;
			this.btnUpdate.Click += new EventHandler(this.OnButtonClick);
			this.btnUpdate.Paint += new PaintEventHandler(this.Button_Paint);
			this.btnUpdate.MouseDown += new MouseEventHandler(this.OnButtonMouseDown);
			this.btnUpdate.MouseUp += new MouseEventHandler(this.OnButtonMouseUp);
			// 
			// pnContent
			// 
			resources.ApplyResources(this.pnContent, "pnContent");
			this.pnContent.BackColor = Color.LightSkyBlue;
			this.pnContent.BackgroundImage = Properties.Resources.app_bacground_blue;
			this.pnContent.Controls.Add(this.lbAddressNote);
			this.pnContent.Controls.Add(this.lbPaymentMethodNote);
			this.pnContent.Controls.Add(this.tableLayoutPaymentMethod);
			this.pnContent.Controls.Add(this.lbPaymentMethodHeader);
			this.pnContent.Controls.Add(this.btnSearchAddress);
			this.pnContent.Controls.Add(this.lbMailAddressField);
			this.pnContent.Controls.Add(this.tbMailAddress);
			this.pnContent.Controls.Add(this.lbTelNumberField);
			this.pnContent.Controls.Add(this.tbTelNumber);
			this.pnContent.Controls.Add(this.lbBuildingField);
			this.pnContent.Controls.Add(this.tbHouse);
			this.pnContent.Controls.Add(this.lbLotNumberField);
			this.pnContent.Controls.Add(this.tbBranch);
			this.pnContent.Controls.Add(this.lbAddressField);
			this.pnContent.Controls.Add(this.lbAddress);
			this.pnContent.Controls.Add(this.lbPostalCodeField);
			this.pnContent.Controls.Add(this.tbPostalCode);
			this.pnContent.Controls.Add(this.lbKanaFirstnameField);
			this.pnContent.Controls.Add(this.lbKanaFirstname);
			this.pnContent.Controls.Add(this.lbKanaSurnameField);
			this.pnContent.Controls.Add(this.lbKanaSurname);
			this.pnContent.Controls.Add(this.lbFirstnameField);
			this.pnContent.Controls.Add(this.lbFirstname);
			this.pnContent.Controls.Add(this.lbSurnameField);
			this.pnContent.Controls.Add(this.lbSurname);
			this.pnContent.Controls.Add(this.lbAddressSection);
			this.pnContent.Controls.Add(this.lbInforSection);
			this.pnContent.Controls.Add(this.PanelInquiry);
			this.pnContent.Name = "pnContent";
			// 
			// lbAddressNote
			// 
			this.lbAddressNote.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbAddressNote, "lbAddressNote");
			this.lbAddressNote.Name = "lbAddressNote";
			// 
			// lbPaymentMethodNote
			// 
			this.lbPaymentMethodNote.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbPaymentMethodNote, "lbPaymentMethodNote");
			this.lbPaymentMethodNote.Name = "lbPaymentMethodNote";
			// 
			// tableLayoutPaymentMethod
			// 
			this.tableLayoutPaymentMethod.BackColor = Color.Transparent;
			resources.ApplyResources(this.tableLayoutPaymentMethod, "tableLayoutPaymentMethod");
			this.tableLayoutPaymentMethod.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPaymentMethod.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPaymentMethod.Controls.Add(this.lbCustomerId, 1, 1);
			this.tableLayoutPaymentMethod.Name = "tableLayoutPaymentMethod";
			// 
			// label1
			// 
			this.tableLayoutPaymentMethod.SetColumnSpan(this.label1, 2);
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = SystemColors.HotTrack;
			this.label1.Image = Properties.Resources.app_bacground_blue;
			this.label1.Name = "label1";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = SystemColors.HotTrack;
			this.label3.Name = "label3";
			// 
			// lbCustomerId
			// 
			resources.ApplyResources(this.lbCustomerId, "lbCustomerId");
			this.lbCustomerId.Name = "lbCustomerId";
			// 
			// lbPaymentMethodHeader
			// 
			this.lbPaymentMethodHeader.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbPaymentMethodHeader, "lbPaymentMethodHeader");
			this.lbPaymentMethodHeader.Name = "lbPaymentMethodHeader";
			// 
			// lbMailAddressField
			// 
			this.lbMailAddressField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbMailAddressField, "lbMailAddressField");
			this.lbMailAddressField.ForeColor = SystemColors.HotTrack;
			this.lbMailAddressField.Name = "lbMailAddressField";
			// 
			// tbMailAddress
			// 
			this.tbMailAddress.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbMailAddress, "tbMailAddress");
			this.tbMailAddress.Name = "tbMailAddress";
			// 
			// lbTelNumberField
			// 
			this.lbTelNumberField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbTelNumberField, "lbTelNumberField");
			this.lbTelNumberField.ForeColor = SystemColors.HotTrack;
			this.lbTelNumberField.Name = "lbTelNumberField";
			// 
			// tbTelNumber
			// 
			this.tbTelNumber.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbTelNumber, "tbTelNumber");
			this.tbTelNumber.Name = "tbTelNumber";
			this.tbTelNumber.KeyPress += new KeyPressEventHandler(this.tbKeyPress_forNumber);
			// 
			// lbBuildingField
			// 
			this.lbBuildingField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbBuildingField, "lbBuildingField");
			this.lbBuildingField.ForeColor = SystemColors.HotTrack;
			this.lbBuildingField.Name = "lbBuildingField";
			// 
			// tbHouse
			// 
			this.tbHouse.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbHouse, "tbHouse");
			this.tbHouse.Name = "tbHouse";
			this.tbHouse.Enter += new EventHandler(this.tbHouse_Enter);
			this.tbHouse.Leave += new EventHandler(this.tbHouse_Leave);
			// 
			// lbLotNumberField
			// 
			this.lbLotNumberField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbLotNumberField, "lbLotNumberField");
			this.lbLotNumberField.ForeColor = SystemColors.HotTrack;
			this.lbLotNumberField.Name = "lbLotNumberField";
			// 
			// tbBranch
			// 
			this.tbBranch.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbBranch, "tbBranch");
			this.tbBranch.Name = "tbBranch";
			// 
			// lbAddressField
			// 
			this.lbAddressField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbAddressField, "lbAddressField");
			this.lbAddressField.ForeColor = SystemColors.HotTrack;
			this.lbAddressField.Name = "lbAddressField";
			// 
			// lbAddress
			// 
			this.lbAddress.BackColor = SystemColors.Window;
			this.lbAddress.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbAddress, "lbAddress");
			this.lbAddress.Name = "lbAddress";
			// 
			// lbPostalCodeField
			// 
			this.lbPostalCodeField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbPostalCodeField, "lbPostalCodeField");
			this.lbPostalCodeField.ForeColor = SystemColors.HotTrack;
			this.lbPostalCodeField.Name = "lbPostalCodeField";
			// 
			// tbPostalCode
			// 
			this.tbPostalCode.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.tbPostalCode, "tbPostalCode");
			this.tbPostalCode.Name = "tbPostalCode";
			this.tbPostalCode.KeyPress += new KeyPressEventHandler(this.tbKeyPress_forNumber);
			// 
			// lbKanaFirstnameField
			// 
			this.lbKanaFirstnameField.BackColor = Color.Transparent;
			this.lbKanaFirstnameField.ForeColor = SystemColors.GrayText;
			resources.ApplyResources(this.lbKanaFirstnameField, "lbKanaFirstnameField");
			this.lbKanaFirstnameField.Name = "lbKanaFirstnameField";
			// 
			// lbKanaFirstname
			// 
			this.lbKanaFirstname.BackColor = SystemColors.Window;
			this.lbKanaFirstname.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbKanaFirstname, "lbKanaFirstname");
			this.lbKanaFirstname.Name = "lbKanaFirstname";
			// 
			// lbKanaSurnameField
			// 
			this.lbKanaSurnameField.BackColor = Color.Transparent;
			this.lbKanaSurnameField.ForeColor = SystemColors.GrayText;
			resources.ApplyResources(this.lbKanaSurnameField, "lbKanaSurnameField");
			this.lbKanaSurnameField.Name = "lbKanaSurnameField";
			// 
			// lbKanaSurname
			// 
			this.lbKanaSurname.BackColor = SystemColors.Window;
			this.lbKanaSurname.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbKanaSurname, "lbKanaSurname");
			this.lbKanaSurname.Name = "lbKanaSurname";
			// 
			// lbFirstnameField
			// 
			this.lbFirstnameField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbFirstnameField, "lbFirstnameField");
			this.lbFirstnameField.ForeColor = SystemColors.GrayText;
			this.lbFirstnameField.Name = "lbFirstnameField";
			// 
			// lbFirstname
			// 
			this.lbFirstname.BackColor = SystemColors.Window;
			this.lbFirstname.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbFirstname, "lbFirstname");
			this.lbFirstname.Name = "lbFirstname";
			// 
			// lbSurnameField
			// 
			this.lbSurnameField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbSurnameField, "lbSurnameField");
			this.lbSurnameField.ForeColor = SystemColors.GrayText;
			this.lbSurnameField.Name = "lbSurnameField";
			// 
			// lbSurname
			// 
			this.lbSurname.BackColor = SystemColors.Window;
			this.lbSurname.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbSurname, "lbSurname");
			this.lbSurname.Name = "lbSurname";
			// 
			// lbAddressSection
			// 
			this.lbAddressSection.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbAddressSection, "lbAddressSection");
			this.lbAddressSection.Name = "lbAddressSection";
			// 
			// lbInforSection
			// 
			this.lbInforSection.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbInforSection, "lbInforSection");
			this.lbInforSection.Name = "lbInforSection";
			// 
			// PanelInquiry
			// 
			this.PanelInquiry.BackColor = Color.Transparent;
			this.PanelInquiry.Controls.Add(this.lbDescription);
			this.PanelInquiry.Controls.Add(this.lbInquiryIDSection);
			this.PanelInquiry.Controls.Add(this.lbInquiryID);
			this.PanelInquiry.Controls.Add(this.btnUpdate);
			this.PanelInquiry.Controls.Add(this.lbInquiryIDField);
			resources.ApplyResources(this.PanelInquiry, "PanelInquiry");
			this.PanelInquiry.Name = "PanelInquiry";
			// 
			// lbDescription
			// 
			this.lbDescription.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbDescription, "lbDescription");
			this.lbDescription.Name = "lbDescription";
			// 
			// lbInquiryIDSection
			// 
			this.lbInquiryIDSection.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbInquiryIDSection, "lbInquiryIDSection");
			this.lbInquiryIDSection.Name = "lbInquiryIDSection";
			// 
			// lbInquiryID
			// 
			this.lbInquiryID.BackColor = SystemColors.Window;
			this.lbInquiryID.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.lbInquiryID, "lbInquiryID");
			this.lbInquiryID.Name = "lbInquiryID";
			// 
			// lbInquiryIDField
			// 
			this.lbInquiryIDField.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbInquiryIDField, "lbInquiryIDField");
			this.lbInquiryIDField.ForeColor = SystemColors.GrayText;
			this.lbInquiryIDField.Name = "lbInquiryIDField";
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = Properties.Resources.header_background;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.btnSettings);
			this.panel2.Controls.Add(this.lbTitle);
			this.panel2.Name = "panel2";
			// 
			// lbTitle
			// 
			this.lbTitle.BackColor = Color.Transparent;
			resources.ApplyResources(this.lbTitle, "lbTitle");
			this.lbTitle.ForeColor = Color.White;
			this.lbTitle.Name = "lbTitle";
			// 
			// lbValidationError
			// 
			resources.ApplyResources(this.lbValidationError, "lbValidationError");
			this.lbValidationError.ForeColor = Color.Red;
			this.lbValidationError.Name = "lbValidationError";
			// 
			// panelContent
			// 
			resources.ApplyResources(this.panelContent, "panelContent");
			this.panelContent.BackColor = Color.LightSkyBlue;
			this.panelContent.BackgroundImage = Properties.Resources.app_bacground_blue;
			this.panelContent.Controls.Add(this.pnContent);
			this.panelContent.Name = "panelContent";
			// 
			// SettingsPersonalInformation
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.LightSkyBlue;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lbValidationError);
			this.Name = "SettingsPersonalInformation";
			resources.ApplyResources(this, "$this");
			this.pnContent.ResumeLayout(false);
			this.pnContent.PerformLayout();
			this.tableLayoutPaymentMethod.ResumeLayout(false);
			this.PanelInquiry.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

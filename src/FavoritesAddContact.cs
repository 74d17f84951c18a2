/*
 * Lets the user pick one contact phone number to add as a one-touch favorite, using a contact
 * list, a contact detail view and a group filter stacked in one control. A list click opens that
 * contact's detail. A phone click in the detail runs AddFavoriteContact, which writes through the
 * DataCommon singleton and then asks the owning Favorites to refresh. ShowContactsGroup opens the
 * group selector, and its OK filters the list. The checked group IDs are kept in idList so they
 * are checked again the next time the selector opens.
 */
using System.Windows.Forms;

namespace _050Plus {
	//------------------------------------------------------------------------------
	// [internal]
	// ワンタッチ設定画面
	//------------------------------------------------------------------------------
	public class FavoritesAddContact : UserControl{
		private ContactsList		contactsList;
		private ContactsDetail	contactsDetail;
		private Favorites			favorites;
		private FavoritesSelectGroup	favoritesSelectGroup;
		/// <summary>
		/// IDs of the groups checked at the last group OK. It is null until then, and it is handed
		/// back to setGroupList so earlier choices reappear checked.
		/// </summary>
		private int[]				idList;

		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.IContainer components = null;

		//--------------------------------------------------------------------------
		// メッセージハンドル
		//--------------------------------------------------------------------------
		public FavoritesAddContact( Favorites favorites ) {
			InitializeComponent();

			this.favorites	= favorites;

			contactsList	= new ContactsList();
			this.Controls.Add( contactsList );
			// Same call used when the control becomes visible and when all groups are chosen.
			contactsList.setContactsFavorites( 0 );
			contactsList.ItemClick		+= new ContactsList.ChangeEventHandler( OnContactItemClick );

			contactsDetail	= new ContactsDetail( null );
			this.Controls.Add( contactsDetail );
			contactsDetail.FavoriteItemClick	+= new ContactsDetail.ChangeEventHandler( OnDetailItemClick );
			contactsDetail.Hide();
			contactsDetail.Cancel		+= new ContactsDetail.CancelHandler( OnCancel );

			favoritesSelectGroup	= new FavoritesSelectGroup();
			this.Controls.Add( favoritesSelectGroup );
			favoritesSelectGroup.OkClick		+= new FavoritesSelectGroup.ChangeEventHandler( OnGroupOkClick );
			favoritesSelectGroup.Hide();

			contactsList.BringToFront();
			ShowContactList();
		}

		//--------------------------------------------------------------------------
		// 連絡先一覧表示
		//--------------------------------------------------------------------------
		public void ShowContactList() {
			contactsList.Show();
			contactsList.BringToFront();

			favoritesSelectGroup.Hide();
		}

		//--------------------------------------------------------------------------
		// グループ選択の表示
		//--------------------------------------------------------------------------
		public void ShowContactsGroup() {
			// setGroupList reads idList.Length, so a null here would throw. An empty array just
			// leaves every group unchecked.
			if( idList == null ) {
				idList	= new int[0];
			}

			contactsList.Hide();

			favoritesSelectGroup.Show();
			favoritesSelectGroup.setGroupList( idList );
		}

		//--------------------------------------------------------------------------
		// ワンタッチ設定
		//--------------------------------------------------------------------------
		public void AddFavoriteContact(int id, int phoneIndex) {
			DataCommon data	= DataCommon.getInstance();
			// Errors from the setup and clear calls are only logged and do not stop the add.
			DataCommon.DC_RESULT	result	= data.OneTouchSetup();
			if( result != DataCommon.DC_RESULT.DC_RESULT_OK ) {
				Log.Error("OneTouchSetup error "+result.ToString());
			}

			// 30件以上のワンタッチは設定できません
			if( data.OneTouchGetEntryCount() >= 30 ) {
				// Reached when 30 or more entries already exist. The message opens modelessly over
				// the main form, and OneTouchClear still runs, so both exits follow OneTouchSetup
				// with a clear.
				CommonDialog	d	= new CommonDialog("", EJGetString.getString("STR_S5_1_5"), "");
				d.Owner	= Program.GetMainForm();
				d.Show();

				data.OneTouchClear();
				return;
			}

			result	= data.OneTouchClear();
			if( result != DataCommon.DC_RESULT.DC_RESULT_OK ) {
				Log.Error("OneTouchClear error "+result.ToString());
			}

			// On failure nothing is logged or refreshed, and the detail stays shown.
			if( data.setOneTouch( id, phoneIndex ) != DataCommon.DC_RESULT.DC_RESULT_OK ) {
				return;
			}

			// ワンタッチ追加
			favorites.setOneTouch();

			// 連絡先詳細を閉じる
			contactsDetail.Hide();
		}

		//--------------------------------------------------------------------------
		// リストアイテムクリック
		//--------------------------------------------------------------------------
		private void OnContactItemClick(int id) {
			contactsDetail.setDetail(id, ContactsEdit.Screen.Favorites_Add);
			contactsDetail.Show();
			contactsDetail.BringToFront();
		}

		//--------------------------------------------------------------------------
		// リストアイテムクリック
		//--------------------------------------------------------------------------
		private void OnDetailItemClick(int id, int phoneIndex) {
			// Both the control and the detail are hidden whether or not the add succeeded, which
			// also covers the early returns in AddFavoriteContact that skip its own Hide.
			AddFavoriteContact(id, phoneIndex);
			this.Hide();
			contactsDetail.Hide();
		}

		//--------------------------------------------------------------------------
		// グループOkクリック
		//--------------------------------------------------------------------------
		void OnGroupOkClick(object s, System.EventArgs e) {
			int[]	group	= favoritesSelectGroup.getIndexList();
			// Index positions drive the filtering, while the IDs are kept to pre-check the next
			// ShowContactsGroup.
			idList			= favoritesSelectGroup.getIdList();

			ShowContactList();

			// すべて指定していいた場合は連絡先リスト
			if( ( group.Length == 0 )
				|| ( group[0] == 0 ) ) {
				// An empty choice, or one starting with index 0 (the item that checks every other
				// group when ticked), shows the unfiltered list. getIndexList returns indices in
				// ascending order, so index 0 can only be first.
				contactsList.setContactsFavorites(0);
				return;
			}

			// Otherwise only the chosen groups are listed, for example indices [2, 4].
			contactsList.setContactsGroup( group );
		}

		//--------------------------------------------------------------------------
		// キャンセル
		//--------------------------------------------------------------------------
		void OnCancel(object s, System.EventArgs e) {
			this.Hide();
			contactsDetail.Hide();
		}

		//--------------------------------------------------------------------------
		// 表示変更
		//--------------------------------------------------------------------------
		void OnVisibleChange(object sender, System.EventArgs e) {
			// Fires on each show, so the list comes back unfiltered while idList keeps its checks.
			if( this.Visible ) {
				contactsList.setContactsFavorites(0);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// FavoritesAddContact
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackgroundImage = _050Plus.Properties.Resources.app_bacground_blue;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.DoubleBuffered = true;
			this.Name = "FavoritesAddContact";
			this.Size = new System.Drawing.Size(320, 490);
			this.VisibleChanged += new System.EventHandler(this.OnVisibleChange);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

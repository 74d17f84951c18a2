/*
 * Builds a checkable list of contact groups read from the DataCommon singleton and reports which
 * ones the user ticked. setGroupList must run first: it rebuilds groupItems, skips standalone and
 * free groups, relabels the all-groups type and pre-checks the IDs passed in. getIndexList and
 * getIdList read the checked items back in slot order. OnChanged keeps the index-0 item in step
 * with the rest, and the OK button raises OkClick. The remaining handlers restyle the header
 * button and hide the list panel's horizontal scroll bar.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace _050Plus {
	//--------------------------------------------------------------------------
	// ワンタッチ追加用 グループ選択
	//--------------------------------------------------------------------------
	public class FavoritesSelectGroup : UserControl {
		/// <summary>
		/// One slot per group index from the data source. Skipped groups, and groups after a failed
		/// read, leave null slots, so every reader checks for null. The array is assigned only by
		/// setGroupList.
		/// </summary>
		private ContactsGroupAddItem[]	groupItems;

		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.IContainer components = null;

		//--------------------------------------------------------------------------
		// メッセージハンドル
		//--------------------------------------------------------------------------

		[DllImport( "user32" )]
		public static extern int ShowScrollBar( IntPtr handle, int wBar, int bShow );

		//--------------------------------------------------------------------------
		// 通知ハンドル
		//--------------------------------------------------------------------------
		public delegate void ChangeEventHandler(object sender, EventArgs e);
		public event ChangeEventHandler OkClick;
		protected void OnOkClick(EventArgs e){
			// With no subscriber the click is simply dropped.
			if( OkClick != null ) OkClick( this, e );
		}

		//--------------------------------------------------------------------------
		//！グループ選択の生成
		//--------------------------------------------------------------------------
		public FavoritesSelectGroup() {
			InitializeComponent();
		}

		//--------------------------------------------------------------------------
		//！グループ一覧の設定
		//--------------------------------------------------------------------------
		public void setGroupList(int[] idList) {
			// Old items are removed first, so reopening does not stack duplicates.
			panelGroupList.Controls.Clear();

			// 連絡先のグループ表示数を取得
			DataCommon.DC_RESULT	result;

			// One group handle is created once, filled again for each index and released after the
			// loop.
			IntPtr	groupPtr	= IntPtr.Zero;
			IntPtr	itemPtr		= IntPtr.Zero;

			DataCommon	data	= DataCommon.getInstance();

			result	= data.ContactGroupCreate( ref groupPtr );
			if( result != DataCommon.DC_RESULT.DC_RESULT_OK ) {
				Log.Error("ContactGroupCreate error "+result.ToString());
				// Returns before groupItems is reassigned, leaving the panel empty and the
				// previous array in place.
				return;
			}

			int groupCount	= data.ContactBookGetGroupCount();
			// Sized by the total count, including groups that the switch below skips.
			groupItems		= new ContactsGroupAddItem[groupCount];
			Log.Debug("ContactBookGetGroupCount = \""+groupCount.ToString()+"\"");

			// グループ分繰り返し
			for( int i = 0; i < groupCount; i++ ) {
				int			groupID;
				string		groupName;

				result	= data.ContactBookGetGroup( i, groupPtr );
				if( result != DataCommon.DC_RESULT.DC_RESULT_OK ) {
					Log.Error("ContactBookGetGroup error "+result.ToString());
					// Stops reading, but the items built so far are still added and the handle is
					// still deleted.
					break;
				}

				// 連絡先グループ名称の取得
				groupName	= data.ContactGroupGetLabel( groupPtr );
				Log.Debug("ContactGroupGetLabel = \""+groupName+"\"");

				DataCommon.DC_CONTACT_GROUP_TYPE	type	= data.ContactGroupGetType( groupPtr );
				Log.Debug("ContactGroupGetType = \""+type.ToString()+"\"");

				// 連絡先グループIDの取得
				groupID			= data.ContactGroupGetId( groupPtr );

				// continue inside this switch moves on to the next group, leaving that slot null.
				// The ALL type gets a localized label, and every other type keeps its own label.
				switch( type ) {
				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_STANDALONE:
					continue;

				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_FREE:
					continue;

				case DataCommon.DC_CONTACT_GROUP_TYPE.DC_CONTACT_GROUP_TYPE_ALL:
					groupName	= EJGetString.getString( "STR_S4_2A_4" );
					break;
				}

				// The item keeps both the group ID and the loop index. The index is what
				// getIndexList returns and what OnChanged compares with 0.
				ContactsGroupAddItem	item	= new ContactsGroupAddItem( groupID, i );
				// Checks every entry without stopping early, so a duplicate ID just sets the check
				// again.
				for( int j = 0; j < idList.Length; j++ ) {
					if( idList[j] == groupID ) {
						item.setCheck(true);
					}
				}
				item.setName( groupName );
				item.showImage(false);
				item.Changed	+= OnChanged;

				groupItems[i]	= item;
			}
			// Items are added in index order, so the panel order matches the slot order.
			panelGroupList.Controls.AddRange( groupItems );

			// Runs after a normal finish and after a break alike.
			result	= data.ContactGroupDelete( groupPtr );
			if( result != DataCommon.DC_RESULT.DC_RESULT_OK ) {
				Log.Error("ContactGroupDelete error "+result.ToString());
			}
		}

		//--------------------------------------------------------------------------
		//! 指定された番号のインデックス番号から選択されている番号を戻す
		//--------------------------------------------------------------------------
		public int[] getIndexList() {
			// Walks the slots in order, so with slots 1 and 3 checked and slot 2 null the result
			// is [1, 3].
			List<int>	rets = new List<int>();

			for( int i = 0; i < groupItems.Length; i++ ) {
				if( ( groupItems[i] != null )
					&& ( groupItems[i].getChecked() ) ) {
					rets.Add( groupItems[i].getIndex() );
				}
			}

			return( rets.ToArray() );
		}

		/// <summary>
		/// Same walk as getIndexList, so position k in both arrays refers to the same item.
		/// </summary>
		public int[] getIdList() {
			List<int>	rets = new List<int>();

			for( int i = 0; i < groupItems.Length; i++ ) {
				if( ( groupItems[i] != null )
					&& ( groupItems[i].getChecked() ) ) {
					rets.Add( groupItems[i].getId() );
				}
			}

			return( rets.ToArray() );
		}

		//--------------------------------------------------------------------------
		//！OKクリック通知ハンドル
		//--------------------------------------------------------------------------
		void OnButtonClick(object sender, EventArgs e) {
			OnOkClick(e);
		}

		//--------------------------------------------------------------------------
		//！チェック状態変更通知ハンドル
		//--------------------------------------------------------------------------
		void OnChanged(object sender, EventArgs e) {
			ContactsGroupAddItem item = (ContactsGroupAddItem)sender;
			bool check = item.getChecked();

			// Ticking the index-0 item checks every other non-null item. Any other change,
			// including unticking index 0 or changing another item, unchecks index 0. For example,
			// after ticking index 0, unticking group 3 clears index 0 while groups 1, 2 and 4 stay
			// checked.
			if( (item.getIndex() == 0) & check ) {
				for( int i = 1; i < groupItems.Length; i++ ) {
					if( groupItems[i] != null ) {
						groupItems[i].setCheck(true);
					}
				}
			} else {
				groupItems[0].setCheck(false);
			}
		}

		//--------------------------------------------------------------------------
		// [button]ボタン
		//--------------------------------------------------------------------------
		private void OnButtonMouseDown(object sender, MouseEventArgs e) {
			// Only the left button shows the pressed image, but MouseUp restores the normal image
			// for any button.
			if( e.Button != MouseButtons.Left ) {
				return;
			}

			Button btn	= (Button)sender;
			btn.BackgroundImage	= Properties.Resources.header_btn_common_on;
		}

		private void OnButtonMouseUp(object sender, MouseEventArgs e) {
			Button btn	= (Button)sender;
			btn.BackgroundImage	= Properties.Resources.header_btn_common;
		}

			//------------------------------------------------------------------
			// ボタン描画
			//------------------------------------------------------------------
		private void Button_Paint(object sender, PaintEventArgs e) {
			Button btn = (Button)sender;

			// Paints the whole button: the background image is stretched to the client area, then
			// the text is drawn centered both ways.
			e.Graphics.DrawImage( btn.BackgroundImage, btn.ClientRectangle );

			StringFormat sf	= new StringFormat();
			sf.Alignment		= StringAlignment.Center;
			sf.LineAlignment	= StringAlignment.Center;

			Brush	b	= new SolidBrush( btn.ForeColor );
			// Size is in pixels, so the text does not scale with screen DPI.
			Font	f	= new Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			e.Graphics.DrawString( btn.Text, f, b, btn.ClientRectangle, sf);
			b.Dispose();
		}

		//--------------------------------------------------------------------------
		//！手動レイアウトハンドル
		//--------------------------------------------------------------------------
		private void OnLayout(object sender, LayoutEventArgs e) {
			// wBar 0 selects the horizontal bar and bShow 0 hides it. This runs on every layout of
			// the group panel.
			ShowScrollBar( ((Control)sender).Handle, 0, 0 );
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoritesSelectGroup));
			this.panelHeader = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.panelGroupList = new System.Windows.Forms.FlowLayoutPanel();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.Transparent;
			this.panelHeader.BackgroundImage = global::_050Plus.Properties.Resources.header_background;
			this.panelHeader.Controls.Add(this.label1);
			this.panelHeader.Controls.Add(this.btnOk);
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.Name = "panelHeader";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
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
			// panelGroupList
			// 
			resources.ApplyResources(this.panelGroupList, "panelGroupList");
			this.panelGroupList.Name = "panelGroupList";
			this.panelGroupList.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
			// 
			// FavoritesSelectGroup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelGroupList);
			this.Controls.Add(this.panelHeader);
			this.DoubleBuffered = true;
			this.Name = "FavoritesSelectGroup";
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		private Panel panelHeader;
		private Label label1;
		private Button btnOk;
		private FlowLayoutPanel panelGroupList;
	}
}

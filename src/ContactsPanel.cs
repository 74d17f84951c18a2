/*
 * Shows a contact book as a vertically scrolling list built in pages of up to 50 contacts, with a
 * side index of kana or letter buttons that jumps to a section, an inline search box that opens a
 * separate result list, and a group-membership mode with check boxes. Each list keeps at most
 * three pages loaded: scroll and wheel events start short-lived threads running panelMove or
 * panelSearchMove, which take a mutex, build the next or previous page through Invoke on the UI
 * thread, and swap it in while adjusting the scroll offset. The public set methods rebuild a list
 * from scratch while holding the same mutex, and each page build opens the group in DataCommon,
 * reads it and clears it again. In group mode, check state lives in mGroupCheck and is reported to
 * listeners through ItemClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace _050Plus
{
	public partial class ContactsPanel : UserControl
	{
		/// <summary>
		/// Payload raised as the sender of ItemClick in group mode: index is the contact's position
		/// in the book (its slot in idList), id is the contact id, and check is the new check
		/// state.
		/// </summary>
		public struct ItemStatus
		{
			public int index;
			public int id;
			public bool check;
			public ItemStatus(int index, int id, bool check)
			{
				this.index = index;
				this.id = id;
				this.check = check;
			}
		}
		public delegate void ChangeEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised when a list item changes. In group mode the sender is a boxed ItemStatus, and
		/// checkAll, checkNone and checkClear pass null EventArgs; in the other modes the sender is
		/// the item control that raised Changed.
		/// </summary>
		public event ChangeEventHandler? ItemClick;
		/// <summary>
		/// Raises ItemClick only when a handler is attached, so a call with no listener does
		/// nothing.
		/// </summary>
		protected void OnItemClick(object? sender, EventArgs e)
		{
			if (ItemClick != null)
			{
				ItemClick(sender, e);
			}
		}

		/// <summary>
		/// Pixel offset of each index button's section header inside the page that recorded it,
		/// keyed by button name; -1 means no header has been recorded since the last resetIndex.
		/// OnIndexClick adds this offset to the page's content position.
		/// </summary>
		private Dictionary<string, int> mIndexTop = null!;

		/// <summary>
		/// Window of at most three loaded pages in list order: slot 0 above, slot 1 in the middle,
		/// slot 2 below. Slot 0 is null right after a rebuild, and panelMove treats a null slot 0
		/// as room to load a page above.
		/// </summary>
		private Panel[] panels = new Panel[3];
		/// <summary>
		/// Book position each page was built from, in step with panels; panelSet stores -1 for an
		/// empty slot.
		/// </summary>
		private int[] startIndexList = new int[3];
		/// <summary>
		/// Exclusive end position of each page as returned by getContactPanel, so the next page
		/// down starts at endIndexList[2].
		/// </summary>
		private int[] endIndexList = new int[3];
		/// <summary>
		/// Starts of the pages dropped above slot 0, the last dropped on top. A filtered page
		/// spans more book positions than it shows, so scrolling back takes its start from here.
		/// </summary>
		private Stack<int> droppedStartIndexList = new Stack<int>();

		/// <summary>
		/// Same three-page window for the search result list, moved by panelSearchMove; the search
		/// start, end and dropped lists play the same roles as their list counterparts.
		/// </summary>
		private Panel[] searchPanels = new Panel[3];
		private int[] searchStartIndexList = new int[3];
		private int[] searchEndIndexList = new int[3];
		private Stack<int> searchDroppedStartIndexList = new Stack<int>();

		/// <summary>
		/// Word last passed to setSearchContact; panelSearchMove reuses it so pages loaded while
		/// scrolling stay filtered by the same word.
		/// </summary>
		private string searchWord = "";

		/// <summary>
		/// First book position of each DC_CONTACT_RANGE in the current group as reported by
		/// ContactBookFindIndex, filled by setIndex for every value of the enum; OnIndexClick reads
		/// the entry for the pressed button's range.
		/// </summary>
		private Dictionary<DataCommon.DC_CONTACT_RANGE, int> mIndex = null!;

		/// <summary>
		/// Contact ids of the current group in book order, filled by setIdList in group mode;
		/// getContactPanel also writes the id at each position it shows. checkAll, checkNone and
		/// checkClear walk this array.
		/// </summary>
		private int[] idList;
		/// <summary>
		/// Check state per contact id in group mode. setIdList seeds every id with false,
		/// setGroupCheck sets true for members of the selected group, and OnChanged records each
		/// toggle made on a row.
		/// </summary>
		private Dictionary<int, bool> mGroupCheck = null!;

		/// <summary>
		/// Either panelIndex or panelIndexEn, chosen by language in the constructor; every later
		/// show, hide and placement call goes through this field.
		/// </summary>
		private Panel indexPanel = null!;

		private int groupIndex = 0;        /// グループ番号
		private int selectIndex = 0;        /// 選択されたグループ番号
		/// <summary>
		/// Search box added as a row of panelList by each set method; its Input event switches to
		/// the separate search view.
		/// </summary>
		private SearchItem listSearchItem = null!;
		/// <summary>
		/// Row showing the user's own number, created only by setContacts when useMyNumber is true;
		/// setMyNumber does nothing until then.
		/// </summary>
		private MyNumber myNumber = null!;
		/// <summary>
		/// Groups that filter favourites mode: a contact is shown if it belongs to any of them.
		/// Null outside favourites mode.
		/// </summary>
		private int[] groupList;

		private DataCommon.DC_LANG lang = DataCommon.DC_LANG.DC_LANG_JP;

		/// <summary>
		/// Which list the control is showing; getContactPanel picks the row type and whether to add
		/// headers from it, and OnChanged and OnSearchInput branch on it.
		/// </summary>
		private enum SET_TYPE : int
		{
			contact = 0,
			group,
			favorite,
		};
		private SET_TYPE setType = SET_TYPE.contact;

		/// <summary>
		/// Header labels for every kana row, letter, number and other section, in the order the
		/// index offers them.
		/// </summary>
		private readonly string[] indexTitle =
		{
			"あ",
			"か",
			"さ",
			"た",
			"な",
			"は",
			"ま",
			"や",
			"ら",
			"わ",
			"A",
			"B",
			"C",
			"D",
			"E",
			"F",
			"G",
			"H",
			"I",
			"J",
			"K",
			"L",
			"M",
			"N",
			"O",
			"P",
			"Q",
			"R",
			"S",
			"T",
			"U",
			"V",
			"W",
			"X",
			"Y",
			"Z",
			"123",
			"etc"
		};

		/// <summary>
		/// Serialises rebuilding of panelList between the UI thread (through waitPanelMove) and
		/// panelMove threads; searchMutex does the same for panelSearchList. Both are named Mutex
		/// objects, which Windows shares by name.
		/// </summary>
		private Mutex mutex = new Mutex(false, "panelList");
		private Mutex searchMutex = new Mutex(false, "panelSearchList");
		/// <summary>
		/// Most rows one page shows; getContactPanel also uses it as the pixel height of each
		/// contact row, beside 17 pixels per section header, and OnIndexClick rounds book positions
		/// to multiples of it.
		/// </summary>
		private const int UNIT_MAX_COUNT = 50;

		/// <summary>
		/// Bottom edge of the inline search box, used as the top of the first page in group and
		/// favourites mode.
		/// </summary>
		private int utilHeight = 0;
		/// <summary>
		/// Child index in panelList where panelMove inserts a page loaded above, so it lands after
		/// the fixed rows: 1 with only the search box, 2 when the own-number row comes first.
		/// </summary>
		private int moveIndex = 0;
		/// <summary>
		/// Set when an index jump starts and cleared by OnIdle, so only one jump runs until the
		/// message queue next goes idle; clicks arriving in between are dropped.
		/// </summary>
		private bool indexProcessing = false;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ContactsPanel()
		{
			// The controls must exist before the language branch below reads panelIndex and
			// panelIndexEn.
			InitializeComponent();
			// 初期化
			groupList = null;
			// getLanguage returning true selects English; false selects Japanese.
			if (MainForm.getLanguage())
			{
				lang = DataCommon.DC_LANG.DC_LANG_ENG;
			}
			else
			{
				lang = DataCommon.DC_LANG.DC_LANG_JP;
			}
			// Only the index panel for the active language is kept in indexPanel; the other is
			// hidden here and showIndex never shows it.
			if(lang == DataCommon.DC_LANG.DC_LANG_JP)
			{
				indexPanel = this.panelIndex;
				this.panelIndexEn.Hide();
			}
			else
			{
				indexPanel = this.panelIndexEn;
				this.panelIndex.Hide();
			}
			// Both the index and the search view start hidden; showIndex toggles the index and
			// OnListInput opens the search view.
			indexPanel.Hide();
			this.panelSearch.Hide();
			// Wheel scrolling gets its own handler that starts the same page-moving thread as the
			// Scroll event.
			this.panelList.MouseWheel += OnMouseWheel;
			this.panelSearchList.MouseWheel += OnMouseWheelSearch;
			// The Idle handler resets indexProcessing after each burst of messages.
			Application.Idle += OnIdle;
		}

		/// <summary>
		/// Fits list, index panel and search box to a new width, keeping the index clear of the
		/// right edge by its own width plus 20 pixels; with width 320 and a panel 87 wide the index
		/// Left becomes 213.
		/// </summary>
		public void setWidth(int width)
		{
			this.panelList.Width = width;
			this.indexPanel.Left = width - (this.indexPanel.Width + 20);
			this.searchItem.setWidth(width);
		}

		/// <summary>
		/// Resizes the control and the main list only; panelSearchList takes its height from
		/// this.Height each time OnListInput opens the search view.
		/// </summary>
		public void setHeight(int height)
		{
			this.Height = height;
			this.panelList.Height = height;
		}

		public void setMyNumber(string number)
		{
			if (myNumber != null)
			{
				myNumber.setMyNumber(number);
			}
		}

		/// <summary>
		/// Toggles the index panel: a visible panel is hidden and the method returns, a hidden one
		/// is shown.
		/// </summary>
		public void showIndex()
		{
			if (this.indexPanel.Visible)
			{
				this.indexPanel.Hide();
				return;
			}
			this.indexPanel.Show();
		}

		public bool isShowIndex()
		{
			return (this.indexPanel.Visible);
		}

		/// <summary>
		/// 連絡先リスト作成
		/// </summary>
		/// <param name="groupIndex">対象とするグループ番号</param>
		/// <param name="useMyNumber">自番号を表示するかどうか</param>
		public void setContacts(int groupIndex, bool useMyNumber)
		{
			Log.Debug(Name + " setContacts >>");
			// Waits, processing messages, until any running panelMove releases the mutex, so the
			// page arrays are not shifted while they are rebuilt; the mutex is released at the end
			// of the method.
			waitPanelMove(mutex);
			DataCommon pDc = DataCommon.getInstance();

			// Default insertion point for pages loaded above: right after the search box; raised
			// to 2 below when the own-number row is added first.
			this.moveIndex = 1;

			this.groupIndex = groupIndex;
			groupList = null;
			setType = SET_TYPE.contact;

			// Every old row is detached and disposed before the collection is cleared, so item
			// Changed handlers no longer point at this control.
			controlRelease(this.panelList);
			this.panelList.Controls.Clear();

			this.panelList.Show();
			this.panelSearch.Hide();

			/// インデックス初期化
			indexInitialize();

			/// 自番号を設定
			if (useMyNumber)
			{
				// The own number comes from the configuration value TEL_NUMBER; if reading fails
				// num stays empty, and if the transform fails the raw value is shown.
				StringBuilder number = new StringBuilder(32);
				DataCommon.DC_RESULT nRet = pDc.ConfigGetValue(DCSettingParameter.TEL_NUMBER, number, number.Capacity);
				string num = "";
				if (nRet == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					num = number.ToString();
					Log.Debug("DC GET TEL_NUMBER:", num);
				}

				StringBuilder new_number = new StringBuilder(64);
				if (pDc.PhoneTransformNumber(num, new_number, new_number.Capacity) == DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					num = new_number.ToString();
				}
				// A new MyNumber row is created on every call and placed first in the list.
				myNumber = new MyNumber();
				myNumber.setMyNumber(num);
				myNumber.TabStop = false;
				this.panelList.Controls.Add(myNumber);

				this.moveIndex = 2;
			}

			// 検索欄を追加
			listSearchItem = new SearchItem();
			// The search row follows the own-number row, so the flow order is own number, search
			// box, then pages.
			listSearchItem.setWidth(this.Width);
			listSearchItem.Input += OnListInput;
			this.panelList.Controls.Add(listSearchItem);

			int start = 0;
			int end = -1;

			// A fresh list has no page above, and the drop history is cleared so scrolling back
			// never returns a page from an earlier list.
			panels[0] = null;
			droppedStartIndexList.Clear();
			// The first page starts at book position 0 and its exclusive end becomes the second
			// page's start. If the first build fails, end is -1 and the second build returns null
			// for it.
			panels[1] = getContactPanel(start, out end, "");
			startIndexList[1] = start;
			endIndexList[1] = end;
			if (panels[1] != null)
			{
				this.panelList.Controls.Add(panels[1]);
			}

			start = endIndexList[1];
			end = -1;
			panels[2] = getContactPanel(start, out end, "");
			startIndexList[2] = start;
			endIndexList[2] = end;
			if (panels[2] != null)
			{
				this.panelList.Controls.Add(panels[2]);
			}

			// Released on the same thread that took it in waitPanelMove, as a Mutex requires.
			mutex.ReleaseMutex();
			Log.Debug(Name + " setContacts <<");
		}

		/// <summary>
		/// 連絡先リスト作成
		/// </summary>
		/// <param name="groupIndex">対象とするグループ番号</param>
		/// <param name="selectIndex">選択済みのグループ番号</param>
		public void setContactsGroupAdd(int groupIndex, int selectIndex)
		{
			waitPanelMove(mutex);
			this.groupIndex = groupIndex;
			this.selectIndex = selectIndex;
			setType = SET_TYPE.group;

			// A new map on each call, seeded by setIdList with false for every contact of
			// groupIndex.
			mGroupCheck = new Dictionary<int, bool>();

			this.moveIndex = 1;

			controlRelease(this.panelList);
			this.panelList.Controls.Clear();

			this.panelList.Show();
			this.panelSearch.Hide();

			/// インデックス初期化
			indexInitialize();

			// リストの初期化処理
			setIdList();
			// A selectIndex of -1 or less means no group is preselected, so every box starts
			// unchecked.
			if (selectIndex > -1)
			{
				setGroupCheck(selectIndex);
			}

			// 検索欄を追加
			listSearchItem = new SearchItem();
			listSearchItem.setWidth(this.Width);
			listSearchItem.Input += OnListInput;
			this.panelList.Controls.Add(listSearchItem);
			// Pages in this mode are placed explicitly below the search row, whose bottom edge is
			// utilHeight.
			utilHeight = listSearchItem.Top + listSearchItem.Height;
			int start = 0;
			int end = -1;

			panels[0] = null;
			droppedStartIndexList.Clear();
			panels[1] = getContactPanel(start, out end, "");
			startIndexList[1] = start;
			endIndexList[1] = end;
			if (panels[1] != null)
			{
				panels[1].Top = utilHeight;
				this.panelList.Controls.Add(panels[1]);
			}

			start = endIndexList[1];
			end = -1;
			panels[2] = getContactPanel(start, out end, "");
			startIndexList[2] = start;
			endIndexList[2] = end;
			if (panels[2] != null)
			{
				// panels[2] is non-null only when panels[1] was built, because a failed first
				// build leaves end at -1 and the second build then returns null.
				panels[2].Top = utilHeight + panels[1].Height;
				this.panelList.Controls.Add(panels[2]);
			}
			mutex.ReleaseMutex();
		}

		private void setIdList()
		{
			// 接続
			DataCommon.DC_RESULT nRet = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
			DataCommon pDc = DataCommon.getInstance();
			IntPtr pGroup = IntPtr.Zero;                         /// グループパラメータハンドル
			IntPtr pContact = IntPtr.Zero;                       /// コンタクトパラメータハンドル
			IntPtr pPhone = IntPtr.Zero;                            /// 電話番号パラメータハンドル
			// Fills idList with the id of every contact in groupIndex in book order and seeds
			// mGroupCheck with false for each. Handle and group errors are only logged and the
			// method goes on with whatever count the book then reports.
			nRet = createHandle(ref pGroup, ref pContact, ref pPhone);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("createHandle error " + nRet.ToString());
			}

			nRet = pDc.ContactBookGetGroup(groupIndex, pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookGetGroup error value = " + groupIndex.ToString() + " " + nRet.ToString());
			}

			nRet = pDc.ContactBookSetupContact(pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookSetupContact error " + nRet.ToString());
			}

			int count = pDc.ContactBookGetContactCount();
			Log.Debug("ContactBookGetContactCount = \"" + count.ToString() + "\"");
			// One slot per contact in book order; getContactPanel later writes ids into the same
			// positions.
			idList = new int[count];

			for (int i = 0; i < count; i++)
			{
				// 取得対象設定
				nRet = pDc.ContactBookGetContact(i, pContact);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookGetContact error value = " + i.ToString() + " " + nRet.ToString());
				}

				// ID取得
				int cid = pDc.ContactGetId(pContact);
				idList[i] = cid;
				// A repeated id resets its entry to false instead of throwing, as Add would.
				if (mGroupCheck.ContainsKey(cid))
				{
					mGroupCheck[cid] = false;
				}
				else
				{
					mGroupCheck.Add(cid, false);
				}
			}
			// ハンドル解放
			deleteHandle(pGroup, pContact, pPhone);
		}

		/// <summary>
		/// Marks as checked each contact of the given group that is already a key of mGroupCheck,
		/// so it must run after setIdList; members of that group outside the list group are
		/// ignored.
		/// </summary>
		private void setGroupCheck(int groupIndex)
		{
			// 接続
			DataCommon.DC_RESULT nRet = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
			DataCommon pDc = DataCommon.getInstance();
			IntPtr pGroup = IntPtr.Zero;                         /// グループパラメータハンドル
			IntPtr pContact = IntPtr.Zero;                       /// コンタクトパラメータハンドル
			IntPtr pPhone = IntPtr.Zero;                            /// 電話番号パラメータハンドル
			nRet = createHandle(ref pGroup, ref pContact, ref pPhone);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("createHandle error " + nRet.ToString());
			}

			nRet = pDc.ContactBookGetGroup(groupIndex, pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookGetGroup error value = " + groupIndex.ToString() + " " + nRet.ToString());
			}

			nRet = pDc.ContactBookSetupContact(pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookSetupContact error " + nRet.ToString());
			}

			int count = pDc.ContactBookGetContactCount();
			Log.Debug("ContactBookGetContactCount = \"" + count.ToString() + "\"");

			for (int i = 0; i < count; i++)
			{
				// 取得対象設定
				nRet = pDc.ContactBookGetContact(i, pContact);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookGetContact error value = " + i.ToString() + " " + nRet.ToString());
				}

				// ID取得
				int cid = pDc.ContactGetId(pContact);
				if (mGroupCheck.ContainsKey(cid))
				{
					mGroupCheck[cid] = true;
				}
			}
			// ハンドル解放
			deleteHandle(pGroup, pContact, pPhone);
		}

		/// <summary>
		/// 連絡先リスト作成
		/// </summary>
		/// <param name="groupList">対象とするグループ番号一覧</param>
		public void setContactsFavorites(int[] groupList)
		{
			// Favourites mode reads book group 0 and shows only contacts that belong to any group
			// in groupList; getContactPanel adds no section headers in this mode.
			waitPanelMove(mutex);
			this.groupIndex = 0;
			this.groupList = groupList;
			setType = SET_TYPE.favorite;

			controlRelease(this.panelList);
			this.panelList.Controls.Clear();

			this.panelList.Show();
			this.panelSearch.Hide();

			/// インデックス初期化
			indexInitialize();

			// 検索欄を追加
			listSearchItem = new SearchItem();
			listSearchItem.setWidth(this.Width);
			listSearchItem.Input += OnListInput;
			this.panelList.Controls.Add(listSearchItem);
			utilHeight = listSearchItem.Top + listSearchItem.Height;
			// Unlike the other set methods, this replaces the arrays themselves, so every slot
			// starts at null and every start and end at 0.
			startIndexList = new int[3];
			endIndexList = new int[3];
			panels = new Panel[3];
			droppedStartIndexList.Clear();

			int start = 0;
			int end = -1;

			// 1つ目Panel
			panels[1] = getContactPanel(start, out end, "");
			startIndexList[1] = start;
			endIndexList[1] = end;
			if (panels[1] != null)
			{
				panels[1].Top = utilHeight;
				this.panelList.Controls.Add(panels[1]);
			}

			start = endIndexList[1];
			end = -1;
			panels[2] = getContactPanel(start, out end, "");
			startIndexList[2] = start;
			endIndexList[2] = end;
			if (panels[2] != null)
			{
				panels[2].Top = utilHeight + panels[1].Height;
				this.panelList.Controls.Add(panels[2]);
			}
			mutex.ReleaseMutex();
		}

		/// <summary>
		/// Rebuilds the search result list from book position 0 for the given word; only contacts
		/// the book flags as matching are shown, and no section headers are added.
		/// </summary>
		public void setSearchContact(string searchWord)
		{
			waitPanelMove(searchMutex);
			DataCommon pDc = DataCommon.getInstance();
			this.searchWord = searchWord;
			controlRelease(this.panelSearchList);
			this.panelSearchList.Controls.Clear();
			int start = 0;
			int end = -1;

			searchPanels[0] = null;
			searchDroppedStartIndexList.Clear();
			searchPanels[1] = getContactPanel(start, out end, searchWord);
			searchStartIndexList[1] = start;
			searchEndIndexList[1] = end;
			if (searchPanels[1] != null)
			{
				searchPanels[1].Top = 0;
				this.panelSearchList.Controls.Add(searchPanels[1]);
			}

			// start is 0 here, so this takes the first page's exclusive end, or -1 when the first
			// build failed.
			start += searchEndIndexList[1];
			end = -1;
			searchPanels[2] = getContactPanel(start, out end, searchWord);
			searchStartIndexList[2] = start;
			searchEndIndexList[2] = end;
			if (searchPanels[2] != null)
			{
				searchPanels[2].Top = searchPanels[1].Height;
				this.panelSearchList.Controls.Add(searchPanels[2]);
			}
			searchMutex.ReleaseMutex();
		}
		/// <summary>
		/// 連絡先パネル生成
		/// </summary>
		/// <param name="startIndex">開始位置</param>
		/// <param name="endIndex">終了位置格納</param>
		private Panel? getContactPanel(int startIndex, out int endIndex, string searchWord)
		{
			// Builds one detached page: opens groupIndex in the book, walks positions from
			// startIndex and adds a row for each contact passing the search and favourites filters
			// until UNIT_MAX_COUNT rows exist or the book ends, then clears the book. Returns null
			// with endIndex -1 when the search setup fails, startIndex lies outside 0..count, or a
			// favourites group handle fails; otherwise endIndex is the exclusive end and the page
			// may hold no rows.
			Log.Debug(Name + " getContactPanel >>");
			Panel panel = new Panel();
			// The page takes the control's current width; the rows below size themselves the same
			// way.
			panel.Width = this.Width;

			DataCommon.DC_RESULT nRet = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
			DataCommon pDc = DataCommon.getInstance();
			IntPtr pGroup = IntPtr.Zero;          /// Groupハンドル
			IntPtr pContact = IntPtr.Zero;        /// Contactハンドル
			IntPtr pPhone = IntPtr.Zero;          /// Phoneハンドル
			nRet = createHandle(ref pGroup, ref pContact, ref pPhone);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("createHandle error " + nRet.ToString());
			}

			nRet = pDc.ContactBookGetGroup(groupIndex, pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookGetGroup error value = " + groupIndex.ToString() + " " + nRet.ToString());
			}

			nRet = pDc.ContactBookSetupContact(pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookSetupContact error " + nRet.ToString());
			}

			// A non-empty word asks the book to flag matching contacts; ContactBookGetContactCheck
			// reads the flag per position in the loop.
			if (searchWord != null && searchWord != "")
			{
				nRet = pDc.ContactBookSetContactCheckByString(searchWord);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookSetContactCheckByString error " + nRet.ToString());
					deleteHandle(pGroup, pContact, pPhone);
					nRet = pDc.ContactBookClearContact();
					endIndex = -1;
					return null;
				}
			}

			int count = pDc.ContactBookGetContactCount();
			// startIndex equal to count passes this check and gives an empty page whose endIndex
			// is count; callers treat a page with no controls as the end of the list.
			if(startIndex > count || startIndex < 0)
			{
				deleteHandle(pGroup, pContact, pPhone);
				nRet = pDc.ContactBookClearContact();
				endIndex = -1;
				return null;
			}
			Log.Debug("ContactBookGetContactCount = \"" + count.ToString() + "\"");

			// Position of the first alphabet contact, so that contact's section header also
			// records the ABC button's offset.
			int headcontact_range = pDc.ContactBookGetIndexHead(DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET);

			int itemCount = 0;														/// 通常数
			int headerCount = 0;														/// 区切り表示数

			int index = 0;
			// itemCount counts only contacts actually added, so a page stops at UNIT_MAX_COUNT
			// shown contacts or at the end of the book, whichever comes first.
			for (index = startIndex; itemCount < UNIT_MAX_COUNT; index++)
			{
				if(index >= count)
				{
					break;
				}
				// A result of 1 means the contact matches the word; any other value skips the
				// position without using up a row.
				int result = 0;
				if (searchWord != null && searchWord != "")
				{
					result = pDc.ContactBookGetContactCheck(index);
					Log.Debug("ContactBookGetContactCheck = \"" + result.ToString() + "\"");
					if (result != 1)
					{
						continue;
					}
				}
				// 取得対象設定
				nRet = pDc.ContactBookGetContact(index, pContact);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookGetContact error value = " + index.ToString() + " " + nRet.ToString());
				}

				// Favourites filter: a temporary group handle is loaded with each listed group in
				// turn until ContactIsInGroup reports 1, and the handle is deleted before the
				// decision. A contact in none of the groups is skipped.
				if (setType == SET_TYPE.favorite && groupList != null)
				{
					IntPtr pSearchGroup = IntPtr.Zero;
					nRet = pDc.ContactGroupCreate(ref pSearchGroup);
					if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("ContactGroupCreate error " + nRet.ToString());
						deleteHandle(pGroup, pContact, pPhone);
						nRet = pDc.ContactBookClearContact();
						endIndex = -1;
						return null;
					}

					for (int i = 0; i < groupList.Length; i++)
					{
						nRet = pDc.ContactBookGetGroup(groupList[i], pSearchGroup);
						if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
						{
							Log.Error("ContactBookGetGroup error value = searchGroup " + nRet.ToString());
						}
						result = pDc.ContactIsInGroup(pContact, pSearchGroup);
						if (result == 1)
						{
							break;
						}
					}
					nRet = pDc.ContactGroupDelete(pSearchGroup);
					if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("ContactGroupDelete " + nRet.ToString());
						deleteHandle(pGroup, pContact, pPhone);
						nRet = pDc.ContactBookClearContact();
						endIndex = -1;
						return null;
					}
					if (result != 1)
					{
						continue;
					}
				}
				// Decides whether the row shows the free-call mark, passed on to showFree.
				bool freenumber = pDc.ContactHasFreePhone(pContact);
				Log.Debug("ContactHasFreePhone = \"" + freenumber.ToString() + "\"");

				DataCommon.DC_CONTACT_RANGE range = pDc.ContactGetIndexRange(pContact);
				Log.Debug("ContactGetIndexRange = \"" + range.ToString() + "\"");

				// Book position where this contact's range begins; only the contact at exactly
				// that position gets the section header.
				int head = pDc.ContactBookGetIndexHead(range);

				// Headers appear only in the unfiltered contact and group lists.
				if (setType != SET_TYPE.favorite)
				{
					if (searchWord == null || searchWord == "")
					{
						if (index == head)
						{
							RecentsDate recentsDate = new RecentsDate(getIndexTitle(range));
							// Rows and headers stack by arithmetic: 50 pixels per row and 17 per
							// header already placed. With three rows and one header above, the
							// next header sits at 3*50 + 1*17 = 167.
							recentsDate.Top = UNIT_MAX_COUNT * itemCount + 17 * headerCount;
							recentsDate.Width = this.Width;
							recentsDate.TabStop = false;
							panel.Controls.Add(recentsDate);

							// Records the header's offset inside this page for the index buttons;
							// see setIndexTop for which buttons keep the latest value and which
							// keep the first.
							setIndexTop(range, recentsDate.Top);

							if (index == headcontact_range)
							{
								setIndexTop(DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET, recentsDate.Top);
							}

							headerCount += 1;
						}
					}
				}

				string name = "";
				string type = "";
				string number = "";
				nRet = pDc.ContactBookGetContact(index, pContact);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactGetPhone error " + nRet.ToString());
				}
				// Only the first phone's original-format number is kept, for use when the contact
				// has no name. Every phone's label is appended followed by one space, so two
				// phones give two labels each followed by a space.
				int count_p = pDc.ContactGetPhoneCount(pContact);
				for (int j = 0; j < count_p; j++)
				{
					nRet = pDc.ContactGetPhone(pContact, j, pPhone);
					if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
					{
						Log.Error("ContactGetPhone error " + nRet.ToString());
					}

					if (j == 0)
					{
						number = pDc.ContactPhoneGetNumber(pPhone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_ORIGINAL);
					}

					string label = Contacts.getLabel(pDc.ContactPhoneGetLabel(pPhone));
					type = type + label + " ";
				}

				// getName gives an empty string when family, given and organisation names are all
				// empty; the first number is shown instead, which is also empty for a contact with
				// no phones.
				name = getName(pContact);
				if (name == "")
				{
					name = number;
				}
				// Contacts without a picture get the default user image resource.
				Bitmap? pic = pDc.ContactGetPicture(pContact);

				if(pic == null)
				{
					pic = Properties.Resources.contacts_pb_user;
				}

				int id = pDc.ContactGetId(pContact);

				// Same formula as the header, computed after any header for this contact was
				// counted, so the row sits right below it.
				int top = UNIT_MAX_COUNT * itemCount + 17 * headerCount;

				// Contact and favourites lists use ContactsItem rows; group mode uses check-box
				// rows that carry both the id and the book position.
				if (setType == SET_TYPE.contact || setType == SET_TYPE.favorite)
				{
					ContactsItem contactItem = new ContactsItem();
					contactItem.setName(name);
					contactItem.setType(type);
					contactItem.setInfo(id, count_p);
					contactItem.setPicture(pic);
					contactItem.showFree(freenumber);
					contactItem.Top = top;
					contactItem.Changed += OnChanged;
					contactItem.setWidth(this.Width);
					contactItem.TabStop = false;
					panel.Controls.Add(contactItem);
				}
				else if (setType == SET_TYPE.group)
				{
					// Keeps idList in step with the ids actually shown, indexed by book position.
					idList[index] = id;
					ContactsGroupAddItem contactItem = new ContactsGroupAddItem(id, index);
					contactItem.setName(name);
					contactItem.setPicture(pic);
					contactItem.Changed += OnChanged;
					contactItem.Width = this.Width;
					contactItem.Top = top;
					contactItem.TabStop = false;
					if (mGroupCheck.ContainsKey(id))
					{
						contactItem.setCheck(mGroupCheck[id]);
					}
					// The state from mGroupCheck is applied first; when the parent is a
					// ContactsGroupAdd that reports a state for this id, that state takes
					// precedence.
					bool listChecked = false;
					if (Parent.GetType() == typeof(ContactsGroupAdd) && ((ContactsGroupAdd)Parent).isListChecked(id, out listChecked) == true)
					{
						contactItem.setCheck(listChecked);
					}
					panel.Controls.Add(contactItem);
				}

				// Counted only after a row is added, so skipped contacts do not use up a page
				// slot.
				itemCount += 1;
			}

			// After a full page the loop has already stepped past the last added row, so index is
			// the exclusive end: a page whose 50th row is at position 79 ends at 80. When the book
			// runs out it equals count.
			endIndex = index;

			deleteHandle(pGroup, pContact, pPhone);
			nRet = pDc.ContactBookClearContact();
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookClearContact error " + nRet.ToString());
			}

			// Height matches the stacked rows: 50 rows and 2 headers give 50*50 + 2*17 = 2534
			// pixels.
			panel.Height = UNIT_MAX_COUNT * itemCount + 17 * headerCount;
			// Tag also carries the exclusive end position.
			panel.Tag = endIndex;
			panel.Padding = new Padding(0);
			panel.Margin = new Padding(0);
			Log.Debug(Name + " getContactPanel <<");
			return panel;
		}

		/// <summary>
		/// Checks every contact of the list group, raising ItemClick once for each id whose state
		/// becomes true, then ticks every group row currently loaded in either list. Does nothing
		/// before setContactsGroupAdd has run.
		/// </summary>
		public void checkAll()
		{
			if (mGroupCheck == null || idList == null) return;
			for (int i = 0; i < idList.Length; i++)
			{
				// Ids missing from the map or currently false are updated; ids already true raise
				// no event.
				if (!mGroupCheck.ContainsKey(idList[i]) || (mGroupCheck.ContainsKey(idList[i]) && mGroupCheck[idList[i]] == false))
				{
					mGroupCheck[idList[i]] = true;
					OnItemClick(new ItemStatus(i, idList[i], true), null);
				}
			}
			// Only rows in loaded pages need updating here; pages built later read mGroupCheck.
			for (int i = 0; i < 3; i++)
			{
				if (panels[i] != null)
				{
					for (int j = 0; j < panels[i].Controls.Count; j++)
					{
						if (panels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							((ContactsGroupAddItem)panels[i].Controls[j]).setCheck(true);
						}
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				if (searchPanels[i] != null)
				{
					for (int j = 0; j < searchPanels[i].Controls.Count; j++)
					{
						if (searchPanels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							((ContactsGroupAddItem)searchPanels[i].Controls[j]).setCheck(true);
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds a check for each list contact that belongs to group noneIndex, raising ItemClick
		/// with true for every member even if already checked, and leaves checks on other contacts
		/// as they are. Loaded rows are then ticked to match.
		/// </summary>
		public void checkNone(int noneIndex)
		{
			if (mGroupCheck == null || idList == null) return;

			DataCommon.DC_RESULT nRetChk = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
			// ハンドルの取得・設定
			IntPtr pGroupChk = IntPtr.Zero;					/// グループハンドル
			IntPtr pContactChk = IntPtr.Zero;				/// コンタクトハンドル
			IntPtr pPhoneChk = IntPtr.Zero;                 /// 電話番号ハンドル
			DataCommon pDcChk = DataCommon.getInstance();
			// This reader stops when handle creation fails, leaving all checks untouched.
			nRetChk = createHandle(ref pGroupChk, ref pContactChk, ref pPhoneChk);
			if (nRetChk != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("createHandle error value = " + nRetChk.ToString());
				return;
			}

			nRetChk = pDcChk.ContactBookGetGroup(noneIndex, pGroupChk);
			if (nRetChk != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookGetGroup error value = " + nRetChk.ToString());
			}

			nRetChk = pDcChk.ContactBookSetupContact(pGroupChk);
			if (nRetChk != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookSetupContact error value = " + nRetChk.ToString());
			}

			for (int i = 0; i < idList.Length; i++)
			{
				// 連絡先対象設定
				nRetChk = pDcChk.ContactBookRetrieveContact(idList[i], pContactChk);
				if (nRetChk != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookRetrieveContact error " + nRetChk.ToString());
				}

				// A result of 1 means membership; contacts are looked up by id through
				// ContactBookRetrieveContact instead of by position.
				int result = pDcChk.ContactIsInGroup(pContactChk, pGroupChk);
				Log.Debug("ContactIsInGroup = \"" + result.ToString() + "\"");
				if (result == 1)
				{
					mGroupCheck[idList[i]] = true;
					OnItemClick(new ItemStatus(i, idList[i], true), null);
				}
			}
			// Only rows whose id is now true are touched; rows already checked for other reasons
			// stay checked.
			for (int i = 0; i < 3; i++)
			{
				if (panels[i] != null)
				{
					for (int j = 0; j < panels[i].Controls.Count; j++)
					{
						if (panels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							ContactsGroupAddItem item = (ContactsGroupAddItem)panels[i].Controls[j];
							if (mGroupCheck.ContainsKey(item.getId()) && mGroupCheck[item.getId()] == true)
							{
								item.setCheck(true);
							}
						}
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				if (searchPanels[i] != null)
				{
					for (int j = 0; j < searchPanels[i].Controls.Count; j++)
					{
						if (searchPanels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							ContactsGroupAddItem item = (ContactsGroupAddItem)searchPanels[i].Controls[j];
							if (mGroupCheck.ContainsKey(item.getId()) && mGroupCheck[item.getId()] == true)
							{
								item.setCheck(true);
							}
						}
					}
				}
			}
			// ハンドル解放
			deleteHandle(pGroupChk, pContactChk, pPhoneChk);
		}

		/// <summary>
		/// Unchecks every list contact, raising ItemClick with false for each id that was true or
		/// missing, then clears the box on every loaded group row in both lists.
		/// </summary>
		public void checkClear()
		{
			if (mGroupCheck == null || idList == null) return;
			for (int i = 0; i < idList.Length; i++)
			{
				if (!mGroupCheck.ContainsKey(idList[i]) || (mGroupCheck.ContainsKey(idList[i]) && mGroupCheck[idList[i]] == true))
				{
					mGroupCheck[idList[i]] = false;
					OnItemClick(new ItemStatus(i, idList[i], false), null);
				}
			}
			for (int i = 0; i < 3; i++)
			{
				if (panels[i] != null)
				{
					for (int j = 0; j < panels[i].Controls.Count; j++)
					{
						if (panels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							((ContactsGroupAddItem)panels[i].Controls[j]).setCheck(false);
						}
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				if (searchPanels[i] != null)
				{
					for (int j = 0; j < searchPanels[i].Controls.Count; j++)
					{
						if (searchPanels[i].Controls[j].GetType() == typeof(ContactsGroupAddItem))
						{
							((ContactsGroupAddItem)searchPanels[i].Controls[j]).setCheck(false);
						}
					}
				}
			}
		}

		
		/// <summary>
		/// ハンドル作成
		/// </summary>
		/// <param name="group">グループハンドル</param>
		/// <param name="contact">コンタクトハンドル</param>
		/// <param name="phone">電話番号ハンドル</param>
		/// <returns>処理結果</returns>
		private DataCommon.DC_RESULT createHandle(ref IntPtr group, ref IntPtr contact, ref IntPtr phone)
		{
			// Creates the group, contact and phone handles in that order and returns the first
			// non-success result after logging it. Only checkNone stops on that result; the other
			// callers log it and carry on.
			DataCommon.DC_RESULT nRet = DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL;
			DataCommon pDc = DataCommon.getInstance();
			nRet = pDc.ContactGroupCreate(ref group);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactGroupCreate error " + nRet.ToString());
				return nRet;
			}

			nRet = pDc.ContactCreate(ref contact);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactCreate error " + nRet.ToString());
				// When the contact handle fails, the group handle already created is deleted
				// before returning.
				pDc.ContactGroupDelete(group);
				return nRet;
			}

			nRet = pDc.ContactPhoneCreate(ref phone);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactPhoneCreate error " + nRet.ToString());
				pDc.ContactGroupDelete(group);
				pDc.ContactPhoneDelete(phone);
				return nRet;
			}

			return nRet;
		}
		/// <summary>
		/// ハンドル解放
		/// </summary>
		/// <param name="group">グループハンドル</param>
		/// <param name="contact">コンタクトハンドル</param>
		/// <param name="phone">電話番号ハンドル</param>
		private void deleteHandle(IntPtr group, IntPtr contact, IntPtr phone)
		{
			// Deletes the phone, contact and group handles in the reverse order of createHandle,
			// logging each failure and going on to the next.
			DataCommon pDc = DataCommon.getInstance();
			DataCommon.DC_RESULT nRet = pDc.ContactPhoneDelete(phone);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactPhoneDelete error " + nRet.ToString());
			}

			nRet = pDc.ContactDelete(contact);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactDelete error " + nRet.ToString());
			}

			nRet = pDc.ContactGroupDelete(group);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactGroupDelete error " + nRet.ToString());
			}
		}

		private string getIndexTitle(DataCommon.DC_CONTACT_RANGE range)
		{
			// Header label per range; ETC is shown as "#", and any range without a case, including
			// the grouped English ranges, gives an empty label.
			string title = "";

			/// コンタクトのインデックスに応じてタイトル変更
			switch (range)
			{
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_A:
					title = "あ";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_KA:
					title = "か";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_SA:
					title = "さ";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_TA:
					title = "た";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA:
					title = "な";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_HA:
					title = "は";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_MA:
					title = "ま";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_YA:
					title = "や";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_RA:
					title = "ら";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_WA:
					title = "わ";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET:
					title = "ABC";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_A:
					title = "A";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_B:
					title = "B";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_C:
					title = "C";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_D:
					title = "D";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_E:
					title = "E";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_F:
					title = "F";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_G:
					title = "G";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_H:
					title = "H";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_I:
					title = "I";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_J:
					title = "J";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_K:
					title = "K";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_L:
					title = "L";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_M:
					title = "M";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_N:
					title = "N";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_O:
					title = "O";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_P:
					title = "P";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Q:
					title = "Q";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_R:
					title = "R";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_S:
					title = "S";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_T:
					title = "T";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_U:
					title = "U";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_V:
					title = "V";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_W:
					title = "W";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_X:
					title = "X";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Y:
					title = "Y";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Z:
					title = "Z";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC:
					title = "#";
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER:
					title = "123";
					break;
				default:
					break;

			}
			return title;
		}

		/// <summary>
		/// 日本語50音判定
		/// </summary>
		/// <param name="btnNmae">ボタン名</param>
		/// <returns>おおまかな名</returns>
		private DataCommon.DC_CONTACT_RANGE getIndexRangeType(string btnNmae)
		{
			// Maps an index button name to the range it jumps to; an unknown name gives
			// DC_CONTACT_RANGE_NONE. The 123 and etc buttons of both panels share a range, and
			// btnEnZ maps to the single-letter Z range while the other English buttons map to span
			// ranges.
			DataCommon.DC_CONTACT_RANGE kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NONE;
			if (btnNmae == btnA.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_A;
			}
			else if (btnNmae == btnK.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_KA;
			}
			else if (btnNmae == btnS.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_SA;
			}
			else if (btnNmae == btnT.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_TA;
			}
			else if (btnNmae == btnN.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA;
			}
			else if (btnNmae == btnH.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_HA;
			}
			else if (btnNmae == btnM.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_MA;
			}
			else if (btnNmae == btnY.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_YA;
			}
			else if (btnNmae == btnR.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_RA;
			}
			else if (btnNmae == btnW.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_WA;
			}
			else if (btnNmae == btnAbc.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET;
			}
			else if (btnNmae == btn123.Name || btnNmae == btnEn123.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER;
			}
			else if (btnNmae == btnEtc.Name || btnNmae == btnEnEtc.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC;
			}
			else if (btnNmae == this.btnEnA.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_AC;
			}
			else if (btnNmae == this.btnEnD.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_DF;
			}
			else if (btnNmae == this.btnEnG.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_GI;
			}
			else if (btnNmae == this.btnEnJ.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_JL;
			}
			else if (btnNmae == this.btnEnM.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_MO;
			}
			else if (btnNmae == this.btnEnP.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_PS;
			}
			else if (btnNmae == this.btnEnT.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_TY;
			}
			else if (btnNmae == this.btnEnZ.Name)
			{
				kanaType = DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Z;
			}
			return kanaType;
		}

		/// <summary>
		/// インデックス初期化
		/// </summary>
		private void indexInitialize()
		{
			// Clears header offsets and range starts, then opens groupIndex in the book so
			// setIndex can ask where each range begins and enable or dim the buttons. It runs
			// before pages are built, since getContactPanel fills the offsets this resets.
			mIndexTop = new Dictionary<string, int>();
			mIndex = new Dictionary<DataCommon.DC_CONTACT_RANGE, int>();
			// resetIndex needs the new mIndexTop. It marks every button position as -1 until a
			// page build records a header.
			resetIndex();
			// 接続
			DataCommon.DC_RESULT nRet;
			DataCommon pDc = DataCommon.getInstance();
			IntPtr pGroup = IntPtr.Zero;                     /// Groupハンドル
			nRet = pDc.ContactGroupCreate(ref pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactGroupCreate error " + nRet.ToString());
				return;
			}

			nRet = pDc.ContactBookGetGroup(groupIndex, pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookGetGroup error value = " + groupIndex.ToString() + " " + nRet.ToString());
			}

			nRet = pDc.ContactBookSetupContact(pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactBookSetupContact error " + nRet.ToString());
			}

			setIndex();

			int count = pDc.ContactBookGetContactCount();
			Log.Debug("ContactBookGetContactCount = \"" + count.ToString() + "\"");

			if (count == 0)
			{
				return;
			}

			nRet = pDc.ContactGroupDelete(pGroup);
			if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
			{
				Log.Error("ContactGroupDelete error " + nRet.ToString());
			}
		}
		/// <summary>
		/// Needs mIndexTop created; lists every button of both panels so setIndexTop and
		/// OnIndexClick can look up any button name.
		/// </summary>
		private void resetIndex()
		{
			mIndexTop.Clear();
			mIndexTop.Add(btnA.Name, -1);
			mIndexTop.Add(btnK.Name, -1);
			mIndexTop.Add(btnS.Name, -1);
			mIndexTop.Add(btnT.Name, -1);
			mIndexTop.Add(btnN.Name, -1);
			mIndexTop.Add(btnH.Name, -1);
			mIndexTop.Add(btnM.Name, -1);
			mIndexTop.Add(btnY.Name, -1);
			mIndexTop.Add(btnR.Name, -1);
			mIndexTop.Add(btnW.Name, -1);
			mIndexTop.Add(btnAbc.Name, -1);
			mIndexTop.Add(btn123.Name, -1);
			mIndexTop.Add(btnEtc.Name, -1);
			mIndexTop.Add(btnEnA.Name, -1);
			mIndexTop.Add(btnEnD.Name, -1);
			mIndexTop.Add(btnEnG.Name, -1);
			mIndexTop.Add(btnEnJ.Name, -1);
			mIndexTop.Add(btnEnM.Name, -1);
			mIndexTop.Add(btnEnP.Name, -1);
			mIndexTop.Add(btnEnT.Name, -1);
			mIndexTop.Add(btnEnZ.Name, -1);
			mIndexTop.Add(btnEn123.Name, -1);
			mIndexTop.Add(btnEnEtc.Name, -1);
		}
		private void setIndex()
		{
			DataCommon pDc = DataCommon.getInstance();
			// Every value of the enum is queried, including NONE and the single letters;
			// setIndexButtonEnable ignores values with no button.
			DataCommon.DC_CONTACT_RANGE[] drange = (DataCommon.DC_CONTACT_RANGE[])Enum.GetValues(typeof(DataCommon.DC_CONTACT_RANGE));
			mIndex.Clear();
			foreach (DataCommon.DC_CONTACT_RANGE range in drange)
			{
				// A negative position means the range has no contacts in the group, so its button
				// is disabled and dimmed.
				int index = pDc.ContactBookFindIndex(range);
				mIndex.Add(range, index);
				setIndexButtonEnable(range, (index >= 0));
			}
		}
		/// <summary>
		/// 氏名取得
		/// </summary>
		/// <param name="contact">コンタクトハンドル</param>
		/// <returns>氏名</returns>
		private string getName(IntPtr contact)
		{
			// Family then given name joined by one space when either is non-empty (a given name
			// alone gives a leading space); otherwise the organisation; otherwise empty.
			string name = "";
			DataCommon pDc = DataCommon.getInstance();
			string givenName = pDc.ContactGetGivenName(contact);                               /// 名(漢字)
			string familyName = pDc.ContactGetFamilyName(contact);                             /// 姓(漢字)
			string company = pDc.ContactGetOrganization(contact);                              /// 企業(漢字)
			if (familyName != "" || givenName != "")
			{
				name = familyName + " " + givenName;
			}
			else if (company != "")
			{
				name = company;
			}
			return name;
		}
		/// <summary>
		/// Stores a header offset under the button that jumps to its range. Kana, ABC, Z, 123 and
		/// etc overwrite on each call, the last two for both panels. Letters grouped under an
		/// English button fill it only while it is still -1, so the first of them recorded since
		/// resetIndex wins: headers for B and C both map to btnEnA, and only the earlier one is
		/// kept.
		/// </summary>
		private void setIndexTop(DataCommon.DC_CONTACT_RANGE range, int top)
		{
			switch (range)
			{
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_A:
					mIndexTop[btnA.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_KA:
					mIndexTop[btnK.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_SA:
					mIndexTop[btnS.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_TA:
					mIndexTop[btnT.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA:
					mIndexTop[btnN.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_HA:
					mIndexTop[btnH.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_MA:
					mIndexTop[btnM.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_YA:
					mIndexTop[btnY.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_RA:
					mIndexTop[btnR.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_WA:
					mIndexTop[btnW.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET:
					mIndexTop[btnAbc.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER:
					mIndexTop[btn123.Name] = top;
					mIndexTop[btnEn123.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC:
					mIndexTop[btnEtc.Name] = top;
					mIndexTop[btnEnEtc.Name] = top;
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_A:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_B:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_C:
					if (mIndexTop[btnEnA.Name] < 0)
					{
						mIndexTop[btnEnA.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_D:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_E:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_F:
					if (mIndexTop[btnEnD.Name] < 0)
					{
						mIndexTop[btnEnD.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_G:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_H:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_I:
					if (mIndexTop[btnEnG.Name] < 0)
					{
						mIndexTop[btnEnG.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_J:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_K:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_L:
					if (mIndexTop[btnEnJ.Name] < 0)
					{
						mIndexTop[btnEnJ.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_M:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_N:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_O:
					if (mIndexTop[btnEnM.Name] < 0)
					{
						mIndexTop[btnEnM.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_P:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Q:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_R:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_S:
					if (mIndexTop[btnEnP.Name] < 0)
					{
						mIndexTop[btnEnP.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_T:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_U:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_V:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_W:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_X:
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Y:
					if (mIndexTop[btnEnT.Name] < 0)
					{
						mIndexTop[btnEnT.Name] = top;
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Z:
					mIndexTop[btnEnZ.Name] = top;
					break;
			}
		}
		/// <summary>
		/// Enables or disables the button for a range and swaps its image for the stock one or for
		/// a copy passed through Brightness.AdjustBrightness with 100. Ranges with no button are
		/// ignored.
		/// </summary>
		private void setIndexButtonEnable(DataCommon.DC_CONTACT_RANGE range, bool enable)
		{
			switch (range)
			{
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_AC:
					btnEnA.Enabled = enable;
					if (enable)
					{
						btnEnA.BackgroundImage = Properties.Resources.index_btn_en_a;
					}
					else
					{
						btnEnA.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_a, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_DF:
					btnEnD.Enabled = enable;
					if (enable)
					{
						btnEnD.BackgroundImage = Properties.Resources.index_btn_en_d;
					}
					else
					{
						btnEnD.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_d, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_GI:
					btnEnG.Enabled = enable;
					if (enable)
					{
						btnEnG.BackgroundImage = Properties.Resources.index_btn_en_g;
					}
					else
					{
						btnEnG.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_g, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_JL:
					btnEnJ.Enabled = enable;
					if (enable)
					{
						btnEnJ.BackgroundImage = Properties.Resources.index_btn_en_j;
					}
					else
					{
						btnEnJ.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_j, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_MO:
					btnEnM.Enabled = enable;
					if (enable)
					{
						btnEnM.BackgroundImage = Properties.Resources.index_btn_en_m;
					}
					else
					{
						btnEnM.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_m, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_PS:
					btnEnP.Enabled = enable;
					if (enable)
					{
						btnEnP.BackgroundImage = Properties.Resources.index_btn_en_p;
					}
					else
					{
						btnEnP.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_p, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_TY:
					btnEnT.Enabled = enable;
					if (enable)
					{
						btnEnT.BackgroundImage = Properties.Resources.index_btn_en_t;
					}
					else
					{
						btnEnT.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_t, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_Z:
					btnEnZ.Enabled = enable;
					if (enable)
					{
						btnEnZ.BackgroundImage = Properties.Resources.index_btn_en_z;
					}
					else
					{
						btnEnZ.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_z, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_A:
					btnA.Enabled = enable;
					if (enable)
					{
						btnA.BackgroundImage = Properties.Resources.index_btn_kana_a;
					}
					else
					{
						btnA.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_a, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_KA:
					btnK.Enabled = enable;
					if (enable)
					{
						btnK.BackgroundImage = Properties.Resources.index_btn_kana_ka;
					}
					else
					{
						btnK.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ka, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_SA:
					btnS.Enabled = enable;
					if (enable)
					{
						btnS.BackgroundImage = Properties.Resources.index_btn_kana_sa;
					}
					else
					{
						btnS.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_sa, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_TA:
					btnT.Enabled = enable;
					if (enable)
					{
						btnT.BackgroundImage = Properties.Resources.index_btn_kana_ta;
					}
					else
					{
						btnT.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ta, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_NA:
					btnN.Enabled = enable;
					if (enable)
					{
						btnN.BackgroundImage = Properties.Resources.index_btn_kana_na;
					}
					else
					{
						btnN.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_na, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_HA:
					btnH.Enabled = enable;
					if (enable)
					{
						btnH.BackgroundImage = Properties.Resources.index_btn_kana_ha;
					}
					else
					{
						btnH.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ha, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_MA:
					btnM.Enabled = enable;
					if (enable)
					{
						btnM.BackgroundImage = Properties.Resources.index_btn_kana_ma;
					}
					else
					{
						btnM.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ma, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_YA:
					btnY.Enabled = enable;
					if (enable)
					{
						btnY.BackgroundImage = Properties.Resources.index_btn_kana_ya;
					}
					else
					{
						btnY.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ya, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_RA:
					btnR.Enabled = enable;
					if (enable)
					{
						btnR.BackgroundImage = Properties.Resources.index_btn_kana_ra;
					}
					else
					{
						btnR.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_ra, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_KANA_WA:
					btnW.Enabled = enable;
					if (enable)
					{
						btnW.BackgroundImage = Properties.Resources.index_btn_kana_wa;
					}
					else
					{
						btnW.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_wa, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ALPHABET:
					btnAbc.Enabled = enable;
					if (enable)
					{
						btnAbc.BackgroundImage = Properties.Resources.index_btn_abc;
					}
					else
					{
						btnAbc.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_abc, 100);
					}
					break;
				// Numbers and other share one range across both panels, so both buttons change
				// together.
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_NUMBER:
					btn123.Enabled = enable;
					btnEn123.Enabled = enable;
					if (enable)
					{
						btn123.BackgroundImage = Properties.Resources.index_btn_123;
						btnEn123.BackgroundImage = Properties.Resources.index_btn_123;
					}
					else
					{
						btn123.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_123, 100);
						btnEn123.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_123, 100);
					}
					break;
				case DataCommon.DC_CONTACT_RANGE.DC_CONTACT_RANGE_ETC:
					btnEtc.Enabled = enable;
					btnEnEtc.Enabled = enable;
					if (enable)
					{
						btnEtc.BackgroundImage = Properties.Resources.index_btn_kana_etc;
						btnEnEtc.BackgroundImage = Properties.Resources.index_btn_en_etc;
					}
					else
					{
						btnEtc.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_kana_etc, 100);
						btnEnEtc.BackgroundImage = Brightness.AdjustBrightness(Properties.Resources.index_btn_en_etc, 100);
					}
					break;
			}
		}

		/// <summary>
		/// Jumps the list to a section: rebuilds the three pages around the range's first book
		/// position, then scrolls to the stored header offset inside the page holding it.
		/// </summary>
		private void OnIndexClick(object sender, EventArgs e)
		{
			if(indexProcessing)
			{				
				return;
			}
			indexProcessing = true;
			string btnName = ((Button)sender).Name;

			DataCommon.DC_CONTACT_RANGE range = getIndexRangeType(btnName);

			// setIndex adds an entry for every enum value, so a name mapping to NONE still finds
			// one.
			int startIndex = mIndex[range];
			// Taken after indexProcessing is set, so a click processed during the wait is dropped
			// instead of queued.
			waitPanelMove(mutex);
			try
			{
				// The rebuild starts one page before the page holding the target: position 137
				// rounds down to 100 and then to 50, while any position below 50 starts at 0.
				int createIndex = startIndex - (startIndex % UNIT_MAX_COUNT);
				if (createIndex != 0)
				{
					createIndex -= UNIT_MAX_COUNT;
				}
				panelSet(createIndex);

				// Picks the slot expected to hold the target: slot 1 when a page was built before
				// it, slot 0 otherwise, moved down one when panelSet left slot 0 empty. With 137,
				// pages start at 50 and 100 in an unfiltered list, so slot 1 holds it.
				int index = 0;
				if (startIndex >= UNIT_MAX_COUNT)
				{
					index = 1;
				}
				if (panels[0] == null)
				{
					index++;
				}
				if (panels[index] != null)
				{
					// Top is relative to the visible area, so subtracting the negative scroll
					// offset converts it to a content position; adding the header offset gives the
					// scroll target.
					int pos = panels[index].Top - panelList.AutoScrollPosition.Y;
					pos += mIndexTop[btnName];
					panelList.AutoScrollPosition = new Point(0, pos);
				}
			}
			catch
			{
				Log.Error("Index move error");
			}
			mutex.ReleaseMutex();
		}

		/// <summary>
		/// Clears the index guard once queued messages have been processed.
		/// </summary>
		private void OnIdle(object? sender, EventArgs e)
		{
			indexProcessing = false;
		}

		/// <summary>
		/// Forwards item changes as ItemClick. Group rows update mGroupCheck first, so pages
		/// rebuilt later show the new state.
		/// </summary>
		private void OnChanged(object? s, EventArgs e)
		{
			if (setType == SET_TYPE.group)
			{
				ContactsGroupAddItem item = (ContactsGroupAddItem)s;
				mGroupCheck[item.getId()] = item.getChecked();
				OnItemClick(new ItemStatus(item.getIndex(), item.getId(), item.getChecked()), e);
			}
			else
			{
				OnItemClick(s, e);
			}
		}

		/// <summary>
		/// Typing in the list's search row opens the search view with the word moved to the
		/// separate search box; an empty word does nothing here.
		/// </summary>
		private void OnListInput(object? s, EventArgs e)
		{
			string word = ((CustomTextBox)s).Text;

			if (word != "")
			{
				panelSearch.Show();
				panelList.Hide();
				searchItem.setValue(word);
				searchItem.Focus();
				// The inline box is emptied so the list shows no word when the search view closes.
				listSearchItem.setValue("");
				// The search list fills the control below the search box.
				panelSearchList.Height = this.Height - searchItem.Height;
				panelSearchList.Width = this.Width;
				setSearchContact(word);
			}
		}

		/// <summary>
		/// Clearing the search box returns to the list; any other word reruns the search from the
		/// first result.
		/// </summary>
		private void OnSearchInput(object? s, EventArgs e)
		{
			string word = ((CustomTextBox)s).Text;

			if (word == "")
			{
				// Group mode rebuilds the whole list before it is shown again.
				if (setType == SET_TYPE.group)
				{
					setContactsGroupAdd(groupIndex, selectIndex);
				}
				panelSearch.Hide();
				panelList.Show();
				searchItem.setValue("");
				listSearchItem.Focus();
				controlRelease(this.panelSearchList);
				this.panelSearchList.Controls.Clear();
				return;
			}

			setSearchContact(word);
		}

		/// <summary>
		/// Shows the pressed image of an index button while the left button is down; names with no
		/// index button here fall through to the header button images.
		/// </summary>
		private void OnButtonMouseDown(object? sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;

			Button btn = (Button)sender;
			string name = btn.Name;
			
			if (name == "btnA")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_a_on;
			}
			else if (name == "btnK")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ka_on;
			}
			else if (name == "btnS")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_sa_on;
			}
			else if (name == "btnT")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ta_on;
			}
			else if (name == "btnN")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_na_on;
			}
			else if (name == "btnH")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ha_on;
			}
			else if (name == "btnM")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ma_on;
			}
			else if (name == "btnY")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ya_on;
			}
			else if (name == "btnR")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ra_on;
			}
			else if (name == "btnW")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_wa_on;
			}
			else if (name == "btn123")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_123_on;
			}
			else if (name == "btnAbc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_abc_on;
			}
			else if (name == "btnEtc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_etc_on;
			}
			else if (name == "btnEnA")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_a_on;
			}
			else if (name == "btnEnD")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_d_on;
			}
			else if (name == "btnEnG")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_g_on;
			}
			else if (name == "btnEnJ")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_j_on;
			}
			else if (name == "btnEnM")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_m_on;
			}
			else if (name == "btnEnP")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_p_on;
			}
			else if (name == "btnEnT")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_t_on;
			}
			else if (name == "btnEnZ")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_z_on;
			}
			else if (name == "btnEn123")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_123_on;
			}
			else if (name == "btnEnEtc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_etc_on;
			}
			else if (name == "btnAdd")
			{
				btn.BackgroundImage = Properties.Resources.header_btn_add_on;
			}
			else
			{
				btn.BackgroundImage = Properties.Resources.header_btn_common_on;
			}
		}

		/// <summary>
		/// Restores the normal image on release of any mouse button; btnIndex keeps its pressed
		/// look while the index panel is visible.
		/// </summary>
		private void OnButtonMouseUp(object? sender, MouseEventArgs e)
		{
			Button btn = (Button)sender;
			string name = btn.Name;

			if (name == "btnA")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_a;
			}
			else if (name == "btnK")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ka;
			}
			else if (name == "btnS")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_sa;
			}
			else if (name == "btnT")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ta;
			}
			else if (name == "btnN")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_na;
			}
			else if (name == "btnH")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ha;
			}
			else if (name == "btnM")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ma;
			}
			else if (name == "btnY")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ya;
			}
			else if (name == "btnR")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_ra;
			}
			else if (name == "btnW")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_wa;
			}
			else if (name == "btn123")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_123;
			}
			else if (name == "btnAbc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_abc;
			}
			else if (name == "btnEtc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_kana_etc;
			}
			else if (name == "btnEnA")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_a;
			}
			else if (name == "btnEnD")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_d;
			}
			else if (name == "btnEnG")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_g;
			}
			else if (name == "btnEnJ")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_j;
			}
			else if (name == "btnEnM")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_m;
			}
			else if (name == "btnEnP")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_p;
			}
			else if (name == "btnEnT")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_t;
			}
			else if (name == "btnEnZ")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_z;
			}
			else if (name == "btnEn123")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_123;
			}
			else if (name == "btnEnEtc")
			{
				btn.BackgroundImage = Properties.Resources.index_btn_en_etc;
			}
			else if (name == "btnAdd")
			{
				btn.BackgroundImage = Properties.Resources.header_btn_add;
			}
			else if (name == "btnIndex")
			{
				if (this.indexPanel.Visible)
				{
					btn.BackgroundImage = Properties.Resources.header_btn_common_on;
				}
				else
				{
					btn.BackgroundImage = Properties.Resources.header_btn_common;
				}
			}
			else
			{
				btn.BackgroundImage = Properties.Resources.header_btn_common;
			}
		}

		/// <summary>
		/// Custom paint: the background image is drawn stretched over the button and the button's
		/// Text centred over it; in InitializeComponent only btnEnZ sets Text.
		/// </summary>
		private void Button_Paint(object? sender, PaintEventArgs e)
		{
			Button btn = (Button)sender;
			e.Graphics.DrawImage(btn.BackgroundImage, btn.ClientRectangle);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			Brush brush = new SolidBrush(btn.ForeColor);
			Font font = new System.Drawing.Font("MS UI Gothic", 14.5f, GraphicsUnit.Pixel);
			
			e.Graphics.DrawString(btn.Text, font, brush, btn.ClientRectangle, sf);
			brush.Dispose();
		}

		/// <summary>
		/// Each wheel or scroll event starts a new thread running panelMove; the mutex makes them
		/// run one at a time, and the 100 ms sleep before release spaces them out.
		/// </summary>
		private void OnMouseWheel(object? sender, MouseEventArgs e)
		{
			Thread thread = new Thread(panelMove);
			thread.Start();
		}

		private void OnScroll(object? sender, ScrollEventArgs e)
		{

			Thread thread = new Thread(panelMove);
			thread.Start();
		}
		
		private void OnMouseWheelSearch(object? sender, MouseEventArgs e)
		{
			Thread thread = new Thread(panelSearchMove);
			thread.Start();
		}

		private void OnScrollSearch(object? sender, ScrollEventArgs e)
		{
			Thread thread = new Thread(panelSearchMove);
			thread.Start();
		}

		/// <summary>
		/// Takes the lock that panelMove holds while it moves the pages, so that the UI thread
		/// does not rebuild them meanwhile. panelMove's Invoke calls go through while waiting.
		/// </summary>
		private void waitPanelMove(Mutex moveMutex)
		{
			// Polls every 10 ms and processes window messages between tries, so Invoke calls from
			// a panelMove thread holding the mutex can finish and let it go. Returns owning the
			// mutex; the caller releases it.
			while (!moveMutex.WaitOne(10))
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Slides the three-page window one page in the scrolled direction. Runs on a worker
		/// thread: page building and control changes go through Invoke, while the arrays are
		/// shifted on the worker under the mutex.
		/// </summary>
		private void panelMove()
		{
			int start = 0;
			int end = -1;
			try
			{
				if (mutex.WaitOne() == false) return;

				// A negative Top means the bottom page's top edge is above the visible area, so
				// the view is in the last loaded page and the next page down is loaded.
				if (panels[2].Top < 0)
				{
					int position = panelList.AutoScrollPosition.Y;
					// Removing slot 0 moves content up by its height; adding that height to the
					// negative offset keeps the same rows in view. At offset -2600 with a
					// 2534-pixel page, the new offset is 66.
					if(panels[0] != null)
					{
						position += panels[0].Height;
					}
					start = endIndexList[2];
					Panel? panel = null;
					this.Invoke(new Action(() => {
						panel = getContactPanel(start, out end, "");
					}));
					// Null or an empty page means the book has no more rows below, and nothing
					// moves.
					if (panel == null) return;
					if (panel.Controls.Count <= 0) return;
					this.Invoke(new Action(() => {
						panelList.Controls.Remove(panels[0]);
						controlRelease(panels[0]);
					}));
					// Only real pages are pushed; a null slot 0 leaves the history as it is.
					if (panels[0] != null)
					{
						droppedStartIndexList.Push(startIndexList[0]);
					}
					panels[0] = panels[1];
					panels[1] = panels[2];
					panels[2] = null;
					startIndexList[0] = startIndexList[1];
					startIndexList[1] = startIndexList[2];
					startIndexList[2] = start;
					endIndexList[0] = endIndexList[1];
					endIndexList[1] = endIndexList[2];
					endIndexList[2] = end;
					// The new page takes slot 2 after the shift, and Controls.Add appends it below
					// the others.
					panels[2] = panel;
					try
					{
						this.Invoke(new Action(() => {
							panelList.Controls.Add(panels[2]);
							panelList.AutoScrollPosition = new Point(0, -position);
						}));
					}
					catch
					{

					}
				}
				else if (panels[1].Top > 0 || panels[0] == null)
				{
					// Otherwise, when the middle page's top is visible or slot 0 is empty, a page
					// is loaded above.
					int position = panelList.AutoScrollPosition.Y;
					if (panels[0] != null)
					{
						// The page dropped last comes back. With none dropped, a first page
						// starting at 0 gives -50, for which getContactPanel returns null and
						// nothing moves.
						start = droppedStartIndexList.Count > 0 ? droppedStartIndexList.Pop() : startIndexList[0] - UNIT_MAX_COUNT;
					}
					else
					{
						// With slot 0 empty, the page above slot 1 is taken to start 50 positions
						// earlier.
						start = startIndexList[1] - UNIT_MAX_COUNT;
					}
					Panel? panel = null;
					this.Invoke(new Action(() => {
						panel = getContactPanel(start, out end, "");
					}));
					if (panel == null) return;
					if (panel.Controls.Count <= 0) return;

					// With slot 0 filled, the bottom page is dropped and the others move down one
					// slot; with slot 0 empty, the new page just fills it.
					if (panels[0] != null)
					{
						this.Invoke(new Action(() => {
							panelList.Controls.Remove(panels[2]);
							controlRelease(panels[2]);
						}));
						panels[2] = panels[1];
						panels[1] = panels[0];
						panels[0] = null;
						startIndexList[2] = startIndexList[1];
						startIndexList[1] = startIndexList[0];
						endIndexList[2] = endIndexList[1];
						endIndexList[1] = endIndexList[0];
					}
					// Inserting above pushes content down by the new page's height, so the offset
					// grows by it: from -100 with a 2517-pixel page to 2617.
					position -= panel.Height;
					startIndexList[0] = start;
					endIndexList[0] = end;
					panels[0] = panel;
					try
					{
						this.Invoke(new Action(() => {
							panelList.Controls.Add(panels[0]);
							// Placed at moveIndex so the page sits after the fixed rows and before
							// the other pages in flow order.
							panelList.Controls.SetChildIndex(panels[0], moveIndex);
							panelList.ResumeLayout();
							panelList.AutoScrollPosition = new Point(0, -position);
						}));
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("ContactsPanel.panelMove fail" + ex.Message);
			}
			finally
			{
				// Runs on the early returns too, so the thread that took the mutex releases it
				// after a pause.
				Thread.Sleep(100);
				mutex.ReleaseMutex();
			}
		}
		/// <summary>
		/// Rebuilds all three pages from startIndex for an index jump; OnIndexClick calls it while
		/// holding the mutex.
		/// </summary>
		private void panelSet(int startIndex)
		{
			try
			{
				DataCommon pDc = DataCommon.getInstance();
				IntPtr pGroup = IntPtr.Zero;                     /// Groupハンドル
				DataCommon.DC_RESULT nRet = pDc.ContactGroupCreate(ref pGroup);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactGroupCreate error " + nRet.ToString());
				}

				nRet = pDc.ContactBookGetGroup(groupIndex, pGroup);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookGetGroup error value = " + groupIndex.ToString() + " " + nRet.ToString());
				}

				nRet = pDc.ContactBookSetupContact(pGroup);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactBookSetupContact error " + nRet.ToString());
				}

				// The group's contact count decides below whether pages are shifted down.
				int listCount = pDc.ContactBookGetContactCount();

				nRet = pDc.ContactGroupDelete(pGroup);
				if (nRet != DataCommon.DC_RESULT.DC_RESULT_SUCCESSFUL)
				{
					Log.Error("ContactGroupDelete error " + nRet.ToString());
				}

				int start = startIndex;
				int end = -1;
				// The drop history belongs to the old window and is cleared.
				droppedStartIndexList.Clear();
				for (int i = 0; i < 3; i++)
				{
					panelList.Controls.Remove(panels[i]);
					controlRelease(panels[i]);
					panels[i] = getContactPanel(start, out end, "");
					// An empty page marks the end of the book: its slot becomes null and its start
					// and end -1.
					if (panels[i].Controls.Count > 0)
					{
						startIndexList[i] = start;
						endIndexList[i] = end;
					}
					else
					{
						panels[i] = null;
						startIndexList[i] = -1;
						endIndexList[i] = -1;
					}
					// The next page continues from this page's exclusive end.
					start = endIndexList[i];
					// In a group of more than 150 contacts, an empty slot 2 moves the loaded pages
					// down one slot and leaves slot 0 empty, so panelMove can load the page above.
					if (listCount > 150 && panels[2] == null)
					{
						panels[2] = panels[1];
						panels[1] = panels[0];
						panels[0] = null;
						startIndexList[2] = startIndexList[1];
						startIndexList[1] = startIndexList[0];
						startIndexList[0] = -1;
						endIndexList[2] = endIndexList[1];
						endIndexList[1] = endIndexList[0];
						endIndexList[0] = -1;
					}
				}
			}
			catch
			{
				Log.Error("panel set error");
			}
			// Adds the rebuilt pages to the list in slot order.
			this.panelList.Controls.AddRange(panels);
		}

		/// <summary>
		/// Same sliding as panelMove for the search list, filtering by searchWord and locking
		/// searchMutex.
		/// </summary>
		private void panelSearchMove()
		{
			int start = 0;
			int end = -1;
			try
			{
				if (searchMutex.WaitOne() == false) return;

				if (searchPanels[2].Top < 0)
				{
					int position = panelSearchList.AutoScrollPosition.Y;
					if (searchPanels[0] != null)
					{
						position += searchPanels[0].Height;
					}
					start = searchEndIndexList[2];
					Panel? panel = null;
					this.Invoke(new Action(() => {
						panel = getContactPanel(start, out end, searchWord);
					}));
					if (panel == null) return;
					if (panel.Controls.Count <= 0) return;
					this.Invoke(new Action(() => {
						panelSearchList.Controls.Remove(searchPanels[0]);
						controlRelease(searchPanels[0]);
					}));
					if (searchPanels[0] != null)
					{
						searchDroppedStartIndexList.Push(searchStartIndexList[0]);
					}
					searchPanels[0] = searchPanels[1];
					searchPanels[1] = searchPanels[2];
					searchPanels[2] = null;
					searchStartIndexList[0] = searchStartIndexList[1];
					searchStartIndexList[1] = searchStartIndexList[2];
					searchStartIndexList[2] = start;
					searchEndIndexList[0] = searchEndIndexList[1];
					searchEndIndexList[1] = searchEndIndexList[2];
					searchEndIndexList[2] = end;
					searchPanels[2] = panel;
					try
					{
						this.Invoke(new Action(() => {
							panelSearchList.Controls.Add(searchPanels[2]);
							panelSearchList.AutoScrollPosition = new Point(0, -position);
						}));
					}
					catch
					{

					}
				}
				else if (searchPanels[1].Top > 0 || searchPanels[0] == null)
				{
					int position = panelSearchList.AutoScrollPosition.Y;
					if (searchPanels[0] != null)
					{
						// Restores the last dropped search page; with none dropped, steps back 50
						// positions.
						start = searchDroppedStartIndexList.Count > 0 ? searchDroppedStartIndexList.Pop() : searchStartIndexList[0] - UNIT_MAX_COUNT;
					}
					else
					{
						start = searchStartIndexList[1] - UNIT_MAX_COUNT;
					}
					Panel? panel = null;
					this.Invoke(new Action(() => {
						panel = getContactPanel(start, out end, searchWord);
					}));
					if (panel == null) return;
					if (panel.Controls.Count <= 0) return;

					if (searchPanels[0] != null)
					{
						this.Invoke(new Action(() => {
							panelSearchList.Controls.Remove(searchPanels[2]);
							controlRelease(searchPanels[2]);
						}));
						searchPanels[2] = searchPanels[1];
						searchPanels[1] = searchPanels[0];
						searchPanels[0] = null;
						searchStartIndexList[2] = searchStartIndexList[1];
						searchStartIndexList[1] = searchStartIndexList[0];
						searchEndIndexList[2] = searchEndIndexList[1];
						searchEndIndexList[1] = searchEndIndexList[0];
					}
					position -= panel.Height;
					searchStartIndexList[0] = start;
					searchEndIndexList[0] = end;
					searchPanels[0] = panel;
					try
					{
						this.Invoke(new Action(() => {
							panelSearchList.Controls.Add(searchPanels[0]);
							// The search list has no fixed rows, so a page loaded above goes to
							// child index 0.
							panelSearchList.Controls.SetChildIndex(searchPanels[0], 0);
							panelSearchList.ResumeLayout();
							panelSearchList.AutoScrollPosition = new Point(0, -position);
						}));
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("ContactsPanel.panelSearchMove fail" + ex.Message);
			}
			finally
			{
				Thread.Sleep(100);
				searchMutex.ReleaseMutex();
			}
		}
		/// <summary>
		/// Rebuilds all three search pages from startIndex, each starting at the previous exclusive
		/// end, then places them one below another. Invoke runs each lambda synchronously, so the
		/// captured loop variable still holds the current i.
		/// </summary>
		private void panelSearchSet(int startIndex)
		{
			int start = startIndex;
			int end = -1;
			for (int i = 0; i < 3; i++)
			{
				this.Invoke(new Action(() => {
					panelSearchList.Controls.Remove(searchPanels[i]);
				}));					
				searchPanels[i] = getContactPanel(start, out end, searchWord);
				searchStartIndexList[i] = start;
				searchEndIndexList[i] = end;
				this.Invoke(new Action(() => {
					panelSearchList.Controls.Add(searchPanels[i]);
				}));					
				start = end;
			}
			this.Invoke(new Action(() => {
				// The first page is offset by its own height times the number of full pages before
				// startIndex; with startIndex 100 that is two page heights.
				searchPanels[0].Top = searchPanels[0].Height * (startIndex / UNIT_MAX_COUNT);
				searchPanels[1].Top = searchPanels[0].Top + searchPanels[0].Height;
				searchPanels[2].Top = searchPanels[1].Top + searchPanels[1].Height;
			}));				
		}

		/// <summary>
		/// コントロールクリア再帰
		/// </summary>
		/// <param name="control">クリア対象コントロールのルート</param>
		private void controlRelease(Control? control)
		{
			// Disposes every child of control recursively, leaving control itself alive. Children
			// are copied to an array first because disposing removes them from the collection
			// being walked.
			if (control == null) return;
			Control[] items = new Control[control.Controls.Count];
			control.Controls.CopyTo(items, 0);
			foreach (Control c in items)
			{
				if (c.Controls.Count > 0)
				{
					// OnChanged is detached only from item controls that have children of their
					// own, before they are disposed.
					if (c.GetType() == typeof(ContactsItem))
					{
						((ContactsItem)c).Changed -= OnChanged;
					}
					else if (c.GetType() == typeof(ContactsGroupAddItem))
					{
						((ContactsGroupAddItem)c).Changed -= OnChanged;
					}
					controlRelease(c);
				}
				c.Controls.Clear();
				c.Dispose();
			}
			// A full collection is forced after each level of the recursion.
			GC.Collect();
		}
	}
}

/*
 * Shows the call history for one direction as a vertical list of items grouped under date headers,
 * and deletes entries from it. setResents rebuilds the whole list: it disposes the old controls
 * and opens the store for the direction. For each call it looks up a matching contact, formats the
 * date, time, duration and number, and adds a RecentsItem, inserting a RecentsDate header whenever
 * the date changes. Every method that touches the store follows the same order: RecentsSetup with
 * the saved direction, create a call handle, do the work, delete the handle, then RecentsClear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace _050Plus
{
	public class RecentsPanel : UserControl
	{
		public delegate void ChangeEventHandler(object sender, EventArgs e);

		public event ChangeEventHandler DetailClick;

		public event ChangeEventHandler ItemClick;

		public event ChangeEventHandler ItemDelete;

		private IContainer components;

		/// <summary>
		/// Indexed like the store: recentsItems[i] was created for call i, and OnDeleteClick
		/// deletes the store record at the item's own index.
		/// </summary>
		private RecentsItem[] recentsItems;

		private RecentsDate[] dateItems;

		private FlowLayoutPanel panelList;

		/// <summary>
		/// Direction saved by setResents and reused by the delete methods to reopen the same store.
		/// </summary>
		private DataCommon.DC_RECENTS_DIR dir;

		[DllImport("user32", EntryPoint = "ShowScrollBar")]
		public static extern int ShowScrollBar(IntPtr handle, int wBar, int bShow);

		protected void OnDetailClick(object sender, EventArgs e)
		{
			if (DetailClick != null)
			{
				DetailClick(sender, e);
			}
		}

		protected void OnItemClick(object sender, EventArgs e)
		{
			string number = ((RecentsItem)sender).getNumber();
			// Clicks on entries whose number is one of the four localized placeholders substituted
			// in setResents are not forwarded.
			if (!(number == EJGetString.getString("STR_S3_1_8")) && !(number == EJGetString.getString("STR_S3_1_9")) && !(number == EJGetString.getString("STR_S3_1_10")) && !(number == EJGetString.getString("STR_S3_1_11")) && ItemClick != null)
			{
				ItemClick(sender, e);
			}
		}

		protected void OnItemDelete(object sender, EventArgs e)
		{
			if (ItemDelete != null)
			{
				ItemDelete(sender, e);
			}
		}

		public RecentsPanel()
		{
			InitializeComponent();
		}

		public void setResents(DataCommon.DC_RECENTS_DIR dir)
		{
			this.dir = dir;
			DataCommon.DC_RESULT result;
			IntPtr recentCall = IntPtr.Zero;
			IntPtr contact = IntPtr.Zero;
			controlRelease(panelList);
			panelList.Controls.Clear();
			DataCommon instance = DataCommon.getInstance();
			result = instance.RecentsSetup(dir);
			if (result != 0)
			{
				Log.Error("RecentsSetup error value = " + dir.ToString() + " " + result.ToString());
			}
			result = instance.RecentCallCreate(ref recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallCreate error " + result.ToString());
			}
			result = instance.ContactCreate(ref contact);
			if (result != 0)
			{
				Log.Error("ContactCreate error " + result.ToString());
			}
			int count = instance.RecentsGetCallCount();
			Log.Debug("RecentsGetCallCount = \"" + count + "\"");
			DataCommon.DC_LANG lang = instance.GetLang();
			recentsItems = new RecentsItem[count];
			List<RecentsDate> list = new List<RecentsDate>();
			// Starts empty, so a call whose date text cannot be split gets an empty date and adds
			// no header of its own; a header is added only when the date differs from the previous
			// call's.
			string lastDate = "";
			for (int i = 0; i < count; i++)
			{
				DataCommon.DC_RESULT itemResult;
				int contactId = -1;
				string contactName = null;
				string label = EJGetString.getString("STR_S3_7_7");
				Bitmap picture = null;
				itemResult = instance.RecentsGetCall(i, recentCall);
				if (itemResult != 0)
				{
					Log.Error("RecentsGetCall error " + itemResult.ToString());
				}
				string number = instance.RecentCallGetPhoneNumber(recentCall);
				// Four fixed texts from the store are replaced by localized placeholders; these
				// calls skip the contact lookup and keep contactId -1, a null name and no picture.
				if (string.Compare(number, "Anonymous") == 0)
				{
					number = EJGetString.getString("STR_S3_1_8");
				}
				else if (string.Compare(number, "Coin line/payphone") == 0)
				{
					number = EJGetString.getString("STR_S3_1_9");
				}
				else if (string.Compare(number, "Interaction with other service") == 0)
				{
					number = EJGetString.getString("STR_S3_1_10");
				}
				else if (string.Compare(number, "Unavailable") == 0)
				{
					number = EJGetString.getString("STR_S3_1_11");
				}
				else
				{
					string callNumber = number;
					// The first choice is the contact linked to the call record. It is accepted
					// only if findNumberFromContact confirms that the contact still holds the
					// number; otherwise the result is forced to NOT_FOUND so the search below
					// runs.
					itemResult = instance.RecentCallGetContact(recentCall, contact);
					if (itemResult == 0)
					{
						contactId = instance.ContactGetId(contact);
						if (!instance.findNumberFromContact(contactId, callNumber))
						{
							itemResult = DataCommon.DC_RESULT.DC_RESULT_NOT_FOUND;
						}
					}
					if (itemResult != 0)
					{
						// Each attempt runs only while nothing has been found, so the first hit
						// wins. The order is: the number as given, without hyphens, and as
						// returned by PhoneTransformNumber; then the same three forms with "184"
						// in front, then with "186". For "03-1234" this tries "03-1234", "031234",
						// the transformed form, "18403-1234", "184031234" and so on.
						string searchNumber = "";
						itemResult = instance.ContactBookFindContactByPhoneNumber(number, contact);
						if (itemResult != 0)
						{
							searchNumber = number.Replace("-", "");
							itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
						}
						if (itemResult != 0)
						{
							StringBuilder stringBuilder = new StringBuilder(64);
							itemResult = DataCommon.getInstance().PhoneTransformNumber(number, stringBuilder, stringBuilder.Capacity);
							if (itemResult == 0)
							{
								searchNumber = stringBuilder.ToString();
								itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
							}
						}
						string prefixedNumber = "184" + number;
						if (itemResult != 0)
						{
							itemResult = instance.ContactBookFindContactByPhoneNumber(prefixedNumber, contact);
						}
						if (itemResult != 0)
						{
							searchNumber = prefixedNumber.Replace("-", "");
							itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
						}
						if (itemResult != 0)
						{
							StringBuilder transformed184 = new StringBuilder(64);
							itemResult = DataCommon.getInstance().PhoneTransformNumber(prefixedNumber, transformed184, transformed184.Capacity);
							if (itemResult == 0)
							{
								searchNumber = transformed184.ToString();
								itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
							}
						}
						prefixedNumber = "186" + number;
						if (itemResult != 0)
						{
							itemResult = instance.ContactBookFindContactByPhoneNumber(prefixedNumber, contact);
						}
						if (itemResult != 0)
						{
							searchNumber = prefixedNumber.Replace("-", "");
							itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
						}
						if (itemResult != 0)
						{
							StringBuilder transformed186 = new StringBuilder(64);
							itemResult = DataCommon.getInstance().PhoneTransformNumber(prefixedNumber, transformed186, transformed186.Capacity);
							if (itemResult == 0)
							{
								searchNumber = transformed186.ToString();
								itemResult = instance.ContactBookFindContactByPhoneNumber(searchNumber, contact);
							}
						}
					}
					// A contact found either way fills the row. The name is the family and given
					// names joined by a space when either is set, else the organization, else an
					// empty string; a row with no contact keeps a null name.
					if (itemResult == 0)
					{
						contactId = instance.ContactGetId(contact);
						contactName = "";
						string givenName = instance.ContactGetGivenName(contact);
						string familyName = instance.ContactGetFamilyName(contact);
						string organization = instance.ContactGetOrganization(contact);
						if (familyName != "" || givenName != "")
						{
							Log.Debug("GetLang = \"" + lang + "\"");
							contactName = familyName + " " + givenName;
						}
						else if (organization != "")
						{
							contactName = organization;
						}
						picture = instance.ContactGetPicture(contact);
						if (picture == null)
						{
							picture = Properties.Resources.contacts_pb_user;
						}
						IntPtr phone = IntPtr.Zero;
						itemResult = instance.ContactPhoneCreate(ref phone);
						if (itemResult != 0)
						{
							Log.Error("ContactPhoneCreate error " + itemResult.ToString());
						}
						// Picks the label of the first contact phone whose number matches the
						// call. Both sides pass through MainForm.editCharacterByte before
						// comparing, and a leading 184 or 186 is stripped from the call number so
						// that a prefixed call still matches the stored number.
						int phoneCount = instance.ContactGetPhoneCount(contact);
						for (int j = 0; j < phoneCount; j++)
						{
							itemResult = instance.ContactGetPhone(contact, j, phone);
							if (itemResult != 0)
							{
								Log.Error("ContactGetPhone error " + itemResult.ToString());
							}
							string phoneNumber = instance.ContactPhoneGetNumber(phone, DataCommon.DC_CONTACT_PHONE_NUMBER_TYPE.DC_CONTACT_PHONE_NUMBER_TYPE_CALL);
							if (callNumber.StartsWith("184") || callNumber.StartsWith("186"))
							{
								callNumber = callNumber.Substring(3);
							}
							if (MainForm.editCharacterByte(phoneNumber) == MainForm.editCharacterByte(callNumber))
							{
								label = Contacts.getLabel(instance.ContactPhoneGetLabel(phone));
								break;
							}
						}
						itemResult = instance.ContactPhoneDelete(phone);
						if (itemResult != 0)
						{
							Log.Error("ContactPhoneDelete error " + itemResult.ToString());
						}
					}
				}
				string dateTimeText = instance.RecentCallGetDateTime(recentCall);
				Log.Debug("RecentCallGetDateTime = \"" + dateTimeText + "\"");
				string[] array = dateTimeText.Split(' ');
				string date = "";
				string time = "";
				// Expects exactly one space between the date and the time; any other shape leaves
				// both date and time empty.
				if (array.Length == 2)
				{
					// English is used when MainForm.getLanguage is true, Japanese otherwise. The
					// long date pattern "D" is cut after its first comma and the following space,
					// which drops a leading weekday name such as the one en-US puts in front.
					System.Globalization.CultureInfo cultureInfo = ((!MainForm.getLanguage()) ? new System.Globalization.CultureInfo("ja-JP") : new System.Globalization.CultureInfo("en-US"));
					DateTime dateTime = DateTime.Parse(array[0]);
					date = dateTime.ToString("D", cultureInfo);
					int commaIndex = date.IndexOf(",");
					if (commaIndex > -1)
					{
						date = date.Remove(0, commaIndex + 2);
					}
					time = array[1];
				}
				// Headers assume the calls arrive grouped by date: two calls of the same date
				// separated by a call of another date get two separate headers.
				if (date != lastDate)
				{
					lastDate = date;
					RecentsDate recentsDate = new RecentsDate(date);
					recentsDate.TabStop = false;
					panelList.Controls.Add(recentsDate);
					list.Add(recentsDate);
				}
				DataCommon.DC_RECENTS_TYPE type = instance.RecentCallGetType(recentCall);
				Log.Debug("RecentCallGetType = \"" + type.ToString() + "\"");
				int duration = instance.RecentCallGetDuration(recentCall);
				Log.Debug("RecentCallGetDuration = \"" + duration + "\"");
				int callbackFlag = instance.RecentCallGetCallbackFlag(recentCall);
				Log.Debug("RecentCallGetCallbackFlag = \"" + callbackFlag + "\"");
				// Real numbers are shown as PhoneTransformNumber formats them, falling back to the
				// raw number if it fails; placeholders are shown unchanged.
				string displayNumber = number;
				StringBuilder transformed = new StringBuilder(64);
				if (number != EJGetString.getString("STR_S3_1_8") && number != EJGetString.getString("STR_S3_1_9") && number != EJGetString.getString("STR_S3_1_10") && number != EJGetString.getString("STR_S3_1_11"))
				{
					result = instance.PhoneTransformNumber(number, transformed, transformed.Capacity);
					if (result != 0)
					{
						Log.Error("PhoneTransformNumber error " + result.ToString());
					}
					else
					{
						displayNumber = transformed.ToString();
					}
				}
				recentsItems[i] = new RecentsItem(i, contactId, contactName, displayNumber, label, date, time, type, callbackFlag, getStrTime(duration), picture, dir);
				recentsItems[i].TabStop = false;
				recentsItems[i].DeleteClick += new RecentsItem.ChangeEventHandler(OnDeleteClick);
				recentsItems[i].DetailClick += new RecentsItem.ChangeEventHandler(OnDetailClick);
				recentsItems[i].ItemClick += new RecentsItem.ChangeEventHandler(OnItemClick);
				panelList.Controls.Add(recentsItems[i]);
			}
			dateItems = list.ToArray();
			// The handle and contact are released, and the store closed, only after every row is
			// built, since all rows reuse the same two handles.
			result = instance.RecentCallDelete(recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallDelete error " + result.ToString());
			}
			result = instance.ContactDelete(contact);
			if (result != 0)
			{
				Log.Error("ContactDelete error " + result.ToString());
			}
			result = instance.RecentsClear();
			if (result != 0)
			{
				Log.Error("RecentsClear error " + result.ToString());
			}
		}

		public int getItemCount()
		{
			// -1 means setResents has not run yet, which callers can tell apart from 0 after
			// everything has been deleted.
			int result = -1;
			if (recentsItems != null)
			{
				result = recentsItems.Length;
			}
			return result;
		}

		public void setDeleteView(bool view)
		{
			if (recentsItems != null)
			{
				foreach (RecentsItem recentsItem in recentsItems)
				{
					recentsItem.setDeleteView(view);
				}
			}
		}

		public void deleteRecentsAll()
		{
			DataCommon instance = DataCommon.getInstance();
			IntPtr recentCall = IntPtr.Zero;
			DataCommon.DC_RESULT result = instance.RecentsSetup(dir);
			if (result != 0)
			{
				Log.Error("RecentsSetup error value = " + dir.ToString() + " " + result.ToString());
			}
			result = instance.RecentCallCreate(ref recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallCreate error " + result.ToString());
			}
			// Requires a prior setResents, as recentsItems is null before it. Index 0 is deleted
			// once per item because each deletion moves the remaining records down; with three
			// items, three deletions at index 0 empty the store.
			foreach (RecentsItem recentsItem in recentsItems)
			{
				result = instance.RecentsDeleteCallByIndex(0);
				if (result != 0)
				{
					Log.Error("RecentsDeleteCallByIndex error value = " + recentsItem.getIndex().ToString() + " " + result.ToString());
				}
			}
			recentsItems = new RecentsItem[0];
			dateItems = null;
			controlRelease(panelList);
			panelList.Controls.Clear();
			result = instance.RecentCallDelete(recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallDelete error " + result.ToString());
			}
			result = instance.RecentsClear();
			if (result != 0)
			{
				Log.Error("RecentsClear error " + result.ToString());
			}
		}

		private void OnDeleteClick(object s, EventArgs e)
		{
			RecentsItem recentsItem = (RecentsItem)s;
			DataCommon instance = DataCommon.getInstance();
			IntPtr recentCall = IntPtr.Zero;
			// AutoScrollPosition reads as negative offsets, so it is negated here and restored at
			// the end, after removing controls has changed the layout.
			int scrollY = -AutoScrollPosition.Y;
			DataCommon.DC_RESULT result = instance.RecentsSetup(dir);
			if (result != 0)
			{
				Log.Error("RecentsSetup error value = " + dir.ToString() + " " + result.ToString());
			}
			result = instance.RecentCallCreate(ref recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallCreate error " + result.ToString());
			}
			int index = recentsItem.getIndex();
			result = instance.RecentsDeleteCallByIndex(index);
			if (result != 0)
			{
				Log.Error("RecentsDeleteCallByIndex error value = " + index.ToString() + " " + result.ToString());
			}
			int childIndex = panelList.Controls.GetChildIndex(recentsItems[index]);
			panelList.Controls.Remove(recentsItems[index]);
			// After removal, the control before the gap is checked: a header left with nothing
			// after it, or followed directly by another header, has lost its last item and is
			// removed. With [H1, A, H2, B], deleting B leaves H2 last and drops it; deleting A
			// leaves H1 before H2 and drops H1.
			if (panelList.Controls[childIndex - 1].GetType() == typeof(RecentsDate) && panelList.Controls.Count == childIndex)
			{
				panelList.Controls.RemoveAt(childIndex - 1);
			}
			else if (panelList.Controls[childIndex - 1].GetType() == typeof(RecentsDate) && panelList.Controls.Count >= childIndex && panelList.Controls[childIndex].GetType() == typeof(RecentsDate))
			{
				panelList.Controls.RemoveAt(childIndex - 1);
			}
			// The store shifts later records down after a deletion, so the array is rebuilt and
			// every item renumbered to its new position to keep item index equal to store index.
			List<RecentsItem> list = new List<RecentsItem>(recentsItems);
			list.RemoveAt(index);
			recentsItems = list.ToArray();
			for (int i = 0; i < recentsItems.Length; i++)
			{
				recentsItems[i].setIndex(i);
			}
			// When the last item goes, the panel is emptied completely, taking any remaining
			// header with it.
			if (recentsItems.Length == 0)
			{
				controlRelease(panelList);
				panelList.Controls.Clear();
				dateItems = null;
			}
			result = instance.RecentCallDelete(recentCall);
			if (result != 0)
			{
				Log.Error("RecentCallDelete error " + result.ToString());
			}
			result = instance.RecentsClear();
			if (result != 0)
			{
				Log.Error("RecentsClear error " + result.ToString());
			}
			AutoScrollPosition = new Point(0, scrollY);
			OnItemDelete(this, e);
		}

		/// <summary>
		/// Formats seconds as hours, minutes and seconds, two digits each, joined by full-width
		/// colons; the hours part is left out when it is zero. 3725 gives "01：02：05", and 65 gives
		/// "01：05".
		/// </summary>
		private string getStrTime(int duration)
		{
			int seconds = duration % 60;
			int minutes = duration / 60 % 60;
			int hours = duration / 3600;
			string text = "";
			if (hours != 0)
			{
				text = string.Format("{0:D2}", hours) + "：";
			}
			return text + string.Format("{0:D2}", minutes) + "：" + string.Format("{0:D2}", seconds);
		}

		/// <summary>
		/// Disposes all descendants depth-first. Children are copied to an array first so the loop
		/// does not walk the live collection while it changes. RecentsItem handlers are detached
		/// before disposal, but only for items that have child controls.
		/// </summary>
		private void controlRelease(Control control)
		{
			Control[] items = new Control[control.Controls.Count];
			control.Controls.CopyTo(items, 0);
			foreach (Control item in items)
			{
				if (item.Controls.Count > 0)
				{
					if (item.GetType() == typeof(RecentsItem))
					{
						((RecentsItem)item).DeleteClick -= OnDeleteClick;
						((RecentsItem)item).DetailClick -= OnDetailClick;
						((RecentsItem)item).ItemClick -= OnItemClick;
					}
					controlRelease(item);
				}
				item.Controls.Clear();
				item.Dispose();
			}
			GC.Collect();
		}

		private void OnLayout(object sender, LayoutEventArgs e)
		{
			// wBar 0 is SB_HORZ, so the horizontal bar is hidden on every layout and only vertical
			// scrolling remains. Not before the window exists: reading Handle in the first layout,
			// before the panel has a parent, makes the window outside the screen it belongs to.
			if (((Control)sender).IsHandleCreated)
			{
				ShowScrollBar(((Control)sender).Handle, 0, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panelList sizes itself to its content while this control has AutoScroll on, so the list
		/// grows with its items and the outer control does the scrolling.
		/// </summary>
		private void InitializeComponent()
		{
			panelList = new System.Windows.Forms.FlowLayoutPanel();
			SuspendLayout();
			panelList.AutoSize = true;
			panelList.BackgroundImage = global::_050Plus.Properties.Resources.app_bacground_blue;
			panelList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panelList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			panelList.Location = new System.Drawing.Point(0, 0);
			panelList.Name = "panelList";
			panelList.Size = new System.Drawing.Size(320, 430);
			panelList.TabIndex = 0;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.AutoScroll = true;
			base.Controls.Add(panelList);
			base.Name = "RecentsPanel";
			base.Size = new System.Drawing.Size(320, 430);
			base.Layout += new System.Windows.Forms.LayoutEventHandler(OnLayout);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Each test builds its data through the store's own calls and checks it by reading it back. Native
 * objects are made by a ...Create(ref IntPtr) call, filled or read through that handle, and freed
 * with the matching ...Delete. The helpers make contacts, fetch groups by index and read one-touch
 * entries, and they free their handles before returning, so only ids leave them. The tests cover
 * contacts, groups, recent calls, one-touch entries, settings, CSV export and import, and number
 * formatting.
 */
using System;
using System.IO;
using System.Text;
using _050Plus;
using Xunit;
using R = _050Plus.DataCommon.DC_RESULT;
using Range = _050Plus.DataCommon.DC_CONTACT_RANGE;

// Drives the data store replacement through DataCommon.getInstance() as the program does, each test
// on a data file of its own (APPDATA is XDG_CONFIG_HOME on Mono). The collection runs alone because it
// closes and reopens the one native store MainForm uses; afterwards the program's own file is reopened.
[CollectionDefinition("Store", DisableParallelization = true)]
public class StoreCollection
{
}

/// <summary>
/// xUnit makes a new instance for each test, so the constructor and Dispose run around every test
/// and each one gets its own Guid-named directory.
/// </summary>
[Collection("Store")]
public class DataCommonTests : IDisposable
{
    /// <summary>
    /// getInstance returns the object the program also uses, so cleanup and initialize here act on
    /// the program's open store.
    /// </summary>
    readonly DataCommon dc = DataCommon.getInstance();
    /// <summary>
    /// Field initializers run before the constructor, so this captures the program's directory
    /// before the constructor overrides the variable.
    /// </summary>
    readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so the name is one plain path segment.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "dctest" + Guid.NewGuid().ToString("N"));

    public DataCommonTests()
    {
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        Restart();
        // The file appearing under the new directory shows that initialize read the changed
        // variable.
        Assert.True(File.Exists(Path.Combine(dir, "050Plus", "dat", "050Plus.dat")));
    }

    public void Dispose()
    {
        // The variable is restored before Restart so that initialize reopens the program's file,
        // and the directory is deleted only after cleanup has let go of the test file.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        Restart();
        Directory.Delete(dir, true);
    }

    void Restart()
    {
        // cleanup has to come first: initialize reads the variable again only when it opens a
        // store.
        dc.cleanup();
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.initialize());
    }

    /// <summary>
    /// One phone handle is reused for every number, with label and number overwritten before each
    /// ContactAddPhone, so the phone count of two checked later depends on the add taking the
    /// values at call time.
    /// </summary>
    int AddContact(string family, string kana, params string[] numbers)
    {
        IntPtr c = IntPtr.Zero, p = IntPtr.Zero;
        dc.ContactCreate(ref c);
        dc.ContactPhoneCreate(ref p);
        dc.ContactSetFamilyName(c, family);
        dc.ContactSetFamilyNameKana(c, kana);
        foreach (string n in numbers)
        {
            dc.ContactPhoneSetLabel(p, "Mobile");
            dc.ContactPhoneSetNumber(p, n);
            Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactAddPhone(c, p));
        }
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactBookInsertContact(c));
        // The id is read from the handle after the insert, and both handles are freed before the
        // id is returned.
        int id = dc.ContactGetId(c);
        dc.ContactPhoneDelete(p);
        dc.ContactDelete(c);
        return id;
    }

    /// <summary>
    /// The caller owns the returned handle and must free it with ContactGroupDelete; index 0 is
    /// what the tests pass as the list of all contacts.
    /// </summary>
    IntPtr Group(int index)
    {
        IntPtr g = IntPtr.Zero;
        dc.ContactGroupCreate(ref g);
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactBookGetGroup(index, g));
        return g;
    }

    int OneTouchContact(int index)
    {
        IntPtr e = IntPtr.Zero, c = IntPtr.Zero, p = IntPtr.Zero;
        dc.OneTouchEntryCreate(ref e);
        dc.ContactCreate(ref c);
        dc.ContactPhoneCreate(ref p);
        dc.OneTouchGetEntry(index, e);
        // An entry without a contact gives -1, which never equals a real id, so a missing entry
        // fails the array comparisons instead of throwing.
        int id = dc.OneTouchEntryGetContact(e, c, p) == R.DC_RESULT_SUCCESSFUL ? dc.ContactGetId(c) : -1;
        dc.OneTouchEntryDelete(e);
        dc.ContactDelete(c);
        dc.ContactPhoneDelete(p);
        return id;
    }

    [Fact]
    public void ContactWithTwoPhonesIsFoundByNumberAndUnderItsIndexRange()
    {
        // The second contact has a Latin name, so the book spans two index ranges and holds
        // exactly two entries.
        AddContact("Brown", "", "0120-444-555");
        int id = AddContact("鈴木", "すずき", "090-1234-5678", "03-1111-2222");
        IntPtr c = IntPtr.Zero, all = Group(0);
        dc.ContactCreate(ref c);

        // A digits-only search finds the number that was stored with hyphens.
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactBookFindContactByPhoneNumber("09012345678", c));
        Assert.Equal(id, dc.ContactGetId(c));
        Assert.Equal(2, dc.ContactGetPhoneCount(c));
        // An international form with +81 in place of the leading 0 finds the second phone, and the
        // name comes back as the family name plus a space.
        Assert.Equal("鈴木 ", dc.getNameFromNumber("+81311112222"));
        // A number one digit off gives an empty string, not null.
        Assert.Equal("", dc.getNameFromNumber("0311112223"));

        dc.ContactBookSetupContact(all);
        Assert.Equal(2, dc.ContactBookGetContactCount());
        // The contact with a kana reading falls in the SA range and the Latin one in AC, while KA
        // has no contacts and so gives a negative index.
        int sa = dc.ContactBookFindIndex(Range.DC_CONTACT_RANGE_KANA_SA);
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactBookGetContact(sa, c));
        Assert.Equal(id, dc.ContactGetId(c));
        Assert.Equal(Range.DC_CONTACT_RANGE_KANA_SA, dc.ContactGetIndexRange(c));
        Assert.Equal(sa, dc.ContactBookGetIndexHead(Range.DC_CONTACT_RANGE_KANA_SA));
        Assert.True(dc.ContactBookFindIndex(Range.DC_CONTACT_RANGE_AC) >= 0);
        Assert.True(dc.ContactBookFindIndex(Range.DC_CONTACT_RANGE_KANA_KA) < 0);
        // Only the contact whose number contains 1234 is marked. With exactly two contacts at 0
        // and 1, 1 - sa is the other one.
        dc.ContactBookSetContactCheckByString("1234");
        Assert.Equal(1, dc.ContactBookGetContactCheck(sa));
        Assert.Equal(0, dc.ContactBookGetContactCheck(1 - sa));
        dc.ContactBookClearContact();
        dc.ContactDelete(c);
        dc.ContactGroupDelete(all);
    }

    [Fact]
    public void GroupWithMembersAndItsCount()
    {
        // The third contact joins no group, so it is the single member counted under index 1.
        int a = AddContact("Abe", "", "0312345678"), b = AddContact("Brown", "", "0800-111-2222");
        AddContact("Cole", "", "0451234567");
        IntPtr g = IntPtr.Zero, c = IntPtr.Zero;
        dc.ContactGroupCreate(ref g);
        dc.ContactCreate(ref c);
        // The count is 3 before any group is inserted.
        Assert.Equal(3, dc.ContactBookGetGroupCount());
        dc.ContactGroupSetLabel(g, "Friends");
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactBookInsertGroup(g));
        // The same handle c is filled for each id, so after the loop it holds b, and that is the
        // contact ContactIsInGroup checks.
        foreach (int id in new[] { a, b })
        {
            dc.ContactBookRetrieveContact(id, c);
            Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ContactJoinGroup(c, g));
        }
        Assert.Equal(1, dc.ContactIsInGroup(c, g));

        // The inserted group is read back at index 2.
        IntPtr friends = Group(2), free = Group(1);
        Assert.Equal("Friends", dc.ContactGroupGetLabel(friends));
        Assert.Equal(2, dc.ContactBookGetContactCountInGroup(friends));
        Assert.Equal(1, dc.ContactBookGetContactCountInGroup(free));
        dc.ContactBookSetupContact(friends);
        Assert.Equal(2, dc.ContactBookGetContactCount());

        dc.ContactBookDeleteAllGroup();
        // Deleting all groups brings the count back to what it was before the insert.
        Assert.Equal(3, dc.ContactBookGetGroupCount());
        // Every handle from ContactGroupCreate is freed, including the two that Group filled.
        foreach (IntPtr h in new[] { g, friends, free }) dc.ContactGroupDelete(h);
        dc.ContactDelete(c);
    }

    [Fact]
    public void RecentsAreNewestFirstAndTrimmedToFifty()
    {
        // Call i gets minute i, duration i and the number 090 followed by i in eight digits. With
        // 53 sent calls, trimming to fifty keeps i = 52 down to 3, so index 0 is the newest and
        // index 49 has duration 3.
        for (int i = 0; i < 53; i++)
            dc.setRecents("2024-05-01 10:" + i.ToString("00"), DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND,
                DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, i, "090" + i.ToString("00000000"), 0, -1);
        // A received call has no effect on the sent list: each direction is set up and counted on
        // its own.
        dc.setRecents("2024-05-01 11:00", DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV,
            DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, 5, "+81312345678", 0, -1);
        IntPtr r = IntPtr.Zero;
        dc.RecentCallCreate(ref r);

        dc.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND);
        Assert.Equal(50, dc.RecentsGetCallCount());
        dc.RecentsGetCall(0, r);
        Assert.Equal("09000000052", dc.RecentCallGetPhoneNumber(r));
        Assert.Equal("2024-05-01 10:52", dc.RecentCallGetDateTime(r));
        dc.RecentsGetCall(49, r);
        Assert.Equal("09000000003", dc.RecentCallGetPhoneNumber(r));
        Assert.Equal(3, dc.RecentCallGetDuration(r));

        dc.RecentsSetup(DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV);
        Assert.Equal(1, dc.RecentsGetCallCount());
        dc.RecentsGetCall(0, r);
        // The +81 number is returned with a leading 0 instead.
        Assert.Equal("0312345678", dc.RecentCallGetPhoneNumber(r));
        dc.RecentCallSetCallbackFlag(r, DataCommon.DC_CALL_CALLBACK_FLAG.ADD);
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.RecentsUpdateCall(r));
        // Reading the call again after RecentsUpdateCall shows that the flag reached the list, not
        // only the handle.
        dc.RecentsGetCall(0, r);
        Assert.Equal(1, dc.RecentCallGetCallbackFlag(r));
        dc.RecentsClear();
        dc.RecentCallDelete(r);
    }

    [Fact]
    public void OneTouchAddMoveAndDelete()
    {
        int a = AddContact("Abe", "", "0312345678"), b = AddContact("Baba", "", "09011112222"), c = AddContact("Cole", "", "0451234567");
        foreach (int id in new[] { a, b, c }) Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.setOneTouch(id, 0));
        // Adding the same contact twice is refused, and the count stays at three.
        Assert.Equal(R.DC_RESULT_INVALID_PARAM, dc.setOneTouch(b, 0));
        Assert.Equal(3, dc.OneTouchGetEntryCount());

        // A move takes the entry out at the first index and puts it in at the second: [a,b,c]
        // becomes [b,a,c], and then moving 2 to 1 gives [b,c,a].
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.OneTouchMoveEntry(0, 1));
        Assert.Equal(new[] { b, a, c }, new[] { OneTouchContact(0), OneTouchContact(1), OneTouchContact(2) });
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.OneTouchMoveEntry(2, 1));
        Assert.Equal(new[] { b, c, a }, new[] { OneTouchContact(0), OneTouchContact(1), OneTouchContact(2) });

        // Deleting index 0 moves the remaining entries up by one.
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.OneTouchDeleteEntryByIndex(0));
        Assert.Equal(new[] { c, a }, new[] { OneTouchContact(0), OneTouchContact(1) });
        dc.OneTouchDeleteAllEntries();
        Assert.Equal(0, dc.OneTouchGetEntryCount());
    }

    [Fact]
    public void ConfigAndContactsSurviveARestartAndACsvRoundTrip()
    {
        // One builder is reused for every read, and its capacity is passed as the buffer size.
        StringBuilder value = new StringBuilder(32);
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ConfigSetValue(DCSettingParameter.TEL_NUMBER, "05012345678"));
        // An empty value is stored as a real entry and read back as "", while a key that was never
        // set gives NOT_FOUND.
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ConfigSetValue(DCSettingParameter.SIP_ID, ""));
        Assert.Equal(R.DC_RESULT_NOT_FOUND, dc.ConfigGetValue("no-such-key", value, value.Capacity));
        int id = AddContact("Sato", "さとう", "080-9999-0000");

        // The variable is unchanged, so Restart reopens the same file and the later reads come
        // from disk.
        Restart();
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ConfigGetValue(DCSettingParameter.TEL_NUMBER, value, value.Capacity));
        Assert.Equal("05012345678", value.ToString());
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.ConfigGetValue(DCSettingParameter.SIP_ID, value, value.Capacity));
        Assert.Equal("", value.ToString());
        Assert.Equal("Sato ", dc.getNameFromId(id));

        string csv = Path.Combine(dir, "contacts.csv");
        // It returns 1 here, with one contact in the book.
        Assert.Equal(1, dc.CsvExport(csv));
        IntPtr c = IntPtr.Zero;
        dc.ContactCreate(ref c);
        dc.ContactBookRetrieveContact(id, c);
        dc.ContactBookDeleteContact(c);
        // After the delete the number no longer resolves, so the name found after the import comes
        // from the CSV.
        Assert.Equal("", dc.getNameFromNumber("08099990000"));
        Assert.Equal(1, dc.CsvImport(csv));
        Assert.Equal("Sato ", dc.getNameFromNumber("08099990000"));
        dc.ContactDelete(c);
    }

    /// <summary>
    /// Each prefix gets its own grouping: 3-4-4 for 090, 2-4-4 for 03, 3-3-4 for 045 and 4-3-3 for
    /// 0120. Text that is not a number gives INVALID_PARAM, and the buffer is then not checked.
    /// </summary>
    [Theory]
    [InlineData("09012345678", "090-1234-5678")]
    [InlineData("0312345678", "03-1234-5678")]
    [InlineData("0451234567", "045-123-4567")]
    [InlineData("0120123456", "0120-123-456")]
    [InlineData("Anonymous", null)]
    public void NumberTransformedForDisplay(string number, string display)
    {
        StringBuilder sb = new StringBuilder(64);
        R r = dc.PhoneTransformNumber(number, sb, sb.Capacity);
        Assert.Equal(display == null ? R.DC_RESULT_INVALID_PARAM : R.DC_RESULT_SUCCESSFUL, r);
        if (display != null) Assert.Equal(display, sb.ToString());
    }

    /// <summary>
    /// A three-digit prefix of 184 or 186 is stripped and decides the flag by itself. Without one,
    /// the rows expect the flag to be the opposite of beAnonymous.
    /// </summary>
    [Theory]
    [InlineData("09012345678", 1, "09012345678", 0)]
    [InlineData("09012345678", 0, "09012345678", 1)]
    [InlineData("18409012345678", 1, "09012345678", 1)]
    [InlineData("18609012345678", 0, "09012345678", 0)]
    public void NumberMadeIntoUserPart(string number, int beAnonymous, string userPart, int anonymous)
    {
        int isAnonymous = -1;
        // Ten characters more than the input leaves room in case the user part is longer.
        StringBuilder sb = new StringBuilder(number.Length + 10);
        Assert.Equal(R.DC_RESULT_SUCCESSFUL, dc.PhoneMakeUserPart(number, beAnonymous, ref isAnonymous, sb, (uint)sb.Capacity));
        Assert.Equal(userPart, sb.ToString());
        Assert.Equal(anonymous, isAnonymous);
        Assert.True(dc.PhoneIsApproved(userPart));
        Assert.False(dc.PhoneIsApproved("110"));
    }
}

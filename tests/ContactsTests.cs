/*
 * Tests in the "App" collection drive the set-up program's contact, group, favourite, recent and
 * CSV screens through the shared AppFixture. They check results both on screen and in DataCommon's
 * contact book. Every lookup goes through Wait, which polls until a finder returns a control.
 * Named, Tap, Type, Answer and Tab build on Wait, and clicks and key releases run on the UI thread
 * by invoking protected event handlers through reflection. One test fills the book directly
 * through DataCommon handles and removes what it made in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using _050Plus;
using Xunit;
using CommonDialog = _050Plus.CommonDialog;

/// <summary>
/// Contacts, groups, favourites, recents and the contacts CSV (J3, J7-J12), driven through the
/// screens of the set-up program. Every test makes contacts and numbers of its own.
/// </summary>
[Collection("App")]
public class ContactsTests
{
    /// <summary>
    /// OnClick, OnKeyUp and OnScroll are protected, so reflection is the only way for the tests to
    /// raise the same events that user input raises on any control.
    /// </summary>
    static readonly MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
    static readonly MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
    static readonly MethodInfo scroll = typeof(ScrollableControl).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance);
    readonly AppFixture app;
    /// <summary>
    /// The tests read and write the same DataCommon instance that the screens use, so names and
    /// groups can be checked straight in the book.
    /// </summary>
    readonly DataCommon dc = DataCommon.getInstance();

    /// <summary>
    /// Set-up is ensured before every test, and dialogs left open by an earlier test are closed so
    /// that no modal form blocks this one.
    /// </summary>
    public ContactsTests(AppFixture app)
    {
        this.app = app;
        SetupTests.EnsureSetUp(app);
        app.CloseDialogs();
    }

    /// <summary>
    /// The finder's result is stored inside the polling lambda, so the last non-null value is
    /// returned. If it never appears, the assert fails and names the type.
    /// </summary>
    T Wait<T>(Func<T> find) where T : class
    {
        T found = null;
        Assert.True(AppFixture.WaitUntil(() => (found = find()) != null), "not shown: " + typeof(T).Name);
        return found;
    }

    /// <summary>
    /// Takes the first control of type T under root whose Name matches, and waits for it to appear.
    /// </summary>
    T Named<T>(Control root, string name) where T : Control { return Wait(() => app.FindAll<T>(root).FirstOrDefault(c => c.Name == name)); }

    /// <summary>A click as the user makes it: buttons by PerformClick, other controls by their Click.</summary>
    void Tap(Control c) { app.UI(() => { if (c is Button b) b.PerformClick(); else click.Invoke(c, new object[] { EventArgs.Empty }); }); }
    /// <summary>
    /// Waits for the named control first, so a tap never lands on a screen that is still loading.
    /// </summary>
    void Tap(Control root, string name) { Tap(Named<Control>(root, name)); }

    /// <summary>Clicks a button that asks first, and answers the question.</summary>
    void Answer(Control root, string name, DialogResult answer)
    {
        // The click is posted, not run through UI, because the button opens a modal CommonDialog.
        // A blocking call would not return until that dialog closed, so the test thread could
        // never answer it.
        Button b = Named<Button>(root, name);
        app.Post(() => b.PerformClick());
        app.WaitForForm<CommonDialog>();
        app.CloseDialogs(answer);
        // The method returns only after no CommonDialog is visible, so the next step sees the
        // screen after the answer.
        Assert.True(AppFixture.WaitUntil(() => app.UI(() => !Application.OpenForms.OfType<CommonDialog>().Any(f => f.Visible))));
    }

    /// <summary>Types into a text box, with the key release the screens listen to.</summary>
    void Type(Control root, string name, string text)
    {
        TextBox t = Named<TextBox>(root, name);
        // Setting Text alone raises no key event, and the screens react to the key release.
        // OnKeyUp is therefore raised with Keys.End after the text is set.
        app.UI(() => { t.Text = text; keyUp.Invoke(t, new object[] { new KeyEventArgs(Keys.End) }); });
    }

    /// <summary>
    /// The tests use these tab indexes: 0 favourites, 1 contacts, 2 keypad, 3 recents, 4 settings.
    /// The tab is selected on the UI thread, then the method waits until a screen of type T exists.
    /// </summary>
    T Tab<T>(int index) where T : Control
    {
        app.UI(() => app.Find<TabControl>().SelectedIndex = index);
        return Wait(() => app.Find<T>());
    }

    Contacts ContactList()
    {
        // showContacts runs on every call, so each caller starts from the contacts screen it
        // brings up.
        Contacts c = Tab<Contacts>(1);
        app.UI(() => c.showContacts());
        return c;
    }

    /// <summary>
    /// Names are matched by prefix, because a row's name can carry more than the family name; a row
    /// for "Recnew" would match even when its name has a trailing space.
    /// </summary>
    ContactsItem Row(string name, Control root = null) { return Wait(() => app.FindAll<ContactsItem>(root).FirstOrDefault(i => i.getName().StartsWith(name))); }
    bool Shown(string name) { return app.FindAll<ContactsItem>().Any(i => i.getName().StartsWith(name)); }
    /// <summary>
    /// A row is opened by clicking its first label, which is where the row takes its click.
    /// </summary>
    void Open(Control row) { Tap(app.FindAll<Label>(row).First()); }
    /// <summary>
    /// Finds the tickable row for a contact on a group-add screen, matched by name prefix like Row.
    /// </summary>
    ContactsGroupAddItem Tick(string name, Control root) { return Wait(() => app.FindAll<ContactsGroupAddItem>(root).FirstOrDefault(i => i.getName().StartsWith(name))); }

    /// <summary>Adds a contact through the list's add button and the edit screen.</summary>
    ContactsItem Add(string family, params string[] phones)
    {
        // Phone i goes into the edit item "editPhone" + (i + 1), so the first phone lands in
        // editPhone1. The method returns the new row once the list is back.
        Contacts c = ContactList();
        Tap(app.Find<ContactsList>(c), "btnAdd");
        ContactsEdit edit = Wait(() => app.Find<ContactsEdit>(c));
        Type(edit, "textFamilyName", family);
        for (int i = 0; i < phones.Length; i++) Type(Named<ContactsEditItem>(edit, "editPhone" + (i + 1)), "textBoxValue", phones[i]);
        Tap(edit, "btnOk");
        return Row(family, Wait(() => app.Find<ContactsList>(c)));
    }

    bool KeypadShows(string number)
    {
        // True only while tab 2 is selected and a keypad text box holds the number with hyphens
        // removed; "03-1234-0301" counts as "0312340301".
        return app.UI(() => app.Find<TabControl>().SelectedIndex) == 2 && app.FindAll<TextBox>(app.Find<Keypad>()).Any(t => t.Text.Replace("-", "") == number);
    }

    void MissedCall(string number)
    {
        // Writes a received, absent entry stamped with the current minute, then setRecents reloads
        // the recents screen so the row appears.
        dc.setRecents(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_RECV, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_ABSENT, 0, number, 0, -1);
        app.Main.setRecents();
    }

    /// <summary>
    /// Compares numbers with hyphens removed, as KeypadShows does.
    /// </summary>
    RecentsItem RecentRow(string number) { return Wait(() => app.FindAll<RecentsItem>().FirstOrDefault(r => r.getNumber().Replace("-", "") == number)); }

    [Fact]
    public void J7_ListSearchIndexAndOwnNumber()
    {
        Add("Kawada", "0312340701");
        Add("Yamane", "0312340702");
        Contacts c = ContactList();
        StringBuilder own = new StringBuilder(64);
        // The own number is formatted into the buffer, and the MyNumber row must show exactly that
        // text.
        dc.PhoneTransformNumber(MainForm.strMyNumber, own, own.Capacity);
        Assert.NotEqual("", own.ToString());
        MyNumber row = Wait(() => app.Find<MyNumber>(c));
        Assert.Contains(app.FindAll<Label>(row), l => l.Text == own.ToString());
        // The first tap shows the index. Which index button appears depends on the language
        // setting, and it must be enabled. The second tap returns to the search box.
        Tap(app.Find<ContactsList>(c), "btnIndex");
        Assert.True(app.UI(() => Named<Button>(c, MainForm.getLanguage() ? "btnEnJ" : "btnAbc").Enabled));
        Tap(app.Find<ContactsList>(c), "btnIndex");
        SearchItem search = Wait(() => app.Find<SearchItem>(c));
        Type(search, "textBox", "Kawa");
        Row("Kawada");
        Assert.False(Shown("Yamane"));
    }

    [Fact]
    public void J8_AddEditDeleteContact()
    {
        Contacts c = ContactList();
        Tap(app.Find<ContactsList>(c), "btnAdd");
        ContactsEdit edit = Wait(() => app.Find<ContactsEdit>(c));
        // With no name typed yet, OK starts disabled.
        Assert.False(app.UI(() => Named<Button>(edit, "btnOk").Enabled));
        Type(edit, "textFamilyName", "Sakuma");
        Type(Named<ContactsEditItem>(edit, "editPhone1"), "textBoxValue", "0312340801");
        Type(Named<ContactsEditItem>(edit, "editPhone2"), "textBoxValue", "09012340802");
        Type(edit, "textMemo", "memo");
        Tap(edit, "btnOk");
        ContactsItem row = Row("Sakuma");
        Assert.Equal(2, row.getPhoneCount());
        Open(row);
        ContactsDetail detail = Wait(() => app.Find<ContactsDetail>(c));
        Assert.Equal("09012340802", app.UI(() => Named<ContactsDetailItem>(detail, "itemPhone2").getValue()));
        Tap(detail, "btnEdit");
        edit = Wait(() => app.Find<ContactsEdit>(c));
        Type(edit, "textGivenName", "Ken");
        Tap(edit, "btnOk");
        // After the given name is added, the number resolves to "family given".
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312340801") == "Sakuma Ken"));
        Wait(() => app.Find<ContactsDetail>(c));
        Tap(app.Find<ContactsDetail>(c), "btnEdit");
        Tap(Wait(() => app.Find<ContactsEdit>(c)), "btnDelete");
        // Deleting from the edit screen must empty the name lookup, return to the list and drop
        // the row.
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312340801") == "" && app.Find<ContactsList>(c) != null && !Shown("Sakuma")));
    }

    [Fact]
    public void J9_GroupsCreateRenameMembersColourDelete()
    {
        Add("Grpone", "0312340901");
        Add("Grptwo", "0312340902");
        Contacts c = ContactList();
        Tap(app.Find<ContactsList>(c), "btnGroup");
        ContactsGroup groups = Wait(() => app.Find<ContactsGroup>(c));
        // A group button's text is the label, a newline and the member count, so "Family" with one
        // member reads "Family\r\n(1)" on Windows.
        Func<string, Button> group = label => Wait(() => app.FindAll<Button>(groups).FirstOrDefault(b => b.Name == "btnGroup" && b.Text.StartsWith(label + Environment.NewLine)));

        Tap(groups, "btnMenu");
        Tap(groups, "btnGroupAdd");
        ContactsGroupAdd add = Wait(() => app.Find<ContactsGroupAdd>(c));
        Open(Tick("Grpone", add));
        // Ticking a member is not enough; OK stays disabled until a title is typed.
        Assert.False(app.UI(() => Named<Button>(add, "btnOk").Enabled));
        Type(add, "textTitle", "Family");
        Tap(add, "btnOk");
        Assert.Equal("Family" + Environment.NewLine + "(1)", group("Family").Text);

        Tap(group("Family"));
        Row("Grpone", groups);
        Assert.False(Shown("Grptwo"));
        Tap(groups, "btnAdd");
        ContactsEdit edit = Wait(() => app.Find<ContactsEdit>(c));
        Type(edit, "textFamilyName", "Grpthree");
        Tap(edit, "btnOk");
        // A contact added while the group is open joins it, so the count goes from 1 to 2.
        Assert.EndsWith("(2)", group("Family").Text);

        Tap(groups, "btnMenu");
        Tap(groups, "btnGroupEdit");
        add = Wait(() => app.Find<ContactsGroupAdd>(c));
        Type(add, "textTitle", "Kin");
        Tap(add, "btnOk");
        group("Kin");

        Tap(groups, "btnMenu");
        Tap(groups, "btnGroupColor");
        ContactsGroupColor color = Wait(() => app.Find<ContactsGroupColor>(c));
        Tap(color, "colorRed");
        Tap(color, "btnOk");
        // The colour is read back from the book through GroupColor, not from the screen.
        Assert.Equal(0xC2383F, GroupColor("Kin"));

        Tap(groups, "btnMenu");
        // This menu entry opens the group-add screen; the group "Kin" is picked there by its title
        // button before Grptwo is ticked, bringing the count to 3.
        Tap(groups, "btnGroupNone");
        add = Wait(() => app.Find<ContactsGroupAdd>(c));
        Tap(add, "btnGroupTitle");
        Tap(Wait(() => app.FindAll<Button>(add).FirstOrDefault(b => b.Text == "Kin")));
        Open(Tick("Grptwo", add));
        Tap(add, "btnOk");
        Assert.EndsWith("(3)", group("Kin").Text);

        Tap(groups, "btnMenu");
        Answer(groups, "btnGroupDelete", DialogResult.Yes);
        Assert.True(AppFixture.WaitUntil(() => !app.FindAll<Button>(groups).Any(b => b.Text.StartsWith("Kin"))));
        // Once the group is deleted, GroupIndex finds no label and GroupColor returns -1.
        Assert.Equal(-1, GroupColor("Kin"));
    }

    /// <summary>The book index of the group with this label, or -1.</summary>
    int GroupIndex(string label)
    {
        // A scratch group handle receives each book group in turn and is deleted afterwards. There
        // is no break, so if two groups share a label the highest index is returned.
        IntPtr g = IntPtr.Zero;
        dc.ContactGroupCreate(ref g);
        int index = -1;
        for (int i = 0; i < dc.ContactBookGetGroupCount(); i++)
            if (dc.ContactBookGetGroup(i, g) == 0 && dc.ContactGroupGetLabel(g) == label) index = i;
        dc.ContactGroupDelete(g);
        return index;
    }

    int GroupColor(string label)
    {
        int index = GroupIndex(label);
        // Returns -1 without creating a handle when no group has this label.
        if (index < 0) return -1;
        IntPtr g = IntPtr.Zero;
        dc.ContactGroupCreate(ref g);
        dc.ContactBookGetGroup(index, g);
        int color = dc.ContactGroupGetColor(g);
        dc.ContactGroupDelete(g);
        return color;
    }

    [Fact]
    public void J10_FavouritesAddReorderDeleteDetail()
    {
        Add("Favone", "0312341001");
        Add("Favtwo", "0312341002");
        Favorites fav = Tab<Favorites>(0);
        // Favone is added twice, and the check below expects only two entries, so a repeated add
        // must not make a second one.
        foreach (string name in new[] { "Favone", "Favtwo", "Favone" })
        {
            Tap(fav, "btnAdd");
            Open(Row(name, Wait(() => app.Find<FavoritesAddContact>(fav))));
        }
        // Only numbers with this test's prefix are kept, so favourites left by other tests do not
        // affect the order.
        Func<string[]> order = () => app.FindAll<FavoritesItem>(fav).Select(f => f.getNumber()).Where(n => n.StartsWith("03123410")).ToArray();
        Assert.True(AppFixture.WaitUntil(() => order().Length == 2 && !app.FindAll<FavoritesAddContact>(fav).Any()));
        Assert.Equal(new[] { "0312341001", "0312341002" }, order());
        Tap(fav, "btnEdit");
        FavoritesItem second = app.FindAll<FavoritesItem>(fav).First(f => f.getNumber() == "0312341002");
        // In edit mode, tapping an item selects it and btnUp moves it one place up, so the order
        // becomes Favtwo, Favone.
        Tap(second);
        Tap(fav, "btnUp");
        Assert.Equal(new[] { "0312341002", "0312341001" }, order());
        Tap(second, "btnSelect");
        Tap(second, "btnDelete");
        Assert.Equal(new[] { "0312341001" }, order());
        Tap(fav, "btnEdit");
        // Outside edit mode, the item's view button opens the contact detail under the favourites
        // screen.
        Tap(app.FindAll<FavoritesItem>(fav).First(f => f.getNumber() == "0312341001"), "btnView");
        ContactsDetail detail = Wait(() => app.Find<ContactsDetail>(fav));
        Assert.Equal("0312341001", app.UI(() => Named<ContactsDetailItem>(detail, "itemPhone1").getValue()));
        Tap(detail, "btnBack");
        // Reloading the favourites from the book must keep the order left after the delete.
        app.Main.setFavorites();
        Assert.Equal(new[] { "0312341001" }, order());
    }

    /// <summary>Moves a list's scroll bar to its end or its start and waits for the pages it loads.</summary>
    string[] ScrollTo(Panel list, bool end, int shown)
    {
        app.UI(() =>
        {
            // A position past the end is clamped by WinForms to the last scroll position, so
            // DisplayRectangle.Height reaches the bottom.
            list.AutoScrollPosition = new Point(0, end ? list.DisplayRectangle.Height : 0);
            // Setting AutoScrollPosition raises no Scroll event, so OnScroll is raised with
            // ThumbPosition to let the list load or drop pages.
            scroll.Invoke(list, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 0) });
        });
        string[] names = null;
        // Waits until the list holds exactly the expected number of rows, then returns their
        // names.
        Assert.True(AppFixture.WaitUntil(() => (names = app.UI(() => app.FindAll<ContactsItem>(list).Select(i => i.getName()).ToArray())).Length == shown));
        return names;
    }

    /// <summary>
    /// A filtered page holds 50 matches from more book positions. Scrolling down until the first
    /// page is dropped and back up again brings that page back, with no match shown twice: in the
    /// search results (J7) and in the favourites' group-filtered list (J10).
    /// </summary>
    [Fact]
    public void FilteredPagesScrollBackToTheFirstPage()
    {
        IntPtr c = IntPtr.Zero, g = IntPtr.Zero;
        // The group is built through a handle and inserted into the book before any contacts join
        // it.
        dc.ContactGroupCreate(ref g);
        dc.ContactGroupSetLabel(g, "Scrollgroup");
        dc.ContactBookInsertGroup(g);
        int[] ids = new int[320];
        for (int i = 0; i < ids.Length; i++)
        {
            dc.ContactCreate(ref c);
            // Even indexes get "qhit" and join the group, so 160 of the 320 contacts match both
            // the search and the group filter, for example "Scroll000qhit".
            dc.ContactSetFamilyName(c, "Scroll" + i.ToString("000") + (i % 2 == 0 ? "qhit" : "miss"));
            dc.ContactBookInsertContact(c);
            if (i % 2 == 0) dc.ContactJoinGroup(c, g);
            // Each contact's id is kept so the finally block can find it again; the handle is
            // freed every round while the book keeps the contact.
            ids[i] = dc.ContactGetId(c);
            dc.ContactDelete(c);
        }
        int group = GroupIndex("Scrollgroup");
        FavoritesAddContact add = null;
        try
        {
            // With 160 matches in pages of 50, the test expects 100 rows at first and 150 after
            // one scroll down. A second scroll down should load the last 10 and drop the first
            // page, giving 110. Scrolling back up should bring 150 rows with no name repeated and
            // Scroll000qhit present again.
            Action<Panel> downAndBack = pages =>
            {
                Assert.True(AppFixture.WaitUntil(() => app.FindAll<ContactsItem>(pages).Length == 100));
                ScrollTo(pages, true, 150);
                ScrollTo(pages, true, 110);
                string[] names = ScrollTo(pages, false, 150);
                Assert.Equal(150, names.Distinct().Count());
                Assert.Contains(names, n => n.StartsWith("Scroll000qhit"));
            };
            Contacts list = ContactList();
            Type(Wait(() => app.Find<SearchItem>(list)), "textBox", "qhit");
            downAndBack(Named<Panel>(list, "panelSearchList"));
            Favorites fav = Tab<Favorites>(0);
            Tap(fav, "btnAdd");
            add = Wait(() => app.Find<FavoritesAddContact>(fav));
            // Filtering the favourites' add list by the test group leaves the same 160 matches as
            // the search.
            app.UI(() => app.Find<ContactsList>(add).setContactsGroup(new[] { group }));
            downAndBack(Named<Panel>(add, "panelList"));
        }
        finally
        {
            // The add screen is hidden, then every inserted contact is retrieved by id and
            // deleted, followed by the group, so later tests see the book without them.
            if (add != null) app.UI(() => add.Hide());
            dc.ContactCreate(ref c);
            foreach (int id in ids)
            {
                dc.ContactBookRetrieveContact(id, c);
                dc.ContactBookDeleteContact(c);
            }
            dc.ContactDelete(c);
            dc.ContactBookDeleteGroupByIndex(group);
            dc.ContactGroupDelete(g);
        }
    }

    [Fact]
    public void J11_RecentsDetailDeleteAndAddToContacts()
    {
        // Recfull gets three phones and Recone one, so the picker later meets one contact that
        // refuses the number and one that takes it.
        Add("Recfull", "0312341101", "0312341102", "0312341103");
        Add("Recone", "0312341104");
        MissedCall("0312341111");
        MissedCall("0312341112");
        Recents recents = Tab<Recents>(3);
        Tap(RecentRow("0312341111"), "buttonDetail");
        RecentsDetail detail = Wait(() => app.Find<RecentsDetail>(recents));
        Tap(detail, "btnAdd");
        ContactsEdit edit = Wait(() => app.Find<ContactsEdit>(recents));
        // Adding from a recent's detail pre-fills the first phone with the call's number.
        Assert.Equal("0312341111", app.UI(() => Named<ContactsEditItem>(edit, "editPhone1").getValue()));
        Type(edit, "textFamilyName", "Recnew");
        Tap(edit, "btnOk");
        // With no given name, the lookup returns the family name followed by a space.
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312341111") == "Recnew "));
        Tap(recents, "btnBack");

        Tap(RecentRow("0312341112"), "buttonDetail");
        Tap(Wait(() => app.Find<RecentsDetail>(recents)), "btnModify");
        RecentsContactAdd pick = Wait(() => app.Find<RecentsContactAdd>(recents));
        // The click is posted because picking Recfull opens a modal dialog. After it closes, the
        // number must still belong to no one.
        app.Post(() => click.Invoke(app.FindAll<Label>(Row("Recfull", pick)).First(), new object[] { EventArgs.Empty }));
        app.WaitForForm<CommonDialog>();
        app.CloseDialogs();
        Assert.Equal("", dc.getNameFromNumber("0312341112"));
        Open(Row("Recone", pick));
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312341112") == "Recone "));
        Tap(recents, "btnBack");

        int before = app.FindAll<RecentsItem>(recents).Length;
        // In delete mode, a row is selected and then deleted, leaving one row fewer.
        Tap(recents, "btnDelete");
        RecentsItem row = RecentRow("0312341112");
        Tap(row, "buttonSelect");
        Tap(row, "buttonDelete");
        Assert.True(AppFixture.WaitUntil(() => app.FindAll<RecentsItem>(recents).Length == before - 1));
        Tap(recents, "btnDelete");
        // Delete all asks first; answering Yes must leave the list empty.
        Answer(recents, "btnDeleteAll", DialogResult.Yes);
        Assert.True(AppFixture.WaitUntil(() => app.FindAll<RecentsItem>(recents).Length == 0));
    }

    [Fact]
    public void J3_ContactAndRecentNumberGoToTheKeypad()
    {
        ContactsItem row = Add("Dialme", "0312340301");
        Open(row);
        ContactsDetail detail = Wait(() => app.Find<ContactsDetail>(app.Find<Contacts>()));
        // Tapping a detail phone switches to the keypad with that number.
        Tap(Named<ContactsDetailItem>(detail, "itemPhone1"));
        Assert.True(AppFixture.WaitUntil(() => KeypadShows("0312340301")));

        MissedCall("Anonymous");
        MissedCall("0312340302");
        Recents recents = Tab<Recents>(3);
        // The row for the anonymous call is found by its display text from the string table.
        // Tapping it must leave the recents tab selected rather than dialling.
        Tap(app.FindAll<Label>(RecentRow(EJGetString.getString("STR_S3_1_8"))).First());
        Assert.Equal(3, app.UI(() => app.Find<TabControl>().SelectedIndex));
        RecentsItem missed = RecentRow("0312340302");
        // A missed call starts with callback 0 and must read 1 after it is dialled from the keypad
        // and updateCallback runs.
        Assert.Equal(0, missed.getCallback());
        Tap(app.FindAll<Label>(missed).First());
        Assert.True(AppFixture.WaitUntil(() => KeypadShows("0312340302")));
        app.UI(() => app.Main.updateCallback());
        recents = Tab<Recents>(3);
        Assert.Equal(1, RecentRow("0312340302").getCallback());

        // A number taken from the sent list marks no received call as called back.
        MissedCall("0312340303");
        dc.setRecents(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), DataCommon.DC_RECENTS_DIR.DC_RECENTS_DIR_SEND, DataCommon.DC_RECENTS_TYPE.DC_RECENTS_TYPE_TOLD, 0, "0312340304", 0, -1);
        app.Main.setRecents();
        // The callback flags of the received list are taken before dialling from the sent list, so
        // the later compare shows none changed.
        int[] flags = app.FindAll<RecentsItem>(recents).Select(r => r.getCallback()).ToArray();
        Tap(recents, "btnSend");
        Tap(app.FindAll<Label>(RecentRow("0312340304")).First());
        Assert.True(AppFixture.WaitUntil(() => KeypadShows("0312340304")));
        app.UI(() => app.Main.updateCallback());
        Tap(Tab<Recents>(3), "btnRecv");
        Assert.Equal(flags, app.FindAll<RecentsItem>(recents).Select(r => r.getCallback()).ToArray());
    }

    [Fact]
    public void J12_CsvExportImportAndDeleteAll()
    {
        Add("Csvone", "0312341201");
        // A fresh GUID in the name keeps runs from sharing an export file.
        string file = Path.Combine(Path.GetTempPath(), "contacts" + Guid.NewGuid().ToString("N") + ".csv");
        SettingsContacts page = ContactsPage();
        FileDialog(page, "btnExport", file);
        Assert.Contains("0312341201", File.ReadAllText(file));

        // Answering No must leave the contact in place; Yes must clear the book and the list.
        Answer(page, "btnDeleteAllContacts", DialogResult.No);
        Assert.Equal("Csvone ", app.UI(() => dc.getNameFromNumber("0312341201")));
        Answer(page, "btnDeleteAllContacts", DialogResult.Yes);
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312341201") == ""));
        ContactList();
        Assert.Empty(app.FindAll<ContactsItem>());

        page = ContactsPage();
        // Importing the exported file must bring back both the name and the row.
        FileDialog(page, "btnImport", file);
        Assert.True(AppFixture.WaitUntil(() => dc.getNameFromNumber("0312341201") == "Csvone "));
        ContactList();
        Row("Csvone");
        File.Delete(file);
    }

    SettingsContacts ContactsPage()
    {
        Settings settings = Tab<Settings>(4);
        // showSettings runs first so the contacts button is found on the settings screen.
        app.UI(() => settings.showSettings());
        Tap(settings, "btnContacts");
        return Wait(() => app.Find<SettingsContacts>(settings));
    }

    /// <summary>
    /// Clicks the page's import or export button and answers the file dialog it opens as a user
    /// does: the path typed into the dialog's file name box, then its Open/Save button.
    /// </summary>
    void FileDialog(SettingsContacts page, string button, string path)
    {
        Button b = Named<Button>(page, button);
        // Posted because the system file dialog is modal, and the test thread must reach it while
        // it is open.
        app.Post(() => b.PerformClick());
        // The system file dialog is found by its type name, as a visible form whose type lies
        // under System.Windows.Forms.CommonDialog.
        Form dialog = Wait(() => app.UI(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"))));
        app.UI(() =>
        {
            // The file name box is the drop-down style combo box. The confirm button is the one
            // with no DialogResult whose text, with the "&" mnemonic removed, reads Open or Save.
            ComboBox name = app.FindAll<ComboBox>(dialog).First(x => x.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = path;
            app.FindAll<Button>(dialog).First(o => o.DialogResult == DialogResult.None && o.Text.Replace("&", "") is string t && (t == "Open" || t == "Save")).PerformClick();
        });
        // After the file work, the program's own CommonDialog is closed with its OK button.
        Tap(app.WaitForForm<CommonDialog>(), "btnOk");
    }
}

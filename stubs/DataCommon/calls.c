/* Stands in for DataCommon.dll (src/DataCommon.cs): recents, one-touch entries, call-charge totals per month. */
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "dc.h"

/* ---- recents: one direction per session (0 sent, 1 received, 2 both), index 0 = newest ---- */
typedef struct { int id, dir, type, dur, cb, contact; char *dt, *num; } Call;
static int rdir = -1;
#define RW " FROM recent WHERE (?1=2 OR dir=?1)"

int DCRecentCallCreate(Call **h)
{
    if (!h) return DC_PARAM;
    if (!(*h = calloc(1, sizeof(Call)))) return DC_NOMEM;
    (*h)->id = (*h)->contact = -1;
    return DC_OK;
}

int DCRecentCallDelete(Call *r) { if (r) { free(r->dt); free(r->num); free(r); } return DC_OK; }
int DCRecentCallGetId(Call *r) { return r ? r->id : -1; }
const char *DCRecentCallGetDateTime(Call *r) { return r ? S(r->dt) : NULL; }
int DCRecentCallSetDateTime(Call *r, const char *v) { return r ? setstr(&r->dt, v) : DC_PARAM; }
const char *DCRecentCallGetPhoneNumber(Call *r) { return r ? S(r->num) : NULL; }
int DCRecentCallSetPhoneNumber(Call *r, const char *v) { return r ? setstr(&r->num, v) : DC_PARAM; }
int DCRecentCallSetDir(Call *r, int v) { if (!r || v < 0 || v > 1) return DC_PARAM; r->dir = v; return DC_OK; }
int DCRecentCallGetType(Call *r) { return r ? r->type : 0; }
int DCRecentCallSetType(Call *r, int v) { if (!r) return DC_PARAM; r->type = v; return DC_OK; }
int DCRecentCallGetDuration(Call *r) { return r ? r->dur : 0; }
int DCRecentCallSetDuration(Call *r, int v) { if (!r) return DC_PARAM; r->dur = v; return DC_OK; }
int DCRecentCallGetCallbackFlag(Call *r) { return r ? r->cb : 0; }
int DCRecentCallSetCallbackFlag(Call *r, int v) { if (!r) return DC_PARAM; r->cb = v; return DC_OK; }
int DCRecentCallSetContact(Call *r, Contact *c) { if (!r || !c) return DC_PARAM; r->contact = c->id; return DC_OK; }

int DCRecentCallGetContact(Call *r, Contact *c)
{
    if (!r || !c) return DC_PARAM;
    return r->contact <= 0 ? DC_NOTFOUND : contact_load(c, r->contact);
}

int DCRecentsSetup(int dir)
{
    if (!db) return DC_STATE;
    if (dir < 0 || dir > 2) return DC_PARAM;
    rdir = dir;
    return DC_OK;
}

int DCRecentsClear(void) { rdir = -1; return DC_OK; }

int DCRecentsGetCallCount(void)
{
    int n = rdir < 0 ? 0 : qint("SELECT count(*)" RW, "i", rdir);
    return n < 0 ? 0 : n;
}

int DCRecentsGetCall(int i, Call *r)
{
    if (!r || i < 0) return DC_PARAM;
    if (rdir < 0) return DC_STATE;
    sqlite3_stmt *st = q("SELECT id,dir,type,duration,callback,contact,dt,number" RW " ORDER BY id DESC LIMIT 1 OFFSET ?2",
                         "ii", rdir, i);
    int rc = !st ? DC_DB : sqlite3_step(st) != SQLITE_ROW ? DC_PARAM : DC_OK;
    if (!rc) {
        int *f[] = {&r->id, &r->dir, &r->type, &r->dur, &r->cb, &r->contact};
        for (int k = 0; k < 6; k++) *f[k] = sqlite3_column_int(st, k);
        if (setstr(&r->dt, (const char *)sqlite3_column_text(st, 6)) ||
            setstr(&r->num, (const char *)sqlite3_column_text(st, 7))) rc = DC_NOMEM;
    }
    sqlite3_finalize(st);
    return rc;
}

int DCRecentsAddCall(Call *r)
{
    if (!r) return DC_PARAM;
    if (rdir < 0) return DC_STATE;
    if (rdir < 2) r->dir = rdir;
    lock();
    if (run("INSERT INTO recent(dir,type,duration,callback,contact,dt,number) VALUES(?,?,?,?,?,?,?)", "iiiiiss",
            r->dir, r->type, r->dur, r->cb, r->contact, r->dt, r->num)) return unlock(DC_DB);
    r->id = (int)sqlite3_last_insert_rowid(db);
    return unlock(DC_OK);
}

int DCRecentsUpdateCall(Call *r)
{
    if (!r) return DC_PARAM;
    lock();
    if (run("UPDATE recent SET type=?,duration=?,callback=?,contact=?,dt=?,number=? WHERE id=?", "iiiissi",
            r->type, r->dur, r->cb, r->contact, r->dt, r->num, r->id)) return unlock(DC_DB);
    return unlock(sqlite3_changes(db) ? DC_OK : DC_NOTFOUND);
}

int DCRecentsDeleteCallByIndex(int i)
{
    if (i < 0) return DC_PARAM;
    if (rdir < 0) return DC_STATE;
    int id = qint("SELECT id" RW " ORDER BY id DESC LIMIT 1 OFFSET ?2", "ii", rdir, i);
    return id < 0 ? DC_NOTFOUND : run("DELETE FROM recent WHERE id=?", "i", id);
}

int DCRecentsDeleteAllCalls(void) { return rdir < 0 ? DC_STATE : run("DELETE" RW, "i", rdir); }

/* ---- one-touch entries in display order; each names a contact and one of its phones ---- */
typedef struct { int id, contact, phone; char *num; } Entry;

int DCOneTouchEntryCreate(Entry **h)
{
    if (!h) return DC_PARAM;
    if (!(*h = calloc(1, sizeof(Entry)))) return DC_NOMEM;
    (*h)->id = (*h)->contact = (*h)->phone = -1;
    return DC_OK;
}

int DCOneTouchEntryDelete(Entry *e) { if (e) { free(e->num); free(e); } return DC_OK; }
const char *DCOneTouchEntryGetPhoneNumber(Entry *e) { return e ? S(e->num) : NULL; }

int DCOneTouchEntrySetContact(Entry *e, Contact *c, Sub *p)
{
    if (!e || !c || !p) return DC_PARAM;
    e->contact = c->id;
    e->phone = p->id;
    return setstr(&e->num, p->text);
}

int DCOneTouchEntryGetContact(Entry *e, Contact *c, Sub *p)
{
    if (!e || !c || !p) return DC_PARAM;
    int r = e->contact <= 0 ? DC_NOTFOUND : contact_load(c, e->contact);
    for (int i = 0; !r && i < c->nph; i++)
        if (c->ph[i].id == e->phone) {
            p->id = e->phone;
            return setstr(&p->label, c->ph[i].label) || setstr(&p->text, c->ph[i].text) ? DC_NOMEM : DC_OK;
        }
    return r ? r : DC_NOTFOUND;
}

int DCOneTouchSetup(void) { return db ? DC_OK : DC_STATE; }
int DCOneTouchClear(void) { return DC_OK; }

int DCOneTouchGetEntryCount(void)
{
    int n = qint("SELECT count(*) FROM onetouch", NULL);
    return n < 0 ? 0 : n;
}

int DCOneTouchGetEntry(int i, Entry *e)
{
    if (!e || i < 0) return DC_PARAM;
    sqlite3_stmt *st = q("SELECT o.id,o.contact,o.phone,ifnull(p.value,o.number) FROM onetouch o LEFT JOIN phone p"
                         " ON p.id=o.phone ORDER BY o.pos,o.id LIMIT 1 OFFSET ?", "i", i);
    int r = !st ? DC_DB : sqlite3_step(st) != SQLITE_ROW ? DC_PARAM : DC_OK;
    if (!r) {
        e->id = sqlite3_column_int(st, 0);
        e->contact = sqlite3_column_int(st, 1);
        e->phone = sqlite3_column_int(st, 2);
        r = setstr(&e->num, (const char *)sqlite3_column_text(st, 3));
    }
    sqlite3_finalize(st);
    return r;
}

int DCOneTouchAddEntry(Entry *e)
{
    if (!e) return DC_PARAM;
    lock();
    if (run("INSERT INTO onetouch(pos,contact,phone,number) VALUES((SELECT ifnull(max(pos),0)+1 FROM onetouch),?,?,?)",
            "iis", e->contact, e->phone, e->num)) return unlock(DC_DB);
    e->id = (int)sqlite3_last_insert_rowid(db);
    return unlock(DC_OK);
}

int DCOneTouchDeleteEntryByIndex(int i)
{
    int id = i < 0 ? -1 : qint("SELECT id FROM onetouch ORDER BY pos,id LIMIT 1 OFFSET ?", "i", i);
    return id < 0 ? DC_PARAM : run("DELETE FROM onetouch WHERE id=?", "i", id);
}

int DCOneTouchDeleteAllEntries(void) { return run("DELETE FROM onetouch", NULL); }

int DCOneTouchMoveEntry(int from, int to)
{
    int n = DCOneTouchGetEntryCount(), k = 0, r = DC_OK;
    if (from < 0 || to < 0 || from >= n || to >= n) return DC_PARAM;
    int *ids = malloc(n * sizeof *ids);
    sqlite3_stmt *st = ids ? q("SELECT id FROM onetouch ORDER BY pos,id", NULL) : NULL;
    while (st && k < n && sqlite3_step(st) == SQLITE_ROW) ids[k++] = sqlite3_column_int(st, 0);
    sqlite3_finalize(st);
    if (k == n) {
        int m = ids[from];
        if (from < to) memmove(ids + from, ids + from + 1, (to - from) * sizeof *ids);
        else memmove(ids + to + 1, ids + to, (from - to) * sizeof *ids);
        ids[to] = m;
        begin();
        for (k = 0; k < n && !r; k++) r = run("UPDATE onetouch SET pos=? WHERE id=?", "ii", k + 1, ids[k]);
        r = commit(r);
    } else r = DC_DB;
    free(ids);
    return r;
}

/* ---- call-charge totals, one row per calendar month of the time base, kept DC_BILL_EXPIRATION (6) months ---- */
static int month(unsigned ago)
{
    time_t t = (time_t)DCTimeGet();
    struct tm tm;
    gmtime_r(&t, &tm);
    return (tm.tm_year + 1900) * 12 + tm.tm_mon - (int)ago;
}

int DCBillAccumulateCheck(unsigned total, unsigned advantage, unsigned sec)
{
    begin();
    return commit(run("INSERT OR IGNORE INTO bill VALUES(?1,0,0,0,0);UPDATE bill SET calls=calls+1,seconds=seconds+?2,"
        "advantage=advantage+?3,total=total+?4 WHERE month=?1;DELETE FROM bill WHERE month<?1-6;", "illl",
        month(0), (long long)sec, (long long)advantage, (long long)total));
}

int DCBillGetCumulativeChecks(unsigned ago, unsigned *calls, unsigned *sec, unsigned *advantage, unsigned *total)
{
    if (!calls || !sec || !advantage || !total) return DC_PARAM;
    *calls = *sec = *advantage = *total = 0;
    sqlite3_stmt *st = q("SELECT calls,seconds,advantage,total FROM bill WHERE month=?", "i", month(ago));
    if (!st) return DC_DB;
    if (sqlite3_step(st) == SQLITE_ROW) {
        unsigned *f[] = {calls, sec, advantage, total};
        for (int k = 0; k < 4; k++) *f[k] = (unsigned)sqlite3_column_int64(st, k);
    }
    sqlite3_finalize(st);
    return DC_OK;
}

int DCBillDeleteCumulativeCheck(unsigned ago) { return run("DELETE FROM bill WHERE month=?", "i", month(ago)); }

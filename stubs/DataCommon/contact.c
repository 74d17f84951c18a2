/* Stands in for DataCommon.dll (src/DataCommon.cs): contacts, their phones/mails/address/picture, groups, contact book. */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include "dc.h"

#define NEW(h, T) do { if (!(h)) return DC_PARAM; *(h) = calloc(1, sizeof(T)); if (!*(h)) return DC_NOMEM; } while (0)

/* ---- phone / e-mail / address handles (one kind, so they are interchangeable) ---- */
void sub_free(Sub *s) { free(s->label); free(s->text); free(s->tmp); memset(s, 0, sizeof *s); }

static int sub_copy(Sub *d, const Sub *s)
{
    if (!d || !s) return DC_PARAM;
    d->id = s->id;
    return setstr(&d->label, s->label) || setstr(&d->text, s->text) ? DC_NOMEM : DC_OK;
}

static int sub_create(Sub **h) { NEW(h, Sub); return DC_OK; }
static int sub_delete(Sub *s) { if (s) { sub_free(s); free(s); } return DC_OK; }
int DCContactPhoneCreate(Sub **h) { return sub_create(h); }
int DCContactPhoneDelete(Sub *s) { return sub_delete(s); }
int DCContactEmailCreate(Sub **h) { return sub_create(h); }
int DCContactEmailDelete(Sub *s) { return sub_delete(s); }
int DCContactAddressCreate(Sub **h) { return sub_create(h); }
int DCContactAddressDelete(Sub *s) { return sub_delete(s); }
int DCContactPhoneGetId(Sub *s) { return s ? s->id : -1; }
const char *DCContactPhoneGetLabel(Sub *s) { return s ? S(s->label) : NULL; }
int DCContactPhoneSetLabel(Sub *s, const char *v) { return s ? setstr(&s->label, v) : DC_PARAM; }
int DCContactPhoneSetNumber(Sub *s, const char *v) { return s ? setstr(&s->text, v) : DC_PARAM; }
const char *DCContactEmailGetLabel(Sub *s) { return s ? S(s->label) : NULL; }
int DCContactEmailSetLabel(Sub *s, const char *v) { return s ? setstr(&s->label, v) : DC_PARAM; }
const char *DCContactEmailGetAddress(Sub *s) { return s ? S(s->text) : NULL; }
int DCContactEmailSetAddress(Sub *s, const char *v) { return s ? setstr(&s->text, v) : DC_PARAM; }
const char *DCContactAddressGetLabel(Sub *s) { return s ? S(s->label) : NULL; }
int DCContactAddressSetLabel(Sub *s, const char *v) { return s ? setstr(&s->label, v) : DC_PARAM; }

/* type 0 = as typed, 1 = normalised, 2 = dialable (both the canonical form) */
const char *DCContactPhoneGetNumber(Sub *s, int type)
{
    char c[128];
    if (!s) return NULL;
    if (type == 0 || canon(s->text, c, sizeof c) < 0) return S(s->text);
    setstr(&s->tmp, c);
    return s->tmp;
}

/* ---- contact handle ---- */
void contact_free(Contact *c)
{
    for (int i = 0; i < NF; i++) free(c->s[i]);
    for (int i = 0; i < MAXSUB; i++) sub_free(&c->ph[i]), sub_free(&c->em[i]);
    free(c->pic);
    memset(c, 0, sizeof *c);
    c->id = -1;
}

int DCContactCreate(Contact **h) { NEW(h, Contact); (*h)->id = -1; return DC_OK; }
int DCContactDelete(Contact *c) { if (c) { contact_free(c); free(c); } return DC_OK; }
int DCContactGetId(Contact *c) { return c ? c->id : -1; }

#define CSTR(N, F) \
    const char *DCContactGet##N(Contact *c) { return c ? S(c->s[F]) : NULL; } \
    int DCContactSet##N(Contact *c, const char *v) { return c ? setstr(&c->s[F], v) : DC_PARAM; }
CSTR(GivenName, F_GIVEN) CSTR(GivenNameKana, F_GIVEN_KANA) CSTR(FamilyName, F_FAMILY)
CSTR(FamilyNameKana, F_FAMILY_KANA) CSTR(Organization, F_ORG) CSTR(WebUrl, F_URL)
CSTR(BirthDay, F_BIRTHDAY) CSTR(Memo, F_MEMO)

int DCContactGetAddress(Contact *c, Sub *a) { return c && a ? setstr(&a->label, c->s[F_ADDRESS]) : DC_PARAM; }
int DCContactSetAddress(Contact *c, Sub *a) { return c && a ? setstr(&c->s[F_ADDRESS], a->label) : DC_PARAM; }

static int sub_add(Sub *v, int *n, Sub *s)
{
    if (!s || *n >= MAXSUB) return DC_PARAM;
    int r = sub_copy(&v[*n], s);
    v[(*n)++].id = -1;  /* a new entry; Set keeps the id of the entry it replaces */
    return r;
}

static int sub_get(Sub *v, int n, int i, Sub *s) { return i < 0 || i >= n ? DC_PARAM : sub_copy(s, &v[i]); }

static int sub_set(Sub *v, int n, int i, Sub *s)
{
    if (i < 0 || i >= n || !s) return DC_PARAM;
    int id = v[i].id, r = sub_copy(&v[i], s);
    v[i].id = id;
    return r;
}

static int sub_remove(Sub *v, int *n, int i)
{
    if (i < 0 || i >= *n) return DC_PARAM;
    sub_free(&v[i]);
    memmove(&v[i], &v[i + 1], (--*n - i) * sizeof *v);
    memset(&v[*n], 0, sizeof *v);
    return DC_OK;
}

int DCContactGetPhoneCount(Contact *c) { return c ? c->nph : 0; }
int DCContactAddPhone(Contact *c, Sub *s) { return c ? sub_add(c->ph, &c->nph, s) : DC_PARAM; }
int DCContactGetPhone(Contact *c, int i, Sub *s) { return c ? sub_get(c->ph, c->nph, i, s) : DC_PARAM; }
int DCContactSetPhone(Contact *c, int i, Sub *s) { return c ? sub_set(c->ph, c->nph, i, s) : DC_PARAM; }
int DCContactRemovePhone(Contact *c, int i) { return c ? sub_remove(c->ph, &c->nph, i) : DC_PARAM; }
int DCContactGetEmailCount(Contact *c) { return c ? c->nem : 0; }
int DCContactAddEmail(Contact *c, Sub *s) { return c ? sub_add(c->em, &c->nem, s) : DC_PARAM; }
int DCContactGetEmail(Contact *c, int i, Sub *s) { return c ? sub_get(c->em, c->nem, i, s) : DC_PARAM; }
int DCContactSetEmail(Contact *c, int i, Sub *s) { return c ? sub_set(c->em, c->nem, i, s) : DC_PARAM; }
int DCContactRemoveEmail(Contact *c, int i) { return c ? sub_remove(c->em, &c->nem, i) : DC_PARAM; }

int DCContactHasFreePhone(Contact *c)
{
    char k[128];
    for (int i = 0; c && i < c->nph; i++)
        if (canon(c->ph[i].text, k, sizeof k) >= 0 && isfree(unprefix(k))) return 1;
    return 0;
}

/* No picture = NULL. */
const unsigned char *DCContactGetPicture(Contact *c) { return c && c->npic ? c->pic : NULL; }
int DCContactGetPictureBytes(Contact *c) { return c ? c->npic : 0; }

int DCContactSetPicture(Contact *c, const unsigned char *data, int n)
{
    if (!c) return DC_PARAM;
    free(c->pic);
    c->pic = NULL;
    c->npic = 0;
    if (n <= 0 || !data) return DC_OK;
    if (!(c->pic = malloc(n))) return DC_NOMEM;
    memcpy(c->pic, data, n);
    c->npic = n;
    return DC_OK;
}

/* ---- index ranges: A-Z = letter, kana rows 0x201-0x20A, 0x300 digits, 0x400 other ---- */
static char *readkey(char **s)
{
    char b[1024];
    snprintf(b, sizeof b, "%s%s", S(s[F_FAMILY_KANA]), S(s[F_GIVEN_KANA]));
    if (!*b) snprintf(b, sizeof b, "%s%s", S(s[F_FAMILY]), S(s[F_GIVEN]));
    if (!*b) snprintf(b, sizeof b, "%s", S(s[F_ORG]));
    return normtext(b);
}

static int range_of(const char *k)
{
    static const int row[] = {0x304B, 0x3055, 0x305F, 0x306A, 0x306F, 0x307E, 0x3083, 0x3089, 0x308E, 0x3097};
    const unsigned char *p = (const unsigned char *)S(k);
    int c = *p;
    if (c >= 'A' && c <= 'Z') return c;
    if (c >= '0' && c <= '9') return 0x300;
    if (c == 0xE3) c = (p[1] & 0x3F) << 6 | (p[2] & 0x3F) | 0x3000;
    for (int i = 0; c >= 0x3041 && i < 10; i++)
        if (c < row[i]) return 0x201 + i;
    return 0x400;
}

int DCContactGetIndexRange(Contact *c)
{
    if (!c) return -1;
    char *k = readkey(c->s);
    int r = range_of(k);
    free(k);
    return r;
}

static int inrange(int r, int q)
{
    if (r == q) return 1;
    if (r < 'A' || r > 'Z') return 0;
    if (q == 0x100) return 1;
    const char *g = q > 0x140 && q < 0x15A ? strchr("ADGJMPTZ", q - 0x100) : NULL;
    return g && g[1] && r >= *g && r < g[1];
}

/* ---- contact list of one group (a snapshot: deletes do not shift it) ---- */
typedef struct { int id, range, check; char *key; } Item;
static Item *list;
static int nlist;

void list_clear(void)
{
    for (int i = 0; i < nlist; i++) free(list[i].key);
    free(list);
    list = NULL;
    nlist = 0;
}

static int rank(int r) { return r >= 0x201 && r <= 0x20A ? r - 0x201 : r >= 'A' && r <= 'Z' ? 10 + r - 'A' : r == 0x300 ? 36 : 37; }

static int cmp(const void *a, const void *b)
{
    const Item *x = a, *y = b;
    int d = rank(x->range) - rank(y->range);
    if (!d) d = strcmp(x->key, y->key);
    return d ? d : x->id - y->id;
}

/* Members of a group as SQL over contact; ?1 = group id. */
static const char *gwhere(Group *g)
{
    static const char *w[] = {"1", "id NOT IN (SELECT contact FROM member)",
        "id IN (SELECT contact FROM phone WHERE dcfree(value))", "id IN (SELECT contact FROM member WHERE grp=?1)"};
    return w[g->type >= 0 && g->type <= G_CUSTOM ? g->type : G_CUSTOM];
}

int DCContactBookSetupContact(Group *g)
{
    char sql[256];
    if (!g) return DC_PARAM;
    list_clear();
    snprintf(sql, sizeof sql, "SELECT id,given,given_kana,family,family_kana,org FROM contact WHERE %s", gwhere(g));
    sqlite3_stmt *st = q(sql, "i", g->id);
    if (!st) return DC_DB;
    while (sqlite3_step(st) == SQLITE_ROW) {
        char *s[NF] = {0};
        Item *n = realloc(list, (nlist + 1) * sizeof *list);
        if (!n) break;
        list = n;
        for (int i = 0; i < 5; i++) s[i] = (char *)sqlite3_column_text(st, i + 1);
        n = &list[nlist++];
        n->id = sqlite3_column_int(st, 0);
        n->key = readkey(s);
        n->range = range_of(n->key);
        n->check = 0;
    }
    sqlite3_finalize(st);
    qsort(list, nlist, sizeof *list, cmp);
    return DC_OK;
}

int DCContactBookClearContact(void) { list_clear(); return DC_OK; }
int DCContactBookGetContactCount(void) { return nlist; }
int DCContactBookGetContact(int i, Contact *c) { return i < 0 || i >= nlist || !c ? DC_PARAM : contact_load(c, list[i].id); }

int DCContactBookFindIndex(int range)
{
    for (int i = 0; i < nlist; i++)
        if (inrange(list[i].range, range)) return i;
    return -1;
}

int DCContactBookGetIndexHead(int range) { return DCContactBookFindIndex(range); }

/* Marks list entries whose names, organisation or phone numbers contain the filter. */
int DCContactBookSetContactCheckByString(const char *f)
{
    char d[128];
    char *nf = normtext(f);
    int dig = canon(f, d, sizeof d) > 0;
    if (!nf) return DC_NOMEM;
    for (int i = 0; i < nlist; i++) {
        sqlite3_stmt *st = q("SELECT family||given||' '||family||' '||given||' '||given||' '||family||' '||family_kana"
            "||given_kana||' '||org||' '||(SELECT ifnull(group_concat(value||' '||ifnull(dckey(value),''),' '),'')"
            " FROM phone WHERE contact=?1) FROM contact WHERE id=?1", "i", list[i].id);
        char *t = normtext(st && sqlite3_step(st) == SQLITE_ROW ? (const char *)sqlite3_column_text(st, 0) : "");
        list[i].check = t && (strstr(t, nf) || (dig && strstr(t, d)));
        free(t);
        sqlite3_finalize(st);
    }
    free(nf);
    return DC_OK;
}

int DCContactBookGetContactCheck(int i) { return i < 0 || i >= nlist ? 0 : list[i].check; }

/* ---- storage of one contact ---- */
static void subs_load(Sub *v, int *n, const char *t, int id)
{
    char sql[96];
    snprintf(sql, sizeof sql, "SELECT id,label,value FROM %s WHERE contact=? ORDER BY pos", t);
    sqlite3_stmt *st = q(sql, "i", id);
    for (*n = 0; st && *n < MAXSUB && sqlite3_step(st) == SQLITE_ROW; ++*n) {
        v[*n].id = sqlite3_column_int(st, 0);
        setstr(&v[*n].label, (const char *)sqlite3_column_text(st, 1));
        setstr(&v[*n].text, (const char *)sqlite3_column_text(st, 2));
    }
    sqlite3_finalize(st);
}

int contact_load(Contact *c, int id)
{
    sqlite3_stmt *st = q("SELECT given,given_kana,family,family_kana,org,url,birthday,memo,address,picture"
                         " FROM contact WHERE id=?", "i", id);
    if (!st) return DC_DB;
    if (sqlite3_step(st) != SQLITE_ROW) { sqlite3_finalize(st); return DC_NOTFOUND; }
    contact_free(c);
    c->id = id;
    for (int i = 0; i < NF; i++) setstr(&c->s[i], (const char *)sqlite3_column_text(st, i));
    const void *p = sqlite3_column_blob(st, NF);
    int n = sqlite3_column_bytes(st, NF);
    if (p && n > 0 && (c->pic = malloc(n))) memcpy(c->pic, p, c->npic = n);
    sqlite3_finalize(st);
    subs_load(c->ph, &c->nph, "phone", id);
    subs_load(c->em, &c->nem, "email", id);
    return DC_OK;
}

/* Keeps the ids of entries that already belong to the contact. */
static int subs_save(Sub *v, int n, const char *t, int cid)
{
    char sql[128];
    int keep[MAXSUB] = {-1, -1, -1}, r = DC_OK;
    for (int i = 0; i < n; i++) {
        snprintf(sql, sizeof sql, "UPDATE %s SET pos=?1,label=?2,value=?3 WHERE id=?4 AND contact=?5", t);
        if (v[i].id <= 0 || run(sql, "issii", i, v[i].label, v[i].text, v[i].id, cid) || !sqlite3_changes(db)) {
            snprintf(sql, sizeof sql, "INSERT INTO %s(contact,pos,label,value) VALUES(?,?,?,?)", t);
            if (run(sql, "iiss", cid, i, v[i].label, v[i].text)) r = DC_DB;
            v[i].id = (int)sqlite3_last_insert_rowid(db);
        }
        keep[i] = v[i].id;
    }
    snprintf(sql, sizeof sql, "DELETE FROM %s WHERE contact=? AND id NOT IN (?,?,?)", t);
    return run(sql, "iiii", cid, keep[0], keep[1], keep[2]) ? DC_DB : r;
}

/* Call between begin() and commit(). */
int contact_save(Contact *c, int insert)
{
    sqlite3_stmt *st = q(insert ? "INSERT INTO contact(given,given_kana,family,family_kana,org,url,birthday,memo,address,"
        "picture,id) VALUES(?,?,?,?,?,?,?,?,?,?,NULL)" : "UPDATE contact SET given=?,given_kana=?,family=?,family_kana=?,"
        "org=?,url=?,birthday=?,memo=?,address=?,picture=? WHERE id=?", NULL);
    if (!st) return DC_DB;
    for (int i = 0; i < NF; i++) sqlite3_bind_text(st, i + 1, S(c->s[i]), -1, SQLITE_STATIC);
    if (c->npic) sqlite3_bind_blob(st, NF + 1, c->pic, c->npic, SQLITE_STATIC);
    if (!insert) sqlite3_bind_int(st, NF + 2, c->id);
    int rc = sqlite3_step(st);
    sqlite3_finalize(st);
    if (rc != SQLITE_DONE) return DC_DB;
    if (insert) c->id = (int)sqlite3_last_insert_rowid(db);
    else if (!sqlite3_changes(db)) return DC_NOTFOUND;
    int r = subs_save(c->ph, c->nph, "phone", c->id) | subs_save(c->em, c->nem, "email", c->id);
    return r ? DC_DB : run("DELETE FROM onetouch WHERE contact=?1 AND phone NOT IN (SELECT id FROM phone WHERE contact=?1)",
                           "i", c->id);
}

int DCContactBookInsertContact(Contact *c) { if (!c) return DC_PARAM; begin(); return commit(contact_save(c, 1)); }
int DCContactBookUpdateContact(Contact *c) { if (!c) return DC_PARAM; begin(); return commit(contact_save(c, 0)); }
int DCContactBookRetrieveContact(int id, Contact *c) { return c ? contact_load(c, id) : DC_PARAM; }

int DCContactBookDeleteContact(Contact *c)
{
    if (!c) return DC_PARAM;
    if (qint("SELECT count(*) FROM contact WHERE id=?", "i", c->id) <= 0) return DC_NOTFOUND;
    begin();
    return commit(run("DELETE FROM contact WHERE id=?1;DELETE FROM phone WHERE contact=?1;DELETE FROM email WHERE contact=?1;"
        "DELETE FROM member WHERE contact=?1;DELETE FROM onetouch WHERE contact=?1;"
        "UPDATE recent SET contact=-1 WHERE contact=?1;", "i", c->id));
}

/* Matches any stored phone whatever its hyphens, +81 or 184/186 prefix. */
int DCContactBookFindContactByPhoneNumber(const char *number, Contact *c)
{
    char k[128];
    if (!c) return DC_PARAM;
    if (canon(number, k, sizeof k) < 0) return DC_NOTFOUND;
    int id = qint("SELECT contact FROM phone WHERE dckey(value)=? ORDER BY contact LIMIT 1", "s", unprefix(k));
    return id < 0 ? DC_NOTFOUND : contact_load(c, id);
}

/* ---- groups: index 0 = all, free dial, then custom, stand-alone last (built in, empty labels) ---- */
int DCContactGroupCreate(Group **h) { NEW(h, Group); (*h)->id = -1; (*h)->type = G_CUSTOM; return DC_OK; }
int DCContactGroupDelete(Group *g) { if (g) { free(g->label); free(g); } return DC_OK; }
int DCContactGroupGetId(Group *g) { return g ? g->id : -1; }
int DCContactGroupGetType(Group *g) { return g ? g->type : G_CUSTOM; }
const char *DCContactGroupGetLabel(Group *g) { return g ? S(g->label) : NULL; }
int DCContactGroupSetLabel(Group *g, const char *v) { return g ? setstr(&g->label, v) : DC_PARAM; }
int DCContactGroupGetColor(Group *g) { return g ? g->color : 0; }
int DCContactGroupSetColor(Group *g, int color) { if (!g) return DC_PARAM; g->color = color; return DC_OK; }

int DCContactBookSetupGroup(void) { return db ? DC_OK : DC_STATE; }
int DCContactBookClearGroup(void) { return db ? DC_OK : DC_STATE; }

int DCContactBookGetGroupCount(void)
{
    int n = qint("SELECT count(*) FROM grp", NULL);
    return n < 0 ? 0 : n;
}

int DCContactBookGetGroup(int i, Group *g)
{
    if (!g || i < 0) return DC_PARAM;
    sqlite3_stmt *st = q("SELECT id,type,color,label FROM grp ORDER BY (type=1)*4+type, id LIMIT 1 OFFSET ?", "i", i);
    int r = !st ? DC_DB : sqlite3_step(st) != SQLITE_ROW ? DC_PARAM : DC_OK;
    if (!r) {
        g->id = sqlite3_column_int(st, 0);
        g->type = sqlite3_column_int(st, 1);
        g->color = sqlite3_column_int(st, 2);
        r = setstr(&g->label, (const char *)sqlite3_column_text(st, 3));
    }
    sqlite3_finalize(st);
    return r;
}

int DCContactBookInsertGroup(Group *g)
{
    if (!g) return DC_PARAM;
    lock();
    if (run("INSERT INTO grp(type,label,color) VALUES(3,?,?)", "si", g->label, g->color)) return unlock(DC_DB);
    g->id = (int)sqlite3_last_insert_rowid(db);
    g->type = G_CUSTOM;
    return unlock(DC_OK);
}

int DCContactBookUpdateGroup(Group *g)
{
    if (!g) return DC_PARAM;
    lock();
    if (run("UPDATE grp SET label=?,color=? WHERE id=?", "sii", g->label, g->color, g->id)) return unlock(DC_DB);
    return unlock(sqlite3_changes(db) ? DC_OK : DC_NOTFOUND);
}

/* Only custom groups can be deleted. */
static int group_del(int id)
{
    if (qint("SELECT count(*) FROM grp WHERE id=? AND type=3", "i", id) <= 0) return DC_PARAM;
    return run("DELETE FROM grp WHERE id=?1;DELETE FROM member WHERE grp=?1;", "i", id);
}

int DCContactBookDeleteGroup(Group *g) { return g ? group_del(g->id) : DC_PARAM; }
int DCContactBookDeleteGroupByIndex(int i) { return group_del(qint("SELECT id FROM grp ORDER BY (type=1)*4+type, id LIMIT 1 OFFSET ?", "i", i)); }

int DCContactBookGetContactCountInGroup(Group *g)
{
    char sql[160];
    if (!g) return 0;
    snprintf(sql, sizeof sql, "SELECT count(*) FROM contact WHERE %s", gwhere(g));
    int n = qint(sql, "i", g->id);
    return n < 0 ? 0 : n;
}

int DCContactJoinGroup(Contact *c, Group *g)
{
    if (!c || !g || g->type != G_CUSTOM || c->id <= 0) return DC_PARAM;
    return run("INSERT OR IGNORE INTO member(contact,grp) VALUES(?,?)", "ii", c->id, g->id);
}

int DCContactLeaveGroup(Contact *c, Group *g)
{
    if (!c || !g) return DC_PARAM;
    return run("DELETE FROM member WHERE contact=? AND grp=?", "ii", c->id, g->id);
}

int DCContactIsInGroup(Contact *c, Group *g)
{
    char sql[180];
    if (!c || !g) return 0;
    snprintf(sql, sizeof sql, "SELECT count(*) FROM contact WHERE id=?2 AND %s", gwhere(g));
    return qint(sql, "ii", g->id, c->id) > 0;
}

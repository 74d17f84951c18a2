/* Stands in for DataCommon.dll (src/DataCommon.cs): life cycle, SQLCipher file, language, time base, config. */
#define _GNU_SOURCE
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <time.h>
#include "dc.h"

sqlite3 *db;
static char *path, *pass;
static int lang;
static long long toff;
/* Config calls also come from thread-pool threads: the lock keeps them out of transactions and rowid reads. */
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;

const char *S(const char *s) { return s ? s : ""; }

int setstr(char **dst, const char *v)
{
    char *n = strdup(S(v));
    if (!n) return DC_NOMEM;
    free(*dst);
    *dst = n;
    return DC_OK;
}

int put(char *out, int n, const char *s)
{
    if (!out || n <= 0) return DC_PARAM;
    if ((int)strlen(s) >= n) return DC_BUFFER;
    strcpy(out, s);
    return DC_OK;
}

/* fmt: i = int, l = long long, s = text, b = blob (pointer, length); parameters are ?1, ?2, ... */
static void bindv(sqlite3_stmt *st, const char *fmt, va_list ap)
{
    for (int i = 1; fmt && *fmt; fmt++, i++) {
        if (*fmt == 'i') sqlite3_bind_int(st, i, va_arg(ap, int));
        else if (*fmt == 'l') sqlite3_bind_int64(st, i, va_arg(ap, long long));
        else if (*fmt == 's') sqlite3_bind_text(st, i, S(va_arg(ap, const char *)), -1, SQLITE_TRANSIENT);
        else {
            const void *p = va_arg(ap, const void *);
            int n = va_arg(ap, int);
            if (n > 0) sqlite3_bind_blob(st, i, p, n, SQLITE_TRANSIENT);
        }
    }
}

static sqlite3_stmt *vq(const char *sql, const char **tail, const char *fmt, va_list ap)
{
    sqlite3_stmt *st = NULL;
    if (!db || sqlite3_prepare_v2(db, sql, -1, &st, tail) != SQLITE_OK) return NULL;
    if (st) bindv(st, fmt, ap);
    return st;
}

sqlite3_stmt *q(const char *sql, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    sqlite3_stmt *st = vq(sql, NULL, fmt, ap);
    va_end(ap);
    return st;
}

/* Runs every statement in sql, each with the same parameters. */
int run(const char *sql, const char *fmt, ...)
{
    int rc = SQLITE_DONE;
    while (rc == SQLITE_DONE && sql && *sql) {
        va_list ap;
        va_start(ap, fmt);
        sqlite3_stmt *st = vq(sql, &sql, fmt, ap);
        va_end(ap);
        if (!st) return DC_DB;
        rc = sqlite3_step(st);
        if (rc == SQLITE_ROW) rc = SQLITE_DONE;
        sqlite3_finalize(st);
    }
    return rc == SQLITE_DONE ? DC_OK : DC_DB;
}

/* First column of the first row, or -1. */
int qint(const char *sql, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    sqlite3_stmt *st = vq(sql, NULL, fmt, ap);
    va_end(ap);
    int r = st && sqlite3_step(st) == SQLITE_ROW ? sqlite3_column_int(st, 0) : -1;
    sqlite3_finalize(st);
    return r;
}

void lock(void) { pthread_mutex_lock(&mu); }
int unlock(int r) { pthread_mutex_unlock(&mu); return r; }
void begin(void) { lock(); run("BEGIN", NULL); }
int commit(int r) { run(r ? "ROLLBACK" : "COMMIT", NULL); return unlock(r); }

int DCInitialize(void) { return DC_OK; }

int DCCleanup(void)
{
    free(path);
    free(pass);
    path = pass = NULL;
    return DC_OK;
}

int DCSetLang(int l) { if (l != 0 && l != 1) return DC_PARAM; lang = l; return DC_OK; }
int DCGetLang(void) { return lang; }

static long long wallnow(void)
{
    time_t t = time(NULL);
    struct tm tm;
    localtime_r(&t, &tm);
    return timegm(&tm);
}

/* "yyyyMMddHHmmss" of the server; DCTimeGet then runs from it as local wall-clock seconds. */
int DCTimeInitialize(const char *s)
{
    struct tm tm = {0};
    if (!s || sscanf(s, "%4d%2d%2d%2d%2d%2d", &tm.tm_year, &tm.tm_mon, &tm.tm_mday,
                     &tm.tm_hour, &tm.tm_min, &tm.tm_sec) != 6) return DC_PARAM;
    toff = 0;
    if (tm.tm_year < 1970) return DC_OK;
    tm.tm_year -= 1900;
    tm.tm_mon--;
    toff = timegm(&tm) - wallnow();
    return DC_OK;
}

long long DCTimeGet(void) { return wallnow() + toff; }

/* The program passes a Windows path; its folders are the ones Mono (MONO_IOMAP) made from it. */
int DCDatabaseSetFilePath(const char *p)
{
    if (!p || !*p || setstr(&path, p)) return DC_PARAM;
    for (char *c = path; *c; c++)
        if (*c == '\\') *c = '/';
    return DC_OK;
}
int DCDatabaseSetPassphrase(const char *p) { return p ? setstr(&pass, p) : DC_PARAM; }

static const char *SCHEMA =
    "CREATE TABLE IF NOT EXISTS config(key TEXT PRIMARY KEY, value TEXT);"
    "CREATE TABLE IF NOT EXISTS grp(id INTEGER PRIMARY KEY AUTOINCREMENT, type INT, label TEXT, color INT);"
    "CREATE TABLE IF NOT EXISTS contact(id INTEGER PRIMARY KEY AUTOINCREMENT, given, given_kana, family,"
    " family_kana, org, url, birthday, memo, address, picture BLOB);"
    "CREATE TABLE IF NOT EXISTS phone(id INTEGER PRIMARY KEY AUTOINCREMENT, contact INT, pos INT, label, value);"
    "CREATE TABLE IF NOT EXISTS email(id INTEGER PRIMARY KEY AUTOINCREMENT, contact INT, pos INT, label, value);"
    "CREATE TABLE IF NOT EXISTS member(contact INT, grp INT, PRIMARY KEY(contact, grp));"
    "CREATE TABLE IF NOT EXISTS recent(id INTEGER PRIMARY KEY AUTOINCREMENT, dir INT, type INT, duration INT,"
    " callback INT, contact INT, dt, number);"
    "CREATE TABLE IF NOT EXISTS onetouch(id INTEGER PRIMARY KEY AUTOINCREMENT, pos INT, contact INT, phone INT, number);"
    "CREATE TABLE IF NOT EXISTS bill(month INTEGER PRIMARY KEY, calls INT, seconds INT, advantage INT, total INT);"
    "INSERT OR IGNORE INTO grp VALUES(1,0,'',0),(2,1,'',0),(3,2,'',0);";

static int keyed(sqlite3 *d) { return !pass || sqlite3_key(d, pass, (int)strlen(pass)) == SQLITE_OK; }

int DCDatabaseOpen(void)
{
    if (db) return DC_OK;
    if (!path) return DC_STATE;
    if (sqlite3_open_v2(path, &db, SQLITE_OPEN_READWRITE | SQLITE_OPEN_CREATE | SQLITE_OPEN_FULLMUTEX, NULL) == SQLITE_OK
        && keyed(db) && sqlite3_exec(db, "SELECT count(*) FROM sqlite_master", NULL, NULL, NULL) == SQLITE_OK
        && sqlite3_exec(db, SCHEMA, NULL, NULL, NULL) == SQLITE_OK) {
        sql_funcs(db);
        return DC_OK;
    }
    sqlite3_close(db);
    db = NULL;
    return DC_DB;
}

/* Upgrades a file written by an older SQLCipher format in place. */
int DCDatabaseMigrate(void)
{
    sqlite3 *m = NULL;
    sqlite3_stmt *st = NULL;
    int ok = 0;
    if (!path) return DC_STATE;
    if (sqlite3_open_v2(path, &m, SQLITE_OPEN_READWRITE, NULL) == SQLITE_OK && keyed(m)
        && sqlite3_prepare_v2(m, "PRAGMA cipher_migrate", -1, &st, NULL) == SQLITE_OK)
        ok = sqlite3_step(st) == SQLITE_ROW && sqlite3_column_int(st, 0) == 0;
    sqlite3_finalize(st);
    sqlite3_close(m);
    return ok ? DC_OK : DC_DB;
}

int DCDatabaseClose(void)
{
    if (!db) return DC_STATE;
    lock();
    list_clear();
    sqlite3_close(db);
    db = NULL;
    return unlock(DC_OK);
}

int DCConfigGetValue(const char *key, char *buf, int n)
{
    if (!db) return DC_STATE;
    if (!key || !buf || n <= 0) return DC_PARAM;
    lock();
    sqlite3_stmt *st = q("SELECT value FROM config WHERE key=?", "s", key);
    int r = !st ? DC_DB : sqlite3_step(st) != SQLITE_ROW ? DC_NOTFOUND
          : put(buf, n, S((const char *)sqlite3_column_text(st, 0)));
    sqlite3_finalize(st);
    return unlock(r);
}

int DCConfigSetValue(const char *key, const char *value)
{
    if (!db) return DC_STATE;
    if (!key) return DC_PARAM;
    lock();
    return unlock(run("INSERT OR REPLACE INTO config VALUES(?,?)", "ss", key, value));
}

int DCStringLen(const char *p) { return p ? (int)strlen(p) : 0; }

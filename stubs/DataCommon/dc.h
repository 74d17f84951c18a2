/* Stands in for the native data store DataCommon.dll (src/DataCommon.cs): shared declarations. */
#ifndef DC_H
#define DC_H
#define SQLITE_HAS_CODEC 1
#include <sqlcipher/sqlite3.h>
#include <pthread.h>

#define HID __attribute__((visibility("hidden")))
enum { DC_OK = 0, DC_PARAM = -3, DC_STATE = -4, DC_NOMEM = -6, DC_BUFFER = -7, DC_NOTFOUND = -8,
       DC_DB = -100, DC_FNF = -21, DC_FWRITE = -22, DC_FREAD = -23 };
enum { G_ALL, G_STANDALONE, G_FREE, G_CUSTOM };
enum { F_GIVEN, F_GIVEN_KANA, F_FAMILY, F_FAMILY_KANA, F_ORG, F_URL, F_BIRTHDAY, F_MEMO, F_ADDRESS, NF };
#define MAXSUB 3

typedef struct { int id; char *label, *text, *tmp; } Sub;  /* phone, e-mail or address (label only) */
typedef struct { int id; char *s[NF]; Sub ph[MAXSUB], em[MAXSUB]; int nph, nem; unsigned char *pic; int npic; } Contact;
typedef struct { int id, type, color; char *label; } Group;

extern HID sqlite3 *db;
HID const char *S(const char *s);
HID int setstr(char **dst, const char *v);
HID int put(char *out, int n, const char *s);
HID sqlite3_stmt *q(const char *sql, const char *fmt, ...);
HID int run(const char *sql, const char *fmt, ...);
HID int qint(const char *sql, const char *fmt, ...);
HID void lock(void);
HID int unlock(int r);
HID void begin(void);
HID int commit(int r);
HID int canon(const char *in, char *out, int n);
HID const char *unprefix(const char *c);
HID int isfree(const char *k);
HID char *normtext(const char *s);
HID void sub_free(Sub *s);
HID void contact_free(Contact *c);
HID int contact_load(Contact *c, int id);
HID int contact_save(Contact *c, int insert);
HID void list_clear(void);
HID void sql_funcs(sqlite3 *d);
long long DCTimeGet(void);
#endif

/* Stands in for DataCommon.dll (src/DataCommon.cs): CSV import and export of contacts.
   UTF-8, a header line, then one contact per line; fields quoted as in RFC 4180. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "dc.h"

#define NCOL 21
static const char HDR[] = "FamilyName,GivenName,FamilyNameKana,GivenNameKana,Organization,"
    "Phone1Label,Phone1,Phone2Label,Phone2,Phone3Label,Phone3,Email1Label,Email1,Email2Label,Email2,Email3Label,Email3,"
    "Address,WebUrl,Birthday,Memo\r\n";

static char **fld(Contact *c, int j)
{
    static const char head[] = {F_FAMILY, F_GIVEN, F_FAMILY_KANA, F_GIVEN_KANA, F_ORG}, tail[] = {F_ADDRESS, F_URL, F_BIRTHDAY, F_MEMO};
    if (j < 5) return &c->s[(int)head[j]];
    if (j < 17) {
        Sub *s = j < 11 ? &c->ph[(j - 5) / 2] : &c->em[(j - 11) / 2];
        return (j - 5) % 2 ? &s->text : &s->label;
    }
    return &c->s[(int)tail[j - 17]];
}

int DCCsvExport(const char *path)
{
    Contact c = {0};
    int n = 0;
    FILE *f;
    if (!db) return DC_STATE;
    if (!path || !(f = fopen(path, "wb"))) return DC_FWRITE;
    fputs(HDR, f);
    sqlite3_stmt *st = q("SELECT id FROM contact ORDER BY id", NULL);
    while (st && sqlite3_step(st) == SQLITE_ROW) {
        if (contact_load(&c, sqlite3_column_int(st, 0))) continue;
        for (int j = 0; j < NCOL; j++) {
            const char *s = S(*fld(&c, j));
            if (strpbrk(s, ",\"\r\n")) {
                fputc('"', f);
                for (; *s; s++) {
                    if (*s == '"') fputc('"', f);
                    fputc(*s, f);
                }
                fputc('"', f);
            } else fputs(s, f);
            fputs(j < NCOL - 1 ? "," : "\r\n", f);
        }
        n++;
    }
    sqlite3_finalize(st);
    contact_free(&c);
    return fclose(f) ? DC_FWRITE : n;
}

/* Next field of *pp, unquoted in place; *end is set at the end of a line. */
static char *field(char **pp, int *end)
{
    char *p = *pp, *o = p, *s = p;
    if (*p == '"')
        for (p++; *p; ) {
            if (*p == '"' && p[1] != '"') { p++; break; }
            if (*p == '"') p++;
            *o++ = *p++;
        }
    while (*p && *p != ',' && *p != '\r' && *p != '\n') *o++ = *p++;
    *end = *p != ',';
    if (*p == '\r' && p[1] == '\n') p++;
    if (*p) p++;
    *o = 0;
    *pp = p;
    return s;
}

static void compact(Sub *v, int *n)
{
    int k = 0;
    for (int i = 0; i < MAXSUB; i++)
        if (v[i].text && *v[i].text) {
            if (k != i) v[k] = v[i], memset(&v[i], 0, sizeof *v);
            v[k++].id = -1;
        } else sub_free(&v[i]);
    *n = k;
}

int DCCsvImport(const char *path)
{
    FILE *f;
    long len;
    int n = 0, rec = 0, r = DC_OK;
    if (!db) return DC_STATE;
    if (!path || !(f = fopen(path, "rb"))) return DC_FNF;
    char *buf = fseek(f, 0, SEEK_END) || (len = ftell(f)) < 0 || fseek(f, 0, SEEK_SET) ? NULL : malloc(len + 1);
    if (!buf || fread(buf, 1, len, f) != (size_t)len) { fclose(f); free(buf); return DC_FREAD; }
    fclose(f);
    buf[len] = 0;
    char *p = buf + (strncmp(buf, "\xEF\xBB\xBF", 3) ? 0 : 3);
    begin();
    while (*p && !r) {
        Contact c = {0};
        int end = 0, any = 0;
        for (int j = 0; !end; j++) {
            char *s = field(&p, &end);
            any |= *s != 0;
            if (j < NCOL) setstr(fld(&c, j), s);
        }
        compact(c.ph, &c.nph);
        compact(c.em, &c.nem);
        if (rec++ && any && !(r = contact_save(&c, 1))) n++;
        contact_free(&c);
    }
    free(buf);
    return commit(r) ? DC_DB : n;
}

/* Stands in for DataCommon.dll (src/DataCommon.cs): phone-number rules and text folding. */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include "dc.h"

static int u8(const unsigned char **pp)
{
    const unsigned char *p = *pp;
    int c = *p, n = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    if (!c) return 0;
    if (n) c &= 0x3F >> n;
    for (p++; n-- && (*p & 0xC0) == 0x80; p++) c = c << 6 | (*p & 0x3F);
    *pp = p;
    return c;
}

static char *u8put(char *o, int c)
{
    if (c < 0x80) *o++ = c;
    else if (c < 0x800) *o++ = 0xC0 | c >> 6, *o++ = 0x80 | (c & 0x3F);
    else if (c < 0x10000) *o++ = 0xE0 | c >> 12, *o++ = 0x80 | (c >> 6 & 0x3F), *o++ = 0x80 | (c & 0x3F);
    else *o++ = 0xF0 | c >> 18, *o++ = 0x80 | (c >> 12 & 0x3F), *o++ = 0x80 | (c >> 6 & 0x3F), *o++ = 0x80 | (c & 0x3F);
    return o;
}

/* Half-width katakana U+FF66..U+FF9D as hiragana. */
static const char HALF[] = "をぁぃぅぇぉゃゅょっーあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわん";

/* Folds text for sorting and search: full-width ASCII to ASCII, upper case, katakana to hiragana. */
char *normtext(const char *s)
{
    const unsigned char *p = (const unsigned char *)S(s);
    char *r = malloc(strlen((const char *)p) + 4), *o = r;
    int c;
    if (!r) return NULL;
    while ((c = u8(&p))) {
        if (c >= 0xFF01 && c <= 0xFF5E) c -= 0xFEE0;
        if (c >= 'a' && c <= 'z') c -= 32;
        else if (c >= 0x30A1 && c <= 0x30F6) c -= 0x60;
        else if (c >= 0xFF66 && c <= 0xFF9D) {
            const unsigned char *h = (const unsigned char *)HALF + 3 * (c - 0xFF66);
            c = u8(&h);
        }
        o = u8put(o, c);
    }
    *o = 0;
    return r;
}

/* Dialable form: digits + * # only, "+81" -> "0", other "+" -> "010"; -1 for text that is no number. */
int canon(const char *in, char *out, int n)
{
    const unsigned char *p = (const unsigned char *)in;
    char t[128];
    int len = 0, c;
    if (!in) return -1;
    while ((c = u8(&p))) {
        if (c >= 0xFF01 && c <= 0xFF5E) c -= 0xFEE0;
        if ((c >= '0' && c <= '9') || c == '+' || c == '*' || c == '#') {
            if (len >= (int)sizeof t - 1) return -1;
            t[len++] = c;
        } else if (!(c < 0x80 && strchr(" -().", c)) && !(c >= 0x2010 && c <= 0x2015) && c != 0x2212 && c != 0x30FC)
            return -1;
    }
    t[len] = 0;
    const char *pre = "", *rest = t;
    if (!strncmp(t, "+81", 3)) pre = "0", rest = t + 3;
    else if (*t == '+') pre = "010", rest = t + 1;
    if (!len || (int)(strlen(pre) + strlen(rest)) >= n) return -1;
    return snprintf(out, n, "%s%s", pre, rest);
}

/* Skips the caller-id prefix 184 (hide) or 186 (show). */
const char *unprefix(const char *c)
{
    return strlen(c) > 3 && (!strncmp(c, "184", 3) || !strncmp(c, "186", 3)) ? c + 3 : c;
}

int isfree(const char *k) { return !strncmp(k, "0120", 4) || !strncmp(k, "0800", 4); }

/* SQL: dckey(number) = lookup key (dialable form without prefix), dcfree(number) = free dial. */
static void sqlkey(sqlite3_context *cx, int n, sqlite3_value **v)
{
    char c[128];
    (void)n;
    if (canon((const char *)sqlite3_value_text(v[0]), c, sizeof c) < 0) sqlite3_result_null(cx);
    else if (sqlite3_user_data(cx)) sqlite3_result_int(cx, isfree(unprefix(c)));
    else sqlite3_result_text(cx, unprefix(c), -1, SQLITE_TRANSIENT);
}

void sql_funcs(sqlite3 *d)
{
    sqlite3_create_function(d, "dckey", 1, SQLITE_UTF8, NULL, sqlkey, NULL, NULL);
    sqlite3_create_function(d, "dcfree", 1, SQLITE_UTF8, d, sqlkey, NULL, NULL);
}

/* Display form: 090-1234-5678, 03-1234-5678, 045-123-4567, 0120-123-456, 0800-123-4567, 010-..., prefix "184-". */
int DCPhoneTransformNumber(const char *in, char *out, int n)
{
    char c[128], o[160];
    if (canon(in, c, sizeof c) < 0) return DC_PARAM;
    const char *d = unprefix(c);
    int L = strlen(d), a = 0, b = 0, pl = (int)(d - c);
    if ((L == 10 && (!strncmp(d, "0120", 4) || !strncmp(d, "0570", 4))) || (L == 11 && !strncmp(d, "0800", 4))) a = 4, b = 3;
    else if (L == 11 && d[0] == '0' && strchr("256789", d[1]) && d[2] == '0') a = 3, b = 4;
    else if (L == 10 && d[0] == '0' && d[1] != '0') a = strchr("36", d[1]) ? 2 : 3, b = 6 - a;
    if (a) snprintf(o, sizeof o, "%.*s%s%.*s-%.*s-%s", pl, c, pl ? "-" : "", a, d, b, d + a, d + a + b);
    else if (L > 3 && !strncmp(d, "010", 3)) snprintf(o, sizeof o, "%.*s%s010-%s", pl, c, pl ? "-" : "", d + 3);
    else snprintf(o, sizeof o, "%s", c);
    return put(out, n, o);
}

int DCPhoneNormalizeNumber(const char *in, char *out, int n)
{
    char c[128];
    return canon(in, c, sizeof c) < 0 ? DC_PARAM : put(out, n, c);
}

/* User part = the number itself: a 184 (hide) or 186 (show) the user typed is taken off and decides
   isAnonymous; otherwise beAnonymous does, which callers set to 1 for "show caller id"
   (MainForm.editCallNumber). The privacy travels apart, to the engine. */
int DCPhoneMakeUserPart(const char *in, int beAnonymous, int *isAnonymous, char *out, unsigned len)
{
    char c[128];
    if (canon(in, c, sizeof c) < 0) return DC_PARAM;
    const char *k = unprefix(c);
    if (isAnonymous) *isAnonymous = k != c ? c[2] == '4' : !beAnonymous;
    return put(out, (int)len, k);
}

/* Domestic numbers of the right length (11 digits for 050/070/080/090/020/060 and 0800, else 10) and 010 international. */
int DCPhoneIsApproved(const char *in)
{
    char c[128];
    if (canon(in, c, sizeof c) < 0) return 0;
    const char *k = unprefix(c);
    int L = strlen(k);
    if ((int)strspn(k, "0123456789") != L || L < 3 || k[0] != '0') return 0;
    if (k[1] == '1' && k[2] == '0') return L >= 8 && L <= 20;
    if (k[1] == '0') return 0;
    return L == ((strchr("256789", k[1]) && k[2] == '0') || !strncmp(k, "0800", 4) ? 11 : 10);
}

int DCPhoneIsFree(const char *in)
{
    char c[128];
    return canon(in, c, sizeof c) >= 0 && isfree(unprefix(c));
}

/* Charge of one call in 1/100 yen: plans below 2000 are this service, others a carrier's standard rate. */
int DCBillCheck(unsigned *amount, const char *number, int plan, unsigned sec)
{
    char c[128];
    unsigned unit = 30, price = 2100;
    if (!amount || canon(number, c, sizeof c) < 0) return DC_PARAM;
    const char *k = unprefix(c);
    if (isfree(k)) price = 0;
    else if (plan < 2000) {
        int mobile = strlen(k) == 11 && k[0] == '0' && strchr("789", k[1]) && k[2] == '0';
        unit = mobile ? 60 : 180;
        price = mobile ? 1600 : 800;
    }
    *amount = (sec + unit - 1) / unit * price;
    return DC_OK;
}

/* Stands in for CallControlLib.dll, the native SIP/RTP call engine driven by src/CallControl.cs.
   No sound or network: registration and calls are simulated, callbacks come from our own thread.
   Incoming call: a UDP datagram with the caller's number to 127.0.0.1:$CALLCONTROL_STUB_PORT;
   a second datagram while it rings cancels it. The datagram "drop" reports the registration as
   lost, as a gateway that stops answering would. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <sys/socket.h>

typedef void (*reg_cb)(int, int, int);
typedef void (*call_cb)(int, const char *, int, int);
typedef void (*err_cb)(int);
typedef void (*log_cb)(const char *);

enum { OK = 0, E_STATE = 2, E_PARAM = 3, E_INIT = 4, E_FILE = 7, E_NAME = 8 };
enum { CS_IDLE = 1, CS_IN = 2, CS_OUT = 3, CS_CONN = 4 };
enum { EV_CALLING = 1, EV_RINGING = 2, EV_INCOMING = 3, EV_CONNECTED = 5, EV_DISC = 6, EV_REJECTED = 7 };
enum { REG_ING = 1, REG_DONE = 2, REG_EXPIRED = 3, REG_DISC = 6 };
#define CAUSE_NORMAL 16
#define DEV "DefaultDevice"
#define NPROP 33
#define STRPROPS (1u << 1 | 1u << 2 | 1u << 4 | 1u << 5 | 1u << 6 | 1u << 7 | 1u << 8 | 1u << 25)

typedef struct ev { struct ev *next; long due; int call, state, p1, p2; char num[64]; } ev;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv;
static ev *queue;
static reg_cb on_reg;
static call_cb on_call;
static int inited, once, running, started, reg, cstate = CS_IDLE, held, muted, busy, testcall, presend;
static char number[64];
static long conn_ms;
static int vol[2] = { 50, 50 };
static int iprop[NPROP];
static char sprop[NPROP][260];
static struct rec { FILE *f; long t; } rec, callrec;

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000;
}

static void *worker(void *arg);

/* Queues an event due in ms milliseconds, behind events due no later (caller holds mu). */
static void post(int call, int state, const char *num, int p1, int p2, int ms)
{
    ev *e = calloc(1, sizeof *e), **pp = &queue;
    e->due = now_ms() + ms; e->call = call; e->state = state; e->p1 = p1; e->p2 = p2;
    snprintf(e->num, sizeof e->num, "%s", num ? num : "");
    while (*pp && (*pp)->due <= e->due) pp = &(*pp)->next;
    e->next = *pp; *pp = e;
    pthread_t t;
    if (running) pthread_cond_signal(&cv);
    else if (!pthread_create(&t, NULL, worker, NULL)) { running = 1; pthread_detach(t); }
}

/* Drops pending events of one kind (call or registration). */
static void drop(int call)
{
    for (ev **pp = &queue; *pp;) {
        ev *e = *pp;
        if (e->call == call) { *pp = e->next; free(e); } else pp = &e->next;
    }
}

/* Ends the current call locally: pending progress is dropped, DISCONNECTED follows. */
static void end_call(int p1, int p2)
{
    drop(1);
    post(1, EV_DISC, number, p1, p2, 50);
    cstate = CS_IDLE; held = muted = 0;
}

/* Delivers due events; exits when the queue is empty, so no thread the runtime attached to
   outlives the events (Mono waits for such threads at exit). */
static void *worker(void *arg)
{
    pthread_mutex_lock(&mu);
    while (queue) {
        long t = now_ms();
        if (queue->due > t) {
            struct timespec ts;
            clock_gettime(CLOCK_MONOTONIC, &ts);
            long ns = ts.tv_nsec + (queue->due - t) * 1000000L;
            ts.tv_sec += ns / 1000000000L; ts.tv_nsec = ns % 1000000000L;
            pthread_cond_timedwait(&cv, &mu, &ts);
            continue;
        }
        ev e = *queue;
        free(queue); queue = e.next;
        if (!e.call) reg = e.state;
        else if (e.state == EV_CONNECTED && cstate == CS_OUT) { cstate = CS_CONN; conn_ms = t; }
        reg_cb r = on_reg; call_cb c = on_call;
        pthread_mutex_unlock(&mu);
        if (e.call && c) c(e.state, e.num, e.p1, e.p2);
        else if (!e.call && r) r(e.state, e.p1, e.p2);
        pthread_mutex_lock(&mu);
    }
    running = 0;
    pthread_mutex_unlock(&mu);
    return arg;
}

/* Incoming calls from outside: datagram = caller's number; a second one while ringing = cancel;
   "drop" = registration lost (WAIT_RETRY, RETRY_NEW, 408). */
static void *listener(void *arg)
{
    int s = (int)(intptr_t)arg;
    char buf[64];
    for (;;) {
        ssize_t n = recv(s, buf, sizeof buf - 1, 0);
        if (n < 0) continue;
        while (n > 0 && (unsigned char)buf[n - 1] <= ' ') n--;
        buf[n] = 0;
        pthread_mutex_lock(&mu);
        if (!strcmp(buf, "drop")) {
            if (inited && started) { drop(0); post(0, REG_EXPIRED, NULL, 1, 408, 0); }
        } else if (inited && cstate == CS_IN) {
            drop(1);
            post(1, EV_REJECTED, number, CAUSE_NORMAL, 487, 0);
            cstate = CS_IDLE;
        } else if (inited && cstate == CS_IDLE && reg == REG_DONE && !busy && n > 0) {
            snprintf(number, sizeof number, "%s", buf);
            post(1, EV_INCOMING, number, 0, 0, 0);
            cstate = CS_IN;
        }
        pthread_mutex_unlock(&mu);
    }
    return NULL;
}

/* Binds the incoming-call port named by CALLCONTROL_STUB_PORT, once it is set. */
static void listen_port(void)
{
    static int bound;
    pthread_t t;
    const char *p = getenv("CALLCONTROL_STUB_PORT");
    int port = p ? atoi(p) : 0;
    if (bound || port <= 0 || port > 65535) return;
    int s = socket(AF_INET, SOCK_DGRAM, 0);
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(port) };
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (s < 0 || bind(s, (struct sockaddr *)&a, sizeof a) < 0) { perror("CallControlLib stub: UDP bind"); if (s >= 0) close(s); return; }
    if ((bound = !pthread_create(&t, NULL, listener, (void *)(intptr_t)s))) pthread_detach(t);
}

static int empty(const char *s) { return !s || !*s; }
static int is_dev(const char *s) { return s && !strcmp(s, DEV); }

int CCInitialize(reg_cb r, call_cb c, err_cb te, err_cb re, log_cb l)
{
    pthread_mutex_lock(&mu);
    on_reg = r; on_call = c;
    if (!once) {
        pthread_condattr_t ca;
        pthread_condattr_init(&ca);
        pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
        pthread_cond_init(&cv, &ca);
        once = 1;
    }
    listen_port();
    inited = 1;
    pthread_mutex_unlock(&mu);
    return OK;
}

void CCTerminate(void)
{
    pthread_mutex_lock(&mu);
    drop(0); drop(1);
    on_reg = NULL; on_call = NULL;
    inited = started = reg = 0;
    cstate = CS_IDLE; held = muted = 0;
    pthread_mutex_unlock(&mu);
}

int CCStart(const char *addr, uint16_t port, const char *user, const char *pass, int codec)
{
    pthread_mutex_lock(&mu);
    int rc = inited ? OK : E_INIT;
    if (inited) {
        started = 1;
        drop(0);
        post(0, REG_ING, NULL, 0, 0, 50);
        if (empty(addr) || empty(user) || empty(pass)) post(0, REG_EXPIRED, NULL, 3, empty(addr) ? 503 : 401, 200);
        else post(0, REG_DONE, NULL, 1, 0, 200);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStop(void)
{
    pthread_mutex_lock(&mu);
    int rc = inited ? OK : E_INIT;
    if (inited && started) {
        started = 0;
        drop(0);
        post(0, REG_DISC, NULL, 2, 0, 50);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCCall(const char *num, int privacy)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : empty(num) || privacy < 0 || privacy > 1 ? E_PARAM
        : cstate != CS_IDLE || reg != REG_DONE ? E_STATE : OK;
    if (!rc) {
        snprintf(number, sizeof number, "%s", num);
        cstate = CS_OUT;
        post(1, EV_CALLING, number, 2, 0, 50);
        post(1, EV_RINGING, number, 1, 180, 300);
        post(1, EV_CONNECTED, number, 1, 200, 1500);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCConnect(void)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : cstate != CS_IN ? E_STATE : OK;
    if (!rc) {
        cstate = CS_CONN; conn_ms = now_ms();
        post(1, EV_CONNECTED, number, 2, 0, 50);
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCHangup(void)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : cstate == CS_IDLE ? E_STATE : OK;
    if (!rc) end_call(CAUSE_NORMAL, 0);
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCReject(int code)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : code < 400 || code > 699 ? E_PARAM : cstate != CS_IN ? E_STATE : OK;
    if (!rc) end_call(CAUSE_NORMAL, 0);
    pthread_mutex_unlock(&mu);
    return rc;
}

/* Flag setters that need a given call state. */
static int in_state(int *flag, int val, int ok)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : !ok ? E_STATE : OK;
    if (!rc) *flag = val;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCHold(const char *wav) { return in_state(&held, 1, cstate == CS_CONN && !held); }
int CCRetreive(void) { return in_state(&held, 0, cstate == CS_CONN && held); }
int CCSetMicMute(int f) { return in_state(&muted, f != 0, cstate == CS_OUT || cstate == CS_CONN); }
int CCSetBusy(int f) { return in_state(&busy, f != 0, 1); }
int CCStartPresendRtp(void) { return in_state(&presend, 1, 1); }
int CCStopPresendRtp(void) { return in_state(&presend, 0, 1); }
int CCStartTestCall(const char *addr, uint16_t port, const char *wav, const char *dev)
{
    return !empty(dev) && !is_dev(dev) ? E_NAME : in_state(&testcall, 1, !testcall);
}
int CCStopTestCall(void) { return in_state(&testcall, 0, testcall); }
int CCPreSleep(void) { return inited ? OK : E_INIT; }
int CCPostSleep(void) { return inited ? OK : E_INIT; }
int CCNetworkDisconnected(void) { return inited ? OK : E_INIT; }

int CCSendDtmf(char key)
{
    pthread_mutex_lock(&mu);
    int rc = !inited ? E_INIT : !key || !strchr("0123456789*#", key) ? E_PARAM : cstate != CS_CONN ? E_STATE : OK;
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCSetPropertyString(int id, const char *val)
{
    if (id < 1 || id >= NPROP || !(STRPROPS >> id & 1)) return E_PARAM;
    if ((id == 5 || id == 6) && !is_dev(val)) return E_NAME;
    pthread_mutex_lock(&mu);
    snprintf(sprop[id], sizeof sprop[id], "%s", val ? val : "");
    pthread_mutex_unlock(&mu);
    return OK;
}

int CCSetPropertyInt(int id, int val)
{
    if (id < 1 || id >= NPROP || id == 9 || STRPROPS >> id & 1) return E_PARAM;
    iprop[id] = val;
    return OK;
}

int CCGetRegistrationState(void) { return reg; }
int CCGetCallState(void) { return inited ? cstate : 0; }

int CCSetVolume(int type, const char *dev, int val)
{
    if (type < 0 || type > 1 || val < 0 || val > 100) return E_PARAM;
    if (!is_dev(dev)) return E_NAME;
    vol[type] = val;
    return OK;
}

int CCGetVolume(int type, const char *dev)
{
    return type < 0 || type > 1 ? -E_PARAM : !is_dev(dev) ? -E_NAME : vol[type];
}

int CCGetSoundDeviceCount(int type) { return type == 0 || type == 1; }

int CCGetSoundDeviceName(int type, int idx, char *buf, int max)
{
    if (type < 0 || type > 1 || idx != 0 || !buf || max <= (int)strlen(DEV)) return E_PARAM;
    strcpy(buf, DEV);
    return OK;
}

int CCGetLastTransportLocalAddress(char *buf, int max)
{
    if (!buf || max < 10) return E_PARAM;
    strcpy(buf, "127.0.0.1");
    return OK;
}

/* 8 kHz 16-bit mono PCM header for n data bytes. */
static void wav_header(FILE *f, uint32_t n)
{
    uint32_t v[] = { 36 + n, 16, 1 | 1 << 16, 8000, 16000, 2 | 16 << 16, n };
    rewind(f);
    fwrite("RIFF", 1, 4, f); fwrite(v, 4, 1, f); fwrite("WAVEfmt ", 1, 8, f);
    fwrite(v + 1, 4, 5, f); fwrite("data", 1, 4, f); fwrite(v + 6, 4, 1, f);
}

static int rec_start(struct rec *r, const char *file, int ok)
{
    pthread_mutex_lock(&mu);
    int rc = empty(file) ? E_PARAM : !ok || r->f ? E_STATE : OK;
    if (!rc && !(r->f = fopen(file, "wb"))) rc = E_FILE;
    if (!rc) { wav_header(r->f, 0); fflush(r->f); r->t = now_ms(); }
    pthread_mutex_unlock(&mu);
    return rc;
}

/* Fills the recorded time with silence and closes the file. */
static int rec_stop(struct rec *r)
{
    pthread_mutex_lock(&mu);
    int rc = r->f ? OK : E_STATE;
    if (r->f) {
        uint32_t n = (uint32_t)(now_ms() - r->t) * 16;
        wav_header(r->f, n);
        if (n) { fseek(r->f, 43 + n, SEEK_SET); fputc(0, r->f); }
        if (fclose(r->f)) rc = E_FILE;
        r->f = NULL;
    }
    pthread_mutex_unlock(&mu);
    return rc;
}

int CCStartRecording(const char *file, const char *dev)
{
    return !is_dev(dev) ? E_NAME : rec_start(&rec, file, 1);
}
int CCStopRecording(void) { return rec_stop(&rec); }
int CCStartCallRecording(const char *file) { return rec_start(&callrec, file, cstate == CS_CONN); }
int CCStopCallRecording(void) { return rec_stop(&callrec); }

/* RtpCount_t {sec, send, recv, lost}: packets since connect at the RTP interval. */
int CCGetRtpCount(uint32_t sec, uint16_t *cnt)
{
    if (!cnt) return E_PARAM;
    pthread_mutex_lock(&mu);
    int iv = iprop[18] > 0 ? iprop[18] : 20;
    uint16_t n = cstate == CS_CONN ? (uint16_t)((now_ms() - conn_ms) / iv) : 0;
    cnt[0] = (uint16_t)sec; cnt[1] = n; cnt[2] = n; cnt[3] = 0;
    pthread_mutex_unlock(&mu);
    return OK;
}

/*
 * STAND-IN for the HART modem and the field devices behind it, which these machines lack.
 * hartdev PATH [N] opens a pseudo-terminal, links PATH to it and answers HWork's frames there as
 * N pressure transmitters on one line: one device at poll address 0, several at 1..N
 * (multidrop). The first reports HART universal revision 5 (one-byte manufacturer and type),
 * the others revision 7 (two-byte type, manufacturer at bytes 17-18). A device answers only a
 * frame with a good checksum addressed to it, short (poll address) or long (unique address).
 * Each keeps its own state, so what a write command sets is what the next read returns. The
 * primary variable moves over time inside the sensor limits; the loop current and percent of
 * range follow it and the range unless command 40 fixes the current.
 * Manufacturer 250 and device types 1 / 64001 are this stand-in's own, named in src/INI.
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define MANUFACTURER 250
#define MAXDEV 15
/* units: kPa is the internal one */
#define KPA 12
#define DEGC 32
#define BAR 7
#define MA 39

typedef struct {
    int rev, poll, type, preambles;
    unsigned char id[3];
    unsigned char tag[6], descr[12], date[3], message[24], assembly[3];
    int units, transfer, alarm, protect;
    float urv, lrv, damping;          /* range in kPa */
    float offset, gain;               /* sensor trim: PV = raw * gain + offset */
    float dac4, dac20;                /* DAC trim corrections, mA */
    float fixed;                      /* fixed loop current, 0 = not fixed */
    int changed, cold;                /* configuration changed, cold start */
    double phase;
} Device;

static Device dev[MAXDEV];
static int ndev;
static const float SENSOR_LO = 0, SENSOR_HI = 400, MIN_SPAN = 10;   /* kPa */

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* kPa to one unit of the pressure units this device offers */
static float factor(int units)
{
    switch (units) {
    case 7: return 0.01f;         /* bar */
    case 8: return 10.0f;         /* mbar */
    case 10: return 0.0101972f;   /* kgf/cm2 */
    case 11: return 1000.0f;      /* Pa */
    case 237: return 0.001f;      /* MPa */
    case 6: return 0.1450377f;    /* psi */
    default: return 1.0f;         /* kPa */
    }
}

static int valid_units(int u)
{
    return u == KPA || u == 7 || u == 8 || u == 10 || u == 11 || u == 237 || u == 6;
}

static float pv(Device *d)
{
    double raw = 100 + 10 * d->poll + 20 * sin(now() / 5.0 + d->phase);
    return (float)(raw * d->gain + d->offset);
}

static float percent(Device *d, float p)
{
    float r;
    if (d->urv == d->lrv) return 0;
    r = (p - d->lrv) / (d->urv - d->lrv) * 100;
    if (d->transfer == 1) r = r > 0 ? sqrtf(r / 100) * 100 : 0;
    return r;
}

static float current(Device *d, int *saturated)
{
    float c;
    *saturated = 0;
    if (d->fixed != 0) return d->fixed;
    c = 4 + 16 * percent(d, pv(d)) / 100;
    if (c < 3.8f) { c = 3.8f; *saturated = 1; }
    if (c > 20.5f) { c = 20.5f; *saturated = 1; }
    return c;
}

static void put_float(unsigned char *p, float f)
{
    unsigned int u;
    memcpy(&u, &f, 4);
    p[0] = u >> 24; p[1] = u >> 16; p[2] = u >> 8; p[3] = u;
}

static float get_float(const unsigned char *p)
{
    unsigned int u = (unsigned)p[0] << 24 | p[1] << 16 | p[2] << 8 | p[3];
    float f;
    memcpy(&f, &u, 4);
    return f;
}

/* HART packed ASCII: six bits a character, four characters in three bytes */
static void pack(unsigned char *out, const char *s, int chars)
{
    int i;
    memset(out, 0, chars * 3 / 4);
    for (i = 0; i < chars; i++) {
        int c = i < (int)strlen(s) ? s[i] & 0x3F : 0x20;
        int bit;
        for (bit = 0; bit < 6; bit++)
            if (c & (0x20 >> bit)) out[(i * 6 + bit) / 8] |= 0x80 >> ((i * 6 + bit) % 8);
    }
}

static void factory(Device *d)
{
    d->units = KPA; d->transfer = 0; d->alarm = 0; d->protect = 0;
    d->urv = 250; d->lrv = 0; d->damping = 0.5f;
    d->offset = 0; d->gain = 1; d->dac4 = 0; d->dac20 = 0;
}

static void init(Device *d, int i)
{
    char text[40];
    memset(d, 0, sizeof *d);
    d->rev = i == 0 ? 5 : 7;
    d->poll = ndev == 1 ? 0 : i + 1;
    d->type = d->rev == 5 ? 1 : 64001;
    d->preambles = 5;
    d->id[0] = 0; d->id[1] = 0x10; d->id[2] = i + 1;
    snprintf(text, sizeof text, "PT-%d", i + 1);
    pack(d->tag, text, 8);
    pack(d->descr, "PRESSURE", 16);
    d->date[0] = 1; d->date[1] = 1; d->date[2] = 126;
    pack(d->message, "HWORK DEVICE STAND-IN", 32);
    d->assembly[2] = 100 + i;
    factory(d);
    d->cold = 1;
    d->phase = i;
}

/* the unique (long) address as HWork builds it from the command 0 reply */
static void long_address(Device *d, unsigned char *a)
{
    if (d->rev == 5) { a[0] = MANUFACTURER & 0x3F; a[1] = d->type; }
    else { a[0] = (d->type >> 8) & 0x3F; a[1] = d->type & 0xFF; }
    memcpy(a + 2, d->id, 3);
}

/* Carries out one command: fills data, returns the response code. */
static int command(Device *d, int cmd, const unsigned char *in, int n, unsigned char *out, int *len)
{
    float p = pv(d), f = factor(d->units), v, u, l;
    int sat, i;
    *len = 0;
    switch (cmd) {
    case 0:
        out[0] = 254;
        if (d->rev == 5) { out[1] = MANUFACTURER; out[2] = d->type; }
        else { out[1] = d->type >> 8; out[2] = d->type & 0xFF; }
        out[3] = d->preambles; out[4] = d->rev; out[5] = 1; out[6] = 3;
        out[7] = (2 << 3) | 0;          /* hardware revision 2, Bell 202 current */
        out[8] = 0;
        memcpy(out + 9, d->id, 3);
        *len = 12;
        if (d->rev >= 7) {
            out[12] = 5; out[13] = 4; out[14] = 0; out[15] = d->changed; out[16] = 0;
            out[17] = MANUFACTURER >> 8; out[18] = MANUFACTURER & 0xFF;
            out[19] = MANUFACTURER >> 8; out[20] = MANUFACTURER & 0xFF; out[21] = 1;
            *len = 22;
        }
        return 0;
    case 1:
        out[0] = d->units; put_float(out + 1, p * f); *len = 5; return 0;
    case 2:
        put_float(out, current(d, &sat)); put_float(out + 4, percent(d, p)); *len = 8; return 0;
    case 3:
        put_float(out, current(d, &sat));
        out[4] = d->units; put_float(out + 5, p * f);
        out[9] = DEGC; put_float(out + 10, 21.5f + d->poll);
        out[14] = BAR; put_float(out + 15, p * factor(BAR));
        out[19] = MA; put_float(out + 20, current(d, &sat));
        *len = 24; return 0;
    case 6:
        if (n < 1) return 5;
        if (in[0] > 63) return 2;
        d->poll = in[0]; out[0] = in[0]; *len = 1; d->changed = 1; return 0;
    case 12: memcpy(out, d->message, 24); *len = 24; return 0;
    case 13:
        memcpy(out, d->tag, 6); memcpy(out + 6, d->descr, 12); memcpy(out + 18, d->date, 3);
        *len = 21; return 0;
    case 14:
        memcpy(out, d->id, 3); out[3] = d->units;
        put_float(out + 4, SENSOR_HI * f); put_float(out + 8, SENSOR_LO * f); put_float(out + 12, MIN_SPAN * f);
        *len = 16; return 0;
    case 15:
        out[0] = d->alarm; out[1] = d->transfer; out[2] = d->units;
        put_float(out + 3, d->urv * f); put_float(out + 7, d->lrv * f); put_float(out + 11, d->damping);
        out[15] = d->protect; out[16] = MANUFACTURER; *len = 17; return 0;
    case 16: memcpy(out, d->assembly, 3); *len = 3; return 0;
    case 38: d->changed = 0; return 0;
    case 41: return 0;
    case 42: d->fixed = 0; d->cold = 1; return 0;
    case 48:
        memset(out, 0, 8);
        if (p < SENSOR_LO || p > SENSOR_HI) out[0] |= 0x01;
        if (d->fixed != 0) out[0] |= 0x02;
        if (d->cold) out[0] |= 0x04;
        if (d->changed) out[0] |= 0x08;
        *len = 8; return 0;
    case 40:
        if (n < 4) return 5;
        v = get_float(in);
        if (v != 0 && v < 3.8f) return 4;
        if (v > 21.0f) return 3;
        d->fixed = v; put_float(out, v); *len = 4; return 0;
    }
    /* the write commands below */
    if (d->protect) return 7;
    switch (cmd) {
    case 17: if (n < 24) return 5; memcpy(d->message, in, 24); break;
    case 18: if (n < 21) return 5; memcpy(d->tag, in, 6); memcpy(d->descr, in + 6, 12); memcpy(d->date, in + 18, 3); break;
    case 19: if (n < 3) return 5; memcpy(d->assembly, in, 3); break;
    case 34:
        if (n < 4) return 5;
        v = get_float(in);
        if (v < 0) return 4;
        if (v > 60) return 3;
        d->damping = v; break;
    case 35:
        if (n < 9) return 5;
        u = get_float(in + 1) / factor(in[0]); l = get_float(in + 5) / factor(in[0]);
        if (l > SENSOR_HI) return 9;
        if (l < SENSOR_LO) return 10;
        if (u > SENSOR_HI) return 11;
        if (u < SENSOR_LO) return 12;
        if (u == l) return 29;
        d->urv = u; d->lrv = l; d->changed = 1;
        memcpy(out, in, 9); *len = 9;
        return fabsf(u - l) < MIN_SPAN ? 14 : 0;
    case 36: case 37:
        if (p > SENSOR_HI) return 9;
        if (p < SENSOR_LO) return 10;
        if (cmd == 36) d->urv = p; else d->lrv = p;
        d->changed = 1; return 0;
    case 43: d->offset -= p; d->changed = 1; return 0;
    case 44: if (n < 1) return 5; if (!valid_units(in[0])) return 2; d->units = in[0]; break;
    case 45: case 46:
        if (n < 4) return 5;
        if (d->fixed == 0) return 9;
        v = get_float(in);
        if (cmd == 45) d->dac4 += 4 - v; else d->dac20 += 20 - v;
        break;
    case 47: if (n < 1) return 5; if (in[0] > 1) return 2; d->transfer = in[0]; break;
    case 59: if (n < 1) return 5; if (in[0] < 5) return 4; if (in[0] > 20) return 3; d->preambles = in[0]; break;
    case 129: factory(d); break;
    case 130: case 131:
        if (n < 5) return 5;
        if (!valid_units(in[0])) return 2;
        v = get_float(in + 1) / factor(in[0]);
        if (v > SENSOR_HI) return 9;
        if (v < SENSOR_LO) return 10;
        if (cmd == 131) d->offset += v - p;
        else { double raw = (p - d->offset) / d->gain; if (raw != 0) d->gain = (float)((v - d->offset) / raw); }
        break;
    default:
        return 64;  /* command not implemented */
    }
    d->changed = 1;
    for (i = 0; i < n && i < 32; i++) out[i] = in[i];
    *len = n < 32 ? n : 32;
    return 0;
}

static unsigned char status(Device *d)
{
    int sat;
    float p = pv(d);
    unsigned char s = 0;
    if (p < SENSOR_LO || p > SENSOR_HI) s |= 0x01;
    current(d, &sat);
    if (sat) s |= 0x04;
    if (d->fixed != 0) s |= 0x08;
    if (d->cold) s |= 0x20;
    if (d->changed) s |= 0x40;
    return s;
}

/* Parses one request frame; writes the reply of the device it addresses. */
static void answer(int fd, const unsigned char *b, int n)
{
    int i = 0, alen, cmd, cnt, k;
    unsigned char ks = 0, data[300], reply[400];
    const unsigned char *addr;
    Device *d = NULL;
    while (i < n && b[i] == 0xFF) i++;
    if (i < 2 || i >= n || (b[i] != 0x02 && b[i] != 0x82)) return;
    alen = b[i] == 0x82 ? 5 : 1;
    if (i + 1 + alen + 2 > n) return;
    addr = b + i + 1;
    cmd = b[i + 1 + alen];
    cnt = b[i + 2 + alen];
    if (i + 3 + alen + cnt >= n) return;
    for (k = i; k < i + 3 + alen + cnt; k++) ks ^= b[k];
    if (ks != b[i + 3 + alen + cnt]) return;
    for (k = 0; k < ndev && !d; k++) {
        unsigned char la[5];
        long_address(&dev[k], la);
        if (alen == 1 ? (addr[0] & 0x3F) == dev[k].poll && cmd == 0
                      : ((addr[0] & 0x3F) == la[0] && memcmp(addr + 1, la + 1, 4) == 0))
            d = &dev[k];
    }
    if (!d) return;
    {
        const unsigned char *in = b + i + 3 + alen;
        int len, rc, pos = 0;
        rc = command(d, cmd, in, cnt, data, &len);
        if (rc != 0 && rc != 14 && rc != 8) len = 0;   /* errors carry no data */
        for (k = 0; k < d->preambles; k++) reply[pos++] = 0xFF;
        reply[pos++] = alen == 5 ? 0x86 : 0x06;
        memcpy(reply + pos, addr, alen); pos += alen;
        reply[pos++] = cmd;
        reply[pos++] = len + 2;
        reply[pos++] = rc;
        reply[pos++] = status(d);
        memcpy(reply + pos, data, len); pos += len;
        ks = 0;
        for (k = d->preambles; k < pos; k++) ks ^= reply[k];
        reply[pos++] = ks;
        d->cold = 0;
        if (write(fd, reply, pos) < 0) perror("hartdev: write");
    }
}

int main(int argc, char **argv)
{
    int master, slave, i, n = 0;
    unsigned char buf[1024];
    struct termios t;
    if (argc < 2) { fprintf(stderr, "usage: hartdev PATH [N]\n"); return 2; }
    ndev = argc > 2 ? atoi(argv[2]) : 1;
    if (ndev < 1 || ndev > MAXDEV) { fprintf(stderr, "hartdev: N is 1..%d\n", MAXDEV); return 2; }
    for (i = 0; i < ndev; i++) init(&dev[i], i);

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) < 0 || unlockpt(master) < 0) { perror("hartdev: pty"); return 1; }
    /* Kept open so that the line stays up while HWork closes and reopens the port. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    if (slave < 0 || tcgetattr(slave, &t) < 0) { perror("hartdev: pty"); return 1; }
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(argv[1]);
    if (symlink(ptsname(master), argv[1]) < 0) { perror("hartdev: link"); return 1; }
    printf("hartdev: %d device(s) on %s -> %s\n", ndev, argv[1], ptsname(master));
    fflush(stdout);

    for (;;) {
        struct pollfd p = { master, POLLIN, 0 };
        /* A request ends with a pause of 20 ms. */
        int r = poll(&p, 1, n ? 20 : -1);
        if (r > 0) {
            ssize_t got = read(master, buf + n, sizeof buf - n);
            if (got > 0) n += got;
            if (n < (int)sizeof buf) continue;
        }
        if (n > 0) answer(master, buf, n);
        n = 0;
    }
}

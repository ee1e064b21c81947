/* Stand-in for FTDI's D2XX driver (FTD2XX.dll) with the I2C dongle (DC590 / DC1613 firmware) and the
   PMBus chips on its bus: a device, which can't be had here. Built on other systems as libFTD2XX.dll.so,
   the name Mono looks for beside the program for "FTD2XX.dll". It answers the D2XX calls the program
   makes, runs the dongle's ASCII commands as the program sends and parses them, and keeps each chip's
   registers as plain memory: a write stores, a read answers what is stored.
   Nothing is attached until a caller's own FTSIM_Attach call plugs a dongle in (the program never
   calls it; tests do): no environment, file or setting is read, so without that call no dongle is
   there, as with the driver on a machine with nothing plugged in. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR };
enum { KIND_BYTES, KIND_BLOCK, KIND_SENDBYTE };
#define MAXD 8
#define MAXC 16
#define MAXR 1024
#define MAXNVM 4096
#define GLOBAL -1
#define HANDLE_BASE 0x100
static uint32_t last_handle = HANDLE_BASE;    /* each open gets a handle of its own, as from the driver */

typedef struct { int used, page, code, kind, len; uint8_t d[256], mask; } reg_t; /* mask: a status register's SMBALERT mask */

typedef struct {
    int used, dongle, addr, pages, page;
    reg_t regs[MAXR], stored[MAXR];           /* registers; the copy STORE_USER_ALL keeps */
    int has_nvm, nvm_n, nvm_pos, nvm_size; uint16_t nvm_pack, nvm[MAXNVM]; /* nvm_n: words written since the erase */
    int sent_n; uint16_t sent[256];           /* the last commands written to the chip, for the caller */
    int mask_code;                            /* the status register an SMBALERT_MASK process call reads */
} chip_t;

typedef struct {
    int used, open, firmware, major, minor, ft_type, boot; uint32_t handle;
    char desc[64], serial[16], mfr[64];
    char msg[4096]; int msg_n;                /* the message being written, up to its NUL */
    char rx[65536]; int rx_head, rx_n;        /* replies waiting to be read */
    int fast_addr;                            /* slave address of the DC1613 fast commands */
    /* the bus: selected chip, direction, bytes since the address, command, read index, PEC */
    chip_t *sel; int in_txn, reading, nwritten, cmd, rpos, rlen; uint8_t crc, wbuf[260], rbuf[260];
} dongle_t;

static dongle_t dongles[MAXD];
static chip_t chips[MAXC];

static uint8_t crc8(uint8_t crc, uint8_t b)
{
    crc ^= b;
    for (int i = 0; i < 8; i++)
        crc = (uint8_t)(crc & 0x80 ? (crc << 1) ^ 0x07 : crc << 1);
    return crc;
}

static dongle_t *dongle_of(uint32_t h)
{
    for (int i = 0; i < MAXD; i++)
        if (dongles[i].open && dongles[i].handle == h)
            return &dongles[i];
    return NULL;
}

static void reply(dongle_t *d, const char *s)
{
    for (; *s && d->rx_n < (int)sizeof d->rx; s++, d->rx_n++)
        d->rx[(d->rx_head + d->rx_n) % sizeof d->rx] = *s;
}

static chip_t *chip_at(int dongle, int addr)
{
    for (int i = 0; i < MAXC; i++)
        if (chips[i].used && chips[i].dongle == dongle && chips[i].addr == addr)
            return &chips[i];
    return NULL;
}

/* The register of that page, else the global one; page 0xFF (all pages) reads page 0. */
static reg_t *find_reg(chip_t *c, int page, int code)
{
    reg_t *global = NULL;
    if (page == 0xFF)
        page = 0;
    for (int i = 0; i < MAXR; i++)
        if (c->regs[i].used && c->regs[i].code == code) {
            if (c->regs[i].page == page)
                return &c->regs[i];
            if (c->regs[i].page == GLOBAL)
                global = &c->regs[i];
        }
    return global;
}

static reg_t *new_reg(chip_t *c, int page, int code)
{
    for (int i = 0; i < MAXR; i++)
        if (c->regs[i].used && c->regs[i].page == page && c->regs[i].code == code)
            return &c->regs[i];
    for (int i = 0; i < MAXR; i++)
        if (!c->regs[i].used) {
            memset(&c->regs[i], 0, sizeof(reg_t));
            c->regs[i].used = 1, c->regs[i].page = page, c->regs[i].code = code;
            return &c->regs[i];
        }
    return NULL;
}

static int nvm_active(chip_t *c, int code) { return c->has_nvm && (code == 0xBD || code == 0xBE || code == 0xBF); }

/* The NVM locks again (MFR_EE_UNLOCK reads 0) once erased, or once its last word is written or read. */
static void nvm_lock(chip_t *c, int done)
{
    reg_t *r = done ? new_reg(c, GLOBAL, 0xBD) : NULL;
    if (r)
        r->kind = KIND_BYTES, r->len = 1, r->d[0] = 0;
}

/* PAGE, CLEAR_FAULTS, SMBALERT_MASK, STORE_USER_ALL and RESTORE_USER_ALL every chip has; others only when attached. */
static int known(chip_t *c, int code)
{
    return code == 0x00 || code == 0x03 || code == 0x1B || code == 0x15 || code == 0x16 || nvm_active(c, code) || find_reg(c, c->page, code);
}

/* A command ends with its data (without count or PEC): store it, or act on it. */
static void command_done(chip_t *c, int code, const uint8_t *data, int n)
{
    c->sent[c->sent_n++ % 256] = (uint16_t)code;
    if (code == 0x00) {
        if (n > 0)
            c->page = data[0];
    } else if (code == 0x03) {
        for (int i = 0; i < MAXR; i++)
            if (c->regs[i].used && c->regs[i].code >= 0x78 && c->regs[i].code <= 0x80)
                memset(c->regs[i].d, 0, c->regs[i].len);
    } else if (code == 0x1B) {                       /* SMBALERT_MASK write: status code, mask */
        reg_t *r = n >= 2 ? find_reg(c, c->page, data[0]) : NULL;
        if (r)
            r->mask = data[1];
    } else if (code == 0x15) {
        memcpy(c->stored, c->regs, sizeof c->regs);
    } else if (code == 0x16) {
        memcpy(c->regs, c->stored, sizeof c->regs);
    } else if (nvm_active(c, code)) {
        if (code == 0xBD)
            c->nvm_pos = 0;
        if (code == 0xBE && n > 0 && data[0] == 0x2B)
            c->nvm_n = 0, memset(c->nvm, 0xFF, sizeof c->nvm);
        if (code == 0xBF && n >= 2 && c->nvm_n < MAXNVM)
            c->nvm[c->nvm_n++] = (uint16_t)(data[0] | data[1] << 8);
        reg_t *r = code == 0xBD && n > 0 ? new_reg(c, GLOBAL, 0xBD) : NULL;
        if (r)                                       /* reads back the last unlock byte */
            r->kind = KIND_BYTES, r->len = 1, r->d[0] = data[n - 1];
        nvm_lock(c, code == 0xBE || (code == 0xBF && c->nvm_n == c->nvm_size));
    } else if (n > 0) {
        for (int i = 0; i < MAXR; i++) {
            reg_t *r = &c->regs[i];
            if (r->used && r->code == code && (r->page == GLOBAL || r->page == c->page || c->page == 0xFF)) {
                if (r->kind == KIND_BLOCK) {
                    r->len = data[0] < n ? data[0] : n - 1;
                    memcpy(r->d, data + 1, r->len);
                } else {
                    r->len = n;
                    memcpy(r->d, data, n);
                }
                if (r->page == GLOBAL || c->page != 0xFF)
                    break;
            }
        }
    }
}

/* What a read of the command answers (block: count first). */
static int read_buffer(chip_t *c, int code, uint8_t *out)
{
    if (code == 0x00) {
        out[0] = (uint8_t)c->page;
        return 1;
    }
    if (nvm_active(c, code) && code == 0xBF) {
        int p = c->nvm_pos++;
        uint16_t w = p == 0 ? c->nvm_pack : p == 1 ? (uint16_t)c->nvm_size : p - 2 < c->nvm_size ? c->nvm[p - 2] : 0xFFFF;
        out[0] = (uint8_t)w, out[1] = (uint8_t)(w >> 8);
        nvm_lock(c, p == c->nvm_size + 1);
        return 2;
    }
    if (code == 0x1B) {                              /* the process call's block: that status register's mask */
        reg_t *m = find_reg(c, c->page, c->mask_code);
        out[0] = 1, out[1] = m ? m->mask : 0;
        return m ? 2 : 0;
    }
    reg_t *r = find_reg(c, c->page, code);
    if (!r || r->kind == KIND_SENDBYTE)
        return 0;
    if (r->kind == KIND_BLOCK) {
        out[0] = (uint8_t)r->len;
        memcpy(out + 1, r->d, r->len);
        return r->len + 1;
    }
    memcpy(out, r->d, r->len);
    return r->len;
}

/* ---- the I2C bus ---- */

/* A write ends at a stop, or at a repeated start once data has followed the command. */
static void bus_finish_write(dongle_t *d, int stop)
{
    int ext = d->cmd > 0xFF, n = d->nwritten - 1 - ext; /* data bytes after the command */
    if (d->sel && !d->reading && n >= (stop ? 0 : 1)) {
        uint8_t *data = d->wbuf + 1 + ext, crc = crc8(0, (uint8_t)(d->sel->addr << 1));
        for (int i = 0; i < d->nwritten - 1; i++)
            crc = crc8(crc, d->wbuf[i]);
        reg_t *r = find_reg(d->sel, d->sel->page, d->cmd);
        int code = d->cmd, expect = code == 0x00 || code == 0xBD || code == 0xBE ? 1 : code == 0xBF ? 2
                 : !r ? -1 : r->kind == KIND_BLOCK ? data[0] + 1 : r->kind == KIND_SENDBYTE ? 0 : r->len;
        if (n > 0 && n - 1 == expect && data[n - 1] == crc) /* a trailing PEC byte is checked and dropped */
            n--;
        if (code == 0x1B && !stop)                   /* an SMBALERT_MASK process call: count, status code */
            d->sel->mask_code = data[n - 1];
        else
            command_done(d->sel, code, data, n);
    }
    d->nwritten = 0;
}

static void bus_start(dongle_t *d)
{
    bus_finish_write(d, 0);
    if (!d->in_txn)
        d->crc = 0;
    d->in_txn = 1;
    d->sel = NULL;
    d->nwritten = -1;                                 /* the next byte is the address */
}

static void bus_stop(dongle_t *d)
{
    bus_finish_write(d, 1);
    d->in_txn = 0;
    d->sel = NULL;
    d->nwritten = 0;
}

/* A byte the host writes; 0 when no chip acknowledges it. */
static int bus_write(dongle_t *d, uint8_t b)
{
    d->crc = crc8(d->crc, b);
    if (d->nwritten == -1) {
        d->sel = chip_at((int)(d - dongles), b >> 1);
        d->reading = b & 1;
        d->nwritten = 0;
        if (d->sel && d->reading) {
            d->rpos = 0;
            d->rlen = read_buffer(d->sel, d->cmd, d->rbuf);
        }
        return d->sel != NULL;
    }
    if (!d->sel || d->reading)
        return 0;
    if (d->nwritten < (int)sizeof d->wbuf)
        d->wbuf[d->nwritten] = b;
    d->nwritten++;
    if (d->nwritten == 1 || (d->nwritten == 2 && d->cmd == 0xFE)) {
        d->cmd = d->nwritten == 1 ? b : 0xFE00 | b;
        return b == 0xFE || known(d->sel, d->cmd);
    }
    return 1;
}

/* A byte the host reads: the register, then its PEC, then 0xFF. */
static uint8_t bus_read(dongle_t *d)
{
    uint8_t b = 0xFF;
    if (d->sel && d->reading)
        b = d->rpos < d->rlen ? d->rbuf[d->rpos] : d->rpos == d->rlen ? d->crc : 0xFF;
    d->rpos++;
    d->crc = crc8(d->crc, b);
    return b;
}

static int hexval(char c)
{
    return c >= '0' && c <= '9' ? c - '0' : c >= 'A' && c <= 'F' ? c - 'A' + 10 : c >= 'a' && c <= 'f' ? c - 'a' + 10 : -1;
}

static void reply_hex(dongle_t *d, uint8_t b)
{
    char s[3];
    snprintf(s, sizeof s, "%02X", b);
    reply(d, s);
}

/* Raw transaction: s start, 2 hex digits a byte written, Q/R read with ACK/NACK, p stop, P ping, Z end. */
static void run_raw(dongle_t *d, const char *m)
{
    if (m[0] == 's')                                  /* a message starting with a start is a new transaction */
        d->in_txn = 0;
    for (; *m; m++) {
        if (*m == 's') bus_start(d);
        else if (*m == 'p') bus_stop(d);
        else if (*m == 'Q' || *m == 'R') reply_hex(d, bus_read(d));
        else if (*m == 'P') reply(d, "P");
        else if (*m == 'Z') reply(d, ".");
        else if (hexval(m[0]) >= 0 && hexval(m[1]) >= 0) {
            if (!bus_write(d, (uint8_t)(hexval(m[0]) << 4 | hexval(m[1]))))
                reply(d, "R");
            m++;
        }
    }
}

/* DC1613 fast commands at the preset address: "<cmd>RZ" read, "<cmd>W<data>PZ" write, "<cmd>R" block read. */
static void run_fast(dongle_t *d, int cmd, const char *rest)
{
    int ok = (bus_start(d), bus_write(d, (uint8_t)(d->fast_addr << 1))) && bus_write(d, (uint8_t)cmd);
    if (*rest == 'W') {
        for (rest++; ok && hexval(rest[0]) >= 0 && hexval(rest[1]) >= 0; rest += 2)
            bus_write(d, (uint8_t)(hexval(rest[0]) << 4 | hexval(rest[1])));
        bus_stop(d);
        reply(d, ok ? "." : "R");
        return;
    }
    ok = ok && (bus_start(d), bus_write(d, (uint8_t)(d->fast_addr << 1 | 1)));
    int n = ok ? d->rlen : 0;
    for (int i = 0; i < n; i++)
        reply_hex(d, bus_read(d));
    bus_stop(d);
    if (strcmp(rest, "RZ") == 0)
        reply(d, ok ? "." : "R");
}

/* The bus scan: "<address decimal>A<command hex>P" per address, one line back each, N when not acknowledged. */
static int run_scan(dongle_t *d, const char *m)
{
    char out[4096] = "";
    while (*m) {
        char *end;
        long addr = strtol(m, &end, 10);
        if (end == m || end[0] != 'A' || hexval(end[1]) < 0 || hexval(end[2]) < 0 || end[3] != 'P')
            return 0;
        chip_t *c = chip_at((int)(d - dongles), (int)addr);
        strcat(out, c && known(c, hexval(end[1]) << 4 | hexval(end[2])) ? "A\n" : "N\n");
        m = end + 4;
    }
    reply(d, out);
    return 1;
}

/* The DC1613 batch poll, as the telemetry poll builds it: "wt<addr>" starts at that address byte, "wr<byte>"
   writes a byte (starting at the preset address when no transaction is open), "N<addr>" restarts at that
   address byte, "n" reads a byte and "r" a word (restarting at the preset address for reading when not
   reading), then stops. Each read gives its bytes in hex, bus order, or "!" when not acknowledged; the
   readings are joined by "e" and end with "\r\n". */
static void run_batch(dongle_t *d, const char *m)
{
    int ok = 1, first = 1;
    for (d->in_txn = 0; *m; m++) {
        char *end;
        if (*m == 'w' || *m == 'N') {
            int start = *m == 'N' || m[1] == 't';
            long b = strtol(m + (*m == 'N' ? 1 : 2), &end, 16);
            if (!start && !d->in_txn)
                bus_start(d), ok = bus_write(d, (uint8_t)(d->fast_addr << 1));
            if (start)
                bus_start(d);
            ok = bus_write(d, (uint8_t)b) && ok;
            m = end - 1;
        } else if (*m == 'n' || *m == 'r') {
            if (!d->reading || !d->sel)
                bus_start(d), ok = bus_write(d, (uint8_t)(d->fast_addr << 1 | 1)) && ok;
            reply(d, first ? "" : "e");
            first = 0;
            uint8_t lo = bus_read(d), hi = *m == 'r' ? bus_read(d) : 0;
            if (!ok) reply(d, "!");
            else { reply_hex(d, lo); if (*m == 'r') reply_hex(d, hi); }
            bus_stop(d);
            ok = 1;
        }
    }
    reply(d, "\r\n");
}

static void run_message(dongle_t *d, const char *m)
{
    size_t n = strlen(m);
    char s[128];
    int cmd, used;
    if (n == 0)
        return;
    if (d->boot) {
        if (strcmp(m, "n") == 0) snprintf(s, sizeof s, "V%02X.%02X\n", d->major, d->minor), reply(d, s);
        else if (strcmp(m, "Rl") == 0) d->boot = 0;
        else if (strcmp(m, "\r\n") == 0) reply(d, "\r\n");
        return;
    }
    if (strcmp(m, "a") == 0) reply(d, "a\n");
    else if (strcmp(m, "u") == 0) reply(d, d->firmware == 1 ? "DC590 Ver D\n" : d->firmware == 2 ? "Unrecognized command\n" : "DC590 Ver C\n");
    else if (strcmp(m, "n!\n") == 0) reply(d, "n\n");
    else if (strcmp(m, "N!\n") == 0) reply(d, "N\n");
    else if (strcmp(m, "@1\n") == 0) reply(d, d->firmware == 1 ? "Eeprom\n" : d->firmware == 2 ? "Please enter Charger\n" : "?\n");
    else if (strcmp(m, "I") == 0) {
        snprintf(s, sizeof s, "%s,%.16s,%d,%d,0,0,0\n", d->firmware == 0 ? "DC590" : "DC1613", d->serial, d->major, d->minor);
        reply(d, s);
    }
    else if (strcmp(m, "Q") == 0) reply(d, "00");
    else if (strcmp(m, "1A5P") == 0) reply(d, "P");
    else if (strcmp(m, "Bl") == 0) d->boot = 1, reply(d, "BL");
    else if (strcmp(m, "\r\n") == 0 || strcmp(m, "M3\r\n") == 0) reply(d, "\r\n");
    else if (strncmp(m, "D0 A ", 5) == 0) d->fast_addr = (int)strtol(m + 5, NULL, 16);
    else if (n > 5 && strcmp(m + n - 5, " 0 ii") == 0) reply(d, ".");
    else if (m[0] == 'R' && m[n - 1] != 'Z') return;  /* chip select, GPIO and bit-bang pins */
    else if (strchr("sQRp", m[0])) run_raw(d, m);
    else if (sscanf(m, "%2x%n", &cmd, &used) == 1 && (strcmp(m + used, "RZ") == 0 || strcmp(m + used, "R") == 0 || m[used] == 'W'))
        run_fast(d, cmd, m + used);
    else if (m[0] == 'w' || m[0] == 'N') run_batch(d, m);
    else run_scan(d, m);
}

/* ---- the D2XX calls ---- */

uint32_t FT_CreateDeviceInfoList(uint64_t *num)
{
    *num = 0;
    for (int i = 0; i < MAXD; i++)
        *num += (uint64_t)dongles[i].used;
    return FT_OK;
}

static dongle_t *nth_dongle(uint32_t index)
{
    for (int i = 0; i < MAXD; i++)
        if (dongles[i].used && index-- == 0)
            return &dongles[i];
    return NULL;
}

uint32_t FT_GetDeviceInfoDetail(uint32_t index, uint32_t *flags, uint32_t *type, uint32_t *id, uint32_t *loc, char *serial, char *desc)
{
    dongle_t *d = nth_dongle(index);
    if (!d)
        return FT_DEVICE_NOT_FOUND;
    *flags = (uint32_t)d->open, *type = (uint32_t)d->ft_type, *id = 0x04036015, *loc = (uint32_t)(d - dongles + 1);
    strncpy(serial, d->serial, 16), strncpy(desc, d->desc, 64);
    return FT_OK;
}

uint32_t FT_OpenEx(const char *arg, uint32_t flags, uint32_t *handle)
{
    *handle = 0;
    for (int i = 0; i < MAXD; i++)
        if (dongles[i].used && strcmp(flags == 1 ? dongles[i].serial : dongles[i].desc, arg) == 0) {
            if (dongles[i].open)
                return FT_DEVICE_NOT_OPENED;
            dongles[i].open = 1, dongles[i].msg_n = 0, dongles[i].rx_n = 0;
            *handle = dongles[i].handle = ++last_handle;
            return FT_OK;
        }
    return FT_DEVICE_NOT_FOUND;
}

uint32_t FT_Close(uint32_t h)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    d->open = 0;
    return FT_OK;
}

uint32_t FT_Write(uint32_t h, const uint8_t *p, uint32_t n, uint32_t *written)
{
    dongle_t *d = dongle_of(h);
    *written = 0;
    if (!d)
        return FT_INVALID_HANDLE;
    if (!d->used)
        return FT_IO_ERROR;
    for (uint32_t i = 0; i < n; i++) {
        if (p[i] == 0) {
            d->msg[d->msg_n] = 0;
            run_message(d, d->msg);
            d->msg_n = 0;
        } else if (d->msg_n < (int)sizeof d->msg - 1)
            d->msg[d->msg_n++] = (char)p[i];
    }
    *written = n;
    return FT_OK;
}

uint32_t FT_Read(uint32_t h, uint8_t *p, uint32_t n, uint32_t *got)
{
    dongle_t *d = dongle_of(h);
    *got = 0;
    if (!d)
        return FT_INVALID_HANDLE;
    if (!d->used)
        return FT_IO_ERROR;
    for (; *got < n && d->rx_n > 0; (*got)++, d->rx_n--, d->rx_head = (d->rx_head + 1) % (int)sizeof d->rx)
        p[*got] = (uint8_t)d->rx[d->rx_head];
    return FT_OK;
}

uint32_t FT_GetStatus(uint32_t h, uint64_t *rx, uint64_t *tx, uint64_t *ev)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    *rx = (uint64_t)d->rx_n, *tx = 0, *ev = 0;
    return d->used ? FT_OK : FT_IO_ERROR;
}

uint32_t FT_Purge(uint32_t h, uint32_t mask)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    if (mask & 1)
        d->rx_n = 0;
    if (mask & 2)
        d->msg_n = 0;
    return FT_OK;
}

/* FT_GetDeviceInfo of the open device, for the managed wrapper's description and type. */
uint32_t FT_GetDeviceInfo(uint32_t h, uint32_t *type, uint32_t *id, char *serial, char *desc, void *dummy)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    *type = (uint32_t)d->ft_type, *id = 0x04036015;
    strncpy(serial, d->serial, 16), strncpy(desc, d->desc, 64);
    return FT_OK;
}

typedef struct { uint16_t vid, pid; char *mfr, *mfr_id, *desc, *serial; } program_data_t;

uint32_t FT_EE_Read(uint32_t h, program_data_t *pd)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    if (pd->mfr) strcpy(pd->mfr, d->mfr);
    if (pd->desc) strcpy(pd->desc, d->desc);
    if (pd->serial) strcpy(pd->serial, d->serial);
    return FT_OK;
}

uint32_t FT_EE_ReadEx(uint32_t h, program_data_t *pd, char *mfr, char *mfr_id, char *desc, char *serial)
{
    pd->mfr = mfr, pd->mfr_id = mfr_id, pd->desc = desc, pd->serial = serial;
    return FT_EE_Read(h, pd);
}

uint32_t FT_EE_Program(uint32_t h, program_data_t *pd)
{
    dongle_t *d = dongle_of(h);
    if (!d)
        return FT_INVALID_HANDLE;
    if (pd->mfr) snprintf(d->mfr, sizeof d->mfr, "%s", pd->mfr);
    if (pd->desc) snprintf(d->desc, sizeof d->desc, "%s", pd->desc);
    if (pd->serial) snprintf(d->serial, sizeof d->serial, "%s", pd->serial);
    return FT_OK;
}

/* Settings the dongle keeps no state for. */
static uint32_t setting(uint32_t h) { return dongle_of(h) ? FT_OK : FT_INVALID_HANDLE; }
uint32_t FT_SetChars(uint32_t h, uint8_t a, uint8_t b, uint8_t c, uint8_t e) { return setting(h); }
uint32_t FT_SetUSBParameters(uint32_t h, uint32_t in, uint32_t out) { return setting(h); }
uint32_t FT_SetTimeouts(uint32_t h, uint32_t rd, uint32_t wr) { return setting(h); }
uint32_t FT_SetLatencyTimer(uint32_t h, uint8_t ms) { return setting(h); }
uint32_t FT_GetLatencyTimer(uint32_t h, uint8_t *ms) { *ms = 2; return setting(h); }
uint32_t FT_SetDataCharacteristics(uint32_t h, uint8_t w, uint8_t s, uint8_t p) { return setting(h); }
uint32_t FT_SetFlowControl(uint32_t h, uint16_t f, uint8_t on, uint8_t off) { return setting(h); }
uint32_t FT_SetBaudRate(uint32_t h, uint32_t baud) { return setting(h); }
uint32_t FT_ResetDevice(uint32_t h) { return setting(h); }
uint32_t FT_CyclePort(uint32_t h) { return setting(h); }
uint32_t FT_SetRts(uint32_t h) { return setting(h); }
uint32_t FT_SetDtr(uint32_t h) { return setting(h); }
uint32_t FT_ClrRts(uint32_t h) { return setting(h); }
uint32_t FT_ClrDtr(uint32_t h) { return setting(h); }
uint32_t FT_Rescan(void) { return FT_OK; }

/* ---- plugging in: only a caller's own call attaches a dongle and its chips ---- */

/* firmware: 0 DC590, 1 DC1613, 2 DC1613 on a Linduino; ftType 5 = FT232R. Returns the dongle (>= 1), -1 when full. */
int FTSIM_Attach(const char *desc, const char *serial, const char *mfr, uint32_t ft_type, int firmware, int major, int minor)
{
    for (int i = 0; i < MAXD; i++)
        if (!dongles[i].used) {
            memset(&dongles[i], 0, sizeof(dongle_t));
            dongles[i].used = 1, dongles[i].ft_type = (int)ft_type, dongles[i].firmware = firmware;
            dongles[i].major = major, dongles[i].minor = minor;
            snprintf(dongles[i].desc, sizeof dongles[i].desc, "%s", desc);
            snprintf(dongles[i].serial, sizeof dongles[i].serial, "%s", serial);
            snprintf(dongles[i].mfr, sizeof dongles[i].mfr, "%s", mfr);
            return i + 1;
        }
    return -1;
}

/* Unplugs the dongle: its chips go, and an open handle answers FT_IO_ERROR until closed. */
int FTSIM_Detach(int dongle)
{
    if (dongle < 1 || dongle > MAXD || !dongles[dongle - 1].used)
        return -1;
    for (int i = 0; i < MAXC; i++)
        if (chips[i].dongle == dongle - 1)
            chips[i].used = 0;
    dongles[dongle - 1].used = 0;
    return 0;
}

int FTSIM_AddChip(int dongle, int addr, int pages)
{
    if (dongle < 1 || dongle > MAXD || !dongles[dongle - 1].used || chip_at(dongle - 1, addr))
        return -1;
    for (int i = 0; i < MAXC; i++)
        if (!chips[i].used) {
            memset(&chips[i], 0, sizeof(chip_t));
            chips[i].used = 1, chips[i].dongle = dongle - 1, chips[i].addr = addr, chips[i].pages = pages;
            return 0;
        }
    return -1;
}

static chip_t *chip_of(int dongle, int addr)
{
    return dongle >= 1 && dongle <= MAXD ? chip_at(dongle - 1, addr) : NULL;
}

/* page -1: global; kind 0 bytes (bus order), 1 block, 2 send byte. The chip's stored copy takes it too. */
int FTSIM_SetReg(int dongle, int addr, int page, int code, int kind, const uint8_t *bytes, int len)
{
    chip_t *c = chip_of(dongle, addr);
    reg_t *r = c && len >= 0 && len <= 255 ? new_reg(c, page, code) : NULL;
    if (!r)
        return -1;
    r->kind = kind, r->len = len;
    memcpy(r->d, bytes, (size_t)len);
    c->stored[r - c->regs] = *r;
    return 0;
}

int FTSIM_GetReg(int dongle, int addr, int page, int code, uint8_t *buf, int cap)
{
    chip_t *c = chip_of(dongle, addr);
    if (!c)
        return -1;
    for (int i = 0; i < MAXR; i++)
        if (c->regs[i].used && c->regs[i].page == page && c->regs[i].code == code) {
            memcpy(buf, c->regs[i].d, (size_t)(c->regs[i].len < cap ? c->regs[i].len : cap));
            return c->regs[i].len;
        }
    return -1;
}

/* The NVM the block commands (0xBD unlock, 0xBE erase, 0xBF words) read and write: the chip's packing
   code and size (words), which a read of 0xBF reports before the words, and its words. */
int FTSIM_SetNvm(int dongle, int addr, uint16_t packing, const uint16_t *words, int n)
{
    chip_t *c = chip_of(dongle, addr);
    if (!c || n < 0 || n > MAXNVM)
        return -1;
    c->has_nvm = 1, c->nvm_pack = packing, c->nvm_n = c->nvm_size = n, c->nvm_pos = 0;
    memset(c->nvm, 0xFF, sizeof c->nvm);
    memcpy(c->nvm, words, sizeof(uint16_t) * (size_t)n);
    return 0;
}

int FTSIM_GetNvm(int dongle, int addr, uint16_t *packing, uint16_t *words, int cap)
{
    chip_t *c = chip_of(dongle, addr);
    if (!c || !c->has_nvm)
        return -1;
    *packing = c->nvm_pack;
    memcpy(words, c->nvm, sizeof(uint16_t) * (size_t)(c->nvm_size < cap ? c->nvm_size : cap));
    return c->nvm_size;
}

/* The commands written to the chip since the last call (the last 256 at most), oldest first. */
int FTSIM_Sent(int dongle, int addr, uint16_t *codes, int cap)
{
    chip_t *c = chip_of(dongle, addr);
    if (!c)
        return -1;
    int n = c->sent_n < 256 ? c->sent_n : 256, k = 0;
    for (int i = c->sent_n - n; i < c->sent_n && k < cap; i++)
        codes[k++] = c->sent[i % 256];
    c->sent_n = 0;
    return k;
}

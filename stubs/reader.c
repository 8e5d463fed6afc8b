/*
 * Stand-in for a patrol reader and its Windows driver DLLs (PCPS.dll and ZVDevice.dll): one
 * simulated reader behind both export sets, so that the SDKs' own code runs unchanged. The reader
 * is a folder of plain text files: $PATROL_DEVICE_DIR, else "device" beside this library.
 *   device.txt    the reader is attached while it exists: id=, type= (8 hex digits), gps=1,
 *                 version=, capacity=, protocol=, port=
 *   records.txt   patrol records to be read, one a line (written by a person or a test):
 *                 time,spot,inspector,flags,events,longitude,latitude,items
 *                 time "yyyy-MM-dd HH:mm:ss"; spot and inspector hex card numbers (inspector is a
 *                 finger number when flags bit 0 is set; bit 1 = not authorised); events "1/2";
 *                 items "N<name index>=<value>;L<name index>=<option>"
 *   crash.txt     crash record times, one a line
 *   files/        the reader's file tree ("0:/linknull/a.jpg" is files/0/linknull/a.jpg)
 * What the program writes: route.txt, events.txt, items.txt, options.txt, units.txt (one name a
 * line, the line number is the index), spots.txt, itemspots.txt, inspectors.txt, inspector.txt,
 * netconfig.txt, fingers/<slot>.bin, clock.txt, firmware.txt. Names are kept in UTF-8.
 * Every call holds an flock on .lock in the folder.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <dirent.h>
#include <ftw.h>
#include <iconv.h>
#include <libgen.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
#define MAXITEMS 30
#define MAXLINES 100000
#pragma pack(push, 1)
typedef struct { uint16_t index; uint8_t Name[16]; uint32_t CardNumber; uint16_t AuthenticationType; uint16_t FingerNo[3]; } INSPECTORINFO;
typedef struct { uint16_t index; uint16_t isFingerCheck; uint32_t CardNumber; uint8_t name[20]; uint16_t Event[15]; } SPOTINFO;
typedef struct { uint16_t isFingerCheck; uint32_t ManCardNumorFingerNo; uint32_t SpotCardNum; uint32_t time; uint16_t EventList[5]; } RECORDINFO;
typedef struct { RECORDINFO r; int32_t longitude, latitude; } GPSRECORDINFO;
typedef struct { uint16_t isLogic; uint16_t ItemNameIndex; uint32_t LogicIndex; double NumericalValue; } RECORDITEMINFO;
typedef struct { uint16_t isFingerCheck; uint32_t ManCardNumorFingerNo; uint32_t SpotCardNum; uint32_t time; int32_t longitude, latitude;
                 uint16_t MachineState; uint16_t ItemCount; RECORDITEMINFO Items[MAXITEMS]; } ITEMRECORDINFO;
typedef struct { uint16_t isLogic, ItemNameOrder, ItemUnitIndex, DefaultLogic, LogicCount; uint16_t Logic[10]; double NumDefault, NumMax, NumMin; } SPOTITEMINFO;
typedef struct { uint16_t index, isFingerCheck; uint32_t CardNumber; uint8_t name[20]; uint16_t TotalItem; SPOTITEMINFO Items[MAXITEMS]; } ITEMSPOTINFO;
typedef struct { uint8_t WebAddr[80], PortAddr[16], OperatorName[64], OperatorInfo[128], auth[12], encry[8]; } NETCONFIG2RAW;
#pragma pack(pop)

/* ---- folder, lock, files ---- */

static char *dev(const char *name)
{
    static __thread char path[8][4096];
    static __thread int next;
    char *p = path[next++ % 8];
    const char *dir = getenv("PATROL_DEVICE_DIR");
    if (dir && *dir) snprintf(p, 4096, "%s/%s", dir, name);
    else {
        Dl_info info;
        char self[4096];
        dladdr((void *)dev, &info);
        snprintf(self, sizeof self, "%s", info.dli_fname);
        snprintf(p, 4096, "%s/device/%s", dirname(self), name);
    }
    return p;
}

static int lock(void)
{
    char *dir = dev("");
    mkdir(dir, 0777);
    int fd = open(dev(".lock"), O_RDWR | O_CREAT, 0666);
    if (fd >= 0) flock(fd, LOCK_EX);
    return fd;
}
static void unlock(int fd) { if (fd >= 0) close(fd); }
#define LOCKED(type, expr) { int fd_ = lock(); type r_ = (expr); unlock(fd_); return r_; }

static int attached(void) { return access(dev("device.txt"), F_OK) == 0; }

/* Lines of a text file, without line ends; returns the count (0 when missing). */
static int read_lines(const char *name, char ***out)
{
    FILE *f = fopen(dev(name), "r");
    char **lines = calloc(MAXLINES, sizeof(char *)), buf[8192];
    int n = 0;
    if (f) {
        while (n < MAXLINES && fgets(buf, sizeof buf, f)) {
            buf[strcspn(buf, "\r\n")] = 0;
            lines[n++] = strdup(buf);
        }
        fclose(f);
    }
    *out = lines;
    return n;
}
static void free_lines(char **lines, int n) { for (int i = 0; i < n; i++) free(lines[i]); free(lines); }

static void write_lines(const char *name, char **lines, int n)
{
    FILE *f = fopen(dev(name), "w");
    if (!f) return;
    for (int i = 0; i < n; i++) fprintf(f, "%s\n", lines[i] ? lines[i] : "");
    fclose(f);
}

/* Sets line idx of a file, extending it with empty lines. */
static BOOL set_line(const char *name, int idx, const char *text)
{
    char **lines;
    int n = read_lines(name, &lines);
    if (idx < 0 || idx >= MAXLINES) { free_lines(lines, n); return 0; }
    for (; n <= idx; n++) lines[n] = strdup("");
    free(lines[idx]);
    lines[idx] = strdup(text);
    write_lines(name, lines, n);
    free_lines(lines, n);
    return 1;
}

/* Line idx of a file into buf; 0 when missing or empty. */
static BOOL get_line(const char *name, int idx, char *buf, size_t size)
{
    char **lines;
    int n = read_lines(name, &lines), ok = idx >= 0 && idx < n && lines[idx][0];
    if (ok) snprintf(buf, size, "%s", lines[idx]);
    free_lines(lines, n);
    return ok;
}

/* key=value from a file; def when missing. */
static const char *get_key(const char *name, const char *key, const char *def)
{
    static __thread char value[1024];
    char **lines;
    int n = read_lines(name, &lines);
    size_t len = strlen(key);
    snprintf(value, sizeof value, "%s", def);
    for (int i = 0; i < n; i++)
        if (strncmp(lines[i], key, len) == 0 && lines[i][len] == '=') { snprintf(value, sizeof value, "%s", lines[i] + len + 1); break; }
    free_lines(lines, n);
    return value;
}
static void set_key(const char *name, const char *key, const char *value)
{
    char **lines, text[1200];
    int n = read_lines(name, &lines), i;
    size_t len = strlen(key);
    for (i = 0; i < n; i++)
        if (strncmp(lines[i], key, len) == 0 && lines[i][len] == '=') break;
    snprintf(text, sizeof text, "%s=%s", key, value);
    free_lines(lines, n);
    set_line(name, i, text);
}

/* ---- encodings and times ---- */

static void convert(const char *from, const char *to, const char *in, size_t inlen, char *out, size_t outsize)
{
    iconv_t cd = iconv_open(to, from);
    char *ip = (char *)in, *op = out;
    size_t il = inlen, ol = outsize - 1;
    if (cd != (iconv_t)-1) { iconv(cd, &ip, &il, &op, &ol); iconv_close(cd); }
    *op = 0;
}
/* GBK bytes (up to a NUL or max) to UTF-8; NUL bytes end the name. */
static void from_gbk(const uint8_t *in, size_t max, char *out, size_t outsize)
{
    size_t len = strnlen((const char *)in, max);
    convert("GBK", "UTF-8", (const char *)in, len, out, outsize);
}
/* UTF-8 to zero-filled GBK field. */
static void to_gbk(const char *in, uint8_t *out, size_t size)
{
    char buf[256];
    memset(out, 0, size);
    convert("UTF-8", "GBK", in, strlen(in), buf, sizeof buf);
    memcpy(out, buf, strnlen(buf, size - 1));
}

static const time_t Y2000 = 946684800; /* 2000-01-01 00:00:00 as UTC seconds */
static uint32_t seconds_of(const char *text)
{
    struct tm tm = {0};
    if (!strptime(text, "%Y-%m-%d %H:%M:%S", &tm)) return 0;
    return (uint32_t)(timegm(&tm) - Y2000);
}

/* One record of records.txt, split into its fields. */
typedef struct { uint32_t time, spot, inspector; uint16_t flags; uint16_t events[5]; int32_t lon, lat; char items[4096]; } RECORD;

static int parse_record(const char *line, RECORD *r)
{
    char copy[8192], *fields[8] = {0}, *p = copy;
    snprintf(copy, sizeof copy, "%s", line);
    for (int i = 0; i < 8 && p; i++) { fields[i] = p; p = strchr(p, ','); if (p) *p++ = 0; }
    memset(r, 0, sizeof *r);
    if (!fields[0] || !*fields[0]) return 0;
    r->time = seconds_of(fields[0]);
    r->spot = fields[1] ? (uint32_t)strtoul(fields[1], NULL, 16) : 0;
    r->inspector = fields[2] ? (uint32_t)strtoul(fields[2], NULL, 16) : 0;
    r->flags = fields[3] ? (uint16_t)atoi(fields[3]) : 0;
    for (int i = 0; i < 5; i++) r->events[i] = 0xFFFF;
    if (fields[4]) { char *e = fields[4]; for (int i = 0; i < 5 && *e; i++) { r->events[i] = (uint16_t)strtoul(e, &e, 10); if (*e == '/') e++; } }
    r->lon = fields[5] ? atoi(fields[5]) : 0;
    r->lat = fields[6] ? atoi(fields[6]) : 0;
    if (fields[7]) snprintf(r->items, sizeof r->items, "%s", fields[7]);
    return 1;
}

/* Records [start, start+n) of records.txt; returns how many were parsed, -1 past the end. */
static int read_records(uint32_t start, uint32_t n, RECORD *out)
{
    char **lines;
    int count = read_lines("records.txt", &lines), got = 0;
    if (start >= (uint32_t)count) { free_lines(lines, count); return -1; }
    for (uint32_t i = start; i < (uint32_t)count && (uint32_t)got < n; i++)
        if (parse_record(lines[i], &out[got])) got++;
    free_lines(lines, count);
    return got;
}
static int count_lines(const char *name) { char **l; int n = read_lines(name, &l); free_lines(l, n); return n; }

/* ---- device identity, clock, counts (PCPS.dll and the ZVDevice.dll general calls) ---- */

static uint32_t device_count(void) { return attached() ? 1 : 0; }
uint32_t EnumNoDriverStickDevice(void) { LOCKED(uint32_t, device_count()) }
uint32_t EnumEventPatrolDevice(void) { LOCKED(uint32_t, device_count()) }
uint32_t EnumDeviceByProtocolAndPort(uint32_t protocol, uint32_t port)
{
    int fd = lock();
    uint32_t r = attached() && protocol == (uint32_t)atoi(get_key("device.txt", "protocol", "1")) && port == (uint32_t)atoi(get_key("device.txt", "port", "0"));
    unlock(fd);
    return r;
}

BOOL GetDevicePath(uint8_t *path, uint32_t index)
{
    int fd = lock(), ok = attached() && index == 0;
    memset(path, 0, 32);
    if (ok) snprintf((char *)path, 32, "USB#PATROL#%s", get_key("device.txt", "id", "1"));
    unlock(fd);
    return ok;
}
uint32_t GetDeviceID(const uint8_t *path) { LOCKED(uint32_t, attached() ? (uint32_t)strtoul(get_key("device.txt", "id", "1"), NULL, 10) : 0) }
BOOL GetDeviceType(const uint8_t *path, uint32_t *type)
{
    int fd = lock(), ok = attached();
    *type = ok ? (uint32_t)strtoul(get_key("device.txt", "type", "00000201"), NULL, 16) : 0;
    unlock(fd);
    return ok;
}
BOOL GetVersionString(const uint8_t *path, uint8_t *version)
{
    int fd = lock(), ok = attached();
    memset(version, 0, 32);
    if (ok) snprintf((char *)version, 32, "%s", get_key("device.txt", "version", "V1.0"));
    unlock(fd);
    return ok;
}
BOOL GetRecordCapacity(const uint8_t *path, uint32_t *cap)
{
    int fd = lock(), ok = attached();
    *cap = ok ? (uint32_t)atoi(get_key("device.txt", "capacity", "10000")) : 0;
    unlock(fd);
    return ok;
}

/* The reader's clock: this machine's local time plus the offset in clock.txt. */
BOOL GetDeviceTime(const uint8_t *path, uint16_t *y, uint16_t *mo, uint16_t *d, uint16_t *h, uint16_t *mi, uint16_t *s)
{
    int fd = lock(), ok = attached();
    if (ok) {
        time_t now = time(NULL);
        struct tm tm;
        localtime_r(&now, &tm);
        time_t t = timegm(&tm) + atol(get_key("clock.txt", "offset", "0"));
        gmtime_r(&t, &tm);
        *y = tm.tm_year + 1900; *mo = tm.tm_mon + 1; *d = tm.tm_mday; *h = tm.tm_hour; *mi = tm.tm_min; *s = tm.tm_sec;
    }
    unlock(fd);
    return ok;
}
BOOL SetDeviceTimeEx(const uint8_t *path, uint16_t y, uint16_t mo, uint16_t d, uint16_t h, uint16_t mi, uint16_t s)
{
    int fd = lock(), ok = attached();
    if (ok) {
        time_t now = time(NULL);
        struct tm tm, set = {0};
        localtime_r(&now, &tm);
        set.tm_year = y - 1900; set.tm_mon = mo - 1; set.tm_mday = d; set.tm_hour = h; set.tm_min = mi; set.tm_sec = s;
        char offset[32];
        snprintf(offset, sizeof offset, "%ld", (long)(timegm(&set) - timegm(&tm)));
        set_key("clock.txt", "offset", offset);
    }
    unlock(fd);
    return ok;
}
BOOL SetDeviceTime(const uint8_t *path)
{
    int fd = lock(), ok = attached();
    if (ok) set_key("clock.txt", "offset", "0");
    unlock(fd);
    return ok;
}

static BOOL count_of(const char *name, uint32_t *n)
{
    int fd = lock(), ok = attached();
    *n = ok ? (uint32_t)count_lines(name) : 0;
    unlock(fd);
    return ok;
}
BOOL GetRecordCount(const uint8_t *path, uint32_t *n) { return count_of("records.txt", n); }
BOOL GetCrashRecordCount(const uint8_t *path, uint32_t *n) { return count_of("crash.txt", n); }

static BOOL clear(const char *name)
{
    int fd = lock(), ok = attached();
    if (ok) unlink(dev(name));
    unlock(fd);
    return ok;
}
BOOL ClearRecord(const uint8_t *path) { return clear("records.txt"); }
BOOL ClearCrashRecord(const uint8_t *path) { return clear("crash.txt"); }

BOOL GetCrashRecord(const uint8_t *path, uint32_t start, uint32_t n, uint32_t *rec, uint32_t *read)
{
    int fd = lock(), ok = attached();
    *read = 0;
    if (ok) {
        char **lines;
        int count = read_lines("crash.txt", &lines);
        for (uint32_t i = start; i < (uint32_t)count && *read < n; i++) rec[(*read)++] = seconds_of(lines[i]);
        free_lines(lines, count);
    }
    unlock(fd);
    return ok;
}

/* Stick records: {spot card, seconds} pairs. */
BOOL GetStickRecord(const uint8_t *path, uint32_t start, uint32_t n, uint32_t *rec, uint32_t *read)
{
    int fd = lock(), ok = attached(), got = 0;
    RECORD *r = calloc(n ? n : 1, sizeof(RECORD));
    if (ok) got = read_records(start, n, r);
    for (int i = 0; i < got; i++) { rec[2 * i] = r[i].spot; rec[2 * i + 1] = r[i].time; }
    *read = got > 0 ? got : 0;
    free(r);
    unlock(fd);
    return ok;
}

/* Records with the device ID: 12 bytes each, big-endian, as many as asked for (the caller's buffer holds them). */
BOOL GetRecordBytes(const uint8_t *path, uint32_t start, uint32_t n, uint8_t *buf, uint32_t *bytes)
{
    int fd = lock(), ok = attached(), got = 0;
    RECORD *r = calloc(n ? n : 1, sizeof(RECORD));
    uint32_t id = (uint32_t)strtoul(get_key("device.txt", "id", "1"), NULL, 10);
    if (ok) got = read_records(start, n, r);
    for (int i = 0; i < got; i++) {
        uint32_t v[3] = { id, r[i].spot, r[i].time };
        for (int j = 0; j < 3; j++)
            for (int b = 0; b < 4; b++) buf[i * 12 + j * 4 + b] = (uint8_t)(v[j] >> (24 - 8 * b));
    }
    *bytes = got > 0 ? got * 12 : 0;
    free(r);
    unlock(fd);
    return ok;
}

/* ---- event reader (ZVDevice.dll) ---- */

BOOL SetRouteName(const uint8_t *path, uint16_t index, const uint8_t *name)
{
    int fd = lock(), ok = attached();
    char text[256];
    from_gbk(name, 64, text, sizeof text);
    if (ok) set_line("route.txt", index, text);
    unlock(fd);
    return ok;
}

static BOOL set_names(const char *file, uint16_t start, uint16_t count, const char **names)
{
    int fd = lock(), ok = attached();
    char text[256];
    for (int i = 0; ok && i < count; i++) {
        from_gbk((const uint8_t *)names[i], 64, text, sizeof text);
        set_line(file, start + i, text);
    }
    unlock(fd);
    return ok;
}
BOOL SetEventName(const uint8_t *path, uint16_t start, uint16_t count, const char **names) { return set_names("events.txt", start, count, names); }

/* spots.txt line: card,finger,name,event/event/... */
BOOL SetSpotInfo(const uint8_t *path, SPOTINFO *info)
{
    int fd = lock(), ok = attached();
    char name[128], line[512], *p;
    from_gbk(info->name, 20, name, sizeof name);
    p = line + snprintf(line, sizeof line, "%08X,%d,%s,", info->CardNumber, info->isFingerCheck & 1, name);
    for (int i = 0; i < 15 && info->Event[i] != 0xFFFF; i++) p += sprintf(p, i ? "/%u" : "%u", info->Event[i]);
    if (ok) set_line("spots.txt", info->index, line);
    unlock(fd);
    return ok;
}
uint32_t GetSpotInfo(const uint8_t *path, SPOTINFO *info)
{
    int fd = lock();
    char line[512], *fields[4], *p = line;
    uint32_t ok = attached() && get_line("spots.txt", info->index, line, sizeof line);
    if (ok) {
        for (int i = 0; i < 4; i++) { fields[i] = p; p = strchr(p, ','); if (p) *p++ = 0; else p = ""; }
        info->CardNumber = (uint32_t)strtoul(fields[0], NULL, 16);
        info->isFingerCheck = (uint16_t)atoi(fields[1]);
        to_gbk(fields[2], info->name, 20);
        char *e = fields[3];
        for (int i = 0; i < 15; i++) { info->Event[i] = *e ? (uint16_t)strtoul(e, &e, 10) : 0xFFFF; if (*e == '/') e++; }
    }
    unlock(fd);
    return ok;
}

/* inspectors.txt line: card,authentication,finger/finger/finger,name */
BOOL SetInspectorInfo(const uint8_t *path, INSPECTORINFO *info)
{
    int fd = lock(), ok = attached();
    char name[128], line[256];
    from_gbk(info->Name, 16, name, sizeof name);
    snprintf(line, sizeof line, "%08X,%u,%u/%u/%u,%s", info->CardNumber, info->AuthenticationType, info->FingerNo[0], info->FingerNo[1], info->FingerNo[2], name);
    if (ok) set_line("inspectors.txt", info->index, line);
    unlock(fd);
    return ok;
}
BOOL GetInspectorInfo(const uint8_t *path, INSPECTORINFO *info)
{
    int fd = lock();
    char line[256], name[128] = "";
    unsigned card = 0, auth = 0, f[3] = {0};
    BOOL ok = attached() && get_line("inspectors.txt", info->index, line, sizeof line)
              && sscanf(line, "%x,%u,%u/%u/%u,%127[^\n]", &card, &auth, &f[0], &f[1], &f[2], name) >= 5;
    if (ok) {
        info->CardNumber = card;
        info->AuthenticationType = (uint16_t)auth;
        for (int i = 0; i < 3; i++) info->FingerNo[i] = (uint16_t)f[i];
        to_gbk(name, info->Name, 16);
    }
    unlock(fd);
    return ok;
}
BOOL SetCurrentInspector(const uint8_t *path, uint16_t index)
{
    int fd = lock();
    char line[256], text[16];
    BOOL ok = attached() && get_line("inspectors.txt", index, line, sizeof line);
    snprintf(text, sizeof text, "%u", index);
    if (ok) set_line("inspector.txt", 0, text);
    unlock(fd);
    return ok;
}

/* Event records; GPS readers (gps=1) answer with 32-byte records, the others with 24 bytes.
   FALSE once start is past the last record. */
BOOL GetEventRecord(const uint8_t *path, uint32_t start, uint32_t n, void *buf, uint32_t *read)
{
    int fd = lock(), got = -1, gps = atoi(get_key("device.txt", "gps", "0"));
    RECORD *r = calloc(n ? n : 1, sizeof(RECORD));
    if (attached()) got = read_records(start, n, r);
    for (int i = 0; i < got; i++) {
        RECORDINFO *ri = gps ? &((GPSRECORDINFO *)buf)[i].r : &((RECORDINFO *)buf)[i];
        ri->isFingerCheck = r[i].flags; ri->ManCardNumorFingerNo = r[i].inspector; ri->SpotCardNum = r[i].spot; ri->time = r[i].time;
        memcpy(ri->EventList, r[i].events, sizeof ri->EventList);
        if (gps) { ((GPSRECORDINFO *)buf)[i].longitude = r[i].lon; ((GPSRECORDINFO *)buf)[i].latitude = r[i].lat; }
    }
    *read = got > 0 ? got : 0;
    free(r);
    unlock(fd);
    return got >= 0;
}

/* Firmware update: reports progress in 4 steps and keeps the file's name and size. */
BOOL UpdateSoftware(const uint8_t *path, const char *firmware, void (*progress)(uint32_t, uint32_t))
{
    struct stat st;
    if (!attached() || stat(firmware, &st) != 0) return 0;
    for (uint32_t i = 1; i <= 4 && progress; i++) progress(4, i);
    int fd = lock();
    char text[4200];
    snprintf(text, sizeof text, "%s,%ld", firmware, (long)st.st_size);
    set_line("firmware.txt", 0, text);
    unlock(fd);
    return 1;
}

/* ---- item reader (ZVDevice.dll) ---- */

BOOL SetItemName(const uint8_t *path, uint16_t start, uint16_t count, const char **names) { return set_names("items.txt", start, count, names); }
BOOL SetLogicName(const uint8_t *path, uint16_t start, uint16_t count, const char **names) { return set_names("options.txt", start, count, names); }
BOOL SetUnitName(const uint8_t *path, uint16_t start, uint16_t count, const char **names) { return set_names("units.txt", start, count, names); }

/* itemspots.txt line: card,finger,name,item;item;... with item
   L|N:name order:unit:default option:option/option:default:max:min */
BOOL SetItemSpotInfo(const uint8_t *path, ITEMSPOTINFO *info)
{
    int fd = lock(), ok = attached() && info->TotalItem <= MAXITEMS;
    char name[128], *line = malloc(16384), *p;
    from_gbk(info->name, 20, name, sizeof name);
    p = line + sprintf(line, "%08X,%d,%s,", info->CardNumber, info->isFingerCheck & 1, name);
    for (int i = 0; ok && i < info->TotalItem; i++) {
        SPOTITEMINFO *it = &info->Items[i];
        p += sprintf(p, "%s%c:%u:%u:%u:", i ? ";" : "", it->isLogic ? 'L' : 'N', it->ItemNameOrder, it->ItemUnitIndex, it->DefaultLogic);
        for (int j = 0; j < it->LogicCount && j < 10; j++) p += sprintf(p, j ? "/%u" : "%u", it->Logic[j]);
        p += sprintf(p, ":%g:%g:%g", it->NumDefault, it->NumMax, it->NumMin);
    }
    if (ok) set_line("itemspots.txt", info->index, line);
    free(line);
    unlock(fd);
    return ok;
}

/* Item records: FALSE once start is past the last record. */
BOOL GetItemRecord(const uint8_t *path, uint32_t start, uint32_t n, ITEMRECORDINFO *buf, uint32_t *read)
{
    int fd = lock(), got = -1;
    RECORD *r = calloc(n ? n : 1, sizeof(RECORD));
    if (attached()) got = read_records(start, n, r);
    for (int i = 0; i < got; i++) {
        ITEMRECORDINFO *ri = &buf[i];
        memset(ri, 0, sizeof *ri);
        ri->isFingerCheck = r[i].flags; ri->ManCardNumorFingerNo = r[i].inspector; ri->SpotCardNum = r[i].spot; ri->time = r[i].time;
        ri->longitude = r[i].lon; ri->latitude = r[i].lat;
        for (char *it = strtok(r[i].items, ";"); it && ri->ItemCount < MAXITEMS; it = strtok(NULL, ";")) {
            RECORDITEMINFO *item = &ri->Items[ri->ItemCount++];
            char *eq = strchr(it, '=');
            item->isLogic = it[0] == 'L';
            item->ItemNameIndex = (uint16_t)atoi(it + 1);
            if (item->isLogic) item->LogicIndex = eq ? (uint32_t)atol(eq + 1) : 0;
            else item->NumericalValue = eq ? atof(eq + 1) : 0;
        }
    }
    *read = got > 0 ? got : 0;
    free(r);
    unlock(fd);
    return got >= 0;
}

/* ---- network settings (ZVDevice.dll) ---- */

static void keep(const char *key, const char *value) { set_key("netconfig.txt", key, value ? value : ""); }
static void keep_port(const char *key, unsigned port) { char t[16]; snprintf(t, sizeof t, "%u", port); keep(key, t); }

BOOL SetNetConfig2(const uint8_t *path, const char *url, uint16_t port, const char *ap, const char *user, const char *pwd,
                   const char *ipmode, const char *ip, const char *mask, const char *gw, const char *auth, const char *encry)
{
    int fd = lock(), ok = attached();
    if (ok) {
        keep("url", url); keep_port("port", port); keep("ap", ap); keep("user", user); keep("pwd", pwd);
        keep("ipmode", ipmode); keep("ip", ip); keep("mask", mask); keep("gateway", gw);
        keep("auth", auth); keep("encry", encry);
    }
    unlock(fd);
    return ok;
}
BOOL SetNetConfig(const uint8_t *path, const char *url, uint16_t port, const char *ap, const char *user, const char *pwd,
                  const char *ipmode, const char *ip, const char *mask, const char *gw)
{
    return SetNetConfig2(path, url, port, ap, user, pwd, ipmode, ip, mask, gw, "", "");
}

/* Raw settings as hex. */
static BOOL keep_bytes(const char *key, const uint8_t *info, uint32_t size)
{
    int fd = lock(), ok = attached() && size <= 256;
    char hex[520] = "";
    for (uint32_t i = 0; ok && i < size; i++) sprintf(hex + 2 * i, "%02X", info[i]);
    if (ok) keep(key, hex);
    unlock(fd);
    return ok;
}
BOOL SetNetworkInfo(const uint8_t *path, const uint8_t *info, uint32_t size) { return keep_bytes("network", info, size); }
BOOL SetMACAddress(const uint8_t *path, const uint8_t *mac, uint32_t size) { return keep_bytes("mac", mac, size); }

/* Its strings come without a terminating NUL: each is read up to a NUL or a byte that is not
   printable ASCII, 64 bytes at most. */
/* a string the program passes: read up to its NUL, as the driver does; bytes that are no
   printable ASCII are kept as '?' so that the text file keeps one line a key */
static void ascii(const char *in, char *out)
{
    int i = 0;
    for (; in && i < 64 && in[i]; i++) out[i] = in[i] >= 0x20 && in[i] < 0x7F ? in[i] : '?';
    out[i] = 0;
}
BOOL SetNetworkModuleInfo(const uint8_t *path, int type, const char *addr, uint16_t port, const char *ap, const char *user,
                          const char *pwd, BOOL dhcp, const char *ip, const char *mask, const char *gw, const uint8_t *mac)
{
    int fd = lock(), ok = attached();
    char t[65];
    if (ok) {
        keep_port("module", (unsigned)type);
        ascii(addr, t); keep("url", t); keep_port("port", port);
        ascii(ap, t); keep("ap", t); ascii(user, t); keep("user", t); ascii(pwd, t); keep("pwd", t);
        keep("ipmode", dhcp ? "DHCP" : "STATIC");
        ascii(ip, t); keep("ip", t); ascii(mask, t); keep("mask", t); ascii(gw, t); keep("gateway", t);
    }
    unlock(fd);
    return ok;
}

BOOL GetNetConfig2(const uint8_t *path, NETCONFIG2RAW *out)
{
    int fd = lock(), ok = attached();
    if (ok) {
        memset(out, 0, sizeof *out);
        snprintf((char *)out->WebAddr, 80, "url=\"%s\"\r", get_key("netconfig.txt", "url", ""));
        snprintf((char *)out->PortAddr, 16, "=%s\r", get_key("netconfig.txt", "port", "0"));
        snprintf((char *)out->OperatorName, 64, "%s\r", get_key("netconfig.txt", "ap", ""));
        char user[512];
        snprintf(user, sizeof user, "%s", get_key("netconfig.txt", "user", ""));
        snprintf((char *)out->OperatorInfo, 128, "\"\"user_name=\"%s\",pwd=\"%s\"\"", user, get_key("netconfig.txt", "pwd", ""));
        snprintf((char *)out->auth, 12, "%s", get_key("netconfig.txt", "auth", ""));
        snprintf((char *)out->encry, 8, "%s", get_key("netconfig.txt", "encry", ""));
    }
    unlock(fd);
    return ok;
}

/* ---- fingerprints (ZVDevice.dll): 256 slots ---- */

static char *finger_file(uint32_t index) { static __thread char name[64]; snprintf(name, sizeof name, "fingers/%u.bin", index); return dev(name); }

BOOL GetFingerprintStatus(const uint8_t *path, uint8_t *bitmap, uint32_t size, uint32_t *count)
{
    int fd = lock(), ok = attached() && size >= 32;
    if (ok) {
        memset(bitmap, 0, size);
        for (uint32_t i = 0; i < 256; i++)
            if (access(finger_file(i), F_OK) == 0) bitmap[i / 8] |= (uint8_t)(1 << (i % 8));
        *count = 32;
    }
    unlock(fd);
    return ok;
}
BOOL GetFingerprintPattern(const uint8_t *path, uint32_t index, uint8_t *buf, uint32_t size, uint32_t *dataSize)
{
    int fd = lock();
    FILE *f = attached() && index < 256 ? fopen(finger_file(index), "rb") : NULL;
    if (f) { *dataSize = (uint32_t)fread(buf, 1, size, f); fclose(f); }
    unlock(fd);
    return f != NULL;
}
BOOL SetFingerprintPattern(const uint8_t *path, uint32_t index, const uint8_t *buf, uint32_t size)
{
    int fd = lock();
    FILE *f = NULL;
    if (attached() && index < 256 && size > 0) {
        mkdir(dev("fingers"), 0777);
        if ((f = fopen(finger_file(index), "wb"))) { fwrite(buf, 1, size, f); fclose(f); }
    }
    unlock(fd);
    return f != NULL;
}
static int remove_entry(const char *p, const struct stat *s, int flag, struct FTW *ftw) { return remove(p); }
BOOL ClearFingerprintPattern(const uint8_t *path)
{
    int fd = lock(), ok = attached();
    if (ok) nftw(dev("fingers"), remove_entry, 16, FTW_DEPTH | FTW_PHYS);
    unlock(fd);
    return ok;
}

/* ---- files (ZVDevice.dll): "0:/dir/name" is files/0/dir/name ---- */

static char current_file[4096];

static char *device_file(const char *fpath)
{
    char rel[1024];
    snprintf(rel, sizeof rel, "files/%s", fpath);
    for (char *c = rel; *c; c++) if (*c == ':') { memmove(c, c + 1, strlen(c)); break; }
    return dev(rel);
}
BOOL GetDFileInfo(const uint8_t *path, const char *fpath, uint8_t *shortName, uint32_t *len)
{
    int fd = lock();
    struct stat st;
    char *file = device_file(fpath), copy[4096];
    BOOL ok = attached() && stat(file, &st) == 0 && S_ISREG(st.st_mode);
    if (ok) {
        snprintf(current_file, sizeof current_file, "%s", file);
        snprintf(copy, sizeof copy, "%s", file);
        memset(shortName, 0, 16);
        snprintf((char *)shortName, 16, "%s", basename(copy));
        *len = (uint32_t)st.st_size;
    }
    unlock(fd);
    return ok;
}
BOOL ReadDFile(const uint8_t *path, uint8_t *buf, uint32_t n, uint32_t *read, uint32_t timeout)
{
    int fd = lock();
    FILE *f = attached() && current_file[0] ? fopen(current_file, "rb") : NULL;
    *read = 0;
    if (f) { *read = (uint32_t)fread(buf, 1, n, f); fclose(f); }
    unlock(fd);
    return f != NULL;
}
/* Deletes one file and its line in the folder's index.lst, or every file for "delete all". */
BOOL DeleteDFile(const uint8_t *path, const char *fpath)
{
    int fd = lock(), ok = attached();
    if (ok && strcmp(fpath, "delete all") == 0) nftw(dev("files"), remove_entry, 16, FTW_DEPTH | FTW_PHYS);
    else if (ok) {
        char file[4096], index[4200], name[1024], **lines;
        snprintf(file, sizeof file, "%s", device_file(fpath));
        ok = unlink(file) == 0;
        snprintf(name, sizeof name, "%s", basename(file));
        if (strchr(name, '.')) *strrchr(name, '.') = 0;
        snprintf(index, sizeof index, "%s/index.lst", dirname(file));
        FILE *f = fopen(index, "r");
        if (ok && f) {
            char buf[1024];
            int n = 0;
            lines = calloc(MAXLINES, sizeof(char *));
            while (n < MAXLINES && fgets(buf, sizeof buf, f)) { buf[strcspn(buf, "\r\n")] = 0; if (strcmp(buf, name)) lines[n++] = strdup(buf); }
            fclose(f);
            f = fopen(index, "w");
            for (int i = 0; f && i < n; i++) fprintf(f, i ? "\n%s" : "%s", lines[i]);
            if (f) fclose(f);
            free_lines(lines, n);
        } else if (f) fclose(f);
    }
    unlock(fd);
    return ok;
}

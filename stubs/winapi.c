/*
 * Stand-in for the Windows API calls JaldaLor makes, for Mono on Linux (mapped by the dllmap
 * entries in JaldaLor.exe.config):
 *  - kernel32.dll GetPrivateProfileString / WritePrivateProfileString: read and write real INI
 *    files (sections and keys compared without case, the default for a missing key or file, the
 *    file and section created on write).
 *  - rstrtmgr.dll RmStartSession / RmRegisterResources / RmGetList / RmEndSession: the processes
 *    that hold the registered files open, found through the /proc/<pid>/fd links.
 * Strings come as Mono marshals them: UTF-8 for the profile calls, UTF-16 for the Restart Manager.
 */
#include <dirent.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

/* ---- INI profile calls ---- */

static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(*len + 1);
    *len = (long)fread(buf, 1, *len, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

static char *trim(char *s, char *end)
{
    while (s < end && (*s == ' ' || *s == '\t')) s++;
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r')) end--;
    *end = 0;
    return s;
}

/* Finds the line of [section] and of key in it. Offsets into text; -1 when absent. sec_end is
 * where a new key line goes: after the section's last non-blank line. */
static void locate(const char *text, long len, const char *section, const char *key,
                   long *sec_line, long *sec_end, long *key_line, long *key_end, char *value, int vsize)
{
    *sec_line = *sec_end = *key_line = *key_end = -1;
    int in_sec = 0;
    long pos = 0;
    while (pos < len) {
        const char *nl = memchr(text + pos, '\n', len - pos);
        long next = nl ? (nl - text) + 1 : len;
        char line[4096];
        long n = next - pos < (long)sizeof line - 1 ? next - pos : (long)sizeof line - 1;
        memcpy(line, text + pos, n);
        if (n > 0 && line[n - 1] == '\n') n--;
        char *t = trim(line, line + n);
        if (*t == '[') {
            char *close = strchr(t, ']');
            if (close) {
                char *name = trim(t + 1, close);
                in_sec = strcasecmp(name, section) == 0;
                if (in_sec && *sec_line < 0) { *sec_line = pos; *sec_end = next; }
            }
        } else if (in_sec && *t) {
            *sec_end = next;
            char *eq = strchr(t, '=');
            if (eq && key && *key_line < 0) {
                char *k = trim(t, eq);
                if (strcasecmp(k, key) == 0) {
                    *key_line = pos;
                    *key_end = next;
                    char *v = trim(eq + 1, eq + 1 + strlen(eq + 1));
                    size_t vl = strlen(v);
                    if (vl >= 2 && (v[0] == '"' || v[0] == '\'') && v[vl - 1] == v[0]) { v[vl - 1] = 0; v++; }
                    if (value) snprintf(value, vsize, "%s", v);
                }
            }
        }
        pos = next;
    }
}

int GetPrivateProfileString(const char *section, const char *key, const char *deflt,
                            char *ret, int size, const char *file)
{
    if (!ret || size <= 0) return 0;
    char value[4096];
    const char *out = deflt ? deflt : "";
    long len, a, b, c, d;
    char *text = (section && key && file) ? read_file(file, &len) : NULL;
    if (text) {
        locate(text, len, section, key, &a, &b, &c, &d, value, sizeof value);
        if (c >= 0) out = value;
        free(text);
    }
    snprintf(ret, size, "%s", out);
    return (int)strlen(ret);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    if (!section || !file) return 0;
    long len = 0, sec_line, sec_end, key_line, key_end;
    char *text = read_file(file, &len);
    if (!text) { text = calloc(1, 1); len = 0; }
    locate(text, len, section, key, &sec_line, &sec_end, &key_line, &key_end, NULL, 0);
    FILE *f = fopen(file, "wb");
    if (!f) { free(text); return 0; }
    if (!key) {                      /* no key: the section goes */
        if (sec_line >= 0) {
            fwrite(text, 1, sec_line, f);
            fwrite(text + sec_end, 1, len - sec_end, f);
        } else fwrite(text, 1, len, f);
    } else if (key_line >= 0) {      /* the key's line is replaced, or dropped for no value */
        fwrite(text, 1, key_line, f);
        if (value) fprintf(f, "%s=%s\r\n", key, value);
        fwrite(text + key_end, 1, len - key_end, f);
    } else if (!value) {
        fwrite(text, 1, len, f);
    } else if (sec_line >= 0) {      /* a new key goes at the end of its section */
        fwrite(text, 1, sec_end, f);
        if (sec_end > 0 && text[sec_end - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, value);
        fwrite(text + sec_end, 1, len - sec_end, f);
    } else {                         /* a new section goes at the end of the file */
        fwrite(text, 1, len, f);
        if (len > 0 && text[len - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n%s=%s\r\n", section, key, value);
    }
    fclose(f);
    free(text);
    return 1;
}

/* ---- Restart Manager ---- */

#define ERROR_SUCCESS 0
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define MAX_SESSIONS 16
#define MAX_FILES 64

typedef struct {
    uint32_t dwProcessId;
    uint32_t dwLowDateTime, dwHighDateTime;
    uint16_t strAppName[256];
    uint16_t strServiceShortName[64];
    int32_t ApplicationType;
    uint32_t AppStatus;
    uint32_t TSSessionId;
    int32_t bRestartable;
} RM_PROCESS_INFO;

static struct { int used; int nfiles; char *files[MAX_FILES]; } sessions[MAX_SESSIONS];

static char *utf16_to_utf8(const uint16_t *w)
{
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

int RmStartSession(uint32_t *handle, uint32_t flags, uint16_t *key)
{
    (void)flags;
    for (int i = 0; i < MAX_SESSIONS; i++) {
        if (!sessions[i].used) {
            sessions[i].used = 1;
            sessions[i].nfiles = 0;
            *handle = (uint32_t)i;
            if (key) { key[0] = (uint16_t)('A' + i); key[1] = 0; }
            return ERROR_SUCCESS;
        }
    }
    return 353; /* ERROR_MAX_SESSIONS_REACHED */
}

int RmRegisterResources(uint32_t h, uint32_t nFiles, uint16_t **files, uint32_t nApps, void *apps,
                        uint32_t nServices, uint16_t **services)
{
    (void)nApps; (void)apps; (void)nServices; (void)services;
    if (h >= MAX_SESSIONS || !sessions[h].used) return ERROR_INVALID_HANDLE;
    for (uint32_t i = 0; i < nFiles && sessions[h].nfiles < MAX_FILES; i++) {
        char *path = utf16_to_utf8(files[i]);
        char *real = realpath(path, NULL);
        sessions[h].files[sessions[h].nfiles++] = real ? real : path;
        if (real) free(path);
    }
    return ERROR_SUCCESS;
}

static int holds_file(const char *pid, int h)
{
    char dir[64], link[PATH_MAX], target[PATH_MAX];
    snprintf(dir, sizeof dir, "/proc/%s/fd", pid);
    DIR *d = opendir(dir);
    if (!d) return 0;
    struct dirent *e;
    int found = 0;
    while (!found && (e = readdir(d))) {
        if (e->d_name[0] == '.') continue;
        snprintf(link, sizeof link, "%s/%s", dir, e->d_name);
        ssize_t n = readlink(link, target, sizeof target - 1);
        if (n <= 0) continue;
        target[n] = 0;
        for (int i = 0; i < sessions[h].nfiles; i++)
            if (strcmp(target, sessions[h].files[i]) == 0) { found = 1; break; }
    }
    closedir(d);
    return found;
}

int RmGetList(uint32_t h, uint32_t *needed, uint32_t *count, RM_PROCESS_INFO *infos, uint32_t *reasons)
{
    if (h >= MAX_SESSIONS || !sessions[h].used) return ERROR_INVALID_HANDLE;
    if (reasons) *reasons = 0;
    uint32_t n = 0, room = count ? *count : 0;
    DIR *proc = opendir("/proc");
    struct dirent *e;
    while (proc && (e = readdir(proc))) {
        if (e->d_name[0] < '0' || e->d_name[0] > '9' || !holds_file(e->d_name, h)) continue;
        if (n < room && infos) {
            RM_PROCESS_INFO *p = &infos[n];
            memset(p, 0, sizeof *p);
            p->dwProcessId = (uint32_t)atoi(e->d_name);
            char path[300], name[256] = "";
            snprintf(path, sizeof path, "/proc/%s/comm", e->d_name);
            FILE *f = fopen(path, "r");
            if (f) { if (fgets(name, sizeof name, f)) name[strcspn(name, "\n")] = 0; fclose(f); }
            for (int i = 0; name[i] && i < 255; i++) p->strAppName[i] = (unsigned char)name[i];
            p->ApplicationType = 1000; /* RmUnknownApp */
        }
        n++;
    }
    if (proc) closedir(proc);
    *needed = n;
    if (n > room) return ERROR_MORE_DATA;
    if (count) *count = n;
    return ERROR_SUCCESS;
}

int RmEndSession(uint32_t h)
{
    if (h >= MAX_SESSIONS || !sessions[h].used) return ERROR_INVALID_HANDLE;
    for (int i = 0; i < sessions[h].nfiles; i++) free(sessions[h].files[i]);
    sessions[h].used = 0;
    return ERROR_SUCCESS;
}

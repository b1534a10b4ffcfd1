/*
 * Stand-in for the native Fw.RegHide.dll (hidden registry store) that LicenceKeyManage calls
 * through P/Invoke. Built by Lorvolin.csproj as libFw.RegHide.so, which Mono loads for
 * DllImport("Fw.RegHide.dll"). Each hidden key is one file of "name=value" lines in the folder
 * $REGHIDE_DIR, else $HOME/.mono/reghide. Strings arrive as UTF-16 (LPWStr); RegHideQuery fills
 * the caller's 128-character ANSI StringBuilder.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <sys/stat.h>

#define LINE_MAX_LEN 4096
#define QUERY_CAPACITY 128

typedef struct { char path[1024]; } RegHideKey;

static void to_utf8(const uint16_t *w, char *out, size_t size)
{
    size_t n = 0;
    for (; w && *w && n + 4 < size; w++) {
        uint32_t c = *w;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = '\0';
}

static int key_file(const uint16_t *pass, char *path, size_t size)
{
    char dir[768], name[256], *p;
    const char *env = getenv("REGHIDE_DIR");
    if (env && *env) snprintf(dir, sizeof dir, "%s", env);
    else snprintf(dir, sizeof dir, "%s/.mono/reghide", getenv("HOME") ? getenv("HOME") : ".");
    to_utf8(pass, name, sizeof name);
    for (p = name; *p; p++) if (*p == '\\' || *p == '/') *p = '_';
    return snprintf(path, size, "%s/%s", dir, name) < (int)size;
}

static RegHideKey *open_key(const uint16_t *pass, int create)
{
    RegHideKey *key = calloc(1, sizeof *key);
    struct stat st;
    if (!key || !key_file(pass, key->path, sizeof key->path)) { free(key); return NULL; }
    if (stat(key->path, &st) != 0) {
        char dir[1024], *slash;
        FILE *f;
        if (!create) { free(key); return NULL; }
        snprintf(dir, sizeof dir, "%s", key->path);
        for (slash = strchr(dir + 1, '/'); slash; slash = strchr(slash + 1, '/')) {
            *slash = '\0'; mkdir(dir, 0700); *slash = '/';
        }
        if (!(f = fopen(key->path, "a"))) { free(key); return NULL; }
        fclose(f);
    }
    return key;
}

/* Rewrites the key file without the value 'name', then appends name=value when value is given. */
static int rewrite(RegHideKey *key, const char *name, const char *value)
{
    char tmp[1100], line[LINE_MAX_LEN];
    size_t len = strlen(name);
    FILE *in, *out;
    int found = 0;
    if (!key || !(in = fopen(key->path, "r"))) return 1;
    snprintf(tmp, sizeof tmp, "%s.tmp", key->path);
    if (!(out = fopen(tmp, "w"))) { fclose(in); return 1; }
    while (fgets(line, sizeof line, in)) {
        if (strncmp(line, name, len) == 0 && line[len] == '=') { found = 1; continue; }
        fputs(line, out);
    }
    if (value) fprintf(out, "%s=%s\n", name, value);
    fclose(in);
    fclose(out);
    if (rename(tmp, key->path) != 0) return 1;
    return (value || found) ? 0 : 1;
}

void *RegHideCreate(const uint16_t *pass) { return open_key(pass, 1); }

void *RegHideOpen(const uint16_t *pass) { return open_key(pass, 0); }

int RegHideSet(void *handle, const uint16_t *valueName, const uint16_t *value)
{
    char name[256], data[LINE_MAX_LEN - 260];
    to_utf8(valueName, name, sizeof name);
    to_utf8(value, data, sizeof data);
    return rewrite(handle, name, data);
}

int RegHideQuery(void *handle, const uint16_t *valueName, char *result)
{
    char name[256], line[LINE_MAX_LEN];
    size_t len;
    FILE *in;
    int ret = 1;
    RegHideKey *key = handle;
    if (result) result[0] = '\0';
    if (!key || !result || !(in = fopen(key->path, "r"))) return 1;
    to_utf8(valueName, name, sizeof name);
    len = strlen(name);
    while (fgets(line, sizeof line, in)) {
        if (strncmp(line, name, len) == 0 && line[len] == '=') {
            line[strcspn(line, "\r\n")] = '\0';
            snprintf(result, QUERY_CAPACITY, "%s", line + len + 1);
            ret = 0;
            break;
        }
    }
    fclose(in);
    return ret;
}

int RegHideDeleteValue(void *handle, const uint16_t *valueName)
{
    char name[256];
    to_utf8(valueName, name, sizeof name);
    return rewrite(handle, name, NULL);
}

/*
 * 代用品: Windows の kernel32 のうち LoadLibrary, GetProcAddress, FreeLibrary, SearchPath と、
 * Archive.ClsArcBase がそれで読み込むアーカイバ DLL (UNZIP32.DLL = API 名 UnZip, unrar32.dll = Unrar,
 * 7-zip32.dll = SevenZip) の代わり。Mono では DllImport("kernel32") がプログラムと同じフォルダの
 * libkernel32.so になるので、src/LazyImageDiff.csproj のビルドがこのファイルを gcc で libkernel32.so にする。
 * 書庫の中身は libarchive で読む。ある関数はクラスが呼ぶものだけ:
 *   <API名>(コマンド行), <API名>GetVersion, <API名>GetRunning, <API名>CheckArchive, <API名>GetFileCount
 * コマンド行 (ClsUnZip, ClsUnRar, Cls7zip の List / UnPack): '-' で始まる引数はスイッチ、unrar と 7-zip は
 * 先頭がコマンド。続いて "書庫" と、一覧ならワイルドカードの名前 (合う名前を 1 行ずつ "\r\n" で書き出す)、
 * 展開なら '\' で終わる展開先フォルダと書庫内の名前 (フォルダを除いて展開先に置く)。パスの '\' は区切りとして扱う。
 */
#define _GNU_SOURCE
#include <archive.h>
#include <archive_entry.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <fnmatch.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

typedef struct { const char *dll, *api; int id; } module;
static module modules[] = { { "UNZIP32.DLL", "UnZip", 0 }, { "unrar32.dll", "Unrar", 1 }, { "7-zip32.dll", "SevenZip", 2 } };

static module *find_module(const char *name)
{
    for (int i = 0; i < 3; i++)
        if (name && strcasecmp(name, modules[i].dll) == 0)
            return &modules[i];
    errno = ENOENT;
    return NULL;
}

unsigned SearchPathA(const char *path, const char *file, const char *ext, unsigned len, char *buf, char **part)
{
    if (part) *part = NULL;
    if (!find_module(file)) return 0;
    if (len <= strlen(file)) return strlen(file) + 1;
    strcpy(buf, file);
    if (part) *part = buf;
    return strlen(file);
}

void *LoadLibraryA(const char *name) { return find_module(name); }

int FreeLibrary(void *h) { return h != NULL; }

void *GetProcAddress(void *h, const char *name)
{
    module *m = h;
    Dl_info di;
    void *self, *f = NULL;
    if (!m || strncmp(name, m->api, strlen(m->api)) != 0) return NULL;
    if (dladdr((void *)GetProcAddress, &di) && (self = dlopen(di.dli_fname, RTLD_LAZY | RTLD_NOLOAD))) {
        f = dlsym(self, name);
        dlclose(self);
    }
    return f;
}

/* Windows のパスの '\\' を '/' にする */
static char *slash(char *s)
{
    for (char *d = s; *d; d++) if (*d == '\\') *d = '/';
    return s;
}

static struct archive *open_arc(const char *path)
{
    char p[4096];
    struct archive *a = archive_read_new();
    snprintf(p, sizeof p, "%s", path);
    slash(p);
    archive_read_support_filter_all(a);
    archive_read_support_format_all(a);
    if (archive_read_open_filename(a, p, 10240) != ARCHIVE_OK) {
        archive_read_free(a);
        return NULL;
    }
    return a;
}

static const char *name_of(struct archive_entry *e)
{
    const char *n = archive_entry_pathname_utf8(e);
    return n ? n : archive_entry_pathname(e);
}

static int check(const char *path)
{
    struct archive_entry *e;
    struct archive *a = open_arc(path);
    int ok = a && archive_read_next_header(a, &e) == ARCHIVE_OK;
    if (a) archive_read_free(a);
    return ok;
}

static int count(const char *path)
{
    struct archive_entry *e;
    struct archive *a = open_arc(path);
    int n = 0;
    if (!a) return -1;
    while (archive_read_next_header(a, &e) == ARCHIVE_OK) n++;
    archive_read_free(a);
    return n;
}

/* UnZip のワイルドカードは * ? [ ] と '\' によるエスケープ、unrar と 7-zip は * と ? だけ */
static int match(int id, char **spec, int n, const char *name)
{
    char pat[8192];
    for (int i = 0; i < n; i++) {
        const char *s = spec[i];
        if (id != 0) {
            char *d = pat;
            for (; *s && d < pat + sizeof pat - 2; s++) {
                if (*s == '[') *d++ = '\\';
                *d++ = *s;
            }
            *d = 0;
            s = pat;
        }
        if (fnmatch(s, name, 0) == 0) return 1;
    }
    return n == 0;
}

/* 戻り値 0: 成功、1: 失敗 */
static int execute(int id, const char *cmd, char *out, unsigned size)
{
    char line[8192], dir[4096] = "", path[8192], *arg[32], *p = line;
    int n = 0, ret = 1;
    size_t used = 0;
    struct archive *a;
    struct archive_entry *e;
    snprintf(line, sizeof line, "%s", cmd);
    while (*p && n < 32) {
        char *s = p, *d = p;
        int q = 0, sw = (*p == '-');
        for (; *p && (q || *p != ' '); p++) {
            if (*p == '"') q = !q; else *d++ = *p;
        }
        if (*p) p++;
        *d = 0;
        if (*s && !sw) arg[n++] = s;
    }
    int i = id == 0 ? 0 : 1, ns = 0;
    if (n <= i || !(a = open_arc(arg[i]))) return 1;
    for (int j = i + 1; j < n; j++) {
        size_t l = strlen(arg[j]);
        if (l && arg[j][l - 1] == '\\') snprintf(dir, sizeof dir, "%s", slash(arg[j]));
        else arg[i + 1 + ns++] = id == 0 ? arg[j] : slash(arg[j]);
    }
    char **spec = arg + i + 1;
    if (size) out[0] = 0;
    if (!*dir) ret = 0;
    else for (char *s = dir + 1; *s; s++)
        if (*s == '/') { *s = 0; mkdir(dir, 0755); *s = '/'; }
    while (archive_read_next_header(a, &e) == ARCHIVE_OK) {
        const char *name = name_of(e), *b;
        if (!name || !match(id, spec, ns, name)) continue;
        if (!*dir) {
            if (used + strlen(name) + 3 > size) break;
            used += sprintf(out + used, "%s\r\n", name);
        } else if (archive_entry_filetype(e) == AE_IFREG) {
            b = strrchr(name, '/');
            snprintf(path, sizeof path, "%s%s", dir, b ? b + 1 : name);
            int fd = open(path, O_WRONLY | O_CREAT | O_TRUNC, 0644);
            ret = fd >= 0 && archive_read_data_into_fd(a, fd) == ARCHIVE_OK ? 0 : 1;
            if (fd >= 0) close(fd);
            if (ret) break;
        }
    }
    archive_read_free(a);
    return ret;
}

#define ARCHIVER(API, ID) \
    int API(void *wnd, const char *cmd, char *out, unsigned size) { return execute(ID, cmd, out, size); } \
    unsigned short API##GetVersion(void) { return 100; } \
    int API##GetRunning(void) { return 0; } \
    int API##CheckArchive(const char *path, unsigned mode) { return check(path); } \
    int API##GetFileCount(const char *path) { return count(path); }

ARCHIVER(UnZip, 0)
ARCHIVER(Unrar, 1)
ARCHIVER(SevenZip, 2)

/*
 * Stand-in for the Windows DLLs Kernel32 and user32, which Mono does not have.
 * It implements only the functions the program calls: the private profile (INI file)
 * functions used by QuadeVik.MDIniReader, GetTempFileName used by MDSSISSettings, and
 * GetKeyState used by the Matchcode Editor. The keyboard is a device: GetKeyState always
 * answers "not pressed". The exe's App.config maps the DLL names to this library.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>
#include <unistd.h>

#define MAX_LINES 4096

typedef struct { char *line[MAX_LINES]; int count; } IniFile;

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static void ini_read(IniFile *ini, const char *fileName)
{
    char buf[32768];
    FILE *f = fopen(fileName, "r");
    ini->count = 0;
    if (!f) return;
    while (ini->count < MAX_LINES && fgets(buf, sizeof buf, f))
    {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->line[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static int ini_write(IniFile *ini, const char *fileName)
{
    int i;
    FILE *f = fopen(fileName, "w");
    if (!f) return 0;
    for (i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->line[i]);
    fclose(f);
    return 1;
}

static void ini_free(IniFile *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->line[i]);
    ini->count = 0;
}

/* The section's name when the line is a section header, else NULL (in a static buffer). */
static const char *section_name(const char *line)
{
    static char name[1024];
    const char *s = line, *e;
    while (isspace((unsigned char)*s)) s++;
    if (*s != '[' || !(e = strchr(s, ']'))) return NULL;
    snprintf(name, sizeof name, "%.*s", (int)(e - s - 1), s + 1);
    return trim(name);
}

/* Index of the section header, or -1. */
static int find_section(IniFile *ini, const char *section)
{
    int i;
    const char *name;
    for (i = 0; i < ini->count; i++)
        if ((name = section_name(ini->line[i])) && strcasecmp(name, section) == 0) return i;
    return -1;
}

/* Index of the key's line within the section starting at sec, or -1; *end gets the section's end. */
static int find_key(IniFile *ini, int sec, const char *key, int *end)
{
    int i, found = -1;
    char name[1024];
    for (i = sec + 1; i < ini->count && !section_name(ini->line[i]); i++)
    {
        const char *eq = strchr(ini->line[i], '=');
        if (!eq || found >= 0) continue;
        snprintf(name, sizeof name, "%.*s", (int)(eq - ini->line[i]), ini->line[i]);
        if (strcasecmp(trim(name), key) == 0) found = i;
    }
    *end = i;
    return found;
}

static void remove_lines(IniFile *ini, int from, int to)
{
    int i;
    for (i = from; i < to; i++) free(ini->line[i]);
    memmove(&ini->line[from], &ini->line[to], (ini->count - to) * sizeof(char *));
    ini->count -= to - from;
}

static void insert_line(IniFile *ini, int at, const char *text)
{
    if (ini->count >= MAX_LINES) return;
    memmove(&ini->line[at + 1], &ini->line[at], (ini->count - at) * sizeof(char *));
    ini->line[at] = strdup(text);
    ini->count++;
}

/* The key's value copied into value_ (at most size_), or 0 when there is no such key. */
static int ini_get(const char *section_, const char *key_, char *value_, int size_, const char *fileName_)
{
    IniFile ini;
    int sec, end, k, found = 0;
    ini_read(&ini, fileName_);
    if ((sec = find_section(&ini, section_)) >= 0 && (k = find_key(&ini, sec, key_, &end)) >= 0)
    {
        snprintf(value_, size_, "%s", trim(strchr(ini.line[k], '=') + 1));
        found = 1;
    }
    ini_free(&ini);
    return found;
}

int GetPrivateProfileString(const char *section_, const char *key_, const char *default_, char *retVal_, int size_, const char *fileName_)
{
    if (size_ <= 0) return 0;
    if (!section_ || !key_ || !ini_get(section_, key_, retVal_, size_, fileName_))
        snprintf(retVal_, size_, "%s", default_ ? default_ : "");
    return (int)strlen(retVal_);
}

int GetPrivateProfileInt(const char *section_, const char *key_, int default_, const char *fileName_)
{
    char value[64];
    if (!section_ || !key_ || !ini_get(section_, key_, value, sizeof value, fileName_)) return default_;
    return atoi(value);
}

int GetPrivateProfileSectionNames(char *retVal_, int size_, const char *fileName_)
{
    IniFile ini;
    int i, used = 0;
    const char *name;
    if (size_ < 2) return 0;
    ini_read(&ini, fileName_);
    for (i = 0; i < ini.count; i++)
    {
        int len;
        if (!(name = section_name(ini.line[i]))) continue;
        len = (int)strlen(name);
        if (used + len + 2 > size_) break;
        memcpy(retVal_ + used, name, len + 1);
        used += len + 1;
    }
    retVal_[used] = 0;
    ini_free(&ini);
    return used;
}

/* A NULL key deletes the section, a NULL value deletes the key. */
int WritePrivateProfileString(const char *section_, const char *key_, const char *value_, const char *fileName_)
{
    IniFile ini;
    int sec, end, k, ok;
    char line[32768];
    if (!section_) return 0;
    ini_read(&ini, fileName_);
    sec = find_section(&ini, section_);
    if (!key_)
    {
        if (sec >= 0) { find_key(&ini, sec, "", &end); remove_lines(&ini, sec, end); }
    }
    else
    {
        if (sec < 0 && value_)
        {
            snprintf(line, sizeof line, "[%s]", section_);
            insert_line(&ini, ini.count, line);
            sec = ini.count - 1;
        }
        if (sec >= 0)
        {
            k = find_key(&ini, sec, key_, &end);
            if (k >= 0) remove_lines(&ini, k, k + 1);
            if (value_)
            {
                snprintf(line, sizeof line, "%s=%s", key_, value_);
                insert_line(&ini, k >= 0 ? k : end, line);
            }
        }
    }
    ok = ini_write(&ini, fileName_);
    ini_free(&ini);
    return ok;
}

/* Replaces the section's keys with value_ ("key=value"); a NULL value deletes the section. */
int WritePrivateProfileSection(const char *section_, const char *value_, const char *fileName_)
{
    int ok = WritePrivateProfileString(section_, NULL, NULL, fileName_);
    if (ok && value_ && strchr(value_, '='))
    {
        char key[1024];
        const char *eq = strchr(value_, '=');
        snprintf(key, sizeof key, "%.*s", (int)(eq - value_), value_);
        ok = WritePrivateProfileString(section_, key, eq + 1, fileName_);
    }
    return ok;
}

/* Creates a new empty file "<path>/<3 letters of prefix><hex>.tmp" and returns its number. */
unsigned int GetTempFileName(const char *path_, const char *prefix_, unsigned int unique_, char *fileName_)
{
    unsigned int n = unique_ ? unique_ : ((unsigned int)getpid() + (unsigned int)rand()) & 0xFFFF;
    int tries;
    for (tries = 0; tries < 0x10000; tries++, n = (n + 1) & 0xFFFF)
    {
        FILE *f;
        if (n == 0) continue;
        snprintf(fileName_, 260, "%s/%.3s%X.tmp", path_, prefix_ ? prefix_ : "", n);
        if (unique_) return n;
        if ((f = fopen(fileName_, "wx")) != NULL) { fclose(f); return n; }
    }
    fileName_[0] = 0;
    return 0;
}

short GetKeyState(int vKey_)
{
    (void)vKey_;
    return 0;
}

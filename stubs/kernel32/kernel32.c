/* Stand-in for Windows' kernel32, which can't be had on Linux: the profile (INI file) calls that
 * src/IniManager.cs imports, doing the real work on the named file as far as those callers use it.
 * Strings arrive as UTF-8. Built by kernel32.targets as libkernel32.so and kernel32.dll.so. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file into a new string; NULL when it can't be read. */
static char *load(const char *file)
{
    FILE *f = fopen(file, "rb");
    char *text;
    long n;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    text = malloc(n + 1);
    text[fread(text, 1, n, f)] = '\0';
    fclose(f);
    return text;
}

/* Trims spaces from both ends of [*s, *e). */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

/* Whether [s, e), trimmed, is the name, without regard to ASCII case. */
static int same(const char *s, const char *e, const char *name)
{
    trim(&s, &e);
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Finds the key's line in [section]: returns 1 with the line in [*at, *end). Else returns 0 with
 * *at where a new key goes (the end of the section's last line), or NULL when there is no section. */
static int find(const char *text, const char *section, const char *key, const char **at, const char **end)
{
    const char *p, *s, *e, *eq;
    int in = 0;
    *at = NULL;
    for (p = text; *p; p = *e ? e + 1 : e) {
        e = p + strcspn(p, "\n");
        s = p + strspn(p, " \t\r\f\v");
        if (s == e || *s == ';')
            continue;
        if (*s == '[') {
            eq = memchr(s, ']', e - s);
            in = eq && same(s + 1, eq, section);
        } else if (in && (eq = memchr(s, '=', e - s)) && same(s, eq, key)) {
            *at = p;
            *end = e;
            return 1;
        }
        if (in)
            *at = e;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer,
                            int size, const char *file)
{
    char *text = load(file);
    const char *at, *s = def ? def : "", *e = s + strlen(s);
    if (text && find(text, section, key, &at, &e)) {
        s = (const char *)memchr(at, '=', e - at) + 1;
        trim(&s, &e);
        if (e - s >= 2 && (*s == '"' || *s == '\'') && e[-1] == *s) {
            s++;
            e--;
        }
    }
    if (size <= 0) {
        free(text);
        return 0;
    }
    if (e - s > size - 1)
        e = s + size - 1;
    memcpy(buffer, s, e - s);
    buffer[e - s] = '\0';
    free(text);
    return (int)(e - s);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *text = load(file);
    const char *all = text ? text : "", *at, *end;
    FILE *f = fopen(file, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    if (find(all, section, key, &at, &end))
        fprintf(f, "%.*s%s=%s%s", (int)(at - all), all, key, value, end);
    else if (at)
        fprintf(f, "%.*s\n%s=%s%s", (int)(at - all), all, key, value, at);
    else
        fprintf(f, "%s%s[%s]\n%s=%s\n", all, *all && all[strlen(all) - 1] != '\n' ? "\n" : "", section, key, value);
    free(text);
    return fclose(f) == 0;
}

static int hex(char c)
{
    return isdigit((unsigned char)c) ? c - '0' : isxdigit((unsigned char)c) ? tolower(c) - 'a' + 10 : -1;
}

/* The value must be 2 x size hex digits and a 2-digit checksum, the sum of the bytes mod 256. */
int GetPrivateProfileStruct(const char *section, const char *key, unsigned char *buffer, int size,
                            const char *file)
{
    int len = 2 * size + 2, i, sum = 0, ok;
    char *digits = malloc(len + 2);
    unsigned char *bytes = (unsigned char *)digits;
    ok = size >= 0 && GetPrivateProfileString(section, key, "", digits, len + 2, file) == len;
    for (i = 0; ok && i <= size; i++) {
        int high = hex(digits[2 * i]), low = hex(digits[2 * i + 1]);
        ok = high >= 0 && low >= 0;
        bytes[i] = (unsigned char)(high * 16 + low);
        sum += i < size ? bytes[i] : 0;
    }
    ok = ok && bytes[size] == sum % 256;
    if (ok)
        memcpy(buffer, bytes, size);
    free(digits);
    return ok;
}

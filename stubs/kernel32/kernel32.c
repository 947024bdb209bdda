/* Stand-in for the Windows "kernel32" library, which Mono does not have: the one call the code makes
 * (Helpers/IniFileName.cs), GetPrivateProfileString, reading an INI file as Windows does. With a
 * section, it copies the key's value (or the default) into the buffer and returns its length, size - 1
 * when cut short; with a null section, it copies the section names, each ending in a null and the list
 * in a second one, and returns the length without the last null, size - 2 when cut short. Names
 * compare without case, blanks around names and values and a value's enclosing quotes are dropped,
 * and lines starting with ';' are comments. start.sh builds it into src/bin/libkernel32.so. */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *out, int size, const char *file)
{
    char line[4096], *s, *end, *value = NULL;
    int used = 0, n, in = 0;
    FILE *f = file ? fopen(file, "r") : NULL;
    if (out == NULL || size <= 0) { if (f) fclose(f); return 0; }
    while (f && fgets(line, sizeof line, f)) {
        s = trim(line);
        if (*s == '[') {
            if ((end = strchr(s, ']')) != NULL) *end = '\0';
            s = trim(s + 1);
            in = section != NULL && strcasecmp(s, section) == 0;
            if (section == NULL) {
                n = (int)strlen(s);
                if (used + n + 2 > size) { used = -1; break; }
                memcpy(out + used, s, n + 1);
                used += n + 1;
            }
        } else if (in && key != NULL && *s != ';' && (end = strchr(s, '=')) != NULL) {
            *end = '\0';
            if (strcasecmp(trim(s), key) == 0) {
                value = trim(end + 1);
                n = (int)strlen(value);
                if (n >= 2 && (*value == '"' || *value == '\'') && value[n - 1] == *value) {
                    value[n - 1] = '\0';
                    value++;
                }
                break;
            }
        }
    }
    if (f) fclose(f);
    if (section == NULL) {
        if (used < 0) {  /* cut short */
            if (size >= 2) out[size - 2] = '\0';
            out[size - 1] = '\0';
            return size >= 2 ? size - 2 : 0;
        }
        out[used] = '\0';
        return used;
    }
    if (value == NULL) value = (char *)(def ? def : "");
    n = (int)strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(out, value, n);
    out[n] = '\0';
    return n;
}

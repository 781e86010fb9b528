/*
 * Stand-in for the Windows API calls of NativeMethods.cs under Mono on Linux:
 * kernel32's GetPrivateProfileString / WritePrivateProfileString (real INI files)
 * and user32's SendMessage (does nothing: Mono's Windows Forms has no Win32 window).
 * App.config maps kernel32.dll and user32.dll to this library with <dllmap>.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Reads the whole file; NULL when it cannot be opened. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long len = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(len + 1);
    len = (long)fread(text, 1, len, f);
    text[len] = '\0';
    fclose(f);
    return text;
}

/* Span of line [start, end) with blanks and the line break trimmed. */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

static int same(const char *start, const char *end, const char *name)
{
    return (size_t)(end - start) == strlen(name) && strncasecmp(start, name, end - start) == 0;
}

/*
 * Finds key in [section]. Returns 1 when found and sets the value span and the key's line span.
 * section_end is set to the end of the section's last non-blank line (NULL without the section).
 */
static int find_key(const char *text, const char *section, const char *key,
                    const char **value, const char **value_end,
                    const char **line, const char **line_end, const char **section_end)
{
    int inside = 0;
    *section_end = NULL;
    for (const char *p = text; *p; ) {
        const char *next = strchr(p, '\n');
        next = next ? next + 1 : p + strlen(p);
        const char *s = p, *e = next;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *n = s + 1, *ne = memchr(s, ']', e - s);
            if (!ne)
                ne = e;
            trim(&n, &ne);
            inside = same(n, ne, section);
            if (inside)
                *section_end = next;
        } else if (inside && s < e) {
            *section_end = next;
            const char *eq = memchr(s, '=', e - s);
            if (eq && *s != ';') {
                const char *k = s, *ke = eq;
                trim(&k, &ke);
                if (same(k, ke, key)) {
                    *value = eq + 1;
                    *value_end = e;
                    trim(value, value_end);
                    *line = p;
                    *line_end = next;
                    return 1;
                }
            }
        }
        p = next;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    const char *value = def ? def : "", *value_end = value + strlen(value);
    const char *line, *line_end, *section_end;
    char *text = read_file(file);
    if (text)
        find_key(text, section, key, &value, &value_end, &line, &line_end, &section_end);
    int n = 0;
    if (size > 0) {
        n = (int)(value_end - value);
        if (n > size - 1)
            n = size - 1;
        memcpy(buffer, value, n);
        buffer[n] = '\0';
    }
    free(text);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char *text = read_file(file);
    if (!text)
        text = calloc(1, 1);
    const char *v, *ve, *line, *line_end, *section_end;
    const char *before_end, *after;
    int found = find_key(text, section, key, &v, &ve, &line, &line_end, &section_end);
    if (found) {
        before_end = line;
        after = line_end;
    } else if (section_end) {
        before_end = after = section_end;
    } else {
        before_end = after = text + strlen(text);
    }
    FILE *f = fopen(file, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    fwrite(text, 1, before_end - text, f);
    if (before_end > text && before_end[-1] != '\n')
        fputc('\n', f);
    if (!found && !section_end)
        fprintf(f, "[%s]\n", section);
    fprintf(f, "%s=%s\n", key, value ? value : "");
    fputs(after, f);
    fclose(f);
    free(text);
    return 1;
}

void *SendMessage(void *hwnd, int msg, void *wparam, void *lparam)
{
    return NULL;
}

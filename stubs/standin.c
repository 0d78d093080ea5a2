/* Helpers shared by the native stand-ins in this folder (not part of any real library):
 * the outbox, the registry lookup and copying text into a caller's buffer. */
#define _GNU_SOURCE
#include "standin.h"

#include <dlfcn.h>
#include <libgen.h>
#include <limits.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static pthread_mutex_t outbox_lock = PTHREAD_MUTEX_INITIALIZER;

/* The folder of the stand-in library itself, links resolved. */
static void library_dir(char *dir, size_t size)
{
    Dl_info info;
    char path[PATH_MAX];
    if (dladdr((void *)library_dir, &info) == 0 || info.dli_fname == NULL ||
        realpath(info.dli_fname, path) == NULL)
    {
        standin_copy(dir, size, ".");
        return;
    }
    standin_copy(dir, size, dirname(path));
}

void standin_outbox(const char *fmt, ...)
{
    char dir[PATH_MAX], path[PATH_MAX + 16];
    library_dir(dir, sizeof dir);
    snprintf(path, sizeof path, "%s/outbox.log", dir);

    pthread_mutex_lock(&outbox_lock);
    FILE *f = fopen(path, "a");
    if (f != NULL)
    {
        va_list args;
        va_start(args, fmt);
        vfprintf(f, fmt, args);
        va_end(args);
        fputc('\n', f);
        fclose(f);
    }
    pthread_mutex_unlock(&outbox_lock);
}

int standin_registry(const char *file, const char *key, char *out, size_t size)
{
    char dir[PATH_MAX], path[PATH_MAX * 2], line[4096];
    if (standin_empty(file) || standin_empty(key))
        return 0;
    library_dir(dir, sizeof dir);
    snprintf(path, sizeof path, "%s/registry/%s", dir, file);

    FILE *f = fopen(path, "r");
    if (f == NULL)
        return 0;
    int found = 0;
    size_t keyLen = strlen(key);
    while (!found && fgets(line, sizeof line, f) != NULL)
    {
        line[strcspn(line, "\r\n")] = '\0';
        if (strncmp(line, key, keyLen) == 0 && (line[keyLen] == ' ' || line[keyLen] == '\t'))
        {
            const char *value = line + keyLen;
            while (*value == ' ' || *value == '\t')
                value++;
            standin_copy(out, size, value);
            found = 1;
        }
    }
    fclose(f);
    return found;
}

void standin_copy(char *dst, size_t size, const char *src)
{
    if (dst == NULL || size == 0)
        return;
    snprintf(dst, size, "%s", src != NULL ? src : "");
}

char *standin_strdup(const char *s)
{
    return strdup(s != NULL ? s : "");
}

void standin_replace(char **field, const char *value)
{
    free(*field);
    *field = standin_strdup(value);
}

int standin_empty(const char *s)
{
    return s == NULL || s[0] == '\0';
}

void standin_append(char **buf, const char *fmt, ...)
{
    va_list args;
    va_start(args, fmt);
    int extra = vsnprintf(NULL, 0, fmt, args);
    va_end(args);
    size_t len = *buf != NULL ? strlen(*buf) : 0;
    *buf = realloc(*buf, len + extra + 1);
    va_start(args, fmt);
    vsnprintf(*buf + len, extra + 1, fmt, args);
    va_end(args);
}

char *standin_xml_escape(const char *s)
{
    char *out = standin_strdup("");
    for (; s != NULL && *s; s++)
    {
        switch (*s)
        {
        case '&': standin_append(&out, "&amp;"); break;
        case '<': standin_append(&out, "&lt;"); break;
        case '>': standin_append(&out, "&gt;"); break;
        case '"': standin_append(&out, "&quot;"); break;
        default: standin_append(&out, "%c", *s);
        }
    }
    return out;
}

char *standin_xml_unescape(const char *s, size_t len)
{
    static const char *entities[][2] = {{"&amp;", "&"}, {"&lt;", "<"}, {"&gt;", ">"}, {"&quot;", "\""}};
    char *out = calloc(len + 1, 1);
    size_t n = 0;
    for (size_t i = 0; i < len; i++)
    {
        size_t e = 0;
        while (e < 4 && strncmp(s + i, entities[e][0], strlen(entities[e][0])) != 0)
            e++;
        if (e < 4)
        {
            out[n++] = entities[e][1][0];
            i += strlen(entities[e][0]) - 1;
        }
        else
            out[n++] = s[i];
    }
    return out;
}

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

int standin_empty(const char *s)
{
    return s == NULL || s[0] == '\0';
}

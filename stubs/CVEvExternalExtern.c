/* Stand-in for the native library libCVEvExternalExtern, not the real one.
 * It exports only the entry points that the managed imports name (../shared/entry-points.txt)
 * and follows the stand-in rules of ../shared/STANDIN.md: objects keep what is set on them,
 * what the real library would send to a server is appended as one line to outbox.log, settings
 * are read from registry/<file>, and decisions taken from a database follow one plain rule from
 * the call's input, stated above each group: an id of 0 or less, or an empty name, is unknown;
 * user 1 ("admin") is the administrator and holds every capability; the licence check always
 * refuses. */
#define _GNU_SOURCE
#include "standin.h"

#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- message containers */

/* An argument is kept as text; a pushed container is kept as a deep copy. */
typedef struct msgc msgc;
typedef struct
{
    char *text;
    msgc *child;
} msgc_arg;

struct msgc
{
    int messageId, messageType, mediaId, driveId, libraryId, maClientId;
    int count;
    msgc_arg *args;
};

static void msgc_clear_args(msgc *m);

static void msgc_free(msgc *m)
{
    if (m == NULL)
        return;
    msgc_clear_args(m);
    free(m);
}

static void msgc_clear_args(msgc *m)
{
    for (int i = 0; i < m->count; i++)
    {
        free(m->args[i].text);
        msgc_free(m->args[i].child);
    }
    free(m->args);
    m->args = NULL;
    m->count = 0;
}

static msgc *msgc_copy(const msgc *src)
{
    msgc *m = calloc(1, sizeof *m);
    if (src == NULL)
        return m;
    *m = *src;
    m->args = calloc(src->count > 0 ? src->count : 1, sizeof *m->args);
    for (int i = 0; i < src->count; i++)
    {
        m->args[i].text = standin_strdup(src->args[i].text);
        m->args[i].child = src->args[i].child != NULL ? msgc_copy(src->args[i].child) : NULL;
    }
    return m;
}

static void msgc_push(msgc *m, const char *text, msgc *child)
{
    m->args = realloc(m->args, (m->count + 1) * sizeof *m->args);
    m->args[m->count].text = standin_strdup(text);
    m->args[m->count].child = child;
    m->count++;
}

static void msgc_push_format(msgc *m, const char *fmt, long long value)
{
    char text[32];
    snprintf(text, sizeof text, fmt, value);
    msgc_push(m, text, NULL);
}

void *createEvMessageContainerObj(void) { return calloc(1, sizeof(msgc)); }

void *createEvMessageContainerObjFromMessageId(int32_t messageId)
{
    msgc *m = calloc(1, sizeof *m);
    m->messageId = messageId;
    return m;
}

void *createEvMessageContainerObjFromMessageIdAndMessageType(int32_t messageId, int32_t messageType)
{
    msgc *m = createEvMessageContainerObjFromMessageId(messageId);
    m->messageType = messageType;
    return m;
}

void *createEvMessageContainerObjCopy(void *anotherObj) { return msgc_copy(anotherObj); }
void deleteEvMessageContainerObj(void *obj) { msgc_free(obj); }

void evMessageContainerClear(void *obj)
{
    msgc *m = obj;
    msgc_clear_args(m);
    memset(m, 0, sizeof *m);
}

void evMessageContainerClearParameters(void *obj) { msgc_clear_args(obj); }
int32_t evMessageContainerNoOfArgs(void *obj) { return ((msgc *)obj)->count; }
int32_t evMessageContainerGetMessageID(void *obj) { return ((msgc *)obj)->messageId; }

void evMessageContainerSetMessageID(void *obj, int32_t nNewMessageID, int32_t bClearParams)
{
    msgc *m = obj;
    m->messageId = nNewMessageID;
    if (bClearParams)
        msgc_clear_args(m);
}

void evMessageContainerSetMediaId(void *obj, int32_t mediaId) { ((msgc *)obj)->mediaId = mediaId; }
void evMessageContainerSetDriveId(void *obj, int32_t driveId) { ((msgc *)obj)->driveId = driveId; }
void evMessageContainerSetLibraryId(void *obj, int32_t libraryId) { ((msgc *)obj)->libraryId = libraryId; }
void evMessageContainerSetMAClientId(void *obj, int32_t maClientId) { ((msgc *)obj)->maClientId = maClientId; }
void evMessageContainerSetMessageType(void *obj, int32_t messageType) { ((msgc *)obj)->messageType = messageType; }
int32_t evMessageContainerGetMessageType(void *obj) { return ((msgc *)obj)->messageType; }

void evMessageContainerPushChar(void *obj, signed char c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushUnsignedChar(void *obj, unsigned char c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushShort(void *obj, int16_t c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushUnsignedShort(void *obj, uint16_t c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushInt(void *obj, int32_t c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushUnignedInt(void *obj, uint32_t c) { msgc_push_format(obj, "%lld", c); }
void evMessageContainerPushUnsignedLongLong(void *obj, uint64_t c) { msgc_push_format(obj, "%llu", (long long)c); }
void evMessageContainerPushString(void *obj, const char *c) { msgc_push(obj, c, NULL); }

void evMessageContainerPushEvMessageContainerObj(void *obj, void *c)
{
    char text[32];
    snprintf(text, sizeof text, "#%d", c != NULL ? ((msgc *)c)->messageId : 0);
    msgc_push(obj, text, msgc_copy(c));
}

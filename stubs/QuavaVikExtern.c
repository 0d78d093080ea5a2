/* Stand-in for the native library libQuavaVikExtern, not the real one.
 * It exports only the entry points that the managed imports in src/ name and follows the rules
 * of README.md's "Native stand-ins" section: the instance settings that the real
 * library reads from its registry are read from the plain text file registry/<instance>. */
#define _GNU_SOURCE
#include "standin.h"

#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- instance focus */

static char *instance_focus;
static pthread_mutex_t focus_lock = PTHREAD_MUTEX_INITIALIZER;

void setInstanceFocusForManaged(const char *instanceName)
{
    pthread_mutex_lock(&focus_lock);
    standin_replace(&instance_focus, instanceName);
    pthread_mutex_unlock(&focus_lock);
}

void getInstanceFocusForManaged(char *instanceName, uint32_t instanceNameSize)
{
    pthread_mutex_lock(&focus_lock);
    standin_copy(instanceName, instanceNameSize, instance_focus);
    pthread_mutex_unlock(&focus_lock);
}

/* ---------------------------------------------------------------- database settings */

/* SetFocus reads registry/<instance> (keys instance, user, password, execUser, execPassword,
 * authType); an instance whose file is missing or names no instance fails and leaves every
 * setting empty. */
typedef struct
{
    char instance[256], user[256], password[256], execUser[256], execPassword[256], authType[32];
} database_settings;

void *createCVPIDataBaseObj(void) { return calloc(1, sizeof(database_settings)); }
void deleteCVPIDataBaseObj(void *obj) { free(obj); }

int32_t cvpiDataBaseSetFocus(void *obj, const char *focus)
{
    database_settings *d = obj;
    memset(d, 0, sizeof *d);
    if (!standin_registry(focus, "instance", d->instance, sizeof d->instance))
        return 0;
    standin_registry(focus, "user", d->user, sizeof d->user);
    standin_registry(focus, "password", d->password, sizeof d->password);
    standin_registry(focus, "execUser", d->execUser, sizeof d->execUser);
    standin_registry(focus, "execPassword", d->execPassword, sizeof d->execPassword);
    standin_registry(focus, "authType", d->authType, sizeof d->authType);
    return 1;
}

void cvpiDataBaseGetInstance(void *obj, char *instanceName, uint32_t size) { standin_copy(instanceName, size, ((database_settings *)obj)->instance); }
void cvpiDataBaseGetSqlUserName(void *obj, char *userName, uint32_t size) { standin_copy(userName, size, ((database_settings *)obj)->user); }
void cvpiDataBaseGetSqlPassword(void *obj, char *passWord, uint32_t size) { standin_copy(passWord, size, ((database_settings *)obj)->password); }
void cvpiDataBaseGetSqlExecUserName(void *obj, char *userName, uint32_t size) { standin_copy(userName, size, ((database_settings *)obj)->execUser); }
void cvpiDataBaseGetSqlExecPassword(void *obj, char *passWord, uint32_t size) { standin_copy(passWord, size, ((database_settings *)obj)->execPassword); }
uint64_t cvpiDataBaseGetSQLAuthenticationType(void *obj) { return strtoull(((database_settings *)obj)->authType, NULL, 10); }

/* Stand-in for the native library libCVEvExternalExtern, not the real one.
 * It exports only the entry points that the managed imports in src/ name and follows the rules
 * of README.md's "Native stand-ins" section: objects keep what is set on them,
 * what the real library would send to a server is appended as one line to outbox.log, settings
 * are read from registry/<file>, and decisions taken from a database follow one plain rule from
 * the call's input, stated above each group: an id of 0 or less, or an empty name, is unknown;
 * user 1 ("admin") is the administrator and holds every capability; the licence check always
 * refuses. */
#define _GNU_SOURCE
#include "standin.h"

#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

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

/* ---------------------------------------------------------------- GUI audit */

/* A param holds the message id and arguments of the container it was added from, and the old
 * and new value where the caller gave them. */
typedef struct
{
    int msgId;
    char *args;
    int hasValues;
    char *oldValue, *newValue;
    int isList, listOpType;
} audit_param;

typedef struct
{
    int opMsgId, uid, entityType, entityId, operationId;
    int count;
    audit_param *params;
    char *xml;
} gui_audit;

static int last_audit_operation_id;

static void audit_clear_params(gui_audit *a)
{
    for (int i = 0; i < a->count; i++)
    {
        free(a->params[i].args);
        free(a->params[i].oldValue);
        free(a->params[i].newValue);
    }
    free(a->params);
    a->params = NULL;
    a->count = 0;
}

static audit_param *audit_add(gui_audit *a, int msgId, char *args)
{
    a->params = realloc(a->params, (a->count + 1) * sizeof *a->params);
    audit_param *p = &a->params[a->count++];
    memset(p, 0, sizeof *p);
    p->msgId = msgId;
    p->args = args;
    return p;
}

/* The container's arguments, joined by commas. */
static char *container_args(const msgc *m)
{
    char *args = standin_strdup("");
    for (int i = 0; m != NULL && i < m->count; i++)
        standin_append(&args, "%s%s", i > 0 ? "," : "", m->args[i].text);
    return args;
}

static void audit_add_values(gui_audit *a, const msgc *param, const char *oldValue, const char *newValue,
                             int isList, int listOpType)
{
    audit_param *p = audit_add(a, param != NULL ? param->messageId : 0, container_args(param));
    p->hasValues = 1;
    p->oldValue = standin_strdup(oldValue);
    p->newValue = standin_strdup(newValue);
    p->isList = isList;
    p->listOpType = listOpType;
}

static int param_changed(const audit_param *p)
{
    return p->hasValues && strcmp(p->oldValue, p->newValue) != 0;
}

void *createEvGuiAuditObj(void) { return calloc(1, sizeof(gui_audit)); }

void deleteEvGuiAuditObj(void *obj)
{
    gui_audit *a = obj;
    audit_clear_params(a);
    free(a->xml);
    free(a);
}

void evGuiAuditAddGUIAuditParam(void *obj, void *param)
{
    audit_add(obj, param != NULL ? ((msgc *)param)->messageId : 0, container_args(param));
}

void evGuiAuditAddGUIAuditParamForAString(void *obj, void *param, const char *oldValue, const char *newValue)
{
    audit_add_values(obj, param, oldValue, newValue, 0, 0);
}

void evGuiAuditAddGUIAuditParamForList(void *obj, void *param, const char *oldValue, const char *newValue,
                                       int32_t isList, int32_t listOpType)
{
    audit_add_values(obj, param, oldValue, newValue, isList, listOpType);
}

void evGuiAuditAddGUIAuditParamNumeric(void *obj, void *param, uint32_t oldValue, uint32_t newValue)
{
    char oldText[16], newText[16];
    snprintf(oldText, sizeof oldText, "%u", oldValue);
    snprintf(newText, sizeof newText, "%u", newValue);
    audit_add_values(obj, param, oldText, newText, 0, 0);
}

void evGuiAuditAddGUIAuditParamBool(void *obj, void *param, int32_t oldValue, int32_t newValue)
{
    audit_add_values(obj, param, oldValue ? "1" : "0", newValue ? "1" : "0", 0, 0);
}

void evGuiAuditSetGUIAuditOperation(void *obj, int32_t opMsgId, int32_t uid)
{
    gui_audit *a = obj;
    a->opMsgId = opMsgId;
    a->uid = uid;
}

void evGuiAuditClear(void *obj)
{
    gui_audit *a = obj;
    audit_clear_params(a);
    free(a->xml);
    memset(a, 0, sizeof *a);
}

/* Writing the entry gives it the next operation id of this process. */
static void audit_write(gui_audit *a, const char *entryPoint, const char *when)
{
    a->operationId = __atomic_add_fetch(&last_audit_operation_id, 1, __ATOMIC_SEQ_CST);
    standin_outbox("%s operationId=%d opMsgId=%d uid=%d entity=%d:%d params=%d %s", entryPoint,
                   a->operationId, a->opMsgId, a->uid, a->entityType, a->entityId, a->count, when);
}

void evGuiAuditGuiAudit(void *obj) { audit_write(obj, "evGuiAuditGuiAudit", "time=now"); }

void evGuiAuditGuiAuditWithTime(void *obj, uint64_t auditTime)
{
    char when[40];
    snprintf(when, sizeof when, "time=%llu", (unsigned long long)auditTime);
    audit_write(obj, "evGuiAuditGuiAuditWithTime", when);
}

void evGuiAuditGuiAuditWithTimeForXmlDiff(void *obj, int64_t auditTime, int32_t severity, int32_t isXmlDiff)
{
    char when[80];
    snprintf(when, sizeof when, "time=%lld severity=%d xmlDiff=%d", (long long)auditTime, severity, isXmlDiff != 0);
    audit_write(obj, "evGuiAuditGuiAuditWithTimeForXmlDiff", when);
}

/* Drops the params whose old and new values are equal. */
void evGuiAuditPrune(void *obj)
{
    gui_audit *a = obj;
    int kept = 0;
    for (int i = 0; i < a->count; i++)
    {
        audit_param *p = &a->params[i];
        if (p->hasValues && !param_changed(p))
        {
            free(p->args);
            free(p->oldValue);
            free(p->newValue);
        }
        else
            a->params[kept++] = *p;
    }
    a->count = kept;
}

int32_t evGuiAuditNumParam(void *obj) { return ((gui_audit *)obj)->count; }
/* No database holds an audit level here: loading it always succeeds and changes nothing. */
int32_t evGuiAuditInitAuditLevelInDB(void *obj) { return 1; }
int32_t evGuiAuditGetAuditOpMessageId(void *obj) { return ((gui_audit *)obj)->opMsgId; }
int32_t evGuiAuditGetAuditOperationId(void *obj) { return ((gui_audit *)obj)->operationId; }

void evGuiAuditSetEntityParam(void *obj, int32_t entityType, int32_t entityId)
{
    gui_audit *a = obj;
    a->entityType = entityType;
    a->entityId = entityId;
}

int32_t evGuiAuditIsAnyDiffAdded(void *obj)
{
    gui_audit *a = obj;
    for (int i = 0; i < a->count; i++)
        if (param_changed(&a->params[i]))
            return 1;
    return 0;
}

/* The entry as UTF-8 XML; the buffer belongs to the audit object. */
void *evGuiAuditSerializeIntoXml(void *obj, uint32_t *size)
{
    gui_audit *a = obj;
    free(a->xml);
    a->xml = NULL;
    standin_append(&a->xml, "<GuiAudit opMsgId=\"%d\" uid=\"%d\" entityType=\"%d\" entityId=\"%d\" operationId=\"%d\">",
                   a->opMsgId, a->uid, a->entityType, a->entityId, a->operationId);
    for (int i = 0; i < a->count; i++)
    {
        audit_param *p = &a->params[i];
        char *args = standin_xml_escape(p->args);
        char *oldValue = standin_xml_escape(p->oldValue);
        char *newValue = standin_xml_escape(p->newValue);
        standin_append(&a->xml, "<Param msgId=\"%d\" args=\"%s\" hasValues=\"%d\" old=\"%s\" new=\"%s\" isList=\"%d\" listOpType=\"%d\"/>",
                       p->msgId, args, p->hasValues, oldValue, newValue, p->isList, p->listOpType);
        free(args);
        free(oldValue);
        free(newValue);
    }
    standin_append(&a->xml, "</GuiAudit>");
    *size = (uint32_t)strlen(a->xml);
    return a->xml;
}

/* The value of attribute name inside the tag that starts at tag (malloc'd, "" when missing). */
static char *xml_attribute(const char *tag, const char *name)
{
    const char *end = strchr(tag, '>');
    char pattern[64];
    snprintf(pattern, sizeof pattern, " %s=\"", name);
    const char *start = strstr(tag, pattern);
    if (start == NULL || end == NULL || start > end)
        return standin_strdup("");
    start += strlen(pattern);
    return standin_xml_unescape(start, strcspn(start, "\""));
}

static int xml_int_attribute(const char *tag, const char *name)
{
    char *text = xml_attribute(tag, name);
    int value = atoi(text);
    free(text);
    return value;
}

/* Rebuilds the entry from the text that evGuiAuditSerializeIntoXml gives. */
void evGuiAuditUnSerializeFromXml(void *obj, const char *xml)
{
    gui_audit *a = obj;
    evGuiAuditClear(a);
    const char *root = xml != NULL ? strstr(xml, "<GuiAudit") : NULL;
    if (root == NULL)
        return;
    a->opMsgId = xml_int_attribute(root, "opMsgId");
    a->uid = xml_int_attribute(root, "uid");
    a->entityType = xml_int_attribute(root, "entityType");
    a->entityId = xml_int_attribute(root, "entityId");
    a->operationId = xml_int_attribute(root, "operationId");
    for (const char *tag = strstr(root, "<Param "); tag != NULL; tag = strstr(tag + 1, "<Param "))
    {
        audit_param *p = audit_add(a, xml_int_attribute(tag, "msgId"), xml_attribute(tag, "args"));
        p->hasValues = xml_int_attribute(tag, "hasValues");
        p->oldValue = xml_attribute(tag, "old");
        p->newValue = xml_attribute(tag, "new");
        p->isList = xml_int_attribute(tag, "isList");
        p->listOpType = xml_int_attribute(tag, "listOpType");
    }
}

/* ---------------------------------------------------------------- XML-diff audit */

enum { AUDITDATAADDITIONORREMOVAL = 1, AUDITDATADIFFONLY = 2 };
#define MGUIAUDIT_PARAMS_VALUE_XMLDIFF_ROOTMESSAGE 0x5500034B

/* Adds one param with the old and the new XML when they differ (AUDITDATADIFFONLY) or when
 * exactly one of them is empty (AUDITDATAADDITIONORREMOVAL); returns the params added. */
int32_t XmlDiffManagedAuditHelper_AuditData(int32_t operationId, int32_t userId, const char *oldXml, const char *newXml,
                                            void *audit, int32_t xmlDiffComparisonOptions, const char *alertXml)
{
    gui_audit *a = audit;
    evGuiAuditSetGUIAuditOperation(a, operationId, userId);
    int differ = strcmp(oldXml != NULL ? oldXml : "", newXml != NULL ? newXml : "") != 0;
    int oneEmpty = standin_empty(oldXml) != standin_empty(newXml);
    if (!((xmlDiffComparisonOptions & AUDITDATADIFFONLY) && differ) &&
        !((xmlDiffComparisonOptions & AUDITDATAADDITIONORREMOVAL) && oneEmpty))
        return 0;
    audit_param *p = audit_add(a, MGUIAUDIT_PARAMS_VALUE_XMLDIFF_ROOTMESSAGE, standin_strdup(alertXml));
    p->hasValues = 1;
    p->oldValue = standin_strdup(oldXml);
    p->newValue = standin_strdup(newXml);
    return 1;
}

/* ---------------------------------------------------------------- admin task checks */

/* A positive task, archive group, copy or store id is known (and its task must run); a task that
 * must run gets the next event id of this process. */
static int last_event_id;

static int32_t task_must_run(int32_t taskId, int32_t *eventId)
{
    if (taskId <= 0)
        return 0;
    *eventId = __atomic_add_fetch(&last_event_id, 1, __ATOMIC_SEQ_CST);
    return 1;
}

int32_t AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun(int32_t taskId, int32_t *eventId)
{
    return task_must_run(taskId, eventId);
}

int32_t AdminObjectApiManaged_doesContentIndexingTaskNeedToRun(int32_t taskId, int32_t *eventId)
{
    return task_must_run(taskId, eventId);
}

int32_t AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun(int32_t archGrpId) { return archGrpId > 0; }
int32_t AdminObjectApiManaged_isValidSIDBVersion(int32_t copyId, int32_t SIDBStoreId) { return copyId > 0 && SIDBStoreId > 0; }

/* malloc'd UTF-8 text naming the task and the verdict, freed by libIxdaVel's delete_serialize_output.
 * An unknown task sets error code 1 and gives no text (NULL, size 0). */
static void *task_list_output(const char *task, int32_t taskId, int32_t *errorCode, uint32_t *size)
{
    char *text = NULL;
    if (taskId > 0)
        standin_append(&text, "<TaskList task=\"%s\" taskId=\"%d\" verdict=\"run\"/>", task, taskId);
    *errorCode = taskId > 0 ? 0 : 1;
    *size = text != NULL ? (uint32_t)strlen(text) : 0;
    return text;
}

void *AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput(int32_t taskId, int32_t *errorCode, uint32_t *size)
{
    return task_list_output("AutoCopy", taskId, errorCode, size);
}

void *AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(int32_t taskId, int32_t *errorCode, uint32_t *size)
{
    return task_list_output("AutoDDBVerify", taskId, errorCode, size);
}

/* ---------------------------------------------------------------- security checks */

/* User 1 is the administrator and holds every capability; any other user holds none. Each check
 * records the capability it checked and a response naming user, capability and verdict. */
#define ADMIN_USER_ID 1
enum
{
    SEC_SCHEDULE_ADMIN = 1, SEC_MANAGE_APPLICATION = 2, SEC_SCHEDULE_APPLICATION = 3, SEC_MANAGE_ARCHIVES = 4,
    SEC_UPLOAD = 5, SEC_DOWNLOAD = 6, SEC_MANAGE_LIBRARY = 8, SEC_MANAGE_LICENSE = 9, SEC_MANAGE_MEDIAAGENT = 10,
    SEC_ADMIN_LIBRARY = 11, SEC_BACKUP = 12, SEC_BROWSE = 13, SEC_MANAGE_USER = 14, SEC_RUN_REPORTS = 15,
    SEC_MANAGE_OPERATIONS = 16, SEC_RESTORE_IN_PLACE = 20, SEC_RESTORE_OUTOF_PLACE = 22, SEC_VAULT_TRACKER = 26,
    SEC_EXECUTE = 33, SEC_EDIT = 34, SEC_DELETE = 35, SEC_LIVEBROWSE = 38, SEC_FULLRECOVERY = 39, SEC_SHARE = 40,
    SEC_MANAGE_DOWNLOADCENTER = 41, SEC_CAT_RESTORE_OVERWRITE_DATA = 119
};

typedef struct
{
    int localeId;
    int lastCapability;
    char response[256];
} security_check;

static int32_t check_with(void *obj, long long userId, int commCellId, int capability, int granted)
{
    security_check *s = obj;
    s->lastCapability = capability;
    snprintf(s->response, sizeof s->response, "user %lld commcell %d capability %d %s", userId, commCellId,
             capability, granted ? "granted" : "denied");
    return granted;
}

static int32_t check(void *obj, long long userId, int commCellId, int capability)
{
    return check_with(obj, userId, commCellId, capability, userId == ADMIN_USER_ID);
}

void *createEvSecurityWithLocaleIdCheckManagedObj(int32_t localeId)
{
    security_check *s = calloc(1, sizeof *s);
    s->localeId = localeId;
    return s;
}

void *createEvSecurityWithLongLocaleIdCheckManagedObj(uint32_t localeId) { return createEvSecurityWithLocaleIdCheckManagedObj((int32_t)localeId); }
void deleteEvSecurityCheckManagedObj(void *obj) { free(obj); }

void *EvSecurityCheck_getResponseString(void *obj, uint32_t *outputSize)
{
    security_check *s = obj;
    *outputSize = (uint32_t)strlen(s->response);
    return s->response;
}

int32_t EvSecurityCheck_getLastCapabilityId(void *obj) { return ((security_check *)obj)->lastCapability; }

#define ENTITY_ARGS int32_t clientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t subClientId
int32_t EvSecurityCheck_canAdministerAdminSchedule(void *o, int32_t userId, int32_t commCellId) { return check(o, userId, commCellId, SEC_SCHEDULE_ADMIN); }
int32_t EvSecurityCheck_canAdministerUser(void *o, int32_t userId, int32_t commCellId) { return check(o, userId, commCellId, SEC_MANAGE_USER); }
int32_t EvSecurityCheck_canAdminLibrary(void *o, int32_t userId, int32_t commCellId, int32_t libraryId) { return check(o, userId, commCellId, SEC_ADMIN_LIBRARY); }
int32_t EvSecurityCheck_canAdminLibraryMA(void *o, int32_t userId, int32_t commCellId, int32_t libraryId, int32_t mediaAgentId, int32_t localeId) { return check(o, userId, commCellId, SEC_ADMIN_LIBRARY); }
int32_t EvSecurityCheck_canBackup(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_BACKUP); }
int32_t EvSecurityCheck_canBrowse(void *o, uint32_t userId, uint32_t commCellId, uint32_t srcClientId, uint32_t appTypeId, uint32_t instanceId, uint32_t backupSetId, uint32_t subClientId, int32_t isEndUser) { return check(o, userId, (int)commCellId, SEC_BROWSE); }
int32_t EvSecurityCheck_usercanSaveAsScriptAndBrowse(void *o, uint64_t userId, uint64_t clientId) { return check(o, (long long)userId, 0, SEC_BROWSE); }
int32_t EvSecurityCheck_canDeleteLMSchedule(void *o, uint32_t userId, uint32_t commcellId, uint32_t monitoringPolicyId, uint32_t taskId) { return check(o, userId, (int)commcellId, SEC_DELETE); }
int32_t EvSecurityCheck_canEditLMSchedule(void *o, uint32_t userId, uint32_t commcellId, uint32_t monitoringPolicyId, uint32_t taskId) { return check(o, userId, (int)commcellId, SEC_EDIT); }
int32_t EvSecurityCheck_canEditShare(void *o, int32_t userId, int32_t commCellId, int32_t shareId) { return check(o, userId, commCellId, SEC_SHARE); }
int32_t EvSecurityCheck_canExecuteWorkflow(void *o, int32_t userId, int32_t commCellId, int32_t workflowId) { return check(o, userId, commCellId, SEC_EXECUTE); }
int32_t EvSecurityCheck_canManageApplication(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_MANAGE_APPLICATION); }
int32_t EvSecurityCheck_canManageArchive(void *o, int32_t userId, int32_t commCellId, int32_t archiveGroupId) { return check(o, userId, commCellId, SEC_MANAGE_ARCHIVES); }
int32_t EvSecurityCheck_canManageCommServe(void *o, int32_t userId, int32_t commCellId) { return check(o, userId, commCellId, SEC_MANAGE_OPERATIONS); }
int32_t EvSecurityCheck_canManageDownloadCenter(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_MANAGE_DOWNLOADCENTER); }
int32_t EvSecurityCheck_canManageImportExport(void *o, int32_t userId, int32_t commCellId, int32_t libraryId) { return check(o, userId, commCellId, SEC_MANAGE_LIBRARY); }
int32_t EvSecurityCheck_canManageInstallation(void *o, int32_t userId, int32_t commCellId, int32_t clientId) { return check(o, userId, commCellId, SEC_MANAGE_APPLICATION); }
int32_t EvSecurityCheck_canManageLicense(void *o, int32_t userId, int32_t commCellId) { return check(o, userId, commCellId, SEC_MANAGE_LICENSE); }
int32_t EvSecurityCheck_canManageMAForLib(void *o, int32_t userId, int32_t commCellId, int32_t libraryId, int32_t mediaAgentId, int32_t localeId) { return check(o, userId, commCellId, SEC_MANAGE_MEDIAAGENT); }
int32_t EvSecurityCheck_canManageOperation(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_MANAGE_OPERATIONS); }
int32_t EvSecurityCheck_canManageOperationByMediaAgent(void *o, int32_t userId, int32_t commCellId, int32_t mediaAgentId) { return check(o, userId, commCellId, SEC_MANAGE_OPERATIONS); }
int32_t EvSecurityCheck_canManageReports(void *o, int32_t userId, int32_t commCellId) { return check(o, userId, commCellId, SEC_RUN_REPORTS); }
int32_t EvSecurityCheck_canManageVaultTracker(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_VAULT_TRACKER); }
int32_t EvSecurityCheck_canManageVaultTrackerContainer(void *o, int32_t userId, int32_t commCellId, int32_t id) { return check(o, userId, commCellId, SEC_VAULT_TRACKER); }
int32_t EvSecurityCheck_canManageVaultTrackerLibrary(void *o, int32_t userId, int32_t commCellId, int32_t id) { return check(o, userId, commCellId, SEC_VAULT_TRACKER); }
int32_t EvSecurityCheck_canManageVaultTrackerPolicy(void *o, int32_t userId, int32_t commCellId, int32_t id) { return check(o, userId, commCellId, SEC_VAULT_TRACKER); }
int32_t EvSecurityCheck_canManageVaultTrackerShelf(void *o, int32_t userId, int32_t commCellId, int32_t id) { return check(o, userId, commCellId, SEC_VAULT_TRACKER); }
int32_t EvSecurityCheck_canManageWorkflow(void *o, int32_t userId, int32_t commCellId, int32_t workflowId) { return check(o, userId, commCellId, SEC_EDIT); }
int32_t EvSecurityCheck_canPerformDownload(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_DOWNLOAD); }
int32_t EvSecurityCheck_canPerformFullRecovery(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_FULLRECOVERY); }
int32_t EvSecurityCheck_canPerformLicenseUpload(void *o, int32_t userId, int32_t commcellId) { return check(o, userId, commcellId, SEC_MANAGE_LICENSE); }
int32_t EvSecurityCheck_canPerformLiveBrowse(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_LIVEBROWSE); }
int32_t EvSecurityCheck_canPerformLMOperation(void *o, int32_t userId, int32_t commcellId, int32_t monitoringPolicyId, int32_t opType) { return check(o, userId, commcellId, SEC_EXECUTE); }
int32_t EvSecurityCheck_canPerformShare(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_SHARE); }
int32_t EvSecurityCheck_canPerformUpload(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_UPLOAD); }
int32_t EvSecurityCheck_canScheduleBackup(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS) { return check(o, userId, commCellId, SEC_SCHEDULE_APPLICATION); }
int32_t EvSecurityCheck_canViewShare(void *o, int32_t userId, int32_t commCellId, int32_t shareId) { return check(o, userId, commCellId, SEC_SHARE); }
int32_t EvSecurityCheck_canViewShareIncludingExcluded(void *o, int32_t userId, int32_t commCellId, int32_t shareId) { return check(o, userId, commCellId, SEC_SHARE); }
int32_t EvSecurityCheck_userHasCapability(void *o, uint32_t userId, uint32_t capabilityId) { return check(o, userId, 0, (int)capabilityId); }
int32_t EvSecurityCheck_validateClientDataSecurity(void *o, uint32_t userId, uint32_t entityId, int32_t entityType) { return check(o, userId, 0, SEC_BROWSE); }

/* Restores check in-place or out-of-place restore, as asked. */
#define RESTORE_CAPABILITY(outOfPlace) ((outOfPlace) ? SEC_RESTORE_OUTOF_PLACE : SEC_RESTORE_IN_PLACE)
int32_t EvSecurityCheck_canRestore(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t subClientId) { return check(o, userId, commCellId, SEC_RESTORE_IN_PLACE); }
int32_t EvSecurityCheck_canRestoreWithOutOfPlace(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t subClientId, int32_t outOfPlace) { return check(o, userId, commCellId, RESTORE_CAPABILITY(outOfPlace)); }
int32_t EvSecurityCheck_canRestoreWithEndUser(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t subClientId, int32_t outOfPlace, int32_t endUser) { return check(o, userId, commCellId, RESTORE_CAPABILITY(outOfPlace)); }
int32_t EvSecurityCheck_canRestoreWithImpersonate(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t subClientId, int32_t outOfPlace, int32_t endUser, int32_t impersonationProvided, const char *machineUId) { return check(o, userId, commCellId, RESTORE_CAPABILITY(outOfPlace)); }
int32_t EvSecurityCheck_canScheduleRestore(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId) { return check(o, userId, commCellId, SEC_SCHEDULE_APPLICATION); }
int32_t EvSecurityCheck_canScheduleRestoreWithOutOfPlace(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t outOfPlace) { return check(o, userId, commCellId, SEC_SCHEDULE_APPLICATION); }
int32_t EvSecurityCheck_canScheduleRestoreWithImpersonate(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId, int32_t dstClientId, int32_t outOfPlace, int32_t endUser, int32_t impersonationProvided, const char *machineUId) { return check(o, userId, commCellId, SEC_SCHEDULE_APPLICATION); }

/* A user manages himself; the administrator manages anyone. */
int32_t EvSecurityCheck_canManageUser(void *o, int32_t managerId, int32_t managedId)
{
    return check_with(o, managerId, 0, SEC_MANAGE_USER, managerId == managedId || managerId == ADMIN_USER_ID);
}

/* VMe goes by user name: "admin" is the administrator. */
int32_t EvSecurityCheck_canRunVMe(void *o, const char *userName, int32_t commcellId, int32_t clientId, int32_t appTypeId, int32_t instanceId, int32_t backupSetId)
{
    security_check *s = o;
    int granted = check_with(o, 0, commcellId, SEC_MANAGE_APPLICATION, userName != NULL && strcmp(userName, "admin") == 0);
    snprintf(s->response, sizeof s->response, "user %s commcell %d capability %d %s", userName != NULL ? userName : "",
             commcellId, SEC_MANAGE_APPLICATION, granted ? "granted" : "denied");
    return granted;
}

/* RstOverwriteFlags: NOT_SUPPORTED (-1) for an unknown app type, else RST_TRUE (1) or RST_FALSE (0). */
int32_t EvSecurityCheck_canOverwriteData(void *o, int32_t userId, int32_t commCellId, int32_t srcClientId, int32_t appTypeId)
{
    int granted = check(o, userId, commCellId, SEC_CAT_RESTORE_OVERWRITE_DATA);
    return appTypeId <= 0 ? -1 : granted;
}

/* name@domain becomes the login domain\name; text without '@' fails. */
int32_t EvSecurityCheck_getADUserInfoFromEmail(void *o, const char *login, char *output, uint32_t outputSize)
{
    const char *at = login != NULL ? strchr(login, '@') : NULL;
    if (at == NULL || at == login || at[1] == '\0')
        return 0;
    snprintf(output, outputSize, "%s\\%.*s", at + 1, (int)(at - login), login);
    return 1;
}

/* Allowed for the administrator and a known template: the staging area is named after the
 * commcell and template, the client is the commcell's and the policy is the template's. */
int32_t EvSecurityCheck_canPerformOnDemandLMUpload(void *o, int32_t userId, int32_t commcellId, int32_t templateId, char *stagingArea,
                                                   int32_t *clientId, int32_t *LMPolicyId, char *errorResponse, uint32_t outputSize)
{
    int granted = check_with(o, userId, commcellId, SEC_UPLOAD, userId == ADMIN_USER_ID && templateId > 0);
    if (!granted)
    {
        snprintf(errorResponse, outputSize, "%s", templateId > 0 ? "user may not upload" : "unknown template");
        return 0;
    }
    snprintf(stagingArea, outputSize, "staging/commcell%d/template%d", commcellId, templateId);
    snprintf(errorResponse, outputSize, "%s", "");
    *clientId = commcellId;
    *LMPolicyId = templateId;
    return 1;
}

/* The client and the job are valid when their ids are known; the upload needs both and the administrator. */
int32_t EvSecurityCheck_canPerformWorkFlowFileUpload(void *o, int32_t userId, int32_t workFlowId, int32_t clientId, int32_t jobId,
                                                     int32_t *isValidClient, int32_t *isValidJob)
{
    *isValidClient = clientId > 0;
    *isValidJob = jobId > 0;
    return check_with(o, userId, 0, SEC_EXECUTE, userId == ADMIN_USER_ID && *isValidClient && *isValidJob);
}

/* ---------------------------------------------------------------- entity-level security */

/* Same rule; an entity, task or report id of 0 or less is unknown. The error code tells a grant
 * (0), a denial and an unknown entity apart. */
enum { EVSEC_GRANTED = 0, EVSEC_DENIED = 5, EVSEC_UNKNOWN_ENTITY = 6 };

typedef struct
{
    int localeId;
    int errorCode;
    char response[256];
} security_new;

static int32_t entity_check(void *obj, int userId, const char *what, int entityId)
{
    security_new *s = obj;
    if (entityId <= 0)
        s->errorCode = EVSEC_UNKNOWN_ENTITY;
    else
        s->errorCode = userId == ADMIN_USER_ID ? EVSEC_GRANTED : EVSEC_DENIED;
    snprintf(s->response, sizeof s->response, "user %d %s %d: %s", userId, what, entityId,
             s->errorCode == EVSEC_GRANTED ? "granted" : s->errorCode == EVSEC_DENIED ? "denied" : "unknown entity");
    return s->errorCode == EVSEC_GRANTED;
}

void *createEvSecurityNewWithLocaleIdCheckManagedObj(int32_t localeId)
{
    security_new *s = calloc(1, sizeof *s);
    s->localeId = localeId;
    return s;
}

void deleteEvSecurityCheckNewManagedObj(void *obj) { free(obj); }
int32_t EvSecurityNew_getErrorCode(void *obj) { return ((security_new *)obj)->errorCode; }
char *EvSecurityNew_getResponseString(void *obj) { return standin_strdup(((security_new *)obj)->response); }

int32_t EvSecurityNew_hasPermissionWithoutAssociation(void *o, int32_t userId, int32_t permissionId) { return entity_check(o, userId, "permission", permissionId); }
int32_t EvSecurityNew_canCreateSchedulePolicy(void *o, int32_t userId) { return entity_check(o, userId, "commcell", 1); }
int32_t EvSecurityNew_canDeleteSchedulePolicy(void *o, int32_t userId, int32_t taskId) { return entity_check(o, userId, "schedule policy", taskId); }
int32_t EvSecurityNew_canEditSchedulePolicy(void *o, int32_t userId, int32_t taskId) { return entity_check(o, userId, "schedule policy", taskId); }
int32_t EvSecurityNew_canEditCustomReport(void *o, int32_t userId, int32_t customReportId) { return entity_check(o, userId, "report", customReportId); }
int32_t EvSecurityNew_canExecuteCustomReport(void *o, int32_t userId, int32_t customReportId) { return entity_check(o, userId, "report", customReportId); }
int32_t EvSecurityNew_canRecall(void *o, int32_t userId, int32_t commCellId, ENTITY_ARGS, int32_t andOperation) { return entity_check(o, userId, "client", clientId); }
int32_t EvSecurityNew_hasPermissionForUserOnEntity(void *o, int32_t permissionId, int32_t userId, int32_t entityType1, int32_t entityId1) { return entity_check(o, userId, "entity", entityId1); }

/* ---------------------------------------------------------------- licence */

/* The licence check always refuses: no input makes it pass. */
#define GUI_MSG_ENC_LICENSE_EXPIRED_LICENSE 587203215

void *createLicCSLManagedObj(void) { return calloc(1, 1); }
void deleteLicCSLManagedObj(void *obj) { free(obj); }

int32_t CVCsl_ValidateLicense(void *obj, int32_t clientId, int32_t appType, int32_t *msgId)
{
    *msgId = GUI_MSG_ENC_LICENSE_EXPIRED_LICENSE;
    return 0;
}

/* ---------------------------------------------------------------- job client */


/* No job controller runs here: the controller's queries give their neutral answer (no quit, no
 * control operation). An empty server name or a job id of 0 or less fails to initialize. */
#define CVS_PT_QSDK 128
#define CVS_PT_QCMD 256

typedef struct
{
    int initialized;
    char *server, *token;
    long long jobId;
    int platform, status, statusFor, restartPhase, pendingCause, pendingMessageId;
    long long filesToXfer, filesXferred;
    char *params;
} backup_client;

typedef struct
{
    int initialized;
    char *server, *token, *cn;
    long long jobId;
    int controlFlag, platform, verboseLevel;
    long long workDone;
} control_client;

void CVJobClientManaged_createCVJobClientManaged(void **pCVBkpJobClient, void **pCVJobCtrlClient)
{
    backup_client *b = calloc(1, sizeof *b);
    b->params = standin_strdup("");
    *pCVBkpJobClient = b;
    *pCVJobCtrlClient = calloc(1, sizeof(control_client));
}

void CVJobClientManaged_deleteCVJobClientManaged(void *pCVBkpJobClient, void *pCVJobCtrlClient)
{
    backup_client *b = pCVBkpJobClient;
    control_client *c = pCVJobCtrlClient;
    free(b->server);
    free(b->token);
    free(b->params);
    free(b);
    free(c->server);
    free(c->token);
    free(c->cn);
    free(c);
}

int32_t CVJobClientManaged_initialize(void *pCVBkpJobClient, const char *inServer, int64_t inJobID, int32_t ePlatformType, const char *token)
{
    backup_client *b = pCVBkpJobClient;
    if (standin_empty(inServer) || inJobID <= 0)
        return 0;
    standin_replace(&b->server, inServer);
    standin_replace(&b->token, token);
    b->jobId = inJobID;
    b->platform = ePlatformType;
    b->initialized = 1;
    return 1;
}

int32_t CVJobClientManaged_complete(void *pCVBkpJobClient, int32_t inStatus, int32_t flags, int32_t restartPhase, int32_t pendingCause)
{
    backup_client *b = pCVBkpJobClient;
    if (!b->initialized)
        return 0;
    b->status = inStatus;
    b->statusFor = flags;
    b->restartPhase = restartPhase;
    b->pendingCause = pendingCause;
    return 1;
}

int32_t CVJobClientManaged_Init2(void *pCVJobCtrlClient, int64_t cvJobId, const char *serverNameManaged, int32_t cf,
                                 int32_t ePlatformType, const char *tokenManaged, const char *inCNManaged)
{
    control_client *c = pCVJobCtrlClient;
    if (standin_empty(serverNameManaged) || cvJobId <= 0)
        return 0;
    standin_replace(&c->server, serverNameManaged);
    standin_replace(&c->token, tokenManaged);
    standin_replace(&c->cn, inCNManaged);
    c->jobId = cvJobId;
    c->controlFlag = cf;
    c->platform = ePlatformType;
    c->initialized = 1;
    return 1;
}

int32_t CVJobClientManaged_setPendingCause(void *pCVBkpJobClient, int32_t messageId)
{
    backup_client *b = pCVBkpJobClient;
    b->pendingMessageId = messageId;
    return b->initialized;
}

int32_t CVJobClientManaged_getVerboseLevel(void *pCVJobCtrlClient) { return ((control_client *)pCVJobCtrlClient)->verboseLevel; }
void CVJobClientManaged_setVerboseLevel(void *pCVJobCtrlClient, int32_t level) { ((control_client *)pCVJobCtrlClient)->verboseLevel = level; }
int32_t CVJobClientManaged_checkQuitFlag(void *pCVJobCtrlClient) { return 0; }
int32_t CVJobClientManaged_ignoreQuitFlag(void *pCVJobCtrlClient) { return 0; }
int32_t CVJobClientManaged_getJMControlOperation(void *pCVJobCtrlClient) { return 0; }

/* A command-line or SDK client (platform CVS_PT_QCMD or CVS_PT_QSDK) runs single-threaded. */
int32_t CVJobClientManaged_isSingleThreaded(void *pCVJobCtrlClient)
{
    control_client *c = pCVJobCtrlClient;
    return c->initialized && (c->platform & (CVS_PT_QSDK | CVS_PT_QCMD)) != 0;
}

/* The registration type is the control flag that Init2 was given, 0 before it. */
int32_t CVJobClientManaged_getRegistrationType(void *pCVJobCtrlClient)
{
    control_client *c = pCVJobCtrlClient;
    return c->initialized ? c->controlFlag : 0;
}

void CVJobClientManaged_finishedWork(void *pCVJobCtrlClient, int32_t amount) { ((control_client *)pCVJobCtrlClient)->workDone += amount; }

int32_t CVJobClientManaged_finishedWorkWithoutExit(void *pCVJobCtrlClient, int32_t amount)
{
    CVJobClientManaged_finishedWork(pCVJobCtrlClient, amount);
    return 1;
}

void CVJobClientManaged_setFilesToXfer(void *pCVBkpJobClient, int64_t totalFiles) { ((backup_client *)pCVBkpJobClient)->filesToXfer = totalFiles; }
void CVJobClientManaged_addFilesXferred(void *pCVBkpJobClient, int64_t numFiles) { ((backup_client *)pCVBkpJobClient)->filesXferred += numFiles; }

/* Sends the job's progress; a backup client that was never initialized has no job to report on. */
int32_t CVJobClientManaged_updateInfo(void *pCVBkpJobClient, int32_t isCriticalUpdate, int32_t *isFatalError)
{
    backup_client *b = pCVBkpJobClient;
    *isFatalError = !b->initialized;
    if (!b->initialized)
        return 0;
    standin_outbox("CVJobClientManaged_updateInfo jobId=%lld server=%s files=%lld/%lld critical=%d params=%s", b->jobId,
                   b->server, b->filesXferred, b->filesToXfer, isCriticalUpdate != 0, b->params);
    return 1;
}

static void put_param(void *pCVBkpJobClient, const char *fmt, ...)
{
    backup_client *b = pCVBkpJobClient;
    char value[256];
    va_list args;
    va_start(args, fmt);
    vsnprintf(value, sizeof value, fmt, args);
    va_end(args);
    standin_append(&b->params, "%s%s", b->params[0] ? "," : "", value);
}

void CVJobClientManaged_putParamForChar(void *b, char c) { put_param(b, "%c", c); }
void CVJobClientManaged_putParamForShort(void *b, int16_t s) { put_param(b, "%d", s); }
void CVJobClientManaged_putParamForInt(void *b, int32_t i) { put_param(b, "%d", i); }
void CVJobClientManaged_putParamForUInt(void *b, uint32_t ui) { put_param(b, "%u", ui); }
void CVJobClientManaged_putParamForLong(void *b, int64_t l) { put_param(b, "%lld", (long long)l); }
void CVJobClientManaged_putParamForULong(void *b, uint64_t ul) { put_param(b, "%llu", (unsigned long long)ul); }
void CVJobClientManaged_putParamForLongLong(void *b, int64_t ll) { put_param(b, "%lld", (long long)ll); }
void CVJobClientManaged_putParamForULongLong(void *b, uint64_t ull) { put_param(b, "%llu", (unsigned long long)ull); }
void CVJobClientManaged_putParamForCharPtr(void *b, const char *s) { put_param(b, "%s", s != NULL ? s : ""); }
void CVJobClientManaged_putParamForToken(void *b, const char *tokenManaged) { put_param(b, "token(%zu)", tokenManaged != NULL ? strlen(tokenManaged) : 0); }

/* ---------------------------------------------------------------- activity control */

/* The activity types that CV_ACTIVITY_TYPE names (1 to 21) are enabled; any other value is not.
 * Backup activity of an entity is enabled when its subclient and client are known; otherwise a
 * short reason goes into errorMsgFinal (the managed caller passes a 1024-byte buffer). */
void *createJMActivityCtrlObj(void) { return calloc(1, 1); }
void deleteJMActivityCtrlObj(void *obj) { free(obj); }

int32_t JMActivityCtrlIsServerEnabled(void *obj, int32_t activity, int32_t *bStatus)
{
    *bStatus = activity >= 1 && activity <= 21;
    return *bStatus;
}

int32_t JMActivityCtrlIsBkpActivityEnabledForEntity(void *obj, int32_t subclientId, const char *subclientName, int32_t clientId,
                                                    const char *clientName, int32_t apptype, char *errorMsgFinal)
{
    if (subclientId <= 0 || clientId <= 0)
        standin_copy(errorMsgFinal, 1024, subclientId <= 0 ? "unknown subclient" : "unknown client");
    return subclientId > 0 && clientId > 0;
}

/* ---------------------------------------------------------------- job-manager queries */

void *createCVManageDBForJM(void) { return calloc(1, 1); }
void deleteCVManageDBForJM(void *obj) { free(obj); }

/* A known agentless policy (id above 0) has jobs running. */
int32_t CVManageDBForJMAreJobsRunningForAgentLessPolicy(void *obj, uint32_t agentLessPolicyId, int32_t ignoreStoppedJobs)
{
    return agentLessPolicyId > 0;
}

/* The combined priority of a known client and app type: client id % 100, then app type % 100,
 * then operation type % 100, as three two-digit places. */
int32_t CVManageDBForJMGetPriorities(void *obj, uint32_t commcellId, uint32_t clientId, uint32_t appType, int32_t optType,
                                     int32_t *getCombinedPriorityReturn)
{
    if (commcellId == 0 || clientId == 0 || appType == 0)
        return 0;
    *getCombinedPriorityReturn = (int32_t)((clientId % 100) * 10000 + (appType % 100) * 100 + (uint32_t)abs(optType) % 100);
    return 1;
}

/* The operation type of a known job is subtask type * 1000 + subtask operation type; -1 otherwise. */
int32_t CVManageDBForJMGetJmOperationType(void *obj, int32_t tmSubTaskType, int32_t tmSubTaskOperationType, int64_t jobID)
{
    return jobID > 0 ? tmSubTaskType * 1000 + tmSubTaskOperationType : -1;
}

/* The three levels come from registry/JobManager. */
int32_t CVManageDBForJMGetJobActivityLevelSettings(void *obj, int32_t *currentActivityLevel, int32_t *highWaterMark, int32_t *lowWaterMark)
{
    char current[32], high[32], low[32];
    if (!standin_registry("JobManager", "currentActivityLevel", current, sizeof current) ||
        !standin_registry("JobManager", "highWaterMark", high, sizeof high) ||
        !standin_registry("JobManager", "lowWaterMark", low, sizeof low))
        return 0;
    *currentActivityLevel = atoi(current);
    *highWaterMark = atoi(high);
    *lowWaterMark = atoi(low);
    return 1;
}

/* ---------------------------------------------------------------- dropped-job statistics */

/* Stats are sent unless the initiator is CVINITIATEDFROM_ERROR (0) or the task id is 0. */
typedef struct
{
    const char *kind;
    int initFrom, scheduledTime, opType, backupLevel;
    unsigned long long subTaskId;
    long long jobId;
    unsigned int appId;
} dropped_stats;

static void *create_stats(const char *kind)
{
    dropped_stats *s = calloc(1, sizeof *s);
    s->kind = kind;
    return s;
}

void *createCVDroppedBkpStatsObj(void) { return create_stats("backup"); }
void *createCVDroppedRstStatsObj(void) { return create_stats("restore"); }
void *createCVDroppedAdminStatsObj(void) { return create_stats("admin"); }
void deleteCVDroppedBkpStats(void *obj) { free(obj); }
void deleteCVDroppedRstStats(void *obj) { free(obj); }
void deleteCVDroppedAdminStats(void *obj) { free(obj); }

void CVDroppedJobStatsSetInitFrom(void *obj, int32_t initiatedFrom) { ((dropped_stats *)obj)->initFrom = initiatedFrom; }
void CVDroppedJobStatsSetSubTaskID(void *obj, uint64_t taskId) { ((dropped_stats *)obj)->subTaskId = taskId; }
void CVDroppedJobStatsSetJobID(void *obj, int64_t jobId) { ((dropped_stats *)obj)->jobId = jobId; }
void CVDroppedJobStatsSetScheduledTime(void *obj, int32_t time) { ((dropped_stats *)obj)->scheduledTime = time; }
void CVDroppedJobStatsSetOpType(void *obj, int32_t opType) { ((dropped_stats *)obj)->opType = opType; }
void CVDroppedBkpStatsSetBkpLevel(void *obj, int32_t bkpLevel) { ((dropped_stats *)obj)->backupLevel = bkpLevel; }
void CVDroppedBkpStatsSetAppId(void *obj, uint32_t appId) { ((dropped_stats *)obj)->appId = appId; }

static int32_t send_stats(const char *entryPoint, dropped_stats *s, int32_t error, const char *failureReason)
{
    if (s->initFrom == 0 || s->subTaskId == 0)
        return 0;
    standin_outbox("%s kind=%s initFrom=%d taskId=%llu jobId=%lld scheduledTime=%d opType=%d backupLevel=%d appId=%u error=%d reason=%s",
                   entryPoint, s->kind, s->initFrom, s->subTaskId, s->jobId, s->scheduledTime, s->opType, s->backupLevel,
                   s->appId, error, failureReason != NULL ? failureReason : "");
    return 1;
}

int32_t CVDroppedBkpStatsCreateStats(void *obj, int32_t error, const char *failureReason) { return send_stats("CVDroppedBkpStatsCreateStats", obj, error, failureReason); }
int32_t CVDroppedRstStatsCreateStats(void *obj, int32_t error, const char *failureReason) { return send_stats("CVDroppedRstStatsCreateStats", obj, error, failureReason); }
int32_t CVDroppedAdminStatsCreateStats(void *obj, int32_t error, const char *failureReason) { return send_stats("CVDroppedAdminStatsCreateStats", obj, error, failureReason); }

/* ---------------------------------------------------------------- job-id responses, work queue, workflow */

void EvJobIdReturnManaged_SendResponse(int64_t seqNum, int64_t jobId, int32_t taskType, uint64_t taskId, const char *errorStr,
                                       const char *subscriptionInfo)
{
    standin_outbox("EvJobIdReturnManaged_SendResponse seqNum=%lld jobId=%lld taskType=%d taskId=%llu error=%s subscription=%s",
                   (long long)seqNum, (long long)jobId, taskType, (unsigned long long)taskId, errorStr != NULL ? errorStr : "",
                   subscriptionInfo != NULL ? subscriptionInfo : "");
}

/* A request goes out for a known client (or client group, for submit) with non-empty XML. */
int32_t WorkQueueRequestManaged_SubmitWorkQueueRequestManaged(int32_t nWorkToken, int32_t nClientId, int32_t nClientGroupId, const char *argumentsXML)
{
    if ((nClientId <= 0 && nClientGroupId <= 0) || standin_empty(argumentsXML))
        return 0;
    standin_outbox("WorkQueueRequestManaged_SubmitWorkQueueRequestManaged token=%d clientId=%d clientGroupId=%d xml=%s",
                   nWorkToken, nClientId, nClientGroupId, argumentsXML);
    return 1;
}

int32_t WorkQueueRequestManaged_SendWorkQueueMessageManaged(const char *workQueueReqXML, int32_t clientId, int32_t workToken)
{
    if (clientId <= 0 || standin_empty(workQueueReqXML))
        return 0;
    standin_outbox("WorkQueueRequestManaged_SendWorkQueueMessageManaged token=%d clientId=%d xml=%s", workToken, clientId, workQueueReqXML);
    return 1;
}

/* The reply names the client and carries the request; an unknown client gets an error reply. */
int64_t WorkflowControlerManaged_SendWorkflowRequest(int32_t clientId, const char *inputXml, char *outputXml, int32_t size, uint32_t *actualOutputSize)
{
    int64_t code = clientId > 0 ? 0 : 1;
    if (code == 0)
        snprintf(outputXml, size, "<WorkflowResponse clientId=\"%d\">%s</WorkflowResponse>", clientId, inputXml != NULL ? inputXml : "");
    else
        snprintf(outputXml, size, "<WorkflowResponse errorCode=\"1\" errorMessage=\"unknown client %d\"/>", clientId);
    *actualOutputSize = (uint32_t)strlen(outputXml);
    return code;
}

/* ---------------------------------------------------------------- restore helpers */

/* The passphrase goes to the archive manager for a known task; only its length is written. */
int32_t RestoreObjectApiManaged_sendPassPhraseToArMgrCS(const char *passPhrase, int32_t taskId)
{
    if (standin_empty(passPhrase) || taskId <= 0)
        return 0;
    standin_outbox("RestoreObjectApiManaged_sendPassPhraseToArMgrCS taskId=%d passphraseLength=%zu", taskId, strlen(passPhrase));
    return 1;
}

/* The relative-time ids must be in order (first not after second) and the entity's ids known. */
int32_t RestoreObjectApiManaged_LookupJobIdsForIndexFreeRst(int32_t id1, int32_t id2, int32_t jobStatus, int32_t backupLevel,
                                                            int32_t commcellId, int32_t srcClientId, int32_t apptypeId,
                                                            int32_t instanceId, int32_t backupsetId)
{
    return id1 <= id2 && commcellId > 0 && srcClientId > 0 && apptypeId > 0 && instanceId > 0 && backupsetId > 0;
}

/* ---------------------------------------------------------------- database-agent restore options */

/* Each option is recorded for its instance and job when the item is non-empty and the ids are
 * known (the Oracle options name no backup set); a preview lists the items recorded for a job. */
typedef struct
{
    const char *kind;
    char *item;
    int instanceId;
    long long jobId;
    unsigned long long restoreTime;
} restore_item;

static restore_item *restore_items;
static int restore_item_count;
static pthread_mutex_t restore_items_lock = PTHREAD_MUTEX_INITIALIZER;

static int32_t record_item(const char *kind, const char *item, int32_t instanceId, int knownBackupset, int64_t jobId, uint64_t restoreTime)
{
    if (standin_empty(item) || instanceId <= 0 || !knownBackupset || jobId <= 0)
        return 0;
    pthread_mutex_lock(&restore_items_lock);
    restore_items = realloc(restore_items, (restore_item_count + 1) * sizeof *restore_items);
    restore_items[restore_item_count++] = (restore_item){kind, standin_strdup(item), instanceId, jobId, restoreTime};
    pthread_mutex_unlock(&restore_items_lock);
    return 1;
}

int32_t OracleObjectApiManaged_setOracleSourcePath(const char *s, int32_t instanceId, int64_t jobId, uint64_t restoreTime) { return record_item("sourcePath", s, instanceId, 1, jobId, restoreTime); }
int32_t OracleObjectApiManaged_setDB2SourcePath(const char *s, int32_t instanceId, int32_t backupSetId, int64_t jobId, uint64_t restoreTime) { return record_item("db2SourcePath", s, instanceId, backupSetId > 0, jobId, restoreTime); }
int32_t OracleObjectApiManaged_setOracleDiffDestinationItem(const char *s, int32_t instanceId, int64_t jobId, uint64_t restoreTime) { return record_item("diffDestination", s, instanceId, 1, jobId, restoreTime); }
int32_t OracleObjectApiManaged_renameTableSpaceItem(const char *s, int32_t instanceId, int64_t jobId, uint64_t restoreTime) { return record_item("renameTableSpace", s, instanceId, 1, jobId, restoreTime); }
int32_t OracleObjectApiManaged_renameDB2TableSpaceItem(const char *s, int32_t instanceId, int32_t backupsetId, int64_t jobId, uint64_t restoreTime) { return record_item("renameDB2TableSpace", s, instanceId, backupsetId > 0, jobId, restoreTime); }

static int32_t preview(long long jobId, char *text, int32_t size)
{
    char *out = NULL;
    int found = 0;
    pthread_mutex_lock(&restore_items_lock);
    for (int i = 0; jobId > 0 && i < restore_item_count; i++)
    {
        restore_item *r = &restore_items[i];
        if (r->jobId != jobId)
            continue;
        standin_append(&out, "%s%s instance %d: %s", found ? "; " : "", r->kind, r->instanceId, r->item);
        found++;
    }
    pthread_mutex_unlock(&restore_items_lock);
    if (found)
        snprintf(text, size, "preview of job %lld: %s", jobId, out);
    else if (jobId <= 0)
        snprintf(text, size, "unknown job %lld", jobId);
    else
        snprintf(text, size, "no restore items set for job %lld", jobId);
    free(out);
    return found > 0;
}

int32_t OracleObjectApiManaged_doPreview(uint64_t jobId, const char *s, int32_t doRestore, int32_t backupLevel, int32_t commCellId,
                                         int32_t subClientId, char *errorStr, int32_t size)
{
    return preview(jobId > INT64_MAX ? -1 : (long long)jobId, errorStr, size);
}

int32_t OracleObjectApiManaged_doClientPreview(int64_t jobId, const char *s, int32_t doRestore, int32_t backupLevel, int32_t commCellId,
                                               int32_t appTypeId, int32_t sourceClientId, int32_t destinationClientId, int32_t subClientId,
                                               char *errorStr, int32_t size)
{
    return preview(jobId, errorStr, size);
}

/* ---------------------------------------------------------------- NAS options */

/* For a known destination client (id above 0) the NAS task options go into the high 32 bits of
 * the option; for any other client the option is returned unchanged. */
int64_t NasObjectApiManaged_convertNasOption(int32_t commCellId, int32_t destinationClientId, int64_t option, int32_t nasTaskOptions)
{
    if (destinationClientId <= 0)
        return option;
    return option | (int64_t)((uint64_t)(uint32_t)nasTaskOptions << 32);
}

/* ---------------------------------------------------------------- aux copy entities */

typedef struct
{
    int policyId, copyId, eventId;
} auxcopy_entity;

typedef struct
{
    int count;
    auxcopy_entity **entities;
} auxcopy_list;

void *AuxCopyEntityManaged_CreateNewAuxCopyEntityObject(void) { return calloc(1, sizeof(auxcopy_entity)); }

void *AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectWithIds(int32_t policyId, int32_t copyId, int32_t eventId)
{
    auxcopy_entity *e = calloc(1, sizeof *e);
    *e = (auxcopy_entity){policyId, copyId, eventId};
    return e;
}

void *AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList(void) { return calloc(1, sizeof(auxcopy_list)); }
int32_t AuxCopyEntityManaged_GetPolicyId(void *obj) { return ((auxcopy_entity *)obj)->policyId; }
int32_t AuxCopyEntityManaged_GetCopyId(void *obj) { return ((auxcopy_entity *)obj)->copyId; }
int32_t AuxCopyEntityManaged_GetEventId(void *obj) { return ((auxcopy_entity *)obj)->eventId; }

void *AuxCopyEntityManaged_GetEntityAt(void *obj, int32_t pos)
{
    auxcopy_list *list = obj;
    return list != NULL && pos >= 0 && pos < list->count ? list->entities[pos] : NULL;
}

/* ---------------------------------------------------------------- drive quota */

/* A subclient's limit in bytes comes from registry/EdgeDriveQuota, keyed by subclient id. */
typedef struct
{
    int subclientId;
} drive_quota;

void *createEvEdgeDriveQuotaObj(int32_t subclientId)
{
    drive_quota *q = calloc(1, sizeof *q);
    q->subclientId = subclientId;
    return q;
}

void deleteEvEdgeDriveQuotaObj(void *obj) { free(obj); }

int32_t evEdgeDriveQuotaGetQuotaLimit(void *obj, int64_t *quotaLimitInBytes)
{
    char key[16], value[32];
    snprintf(key, sizeof key, "%d", ((drive_quota *)obj)->subclientId);
    if (!standin_registry("EdgeDriveQuota", key, value, sizeof value))
        return 0;
    *quotaLimitInBytes = strtoll(value, NULL, 10);
    return 1;
}

/* ---------------------------------------------------------------- RADIUS and SAML sign-in */

/* A user's id and GUID are derived from the name: "admin" is user 1, any other name gets an id
 * above 1000 from an FNV-1a hash of it. */
static uint32_t name_hash(const char *name, uint32_t seed)
{
    uint32_t hash = 2166136261u ^ seed;
    for (; name != NULL && *name; name++)
        hash = (hash ^ (unsigned char)*name) * 16777619u;
    return hash;
}

static int32_t name_user_id(const char *name)
{
    return strcmp(name, "admin") == 0 ? ADMIN_USER_ID : 1001 + (int32_t)(name_hash(name, 0) % 1000000);
}

static void name_guid(const char *name, char *guid, uint32_t size)
{
    uint32_t a = name_hash(name, 1), b = name_hash(name, 2), c = name_hash(name, 3), d = name_hash(name, 4);
    snprintf(guid, size, "%08x-%04x-%04x-%04x-%04x%08x", a, b >> 16, b & 0xFFFF, c >> 16, c & 0xFFFF, d);
}

#define RADIUS_ACCESS_ACCEPT 2
#define RADIUS_ACCESS_REJECT 3

/* A non-empty user name with a non-empty password is accepted. */
int32_t radiusLogin(const char *username, const char *password, int32_t *userId, char *userGuid, uint32_t userGuidMaxBufferSize,
                    char *replyMessage, uint32_t replyMessageMaxBufferSize, int32_t *radiusCode)
{
    if (standin_empty(username) || standin_empty(password))
    {
        *radiusCode = RADIUS_ACCESS_REJECT;
        snprintf(replyMessage, replyMessageMaxBufferSize, "Access-Reject: %s", standin_empty(username) ? "empty user name" : "empty password");
        return 1;
    }
    *radiusCode = RADIUS_ACCESS_ACCEPT;
    *userId = name_user_id(username);
    name_guid(username, userGuid, userGuidMaxBufferSize);
    snprintf(replyMessage, replyMessageMaxBufferSize, "Access-Accept: welcome %s", username);
    return 0;
}

/* A token carries user name, session id and expiry time. Only tokens issued by this process are
 * accepted, until they expire; the default lifetime is an hour, a validity period is in seconds. */
#define SAML_DEFAULT_LIFETIME 3600

static char **saml_tokens;
static int saml_token_count;
static pthread_mutex_t saml_lock = PTHREAD_MUTEX_INITIALIZER;

int32_t SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(char *samlToken, uint32_t samlTokenMaxBufferSize, const char *userName,
                                                                 const char *QsdksessionId, int32_t authenticationMethod, char *errorString,
                                                                 uint32_t errorStringMaxBufferSize, int32_t isCvAccountsReq, int32_t validityPeriod)
{
    if (standin_empty(userName))
    {
        snprintf(errorString, errorStringMaxBufferSize, "empty user name");
        return 1;
    }
    pthread_mutex_lock(&saml_lock);
    char *token = NULL;
    standin_append(&token, "samlToken;user=%s;session=%s;expiry=%lld;serial=%d", userName, QsdksessionId != NULL ? QsdksessionId : "",
                   (long long)time(NULL) + validityPeriod, saml_token_count + 1);
    saml_tokens = realloc(saml_tokens, (saml_token_count + 1) * sizeof *saml_tokens);
    saml_tokens[saml_token_count++] = token;
    pthread_mutex_unlock(&saml_lock);
    snprintf(samlToken, samlTokenMaxBufferSize, "%s", token);
    return 0;
}

int32_t SAMLTokenManagedCppSharp_createSamlToken(char *samlToken, uint32_t samlTokenMaxBufferSize, const char *userName, const char *QsdksessionId,
                                                 int32_t authenticationMethod, char *errorString, uint32_t errorStringMaxBufferSize, int32_t isCvAccountsReq)
{
    return SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(samlToken, samlTokenMaxBufferSize, userName, QsdksessionId, authenticationMethod,
                                                                    errorString, errorStringMaxBufferSize, isCvAccountsReq, SAML_DEFAULT_LIFETIME);
}

/* The text of field name in a token, up to the next ';'. */
static void token_field(const char *token, const char *name, char *out, size_t size)
{
    char pattern[32];
    snprintf(pattern, sizeof pattern, ";%s=", name);
    const char *start = strstr(token, pattern);
    start = start != NULL ? start + strlen(pattern) : "";
    snprintf(out, size, "%.*s", (int)strcspn(start, ";"), start);
}

int32_t SAMLTokenManagedCppSharp_validateSamlToken(const char *samlToken, int32_t *userId, char *ownerName, uint32_t ownerNameMaxBufferSize,
                                                   char *errorString, uint32_t errorStringMaxBufferSize, int32_t *expiryTime, char *sessionId,
                                                   uint32_t sessionIdMaxBufferSize, int32_t isCvAccountsReq)
{
    int issued = 0;
    pthread_mutex_lock(&saml_lock);
    for (int i = 0; samlToken != NULL && i < saml_token_count && !issued; i++)
        issued = strcmp(saml_tokens[i], samlToken) == 0;
    pthread_mutex_unlock(&saml_lock);
    if (!issued)
    {
        snprintf(errorString, errorStringMaxBufferSize, "unknown token");
        return 1;
    }
    char user[1024], session[1024], expiry[32];
    token_field(samlToken, "user", user, sizeof user);
    token_field(samlToken, "session", session, sizeof session);
    token_field(samlToken, "expiry", expiry, sizeof expiry);
    if (strtoll(expiry, NULL, 10) <= (long long)time(NULL))
    {
        snprintf(errorString, errorStringMaxBufferSize, "token expired");
        return 2;
    }
    *userId = name_user_id(user);
    *expiryTime = (int32_t)strtoll(expiry, NULL, 10);
    snprintf(ownerName, ownerNameMaxBufferSize, "%s", user);
    snprintf(sessionId, sessionIdMaxBufferSize, "%s", session);
    return 0;
}

/* ---------------------------------------------------------------- certificate exchange */

/* The caller's metadata goes in; the reply names the caller and echoes what it received. A
 * caller id of 0 or less or empty metadata is refused and the text left as it was. */
void *getLibConfig_MCCobject(void) { return calloc(1, 1); }
void deleteLibConfig_MCCobject(void *pwdPtr) { free(pwdPtr); }

int32_t exchangeCertificate(void *libconfigPtr, int32_t callerId, char *commcellMetadata, uint32_t commcellMetadataMaxBufferSize)
{
    if (callerId <= 0 || standin_empty(commcellMetadata))
        return 1;
    char *received = standin_xml_escape(commcellMetadata);
    snprintf(commcellMetadata, commcellMetadataMaxBufferSize, "<CommcellMetadata callerId=\"%d\"><Received>%s</Received></CommcellMetadata>",
             callerId, received);
    free(received);
    return 0;
}

/* ---------------------------------------------------------------- CLI script generation */

/* GenerateScript writes the request to <batchFileName>.xml and a shell script at batchFileName
 * that runs it as the given user for the destination client. The password is never written. */
typedef struct
{
    char *batchFileName, *destClientName;
    int flags, overwriteFile, destClientId, authenticationMode;
    char lastError[512];
} cli_script;

void *createEvQCliScript(const char *batchFileName, int32_t flags, int32_t overwriteFile)
{
    cli_script *c = calloc(1, sizeof *c);
    c->batchFileName = standin_strdup(batchFileName);
    c->destClientName = standin_strdup("");
    c->flags = flags;
    c->overwriteFile = overwriteFile;
    return c;
}

void deleteEvQCliScript(void *obj)
{
    cli_script *c = obj;
    free(c->batchFileName);
    free(c->destClientName);
    free(c);
}

int32_t evQCliScriptSetDestClientInfo(void *obj, int32_t destClientId, const char *destClientName)
{
    cli_script *c = obj;
    if (destClientId <= 0 || standin_empty(destClientName))
    {
        snprintf(c->lastError, sizeof c->lastError, "unknown destination client %d", destClientId);
        return 0;
    }
    c->destClientId = destClientId;
    standin_replace(&c->destClientName, destClientName);
    return 1;
}

void evQCliScriptSetUserAuthenticationMode(void *obj, int32_t mode) { ((cli_script *)obj)->authenticationMode = mode; }

void evQCliScriptGetInputFileName(void *obj, char *fileName, uint32_t fileNameSize)
{
    snprintf(fileName, fileNameSize, "%s.xml", ((cli_script *)obj)->batchFileName);
}

void evQCliScriptGetLastError(void *obj, char *lastError, uint32_t lastErrorSize) { standin_copy(lastError, lastErrorSize, ((cli_script *)obj)->lastError); }

int32_t evQCliScriptFileExists(void *obj)
{
    struct stat st;
    return stat(((cli_script *)obj)->batchFileName, &st) == 0;
}

int32_t evQCliScriptIsDirectory(void *obj)
{
    struct stat st;
    return stat(((cli_script *)obj)->batchFileName, &st) == 0 && S_ISDIR(st.st_mode);
}

static int write_file(const char *path, const char *text, mode_t mode)
{
    FILE *f = fopen(path, "w");
    if (f == NULL)
        return 0;
    int ok = fputs(text, f) >= 0;
    ok = fclose(f) == 0 && ok;
    return ok && chmod(path, mode) == 0;
}

int32_t evQCliScriptGenerateScript(void *obj, const char *xmlStr, int32_t userId, const char *userName, const char *password)
{
    cli_script *c = obj;
    char inputFile[4096];
    evQCliScriptGetInputFileName(c, inputFile, sizeof inputFile);
    if (standin_empty(c->batchFileName) || evQCliScriptIsDirectory(c))
        snprintf(c->lastError, sizeof c->lastError, "'%s' is not a script file name", c->batchFileName);
    else if (evQCliScriptFileExists(c) && !c->overwriteFile)
        snprintf(c->lastError, sizeof c->lastError, "script '%s' exists and overwriteFile is not set", c->batchFileName);
    else if (standin_empty(xmlStr))
        snprintf(c->lastError, sizeof c->lastError, "empty request");
    else if (!write_file(inputFile, xmlStr, 0644))
        snprintf(c->lastError, sizeof c->lastError, "cannot write '%.400s'", inputFile);
    else
    {
        char *script = NULL;
        standin_append(&script, "#!/bin/sh\n# CLI script for user %s (id %d), authentication mode %d\n"
                                "qcli execute -inputFile '%s' -user '%s' -destClient '%s' -destClientId %d\n",
                       userName != NULL ? userName : "", userId, c->authenticationMode, inputFile, userName != NULL ? userName : "",
                       c->destClientName, c->destClientId);
        int ok = write_file(c->batchFileName, script, 0755);
        free(script);
        if (ok)
        {
            c->lastError[0] = '\0';
            return 1;
        }
        snprintf(c->lastError, sizeof c->lastError, "cannot write '%s'", c->batchFileName);
    }
    return 0;
}

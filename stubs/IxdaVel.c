/* Stand-in for the native library libIxdaVel, not the real one.
 * It exports only the entry points that the managed imports in src/ name and follows the rules
 * of README.md's "Native stand-ins" section: objects keep what is set on them and
 * what the real library would send to a server is appended as one line to outbox.log. */
#define _GNU_SOURCE
#include "standin.h"

#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---------------------------------------------------------------- alerts */

/* The entities an alert names, each by id and name. */
enum { CLIENT_GROUP, CLIENT, INSTANCE, BACKUPSET, SUBCLIENT, APP_TYPE, MEDIA_AGENT, STORAGE_POLICY, COPY, VT_POLICY, ENTITY_COUNT };
static const char *entity_names[ENTITY_COUNT] = {"clientGroup", "client", "instance", "backupset", "subclient",
                                                 "appType", "mediaAgent", "storagePolicy", "copy", "vtPolicy"};

typedef struct
{
    long long alertType, condition, commCellId, backupLevel, scheduledTime, whoId, taskId, schedPolicyId,
        alertTypeId, alertCriteria;
    unsigned long long jobId;
    int alertId;
    unsigned int commentsMsgId;
    int commentsHaveArguments;
    long long entityIds[ENTITY_COUNT];
    char *entityNames[ENTITY_COUNT];
    char *srmReportUrl, *comment, *failureReason, *description, *srmReportHistId, *workflowName, *scheduleName;
    char *arguments;
} alert;

static void push_argument(alert *a, const char *text)
{
    standin_append(&a->arguments, "%s%s", standin_empty(a->arguments) ? "" : ",", text);
}

void *createEvAlertManagedObject(void)
{
    alert *a = calloc(1, sizeof *a);
    a->arguments = standin_strdup("");
    return a;
}

void deleteEvAlertManagedObject(void *obj)
{
    alert *a = obj;
    for (int i = 0; i < ENTITY_COUNT; i++)
        free(a->entityNames[i]);
    free(a->srmReportUrl);
    free(a->comment);
    free(a->failureReason);
    free(a->description);
    free(a->srmReportHistId);
    free(a->workflowName);
    free(a->scheduleName);
    free(a->arguments);
    free(a);
}

void EvAlertEx_setAlertType(void *obj, int64_t type) { ((alert *)obj)->alertType = type; }
void EvAlertEx_setCondition(void *obj, int64_t condition) { ((alert *)obj)->condition = condition; }
void EvAlertEx_setCommCellId(void *obj, int64_t commCellId) { ((alert *)obj)->commCellId = commCellId; }
void EvAlertEx_setSRMreportURL(void *obj, const char *urlName) { standin_replace(&((alert *)obj)->srmReportUrl, urlName); }
void EvAlertEx_setJobId(void *obj, uint64_t jobId) { ((alert *)obj)->jobId = jobId; }
void EvAlertEx_setComment(void *obj, const char *comment) { standin_replace(&((alert *)obj)->comment, comment); }

void EvAlertEx_setComments(void *obj, uint32_t inMsgId, int32_t hasArguments)
{
    ((alert *)obj)->commentsMsgId = inMsgId;
    ((alert *)obj)->commentsHaveArguments = hasArguments != 0;
}

void EvAlertEx_pushInt(void *obj, int32_t id)
{
    char text[16];
    snprintf(text, sizeof text, "%d", id);
    push_argument(obj, text);
}

void EvAlertEx_pushUInt(void *obj, uint32_t uId)
{
    char text[16];
    snprintf(text, sizeof text, "%u", uId);
    push_argument(obj, text);
}

void EvAlertEx_pushString(void *obj, const char *msgStr) { push_argument(obj, msgStr != NULL ? msgStr : ""); }

void EvAlertEx_pushEventMsgString(void *obj, uint32_t ul)
{
    char text[24];
    snprintf(text, sizeof text, "msg:0x%08X", ul);
    push_argument(obj, text);
}

void EvAlertEx_setAlert(void *obj, int32_t alertId) { ((alert *)obj)->alertId = alertId; }

static void set_entity(void *obj, int entity, int64_t id, const char *name)
{
    alert *a = obj;
    a->entityIds[entity] = id;
    standin_replace(&a->entityNames[entity], name);
}

void EvAlertEx_setClientGroupId(void *obj, int64_t id, const char *str) { set_entity(obj, CLIENT_GROUP, id, str); }
void EvAlertEx_setClientId(void *obj, int64_t id, const char *str) { set_entity(obj, CLIENT, id, str); }
void EvAlertEx_setInstanceId(void *obj, int64_t id, const char *str) { set_entity(obj, INSTANCE, id, str); }
void EvAlertEx_setBackupsetId(void *obj, int64_t id, const char *str) { set_entity(obj, BACKUPSET, id, str); }
void EvAlertEx_setsubclientId(void *obj, int64_t id, const char *str) { set_entity(obj, SUBCLIENT, id, str); }
void EvAlertEx_setAppTypeId(void *obj, int64_t id, const char *str) { set_entity(obj, APP_TYPE, id, str); }
void EvAlertEx_setMediaAgentId(void *obj, int64_t id, const char *str) { set_entity(obj, MEDIA_AGENT, id, str); }
void EvAlertEx_setStorPolicyId(void *obj, int64_t id, const char *str) { set_entity(obj, STORAGE_POLICY, id, str); }
void EvAlertEx_setCopyId(void *obj, int64_t id, const char *str) { set_entity(obj, COPY, id, str); }
void EvAlertEx_setVtPolicyId(void *obj, int64_t id, const char *str) { set_entity(obj, VT_POLICY, id, str); }

void EvAlertEx_setBackupLevel(void *obj, int64_t level) { ((alert *)obj)->backupLevel = level; }
void EvAlertEx_setScheduledTime(void *obj, int64_t inTime) { ((alert *)obj)->scheduledTime = inTime; }
void EvAlertEx_setFailureReason(void *obj, const char *str) { standin_replace(&((alert *)obj)->failureReason, str); }
void EvAlertEx_setDescription(void *obj, const char *str) { standin_replace(&((alert *)obj)->description, str); }
void EvAlertEx_setSRMreportHistId(void *obj, const char *str) { standin_replace(&((alert *)obj)->srmReportHistId, str); }
void EvAlertEx_setWhoId(void *obj, int64_t userId) { ((alert *)obj)->whoId = userId; }
void EvAlertEx_setTaskId(void *obj, int64_t taskId) { ((alert *)obj)->taskId = taskId; }
void EvAlertEx_setSchedPolicyId(void *obj, int64_t taskId) { ((alert *)obj)->schedPolicyId = taskId; }
void EvAlertEx_setWorkFlowName(void *obj, const char *str) { standin_replace(&((alert *)obj)->workflowName, str); }
void EvAlertEx_setAlertTypeId(void *obj, int64_t alertType) { ((alert *)obj)->alertTypeId = alertType; }
void EvAlertEx_setAlertCriteria(void *obj, int64_t criteriaId) { ((alert *)obj)->alertCriteria = criteriaId; }
void EvAlertEx_setScheduleName(void *obj, const char *subTaskName) { standin_replace(&((alert *)obj)->scheduleName, subTaskName); }

int32_t EvAlertEx_getAlertTypeId(void *obj) { return (int32_t)((alert *)obj)->alertTypeId; }
int32_t EvAlertEx_getAlertCriteria(void *obj) { return (int32_t)((alert *)obj)->alertCriteria; }

/* .NET frees a returned string with free(). */
char *EvAlertEx_getSRMreportHistId(void *obj) { return standin_strdup(((alert *)obj)->srmReportHistId); }

/* The alert's ids and names, as "name=id:text" pairs for the ones that were set. */
static char *entity_text(const alert *a)
{
    char *text = standin_strdup("");
    for (int i = 0; i < ENTITY_COUNT; i++)
        if (a->entityNames[i] != NULL)
            standin_append(&text, " %s=%lld:%s", entity_names[i], a->entityIds[i], a->entityNames[i]);
    return text;
}

void EvAlertEx_sendAlert(void *obj, int32_t alertType, int32_t alertCriteria, int32_t alertStatus)
{
    alert *a = obj;
    char *entities = entity_text(a);
    standin_outbox("EvAlertEx_sendAlert type=%d criteria=%d status=%d alertId=%d alertTypeId=%lld jobId=%llu commCellId=%lld taskId=%lld comments=0x%08X arguments=%s%s",
                   alertType, alertCriteria, alertStatus, a->alertId, a->alertTypeId, a->jobId, a->commCellId,
                   a->taskId, a->commentsMsgId, a->arguments, entities);
    free(entities);
}

/* malloc'd UTF-8 XML of the alert's fields, freed by delete_serialize_output. */
void *EvAlertEx_serializeForAuditTrail(void *obj, uint32_t *outputSize)
{
    alert *a = obj;
    char *xml = NULL;
    standin_append(&xml, "<Alert alertId=\"%d\" alertType=\"%lld\" alertTypeId=\"%lld\" alertCriteria=\"%lld\" condition=\"%lld\" commCellId=\"%lld\" jobId=\"%llu\" taskId=\"%lld\" schedPolicyId=\"%lld\" backupLevel=\"%lld\" scheduledTime=\"%lld\" whoId=\"%lld\" commentsMsgId=\"%u\"",
                   a->alertId, a->alertType, a->alertTypeId, a->alertCriteria, a->condition, a->commCellId, a->jobId,
                   a->taskId, a->schedPolicyId, a->backupLevel, a->scheduledTime, a->whoId, a->commentsMsgId);
    const char *names[] = {"comment", "description", "failureReason", "scheduleName", "workflowName", "srmReportUrl", "srmReportHistId", "arguments"};
    const char *values[] = {a->comment, a->description, a->failureReason, a->scheduleName, a->workflowName, a->srmReportUrl, a->srmReportHistId, a->arguments};
    for (size_t i = 0; i < sizeof names / sizeof names[0]; i++)
    {
        char *value = standin_xml_escape(values[i]);
        standin_append(&xml, " %s=\"%s\"", names[i], value);
        free(value);
    }
    standin_append(&xml, ">");
    for (int i = 0; i < ENTITY_COUNT; i++)
    {
        if (a->entityNames[i] == NULL)
            continue;
        char *name = standin_xml_escape(a->entityNames[i]);
        standin_append(&xml, "<Entity type=\"%s\" id=\"%lld\" name=\"%s\"/>", entity_names[i], a->entityIds[i], name);
        free(name);
    }
    standin_append(&xml, "</Alert>");
    *outputSize = (uint32_t)strlen(xml);
    return xml;
}

void delete_serialize_output(void *strPtr) { free(strPtr); }

/* ---------------------------------------------------------------- entity security settings */

/* The association text is applied when the acting user is the administrator (user 1) or the
 * security check is skipped. Codes: 0 applied, 1 denied, 2 empty input, 3 unknown entity (an
 * entity type or id of 0 or less). */
enum { ENTITY_APPLIED = 0, ENTITY_DENIED = 1, ENTITY_EMPTY_INPUT = 2, ENTITY_UNKNOWN = 3 };

static int64_t apply_security(const char *entity, int known, const char *associations, char *response, int32_t size,
                              int skipSecurityCheck, int64_t userId)
{
    int64_t code = ENTITY_APPLIED;
    if (standin_empty(associations) || standin_empty(entity))
        code = ENTITY_EMPTY_INPUT;
    else if (!known)
        code = ENTITY_UNKNOWN;
    else if (!skipSecurityCheck && userId != 1)
        code = ENTITY_DENIED;

    if (code == ENTITY_APPLIED)
        snprintf(response, size, "security set on entity %s: %s", entity, associations);
    else if (code == ENTITY_DENIED)
        snprintf(response, size, "user %lld may not set security on entity %s", (long long)userId, entity);
    else if (code == ENTITY_UNKNOWN)
        snprintf(response, size, "unknown entity %s", entity);
    else
        snprintf(response, size, "empty input");
    return code;
}

static int64_t apply_security_on(const char *associations, int64_t entityType, int64_t entityId, char *response,
                                 int32_t size, int skipSecurityCheck, int64_t userId)
{
    char entity[48];
    snprintf(entity, sizeof entity, "%lld:%lld", (long long)entityType, (long long)entityId);
    return apply_security(entity, entityType > 0 && entityId > 0, associations, response, size, skipSecurityCheck, userId);
}

int64_t EntityPropertiespManaged_setSecurityWithString(const char *entity, const char *securityDataDB, const char *securityDataGui,
                                                       char *response, int32_t size, int64_t userId, int64_t localeId, int32_t continueOnError)
{
    return apply_security(entity, 1, securityDataGui, response, size, 0, userId);
}

int64_t EntityPropertiespManaged_setSecurityNew(const char *associations, int32_t isCmdLine, int64_t entityType, int64_t entityId,
                                                char *response, int32_t size, int64_t userId, int64_t localeId, int32_t continueOnError)
{
    return apply_security_on(associations, entityType, entityId, response, size, 0, userId);
}

int64_t EntityPropertiespManaged_setSecurityNewWithSecurityCheck(const char *associations, int32_t isCmdLine, int64_t entityType,
                                                                 int64_t entityId, char *response, int32_t size, int32_t skipSecurityCheck,
                                                                 int64_t userId, int64_t localeId, int32_t continueOnError)
{
    return apply_security_on(associations, entityType, entityId, response, size, skipSecurityCheck, userId);
}

/* A non-empty user name and password are accepted. The caller's error buffer holds 1024 characters. */
int32_t EntityPropertiespManaged_AuthenticateAndLinkPelvevelId(const char *username, const char *password, char *errorStr)
{
    if (standin_empty(username) || standin_empty(password))
    {
        standin_copy(errorStr, 1024, standin_empty(username) ? "empty user name" : "empty password");
        return 1;
    }
    standin_copy(errorStr, 1024, "");
    return 0;
}

using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    /// <summary>
    /// This mirrors the Windows class with the same signature, so callers pick the class that
    /// matches the OS. The entry point is the method name, so it must match the native export
    /// exactly.
    /// </summary>
    static class XmlDiffManagedAuditHelper_NIX
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath)]

        public static extern int XmlDiffManagedAuditHelper_AuditData(int operationId, int userId, string oldXml, string newXml, IntPtr audit, int xmlDiffComparisonOptions, string alertXml);

    }

    static class XmlDiffManagedAuditHelper_WIN
    {
        const string libPath = "..\\Base\\CVEvExternalExtern.dll";

        [DllImport(libPath)]

        public static extern int XmlDiffManagedAuditHelper_AuditData(int operationId, int userId, string oldXml, string newXml, IntPtr audit, int xmlDiffComparisonOptions, string alertXml);

    }

    static class WQRquestHelper_WIN
    {
        const string libPath = "..\\Base\\CVEvExternalExtern.dll";

        [DllImport(libPath)]

        public static extern int WorkQueueRequestManaged_SubmitWorkQueueRequestManaged(WorkToken nWorkToken, int nClientId, int nClientGroupId, string argumentsXML);

        [DllImport(libPath)]

        public static extern int WorkQueueRequestManaged_SendWorkQueueMessageManaged(string workQueueReqXML, int clientId, int workToken);

    }

    /// <summary>
    /// These numbers reach native code as ints and must stay in step with it.
    /// </summary>
    public enum XmlDiffComparisonOptions
    {
        AUDITDATAADDITIONORREMOVAL = 1,

        AUDITDATADIFFONLY = 2,

    }

    /// <summary>
    /// Values cross the native boundary as plain ints, so each number must match the native token
    /// table. Renumbering or reusing a value sends work under the wrong token.
    /// </summary>
    public enum WorkToken
    {
        WORKTOKEN_CONFIG = 1,

        WORKTOKEN_LOGFILES = 2,

        WORKTOKEN_JM_END_JOB = 3,

        /// <summary>
        /// Work Queue Token for OSC Software Version(s)
        /// </summary>
        WORKTOKEN_OSC = 4,

        WORKTOKEN_NETWORK = 5,

        WORKTOKEN_REGISTRY = 6,

        /// <summary>
        /// Includes language data and IDB contents
        /// </summary>
        WORKTOKEN_SUBCLIENT_CONTENT = 7,

        WORKTOKEN_LOGMONITORING = 8,

        WORKTOKEN_CA_CERTIFICATE = 9,

        /// <summary>
        /// This token should use the WORKQTYPE_REQUEST_FILE, but some pre-6.0 code may be using WORKQTYPE_REQUEST_INFO for uploads, with responses
        /// coming back to the server with a WorkQueueToken given by WORK_TOKEN_UPLOAD_FILE.
        /// </summary>
        WORKTOKEN_UPLOAD_FILE = 10,

        WORKTOKEN_DLP_PUSH_CONFIG = 11,

        WORKTOKEN_DLP_REMOTE_WIPE = 12,

        WORKTOKEN_UPDATE_REGISTRY_TPPM = 13,

        WORKTOKEN_DOWNLOAD_PATH = 14,

        WORKTOKEN_BLOCKLEVEL_DISABLED = 15,

        /// <summary>
        /// Used to send the content info record to a client to do a content restore.
        /// </summary>
        WORKTOKEN_SYNC_RESTORE = 16,

        /// <summary>
        /// Used to send a config object to restore to a client that requested a content restore.
        /// </summary>
        WORKTOKEN_SYNC_RESTORE_CONFIG = 17,

        /// <summary>
        /// Used to send the Time Picker Tags to the server. PORTAL DISPATCH has a Tag to reset the restore only, while the regularl tags are there for historical imaging for restore previousely done by powershell scripts.
        /// </summary>
        WORKTOKEN_SYNC_TAGS = 18,

        /// <summary>
        /// Add/Drop/Update content records in the CCS Db.
        /// </summary>
        WORK_TOKEN_CCS_DB_UPDATE = 19,

        WORKTOKEN_AFILE_INDEXING_AGED = 20,

        WORKTOKEN_JOB_RESULTS_DIR_UPDATE = 21,

        WORKTOKEN_MAILSERVER_ROLE_CHANGE = 22,

        WORKTOKEN_LUCENE_INDEX_SERVER = 23,

        /// <summary>
        /// The numbering skips 24 and 25 and then jumps to 57. These are fixed values, not a
        /// running sequence, so a new entry needs its own explicit value.
        /// </summary>
        WORKTOKEN_STATELESS_JOB_CONTROL = 26,

        WORK_TOKEN_FILE_MONITORING_CHANGED = 57,
    }
}

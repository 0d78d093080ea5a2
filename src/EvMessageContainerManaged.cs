/*
 * Gives managed code named integer codes for alert actions, alert criteria, alert types and
 * message error categories, as four public enums nested in a class with no fields and an empty
 * constructor. Nothing here runs logic. The values matter only when an int is cast to or from one
 * of these enums, and a number with no member still casts without error but has no name. Some
 * enums give every value explicitly, while others rely on C#'s rule that an unassigned member is
 * one more than the member before it, so where a member is inserted changes the numbers.
 */
using System;

namespace EvExternalCppSharp
{
    /// <summary>
    /// Code reaches the enums through this class, for example
    /// EvMessageContainerManaged.EvAlertAction.AN_SUCCESS_ACTION; an instance carries nothing
    /// beyond an empty object.
    /// </summary>
    public class EvMessageContainerManaged
    {
        #region Class Definitions
        public EvMessageContainerManaged(){
        }
        #endregion

        #region Enum Mappings
        /// <summary>
        /// Every member has an explicit value, so declaration order does not affect the numbers.
        /// Values fall in bands: 1 to 13, 1001 to 1013, 2001 to 2061 and 3001 to 3028, with holes
        /// such as 6, 1004 and 2004. Casting a hole, e.g. (EvAlertAction)6, gives a value for which
        /// Enum.IsDefined returns false and ToString returns "6".
        /// </summary>
        public enum EvAlertAction
        {
            AN_NO_ACTION = 1,
            AN_SUCCESS_ACTION = 2,
            AN_WARNING_ACTION = 3,
            AN_FAILURE_ACTION = 4,
            AN_ENABLED_ACTION = 5,
            AN_PROPERTIES_ACTION = 7,
            AN_SECURITY_ACTION = 8,
            AN_MODIFY_ACTION = 9,
            AN_DELETE_ACTION = 10,
            AN_ADD_ACTION = 11,
            AN_UNAUTHORIZED_ACTION = 12,
            AN_INITIATED_ACTION = 13,
            AN_ER_PRUNE = 1001,
            AN_ALERTS_MODIFIED = 1002,
            AN_ALERTS_UNAUTHORIZED = 1003,
            AN_MISSED_SCHEDULE_ACTION = 1005,
            AN_LATE_SCHEDULE_ACTION = 1006,
            AN_FAILED_TO_SCHEDULE_ACTION = 1007,
            AN_DB_DISK_SPACE_ACTION = 1008,
            AN_HOLIDAY_SCHEDULE_MOD_ACTION = 1009,
            AN_HOLIDAY_SKIPPED_ACTION = 1010,
            AN_CLEANCLIENT_ACTION = 1011,
            AN_ER_NO_STORPOLICY = 1012,
            AN_DISK_SPACE_ACTION = 1013,
            AN_MEDAGENT_ONLINE_ACTION = 2001,
            AN_LIBRARY_ONLINE_ACTION = 2002,
            AN_DRIVE_ONLINE_ACTION = 2003,
            AN_MOUNT_ERROR_ACTION = 2005,
            AN_UNMOUNT_ERROR_ACTION = 2006,
            AN_NO_SPARES_ACTION = 2007,
            AN_TAPE_EXPORTED_ACTION = 2008,
            AN_TAPE_DUPLICATE_ACTION = 2009,
            AN_LOW_MEDIA_ACTION = 2010,
            AN_NO_MAGSPACE_ACTION = 2011,
            AN_THRESHOLD_ACTION = 2012,
            AN_WRONGLIB_ACTION = 2013,
            AN_MARKED_RDONLY_ACTION = 2014,
            AN_CLEAN_REQD_ACTION = 2015,
            /// <summary>
            /// Listed ahead of 2016 through 2019 but keeps 2020 because its value is explicit;
            /// moving this line changes no number.
            /// </summary>
            AN_WRONG_MEDIA_ACTION = 2020,
            AN_INVENTORY_SUCCEEDED_ACTION = 2016,
            AN_INVENTORY_FAILED_ACTION = 2017,
            AN_INVENTORY_FAILED_TO_START_ACTION = 2018,
            AN_INVENTORY_KILLED_ACTION = 2019,
            AN_SCHEDEXPORT_SUCCEEDED_ACTION = 2030,
            AN_SCHEDEXPORT_FAILED_ACTION = 2031,
            AN_SCHEDEXPORT_FAILED_TO_START_ACTION = 2032,
            AN_SCHEDEXPORT_KILLED_ACTION = 2033,
            AN_DRIVECLEAN_SUCCESS = 2040,
            AN_DRIVECLEAN_FAIL = 2041,
            AN_MEDIA_AT_MAILSLOT = 2042,
            AN_VTRK_PMM_CREATED_ACTION = 2050,
            AN_VTRK_PMM_SUCCEEDED_ACTION = 2051,
            AN_VTRK_PMM_FAILED_ACTION = 2052,
            AN_VTRK_NEEDS_IMPORT_ACTION = 2053,
            AN_VTRK_EXPORTED_ACTION = 2054,
            AN_VTRK_MOVED_TO_VIRTUAL_ACTION = 2055,
            AN_VTRK_PICKED_UP_ACTION = 2056,
            AN_VTRK_AT_DESTINATION_ACTION = 2057,
            AN_VTRK_RETURNED_ACTION = 2058,
            AN_VTRK_ROLLED_BACK_ACTION = 2059,
            AN_OVERWRITE_OPTION_ACTION = 2060,
            AN_MEDIA_OVERWRITTEN_ACTION = 2061,
            AN_KILLED_ACTION = 3001,
            AN_RESUME_ACTION = 3002,
            AN_SUSPEND_ACTION = 3003,
            AN_INTERRUPT_ACTION = 3004,
            AN_SYS_RESUME_ACTION = 3005,
            AN_ABORT_ACTION = 3006,
            AN_START_FAIL_ACTION = 3010,
            AN_ENABLE_BKUP_ACTION = 3020,
            AN_ENABLE_REST_ACTION = 3021,
            AN_NEW_CONTENT_ACTION = 3024,
            AN_ASR_BACKUP_ACTION = 3025,
            AN_MEDIA_PREDICT_ACTION = 3026,
            AN_MNT_PATH_ONLINE_ACTION = 3027,
            AN_STARTED_ACTION = 3028
        }

        /// <summary>
        /// Only the first member has a value, so the rest count up by one: NT_FAILURE_ATTEMTS is 2,
        /// NT_FAILED is 3 and NT_LOGIN_FAILED is 55. Adding a member anywhere before
        /// NT_LOGIN_FAILED shifts every later number and changes what a stored int maps to.
        /// Appending after NT_LOGIN_FAILED keeps the existing numbers.
        /// </summary>
        public enum EvAlertCriteriaId
        {
            NT_SUCCEEDED = 1,
            NT_FAILURE_ATTEMTS,
            NT_FAILED,
            NT_SKIPPED,
            NT_DELAYED,
            NT_MEDIA_REQUIRED,
            NT_INITIATED,
            NT_ROLLED_BACK,
            NT_MEDIA_NEEDS_IMPORT,
            NT_MEDIA_HANDLING_REQUIRED,
            NT_MEDIA_PICKED_UP,
            NT_MEDIA_REACHED_DESTINATION,
            NT_MEDIA_RET_SOURCE,
            NT_JOB_ACTIVITY,
            NT_ASR_BACKUP_OCCURED,
            NT_PROPERTIES_MODIFIED,
            NT_ALERT_MODIFIED,
            NT_DISK_SPACE_LOW,
            NT_FORCED_DECONF,
            NT_LIBRARY_OFFLINE,
            NT_SCHEDULER_CHANGES,
            NT_INSUFF_STORAGE,
            NT_TAPE_HANDLING_ERR,
            NT_TAPE_HANDLING_REQ,
            NT_TAPE_MOUNT_ERR,
            NT_MAINT_REQ,
            NT_MAINT_OCCURED,
            NT_USE_OVERWRITE_MEDIA,
            NT_DRIVE_OFFLINE,
            NT_MEDIAAGENT_OFFLINE,
            NT_MOUNTPATH_OFFLINE,
            NT_NW_FAILURE_ATTEMTS,
            NT_JOURNAL_MAILBOX,
            NT_JR_DISK_SPACE_LOW,
            NT_IC_DISK_SPACE_LOW,
            NT_UPDATE_REQUIRED,
            NT_DOWNLOAD_REQUIRED,
            NT_UPDATES_AVAILABLE,
            NT_RELEASE_UPGRADE_REQUIRED,
            NT_UPDATES_REQUIRED,
            NT_MEDIA_READY_IN_CAP,
            NT_FLR_LOG_FILE_HIGH,
            NT_FLR_FREE_SPACE_LOG_FILE_VOL_LOW,
            NT_FLR_NO_PLAY_ACTIVITY,
            NT_FLR_NO_TRANSFER_ACTIVITY,
            NT_NO_DATA_PROTECTION,
            NT_CLASSIFICATION_FAILED,
            NT_FLR_FAILED_REPLICATION,
            NT_SHAREPOINT_VIRTUAL_SERVERS,
            NT_SHAREPOINT_V3_UPGRADE,
            NT_LIBR_MEDIA_RECALLED,
            NT_BACKUP_SIZE_ANOMALY_INCR,
            NT_BACKUP_SIZE_ANOMALY_DECR,
            NT_JOB_STARTED,
            /// <summary>
            /// This is the last implicit member, at 55. The next member is pinned to 200, so 56 to
            /// 199 have no name, and a member added right here would become 56.
            /// </summary>
            NT_LOGIN_FAILED,
            // SRM criteria
            NT_SRM_CRITERIA_TRIGGER_REPORT = 200
        };

        /// <summary>
        /// Counting from 1, NT_ALERTTYPE_APP_SHAREPOINT lands on 30, so the explicit 31 on
        /// NT_ALERTTYPE_SRM_WINFS continues the run without a gap. Later explicit values restart
        /// the count, giving NT_ALERTTYPE_SRM_NETWARE 39, NT_ALERTTYPE_SNAP_TO_TAPE 50 and
        /// NT_ALERTTYPE_DEDUPDBSYNC 55.
        /// </summary>
        public enum EvMessageAlertType
        {
            NT_ALERTTYPE_DATA_AGING = 1,
            NT_ALERTTYPE_AUX_COPY,
            NT_ALERTTYPE_DATA_PROT,
            NT_ALERTTYPE_DATA_RECOV,
            NT_ALERTTYPE_EXP_RECOV,
            NT_ALERTTYPE_DATA_VERIFI,
            NT_ALERTTYPE_MEDIA_INVENT,
            NT_ALERTTYPE_SCH_EXPORT,
            NT_ALERTTYPE_MEDIA_ERASE,
            NT_ALERTTYPE_CLIENTS,
            NT_ALERTTYPE_AGENTS,
            NT_ALERTTYPE_COMMCELL,
            NT_ALERTTYPE_MEDIA_AGENTS,
            NT_ALERTTYPE_SCHE,
            NT_ALERTTYPE_STOR_POL,
            NT_ALERTTYPE_LIBRARY,
            NT_ALERTTYPE_LIB_MAN,
            NT_ALERTTYPE_VAULT_TRAK,
            NT_ALERTTYPE_FTP_DOWNLOAD,
            NT_ALERTTYPE_CLIENT_DIST,
            NT_ALERTTYPE_DEVICE_STATUS,
            NT_ALERTTYPE_ERASE_DATA,
            NT_ALERTTYPE_APP_EXCHANGE,
            NT_ALERTTYPE_DOWNLOAD_AVAIL,
            NT_ALERTTYPE_APP_FLR,
            NT_ALERTTYPE_UPGR_UPDATES,
            NT_ALERTTYPE_DATA_CLASSIFI,
            NT_ALERTTYPE_FLR_JOB,
            NT_ALERTTYPE_OFFLINE_CONT_INDEX,
            NT_ALERTTYPE_APP_SHAREPOINT,
            //SRM alert types
            NT_ALERTTYPE_SRM_WINFS = 31,
            NT_ALERTTYPE_SRM_ORACLE,
            NT_ALERTTYPE_SRM_SQL,
            NT_ALERTTYPE_SRM_NAS,
            NT_ALERTTYPE_SRM_EXCHANGE,
            NT_ALERTTYPE_SRM_SHARE_POINT,
            NT_ALERTTYPE_SRM_UNIXFS,
            NT_ALERTTYPE_SRM_COST_ANALYSIS,
            NT_ALERTTYPE_SRM_NETWARE,
            /// <summary>
            /// Jumps from 39 to 49, leaving 40 to 48 unnamed; the six members after this count on
            /// to 55.
            /// </summary>
            NT_ALERTTYPE_SRM_ADVISORY = 49,
            NT_ALERTTYPE_SNAP_TO_TAPE,
            NT_ALERTTYPE_SRM,
            NT_ALERTTYPE_REPORT,
            NT_ALERTTYPE_INFO_MANAGEMENT,
            NT_ALERTTYPE_MEDIA_REFRESHING,
            NT_ALERTTYPE_DEDUPDBSYNC,
            /// <summary>
            /// These single explicit values leave 56 to 60, 62, 64 and 65 without names.
            /// </summary>
            NT_ALERTTYPE_BACKUP_COPY = 61,
            NT_ALERTTYPE_WORKFLOW = 63,
            NT_ALERTTYPE_DATA_ANALYTICS = 66
        };

        // Severity levels
        public enum EvMessageType
        {
            /// <summary>
            /// Values are explicit and run from 0 to 600 in steps of 50 or 100, with MULTIPLEERRORS
            /// at -1, which the default int base type allows. Because the numbers are not
            /// sequential, a new member needs its own value; without one it would take the previous
            /// value plus one, e.g. 601 after OPERATIONWINDOWERROR.
            /// </summary>
            MULTIPLEERRORS = -1,
            UNDEFINEDERROR = 0,
            HARDWAREERROR = 100,
            INDEXINGERROR = 150,
            SOFTWAREERROR = 200,
            APPLICATIONERROR = 300,
            NETWORKERROR = 400,
            NORESOURCESERROR = 500,
            ACTIVITYCONTROLERROR = 550,
            OPERATIONWINDOWERROR = 600
        };

        #endregion
    }
}

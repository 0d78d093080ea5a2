/*
 * Declares integer codes for permission checks: capability numbers and a three-state restore
 * overwrite flag.
 */
namespace EvExternalCppSharp
{	
    public partial class EvSecurityCheckManaged
    {
        /// <summary>
        /// Every value is set explicitly and the values are not contiguous: 7, 17, 21, 23, 28, 30,
        /// 31, 36 and 37 have no member. Casting one of those ints to this enum gives a value with
        /// no name.
        /// </summary>
        public enum Capability
        {
            SEC_SCHEDULE_ADMIN = 1,
            SEC_MANAGE_APPLICATION = 2,
            SEC_SCHEDULE_APPLICATION = 3,
            SEC_MANAGE_ARCHIVES = 4,
            SEC_UPLOAD = 5,
            SEC_DOWNLOAD = 6,
            SEC_MANAGE_LIBRARY = 8,
            SEC_MANAGE_LICENSE = 9,
            SEC_MANAGE_MEDIAAGENT = 10,
            SEC_ADMIN_LIBRARYEV_ADMIN_LIBRARY = 11,
            SEC_BACKUP = 12,
            SEC_BROWSE = 13,
            SEC_MANAGE_USER = 14,
            SEC_RUN_REPORTS = 15,
            SEC_MANAGE_OPERATIONS = 16,
            SEC_MANAGE_ALERTS = 18,
            SEC_MANAGE_QNET = 19,
            SEC_RESTORE_IN_PLACE = 20,
            SEC_RESTORE_OUTOF_PLACE = 22,
            SEC_FAST_ENDUSER_SEARCH = 24,
            SEC_FAST_COMPLIANCE_SEARCH = 25,
            SEC_VAULT_TRACKER = 26,
            SEC_MANAGE_TAGS = 27,
            SEC_MANAGE_LEGAL_HOLD = 29,
            SEC_MANAGE_ANNOTATIONS = 32,
            SEC_EXECUTE = 33,
            SEC_EDIT = 34,
            SEC_DELETE = 35,
            SEC_LIVEBROWSE = 38,
            SEC_FULLRECOVERY = 39,
            SEC_SHARE = 40,
            SEC_MANAGE_DOWNLOADCENTER = 41,
            /// <summary>
            /// 119 is also the value EvSecurityNewManaged.Category gets for its member of the same
            /// name, so the two enums agree on this code.
            /// </summary>
            SEC_CAT_RESTORE_OVERWRITE_DATA = 119				
        }

        public enum RstOverwriteFlags
        {
            /// <summary>
            /// Uses three states so that an unsupported case (-1) stays distinct from false (0).
            /// </summary>
            NOT_SUPPORTED = -1,
            RST_FALSE = 0,
            RST_TRUE = 1
        }
    }
}

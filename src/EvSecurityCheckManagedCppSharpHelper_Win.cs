/*
 * Binds the Windows copy of the native security-check API, with the same entry points and
 * signatures as EvSecurityCheckManagedCppSharpHelper_Nix, through the library named by libPath. A
 * create function returns an IntPtr handle to a native checker for a locale. Each check takes that
 * handle, plus IDs or strings, and returns a raw int; some also write into StringBuilder buffers
 * or ref ints. getResponseString and getLastCapabilityId read back state held in the same native
 * object. The handle must be passed to deleteEvSecurityCheckManagedObj when done.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    internal partial class EvSecurityCheckManagedCppSharpHelper_Win
    {
        /// <summary>
        /// With no CallingConvention set, every import here uses Winapi, which is stdcall on 32-bit
        /// x86 Windows, so the DLL's exports have to use the same convention on that platform.
        /// </summary>
        [DllImport(libPath, EntryPoint = "createEvSecurityWithLocaleIdCheckManagedObj")]
        public static extern System.IntPtr createEvSecurityWithLocaleIdCheckManagedObj(int localeId);
        /// <summary>
        /// The native object is not tracked by the garbage collector, so this is the only release
        /// path shown; any later use of the same handle is undefined.
        /// </summary>
        [DllImport(libPath, EntryPoint = "deleteEvSecurityCheckManagedObj")]
        public static extern void deleteEvSecurityCheckManagedObj(System.IntPtr obj);
        /// <summary>
        /// Same as the int overload except that localeId is uint; both are 32 bits, so the same
        /// bits reach native code for either type.
        /// </summary>
        [DllImport(libPath, EntryPoint = "createEvSecurityWithLongLocaleIdCheckManagedObj")]
        public static extern System.IntPtr createEvSecurityWithLongLocaleIdCheckManagedObj(uint localeId);
        /// <summary>
        /// The returned pointer is not copied or freed by the marshaler, so the caller reads from
        /// it with Marshal methods. The ref outputSize passes the variable's address, letting
        /// native code report a length back.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getResponseString")]
        public static extern System.IntPtr EvSecurityCheck_getResponseString(System.IntPtr obj, ref uint outputSize);
        /// <summary>
        /// Reads a value kept in the native object, so its meaning depends on the checks run
        /// earlier on that same handle.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getLastCapabilityId")]
        public static extern int EvSecurityCheck_getLastCapabilityId(System.IntPtr obj);
        /// <summary>
        /// Every check returns a raw int, not a marshaled bool, leaving the interpretation of the
        /// number to the caller.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canAdministerAdminSchedule")]
        public static extern int EvSecurityCheck_canAdministerAdminSchedule(System.IntPtr obj, int userId, int commCellId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canAdministerUser")]
        public static extern int EvSecurityCheck_canAdministerUser(System.IntPtr obj, int userId, int commCellId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canAdminLibrary")]
        public static extern int EvSecurityCheck_canAdminLibrary(System.IntPtr obj, int userId, int commCellId, int libraryId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canAdminLibraryMA")]
        public static extern int EvSecurityCheck_canAdminLibraryMA(System.IntPtr obj, int userId, int commCellId, int libraryId, int mediaAgentId, int localeId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canBackup")]
        public static extern int EvSecurityCheck_canBackup(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        /// <summary>
        /// canBrowse is one of the checks with uint IDs. An unchecked cast from int keeps the bits,
        /// so an int ID of -1 is passed as 4294967295; isEndUser remains an int.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canBrowse")]
        public static extern int EvSecurityCheck_canBrowse(System.IntPtr obj, uint userId, uint commCellId, uint srcClientId, uint appTypeId, uint instanceId, uint backupSetId, uint subClientId, int isEndUser);
        /// <summary>
        /// The LM schedule checks also take uint IDs and follow the same cast rule as canBrowse.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canDeleteLMSchedule")]
        public static extern int EvSecurityCheck_canDeleteLMSchedule(System.IntPtr obj, uint userId, uint commcellId, uint monitoringPolicyId, uint taskId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canEditLMSchedule")]
        public static extern int EvSecurityCheck_canEditLMSchedule(System.IntPtr obj, uint userId, uint commcellId, uint monitoringPolicyId, uint taskId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canEditShare")]
        public static extern int EvSecurityCheck_canEditShare(System.IntPtr obj, int userId, int commCellId, int shareId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canExecuteWorkflow")]
        public static extern int EvSecurityCheck_canExecuteWorkflow(System.IntPtr obj, int userId, int commCellId, int workflowId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageApplication")]
        public static extern int EvSecurityCheck_canManageApplication(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageArchive")]
        public static extern int EvSecurityCheck_canManageArchive(System.IntPtr obj, int userId, int commCellId, int archiveGroupId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageCommServe")]
        public static extern int EvSecurityCheck_canManageCommServe(System.IntPtr obj, int userId, int commCellId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageDownloadCenter")]
        public static extern int EvSecurityCheck_canManageDownloadCenter(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageImportExport")]
        public static extern int EvSecurityCheck_canManageImportExport(System.IntPtr obj, int userId, int commCellId, int libraryId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageInstallation")]
        public static extern int EvSecurityCheck_canManageInstallation(System.IntPtr obj, int userId, int commCellId, int clientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageLicense")]
        public static extern int EvSecurityCheck_canManageLicense(System.IntPtr obj, int userId, int commCellId);
        /// <summary>
        /// Shares its argument list with canAdminLibraryMA, including localeId, so the same values
        /// can be passed to either check.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageMAForLib")]
        public static extern int EvSecurityCheck_canManageMAForLib(System.IntPtr obj, int userId, int commCellId, int libraryId, int mediaAgentId, int localeId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageOperation")]
        public static extern int EvSecurityCheck_canManageOperation(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageOperationByMediaAgent")]
        public static extern int EvSecurityCheck_canManageOperationByMediaAgent(System.IntPtr obj, int userId, int commCellId, int mediaAgentId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageReports")]
        public static extern int EvSecurityCheck_canManageReports(System.IntPtr obj, int userId, int commCellId);
        /// <summary>
        /// Compares two user IDs directly and takes no commCellId.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageUser")]
        public static extern int EvSecurityCheck_canManageUser(System.IntPtr obj, int managerId, int managedId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTracker")]
        public static extern int EvSecurityCheck_canManageVaultTracker(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        /// <summary>
        /// The VaultTracker container, library, policy and shelf checks share one signature; the
        /// single id is interpreted by whichever entry point receives it.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTrackerContainer")]
        public static extern int EvSecurityCheck_canManageVaultTrackerContainer(System.IntPtr obj, int userId, int commCellId, int id);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTrackerLibrary")]
        public static extern int EvSecurityCheck_canManageVaultTrackerLibrary(System.IntPtr obj, int userId, int commCellId, int id);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTrackerPolicy")]
        public static extern int EvSecurityCheck_canManageVaultTrackerPolicy(System.IntPtr obj, int userId, int commCellId, int id);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTrackerShelf")]
        public static extern int EvSecurityCheck_canManageVaultTrackerShelf(System.IntPtr obj, int userId, int commCellId, int id);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageWorkflow")]
        public static extern int EvSecurityCheck_canManageWorkflow(System.IntPtr obj, int userId, int commCellId, int workflowId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canOverwriteData")]
        public static extern int EvSecurityCheck_canOverwriteData(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformDownload")]
        public static extern int EvSecurityCheck_canPerformDownload(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformFullRecovery")]
        public static extern int EvSecurityCheck_canPerformFullRecovery(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformLicenseUpload")]
        public static extern int EvSecurityCheck_canPerformLicenseUpload(System.IntPtr obj, int userId, int commcellId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformLiveBrowse")]
        public static extern int EvSecurityCheck_canPerformLiveBrowse(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        /// <summary>
        /// opType is passed through as a plain int, with no managed enum constraining its value.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformLMOperation")]
        public static extern int EvSecurityCheck_canPerformLMOperation(System.IntPtr obj, int userId, int commcellId, int monitoringPolicyId, int opType);
        /// <summary>
        /// stagingArea and errorResposne are StringBuilders marshaled as in/out buffers, each sized
        /// by its own Capacity, while outputSize is one number the caller passes alongside.
        /// clientId and LMPolicyId are ref, so native code can overwrite the caller's variables.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformOnDemandLMUpload")]
        public static extern int EvSecurityCheck_canPerformOnDemandLMUpload(System.IntPtr obj, int userId, int commcellId, int templateId, StringBuilder stagingArea, ref int clientId, ref int LMPolicyId, StringBuilder errorResposne, uint outputSize);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformShare")]
        public static extern int EvSecurityCheck_canPerformShare(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformUpload")]
        public static extern int EvSecurityCheck_canPerformUpload(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        /// <summary>
        /// Both ref ints go by address; their prior values are visible to native code, and they
        /// receive whatever it writes.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformWorkFlowFileUpload")]
        public static extern int EvSecurityCheck_canPerformWorkFlowFileUpload(System.IntPtr obj, int userId, int workFlowId, int clientId, int jobId, ref int o_isValidClient, ref int o_isValidJob);
        /// <summary>
        /// machineUId is marshaled as a null-terminated string in the system ANSI code page; a null
        /// reference becomes a null pointer.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithImpersonate")]
        public static extern int EvSecurityCheck_canRestoreWithImpersonate(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace, int endUser, int impersonationProvided, string machineUId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithEndUser")]
        public static extern int EvSecurityCheck_canRestoreWithEndUser(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace, int endUser);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithOutOfPlace")]
        public static extern int EvSecurityCheck_canRestoreWithOutOfPlace(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace);
        /// <summary>
        /// The restore family uses distinct entry points because exported functions cannot be
        /// overloaded. Each longer variant appends arguments in this order: outOfPlace, endUser,
        /// then impersonationProvided and machineUId.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestore")]
        public static extern int EvSecurityCheck_canRestore(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId);
        /// <summary>
        /// Identifies the user by name, marshaled as an ANSI string, instead of by numeric ID.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRunVMe")]
        public static extern int EvSecurityCheck_canRunVMe(System.IntPtr obj, string userName, int commcellId, int clientId, int appTypeId, int instanceId, int backupSetId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canScheduleBackup")]
        public static extern int EvSecurityCheck_canScheduleBackup(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        /// <summary>
        /// The scheduling restore checks omit subClientId, so their argument order differs from the
        /// matching canRestore variants after dstClientId.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canScheduleRestoreWithOutOfPlace")]
        public static extern int EvSecurityCheck_canScheduleRestoreWithOutOfPlace(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int outOfPlace);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canScheduleRestoreWithImpersonate")]
        public static extern int EvSecurityCheck_canScheduleRestoreWithImpersonate(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int outOfPlace, int endUser, int impersonationProvided, string machineUId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canScheduleRestore")]
        public static extern int EvSecurityCheck_canScheduleRestore(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canViewShare")]
        public static extern int EvSecurityCheck_canViewShare(System.IntPtr obj, int userId, int commCellId, int shareId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canViewShareIncludingExcluded")]
        public static extern int EvSecurityCheck_canViewShareIncludingExcluded(System.IntPtr obj, int userId, int commCellId, int shareId);
        /// <summary>
        /// The login string is copied in, and output's native buffer comes from output.Capacity.
        /// outputSize must therefore stay within that capacity, or native code could write past the
        /// buffer.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getADUserInfoFromEmail")]
        public static extern int EvSecurityCheck_getADUserInfoFromEmail(System.IntPtr obj, string login, StringBuilder output, uint outputSize);
        /// <summary>
        /// uint IDs; an int value cast unchecked keeps its bit pattern, so negative ints become
        /// large unsigned numbers.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_userHasCapability")]
        public static extern int EvSecurityCheck_userHasCapability(System.IntPtr obj, uint userId, uint capabilityId);
        /// <summary>
        /// The IDs are uint but entityType is a signed int, so only the IDs need casting from int.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_validateClientDataSecurity")]
        public static extern int EvSecurityCheck_validateClientDataSecurity(System.IntPtr obj, uint userId, uint entityId, int entityType);
        /// <summary>
        /// Takes 64-bit IDs; 32-bit values widen unchanged, for example 7 arrives as 7, and the
        /// native parameters must be 64 bits wide.
        /// </summary>
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_usercanSaveAsScriptAndBrowse")]
        public static extern int EvSecurityCheck_usercanSaveAsScriptAndBrowse(System.IntPtr obj, ulong userId, ulong clientId);
    }
}

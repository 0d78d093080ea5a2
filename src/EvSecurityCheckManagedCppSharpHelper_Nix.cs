/*
 * Binds the native security-check API from the same shared library as EvMessageContainer_Nix. One
 * of the two create functions makes a native checker object for a locale and returns its handle.
 * Every check then takes that handle first, with user, CommCell and entity IDs, and returns a raw
 * int. A few checks also fill caller-supplied buffers or ref variables. getResponseString and
 * getLastCapabilityId take only the handle, so they report state kept in that object by earlier
 * calls. The object stays alive until deleteEvSecurityCheckManagedObj is called, since the garbage
 * collector does not track it.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    internal static class EvSecurityCheckManagedCppSharpHelper_Nix
    {
        /// <summary>
        /// Same relative path as EvMessageContainer_Nix, so both classes bind to one library; the
        /// loader opens it at the first call into either class.
        /// </summary>
        private const string libPath = "../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath, EntryPoint = "createEvSecurityWithLocaleIdCheckManagedObj")]
        public static extern System.IntPtr createEvSecurityWithLocaleIdCheckManagedObj(int localeId);
        [DllImport(libPath, EntryPoint = "deleteEvSecurityCheckManagedObj")]
        public static extern void deleteEvSecurityCheckManagedObj(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "createEvSecurityWithLongLocaleIdCheckManagedObj")]
        public static extern System.IntPtr createEvSecurityWithLongLocaleIdCheckManagedObj(uint localeId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getResponseString")]
        public static extern System.IntPtr EvSecurityCheck_getResponseString(System.IntPtr obj, ref uint outputSize);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getLastCapabilityId")]
        public static extern int EvSecurityCheck_getLastCapabilityId(System.IntPtr obj);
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
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canBrowse")]
        public static extern int EvSecurityCheck_canBrowse(System.IntPtr obj, uint userId, uint commCellId, uint srcClientId, uint appTypeId, uint instanceId, uint backupSetId, uint subClientId, int isEndUser);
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
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageMAForLib")]
        public static extern int EvSecurityCheck_canManageMAForLib(System.IntPtr obj, int userId, int commCellId, int libraryId, int mediaAgentId, int localeId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageOperation")]
        public static extern int EvSecurityCheck_canManageOperation(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageOperationByMediaAgent")]
        public static extern int EvSecurityCheck_canManageOperationByMediaAgent(System.IntPtr obj, int userId, int commCellId, int mediaAgentId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageReports")]
        public static extern int EvSecurityCheck_canManageReports(System.IntPtr obj, int userId, int commCellId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageUser")]
        public static extern int EvSecurityCheck_canManageUser(System.IntPtr obj, int managerId, int managedId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canManageVaultTracker")]
        public static extern int EvSecurityCheck_canManageVaultTracker(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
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
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformLMOperation")]
        public static extern int EvSecurityCheck_canPerformLMOperation(System.IntPtr obj, int userId, int commcellId, int monitoringPolicyId, int opType);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformOnDemandLMUpload")]
        public static extern int EvSecurityCheck_canPerformOnDemandLMUpload(System.IntPtr obj, int userId, int commcellId, int templateId, StringBuilder stagingArea, ref int clientId, ref int LMPolicyId, StringBuilder errorResposne, uint outputSize);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformShare")]
        public static extern int EvSecurityCheck_canPerformShare(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformUpload")]
        public static extern int EvSecurityCheck_canPerformUpload(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canPerformWorkFlowFileUpload")]
        public static extern int EvSecurityCheck_canPerformWorkFlowFileUpload(System.IntPtr obj, int userId, int workFlowId, int clientId, int jobId, ref int o_isValidClient, ref int o_isValidJob);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithImpersonate")]
        public static extern int EvSecurityCheck_canRestoreWithImpersonate(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace, int endUser, int impersonationProvided, string machineUId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithEndUser")]
        public static extern int EvSecurityCheck_canRestoreWithEndUser(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace, int endUser);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestoreWithOutOfPlace")]
        public static extern int EvSecurityCheck_canRestoreWithOutOfPlace(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, int outOfPlace);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRestore")]
        public static extern int EvSecurityCheck_canRestore(System.IntPtr obj, int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canRunVMe")]
        public static extern int EvSecurityCheck_canRunVMe(System.IntPtr obj, string userName, int commcellId, int clientId, int appTypeId, int instanceId, int backupSetId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_canScheduleBackup")]
        public static extern int EvSecurityCheck_canScheduleBackup(System.IntPtr obj, int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId);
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
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_getADUserInfoFromEmail")]
        public static extern int EvSecurityCheck_getADUserInfoFromEmail(System.IntPtr obj, string login, StringBuilder output, uint outputSize);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_userHasCapability")]
        public static extern int EvSecurityCheck_userHasCapability(System.IntPtr obj, uint userId, uint capabilityId);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_validateClientDataSecurity")]
        public static extern int EvSecurityCheck_validateClientDataSecurity(System.IntPtr obj, uint userId, uint entityId, int entityType);
        [DllImport(libPath, EntryPoint = "EvSecurityCheck_usercanSaveAsScriptAndBrowse")]
        public static extern int EvSecurityCheck_usercanSaveAsScriptAndBrowse(System.IntPtr obj, ulong userId, ulong clientId);
    }
}

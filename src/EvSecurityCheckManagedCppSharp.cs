/*
 * Wraps one native security-check object behind a managed class. Each constructor creates the
 * native object through a Windows or non-Windows helper, chosen by Util.IsWindows(), and stores
 * the returned handle in m_EvSecurityCheckExtern. Every query method makes the same platform test
 * again, passes the handle and its own arguments to the matching helper function, turns the native
 * integer into the managed result, and then calls GC.KeepAlive(this). Dispose, which the finalizer
 * also calls, deletes the native object once and marks the instance as disposed. The handle and
 * that flag are the only state the methods share, so queries belong between construction and
 * Dispose.
 */
using System;
using System.Text;


namespace EvExternalCppSharp
{
    /// <summary>
    /// Owns one native handle for its whole lifetime and keeps no other managed data, so every
    /// answer the methods give comes from the native side. The Windows and non-Windows helpers
    /// expose functions with the same names and arguments, so each method has two matching
    /// branches.
    /// </summary>
    public class EvSecurityCheckManagedCppSharp : IDisposable
    {
        /// <summary>
        /// Handle returned by the native create call and assigned only in the constructors. Each
        /// query passes it as the first argument, and Dispose hands it to the native delete
        /// function.
        /// </summary>
        IntPtr m_EvSecurityCheckExtern;
        /// <summary>
        /// Set to true right after the native delete call, so a later Dispose, including the one
        /// the finalizer makes, finds it set and deletes nothing a second time.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Builds the native object from a signed locale id. For an int argument overload
        /// resolution picks this constructor, and for a uint argument it picks the one below; each
        /// calls a different native create function.
        /// </summary>
        public EvSecurityCheckManagedCppSharp(int localeId)
        {
            if (Util.IsWindows())
                m_EvSecurityCheckExtern = EvSecurityCheckManagedCppSharpHelper_Win.createEvSecurityWithLocaleIdCheckManagedObj(localeId);
            else
                m_EvSecurityCheckExtern = EvSecurityCheckManagedCppSharpHelper_Nix.createEvSecurityWithLocaleIdCheckManagedObj(localeId);
        }

        /// <summary>
        /// Runs when the object is collected without having been disposed, so the native object is
        /// still deleted. If Dispose already ran, isDisposed is set and this call does nothing.
        /// </summary>
        ~EvSecurityCheckManagedCppSharp()
        {
            Dispose();
        }

        /// <summary>
        /// Same as the int constructor but calls the create function for an unsigned locale id, so
        /// values above int.MaxValue, which the int form cannot take, can still be given.
        /// </summary>
        public EvSecurityCheckManagedCppSharp(uint localeId)
        {
            if (Util.IsWindows())
                m_EvSecurityCheckExtern = EvSecurityCheckManagedCppSharpHelper_Win.createEvSecurityWithLongLocaleIdCheckManagedObj(localeId);
            else
                m_EvSecurityCheckExtern = EvSecurityCheckManagedCppSharpHelper_Nix.createEvSecurityWithLongLocaleIdCheckManagedObj(localeId);
        }

        /// <summary>
        /// Reads the native object's response text. The native call returns a pointer to the text
        /// and writes its length through ref, and Util.UTF8PtrToManagedStr turns pointer and length
        /// into a managed string that the caller then owns.
        /// </summary>
        public string getResponseString()
        {
            IntPtr responseStrPtr;
            // Starts at zero and is filled by the native call through ref; the conversion on the
            // next step uses it together with the returned pointer.
            uint responseStrPtrLength = 0;
            if (Util.IsWindows())
                responseStrPtr = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_getResponseString(m_EvSecurityCheckExtern, ref responseStrPtrLength);
            else
                responseStrPtr = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_getResponseString(m_EvSecurityCheckExtern, ref responseStrPtrLength);

            string responseStr = Util.UTF8PtrToManagedStr(responseStrPtr, responseStrPtrLength);

            // Without this, the object could be finalized while the native call is still running,
            // because after the field read nothing else touches it; the finalizer would then
            // delete the native object mid-call. The same reason applies to every
            // GC.KeepAlive(this) in this class. Here it follows the copy, because the text belongs
            // to the native object.
            GC.KeepAlive(this);
            return responseStr;
        }

        /// <summary>
        /// Returns the native integer unchanged instead of testing it against zero as the
        /// permission checks do, so callers get the id itself.
        /// </summary>
        public int getLastCapabilityId()
        {
            int capabilityId = 0;
            if (Util.IsWindows())
                capabilityId = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_getLastCapabilityId(m_EvSecurityCheckExtern);
            else
                capabilityId = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_getLastCapabilityId(m_EvSecurityCheckExtern);
            
            GC.KeepAlive(this);
            return capabilityId;
        }

        /// <summary>
        /// Asks the native object whether userId may administer the admin schedule for commCellId.
        /// As in every bool check in this class, only a native result greater than zero counts as
        /// true: 1 gives true, while 0 or -1 both give false.
        /// </summary>
        public bool canAdministerAdminSchedule(int userId, int commCellId)
        {
            bool result = false;
           
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canAdministerAdminSchedule(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canAdministerAdminSchedule(m_EvSecurityCheckExtern, userId, commCellId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Native check on administering users for commCellId. canManageUsers calls it as its
        /// second condition with a fixed commCellId of 2.
        /// </summary>
        public bool canAdministerUser(int userId, int commCellId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canAdministerUser(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canAdministerUser(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Joins two checks with &amp;&amp;, both with commCellId 2. If canManageCommServe returns
        /// false, canAdministerUser is never called and the result is false; only when both native
        /// calls return a value above zero is the result true.
        /// </summary>
        public bool canManageUsers(int userId)
        {
            return canManageCommServe(userId,2) && canAdministerUser(userId, 2);
        }

        /// <summary>
        /// Library-level check. The native function receives the handle, then userId, commCellId
        /// and libraryId in that order, and its integer result is reduced to a bool by the &gt; 0
        /// test.
        /// </summary>
        public bool canAdminLibrary(int userId, int commCellId, int libraryId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canAdminLibrary(m_EvSecurityCheckExtern, userId, commCellId, libraryId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canAdminLibrary(m_EvSecurityCheckExtern, userId, commCellId, libraryId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Checks a library together with one media agent and also forwards its own localeId
        /// argument. canManageMAForLib takes the same five values but calls a different native
        /// function, so the two are not interchangeable.
        /// </summary>
        public bool canAdminLibraryMA(int userId, int commCellId, int libraryId, int mediaAgentId, int localeId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canAdminLibraryMA(m_EvSecurityCheckExtern, userId, commCellId, libraryId, mediaAgentId, localeId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canAdminLibraryMA(m_EvSecurityCheckExtern, userId, commCellId, libraryId, mediaAgentId, localeId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Backup check at the subclient level. The ids go to native code in the order userId,
        /// commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId; many checks below
        /// share this seven-id order, so a swapped argument silently asks about another entity.
        /// </summary>
        public bool canBackup(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canBackup(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canBackup(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Unlike most checks here, every id is unsigned. isEndUser is converted to the integer 1
        /// or 0 before the call, and the native result is again tested with &gt; 0.
        /// </summary>
        public bool canBrowse(uint userId, uint commCellId, uint srcClientId, uint appTypeId, uint instanceId, uint backupSetId, uint subClientId, bool isEndUser)
        {
            bool result = false;
            
            if (Util.IsWindows()) 
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canBrowse(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, subClientId,isEndUser ? 1 : 0) > 0;
            else 
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canBrowse(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, subClientId,isEndUser ? 1 : 0) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The only check in this class that takes 64-bit ids; userId and clientId are passed
        /// straight through without narrowing.
        /// </summary>
        public bool usercanSaveAsScriptAndBrowse(UInt64 userId, UInt64 clientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_usercanSaveAsScriptAndBrowse(m_EvSecurityCheckExtern, userId, clientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_usercanSaveAsScriptAndBrowse(m_EvSecurityCheckExtern, userId, clientId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Checks deleting taskId under monitoringPolicyId; all four ids are unsigned.
        /// canEditLMSchedule takes the same four values for the edit case.
        /// </summary>
        public bool canDeleteLMSchedule(uint userId, uint commcellId, uint monitoringPolicyId, uint taskId)
        {
            bool result = false;

            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canDeleteLMSchedule(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, taskId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canDeleteLMSchedule(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, taskId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Edit counterpart of canDeleteLMSchedule, with the same arguments but its own native
        /// function, so one check granting access says nothing about the other.
        /// </summary>
        public bool canEditLMSchedule(uint userId, uint commcellId, uint monitoringPolicyId, uint taskId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canEditLMSchedule(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, taskId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canEditLMSchedule(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, taskId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Share edit check. canViewShare and canViewShareIncludingExcluded take the same three ids
        /// for the viewing cases.
        /// </summary>
        public bool canEditShare(int userId, int commCellId, int shareId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canEditShare(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canEditShare(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Checks running the workflow with workflowId. Managing the same workflow is a separate
        /// native check, made by canManageWorkflow.
        /// </summary>
        public bool canExecuteWorkflow(int userId, int commCellId, int workflowId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canExecuteWorkflow(m_EvSecurityCheckExtern, userId, commCellId, workflowId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canExecuteWorkflow(m_EvSecurityCheckExtern, userId, commCellId, workflowId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Application-level management check using the seven-id order described at canBackup.
        /// </summary>
        public bool canManageApplication(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageApplication(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageApplication(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Archive check keyed by archiveGroupId instead of a client, instance or subclient.
        /// </summary>
        public bool canManageArchive(int userId, int commCellId, int archiveGroupId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageArchive(m_EvSecurityCheckExtern, userId, commCellId, archiveGroupId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageArchive(m_EvSecurityCheckExtern, userId, commCellId, archiveGroupId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// CommServe management check for commCellId. Besides direct callers, canManageUsers relies
        /// on it as its first condition and skips its second check when this returns false.
        /// </summary>
        public bool canManageCommServe(int userId, int commCellId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageCommServe(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageCommServe(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Download-center management check using the seven-id order described at canBackup.
        /// </summary>
        public bool canManageDownloadCenter(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageDownloadCenter(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageDownloadCenter(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Import and export check scoped to a single library in commCellId.
        /// </summary>
        public bool canManageImportExport(int userId, int commCellId, int libraryId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageImportExport(m_EvSecurityCheckExtern, userId, commCellId, libraryId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageImportExport(m_EvSecurityCheckExtern, userId, commCellId, libraryId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Installation management check scoped to one client.
        /// </summary>
        public bool canManageInstallation(int userId, int commCellId, int clientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageInstallation(m_EvSecurityCheckExtern, userId, commCellId, clientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageInstallation(m_EvSecurityCheckExtern, userId, commCellId, clientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// License management check. Uploading a license is a separate native check, made by
        /// canPerformLicenseUpload.
        /// </summary>
        public bool canManageLicense(int userId, int commCellId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageLicense(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageLicense(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Media agent check for a library, taking the same five values as canAdminLibraryMA but
        /// calling a different native function.
        /// </summary>
        public bool canManageMAForLib(int userId, int commCellId, int libraryId, int mediaAgentId, int localeId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageMAForLib(m_EvSecurityCheckExtern, userId, commCellId, libraryId, mediaAgentId, localeId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageMAForLib(m_EvSecurityCheckExtern, userId, commCellId, libraryId, mediaAgentId, localeId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Operation management check using the seven-id order described at canBackup.
        /// </summary>
        public bool canManageOperation(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageOperation(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageOperation(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Operation management check scoped to a media agent instead of a client hierarchy.
        /// </summary>
        public bool canManageOperationByMediaAgent(int userId, int commCellId, int mediaAgentId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageOperationByMediaAgent(m_EvSecurityCheckExtern, userId, commCellId, mediaAgentId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageOperationByMediaAgent(m_EvSecurityCheckExtern, userId, commCellId, mediaAgentId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Reports management check for commCellId.
        /// </summary>
        public bool canManageReports(int userId, int commCellId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageReports(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageReports(m_EvSecurityCheckExtern, userId, commCellId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Relation between two users: managerId is sent first and managedId second, so swapping
        /// them asks a different question. No commCellId is passed here.
        /// </summary>
        public bool canManageUser(int managerId, int managedId)
        {
            bool result = false;

            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageUser(m_EvSecurityCheckExtern, managerId, managedId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageUser(m_EvSecurityCheckExtern, managerId, managedId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Vault tracker management check using the seven-id order described at canBackup.
        /// </summary>
        public bool canManageVaultTracker(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageVaultTracker(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageVaultTracker(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Vault tracker check on one container; id is passed as the third native argument after
        /// userId and commCellId.
        /// </summary>
        public bool canManageVaultTrackerContainer(int userId, int commCellId, int id)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageVaultTrackerContainer(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageVaultTrackerContainer(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Vault tracker check on one library, with the same argument layout as the container check
        /// above.
        /// </summary>
        public bool canManageVaultTrackerLibrary(int userId, int commCellId, int id)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageVaultTrackerLibrary(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageVaultTrackerLibrary(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Vault tracker check on one policy, with the same argument layout as the container check.
        /// </summary>
        public bool canManageVaultTrackerPolicy(int userId, int commCellId, int id)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageVaultTrackerPolicy(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageVaultTrackerPolicy(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Vault tracker check on one shelf, with the same argument layout as the container check.
        /// </summary>
        public bool canManageVaultTrackerShelf(int userId, int commCellId, int id)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageVaultTrackerShelf(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageVaultTrackerShelf(m_EvSecurityCheckExtern, userId, commCellId, id) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Workflow management check. The native call receives this instance's handle together with
        /// userId, commCellId and workflowId.
        /// </summary>
        public bool canManageWorkflow(IntPtr obj, int userId, int commCellId, int workflowId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canManageWorkflow(m_EvSecurityCheckExtern, userId, commCellId, workflowId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canManageWorkflow(m_EvSecurityCheckExtern, userId, commCellId, workflowId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Returns the native integer itself instead of a bool, so callers see the full value,
        /// negative ones included, and must interpret it themselves; 0 is returned only if the
        /// native call returns 0.
        /// </summary>
        public int canOverwriteData(int userId, int commCellId, int srcClientId, int appTypeId)
        {
            int retVal = 0;
            
            if (Util.IsWindows())
                retVal = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canOverwriteData(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId);
            else
                retVal = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canOverwriteData(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId);

            GC.KeepAlive(this);
            return retVal;
        }

        /// <summary>
        /// Download permission check using the seven-id order described at canBackup.
        /// </summary>
        public bool canPerformDownload(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformDownload(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformDownload(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Full recovery permission check using the seven-id order described at canBackup.
        /// </summary>
        public bool canPerformFullRecovery(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;

            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformFullRecovery(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformFullRecovery(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// License upload check for commcellId, separate from the broader canManageLicense check.
        /// </summary>
        public bool canPerformLicenseUpload(int userId, int commcellId)
        {
            bool result = false;

            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformLicenseUpload(m_EvSecurityCheckExtern, userId, commcellId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformLicenseUpload(m_EvSecurityCheckExtern, userId, commcellId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Live browse permission check using the seven-id order described at canBackup.
        /// </summary>
        public bool canPerformLiveBrowse(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformLiveBrowse(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformLiveBrowse(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }
        
        /// <summary>
        /// Checks one operation type, given as opType, under monitoringPolicyId; the value is
        /// forwarded as it is.
        /// </summary>
        public bool canPerformLMOperation(int userId, int commcellId, int monitoringPolicyId, int opType)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformLMOperation(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, opType) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformLMOperation(m_EvSecurityCheckExtern, userId, commcellId, monitoringPolicyId, opType) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Fills two text buffers and two ints through native code. clientId and LMPolicyId are
        /// passed by ref directly, so whatever native code writes to them reaches the caller
        /// whatever the result; the two strings are copied out only when the result is true.
        /// </summary>
        public bool canPerformOnDemandLMUpload(int userId, int commcellId, int templateId, ref string stagingArea, ref int clientId, ref int LMPolicyId, ref string errorString)
        {
            bool result = false;
            // Capacity of each buffer, sent to native code as size so it knows how much room the
            // StringBuilders have; both buffers share this one value.
            uint size = 1024;
            StringBuilder sbStagingArea = new StringBuilder((int)size);
            StringBuilder sbErrorString = new StringBuilder((int)size);
            if (Util.IsWindows())
            {
                result = (EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformOnDemandLMUpload(m_EvSecurityCheckExtern, userId, commcellId, templateId, sbStagingArea, ref clientId, ref LMPolicyId, sbErrorString, size) > 0);
            }
            else
            {
                result = (EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformOnDemandLMUpload(m_EvSecurityCheckExtern, userId, commcellId, templateId, sbStagingArea, ref clientId, ref LMPolicyId, sbErrorString, size) > 0);
            }
            GC.KeepAlive(this);
            // On a false result stagingArea and errorString keep the values the caller passed in,
            // since neither buffer is read in that case.
            if (result)
            {
                stagingArea = sbStagingArea.ToString();
                errorString = sbErrorString.ToString();
            }
            return result;
        }

        /// <summary>
        /// Share permission check using the seven-id order described at canBackup; unlike the other
        /// methods, its public name keeps the EvSecurityCheck_ prefix of the native function.
        /// </summary>
        public bool EvSecurityCheck_canPerformShare(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformShare(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformShare(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Upload permission check using the seven-id order described at canBackup.
        /// </summary>
        public bool canPerformUpload(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformUpload(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformUpload(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// o_isValidClient and o_isValidJob are passed by ref to native code; nothing here resets
        /// them, so any values it writes reach the caller whether the result is true or false.
        /// </summary>
        public bool canPerformWorkFlowFileUpload(int userId, int workFlowId, int clientId, int jobId, ref int o_isValidClient, ref int o_isValidJob)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canPerformWorkFlowFileUpload(m_EvSecurityCheckExtern, userId, workFlowId, clientId, jobId, ref o_isValidClient, ref o_isValidJob) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canPerformWorkFlowFileUpload(m_EvSecurityCheckExtern, userId, workFlowId, clientId, jobId, ref o_isValidClient, ref o_isValidJob) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Longest of the four canRestore overloads, and the one that calls the impersonation
        /// variant. The three bools are sent as 1 or 0 and machineUId is passed as a string;
        /// overload resolution by argument count decides which native function runs.
        /// </summary>
        public bool canRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, bool outOfPlace, bool endUser, bool impersonationProvided, string machineUId)
        {
            bool result = false;
            
            if (Util.IsWindows()) 
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canRestoreWithImpersonate(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId,outOfPlace ? 1 : 0, endUser ? 1 : 0, impersonationProvided ? 1 : 0,machineUId) > 0;

            else 
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canRestoreWithImpersonate(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId,outOfPlace ? 1 : 0, endUser ? 1 : 0, impersonationProvided ? 1 : 0, machineUId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Restore overload with outOfPlace and endUser, both sent as 1 or 0, calling the end-user
        /// variant of the native check.
        /// </summary>
        public bool canRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, bool outOfPlace, bool endUser)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canRestoreWithEndUser(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId, outOfPlace ? 1 : 0, endUser ? 1 : 0) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canRestoreWithEndUser(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId, outOfPlace ? 1 : 0, endUser ? 1 : 0) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Restore overload with only outOfPlace, sent as 1 or 0, calling the out-of-place variant.
        /// </summary>
        public bool canRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId, bool outOfPlace)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canRestoreWithOutOfPlace(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId, outOfPlace ? 1 : 0) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canRestoreWithOutOfPlace(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId, outOfPlace ? 1 : 0) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Base restore overload with no flags. It takes dstClientId before subClientId, unlike the
        /// seven-id order used elsewhere.
        /// </summary>
        public bool canRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canRestore(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canRestore(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The only check that identifies the user by userName instead of a numeric id; it takes
        /// five ids and no subclient.
        /// </summary>
        public bool canRunVMe(string userName, int commcellId, int clientId, int appTypeId, int instanceId, int backupSetId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canRunVMe(m_EvSecurityCheckExtern, userName, commcellId, clientId, appTypeId, instanceId, backupSetId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canRunVMe(m_EvSecurityCheckExtern, userName, commcellId, clientId, appTypeId, instanceId, backupSetId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Schedule-backup check using the seven-id order described at canBackup.
        /// </summary>
        public bool canScheduleBackup(int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canScheduleBackup(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canScheduleBackup(m_EvSecurityCheckExtern, userId, commCellId, clientId, appTypeId, instanceId, backupSetId, subClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Schedule-restore overload with outOfPlace sent as 1 or 0. Unlike canRestore, the
        /// scheduling overloads take no subClientId.
        /// </summary>
        public bool canScheduleRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, bool outOfPlace)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canScheduleRestoreWithOutOfPlace(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, outOfPlace ? 1 : 0) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canScheduleRestoreWithOutOfPlace(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, outOfPlace ? 1 : 0) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Longest schedule-restore overload, calling the impersonation variant with three flags as
        /// 1 or 0 and machineUId as a string.
        /// </summary>
        public bool canScheduleRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId, bool outOfPlace, bool endUser, bool impersonationProvided, string machineUId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canScheduleRestoreWithImpersonate(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, outOfPlace ? 1 : 0, endUser ? 1 : 0, impersonationProvided ? 1 : 0, machineUId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canScheduleRestoreWithImpersonate(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId, outOfPlace ? 1 : 0, endUser ? 1 : 0, impersonationProvided ? 1 : 0, machineUId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Base schedule-restore overload with no flags, calling the plain native check.
        /// </summary>
        public bool canScheduleRestore(int userId, int commCellId, int srcClientId, int appTypeId, int instanceId, int backupSetId, int dstClientId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canScheduleRestore(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canScheduleRestore(m_EvSecurityCheckExtern, userId, commCellId, srcClientId, appTypeId, instanceId, backupSetId, dstClientId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Share view check; canViewShareIncludingExcluded is the variant that calls a separate
        /// native function.
        /// </summary>
        public bool canViewShare(int userId, int commCellId, int shareId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canViewShare(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canViewShare(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Same three ids as canViewShare but a different native function, so the two may answer
        /// differently for the same share.
        /// </summary>
        public bool canViewShareIncludingExcluded(int userId, int commCellId, int shareId)
        {
            bool result = false;
            
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_canViewShareIncludingExcluded(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_canViewShareIncludingExcluded(m_EvSecurityCheckExtern, userId, commCellId, shareId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Uses login both as input and as output: the current value is sent to native code, which
        /// writes its answer into a 1024-character buffer.
        /// </summary>
        public bool getADUserInfoFromEmail(ref string login)
        {
            uint size = 1024;
            StringBuilder sb = new StringBuilder((int)size);
            bool result = false;
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_getADUserInfoFromEmail(m_EvSecurityCheckExtern, login, sb, size) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_getADUserInfoFromEmail(m_EvSecurityCheckExtern, login, sb, size) > 0;
            GC.KeepAlive(this);
            // login is replaced only on success; when the native call returns zero or less the
            // caller's value stays as it was passed in.
            if (result)
            {
                login = sb.ToString();
            }
            return result;
        }

        /// <summary>
        /// Checks whether userId holds capabilityId; both ids are unsigned and the result is
        /// reduced by the &gt; 0 test.
        /// </summary>
        public bool userHasCapability(uint userId, uint capabilityId)
        {
            bool result = false;

            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_userHasCapability(m_EvSecurityCheckExtern, userId, capabilityId) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_userHasCapability(m_EvSecurityCheckExtern, userId, capabilityId) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Checks data security for one entity, described by entityId and a signed entityType
        /// passed as they are.
        /// </summary>
        public bool validateClientDataSecurity(uint userId, uint entityId,
                                               int entityType)
        {
            bool result = false;
            if (Util.IsWindows())
                result = EvSecurityCheckManagedCppSharpHelper_Win.EvSecurityCheck_validateClientDataSecurity(m_EvSecurityCheckExtern, userId, entityId, entityType) > 0;
            else
                result = EvSecurityCheckManagedCppSharpHelper_Nix.EvSecurityCheck_validateClientDataSecurity(m_EvSecurityCheckExtern, userId, entityId, entityType) > 0;
            
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Deletes the native object through the helper for the current platform. The handle field
        /// keeps its value afterwards; only isDisposed records that it was released.
        /// </summary>
        public void Dispose()
        {
            // Guards against deleting the same native object twice, for example when Dispose is
            // called directly and later again by the finalizer.
            if (!isDisposed)
            {
                if (Util.IsWindows())
                    EvSecurityCheckManagedCppSharpHelper_Win.deleteEvSecurityCheckManagedObj(m_EvSecurityCheckExtern);
                else
                    EvSecurityCheckManagedCppSharpHelper_Nix.deleteEvSecurityCheckManagedObj(m_EvSecurityCheckExtern);
                // Set only after the delete call returns, so if that call throws, the flag stays
                // false.
                isDisposed = true;
            }
        }
    }

    
    
}

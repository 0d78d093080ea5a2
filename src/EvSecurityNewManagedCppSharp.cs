using System;


namespace EvExternalCppSharp
{
    public partial class EvSecurityCheckManaged
    {
        public EvSecurityCheckManaged() { }


    }


    /// <summary>
    /// Owns one native security object from construction until Dispose. Every call passes that
    /// pointer, so no method may be used after Dispose.
    /// </summary>
    public class EvSecurityNewManagedCppSharp : IDisposable
    {
        private IntPtr m_EvSecurityNewExtern;
        private bool isDisposed = false;

        /// <summary>
        /// The locale id goes only to the native constructor. The handle is not checked for zero
        /// here, so a failed create shows up on the first call.
        /// </summary>
        public EvSecurityNewManagedCppSharp(int localeId)
        {
            if (Util.IsWindows())
                m_EvSecurityNewExtern = EvSecurityNewManagedCppSharpHelper_Win.createEvSecurityNewWithLocaleIdCheckManagedObj(localeId);
            else
                m_EvSecurityNewExtern = EvSecurityNewManagedCppSharpHelper_Nix.createEvSecurityNewWithLocaleIdCheckManagedObj(localeId);
        }

        /// <summary>
        /// The finalizer runs Dispose, so a forgotten Dispose still frees the native object.
        /// GC.SuppressFinalize is never called, so the finalizer still runs after an explicit
        /// Dispose, and only the isDisposed flag stops a second delete.
        /// </summary>
        ~EvSecurityNewManagedCppSharp()
        {
            Dispose();
        }

        /// <summary>
        /// Returns the native error code as it stands. Read it after a permission call to tell a
        /// denial apart from a failure.
        /// </summary>
        public Int32 EvSecurityNew_getErrorCode()
        {
            Int32 ret = 0;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_getErrorCode(m_EvSecurityNewExtern);
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_getErrorCode(m_EvSecurityNewExtern);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Native returns an int, and only a value above zero counts as granted. Zero and negative
        /// codes both become false.
        /// </summary>
        public bool hasPermissionWithoutAssociation(int userId, int permissionId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_hasPermissionWithoutAssociation(m_EvSecurityNewExtern, userId, permissionId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_hasPermissionWithoutAssociation(m_EvSecurityNewExtern, userId, permissionId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Same mapping as the other checks: a result above zero means allowed, anything else means
        /// denied.
        /// </summary>
        public bool canCreateSchedulePolicy(int userId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canCreateSchedulePolicy(m_EvSecurityNewExtern, userId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canCreateSchedulePolicy(m_EvSecurityNewExtern, userId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        public bool canDeleteSchedulePolicy(int userId, int taskId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canDeleteSchedulePolicy(m_EvSecurityNewExtern, userId, taskId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canDeleteSchedulePolicy(m_EvSecurityNewExtern, userId, taskId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        public bool canEditSchedulePolicy(int userId, int taskId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canEditSchedulePolicy(m_EvSecurityNewExtern, userId, taskId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canEditSchedulePolicy(m_EvSecurityNewExtern, userId, taskId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        public bool canEditCustomReport(int userId, int customReportId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canEditCustomReport(m_EvSecurityNewExtern, userId, customReportId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canEditCustomReport(m_EvSecurityNewExtern, userId, customReportId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        public bool canExecuteCustomReport(int userId, int customReportId)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canExecuteCustomReport(m_EvSecurityNewExtern, userId, customReportId) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canExecuteCustomReport(m_EvSecurityNewExtern, userId, customReportId) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// andOperation is passed through as an int, and its meaning is decided in native code. The
        /// ids run from commcell down to subclient and are passed in that order.
        /// </summary>
        public bool EvSecurityNew_canRecall(int userId, int commCellId, int clientId, int appTypeId,
			int instanceId, int backupSetId, int subClientId, int andOperation)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret =  EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_canRecall(m_EvSecurityNewExtern, userId, commCellId, clientId, appTypeId,
                instanceId, backupSetId, subClientId, andOperation) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_canRecall(m_EvSecurityNewExtern, userId, commCellId, clientId, appTypeId,
                instanceId, backupSetId, subClientId, andOperation) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The permission id comes first here, unlike the other checks, which take the user id
        /// first. Keep argument order matching the native signature.
        /// </summary>
        public bool hasPermissionForUserOnEntity(int permissionId, int userId, int entityType1, int entityId1)
        {
            bool ret = false;
            if (Util.IsWindows())
                ret =  EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_hasPermissionForUserOnEntity(m_EvSecurityNewExtern, permissionId, userId, entityType1, entityId1) > 0;
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_hasPermissionForUserOnEntity(m_EvSecurityNewExtern, permissionId, userId, entityType1, entityId1) > 0;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The string is marshalled from native memory during the call, so the result is a managed
        /// copy that does not depend on the handle.
        /// </summary>
        public string getResponseString()
        {
            string ret;
            if (Util.IsWindows())
                ret = EvSecurityNewManagedCppSharpHelper_Win.EvSecurityNew_getResponseString(m_EvSecurityNewExtern);
            else
                ret = EvSecurityNewManagedCppSharpHelper_Nix.EvSecurityNew_getResponseString(m_EvSecurityNewExtern);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// The flag makes repeated calls free the native object only once. The handle itself is not
        /// cleared, and the method is not thread-safe.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                if (Util.IsWindows())
                    EvSecurityNewManagedCppSharpHelper_Win.deleteEvSecurityCheckNewManagedObj(m_EvSecurityNewExtern);
                else
                    EvSecurityNewManagedCppSharpHelper_Nix.deleteEvSecurityCheckNewManagedObj(m_EvSecurityNewExtern);
                // Set only after the native delete returns. If the delete throws, a later Dispose
                // or the finalizer will try again.
                isDisposed = true;
            }
        }
    }
}

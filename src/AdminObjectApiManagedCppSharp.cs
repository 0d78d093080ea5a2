/*
 * Forwards admin checks for auto-copy, DDB verify, snapshot backup copy, SIDB version and content
 * indexing to native bindings, choosing the Windows or non-Windows entry point on each call via
 * Util.IsWindows(). The boolean checks count any native result above zero as true. The auto-copy
 * and content-indexing checks pass the shared m_eventId by reference, and getEventId reads it back
 * afterwards. The list variants get a native buffer back, decode it as UTF-8 only on a zero
 * status, and release the buffer through the alert library on every path.
 */
using System;

namespace EvExternalCppSharp
{
    public class AdminObjectApiManagedCppSharp
    {
        /// <summary>
        /// Starts at 0 and holds whatever the latest by-reference native call left in it;
        /// doesAutoSnapBackupCopyTaskNeedToBeRun and isValidSIDBVersion never touch it.
        /// </summary>
        protected int m_eventId;
    
        //AutoCopy
        public bool doesAutoCopyTaskNeedToBeRun(int taskId)
        {
            if (Util.IsWindows())
                return (AdminObjectApi_Win.AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun(taskId, ref m_eventId) > 0);
            return (AdminObjectApi_Nix.AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun(taskId, ref m_eventId) > 0);
        }

        public string doesAutoCopyTaskNeedToBeRunWithOutputList(int taskId)
        {
            // Passed by reference, so the native call can replace the starting 1024; the value
            // left afterwards is the bound given to UTF8PtrToManagedStr, e.g. a returned 37 reads
            // at most 37 units.
            uint lenght = 1024;
            string str = "";

            IntPtr output;
            // status is filled by the native call; the serialized list is read only when it is 0,
            // and an empty string is returned otherwise.
            int status = 0;
            if (Util.IsWindows())
                output = AdminObjectApi_Win.AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput(taskId, ref status, ref lenght);
            else
                output = AdminObjectApi_Nix.AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput(taskId, ref status, ref lenght);
            if (status == 0)
                str = Util.UTF8PtrToManagedStr(output, lenght);
            // The buffer is released whether or not status was 0, through the
            // delete_serialize_output of the current platform, so output must not be used after
            // this point.
            if (Util.IsWindows())
            {
                EvAlertManagedCppSharp.App_EvAlertManaged_Win.delete_serialize_output(output);
            }
            else
            {
                EvAlertManagedCppSharp.App_EvAlertManaged_Unix.delete_serialize_output(output);
            }
            // GC.KeepAlive keeps this instance reachable until the native calls above have
            // returned.
            GC.KeepAlive(this);
            return str;
        }

        public string doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(int taskId)
        {
            uint lenght = 1024;
            int status = 0;
            string str = "";

            IntPtr output;
            if (Util.IsWindows())
                output = AdminObjectApi_Win.AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(taskId, ref status, ref lenght);
            else
                output = AdminObjectApi_Nix.AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(taskId, ref status, ref lenght);
            // As in the auto-copy variant, the list is read only on a zero status, bounded by the
            // length read back from the native call.
            if (status == 0)
                str = Util.UTF8PtrToManagedStr(output, lenght);
            // This is the same platform-matched release as in the auto-copy variant, made whatever
            // the status.
            if (Util.IsWindows())
            {
                EvAlertManagedCppSharp.App_EvAlertManaged_Win.delete_serialize_output(output);
            }
            else
            {
                EvAlertManagedCppSharp.App_EvAlertManaged_Unix.delete_serialize_output(output);
            }
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Unlike the task checks, this passes no event id, so m_eventId keeps its previous value.
        /// </summary>
        public bool doesAutoSnapBackupCopyTaskNeedToBeRun(int archGrpId)
        {
            if (Util.IsWindows())
                return (AdminObjectApi_Win.AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun(archGrpId) > 0);
            return (AdminObjectApi_Nix.AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun(archGrpId) > 0);
        }

        //AutoVerify
        public bool isValidSIDBVersion(int copyId, int SIDBStoreId)
        {
            if (Util.IsWindows())
                return (AdminObjectApi_Win.AdminObjectApiManaged_isValidSIDBVersion(copyId, SIDBStoreId) > 0);
            return (AdminObjectApi_Nix.AdminObjectApiManaged_isValidSIDBVersion(copyId, SIDBStoreId) > 0);
        }

        //Auto Content Indexing
        public bool doesContentIndexingTaskNeedToRun(int taskId)
        {
            if (Util.IsWindows())
                return (AdminObjectApi_Win.AdminObjectApiManaged_doesContentIndexingTaskNeedToRun(taskId, ref m_eventId) > 0);
            return (AdminObjectApi_Nix.AdminObjectApiManaged_doesContentIndexingTaskNeedToRun(taskId, ref m_eventId) > 0);
        }

        /// <summary>
        /// Returns 0 until one of the event-id checks has run, then the last value stored.
        /// </summary>
        public int getEventId()
        {
            return m_eventId;
        }
    }
}

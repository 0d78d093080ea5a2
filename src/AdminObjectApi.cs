/*
 * Declares P/Invoke bindings to one native library twice: once against a Unix shared object and
 * once against a Windows DLL, with the same entry points and signatures in each class. Callers
 * pick the class for the running platform. Each binding is resolved on its first call, so a
 * missing library surfaces then as a DllNotFoundException. Results come back as int status values
 * or raw pointers, with extra outputs written through ref arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    static class AdminObjectApi_Nix
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        /// <summary>
        /// _eventId is passed by reference so the native call can write an event id back alongside
        /// the int it returns.
        /// </summary>
        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun")]
        extern public static int AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun(int taskId, ref int _eventId);

        /// <summary>
        /// Returns only a raw native pointer to list output. The error code and a size are written
        /// through the two ref arguments, so the managed caller must read both before using the
        /// pointer.
        /// </summary>
        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput")]
        extern public static IntPtr AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput(int taskId, ref int errorCode, ref uint size);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput")]
        extern public static IntPtr AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(int taskId, ref int errorcode, ref uint size);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun")]
        extern public static int AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun(int archGrpId);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_isValidSIDBVersion")]
        extern public static int AdminObjectApiManaged_isValidSIDBVersion(int copyId, int SIDBStoreId);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesContentIndexingTaskNeedToRun")]
        extern public static int AdminObjectApiManaged_doesContentIndexingTaskNeedToRun(int taskId, ref int _eventId);
    }

    /// <summary>
    /// Mirrors AdminObjectApi_Nix entry for entry. A signature changed in one class must change in
    /// the other, or the two platforms will marshal differently.
    /// </summary>
    static class AdminObjectApi_Win
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun")]
        extern public static int AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRun(int taskId, ref int _eventId);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput")]
        extern public static IntPtr AdminObjectApiManaged_doesAutoCopyTaskNeedToBeRunWithListOutput(int taskId, ref int errorCode, ref uint size);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput")]
        extern public static IntPtr AdminObjectApiManaged_doesAutoDDBVerifyTaskNeedToBeRunWithListOutput(int taskId, ref int errorcode, ref uint size);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun")]
        extern public static int AdminObjectApiManaged_doesAutoSnapBackupCopyTaskNeedToBeRun(int archGrpId);

        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_isValidSIDBVersion")]
        extern public static int AdminObjectApiManaged_isValidSIDBVersion(int copyId, int SIDBStoreId);
                
        [DllImport(libPath, EntryPoint = "AdminObjectApiManaged_doesContentIndexingTaskNeedToRun")]
        extern public static int AdminObjectApiManaged_doesContentIndexingTaskNeedToRun(int taskId, ref int _eventId);
    }
}

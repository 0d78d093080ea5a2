/*
 * Binds one native call, for Unix and Windows, that sends a job-id response carrying a sequence
 * number, job id, task type, task id and two strings. It returns void, so no success or failure
 * reaches the managed caller.
 */
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    static class CVJobIdReturn_NIX
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath, EntryPoint = "EvJobIdReturnManaged_SendResponse")]
        extern public static void EvJobIdReturnManaged_SendResponse(long seqNum, long jobId, int taskType, ulong taskId, string errorStr, string subscriptionInfo);
    }

    static class CVJobIdReturn_WIN
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";
        [DllImport(libPath, EntryPoint = "EvJobIdReturnManaged_SendResponse")]
        extern public static void EvJobIdReturnManaged_SendResponse(long seqNum, long jobId, int taskType, ulong taskId, string errorStr, string subscriptionInfo);
    }
}

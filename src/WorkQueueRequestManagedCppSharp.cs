/*
 * Submits work-queue requests and messages through native code, choosing the Windows or Unix
 * binding on each call via Util.IsWindows.
 */
namespace EvExternalCppSharp
{
    public class WorkQueueRequestManagedCppSharp
    {
        public bool SubmitWorkQueueRequestManaged(
            WorkToken nWorkToken,
            int nClientId,
            int nClientGroupId,
            string argumentsXML)
        {
            if (Util.IsWindows())
            {
                // The native int result becomes a bool: a positive value such as 1 gives true,
                // while 0 or any negative value gives false.
                return WQRquestHelper_WIN.WorkQueueRequestManaged_SubmitWorkQueueRequestManaged(nWorkToken, nClientId, nClientGroupId, argumentsXML) > 0;
            }
            else
            {
                return WQRquestHelper_NIX.WorkQueueRequestManaged_SubmitWorkQueueRequestManaged(nWorkToken, nClientId, nClientGroupId, argumentsXML) > 0;
            }
        }
        public bool SendWorkQueueMessageManaged(string workQueueReqXML, int clientId, int workToken)
        {
            if (Util.IsWindows())
            {
                // Uses the same positive-means-true rule as SubmitWorkQueueRequestManaged.
                return WQRquestHelper_WIN.WorkQueueRequestManaged_SendWorkQueueMessageManaged(workQueueReqXML, clientId, workToken) > 0;
            }
            else
            {
                return WQRquestHelper_NIX.WorkQueueRequestManaged_SendWorkQueueMessageManaged(workQueueReqXML, clientId, workToken) > 0;
            }
        }
    }
}

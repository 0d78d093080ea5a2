namespace EvExternalCppSharp
{
    /// <summary>
    /// Sends the job id response for the request identified by a sequence number.
    /// </summary>
    public class EvJobIdReturnManagedCppSharp
    {
        private long m_seqNum;

        public EvJobIdReturnManagedCppSharp(long seqNum)
        {
            m_seqNum = seqNum;
        }

        /// <summary>
        /// Responds under the sequence number given at construction, so each instance answers
        /// exactly one pending request. Native calls are chosen per platform.
        /// </summary>
        public void SendResponse(long jobId, int taskType, ulong taskId, string errorStr, string subscriptionInfo)
        {
            if( Util.IsWindows())
                CVJobIdReturn_WIN.EvJobIdReturnManaged_SendResponse(m_seqNum, jobId, taskType, taskId, errorStr, subscriptionInfo);
            else
                CVJobIdReturn_NIX.EvJobIdReturnManaged_SendResponse(m_seqNum, jobId, taskType, taskId, errorStr, subscriptionInfo);
        }

    }
}

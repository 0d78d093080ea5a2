/*
 * Forwards restore requests to static native calls without holding a handle, turning positive
 * native results into true.
 */
using System;


namespace EvExternalCppSharp
{
    public class RestoreObjectApiManagedCppSharp
    {
        public RestoreObjectApiManagedCppSharp()
        {
        }

        /// <summary>
        /// _s and taskId go straight to the native call. Only the positive-or-not test of the
        /// result comes back.
        /// </summary>
        public Boolean sendPassPhraseToArMgrCS(String _s, int taskId)
        {
            if (Util.IsWindows()){
                return RestoreObjHelper_WIN.RestoreObjectApiManaged_sendPassPhraseToArMgrCS(_s, taskId) > 0;
             }else{
                return RestoreObjHelper_NIX.RestoreObjectApiManaged_sendPassPhraseToArMgrCS(_s, taskId) > 0;
             }
        }

        /// <summary>
        /// Takes id1 and id2 from the wrapped item and passes them as the first two native
        /// arguments. A null relTimeItem throws NullReferenceException before any native call.
        /// </summary>
        public Boolean LookupJobIdsForIndexFreeRst(RelativeTimeRstItemManaged relTimeItem, int jobStatus, int backupLevel, int commcellId, int srcClientId,
        int apptypeId, int instanceId, int backupsetId)
        {
            if (Util.IsWindows()){
                return RestoreObjHelper_WIN.RestoreObjectApiManaged_LookupJobIdsForIndexFreeRst(relTimeItem.m_relTimeItem.id1, relTimeItem.m_relTimeItem.id2, jobStatus, backupLevel, commcellId, srcClientId, apptypeId, instanceId, backupsetId) > 0;
             }else{
                return RestoreObjHelper_NIX.RestoreObjectApiManaged_LookupJobIdsForIndexFreeRst(relTimeItem.m_relTimeItem.id1, relTimeItem.m_relTimeItem.id2, jobStatus, backupLevel, commcellId, srcClientId, apptypeId, instanceId, backupsetId) > 0;
             }
        }
    }
}

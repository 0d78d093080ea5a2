/*
 * Sends a client's workflow request XML to the native workflow client and replaces the caller's
 * string with the reply.
 */
namespace AppMgrCppSharp
{
    public class WorkflowControlerManagedCppSharp
    {
        public WorkflowControlerManagedCppSharp()
        {
        }
        ~WorkflowControlerManagedCppSharp()
        {
        }
        public long SendWorkflowRequest(int clientId, ref string XMLStr)
        {
            // The reply buffer holds 1024 * 512 = 524288 characters, a limit passed with it to the
            // native call.
            int dataOutLen = 1024 * 512;
            System.Text.StringBuilder dataOut = new System.Text.StringBuilder(dataOutLen);
            uint dataOutSize = 0;
            long retCode = 0;
            if (EvExternalCppSharp.Util.IsWindows())
                retCode = CVWFClient_WIN.WorkflowControlerManaged_SendWorkflowRequest(clientId, XMLStr, dataOut, dataOutLen, ref dataOutSize);
            else
                retCode = CVWFClient_NIX.WorkflowControlerManaged_SendWorkflowRequest(clientId, XMLStr, dataOut, dataOutLen, ref dataOutSize);
            // XMLStr is overwritten whatever retCode says.
            XMLStr = dataOut.ToString();
            return retCode;
        }
    }
}

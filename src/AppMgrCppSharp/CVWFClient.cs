/*
 * Binds the native workflow-request call for Unix and Windows. The caller passes outputXml as a
 * writable buffer with its length in size, and the native side reports the reply's length through
 * actualOutputSize.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace AppMgrCppSharp
{
    static class CVWFClient_NIX
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        [DllImport(libPath, EntryPoint = "WorkflowControlerManaged_SendWorkflowRequest")]
        extern public static long WorkflowControlerManaged_SendWorkflowRequest(int clientId, string inputXml, StringBuilder outputXml, int size, ref uint actualOutputSize);

    }

    static class CVWFClient_WIN
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";
        [DllImport(libPath, EntryPoint = "WorkflowControlerManaged_SendWorkflowRequest")]
        extern public static long WorkflowControlerManaged_SendWorkflowRequest(int clientId, string inputXml, StringBuilder outputXml, int size, ref uint actualOutputSize);
    }
}

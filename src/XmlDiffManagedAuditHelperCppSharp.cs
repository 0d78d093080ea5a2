namespace EvExternalCppSharp
{
    public class XmlDiffManagedAuditHelperCppSharp
    {
        /// <summary>
        /// Returns the native result unchanged. audit must not be null, because its native pointer
        /// is read before the call. audit is kept alive until the call returns.
        /// </summary>
        public int AuditData(int operationId, int userId, string oldXml, string newXml, EvGuiAuditCppSharp audit, int xmlDiffComparisonOptions, string alertXml)
        {
            int result;
            if (Util.IsWindows())
            {
                result = XmlDiffManagedAuditHelper_WIN.XmlDiffManagedAuditHelper_AuditData(operationId, userId, oldXml, newXml, audit.GetAuditNativePtr(), xmlDiffComparisonOptions, alertXml);
            }
            else
            {
                result = XmlDiffManagedAuditHelper_NIX.XmlDiffManagedAuditHelper_AuditData(operationId, userId, oldXml, newXml, audit.GetAuditNativePtr(), xmlDiffComparisonOptions, alertXml);
            }
            System.GC.KeepAlive(audit);
            return result;
        }
    }
}

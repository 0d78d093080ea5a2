namespace EvExternalCppSharp
{
    public class XmlDiffManagedAuditHelperCppSharp
    {
        /// <summary>
        /// Returns the native result unchanged. audit must not be null, because its native pointer
        /// is read before the call. The native audit object must still be alive for the whole call.
        /// </summary>
        public int AuditData(int operationId, int userId, string oldXml, string newXml, EvGuiAuditCppSharp audit, int xmlDiffComparisonOptions, string alertXml)
        {
            if (Util.IsWindows())
            {
                return XmlDiffManagedAuditHelper_WIN.XmlDiffManagedAuditHelper_AuditData(operationId, userId, oldXml, newXml, audit.GetAuditNativePtr(), xmlDiffComparisonOptions, alertXml);
            }
            else
            {
                return XmlDiffManagedAuditHelper_NIX.XmlDiffManagedAuditHelper_AuditData(operationId, userId, oldXml, newXml, audit.GetAuditNativePtr(), xmlDiffComparisonOptions, alertXml);
            }
        }
    }
}

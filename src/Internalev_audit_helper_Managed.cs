/*
 * Binds the native functions of an audit object for Unix and Windows, with the same entry points
 * in both classes. createEvGuiAuditObj returns a handle that every other call takes as obj, and
 * deleteEvGuiAuditObj takes it when done. Between those calls, callers can set the operation and
 * entity, add parameter changes as old and new values in string, list, numeric or boolean form,
 * and record them with one of the GuiAudit calls. XML goes in as a byte array and comes out as a
 * native pointer plus a length, which fit Util's UTF-8 helpers.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    static class EvAuditHelper_Nix
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        [DllImport(libPath, EntryPoint = "createEvGuiAuditObj")]
        extern public static IntPtr createEvGuiAuditObj();

        [DllImport(libPath, EntryPoint = "deleteEvGuiAuditObj")]
        extern public static void deleteEvGuiAuditObj(IntPtr obj);

        /// <summary>
        /// param is a second native pointer, distinct from the audit handle, and every
        /// AddGUIAuditParam variant takes one.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParam")]
        extern public static void evGuiAuditAddGUIAuditParam(IntPtr obj, IntPtr param);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamForAString")]
        extern public static void evGuiAuditAddGUIAuditParamForAString(IntPtr obj, IntPtr param, string oldValue, string newValue);

        /// <summary>
        /// isList and listOpType travel as plain ints, and the managed side attaches no meaning of
        /// its own to them.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamForList")]
        extern public static void evGuiAuditAddGUIAuditParamForList(IntPtr obj, IntPtr param, string oldValue, string newValue, int isList, int listOpType);

        /// <summary>
        /// The values are unsigned, so a negative int must be cast by the caller; for example, -1
        /// arrives as 4294967295.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamNumeric")]
        extern public static void evGuiAuditAddGUIAuditParamNumeric(IntPtr obj, IntPtr param, uint oldValue, uint newValue);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamBool")]
        extern public static void evGuiAuditAddGUIAuditParamBool(IntPtr obj, IntPtr param, int oldValue, int newValue);

        [DllImport(libPath, EntryPoint = "evGuiAuditSetGUIAuditOperation")]
        extern public static void evGuiAuditSetGUIAuditOperation(IntPtr obj, int opMsgId, int uid);

        /// <summary>
        /// Clear and Prune take only the handle and return nothing, so their effect shows only
        /// through later calls such as evGuiAuditNumParam.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditClear")]
        extern public static void evGuiAuditClear(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAudit")]
        extern public static void evGuiAuditGuiAudit(IntPtr obj);

        /// <summary>
        /// auditTime is unsigned here but signed in evGuiAuditGuiAuditWithTimeForXmlDiff, so the
        /// same timestamp needs a cast for one of the two.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAuditWithTime")]
        extern public static void evGuiAuditGuiAuditWithTime(IntPtr obj, ulong auditTime);

        [DllImport(libPath, EntryPoint = "evGuiAuditPrune")]
        extern public static void evGuiAuditPrune(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditNumParam")]
        extern public static int evGuiAuditNumParam(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditInitAuditLevelInDB")]
        extern public static int evGuiAuditInitAuditLevelInDB(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditGetAuditOpMessageId")]
        extern public static int evGuiAuditGetAuditOpMessageId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditSetEntityParam")]
        extern public static void evGuiAuditSetEntityParam(IntPtr obj, int entityType, int entityId);

        /// <summary>
        /// Returns an int rather than a bool, so callers compare it with zero.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditIsAnyDiffAdded")]
        extern public static int evGuiAuditIsAnyDiffAdded(IntPtr obj);

        /// <summary>
        /// The byte array is pinned and passed as a pointer to its first byte, with no length
        /// beside it. Util.ManagedStrToUTF8ByteArray produces such an array ending in a zero byte.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditUnSerializeFromXml")]
        extern public static void evGuiAuditUnSerializeFromXml(IntPtr obj, byte[] inputXMLStr);

        /// <summary>
        /// The returned pointer and the uint written through inputXMLStr match the (IntPtr, uint)
        /// parameters of Util.UTF8PtrToManagedStr, which copies exactly that many bytes.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditSerializeIntoXml")]
        extern public static IntPtr evGuiAuditSerializeIntoXml(IntPtr obj, ref uint inputXMLStr);

        /// <summary>
        /// A C# bool is marshaled by default as a 4-byte value, the same width as the int flags
        /// used in the other calls here.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAuditWithTimeForXmlDiff")]
        extern public static void evGuiAuditGuiAuditWithTimeForXmlDiff(IntPtr obj, long auditTime, int severity, bool isXmlDiff);

        [DllImport(libPath, EntryPoint = "evGuiAuditGetAuditOperationId")]
        extern public static int evGuiAuditGetAuditOperationId(IntPtr obj);
    }

    /// <summary>
    /// Mirrors EvAuditHelper_Nix one to one against the Windows DLL, so a signature changed in one
    /// class must change in the other.
    /// </summary>
    static class EvAuditHelper_Win
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";
        [DllImport(libPath, EntryPoint = "createEvGuiAuditObj")]
        extern public static IntPtr createEvGuiAuditObj();

        [DllImport(libPath, EntryPoint = "deleteEvGuiAuditObj")]
        extern public static void deleteEvGuiAuditObj(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParam")]
        extern public static void evGuiAuditAddGUIAuditParam(IntPtr obj, IntPtr param);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamForAString")]
        extern public static void evGuiAuditAddGUIAuditParamForAString(IntPtr obj, IntPtr param, string oldValue, string newValue);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamForList")]
        extern public static void evGuiAuditAddGUIAuditParamForList(IntPtr obj, IntPtr param, string oldValue, string newValue, int isList, int listOpType);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamNumeric")]
        extern public static void evGuiAuditAddGUIAuditParamNumeric(IntPtr obj, IntPtr param, uint oldValue, uint newValue);

        [DllImport(libPath, EntryPoint = "evGuiAuditAddGUIAuditParamBool")]
        extern public static void evGuiAuditAddGUIAuditParamBool(IntPtr obj, IntPtr param, int oldValue, int newValue);

        [DllImport(libPath, EntryPoint = "evGuiAuditSetGUIAuditOperation")]
        extern public static void evGuiAuditSetGUIAuditOperation(IntPtr obj, int opMsgId, int uid);

        [DllImport(libPath, EntryPoint = "evGuiAuditClear")]
        extern public static void evGuiAuditClear(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAudit")]
        extern public static void evGuiAuditGuiAudit(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAuditWithTime")]
        extern public static void evGuiAuditGuiAuditWithTime(IntPtr obj, ulong auditTime);

        [DllImport(libPath, EntryPoint = "evGuiAuditPrune")]
        extern public static void evGuiAuditPrune(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditNumParam")]
        extern public static int evGuiAuditNumParam(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditInitAuditLevelInDB")]
        extern public static int evGuiAuditInitAuditLevelInDB(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditGetAuditOpMessageId")]
        extern public static int evGuiAuditGetAuditOpMessageId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditSetEntityParam")]
        extern public static void evGuiAuditSetEntityParam(IntPtr obj, int entityType, int entityId);

        [DllImport(libPath, EntryPoint = "evGuiAuditIsAnyDiffAdded")]
        extern public static int evGuiAuditIsAnyDiffAdded(IntPtr obj);

        [DllImport(libPath, EntryPoint = "evGuiAuditUnSerializeFromXml")]
        extern public static void evGuiAuditUnSerializeFromXml(IntPtr obj, byte[] inputXMLStr);

        [DllImport(libPath, EntryPoint = "evGuiAuditSerializeIntoXml")]
        extern public static IntPtr evGuiAuditSerializeIntoXml(IntPtr obj, ref uint inputXMLStr);

        [DllImport(libPath, EntryPoint = "evGuiAuditGuiAuditWithTimeForXmlDiff")]
        extern public static void evGuiAuditGuiAuditWithTimeForXmlDiff(IntPtr obj, long auditTime, int severity, bool isXmlDiff);

        [DllImport(libPath, EntryPoint = "evGuiAuditGetAuditOperationId")]
        extern public static int evGuiAuditGetAuditOperationId(IntPtr obj);
    }
}

/*
 * Declares P/Invoke bindings that let managed code call into one native extern library, plus an
 * enum of numeric message codes. Most binding classes come in a Windows/Unix pair that declares
 * the same entry points and signatures. The pair differs only in the library path: a DLL under
 * "..\Base" or a shared object under "../Base64". Callers choose the class that matches the
 * running platform, because loading the other path fails when a member is first called. Several
 * groups follow a handle pattern: one call returns an IntPtr, later calls take it as their first
 * argument, and a delete call takes a pointer of the same kind.
 */
using System;
using System.Text;
using System.Runtime;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    /// <summary>
    /// Each member has an explicit value, so the numbers stay the same when members are added or
    /// reordered. Code that compares these values with numbers from outside this enum depends on
    /// them not being changed.
    /// </summary>
    public enum TaskMgrEvent
    {
        GUI_MSG_HOLIDAY_SKIP = 587202819,
        GUI_MSG_SCHD_ACTIVITY_DISABLED_SKIP = 587202941,
        GUI_MSG_ENC_LICENSE_EXPIRED_LICENSE = 587203215,
        GUI_MSG_INDEX_FREE_RST_EXPIRED_LICENSE = 587203218,
        GUI_MSG_ON_DEMAND_RST_EXPIRED_LICENSE = 587203219,
        GUI_MSG_SEL_DEL_EXPIRED_LICENSE = 587203220,
        GUI_MSG_CC_READY_RPT_EXPIRED_LICENSE = 587203221,
        GUI_MSG_VAULT_TRACKER_LICENSE = 587203222,
        GUI_MSG_SCHED_ON = 587203406,
        GUI_MSG_SCHED_ON_DAY_EXCEPTION = 587205529,
        GUI_MSG_SCHED_ON_DAYS = 587205530,
        GUI_MSG_SCHED_OF_MONTH = 587205531,
        GUI_MSG_SCHED_OF = 587205532,

    };

    /// <summary>
    /// The first import returns an IntPtr that managed code never reads. exchangeCertificate takes
    /// it as libconfigPtr, and deleteLibConfig_MCCobject takes a pointer of the same kind.
    /// </summary>
    internal static class MCC_ThirdPartyAppCppSharp_Win
    {

        /// <summary>
        /// The path is relative, so the native loader, not this code, decides which directory it is
        /// resolved against.
        /// </summary>
        private const String Win_CvEvExternalExternLibPath = @"..\Base\CVEvExternalExtern.dll";

        [DllImport(Win_CvEvExternalExternLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getLibConfig_MCCobject();

        [DllImport(Win_CvEvExternalExternLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deleteLibConfig_MCCobject(IntPtr pwdPtr);

        /// <summary>
        /// The StringBuilder is marshaled as UTF-8 in both directions, and the marshaler sizes the
        /// native buffer from the builder's capacity. Set that capacity to at least
        /// commcellMetadataMaxBufferSize so the size passed to native code matches the buffer it
        /// actually receives.
        /// </summary>
        [DllImport(Win_CvEvExternalExternLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int exchangeCertificate(IntPtr libconfigPtr, int callerId,
        [MarshalAs(UnmanagedType.LPUTF8Str)] StringBuilder commcellMetadata, uint commcellMetadataMaxBufferSize);

        /// <summary>
        /// Takes a native pointer as an IntPtr. None of the methods in this class returns such a
        /// pointer other than getLibConfig_MCCobject.
        /// </summary>
        [DllImport(Win_CvEvExternalExternLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void delete_mcchandler_output(IntPtr strPtr);
    };


    /// <summary>
    /// Declares the same four entry points and signatures as the Windows class above, so callers
    /// can switch between the two classes by platform without changing their arguments.
    /// </summary>
    internal static class MCC_ThirdPartyAppCppSharp_Nix
    {
        /// <summary>
        /// Uses forward slashes and the "lib" prefix with a ".so" extension, the form that Unix
        /// loaders expect.
        /// </summary>
        private const String Unix_cvExternalExternalLibPath = "../Base64/libCVEvExternalExtern.so";

        [DllImport(Unix_cvExternalExternalLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr getLibConfig_MCCobject();

        [DllImport(Unix_cvExternalExternalLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deleteLibConfig_MCCobject(IntPtr pwdPtr);

        [DllImport(Unix_cvExternalExternalLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int exchangeCertificate(IntPtr libconfigPtr, int callerId,
        [MarshalAs(UnmanagedType.LPUTF8Str)] StringBuilder commcellMetadata, uint commcellMetadataMaxBufferSize);

        [DllImport(Unix_cvExternalExternalLibPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void delete_mcchandler_output(IntPtr strPtr);
    };

    /// <summary>
    /// Every parameter and return value is a plain int or a string, so the marshaler copies
    /// arguments by value and no handle has to be freed afterwards.
    /// </summary>
    internal static class RestoreObjHelper_WIN{

   		private const String libPath = @"..\Base\CVEvExternalExtern.dll";

   		/// <summary>
   		/// LPStr marshals the managed string as a null-terminated ANSI copy that exists only for
   		/// the length of the call. Characters outside the system code page may be replaced during
   		/// that conversion.
   		/// </summary>
   		[DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RestoreObjectApiManaged_sendPassPhraseToArMgrCS([MarshalAs(UnmanagedType.LPStr)] String _s,int taskId);

        /// <summary>
        /// All nine arguments are passed by value in the order declared. Because they share the int
        /// type, the compiler cannot catch swapped arguments, so callers must match this order
        /// exactly.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RestoreObjectApiManaged_LookupJobIdsForIndexFreeRst(int id1, int id2,
																					int jobStatus, int backupLevel, int commcellId,
																					int srcClientId, int apptypeId, int instanceId, 
																					int backupsetId );
    }

    /// <summary>
    /// Declares the same two entry points and signatures as RestoreObjHelper_WIN, bound to the Unix
    /// shared object.
    /// </summary>
    internal static class RestoreObjHelper_NIX{

   		private const String libPath = @"../Base64/libCVEvExternalExtern.so";

   		[DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RestoreObjectApiManaged_sendPassPhraseToArMgrCS([MarshalAs(UnmanagedType.LPStr)] String _s,int taskId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
		public static extern int RestoreObjectApiManaged_LookupJobIdsForIndexFreeRst(int id1, int id2,
																					int jobStatus, int backupLevel, int commcellId,
																					int srcClientId, int apptypeId, int instanceId, 
																					int backupsetId );
    }

   
    /// <summary>
    /// Only the Unix library path is declared for this group in this file.
    /// </summary>
    internal static class WQRquestHelper_NIX
    {
        private const String libPath = "../Base64/libCVEvExternalExtern.so";

        /// <summary>
        /// WorkToken is passed by value with the layout of its managed definition, so that layout
        /// has to match what the native function expects.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 WorkQueueRequestManaged_SubmitWorkQueueRequestManaged(WorkToken nWorkToken, int nClientId, int nClientGroupId, [MarshalAs(UnmanagedType.LPStr)] String argumentsXML);
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 WorkQueueRequestManaged_SendWorkQueueMessageManaged([MarshalAs(UnmanagedType.LPStr)] String workQueueReqXML, int clientId, int workToken);
    }
    
    /// <summary>
    /// createEvSecurityNewWithLocaleIdCheckManagedObj returns the IntPtr that every other method
    /// here takes as obj. Create the object first, make the checks, then pass the same pointer once
    /// to deleteEvSecurityCheckNewManagedObj. Using obj after that call is not allowed.
    /// </summary>
    internal static class EvSecurityNewManagedCppSharpHelper_Win
    {
        private const String libPath = @"..\Base\CVEvExternalExtern.dll";

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr createEvSecurityNewWithLocaleIdCheckManagedObj(int localeId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deleteEvSecurityCheckNewManagedObj(IntPtr obj);

        /// <summary>
        /// Returns an int kept by the native object behind obj, so read it with the same pointer
        /// that was used for the check before it.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_getErrorCode(IntPtr obj);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_hasPermissionWithoutAssociation(IntPtr obj, int userId, int permissionId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canCreateSchedulePolicy(IntPtr obj, int userId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canDeleteSchedulePolicy(IntPtr obj, int userId, int taskId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canEditSchedulePolicy(IntPtr obj, int userId, int taskId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canEditCustomReport(IntPtr obj, int userId, int customReportId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canExecuteCustomReport(IntPtr obj, int userId, int customReportId);

        /// <summary>
        /// Takes nine ints after obj in a fixed order. As with the other int-only signatures, the
        /// compiler cannot catch swapped arguments.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canRecall(IntPtr obj,
                                 int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId, int andOperation);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_hasPermissionForUserOnEntity(IntPtr obj, int permissionId, int userId, int entityType1, int entityId1);

        /// <summary>
        /// For a string return value, the marshaler copies the native char* as ANSI text and then
        /// frees the native buffer with CoTaskMemFree. The native side therefore has to allocate
        /// that buffer with a compatible allocator and must not reuse it afterwards.
        /// </summary>
        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern string EvSecurityNew_getResponseString(IntPtr obj);
    }

    /// <summary>
    /// Declares the same entry points and signatures as the Windows class above, bound to the Unix
    /// shared object.
    /// </summary>
    internal static class EvSecurityNewManagedCppSharpHelper_Nix
    {
        private const String libPath = @"../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr createEvSecurityNewWithLocaleIdCheckManagedObj(int localeId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void deleteEvSecurityCheckNewManagedObj(IntPtr obj);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_getErrorCode(IntPtr obj);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_hasPermissionWithoutAssociation(IntPtr obj, int userId, int permissionId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canCreateSchedulePolicy(IntPtr obj, int userId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canDeleteSchedulePolicy(IntPtr obj, int userId, int taskId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canEditSchedulePolicy(IntPtr obj, int userId, int taskId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canEditCustomReport(IntPtr obj, int userId, int customReportId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canExecuteCustomReport(IntPtr obj, int userId, int customReportId);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_canRecall(IntPtr obj,
                                 int userId, int commCellId, int clientId, int appTypeId, int instanceId, int backupSetId, int subClientId, int andOperation);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern int EvSecurityNew_hasPermissionForUserOnEntity(IntPtr obj, int permissionId, int userId, int entityType1, int entityId1);

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern string EvSecurityNew_getResponseString(IntPtr obj);
    }

    internal partial class EvSecurityCheckManagedCppSharpHelper_Win
    {
        /// <summary>
        /// The constant is private, so only members of this partial class can use it.
        /// </summary>
        private const String libPath = @"..\Base\CVEvExternalExtern.dll";
    }

    /// <summary>
    /// C# long is always 64 bits, so the native parameter option and the return value must also be
    /// 64-bit for the arguments to line up under Cdecl.
    /// </summary>
    internal static class NasObjectApi_WIN
    {

        private const String libPath = @"..\Base\CVEvExternalExtern.dll";

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern long NasObjectApiManaged_convertNasOption(Int32 commCellId,
                                                                Int32 destinationClientId, long option, Int32 nasTaskOptions);
    }

    /// <summary>
    /// Declares the same NAS conversion entry point as NasObjectApi_WIN, with the same 64-bit long
    /// parameter and return, bound to the Unix shared object.
    /// </summary>
    internal static class NasObjectApi_NIX
    {

        private const String libPath = @"../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern long NasObjectApiManaged_convertNasOption(Int32 commCellId,
                                                                Int32 destinationClientId, long option, Int32 nasTaskOptions);
    }
}

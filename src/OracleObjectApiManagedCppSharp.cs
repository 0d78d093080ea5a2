/*
 * Exposes static native calls that set source paths, destination items and tablespace renames for
 * Oracle and DB2 items, plus two preview calls that return error text. No native handle is kept,
 * so each method is a standalone call into the library that Util.IsWindows selects. The setters
 * turn a positive native result into true. The previews also copy an ANSI error buffer back into
 * the caller's string. Both nested classes declare the same entry points against the two library
 * paths.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{

    public class OracleObjectApiManagedCppSharp
    {

        public OracleObjectApiManagedCppSharp(int instanceId)
        {
        }
 
        /// <summary>
        /// _s is marshaled as a null-terminated ANSI string. jobId goes as a signed 64-bit value
        /// and restoreTime as an unsigned one, matching the import. A native result of 1 or more
        /// gives true; 0 or less gives false.
        /// </summary>
        public Boolean setOracleSourcePath(String _s, int instanceId, Int64 jobId, ulong restoreTime)
        {
            if (Util.IsWindows()){
                return OracleObjHelper_WIN.OracleObjectApiManaged_setOracleSourcePath(_s, instanceId, jobId, restoreTime) > 0;
            }else{
                return OracleObjHelper_NIX.OracleObjectApiManaged_setOracleSourcePath(_s, instanceId, jobId, restoreTime) > 0;
            }
        }

        /// <summary>
        /// Like the Oracle setter but with backupSetId, which sits between instanceId and jobId in
        /// the native argument order.
        /// </summary>
        public Boolean setDB2SourcePath(String _s, int instanceId, int backupSetId, Int64 jobId, ulong restoreTime)
        {
            if (Util.IsWindows()){
                return OracleObjHelper_WIN.OracleObjectApiManaged_setDB2SourcePath(_s, instanceId, backupSetId, jobId, restoreTime) > 0;
            }else{
                return OracleObjHelper_NIX.OracleObjectApiManaged_setDB2SourcePath(_s, instanceId, backupSetId, jobId, restoreTime) > 0;
            }
        }

        /// <summary>
        /// Sends a destination item for the given instance and job. The only outcome reported is
        /// whether the native result is positive.
        /// </summary>
        public Boolean setOracleDiffDestinationItem(String _s, int instanceId, Int64 jobId, ulong restoreTime)
        {
            if (Util.IsWindows()){
                return OracleObjHelper_WIN.OracleObjectApiManaged_setOracleDiffDestinationItem(_s, instanceId, jobId, restoreTime) > 0;
            }else{
                return OracleObjHelper_NIX.OracleObjectApiManaged_setOracleDiffDestinationItem(_s, instanceId, jobId, restoreTime) > 0;
            }
        }

        /// <summary>
        /// Same argument shape and result test as setOracleSourcePath, sent to the
        /// tablespace-rename entry point.
        /// </summary>
        public Boolean renameTableSpaceItem(String _s, int instanceId, Int64 jobId, ulong restoreTime)
        {
            if (Util.IsWindows()){
                return OracleObjHelper_WIN.OracleObjectApiManaged_renameTableSpaceItem(_s, instanceId, jobId, restoreTime) > 0;
            }else{
                return OracleObjHelper_NIX.OracleObjectApiManaged_renameTableSpaceItem(_s, instanceId, jobId, restoreTime) > 0;
            }
        }

        /// <summary>
        /// Argument order must match the import exactly, with backupsetId between instanceId and
        /// jobId. Swapping two ints would still compile but would send the wrong values.
        /// </summary>
        public Boolean renameDB2TableSpaceItem(String _s, int instanceId, int backupsetId, Int64 jobId, ulong restoreTime)
        {
            if (Util.IsWindows()){
                return OracleObjHelper_WIN.OracleObjectApiManaged_renameDB2TableSpaceItem(_s, instanceId, backupsetId, jobId, restoreTime) > 0;
            }else{
                return OracleObjHelper_NIX.OracleObjectApiManaged_renameDB2TableSpaceItem(_s, instanceId, backupsetId, jobId, restoreTime) > 0;
            }
        }

        /// <summary>
        /// jobId is unsigned here, while doClientPreview takes a signed value; each matches its own
        /// import. doRestore is sent as 1 or 0.
        /// </summary>
        public Boolean doPreview(
            UInt64 jobId, 
            string _s, 
            Boolean doRestore, 
            int backupLevel, 
            int commCellId, 
            int subClientId, 
            ref string errorStr) 
        {
          // The builder is allocated with capacity 1024, and the same number is passed as size, so
          // the native side knows how many characters it may write into the error buffer.
          int size = 1024;
          StringBuilder errStrPtr = new StringBuilder(size); 
          Boolean retVal = false;

          if (Util.IsWindows()){

            retVal = OracleObjHelper_WIN.OracleObjectApiManaged_doPreview(jobId, _s, (doRestore ? 1 : 0), backupLevel, commCellId, subClientId, errStrPtr, size) > 0;
          }else{
            retVal = OracleObjHelper_NIX.OracleObjectApiManaged_doPreview(jobId, _s, (doRestore ? 1 : 0), backupLevel, commCellId, subClientId, errStrPtr, size) > 0;
          }

          // The error text is copied out whether or not the preview succeeded. On success it holds
          // whatever the native side left, possibly nothing.
          errorStr = errStrPtr.ToString();

          return retVal;
        }

        /// <summary>
        /// Client variant of the preview. It adds the application type and the source and
        /// destination clients, in the import's order, and uses the same 1024-character error
        /// buffer.
        /// </summary>
        public Boolean doClientPreview(
            long jobId, 
            string _s, 
            Boolean doRestore, 
            int backupLevel, 
            int commCellId, 
            int appTypeId, 
            int sourceClientId, 
            int destinationClientId, 
            int subClientId, 
            ref string errorStr) 
        {
          int size = 1024;
          StringBuilder errStrPtr = new StringBuilder(size); 
          Boolean retVal = false;

          if (Util.IsWindows()){

            retVal = OracleObjHelper_WIN.OracleObjectApiManaged_doClientPreview(jobId, _s, (doRestore ? 1 : 0), backupLevel, commCellId, appTypeId, sourceClientId, destinationClientId, subClientId, errStrPtr, size) > 0;
          }else{
            retVal = OracleObjHelper_NIX.OracleObjectApiManaged_doClientPreview(jobId, _s, (doRestore ? 1 : 0), backupLevel, commCellId, appTypeId, sourceClientId, destinationClientId, subClientId, errStrPtr, size) > 0;
         }

         // As in doPreview, errorStr is overwritten on every call.
         errorStr = errStrPtr.ToString();

          return retVal;
        }

        /// <summary>
        /// Non-Windows imports. Every string is marshaled as LPStr, and the StringBuilder error
        /// buffers are copied back to managed code after the call.
        /// </summary>
        internal static class OracleObjHelper_NIX
        {
            const string libPath = "../Base64/libCVEvExternalExtern.so";

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setOracleSourcePath")]
            public static extern Int32 OracleObjectApiManaged_setOracleSourcePath(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setDB2SourcePath")]
            public static extern Int32 OracleObjectApiManaged_setDB2SourcePath(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                int         backupSetId,
                Int64       jobId,
                ulong       restoreTime
                );


            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setOracleDiffDestinationItem")]
            public static extern Int32 OracleObjectApiManaged_setOracleDiffDestinationItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s, 
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_renameTableSpaceItem")]
            public static extern Int32 OracleObjectApiManaged_renameTableSpaceItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_renameDB2TableSpaceItem")]
            public static extern Int32 OracleObjectApiManaged_renameDB2TableSpaceItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                int         backupsetId,
                Int64       jobId,
                ulong       restoreTime
                );

            /// <summary>
            /// The StringBuilder is marshaled as an in/out ANSI buffer that the native side writes
            /// error text into, bounded by size.
            /// </summary>
            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_doPreview")]
            public static extern Int32 OracleObjectApiManaged_doPreview(
             UInt64 jobId, 
             [MarshalAs(UnmanagedType.LPStr)] String _s, 
             Int32 doRestore, 
             int backupLevel, 
             Int32 commCellId, 
             Int32 subClientId,
             [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorStr,
             Int32 size
             );

             [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_doClientPreview")]
             public static extern Int32 OracleObjectApiManaged_doClientPreview(
              Int64 jobId, 
              [MarshalAs(UnmanagedType.LPStr)] String _s, 
              Int32 doRestore, 
              int backupLevel, 
              Int32 commCellId, 
              Int32 appTypeId, 
              Int32 sourceClientId, 
              Int32 destinationClientId, 
              Int32 subClientId,
              [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorStr,
              Int32 size
              );
        }

        /// <summary>
        /// Windows imports with the same entry points and signatures, differing only in library
        /// path. A signature change in one class needs the same change here.
        /// </summary>
        internal static class OracleObjHelper_WIN
        {
            const string libPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setOracleSourcePath")]
            public static extern Int32 OracleObjectApiManaged_setOracleSourcePath(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setDB2SourcePath")]
            public static extern Int32 OracleObjectApiManaged_setDB2SourcePath(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                int         backupSetId,
                Int64       jobId,
                ulong       restoreTime
                );


            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_setOracleDiffDestinationItem")]
            public static extern Int32 OracleObjectApiManaged_setOracleDiffDestinationItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s, 
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_renameTableSpaceItem")]
            public static extern Int32 OracleObjectApiManaged_renameTableSpaceItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_renameDB2TableSpaceItem")]
            public static extern Int32 OracleObjectApiManaged_renameDB2TableSpaceItem(
                [MarshalAs(UnmanagedType.LPStr)] String _s,  
                int         instanceId,
                int         backupsetId,
                Int64       jobId,
                ulong       restoreTime
                );

            [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_doPreview")]
            public static extern Int32 OracleObjectApiManaged_doPreview(
             UInt64 jobId, 
             [MarshalAs(UnmanagedType.LPStr)] String _s, 
             Int32 doRestore, 
             int backupLevel, 
             Int32 commCellId, 
             Int32 subClientId,
             [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorStr,
             Int32 size
             );

             [DllImport(libPath, EntryPoint = "OracleObjectApiManaged_doClientPreview")]
             public static extern Int32 OracleObjectApiManaged_doClientPreview(
              Int64 jobId, 
              [MarshalAs(UnmanagedType.LPStr)] String _s, 
              Int32 doRestore, 
              int backupLevel, 
              Int32 commCellId, 
              Int32 appTypeId, 
              Int32 sourceClientId, 
              Int32 destinationClientId, 
              Int32 subClientId,
              [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorStr,
              Int32 size
              );
        }

    }
}

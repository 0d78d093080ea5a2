/*
 * Records statistics for jobs that were dropped instead of run, by driving a native library
 * through a handle-based API. Each public method creates its own native stats object of one kind
 * (backup, restore or admin) and pushes the job fields into it with setter calls. It then asks the
 * object to create the stats with an error code and text, and deletes it. No native state outlives
 * a call or is shared between calls. Every native call is routed by Util.IsWindows() to one of two
 * nested import classes that declare the same entry points against the Windows DLL or the Unix
 * shared library.
 */
using System.Runtime.InteropServices;
using System;

namespace EvExternalCppSharp
{
    /// <summary>
    /// Holds no fields. Every native handle is a local variable inside a method, so an instance
    /// carries no state between calls.
    /// </summary>
    public class JMDropJobStatsCppSharp
    {
        /// <summary>
        /// Nothing to set up, because each method allocates the native object it needs.
        /// </summary>
        public JMDropJobStatsCppSharp()
        {
        }
        /// <summary>
        /// Empty because the class owns no native handle; each method deletes the object it created
        /// before returning.
        /// </summary>
        ~JMDropJobStatsCppSharp()
        {
        }

        /// <summary>
        /// Backup variant, and the only one that also sends backupLevel and appId. Returns true
        /// only when the native create call returns a positive value: 1 gives true, while 0 or -1
        /// give false. The native code itself is not passed back to the caller.
        /// </summary>
        public bool createBkpStats(CV_Initiated_From initFrom, System.UInt64 taskId, int backupLevel, long jobId, uint appId, 
            int schedTime, CVJob_Submit_Error error, System.String errorStr)
        {
            // Handle to the native backup stats object, valid from the create call until the
            // delete call below. Every setter and the create-stats call in between must use this
            // same handle.
            IntPtr obj;

            if (Util.IsWindows())
                obj = App_EvExternal_Win.createCVDroppedBkpStatsObj();
            else
                obj = App_EvExternal_Unix.createCVDroppedBkpStatsObj();

            // initFrom goes across as its underlying int; for example, SCHEDINITIATED becomes 3.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);

            // taskId stays 64-bit unsigned all the way through, matching the UInt64 parameter of
            // both imports.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetSubTaskID(obj, taskId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetSubTaskID(obj, taskId);

            // jobId is a C# long, which matches the Int64 parameter of the import without
            // conversion.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetJobID(obj, jobId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetJobID(obj, jobId);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetScheduledTime(obj, schedTime);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetScheduledTime(obj, schedTime);

            // Backup-only setters; the restore and admin methods have no counterpart for backup
            // level or app id.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedBkpStatsSetBkpLevel(obj, backupLevel);
            else
                App_EvExternal_Unix.CVDroppedBkpStatsSetBkpLevel(obj, backupLevel);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedBkpStatsSetAppId(obj, appId);
            else
                App_EvExternal_Unix.CVDroppedBkpStatsSetAppId(obj, appId);

            int retval = 0;
            // Runs after every setter, so the object already holds all the job fields when asked
            // to create the stats. The error goes across as its int value; for example,
            // JOBNOTALLOWED is 5.
            if (Util.IsWindows())
                retval = App_EvExternal_Win.CVDroppedBkpStatsCreateStats(obj, (int)error, errorStr);
            else
                retval = App_EvExternal_Unix.CVDroppedBkpStatsCreateStats(obj, (int)error, errorStr);

            // Runs after the result has been stored in retval, and uses the delete that matches
            // the backup create call above. obj must not be used after this line.
            if (Util.IsWindows())
                App_EvExternal_Win.deleteCVDroppedBkpStats(obj);
            else
                App_EvExternal_Unix.deleteCVDroppedBkpStats(obj);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return (retval > 0) ? true : false;
        }

        /// <summary>
        /// Restore variant with the same sequence as createBkpStats, minus backup level and app id.
        /// It uses the restore stats object and the restore create-stats and delete entry points.
        /// </summary>
        public bool createRstStats(CV_Initiated_From initFrom, System.UInt64 taskId, long jobId,
            int schedTime, CVJob_Submit_Error error, System.String errorStr)
        {
            IntPtr obj;

            if (Util.IsWindows())
                obj = App_EvExternal_Win.createCVDroppedRstStatsObj();
            else
                obj = App_EvExternal_Unix.createCVDroppedRstStatsObj();

            // The same job-level setters as the backup path, called here on the restore handle.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetSubTaskID(obj, taskId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetSubTaskID(obj, taskId);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetJobID(obj, jobId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetJobID(obj, jobId);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetScheduledTime(obj, schedTime);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetScheduledTime(obj, schedTime);

            int retval = 0;
            if (Util.IsWindows())
                retval = App_EvExternal_Win.CVDroppedRstStatsCreateStats(obj, (int)error, errorStr);
            else
                retval = App_EvExternal_Unix.CVDroppedRstStatsCreateStats(obj, (int)error, errorStr);

            // Must be deleteCVDroppedRstStats, the partner of createCVDroppedRstStatsObj above;
            // the backup and admin deletes belong to other object kinds.
            if (Util.IsWindows())
                App_EvExternal_Win.deleteCVDroppedRstStats(obj);
            else
                App_EvExternal_Unix.deleteCVDroppedRstStats(obj);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return (retval > 0) ? true : false;
        }

        /// <summary>
        /// Admin variant: it adds opType, passed through unchanged as an int, and uses the admin
        /// stats object and its own create-stats and delete calls.
        /// </summary>
        public bool createAdmStats(CV_Initiated_From initFrom, System.UInt64 taskId, long jobId,
            int schedTime, int opType, CVJob_Submit_Error error, System.String errorStr)
        {
            IntPtr obj;

            if (Util.IsWindows())
                obj = App_EvExternal_Win.createCVDroppedAdminStatsObj();
            else
                obj = App_EvExternal_Unix.createCVDroppedAdminStatsObj();

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetInitFrom(obj, (int)initFrom);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetSubTaskID(obj, taskId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetSubTaskID(obj, taskId);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetJobID(obj, jobId);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetJobID(obj, jobId);

            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetScheduledTime(obj, schedTime);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetScheduledTime(obj, schedTime);

            // Only the admin path calls this job-level setter, although both import classes
            // declare it alongside the other CVDroppedJobStats setters.
            if (Util.IsWindows())
                App_EvExternal_Win.CVDroppedJobStatsSetOpType(obj, opType);
            else
                App_EvExternal_Unix.CVDroppedJobStatsSetOpType(obj, opType);

            int retval = 0;
            // The same ordering as the other variants: all setters first, then one create-stats
            // call whose int result is kept for the return value.
            if (Util.IsWindows())
                retval = App_EvExternal_Win.CVDroppedAdminStatsCreateStats(obj, (int)error, errorStr);
            else
                retval = App_EvExternal_Unix.CVDroppedAdminStatsCreateStats(obj, (int)error, errorStr);

            if (Util.IsWindows())
                App_EvExternal_Win.deleteCVDroppedAdminStats(obj);
            else
                App_EvExternal_Unix.deleteCVDroppedAdminStats(obj);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return (retval > 0) ? true : false;
        }

        /// <summary>
        /// Unix import table. Each declaration binds a managed method to the export of the same
        /// name in the shared library at libPath.
        /// </summary>
        internal static class App_EvExternal_Unix
        {
            // Either provide the path to this library or add the path to your environment variables
            private const String libPath = "../Base64/libCVEvExternalExtern.so";

            /// <summary>
            /// Job-level setters used by all three wrapper methods. Each takes the native handle
            /// first and the value second.
            /// </summary>
            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetInitFrom")]
            public static extern void CVDroppedJobStatsSetInitFrom(IntPtr obj, int initiatedFrom);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetSubTaskID")]
            public static extern void CVDroppedJobStatsSetSubTaskID(IntPtr obj, UInt64 taskId);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetJobID")]
            public static extern void CVDroppedJobStatsSetJobID(IntPtr obj, Int64 jobId);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetScheduledTime")]
            public static extern void CVDroppedJobStatsSetScheduledTime(IntPtr obj, int time);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetOpType")]
            public static extern void CVDroppedJobStatsSetOpType(IntPtr obj, int opType);

            /// <summary>
            /// Create and delete entry points come in pairs per kind, and the wrapper methods
            /// always pair a create with the delete of the same kind.
            /// </summary>
            [DllImport(libPath, EntryPoint = "createCVDroppedBkpStatsObj")]
            public static extern IntPtr createCVDroppedBkpStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedBkpStats")]
            public static extern void deleteCVDroppedBkpStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsSetBkpLevel")]
            public static extern void CVDroppedBkpStatsSetBkpLevel(IntPtr obj, int bkpLevel);

            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsSetAppId")]
            public static extern void CVDroppedBkpStatsSetAppId(IntPtr obj, UInt32 appId);

            /// <summary>
            /// Returns an int, which the wrapper methods reduce to a bool by testing whether it is
            /// greater than 0.
            /// </summary>
            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsCreateStats")]
            public static extern int CVDroppedBkpStatsCreateStats(IntPtr obj, int error, System.String failureReason);

            [DllImport(libPath, EntryPoint = "createCVDroppedRstStatsObj")]
            public static extern IntPtr createCVDroppedRstStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedRstStats")]
            public static extern void deleteCVDroppedRstStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedRstStatsCreateStats")]
            public static extern int CVDroppedRstStatsCreateStats(IntPtr obj, int error, System.String failureReason);

            [DllImport(libPath, EntryPoint = "createCVDroppedAdminStatsObj")]
            public static extern IntPtr createCVDroppedAdminStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedAdminStats")]
            public static extern void deleteCVDroppedAdminStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedAdminStatsCreateStats")]
            public static extern int CVDroppedAdminStatsCreateStats(IntPtr obj, int error, System.String failureReason);
        }

        /// <summary>
        /// Windows import table. It declares the same entry points and signatures as
        /// App_EvExternal_Unix, so the two branches of every wrapper call are interchangeable; only
        /// libPath differs.
        /// </summary>
        internal static class App_EvExternal_Win
        {
            // Either provide the path to this library or add the path to your environment variables
            private const String libPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetInitFrom")]
            public static extern void CVDroppedJobStatsSetInitFrom(IntPtr obj, int initiatedFrom);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetSubTaskID")]
            public static extern void CVDroppedJobStatsSetSubTaskID(IntPtr obj, UInt64 taskId);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetJobID")]
            public static extern void CVDroppedJobStatsSetJobID(IntPtr obj, Int64 jobId);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetScheduledTime")]
            public static extern void CVDroppedJobStatsSetScheduledTime(IntPtr obj, int time);

            [DllImport(libPath, EntryPoint = "CVDroppedJobStatsSetOpType")]
            public static extern void CVDroppedJobStatsSetOpType(IntPtr obj, int opType);

            [DllImport(libPath, EntryPoint = "createCVDroppedBkpStatsObj")]
            public static extern IntPtr createCVDroppedBkpStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedBkpStats")]
            public static extern void deleteCVDroppedBkpStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsSetBkpLevel")]
            public static extern void CVDroppedBkpStatsSetBkpLevel(IntPtr obj, int bkpLevel);

            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsSetAppId")]
            public static extern void CVDroppedBkpStatsSetAppId(IntPtr obj, UInt32 appId);

            [DllImport(libPath, EntryPoint = "CVDroppedBkpStatsCreateStats")]
            public static extern int CVDroppedBkpStatsCreateStats(IntPtr obj, int error, System.String failureReason);

            [DllImport(libPath, EntryPoint = "createCVDroppedRstStatsObj")]
            public static extern IntPtr createCVDroppedRstStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedRstStats")]
            public static extern void deleteCVDroppedRstStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedRstStatsCreateStats")]
            public static extern int CVDroppedRstStatsCreateStats(IntPtr obj, int error, System.String failureReason);

            [DllImport(libPath, EntryPoint = "createCVDroppedAdminStatsObj")]
            public static extern IntPtr createCVDroppedAdminStatsObj();

            [DllImport(libPath, EntryPoint = "deleteCVDroppedAdminStats")]
            public static extern void deleteCVDroppedAdminStats(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVDroppedAdminStatsCreateStats")]
            public static extern int CVDroppedAdminStatsCreateStats(IntPtr obj, int error, System.String failureReason);
        }

        /// <summary>
        /// Sent to CVDroppedJobStatsSetInitFrom as its int value.
        /// </summary>
        public enum CV_Initiated_From
        {
            /// <summary>
            /// 0 is also default(CV_Initiated_From), so a field of this type that was never set
            /// maps to this member.
            /// </summary>
            CVINITIATEDFROM_ERROR = 0,
            THIRDPARTY = 1,
            GUIINITIATED = 2,
            SCHEDINITIATED = 3,
            SYSTEMINITIATED = 4,
        }

        /// <summary>
        /// Has no member for 0. A default(CVJob_Submit_Error) still casts to 0 and would be passed
        /// to the create-stats calls as is.
        /// </summary>
        public enum CVJob_Submit_Error
        {
            CONNECTIONERROR = 1,
            RECVMSGFAILED = 2,
            NORESPONSE = 3,
            INVALIDMSGRECVD = 4,
            JOBNOTALLOWED = 5,
            INITERROR = 6,
            ACTIVITYDISABLED = 7,
            MAXINSTANCESRUNNING = 8,
            OPWINDOWDISABLED = 9,
            SENDRESPFAILED = 10,
            SCHEDSKIPPEDLATE = 11,
            SCHEDSKIPPEDHOLIDAY = 12,
            JMRESTARTED = 13
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    /// <summary>
    /// Owns two native objects, a backup job client and a job control client, through the handles
    /// below. They are created in the constructor and freed only by the finalizer, so they live
    /// until the garbage collector finalizes this wrapper. Every native call is followed by
    /// GC.KeepAlive(this). Otherwise the wrapper could become unreachable and be finalized during a
    /// call that is still using its handles.
    /// </summary>
    public class CVJobClientManagedCppSharp
    {
        /// <summary>
        /// Both handles start at zero and are filled in by the native create call in the
        /// constructor. Methods that take the backup client use this handle; the control methods
        /// use m_pCVJobCtrlClient.
        /// </summary>
        nint m_pCVBkpJobClient;
        nint m_pCVJobCtrlClient;

        /// <summary>
        /// These entry points are for non-Windows hosts. The Windows set below must keep the same
        /// names and signatures, because each public method picks one set at run time through
        /// Util.IsWindows.
        /// </summary>
        internal static class CVJobClient_NIX
        {
            /// <summary>
            /// DllImport binds on the first call, so this library is only loaded when a method of
            /// this class actually runs. On Windows it is never touched.
            /// </summary>
            private const string libPath = @"../Base64/libCVEvExternalExtern.so";
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_createCVJobClientManaged(ref nint pCVBkpJobClient, ref nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_deleteCVJobClientManaged(nint pCVBkpJobClient, nint pCVJobCtrlClient);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_initialize(nint pCVBkpJobClient, string inServer, long inJobID, int ePlatformType, string token);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_complete(nint pCVBkpJobClient, CV_JOB_STATUS inStatus, CV_JOB_STATUS_FOR flags, int restartPhase, CVPendingCause pendingCause);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_Init2(nint pCVJobCtrlClient, long cvJobId, string serverNameManaged, CV_JOB_CONTROL_FLAGS cf, CVS_PLATFORMTYPE ePlatformType, string tokenManaged, string inCNManaged);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_setPendingCause(nint pCVBkpJobClient, int messageId);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getVerboseLevel(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_setVerboseLevel(nint pCVJobCtrlClient, int level);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_checkQuitFlag(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_isSingleThreaded(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_ignoreQuitFlag(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getJMControlOperation(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getRegistrationType(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_finishedWork(nint pCVJobCtrlClient, int amount);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_finishedWorkWithoutExit(nint pCVJobCtrlClient, int amount);


            [DllImport(libPath)]
            public static extern void CVJobClientManaged_setFilesToXfer(nint pCVBkpJobClient, long totalFiles);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_updateInfo(nint pCVBkpJobClient, int isCriticalUpdate, ref int isFatalError);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_addFilesXferred(nint pCVBkpJobClient, long numFiles);

            /// <summary>
            /// The declarations give no CharSet, so the default ANSI marshalling applies. This char
            /// is therefore passed as a single byte, and strings are passed as ANSI char pointers.
            /// </summary>
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForChar(nint pCVBkpJobClient, char c);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForShort(nint pCVBkpJobClient, short s);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForInt(nint pCVBkpJobClient, int i);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForUInt(nint pCVBkpJobClient, UInt32 ui);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForLong(nint pCVBkpJobClient, long l);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForULong(nint pCVBkpJobClient, ulong ul);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForLongLong(nint pCVBkpJobClient, long ll);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForULongLong(nint pCVBkpJobClient, ulong ull);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForCharPtr(nint pCVBkpJobClient, string s);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForToken(nint pCVBkpJobClient, string tokenManaged);
        }

        /// <summary>
        /// The Windows set of entry points. It must stay in step with CVJobClient_NIX.
        /// </summary>
        internal static class CVJobClient_WIN
        {
            /// <summary>
            /// Bound lazily like the Unix library, so this DLL is only needed on Windows hosts.
            /// </summary>
            private const string libPath = @"..\Base\CVEvExternalExtern.dll";
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_createCVJobClientManaged(ref nint pCVBkpJobClient, ref nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_deleteCVJobClientManaged(nint pCVBkpJobClient, nint pCVJobCtrlClient);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_initialize(nint pCVBkpJobClient, string inServer, long inJobID, int ePlatformType, string token);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_complete(nint pCVBkpJobClient, CV_JOB_STATUS inStatus, CV_JOB_STATUS_FOR flags, int restartPhase, CVPendingCause pendingCause);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_Init2(nint pCVJobCtrlClient, long cvJobId, string serverNameManaged, CV_JOB_CONTROL_FLAGS cf, CVS_PLATFORMTYPE ePlatformType, string tokenManaged, string inCNManaged);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_setPendingCause(nint pCVBkpJobClient, int messageId);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getVerboseLevel(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_setVerboseLevel(nint pCVJobCtrlClient, int level);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_checkQuitFlag(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_isSingleThreaded(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_ignoreQuitFlag(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getJMControlOperation(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_getRegistrationType(nint pCVJobCtrlClient);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_finishedWork(nint pCVJobCtrlClient, int amount);
            [DllImport(libPath)]
            public static extern int CVJobClientManaged_finishedWorkWithoutExit(nint pCVJobCtrlClient, int amount);


            [DllImport(libPath)]
            public static extern void CVJobClientManaged_setFilesToXfer(nint pCVBkpJobClient, long totalFiles);

            [DllImport(libPath)]
            public static extern int CVJobClientManaged_updateInfo(nint pCVBkpJobClient, int isCriticalUpdate, ref int isFatalError);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_addFilesXferred(nint pCVBkpJobClient, long numFiles);

            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForChar(nint pCVBkpJobClient, char c);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForShort(nint pCVBkpJobClient, short s);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForInt(nint pCVBkpJobClient, int i);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForUInt(nint pCVBkpJobClient, UInt32 ui);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForLong(nint pCVBkpJobClient, long l);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForULong(nint pCVBkpJobClient, ulong ul);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForLongLong(nint pCVBkpJobClient, long ll);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForULongLong(nint pCVBkpJobClient, ulong ull);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForCharPtr(nint pCVBkpJobClient, string s);
            [DllImport(libPath)]
            public static extern void CVJobClientManaged_putParamForToken(nint pCVBkpJobClient, string tokenManaged);
        }

        ///<summary>Enumerations for control operations (some of these may not be implemented yet)
        ///</summary>
        public enum CVJobCntlOp
        {
            /// <summary>
            /// NO_OP is 0 and each later member counts up by one, e.g. KILL = 1 and CHANGEPRIORITY
            /// = 12. getJMControlOperation returns a raw int that can be cast to this enum, so the
            /// order must match the native values.
            /// </summary>
            NO_OP,
            KILL,
            STOP,
            WAKEUP,
            TERMINATE,
            INTERRUPT,
            ISALIVE,
            PREEMPT,
            TERMINATEALLPIPE,
            TERMINATEPIPE,
            SYSTEMKILL,
            ISNONCONTROLALIVE,
            CHANGEPRIORITY
        }

        ///<summary>The statuses of job phases.
        /// DROPPED is reported when an old JM registers a job that the server already considers dropped.
        ///</summary>
        public enum CV_JOB_STATUS
        {
            /// <summary>
            /// Numbering starts at 1, so FAIL = 2 and NOTATTEMPTED = 12. The enum is marshalled as
            /// an int, so inserting or reordering members changes what the server receives.
            /// </summary>
            JMSUCCESS = 1,
            FAIL,
            PARTIALSUCCESS,
            KILLED,
            STSTOPPED,
            STINTERRUPTED,
            JMANYSTATUS,
            STSKIPPED,
            DROPPED,
            INSYNC,
            OUTOFSYNC,
            NOTATTEMPTED
        }

        ///<summary>Flags for complete call
        ///</summary>
        public enum CV_JOB_STATUS_FOR
        {
            /// <summary>
            /// PHASE = 1 and JOB = 2. These are passed as an int to the native complete call.
            /// </summary>
            PHASE = 1,
            JOB
        }


        ///<summary>The possible reasons for a job pending
        ///</summary>
        public enum CVPendingCause
        {
            /// <summary>
            /// The explicit values are sent to the native library unchanged, so they must not be
            /// renumbered.
            /// </summary>
            OPERATIONWINDOW = 1,
            NORESOURCES = 2,
            NETWORKFAILURE = 3,
            APPFAILURE = 4,
            NOCAUSE = 5,
            STOPCAUSE = 6,
            INTERRUPTCAUSE = 7,
            ACTIVITYCAUSE = 8,
            DEPENDANTJOBCAUSE = 9,
            DORMANTJOBCAUSE = 10,
            NORESOURCESCHECKSTREAMS = 11,
            JMPHASETOBERETRIED = 12
        }

        ///<summary>Enums for platform type.
        ///</summary>
        public enum CVS_PLATFORMTYPE
        {
            /// <summary>
            /// Each value is a single bit, so types can be combined with bitwise OR, e.g. CVS_PT_CS
            /// | CVS_PT_MA = 3. initialize takes this as a plain int, so combined values pass
            /// through unchanged.
            /// </summary>
            CVS_PT_NONE = 0,
            CVS_PT_CS = 1,
            CVS_PT_MA = 2,
            CVS_PT_CC = 4,
            CVS_PT_CNCH = 8,
            CVS_PT_CNPT = 16,
            CVS_PT_CNGUI = 32,
            CVS_PT_QSM = 64,
            CVS_PT_QSDK = 128,
            CVS_PT_QCMD = 256
        }
        ///<summary>Type to determine the job control owner flag
        ///</summary>
        public enum CV_JOB_CONTROL_FLAGS
        {
            /// <summary>
            /// CONTROL = 1 and each following member counts up by one, so NONCONTROLMONITOR = 7.
            /// </summary>
            CONTROL = 1,
            GUISERVER,
            IRAGENT,
            NOTCONTROL,
            DUMMY,
            PIPELINE,
            NONCONTROLMONITOR
        }

        /*!

        <summary>Creates the native backup job client and job control client used by this instance.</summary>
        */
        public CVJobClientManagedCppSharp()
        {
            // The native create call writes both handles through the ref arguments.
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_createCVJobClientManaged(ref m_pCVBkpJobClient, ref m_pCVJobCtrlClient);
            else
                CVJobClient_NIX.CVJobClientManaged_createCVJobClientManaged(ref m_pCVBkpJobClient, ref m_pCVJobCtrlClient);
        }
        /// <summary>
        /// This finalizer is the only place the native objects are freed. It runs on the finalizer
        /// thread, and it runs once per instance.
        /// </summary>
        ~CVJobClientManagedCppSharp()
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_deleteCVJobClientManaged(m_pCVBkpJobClient, m_pCVJobCtrlClient);
            else
                CVJobClient_NIX.CVJobClientManaged_deleteCVJobClientManaged(m_pCVBkpJobClient, m_pCVJobCtrlClient);
        }

        /*!

        <summary>
        Initializes the backup job client for the given server and job.
        </summary>

        <param name="inServer" Desc="[in] Server name."></param>
        <param name="inJobID" Desc="[in] Job id."></param>
        <param name="ePlatformType" Desc="[in] Platform type. Ref.: CVS_PLATFORMTYPE"></param>
        <param name="token" Desc="[in] Token used to authenticate."></param>

        <returns>
        <para> true [none-NULL] fine.</para>
        <para> false [none-NULL] Failed.</para>
         </returns>
        */
        public bool initialize(string inServer, long inJobID, int ePlatformType, string token)
        {
            // A native return value above zero means success. Zero or a negative value becomes
            // false.
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_initialize(m_pCVBkpJobClient, inServer, inJobID, ePlatformType, token) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_initialize(m_pCVBkpJobClient, inServer, inJobID, ePlatformType, token) > 0;
            // Keeps this instance reachable until the native call has returned. That stops the
            // finalizer from freeing the handle while the call is still using it.
            GC.KeepAlive(this);
            return bOk;
        }
        /*!

        <summary>Reports completion of the current phase or of the job.</summary>

        <returns>
        <para> true [none-NULL] fine.</para>
        <para> false [none-NULL] Failed.</para>
        </returns>
        */
        public bool complete(CV_JOB_STATUS inStatus,
                    CV_JOB_STATUS_FOR flags,
                    int restartPhase,
                    CVPendingCause pendingCause)
        {
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_complete(m_pCVBkpJobClient, inStatus, flags, restartPhase, pendingCause) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_complete(m_pCVBkpJobClient, inStatus, flags, restartPhase, pendingCause) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /*!

        <summary>
        Creates a JobControlClient and connects to the server, which is used to launch the process.
        It can be called multiple times if the server address is changed.
        If called multiple times, the JobControlClient is recreated, wiping out
        job IDs of previous processes.
        </summary>

        <param name="cf" Desc="[in] JobCtrlClient flag as JM/JC"></param>
        <param name="ePlatformType" Desc="[in] Define platform type. Ref.: CVS_PLATFORMTYPE"></param>
        <param name="tokenManaged" Desc="[in] Token passed to authenticate with CvController"></param>

        <returns>
        <para> true [none-NULL] fine.</para>
        <para> false [none-NULL] Failed.</para>
        </returns>
        */
        public bool Init2(
           /*[In]*/ long cvJobId,
           /*[In]*/ string serverNameManaged,
           /*[In]*/ CV_JOB_CONTROL_FLAGS cf,
           /*[In]*/ CVS_PLATFORMTYPE ePlatformType,
           /*[In]*/ string tokenManaged,
           /*[In]*/ string inCNManaged)
        {
            bool bOk = false;
            // Calling this again on the same instance passes the same control handle, so the
            // native side is the one that replaces its client.
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_Init2(m_pCVJobCtrlClient,
                    cvJobId,
                    serverNameManaged,
                    cf,
                    ePlatformType,
                    tokenManaged,
                    inCNManaged) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_Init2(m_pCVJobCtrlClient,
                    cvJobId,
                    serverNameManaged,
                    cf,
                    ePlatformType,
                    tokenManaged,
                    inCNManaged) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /*!

        <summary>Set pending cause. After call this method JM lib will report this information when if
        CS asks otherwise the information will be cleared.</summary>

        <param name="messageId" Desc="[I] defined in CSErrs.h"></param>
        */
        public bool setPendingCause(IntPtr pCVBkpJobClient,
            int messageId)
        {
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_setPendingCause(m_pCVBkpJobClient, messageId) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_setPendingCause(m_pCVBkpJobClient, messageId) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /// <summary>
        /// errors = 0, moderate = 1, full = 2. These match the levels accepted by setVerboseLevel.
        /// </summary>
        public enum verboselevel
        {
            errors,
            moderate,
            full
        };

        /*!
	
        <summary>Gets the verbose level: e.g. only errors, or errors and moderate amount of information or full information.</summary>

        <returns>int Verbose level</returns>
         */
        public int getVerboseLevel()
        {
            // The native value is returned as it is, without mapping it onto verboselevel.
            int level = 0;
            if (Util.IsWindows())
                level = CVJobClient_WIN.CVJobClientManaged_getVerboseLevel(m_pCVJobCtrlClient);
            else
                level = CVJobClient_NIX.CVJobClientManaged_getVerboseLevel(m_pCVJobCtrlClient);
            GC.KeepAlive(this);
            return level;
        }
        /*!
        <summary>Sets the verbose level: e.g. only errors, or errors and moderate amount of information or full information.</summary>

        <param name="level" Desc="[in] 0) errors and fatal errors only, 1) errors and moderate information, 2) full debug information."></param>
         */
        public void setVerboseLevel(int level)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_setVerboseLevel(m_pCVJobCtrlClient, level);
            else
                CVJobClient_NIX.CVJobClientManaged_setVerboseLevel(m_pCVJobCtrlClient, level);
            GC.KeepAlive(this);
        }
        /*!

        <summary>Tells if the job, if not launched, is not to be launched due to temporary conditions so that
        the thread can exit to release system resources.</summary>

        <returns>bool [none-NULL] True if the thread can exit, false otherwise.</returns>
        */
        public bool checkQuitFlag()
        {
            // Any positive native result means the thread may exit.
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_checkQuitFlag(m_pCVJobCtrlClient) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_checkQuitFlag(m_pCVJobCtrlClient) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /*!

        <summary>Checks if the JC or the CQ is running in singleThreaded or multiThreaded mode.</summary>

        <returns>bool [none-NULL] TRUE if JC/JM should function in single threaded mode, false otherwise.</returns>
        */
        public bool isSingleThreaded()
        {
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_isSingleThreaded(m_pCVJobCtrlClient) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_isSingleThreaded(m_pCVJobCtrlClient) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /*!

        <summary>Tells if the quit flag is to be ignored.</summary>

        <returns>bool [none-NULL] TRUE if the quit flag is ignored, false otherwise.</returns>
        */
        public bool ignoreQuitFlag()
        {
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_ignoreQuitFlag(m_pCVJobCtrlClient) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_ignoreQuitFlag(m_pCVJobCtrlClient) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        /*!

        <summary>Retrieves job control operations send by some other component.</summary>

        <returns>CVJobCntlOp [none-NULL] Operation that JM should do.</returns>
        */
        public int getJMControlOperation()
        {
            // A raw int. 0 corresponds to CVJobCntlOp.NO_OP.
            int opValue = 0;
            if (Util.IsWindows())
                opValue = CVJobClient_WIN.CVJobClientManaged_getJMControlOperation(m_pCVJobCtrlClient);
            else
                opValue = CVJobClient_NIX.CVJobClientManaged_getJMControlOperation(m_pCVJobCtrlClient);
            GC.KeepAlive(this);
            return opValue;
        }

        /*!

        <summary>
        Retrieves information asking if or not the queue manager is dynamically registering and asking for jobs.
        </summary>

        <returns>int [none-NULL]  True if the queue manager is dynamically asking for jobs.</returns>
        */
        public int getRegistrationType()
        {
            // The native int is returned unchanged. Callers treat a nonzero value as true.
            int opValue = 0;
            if (Util.IsWindows())
                opValue = CVJobClient_WIN.CVJobClientManaged_getRegistrationType(m_pCVJobCtrlClient);
            else
                opValue = CVJobClient_NIX.CVJobClientManaged_getRegistrationType(m_pCVJobCtrlClient);
            GC.KeepAlive(this);
            return opValue;
        }

        ///  This lib function can be used by the custom modules to
        /// tell that the work is finished and it is a good time to check if we
        /// have to exit because of, say, scheduled downtime
        public void finishedWork(int amount /* amount of work done: for travan 100 MB etc*/)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_finishedWork(m_pCVJobCtrlClient, amount);
            else
                CVJobClient_NIX.CVJobClientManaged_finishedWork(m_pCVJobCtrlClient, amount);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Same reporting as finishedWork, but the native call returns a result. A positive value
        /// becomes true.
        /// </summary>
        public bool finishedWorkWithoutExit(int amount)
        {
            bool bOk = false;
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_finishedWorkWithoutExit(m_pCVJobCtrlClient, amount) > 0;
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_finishedWorkWithoutExit(m_pCVJobCtrlClient, amount) > 0;
            GC.KeepAlive(this);
            return bOk;
        }

        ///<summary>
        /// Sets the total number of files to be transferred.
        ///</summary>
        public void setFilesToXfer(long totalFiles)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_setFilesToXfer(m_pCVBkpJobClient, totalFiles);
            else
                CVJobClient_NIX.CVJobClientManaged_setFilesToXfer(m_pCVBkpJobClient, totalFiles);
            GC.KeepAlive(this);
        }

        ///<summary>
        /// This should be called periodically by modules which do not call sVWrapper
        /// This call should be a part of the main polling loop.
        /// Note: This is added to tell CJC that we are still alive, e.g. the job may not be having many
        /// files to back up and may be reading them slowly, in which case, the internal ping mechanism may
        /// timeout and mark this JM non-alive.
        ///</summary>
        public bool /*CVBool*/ updateInfo(
            IntPtr pCVBkpJobClient,
            /*[in]*/ bool /*CVBool*/ isCriticalUpdate
            , ref bool isFatalError)
        {
            // The native side reports the fatal flag as an int. Here it starts at 0, so it reads
            // as false unless the library sets a positive value.
            int isFatalErrorInt = 0;
            /*CVBool*/
            int bOk = 0;
            // The bool argument is passed as 1 or 0, because the native parameter is an int.
            if (Util.IsWindows())
                bOk = CVJobClient_WIN.CVJobClientManaged_updateInfo(m_pCVBkpJobClient, isCriticalUpdate ? 1 : 0, ref isFatalErrorInt);
            else
                bOk = CVJobClient_NIX.CVJobClientManaged_updateInfo(m_pCVBkpJobClient, isCriticalUpdate ? 1 : 0, ref isFatalErrorInt);
            GC.KeepAlive(this);
            // Any positive value counts as a fatal error. 0 or a negative value does not.
            isFatalError = isFatalErrorInt > 0;
            return bOk > 0;
        }
        ///<summary> Notifies umdLib that we completed xferring some files so that
        /// cj can update its queueEntries accordingly. numFiles denotes the number of files xferred
        ///</summary>
        public void addFilesXferred(IntPtr pCVBkpJobClient, long numFiles)
        {
            // Adds numFiles to the count transferred so far, which is distinct from the total set
            // by setFilesToXfer.
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_addFilesXferred(m_pCVBkpJobClient, numFiles);
            else
                CVJobClient_NIX.CVJobClientManaged_addFilesXferred(m_pCVBkpJobClient, numFiles);
            GC.KeepAlive(this);
        }

        ///<summary> Completes the process of putting one of the parameters to
        /// be transferred by the function cvAddFileToListJobClient to the server.
        /// After one of the Putparam* methods has been called the parameter has
        /// been stored but the transfer has not yet taken place.
        ///</summary>
        public void putParamForChar(char c)
        {
            // Each putParam call only stores a value on the native backup client. The values are
            // sent later, when the file is added to the list.
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForChar(m_pCVBkpJobClient, c);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForChar(m_pCVBkpJobClient, c);
            GC.KeepAlive(this);
        }
        public void putParamForShort(short s)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForShort(m_pCVBkpJobClient, s);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForShort(m_pCVBkpJobClient, s);
            GC.KeepAlive(this);
        }
        public void putParamForInt(int i)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForInt(m_pCVBkpJobClient, i);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForInt(m_pCVBkpJobClient, i);
            GC.KeepAlive(this);
        }
        public void putParamForUInt(UInt32 ui)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForUInt(m_pCVBkpJobClient, ui);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForUInt(m_pCVBkpJobClient, ui);
            GC.KeepAlive(this);
        }
        public void putParamForLong(long l)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForLong(m_pCVBkpJobClient, l);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForLong(m_pCVBkpJobClient, l);
            GC.KeepAlive(this);
        }
        public void putParamForULong(ulong ul)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForULong(m_pCVBkpJobClient, ul);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForULong(m_pCVBkpJobClient, ul);
            GC.KeepAlive(this);
        }
        public void putParamForLongLong(long ll)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForLongLong(m_pCVBkpJobClient, ll);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForLongLong(m_pCVBkpJobClient, ll);
            GC.KeepAlive(this);
        }
        public void putParamForULongLong(ulong ull)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForULongLong(m_pCVBkpJobClient, ull);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForULongLong(m_pCVBkpJobClient, ull);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// A null string reaches the native side as a null pointer under default marshalling.
        /// </summary>
        public void putParamForCharPtr(string s)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForCharPtr(m_pCVBkpJobClient, s);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForCharPtr(m_pCVBkpJobClient, s);
            GC.KeepAlive(this);
        }
        public void putParamForToken(string tokenManaged)
        {
            if (Util.IsWindows())
                CVJobClient_WIN.CVJobClientManaged_putParamForToken(m_pCVBkpJobClient, tokenManaged);
            else
                CVJobClient_NIX.CVJobClientManaged_putParamForToken(m_pCVBkpJobClient, tokenManaged);
            GC.KeepAlive(this);
        }
    }
}

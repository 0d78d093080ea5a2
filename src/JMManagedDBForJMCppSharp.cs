/*
 * Wraps one native job-manager database object behind a managed class, picking the Windows DLL
 * imports or the shared-library imports on each call through Util.IsWindows. The constructor
 * creates the native object and stores its handle. Every public method passes that handle to a
 * native entry point and converts the result. The finalizer deletes the native object. Each method
 * calls GC.KeepAlive(this) after its native call, so the finalizer cannot free the handle while
 * native code still uses it.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    public class JMManagedDBForJMCppSharp
    {
        /// <summary>
        /// Opaque pointer from createCVManageDBForJM. It is only ever handed back to the native
        /// library, and the finalizer releases it.
        /// </summary>
        IntPtr m_CVManagedDBForJM;

        public JMManagedDBForJMCppSharp()
        {
          if (Util.IsWindows()){
             this.m_CVManagedDBForJM = JMManagedDBForJM_Win.createCVManageDBForJM();
          }else{
            this.m_CVManagedDBForJM = JMManagedDBForJM_Nix.createCVManageDBForJM();
          }
        }

        /// <summary>
        /// Runs on the finalizer thread once the wrapper is unreachable and hands the stored handle
        /// to deleteCVManageDBForJM. The handle must not be used after that.
        /// </summary>
        ~JMManagedDBForJMCppSharp()
        {
          if (Util.IsWindows()){
            JMManagedDBForJM_Win.deleteCVManageDBForJM(this.m_CVManagedDBForJM);
          }else{
            JMManagedDBForJM_Nix.deleteCVManageDBForJM(this.m_CVManagedDBForJM);
          }
        }

        /// <summary>
        /// ignoreStoppedJobs becomes 1 for true and 0 for false, because the native parameter is an
        /// Int32.
        /// </summary>
        public Boolean areJobsRunningForAgentLessPolicy( UInt32 agentLessPolicyId, Boolean ignoreStoppedJobs)
        {
          Boolean retVal = false;
          if (Util.IsWindows()){

            // The three-argument import is bound to its own entry point,
            // CVManageDBForJMAreJobsRunningForAgentLessPolicy. It maps any positive native result
            // to true, and zero or a negative result to false.
            retVal = (JMManagedDBForJM_Win.CVManageDBForJMGetPriorities(this.m_CVManagedDBForJM, agentLessPolicyId, (ignoreStoppedJobs == true ? 1 : 0)) > 0 ? true : false);
          }else{
           retVal = (JMManagedDBForJM_Nix.CVManageDBForJMGetPriorities(this.m_CVManagedDBForJM, agentLessPolicyId, (ignoreStoppedJobs == true ? 1 : 0)) > 0 ? true : false);

          }
          // Keeps this wrapper reachable until the native call returns. Without it, the object
          // could be finalized during the call once the handle had been read, and the native
          // object in use would be deleted.
          GC.KeepAlive(this);
          return retVal;

        }

        /// <summary>
        /// The result comes from the ref argument, and the native return value is discarded.
        /// outValue starts at 0, so 0 is returned if the native side never writes it.
        /// </summary>
        public Int32 getPriorities(UInt32 commcellId, UInt32 clientId, UInt32 appType, Int32 inOpType)
        {
            Int32 outValue = 0;
            if (Util.IsWindows())
            {
                // Overload resolution picks the six-argument import, which is bound to the
                // CVManageDBForJMGetPriorities entry point.
                JMManagedDBForJM_Win.CVManageDBForJMGetPriorities(this.m_CVManagedDBForJM, commcellId, clientId, appType, inOpType, ref outValue);

            }else{
                JMManagedDBForJM_Nix.CVManageDBForJMGetPriorities(this.m_CVManagedDBForJM, commcellId, clientId, appType, inOpType, ref outValue);

            }
            GC.KeepAlive(this);
            return outValue;
        }

        /// <summary>
        /// Passes the three values straight through and returns the native Int32 unchanged. jobId
        /// goes as a 64-bit integer to match the import.
        /// </summary>
        public Int32 GetJmOperationType(Int32 tmSubTaskType, Int32 tmSubTaskOperationType, Int64 jobId)
        {
            int retVal = 0;
            if (Util.IsWindows()){
              retVal = JMManagedDBForJM_Win.CVManageDBForJMGetJmOperationType(this.m_CVManagedDBForJM, tmSubTaskType, tmSubTaskOperationType, jobId);
            }else{
              retVal = JMManagedDBForJM_Nix.CVManageDBForJMGetJmOperationType(this.m_CVManagedDBForJM, tmSubTaskType, tmSubTaskOperationType, jobId);
            }
            GC.KeepAlive(this);

            return retVal;
        }

        /// <summary>
        /// The native call fills the three ref arguments, and the caller's variables see the new
        /// values. The Boolean return uses default P/Invoke marshaling: a four-byte value where
        /// nonzero means true.
        /// </summary>
        public Boolean GetJobActivityLevelSettings(ref Int32 currentActivityLevel, ref Int32 highWaterMark, ref Int32 lowWaterMark)
        {
          Boolean retVal = false;
          if (Util.IsWindows()){
            retVal = JMManagedDBForJM_Win.CVManageDBForJMGetJobActivityLevelSettings(this.m_CVManagedDBForJM, ref currentActivityLevel, ref highWaterMark, ref lowWaterMark);
          }else{
            retVal = JMManagedDBForJM_Nix.CVManageDBForJMGetJobActivityLevelSettings(this.m_CVManagedDBForJM, ref currentActivityLevel, ref highWaterMark, ref lowWaterMark);
          }
          GC.KeepAlive(this);
          return retVal;
        }


        /// <summary>
        /// Non-Windows imports. Signatures must stay in step with the Windows class, because each
        /// wrapper method calls both with the same arguments.
        /// </summary>
        internal static class JMManagedDBForJM_Nix
        {
            const string libPath = "../Base64/libCVEvExternalExtern.so";

            [DllImport(libPath, EntryPoint = "createCVManageDBForJM")]
            public static extern IntPtr createCVManageDBForJM();

            [DllImport(libPath, EntryPoint = "deleteCVManageDBForJM")]
            public static extern void deleteCVManageDBForJM(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVManageDBForJMAreJobsRunningForAgentLessPolicy")]
            public static extern Int32 CVManageDBForJMGetPriorities(IntPtr obj,  UInt32  agentLessPolicyId,  Int32  ignoreStoppedJobs);

            /// <summary>
            /// Shares its managed name with the agentless-policy import. The extra arguments and
            /// the ref parameter select this overload.
            /// </summary>
            [DllImport(libPath, EntryPoint = "CVManageDBForJMGetPriorities")]
            public static extern Int32 CVManageDBForJMGetPriorities(IntPtr obj, UInt32 commcellId, UInt32 clientId, UInt32 appType, Int32 optType, ref Int32 getCombinedPriorityReturn);

   		  [DllImport(libPath, EntryPoint = "CVManageDBForJMGetJmOperationType")]
   		  public static extern Int32 CVManageDBForJMGetJmOperationType(IntPtr obj, Int32 tmSubTaskType, Int32 tmSubTaskOperationType, Int64 jobID);

            [DllImport(libPath, EntryPoint = "CVManageDBForJMGetJobActivityLevelSettings")]
            public static extern Boolean CVManageDBForJMGetJobActivityLevelSettings(IntPtr obj,  ref Int32 currentActivityLevel, ref Int32 highWaterMark, ref Int32 lowWaterMark);
        }

        /// <summary>
        /// Windows imports, with the same entry points and signatures as the other class; only the
        /// library path differs.
        /// </summary>
        internal static class JMManagedDBForJM_Win
        {
            const string libPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(libPath, EntryPoint = "createCVManageDBForJM")]
            public static extern IntPtr createCVManageDBForJM();

            [DllImport(libPath, EntryPoint = "deleteCVManageDBForJM")]
            public static extern void deleteCVManageDBForJM(IntPtr obj);

            [DllImport(libPath, EntryPoint = "CVManageDBForJMAreJobsRunningForAgentLessPolicy")]
            public static extern Int32 CVManageDBForJMGetPriorities(IntPtr obj,  UInt32  agentLessPolicyId,  Int32  ignoreStoppedJobs);

            [DllImport(libPath, EntryPoint = "CVManageDBForJMGetPriorities")]
            public static extern Int32 CVManageDBForJMGetPriorities(IntPtr obj, UInt32 commcellId, UInt32 clientId, UInt32 appType, Int32 optType, ref Int32 getCombinedPriorityReturn);

       	  [DllImport(libPath, EntryPoint = "CVManageDBForJMGetJmOperationType")]
       	  public static extern Int32 CVManageDBForJMGetJmOperationType(IntPtr obj, Int32 tmSubTaskType, Int32 tmSubTaskOperationType, Int64 jobID);

            [DllImport(libPath, EntryPoint = "CVManageDBForJMGetJobActivityLevelSettings")]
            public static extern Boolean CVManageDBForJMGetJobActivityLevelSettings(IntPtr obj,  ref Int32 currentActivityLevel, ref Int32 highWaterMark, ref Int32 lowWaterMark);
        }
    }

}

using System;

namespace EvExternalCppSharp
{
    /// <summary>
    /// Wraps one native activity-control object. Unlike the security wrapper there is no Dispose,
    /// so the native object lives until finalization.
    /// </summary>
    public class JMActivityCtrlCppSharp
    {
       private IntPtr m_JMActivityCtrlObj;
       public JMActivityCtrlCppSharp()
        {
            if (Util.IsWindows())
                m_JMActivityCtrlObj = App_EvExternal_ActivityCtrlWin.createJMActivityCtrlObj();
            else
                m_JMActivityCtrlObj = App_EvExternal_ActivityCtrlUnix.createJMActivityCtrlObj();
        }

		/// <summary>
		/// The finalizer is the only place the native object is freed. It has no guard, so it
		/// relies on running exactly once.
		/// </summary>
		~JMActivityCtrlCppSharp()
		{
			if (Util.IsWindows())
				App_EvExternal_ActivityCtrlWin.deleteJMActivityCtrlObj(m_JMActivityCtrlObj);
			else
				App_EvExternal_ActivityCtrlUnix.deleteJMActivityCtrlObj(m_JMActivityCtrlObj);
		}

		/// <summary>
		/// The native side writes its answer into isEnabled through ref. It starts at 0, so if
		/// nothing is written the activity counts as disabled.
		/// </summary>
		public bool IsServerEnabled(JMActivityCtrlCppSharp.CV_ACTIVITY_TYPE activityType)
        {
            System.Int32 isEnabled = 0;
            if (Util.IsWindows())
                App_EvExternal_ActivityCtrlWin.JMActivityCtrlIsServerEnabled(m_JMActivityCtrlObj, (Int32)activityType, ref isEnabled);
            else
                App_EvExternal_ActivityCtrlUnix.JMActivityCtrlIsServerEnabled(m_JMActivityCtrlObj, (Int32)activityType, ref isEnabled);

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return (isEnabled > 0) ? true : false;
        }

        /// <summary>
        /// Checks backup activity at subclient level. The string placeholders, the zero pointer and
        /// the trailing 1 are fixed arguments that the native signature requires.
        /// </summary>
        private bool IsBkpActivityEnabledForSubclient(int subclientId, uint clientId, int apptype)
        {
            bool ret = false;
            string s = "dummy";
            if (Util.IsWindows())
                ret = App_EvExternal_ActivityCtrlWin.JMActivityCtrlIsActivityEnabled(m_JMActivityCtrlObj,
                (int)CV_ACTIVITY_TYPE.BKPACTIVITY, (uint)clientId, apptype, s, subclientId, s,
                (IntPtr)0, (int)1) > 0 ? true : false;
            else
                ret = App_EvExternal_ActivityCtrlUnix.JMActivityCtrlIsActivityEnabled(m_JMActivityCtrlObj,
                (int)CV_ACTIVITY_TYPE.BKPACTIVITY, (uint)clientId, apptype, s, subclientId, s,
                (IntPtr)0, (int)1) > 0 ? true : false;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Restore is checked at client level, so 0 is passed where a subclient id would go.
        /// </summary>
        private bool IsRestoreActivityEnabledForClient(uint clientId, int apptype)
        {
            bool ret = false;
            string s = "dummy";
            if (Util.IsWindows())
                ret = App_EvExternal_ActivityCtrlWin.JMActivityCtrlIsActivityEnabled(m_JMActivityCtrlObj,
                (int)CV_ACTIVITY_TYPE.RSTACTIVITY, (uint)clientId, (int)apptype, s,
                0, s, (IntPtr)0, (int)1) > 0 ? true : false;
            else
                ret = App_EvExternal_ActivityCtrlUnix.JMActivityCtrlIsActivityEnabled(m_JMActivityCtrlObj,
                (int)CV_ACTIVITY_TYPE.RSTACTIVITY, (uint)clientId, (int)apptype, s,
                0, s, (IntPtr)0, (int)1) > 0 ? true : false;

            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Returns the raw native int rather than a bool, so callers must interpret the code
        /// themselves. errorMsgFinal goes in and comes back with what the native side wrote in it.
        /// </summary>
        public Int32 IsBkpActivityEnabledForEntity(Int32 subclientId, System.String subclientName, Int32 clientId, System.String clientName, Int32 apptype, ref System.String errorMsgFinal)
        {
            Int32 ret = 0;
            System.Text.StringBuilder sbErrorMsgFinal = new System.Text.StringBuilder(errorMsgFinal, 1024);
            if (Util.IsWindows())
                ret = App_EvExternal_ActivityCtrlWin.JMActivityCtrlIsBkpActivityEnabledForEntity(m_JMActivityCtrlObj, subclientId, subclientName, clientId, clientName, apptype, sbErrorMsgFinal);
            else
                ret = App_EvExternal_ActivityCtrlUnix.JMActivityCtrlIsBkpActivityEnabledForEntity(m_JMActivityCtrlObj, subclientId, subclientName, clientId, clientName, apptype, sbErrorMsgFinal);
            errorMsgFinal = sbErrorMsgFinal.ToString();
           
            // We do not want the garbage collector to delete this reference before the function is called in the 
            // C++ dll with the native object reference as a argument 
            GC.KeepAlive(this);
            return ret;		
        }

        /// <summary>
        /// Values must match the native activity type ids. ALLACTIVITY is 8, in the middle of the
        /// list rather than at either end.
        /// </summary>
        public enum CV_ACTIVITY_TYPE
        {

            BKPACTIVITY = 1,
            RSTACTIVITY = 2,
            AUXCOPYACTIVITY = 3,
            DRBACKUPACTIVITY = 4,
            ARCHPRUNEACTIVITY = 5,
            MEDRECYCLEACTIVITY = 6,
            SYNTHFULLACTIVITY = 7,
            ALLACTIVITY = 8,
            SCHEDEXPORTACTIVITY = 9,
            MEDIAINVENTORYACTIVITY = 10,
            REPORTACTIVITY = 11,
            SCHEDACTIVITY = 12,
            ARCHCHECKACTIVITY = 13,
            TAPEERASEACTIVITY = 14,
            SHELFMGMTACTIVITY = 15,
            PATCHUPDATEACTIVITY = 16,
            SELECTIVEDELETEACTIVITY = 17,
            PATCHDOWNLOADACTIVITY = 18,
            ONLINECONTENTINDEXACTIVITY = 19,
            OFFLINECONTENTINDEXACTIVITY = 20,
            INFOMGMTACTIVITY = 21
        }
    }
}

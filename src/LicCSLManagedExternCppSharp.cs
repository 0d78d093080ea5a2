/*
 * Wraps a native license-checking object. The constructor creates it, ValidateLicense passes its
 * handle along with a client and an application type and keeps the native message id, and the
 * finalizer deletes it.
 */
using System;

namespace EvExternalCppSharp
{
    public class LicCSLManagedExternCppSharp
    {
        protected IntPtr m_CVCslExtern;
        public TaskMgrEvent m_msgId;

        public LicCSLManagedExternCppSharp()
        {
          if (Util.IsWindows()){
             this.m_CVCslExtern = App_EvExternal_Win.createLicCSLManagedObj();
          }else{
             this.m_CVCslExtern = App_EvExternal_Unix.createLicCSLManagedObj();
          }
        }

        ~LicCSLManagedExternCppSharp()
        {
          if (Util.IsWindows()){
             App_EvExternal_Win.deleteLicCSLManagedObj(this.m_CVCslExtern);
          }else{
             App_EvExternal_Unix.deleteLicCSLManagedObj(this.m_CVCslExtern);
          }
        }

        public bool ValidateLicense(int clientId, int appType)
        {
          int msgId = 0;
          bool retVal;
          if (Util.IsWindows()){
             retVal = App_EvExternal_Win.CVCsl_ValidateLicense(this.m_CVCslExtern, clientId, appType, ref msgId) > 0;
         }else{
             retVal = App_EvExternal_Unix.CVCsl_ValidateLicense(this.m_CVCslExtern, clientId, appType, ref msgId) > 0;
         }
          GC.KeepAlive(this);
          // The message id is cast to TaskMgrEvent and stored even when validation fails. Each
          // call overwrites it, so callers should read m_msgId right after the call.
          m_msgId = (TaskMgrEvent)msgId;
          return  retVal;
        }
    }
}

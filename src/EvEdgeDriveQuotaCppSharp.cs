/*
 * Wraps a native quota object, created through P/Invoke for a subclient id, in a library loaded
 * from a relative path. The constructor creates the native object and the finalizer deletes it, so
 * its lifetime follows garbage collection of the wrapper. Both query methods pass the stored
 * handle and turn a positive native result into true. They keep the wrapper alive until the native
 * call has returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class EvEdgeDriveQuotaCppSharp
    {
        private const string libPath = "..\\Base\\CVEvExternalExtern.dll";
        IntPtr m_EvEdgeDriveQuotaObj;

        [DllImport(libPath)]
        public static extern IntPtr createEvEdgeDriveQuotaObj(int subclientId);
        [DllImport(libPath)]
        public static extern void deleteEvEdgeDriveQuotaObj(IntPtr obj);
        [DllImport(libPath)]
        public static extern int evEdgeDriveQuotaGetQuotaLimit(IntPtr obj, ref Int64 quotaLimitInBytes);
        [DllImport(libPath)]
        public static extern int evQuotaValidateQuotaUsage(IntPtr obj, ref int errorCode, StringBuilder errorString, uint errorStringSize, Int64 quotaLimitInBytes, Int64 spaceConsumedInBytes, Int64 objectSizeInBytes);
         public EvEdgeDriveQuotaCppSharp(int subclientId)
        {
            m_EvEdgeDriveQuotaObj = createEvEdgeDriveQuotaObj(subclientId);
        }

        ~EvEdgeDriveQuotaCppSharp()
        {
            deleteEvEdgeDriveQuotaObj(m_EvEdgeDriveQuotaObj);
        }
         
        public bool getQuotaLimit(ref Int64 allowedLimit)
        {
            bool returnedVale = false;
            // Example: a native return of 1 gives true with allowedLimit filled through ref; 0 or
            // -1 gives false.
            returnedVale = (evEdgeDriveQuotaGetQuotaLimit(m_EvEdgeDriveQuotaObj, ref allowedLimit) <= 0) ? false : true;
            GC.KeepAlive(this);
            return returnedVale;
         }

        private bool HasSpaceOnDrive(Int64 quotaLimitInBytes, Int64
        spaceConsumedInBytes, Int64 objectSizeInBytes, ref int errorCode, ref string errorString)
        {
            // The 1024 passed below is this buffer's capacity, telling the native side how much
            // message text it may write.
            StringBuilder errorMsg = new StringBuilder(1024);
            int res = evQuotaValidateQuotaUsage(m_EvEdgeDriveQuotaObj, ref errorCode, errorMsg, 1024, 
             quotaLimitInBytes, spaceConsumedInBytes, objectSizeInBytes);
            GC.KeepAlive(this);
            errorString = errorMsg.ToString();
            return (res <= 0) ? false : true;
        }
    }
}

/*
 * Binds two families of native objects, an activity-control object and a license object, each in a
 * Unix class and a Windows class with identical signatures. Each family follows a handle pattern:
 * create returns an IntPtr, the other calls take that IntPtr as obj, and delete takes it when the
 * caller is done. The managed side never inspects the handle and only carries it between calls.
 * Status comes back as int, with further answers written through ref arguments or a StringBuilder
 * buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    static class App_EvExternal_ActivityCtrlUnix
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        [DllImport(libPath, EntryPoint = "createJMActivityCtrlObj")]
        extern public static IntPtr createJMActivityCtrlObj();

        [DllImport(libPath, EntryPoint = "deleteJMActivityCtrlObj")]
        extern public static void deleteJMActivityCtrlObj(IntPtr obj);

        /// <summary>
        /// bStatus is written by the native side, separately from the int the call returns.
        /// </summary>
        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsServerEnabled")]
        extern public static int JMActivityCtrlIsServerEnabled(IntPtr obj, int activity, ref int bStatus);

        /// <summary>
        /// messageContainerObj is another native handle passed through unchanged. clientId is
        /// unsigned here, while the other calls take int ids.
        /// </summary>
        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsActivityEnabled")]
        extern public static int JMActivityCtrlIsActivityEnabled(IntPtr obj, int type, uint clientId, int appType, string clientName, int appId, string subclientName, IntPtr messageContainerObj, int instanceID);

        /// <summary>
        /// errorMsgFinal is a buffer the native side writes its error message into.
        /// </summary>
        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsBkpActivityEnabledForEntity")]
        extern public static int JMActivityCtrlIsBkpActivityEnabledForEntity(IntPtr obj, int subclientId, string subclientName, int clientId, string clientName, int apptype, System.Text.StringBuilder errorMsgFinal);
    }


    static class App_EvExternal_ActivityCtrlWin
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";
        [DllImport(libPath, EntryPoint = "createJMActivityCtrlObj")]
        extern public static IntPtr createJMActivityCtrlObj();

        [DllImport(libPath, EntryPoint = "deleteJMActivityCtrlObj")]
        extern public static void deleteJMActivityCtrlObj(IntPtr obj);

        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsServerEnabled")]
        extern public static int JMActivityCtrlIsServerEnabled(IntPtr obj, int activity, ref int bStatus);

        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsActivityEnabled")]
        extern public static int JMActivityCtrlIsActivityEnabled(IntPtr obj, int type, uint clientId, int appType, string clientName, int appId, string subclientName, IntPtr messageContainerObj, int instanceID);

        /// <summary>
        /// A StringBuilder is marshaled as a buffer sized to its current capacity, and no length
        /// argument goes with it, so the caller sets the capacity before the call.
        /// </summary>
        [DllImport(libPath, EntryPoint = "JMActivityCtrlIsBkpActivityEnabledForEntity")]
        extern public static int JMActivityCtrlIsBkpActivityEnabledForEntity(IntPtr obj, int subclientId, string subclientName, int clientId, string clientName, int apptype, System.Text.StringBuilder errorMsgFinal);
    }


    static class App_EvExternal_Unix
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        [DllImport(libPath, EntryPoint = "createLicCSLManagedObj")]
        extern public static IntPtr createLicCSLManagedObj();

        [DllImport(libPath, EntryPoint = "deleteLicCSLManagedObj")]
        extern public static void deleteLicCSLManagedObj(IntPtr obj);

        /// <summary>
        /// msgId is passed by reference so the native side can write a message id back along with
        /// the int result.
        /// </summary>
        [DllImport(libPath, EntryPoint = "CVCsl_ValidateLicense")]
        extern public static int CVCsl_ValidateLicense(IntPtr obj, int clientId, int appType, ref int msgId);
    }



    static class App_EvExternal_Win
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";

        [DllImport(libPath, EntryPoint = "createLicCSLManagedObj")]
        extern public static IntPtr createLicCSLManagedObj();

        [DllImport(libPath, EntryPoint = "deleteLicCSLManagedObj")]
        extern public static void deleteLicCSLManagedObj(IntPtr obj);

        [DllImport(libPath, EntryPoint = "CVCsl_ValidateLicense")]
        extern public static int CVCsl_ValidateLicense(IntPtr obj, int clientId, int appType, ref int msgId);
    }
}

/*
 * Performs a login through a native RADIUS call. It sends the username and password and collects a
 * user id, a user GUID, a reply message and a RADIUS code through fixed-size buffers and ref
 * parameters. The native Int32 result is returned unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class RadiusManagedCppSharp
    {
        public Int32 RadiusLogin(string username, string password, out Int32 userId, 
                                        out string userGuid, out string reply_message, out Int32 radiusCode)
        {
            // userId and radiusCode must be definitely assigned before they can be passed by ref,
            // so both start at 0. The native call may then overwrite them.
            radiusCode = userId = 0;

            userGuid = reply_message = String.Empty;

            // The GUID buffer holds 1024 characters and the message buffer 4096. Each size is
            // passed with its buffer so the native side can bound its writes.
            uint userGuidSize = 1024;
            StringBuilder userGuidPtr = new StringBuilder((int)userGuidSize);
            uint msgSize = 4096;
            StringBuilder reply_messagePtr = new StringBuilder((int)msgSize);

            Int32 retVal = -1;
            if (Util.IsWindows())
            {
                retVal = RadiusManagedCppSharp_Win.radiusLogin(new StringBuilder(username), new StringBuilder(password), ref userId, userGuidPtr, userGuidSize, reply_messagePtr, msgSize, ref radiusCode);
            }
            else
            {
                retVal = RadiusManagedCppSharp_Nix.radiusLogin(new StringBuilder(username), new StringBuilder(password), ref userId, userGuidPtr, userGuidSize, reply_messagePtr, msgSize, ref radiusCode);
            }

            // Both strings are copied out regardless of retVal, so after a failure they hold
            // whatever the native side wrote.
            userGuid = userGuidPtr.ToString();
            reply_message = reply_messagePtr.ToString();
            return retVal;

        }

        /// <summary>
        /// username and password have no MarshalAs attribute, so they use default StringBuilder
        /// marshaling rather than the explicit LPStr of the output buffers.
        /// </summary>
        internal static class RadiusManagedCppSharp_Nix
        {
            private const string Nix_CvEvExternalExternLibPath = "../Base64/libCVEvExternalExtern.so";

            [DllImport(Nix_CvEvExternalExternLibPath, EntryPoint = "radiusLogin")]
            public static extern Int32 radiusLogin(
                StringBuilder username,
                StringBuilder password,
                ref Int32 userId,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userGuid,
                UInt32 userGuidMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder reply_message,
                UInt32 reply_messageMaxBufferSize,
                ref Int32 radiusCode);
        }

        internal static class RadiusManagedCppSharp_Win
        {
            private const string Win_CvEvExternalExternLibPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(Win_CvEvExternalExternLibPath, EntryPoint = "radiusLogin")]
            public static extern Int32 radiusLogin(
                StringBuilder username,
                StringBuilder password,
                ref Int32 userId,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userGuid,
                UInt32 userGuidMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder reply_message,
                UInt32 reply_messageMaxBufferSize,
                ref Int32 radiusCode);
        }

    }
}

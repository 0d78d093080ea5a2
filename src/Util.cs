/*
 * Supplies the platform check that selects between Windows and Unix bindings, plus UTF-8
 * conversions for strings crossing to and from native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    class Util
    {
        // This function checks the current OS  
        public static bool IsWindows()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
        }

        internal static string UTF8PtrToManagedStr(IntPtr sPtr, uint size)
        {
            byte[] buffer = new byte[size];
            Marshal.Copy(sPtr, buffer, 0, (int)size);
            string str = Encoding.UTF8.GetString(buffer);

            return str;
        }

        internal static byte[] ManagedStrToUTF8ByteArray(string str)
        {
            int count = Encoding.UTF8.GetByteCount(str);
            // Allocating one byte more than the encoded length leaves a final zero byte. For
            // example, "héllo" encodes to 6 bytes, so the array has 7 and index 6 stays 0.
            byte[] buffer = new byte[count + 1];
            Encoding.UTF8.GetBytes(str, 0, str.Length, buffer, 0);

            return buffer;
        }
    }
}

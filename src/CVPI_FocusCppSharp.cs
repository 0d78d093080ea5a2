/*
 * Reads and writes a native focus value that holds an instance name. CVPI_DataBaseCppSharp fetches
 * it through getFocus before each of its reads. Both static methods choose the Windows DLL or the
 * Unix shared object through Util.IsWindows and keep no managed state of their own.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class CVPI_FocusCppSharp
    {
        public static void setFocus(string instanceName)
        {
            if (Util.IsWindows())
                CVPI_Focus_Win.setInstanceFocusForManaged(instanceName);
            else
                CVPI_Focus_Nix.setInstanceFocusForManaged(instanceName);
        }

        public static String getFocus()
        {
            // A name longer than this 1024-character buffer would need the capacity and the 1024u
            // size argument raised together.
            StringBuilder instanceName = new StringBuilder(1024);
            if (Util.IsWindows())
                CVPI_Focus_Win.getInstanceFocusForManaged(instanceName, 1024u);
            else
                CVPI_Focus_Nix.getInstanceFocusForManaged(instanceName, 1024u);
            return instanceName.ToString();
        }
        internal static class CVPI_Focus_Nix
        {
            const string libPath = @"../Base64/libQuavaVikExtern.so";
            /// <summary>
            /// The EntryPoint is spelled out and matches the method name, so renaming the managed
            /// method does not break the binding.
            /// </summary>
            [DllImport(libPath, CharSet = CharSet.Ansi, EntryPoint = "setInstanceFocusForManaged", CallingConvention = CallingConvention.StdCall)]
            public static extern void setInstanceFocusForManaged(string instanceName);

            [DllImport(libPath, CharSet = CharSet.Ansi, EntryPoint = "getInstanceFocusForManaged", CallingConvention = CallingConvention.StdCall)]
            public static extern void getInstanceFocusForManaged(StringBuilder instanceName, uint instanceNameSize);
        };
        internal static class CVPI_Focus_Win
        {
            const string libPath = @"..\Base\QuavaVikExtern.dll";
            /// <summary>
            /// This binds the same exported entry as the Unix class, so setFocus behaves the same
            /// way on both platforms.
            /// </summary>
            [DllImport(libPath, CharSet = CharSet.Ansi, EntryPoint = "setInstanceFocusForManaged", CallingConvention = CallingConvention.StdCall)]
            public static extern void setInstanceFocusForManaged(string instanceName);

            [DllImport(libPath, CharSet = CharSet.Ansi, EntryPoint = "getInstanceFocusForManaged", CallingConvention = CallingConvention.StdCall)]
            public static extern void getInstanceFocusForManaged(StringBuilder instanceName, uint instanceNameSize);
        };
    };
}

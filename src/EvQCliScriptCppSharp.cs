/*
 * Wraps one object owned by a native library. The constructor creates it and keeps the returned
 * pointer, each public method passes that pointer to the export of the same name, and Dispose or
 * the finalizer deletes it. Every call picks the Windows or the other library through
 * Util.IsWindows(). Native int results become bool by testing for a value above zero, and string
 * results are read from 1024-character buffers that the native code fills. Each method calls
 * GC.KeepAlive(this) after the native call so the wrapper stays reachable until the call returns.
 */
using System;
using System.Runtime.InteropServices;
namespace EvExternalCppSharp
{
    public class EvQCliScriptCppSharp
    {
        /// <summary>
        /// Created in the constructor and freed by Dispose or the finalizer; after that it must not
        /// be used again.
        /// </summary>
        private IntPtr m_EvQCliScriptObj;
        /// <summary>
        /// Read and set only by Dispose, so a second Dispose call skips the native delete.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// The three arguments go to the native create function unchanged, and whatever pointer it
        /// returns is stored as is.
        /// </summary>
        public EvQCliScriptCppSharp(string batchFileName, int flags,
        int overwriteFile)
        {
            if (Util.IsWindows())
                m_EvQCliScriptObj = EvQCliScript_WIN.createEvQCliScript(batchFileName, flags, overwriteFile);
            else
                m_EvQCliScriptObj = EvQCliScript_NIX.createEvQCliScript(batchFileName, flags, overwriteFile);
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization; it
        /// releases the native object of a wrapper dropped without disposal.
        /// </summary>
        ~EvQCliScriptCppSharp()
        {
            if (Util.IsWindows())
                EvQCliScript_WIN.deleteEvQCliScript(m_EvQCliScriptObj);
            else
                EvQCliScript_NIX.deleteEvQCliScript(m_EvQCliScriptObj);
        }
        /// <summary>
        /// Returns true only when the native call returns a positive number: 1 gives true, while 0
        /// or -1 give false.
        /// </summary>
        public bool SetDestClientInfo(int destClientId, string destClientName)
        {
            bool returnVal=false;
            if (Util.IsWindows())
                returnVal= (EvQCliScript_WIN.evQCliScriptSetDestClientInfo(m_EvQCliScriptObj, destClientId, destClientName) > 0) ? true : false;
            else
                returnVal= (EvQCliScript_NIX.evQCliScriptSetDestClientInfo(m_EvQCliScriptObj, destClientId, destClientName) > 0) ? true : false;
            // Without this, the runtime may treat the wrapper as unreachable once the handle field
            // has been read. The finalizer could then delete the native object on another thread
            // while the native call is still using it.
            GC.KeepAlive(this);
            return returnVal;
        }

        /// <summary>
        /// Strings, including the password, are marshalled by the default P/Invoke rules, and the
        /// result follows the same above-zero test as SetDestClientInfo. When it returns false,
        /// GetLastError is the way to read the native object's error text.
        /// </summary>
        public bool GenerateScript(string xmlStr, int userId,
        string userName, string password)
        {
            bool returnVal=false;
            if (Util.IsWindows())
                returnVal= (EvQCliScript_WIN.evQCliScriptGenerateScript(m_EvQCliScriptObj, xmlStr, userId, userName, password) > 0) ? true : false;
            else
                returnVal= (EvQCliScript_NIX.evQCliScriptGenerateScript(m_EvQCliScriptObj, xmlStr, userId, userName, password) > 0) ? true : false;
            GC.KeepAlive(this);
            return returnVal;
        }

        /// <summary>
        /// The StringBuilder is passed as a writable buffer together with its size, so the native
        /// function knows how much it may write; the returned string is whatever text it left
        /// there.
        /// </summary>
        public string GetInputFileName()
        {
            // One constant supplies both the buffer capacity and the size passed to native code,
            // so the two always agree. The cast to int is needed because the StringBuilder
            // constructor takes an int.
            const uint fileNameSize=1024;
            System.Text.StringBuilder fileName= new System.Text.StringBuilder((int)fileNameSize);
            if (Util.IsWindows())
                EvQCliScript_WIN.evQCliScriptGetInputFileName(m_EvQCliScriptObj, fileName, fileNameSize);
            else
                EvQCliScript_NIX.evQCliScriptGetInputFileName(m_EvQCliScriptObj, fileName, fileNameSize);
            GC.KeepAlive(this);
            return fileName.ToString();
        }

        /// <summary>
        /// Same buffer pattern as GetInputFileName, with its own 1024-character limit.
        /// </summary>
        public string GetLastError()
        {
            const uint lastErorSize=1024;
            System.Text.StringBuilder lastError= new System.Text.StringBuilder((int)lastErorSize);
            if (Util.IsWindows())
                EvQCliScript_WIN.evQCliScriptGetLastError(m_EvQCliScriptObj, lastError, lastErorSize);
            else
                EvQCliScript_NIX.evQCliScriptGetLastError(m_EvQCliScriptObj, lastError, lastErorSize);
            GC.KeepAlive(this);
            return lastError.ToString();
        }

        /// <summary>
        /// Reduces the native int to bool with the same above-zero test, so any zero or negative
        /// return reads as false; IsDirectory does the same.
        /// </summary>
        public bool FileExists()
        {
            bool returnVal=false;
            if (Util.IsWindows())
                returnVal=(EvQCliScript_WIN.evQCliScriptFileExists(m_EvQCliScriptObj) > 0) ? true : false;
            else
                returnVal=(EvQCliScript_NIX.evQCliScriptFileExists(m_EvQCliScriptObj) > 0) ? true : false;
            GC.KeepAlive(this);
            return returnVal;
        }

        public bool IsDirectory()
        {
            bool returnVal=false;
            if (Util.IsWindows())
                returnVal=(EvQCliScript_WIN.evQCliScriptIsDirectory(m_EvQCliScriptObj) > 0) ? true : false;
            else
                returnVal=(EvQCliScript_NIX.evQCliScriptIsDirectory(m_EvQCliScriptObj) > 0) ? true : false;
            GC.KeepAlive(this);
            return returnVal;
        }
        /// <summary>
        /// Has no return value, so nothing here reports whether the native side accepted the mode;
        /// the int is forwarded unchanged.
        /// </summary>
        public void SetUserAuthenticationMode(int UserAuthenticationModeArg)
        {
            if (Util.IsWindows())
                EvQCliScript_WIN.evQCliScriptSetUserAuthenticationMode(m_EvQCliScriptObj, UserAuthenticationModeArg);
            else
                EvQCliScript_NIX.evQCliScriptSetUserAuthenticationMode(m_EvQCliScriptObj, UserAuthenticationModeArg);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Deletes the native object at most once and suppresses the finalizer.
        /// </summary>
        public void Dispose()
        {
            if (!isDisposed)
            {
                if (Util.IsWindows())
                    EvQCliScript_WIN.deleteEvQCliScript(m_EvQCliScriptObj);
                else
                    EvQCliScript_NIX.deleteEvQCliScript(m_EvQCliScriptObj);
                // Set only after the delete call returns, so if that call throws, the flag stays
                // false.
                isDisposed = true;
            }
            // Called even on a repeat Dispose; it stops the finalizer from deleting the same
            // pointer a second time.
            GC.SuppressFinalize(this);
        }

        /// <Summary>
        /// These classes are wrappers to P/Invoke the functions in the native library. 
        /// These need to be in a sepearte class due to the decoration required to specify the correct
        /// calling conventions.
        /// EvQCliScript_NIX  - Provides the extern definitions to call these C functions for NIX.
        /// EvQCliScript_WIN  - Provides the extern definitions to call these C functions for Windows.
        /// </Summary>
        internal static class EvQCliScript_NIX
        {
            /// <summary>
            /// Each platform class holds its own library path. Every DllImport in it names that
            /// path and an EntryPoint equal to the method name, so renaming a C# method still binds
            /// it to the same native export.
            /// </summary>
            private const string libPath="../Base64/libCVEvExternalExtern.so";
            [DllImport(libPath, EntryPoint = "createEvQCliScript")]
            public static extern IntPtr createEvQCliScript(string batchFileName,
            int flags, int overwriteFile);

            [DllImport(libPath, EntryPoint = "deleteEvQCliScript")]
            public static extern void deleteEvQCliScript(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptSetDestClientInfo")]
            public static extern int evQCliScriptSetDestClientInfo(IntPtr obj,
            int destClientId, string destClientName);

            [DllImport(libPath, EntryPoint = "evQCliScriptGenerateScript")]
            public static extern int evQCliScriptGenerateScript(IntPtr obj,
            string xmlStr, int userId, string userName, string password);

            /// <summary>
            /// A StringBuilder parameter is marshalled as a buffer the native function writes into,
            /// and its text is copied back when the call returns.
            /// </summary>
            [DllImport(libPath, EntryPoint = "evQCliScriptGetInputFileName")]
            public static extern void evQCliScriptGetInputFileName(IntPtr obj,
            System.Text.StringBuilder fileName,uint fileNameSize);

            [DllImport(libPath, EntryPoint = "evQCliScriptGetLastError")]
            public static extern void evQCliScriptGetLastError(IntPtr obj,
            System.Text.StringBuilder lastError, uint lastErorSize);

            [DllImport(libPath, EntryPoint = "evQCliScriptFileExists")]
            public static extern int evQCliScriptFileExists(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptIsDirectory")]
            public static extern int evQCliScriptIsDirectory(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptSetUserAuthenticationMode")]
            public static extern void evQCliScriptSetUserAuthenticationMode(IntPtr obj,
                int UserAuthenticationModeArg);
        }

        /// <summary>
        /// Declares the same nine functions with the same signatures as EvQCliScript_NIX, because
        /// the wrapper calls both through identical argument lists; a change to one signature needs
        /// the same change in the other.
        /// </summary>
        internal static class EvQCliScript_WIN
        {
            private const string libPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(libPath, EntryPoint = "createEvQCliScript")]
            public static extern IntPtr createEvQCliScript(string batchFileName,
            int flags, int overwriteFile);

            [DllImport(libPath, EntryPoint = "deleteEvQCliScript")]
            public static extern void deleteEvQCliScript(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptSetDestClientInfo")]
            public static extern int evQCliScriptSetDestClientInfo(IntPtr obj,
            int destClientId, string destClientName);

            [DllImport(libPath, EntryPoint = "evQCliScriptGenerateScript")]
            public static extern int evQCliScriptGenerateScript(IntPtr obj,
            string xmlStr, int userId, string userName, string password);

            [DllImport(libPath, EntryPoint = "evQCliScriptGetInputFileName")]
            public static extern void evQCliScriptGetInputFileName(IntPtr obj,
            System.Text.StringBuilder fileName,uint fileNameSize);

            [DllImport(libPath, EntryPoint = "evQCliScriptGetLastError")]
            public static extern void evQCliScriptGetLastError(IntPtr obj,
            System.Text.StringBuilder lastError, uint lastErorSize);

            [DllImport(libPath, EntryPoint = "evQCliScriptFileExists")]
            public static extern int evQCliScriptFileExists(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptIsDirectory")]
            public static extern int evQCliScriptIsDirectory(IntPtr obj);

            [DllImport(libPath, EntryPoint = "evQCliScriptSetUserAuthenticationMode")]
            public static extern void evQCliScriptSetUserAuthenticationMode(IntPtr obj,
                int UserAuthenticationModeArg);
        }
    }
}

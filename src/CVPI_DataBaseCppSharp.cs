/*
 * Wraps a native database-settings object from an external library and reads connection values out
 * of it, picking the Windows DLL or the Unix shared object on every call through Util.IsWindows.
 * The constructor creates the native object and the finalizer deletes it, so the handle lives
 * exactly as long as the managed wrapper. Each getter first pushes the string returned by
 * CVPI_FocusCppSharp.getFocus into the native object, then reads one value, either into a
 * 1024-character buffer or as an integer code. The value a getter returns therefore depends on the
 * focus in effect at the moment of the call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class CVPI_DataBaseCppSharp
    {
        private IntPtr m_CVPI_DataBaseObj;//此结构体通过Extern接口由unmanaged代码创建，使用结束后也自动销毁。
        /// <summary>
        /// The handle is assigned only here, so every getter and the finalizer work on this one
        /// native object for the wrapper's whole life.
        /// </summary>
        public CVPI_DataBaseCppSharp()
        {
            if (Util.IsWindows())
                m_CVPI_DataBaseObj = CVPI_DB_Win.createCVPIDataBaseObj();
            else
                m_CVPI_DataBaseObj = CVPI_DB_Nix.createCVPIDataBaseObj();
        }
        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector chooses. The GC.KeepAlive
        /// calls in the getters stop it from running while a native call is still using the handle.
        /// </summary>
        ~CVPI_DataBaseCppSharp()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.deleteCVPIDataBaseObj(m_CVPI_DataBaseObj);
            else
                CVPI_DB_Nix.deleteCVPIDataBaseObj(m_CVPI_DataBaseObj);
        }
        /// <summary>
        /// Returns the instance name the native object reports after it has been given the current
        /// focus. Focus must be set first, because the read that follows depends on it.
        /// </summary>
        public string getInstance()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());

            // The capacity here and the 1024u passed as the size argument describe the same
            // buffer, so they must be changed together. StringBuilder marshalling gives the native
            // side a buffer of this capacity.
            StringBuilder instanceName = new StringBuilder(1024);
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseGetInstance(m_CVPI_DataBaseObj, instanceName, 1024u);
            else
                CVPI_DB_Nix.cvpiDataBaseGetInstance(m_CVPI_DataBaseObj, instanceName, 1024u);
            // This keeps the wrapper reachable until the native calls have returned. Without it,
            // the object could be finalized after its last field read, and the native object would
            // be deleted during the call.
            System.GC.KeepAlive(this);
            // ANSI StringBuilder marshalling copies back the characters up to the terminating null
            // written by the native call, so an empty native value gives an empty string.
            return instanceName.ToString();
        }

        /// <summary>
        /// This uses the same focus-then-read sequence as getInstance, but reads the SQL user name
        /// into a 1024-character buffer.
        /// </summary>
        public string getSQLUserName()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());

            // 分配足够大的缓冲区来存储用户名
            StringBuilder userName = new StringBuilder(1024);

            // 调用CVPI_DataBase的方法来获得用户名
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseGetSqlUserName(m_CVPI_DataBaseObj, userName, 1024u);
            else
                CVPI_DB_Nix.cvpiDataBaseGetSqlUserName(m_CVPI_DataBaseObj, userName, 1024u);
            System.GC.KeepAlive(this);
            return userName.ToString();
        }

        /// <summary>
        /// This uses the same sequence again, reading the SQL password into a 1024-character buffer
        /// and returning it as a managed string.
        /// </summary>
        public string getSQLPassword()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());

            // 分配足够大的缓冲区来存储密码
            StringBuilder userName = new StringBuilder(1024);

            // 调用CVPI_DataBase的方法来获得密码
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseGetSqlPassword(m_CVPI_DataBaseObj, userName, 1024u);
            else
                CVPI_DB_Nix.cvpiDataBaseGetSqlPassword(m_CVPI_DataBaseObj, userName, 1024u);
            System.GC.KeepAlive(this);
            return userName.ToString();
        }

        /// <summary>
        /// Only an authentication-type code of exactly 1 yields true. Any other code, for example 0
        /// or 2, yields false.
        /// </summary>
        public bool isWindowsAuthentication()
        {
            // This starts as false, and one of the two platform branches below always overwrites
            // it.
            bool isWindowsAuth = false;

            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            // 调用CVPI_DataBase的方法来检查是否是Windows认证
            if (Util.IsWindows())
                isWindowsAuth = (1UL == CVPI_DB_Win.cvpiDataBaseGetSQLAuthenticationType(m_CVPI_DataBaseObj));
            else
                isWindowsAuth = (1UL == CVPI_DB_Nix.cvpiDataBaseGetSQLAuthenticationType(m_CVPI_DataBaseObj));
            System.GC.KeepAlive(this);
            return isWindowsAuth;
        }
        /// <summary>
        /// This reads the execution account's user name with the same focus-then-read sequence and
        /// buffer size as getSQLUserName.
        /// </summary>
        public string getSQLExecUserName()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());

            // 分配足够大的缓冲区来存储用户名
            StringBuilder userName = new StringBuilder(1024);

            // 调用CVPI_DataBase的方法来获得用户名
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseGetSqlExecUserName(m_CVPI_DataBaseObj, userName, 1024u);
            else
                CVPI_DB_Nix.cvpiDataBaseGetSqlExecUserName(m_CVPI_DataBaseObj, userName, 1024u);
            System.GC.KeepAlive(this);
            return userName.ToString();
        }

        /// <summary>
        /// This reads the execution account's password with the same focus-then-read sequence and
        /// buffer size as getSQLPassword.
        /// </summary>
        public string getSQLExecPassword()
        {
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());
            else
                CVPI_DB_Nix.cvpiDataBaseSetFocus(m_CVPI_DataBaseObj, CVPI_FocusCppSharp.getFocus());

            // 分配足够大的缓冲区来存储密码
            StringBuilder userName = new StringBuilder(1024);

            // 调用CVPI_DataBase的方法来获得密码
            if (Util.IsWindows())
                CVPI_DB_Win.cvpiDataBaseGetSqlExecPassword(m_CVPI_DataBaseObj, userName, 1024u);
            else
                CVPI_DB_Nix.cvpiDataBaseGetSqlExecPassword(m_CVPI_DataBaseObj, userName, 1024u);
            System.GC.KeepAlive(this);
            return userName.ToString();
        }

        /// <summary>
        /// These are P/Invoke bindings to the Unix shared object. They must keep the same names and
        /// signatures as CVPI_DB_Win, because the wrapper calls one class or the other with
        /// identical arguments.
        /// </summary>
        internal static class CVPI_DB_Nix
        {
            /// <summary>
            /// This path is relative, so where the library is found depends on how the runtime
            /// resolves relative library paths from the running process.
            /// </summary>
            private const string libPath = @"../Base64/libQuavaVikExtern.so";

            // Method to create within CVPI_DataBase
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern IntPtr createCVPIDataBaseObj();

            /// <summary>
            /// This frees the native object that createCVPIDataBaseObj returned. The wrapper calls
            /// it only from its finalizer, once per handle.
            /// </summary>
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void deleteCVPIDataBaseObj(IntPtr obj);

            /// <summary>
            /// The int result is discarded by every caller in the wrapper, so a focus that is
            /// rejected is not seen on the managed side.
            /// </summary>
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int cvpiDataBaseSetFocus(IntPtr obj, string focus);

            /// <summary>
            /// The native side receives the caller's buffer and its size in characters, and it
            /// fills the buffer with the instance name.
            /// </summary>
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetInstance(IntPtr obj, StringBuilder instanceName, uint instanceNameSize);

            // Method to retrieve SQL user name
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlUserName(IntPtr obj, StringBuilder userName, uint userNameSize);

            // Method to retrieve SQL user password
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlPassword(IntPtr obj, StringBuilder passWord, uint passWordSize);

            // Method to retrieve authentication type
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern UInt64 cvpiDataBaseGetSQLAuthenticationType(IntPtr obj);

            /// <summary>
            /// This has the same buffer-and-size shape as cvpiDataBaseGetSqlUserName, but it
            /// targets the execution account.
            /// </summary>
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlExecUserName(IntPtr obj, StringBuilder userName, uint userNameSize);

            // Method to retrieve SQL user password
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlExecPassword(IntPtr obj, StringBuilder passWord, uint passWordSize);
        }
        /// <summary>
        /// These are the Windows counterparts of the CVPI_DB_Nix bindings, bound to the DLL with
        /// the same calling convention and ANSI marshalling.
        /// </summary>
        internal static class CVPI_DB_Win
        {
            /// <summary>
            /// This path uses a backslash separator and a different directory from the Unix path.
            /// Each one is used only on its own platform.
            /// </summary>
            private const string libPath = @"..\Base\QuavaVikExtern.dll";

            // Method to create within CVPI_DataBase
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern IntPtr createCVPIDataBaseObj();

            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void deleteCVPIDataBaseObj(IntPtr obj);

            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int cvpiDataBaseSetFocus(IntPtr obj, string focus);

            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetInstance(IntPtr obj, StringBuilder instanceName, uint instanceNameSize);

            // Method to retrieve SQL user name
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlUserName(IntPtr obj, StringBuilder userName, uint userNameSize);

            // Method to retrieve SQL user password
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlPassword(IntPtr obj, StringBuilder passWord, uint passWordSize);

            // Method to retrieve authentication type
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern UInt64 cvpiDataBaseGetSQLAuthenticationType(IntPtr obj);

            /// <summary>
            /// This has the same buffer-and-size shape as cvpiDataBaseGetSqlUserName, but it
            /// targets the execution account.
            /// </summary>
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlExecUserName(IntPtr obj, StringBuilder userName, uint userNameSize);
            // Method to retrieve SQL user password
            [DllImport(libPath, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern void cvpiDataBaseGetSqlExecPassword(IntPtr obj, StringBuilder passWord, uint passWordSize);
        }
    }
}

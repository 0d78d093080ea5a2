/*
 * Calls a native library to set entity security and to authenticate and link an account, picking
 * the Windows or Unix import class on every call. Each instance keeps a user id, a locale id and a
 * continue-on-error flag from construction and forwards them to the three security calls but not
 * to the authentication call. Every public method allocates a 1024-capacity StringBuilder as an
 * output buffer, lets the native function fill it, copies its text into the caller's ref string
 * and returns the native result code unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    public class EntityPropertiespManagedCppSharp
    {
        /// <summary>
        /// Per-instance context appended to every security call; nothing changes these after
        /// construction.
        /// </summary>
        private long m_inUserId;
        private long m_inLocaleId;
        private bool m_inContinueOnError;

        /// <summary>
        /// Leaves the context at zero ids and stop-on-error, which is what the native calls receive
        /// unless the other constructor is used.
        /// </summary>
        public EntityPropertiespManagedCppSharp()
        {
            m_inUserId = 0;
            m_inLocaleId = 0;
            m_inContinueOnError = false;
        }

        public EntityPropertiespManagedCppSharp(long inUserId, long inLocaleId, bool inContinueOnError)
        {
            m_inUserId = inUserId;
            m_inLocaleId = inLocaleId;
            m_inContinueOnError = inContinueOnError;
        }

        /// <summary>
        /// Sends the entity name with its database and GUI security strings; the reply text lands
        /// in strResponse and the return value is whatever the native function reports.
        /// </summary>
        public long setSecurity(string _strEntity, string _strSecurityDataDB, string _strSecurityDataGui, ref string strResponse)
        {
            // The same number sizes the buffer and is passed as size, so the native side is told
            // the buffer's capacity; change both together.
            int size = 1024;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(size);
            long res = 0;

            // The Win and Unix classes declare matching signatures and differ only in library
            // path, so the branch changes which binary is loaded, not the arguments.
            if (Util.IsWindows())
                res = App_EvExternal_Win.EntityPropertiespManaged_setSecurityWithString(_strEntity, _strSecurityDataDB, _strSecurityDataGui, sb, size, m_inUserId, m_inLocaleId, m_inContinueOnError);
            else
                res = App_EvExternal_Unix.EntityPropertiespManaged_setSecurityWithString(_strEntity, _strSecurityDataDB, _strSecurityDataGui, sb, size, m_inUserId, m_inLocaleId, m_inContinueOnError);

            // strResponse is overwritten on every call whatever res is, so callers should check
            // res before trusting the text.
            strResponse = sb.ToString();
            return res;
        }

        /// <summary>
        /// Targets an entity by numeric type and id instead of by name and passes a single GUI
        /// association string plus the command-line flag.
        /// </summary>
        public long setSecurityNew(string _securityAssociationsGuiStr, Boolean isCmdLine, long entityType, long entityId, ref string strResponse)
        {
            int size = 1024;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(size);
            long res = 0;

            if (Util.IsWindows())
                res = App_EvExternal_Win.EntityPropertiespManaged_setSecurityNew(_securityAssociationsGuiStr, isCmdLine, entityType, entityId, sb, size, m_inUserId, m_inLocaleId, m_inContinueOnError);
            else
                res = App_EvExternal_Unix.EntityPropertiespManaged_setSecurityNew(_securityAssociationsGuiStr, isCmdLine, entityType, entityId, sb, size, m_inUserId, m_inLocaleId, m_inContinueOnError);

            strResponse = sb.ToString();
            return res;
        }

        /// <summary>
        /// Extra overload that adds skipSecurityCheck; the native function expects it after size
        /// and before the user id, an order the import declarations must keep.
        /// </summary>
        public long setSecurityNew(string _securityAssociationsGuiStr, Boolean isCmdLine, long entityType, long entityId, ref string strResponse, bool skipSecurityCheck)
        {
            int size = 1024;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(size);
            long res = 0;

            if (Util.IsWindows())
                res = App_EvExternal_Win.EntityPropertiespManaged_setSecurityNewWithSecurityCheck(_securityAssociationsGuiStr, isCmdLine, entityType, entityId, sb, size, skipSecurityCheck, m_inUserId, m_inLocaleId, m_inContinueOnError);
            else
                res = App_EvExternal_Unix.EntityPropertiespManaged_setSecurityNewWithSecurityCheck(_securityAssociationsGuiStr, isCmdLine, entityType, entityId, sb, size, skipSecurityCheck, m_inUserId, m_inLocaleId, m_inContinueOnError);

            strResponse = sb.ToString();
            return res;
        }

        /// <summary>
        /// Uses none of the instance context, so the constructor chosen has no effect here; only
        /// the buffer, not its size, is handed to the native function.
        /// </summary>
        public long AuthenticateAndLinkPelvevelId(string username, string password, ref string errorStr)
        {
            int size = 1024;

            long res = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(size);

            // The native function returns int, which is widened to long for the caller.
            if (Util.IsWindows())
                res = App_EvExternal_Win.EntityPropertiespManaged_AuthenticateAndLinkPelvevelId(username, password, sb);
            else
                res = App_EvExternal_Unix.EntityPropertiespManaged_AuthenticateAndLinkPelvevelId(username, password, sb);

            errorStr = sb.ToString();
            return res;
        }

        /// <summary>
        /// Relative library path, so whether it loads depends on where the process resolves
        /// relative paths from.
        /// </summary>
        internal static class App_EvExternal_Unix
        {
            const string libPath = "../Base64/libIxdaVel.so";

            /// <summary>
            /// C# long is 64-bit and a default-marshalled bool is a 4-byte integer, so the native
            /// parameters must use matching widths or later arguments shift.
            /// </summary>
            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityWithString(
                string _strEntity,
                string _strSecurityDataDB,
                string _strSecurityDataGui,
                System.Text.StringBuilder strResponse,
                int size,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityNew(
                string _securityAssociationsGuiStr,
                bool isCmdLine,
                long entityType,
                long entityId,
                System.Text.StringBuilder strResponse,
                int size,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityNewWithSecurityCheck(
                string _securityAssociationsGuiStr,
                bool isCmdLine,
                long entityType,
                long entityId,
                System.Text.StringBuilder strResponse,
                int size,
                bool skipSecurityCheck,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            /// <summary>
            /// Unlike the security imports, this one takes no buffer length and returns int.
            /// </summary>
            [DllImport(libPath)]
            public static extern int EntityPropertiespManaged_AuthenticateAndLinkPelvevelId(
                string username,
                string password,
                System.Text.StringBuilder errorStr);
        }

        /// <summary>
        /// Mirror of the Unix imports; keep signatures identical so the IsWindows branches in the
        /// wrappers pass the same argument list.
        /// </summary>
        internal static class App_EvExternal_Win
        {
            const string libPath = "..\\Base\\IxdaVel.dll";

            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityWithString(
                string _strEntity,
                string _strSecurityDataDB,
                string _strSecurityDataGui,
                System.Text.StringBuilder strResponse,
                int size,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityNew(
                string _securityAssociationsGuiStr,
                bool isCmdLine,
                long entityType,
                long entityId,
                System.Text.StringBuilder strResponse,
                int size,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            [DllImport(libPath)]
            public static extern long EntityPropertiespManaged_setSecurityNewWithSecurityCheck(
                string _securityAssociationsGuiStr,
                bool isCmdLine,
                long entityType,
                long entityId,
                System.Text.StringBuilder strResponse,
                int size,
                bool skipSecurityCheck,
                long _inUserId,
                long _inLocaleId,
                bool _inContinueOnError);

            /// <summary>
            /// Same buffer-only signature as the Unix version.
            /// </summary>
            [DllImport(libPath)]
            public static extern int EntityPropertiespManaged_AuthenticateAndLinkPelvevelId(
                string username,
                string password,
                System.Text.StringBuilder errorStr);
        }
    }
}

/*
 * Creates and validates SAML tokens through native calls, using fixed-size StringBuilder buffers
 * for the token, owner name, session id and error text. A native result of 0 means success. Only
 * then are the result buffers copied out; otherwise only the error text is. CreateSAMLToken
 * returns the raw native code, while ValidateSamlToken reduces it to a Boolean. The two import
 * classes declare the same entry points and differ only in library path.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class SAMLTokenManagedCppSharp
    {
        /// <summary>
        /// isCvAccountsReq is sent as 1 or 0, and validityPeriod chooses the entry point. The
        /// default, 0, calls createSamlToken with no validity argument. Any other value, say 30,
        /// calls createSamlTokenWithValidityTime and passes 30 through.
        /// </summary>
        public Int32 CreateSAMLToken(out String samlToken, String username, String qsdkSessionId, int authenticationMethod, ref String errorString, Boolean isCvAccountsReq = false, int validityPeriod = 0 )
        {
            // The token buffer holds 8192 characters and the error buffer 1024. Each size is
            // passed with its buffer so the native side can bound its writes.
            uint samlTokenSize = 8192;
            samlToken = String.Empty;

            uint errStrSize = 1024;
            StringBuilder errStrPtr =  new StringBuilder((int)errStrSize);
                        
            StringBuilder samlTokenPtr = new StringBuilder((int)samlTokenSize);


            Int32 retVal = -1;
            if (Util.IsWindows()){
                if ( validityPeriod == 0 ){
                   retVal = SAMLTokenManagedCppSharp_Win.SAMLTokenManagedCppSharp_createSamlToken(samlTokenPtr, samlTokenSize, new StringBuilder(username), new StringBuilder(qsdkSessionId), authenticationMethod, errStrPtr, errStrSize, (isCvAccountsReq == true ? 1 : 0));
                }else{
                   retVal = SAMLTokenManagedCppSharp_Win.SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(samlTokenPtr, samlTokenSize, new StringBuilder(username), new StringBuilder(qsdkSessionId), authenticationMethod, errStrPtr, errStrSize, (isCvAccountsReq == true ? 1 : 0), validityPeriod);
                }
            }else{
                if ( validityPeriod == 0 ){
                    retVal = SAMLTokenManagedCppSharp_Nix.SAMLTokenManagedCppSharp_createSamlToken(samlTokenPtr, samlTokenSize, new StringBuilder(username), new StringBuilder(qsdkSessionId), authenticationMethod, errStrPtr, errStrSize, (isCvAccountsReq == true ? 1 : 0));
                }else{
                    retVal = SAMLTokenManagedCppSharp_Nix.SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(samlTokenPtr, samlTokenSize, new StringBuilder(username), new StringBuilder(qsdkSessionId), authenticationMethod, errStrPtr, errStrSize, (isCvAccountsReq == true ? 1 : 0), validityPeriod);
                }
            }

            // On success, samlToken receives the buffer and errorString keeps the caller's value.
            // On failure, samlToken stays empty and errorString is replaced with the native text.
            if (retVal == 0)
            {
              samlToken = samlTokenPtr.ToString();
            }
            else
            {
              errorString = errStrPtr.ToString();
            }
            return retVal;
        }

        /// <summary>
        /// userId starts at -1 and expiryTime at 0, and both are passed by ref. After a failed call
        /// they hold whatever the native side left rather than being reset.
        /// </summary>
        public Boolean ValidateSamlToken(String token, out Int32 userId, out String ownerName, out String errorString, out Int32 expiryTime, out String sessionId, Boolean isCvAccountsReq = false)
        {
            Int32 retVal = 0;
            ownerName = String.Empty;
            userId = -1;
            expiryTime = 0;
            errorString = String.Empty;
            sessionId = String.Empty;

            // The token goes in a builder sized to the token itself, marshaled as an ANSI string.
            StringBuilder samlTokenPtr = new StringBuilder(token);

            uint ownerNamesize = 1024;
            StringBuilder ownerPtr =  new StringBuilder((int)ownerNamesize);

            uint errStrSize = 1024;
            StringBuilder errStrPtr =  new StringBuilder((int)errStrSize);

            uint sessionIdSize = 1024;
            StringBuilder sessionIdPtr = new StringBuilder((int)sessionIdSize);

            if (Util.IsWindows()){
                retVal = SAMLTokenManagedCppSharp_Win.SAMLTokenManagedCppSharp_validateSamlToken(samlTokenPtr, ref userId, ownerPtr, ownerNamesize, errStrPtr, errStrSize, ref expiryTime, sessionIdPtr, sessionIdSize, (isCvAccountsReq == true ? 1 : 0));
            }else{
                retVal = SAMLTokenManagedCppSharp_Nix.SAMLTokenManagedCppSharp_validateSamlToken(samlTokenPtr, ref userId, ownerPtr, ownerNamesize, errStrPtr, errStrSize, ref expiryTime, sessionIdPtr, sessionIdSize, (isCvAccountsReq == true ? 1 : 0));
            }
            
            // ownerName and sessionId are filled only on success. On failure they stay empty and
            // errorString carries the native text.
            if (retVal == 0)
            {
                ownerName = ownerPtr.ToString();
                sessionId = sessionIdPtr.ToString();
            }
            else
            {
                errorString = errStrPtr.ToString();
            }

            // Any nonzero native code, positive or negative, becomes false.
            return (retVal == 0) ? true : false;
        }

        /// <summary>
        /// Non-Windows imports. Argument order and types must match the native functions exactly,
        /// because the wrapper calls both classes with identical argument lists.
        /// </summary>
        internal static class SAMLTokenManagedCppSharp_Nix
        {
            private const string Unix_cvExternalExternalLibPath = "../Base64/libCVEvExternalExtern.so";

            [DllImport(Unix_cvExternalExternalLibPath, EntryPoint = "SAMLTokenManagedCppSharp_createSamlToken")]
            public static extern Int32 SAMLTokenManagedCppSharp_createSamlToken(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                UInt32 samlTokenMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userName,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder QsdksessionId,
                Int32 authenticationMethod,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                Int32 isCvAccountsReq);

            /// <summary>
            /// Same as createSamlToken with the validity value appended last.
            /// </summary>
            [DllImport(Unix_cvExternalExternalLibPath, EntryPoint = "SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime")]
            public static extern Int32 SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                UInt32 samlTokenMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userName,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder QsdksessionId,
                Int32 authenticationMethod,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                Int32 isCvAccountsReq,
                Int32 validityPeriod);


            [DllImport(Unix_cvExternalExternalLibPath, EntryPoint = "SAMLTokenManagedCppSharp_validateSamlToken")]
            public static extern Int32 SAMLTokenManagedCppSharp_validateSamlToken(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                ref Int32 userId,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder ownerName,
                UInt32 ownerNameMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                ref Int32 expiryTime,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder sessionId,
                UInt32 sessionIdMaxBufferSize,
                Int32 isCvAccountsReq);
        }

        /// <summary>
        /// Windows imports with the same entry points as the other class.
        /// </summary>
        internal static class SAMLTokenManagedCppSharp_Win
        {
            private const string Win_CvEvExternalExternLibPath = "..\\Base\\CVEvExternalExtern.dll";

            [DllImport(Win_CvEvExternalExternLibPath, EntryPoint = "SAMLTokenManagedCppSharp_createSamlToken")]
            public static extern Int32 SAMLTokenManagedCppSharp_createSamlToken(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                UInt32 samlTokenMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userName,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder QsdksessionId,
                Int32 authenticationMethod,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                Int32 isCvAccountsReq);

            [DllImport(Win_CvEvExternalExternLibPath, EntryPoint = "SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime")]
            public static extern Int32 SAMLTokenManagedCppSharp_createSamlTokenWithValidityTime(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                UInt32 samlTokenMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder userName,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder QsdksessionId,
                Int32 authenticationMethod,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                Int32 isCvAccountsReq,
                Int32 validityTime);

            [DllImport(Win_CvEvExternalExternLibPath, EntryPoint = "SAMLTokenManagedCppSharp_validateSamlToken")]
            public static extern Int32 SAMLTokenManagedCppSharp_validateSamlToken(
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder samlToken,
                ref Int32 userId,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder ownerName,
                UInt32 ownerNameMaxBufferSize,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorString,
                UInt32 errorStringMaxBufferSize,
                ref Int32 expiryTime,
                [MarshalAs(UnmanagedType.LPStr)] StringBuilder sessionId,
                UInt32 sessionIdMaxBufferSize,
                Int32 isCvAccountsReq);

        }
    }
}

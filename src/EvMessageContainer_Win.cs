/*
 * Exposes the same native message-container API as EvMessageContainer_Nix, with identical entry
 * points and signatures, but bound to the Windows DLL. Objects are created through one of the
 * create functions, which return an IntPtr handle. That handle is passed as the first argument to
 * every setter, getter and push call, and finally to deleteEvMessageContainerObj. The garbage
 * collector does not track what an IntPtr points to, so the caller owns each native object until
 * it is deleted.
 */
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    internal static class EvMessageContainer_Win
    {
        /// <summary>
        /// The backslash-separated relative path is resolved when the first method here is called;
        /// if the DLL or an entry point cannot be found, that call throws DllNotFoundException or
        /// EntryPointNotFoundException.
        /// </summary>
        private const string libPath = "..\\Base\\CVEvExternalExtern.dll";

        /// <summary>
        /// No CallingConvention is set, so the default Winapi applies, which is stdcall on 32-bit
        /// x86 Windows; on x64 there is a single convention, so the choice only matters for x86
        /// builds.
        /// </summary>
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObj")]
        public static extern System.IntPtr createEvMessageContainerObj();
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObjFromMessageId")]
        public static extern System.IntPtr createEvMessageContainerObjFromMessageId(int messageId);
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObjFromMessageIdAndMessageType")]
        public static extern System.IntPtr createEvMessageContainerObjFromMessageIdAndMessageType(int messageId, int messageType);
        /// <summary>
        /// Takes an existing handle as input, so the handle passed must still be live; the returned
        /// handle is owned by the caller like any other create result.
        /// </summary>
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObjCopy")]
        public static extern System.IntPtr createEvMessageContainerObjCopy(System.IntPtr anotherObj);
        [DllImport(libPath, EntryPoint = "deleteEvMessageContainerObj")]
        public static extern void deleteEvMessageContainerObj(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "evMessageContainerClear")]
        public static extern void evMessageContainerClear(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "evMessageContainerClearParameters")]
        public static extern void evMessageContainerClearParameters(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "evMessageContainerNoOfArgs")]
        public static extern int evMessageContainerNoOfArgs(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "evMessageContainerGetMessageID")]
        public static extern int evMessageContainerGetMessageID(System.IntPtr obj);
        [DllImport(libPath, EntryPoint = "evMessageContainerSetMessageID")]
        public static extern void evMessageContainerSetMessageID(System.IntPtr obj, int nNewMessageID, int bClearParams);
        [DllImport(libPath, EntryPoint = "evMessageContainerSetMediaId")]
        public static extern void evMessageContainerSetMediaId(System.IntPtr obj, int mediaId);
        [DllImport(libPath, EntryPoint = "evMessageContainerSetDriveId")]
        public static extern void evMessageContainerSetDriveId(System.IntPtr obj, int driveId);
        [DllImport(libPath, EntryPoint = "evMessageContainerSetLibraryId")]
        public static extern void evMessageContainerSetLibraryId(System.IntPtr obj, int libraryId);
        [DllImport(libPath, EntryPoint = "evMessageContainerSetMAClientId")]
        public static extern void evMessageContainerSetMAClientId(System.IntPtr obj, int maClientId);

        /// <summary>
        /// C char is signed here, so it binds to sbyte; byte, short, ushort, int and uint follow
        /// the matching C widths.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushChar")]
        public static extern void evMessageContainerPushChar(System.IntPtr obj, sbyte c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnsignedChar")]
        public static extern void evMessageContainerPushUnsignedChar(System.IntPtr obj, byte c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushShort")]
        public static extern void evMessageContainerPushShort(System.IntPtr obj, short c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnsignedShort")]
        public static extern void evMessageContainerPushUnsignedShort(System.IntPtr obj, ushort c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushInt")]
        public static extern void evMessageContainerPushInt(System.IntPtr obj, int c);
        /// <summary>
        /// The exported symbol name is kept exactly as the DLL spells it; changing the EntryPoint
        /// text would make the first call throw EntryPointNotFoundException.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnignedInt")]
        public static extern void evMessageContainerPushUnignedInt(System.IntPtr obj, uint c);
        /// <summary>
        /// long long is 64 bits on Windows while C long is 32, so the LongLong pushes take C# long
        /// and ulong, which are always 64 bits.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushLongLong")]
        public static extern void evMessageContainerPushLongLong(System.IntPtr obj, long c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnsignedLongLong")]
        public static extern void evMessageContainerPushUnsignedLongLong(System.IntPtr obj, ulong c);
        /// <summary>
        /// The default ANSI marshaling converts the string to the system code page; characters that
        /// code page lacks are replaced rather than preserved.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushString")]
        public static extern void evMessageContainerPushString(System.IntPtr obj, string c);
        /// <summary>
        /// Pushes one container handle into another; both handles must be valid at the time of the
        /// call.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushEvMessageContainerObj")]
        public static extern void evMessageContainerPushEvMessageContainerObj(System.IntPtr obj, System.IntPtr c);

        [DllImport(libPath, EntryPoint = "evMessageContainerSetMessageType")]
        public static extern void evMessageContainerSetMessageType(System.IntPtr obj, int messageType);
        [DllImport(libPath, EntryPoint = "evMessageContainerGetMessageType")]
        public static extern int evMessageContainerGetMessageType(System.IntPtr obj);
    }
}

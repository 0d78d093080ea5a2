/*
 * Declares P/Invoke bindings to a native message container held in a shared library. The create
 * functions return an opaque IntPtr handle, and every other function takes that handle first.
 * Through it a caller reads or sets the message ID and type, sets several IDs, and pushes typed
 * values. The object is released by passing the handle to deleteEvMessageContainerObj. An IntPtr
 * is invisible to the garbage collector, so nothing frees the native object automatically. The
 * signatures match EvMessageContainer_Win one for one; only the library path differs.
 */
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    internal static class EvMessageContainer_Nix
    {
        /// <summary>
        /// The path is relative and has a directory part, so which file loads depends on the
        /// directory the loader resolves it against. Nothing is loaded until the first call to any
        /// method here, and a failed load surfaces at that call as DllNotFoundException.
        /// </summary>
        private const string libPath = "../Base64/libCVEvExternalExtern.so";

        [DllImport(libPath, EntryPoint = "createEvMessageContainerObj")]
        public static extern System.IntPtr createEvMessageContainerObj();
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObjFromMessageId")]
        public static extern System.IntPtr createEvMessageContainerObjFromMessageId(int messageId); 
        [DllImport(libPath, EntryPoint = "createEvMessageContainerObjFromMessageIdAndMessageType")]
        public static extern System.IntPtr createEvMessageContainerObjFromMessageIdAndMessageType(int messageId, int messageType);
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
        /// The Push methods map C widths to fixed-width C# types: sbyte and byte for char and
        /// unsigned char, short and ushort, int and uint. long and ulong stand for long long, which
        /// is 64 bits on both platforms, just as C# long is.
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
        /// EntryPoint has to match the exported symbol exactly, spelling included; the C# method
        /// name only mirrors it and could change without affecting the binding.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnignedInt")]
        public static extern void evMessageContainerPushUnignedInt(System.IntPtr obj, uint c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushLongLong")]
        public static extern void evMessageContainerPushLongLong(System.IntPtr obj, long c);
        [DllImport(libPath, EntryPoint = "evMessageContainerPushUnsignedLongLong")]
        public static extern void evMessageContainerPushUnsignedLongLong(System.IntPtr obj, ulong c);
        /// <summary>
        /// With no CharSet given, the string goes over as a null-terminated ANSI copy, which .NET
        /// on Unix encodes as UTF-8; a null string arrives as a null pointer.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushString")]
        public static extern void evMessageContainerPushString(System.IntPtr obj, string c);
        /// <summary>
        /// Both arguments are handles, so both must be live native containers when this is called.
        /// </summary>
        [DllImport(libPath, EntryPoint = "evMessageContainerPushEvMessageContainerObj")]
        public static extern void evMessageContainerPushEvMessageContainerObj(System.IntPtr obj, System.IntPtr c);

        [DllImport(libPath, EntryPoint = "evMessageContainerSetMessageType")]
        public static extern void evMessageContainerSetMessageType(System.IntPtr obj, int messageType);
        [DllImport(libPath, EntryPoint = "evMessageContainerGetMessageType")]
        public static extern int evMessageContainerGetMessageType(System.IntPtr obj);
    }
}

/*
 * Binds native functions that build aux-copy entity objects and lists and read their fields, in a
 * Unix class and a matching Windows class. An object is created either with no arguments or from a
 * policy id, copy id and event id. It is then read through the IntPtr the create call returned. A
 * list pointer from the list creator is indexed with GetEntityAt, which returns an element as
 * another IntPtr of the same type the getters take.
 */
using System;
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
    static class AuxCopyEntity_Nix
    {
        const string libPath = "../Base64/libCVEvExternalExtern.so";
        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObject")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObject();

        /// <summary>
        /// This overload is bound to its own entry point, which takes the three ids.
        /// </summary>
        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectWithIds")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObject(int policyId, int copyId, int eventId);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList();

        /// <summary>
        /// Each getter reads one id from the handle it is given. The managed side stores nothing,
        /// so every call goes to native code.
        /// </summary>
        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetPolicyId")]
        extern public static int AuxCopyEntityManaged_GetPolicyId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetCopyId")]
        extern public static int AuxCopyEntityManaged_GetCopyId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetEventId")]
        extern public static int AuxCopyEntityManaged_GetEventId(IntPtr obj);

        /// <summary>
        /// pos is passed straight through as an int with no managed bounds check, so its valid
        /// range depends entirely on the native list.
        /// </summary>
        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetEntityAt")]
        extern public static IntPtr AuxCopyEntityManaged_GetEntityAt(IntPtr obj, int pos);

    }
    /// <summary>
    /// Keeps the same C# overload pair as AuxCopyEntity_Nix, each bound to its own entry point.
    /// Overload resolution by argument count therefore decides which native function runs.
    /// </summary>
    static class AuxCopyEntity_Win
    {
        const string libPath = @"..\Base\CVEvExternalExtern.dll";        
        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObject")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObject();

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectWithIds")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObject(int policyId, int copyId, int eventId);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList")]
        extern public static IntPtr AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList();

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetPolicyId")]
        extern public static int AuxCopyEntityManaged_GetPolicyId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetCopyId")]
        extern public static int AuxCopyEntityManaged_GetCopyId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetEventId")]
        extern public static int AuxCopyEntityManaged_GetEventId(IntPtr obj);

        [DllImport(libPath, EntryPoint = "AuxCopyEntityManaged_GetEntityAt")]
        extern public static IntPtr AuxCopyEntityManaged_GetEntityAt(IntPtr obj, int pos);

    }
}

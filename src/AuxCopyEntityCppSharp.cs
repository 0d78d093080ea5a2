/*
 * Wraps a native aux copy entity handle that either constructor creates through the Windows or
 * non-Windows binding chosen by Util.IsWindows(). The getters pass that handle to the native side
 * to read the policy, copy and event ids. List handling is separate: one method creates a native
 * list, stores it in listPtr and returns it, and GetEntityAt reads a position from whatever
 * pointer the caller supplies.
 */
using System;

namespace EvExternalCppSharp
{
    public class AuxCopyEntityCppSharp
    {
        /// <summary>
        /// Starts as IntPtr.Zero and is replaced each time CreateNewAuxcopyEntityObjectList runs,
        /// which is its only writer.
        /// </summary>
        private IntPtr listPtr = new IntPtr();

        private IntPtr m_AuxcopyEntity = new IntPtr();

        /// <summary>
        /// Creates the native entity without ids, whereas the three-argument overload seeds policy,
        /// copy and event ids.
        /// </summary>
        public AuxCopyEntityCppSharp()
        {
            if(Util.IsWindows())
                m_AuxcopyEntity = AuxCopyEntity_Win.AuxCopyEntityManaged_CreateNewAuxCopyEntityObject();
            else
                m_AuxcopyEntity = AuxCopyEntity_Nix.AuxCopyEntityManaged_CreateNewAuxCopyEntityObject();
        }

        public AuxCopyEntityCppSharp(int policyId, int copyId, int eventId)
        {
            if (Util.IsWindows())
                m_AuxcopyEntity = AuxCopyEntity_Win.AuxCopyEntityManaged_CreateNewAuxCopyEntityObject(policyId, copyId, eventId);
            else
                m_AuxcopyEntity = AuxCopyEntity_Nix.AuxCopyEntityManaged_CreateNewAuxCopyEntityObject(policyId, copyId, eventId);
        }

        public IntPtr CreateNewAuxcopyEntityObjectList()
        {
            if (Util.IsWindows())
                listPtr = AuxCopyEntity_Win.AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList();
            else
                listPtr = AuxCopyEntity_Nix.AuxCopyEntityManaged_CreateNewAuxCopyEntityObjectList();

            return listPtr;
        }

        public int GetPolicyId()
        {
            int policyId = 0;
            if (Util.IsWindows())
                policyId = AuxCopyEntity_Win.AuxCopyEntityManaged_GetPolicyId(m_AuxcopyEntity);
            else
                policyId = AuxCopyEntity_Nix.AuxCopyEntityManaged_GetPolicyId(m_AuxcopyEntity);

            // GC.KeepAlive keeps this wrapper reachable until the native getter has returned, and
            // each getter below repeats it.
            GC.KeepAlive(this);
            return policyId;
        }

        public int GetCopyId()
        {
            int copyId = 0;
            if (Util.IsWindows())
                copyId = AuxCopyEntity_Win.AuxCopyEntityManaged_GetCopyId(m_AuxcopyEntity);
            else
                copyId = AuxCopyEntity_Nix.AuxCopyEntityManaged_GetCopyId(m_AuxcopyEntity);

            GC.KeepAlive(this);
            return copyId;
        }

        public int GetEventId()
        {
            int eventId = 0;
            if (Util.IsWindows())
                eventId = AuxCopyEntity_Win.AuxCopyEntityManaged_GetEventId(m_AuxcopyEntity);
            else
                eventId = AuxCopyEntity_Nix.AuxCopyEntityManaged_GetEventId(m_AuxcopyEntity);

            GC.KeepAlive(this);
            return eventId;
        }

        /// <summary>
        /// obj is not tied to this instance's handles, and pos is passed through with no managed
        /// range check.
        /// </summary>
        public IntPtr GetEntityAt(IntPtr obj, int pos)
        {
            IntPtr res;
            if (Util.IsWindows())
                res = AuxCopyEntity_Win.AuxCopyEntityManaged_GetEntityAt(obj, pos);
            else
                res = AuxCopyEntity_Nix.AuxCopyEntityManaged_GetEntityAt(obj, pos);

            GC.KeepAlive(this);
            return res;
        }
    }
}

/*
 * Wraps a native message container whose handle comes from one of four constructors: empty, from a
 * message id, from an id and EvMessageType, or as a copy of another container. The finalizer is
 * the only member that deletes the handle. Setters, getters and the typed push overloads each pick
 * the Windows or non-Windows binding with Util.IsWindows and forward the handle and value. They
 * then keep the wrapper alive until the call returns. GetMessageContainer exposes the raw handle
 * so other wrappers, such as the add methods of EvGuiAuditCppSharp, can pass this container to
 * native code.
 */
using System;

namespace EvExternalCppSharp
{
    public class EvMessageContainerCppSharp
    {
        #region Enums
        /// <summary>
        /// Values reach native code as their int values through SetMessageType and the two-argument
        /// constructor.
        /// </summary>
        public enum EvMessageType
        {
            MULTIPLEERRORS = -1,
            UNDEFINEDERROR = 0,
            HARDWAREERROR = 100,
            INDEXINGERROR = 150,
            SOFTWAREERROR = 200,
            APPLICATIONERROR = 300,
            NETWORKERROR = 400,
            NORESOURCESERROR = 500,
            ACTIVITYCONTROLERROR = 550,
            OPERATIONWINDOWERROR = 600,
        };
        #endregion

        /// <summary>
        /// Handle returned by the native create call; this class has no Dispose, so the handle
        /// stays in use until the finalizer deletes it.
        /// </summary>
        protected IntPtr m_EvMessageContainerObj;
        
        /// <summary>
        /// Returns the raw handle without keeping this wrapper alive; a caller passing it to native
        /// code must keep the wrapper reachable afterwards, as EvGuiAuditCppSharp does with
        /// GC.KeepAlive(param).
        /// </summary>
        public IntPtr GetMessageContainer()
        {
            return m_EvMessageContainerObj;
        }

        /// <summary>
        /// Each constructor stores the handle from the native create call without testing it for
        /// IntPtr.Zero.
        /// </summary>
        public EvMessageContainerCppSharp()
        {
            if(Util.IsWindows())
                m_EvMessageContainerObj = EvMessageContainer_Win.createEvMessageContainerObj();
            else
                m_EvMessageContainerObj = EvMessageContainer_Nix.createEvMessageContainerObj();
        }

        public EvMessageContainerCppSharp(int messageId)
        {
            if(Util.IsWindows())
                m_EvMessageContainerObj = EvMessageContainer_Win.createEvMessageContainerObjFromMessageId(messageId);
            else
                m_EvMessageContainerObj = EvMessageContainer_Nix.createEvMessageContainerObjFromMessageId(messageId);
        }

        /// <summary>
        /// messageType is converted to its int value; for example, NETWORKERROR reaches native code
        /// as 400.
        /// </summary>
        public EvMessageContainerCppSharp(int messageId, EvMessageType messageType)
        {
            if(Util.IsWindows())
                m_EvMessageContainerObj = EvMessageContainer_Win.createEvMessageContainerObjFromMessageIdAndMessageType(messageId, (int)messageType);
            else
                m_EvMessageContainerObj = EvMessageContainer_Nix.createEvMessageContainerObjFromMessageIdAndMessageType(messageId, (int)messageType);
        }

        /// <summary>
        /// Stores the handle returned by the native copy call, not obj's handle, so each of the two
        /// wrappers finalizes the handle it holds; a null obj throws NullReferenceException when
        /// its field is read.
        /// </summary>
        public EvMessageContainerCppSharp(EvMessageContainerCppSharp obj)
        {
            if(Util.IsWindows())
                m_EvMessageContainerObj = EvMessageContainer_Win.createEvMessageContainerObjCopy(obj.m_EvMessageContainerObj);
            else
                m_EvMessageContainerObj = EvMessageContainer_Nix.createEvMessageContainerObjCopy(obj.m_EvMessageContainerObj);
            // Keeps obj alive until the copy call has returned, so its finalizer cannot delete the
            // source while it is being read.
            GC.KeepAlive(obj);
        }
        
        /// <summary>
        /// Runs at most once per wrapper, when it is collected, and is the only place the native
        /// object is deleted.
        /// </summary>
        ~EvMessageContainerCppSharp()
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.deleteEvMessageContainerObj(m_EvMessageContainerObj);
            else
                EvMessageContainer_Nix.deleteEvMessageContainerObj(m_EvMessageContainerObj);
        }

        public void Clear()
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerClear(m_EvMessageContainerObj);
            else
                EvMessageContainer_Nix.evMessageContainerClear(m_EvMessageContainerObj);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// A separate native entry point from Clear; either way this wrapper has no managed fields
        /// to reset.
        /// </summary>
        public void ClearParameters()
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerClearParameters(m_EvMessageContainerObj);
            else
                EvMessageContainer_Nix.evMessageContainerClearParameters(m_EvMessageContainerObj);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the int the native call reports, with no conversion.
        /// </summary>
        public int NoOfArgs()
        {
            int noOfArgs;
            if(Util.IsWindows())
                noOfArgs = EvMessageContainer_Win.evMessageContainerNoOfArgs(
                    m_EvMessageContainerObj);
            else
                noOfArgs = EvMessageContainer_Nix.evMessageContainerNoOfArgs(
                    m_EvMessageContainerObj);
            GC.KeepAlive(this);
            return noOfArgs;
        }

        public int GetMessageID()
        {
            int result = 0;
            if(Util.IsWindows())
                result = EvMessageContainer_Win.evMessageContainerGetMessageID(
                    m_EvMessageContainerObj);
            else
                result = EvMessageContainer_Nix.evMessageContainerGetMessageID(
                    m_EvMessageContainerObj);

            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// bClearParams defaults to false and is sent as 1 or 0; SetMessageID(42, true) passes 42
        /// and 1.
        /// </summary>
        public void SetMessageID(int nNewMessageID, bool bClearParams = false)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetMessageID(m_EvMessageContainerObj, nNewMessageID, bClearParams? 1 : 0);
            else
                EvMessageContainer_Nix.evMessageContainerSetMessageID(m_EvMessageContainerObj, nNewMessageID, bClearParams? 1 : 0);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// This and the next three id setters each forward a single int unchanged for this
        /// container.
        /// </summary>
        public void setMediaId(int mediaId)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetMediaId(m_EvMessageContainerObj, mediaId);
            else
                EvMessageContainer_Nix.evMessageContainerSetMediaId(m_EvMessageContainerObj, mediaId);

            GC.KeepAlive(this);
        }

        public void setDriveId(int driveID)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetDriveId(m_EvMessageContainerObj, driveID);
            else
                EvMessageContainer_Nix.evMessageContainerSetDriveId(m_EvMessageContainerObj, driveID);

            GC.KeepAlive(this);
        }

        public void setLibraryId(int libraryId)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetLibraryId(m_EvMessageContainerObj, libraryId);
            else
                EvMessageContainer_Nix.evMessageContainerSetLibraryId(m_EvMessageContainerObj, libraryId);

            GC.KeepAlive(this);
        }

        public void setMAClientId(int maClientId)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetMAClientId(m_EvMessageContainerObj, maClientId);
            else
                EvMessageContainer_Nix.evMessageContainerSetMAClientId(m_EvMessageContainerObj, maClientId);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes a signed byte for the native char push; pushB(-1) sends -1, while push((byte)255)
        /// goes through the unsigned char entry point instead.
        /// </summary>
        public void pushB(sbyte c)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushChar(m_EvMessageContainerObj, c);
            else
                EvMessageContainer_Nix.evMessageContainerPushChar(m_EvMessageContainerObj, c);

            GC.KeepAlive(this);
        }

        public void push(byte b)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushUnsignedChar(m_EvMessageContainerObj, b);
            else
                EvMessageContainer_Nix.evMessageContainerPushUnsignedChar(m_EvMessageContainerObj, b);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each typed overload from here on forwards its value to the native push entry point
        /// matching its C# type.
        /// </summary>
        public void push(short s)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushShort(m_EvMessageContainerObj, s);
            else
                EvMessageContainer_Nix.evMessageContainerPushShort(m_EvMessageContainerObj, s);

            GC.KeepAlive(this);
        }

        public void push(ushort us)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushUnsignedShort(m_EvMessageContainerObj, us);
            else
                EvMessageContainer_Nix.evMessageContainerPushUnsignedShort(m_EvMessageContainerObj, us);

            GC.KeepAlive(this);
        }

        public void push(int i)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushInt(m_EvMessageContainerObj, i);
            else
                EvMessageContainer_Nix.evMessageContainerPushInt(m_EvMessageContainerObj, i);

            GC.KeepAlive(this);
        }

        public void push(uint ui)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushUnignedInt(m_EvMessageContainerObj, ui);
            else
                EvMessageContainer_Nix.evMessageContainerPushUnignedInt(m_EvMessageContainerObj, ui);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Private, so only code inside this class can push a signed 64-bit value through this
        /// overload.
        /// </summary>
        private void push(long ll)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushLongLong(m_EvMessageContainerObj, ll);
            else
                EvMessageContainer_Nix.evMessageContainerPushLongLong(m_EvMessageContainerObj, ll);

            GC.KeepAlive(this);
        }

        public void push(ulong ull)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushUnsignedLongLong(m_EvMessageContainerObj, ull);
            else
                EvMessageContainer_Nix.evMessageContainerPushUnsignedLongLong(m_EvMessageContainerObj, ull);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The string is forwarded as is; how it is marshaled, including what a null string
        /// becomes, follows the extern declaration.
        /// </summary>
        public void push(string s)
        {
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushString(m_EvMessageContainerObj, s);
            else
                EvMessageContainer_Nix.evMessageContainerPushString(m_EvMessageContainerObj, s);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// The pushed container's handle is passed directly; both wrappers are kept alive until
        /// the call returns.
        /// </summary>
        public void push(EvMessageContainerCppSharp s)
        {
            // A null s throws NullReferenceException when its handle field is read, before any
            // native call.
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerPushEvMessageContainerObj(m_EvMessageContainerObj, s.m_EvMessageContainerObj);
            else
                EvMessageContainer_Nix.evMessageContainerPushEvMessageContainerObj(m_EvMessageContainerObj, s.m_EvMessageContainerObj);

            GC.KeepAlive(s);
            GC.KeepAlive(this);
        }

        public void SetMessageType(EvMessageType messageType)
        {
            // The enum is sent as its int value, so a value cast from an int with no named member
            // is forwarded just the same.
            if(Util.IsWindows())
                EvMessageContainer_Win.evMessageContainerSetMessageType(m_EvMessageContainerObj, (int)messageType);
            else
                EvMessageContainer_Nix.evMessageContainerSetMessageType(m_EvMessageContainerObj, (int)messageType);

            GC.KeepAlive(this);
        }

        public EvMessageType GetMessageType()
        {
            EvMessageType result;
            // The cast does not check the value; any int the native side reports is returned, even
            // one with no named EvMessageType member.
            if(Util.IsWindows())
                result = (EvMessageType)EvMessageContainer_Win.evMessageContainerGetMessageType(m_EvMessageContainerObj);
            else
                result = (EvMessageType)EvMessageContainer_Nix.evMessageContainerGetMessageType(m_EvMessageContainerObj);

            GC.KeepAlive(this);
            return result;
        }


    }
}

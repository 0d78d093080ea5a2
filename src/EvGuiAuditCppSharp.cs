/*
 * Wraps one native GUI audit object whose handle is created in the constructor and freed by
 * Dispose or, without Dispose, by the finalizer. Every method other than the constructor,
 * finalizer, Dispose and GetAuditNativePtr picks the Windows or non-Windows binding through
 * Util.IsWindows and passes the stored handle. The add methods also pass a container's handle.
 * Each of these methods then calls GC.KeepAlive so finalization cannot free a handle mid-call.
 * Flags go out as 1 or 0 except in the XML-diff guiAudit overload. Int results become bools by a
 * greater-than-zero test, and the XML methods exchange UTF-8 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EvExternalCppSharp
{
    public class EvGuiAuditCppSharp
    {
        #region Enums

        /// <summary>
        /// Members are int-backed, and setGUIAuditOperation takes a plain int, so a member must be
        /// cast to int before it is passed there.
        /// </summary>
        public enum GUIAuditOperation
        {
            MGUIAUDIT_OPS_CREATE_SCHEDULE = 0x5400004E,
            MGUIAUDIT_OPS_UPDATE_SCHEDULE = 0x5400004F,
            MGUIAUDIT_OPS_DELETE_SCHEDULE = 0x54000050,
            MGUIAUDIT_OPS_CREATE_SCHEDULE_POLICY = 0x54000051,
            MGUIAUDIT_OPS_UPDATE_SCHEDULE_POLICY = 0x54000052,
            MGUIAUDIT_OPS_DELETE_SCHEDULE_POLICY = 0x54000053,
            MGUIAUDIT_OPS_ENABLE_SCHEDULE_POLICY = 0x54000054,
            MGUIAUDIT_OPS_DISABLE_SCHEDULE_POLICY = 0x54000055,
            MGUIAUDIT_OPS_ENABLE_SCHEDULE = 0x540000DC,
            MGUIAUDIT_OPS_DISABLE_SCHEDULE = 0x540000DD,
            MGUIAUDIT_OPS_RUN_ERASE_MEDIA_JOB = 0x5400014A,
            MGUIAUDIT_OPS_RUN_JOB_RAN = 0x5400014B,
            MGUIAUDIT_OPS_CREATE_ALERT = 0x540001AE,
            MGUIAUDIT_OPS_MODIFY_ALERT = 0x540001AF,
            MGUIAUDIT_OPS_DELETE_ALERT = 0x540001B0,
            MGUIAUDIT_OPS_METRICS_ALERT_CREATE = 0x540001E9,
            MGUIAUDIT_OPS_METRICS_ALERT_MODIFY = 0x540001EA,
            MGUIAUDIT_OPS_DISABLE_ALERT = 0x54000223,
            MGUIAUDIT_OPS_ENABLE_ALERT = 0x54000224,
            MGUIAUDIT_OPS_LM_CREATE_DASHBOARD_SEARCH = 0x54000225,
            MGUIAUDIT_OPS_LM_CREATE_SEARCH = 0x54000226,
            MGUIAUDIT_OPS_LM_DELETE_DASHBOARD_SEARCH = 0x54000227,
            MGUIAUDIT_OPS_LM_DELETE_SEARCH = 0x54000228,
            MGUIAUDIT_OPS_LM_MODIFY_DASHBOARD_SEARCH = 0x54000229,
            MGUIAUDIT_OPS_LM_MODIFY_SEARCH = 0x5400022A,
            MGUIAUDIT_OPS_RESTORE_DETAILS = 0x54000255,
            MGUIAUDIT_OPS_IMMEDIATE_JOB_SUBMITTED = 0x5400028E,
            MGUIAUDIT_OPS_CREATE_FOLDER = 0x54000265,
            MGUIAUDIT_OPS_DELETE_FOLDER = 0x54000266,
            MGUIAUDIT_OPS_MODIFY_FOLDER = 0x54000267,
            MGUIAUDIT_PARAMS_ALERT_NAME = 0x550004B7,
        }

        /// <summary>
        /// No method in this class takes this enum type; its members reach the int-typed parameters
        /// here or in EvMessageContainerCppSharp only through an explicit int cast.
        /// </summary>
        public enum GUIAuditParams
        {
            MGUIMSG_TM_CLIENT = 0x2300058C,
            MGUIMSG_TM_APPTYPE = 0x2300058D,
            MGUIMSG_TM_INSTANCE = 0x2300058E,
            MGUIMSG_TM_BKPSET = 0x2300058F,
            MGUIMSG_TM_SUBCLIENT = 0x23000590,
            MGUIMSG_TM_SPOLICY = 0x23000591,
            MGUIMSG_TM_SPOLCOPY = 0x23000592,
            MGUIMSG_TM_SCHED = 0x23000593,
            MGUIMSG_TM_CLIENTGROUP = 0x230005A3,
            MGUIMSG_TM_ALLASSOCIATIONS = 0x23000780,
            MGUIMSG_TM_ASSOCCLIENTGROUPCLIENT = 0x23000781,

            MGUIMSG_SAVEALERT_USENETWORKSHARE = 0x23000C96,
            MGUIAUDIT_PARAMS_SCHED_TASK_DESCRIPTION = 0x550000D9,
            MGUIAUDIT_PARAMS_SCHED_POLICY_NAME = 0x550000DA,
            MGUIAUDIT_PARAMS_SCHEDULE_OWNER_CHANGE = 0x55000289,
            MGUIAUDIT_PARAMS_JOB_RAN_BY_SUBTASK = 0x55000311,
            MGUIAUDIT_PARAMS_REASON = 0x5500034A,
            MGUIAUDIT_PARAMS_VALUE_XMLDIFF_ROOTMESSAGE = 0x5500034B,

            MGUIAUDIT_PARAMS_ACTIVITYCONTROL_STATUS = 0x550003EC,
            MGUIAUDIT_PARAMS_ACTIVITYCONTROL_ENABLE_AFTER_DELAY_IN_TIME = 0x550003ED,
            MGUIAUDIT_PARAMS_ACTIVITYCONTROL_ENABLE_AFTER_DELAY_IN_TIME_TIMEZONE = 0x550003F2,
            MGUIAUDIT_PARAMS_CATEGORY_NAME = 0x550004CB,
            MGUIAUDIT_PARAMS_PERMISSION_NAME = 0x550004CC,
            MGUIAUDIT_PARAMS_ROLE_NAME = 0x550004CD,
            MGUIAUDIT_PARAMS_CATEGORY_PERMNAME = 0x550004CE,

            MGUIAUDIT_TM_ASSOCCLIENTGROUP = 0x550004CF,
            MGUIAUDIT_TM_ASSOCCLIENTGROUPCLIENT = 0x550004D0,
            MGUIAUDIT_TM_ASSOCCLIENT = 0x550004D1,
            MGUIAUDIT_TM_ASSOCAPPTYPE = 0x550004D2,
            MGUIAUDIT_TM_ASSOCINSTANCE = 0x550004D3,
            MGUIAUDIT_TM_ASSOCBKPSET = 0x550004D4,
            MGUIAUDIT_TM_ASSOCSUBCLIENT = 0x550004D5,
            MGUIAUDIT_TM_ASSOCSTORAGEPOLICY = 0x550004D6,
            MGUIAUDIT_TM_ASSOCSTORAGEPOLICYCOPY = 0x550004D7,
            MGUIAUDIT_PARAMS_ENTITY_EXCLUDED_INFO = 0x5500054B,
            MGUIAUDIT_PARAMS_SCG_RULE_GROUP = 0x55000550,
            MGUIAUDIT_PARAMS_APPGROUP_NAME = 0x5500055A,
            MGUIAUDIT_PARAMS_APPTYPE_NAME = 0x5500055B,
            MGUIAUDIT_USER_PASSWORD_CHANGE_AUDIT = 0x5500058F,
            MGUIAUDIT_PARAMS_CONFIGURE_AUTOMATICALLY = 0x550005B8,
            MGUIAUDIT_PARAMS_DEFAULT_OUTGOING_PROTOCOL = 0x550005B9,
            MGUIAUDIT_PARAMS_USEWILDCARDPROXY = 0x550005BA,
            MGUIAUDIT_PARAMS_LM_DASHBOARD_NAME = 0x550005E6,
            MGUIAUDIT_PARAMS_LM_DASHBOARD_NAME_CHANGED = 0x550005E7,
            MGUIAUDIT_PARAMS_LM_SEARCH_NAME = 0x550005E8,
            MGUIAUDIT_PARAMS_SEC_NAME_SSO_STATUS = 0x550006DD,
            MGUIAUDIT_PARAMS_ACTIVITY_ENABLED = 0x550000DC,
            MGUIAUDIT_PARAMS_ACTIVITY_DISABLED = 0x550000DD,
            MGUIAUDIT_PARAMS_LM_SEARCH_NAME_CHANGED = 0x550005E9,

            MGUIAUDIT_PARAMS_TAPE_ERASE_JOB_RAN_FOR_LIB = 0x5500066B,
            MGUIAUDIT_PARAMS_SCHEDULE = 0x550005D4,

            /* DM Message */

            MGUIMSG_JM_ER_OPWIN_DISABLED_AT_CS = 0x1300030D,
            MGUIMSG_JM_AUXCOPY_OPWIN_DISABLED_AT_CS = 0x1300030E,
            MGUIMSG_JM_MEDIAREFRESHING_OPWIN_DISABLED_AT_CS = 0x130005E6,

            MGUIMSG_JM_ARCHCHECK_OPWIN_DISABLED_AT_CS = 0x13000312,
            MGUIMSG_JM_OFFLINECONTENTINDEX_OPWIN_DISABLED_AT_CS = 0x13000494,
            MGUIMSG_JM_FLA_OPWIN_DISABLED_AT_CS = 0x1300077A,

            MGUIMSG_JM_TAPEERASE_OPWIN_DISABLED_AT_CS = 0x13000313,
            MGUIMSG_JM_SHELFMGMT_OPWIN_DISABLED_AT_CS = 0x13000314,
            MGUIMSG_JM_SELECTIVEDELETE_OPWIN_DISABLED_AT_CS = 0x130003FF,

            MGUIMSG_JM_INFOMGMT_OPWIN_DISABLED_AT_CS = 0x130005A5,
            MGUIMSG_JM_BACKUP_COPY_WF_OPWIN_DISABLED_AT_CS = 0x130008A4,
            MGUIMSG_JM_GENERIC_OPWIN_DISABLED_AT_SP = 0x13000851,
            MGUIMSG_JM_GENERIC_OPWIN_DISABLED_AT_SCHED = 0x130008DF,
            MGUIAUDIT_PARAMS_FOLDER = 0x55000673,
            MGUIAUDIT_PARAMS_COMPANY_SOLUTIONS_ADDED = 0x5500072F,
            MGUIAUDIT_PARAMS_COMPANY_SOLUTIONS_REMOVED = 0x55000730,
        }

        #endregion

        /// <summary>
        /// Handle to the native audit object, set once in the constructor and passed to each later
        /// native call; protected so derived classes can use it too.
        /// </summary>
        protected IntPtr m_EvGuiAuditObj;
        /// <summary>
        /// Read and written only by Dispose; the finalizer does not consult it and relies on
        /// GC.SuppressFinalize instead.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// The returned handle is stored without a check, so whatever the native create returns is
        /// what every later call receives.
        /// </summary>
        public EvGuiAuditCppSharp()
        {
            if (Util.IsWindows())
                m_EvGuiAuditObj = EvAuditHelper_Win.createEvGuiAuditObj();
            else
                m_EvGuiAuditObj = EvAuditHelper_Nix.createEvGuiAuditObj();
        }
        /// <summary>
        /// Frees the native object unless Dispose has already freed it and suppressed this.
        /// </summary>
        ~EvGuiAuditCppSharp()
        {
            if(Util.IsWindows())
                EvAuditHelper_Win.deleteEvGuiAuditObj(m_EvGuiAuditObj);
            else
                EvAuditHelper_Nix.deleteEvGuiAuditObj(m_EvGuiAuditObj);
        }

        /// <summary>
        /// Hands the container's native handle to the audit object, so the container must still be
        /// alive while the native side reads it.
        /// </summary>
        public void addGUIAuditParam(EvMessageContainerCppSharp param)
        {
            if (Util.IsWindows())
                EvAuditHelper_Win.evGuiAuditAddGUIAuditParam(m_EvGuiAuditObj, param.GetMessageContainer());
            else
                EvAuditHelper_Nix.evGuiAuditAddGUIAuditParam(m_EvGuiAuditObj, param.GetMessageContainer());
            // Keeping param alive after the call stops its finalizer from deleting the native
            // container before the callee has finished with it.
            GC.KeepAlive(param);
            GC.KeepAlive(this); 
        }

        /// <summary>
        /// Same as the one-argument form, but the old and new string values for the parameter are
        /// sent as well; how they are marshaled follows the extern declaration.
        /// </summary>
        public void addGUIAuditParam(EvMessageContainerCppSharp param, string oldValue, string newValue)
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditAddGUIAuditParamForAString(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditAddGUIAuditParamForAString(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue);
            }
            GC.KeepAlive(param);
            GC.KeepAlive(this);
        }

        public void addGUIAuditParamForList(EvMessageContainerCppSharp param, string oldValue, string newValue, bool isList, int listOpType)
        {
            if(Util.IsWindows())
            {
                // isList is sent as 1 for true and 0 for false, while listOpType is forwarded
                // unchanged with no range check here.
                EvAuditHelper_Win.evGuiAuditAddGUIAuditParamForList(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue, (isList ? 1 : 0), listOpType);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditAddGUIAuditParamForList(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue, (isList ? 1 : 0), listOpType);
            }
            GC.KeepAlive(param);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Old and new values are unsigned 32-bit, so a negative int or a value above 4294967295
        /// cannot be passed without an explicit conversion by the caller.
        /// </summary>
        public void addGUIAuditParamNumeric(EvMessageContainerCppSharp param, uint oldValue, uint newValue)
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditAddGUIAuditParamNumeric(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditAddGUIAuditParamNumeric(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue, newValue);
            }
            GC.KeepAlive(param);
            GC.KeepAlive(this);
        }

        public void addGUIAuditParamBool(EvMessageContainerCppSharp param, bool oldValue, bool newValue)
        {
            if(Util.IsWindows())
            {
                // Example: oldValue false and newValue true reach the native call as 0 and 1.
                EvAuditHelper_Win.evGuiAuditAddGUIAuditParamBool(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue ? 1 : 0, newValue ? 1 : 0);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditAddGUIAuditParamBool(m_EvGuiAuditObj, param.GetMessageContainer(), oldValue ? 1 : 0, newValue ? 1 : 0);
            }
            GC.KeepAlive(param);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Both ints are forwarded unchanged; nothing here validates the message id or the uid.
        /// </summary>
        public void setGUIAuditOperation(int opMessageId, int uid)
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditSetGUIAuditOperation(m_EvGuiAuditObj, opMessageId, uid);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditSetGUIAuditOperation(m_EvGuiAuditObj, opMessageId, uid);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards to the native clear for this handle; this wrapper keeps no managed state of its
        /// own that would need resetting.
        /// </summary>
        public void clear()
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditClear(m_EvGuiAuditObj);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditClear(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Records the audit through the native object with no time argument; the overloads below
        /// add an explicit time, or a time, a severity and an XML-diff flag.
        /// </summary>
        public void guiAudit()
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditGuiAudit(m_EvGuiAuditObj);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditGuiAudit(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// auditTime is an unsigned 64-bit value here, while the three-argument overload takes a
        /// signed long, so the two are chosen by the caller's argument type.
        /// </summary>
        public void guiAudit(ulong auditTime)
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditGuiAuditWithTime(m_EvGuiAuditObj, auditTime);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditGuiAuditWithTime(m_EvGuiAuditObj, auditTime);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Like clear, this touches only native state.
        /// </summary>
        public void prune()
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditPrune(m_EvGuiAuditObj);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditPrune(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);     
        }

        /// <summary>
        /// Returns the native value unchanged; res starts at 0 but both branches overwrite it.
        /// </summary>
        public int numParam()
        {
            int res = 0;
            if(Util.IsWindows())
            {
                res = EvAuditHelper_Win.evGuiAuditNumParam(m_EvGuiAuditObj);
            }
            else
            {
                res = EvAuditHelper_Nix.evGuiAuditNumParam(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);
            return res;
        }

        public bool initAuditLevelInDB()
        {
            bool ret = false;
            if(Util.IsWindows())
            {
                // Example: a native result of 1 gives true; 0 or any negative value gives false.
                ret = EvAuditHelper_Win.evGuiAuditInitAuditLevelInDB(m_EvGuiAuditObj) > 0;
            }
            else
            {
                ret = EvAuditHelper_Nix.evGuiAuditInitAuditLevelInDB(m_EvGuiAuditObj) > 0;
            }
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Returns the native value unchanged, with no mapping to GUIAuditOperation.
        /// </summary>
        public int GetAuditOperationId()
        {
            int res = 0;
            if(Util.IsWindows())
            {
                res = EvAuditHelper_Win.evGuiAuditGetAuditOperationId(m_EvGuiAuditObj);
            }
            else
            {
                res = EvAuditHelper_Nix.evGuiAuditGetAuditOperationId(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// Also returned unchanged; an int from here can be compared with a GUIAuditOperation
        /// member only after casting that member to int.
        /// </summary>
        public int GetAuditOpMessageId()
        {
            int res = 0;
            if(Util.IsWindows())
            {
                res = EvAuditHelper_Win.evGuiAuditGetAuditOpMessageId(m_EvGuiAuditObj);
            }
            else
            {
                res = EvAuditHelper_Nix.evGuiAuditGetAuditOpMessageId(m_EvGuiAuditObj);
            }
            GC.KeepAlive(this);
            return res;
        }

        /// <summary>
        /// The entity type and id are forwarded unchanged.
        /// </summary>
        public void SetEntityParam( int paramEntityType, int paramEntityId)
        {
            if(Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditSetEntityParam(m_EvGuiAuditObj, paramEntityType, paramEntityId);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditSetEntityParam(m_EvGuiAuditObj, paramEntityType, paramEntityId);
            }
            GC.KeepAlive(this);
        }

        public bool IsAnyDiffAdded()
        {
            bool ret = false;
            if(Util.IsWindows())
            {
                // Uses the same greater-than-zero test as initAuditLevelInDB.
                ret = EvAuditHelper_Win.evGuiAuditIsAnyDiffAdded(m_EvGuiAuditObj) > 0;
            }
            else
            {
                ret = EvAuditHelper_Nix.evGuiAuditIsAnyDiffAdded(m_EvGuiAuditObj) > 0;
            }
            GC.KeepAlive(this);
            return ret;
        }

        public void UnSerializeFromXml(string iXmlStr)
        {
            // A null iXmlStr throws ArgumentNullException here, before any native call.
            int ByteCount = Encoding.UTF8.GetByteCount(iXmlStr);
            // One extra byte is allocated and left zero, so the UTF-8 text handed to the native
            // side ends with a terminating zero; "héllo" gives 6 bytes of text and a 7-byte buffer
            // whose last byte is 0.
            byte[] iBuffer = new byte[ByteCount + 1];
            // Encodes every character starting at buffer index 0, filling exactly ByteCount bytes
            // and leaving the final byte untouched.
            Encoding.UTF8.GetBytes(iXmlStr, 0, iXmlStr.Length, iBuffer, 0);
            if (Util.IsWindows())
            {
                EvAuditHelper_Win.evGuiAuditUnSerializeFromXml(m_EvGuiAuditObj, iBuffer);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditUnSerializeFromXml(m_EvGuiAuditObj, iBuffer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The native call returns a pointer to its XML text and writes the length in bytes to
        /// oBufferSize; that many bytes are copied into a managed array and decoded as UTF-8.
        /// </summary>
        public string SerializeIntoXml()
        {
            IntPtr pb;
            // Starts at 0 and is overwritten by the native call through ref.
            uint oBufferSize = 0;
            if (Util.IsWindows())
            {
                pb = EvAuditHelper_Win.evGuiAuditSerializeIntoXml(m_EvGuiAuditObj, ref oBufferSize);
            }
            else
            {
                pb = EvAuditHelper_Nix.evGuiAuditSerializeIntoXml(m_EvGuiAuditObj, ref oBufferSize);
            }
            // oBufferSize counts bytes, not characters; a size above int.MaxValue wraps to a
            // negative int under the default unchecked conversion, and the allocation then throws
            // OverflowException.
            byte[] bytes = new byte[(int)oBufferSize];
            Marshal.Copy(pb, bytes, 0, (int) oBufferSize);
            // Placed after the copy because pb belongs to the native object, which must stay
            // alive until the text has been copied out of it.
            GC.KeepAlive(this);
            // Decoding works on the managed copy, so it no longer depends on the native buffer.
            string xmlStr = Encoding.UTF8.GetString(bytes);
            return xmlStr;
        }

        /// <summary>
        /// This version of guiAudit is intended for Audit bulk MessageContainers in GuiAudit.
        /// It will perform GuiAudit trim based on whether XMLDiff was calculated for LogMessage or not.
        /// </summary>
        /// <param name="auditTime"></param>
        /// <param name="severity"></param>
        /// <param name="isXmlDiff"></param>
        public void guiAudit(long auditTime, int severity, bool isXmlDiff)
        {
            if (Util.IsWindows())
            {
                // isXmlDiff is passed as a bool rather than converted to 1 or 0 as the other flags
                // are, so how it reaches native code depends on the extern declaration; auditTime
                // is signed here.
                EvAuditHelper_Win.evGuiAuditGuiAuditWithTimeForXmlDiff(m_EvGuiAuditObj, auditTime, severity, isXmlDiff);
            }
            else
            {
                EvAuditHelper_Nix.evGuiAuditGuiAuditWithTimeForXmlDiff(m_EvGuiAuditObj, auditTime, severity, isXmlDiff);
            }
            GC.KeepAlive(this);
       }
        /// <summary>
        /// Deletes the native object at most once and stops the finalizer.
        /// </summary>
        public void Dispose()
        {
            // Only the first call reaches the native delete; later calls skip straight to
            // SuppressFinalize.
            if (!isDisposed)
            {
                if (Util.IsWindows())
                    EvAuditHelper_Win.deleteEvGuiAuditObj(m_EvGuiAuditObj);
                else
                    EvAuditHelper_Nix.deleteEvGuiAuditObj(m_EvGuiAuditObj);
                // Set after the delete so a second Dispose cannot free the same handle again.
                isDisposed = true;
            }
            // Runs on every call, including repeats; suppressing finalization that is already
            // suppressed has no further effect.
            GC.SuppressFinalize(this);
        }

        /*<summary>
         *  Expose native object pointer to allow other extern libraries needing
         *  a constant native pointer to use it.
         *</summary>
         */
        public IntPtr GetAuditNativePtr()
        {
            // The pointer is handed out without GC.KeepAlive or a disposal check, so the caller
            // must keep this wrapper reachable and undisposed for as long as it uses the pointer.
            return m_EvGuiAuditObj;
        }
    }
}

/*
 * Wraps one native alert object behind managed methods so C# callers can set its fields, push
 * message arguments, send the alert and read a few values back. Each method calls Util.IsWindows()
 * and routes to one of two nested P/Invoke classes. The two classes declare the same entry points,
 * one against a Windows DLL and one against a Unix shared library. The only shared state is the
 * native pointer in m_pEvAlertObj. The constructor obtains it, the finalizer releases it, and
 * every call passes it first and then calls GC.KeepAlive so the finalizer cannot free the object
 * mid-call.
 */
using System.Runtime.InteropServices;

namespace EvExternalCppSharp
{
	/// <summary>
	/// Owns exactly one native object for its whole lifetime. There is no Dispose, so the native
	/// object is released only when the garbage collector finalizes this wrapper. No lock guards
	/// the handle, so concurrent calls on one instance reach the native object without
	/// synchronization.
	/// </summary>
	public class EvAlertManagedCppSharp
	{
		/// <summary>
		/// Opaque handle returned by createEvAlertManagedObject. Every wrapper method passes it as
		/// the obj argument, and nothing assigns it after the constructor, so all calls reach the
		/// same native object.
		/// </summary>
		private System.IntPtr m_pEvAlertObj;

		/// <summary>
		/// Picks the platform library with the same Util.IsWindows() test used everywhere else, and
		/// stores the returned pointer as is. The handle is used from here until the finalizer
		/// deletes it.
		/// </summary>
		public EvAlertManagedCppSharp()
		{
			if (Util.IsWindows())
				m_pEvAlertObj = App_EvAlertManaged_Win.createEvAlertManagedObject();
			else
				m_pEvAlertObj = App_EvAlertManaged_Unix.createEvAlertManagedObject();
		}

		/// <summary>
		/// Runs on the finalizer thread once the wrapper is unreachable and hands the native object
		/// back to the library that created it. Creation and deletion go through the same platform
		/// class as long as Util.IsWindows() gives the same answer throughout the process.
		/// </summary>
		~EvAlertManagedCppSharp()
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.deleteEvAlertManagedObject(m_pEvAlertObj);
			else
				App_EvAlertManaged_Unix.deleteEvAlertManagedObject(m_pEvAlertObj);
		}

		/// <summary>
		/// Like every setter below, this forwards the value unchanged to the native object. A C#
		/// long is 64 bits, so the native parameter has to take a 64-bit integer for the value to
		/// arrive intact.
		/// </summary>
		public void setAlertType(long type)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setAlertType(m_pEvAlertObj, type);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setAlertType(m_pEvAlertObj, type);

			// Keeps this wrapper reachable until the native call has returned. Once m_pEvAlertObj
			// has been read, the JIT may treat this as dead. Without this line the finalizer could
			// delete the native object while the call above is still using it.
			System.GC.KeepAlive(this);
		}

		public void setCondition(long condition)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setCondition(m_pEvAlertObj, condition);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setCondition(m_pEvAlertObj, condition);
			System.GC.KeepAlive(this);
		}

		public void setCommCellId(long commCellId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setCommCellId(m_pEvAlertObj, commCellId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setCommCellId(m_pEvAlertObj, commCellId);
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// The import names no CharSet, so subTaskName uses DllImport's default string marshaling.
		/// The native side receives a temporary copy that is valid only for the duration of the
		/// call.
		/// </summary>
		public void setScheduleName(string subTaskName)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setScheduleName(m_pEvAlertObj, subTaskName);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setScheduleName(m_pEvAlertObj, subTaskName);
			System.GC.KeepAlive(this);
		}
		/// <summary>
		/// The wrapper keeps no managed copy of any value it forwards. The native object is the
		/// only place the URL is held.
		/// </summary>
		public void setSRMreportURL(string urlName)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setSRMreportURL(m_pEvAlertObj, urlName);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setSRMreportURL(m_pEvAlertObj, urlName);
			System.GC.KeepAlive(this);
		}

		private void setSRMreportId(long reportId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setSRMreportId(m_pEvAlertObj, reportId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setSRMreportId(m_pEvAlertObj, reportId);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Job ids travel as ulong, the only unsigned 64-bit argument in the class. Values above
		/// long.MaxValue therefore pass through without a sign change.
		/// </summary>
		public void setJobId(ulong jobId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setJobId(m_pEvAlertObj, jobId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setJobId(m_pEvAlertObj, jobId);
			System.GC.KeepAlive(this);
		}
		public void setComment(string comment)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setComment(m_pEvAlertObj, comment);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setComment(m_pEvAlertObj, comment);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Sends a message id plus a flag. With no MarshalAs attribute, the bool is marshaled as a
		/// 4-byte Win32 BOOL, so the native parameter has to be a 4-byte integer type rather than a
		/// one-byte bool.
		/// </summary>
		public void setComments(uint inMsgId, bool hasArguments)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setComments(m_pEvAlertObj, inMsgId, hasArguments);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setComments(m_pEvAlertObj, inMsgId, hasArguments);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Each of the four push methods forwards one value and returns nothing. The managed side
		/// keeps no count or list of pushed values, so the native object alone holds whatever has
		/// been pushed and in what sequence.
		/// </summary>
		public void pushInt(int id)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_pushInt(m_pEvAlertObj, id);
			else
				App_EvAlertManaged_Unix.EvAlertEx_pushInt(m_pEvAlertObj, id);
			System.GC.KeepAlive(this);
		}

		public void pushUInt(uint id)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_pushUInt(m_pEvAlertObj, id);
			else
				App_EvAlertManaged_Unix.EvAlertEx_pushUInt(m_pEvAlertObj, id);
			System.GC.KeepAlive(this);
		}

		public void pushString(string msgStr)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_pushString(m_pEvAlertObj, msgStr);
			else
				App_EvAlertManaged_Unix.EvAlertEx_pushString(m_pEvAlertObj, msgStr);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Sends a uint rather than text. Turning it into a string is left entirely to the native
		/// side.
		/// </summary>
		public void pushEventMsgString(uint ul)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_pushEventMsgString(m_pEvAlertObj, ul);
			else
				App_EvAlertManaged_Unix.EvAlertEx_pushEventMsgString(m_pEvAlertObj, ul);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The alert id travels as a 32-bit int, unlike the 64-bit values taken by setAlertType and
		/// setAlertTypeId.
		/// </summary>
		public void setAlert(int alertId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setAlert(m_pEvAlertObj, alertId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setAlert(m_pEvAlertObj, alertId);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Each entity setter from here to setVtPolicyId sends a 64-bit id and a string in a single
		/// native call, so the id and its text always arrive together. Under default marshaling, a
		/// null str reaches the native side as a null pointer.
		/// </summary>
		public void setClientGroupId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setClientGroupId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setClientGroupId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setClientId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setClientId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setClientId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setInstanceId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setInstanceId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setInstanceId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setBackupsetId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setBackupsetId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setBackupsetId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setsubclientId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setsubclientId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setsubclientId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setAppTypeId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setAppTypeId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setAppTypeId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setMediaAgentId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setMediaAgentId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setMediaAgentId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setStorPolicyId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setStorPolicyId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setStorPolicyId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setCopyId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setCopyId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setCopyId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		public void setVtPolicyId(long id, string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setVtPolicyId(m_pEvAlertObj, id, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setVtPolicyId(m_pEvAlertObj, id, str);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The level and, below, the scheduled time are forwarded as raw 64-bit values. No range
		/// check or unit conversion happens on the managed side.
		/// </summary>
		public void setBackupLevel(long level)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setBackupLevel(m_pEvAlertObj, level);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setBackupLevel(m_pEvAlertObj, level);
			System.GC.KeepAlive(this);
		}

		public void setScheduledTime(long inTime)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setScheduledTime(m_pEvAlertObj, inTime);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setScheduledTime(m_pEvAlertObj, inTime);
			System.GC.KeepAlive(this);
		}

		public void setFailureReason(string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setFailureReason(m_pEvAlertObj, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setFailureReason(m_pEvAlertObj, str);
			System.GC.KeepAlive(this);
		}

		public void setDescription(string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setDescription(m_pEvAlertObj, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setDescription(m_pEvAlertObj, str);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// All three arguments are 32-bit ints, narrower than the long taken by setAlertType and
		/// setAlertCriteria. A caller holding those long values has to fit them into int range
		/// before sending.
		/// </summary>
		public void sendAlert(int alertType, int alertCriteria, int alertStatus)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_sendAlert(m_pEvAlertObj, alertType, alertCriteria, alertStatus);
			else
				App_EvAlertManaged_Unix.EvAlertEx_sendAlert(m_pEvAlertObj, alertType, alertCriteria, alertStatus);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Pairs with getSRMreportHistId below, the only field this class can read back from the
		/// native object as a string.
		/// </summary>
		public void setSRMreportHistId(string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setSRMreportHistId(m_pEvAlertObj, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setSRMreportHistId(m_pEvAlertObj, str);
			System.GC.KeepAlive(this);
		}

		public void setWhoId(long userId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setWhoId(m_pEvAlertObj, userId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setWhoId(m_pEvAlertObj, userId);

			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// The import declares a string return, so the interop marshaler builds the managed string
		/// from the native character pointer the call returns.
		/// </summary>
		public string getSRMreportHistId()
		{
			string srmReportHistId;
			if (Util.IsWindows())
				srmReportHistId = App_EvAlertManaged_Win.EvAlertEx_getSRMreportHistId(m_pEvAlertObj);
			else
				srmReportHistId = App_EvAlertManaged_Unix.EvAlertEx_getSRMreportHistId(m_pEvAlertObj);
			// KeepAlive runs after the string has already been marshaled, so the native object
			// stays alive for the whole read.
			System.GC.KeepAlive(this);
			return srmReportHistId;
		}

		public void setTaskId(long taskId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setTaskId(m_pEvAlertObj, taskId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setTaskId(m_pEvAlertObj, taskId);
			System.GC.KeepAlive(this);
		}

		public void setSchedPolicyId(long taskId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setSchedPolicyId(m_pEvAlertObj, taskId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setSchedPolicyId(m_pEvAlertObj, taskId);
			System.GC.KeepAlive(this);
		}


		public void setWorkFlowName(string str)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setWorkFlowName(m_pEvAlertObj, str);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setWorkFlowName(m_pEvAlertObj, str);
			System.GC.KeepAlive(this);
		}

		public void setAlertTypeId(long alertType)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setAlertTypeId(m_pEvAlertObj, alertType);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setAlertTypeId(m_pEvAlertObj, alertType);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// intRetValue starts at 0, but both branches overwrite it, so the result always comes from
		/// the native getter. It is read back as a 32-bit int even though setAlertTypeId takes a
		/// 64-bit value.
		/// </summary>
		public int getAlertTypeId()
		{
			int intRetValue = 0;
			if (Util.IsWindows())
				intRetValue = App_EvAlertManaged_Win.EvAlertEx_getAlertTypeId(m_pEvAlertObj);
			else
				intRetValue = App_EvAlertManaged_Unix.EvAlertEx_getAlertTypeId(m_pEvAlertObj);
			System.GC.KeepAlive(this);
			return intRetValue;
		}

		public void setAlertCriteria(long criteriaId)
		{
			if (Util.IsWindows())
				App_EvAlertManaged_Win.EvAlertEx_setAlertCriteria(m_pEvAlertObj, criteriaId);
			else
				App_EvAlertManaged_Unix.EvAlertEx_setAlertCriteria(m_pEvAlertObj, criteriaId);
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// Same pattern as getAlertTypeId: a 32-bit int is read back even though setAlertCriteria
		/// sends a 64-bit value.
		/// </summary>
		public int getAlertCriteria()
		{
			int intRetValue = 0;
			if (Util.IsWindows())
				intRetValue = App_EvAlertManaged_Win.EvAlertEx_getAlertCriteria(m_pEvAlertObj);
			else
				intRetValue = App_EvAlertManaged_Unix.EvAlertEx_getAlertCriteria(m_pEvAlertObj);
			System.GC.KeepAlive(this);
			return intRetValue;
		}


		/// <summary>
		/// Asks the native object for serialized audit text and receives a native buffer plus its
		/// length in outputSize. The buffer is copied into a managed string with
		/// Util.UTF8PtrToManagedStr and then returned to the same platform library for deletion.
		/// The copy must come before delete_serialize_output, because the pointer cannot be read
		/// after that.
		/// </summary>
		public string serializeForAuditTrail()
		{
			// The native call fills this through ref. It starts at 0 so it is defined before the
			// call, and its value after the call is the buffer length handed to the conversion.
			uint outputSize = 0;
			string retAuditStr;
			// Holds the native buffer pointer. It is distinct from m_pEvAlertObj and is released
			// separately below.
			System.IntPtr cthis;
			if (Util.IsWindows())
				cthis = App_EvAlertManaged_Win.EvAlertEx_serializeForAuditTrail(m_pEvAlertObj, ref outputSize);
			else
				cthis = App_EvAlertManaged_Unix.EvAlertEx_serializeForAuditTrail(m_pEvAlertObj, ref outputSize);

			// Placed right after the native call, so the wrapper stays alive while the buffer is
			// produced. From here on only cthis is touched, not the native alert object.
			System.GC.KeepAlive(this);

			// Copies the text while the native buffer is still valid. outputSize tells the
			// conversion how many bytes to read.
			retAuditStr = Util.UTF8PtrToManagedStr(cthis, outputSize);

			// The buffer is freed through the same platform class that produced it, chosen by the
			// same Util.IsWindows() test, so allocation and release stay within one library.
			if (Util.IsWindows())
			{
				App_EvAlertManaged_Win.delete_serialize_output(cthis);
			}
			else
			{
				App_EvAlertManaged_Unix.delete_serialize_output(cthis);
			}
			// The returned string is fully managed and does not depend on the freed buffer.
			return retAuditStr;
		}

		/// <summary>
		/// Unix bindings. Each extern binds lazily on its first call, so this library is loaded
		/// only when a method takes the non-Windows branch. Its entry points have to match
		/// App_EvAlertManaged_Win in name and signature.
		/// </summary>
		internal static class App_EvAlertManaged_Unix
		{
			/// <summary>
			/// The path is relative, so where the runtime's native loader finds the library depends
			/// on its search rules, not on where this source file sits.
			/// </summary>
			const string libPath = "../Base64/libIxdaVel.so";

			/// <summary>
			/// Paired with deleteEvAlertManagedObject below. Each handle returned here has to be
			/// released once, through the delete in the same library.
			/// </summary>
			[DllImport(libPath, EntryPoint = "createEvAlertManagedObject")]
			public static extern System.IntPtr createEvAlertManagedObject();

			[DllImport(libPath, EntryPoint = "deleteEvAlertManagedObject")]
			public static extern void deleteEvAlertManagedObject(System.IntPtr obj);


			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertType")]
			public static extern void EvAlertEx_setAlertType(System.IntPtr obj, long type);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCondition")]
			public static extern void EvAlertEx_setCondition(System.IntPtr obj, long condition);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCommCellId")]
			public static extern void EvAlertEx_setCommCellId(System.IntPtr obj, long commCellId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportURL")]
			public static extern void EvAlertEx_setSRMreportURL(System.IntPtr obj, string urlName);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportId")]
			public static extern void EvAlertEx_setSRMreportId(System.IntPtr obj, long reportId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setJobId")]
			public static extern void EvAlertEx_setJobId(System.IntPtr obj, ulong jobId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setComment")]
			public static extern void EvAlertEx_setComment(System.IntPtr obj, string comment);

			/// <summary>
			/// hasArguments has no MarshalAs attribute, so it crosses as the default 4-byte BOOL on
			/// this platform too.
			/// </summary>
			[DllImport(libPath, EntryPoint = "EvAlertEx_setComments")]
			public static extern void EvAlertEx_setComments(System.IntPtr obj, uint inMsgId, bool hasArguments);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushInt")]
			public static extern void EvAlertEx_pushInt(System.IntPtr obj, int id);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushUInt")]
			public static extern void EvAlertEx_pushUInt(System.IntPtr obj, uint uId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushString")]
			public static extern void EvAlertEx_pushString(System.IntPtr obj, string msgStr);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushEventMsgString")]
			public static extern void EvAlertEx_pushEventMsgString(System.IntPtr obj, uint ul);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlert")]
			public static extern void EvAlertEx_setAlert(System.IntPtr obj, int alertId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setClientGroupId")]
			public static extern void EvAlertEx_setClientGroupId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setClientId")]
			public static extern void EvAlertEx_setClientId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setInstanceId")]
			public static extern void EvAlertEx_setInstanceId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setBackupsetId")]
			public static extern void EvAlertEx_setBackupsetId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setsubclientId")]
			public static extern void EvAlertEx_setsubclientId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAppTypeId")]
			public static extern void EvAlertEx_setAppTypeId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setMediaAgentId")]
			public static extern void EvAlertEx_setMediaAgentId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setStorPolicyId")]
			public static extern void EvAlertEx_setStorPolicyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCopyId")]
			public static extern void EvAlertEx_setCopyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setVtPolicyId")]
			public static extern void EvAlertEx_setVtPolicyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setBackupLevel")]
			public static extern void EvAlertEx_setBackupLevel(System.IntPtr obj, long level);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setScheduledTime")]
			public static extern void EvAlertEx_setScheduledTime(System.IntPtr obj, long inTime);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setFailureReason")]
			public static extern void EvAlertEx_setFailureReason(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setDescription")]
			public static extern void EvAlertEx_setDescription(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_sendAlert")]
			public static extern void EvAlertEx_sendAlert(System.IntPtr obj, int alertType, int alertCriteria, int alertStatus);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportHistId")]
			public static extern void EvAlertEx_setSRMreportHistId(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setWhoId")]
			public static extern void EvAlertEx_setWhoId(System.IntPtr obj, long userId);

			/// <summary>
			/// The native result is converted to a managed string by the marshaler, not by wrapper
			/// code.
			/// </summary>
			[DllImport(libPath, EntryPoint = "EvAlertEx_getSRMreportHistId")]
			public static extern string EvAlertEx_getSRMreportHistId(System.IntPtr obj);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setTaskId")]
			public static extern void EvAlertEx_setTaskId(System.IntPtr obj, long taskId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSchedPolicyId")]
			public static extern void EvAlertEx_setSchedPolicyId(System.IntPtr obj, long taskId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setWorkFlowName")]
			public static extern void EvAlertEx_setWorkFlowName(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertTypeId")]
			public static extern void EvAlertEx_setAlertTypeId(System.IntPtr obj, long alertType);

			[DllImport(libPath, EntryPoint = "EvAlertEx_getAlertTypeId")]
			public static extern int EvAlertEx_getAlertTypeId(System.IntPtr obj);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertCriteria")]
			public static extern void EvAlertEx_setAlertCriteria(System.IntPtr obj, long criteriaId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_getAlertCriteria")]
			public static extern int EvAlertEx_getAlertCriteria(System.IntPtr obj);

			/// <summary>
			/// outputSize is passed by reference so the native side can report the buffer length
			/// alongside the returned pointer.
			/// </summary>
			[DllImport(libPath, EntryPoint = "EvAlertEx_serializeForAuditTrail")]
			public static extern System.IntPtr EvAlertEx_serializeForAuditTrail(System.IntPtr obj, ref uint outputSize);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setScheduleName")]
			public static extern void EvAlertEx_setScheduleName(System.IntPtr obj, string subTaskName);

			/// <summary>
			/// Releases buffers returned by EvAlertEx_serializeForAuditTrail. It takes only the
			/// pointer, so the size is not needed to free.
			/// </summary>
			[DllImport(libPath, EntryPoint = "delete_serialize_output")]
			public static extern void delete_serialize_output(System.IntPtr strPtr);
		}

		/// <summary>
		/// Windows bindings, declared entry for entry with App_EvAlertManaged_Unix. Only the
		/// library path differs, so an entry point added to one class needs the same declaration in
		/// the other.
		/// </summary>
		internal static class App_EvAlertManaged_Win
		{
			/// <summary>
			/// A verbatim string, so the backslash separator is taken literally rather than as an
			/// escape.
			/// </summary>
			const string libPath = @"..\Base\IxdaVel.dll";

			/// <summary>
			/// Creation and deletion on Windows both bind to this one DLL, which keeps the handle's
			/// allocator and deallocator in the same module.
			/// </summary>
			[DllImport(libPath, EntryPoint = "createEvAlertManagedObject")]
			public static extern System.IntPtr createEvAlertManagedObject();

			[DllImport(libPath, EntryPoint = "deleteEvAlertManagedObject")]
			public static extern void deleteEvAlertManagedObject(System.IntPtr obj);


			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertType")]
			public static extern void EvAlertEx_setAlertType(System.IntPtr obj, long type);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCondition")]
			public static extern void EvAlertEx_setCondition(System.IntPtr obj, long condition);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCommCellId")]
			public static extern void EvAlertEx_setCommCellId(System.IntPtr obj, long commCellId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportURL")]
			public static extern void EvAlertEx_setSRMreportURL(System.IntPtr obj, string urlName);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportId")]
			public static extern void EvAlertEx_setSRMreportId(System.IntPtr obj, long reportId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setJobId")]
			public static extern void EvAlertEx_setJobId(System.IntPtr obj, ulong jobId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setComment")]
			public static extern void EvAlertEx_setComment(System.IntPtr obj, string comment);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setComments")]
			public static extern void EvAlertEx_setComments(System.IntPtr obj, uint inMsgId, bool hasArguments);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushInt")]
			public static extern void EvAlertEx_pushInt(System.IntPtr obj, int id);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushUInt")]
			public static extern void EvAlertEx_pushUInt(System.IntPtr obj, uint uId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushString")]
			public static extern void EvAlertEx_pushString(System.IntPtr obj, string msgStr);

			[DllImport(libPath, EntryPoint = "EvAlertEx_pushEventMsgString")]
			public static extern void EvAlertEx_pushEventMsgString(System.IntPtr obj, uint ul);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlert")]
			public static extern void EvAlertEx_setAlert(System.IntPtr obj, int alertId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setClientGroupId")]
			public static extern void EvAlertEx_setClientGroupId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setClientId")]
			public static extern void EvAlertEx_setClientId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setInstanceId")]
			public static extern void EvAlertEx_setInstanceId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setBackupsetId")]
			public static extern void EvAlertEx_setBackupsetId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setsubclientId")]
			public static extern void EvAlertEx_setsubclientId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAppTypeId")]
			public static extern void EvAlertEx_setAppTypeId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setMediaAgentId")]
			public static extern void EvAlertEx_setMediaAgentId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setStorPolicyId")]
			public static extern void EvAlertEx_setStorPolicyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setCopyId")]
			public static extern void EvAlertEx_setCopyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setVtPolicyId")]
			public static extern void EvAlertEx_setVtPolicyId(System.IntPtr obj, long id, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setBackupLevel")]
			public static extern void EvAlertEx_setBackupLevel(System.IntPtr obj, long level);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setScheduledTime")]
			public static extern void EvAlertEx_setScheduledTime(System.IntPtr obj, long inTime);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setFailureReason")]
			public static extern void EvAlertEx_setFailureReason(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setDescription")]
			public static extern void EvAlertEx_setDescription(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_sendAlert")]
			public static extern void EvAlertEx_sendAlert(System.IntPtr obj, int alertType, int alertCriteria, int alertStatus);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSRMreportHistId")]
			public static extern void EvAlertEx_setSRMreportHistId(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setWhoId")]
			public static extern void EvAlertEx_setWhoId(System.IntPtr obj, long userId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_getSRMreportHistId")]
			public static extern string EvAlertEx_getSRMreportHistId(System.IntPtr obj);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setTaskId")]
			public static extern void EvAlertEx_setTaskId(System.IntPtr obj, long taskId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setSchedPolicyId")]
			public static extern void EvAlertEx_setSchedPolicyId(System.IntPtr obj, long taskId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setWorkFlowName")]
			public static extern void EvAlertEx_setWorkFlowName(System.IntPtr obj, string str);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertTypeId")]
			public static extern void EvAlertEx_setAlertTypeId(System.IntPtr obj, long alertType);

			[DllImport(libPath, EntryPoint = "EvAlertEx_getAlertTypeId")]
			public static extern int EvAlertEx_getAlertTypeId(System.IntPtr obj);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setAlertCriteria")]
			public static extern void EvAlertEx_setAlertCriteria(System.IntPtr obj, long criteriaId);

			[DllImport(libPath, EntryPoint = "EvAlertEx_getAlertCriteria")]
			public static extern int EvAlertEx_getAlertCriteria(System.IntPtr obj);

			/// <summary>
			/// Same contract as the Unix declaration: it returns a pointer and writes the length
			/// through outputSize.
			/// </summary>
			[DllImport(libPath, EntryPoint = "EvAlertEx_serializeForAuditTrail")]
			public static extern System.IntPtr EvAlertEx_serializeForAuditTrail(System.IntPtr obj, ref uint outputSize);

			[DllImport(libPath, EntryPoint = "EvAlertEx_setScheduleName")]
			public static extern void EvAlertEx_setScheduleName(System.IntPtr obj, string subTaskName);

			/// <summary>
			/// Should receive only pointers produced by EvAlertEx_serializeForAuditTrail from this
			/// same DLL.
			/// </summary>
			[DllImport(libPath, EntryPoint = "delete_serialize_output")]
			public static extern void delete_serialize_output(System.IntPtr strPtr);
		}
	}
}

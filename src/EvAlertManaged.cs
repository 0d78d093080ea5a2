/*
 * Declares alert type and alert action codes as enums with fixed integer values; the class holds
 * no state and its constructor does nothing.
 */
namespace EvExternalCppSharp
{
    public class EvAlertManaged
    {
        public enum CV_ALERT_TYPE
        {
            NO_ALERT = 0x00000001,
            SCHED_ALERT = 0x000003E9,
        }

        public enum CV_ALERT_ACTION
        {
            MODIFY_ACTION = 0x00000009,
            DELETE_ACTION = 0x0000000A,
            ADD_ACTION    = 0x0000000B,
            FAILED_TO_SCHEDULE_ACTION	= 0x000003EF
        }

        public EvAlertManaged()
		{
        }
    }
}

/*
 * Forwards a NAS option conversion to a static native function, keeping no handle or state, and
 * returns the 64-bit result unchanged.
 */
namespace EvExternalCppSharp
{
    public class NasObjectApiManagedCppSharp
    {
        public long convertNasOption(int commCellId, int destinationClientId, long option, int nasTaskOptions)
        {
            if (Util.IsWindows())
            {
                return NasObjectApi_WIN.NasObjectApiManaged_convertNasOption(commCellId, destinationClientId, option, nasTaskOptions);
            }
            return NasObjectApi_NIX.NasObjectApiManaged_convertNasOption(commCellId, destinationClientId, option, nasTaskOptions);
        }
    }
}

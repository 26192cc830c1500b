/*
 * Shared settings that the channel-file reader sets and InitCOM reads.
 */
using VELLENO.Common;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class MultiChannelBaseSetting
    {
        public static bool Switch = true;
        public static string COMName = string.Empty;
    }
}

/*
 * Returns an empty string on every call, with no request or lookup behind it.
 */
using DALDEFEN.ClientBiz.HttpR;
using Interface.Persistence;
using Newtonsoft.Json;

using DALDEFEN.ClientBiz.Files;

namespace DALDEFEN.ClientBiz.Attendance
{
    public class BirthdayManager
    {
        public static string GetBirthdayInfoString_Today_Tomorrow()
        {
            return string.Empty;
        }

    }
}

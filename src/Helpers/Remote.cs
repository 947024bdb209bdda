/*
 * Supplies the remote API version, the constant 20 as text, and the current UTC time as "yyyyMMdd
 * HH:mm:ss" on a 24-hour clock.
 */
using System;
using System.Web;

namespace bravator.Helpers
{
    public class Remote
    {
        private const int API_VERSION = 20;

        public static string GetApiVersion()
        {
            return String.Format("{0}", API_VERSION);
        }

        public static string GetTimeStamp()
        {
            return DateTime.UtcNow.ToString("yyyyMMdd HH:mm:ss");
        }
    }
}

/*
 * Formats a TimeSpan as right-aligned text, choosing the unit by size: under a minute, under an
 * hour, under a day, then days. Scaled gives clock-style text with a fixed ".00" suffix, and
 * UIScaled gives labelled parts.
 */
using System;

namespace Sage.ExtensionMethods
{
    public static class System_TimeSpan
    {
        public static string Scaled(this TimeSpan ts, int leftPad=10)
        {
            if (ts.TotalMilliseconds < 60000)
            {
                // Negative spans also land here, e.g. minus five seconds gives "-5,000 ms".
                return $"{ts.TotalMilliseconds:N0} ms".PadLeft(leftPad);
            }
            if ( ts.TotalMinutes < 60)
            {
                return $"{ts.Minutes:00}:{ts.Seconds:00}.00".PadLeft(leftPad);
            }
            if ( ts.TotalHours < 24)
            {
                return $"{ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}.00".PadLeft(leftPad);
            }
            return $"{ts.Days:###}d {ts.Hours:00}:{ts.Minutes:00}.00".PadLeft(leftPad);
        }

        public static string UIScaled(this TimeSpan ts, int leftPad = 10)
        {
            if (ts.TotalMilliseconds < 60000)
            {
                return $"{ts.TotalSeconds:N0}s".PadLeft(leftPad);
            }
            if (ts.TotalMinutes < 60)
            {
                // 90 seconds gives "1m 30s", padded on the left to leftPad.
                return $"{ts.Minutes}m {ts.Seconds:00}s".PadLeft(leftPad);
            }
            if (ts.TotalHours < 24)
            {
                return $"{ts.Hours:00}h {ts.Minutes:00}m {ts.Seconds:00}s".PadLeft(leftPad);
            }
            return $"{ts.Days:###}d {ts.Hours:00}h {ts.Minutes:00}m".PadLeft(leftPad);
        }
    }
}

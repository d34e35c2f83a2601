/*
 * Extension methods that format a TimeSpan as hours, minutes, seconds and optionally milliseconds,
 * in compact or space-padded form.
 */
using System;

namespace Util
{
    public static class TimeSpanExpanded
    {
        public static string ToStringStandard(this TimeSpan ts)
        {
            // hh is the hours component only, so days are dropped: 1 day 2 hours gives "02:00:00".
            return ts.ToString("hh\\:mm\\:ss");
        }

        public static string ToStringWide(this TimeSpan ts)
        {
            // Spaces are escaped like the separators: 1:02:03 gives "01 : 02 : 03".
            return ts.ToString(@"hh\ \:\ mm\ \:\ ss");
        }

        public static string ToStringMs(this TimeSpan ts)
        {
            return ts.ToString("hh\\:mm\\:ss\\.fff");
        }

        public static string ToStringMsWide(this TimeSpan ts)
        {
            return ts.ToString(@"hh\ \:\ mm\ \:\ ss\ \.\ fff");
        }
    }
}

/*
 * Maps repeater marker comments in markup to fixed replacement markers, one for a repeater's start
 * and one for its end. FormSpecialTags also maps older markers to the same replacements, while
 * OldReportSpecialTags maps only the current spaced markers.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class FormSpecialTag
    {
        public const string StartRepeaterBefore = "<!-- [repeater] -->";

        public const string EndRepeaterBefore = "<!-- [/repeater] -->";

        public const string StartRepeaterAfter = "<!-- FB50FB90-DC17-4E3E-8680-999A390498FC -->";

        public const string EndRepeaterAfter = "<!-- 80498664-757F-4AC5-A0B1-B86C72B1C22E -->";

        /// <summary>
        /// These are the same markers without spaces inside the comment delimiters, so both
        /// spellings map to one replacement.
        /// </summary>
        public const string OldStartRepeaterBefore = "<!--[repeater]-->";

        public const string OldEndRepeaterBefore = "<!--[/repeater]-->";

        public static Dictionary<string, string> FormSpecialTags = new Dictionary<string, string>
        {
            { StartRepeaterBefore, StartRepeaterAfter },
            { EndRepeaterBefore, EndRepeaterAfter },
            { OldStartRepeaterBefore, StartRepeaterAfter},
            { OldEndRepeaterBefore, EndRepeaterAfter}
        };

        public static Dictionary<string, string> OldReportSpecialTags = new Dictionary<string, string>
        {
            { StartRepeaterBefore, StartRepeaterAfter },
            { EndRepeaterBefore, EndRepeaterAfter }
        };
    }
}

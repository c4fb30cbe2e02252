/*
 * Keyword lists: start-date parts (hour, day), one end-date part (hour) and the AND/OR joiners;
 * the lists themselves stay mutable.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Constants
{
    public static class FlowExpressionKeyWord
    {
        public static readonly List<string> StartDeep = new List<string> { "StartDate_Hour", "StartDate_Day" };
        public static readonly List<string> EndDeep = new List<string> { "EndDate_Hour" };
        public static readonly List<string> ConditionKeyWords = new List<string> { "AND", "OR" };
    }
}

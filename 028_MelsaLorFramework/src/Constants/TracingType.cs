/*
 * Tracing options as combinable flags; for example, 1|2 gives 3.
 */
using System;

namespace MelsaLor.Framework.Constants
{
    [Flags]
    public enum TracingType
    {
        None,
        LogRequestInfo = 1,
        LogProcessTime = 2,
        LogPerformanceInfo = 4
    };
}

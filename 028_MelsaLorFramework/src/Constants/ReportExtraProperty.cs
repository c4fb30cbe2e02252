using System;

namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Powers of two so several sections can be combined into one value.
    /// </summary>
    [Flags]
    public enum ReportExtraProperty
    {
        NotSet = 0,
        None = NotSet,
        DataSource = 1,
        Relationship = 2,
        Filter = 4,
        ReportPart = 8,
        CalculatedField = 16,
        DynamicQuerySourceField = 32,
        Scheduling = 64,
        Access = 128,
        Report = 256,
        /// <summary>Ids written in the stored format (fixed by the adaptor).</summary>
        FixIdFormat = 512,
        /// <summary>Read requests of the designer that the repository reads no extra section for.</summary>
        ValidateConnectionString = 2048,
        KeepValueAndFormat = 4096,
        KeepComponent = 8192,
        ReportSchedule = Scheduling,
        ReportFilterCommonField = Filter,
        /// <summary>Names no section, so the repository reads no extra one for it.</summary>
        IgnoreTreeViewColumn = 1024
    }
}

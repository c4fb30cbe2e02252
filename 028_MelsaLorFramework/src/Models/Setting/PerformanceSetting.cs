/*
 * Holds query and performance limits as pairs of current and default values, with an optional
 * tenant id and modification time, and has no logic of its own.
 */
#region INCLUSIONS
using System;
#endregion INCLUSIONS

namespace MelsaLor.Framework.Models.Setting
{
    public class PerformanceSetting
    {
        public PerformanceSetting()
        {
        }

        public int QueryTimeoutValue { get; set; }
        public int QueryTimeoutDefaultValue { get; set; }
        public bool UseNoLockValue { get; set; }
        public bool UseNoLockDefaultValue { get; set; }
        public int DataSourceLimitValue { get; set; }
        public int DataSourceLimitDefaultValue { get; set; }
        public int QueryLimitValue { get; set; }
        public int QueryLimitDefaultValue { get; set; }
        public int PivotColumnLimitValue { get; set; }
        public int PivotColumnLimitDefaultValue { get; set; }
        public int FieldLimitValue { get; set; }
        public int FieldLimitDefaultValue { get; set; }
        /// <summary>
        /// Only the two filter limits start from the shared TelteraSynchronized.QueryFiterLimit;
        /// every other int starts at zero and the bools at false.
        /// </summary>
        public int FilterLimitValue { get; set; } = TelteraSynchronized.QueryFiterLimit;
        public int FilterLimitDefaultValue { get; set; } = TelteraSynchronized.QueryFiterLimit;
        public Guid? TenantId { get; set; }
        public DateTime? Modified { get; set; }
    }
}

#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;
    public class PJDCommitmentChangeOrderCreateFromCommitmentRequestDTO
    {
        public string Commitment { get; set; }
        /// <summary>
        /// This list has no default, so it is null unless the caller sets it.
        /// </summary>
        public List<double> ChangeRequestDetailIdList { get; set; } //consumes Change Request Detail Id List Indexes
    }
}
#pragma warning restore 1591

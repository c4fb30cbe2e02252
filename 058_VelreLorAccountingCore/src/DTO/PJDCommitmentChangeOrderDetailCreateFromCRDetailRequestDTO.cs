/*
 * Names a commitment change order and a commitment, plus a list of detail indexes. CRDIndexes has
 * no initializer and is null until it is set.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;
    public class PJDCommitmentChangeOrderDetailCreateFromCRDetailRequestDTO
    {

        public double CommitmentCOIndex { get; set; }
        public string Commitment { get; set; }
        public List<double> CRDIndexes { get; set; } //consumes Change Request Detail Id List Indexes
    }
}
#pragma warning restore 1591

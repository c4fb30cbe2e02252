/*
 * Carries a commitment change order index and a list of commitment item indexes. The list stays
 * null until it is assigned.
 */
#pragma warning disable 1591

namespace VelreLor.AccountingCore.DTO
{
    using System.Collections.Generic;
    public class PJDCommitmentChangeOrderDetailCreateFromCommitmentItemSaveDTO
    {

        public double CommitmentCoIndex { get; set; }
        public List<double> CommitmentItemIndexes { get; set; }
    }
}
#pragma warning restore 1591

/*
 * Declares the three fields that locate a commitment line item, with the same names and types as
 * in ICommitmentItemDetail.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface ICommitmentItemLookup
    {
        string Commitment { get; set; }

        [CLSCompliant(false)]
        ushort ItemNumber { get; set; }
        string Job { get; set; }
    }
}

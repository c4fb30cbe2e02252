/*
 * Declares one line item of a commitment, joined to its header by Commitment and numbered by
 * ItemNumber. It carries job costing fields, unit quantities, and invoiced and paid totals that
 * share the names of the ICommitment header amounts.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// CLSCompliant(false) is needed because ItemNumber is ushort, an unsigned type outside the
    /// Common Language Specification; the attribute appears on both the interface and the member.
    /// </summary>
    [CLSCompliant(false)]
    public interface ICommitmentItemDetail
    {
        string Commitment { get; set; }

        [CLSCompliant(false)]
        ushort ItemNumber { get; set; }
        string Description { get; set; }
        double RetainagePercent { get; set; }
        DateTime? DeliveryDate { get; set; }
        string ScopeOfWork { get; set; }
        string Job { get; set; }
        string Extra { get; set; }
        string CostCode { get; set; }
        string Category { get; set; }
        string TaxGroup { get; set; }
        double Tax { get; set; }
        double Units { get; set; }
        double UnitCost { get; set; }
        string UnitDescription { get; set; }
        double Amount { get; set; }
        double AmountInvoiced { get; set; }
        double AmountPaid { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}

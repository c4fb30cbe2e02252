/*
 * Declares one line of a commitment change order, carrying the same two keys as ICommitmentCO. Its
 * ItemNumber is short, unlike the ushort ItemNumber of ICommitmentItemDetail.
 */
namespace VelreLor.Accounting.Domain
{
    public interface ICommitmentCOItem
    {
        string CommitmentKey { get; set; }
        string CommitmentCOKey { get; set; }
        short ItemNumber { get; set; }
        string Job { get; set; }
        string Extra { get; set; }
        string CostCode { get; set; }
        string Category { get; set; }
        double Units { get; set; }
        double Tax { get; set; }
        double Amount { get; set; }
        double QuoteAmount { get; set; }
    }
}

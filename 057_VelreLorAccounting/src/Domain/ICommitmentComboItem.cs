/*
 * Declares a small commitment summary whose DisplayMember has no setter, the one member callers
 * can't assign.
 */
namespace VelreLor.Accounting.Domain
{
    public interface ICommitmentComboItem
    {
        string Commitment { get; set; }
        string Description { get; set; }
        string Vendor { get; set; }
        bool Closed { get; set; }
        string DisplayMember { get; }
    }
}

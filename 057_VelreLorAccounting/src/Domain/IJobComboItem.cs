/*
 * Declares a job summary; JobDisplayMember has no setter, so callers can only read it.
 */
namespace VelreLor.Accounting.Domain
{
    public interface IJobComboItem
    {
        string Job { get; set; }
        string Description { get; set; }
        short Status { get; set; }
        string JobDisplayMember { get; }
    }
}

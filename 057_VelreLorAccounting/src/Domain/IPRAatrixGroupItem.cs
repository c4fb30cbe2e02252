/*
 * Declares a group item that shares the string AatrixGroupId of IPRAatrixGroup and adds a short
 * TaxLevel.
 */
namespace VelreLor.Accounting.Domain
{
    public interface IPRAatrixGroupItem
    {
        string AatrixGroupId { get; set; }
        string PRItemId { get; set; }
        short TaxLevel { get; set; }
    }
}

/*
 * Filter settings that a list request carries: a group number and a text value.
 */
namespace VelreLor.AccountingCore.Interfaces.DTO
{
    public interface IListFilterable
    {
        int FilterGroup { get; set; }
        string ContainsText { get; set; }
    }
}

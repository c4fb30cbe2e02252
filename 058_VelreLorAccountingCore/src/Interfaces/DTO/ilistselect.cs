using System.Linq;
namespace VelreLor.AccountingCore.Interfaces.DTO
{
    /// <summary>
    /// Signifies that the implementation has list value(s) to select
    /// </summary>
    public interface IListSelect
    {
        /// <summary>
        /// The names of the properties intended to be selected from the list the implementation object is meant to represent
        /// </summary>
        string[] ColumnNames { get; set; }
    }
}

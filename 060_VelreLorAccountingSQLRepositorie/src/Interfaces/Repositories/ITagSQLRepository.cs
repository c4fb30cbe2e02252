using VelreLor.AccountingCore.DTO;
using Sage.SQL.Common;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the TAG_Thin.EnhancedList table in the SUDA DB.
    /// </summary>
    public interface ITagSQLRepository
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>TAG_Thin.EnhancedList</returns>
        Tag.EnhancedList GetList(TagSearchDTO dto);
    }
}

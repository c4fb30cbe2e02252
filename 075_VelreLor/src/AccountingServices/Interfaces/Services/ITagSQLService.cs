/*
 * Declares a single search that turns tag criteria into a tag list.
 */
using VelreLor.AccountingCore.DTO;
using Sage.SQL.Common;
namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface ITagSQLService
    {
        Tag.EnhancedList GetList(TagSearchDTO dto);
    }
}

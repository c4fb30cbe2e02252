/*
 * Declares a single void check on tag search criteria.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface ITagSQLServiceValidator
    {
        void ValidateGetList(TagSearchDTO dto);
    }
}

/*
 * Declares a single void check on a favorite-report save request.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IUserFavoriteReportSQLServiceValidator
    {
        void ValidateSave(UserFavoriteReportDTO request);
    }
}

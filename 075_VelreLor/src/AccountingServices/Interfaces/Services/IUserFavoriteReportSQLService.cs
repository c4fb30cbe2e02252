/*
 * Declares a single save for a favorite-report DTO that returns nothing to callers.
 */
using VelreLor.AccountingCore.DTO;
namespace VelreLor.AccountingServices.Interfaces.Services
{
    public interface IUserFavoriteReportSQLService
    {
        #region Save

        void Save(UserFavoriteReportDTO dto);

        #endregion
    }
}

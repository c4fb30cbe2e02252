/*
 * Creates and deletes favourite-report records from a UserFavoriteReportDTO; Create hands back a
 * DTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common
{
    public interface IUserFavoriteReportSQLRepository
    {
        UserFavoriteReportDTO Create(UserFavoriteReportDTO dto);
        void Delete(UserFavoriteReportDTO dto);
    }
}

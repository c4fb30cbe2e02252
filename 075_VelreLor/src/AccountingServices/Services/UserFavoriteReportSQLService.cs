/*
 * Validates a favorite report request, then creates or deletes the user's favorite entry depending
 * on IsFavorite.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Marks a report as a favorite of the user, or takes the mark off.
    /// </summary>
    public class UserFavoriteReportSQLService : IUserFavoriteReportSQLService
    {
        private readonly IUserFavoriteReportSQLRepository _repository;
        private readonly IUserFavoriteReportSQLServiceValidator _validator;

        public UserFavoriteReportSQLService(IUserFavoriteReportSQLRepository repository, IUserFavoriteReportSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public void Save(UserFavoriteReportDTO dto)
        {
            _validator.ValidateSave(dto);
            // True creates the entry and false deletes it, so one call both marks and unmarks a
            // favorite. The validator runs before either change.
            if (dto.IsFavorite)
                _repository.Create(dto);
            else
                _repository.Delete(dto);
        }
    }
}

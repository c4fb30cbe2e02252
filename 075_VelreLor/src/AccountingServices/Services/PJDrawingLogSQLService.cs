/*
 * Validates a drawing log list request and returns the repository's list of thin drawing rows.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists a job's drawing log once the request is validated.
    /// </summary>
    public class PJDrawingLogSQLService : IPJDrawingLogSQLService
    {
        private readonly IPJDrawingLogSQLRepository _repository;
        private readonly IPJDrawingLogSQLServiceValidator _validator;

        public PJDrawingLogSQLService(IPJDrawingLogSQLRepository repository, IPJDrawingLogSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO selectProperties)
        {
            // ThrowIfAny joins any validator errors into one ArgumentException, so the repository
            // is read only when the error list is empty.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGetList(selectProperties));

            return _repository.GetList(selectProperties);
        }
    }
}

/*
 * Validates a request for a field report's extra observations and then reads them from the
 * repository; this service offers no read of the previous report's rows.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Reads the extra observations of a field report.
    /// </summary>
    public class PJFRExtraSQLService : IPJFRExtraSQLService
    {
        private readonly IPJFRExtraSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> _validator;

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException at
        /// construction.
        /// </summary>
        public PJFRExtraSQLService(IPJFRExtraSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // The check against an empty row instance runs before the read, so a rejected request
            // never reaches the repository.
            _validator.ValidateGetList(dto, new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT());
            return _repository.GetList(dto);
        }
    }
}

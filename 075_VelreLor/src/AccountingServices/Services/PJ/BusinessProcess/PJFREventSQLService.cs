/*
 * Validates a request for a field report's event observations and then reads them from the
 * repository; unlike the equipment, labor, payroll and subcontractor SQL services, it has no
 * prefill-from-previous read.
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
    /// Reads the event observations of a field report.
    /// </summary>
    public class PJFREventSQLService : IPJFREventSQLService
    {
        private readonly IPJFREventSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> _validator;

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException here.
        /// </summary>
        public PJFREventSQLService(IPJFREventSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // Validation runs first, so a request the validator rejects by throwing never reaches
            // the repository.
            _validator.ValidateGetList(dto, new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS());
            return _repository.GetList(dto);
        }
    }
}

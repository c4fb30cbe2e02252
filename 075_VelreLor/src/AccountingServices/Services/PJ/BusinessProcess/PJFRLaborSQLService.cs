/*
 * Serves labor observation lists in two ways. GetList validates the request against an empty
 * PJF_FIELDREPORTS__LABOR_WITH_CONTACT and reads the given report's rows. GetListPreFillPrevious
 * passes the prefill validator, the field report service and the repository's prefill read to the
 * shared PJFRObservationPrefill helper. That helper finds the previous report and returns its rows
 * with that report's FRID. The labor prefill service takes the rows to copy from this second path.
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
    /// Reads the labor observations of a field report and the previous report's rows that prefill it.
    /// </summary>
    public class PJFRLaborSQLService : IPJFRLaborSQLService
    {
        private readonly IPJFRLaborSQLRepository _repository;
        /// <summary>
        /// Validates plain list requests; the prefill path uses the separate validator typed on the
        /// prefill row.
        /// </summary>
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__LABOR_WITH_CONTACT> _validator;
        private readonly IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> _validatorPrefill;
        /// <summary>
        /// Used only by the prefill path, to find the report before the requested one.
        /// </summary>
        private readonly IPJFieldReportSQLService _fieldReportSQLService;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException at
        /// construction rather than on first use.
        /// </summary>
        public PJFRLaborSQLService(IPJFRLaborSQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__LABOR_WITH_CONTACT> validator, IPJFRObservationPrefillSQLServiceValidator<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> validatorPrefill, IPJFieldReportSQLService fieldReportSQLService)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _validatorPrefill = validatorPrefill ?? throw new ArgumentNullException(nameof(validatorPrefill));
            _fieldReportSQLService = fieldReportSQLService ?? throw new ArgumentNullException(nameof(fieldReportSQLService));
        }

        public PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // Validation comes first, so a request the validator rejects by throwing never reaches
            // the repository.
            _validator.ValidateGetList(dto, new PJF_FIELDREPORTS__LABOR_WITH_CONTACT());
            return _repository.GetList(dto);
        }

        /// <summary>
        /// Lists the labor rows of the field report before the given one, with the caller's paging and sort.
        /// </summary>
        public PJFRObservationPrefillListDTO<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList> GetListPreFillPrevious(PJFRObservationListDTO dto)
        {
            // The repository method is passed uncalled and runs with the previous report's index;
            // the lambda exposes the EnhancedList's rows so the helper can check them before
            // returning.
            return PJFRObservationPrefill.GetListPreFillPrevious(dto, new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS(), _validatorPrefill, _fieldReportSQLService,
                _repository.GetListPreFillPrevious, list => list.list);
        }
    }
}

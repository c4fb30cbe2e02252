/*
 * Reads field reports from the repository, and each read runs a validator check first. The list
 * and count methods pass the validator's error strings to SQLServiceErrors.ThrowIfAny, which
 * throws one ArgumentException holding all of them. The single-report lookups call validator
 * methods whose results are not checked, so only an exception from those stops them.
 * GetPreviousFieldReport makes two repository calls: it loads the report, then finds the one
 * before it.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Field report lists, counts and lookups read from SQL, each request validated first.
    /// </summary>
    public class PJFieldReportSQLService : IPJFieldReportSQLService
    {
        private readonly IPJFieldReportSQLRepository _repository;
        private readonly IPJFieldReportSQLServiceValidator _validator;

        public PJFieldReportSQLService(IPJFieldReportSQLRepository repository, IPJFieldReportSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO selectProperties)
        {
            // An empty error list lets the read go ahead. Two errors, for example, become one
            // ArgumentException whose message holds both, separated by CR LF.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(selectProperties));
            return _repository.GetFieldReports(selectProperties);
        }

        public long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateCount(pjFieldReportCountDTO));
            return _repository.GetFieldReportCount(pjFieldReportCountDTO);
        }

        public long GetUnsentToPayrollFieldReportCount(string job)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateUnsentToPayrollRequest(job));
            return _repository.GetUnsentToPayrollFieldReportCount(job);
        }

        public FieldReportWithJobInfo GetByFieldReportId(double fieldReportId)
        {
            _validator.ValidateGet(fieldReportId);
            return _repository.GetByFieldReportId(fieldReportId);
        }

        /// <summary>
        /// The report before the given one on the same job and of the same type; null when there is none.
        /// </summary>
        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(double fieldReportIndex)
        {
            _validator.ValidateFRIDExists(fieldReportIndex);
            // The report is loaded by its index first, and that row, not the index, is what the
            // previous-report lookup starts from. This happens only after ValidateFRIDExists has
            // returned.
            return _repository.GetPreviousFieldReport(_repository.GetFieldReport(fieldReportIndex));
        }
    }
}

/*
 * Serves a field report's payroll time entries through the shared observation base. Unlike the
 * kinds that use contacts, the employee here comes from the payroll employee repository by the
 * entry's PR_Employee_ID. No document contact rows are read or written.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// Payroll time entries of a field report, with the payroll employee they are for.
    /// </summary>
    public class PJFRPayrollTimeFullService : PJFRObservationFullServiceBase<PJFRPayrollTimeFull, PJFRPayrollTimeFull, PJFRPayrollTime, PJFRPayrollTimeKey>, IPJFRPayrollTimeFullService
    {
        /// <summary>
        /// Same object as the base Repository, kept under its payroll time interface for the
        /// by-report query.
        /// </summary>
        private readonly IPJFRPayrollTimeRepository _repository;
        /// <summary>
        /// The only extra dependency, and required; the base checks the rest.
        /// </summary>
        private readonly IPRMEmployeeRepository _employeeRepository;

        public PJFRPayrollTimeFullService(IPJFRPayrollTimeRepository repository, IPJFRPayrollTimeFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository, IPRMEmployeeRepository employeeRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
            _employeeRepository = employeeRepository ?? throw new System.ArgumentNullException(nameof(employeeRepository));
        }

        /// <summary>
        /// Builds the key from the bare index; the result is null when no entry has that index.
        /// </summary>
        public PJFRPayrollTimeFull GetByPayrollTimeIndex(double pid)
        {
            return GetByIndex(pid);
        }

        /// <summary>
        /// An entry copied from a previous report is always added as a new one.
        /// </summary>
        public PJFRPayrollTimeFull SavePrefillPrevious(PJFRPayrollTimeFull entity)
        {
            // Forces the add path whatever index the entry carries. An entry holding an earlier
            // report's index still becomes a new row, on the report named in its parent context.
            return Save(entity, true);
        }

        protected override IEnumerable<PJFRPayrollTime> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override PJFRPayrollTimeFull ToFull(PJFRPayrollTime entity)
        {
            return new PJFRPayrollTimeFull
            {
                PayrollTime = entity,
                Employee = string.IsNullOrEmpty(entity.PR_Employee_ID) ? null : _employeeRepository.GetEmployeeById(entity.PR_Employee_ID)
            };
        }
    }
}

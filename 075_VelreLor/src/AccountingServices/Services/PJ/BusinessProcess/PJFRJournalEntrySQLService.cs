/*
 * Validates a request for a field report's journal entry observations and then reads them from the
 * repository as the list-shaped row type; no prefill read exists here.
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
    /// Reads the journal entry observations of a field report.
    /// </summary>
    public class PJFRJournalEntrySQLService : IPJFRJournalEntrySQLService
    {
        private readonly IPJFRJournalEntrySQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST> _validator;

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException at
        /// construction.
        /// </summary>
        public PJFRJournalEntrySQLService(IPJFRJournalEntrySQLRepository repository, IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // Validation runs before the repository call, so a request the validator rejects by
            // throwing is never read.
            _validator.ValidateGetList(dto, new PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST());
            return _repository.GetList(dto);
        }
    }
}

/*
 * Serves a field report's journal entries through the shared observation base. Journal entries
 * carry no contacts, so the base's empty contact read and no-op contact save apply, and the full
 * form wraps only the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// Journal entries of a field report.
    /// </summary>
    public class PJFRJournalEntryFullService : PJFRObservationFullServiceBase<PJFRJournalEntryFull, PJFRJournalEntryFull, PJFRJournalEntry, PJFRJournalEntryKey>, IPJFRJournalEntryFullService
    {
        /// <summary>
        /// Same object as the base Repository, kept under its journal-entry interface for the
        /// by-report query.
        /// </summary>
        private readonly IPJFRJournalEntryRepository _repository;

        public PJFRJournalEntryFullService(IPJFRJournalEntryRepository repository, IPJFRJournalEntryFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        /// <summary>
        /// The key is validated and looked up, and a found entry is rebuilt through GetByIndex,
        /// which validates again and attaches the report's parent context. A missing entry gives
        /// null.
        /// </summary>
        public PJFRJournalEntryFull Get(PJFRJournalEntryKey key)
        {
            Validator.ValidateGet(key);
            var entity = Repository.Get(key);
            return entity == null ? null : GetByIndex(IndexOf(entity));
        }

        /// <summary>
        /// Builds the key from the bare index; the result is null when no entry has that index.
        /// </summary>
        public PJFRJournalEntryFull GetByJournalEntryIndex(double jeid)
        {
            return GetByIndex(jeid);
        }

        protected override IEnumerable<PJFRJournalEntry> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override PJFRJournalEntryFull ToFull(PJFRJournalEntry entity)
        {
            return new PJFRJournalEntryFull { JournalEntry = entity };
        }
    }
}

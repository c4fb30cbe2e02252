/*
 * Extra work entries of a field report, each with at most one subcontractor contact, built on the
 * shared observation base. Besides lookup by index, an entry can be looked up by key, which
 * resolves the key to the entry's index and then takes the same path as the index lookup.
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
    /// Extra work entries of a field report, with the subcontractor.
    /// </summary>
    public class PJFRExtraFullService : PJFRObservationFullServiceBase<PJFRExtraFull, PJFRExtraFull, PJFRExtra, PJFRExtraKey>, IPJFRExtraFullService
    {
        private readonly IPJFRExtraRepository _repository;

        public PJFRExtraFullService(IPJFRExtraRepository repository, IPJFRExtraFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        public PJFRExtraFull Get(PJFRExtraKey key)
        {
            // The key is validated and read through the base repository; a missing entry gives
            // null. A found one is read again through GetByIndex, so the result includes the
            // subcontractor like any other lookup.
            Validator.ValidateGet(key);
            var entity = Repository.Get(key);
            return entity == null ? null : GetByIndex(IndexOf(entity));
        }

        public PJFRExtraFull GetByExtraIndex(double eid)
        {
            return GetByIndex(eid);
        }

        protected override IEnumerable<PJFRExtra> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // There is at most one contact per extra; a null repository result is filtered out,
            // leaving zero or one.
            return new[] { DocumentContactRepository.GetContactByExtraIndex(observationIndex) }.Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFRExtraFull fullEntity, double observationIndex)
        {
            // The contacts are read once and handed to SaveContact with the subcontractor's
            // contact ID, which is null when no subcontractor or ABContact is set. The callback
            // puts the extra's index on the contact.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            SaveContact(current, PJDocumentContactUsage.Subcontractor, fullEntity.Subcontractor?.ABContact?.Contact_ID, PJDocumentType.FieldReportExtra, observationIndex, fieldReportIndex, c => c.Extra_Key_Index = observationIndex);
        }

        protected override PJFRExtraFull ToFull(PJFRExtra entity)
        {
            // Contacts are read by the entity's own index, and the subcontractor is picked from
            // them by usage.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFRExtraFull
            {
                Extra = entity,
                Subcontractor = Contact(contacts, PJDocumentContactUsage.Subcontractor)
            };
        }
    }
}

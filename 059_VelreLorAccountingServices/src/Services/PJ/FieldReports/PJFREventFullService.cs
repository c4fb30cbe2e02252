/*
 * Events of a field report, each with two contact usages, an employee and a party involved, fitted
 * into the shared observation base through its overrides. The full type also serves as the save
 * type, so an event being saved arrives carrying its contacts. FieldReportParentContext must be
 * set on it, since its report index is read directly.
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
    /// Events of a field report, with the employee and the party involved.
    /// </summary>
    public class PJFREventFullService : PJFRObservationFullServiceBase<PJFREventFull, PJFREventFull, PJFREvent, PJFREventKey>, IPJFREventFullService
    {
        private readonly IPJFREventRepository _repository;

        public PJFREventFullService(IPJFREventRepository repository, IPJFREventFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        public PJFREventFull GetByEventIndex(double eid)
        {
            return GetByIndex(eid);
        }

        protected override IEnumerable<PJFREvent> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // Unlike the equipment and extra lookups, the repository returns a list here, so an
            // event can have several contacts; null entries are dropped.
            return DocumentContactRepository.GetContactsByEventIndex(observationIndex).Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFREventFull fullEntity, double observationIndex)
        {
            // The contacts are read once before either save, so both calls work from the same
            // snapshot of the event's contacts.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Each usage is saved by its own call, and the callback keys the contact to the event
            // index. A missing employee or missing ABContact passes a null contact ID.
            SaveContact(current, PJDocumentContactUsage.Employee, fullEntity.Employee?.ABContact?.Contact_ID, PJDocumentType.FieldReportEvent, observationIndex, fieldReportIndex, c => c.Event_Key_Index = observationIndex);
            SaveContact(current, PJDocumentContactUsage.PartyInvolved, fullEntity.PartyInvolved?.ABContact?.Contact_ID, PJDocumentType.FieldReportEvent, observationIndex, fieldReportIndex, c => c.Event_Key_Index = observationIndex);
        }

        protected override PJFREventFull ToFull(PJFREvent entity)
        {
            // Both usages are picked from a single lookup of the event's contacts.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFREventFull
            {
                Event = entity,
                Employee = Contact(contacts, PJDocumentContactUsage.Employee),
                PartyInvolved = Contact(contacts, PJDocumentContactUsage.PartyInvolved)
            };
        }
    }
}

/*
 * Equipment entries of a field report, each with at most one renting party contact, built on the
 * shared observation base. The overrides here give the base the report's list of entries, the
 * contacts of one entry, how the renting party is saved and how an entity becomes its full view.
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
    /// Equipment entries of a field report, with the renting party.
    /// </summary>
    public class PJFREquipmentFullService : PJFRObservationFullServiceBase<PJFREquipmentFull, PJFREquipmentSave, PJFREquipment, PJFREquipmentKey>, IPJFREquipmentFullService
    {
        private readonly IPJFREquipmentRepository _repository;

        public PJFREquipmentFullService(IPJFREquipmentRepository repository, IPJFREquipmentFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            // A typed reference is kept for GetListByFieldReport, which GetEntities needs.
            _repository = repository;
        }

        public PJFREquipmentFull GetByEquipmentIndex(double eid)
        {
            return GetByIndex(eid);
        }

        protected override IEnumerable<PJFREquipment> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // The repository returns at most one contact per equipment entry. It is wrapped in a
            // list with a null result filtered out, so the list holds zero or one contact.
            return new[] { DocumentContactRepository.GetContactByEquipmentIndex(observationIndex) }.Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFREquipmentSave fullEntity, double observationIndex)
        {
            // The current contacts are read once and passed to SaveContact with the renting
            // party's contact ID, which is null when no renting party is set.
            // FieldReportParentContext must be set, because its report index is read directly, and
            // the callback writes the equipment index onto the contact.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            SaveContact(current, PJDocumentContactUsage.RentingParty, fullEntity.RentingParty?.Contact_ID, PJDocumentType.FieldReportEquipment, observationIndex, fieldReportIndex, c => c.Equipment_Key_Index = observationIndex);
        }

        protected override PJFREquipmentFull ToFull(PJFREquipment entity)
        {
            // Contacts are looked up by the entity's own index, and the renting party is picked
            // from them by usage.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFREquipmentFull
            {
                Equipment = entity,
                RentingParty = Contact(contacts, PJDocumentContactUsage.RentingParty)
            };
        }
    }
}

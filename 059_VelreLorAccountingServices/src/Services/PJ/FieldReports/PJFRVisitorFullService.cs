/*
 * Fills in the visitor-specific parts of the observation base class: the visitor rows of a field
 * report, their document contacts, and the three contact roles a visitor carries. Saving reads the
 * current contacts once, then applies the internal follow-up, person visited and visiting company
 * roles in turn. Reading groups the same contacts by role into the full object. The full type also
 * serves as the save type, so what is read can be sent back in the same shape.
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
    /// Visitors of a field report, with the visiting company, the person visited and the internal follow-up contact.
    /// </summary>
    public class PJFRVisitorFullService : PJFRObservationFullServiceBase<PJFRVisitorFull, PJFRVisitorFull, PJFRVisitor, PJFRVisitorKey>, IPJFRVisitorFullService
    {
        private readonly IPJFRVisitorRepository _repository;

        public PJFRVisitorFullService(IPJFRVisitorRepository repository, IPJFRVisitorFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        public PJFRVisitorFull GetByVisitorIndex(double vid)
        {
            return GetByIndex(vid);
        }

        protected override IEnumerable<PJFRVisitor> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // Unlike the single-contact observations, a visitor has several contact rows, one per
            // role, and null entries from the repository are dropped.
            return DocumentContactRepository.GetContactsByVisitorIndex(observationIndex).Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFRVisitorFull fullEntity, double observationIndex)
        {
            // The contacts are read once before any role is saved, and the same list is passed to
            // all three calls.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Each role takes its ID through the nested ABContact, so a role with no contact or no
            // address book entry passes a null ID; the last argument sets Visitor_Key_Index to
            // this visitor on a contact row.
            SaveContact(current, PJDocumentContactUsage.InternalFollowUp, fullEntity.InternalFollowUpContact?.ABContact?.Contact_ID, PJDocumentType.FieldReportVisitor, observationIndex, fieldReportIndex, c => c.Visitor_Key_Index = observationIndex);
            SaveContact(current, PJDocumentContactUsage.PersonVisited, fullEntity.PersonVisited?.ABContact?.Contact_ID, PJDocumentType.FieldReportVisitor, observationIndex, fieldReportIndex, c => c.Visitor_Key_Index = observationIndex);
            SaveContact(current, PJDocumentContactUsage.VisitingCompany, fullEntity.VisitingCompany?.ABContact?.Contact_ID, PJDocumentType.FieldReportVisitor, observationIndex, fieldReportIndex, c => c.Visitor_Key_Index = observationIndex);
        }

        protected override PJFRVisitorFull ToFull(PJFRVisitor entity)
        {
            // One fetch serves all three roles of the full object.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFRVisitorFull
            {
                Visitor = entity,
                InternalFollowUpContact = Contact(contacts, PJDocumentContactUsage.InternalFollowUp),
                PersonVisited = Contact(contacts, PJDocumentContactUsage.PersonVisited),
                VisitingCompany = Contact(contacts, PJDocumentContactUsage.VisitingCompany)
            };
        }
    }
}

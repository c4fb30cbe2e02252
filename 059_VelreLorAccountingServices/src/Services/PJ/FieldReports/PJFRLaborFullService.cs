/*
 * Serves a field report's labour entries through the shared observation base and adds one employee
 * contact, held as a document contact row. Reading joins the entity with that row to build the
 * full form. Saving replaces the row only when the chosen employee changes.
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
    /// Labour entries of a field report, with the employee.
    /// </summary>
    public class PJFRLaborFullService : PJFRObservationFullServiceBase<PJFRLaborFull, PJFRLaborFull, PJFRLabor, PJFRLaborKey>, IPJFRLaborFullService
    {
        /// <summary>
        /// Same object as the base Repository, kept under its labour interface for the by-report
        /// query.
        /// </summary>
        private readonly IPJFRLaborRepository _repository;

        public PJFRLaborFullService(IPJFRLaborRepository repository, IPJFRLaborFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        /// <summary>
        /// A found entry is rebuilt by index so that the employee and parent context are attached;
        /// a missing one gives null.
        /// </summary>
        public PJFRLaborFull Get(PJFRLaborKey key)
        {
            Validator.ValidateGet(key);
            var entity = Repository.Get(key);
            return entity == null ? null : GetByIndex(IndexOf(entity));
        }

        public PJFRLaborFull GetByLaborIndex(double lid)
        {
            return GetByIndex(lid);
        }

        protected override IEnumerable<PJFRLabor> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // The repository returns a single row per labour index; wrapping it and dropping null
            // gives zero or one contact.
            return new[] { DocumentContactRepository.GetContactByLaborIndex(observationIndex) }.Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFRLaborFull fullEntity, double observationIndex)
        {
            // Read before the replace so that SaveContact can compare the stored employee with the
            // new one.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            // A missing Employee or ABContact gives a null id, which removes the stored employee
            // row and adds none. A new row is tied to the labour entry through Labor_Key_Index.
            SaveContact(current, PJDocumentContactUsage.Employee, fullEntity.Employee?.ABContact?.Contact_ID, PJDocumentType.FieldReportLabor, observationIndex, fieldReportIndex, c => c.Labor_Key_Index = observationIndex);
        }

        protected override PJFRLaborFull ToFull(PJFRLabor entity)
        {
            // Contacts are fetched per entry, so listing n entries makes n contact reads.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFRLaborFull
            {
                Labor = entity,
                Employee = Contact(contacts, PJDocumentContactUsage.Employee)
            };
        }
    }
}

/*
 * Serves a field report's material entries through the shared observation base, with up to three
 * contacts held as document contact rows: freight company, seller and receiver. Reading loads all
 * of an entry's rows once and picks one per use. Saving compares each use with that same stored
 * snapshot and replaces only the uses whose contact id changed.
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
    /// Materials of a field report, with the freight company, the seller and who received them.
    /// </summary>
    public class PJFRMaterialFullService : PJFRObservationFullServiceBase<PJFRMaterialFull, PJFRMaterialFull, PJFRMaterial, PJFRMaterialKey>, IPJFRMaterialFullService
    {
        /// <summary>
        /// Same object as the base Repository, kept under its material interface for the by-report
        /// query.
        /// </summary>
        private readonly IPJFRMaterialRepository _repository;

        public PJFRMaterialFullService(IPJFRMaterialRepository repository, IPJFRMaterialFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        /// <summary>
        /// A found entry is rebuilt by index so that its three contacts and parent context are
        /// attached; a missing one gives null.
        /// </summary>
        public PJFRMaterialFull Get(PJFRMaterialKey key)
        {
            Validator.ValidateGet(key);
            var entity = Repository.Get(key);
            return entity == null ? null : GetByIndex(IndexOf(entity));
        }

        /// <summary>
        /// Builds the key from the bare index; the result is null when no entry has that index.
        /// </summary>
        public PJFRMaterialFull GetByMaterialIndex(double mid)
        {
            return GetByIndex(mid);
        }

        protected override IEnumerable<PJFRMaterial> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // A material can hold several contact rows, one per use; null rows are dropped.
            return DocumentContactRepository.GetContactsByMaterialIndex(observationIndex).Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFRMaterialFull fullEntity, double observationIndex)
        {
            // Read once before any change. The three uses are distinct, so replacing one doesn't
            // affect how the others match against this snapshot.
            var current = GetContacts(observationIndex);
            var fieldReportIndex = fullEntity.FieldReportParentContext.Field_Report_Index;
            // Each use is replaced on its own. With a new freight company and the same seller,
            // only the freight company row is removed and re-added, and a blank receiver just
            // removes that row. Every new row carries the material index in Material_Key_Index.
            SaveContact(current, PJDocumentContactUsage.FreightCompany, fullEntity.FreightCompany?.ABContact?.Contact_ID, PJDocumentType.FieldReportMaterial, observationIndex, fieldReportIndex, c => c.Material_Key_Index = observationIndex);
            SaveContact(current, PJDocumentContactUsage.PurchasedFrom, fullEntity.PurchasedFrom?.ABContact?.Contact_ID, PJDocumentType.FieldReportMaterial, observationIndex, fieldReportIndex, c => c.Material_Key_Index = observationIndex);
            SaveContact(current, PJDocumentContactUsage.ReceivedBy, fullEntity.ReceivedBy?.ABContact?.Contact_ID, PJDocumentType.FieldReportMaterial, observationIndex, fieldReportIndex, c => c.Material_Key_Index = observationIndex);
        }

        protected override PJFRMaterialFull ToFull(PJFRMaterial entity)
        {
            // Each use takes its first matching row, and a use with no row stays null.
            var contacts = GetContacts(IndexOf(entity));
            return new PJFRMaterialFull
            {
                Material = entity,
                FreightCompany = Contact(contacts, PJDocumentContactUsage.FreightCompany),
                PurchasedFrom = Contact(contacts, PJDocumentContactUsage.PurchasedFrom),
                ReceivedBy = Contact(contacts, PJDocumentContactUsage.ReceivedBy)
            };
        }
    }
}

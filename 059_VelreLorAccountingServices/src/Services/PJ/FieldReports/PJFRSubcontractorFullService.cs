/*
 * Supplies the observation base class with the subcontractor-specific parts: listing a field
 * report's subcontractor rows, fetching the single subcontractor contact, saving that contact
 * together with the crew hours, and assembling the full object from the entity, its contact and
 * its hours. Hours are written under the observation index that SaveContacts receives and read
 * under the index ToFull takes from IndexOf. That shared index is what ties both to the
 * subcontractor row.
 */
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
    /// Subcontractor entries of a field report, with the subcontractor and the hours its crews worked.
    /// </summary>
    public class PJFRSubcontractorFullService : PJFRObservationFullServiceBase<PJFRSubcontractorFull, PJFRSubcontractorSave, PJFRSubcontractor, PJFRSubcontractorKey>, IPJFRSubcontractorFullService
    {
        private readonly IPJFRSubcontractorRepository _repository;
        /// <summary>
        /// Holds the crew hours rows, which this service links to the subcontractor through
        /// Subcontract_Index.
        /// </summary>
        private readonly IPJFRSubcontractorHrsWorkedRepository _hoursWorkedRepository;

        public PJFRSubcontractorFullService(IPJFRSubcontractorRepository repository, IPJFRSubcontractorFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository, IPJFRSubcontractorHrsWorkedRepository hoursWorkedRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
            // Only this dependency is null-checked here; the others go to the base constructor,
            // and the typed repository is also kept for its field-report list query.
            _hoursWorkedRepository = hoursWorkedRepository ?? throw new System.ArgumentNullException(nameof(hoursWorkedRepository));
        }

        public PJFRSubcontractorFull GetBySubcontractorIndex(double sid)
        {
            return GetByIndex(sid);
        }

        protected override IEnumerable<PJFRSubcontractor> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // A subcontractor has at most one contact here, so the single lookup is wrapped in an
            // array, and a missing one yields an empty list rather than a null element.
            return new[] { DocumentContactRepository.GetContactBySubcontractorIndex(observationIndex) }.Where(c => c != null).ToList();
        }

        /// <summary>
        /// The subcontractor contact, and the hours worked, which the save replaces as a whole.
        /// </summary>
        protected override void SaveContacts(PJFRSubcontractorSave fullEntity, double observationIndex)
        {
            SaveContact(GetContacts(observationIndex), PJDocumentContactUsage.Subcontractor, fullEntity.SubcontractorContact?.Contact_ID, PJDocumentType.FieldReportSubcontractor,
                observationIndex, fullEntity.FieldReportParentContext.Field_Report_Index, c => c.FR_SUB_Key_Index = observationIndex);
            // A null hours list leaves the stored hours untouched, while an empty list deletes
            // them all; otherwise every stored row is deleted and the incoming ones added, so two
            // rows sent become exactly two rows stored.
            if (fullEntity.HoursWorked == null) return;
            _hoursWorkedRepository.RemoveAllBySubcontractor(observationIndex);
            foreach (var hours in fullEntity.HoursWorked)
            {
                // Each incoming row is re-pointed at this subcontractor, so a row carrying another
                // index still lands here.
                hours.Subcontract_Index = observationIndex;
                _hoursWorkedRepository.Add(hours);
            }
        }

        protected override PJFRSubcontractorFull ToFull(PJFRSubcontractor entity)
        {
            // The index is computed once and used both for the contact and for the hours.
            var index = IndexOf(entity);
            return new PJFRSubcontractorFull
            {
                Subcontractor = entity,
                SubcontractorContact = Contact(GetContacts(index), PJDocumentContactUsage.Subcontractor),
                HoursWorked = _hoursWorkedRepository.GetListBySubcontractor(index).ToList()
            };
        }
    }
}

/*
 * Supplies the work-activity parts of the observation base class: listing a field report's
 * activity rows, fetching the one responsible-company contact, saving that contact, and building
 * the full object from the entity and that contact. Reads by key and by index both end in
 * GetByIndex. Saves use the separate save type and go through the one-argument Save.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Services.PJ.FieldReports
{
    /// <summary>
    /// Work activities of a field report (percent complete and production units in place per cost code), with the
    /// responsible company. They are recorded in JC when the report is finalized (PJFRFieldReportFullService).
    /// </summary>
    public class PJFRWorkActivitiesFullService : PJFRObservationFullServiceBase<PJFRWorkActivitiesFull, PJFRWorkActivitiesSave, PJFRWorkActivities, PJFRWorkActivitiesKey>, IPJFRWorkActivitiesFullService
    {
        private readonly IPJFRWorkActivitiesRepository _repository;

        public PJFRWorkActivitiesFullService(IPJFRWorkActivitiesRepository repository, IPJFRWorkActivitiesFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        public PJFRWorkActivitiesFull Get(PJFRWorkActivitiesKey key)
        {
            Validator.ValidateGet(key);
            // Unlike the weather Get, no row is looked up first: the key's Wrk_Activity_Index goes
            // straight to GetByIndex, so whatever GetByIndex does for an unknown index applies
            // here.
            return GetByIndex(key.Wrk_Activity_Index);
        }

        public PJFRWorkActivitiesFull GetByWorkActivitiesIndex(double waid)
        {
            return GetByIndex(waid);
        }

        /// <summary>
        /// The JC posting happens when the report is finalized, so the save itself only stores the activity.
        /// </summary>
        public PJFRWorkActivitiesFull Save(PJFRWorkActivitiesSave fullEntity, IJCPostingServiceFactory jcPostingServiceFactory)
        {
            return Save(fullEntity);
        }

        protected override IEnumerable<PJFRWorkActivities> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override IEnumerable<PJDocumentContact> GetContacts(double observationIndex)
        {
            // There is at most one responsible company per activity, so the single lookup becomes
            // a one- or zero-element list.
            return new[] { DocumentContactRepository.GetContactByWorkActivitiesIndex(observationIndex) }.Where(c => c != null).ToList();
        }

        protected override void SaveContacts(PJFRWorkActivitiesSave fullEntity, double observationIndex)
        {
            // The company's ID comes through ResponsibleCompany.ABContact, so a missing company or
            // address book entry passes a null ID; the callback sets Work_Act_Key_Index on a
            // contact row to this activity.
            SaveContact(GetContacts(observationIndex), PJDocumentContactUsage.Responsible, fullEntity.ResponsibleCompany?.ABContact?.Contact_ID, PJDocumentType.FieldReportWorkActivities,
                observationIndex, fullEntity.FieldReportParentContext.Field_Report_Index, c => c.Work_Act_Key_Index = observationIndex);
        }

        protected override PJFRWorkActivitiesFull ToFull(PJFRWorkActivities entity)
        {
            // IndexOf gives the same index SaveContacts stored the contact under, so the saved
            // responsible company is found again here.
            return new PJFRWorkActivitiesFull
            {
                WorkActivities = entity,
                ResponsibleCompany = Contact(GetContacts(IndexOf(entity)), PJDocumentContactUsage.Responsible)
            };
        }
    }
}

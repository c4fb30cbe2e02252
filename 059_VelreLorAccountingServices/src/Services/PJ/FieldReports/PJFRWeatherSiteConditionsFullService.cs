/*
 * Weather and site conditions carry no contacts, so only the entity list and the conversion to the
 * full object are overridden, and the full type doubles as the save type. Get by key first
 * resolves the stored row, then rebuilds the result through the index path.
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
    /// Weather and site conditions of a field report.
    /// </summary>
    public class PJFRWeatherSiteConditionsFullService : PJFRObservationFullServiceBase<PJFRWeatherSiteConditionsFull, PJFRWeatherSiteConditionsFull, PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>, IPJFRWeatherSiteConditionsFullService
    {
        private readonly IPJFRWeatherSiteConditionsRepository _repository;

        public PJFRWeatherSiteConditionsFullService(IPJFRWeatherSiteConditionsRepository repository, IPJFRWeatherSiteConditionsFullServiceValidator validator, IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository parentContextRepository, IPJDocumentContactRepository documentContactRepository,
            IABContactRepository abContactRepository)
            : base(repository, validator, fieldReportRepository, parentContextRepository, documentContactRepository, abContactRepository)
        {
            _repository = repository;
        }

        public PJFRWeatherSiteConditionsFull Get(PJFRWeatherSiteConditionsKey key)
        {
            Validator.ValidateGet(key);
            // A key with no stored row gives null; otherwise the row's index is fed to GetByIndex,
            // so the result is built the same way as for GetByWeatherIndex.
            var entity = Repository.Get(key);
            return entity == null ? null : GetByIndex(IndexOf(entity));
        }

        public PJFRWeatherSiteConditionsFull GetByWeatherIndex(double wid)
        {
            return GetByIndex(wid);
        }

        protected override IEnumerable<PJFRWeatherSiteConditions> GetEntities(double fieldReportIndex)
        {
            return _repository.GetListByFieldReport(fieldReportIndex);
        }

        protected override PJFRWeatherSiteConditionsFull ToFull(PJFRWeatherSiteConditions entity)
        {
            // No contacts or child rows are loaded, so the full object wraps only the entity.
            return new PJFRWeatherSiteConditionsFull { WeatherSiteConditions = entity };
        }
    }
}

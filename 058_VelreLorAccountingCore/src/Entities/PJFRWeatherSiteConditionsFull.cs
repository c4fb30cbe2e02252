/*
 * Wraps a PJFRWeatherSiteConditions as an observation with no related contacts or extra fields.
 */
namespace VelreLor.AccountingCore.Entities
{
    public class PJFRWeatherSiteConditionsFull : PJFRObservationBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey>
    {
        #region Public Properties
        public PJFRWeatherSiteConditions WeatherSiteConditions { get; set; }
        #endregion Public Properties
        #region Public Methods
        /// <summary>
        /// Entity returns WeatherSiteConditions, so it is null until that property is set.
        /// </summary>
        public override PJFRWeatherSiteConditions Entity { get => WeatherSiteConditions; }
        #endregion Public Methods
    }
}

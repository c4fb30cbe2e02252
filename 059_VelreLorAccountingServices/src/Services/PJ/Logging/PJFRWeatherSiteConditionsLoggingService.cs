namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using AccountingCore.Entities;
    using AccountingCore.Interfaces.Repository_Interfaces;
    using AccountingCore.Metadata;
    using AcctgInfrastructure.Repositories;

    /// <summary>
    /// Logging service for <see cref="PJFRWeatherSiteConditionsFull"/>.
    /// </summary>
    public class PJFRWeatherSiteConditionsLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRWeatherSiteConditionsFull>
    {
        /// <summary>
        /// Metadata dictionary for the <see cref="PJFRWeatherSiteConditions"/> entity.
        /// </summary>
        private readonly IMetadataDictionary _metadataDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRWeatherSiteConditionsLoggingService"/> class.
        /// </summary>
        /// <param name="metadataDictionary">Metadata dictionary for <see cref="PJFRWeatherSiteConditionsFull"/> entity.</param>
        /// <param name="auditSetupRepository">audit setup repository to check the table audit config</param>
        public PJFRWeatherSiteConditionsLoggingService(
            IMetadataDictionary metadataDictionary,
            IAuditSetupRepository auditSetupRepository)
        {
            // Both dependencies are required; passing null for either throws at construction.
            _metadataDictionary = metadataDictionary ?? throw new ArgumentNullException(nameof(metadataDictionary));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // This readable name is what callers see in log titles for this section.
            PervasiveTableName = "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS";
            PervasiveTableHumanReadableName = "FieldReportWeatherSiteCondition";
        }

        /// <summary>
        /// Gets Audit setup repository 
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        /// <summary>
        /// Gets PelraRo table Human-Readable name
        /// </summary>
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Gets PelraRo table name
        /// </summary>
        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// This function is used to the Field Report Index of the Weather Site Conditions entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller</param>
        /// <returns><see cref="PJFRWeatherSiteConditionsFull"/> The index of the Field Report entity.</returns>
        protected sealed override double GetFieldReportIndex(PJFRWeatherSiteConditionsFull entity)
        {
            // Field Report references are in a one-to-one relationship so we can easily get the index from the first object.
            return entity.WeatherSiteConditions.Field_Report_Index;
        }

        /// <summary>
        /// This method will get all the key fields for a deleted Weather Site Conditions entity.
        /// </summary>
        /// <param name="entity">Model recieved from the controller.</param>
        /// <returns><see cref="PJFRWeatherSiteConditionsFull"/> Dictionary containing all the key fields for a deleted Weather Site Conditions entity.</returns>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRWeatherSiteConditionsFull entity)
        {
            // From and To times are listed first, then the report and weather indexes, and this is
            // the order shown for a deleted entry. Every value is read from WeatherSiteConditions,
            // which must not be null.
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.From_Time))].FieldLabel,
                    entity.WeatherSiteConditions.From_Time.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.To_Time))].FieldLabel,
                    entity.WeatherSiteConditions.To_Time.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.Field_Report_Index))].FieldLabel,
                    entity.WeatherSiteConditions.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(
                    _metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Weather_Index))].FieldLabel,
                    entity.WeatherSiteConditions.FR_Weather_Index.ToString(CultureInfo.InvariantCulture)),
            };
            // The returned list holds exactly four label/value pairs.
            return keyFields;
        }

        /// <summary>
        /// This is a helper to get all the modified fields for <see cref="PJFRWeatherSiteConditionsFull"/> that are required to be logged.
        /// </summary>
        /// <param name="entity">the model received from the controller.</param>
        /// <returns>A <see cref="Dictionary{int,string}"/> of modified fields that are required to be logged.</returns>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRWeatherSiteConditionsFull entity)
        {
            // Keys count up from 0 in the order fields are added. Inserting a line in the middle
            // renumbers every field after it.
            var modifiedFieldsDictionary = new Dictionary<int, Tuple<string, string, string>>();
            var i = -1;
            // Each field label comes from metadata found by reflecting on the property name. If
            // the property is renamed or has no metadata entry, the lookup changes or fails.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.From_Time))], entity.WeatherSiteConditions.From_Time)); // Time
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.To_Time))], entity.WeatherSiteConditions.To_Time)); // Time
            // From here the weather, precipitation, humidity, wind, sky, temperature and ground
            // fields follow each other in fixed key order, with each unit of measure placed right
            // after its value.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Weather))], entity.WeatherSiteConditions.FR_Weather));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.Precipitation))], entity.WeatherSiteConditions.Precipitation));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.Precipitation_UOM))], entity.WeatherSiteConditions.Precipitation_UOM));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Humidity))], entity.WeatherSiteConditions.FR_Humidity));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Wind))], entity.WeatherSiteConditions.FR_Wind));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Sky))], entity.WeatherSiteConditions.FR_Sky));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.Temperature))], entity.WeatherSiteConditions.Temperature));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.Temperature_UOM))], entity.WeatherSiteConditions.Temperature_UOM));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_Ground_Cond))], entity.WeatherSiteConditions.FR_Ground_Cond));
            // The user-defined fields come last, in the order text, date, check, number. The
            // visitor and work activity sections use different orders for these fields.
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Txt))], entity.WeatherSiteConditions.FR_WSC_UD_Txt));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Dt))], entity.WeatherSiteConditions.FR_WSC_UD_Dt));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Chk))], entity.WeatherSiteConditions.FR_WSC_UD_Chk));
            modifiedFieldsDictionary.Add(++i, GetFieldModificationInfo(_metadataDictionary[typeof(PJFRWeatherSiteConditions).GetProperty(nameof(PJFRWeatherSiteConditions.FR_WSC_UD_Num))], entity.WeatherSiteConditions.FR_WSC_UD_Num));
            return modifiedFieldsDictionary;
        }
    }
}

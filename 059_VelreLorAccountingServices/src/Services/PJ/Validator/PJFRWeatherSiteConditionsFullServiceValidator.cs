using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Utilities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Validates weather and site-condition observations of a field report when they are read,
    /// listed, removed and saved.
    /// </summary>
    public class PJFRWeatherSiteConditionsFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRWeatherSiteConditions, PJFRWeatherSiteConditionsKey, PJFRWeatherSiteConditionsFull>, IPJFRWeatherSiteConditionsFullServiceValidator
    {
        #region Local Variables

        // List of properties to ignore for validation if not changed from database value
        private static readonly IReadOnlyCollection<string> IGNORE_WHEN_UNCHANGED = new[]{"FR_Ground_Cond" };

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRWeatherSiteConditionsFullServiceValidator"/> class.
        /// </summary>
        /// <param name="pjfrFieldReportRepository">The Field Report repository.</param>
        /// <param name="pjfrFieldReportParentContextRepository">The Field Report parent context repository.</param>
        /// <param name="rolesProviderService">The Roles Provider Service.</param>
        /// <param name="pjfrWeatherSiteConditionsRepository">The Weather Site Conditions repository.</param>
        /// <param name="customDescriptionService">The service to use when retrieving field descriptions.</param>
        /// <param name="metadataValidator">The metadata validation service to check MetaData information.</param>
        public PJFRWeatherSiteConditionsFullServiceValidator(
            IPJFRFieldReportRepository pjfrFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjfrFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IPJFRWeatherSiteConditionsRepository pjfrWeatherSiteConditionsRepository,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator)
            : base(pjfrFieldReportRepository, pjfrFieldReportParentContextRepository, rolesProviderService, pjfrWeatherSiteConditionsRepository, customDescriptionService, metadataValidator)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Validates if an entity with the given key exists.
        /// </summary>
        /// <param name="key">The entity key to check for.</param>
        /// <param name="minimumCheck">Determines if the checking will just stop at key for null. For performance purposes during batch validations, do less validations overall to reduce processing time.</param>
        /// <returns>Returns the entity if it exists, otherwise throws an exception.</returns>
        public PJFRWeatherSiteConditions Exists(PJFRWeatherSiteConditionsKey key, bool minimumCheck = false)
        {
            // The index is read through a lambda, so it is only read when a full check is done.
            return Exists(key, typeof (PJFRWeatherSiteConditions).GetProperty("FR_Weather_Index"),
                () => key.FR_Weather_Index,
                ValidationMessages.InvalidWeatherSiteConditions, minimumCheck);
        }

        /// <summary>
        /// All properties that may not be always sent and need database values applied on quick sync
        /// </summary>
        /// <returns>
        /// The properties to check if unchanged from DB.
        /// </returns>
        public override IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged()
        {
            // Only FR_Ground_Cond is listed, so it alone may be left out by the client and filled
            // from the database on quick sync.
            return IGNORE_WHEN_UNCHANGED;
        }

        /// <summary>
        /// Validates that the weather site conditions given exists and all fields are valid.
        /// </summary>
        /// <param name="key">The Site Conditions to find.</param>
        public void ValidateGet(PJFRWeatherSiteConditionsKey key)
        {
            // Check that Site Conditions exists
            Exists(key);
        }

        /// <summary>
        /// Validates for get list information that the sort field provided is a valid property of the entity, and that the field report to retrieve children from exists.
        /// </summary>
        /// <param name="observationListDTO">The DTO containing the list information to validate.</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFObservationListDTO"), (int)AccountingExceptionCode.NullInvalid);
            }

            // Check the sort property exists in the entity
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // Check the Field Report given exists
            FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates the removal of a weather site conditions observation.
        /// </summary>
        /// <param name="observationDeleteDTO">observationDeleteDTO given by client</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The lambda ignores its index argument and reads ObservationIndex directly from the
            // DTO; it holds the same value as long as ValidateRemoveObservation passes that field.
            ValidateRemoveObservation(index => Exists(new PJFRWeatherSiteConditionsKey { FR_Weather_Index = observationDeleteDTO.ObservationIndex }), conditions => conditions.Field_Report_Index, observationDeleteDTO);
        }

        /// <summary>
        /// Validates a full weather site conditions entity for data correctness against metadata.
        /// </summary>
        /// <param name="fullEntity">The entity to verify.</param>
        /// <exception cref="ServiceValidationException">Thrown when the given entity is invalid based on validator predicates.</exception>
        public override void ValidateSave(PJFRWeatherSiteConditionsFull fullEntity)
        {
            // Errors are collected into a list rather than thrown one by one, so the client gets
            // every save error at once.
            List<string> errorList = ValidateSaveObservation(fullEntity).ToList();

            // A null full entity or a null inner entity both give the same single error instead of
            // a NullReferenceException.
            PJFRWeatherSiteConditions entity = fullEntity?.WeatherSiteConditions;
            if (entity == null)
            {
                errorList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "WeatherSiteConditions"));
            }
            else
            {
                // Check that the optional customizable field FR_Ground_Cond is in its custom list when provided
                if(!String.IsNullOrEmpty(entity.FR_Ground_Cond))
                    errorList.AddRange(MetadataIsInCustomListCheck(entity, "FR_Ground_Cond"));

                // Check the formatted numeric fields when they hold a value other than 0
                if (!Equals(entity.Precipitation, 0d)) errorList.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFRWeatherSiteConditions).GetProperty("Precipitation")));
                // A value of exactly 0 is treated as not given and skips format checks, so 0
                // passes even if the metadata would reject it.
                if (!Equals(entity.Temperature, 0d)) errorList.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFRWeatherSiteConditions).GetProperty("Temperature")));

                // Text fields are checked for length whether or not they are empty, unlike the
                // numeric fields above.
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "To_Time"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "From_Time"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Weather"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Humidity"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Sky"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Wind"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Precipitation_UOM"));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Temperature_UOM"));

                // Zero here has the same meaning as for Precipitation and Temperature.
                if (!Equals(entity.FR_WSC_UD_Num, 0d)) errorList.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFRWeatherSiteConditions).GetProperty("FR_WSC_UD_Num")));
                errorList.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_WSC_UD_Txt"));

                // If an index is provided, and it is an update, Check that the DP Site Condition is in the database, and that all values match
                // Validate fields when updating as metaData only checks for length and other information
                if (!Equals(entity.FR_Weather_Index, 0d))
                {
                    PJFRWeatherSiteConditions dbEntity;
                    // An index of 0 means a new entry, so only entries with a non-zero index are
                    // compared with the database.
                    errorList.AddRange(ValidateUpdate(entity, out dbEntity));
                    if (dbEntity != null)
                    {
                        // Row_ID, Row_Version and DateTimeStamp are copied from the database onto
                        // the entity after comparison, so the saved entity carries the stored
                        // values even when errors are about to be thrown.
                        entity.Row_ID = dbEntity.Row_ID;
                        entity.Row_Version = dbEntity.Row_Version;
                        entity.DateTimeStamp = dbEntity.DateTimeStamp;
                    }
                }
            }

            // If any errors exist, throw an exception encapsulating them.
            if (errorList.Any())
            {
                // One exception carries every collected error, and it is thrown only after the
                // database values have been copied.
                throw new ServiceValidationException(string.Empty, string.Empty, errorList, (int)AccountingExceptionCode.General);
            }
        }

        #endregion

        #region Private Validation Method
        /// <summary>
        /// Validates that the values that are not to be changed are the exact same on both client and database side.
        /// </summary>
        /// <param name="entity">The site conditions</param>
        /// <param name="dbEntity">The db entity</param>
        /// <returns>Any errors</returns>
        private IEnumerable<string> ValidateUpdate(PJFRWeatherSiteConditions entity, out PJFRWeatherSiteConditions dbEntity)
        {
            var validationErrors = new List<string>();

            // Exists throws when the record is missing, so a non-zero index that does not exist
            // stops the save with a single error instead of being added to the list.
            dbEntity = Exists(entity.PrimaryKey);
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Field_Report_Index"));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Operator_Stamp"));
            // The time stamp uses its own check rather than the read-only check, and a mismatch
            // here means the record changed since the client read it.
            validationErrors.AddRange(ValidateDateTimeStamp(dbEntity, entity, "DateTimeStamp"));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Row_ID"));
            validationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Row_Version"));

            return validationErrors;
        }
        #endregion
    }
}

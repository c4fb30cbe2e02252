using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Globalization;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using static VelreLor.AccountingCore.DTO.ErrorDTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Utilities;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Base class for Field Report validators.
    /// </summary>
    /// <typeparam name="TEntity">The type of entity being validated.</typeparam>
    /// <typeparam name="TEntityKey">The type of key for the entity being validated</typeparam>
    public abstract class PJFRValidatorBase<TEntity, TEntityKey> : PJValidatorBase<TEntity, TEntityKey>
        where TEntity : IEntityBase<TEntityKey>
    {
        #region Locals

        /// <summary>
        /// Every dependency is checked for null in the constructor, so later methods use these
        /// fields without further checks.
        /// </summary>
        private readonly IPJFRFieldReportRepository _fieldReportRepository;
        private readonly IPJFRFieldReportParentContextRepository _fieldReportParentContextRepository;
        private readonly IRolesProviderService _rolesProviderService;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRValidatorBase{TEntity, TEntityKey}"/> class.
        /// </summary>
        /// <param name="fieldReportRepository">The Field Report repository.</param>
        /// <param name="fieldReportParentContextRepository">The Field Report Parent Context repository.</param>
        /// <param name="rolesProviderService">The MWA user authentication service</param>
        /// <param name="repository">The repository.</param>
        /// <param name="customDescriptionService">The service used to retrieve field descriptions.</param>
        /// <param name="metadataValidator">The service to retrieve metadata information.</param>
        protected PJFRValidatorBase(
            IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IEnhancedRepository<TEntity, TEntityKey> repository,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator)
            : base(repository, customDescriptionService, metadataValidator)
        {
            if (fieldReportRepository == null)
            {
                throw new ArgumentNullException("fieldReportRepository");
            }
            _fieldReportRepository = fieldReportRepository;

            if (fieldReportParentContextRepository == null)
            {
                throw new ArgumentNullException("fieldReportParentContextRepository");
            }
            _fieldReportParentContextRepository = fieldReportParentContextRepository;

            if (rolesProviderService == null)
            {
                throw new ArgumentNullException("rolesProviderService");
            }
            _rolesProviderService = rolesProviderService;
        }

        #endregion

        #region Public Methods

        #region Converters

        /// <summary>
        /// Given a Field Report, create the corresponding Field Report Parent Context based on the full field report provided.
        /// </summary>
        /// <param name="pjFRFieldReport">The full Field Report entity to convert.</param>
        /// <returns></returns>
        public PJFRFieldReportParentContext ConvertFullFieldReportEntityToParent(PJFRFieldReport pjFRFieldReport)
        {
            if (pjFRFieldReport == null)
            {
                throw new ArgumentNullException("pjFRFieldReport");
            }

            // Only the identifying and concurrency fields are copied; these are the same fields
            // that ValidateFieldReportParentContext compares, plus the time stamp used by
            // ValidateConcurrency.
            return new PJFRFieldReportParentContext()
            {
                DateTimeStamp = pjFRFieldReport.DateTimeStamp,
                Field_Report_Index = pjFRFieldReport.Field_Report_Index,
                Finalized = pjFRFieldReport.Finalized,
                Job = pjFRFieldReport.Job,
                Row_ID = pjFRFieldReport.Row_ID
            };
        }

        #endregion

        #region Concurrency

        /// <summary>
        /// Validates for concurrency given a field report parent context provided by the MWA client.
        /// </summary>
        /// <param name="entityFieldReportParentContext">The Field Report Parent Context to check concurrency on.</param>
        public void ValidateConcurrency(
            PJFRFieldReportParentContext entityFieldReportParentContext)
        {
            if (entityFieldReportParentContext == null)
            {
                throw new ArgumentNullException("entityFieldReportParentContext");
            }

            // The stored parent context is read fresh on every call, so the comparison is always
            // against the current database row and never a cached copy.
            PJFRFieldReportParentContext dbFieldReport = _fieldReportParentContextRepository.Get(entityFieldReportParentContext.PrimaryKey);

            // A missing report is reported as an invalid index rather than a concurrency failure,
            // so the client can tell a removed report apart from one that was changed.
            if (dbFieldReport == null)
            {
                throw new ServiceValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldReportDoesNotExist), (int)AccountingExceptionCode.InvalidIndex);
            }

            // The stored stamp is the expected value and the client stamp the actual one; the key
            // carries only the index so the error can point at the report.
            ValidateConcurrency(dbFieldReport.DateTimeStamp, entityFieldReportParentContext.DateTimeStamp, new PJFRFieldReportKey { Field_Report_Index = entityFieldReportParentContext.Field_Report_Index });
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validation against a provided Field Report Parent Context.
        /// </summary>
        /// <param name="fieldReportParentContext">The Field Report Parent Context to validate.</param>
        /// <param name="dbFieldParentContext">The Field Report Parent Context that is in the DB.</param>
        /// <exception cref="System.ArgumentNullException">fieldReportParentContext</exception>
        public void ValidateFieldReportParentContext(
            PJFRFieldReportParentContext fieldReportParentContext,
            PJFRFieldReportParentContext dbFieldParentContext)
        {
            // Validate null parameter.
            if (fieldReportParentContext == null)
            {
                throw new ArgumentNullException("fieldReportParentContext");
            }

            // Validate null parameter.
            if (dbFieldParentContext == null)
            {
                throw new ArgumentNullException("dbFieldParentContext");
            }

            // Properties to verify
            List<string> verifyProperties = new List<string> { "Field_Report_Index", "Job", "Finalized", "Row_ID" };
            // Properties are found by reflection on the client object's runtime type, so only
            // names in verifyProperties that exist on that type are compared; a misspelt name is
            // skipped without error.
            PropertyInfo[] propInfos = fieldReportParentContext.GetType().GetProperties();

            // Check properties
            foreach (PropertyInfo prop in propInfos)
            {
                // Properties outside the list, such as DateTimeStamp, are never compared here;
                // time stamps are left to ValidateConcurrency.
                if (verifyProperties.Contains(prop.Name))
                {
                    var dbProp = prop.GetValue(dbFieldParentContext, null);
                    var clientProp = prop.GetValue(fieldReportParentContext, null);
                    // A null database value matches only a null client value, and a non-null
                    // database value must be equal by Equals; for example Finalized true in the
                    // database against false from the client fails on Finalized.
                    if (((dbProp == null) && (clientProp != null)) ||
                        (dbProp != null) && !dbProp.Equals(clientProp))
                    {
                        // The first mismatching property throws at once, so at most one mismatch
                        // is reported per call, naming the property and both values.
                        throw new ServiceValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.PropertyMatchFailure, prop.Name, dbProp != null ? dbProp.ToString() : null, clientProp != null ? clientProp.ToString() : null), (int)AccountingExceptionCode.General);
                    }
                }
            }
        }

        /// <summary>
        /// Validation against a provided Field Report Parent Context.
        /// </summary>
        /// <param name="fieldReportParentContext">The Field Report Parent Context to validate.</param>
        /// <exception cref="System.ArgumentNullException">fieldReportParentContext</exception>
        public void ValidateFieldReportParentContextExistsAndMatchesDB(
            PJFRFieldReportParentContext fieldReportParentContext)
        {
            // Validate null parameter.
            if (fieldReportParentContext == null)
            {
                // A null context is reported as a validation error with a code, not as
                // ArgumentNullException, so the client gets a structured error for a missing body.
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, typeof(PJFRFieldReportParentContext)), 
                    (int)AccountingExceptionCode.NullInvalid);
            }

            // The lookup uses the client's primary key, so a client that sends another report's
            // key is compared against that report's row.
            PJFRFieldReportParentContext dbFieldParentContext = _fieldReportParentContextRepository.Get(fieldReportParentContext.PrimaryKey);
            
            if (dbFieldParentContext == null)
            {
                // The message names the Field_Report_Index property and the value sent, and
                // RecordKey lets the client find the record that failed.
                throw new ServiceValidationException(
                    string.Format(
                        CultureInfo.CurrentCulture, 
                        ValidationMessages.DoesNotExist, 
                        string.Format("{0} {1}", typeof(PJFRFieldReportParentContext).GetProperty("Field_Report_Index").Name, fieldReportParentContext.PrimaryKey.Field_Report_Index)), 
                    (int)AccountingExceptionCode.EntityFRIdNotExist) { ErrorInfo = { { "RecordKey", fieldReportParentContext.PrimaryKey } } };
            }

            // Existence is checked first so that ValidateFieldReportParentContext is never given a
            // null database context.
            ValidateFieldReportParentContext(fieldReportParentContext, dbFieldParentContext);
        }

        /// <summary>
        /// Validates that a DP Field Report with the given key exists.
        /// </summary>
        /// <param name="key">The key to find the Field Report by.</param>
        public void FieldReportExists(PJFRFieldReportKey key)
        {
            // The found report is discarded; this overload only throws when the report is missing
            // or its index is invalid.
            PJFRFieldReport dbEntity;
            FieldReportExists(key, out dbEntity);
        }

        /// <summary>
        /// Validates that a DP Field Report with the given FR ID exists.
        /// </summary>
        /// <param name="frid">The FR ID to check of the field report for.</param>
        public void FieldReportExists(double frid)
        {
            // A bare index is wrapped in a key so all overloads share one set of checks.
            FieldReportExists(new PJFRFieldReportKey() { Field_Report_Index = frid });
        }

        /// <summary>
        /// Validates that a DP Field Report with the given key exists, and provides out the Field Report for further use.
        /// </summary>
        /// <param name="key">The key to find the Field Report by.</param>
        /// <param name="dbEntity">The Field Report found in the database.</param>
        public void FieldReportExists(PJFRFieldReportKey key, out PJFRFieldReport dbEntity)
        {
            if (key == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "key"), (int)AccountingExceptionCode.NullInvalid);
            }

            // The out value is set before any check that can throw, as the language requires
            // before every return.
            dbEntity = default(PJFRFieldReport);

            // The index is checked for length and bounds before any database read, so an
            // out-of-range index never reaches the repository.
            if (!IsIndexValid(typeof(PJFRFieldReport).GetProperty("Field_Report_Index"), key.Field_Report_Index))
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.InvalidGeneric,
                        "Field Report Index"),
                    (int)AccountingExceptionCode.InvalidIndex)
                    { ErrorInfo = { { "RecordKey", key } } };
            }

            // On success dbEntity is never null, so callers may read its fields without checking.
            dbEntity = _fieldReportRepository.Get(key);

            if (dbEntity == null)
            {
                // Field Report with given key not found, so exception is thrown
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(
                        CultureInfo.InvariantCulture,
                        ValidationMessages.DoesNotExist,
                        "Field Report"),
                    (int)AccountingExceptionCode.EntityFRIdNotExist)
                    { ErrorInfo = { { "RecordKey", key } } };
            }
        }

        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Checks if an entity with the given key exists. First validates the given index is of the correct length and is in bounds before checking existence against the DB.
        /// </summary>
        /// <param name="key">The entity key to initially check for. Validation on this happens before checking existence.</param>
        /// <param name="indexProperty">The base entity key for validation purposes.</param>
        /// <param name="getIndex">The function to retrieve the index from the provided key.</param>
        /// <param name="invalidMessage">The message to show if the entity has an index but is invalid (out of limits, incorrect length).</param>
        /// <param name="minimumCheck">Determines if the checking will just stop at key for null. For performance purposes during batch validations, do less validations overall to reduce processing time.</param>
        /// <returns>Returns the entity if it exists, otherwise throws an exception.</returns>
        protected new TEntity Exists(TEntityKey key, PropertyInfo indexProperty, Func<double> getIndex, string invalidMessage, bool minimumCheck)
        {
            // The key is checked for null before minimumCheck is looked at, so even the shortest
            // path rejects a null key.
            if (key == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidKey, typeof(TEntity).Name), (int)AccountingExceptionCode.NullInvalid);
            }

            var entity = default(TEntity);
            bool entityExists;
            // With minimumCheck set, index validation is skipped and the entity is not loaded, so
            // the method then returns default(TEntity); callers in batch mode must not use the
            // result.
            if (!minimumCheck)
            {
                if (!IsIndexValid(indexProperty, getIndex()))
                {
                    throw new ServiceValidationException(string.Empty, string.Empty,
                        string.Format(CultureInfo.CurrentCulture, invalidMessage), (int)AccountingExceptionCode.InvalidIndex)
                        { ErrorInfo = { { "RecordKey", key } } };
                }

                // Gets the record from the DB to validate all given for any changes
                // (must be done regardless of update or new indices)
                entityExists = IsEntityInDatabase(key, out entity);
            }
            else
            {
                entityExists = IsEntityInDatabase(key);
            }

            // Both paths end in the same not-found error, named after the index property.
            if (!entityExists)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, indexProperty.Name), (int)AccountingExceptionCode.EntityFRIdNotExist)
                    { ErrorInfo = { { "RecordKey", key } } };
            }

            return entity;
        }

        /// <summary>
        /// Reports a validation error as needed.
        /// </summary>
        /// <param name="errorCode">The error code to flag the string with in further usage.</param>
        /// <param name="error">The generated error message.</param>
        protected override void ReportValidationError(ErrorCode errorCode, string error)
        {
            // Each reported error throws at once, so validation in the base class stops at the
            // first error rather than collecting them.
            throw new ServiceValidationException(string.Empty, string.Empty, error, (int)AccountingExceptionCode.General);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Validates the removal of an observation: the observation and its field report must exist, the user must be
        /// allowed to change a finalized field report, and the field report must not have changed since the client read it.
        /// </summary>
        /// <typeparam name="T">The type of the observation.</typeparam>
        /// <param name="getEntity">The function retrieving the observation for the given index.</param>
        /// <param name="getFieldReportIndex">The function retrieving the field report index of the observation.</param>
        /// <param name="observationDeleteDto">The delete information given by the client.</param>
        protected void ValidateRemoveObservation<T>(Func<double, T> getEntity, Func<T, double> getFieldReportIndex, PJFObservationDeleteDTO observationDeleteDto)
        {
            if (observationDeleteDto == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFObservationDeleteDTO"), (int)AccountingExceptionCode.NullInvalid);
            }

            // getEntity is expected to throw when the observation is missing; its result is passed
            // on without a null check.
            T observation = getEntity(observationDeleteDto.ObservationIndex);
            double fieldReportIndex = getFieldReportIndex(observation);
            PJFRFieldReportKey fieldReportKey = new PJFRFieldReportKey { Field_Report_Index = fieldReportIndex };

            PJFRFieldReport fieldReport;
            // The report is loaded through its own key, taken from the stored observation and not
            // from the client, so a client cannot point the delete at another report.
            FieldReportExists(fieldReportKey, out fieldReport);

            // Only finalized reports need the finalize permission; drafts can have observations
            // removed by any user who passes the remaining checks.
            if (fieldReport.Finalized)
            {
                // The permission check runs before the concurrency check, so a user without rights
                // gets the permission error even when the client's time stamp is stale.
                ValidateCanFinalizeFieldReports(fieldReportKey);
            }

            // The client must send the report's time stamp as it read it; any change to the report
            // since then blocks the removal.
            ValidateConcurrency(fieldReport.DateTimeStamp, observationDeleteDto.FieldReportDateTimeStamp, fieldReportKey);
        }

        /// <summary>
        /// Validates that the current user is allowed to finalize field reports.
        /// </summary>
        /// <param name="fieldReportKey">The key of the field report concerned.</param>
        protected void ValidateCanFinalizeFieldReports(PJFRFieldReportKey fieldReportKey)
        {
            // This exact task name is checked with the roles service and is also returned to the
            // client in UserAuthTasks, so both must stay the same.
            const string finalizeTask = "MP > Finalize Field Reports";

            if (!_rolesProviderService.AuthorizeForCurrentUser(finalizeTask))
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldReportFinalizeUserPermission),
                    (int)AccountingExceptionCode.UserPermission)
                    { ErrorInfo = {
                    { "RecordKey", fieldReportKey },
                    { "UserAuthTasks", new[] { finalizeTask } }
                } };
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates the concurrency for two dates
        /// </summary>
        /// <param name="expectedDateTime">Expected Date Time</param>
        /// <param name="actualDateTime">Actual Date Time</param>
        /// <param name="fieldReportKey">The field report key.</param>
        /// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException"></exception>
        private void ValidateConcurrency(DateTime expectedDateTime, DateTime actualDateTime, PJFRFieldReportKey fieldReportKey)
        {
            // DateTime.Equals compares ticks only, so two stamps that differ only in Kind still
            // count as equal, and any sub-second difference counts as a change.
            if (!expectedDateTime.Equals(actualDateTime))
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyFieldReport, "PJFRFieldReport"), 
                    (int)AccountingExceptionCode.Concurrency)
                    { ErrorInfo = { 
                    { "RecordKey", fieldReportKey }, 
                    { "ExpectedDateTimeStamp", expectedDateTime },
                    { "ActualDateTimeStamp", actualDateTime }
                } };
            }
        }

        #endregion
    }
}

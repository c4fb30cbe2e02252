/*
 * Validates field report requests for add, get, remove, save, update and paging before the service
 * acts on them, reporting failures as ServiceValidationException with a ServiceResultEnum code.
 * ValidateAdd gathers all problems into one list and throws once. ValidateGet, ValidateRemove and
 * ValidateSave stop at the first problem. ValidateUpdate first fails fast on null input, existence
 * and concurrency, then gathers field errors the way ValidateAdd does. The metadata field checks,
 * FieldReportExists, ValidateConcurrency and ValidateCanFinalizeFieldReports all come from the
 * base class and rely on the repositories handed to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// The key type PJFRFieldReportKey is what ValidateGet receives and what FieldReport.PrimaryKey
    /// yields for the existence checks in ValidateRemove and ValidateUpdate.
    /// </summary>
    public class PJFRFieldReportFullServiceValidator :
        PJFRValidatorBase<PJFRFieldReport, PJFRFieldReportKey>, IPJFRFieldReportFullServiceValidator
    {
        /// <summary>
        /// Supplies ExistsAndIsPersonContact, the predicate that ValidateContactID applies to
        /// PreparedBy in both ValidateAdd and ValidateUpdate.
        /// </summary>
        private readonly IABContactServiceValidator _contactServiceValidator;
        /// <summary>
        /// Maps a JC job number to its PJ job; in this class it is read only by ValidateAdd.
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;
        /// <summary>
        /// Loads the JC job record so its Status can be checked; in this class it is read only by
        /// ValidateAdd.
        /// </summary>
        private readonly IJCMJobRepository _jcJobRepository;
        /// <summary>
        /// Gives ValidateUpdate the stored record, which it compares with the incoming one for the
        /// read-only Job check and the Finalized transition.
        /// </summary>
        private readonly IPJFRFieldReportRepository _fieldReportRepository;
        
        /// <summary>
        /// The field report repository fills two argument positions in the base constructor and is
        /// also kept here, so base lookups and ValidateUpdate's read of the stored record use the
        /// same repository. Each dependency kept in this class is null-checked, so a missing one
        /// fails at construction instead of during the first validation.
        /// </summary>
        public PJFRFieldReportFullServiceValidator(IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
            IRolesProviderService rolesProviderService, 
            IABContactServiceValidator contactServiceValidator,
            IPJJobRepository pjJobRepository,
            IJCMJobRepository jcJobRepository,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator) : 
            base(fieldReportRepository, fieldReportParentContextRepository, 
                rolesProviderService, fieldReportRepository, customDescriptionService, metadataValidator)
        {
            _contactServiceValidator =
                contactServiceValidator ?? throw new ArgumentNullException(nameof(contactServiceValidator));

            _pjJobRepository =
                pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            
            _jcJobRepository =
                jcJobRepository ?? throw new ArgumentNullException(nameof(jcJobRepository));

            _fieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, so the caller gets all problems
        /// in one InputValidation exception. A null entity gives a single NullInvalid message. A
        /// null FieldReport skips the field checks, but PreparedBy is still checked.
        /// </summary>
        public void ValidateAdd(PJFRFieldReportSave entity)
        {
            var errorMessages = new List<string>();
            if (entity == null)
            {
                errorMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave)));
            }
            else
            {
                if (entity.FieldReport == null)
                {
                    errorMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave.FieldReport)));
                }
                else
                {
                    // A scratch list reused for each field group. After each group its messages
                    // are copied into errorMessages and the list is cleared, so the next group
                    // does not add them a second time.
                    var validationMessages = new List<string>();

                    validationMessages.AddRange(
                        MetadataRequiredFieldCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job)))
                    );

                    validationMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job)))
                    );

                    // The job lookups run only when Job passed both its required and its length
                    // check, so neither repository is queried with a missing or over-long job
                    // value.
                    if (validationMessages.Any())
                    {
                        errorMessages.AddRange(validationMessages);
                        validationMessages.Clear();
                    }
                    else
                    {
                        var jcJob = _jcJobRepository.Get(new JCMJobKey{Job = entity.FieldReport.Job});
                        // A missing JC job and a JC job whose Status equals 3 both give
                        // InvalidJob. The PJ lookup below runs either way, so one bad job can
                        // produce two messages.
                        if (jcJob == null || jcJob.Status == 3)
                        {
                            errorMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidJob,
                                                            entity.FieldReport.Job));
                        }

                        // The PJ job linked to the JC job must exist and have DualJob set. A
                        // missing link adds DoesNotExist; a linked job without DualJob adds
                        // PJJobMustBeDualJob, naming its JobIndex.
                        var job = _pjJobRepository.GetByJcJob(entity.FieldReport.Job);

                        if (job == null)
                        {
                            errorMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist,
                                                            "PJ Job for JC Job: " + entity.FieldReport.Job));
                        }
                        else if (!job.DualJob)
                        {
                            errorMessages.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.PJJobMustBeDualJob, string.Format("{0}", job.JobIndex)));
                        }
                    }

                    // Description gets only a length check. Unlike Job, Date and FR_Type, it has
                    // no required-field check here.
                    validationMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Description)))
                    );

                    if (validationMessages.Any())
                    {
                        errorMessages.AddRange(validationMessages);
                        validationMessages.Clear();
                    }

                    // Date gets only a required check and no length check.
                    validationMessages.AddRange(
                        MetadataRequiredFieldCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Date)))
                    );

                    if (validationMessages.Any())
                    {
                        errorMessages.AddRange(validationMessages);
                        validationMessages.Clear();
                    }

                    validationMessages.AddRange(
                        MetadataRequiredFieldCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type)))
                    );

                    validationMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type)))
                    );

                    if (validationMessages.Any())
                    {
                        errorMessages.AddRange(validationMessages);
                        validationMessages.Clear();
                    }

                    // Number, like Description, is checked only for length.
                    validationMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                            entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Number)))
                    );

                    if (validationMessages.Any())
                    {
                        errorMessages.AddRange(validationMessages);
                        validationMessages.Clear();
                    }
                }

                // PreparedBy sits on the save wrapper, not on FieldReport, so it is validated
                // whenever entity is non-null, even when FieldReport is null.
                errorMessages.AddRange(ValidateContactID(entity.PreparedBy, "PreparedBy", _contactServiceValidator.ExistsAndIsPersonContact));
            }

            // With no messages the method returns normally. Otherwise every gathered message goes
            // into one exception with the InputValidation code.
            if (errorMessages.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages, (int)ServiceResultEnum.InputValidation);
            }
        }

        /// <summary>
        /// Fails fast: a null key throws with RecordNotFound, and an index that IsIndexValid
        /// rejects for Field_Report_Index throws with RequiredFieldNotFound.
        /// </summary>
        public void ValidateGet(PJFRFieldReportKey key)
        {
            if (key == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(key)),
                    (int)ServiceResultEnum.RecordNotFound);
            }

            if (!IsIndexValid(typeof(PJFRFieldReport).GetProperty(nameof(PJFRFieldReport.Field_Report_Index)),
                key.Field_Report_Index))
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, nameof(PJFRFieldReport.Field_Report_Index)),
                    (int)ServiceResultEnum.RequiredFieldNotFound)
                {
                    // Collection-initializer syntax adds to the exception's existing ErrorInfo,
                    // attaching the rejected key under RecordKey.
                    ErrorInfo =
                    {
                        { "RecordKey", key }
                    }
                };
            }
        }

        /// <summary>
        /// The checks run in a fixed order: entity, then FieldReport, then that the record exists,
        /// then concurrency. Each one throws on its own, so only the first failure is reported.
        /// </summary>
        public void ValidateRemove(PJFRFieldReportFull entity)
        {
            if (entity == null) // Invalid Request
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportFull)),
                    (int)ServiceResultEnum.RecordNotFound);
            }

            if (entity.FieldReport == null)
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportFull.FieldReport)),
                    (int)ServiceResultEnum.RecordNotFound);                
            }

            // Throws exception if not found    
            FieldReportExists(entity.FieldReport.PrimaryKey);

            // Validate Concurrency
            var parent = new PJFRFieldReportParentContext
                             {
                                 Field_Report_Index = entity.FieldReport.Field_Report_Index,
                                 DateTimeStamp = entity.FieldReport.DateTimeStamp
                             };

            // The context carries only the index and the DateTimeStamp the caller sent. Those two
            // values are all that ValidateConcurrency receives for its comparison.
            ValidateConcurrency(parent);
        }

        /// <summary>
        /// Checks only structure and one rule: Start_Logging requires Finalized. For example,
        /// Start_Logging true with Finalized false throws FieldReportUnfinalize with
        /// InputValidation. No metadata field checks run here.
        /// </summary>
        public void ValidateSave(PJFRFieldReportSave entity)
        {
            if (entity == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave)),
                    (int)ServiceResultEnum.RecordNotFound); // Invalid Request
            }

            if (entity.FieldReport == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave.FieldReport)),
                    (int)ServiceResultEnum.RecordNotFound); // Invalid Request
            }

            if (entity.FieldReport.Start_Logging && !entity.FieldReport.Finalized)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    ValidationMessages.FieldReportUnfinalize,
                    (int)ServiceResultEnum.InputValidation);                
            }            
        }

        /// <summary>
        /// Reads only the stored record; entity is not examined. A null dbEntity makes the
        /// null-conditional yield null, which is not equal to true, so it passes. Only a stored
        /// record that is already finalized throws.
        /// </summary>
        public void ValidateUpdateForDPP(PJFRFieldReportSave entity, PJFRFieldReport dbEntity)
        {
            if (dbEntity?.Finalized == true)
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldReportAlreadyFinalized),
                    (int)ServiceResultEnum.InputValidation);
            }
        }

        /// <summary>
        /// The null checks, the existence check and the concurrency check throw immediately. Field
        /// errors after that are gathered and thrown together. The finalize transition check sits
        /// between these two stages and can throw on its own.
        /// </summary>
        public void ValidateUpdate(PJFRFieldReportSave entity)
        {
            if (entity == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave)),
                    (int)ServiceResultEnum.RecordNotFound); // Invalid Request
            }

            if (entity.FieldReport == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFRFieldReportSave.FieldReport)),
                    (int)ServiceResultEnum.RecordNotFound); // Invalid Request
            }

            // Throws exception if not found
            FieldReportExists(entity.FieldReport.PrimaryKey);

            // Validate Concurrency
            var parent = new PJFRFieldReportParentContext
                             {
                                 Field_Report_Index = entity.FieldReport.Field_Report_Index,
                                 DateTimeStamp = entity.FieldReport.DateTimeStamp
                             };

            ValidateConcurrency(parent);

            // The stored record, read after the existence check. It is the baseline for the
            // read-only Job comparison and for the stored Finalized flag.
            var currentEntity = _fieldReportRepository.Get(entity.FieldReport.PrimaryKey);
            var errorMessages = new List<string>();

            errorMessages.AddRange(
                MetadataRequiredFieldCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job)))
            );

            // Compares the stored Job with the incoming Job through the metadata read-only rules.
            errorMessages.AddRange(
                MetadataReadonlyFieldCheck(currentEntity, entity.FieldReport,
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job)))
            );

            errorMessages.AddRange(
                MetadataUnformattedFieldLengthCheck(entity.FieldReport,
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Job)))
            );

            // Finalize transitions: false to true needs ValidateCanFinalizeFieldReports to pass;
            // true to true and false to false pass; true to false throws.
            if (entity.FieldReport.Finalized)
            {
                if (!currentEntity.Finalized)
                {
                    ValidateCanFinalizeFieldReports(entity.FieldReport.PrimaryKey);
                }
            }
            else
            {
                // Can't un-finalize if it's already been finalized.
                if (currentEntity.Finalized)
                {
                    // Throws ValidationException directly, so any messages already in
                    // errorMessages, such as Job errors, are not reported with it.
                    throw new ValidationException(
                        string.Empty,
                        string.Empty, 
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldReportUnfinalize));                
                }
            }

            errorMessages.AddRange(
                MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Description)))
            );

            errorMessages.AddRange(
                MetadataRequiredFieldCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Date)))
            );

            errorMessages.AddRange(
                MetadataRequiredFieldCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type)))
            );

            errorMessages.AddRange(
                MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.FR_Type)))
            );

            errorMessages.AddRange(
                MetadataUnformattedFieldLengthCheck(entity.FieldReport, 
                    entity.FieldReport.GetType().GetProperty(nameof(PJFRFieldReport.Number)))
            );

            // PreparedBy is checked with the same predicate as in ValidateAdd.
            errorMessages.AddRange(ValidateContactID(entity.PreparedBy, "PreparedBy", _contactServiceValidator.ExistsAndIsPersonContact));

            if (errorMessages.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages, (int)ServiceResultEnum.InputValidation);
            }
        }

        /// <summary>
        /// Rejects a negative take or skip. A null take is allowed, and zero is allowed for both.
        /// With take -1 and skip -2, one exception carries both messages; with take -1 and skip 0,
        /// it carries only the take message.
        /// </summary>
        public void ValidateGetList(int? take, int skip)
        {
            string takeInvalidMessage = null;

            // take is nullable, so a null value skips this check.
            if (take.HasValue && (take.Value < 0))
            {
                takeInvalidMessage = string.Format(CultureInfo.CurrentCulture,
                                                   ValidationMessages.NegativeValueNotAllowed, "take");
            }

            if (skip < 0)
            {
                // skip is never null, so this validation always applies when skip is negative.
                string skipInvalidMessage = string.Format(CultureInfo.CurrentCulture,
                                                          ValidationMessages.NegativeValueNotAllowed, "skip");

                // Distinguish whether there is 1 or 2 messages.
                if (takeInvalidMessage == null)
                {
                    // Only skip is invalid here, so the single-message overload is used.
                    throw new ServiceValidationException(string.Empty, string.Empty,
                        skipInvalidMessage, (int) ServiceResultEnum.InputValidation);
                }

                throw new ServiceValidationException(string.Empty, string.Empty,
                                                     new[] {takeInvalidMessage, skipInvalidMessage},
                                                     (int) ServiceResultEnum.InputValidation);
            }

            // Reached only when skip is not negative, so the take message stands alone.
            if (takeInvalidMessage != null)
            {
                throw new ServiceValidationException(
                    string.Empty, 
                    string.Empty,
                    takeInvalidMessage,
                    (int)ServiceResultEnum.InputValidation);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.JC.Validator
{
    /// <summary>
    /// Validates job-cost category keys, which are made of job, extra, cost code and category,
    /// checking both the parent records and the company's category setting.
    /// </summary>
    public class JCCategoryServiceValidator :
        JCValidator<JCMCategory, JCMCategoryKey>, IJCCategoryServiceValidator
    {
        private readonly IJCMCostCodeForExistenceCheckRepository _jcmCostCodeForExistenceCheckRepository;
        private readonly IJCMExtraForExistenceCheckRepository _jcmExtraForExistenceCheckRepository;
        private readonly IJCMJobForExistenceCheckRepository _jcmJobForExistenceCheckRepository;
        private readonly IJCMasterService _jcMasterService;

        /// <summary>
        /// Initializes a new instance of the <see cref="JCCategoryServiceValidator"/> class.
        /// </summary>
        /// <param name="metadataValidator">The metadata validator.</param>
        /// <param name="categoryRepository">The category repository.</param>
        /// <param name="extraForExistenceCheckRepository">>The extra repository for existence check.</param>
        /// <param name="costCodeForExistenceCheckRepository">The cost code repository for existence check.</param>
        /// /// <param name="jobForExistenceCheckRepository">The job repository for existence check.</param>
        /// /// <param name="jcMasterService">JCMaster service.</param>
        /// <param name="customDescriptionService">Custom Description Service</param>
        /// <exception cref="ArgumentNullException">metadataValidator</exception>
        /// <exception cref="System.ArgumentNullException">metadataValidator</exception>
        public JCCategoryServiceValidator(IMetadataValidator metadataValidator, IJCMCategoryRepository categoryRepository,
            IJCMExtraForExistenceCheckRepository extraForExistenceCheckRepository, IJCMCostCodeForExistenceCheckRepository costCodeForExistenceCheckRepository,
            IJCMJobForExistenceCheckRepository jobForExistenceCheckRepository, IJCMasterService jcMasterService, ICustomDescriptionService customDescriptionService)
            : base(metadataValidator, categoryRepository, customDescriptionService)
        {
            ErrorMessageList = new List<string>();
            _jcmExtraForExistenceCheckRepository = extraForExistenceCheckRepository ?? throw new ArgumentNullException("extraForExistenceCheckRepository");
            _jcmCostCodeForExistenceCheckRepository = costCodeForExistenceCheckRepository ?? throw new ArgumentNullException("costCodeForExistenceCheckRepository");
            _jcmJobForExistenceCheckRepository = jobForExistenceCheckRepository ?? throw new ArgumentNullException("jobForExistenceCheckRepository");
            _jcMasterService = jcMasterService ?? throw new ArgumentNullException("jcMasterService"); 
        }

        /// <summary>
        /// Gets the error message list.
        /// </summary>
        /// <value>
        /// The error message list.
        /// </value>
        public IEnumerable<string> ErrorMessageList { get; }

        /// <summary>
        /// Checks if the validated entity exists
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costcode">The costcode.</param>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        public IEnumerable<string> Exists(string job, string extra, string costcode, string category)
        {
            // Only one message is ever added, because the checks form an else-if chain that stops
            // at the first failure, so callers get an empty list exactly when the category exists.
            var errorMessageList = new List<string>();

            /************* Business Rule Checks **************/
            // Begin of the group of null value check
            //    we check null value for job, costcode, and category as they are non empty primary keys.
            //    we do not check null value for Extra as empty is legal
            if (string.IsNullOrEmpty(job))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(costcode))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "Cost_Code"));
            }
            else if (string.IsNullOrEmpty(category))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "Category"));
            }
            else if (_jcMasterService.CategoryUsage == JCCategoryUsage.JCCategoryNotUsedForCompany)
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.CategoriesNotUsedForCompanyNotCustom));
            }
            else if(!IsEntityInDatabase(new JCMCategoryKey
            {
                Job = job,
                Extra = extra,
                Cost_Code = costcode,
                Category = category
            }))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.DoesNotExist, "Category"));
            }
            return errorMessageList;
        }

        /// <summary>
        /// Evaluates the passed values against metadata and other rules for JCMCostCode
        /// </summary>
        /// <param name="job">The job.</param>
        public void ValidateJob(string job)
        {
            // Only null is rejected here, and an empty job goes on to the metadata check below,
            // which decides whether it is valid.
            if (job == null)
                throw new ArgumentNullException("job");

            // Validate job against metadata
            var meta = typeof(JCMCategory).GetProperty("Job");
            // Metadata rules come from the Job property of JCMCategory, so the length and format
            // limits match the category record's column rather than the job record's.
            if (!IsFieldValid(meta, job))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "JobID"));
            }

            // Validate job against repository
            if(!_jcmJobForExistenceCheckRepository.Exists(job))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Job " + job));
            }
        }

        /// <summary>
        /// Evaluates the entity validity for a call to the save operation
        /// </summary>
        /// <param name="key">The key to validate.</param>
        public void ValidateForSave(JCMCategoryKey key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            /************* Business Rule Checks **************/
            // Check The Job, Extra, and Cost Code
            ValidateJobExtraCostCode(key.Job, key.Extra, key.Cost_Code);

            if (string.IsNullOrEmpty(key.Category))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "Category"));
            }

            // The save is treated as an insert, so a key that already exists is rejected instead
            // of being updated.
            if (IsEntityInDatabase(key))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.CategoryAlreadyExists, key.Category));
            }
        }

        /// <summary>
        /// Throws at the first failure: ValidationException for a bad job,
        /// ServiceValidationException with RecordNotFound for a missing extra or cost code, and
        /// ArgumentNullException for a null cost code.
        /// </summary>
        public void ValidateJobExtraCostCode(string job, string extra, string costCode)
        {
            // Validate the Job
            ValidateJob(job);

            // Check extra is the empty string or exists in the database
            if (!string.IsNullOrEmpty(extra))
            {
                var extraExists = _jcmExtraForExistenceCheckRepository.Exists(job, extra);
                if (!extraExists)
                {
                    throw new ServiceValidationException(string.Empty, string.Empty,
                        string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExistIn, "Extra " + extra, "Job " + job),
                        (int)ServiceValidationCodes.ServiceValidationErrorCode.RecordNotFound);
                }
            }

            // Validate Cost Code. Cost code is required and can't be null
            if (costCode == null)
            {
                throw new ArgumentNullException("costCode");
            }

            // Check the Cost Code exists
            var costCodeExists = _jcmCostCodeForExistenceCheckRepository.Exists(job, extra, costCode);
            if (!costCodeExists)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                     string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExistIn, "Cost Code " + costCode, "Job/Extra " + job + "/" + extra),
                    (int)ServiceValidationCodes.ServiceValidationErrorCode.RecordNotFound);
            }
        }

        /// <summary>
        /// Checks if the validated entity exists
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costcode">The costcode.</param>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        public string ExistsWithCustomDescriptions(string job, string extra, string costcode, string category)
        {
            /************* Business Rule Checks **************/
            // Begin of the group of null value check
            //    we check null value for job, costcode, and category as they are non empty primary keys.
            //    we do not check null value for Extra as empty is legal
            if (string.IsNullOrEmpty(job))
            {
                // Returns the first failure as a single message, or null when the category exists,
                // which matches the order of Exists but returns a string instead of a list.
                return string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "job");
            }
            if (string.IsNullOrEmpty(costcode))
            {
                return string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "Cost_Code");
            }
            if (string.IsNullOrEmpty(category))
            {
                return string.Format(CultureInfo.CurrentCulture, 
                    ValidationMessages.NullInvalid, "Category");
            }
            if (_jcMasterService.CategoryUsage == JCCategoryUsage.JCCategoryNotUsedForCompany)
            {
                // Uses CategoriesNotUsedForCompany, whereas Exists uses
                // CategoriesNotUsedForCompanyNotCustom, so the two methods report this case with
                // different messages.
                return string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.CategoriesNotUsedForCompany);
            }
            if (!IsEntityInDatabase(new JCMCategoryKey
            {
                Job = job,
                Extra = extra,
                Cost_Code = costcode,
                Category = category
            }))
            {
                // A whitespace-only extra is treated as no extra for the message, even though the
                // lookup above used it as given.
                if (string.IsNullOrWhiteSpace(extra))                
                {
                    return string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.CategoryNotValid, 
                        category, job, costcode);
                }
                
                
                return string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.CategoryExtraNotValid,
                        category, job, extra, costcode);
            }
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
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
    /// Validates extras, which are keyed by job and extra, and checks that the job and the company
    /// both have extra tracking turned on.
    /// </summary>
    public class JCExtraServiceValidator :
        JCValidator<JCMExtra, JCMExtraKey>, IJCExtraServiceValidator
    {
        private readonly IJCJobThinRepository _jobThinRepository;
        private readonly IJCMJobForExistenceCheckRepository _jobForExistenceCheckRepository;
        private readonly IJCMasterService _jcMasterService;


        /// <summary>
        /// Initializes a new instance of the <see cref="JCExtraServiceValidator" /> class.
        /// </summary>
        /// <param name="metadataValidator">The metadata validator.</param>
        /// <param name="extraRepository">The extra repository.</param>
        /// <param name="jobThinRepository">The job thin repository.</param>
        /// <param name="jobForExistenceCheckRepository">The job thin rrepository for existence check.</param>
        /// <param name="jcMasterService">JCMaster service.</param>
        /// <param name="customDescriptionService">Custom Description Service</param>
        /// <exception cref="ArgumentNullException">metadataValidator</exception>
        /// <exception cref="System.ArgumentNullException">metadataValidator</exception>
        public JCExtraServiceValidator(IMetadataValidator metadataValidator, IJCMExtraRepository extraRepository, 
            IJCJobThinRepository jobThinRepository, IJCMJobForExistenceCheckRepository jobForExistenceCheckRepository, IJCMasterService jcMasterService, 
            ICustomDescriptionService customDescriptionService)
            : base(metadataValidator, extraRepository, customDescriptionService)
        {
            ErrorMessageList = new List<string>();
            _jobThinRepository = jobThinRepository ?? throw new ArgumentNullException("jobThinRepository");
            _jobForExistenceCheckRepository = jobForExistenceCheckRepository ?? throw new ArgumentNullException("jobForExistenceCheckRepository");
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
        /// <returns></returns>
        public IEnumerable<string> Exists(string job, string extra)
        {
            var errorMessageList = new List<string>();

            /************* Business Rule Checks **************/
            if (string.IsNullOrEmpty(job))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(extra))
            {
                // Unlike the category and cost code validators, an empty extra is an error here,
                // because the extra is the key of the record being checked.
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "Extra"));
            }
            else if (!IsEntityInDatabase(new JCMExtraKey
            {
                Job = job,
                Extra = extra
            }))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.DoesNotExist, "Extra"));
            }
            return errorMessageList;
        }

        /// <summary>
        /// Ensures the validity of a tracking extras.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>string</returns>
        public string ValidateTrackingExtras(string job)
        {
            // A null job, or a job that is not found, returns null, which means it passes, so
            // callers must check that the job exists on their own.
            if (job != null)
            {
                var jobThin = _jobThinRepository.Get(new JCJobThinKey
                {
                    Job = job
                });
                // A job tracks extras only when its Extras value equals exactly 2, and any other
                // value produces the not-tracking message.
                if (jobThin != null && jobThin.Extras != 2)
                {
                    return string.Format(CultureInfo.CurrentCulture,
                     ValidationMessages.JobNotTrackingExtras, job);
                }
            }
            return null;
        }

        /// <summary>
        /// Evaluates the passed values against metadata and other rules for JCMExtra
        /// </summary>
        /// <param name="key">The job and extra key.</param>
        public void ValidateSave(JCMExtraKey key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            if (!_jobForExistenceCheckRepository.Exists(key.Job))
            {
                throw new ValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.JobNotValid, key.Job));
            }

            // The company-wide tracking flag is checked only after the job is known to exist, and
            // the extra itself is never checked for duplicates here.
            if (!_jcMasterService.TrackingExtrasEnabled)
            {
                // Custom descriptions are applied to the message template before the job and extra
                // are formatted into it.
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.NotTrackingExtras.ApplyCustomDescriptions(_customDescriptionService),
                    key.Job, key.Extra));
            }
        }
    }
}

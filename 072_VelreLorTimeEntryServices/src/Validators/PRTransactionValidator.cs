/*
 * Validates a single PRT transaction by running two independent checks, category usage and date
 * range. Their ValidationException messages are collected onto the transaction instead of being
 * thrown. Both checks run even when the first fails, so a transaction can carry two messages at
 * once. Repository access goes through Lazy wrappers, and the license and data file logic lives in
 * the base class.
 */
using VelreLor.AccountingCore.Models;

namespace VelreLor.TimeEntryServices.Validators
{
    using static AccountingCore.DTO.PRSTimeSheetDTO;
    using Interfaces.Helper;
    using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
    using System;
    using System.Collections.Generic;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using System.Globalization;
    using Resources = VelreLor.AccountingCore.Properties.ValidationMessages;

    /// <summary>
    /// Validates a time entry sheet.
    /// </summary>
    public class PRTransactionValidator : PRTransactionValidatorBase
    {
        private readonly Lazy<IPRSPayGroupRepository> _prsPayGroupRepository;
        private readonly Lazy<IJCCostControlSettingsRepository> _jcSettingsRepository;

        public PRTransactionValidator(Lazy<IPRSPayGroupRepository> prsPayGroupRepository,
            Lazy<IJCCostControlSettingsRepository> jcSettingsRepository,
            IPervasiveConnect connect,
            IApplicationInterfacesService applicationInterfacesService,
            IAuthorizationHelper authorizationHelper)
            : base(connect, applicationInterfacesService, authorizationHelper)
        {
            _prsPayGroupRepository = prsPayGroupRepository;
            _jcSettingsRepository = jcSettingsRepository;
        }

        /// <summary>
        /// Validate the category usage and the Date field of a PRT transaction.
        /// </summary>
        /// <param name="transaction">The transaction entity.</param>
        public override void ValidatePRTransaction(PRTransaction transaction)
        {
            if (transaction == null)
            {
                // A null transaction is thrown directly rather than collected, since there is
                // nowhere to record the message.
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, Resources.PassedArgumentNull));
            }

            ProcessValidation(() =>
            {
                ValidateCategoryUsage(transaction.Job, transaction.Category);
            }, transaction);
            
            ProcessValidation(() =>
            {
                ValidateDate(transaction.PayGroup, transaction.Date, transaction.PeriodEndDate);
            }, transaction);
        }

        private void ValidateDate(string payGroup, DateTime date, DateTime periodEndDate)
        {
            // A pay group that is not found yields -1, which is then reported as a retrieval
            // failure.
            var payFrequency = _prsPayGroupRepository.Value.Get(payGroup)?.Pay_Frequency ?? -1;

            if (payFrequency.Equals(-1))
            {
                throw new ValidationException(Resources.FailedToRetrievePayGroup, string.Empty, Resources.FailedToRetrievePayGroup);
            }

            var isWeeklyPaySchedule = payFrequency.Equals(2);

            // A default DateTime means no date was given, so the range check is skipped.
            if (!DateTime.Equals(date, default(DateTime)))
            {
                // TimeSpan.Days drops the fractional day, so 6 days 23 hours counts as 6. Pay
                // frequency 2 allows up to 13 days before the period end, and any other frequency
                // allows up to 6. For example, a date 10 days before passes under frequency 2 and
                // fails otherwise.
                var differenceInDays = (periodEndDate - date).Days;

                if (isWeeklyPaySchedule && differenceInDays > 13)
                {
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, Resources.DateDoesNotFallInPayPeriod));
                }
                if (!isWeeklyPaySchedule && differenceInDays > 6)
                {
                    throw new ValidationException(string.Format(CultureInfo.CurrentCulture, Resources.DateDoesNotFallInPayPeriod));
                }
            }
        }

        private void ValidateCategoryUsage(string job, string category)
        {
            var jcSettings = _jcSettingsRepository.Value.Get(0);

            // Only a job with no category can fail, and only when the settings record with key 0
            // has Category_Usage 1; the settings are read even when the check cannot fail.
            if (!string.IsNullOrEmpty(job) && string.IsNullOrEmpty(category))
            {
                if (jcSettings.Category_Usage.Equals(1))
                {
                    throw new ValidationException(Resources.JobFilledInCategoryMissingTracked);
                }
            }
        }

        private void ProcessValidation(Action action, PRTransaction transaction)
        {
            try
            {
                action();
            }
            catch (ValidationException e)
            {
                // Validation is created with Processed false the first time an error is recorded;
                // exceptions other than ValidationException are not caught and still propagate.
                if (transaction.Validation == null)
                    transaction.Validation = new Validation { Processed = false };
                if (transaction.Validation.ErrorMessages == null)
                    transaction.Validation.ErrorMessages = new List<string>();

                transaction.Validation.ErrorMessages.Add(e.Message);
            }
        }
    }
}

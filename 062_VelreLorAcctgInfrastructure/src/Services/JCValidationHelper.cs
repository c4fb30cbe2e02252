using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Helper class to run various JC validations.
    /// 
    /// For applicable validations, the following fields are validated:
    /// Job 
    ///     - Exist 
    ///     - isn't closed - we set WarningMessages for this case - AddingCostCode where Job / Extra is set in the RecurringCharge / CostToBill
    /// Extra - Exists
    /// Cost Code - Exists
    /// Category - Exists
    /// </summary>
    public class JCValidationHelper
    {
        /// <summary>
        /// The _last* fields cache the most recent lookup of each kind, so repeated validation of
        /// the same key does not query again. Cached keys are compared case-insensitively in the
        /// current culture.
        /// </summary>
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJCJobCategoryRepository _jcJobCategoryRepository;
        private readonly IJCStandardCostCodeRepository _jcStdCostCodeRepository;
        private readonly IJCStandardCategoryRepository _jcStdCategoryRepository;
        private readonly Lazy<string> _extraCustDesc;
        private readonly Lazy<string> _jobCustDesc;
        private readonly Lazy<string> _jobCustDescLower;
        private readonly Lazy<string> _ccCustDesc;
        private IJCCostControls _jcHeaderCostControls;
        private JCJobCostCode _lastJobCostCode;
        private JCStandardCategory _lastStdJobCategory;
        private JCJobCategory _lastJobCategory;
        private JCStandardCostCode _lastStdJobCostCode;
        /// <summary>
        /// This cache belongs to the instance, like the other _last* fields, so it only holds a
        /// job detail that this instance loaded.
        /// </summary>
        private IJobDetail _lastJobDetail;
        private JCJobExtra _lastJobExtra;

        public IList<string> WarningMessages { get; } = new List<string>();

        public JCValidationHelper(IJCMasterRepository jcMasterRepository, IJCJobExtraRepository jcJobExtraRepository,
          IJCJobCostCodeRepository jcJobCostCodeRepository, IJCJobCategoryRepository jcJobCategoryRepository,
          IJCStandardCostCodeRepository jcStdCostCodeRepository, IJCStandardCategoryRepository jcStandardCategoryRepository)
        {
            _jcMasterRepository = jcMasterRepository;
            _jcJobExtraRepository = jcJobExtraRepository;
            _jcJobCostCodeRepository = jcJobCostCodeRepository;
            _jcJobCategoryRepository = jcJobCategoryRepository;
            _jcStdCostCodeRepository = jcStdCostCodeRepository;
            _jcStdCategoryRepository = jcStandardCategoryRepository;

            // Term labels are resolved only on first use, so a validation that never fails never
            // reads custom descriptions.
            var custDesc = new CustomDescriptionsRepository();
            _extraCustDesc = new Lazy<string>(() => custDesc.ReplaceCustomDescriptions("[" + RepTermCodeWrapper.TermCode.Extra.ToString() + "F]"));
            _jobCustDesc = new Lazy<string>(() => custDesc.ReplaceCustomDescriptions("[" + RepTermCodeWrapper.TermCode.Job.ToString() + "F]"));
            _jobCustDescLower = new Lazy<string>(() => custDesc.ReplaceCustomDescriptions("[" + RepTermCodeWrapper.TermCode.Job.ToString() + "]"));
            _ccCustDesc = new Lazy<string>(() => custDesc.ReplaceCustomDescriptions("[" + RepTermCodeWrapper.TermCode.CostCode.ToString() + "F]"));
        }

        public string ExtraCustDesc => _extraCustDesc.Value;
        public string JobCustDesc => _jobCustDesc.Value;
        public string JobCustDescLower => _jobCustDescLower.Value;
        public string CostCodeCustDesc => _ccCustDesc.Value;

        private IJobDetail GetJobDetail(string job)
        {
            // A null repository result is not cached, so a missing job is queried again on every
            // call.
            if (_lastJobDetail == null || !string.Equals(_lastJobDetail.Job, job, StringComparison.CurrentCultureIgnoreCase))
            {
                _lastJobDetail = _jcMasterRepository.GetJobDetail(job);
            }

            return _lastJobDetail;
        }

        private IJCCostControls JobCostControls()
        {
            // Cost controls are read once per instance; later changes are not seen by this
            // instance.
            if (_jcHeaderCostControls == null)
            {
                _jcHeaderCostControls = _jcMasterRepository.GetJobCostControls();
            }

            return _jcHeaderCostControls;
        }

        private JCJobExtra GetJobExtra(string job, string extra)
        {
            if (_lastJobExtra == null ||
              (!string.Equals(_lastJobExtra.Job, job, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobExtra.Extra, extra, StringComparison.CurrentCultureIgnoreCase)))
            {
                var jobExtraKey = new JCJobExtraKey { Job = job, Extra = extra };
                _lastJobExtra = _jcJobExtraRepository.Get(jobExtraKey);
            }

            return _lastJobExtra;
        }

        private JCJobCostCode GetJobCostCode(string job, string extra, string costCode)
        {
            // The null-conditional access also covers an empty cache: null never equals a real
            // key, so the first call always queries. A null result means the same key is queried
            // again next time.
            if (!string.Equals(_lastJobCostCode?.Job, job, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobCostCode?.Extra, extra, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobCostCode?.CostCode, costCode, StringComparison.CurrentCultureIgnoreCase))
            {
                var jobCostKey = new JCJobCostCodeKey { Job = job, Extra = extra, CostCode = costCode };
                _lastJobCostCode = _jcJobCostCodeRepository.Get(jobCostKey);
            }

            return _lastJobCostCode;
        }

        private JCStandardCostCode GetStdJobCostCode(string costCode)
        {
            if (_lastStdJobCostCode == null || !string.Equals(_lastStdJobCostCode.CostCode, costCode, StringComparison.CurrentCultureIgnoreCase))
            {
                _lastStdJobCostCode = _jcStdCostCodeRepository.Get(costCode);
            }

            return _lastStdJobCostCode;
        }

        private JCStandardCategory GetStdJobCategory(string category)
        {
            // A null category compares equal to an empty cache, so it would return null without
            // querying. GetStandardCategory trims first and never passes null.
            if (!string.Equals(_lastStdJobCategory?.Category, category, StringComparison.CurrentCultureIgnoreCase))
            {
                _lastStdJobCategory = _jcStdCategoryRepository.Get(category);
            }

            return _lastStdJobCategory;
        }
        private JCJobCategory GetJobCategory(string job, string extra, string costCode, string category)
        {
            if (!string.Equals(_lastJobCategory?.Job, job, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobCategory?.Extra, extra, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobCategory?.CostCode, costCode, StringComparison.CurrentCultureIgnoreCase) ||
              !string.Equals(_lastJobCategory?.Category, category, StringComparison.CurrentCultureIgnoreCase))
            {
                var jobCategoryKey =
                  new JCJobCategoryKey { Job = job, Extra = extra, CostCode = costCode, Category = category };
                _lastJobCategory = _jcJobCategoryRepository.Get(jobCategoryKey);
            }

            return _lastJobCategory;
        }

        /// <summary>
        /// Validates the job and extra combination.
        /// 
        /// The job must exist.  A closed job is allowed (will log a warning message).
        /// If the Job has an Extra specified and the extra must exist.
        /// </summary>
        /// <param name="job"></param>
        /// <param name="extra"></param>
        public void ValidateJobExtra(ref string job, ref string extra)
        {
            //Job must exist
            job = ValidateJob(job, true);

            //Extra must exist
            extra = ValidateExtra(ref job, extra);
        }

        /// <summary>
        /// Validates the job.  The job must exist.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="addingItem">True if an item is being added; a closed job is then rejected when the cost controls prohibit closed jobs</param>
        /// <returns>The job if it exists.  Otherwise, it throws an exception</returns>
        public string ValidateJob(string job, bool addingItem)
        {
            // Warnings hold only the most recent validation.
            WarningMessages?.Clear();

            if (string.IsNullOrEmpty(job))
                throw new DataException("You must specify a " + JobCustDesc + ".");

            // Only leading blanks are removed, presumably because formatted IDs can be
            // right-justified with leading spaces. The error message shows the job as it was
            // passed.
            string jobTrim = job.TrimStart();
            var jobDetail = GetJobDetail(jobTrim);
            if (jobDetail == null)
                throw new DataException(JobCustDesc + " '" + job + "' does not exist. " +
                    "Specify a valid " + JobCustDescLower + ".\n");

            // Status 3 is treated as closed. It is rejected only when adding an item and the cost
            // controls prohibit closed jobs; otherwise it only adds a warning.
            if (jobDetail.Status == 3)
            {
                if (addingItem && JobCostControls().ProhibitClosedJob)
                {
                    throw new DataException(JobCustDesc + " '" + jobDetail.Job + "' is closed. " +
                        "Specify an open " + JobCustDescLower + " instead.\n");
                }

                WarningMessages?.Add(JobCustDesc + " '" + jobDetail.Job + "' is closed.\n");
            }

            // Returns the stored form of the job ID, which may differ from the input in case or
            // spacing.
            return jobDetail.Job;
        }

        /// <summary>
        /// Validates the job and extra combination.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <returns>The double-check job and the extra if job and extra exists in JC. Otherwise it will throw an exception</returns>
        public string ValidateExtra(ref string job, string extra)
        {
            // The job is validated with addingItem false, so a closed job never throws here.
            job = ValidateJob(job, false);

            // An empty extra is allowed and returned unchanged, including null.
            if (string.IsNullOrEmpty(extra)) return extra;

            string extraTrim = extra.TrimStart();
            var jobExtra = GetJobExtra(job, extraTrim);

            if (jobExtra == null)
                throw new DataException(ExtraCustDesc + " '" + job + "', '" + extra +
                                        "' does not exist. " +
                                        "Specify a valid " + ExtraCustDesc + ".");
            return jobExtra.Extra;
        }

        /// <summary>
        /// Get the cost code for the given job.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns></returns>
        public JCJobCostCode GetFormattedCostCode(ref string job, ref string extra, string costCode)
        {
            ValidateJobExtra(ref job, ref extra);

            // The cost code must not be null. A blank cost code gives null without a lookup, after
            // the job and extra have been validated.
            string costCodeTrim = costCode.TrimStart();
            if (costCodeTrim.Length == 0)
                return null;

            return GetJobCostCode(job, extra, costCodeTrim);
        }

        /// <summary>
        /// Validates the job, extra and cost code combination.
        /// </summary>
        /// <param name="job">Job</param>
        /// <param name="extra">Extra</param>
        /// <param name="costCode">Cost Code</param>
        /// <returns>The double-check cost code if job, extra and cost code exists in JC. Otherwise it will throw an exception</returns>
        public string ValidateCostCode(ref string job, ref string extra, string costCode)
        {
            ValidateJobExtra(ref job, ref extra);

            string costCodeTrim = costCode.TrimStart();
            // A blank cost code is accepted and returned as an empty string.
            if (costCodeTrim.Length == 0)
                return costCodeTrim;

            var jobCostCode = GetJobCostCode(job, extra, costCodeTrim);

            if (jobCostCode == null)
                throw new DataException(CostCodeCustDesc + " '" + job + ", " + extra + ", " + costCode +
                                      "' does not exist. " +
                                    "Specify a valid " + CostCodeCustDesc + ".");
            return jobCostCode.CostCode;
        }

        public JCStandardCostCode GetStandardCostCode(string costCode)
        {
            // A blank cost code gives null; an unknown one throws.
            string costCodeTrim = costCode.TrimStart();
            if (costCodeTrim.Length == 0)
                return null;

            var jobCostCode = GetStdJobCostCode(costCodeTrim);

            if (jobCostCode == null)
                throw new DataException(CostCodeCustDesc + " '" + costCode + "' is not in the Standard " + CostCodeCustDesc + " table." +
                     "\n Either add it to this table or specify another " + CostCodeCustDesc + ".\n");

            return jobCostCode;
        }

        public JCStandardCategory GetStandardCategory(string category)
        {
            string categoryTrim = category.TrimStart();
            if (categoryTrim.Length == 0)
                return null;

            // Unlike cost codes, an unknown standard category gives null rather than an exception.
            return GetStdJobCategory(categoryTrim);
        }

        public string GetValidatedCategory(string job, string extra, string costCode, string category)
        {
            costCode = ValidateCostCode(ref job, ref extra, costCode);

            string catTrim = category.TrimStart();
            if (catTrim.Length == 0)
                return catTrim;

            var jobCategory = GetJobCategory(job, extra, costCode, catTrim);

            // An unknown category gives an empty string, the same result as a blank one, so
            // callers cannot tell the two apart.
            return jobCategory?.Category ?? string.Empty;
        }
    }
}

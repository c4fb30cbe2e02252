/*
 * Validates a transaction's job cost fields as one dependent chain. With no job, every other job
 * cost field must also be blank. With a job, the job must exist and an optional extra must exist
 * under it. A cost code is then required and must exist for the job and extra. Finally, the job
 * cost control setting decides whether a category is required or forbidden. Each rule throws on
 * its first failure, so a caller gets one message per call.
 */
using System;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    /// <summary>
    /// This class validates the JC Info from transaction table.
    /// </summary>
    public class PRInterfaceTransactionJCInfoValidator : IPRJCInfoValidator
    {
        /// <summary>
        /// Each repository is lazy, so a transaction with no job never creates any of them.
        /// </summary>
        private readonly Lazy<IJobAllFieldsRepository> _jobAllFieldsRepository;
        private readonly Lazy<IJCJobExtraRepository> _jcJobExtraRepository;
        private readonly Lazy<IJCJobCostCodeRepository> _jcJobCostCodeRepository;
        private readonly Lazy<IJCJobCategoryRepository> _jcJobCategoryRepository;
        private readonly Lazy<IJCMasterRepository> _jcMasterRepository;

        public PRInterfaceTransactionJCInfoValidator(
            Lazy<IJobAllFieldsRepository> jobAllFieldsRepository,
            Lazy<IJCJobExtraRepository> jcJobExtraRepository,
            Lazy<IJCJobCostCodeRepository> jcJobCostCodeRepository,
            Lazy<IJCJobCategoryRepository> jcJobCategoryRepository,
            Lazy<IJCMasterRepository> jcMasterRepository)
        {
            _jobAllFieldsRepository = jobAllFieldsRepository;
            _jcJobExtraRepository = jcJobExtraRepository;
            _jcJobCostCodeRepository = jcJobCostCodeRepository;
            _jcJobCategoryRepository = jcJobCategoryRepository;
            _jcMasterRepository = jcMasterRepository;
        }

        public void ValidateJCInfo(string job, string costCode, string extra, string category, string wcCode)
        {
            // The four blank-job checks run in a fixed order, so a transaction with both an extra
            // and a cost code but no job reports only the extra error.
            if (string.IsNullOrEmpty(job))
            {
                if (!string.IsNullOrEmpty(extra))
                {
                    throw new ValidationException(ValidationMessages.RejectedJobBlankExtraProvided);
                }

                if (!string.IsNullOrEmpty(costCode))
                {
                    throw new ValidationException(ValidationMessages.RejectedJobBlankCostCodeProvided);
                }

                if (!string.IsNullOrEmpty(category))
                {
                    throw new ValidationException(ValidationMessages.RejectedJobBlankCategoryProvided);
                }

                // The WC code is checked only in this branch; once a job is given, nothing below
                // looks at it.
                if (!string.IsNullOrEmpty(wcCode))
                {
                    throw new ValidationException(ValidationMessages.RejectedJobBlankWCCodeProvided);
                }
            }
            else
            {
                //Validate job is exist
                var jcJobAll = _jobAllFieldsRepository.Value.Get(job);
                // Only the job's existence matters here; the returned record is not read further.
                if (jcJobAll == null)
                {
                    throw new ValidationException(ValidationMessages.JobDoesNotExist);
                }


                //Validate extra
                if (!string.IsNullOrEmpty(extra))
                {
                    // The extra is looked up under this job, so the same extra defined on a
                    // different job does not count.
                    var jcJobExtra = _jcJobExtraRepository.Value.Get(new JCJobExtraKey
                    {
                        Extra = extra,
                        Job = job
                    });

                    if (jcJobExtra == null)
                    {
                        throw new ValidationException(ValidationMessages.ExtraDoesNotExist);
                    }
                }


                //Validate CostCode
                if (string.IsNullOrEmpty(costCode))
                {
                    throw new ValidationException(ValidationMessages.RejectedCostCodeRequired);
                }

                // The extra goes into the key even when blank, so the cost code is matched against
                // the job together with whatever extra was passed.
                var jCJobCostCodeRepo = _jcJobCostCodeRepository.Value.Get(new JCJobCostCodeKey
                {
                    CostCode = costCode,
                    Extra = extra,
                    Job = job
                });
                if (jCJobCostCodeRepo == null)
                {
                    throw new ValidationException(ValidationMessages.CostCodeDoesNotExist);
                }

                //Validate Job Category
                var jcControls = _jcMasterRepository.Value.GetJobCostControls();
                // A null control record makes this comparison false, which leads to the branch
                // that forbids a category.
                bool isCategoryRequired = jcControls?.CategoryUsage == JCCategoryUsage.AlwaysUse;

                // Worked case: job 100 and cost code 10 both exist, category L is given, and usage
                // is anything other than AlwaysUse, so the else branch throws
                // RejectedCategoryNotAllowed.
                if (isCategoryRequired)
                {
                    //If cost code category is 'tracked', category is required at the job master level. 
                    if (string.IsNullOrEmpty(category))
                    {
                        throw new ValidationException(ValidationMessages.JobFilledInCategoryMissingTracked);
                    }


                    //Validate category is exist
                    var jCJobCategoryRepo = _jcJobCategoryRepository.Value.Get(new JCJobCategoryKey
                    {
                        Category = category,
                        CostCode = costCode,
                        Extra = extra,
                        Job = job
                    });
                    // The category is looked up under the full job, cost code and extra
                    // combination, so a category defined for another cost code on the same job
                    // fails here.
                    if (jCJobCategoryRepo == null)
                    {
                        throw new ValidationException(ValidationMessages.CategoryDoesNotExist);
                    }
                }
                else
                {
                    //If the Cost Code Category isn't tracked, category isn't permitted at the job master level.
                    if (!string.IsNullOrEmpty(category))
                    {
                        throw new ValidationException(ValidationMessages.RejectedCategoryNotAllowed);
                    }
                }

            }

        }
    }
}

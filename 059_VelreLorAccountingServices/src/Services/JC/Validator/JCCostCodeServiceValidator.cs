/*
 * Checks whether a job cost code key names a stored record and reports any problem as a list of
 * formatted validation messages, where an empty list means the key was found. The lookup goes
 * through the inherited IsEntityInDatabase, which asks the repository given to the base
 * constructor for the key and counts a non-null result as existence.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.JC.Validator
{
    /// <summary>
    /// Closes the generic base over the cost code entity and key, so the base's repository rule
    /// looks up JCMCostCodeKey values.
    /// </summary>
    public class JCCostCodeServiceValidator :
        JCValidator<JCMCostCode, JCMCostCodeKey>, IJCCostCodeServiceValidator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JCCostCodeServiceValidator"/> class.
        /// </summary>
        /// <param name="metadataValidator">The metadata validator.</param>
        /// <param name="costCodeRepository">The cost code repository.</param>
        /// <param name="customDescriptionService">Custom Description Service</param>
        /// <exception cref="ArgumentNullException">metadataValidator</exception>
        /// <exception cref="System.ArgumentNullException">metadataValidator</exception>
        public JCCostCodeServiceValidator(IMetadataValidator metadataValidator, IJCMCostCodeRepository costCodeRepository,
            ICustomDescriptionService customDescriptionService)
            : base(metadataValidator, costCodeRepository, customDescriptionService)
        {
            ErrorMessageList = new List<string>();
        }
    
        /// <summary>
        ///     Gets the error message list.
        /// </summary>
        /// <value>
        ///     The error message list.
        /// </value>
        public IEnumerable<string> ErrorMessageList { get; }

        /// <summary>
        ///     Checks if the validated entity exists
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costCode">The costCode.</param>
        /// <returns></returns>
        public IEnumerable<string> Exists(string job, string extra, string costCode)
        {
            // The checks form an else-if chain that stops at the first failure, so at most one
            // message is ever added.
            var errorMessageList = new List<string>();

            /************* Business Rule Checks **************/

            if (string.IsNullOrEmpty(job))
            {
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid, "job"));
            }
            else if (string.IsNullOrEmpty(costCode))
            {
                // Extra is never checked for emptiness here, so a null or empty extra still
                // reaches the lookup below unchanged.
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.NullInvalid, "CostCode"));
            }
            else if (!IsEntityInDatabase(new JCMCostCodeKey
            {
                Job = job,
                Extra = extra,
                CostCode = costCode
            }))
            {
                // A blank or whitespace-only extra, for example " ", gets the message that names
                // only the cost code and job.
                if (string.IsNullOrWhiteSpace(extra))
                {
                    errorMessageList.Add(
                        string.Format(CultureInfo.CurrentCulture,
                            ValidationMessages.CostCodeNotValid, costCode, job));
                    // Returning here keeps the extra-specific message below from also being added.
                    return errorMessageList;
                }

                // Here the extra has text, so the message names the cost code, job and extra in
                // that order.
                errorMessageList.Add(
                    string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.CostCodeExtraNotValid, costCode, job, extra));
            }
            // The list is empty when job and cost code were both given and the key was found.
            return errorMessageList;
        }
    }
}

using System;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using System.Globalization;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    ///     Class for change request next number service.
    /// </summary>
    public class PJDChangeRequestNextNumberService : PJDChangeRequestServiceBase,
        IPJDChangeRequestNextNumberService
    {
        /// <summary>
        /// The PJ Change Request repository.
        /// </summary>
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;

        /// <summary>
        /// The pj sectioned number service. object.
        /// </summary>
        private readonly IPJSectionedNumberService _pjSectionedNumberService;

        /// <summary>
        /// The custom description service object
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// The PJ job repository object
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;
        /// <summary>
        /// The JCM Job repository object
        /// </summary>
        private readonly Lazy<IJCMJobRepository> _jcmJobRepository;


        /// <summary>
        ///     Initializes a new instance of the <see cref="PJDChangeRequestNextNumberService" /> class.
        /// </summary>
        /// <param name="pJSectionedNumberService">The pj sectioned number service object.</param>
        /// <param name="customDescriptionService">Custom description service object.</param>
        /// <param name="pjChangeRequestRepository">PJ Change Request Repository</param>
        /// <param name="pJJobRepository">Job Repository</param>
        /// <param name="jcmJobRepository">Lazy load JCM Job Repository object.</param>
        public PJDChangeRequestNextNumberService(
            IPJSectionedNumberService pJSectionedNumberService,
            ICustomDescriptionService customDescriptionService,
            IPJChangeRequestRepository pjChangeRequestRepository,
            IPJJobRepository pJJobRepository,
            Lazy<IJCMJobRepository> jcmJobRepository)
        {
            _pjSectionedNumberService = pJSectionedNumberService ?? throw new ArgumentNullException(nameof(pJSectionedNumberService));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
            _jcmJobRepository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
        }
        /// <summary>
        /// Generates new change request number with job index
        /// </summary>
        /// <param name="jobIndex">Job where change request needs to be created</param>
        /// <returns>Return's next possible change request number on successful generation of number else throws ServiceValidationException</returns>
        /// <exception cref="ServiceValidationException">(jobIndex is null/zero) and job doesn't exists in database</exception>        
        public string GetNextNumber(double jobIndex)
        {
            // Zero and negative job indexes are rejected before the job lookup.
            if (jobIndex <= 0)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob1, jobIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.ValidationError);
            }

            // The job must exist in the PJ job repository; the JCM repository is not consulted on
            // this path.
            if (_pjJobRepository.Get(jobIndex) == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.JobNotFound, jobIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.ValidationError);
            }

            // Reached only after both checks pass, so numbering always runs against an existing
            // job.
            return GenerateNextNumber(jobIndex);
        }
        /// <summary>
        /// Generates new change request number with job number
        /// </summary>
        /// <param name="job">Job number eg. PJ_BASIC_0</param>
        /// <returns>
        /// Return's next possible change request number on successful generation of number else throws
        /// ServiceValidationException
        /// </returns>
        /// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">job is null/empty||job doesn't exist</exception>
        public string GetNextNumber(string job)
        {
            // Job text is validated and resolved by the base class; only the JCM repository is
            // passed lazily, so it is created only if used.
            var jobIndex = GetJobIndexFromJob(job, () => _pjJobRepository, () => _jcmJobRepository.Value, _customDescriptionService);
            return GenerateNextNumber(jobIndex);
        }

        /// <summary>
        /// Generate Next Number
        /// </summary>
        /// <param name="jobIndex">The JobIndex</param>
        /// <returns>the next number</returns>
        private string GenerateNextNumber(double jobIndex)
        {
            var lastRecordNumber = _pjChangeRequestRepository.GetLastNumber(jobIndex);
            // A job with no prior request, where the last number is null or empty, starts at "1";
            // otherwise the sectioned number service increments the last number found.
            var nextNumber = string.IsNullOrEmpty(lastRecordNumber) ? "1" : _pjSectionedNumberService.IncrementLast(lastRecordNumber);
            return nextNumber;
        }

        /// <summary>
        /// Gets the sort key for a change request number
        /// </summary>
        /// <param name="number">Number to sort</param>
        /// <returns>Returns sortkey using number.</returns>
        public string GetSortKey(string number)
        {
            // Sort keys come from the same sectioned number service that increments numbers, so
            // ordering and numbering follow one set of rules.
            return _pjSectionedNumberService.SortKey(number);
        }
    }
}

/*
 * Proposes the next RFI number for a job after checking that the index is positive and names an
 * existing job, and gives sort keys for RFI numbers. Both the increment and the sort key come from
 * the sectioned number service, so a proposed number and its RNUMSRTKey follow the same section
 * rules.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Proposes the next RFI number of a job: the job's last RFI in sort key order, its last section incremented.
    /// </summary>
    public class PJRFINextNumberService : IPJRFINextNumberService
    {
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJRFIRepository _pjrfiRepository;
        private readonly IPJJobRepository _pjJobRepository;

        public PJRFINextNumberService(
            IPJSectionedNumberService pJSectionedNumberService,
            ICustomDescriptionService customDescriptionService,
            IPJRFIRepository pJRFIRepository,
            IPJJobRepository pJJobRepository)
        {
            _pjSectionedNumberService = pJSectionedNumberService ?? throw new ArgumentNullException(nameof(pJSectionedNumberService));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _pjrfiRepository = pJRFIRepository ?? throw new ArgumentNullException(nameof(pJRFIRepository));
            _pjJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
        }

        public PJRFINextNumber GetNextNumber(double jobIndex)
        {
            // Zero and negative indexes are refused before the job lookup. Both messages pass
            // through the custom description service, so renamed terms show in them.
            if (jobIndex <= 0)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob1, jobIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.ValidationError);
            }

            if (_pjJobRepository.Get(jobIndex) == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.JobNotFound, jobIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.ValidationError);
            }

            // Without a sort key the repository gives the job's last RFI in sort key order.
            var last = _pjrfiRepository.Get(new PJRFINumberKey { Job_Index = jobIndex });
            // A job with no RFI, or whose last RFI has an empty number, starts at "1". Otherwise
            // the last digit section goes up by one at its own width, so "A-009" becomes "A-010".
            // The increment throws InvalidOperationException when the result exceeds the service's
            // maximum length.
            var number = string.IsNullOrEmpty(last?.Number) ? "1" : _pjSectionedNumberService.IncrementLast(last.Number);

            // The sort key of "A-010" is "A-" followed by the digit count 2 and then "10", giving
            // "A-210", so numbers with fewer digits sort first.
            return new PJRFINextNumber { Number = number, RNUMSRTKey = GetSortKey(number) };
        }

        public string GetSortKey(string number)
        {
            return _pjSectionedNumberService.SortKey(number);
        }
    }
}

/*
 * Turns a short billing-level code into display text. It builds a custom-description code string
 * and passes it to the injected custom description service, whose result is returned. Codes 1 to 5
 * map to a category label or to one of four cost-code levels.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// For conversion pseudo enum billing level
    /// </summary>
    public class JCMBillingLevelHelper : IJCMBillingLevelHelper
    {
        private readonly ICustomDescriptionService _customDescriptionService;

        public JCMBillingLevelHelper(ICustomDescriptionService customDescriptionService)
        {
            _customDescriptionService = customDescriptionService;
        }

        /// <summary>
        /// Converts a short to its corresponding accumulate as description
        /// </summary>
        /// <param name="accumulateAs">Status short to convert</param>
        /// <returns>Description of accumulate as</returns>
        public string Convert(short accumulateAs)
        {
            // Code 1 uses the category constant, and codes 2 through 5 use the cost-code constant
            // with level equal to the code minus one. For example, code 3 formats the cost-code
            // constant followed by "level 2". Any other value, including 0 and negatives, throws
            // InvalidOperationException.
            switch (accumulateAs)
            {
                case 1:
                    return _customDescriptionService.GetCustomDescription(string.Format("[{0}I]", CustomDescriptionCodeStringConstants.JCCategory));
                case 2:
                    return _customDescriptionService.GetCustomDescription(string.Format("[{0}I] level 1", CustomDescriptionCodeStringConstants.JCCostCode));
                case 3:
                    return _customDescriptionService.GetCustomDescription(string.Format("[{0}I] level 2", CustomDescriptionCodeStringConstants.JCCostCode));
                case 4:
                    return _customDescriptionService.GetCustomDescription(string.Format("[{0}I] level 3", CustomDescriptionCodeStringConstants.JCCostCode));
                case 5:
                    return _customDescriptionService.GetCustomDescription(string.Format("[{0}I] level 4", CustomDescriptionCodeStringConstants.JCCostCode));

                default:
                    throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }
        }
    }
}

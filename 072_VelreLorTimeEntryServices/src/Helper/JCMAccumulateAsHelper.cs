/*
 * Converts a numeric accumulate-as code into its display name for job cost lookups. Codes 1, 2, 3,
 * 5 and 6 map to fixed English labels. Code 4 is resolved at call time through the injected custom
 * description service, so its text comes from that service rather than from a literal. Any other
 * code throws.
 */
namespace VelreLor.TimeEntryServices.Helper
{
    using System;
    using Interfaces.Helper;
    using AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// JCM Accumulate As Helper
    /// </summary>
    public class JCMAccumulateAsHelper : IJCMAccumulateAsHelper
    {
        /// <summary>
        /// Consulted only for code 4, so the other codes convert without touching it.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Constructor for JCMAccumulateAsHelper
        /// </summary>
        /// <param name="customDescriptionService">Custom Descripion Service</param>
        public JCMAccumulateAsHelper(ICustomDescriptionService customDescriptionService)
        {
            _customDescriptionService = customDescriptionService;
        }

        /// <summary>
        /// convert method
        /// </summary>
        /// <param name="accumulateAs">represents accumulateAs</param>
        /// <returns></returns>
        public string Convert(short accumulateAs)
        {
            switch (accumulateAs)
            {
                case 1:
                    {
                        return "Labor";
                    }

                case 2:
                    {
                        return "Material";
                    }

                case 3:
                    {
                        return "Subcontract";
                    }

                case 4:
                    {
                        // The lookup key is built with string.Format around the bracketed code
                        // text, and whatever the service returns is passed back unchanged.
                        return _customDescriptionService.GetCustomDescription(string.Format("[{0}I]", 69));
                    }

                case 5:
                    {
                        return "Overhead";
                    }

                case 6:
                    {
                        return "Other";
                    }

                default:
                    {
                        // Any value outside 1–6, including 0 and negatives, is rejected rather
                        // than mapped to a default label.
                        throw new InvalidOperationException(ValidationMessages.InvalidFormat);
                    }
            }
        }
    }
}

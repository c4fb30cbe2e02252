/*
 * Turns a short extras-tracking flag into display text. It formats a "Not tracking" or "Tracking"
 * pattern around the extras description code and resolves that pattern through the custom
 * description service.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// For conversion pseudo enum tracking extras
    /// </summary>
    public class JCMTrackExtrasHelper : IJCMTrackExtrasHelper
    {
        private readonly ICustomDescriptionService _customDescriptionService;

        public JCMTrackExtrasHelper(ICustomDescriptionService customDescriptionService)
        {
            _customDescriptionService = customDescriptionService;
        }

        /// <summary>
        /// Converts a short to its corresponding status string
        /// </summary>
        /// <param name="index">Status short to convert</param>
        /// <returns>Description of extra tracking</returns>
        public string Convert(short index)
        {
            // The range check lets 0 through 6 pass, but the switch below returns text only for 1
            // and 2. Every other value, whether rejected here or by the default case, throws the
            // same InvalidOperationException, so 0, 3 and 7 behave identically for callers.
            if (index < 0 || index > 6)
            {
                throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }

            switch (index)
            {
                case 1:
                    return _customDescriptionService.GetCustomDescription(string.Format("Not tracking [{0}]", CustomDescriptionCodeStringConstants.JCExtra));
                case 2:
                    return _customDescriptionService.GetCustomDescription(string.Format("Tracking [{0}]", CustomDescriptionCodeStringConstants.JCExtra));
                default:
                    throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }
        }
    }
}

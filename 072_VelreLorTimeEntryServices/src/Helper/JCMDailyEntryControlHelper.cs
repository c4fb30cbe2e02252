using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// For conversion pseudo enum daily entry control
    /// </summary>
    public class JCMDailyEntryControlHelper : IJCMDailyEntryControlHelper
    {
        /// <summary>
        /// Converts a short to its corresponding status string
        /// </summary>
        /// <param name="index">Status short to convert</param>
        /// <returns>Status description</returns>
        public string Convert(short index)
        {
            // Codes 1 to 3 are the only known daily entry settings; any other value throws.
            switch (index)
            {
                case 1:
                    return "Require Daily Entry";
                case 2:
                    return "Allow Daily Entry";
                case 3:
                    return "No Daily Entry";
                default:
                    throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }
        }
    }
}

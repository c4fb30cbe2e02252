using VelreLor.AccountingCore.Properties;
using System;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// For conversion pseudo enum status
    /// </summary>
    public class JCMStatusHelper : IJCMStatusHelper
    {
        /// <summary>
        /// Converts a short to its corresponding status string
        /// </summary>
        /// <param name="status">Status short to convert</param>
        /// <returns>Status description</returns>
        public string Convert(short status)
        {
            // Only 1 to 3 are valid; the category, cost code and extras mappers call this, so an
            // unknown status fails their whole list.
            switch (status)
            {
                case 1:
                    return "Unstarted";
                case 2:
                    return "In Progress";
                case 3:
                    return "Complete";
                default:
                    throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }
        }
    }
}

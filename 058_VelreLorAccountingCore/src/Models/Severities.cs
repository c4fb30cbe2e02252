using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// How serious a time entry validation failure is, given to ServiceValidationException as its error code.
    /// Numbered after ValidationExceptionErrorCodes so the two never share a value.
    /// </summary>
    public static class Severities
    {
        /// <summary>
        /// The request itself cannot be processed (nothing passed, a required field missing).
        /// </summary>
        public const int Operational = (int)ValidationExceptionErrorCodes.ValidationFailure + 1;

        /// <summary>
        /// The line was read but its values are refused.
        /// </summary>
        public const int Rejected = Operational + 1;
    }
}

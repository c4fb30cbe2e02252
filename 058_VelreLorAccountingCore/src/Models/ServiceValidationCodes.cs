using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error codes the JC validators report.
    /// </summary>
    public static class ServiceValidationCodes
    {
        /// <summary>
        /// The same numbers as ValidationExceptionErrorCodes.
        /// </summary>
        public enum ServiceValidationErrorCode
        {
            RecordNotFound = ValidationExceptionErrorCodes.RecordNotFound
        }
    }
}

using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// How the client handles a payroll time validation error: one it must mend, or one it may recover from; the numbers of ValidationExceptionErrorCodes.
    /// </summary>
    public enum ErrorHandlingLevel
    {
        ClientErrors = ValidationExceptionErrorCodes.MissingRequestData,
        RecoverableClientErrors = ValidationExceptionErrorCodes.ValidationFailure
    }
}

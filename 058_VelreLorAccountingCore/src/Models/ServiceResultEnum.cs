using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error codes the field report validators report; the same numbers as ValidationExceptionErrorCodes.
    /// </summary>
    public enum ServiceResultEnum
    {
        InputValidation = ValidationExceptionErrorCodes.ValidationFailure,
        OutOfDate = ValidationExceptionErrorCodes.DateTimeStampMismatch,
        RecordNotFound = ValidationExceptionErrorCodes.RecordNotFound,
        RequiredFieldNotFound = ValidationExceptionErrorCodes.MissingRequestData
    }
}

using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error codes the change request services report; the same numbers as ValidationExceptionErrorCodes.
    /// </summary>
    public enum AccountingErrors
    {
        ConcurrencyError = ValidationExceptionErrorCodes.DateTimeStampMismatch,
        EntityNotExisting = ValidationExceptionErrorCodes.RecordNotFound,
        NullOrEmptyKey = ValidationExceptionErrorCodes.InvalidRecordKey,
        ValidationError = ValidationExceptionErrorCodes.ValidationFailure
    }
}

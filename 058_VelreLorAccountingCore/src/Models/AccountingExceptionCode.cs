using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error codes the field report validators report; the same numbers as ValidationExceptionErrorCodes.
    /// </summary>
    public enum AccountingExceptionCode
    {
        Concurrency = ValidationExceptionErrorCodes.DateTimeStampMismatch,
        EntityFRIdNotExist = ValidationExceptionErrorCodes.RecordNotFound,
        General = ValidationExceptionErrorCodes.ValidationFailure,
        InvalidIndex = ValidationExceptionErrorCodes.InvalidRecordKey,
        NullInvalid = ValidationExceptionErrorCodes.MissingRequestData,
        UserPermission = ValidationExceptionErrorCodes.InsufficientPermissions
    }
}

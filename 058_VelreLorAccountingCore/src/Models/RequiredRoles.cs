using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error code sent with errors of a record the user may not update as it is; the number of ValidationExceptionErrorCodes.ValidationFailure.
    /// </summary>
    public enum RequiredRoles
    {
        CanUpdateRecords = ValidationExceptionErrorCodes.ValidationFailure
    }
}

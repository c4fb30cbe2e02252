using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The error code of a field that fails validation; the number of ValidationExceptionErrorCodes.ValidationFailure.
    /// </summary>
    public enum ModelStateValue
    {
        FieldError = ValidationExceptionErrorCodes.ValidationFailure
    }
}

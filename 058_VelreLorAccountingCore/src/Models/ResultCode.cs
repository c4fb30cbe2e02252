using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// Result codes of the change request services; the numbers of ValidationExceptionErrorCodes.
    /// </summary>
    public static class ResultCode
    {
        public const int InvalidOperation = (int)ValidationExceptionErrorCodes.ValidationFailure;
    }
}

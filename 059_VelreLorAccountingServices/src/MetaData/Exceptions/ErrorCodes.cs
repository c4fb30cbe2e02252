using VelreLor.AccountingCore.Constants;

namespace VelreLor.AccountingServices.MetaData.Exceptions
{
    /// <summary>
    /// The error codes the field report validators report; the numbers of ValidationExceptionErrorCodes.
    /// </summary>
    public static class ErrorCodes
    {
        public const int ServiceValidationNull = (int)ValidationExceptionErrorCodes.MissingRequestData;
        public const int ServiceValidationSaved = (int)ValidationExceptionErrorCodes.ValidationFailure;
        public const int ServiceValidationFinalized = (int)ValidationExceptionErrorCodes.ValidationFailure;
    }
}

/*
 * Holds the numeric error codes reported in API responses. Each value is assigned explicitly, and
 * 9 and 10 are not used, so the numbers do not depend on member order.
 */
namespace VelreLor.DppApi.ResponseHandling
{
    /// <summary>
    /// Constant container for error codes.
    /// </summary>
    public static class ApiResponseConstants
    {
        public enum ErrorCodes
        {
            UnknownError = 0,
            InvalidDppKey = 1,
            InsufficientPermissions = 2,
            InvalidAuthToken = 3,
            CompanyAccess = 4,
            CompanyNotFound = 5,
            DateTimeStampMismatch = 6,
            PervasiveRecordLocked = 7,
            ValidationFailure = 8,
            InvalidRequest = 11,
            RecordNotFound = 12,
            InvalidRecordKey = 13,
            RequiredArgumentNull = 14,
            Unauthorized = 15,
            InvalidDto = 16,
        }
    }
}

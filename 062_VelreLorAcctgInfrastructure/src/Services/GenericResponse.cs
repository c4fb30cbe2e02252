/*
 * Holds the few fields the error handler reads from any service reply in one common shape, so a
 * single routine can judge account-query, payment and void replies.
 */
namespace VelreLor.AcctgInfrastructure.Services
{
    internal class GenericResponse
    {
        public GenericResponse()
        {
            // The account-query conversion never sets an indicator, so it stays empty and matches
            // none of the indicator checks.
            ResponseIndicator = string.Empty;
            // Only the account-query path sets True or False, so payment and void replies never
            // reach the inactive-account check.
            IsActiveAccount = ResponseBool.Unknown;
        }

        public ResponseType Type { get; set; }

        public int StatusCode { get; set; }

        public string StatusDescription { get; set; }

        public string ResponseIndicator { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public bool UnexpectedError { get; set; }

        public ResponseBool IsActiveAccount { get; set; }
    }
}

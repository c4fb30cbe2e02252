/*
 * Token result that reuses the base copy of token data, then overwrites EndDate with the token's
 * EndDate instead of its LicenseEndDate.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    public class RequestTokenResult : ValidateTokenResult
    {
        public RequestTokenResult() { }

        public RequestTokenResult(string licenseKey, Token token) : base(licenseKey, token)
        {
            EndDate = token.EndDate;
        }
    }
}

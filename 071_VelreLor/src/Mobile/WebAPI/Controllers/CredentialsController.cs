/*
 * Handles credential tokens: it reports whether tokens are needed, checks and identifies tokens,
 * exchanges credentials for a token and clears a SQL Server token, passing the token work to
 * CredentialsHelper. Whether credentials are required depends only on whether the
 * CredentialTokenTimeoutMinutes app setting exists. That same value is passed as the timeout when
 * authenticating. Four of the six actions allow anonymous access; IdentifyToken and
 * clearSqlServerToken do not, and the latter also needs a permission.
 */
namespace VelreLor.Mobile.WebAPI.Controllers
{
    using VelreLor.Mobile.WebAPI.Attributes;
    using VelreLor.Mobile.WebAPI.Helpers;
    using VelreLor.Mobile.WebAPI.Models.Authentication;
    using System.Configuration;
    using System.Web.Http;
    using System.Web.Http.Description;

    [RoutePrefix("api/credentials")]
    public class CredentialsController : BaseApiController
    {
        /// <summary>
        /// Whether the service requires network credentials authentication
        /// </summary>
        [HttpGet]
        [APIGroup("Common - Application Access")]
        [Route("needstoken")]
        [ResponseType(typeof(bool))]
        [AllowAnonymous]
        [SwaggerElement]
        public IHttpActionResult NeedsToken()
        {
            // Only presence is tested, so a key set to an empty string still counts as needing a
            // token; CredentialsRequired uses the same test, and the two must change together.
            return Ok(ConfigurationManager.AppSettings["CredentialTokenTimeoutMinutes"] != null);
        }

        /// <summary>
        /// Returns whether a token is valid
        /// </summary>
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [Route("istokenvalid")]
        [ResponseType(typeof(bool))]
        [AllowAnonymous]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult IsTokenValid()
        {
            // The token goes to CredentialsHelper unchanged, so a missing or malformed token is
            // judged there.
            var guid = AuthorizationToken;
            return Ok(CredentialsHelper.IsTokenValid(guid));
        }

        /// <summary>
        /// Returns whether the user can logon with current credentials
        /// </summary>
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [Route("islogonrequired")]
        [ResponseType(typeof(void))]
        [AllowAnonymous]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult IsLogOnRequired()
        {
            // With no timeout setting, logon is never required whatever the token; otherwise logon
            // is required exactly when the current token is not valid. For example, with the
            // setting present and an invalid token the result is true.
            if (!CredentialsRequired()) return Ok(false);
            return Ok(!CredentialsHelper.IsTokenValid(AuthorizationToken));
        }

        /// <summary>
        /// Authenticates the credentials of a given user
        /// </summary>
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [Route("authenticatecredentials")]
        [ResponseType(typeof(string))]
        [AllowAnonymous]
        [SwaggerElement()]
        public IHttpActionResult AuthenticateCredentials(Credentials credentials)
        {
            // The timeout is passed as the raw setting string and is null when the key is absent;
            // parsing and the null case are left to CredentialsHelper.
            var timeout = ConfigurationManager.AppSettings["CredentialTokenTimeoutMinutes"];
            return Ok(CredentialsHelper.AuthenticateCredentials(credentials, timeout));
        }

        /// <summary>
        /// Tries to identify a token, returns the userId if exists.
        /// </summary>
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [Route("identifytoken")]
        [ResponseType(typeof(string))]
        [SwaggerElement]
        public IHttpActionResult IdentifyToken(string guidStringified)
        {
            return Ok(CredentialsHelper.IdentifyToken(guidStringified));
        }

        /// <summary>
        /// Clears the SQL Server token tied to the caller's current token and returns an empty 200
        /// response; unlike the other actions here it requires a permission check.
        /// </summary>
        [HttpPost]
        [APIGroup("Common - Application Access")]
        [Route("clearsqlservertoken")]
        [ResponseType(typeof(string))]
        [SagePermission()]
        [SwaggerElement("X-Credentials", true, "header", "string", "The user credentials token.")]
        public IHttpActionResult clearSqlServerToken()
        {
            CredentialsHelper.clearSqlServerToken(AuthorizationToken);
            return Ok();
        }

        /// <summary>
        /// Returns true exactly when the CredentialTokenTimeoutMinutes key exists, so
        /// IsLogOnRequired and NeedsToken agree on when tokens matter.
        /// </summary>
        private bool CredentialsRequired()
        {
            if (ConfigurationManager.AppSettings["CredentialTokenTimeoutMinutes"] != null)
                return true;
            return false;
        }
    }
}

/*
 * Reads and writes claims on the principal attached to the current thread. ClearClaims installs a
 * fresh principal that holds empty values for the three known claim types. AddUpdateClaim then
 * replaces or adds a claim on that principal's identity. HasSageClaims reports whether the
 * IxvafenCRE claim has a non-blank value.
 */
using System.Security.Claims;
using System.Security.Principal;
using System.Threading;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    public class ClaimsHelper
    {
        public const string ClaimName_Domain = "IxvafenCRE";
        public const string Claim_Email = "UserEmail";
        public const string Claim_Name = "UserName";

        /// <summary>
        /// Returns the value of the first claim whose type ends with the given suffix, using
        /// culture-sensitive EndsWith. An empty string means there was no user, no claims identity
        /// or no match.
        /// </summary>
        public static string ClaimValue(IPrincipal user, string claimNameEndsWith)
        {
            string retVal = string.Empty;
            if (user != null)
            {
                var claimsIdentity = user.Identity as ClaimsIdentity;
                if (claimsIdentity != null && claimsIdentity.Claims != null)
                {
                    foreach (var claim in claimsIdentity.Claims)
                    {
                        if (claim.Type.EndsWith(claimNameEndsWith))
                        {
                            retVal = claim.Value;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        public static bool HasSageClaims()
        {
            // The cast throws if the thread principal is not a ClaimsPrincipal. A null principal
            // passes the cast and yields false.
            return !string.IsNullOrWhiteSpace(ClaimValue((ClaimsPrincipal)Thread.CurrentPrincipal, ClaimName_Domain));
        }

        public static void ClearClaims()
        {
            // GenericIdentity derives from ClaimsIdentity, so the cast below succeeds.
            var newPrincipal = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
            var identity = (ClaimsIdentity)newPrincipal.Identity;

            identity.AddClaim(new Claim(ClaimName_Domain, string.Empty));
            identity.AddClaim(new Claim(Claim_Email, string.Empty));
            identity.AddClaim(new Claim(Claim_Name, string.Empty));
            Thread.CurrentPrincipal = newPrincipal;
        }

        public static void AddUpdateClaim(string key, string value)
        {
            // A null or empty key or value leaves the claims untouched, so a claim cannot be set
            // to empty here.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
            {
                return;
            }

            var identity = (ClaimsIdentity)((ClaimsPrincipal)Thread.CurrentPrincipal).Identity;

            // Only the first claim with this type is removed. FindFirst matches the whole type,
            // unlike ClaimValue's suffix match.
            var existingClaim = identity.FindFirst(key);

            if (existingClaim != null)
            {
                identity.RemoveClaim(existingClaim);
            }

            identity.AddClaim(new Claim(key, value));
        }
    }
}

/*
 * Turns a user id and password into a new GUID token and stores its AuthorizationDTO through
 * RedisService; it also turns such a token back into that DTO. A login first tries CRE
 * authentication by name and password when the DemoMode app setting is "true". Otherwise, or if
 * that fails, it falls back to a Windows logon through LogonUser and impersonates that user while
 * SecurityState checks them. Reading a token back re-checks its stored CRE password token, so a
 * cached entry alone does not grant access. Every SecurityState call runs between Sem.WaitOne and
 * Sem.Release in a finally block.
 */
using Sage.BISQL;
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using Sage.Business.Security;
using VelreLor.AccountingCore.Helpers;
using VelreLor.DppApi.Authentication;
using VelreLor.DppApi.Logging;
using Sage.Data.CRE.Transactional;

namespace VelreLor.DppApi
{
    public static class CredentialsHelper
    {
        /// <summary>
        /// Shared for the life of the process and guards all SecurityState work here. Because it is
        /// released in finally blocks, a failed check or an early return still frees it.
        /// </summary>
        private static readonly Semaphore Sem = SemaphoreHelper.TryCreateSemaphore("TS Security");

        /// <summary>
        /// P/Invoke to the Win32 logon call. On success the token handle is written into phToken
        /// and must be closed with CloseHandle.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Bool)]
        [DllImport("ADVAPI32.dll", EntryPoint = "LogonUserW", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable",
                 MessageId = "return", Justification = "Rule does not apply to ANSI code.  Only Unicode code is portable.")]

        // adding suppressions so that FXCop can finish,
        // which is required to pass prior to a build being time-stamped
        // ignoring that a try/finally in this use case would not appreciably add robustness to the space
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
          int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        [return: MarshalAs(UnmanagedType.Bool)]
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Returns null when the string is not a GUID, when no cached entry exists, or when
        /// SecurityState rejects the stored user and password token. Otherwise it returns the
        /// cached DTO.
        /// </summary>
        public static AuthorizationDTO AuthenticateAndGetDetails(string tokenGuidString)
        {
            AuthorizationDTO authorizationDTORetValue = null;

            if (Guid.TryParse(tokenGuidString, out var guid))
            {
                authorizationDTORetValue = GetDetails(guid);
                if (authorizationDTORetValue != null)
                {
                    // Only entered after the cache lookup has succeeded, so the semaphore is never
                    // held during the Redis call.
                    Sem.WaitOne();
                    try
                    {
                        // expose internal functionality to authenticate token
                        SecurityState SecureObj = new SecurityState();
                        // if authentication fails, set role to null to deny access
                        if (!SecureObj.AuthenticateToken(authorizationDTORetValue.IxvafenCREUser,
                            authorizationDTORetValue.IxvafenCREPasswordToken))
                        {
                            authorizationDTORetValue = null;
                        }
                    }
                    finally
                    {
                        Sem.Release();
                    }
                }
            }

            return authorizationDTORetValue;
        }

        public static string AuthenticateCredentials(Credentials credentials, string timeOutValue)
        {
            int tokenTimeOutMinutes;
            // Unparsable, zero or negative values fall back to 1440 minutes: "30" gives 30, while
            // "0" or "abc" gives 1440.
            if (!int.TryParse(timeOutValue, out tokenTimeOutMinutes) || tokenTimeOutMinutes < 1)
            {
                tokenTimeOutMinutes = 1440;     // default 24hrs
            }

            var authorizationDTO = GenerateTokenFromCredentials(credentials);
            // When no DTO comes back, the method returns string.Empty rather than null, and
            // callers must treat that as a failed login.
            if (authorizationDTO != null)
            {
                // Each successful login gets a fresh random GUID as its key, so repeated logins by
                // one user produce separate entries.
                var newGuid = Guid.NewGuid();
                var redisContext = new RedisService();
                // A failed store is only logged as a warning; the new GUID is still returned to
                // the caller.
                if (!redisContext.Set(newGuid.ToString(), authorizationDTO))
                {
                    DppApiEventSource.Log.Warning(
                        nameof(CredentialsHelper), 
                        nameof(AuthenticateCredentials),
                        $"Failed to set auth details for {newGuid}.");
                }
                return newGuid.ToString();
            }
            else return string.Empty;
        }

        /// <summary>
        /// TryParse sets its out value to Guid.Empty on failure, so an unparsable token converts to
        /// Guid.Empty instead of throwing.
        /// </summary>
        public static Guid ConvertStringToGuid(string token)
        {
            if (Guid.TryParse(token, out var guidResult)) return guidResult;
            else return guidResult;
        }

        /// <summary>
        /// Looks the token up in Redis by its string form. A miss is logged as a warning and
        /// returned as null.
        /// </summary>
        public static AuthorizationDTO GetDetails(Guid token)
        {
            var redisContext = new RedisService();

            AuthorizationDTO authorizationDTO = redisContext.Get(token.ToString());
            if (authorizationDTO == null)
            {
                DppApiEventSource.Log.Warning(
                    nameof(CredentialsHelper),
                    nameof(GetDetails),
                    $"Failed to retrieve auth details for {token}.");
            }
            return authorizationDTO ?? null;
        }

        private static AuthorizationDTO GenerateTokenFromCredentials(Credentials credentials)
        {
            EmptyTransaction emptyTransaction = new(null);
            if (emptyTransaction is not null)
            {
                emptyTransaction = null;
            }

            // Null credentials, or an empty user id or password, fail before any logon attempt.
            if (string.IsNullOrEmpty(credentials?.userid) || string.IsNullOrEmpty(credentials.password))
            {
                return null;
            }

            //check user id to find domain (if any) - user name same as domain name
            var username = credentials.userid;
            var password = credentials.password;
            // "CORP\bob" gives domain CORP and user bob, and "bob" uses the machine name as the
            // domain. "a\b\c" splits into three parts, so the domain is the machine name and the
            // user is "a".
            var fields = username.Split('\\');
            //compute the domain & user
            var domain = fields.Length == 2 ? fields[0] : System.Environment.MachineName;
            var user = fields.Length == 2 ? fields[1] : fields[0];

            //expose internal functionality to see if the CRE's user is enabled
            SecurityState SecureObj = new SecurityState();
            // In demo mode, a CRE name and password match returns at once. A failed match drops
            // through to the Windows logon below with the same user and password.
            if (DemoModeAuthenticationEnabled())
            {
                Sem.WaitOne();
                try
                {
                    if (SecureObj.Authenticate(user, password))
                    {
                        return new AuthorizationDTO
                        {
                            IxvafenCREUser = SecureObj.CurrentLoggedInUser(),
                            IxvafenCREDescription = SecureObj.UserDescription(user),
                            IxvafenCREPasswordToken = SecureObj.UserToken(user),
                            WindowsLogin = SecurityServices.CurrentWindowsIdentifier()
                        };
                    }
                }
                finally
                {
                    Sem.Release();
                }
            }

            //authenticate user as given by Windows OS
            IntPtr ph = IntPtr.Zero;
            // 2 and 0 are passed as the logon type and provider. A false result means Windows
            // rejected the credentials, and the method then returns null.
            if (LogonUser(user, domain, password, 2, 0, ref ph))
            {
                // this logon type is vital - allows reading user's AD parameters (no error)
                WindowsIdentity identity;
                // The raw handle is closed in finally, so it is released even when building the
                // identity throws.
                try
                {
                    identity = new WindowsIdentity(ph);
                }
                finally
                {
                    CloseHandle(ph);
                }
                using (WindowsIdentity windowsIdentity = identity)
                {
                    // Impersonation makes SecurityState see the logged-on user as the current
                    // Windows user.
                    using (WindowsImpersonationContext ctx = windowsIdentity.Impersonate())
                    {
                        // Saved so that the thread's principal can be put back after the check,
                        // along with undoing the impersonation.
                        IPrincipal originalPrincipal = Thread.CurrentPrincipal;
                        try
                        {
                            windowsIdentity.Impersonate();
                            Thread.CurrentPrincipal = new WindowsPrincipal(windowsIdentity);
                            //determine the user is authorized to logon
                            Sem.WaitOne();
                            try
                            {
                                // After this check succeeds, the DTO's user, description and
                                // password token are all read for SecurityState's current
                                // logged-in user.
                                if (SecureObj.AuthenticateCurrentWindowsUser(false))
                                {
                                    return new AuthorizationDTO
                                    {
                                        IxvafenCREUser = SecureObj.CurrentLoggedInUser(),
                                        IxvafenCREDescription = SecureObj.UserDescription(SecureObj.CurrentLoggedInUser()),
                                        IxvafenCREPasswordToken = SecureObj.UserToken(SecureObj.CurrentLoggedInUser()),
                                        WindowsLogin = SecurityServices.CurrentWindowsIdentifier()
                                    };
                                }
                            }
                            finally
                            {
                                Sem.Release();
                            }
                        }
                        finally
                        {
                            // Also runs on the early return above, so that path still restores the
                            // principal and ends the impersonation.
                            Thread.CurrentPrincipal = originalPrincipal;
                            ctx.Undo();
                        }
                    }
                }
            }
            return null;
        }

        private static bool DemoModeAuthenticationEnabled()
        {
            var retval = false;
            var demoMode = ConfigurationManager.AppSettings["DemoMode"];
            // The setting is compared in lower case, so "True" or "TRUE" enables demo mode. A
            // missing setting, or any other value such as "yes", does not.
            if (demoMode is not null && demoMode.ToLower() == "true")
            {
                retval = true;
            }
            return retval;
        }
    }
}

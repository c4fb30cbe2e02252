using System;
using System.IO;
using System.Runtime.InteropServices;
using Sage.AOF;
using Sage.Business.Security;
using Sage.Data.AOF;
using Sage.Data.CRE.Transactional;
using Sage.Data.CRE;
using Sage.Data.CRE.Utility;
using Sage.Data.Office.DataTransferGraphs;
using Sage.IO;

namespace Sage.MINOVIO.DataConnectionProvider
{
    /// <summary>
    /// Class that implements IDataConnectionProvider interface
    /// </summary>
    public class DataConnectionProvider : IDataConnectionProvider, IDisposable
    {
        private const string tsReportMenuAccessorDllName = "tsReportMenuAccessor.dll";
        private string _username;
        private System.Security.SecureString _password;
        private string _dataFolderPath;
        private bool _alreadyDisposed;
        private DataFolder _dataFolder;

        /// <summary>
        /// The native functions return a one-byte bool, so I1 marshaling is required instead of the
        /// default four-byte BOOL.
        /// </summary>
        [DllImport("tsReportMenuAccessor.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool EstablishDataConnection(string dataFolderPath, string username, string password);

        [DllImport("tsReportMenuAccessor.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool LogoutOperator();

        [DllImport("tsReportMenuAccessor.dll", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool TerminateDataConnection();

        /// <summary>
        /// Constructor. Sets up variables for logging in
        /// </summary>
        /// <param name="username">user name</param>
        /// <param name="password">security text password</param>
        /// <param name="dataFolderPath">Data folder path where user wants to log into</param>
        public DataConnectionProvider(string username, System.Security.SecureString password, string dataFolderPath)
        {
            // Nothing is validated here; a null or empty path selects the core-only connection
            // later.
            _username = username;
            _password = password;
            _dataFolderPath = dataFolderPath;
        }

        /// <summary>
        /// Establishes the connection.
        /// </summary>
        public void EstablishConnection()
        {
            // Administration service is not using data connection and does not accept a valid data folder
            if (string.IsNullOrEmpty(_dataFolderPath))
            {
                // An empty or null path means only the credential checks run, with no folder
                // checks.
                EstablishCoreConnection();
            }
            // Accounting instance requires data folder
            else
            {
                EstablishAccountingConnection();
            }
        }

        #region Static Methods

        /// <summary>
        /// Sets the record level security flag.
        /// </summary>
        /// <param name="useRLS">if set to <c>true</c> [use RLS].</param>
        public static void SetRecordLevelSecurityFlag(bool useRLS)
        {
            // The flag is set on the shared session's company connection, not on this instance.
            string setFeatureName = "rls";
            CRESessionFactory.GetCRESession().CompanyDataFolderConnection.SetFlag(setFeatureName, useRLS);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Establishes the core connection.
        /// </summary>
        /// <exception cref="DataConnectionProviderException">
        /// Triggered when the operator login fails
        /// or in the case of an Administration instance the data folder doesn't grant access to the current user
        /// </exception>
        private void EstablishCoreConnection()
        {
            bool connected = false;

            var session = CRESessionFactory.GetCRESession();
            // The credentials must be on the session before
            // ConnectionProvider.EstablishCoreConnection uses it.
            session.UserName = _username;
            session.Password = SecurityUtility.ToUnencryptedString(_password);

            ConnectionProvider.EstablishCoreConnection(session);

            // Checked after the core connection: with security enabled, an empty user name is
            // rejected before any privilege check.
            if (SecurityUtility.IsSecurityEnabled() && string.IsNullOrEmpty(_username))
            {
                throw new DataConnectionProviderException(StringResource.UsernamePasswordError);
            }

            // Verify operator has LOGIN provilege in System Manager.
            try
            {
                // A false return and any exception from the native call are treated alike, so the
                // caller only ever sees the one access error below.
                connected = LogoutOperator();
            }
            catch (Exception)
            {
                connected = false;
            }

            if (!connected)
            {
                throw new DataConnectionProviderException(string.Format(StringResource.LoginOrDataFolderAccessError, _dataFolderPath));
            }

            // Verify newly set UserName is a valid Security User.
            if (SecurityUtility.IsSecurityEnabled())
            {
                UserServices.UserError error;

                UserServices users = null;
                try
                {
                    users = new UserServices();
                    users.EntityService = Sage.Business.AOF.EntityServiceFactory.Create(session);
                    users.UserIdentifier = _username;
                    users.ClearTextPassword = _password;
                    bool authenticateByToken = new SecurityState().AuthenticateToken(_username, SecurityUtility.ToUnencryptedString(_password));
                    // A successful token check skips credential validation, but the last
                    // authentication error is still read afterwards and is only consulted when
                    // connected is false.
                    connected = authenticateByToken ? true : users.ValidateCredentials(UserServices.AuthenticationIdentifier.UserName, false);
                    error = users.GetLastAuthenticationError();
                }
                catch (Exception ex)
                {
                    // Any failure while building or querying the security services is wrapped with
                    // its cause, so it is never reported as a bad password.
                    throw new DataConnectionProviderException(StringResource.SecurityComponentError, ex);
                }

                if (!connected)
                {
                    // The specific reasons are tested in this order (disabled, expired, locked),
                    // and anything else falls through to the generic username/password message.
                    if (error == UserServices.UserError.AccountDisabled)
                    {
                        throw new DataConnectionProviderException(string.Format(StringResource.AccountDisabled, _username));
                    }

                    if (error == UserServices.UserError.PasswordExpired)
                    {
                        throw new DataConnectionProviderException(string.Format(StringResource.PasswordExpired, _username));
                    }

                    if (error == UserServices.UserError.AccountLocked)
                    {
                        throw new DataConnectionProviderException(string.Format(StringResource.AccountLocked, _username));
                    }

                    throw new DataConnectionProviderException(StringResource.UsernamePasswordError);
                }
            }
        }

        /// <summary>
        /// Establishes the accounting connection.
        /// </summary>
        /// <exception cref="DataConnectionProviderException">
        /// Triggered when the operator login fails
        /// or in the case of an Administration instance the data folder doesn't grant access to the current user
        /// </exception>
        private void EstablishAccountingConnection()
        {
            // Credential, privilege and security-user checks all run before the folder is
            // examined, so a bad login is reported ahead of a missing or forbidden folder.
            EstablishCoreConnection();

            // Check that the data folder exists
            if (!System.IO.Directory.Exists(_dataFolderPath))
            {
                throw new DataConnectionProviderException(string.Format(StringResource.PathForCompanyError, _dataFolderPath));
            }

            // Check whether the user has access right to the folder
            if (UserHasAccessToDataFolder())
            {
                // The folder is opened read-only once; a second EstablishConnection reuses it.
                if (_dataFolder == null)
                {
                    _dataFolder = new DataFolder(_dataFolderPath, CursorMode.ReadOnly, _username, SecurityUtility.ToUnencryptedString(_password));
                }

                PublishCompanyInformation publishCompanyInfo = new PublishCompanyInformation();
                publishCompanyInfo.PublishCompany(string.Empty, _dataFolderPath, _username, SecurityUtility.ToUnencryptedString(_password));

                // The native data connection is opened last, after the folder is open and the
                // company details are published.
                if (!EstablishDataConnection(_dataFolderPath, _username, SecurityUtility.ToUnencryptedString(_password)))
                {
                    throw new DataConnectionProviderException(string.Format(StringResource.LoginOrDataFolderAccessError, _dataFolderPath));
                }
            }
            else
            {
                throw new DataConnectionProviderException(string.Format(StringResource.DataFolderAccessError, _dataFolderPath));
            }
        }

        /// <summary>
        /// Check whether the username belongs to that of a user with the role "Application Administrator"
        /// </summary>
        /// <param name="username">user name</param>
        /// <returns>true if user is Application Administrator, false otherwise</returns>
        private bool ValidApplicationAdministrator(string username)
        {
            bool isValid = false;

            try
            {
                // Returns false when security is disabled or when the role lookup throws, so such
                // users fall back to the folder-list check.
                if (SecurityUtility.IsSecurityEnabled())
                {
                    isValid = SecurityServices.UserIsRoleMember(username, "Application Administrator");
                }
            }
            catch (Exception)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Determines whether [has access to data folder] [the specified user name].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [has access to data folder] [the specified user name]; otherwise, <c>false</c>.
        /// </returns>
        private bool UserHasAccessToDataFolder()
        {
            // With security disabled, every user may open any existing folder.
            if (!SecurityUtility.IsSecurityEnabled())
            {
                return true;
            }

            bool result = false;

            // Users with admin role has access to the data folder
            if (ValidApplicationAdministrator(_username))
            {
                result = true;
            }
            else
            {
                var listDatafolderProvider = new DataFolderListProvider(_username, _password, false);
                string[] dataFolders = listDatafolderProvider.GetDataFolderList();
                // A null or empty folder list leaves result false, so the user is denied.
                if (dataFolders != null && dataFolders.Length > 0)
                {
                	foreach (var dataFolder in dataFolders)
                	{
                		var normalizedPath = _dataFolderPath;
                		// The path is given a trailing separator before the case-insensitive,
                		// current-culture comparison, so only a list entry written with that
                		// separator can match.
                		PathUtils.AddTrailingSeparator(ref normalizedPath);

                		if (dataFolder.Equals(normalizedPath, StringComparison.CurrentCultureIgnoreCase))
                		{
                			result = true;
                			break;
                		}
                	}
                }
            }

            return result;
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Disposes the resources being used by the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer is not run, so Dispose(false) never follows
            // Dispose(true).
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        /// <param name="isDisposing"></param>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_alreadyDisposed)
            {
                return;
            }

            if (isDisposing && _dataFolder != null)
            {
                _dataFolder.Close();
                _dataFolder = null;
            }

            // Runs on both the explicit and the finalizer path, unlike the managed cleanup around
            // it.
            TerminateDataConnection();

            if (isDisposing)
            {
                // The session is removed only on an explicit dispose, from the calling thread's
                // own thread-local working set.
                using (WorkingSet workingSet = new WorkingSet())
                {
                    if (workingSet.Contains(Constants.Session, WorkingSetScope.ThreadLocal))
                    {
                        workingSet.RemoveValue(Constants.Session, WorkingSetScope.ThreadLocal);
                    }
                }
            }

            // Set last so a repeated Dispose, or a finalizer that still runs, returns early
            // instead of terminating the native connection again.
            _alreadyDisposed = true;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DataConnectionProvider()
        {
            Dispose(false);
        }

        #endregion

        #region Internal class

        /// <summary>
        /// Internal class for DataConnectionProvider related exceptions
        /// </summary>
        private class DataConnectionProviderException : Exception
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="message"></param>
            public DataConnectionProviderException(string message)
                : base(message)
            {
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="message"></param>
            /// <param name="innerException"></param>
            public DataConnectionProviderException(string message, Exception innerException)
                : base(message, innerException)
            {
            }
        }

        #endregion
    }
}

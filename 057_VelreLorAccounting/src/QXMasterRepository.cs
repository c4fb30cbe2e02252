using System;
using Sage.Data.CRE.Transactional;
using VelreLor.Accounting.DAL;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Provides general repository capabilities to be utilized in the application.
    /// </summary>
    public class QXMasterRepository : IQXMasterRepository, IDisposable
    {
        private DataFolder _dataFolder;

        /// <summary>
        /// Zero, the default before any OpenSession call, means no file is open. Every query then
        /// returns its empty result (0 or "") without touching the data folder.
        /// </summary>
        private int _fileNum;

        /// <summary>
        /// Initializes and opens a file remotely.
        /// </summary>
        /// <param name="dataFolder">Remote folder name.</param>
        /// <param name="fileNum">Remote file number.</param>
        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWrite, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Initializes and open a file in the current request context.
        /// </summary>
        /// <param name="fileNum">File number.</param>
        public void OpenSession(int fileNum)
        {
            _dataFolder = new DataFolder();
            _fileNum = fileNum;
        }

        /// <summary>
        /// Created on first use and reused for every later query on this instance.
        /// </summary>
        private SecurityUserDataMapper _securityUserDataMapper;

        private SecurityUserDataMapper SecurityUserDataMapper
        {
            get
            {
                if (_securityUserDataMapper == null)
                {
                    _securityUserDataMapper = new SecurityUserDataMapper();
                }

                return _securityUserDataMapper;
            }
        }

        /// <summary>
        /// Returns the count of security users.
        /// </summary>
        /// <returns>The count of security users.</returns>
        public int GetUserCount()
        {
            int userCount = 0;

            // Every record from the first fetch to the last is counted, so the whole file is read
            // on each call.
            if (_fileNum != 0)
            {
                GenericRecord<SecurityUser> user = new GenericRecord<SecurityUser>(_fileNum, _dataFolder, 1, SecurityUserDataMapper);

                user.Data = new SecurityUser();

                bool fetchSucceeded = user.FetchFirst();

                while (fetchSucceeded)
                {
                    userCount++;

                    fetchSucceeded = user.FetchNext();
                }
            }

            return userCount;
        }

        /// <summary>
        /// Returns the password hash of a particular security user.
        /// </summary>
        /// <param name="windowsUser">The Windows user name.</param>
        /// <returns>Password hash.</returns>
        public string GetUserPasswordHash(string windowsUser)
        {
            string passwordHash = "";

            if (_fileNum != 0)
            {
                GenericRecord<SecurityUser> user = new GenericRecord<SecurityUser>(_fileNum, _dataFolder, 1, SecurityUserDataMapper);

                user.Data = new SecurityUser();

                bool fetchSucceeded = user.FetchFirst();

                while (fetchSucceeded)
                {
                    // String == is an exact, case-sensitive ordinal match, and the first matching
                    // record wins. A null windowsUser matches only a record whose WindowsUser is
                    // null.
                    if (user.Data.WindowsUser == windowsUser)
                    {
                        passwordHash = user.Data.PasswordHash;

                        break;
                    }

                    fetchSucceeded = user.FetchNext();
                }
            }

            // An empty result cannot tell a missing user from one whose stored hash is empty.
            return passwordHash;
        }

        private SecurityRoleDataMapper _securityRoleDataMapper;

        private SecurityRoleDataMapper SecurityRoleDataMapper
        {
            get
            {
                if (_securityRoleDataMapper == null)
                {
                    _securityRoleDataMapper = new SecurityRoleDataMapper();
                }

                return _securityRoleDataMapper;
            }
        }

        /// <summary>
        /// Returns the count of security roles.
        /// </summary>
        /// <returns>The count of security roles.</returns>
        public int GetRoleCount()
        {
            int roleCount = 0;

            if (_fileNum != 0)
            {
                GenericRecord<SecurityRole> user = new GenericRecord<SecurityRole>(_fileNum, _dataFolder, 4, SecurityRoleDataMapper);

                user.Data = new SecurityRole();

                bool fetchSucceeded = user.FetchFirst();

                while (fetchSucceeded)
                {
                    // Only roles with Displayed set are counted, so roles without it never add to
                    // the result.
                    if (user.Data.Displayed)
                    {
                        roleCount++;
                    }

                    fetchSucceeded = user.FetchNext();
                }
            }

            return roleCount;
        }

        /// <summary>
        /// Disposes resources associated with the instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

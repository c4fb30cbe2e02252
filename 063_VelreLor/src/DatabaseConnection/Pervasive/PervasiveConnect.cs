namespace VelreLor.DatabaseConnection.Pervasive
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Security;
    using System.Threading;

    using Sage.AOF;
    using Sage.Business.CRE;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Models;
    using Sage.Data.CRE;
    using Sage.MINOVIO.DataConnectionProvider;

    /// <summary>
    /// Pervasive Connection Class.
    /// </summary>
    public class PervasiveConnect : IPervasiveConnect
    {
        /// <summary>
        /// This is null when an overload without a dictionary was used. GetNamedFileName tolerates
        /// that through its null-conditional call.
        /// </summary>
        private readonly INamedFileDictionary _namedFileDictionary;

        private IDataConnectionProvider _dataConnection;

        private string _dataFolder;

        /// <summary>
        /// Keys are (resolved file name, file code) and values are the shared file numbers that the
        /// opener hands out. CloseFiles replaces this map, so cached numbers never outlive the
        /// opener that produced them.
        /// </summary>
        private IDictionary<Tuple<string, int>, int> _fileNumDictionary;

        private PervasiveFileOpener _fileOpener;

        private IDictionary<Tuple<string, int>, int> fileNumDictionary
        {
            get
            {
                if (this._fileNumDictionary == null)
                {
                    this._fileNumDictionary = new Dictionary<Tuple<string, int>, int>();
                }

                return this._fileNumDictionary;
            }
        }

        /// <summary>
        /// This serialises creating the opener, the open call that follows and caching the
        /// resulting file number. SetFileNum writes the file-number map outside this lock.
        /// </summary>
        private readonly object _openerLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="namedFileDictionary">The named file dictionary.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="datafolder">The datafolder.</param>
        /// <exception cref="ArgumentNullException">namedFileDictionary</exception>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect(INamedFileDictionary namedFileDictionary, string username, SecureString password, string datafolder)
        {
            this._namedFileDictionary = namedFileDictionary ??
                                             throw new System.ArgumentNullException(nameof(namedFileDictionary));
            this.CreateConnection(username, password, datafolder);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="namedFileDictionary">The named file dictionary.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="datafolder">The datafolder.</param>
        /// <exception cref="ArgumentNullException">namedFileDictionary</exception>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect(INamedFileDictionary namedFileDictionary, string username, string password, string datafolder)
        {
            this._namedFileDictionary = namedFileDictionary ??
                                             throw new System.ArgumentNullException(nameof(namedFileDictionary));

            // The plain-text password is copied into a SecureString for the provider. A null
            // password throws NullReferenceException here, before any connection is attempted.
            var secstr = new SecureString();
            foreach (var ch in password)
            {
                secstr.AppendChar(ch);
            }

            this.CreateConnection(username, secstr, datafolder);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="datafolder">The datafolder.</param>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect(string username, SecureString password, string datafolder)
        {
            this.CreateConnection(username, password, datafolder);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="datafolder">The datafolder.</param>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect(string username, string password, string datafolder)
        {
            var secstr = new SecureString();
            foreach (var ch in password)
            {
                secstr.AppendChar(ch);
            }

            this.CreateConnection(username, secstr, datafolder);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="datafolder">The datafolder.</param>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect(string datafolder)
        {
            if (!Directory.Exists(datafolder))
            {
                throw new ArgumentException("Directory does not exist: " + datafolder);
            }

            // The provider receives the configured user and password, or their Windows-identity
            // fallbacks, so this overload needs no credentials from the caller.
            this._dataConnection = new DataConnectionProvider(RetrieveUserFromConfiguration, RetrieveSecurePasswordFromConfiguration, datafolder);
            this.TryWithWorkingSetReset(
                () =>
                {
                    this._dataConnection.EstablishConnection();
                });

            this.dataFolder = datafolder;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        /// <param name="namedFileDictionary">The named file dictionary.</param>
        /// <param name="datafolder">The datafolder.</param>
        /// <param name="dataConnection">The data connection.</param>
        /// <exception cref="ArgumentNullException">
        /// </exception>
        public PervasiveConnect(INamedFileDictionary namedFileDictionary, string datafolder, IDataConnectionProvider dataConnection)
        {
            // An empty or null folder is allowed here, unlike in the other overloads. Files are
            // then opened through the opener's parameterless constructor rather than by folder.
            if (!string.IsNullOrEmpty(datafolder) && !Directory.Exists(datafolder))
            {
                throw new ArgumentException("Directory does not exist: " + datafolder);
            }

            this._namedFileDictionary = namedFileDictionary ??
                                             throw new System.ArgumentNullException(nameof(namedFileDictionary));

            this._dataConnection = dataConnection ??
                                       throw new System.ArgumentNullException(nameof(dataConnection));

            this.TryWithWorkingSetReset(
                () =>
                {
                    this._dataConnection.EstablishConnection();
                });
            this.dataFolder = datafolder;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PervasiveConnect"/> class.
        /// </summary>
        [Obsolete("Consider using the constructor overload which takes IDataConnectionProvider as a parameter.")]
        public PervasiveConnect()
        {
        }

        /// <summary>
        /// Gets or sets the datafolder for database.
        /// </summary>
        /// <returns>
        /// String of the Pervasive SQL database data folder.
        /// </returns>
        public string dataFolder { get => this._dataFolder; set => this._dataFolder = value; }

        #region Configure SQL Connection

        /// <summary>
        /// Creates the new PSQL connection with provided credentials.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="datafolder">The datafolder.</param>
        /// <exception cref="ArgumentException">Directory does not exist:  + datafolder</exception>
        public void CreateConnection(string username, SecureString password, string datafolder)
        {
            // This check runs before the provider is built, so a bad folder leaves any earlier
            // connection in place.
            if (!Directory.Exists(datafolder))
            {
                throw new ArgumentException("Directory does not exist: " + datafolder);
            }

            this._dataConnection = new DataConnectionProvider(username, password, datafolder);
            this.TryWithWorkingSetReset(
                () =>
                {
                    this._dataConnection.EstablishConnection();
                });

            this.dataFolder = datafolder;
        }
        #endregion Initializers

        #region Static Methods
        /// <summary>
        /// Gets the secure password from the data source.
        /// </summary>
        /// <returns>
        /// The secure password.
        /// </returns>
        [Obsolete("Undesired responsibility. Remove once constructors are consolidated/refactored.")]
        private static SecureString RetrieveSecurePasswordFromConfiguration
        {
            get
            {
                var password =
                    System.Configuration.ConfigurationManager.AppSettings["password"];
                // When no password is configured, the Windows account name of the current user
                // stands in as the password.
                if (password == null)
                {
                    password = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                }

                var secstr = new SecureString();
                foreach (var ch in password)
                {
                    secstr.AppendChar(ch);
                }

                return secstr;
            }
        }

        /// <summary>
        /// Defers to other subcomponents for choosing what the username should be.
        /// </summary>
        /// <returns>A username.</returns>
        [Obsolete("Undesired responsibility. Remove once constructors are consolidated/refactored.")]
        private static string RetrieveUserFromConfiguration
        {
            [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1137:ElementsShouldHaveTheSameIndentation", Justification = "Since the else is an unnecessary predicate; it should be outlined as a standalone property.")]
            get
            {
                // The configured "username" setting wins. The current Windows user is only the
                // fallback when the setting is absent, not when it is empty.
                return
                    System.Configuration.ConfigurationManager.AppSettings["username"]
                    ?? RetrieveUserFromCurrentWindowsUser;
            }
        }

        /// <summary>
        /// Retrieves the user name from the current windows user.
        /// </summary>
        /// <returns>
        /// string.
        /// </returns>
        [Obsolete("Undesired responsibility. Remove once constructors are consolidated/refactored.")]
        private static string RetrieveUserFromCurrentWindowsUser
        {
            get
            {
                return SecurityUtility.RetrieveSageUserFromCurrentWindowsUser();
            }
        }
        #endregion Static Methods

        #region Public Methods

        /// <summary>
        /// Closes the files.
        /// </summary>
        public void CloseFiles()
        {
            // The opener is dropped and the cache is reset together. A later GetFileNum then
            // builds a fresh opener and reopens files instead of returning numbers from the
            // released one.
            lock (this._openerLock)
            {
                this._fileOpener?.ReleaseFiles();
                this._fileOpener = null;
                this._fileNumDictionary = new Dictionary<Tuple<string, int>, int>();
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Gets the file number.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileCode">The file code.</param>
        /// <returns>File Number</returns>
        public int GetFileNum(string fileName, int fileCode = 0)
        {
            return this.GetFileNum(false, fileName, fileCode);
        }

        /// <summary>
        /// Gets the file number.
        /// </summary>
        /// <param name="createIfNotFound">if set to <c>true</c> [create if not found].</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileCode">The file code.</param>
        /// <returns>File Number. If <see paramref="createIfNotFound"/> is <c>false</c>, the
        /// return value is optional and will be 0 if executed within a different file path.</returns>
        /// <exception cref="System.Data.ReadOnlyException"></exception>
        /// <exception cref="VelreLor.AccountingCore.Models.ServiceValidationException">
        /// Included SQLCode due to error. Error message:  + result + SQLCode.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">Unable to open Pervasive file  + newName + :  + result</exception>
        public int GetFileNum(bool createIfNotFound, string fileName, int fileCode = 0)
        {
            System.Data.ReadOnlyException exception = null;

            // Up to four attempts are made. A zero result on attempts 0–2 is retried, and on the
            // fourth attempt it is returned as is. A ReadOnlyException waits 100 ms before the
            // next attempt. If every attempt threw read-only, the last exception is rethrown. Any
            // other exception escapes at once.
            for (var retries = 0; retries < 4; retries++)
            {
                try
                {
                    var result = this.GetFileNum(fileName, fileCode, createIfNotFound);
                    if (retries == 3 || result != 0)
                    {
                        return result;
                    }
                }
                catch (System.Data.ReadOnlyException readOnlyEx)
                {
                    exception = readOnlyEx;
                    Thread.Sleep(100);
                }
            }

            // This is reached only when the last attempt threw ReadOnlyException, so the exception
            // is never null here.
            throw exception;
        }

        /// <summary>
        /// Sets the file number.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileNumber">The file number.</param>
        /// <param name="fileCode">The file code.</param>
        public void SetFileNum(string fileName, int fileNumber, int fileCode = 0)
        {
            var key = new Tuple<string, int>(fileName, fileCode);
            string result = fileName;

            // The registered name is resolved the same way as in GetFileNum, so both use the
            // same key.
            var registeredName = this.GetNamedFileName(key);
            if (!string.IsNullOrEmpty(registeredName))
            {
                result = registeredName.IndexOf(".") >= 0
                             ? registeredName
                             : fileName.Replace(fileName.Substring(0, fileName.IndexOf(".")), registeredName);
            }

            key = new Tuple<string, int>(result, fileCode);

            // An existing entry is overwritten, not rejected, so callers can replace a cached
            // number.
            if (this.fileNumDictionary.ContainsKey(key))
            {
                this.fileNumDictionary[key] = fileNumber;
                return;
            }

            this.fileNumDictionary.Add(key, fileNumber);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        /// <param name="disposing">The disposing.</param>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1063:ImplementIDisposableCorrectly",
            Justification = "Reviewed based on correct disposal.")]
        protected virtual void Dispose(bool disposing)
        {
            // CloseFiles runs under the opener lock so that it cannot release files while a
            // GetFileNum call is opening one.
            lock (this._openerLock)
            {
                this.CloseFiles();
            }

            if (this._dataConnection != null)
            {
                ((IDisposable)this._dataConnection).Dispose();
                this._dataConnection = null;
            }
        }

        /// <summary>
        /// Gets the file number.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileCode">The file code.</param>
        /// <param name="createIfNotFound">if set to <c>true</c> [create if not found].</param>
        /// <returns>File Number</returns>
        /// <exception cref="ServiceValidationException">Included SQLCode due to error. Error message:  + result + SQLCode</exception>
        /// <exception cref="ReadOnlyException"></exception>
        private int GetFileNum(string fileName, int fileCode, bool createIfNotFound)
        {
            var key = new Tuple<string, int>(fileName, fileCode);
            string newName = fileName;
            string registeredName = this.GetNamedFileName(key);

            if (!string.IsNullOrEmpty(registeredName))
            {
                // A registered name that contains a dot replaces the whole file name. Otherwise it
                // replaces only the part before the first dot. For example, "AP.DAT" with the
                // registered name "AP01" becomes "AP01.DAT".
                if (registeredName.IndexOf(".") >= 0)
                {
                    newName = registeredName;
                }
                else
                {
                    // A file name with no dot makes IndexOf return -1, so Substring throws
                    // ArgumentOutOfRangeException. Replace also changes every occurrence of the
                    // prefix, not only the leading one.
                    var prefix = newName.Substring(0, newName.IndexOf("."));
                    newName = newName.Replace(prefix, registeredName);
                }

                key = new Tuple<string, int>(newName, fileCode);
            }

            lock (this._openerLock)
            {
                // The cache lookup happens under the lock, so only one thread opens a given file.
                if (this.fileNumDictionary.ContainsKey(key))
                {
                    return this.fileNumDictionary[key];
                }

                if (this._fileOpener == null)
                {
                    if (string.IsNullOrEmpty(this.dataFolder))
                    {
                        this._fileOpener = new PervasiveFileOpener(true);
                    }
                    else
                    {
                        this._fileOpener = new PervasiveFileOpener(this.dataFolder, true);
                    }
                }

                // Only the create path passes the file code to the opener. A plain open uses the
                // resolved name alone.
                var result = createIfNotFound
                                 ? this._fileOpener.OpenOrCreateDataFile(newName, false, (short)fileCode)
                                 : this._fileOpener.OpenDataFile(newName, false);

                if (result == PervasiveFileOpenerStatus.CorruptData)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            VelreLor.DatabaseConnections.Properties.Resources.CorruptData,
                            newName))
                              {
                                  Data =
                                  {
                                      { fileName, newName }
                                  }
                              };
                }
                else if (result == PervasiveFileOpenerStatus.FileOpenedReadOnly)
                {
                    // This is the exception that the public GetFileNum catches and retries.
                    throw new ReadOnlyException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            VelreLor.DatabaseConnections.Properties.Resources.UnableToOpenPervasiveFileReadOnly,
                            newName))
                              {
                                  Data =
                                      {
                                          { fileName, newName }
                                      }
                              };
                }
                else if (result == PervasiveFileOpenerStatus.FileNameNotSet &&
                         fileName.Equals("MASTER.QXM", StringComparison.OrdinalIgnoreCase))
                {
                    // File locking issue - release/free up workingSet and retry
                    this.TryWithWorkingSetReset(
                        () =>
                        {
                            this._dataConnection.EstablishConnection();
                        });

                    return 0;
                }
                else if (result == PervasiveFileOpenerStatus.FileNameNotSet)
                {
                    throw new ServiceValidationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            VelreLor.DatabaseConnections.Properties.Resources.UnableToOpenPervasiveFile,
                            newName),
                        5);
                }
                else if (result != PervasiveFileOpenerStatus.FileOpened)
                {
                    // Any other status that is not FileOpened is fatal. The status name is put
                    // into the message.
                    throw new System.InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            VelreLor.DatabaseConnections.Properties.Resources.UnableToOpenPervasiveFileWithStatus,
                            newName,
                            System.Enum.Parse(
                                typeof(PervasiveFileOpenerStatus),
                                result.ToString()))) { Data = { { fileName, newName } } };
                }

                // The number is read under the lock, before another caller can replace the
                // opener's current file.
                var sharedFileNumber = this._fileOpener.GetFileNumber;

                this.fileNumDictionary[key] = sharedFileNumber;

                return sharedFileNumber;
            }
        }

        /// <summary>
        /// Tries the with working set reset.
        /// </summary>
        /// <param name="action">The action.</param>
        private void TryWithWorkingSetReset(Action action)
        {
            try
            {
                // Only a NullReferenceException triggers the reset. The session value is removed
                // from the working set and the exception is still rethrown, so the caller sees the
                // failure but a later attempt starts without that session.
                action.Invoke();
            }
            catch (NullReferenceException)
            {
                new WorkingSet().RemoveValue(Constants.Session);
                throw;
            }
        }

        /// <summary>
        /// Gets the name of the named file.
        /// </summary>
        /// <param name="defaultName">Name of the default.</param>
        /// <param name="fileCode">The file code.</param>
        /// <returns>The file named file.</returns>
        private string GetNamedFileName(string defaultName, int fileCode = 0)
        {
            Tuple<string, int> fileIdentifier = new Tuple<string, int>(defaultName, fileCode);

            return this.GetNamedFileName(fileIdentifier);
        }

        /// <summary>
        /// Gets the name of the named file.
        /// </summary>
        /// <param name="fileIdentifier">The file identifier.</param>
        /// <returns>The file named file.</returns>
        private string GetNamedFileName(Tuple<string, int> fileIdentifier)
        {
            // This returns empty, not null, when the dictionary is absent or the key is missing.
            // Callers therefore test with IsNullOrEmpty.
            string registeredName = string.Empty;
            ((IDictionary<Tuple<string, int>, string>)this._namedFileDictionary)?.TryGetValue(fileIdentifier, out registeredName);

            return registeredName;
        }
        #endregion Private Methods
    }
}

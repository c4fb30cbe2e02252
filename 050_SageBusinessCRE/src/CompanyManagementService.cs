using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Data;
using System.Collections.Specialized;

using Sage.Diagnostics;
using Sage.Data.CRE;
using Sage.AOF;
using Sage.Business.Security;

namespace Sage.Business.CRE
{
	/// <summary>
	/// Performs activities related to maintaining a Company Management list of APPLICATION.LNK
    /// and COMPANY.LNK entries.
	/// </summary>

	[Guid("B12E2CEF-287A-49e4-B6F5-EECC7D596FA5")]
	[ProgId("Sage.Business.CRE.CompanyManagementService")]
	[ClassInterface(ClassInterfaceType.None)]

    [ComVisible(true)]
	public class CompanyManagementService : ICompanyManagementService {

        /// <summary>
        /// Represents the different states a data folder path could be in.
        /// </summary>
        public enum DataFolderPathStatus
        {
            ExistsForGivenCompany,
            ExistsForGivenCompanyButHidden,
            ExistsButSecurityRestricted,
            ExistsButNotForGivenCompany,
            DoesNotExists
        }

        /// <summary>
        /// The Session property
        /// </summary>
        private CRESession Session
        {
            get
            {
                // Created lazily on first use, and the acquiring-connection progress event is
                // raised only on that first creation.
                if (_session == null)
                {  
                    CRESessionFactory csf = new CRESessionFactory();
                    _session = csf.GetSession() as CRESession;

                    // Report progress
                    if (UpdateProgress != null)
                        UpdateProgress(this, new ProgressEventArgs(CompanyManagementResources.AcquiringConnection, -1));
                }
                return _session;
            }
        }

        /// <summary>
        /// The password authentication object
        /// </summary>
        private PasswordAuthentication PAuth
        {
            get
            {
                // Created lazily and reused for the life of this service instance.
                if (_pAuth == null)
                {
                    _pAuth = new PasswordAuthentication();
                }
                return _pAuth;
            }
        }

        /// <summary>
        /// Progress delegate.
        /// </summary>
        public delegate void UpdateProgressHandler(object sender, ProgressEventArgs e);

        /// <summary>
        /// Event that gets fired when the progress changes during an import.
        /// </summary>
        public event UpdateProgressHandler UpdateProgress;

        private const string CompanyNameParam = "@CompanyName";
        private CRESession _session;
        private PasswordAuthentication _pAuth;

        #region Param and Field names
        private const string CompanyIdParam = "@CompanyId";
        private const string CompanyDatabaseNameParam = "@CompanyDatabaseName";
        private const string DataFolderPathParam = "@DataFolderPath";
        private const string DataFolderDescriptionParam = "@DataFolderDescription";
        private const string DescriptionParam = "@Description";
        private const string DataFolderIdParam = "@DataFolderId";
        private const string DataFolderTypeParam = "@DataFolderType";
        private const string OriginalCompanyNameParam = "@OriginalCompanyName";
        private const string MachineNameParam = "@MachineName";
        private const string UserNameParam = "@UserName";
        private const string DatabaseNameParam = "@DatabaseName";
        private const string FilenameParam = "@Filename";
        private const string NewDatabaseNameParam = "@NewDatabaseName";
        private const string FilenameListParam = "@FilenameList";
        #endregion

        #region Public Methods
 
        /// <summary>
        /// Determines whether a company has any data folders that can actually be seen by the user
        /// </summary>
        /// <param name="companyId">Company ID to check</param>
        /// <returns>Returns true if the company has at least one visible data folder, false otherwise</returns>
        public bool CompanyHasVisiblePaths(string companyId)
        {
            bool paths = false;

            // Uses the non-hidden list, so a company whose only folders are hidden returns false.
            // No access check is applied here.
            DataTable companiesAndFolders = GetAllCompaniesAndFolders();

            foreach (DataRow row in companiesAndFolders.Rows)
            {
                CompanyAndFolderClass companyAndFolderClass = new CompanyAndFolderClass(row);
                // The company id comparison ignores case.
                if (!(string.Compare(companyAndFolderClass.CompanyId, companyId, true) == 0))
                    continue;

                paths = true;
                break;
            }
            return paths;
        }

        /// <summary>
        /// Retrieves a list of all companies and their data folder paths.
        /// </summary>
        /// <returns>A list of all companies and their paths</returns>
        public DataTable GetAllCompaniesAndFolders()
        {
            InitializeSession();
            return CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.NotHidden);
        }

        /// <summary>
        /// Retrieves a list of all companies and their data folder paths.
        /// </summary>
        /// <returns>A list of all companies and their paths</returns>
        public DataTable GetValidCompaniesandFolders()
        {
            // Unlike the sibling methods, this list is not filtered by access rights; it only
            // drops rows whose folder is missing on disk.
            DataTable companiesAndFolders = CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.NotHidden);
            // Walks backwards so removing row i does not shift the rows still to be visited.
            for (int i = companiesAndFolders.Rows.Count - 1; i >= 0; --i)
            {
                CompanyAndFolderClass companyAndFolderClass = new CompanyAndFolderClass(companiesAndFolders.Rows[i]);
                if (!Directory.Exists(companyAndFolderClass.DataFolderPath))
                    companiesAndFolders.Rows.Remove(companiesAndFolders.Rows[i]);
            }
              return companiesAndFolders;
        }

        /// <summary>
        /// Retrieves a list of ALL companies and their paths that are accessible by the current user
        /// including hidden companies.
        /// </summary>
        /// <returns>A list of ALL companies and their paths of a given type that are accessible by the current user 
        /// including hidden companies</returns>
        public DataTable GetAllAccessibleCompaniesAndFoldersIncludingHidden()
        {
            InitializeSession();

            // Get a list of all the companies and data folders
            DataTable companiesAndFolders = CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.IncludeHidden);

            // Report progress
            if (UpdateProgress != null)
                UpdateProgress(this, new ProgressEventArgs(CompanyManagementResources.CheckingSecurity, -1));

            // Determine if this login uses password authentication - if not, there is no need for the
            // security check - authentication is utilized for user credential security checking
            if (PAuth.AuthenticationRequired())
            {
                // Receives the company and folder ids of each accessible row in turn; after the
                // loop it holds only the last row kept, and it is not returned.
                CRESession newSession = new CRESession();
                // The access check goes through the shared lazily created session, not through
                // newSession.
                CompanySecurityRole securityRole = new CompanySecurityRole(Session);

                // Now we need the security check to ensure that the user can only see companies that
                // he is allowed to work with
                for (int i = companiesAndFolders.Rows.Count - 1; i >= 0; --i)
                {
                    CompanyAndFolderClass companyAndFolderClass = new CompanyAndFolderClass(companiesAndFolders.Rows[i]);
                    // Checks access per company and folder pair, so a company can stay listed for
                    // one folder and be removed for another.
                    if (securityRole.CurrentUserCanAccessCompany(companyAndFolderClass.CompanyName, companyAndFolderClass.DataFolderPath) == false)
                    {
                        // if the user is not a member of the company role, delete the This
                        // company from the list
                        companiesAndFolders.Rows.Remove(companiesAndFolders.Rows[i]);
                    }
                    else
                    {
                        // Get the new session setup for this company - it will need connections established to company
                        // and core DBs along with the system database
                        newSession.CompanyId = companyAndFolderClass.CompanyId;
                        newSession.CompanyDataFolderId = companyAndFolderClass.DataFolderId;   
                    }
                }
            }
            return companiesAndFolders;
        }


        /// <summary>
        /// Retrieves a list of all companies and their paths that are accessible by the current user.
        /// Doesn't care about the type of data folder.
        /// </summary>
        /// <returns>A list of all companies and their paths that are accessible by the current user</returns>
        public DataTable GetAllAccessibleCompaniesAndFolders()
        {           
            DataTable companiesAndFolders = GetAllCompaniesAndFolders();

            // Report progress
            if (UpdateProgress != null)
                UpdateProgress(this, new ProgressEventArgs(CompanyManagementResources.CheckingSecurity, -1));

            // Determine if this login uses password authentication - if not, there is no need for the
            // security check - authentication is utilized for user credential security checking
            if (PAuth.AuthenticationRequired())            
            {
                CompanySecurityRole securityRole = new CompanySecurityRole(Session);

                // Now we need the security check to ensure that the user can only see companies that
                // he is allowed to work with
                for (int i = companiesAndFolders.Rows.Count - 1; i >= 0; --i)
                {
                    CompanyAndFolderClass companyAndFolderClass = new CompanyAndFolderClass(companiesAndFolders.Rows[i]);
                    if (securityRole.CurrentUserCanAccessCompany(companyAndFolderClass.CompanyName, companyAndFolderClass.DataFolderPath) == false)
                    {
                        // if the user is not a member of the company role, delete the This
                        // company from the list
                        companiesAndFolders.Rows.Remove(companiesAndFolders.Rows[i]);
                    }
                }
            }
            return companiesAndFolders;
        }

        /// <summary>
        /// Retrieves a list of all companies and their paths that are accessible by the current user
        /// </summary>
        /// <returns>A list of all companies and their paths that are accessible by the current user</returns>
        public DataTable GetAllAccessibleCompanies()
        {
            DataTable companies = GetAllCompanies();

            // Report progress
            if (UpdateProgress != null)
                UpdateProgress(this, new ProgressEventArgs(CompanyManagementResources.CheckingSecurity, -1));

            // Determine if this login uses password authentication - if not, there is no need for the
            // security check - authentication is utilized for user credential security checking
            if (PAuth.AuthenticationRequired())
            {
                CompanySecurityRole securityRole = new CompanySecurityRole(Session);

                // Now we need the security check to ensure that the user can only see companies that
                // he is allowed to work with
                for (int i = companies.Rows.Count - 1; i >= 0; --i)
                {
                    CompanyClass cls = new CompanyClass(companies.Rows[i]);
                    // A null folder path is passed, so access is checked per company rather than
                    // per data folder.
                    if (securityRole.CurrentUserCanAccessCompany(cls.CompanyName, null) == false)
                    {
                        // if the user is not a member of the company role, delete the This
                        // company from the list
                        companies.Rows.Remove(companies.Rows[i]);
                    }
                }
            }
            
            return companies;
        }

        /// <summary>
        /// Check if a Company exists
        /// </summary>
        /// <param name="companyName">Name of the company to check</param>
        /// <returns>True if he company exists, false otherwise</returns>
        public bool CompanyExists(string companyName)
        {
            InitializeSession();

            // A company exists exactly when its id lookup gives a non-empty string.
            return !string.IsNullOrEmpty(GetCompanyId(companyName));
        }

        /// <summary>
        /// Determines whether the given company is hidden or not
        /// </summary>
        /// <param name="companyName">Name of the company</param>
        /// <returns>True or false</returns>
        public bool IsCompanyHidden(string companyName)
        {
            bool hidden = false;

            InitializeSession();

            // Only hidden folders are read; a company counts as hidden if any one of its folders
            // is hidden, matched by name ignoring case.
            DataTable hiddenFolders = CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.Hidden);
            foreach (DataRow row in hiddenFolders.Rows)
            {
                CompanyAndFolderClass companyAndFolderClass = new CompanyAndFolderClass(row);
                if (!(string.Compare(companyAndFolderClass.CompanyName, companyName, true) == 0))
                    continue;

                hidden = true;
                break;
            }
            return hidden;
        }

        /// <summary>
        /// Retrieves a list of all accessible companies.
        /// </summary>
        /// <returns>A list of all companies and their paths</returns>
        public DataTable GetAllCompanies()
        {
            return CompanyListManager.GetCompanies();
        }

        /// <summary>
        /// Returns True if a data folder with a given path exists in one of the CompanyManager
        /// files Application.LNK or Company.LNK.
        /// </summary>
        /// <param name="path">path to search for</param>
        /// <returns>True if the path exists in company paths table</returns>
        public bool DataFolderEntryExists(string path)
        {         
            InitializeSession();
            DataTable table = CompanyListManager.GetDataFolder(path);
            // An empty result means the path is not listed; hidden entries may also be counted,
            // depending on what the lookup returns.
            return table.Rows.Count != 0;
        }

        /// <summary>
        /// Get the ID for the Company
        /// </summary>
        /// <param name="companyName">Company name to look for</param>
        /// <returns>Case sensitive ID for the company</returns>
        public string GetCompanyId(string companyName)
        {
            InitializeSession();
            string id = "";
            DataTable companyTable = CompanyListManager.GetCompany(companyName);
            // With several matching rows, the first one wins. An unknown name gives an empty id.
            if (companyTable.Rows.Count > 0)
            {
                // Sql server's stored procs return data this way so there 
                // shouldn't be an issue with performance or sensitivity 

                id = companyTable.Rows[0][Sage.Business.CRE.Internal.Constants.CompanyId].ToString();
            }
            return id;
        }

        /// <summary>
        /// Gets the data folder ID for the path
        /// </summary>
        /// <param name="path">Path to search for</param>
        /// <returns>Data Folder ID for the Path</returns>
        public string GetPathId(string path)
        {
            InitializeSession();
            string dataFolderId = "";
            DataTable dataFolder = CompanyListManager.GetDataFolder(path);
            if (dataFolder.Rows.Count > 0)
            {
                // Sql server's stored procs return data this way so there 
                // shouldn't be an issue with performance or sensitivity 

                dataFolderId = dataFolder.Rows[0][Sage.Business.CRE.Internal.Constants.DataFolderId].ToString();
            }
            return dataFolderId;
        }

        /// <summary>
        /// Get the Company name for a Data Folder
        /// </summary>
        /// <param name="dataFolderPath">The path to a company</param>
        /// <returns>A case sensitive name for a company</returns>
        public string CompanyNameForDataFolderPath(string dataFolderPath)
        {            
            InitializeSession();
            
            string companyName = "";

            // Find the row for the specified path
            DataTable dataFolder = CompanyListManager.GetDataFolder(dataFolderPath);
            if (dataFolder.Rows.Count > 0)
            {
                // Get the company id for the row
                string companyId = dataFolder.Rows[0][Sage.Business.CRE.Internal.Constants.CompanyId].ToString();

                // Find the row for the company with the given id
                // Doing this because the DB does not have sensitive lookups and we need
                // a case sensitive company name that we know is correct.
                foreach (DataRow r in CompanyListManager.GetCompanies().Rows)
                {
                    // Ids are compared ignoring case, while the name returned keeps the casing
                    // stored in the company table.
                    if (String.Compare(r[Sage.Business.CRE.Internal.Constants.CompanyId].ToString(), companyId, true) == 0)
                    {
                        // Get the company name from the companies table
                        companyName = r[Sage.Business.CRE.Internal.Constants.CompanyName].ToString();
                        break;
                    }
                }
            }
            return companyName;
        }

        /// <summary>
        /// Gets the path to the company database files
        /// </summary>
        /// <param name="sCompany">Company to get path for</param>
        /// <returns>Path to company data</returns>
        public string DataFolderPathForCompany(string sCompany)
        {
            InitializeSession();
            // Returns an empty string both for an unknown company and for one with more than one
            // folder, so callers cannot tell these cases apart.
            if (!this.CompanyExists(sCompany) || this.CompanyHasMultipleDataFolders(sCompany))
            {
                return "";
            }
           
            string companyId = GetCompanyId(sCompany);
            DataTable dataFolders = CompanyListManager.GetDataFoldersForCompany(companyId);
            
            //If theres only one folder, return it. Multiple folders should
            //be accounted for using the DataFolderPathsForCompany method below.
            if (dataFolders.Rows.Count == 1)
            {
               return dataFolders.Rows[0][Sage.Business.CRE.Internal.Constants.DataFolderPath].ToString();
            }
            return "";
        }

        /// <summary>
        /// Gets the Paths to the company database files.
        /// </summary>
        /// <param name="sCompany">Company to get path for</param>
        /// <returns>StringCollection of Paths to company data</returns>
        public StringCollection DataFolderPathsForCompany(string sCompany)
        {
            InitializeSession();
            StringCollection paths = new StringCollection();
            // An unknown company gives an empty collection, never null.
            if (this.CompanyExists(sCompany))
            {
                string companyId = GetCompanyId(sCompany);
                foreach (DataRow drow in CompanyListManager.GetDataFoldersForCompany(companyId).Rows)
                    paths.Add(drow[Sage.Business.CRE.Internal.Constants.DataFolderPath].ToString());
            }
            return paths;
        }

        /// <summary>
        /// Get the status of a data folder path. The path could exist for the given company,
        /// or exist for a different company or not exist at all.
        /// </summary>
        /// <param name="dataFolderPath">The data folder path</param>
        /// <param name="companyName">Name of the company</param>
        /// <returns>The path status</returns>
        public DataFolderPathStatus DataFolderPathPartOfCompany(string dataFolderPath, string companyName)
        {
            InitializeSession();

            // Stays DoesNotExists when the path is not listed at all.
            DataFolderPathStatus status = DataFolderPathStatus.DoesNotExists;
            string companyId = GetCompanyId(companyName);

            DataTable dataFolder = CompanyListManager.GetDataFolder(dataFolderPath);
            if (dataFolder.Rows.Count > 0)
            {
                // Path exists in a company. Check to see if it's the companyName passed to the method.
                if (String.Compare(dataFolder.Rows[0][Sage.Business.CRE.Internal.Constants.CompanyId].ToString(), companyId, true) == 0)
                {
                    CompanySecurityRole securityRole = new CompanySecurityRole(Session);

                    // The hidden check comes before the access check, so a hidden folder reports
                    // hidden even if the user lacks access. It assumes the Hide column is a
                    // non-null bool.
                    if ((bool)dataFolder.Rows[0][Sage.Business.CRE.Internal.Constants.Hide])
                    {
                        // Path is for given Company, but it's hidden.
                        status = DataFolderPathStatus.ExistsForGivenCompanyButHidden;
                    }
                    else if (false == securityRole.CurrentUserCanAccessCompany(companyName, dataFolderPath))
                    {
                        // Path is for given Company, but current user does not have permissions
                        status = DataFolderPathStatus.ExistsButSecurityRestricted;
                    }
                    else
                    {
                        status = DataFolderPathStatus.ExistsForGivenCompany;
                    }
                }
                else
                {
                    // Path is there, but not for required company
                    // This could happen if the folder is specified for addition, but
                    // was already added to another company
                    status = DataFolderPathStatus.ExistsButNotForGivenCompany;
                }
            }

            return status;
        }

        /// <summary>
        /// Adds a company and a path to the CompanyManager files if they do not already exist
        /// </summary>
        /// <param name="companyName">Case-sensitive company name</param>
        /// <param name="dataFolderPath">Company data file path</param> 
        /// <param name="dataFolderDescription">Company data folder description</param>
        /// <param name="dataFolderType">Company data folder type.</param>
        public void AddCompanyAndPath(string companyName, string dataFolderPath, string dataFolderDescription,  int dataFolderType)
        {
            AddCompanyAndPath(companyName, dataFolderPath, dataFolderDescription, dataFolderType, false);
        }

        /// <summary>
        /// Adds a company and a path to the CompanyManager files if they do not already exist
        /// </summary>
        /// <param name="companyName">Case-sensitive company name</param>
        /// <param name="dataFolderPath">Company data file path</param> 
        /// <param name="dataFolderDescription">Company data folder description</param>
        /// <param name="dataFolderType">Company data folder type.</param>
        /// <param name="cplXsrOnly">Create the role assocation only once.</param>
        public void AddCompanyAndPath(string companyName, string dataFolderPath, string dataFolderDescription,  int dataFolderType, bool cplXsrOnly)
        {  
            InitializeSession();

            bool existingCompany = CompanyExists(companyName);

            // Normalize path
            dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);

            // The status decides the branch: add, restore, throw, or do nothing.
            DataFolderPathStatus status = DataFolderPathPartOfCompany(dataFolderPath, companyName);
            switch (status)
            {
                case DataFolderPathStatus.ExistsButNotForGivenCompany:
                    // The folder belongs to another company, so neither the list nor the
                    // security roles are changed.
                    break;
                case DataFolderPathStatus.DoesNotExists:
                    AddCompanyAndPath(companyName, dataFolderPath, dataFolderDescription, dataFolderType, status);
                    
                    // Report progress
                    if (UpdateProgress != null)
                        UpdateProgress(this, new ProgressEventArgs(CompanyManagementResources.SettingUpSecurity, -1));

                    //add security for new company
                    if (!cplXsrOnly)
                    {
                        CompanySecurityRole securityRole = new CompanySecurityRole(Session);
                        securityRole.AddCompanyRole(companyName, dataFolderPath);
                    }                                        
                    break;
                case DataFolderPathStatus.ExistsButSecurityRestricted:
                    // Stops before touching the list when the folder belongs to this company but
                    // the current user cannot access it.
                    throw new Exception(Strings.SecurityRestrictedMessage);
                case DataFolderPathStatus.ExistsForGivenCompanyButHidden:
                    // A hidden folder is only unhidden; no new security role is created for it.
                    AddCompanyAndPath(companyName, dataFolderPath, dataFolderDescription, dataFolderType, status);
                    break;
                // Already listed and visible, so nothing is changed.
                case DataFolderPathStatus.ExistsForGivenCompany:
                    break;
            }
        }
        
        /// <summary>
        /// Check if the company has multiple data folders
        /// </summary>
        /// <param name="companyName">Company name to check</param>
        /// <returns>True or False</returns>
        public bool CompanyHasMultipleDataFolders(string companyName)
        {
            InitializeSession();
            WorkingSetV1 iws = new WorkingSet();
            iws.AddValue(CompanyNameParam, companyName);
            string companyId = GetCompanyId(companyName);
            // An unknown company gives an empty id; the result then depends on the folder lookup
            // for that empty id.
            if (CompanyListManager.GetDataFoldersForCompany(companyId).Rows.Count > 1)
            {
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// This function will rename a company and adjust the company manager
        /// entry as well as the security if necessary.  This will not work if the
        /// company has multiple files so there should be a check first prior to
        /// calling
        /// </summary>
        /// <param name="originalCompanyName">The original name of the Company</param>
        /// <param name="newCompanyName">The desired new name of the Company</param>
        /// <param name="dataFolderPath">The folder where the company file is to be found</param>
        /// <exception cref="CompanyException">thrown when the process fails for any reason</exception>
        public void RenameCompany(string originalCompanyName, string newCompanyName, string dataFolderPath)
        {
            InitializeSession();

            // renaming the company
            try
            {
                // The list entry is renamed before the security role, so if the role rename fails
                // the list already holds the new name. Both failures become a CompanyException.
                CompanyListManager.RenameCompany(originalCompanyName, newCompanyName, dataFolderPath);
                CompanySecurityRole securityRole = new CompanySecurityRole(Session);
                securityRole.RenameCompany(originalCompanyName, newCompanyName);
                
            }
            catch (Exception e)
            {
                EventLogger.LogException(e);
                // The original exception is logged but not attached to the new one; only the two
                // names reach the caller.
                throw new CompanyException(string.Format(CultureInfo.CurrentCulture, Strings.FailedRenameMessage,
                    originalCompanyName, newCompanyName));
            }
        }

        /// <summary>
        /// Updates a data folder's description
        /// </summary>
        /// <param name="companyName">The company to update</param>
        /// <param name="dataFolderPath">The data folder to update</param>
        /// <param name="description">The description</param>
        public void UpdateDataFolderDescription(string companyName, string dataFolderPath, string description)
        {
            InitializeSession();

            // updating datafolder description
            try
            {
                // Only the path picks the folder; the company name is not used.
                CompanyListManager.UpdateDataFolderDescription(dataFolderPath, description);
            }
            catch (Exception e)
            {
                EventLogger.LogException(e);
                throw new Exception(string.Format(CultureInfo.CurrentCulture, Strings.FailedUpdateDescription, description));
            }
        }

        /// <summary>
        /// Checks to see if a given company and data folder path are in the company selector
        /// </summary>
        /// <param name="companyName">The company to check</param>
        /// <param name="dataFolderPath">The company data folder to check</param>
        /// <returns>True if the company and data folder path are in the company selector</returns>
        public bool CompanyAndFolderExistsInCompanySelector(string companyName, string dataFolderPath)
        {
            bool bExistsInSelector = false;
            
            InitializeSession();

            string companyId = GetCompanyId(companyName);
            DataTable dataFolder = CompanyListManager.GetDataFolder( dataFolderPath);
            if (dataFolder.Rows.Count > 0)
            {
                // True only when the path is listed and belongs to this company, compared by id
                // ignoring case.
                bExistsInSelector =  (String.Compare(dataFolder.Rows[0][Sage.Business.CRE.Internal.Constants.CompanyId].ToString(), companyId, true) == 0);
            }
            return bExistsInSelector;
        }

        /// <summary>
        /// Validates company connections before proceeding to next step of wizard
        /// </summary>
        public void ValidateCompanyConnections(CRESession session)
        {
            InitializeSession();

            try
            {                   
                // Only ConnectionException is logged here; it is rethrown with its stack intact.
                // Other exceptions pass through unlogged.
                ConnectionProvider.TestConnections(session);
            }
            catch (ConnectionException ce)
            {
                EventLogger.LogException(ce);
                throw; // re-raise
            }
        }

        /// <summary>
        /// This function publishes the connection details for the given company
        /// and data folder path to the CRESession
        /// </summary>
        /// <param name="companyName">The issuer company name</param>
        /// <param name="dataFolderPath">The path to the company data</param>
        /// <param name="userName">The user performing the operation</param>
        /// <param name="password">The user password</param>
        public void PublishCompanyConnection(string companyName, string dataFolderPath, string userName, string password)
        {
            PublishCompanyConnection(companyName, dataFolderPath, userName, password, true);
        }

        /// <summary>
        /// This function publishes the connection details for the given company
        /// and data folder path to the CRESession
        /// </summary>
        /// <param name="companyName">The issuer company name</param>
        /// <param name="dataFolderPath">The path to the company data</param>
        /// <param name="userName">The user performing the operation</param>
        /// <param name="password">The user password</param>
        /// <param name="validate">validate that the server is available</param>
        public void PublishCompanyConnection(string companyName, string dataFolderPath, string userName, string password, bool validate)
        {
            InitializeSession();

            WorkingSetV1 workingSet = new WorkingSet();
            CRESession session = null;


            // Reuses the session stored for this thread; a stored value of another type is removed
            // so a fresh session can replace it.
            if (workingSet.Contains(Sage.AOF.Constants.Session, WorkingSetScope.ThreadLocal))
            {
                session = workingSet.GetValue(Sage.AOF.Constants.Session, WorkingSetScope.ThreadLocal) as CRESession;
                if (session == null)
                {
                    // The object we got back is not a session so remove it.
                    workingSet.RemoveValue(Sage.AOF.Constants.Session, WorkingSetScope.ThreadLocal);
                }
            }

            if (session == null)
            {
                session = new CRESession();
                workingSet.AddValue(Sage.AOF.Constants.Session, session, WorkingSetScope.ThreadLocal);
            }

            // Set some local session properties
            session.UserName = userName;
            session.Password = password;
            session.Company = companyName;
            session.CompanyDataFolder = dataFolderPath;
            // The id is cleared so the company lookup below fills it from the name and folder, not
            // from a previous company.
            session.CompanyId = "";

            // Retrieve the company information
            ConnectionProvider.GetCompanyInfo(session);

            // Now, setup all connections
            ConnectionProvider.EstablishCompanyConnections(session);
            // Company connections are set up first, then the system and core connections, all on
            // the same session.
            ConnectionProvider.EstablishSystemConnection(session);
            ConnectionProvider.EstablishCoreConnection(session);

            // If we were asked to validate the connection, do so
            if (validate)
            {
                // Testing runs only after all three connections are set up, so a failure points to
                // a reachable-but-bad connection rather than a missing one.
                ValidateCompanyConnections(session);
            }

            // Runs after any validation, so a validation failure leaves the folder untouched.
            Sage.Configuration.OfficeIntegrationService.EnsureFolderIsTrusted(dataFolderPath, Sage.Configuration.OfficeIntegrationService.CompanyDataFolderLocationDescription);
        }

        /// <summary>
        /// Company upgrades are not supported here; the operation is always cancelled.
        /// </summary>
        /// <param name="companyName">The given company</param>
        /// <param name="logFileName">Log file name</param>
        private void UpgradeCompany(string companyName, string logFileName)
        {
            // Always throws, whatever the arguments.
            throw new OperationCanceledException();
        }       

        private void InitializeSession()
        {
            // Not used any more ! Kept for backward compatibility
            // username and password are already set and are not provided when calling this method
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds a company and a path to the CompanyManager files if they do not already exist
        /// </summary>
        /// <param name="companyName">Case-sensitive company name</param>
        /// <param name="dataFolderPath">Company data file path</param>        
        /// <param name="dataFolderType">Company data folder type.</param>
        private void AddCompanyAndPath(string companyName, string dataFolderPath, string dataFolderDescription, int dataFolderType, DataFolderPathStatus status)
        {
            // Only DoesNotExists adds and only the hidden status restores; every other status
            // leaves the list unchanged.
            if (status == DataFolderPathStatus.DoesNotExists)
            {
                CompanyListManager.AddNewCompanyAndPath(companyName, dataFolderPath, dataFolderDescription, dataFolderType);
            }
            else if (status == DataFolderPathStatus.ExistsForGivenCompanyButHidden)
            {
                RestoreDataFolderPath(dataFolderPath);
            }
        }       

        /// <summary>
        /// Restores a hidden data folder path
        /// </summary>
        /// <param name="dataFolderPath">The path to restore</param>
        public void RestoreDataFolderPath(string dataFolderPath)
        {
            InitializeSession();
            // Passing false clears the hidden flag; the entry and its security role stay as they
            // are.
            CompanyListManager.HideDataFolder(dataFolderPath, false);
        }

        /// <summary>
        /// Removes a given datafolder path
        /// </summary>
        /// <param name="dataFolderPath">The path to remove</param>
        public void RemoveDataFolderPath(string dataFolderPath)
        {
            InitializeSession();
            // Find the row for the specified path
            // We will remove the role for this company and path
            CompanySecurityRole securityRole = new CompanySecurityRole(Session);
            // The company is resolved before the entry is removed, because the lookup needs the
            // path to still be listed.
            string companyName = CompanyNameForDataFolderPath(dataFolderPath);
            // When the path is not listed, no role is removed, but the list removal below still
            // runs.
            if (!string.IsNullOrEmpty(companyName))
                securityRole.RemoveCompanyRole(companyName, dataFolderPath);

            CompanyListManager.RemoveDataFolderPath(dataFolderPath);
        }

        #endregion
	}
}

/*
 * Loads, edits and saves the shared company list file, which maps each company to its data
 * folders. GetList reads the copy in the config folder into Company and DataFolderHintPath
 * objects, and GetInstallPathList reads the copy in the install folder into a flat list. Edits
 * made through AddCompany and Remove stay in memory until WriteList rewrites the whole file.
 * WriteList runs only on an instance whose Lock call succeeded, and Unlock removes the lock file
 * afterwards. The lock is a file beside the list, so it spans processes.
 */
using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using Sage.Configuration;
using Sage.Data.CRE.Connect.Internal;
using Sage.Diagnostics;

namespace Sage.Data.CRE
{
    public class CompanyList
    {
        #region Public Structs and Enums
        /// <summary>
        /// Flat, read-only view of one data folder from the install copy of the list; the setters
        /// are internal so only this assembly fills it, and each value starts as an empty string.
        /// </summary>
        public class InstallListCompany
        {
            private string _name = string.Empty;

            public string Name
            {
                get { return _name; }
                internal set { _name = value; }
            }

            private string _description = string.Empty;

            public string Description
            {
                get { return _description; }
                internal set { _description = value; }
            }

            private string _dataFolderPath = string.Empty;

            public string DataFolderPath
            {
                get { return _dataFolderPath; }
                internal set { _dataFolderPath = value; }
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Private, so instances come only from GetList, GetEmptyList or GetInstallPathList.
        /// </summary>
        private CompanyList()
        {
        }

        /// <summary>
        /// A missing file gives an empty list rather than an error. The nested loops follow the
        /// file's nesting: Companies holds Company rows, each with DataFolders rows, each with hint
        /// path rows.
        /// </summary>
        public static CompanyList GetList()
        {
            CompanyList companyList = new CompanyList();
            string filePath = Path.Combine(Paths.ConfigFolder, _fileName);

            if (File.Exists(filePath))
            {
                Sage.Data.CRE.Connect.Internal.CompanyList theCompanyList = new Sage.Data.CRE.Connect.Internal.CompanyList();
                theCompanyList.ReadXml(filePath, XmlReadMode.InferSchema);

                foreach (Sage.Data.CRE.Connect.Internal.CompanyList.CompaniesRow companiesRow in theCompanyList.Companies)
                {
                    foreach (Sage.Data.CRE.Connect.Internal.CompanyList.CompanyRow companyRow in companiesRow.GetCompanyRows())
                    {
                        // AddCompany's name match runs on a blank company, before the row's id and
                        // name are copied in.
                        Company company = companyList.AddCompany(companyRow);

                        foreach (Sage.Data.CRE.Connect.Internal.CompanyList.DataFoldersRow dataFoldersRow in companyRow.GetDataFoldersRows())
                        {
                            foreach (Sage.Data.CRE.Connect.Internal.CompanyList.DataFolderHintPathRow hintPathRow in dataFoldersRow.GetDataFolderHintPathRows())
                            {
                                // Folders are appended directly rather than through
                                // Company.AddPath, so paths are kept exactly as the file lists
                                // them.
                                company.DataFolders.Add(new DataFolderHintPath(hintPathRow));
                            }
                        }
                    }
                }
            }

            return companyList;
        }

        /// <summary>
        /// Nothing is read from disk; used when the caller replaces the whole file, as
        /// WriteDataFolders does.
        /// </summary>
        public static CompanyList GetEmptyList()
        {
            CompanyList companyList = new CompanyList();
            return companyList;
        }

        /// <summary>
        /// Gets the install list - this is the Application Files\STO\Server folder
        /// </summary>
        /// <returns></returns>
        public static List<InstallListCompany> GetInstallPathList()
        {
            List<InstallListCompany> installListCompanyList = new List<InstallListCompany>();
            CompanyList companyList = new CompanyList();

            // Same file name, but in the install folder instead of the config folder, and it is
            // read without taking the lock.
            string filePath = Path.Combine(Paths.AccountingPaths.InstallFolder, _fileName);

            if (File.Exists(filePath))
            {
                Sage.Data.CRE.Connect.Internal.CompanyList theCompanyList = new Sage.Data.CRE.Connect.Internal.CompanyList();
                theCompanyList.ReadXml(filePath, XmlReadMode.InferSchema);

                foreach (Sage.Data.CRE.Connect.Internal.CompanyList.CompaniesRow companiesRow in theCompanyList.Companies)
                {
                    foreach (Sage.Data.CRE.Connect.Internal.CompanyList.CompanyRow companyRow in companiesRow.GetCompanyRows())
                    {
                        foreach (Sage.Data.CRE.Connect.Internal.CompanyList.DataFoldersRow dataFoldersRow in companyRow.GetDataFoldersRows())
                        {
                            foreach (Sage.Data.CRE.Connect.Internal.CompanyList.DataFolderHintPathRow hintPathRow in dataFoldersRow.GetDataFolderHintPathRows())
                            {
                                // One entry per hint path, so a company with three folders yields
                                // three entries that repeat its name.
                                InstallListCompany installListCompany = new InstallListCompany();
                                installListCompany.Name = companyRow.CompanyName;
                                installListCompany.Description = hintPathRow.Description;
                                installListCompany.DataFolderPath = hintPathRow.DataFolderPath;
                                installListCompanyList.Add(installListCompany);
                            }
                        }
                    }
                }
            }

            return installListCompanyList;
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// The lock file name is the list file name with .lock added; both are looked up in the
        /// config folder.
        /// </summary>
        private const string _fileName = "CpL.xsr";
        private const string _fileNameLock = "CpL.xsr.lock";

        private Collection<Company> _companies = new Collection<Company>();

        /// <summary>
        /// True only on the instance whose Lock call succeeded; WriteList refuses to run without
        /// it.
        /// </summary>
        private bool myLock = false;
        #endregion

        #region Locking Methods
        /// <summary>
        /// This is a cross-process lock based on the existence of the lock file. It polls every 10
        /// ms with no timeout, so a lock file left behind by a crashed process blocks every caller
        /// here forever. The lock file is created only if it does not already exist, in one step.
        /// </summary>
        public void Lock()
        {
            string lockPath = Path.Combine(Paths.ConfigFolder, _fileNameLock);

            while (true)
            {
                try
                {
                    // FileMode.CreateNew fails with an IOException when the file exists, which is
                    // how a held lock is detected.
                    using (new FileStream(lockPath, FileMode.CreateNew))
                    {
                    }
                    break;
                }
                catch (IOException)
                {
                    // An IOException while no lock file exists is some other failure, such as a
                    // missing directory, so it is rethrown instead of retried.
                    if (!File.Exists(lockPath))
                    {
                        throw;
                    }
                }

                Thread.Sleep(10);
            }

            myLock = true;
        }

        public void Unlock()
        {
            string lockPath = Path.Combine(Paths.ConfigFolder, _fileNameLock);
            // File.Delete does not throw when the file is already gone, so calling Unlock twice
            // does not throw.
            File.Delete(lockPath);
            myLock = false;
        }

        #endregion

        #region Writing
        /// <summary>
        /// Rebuilds the file from the in-memory companies rather than patching it, so anything not
        /// in _companies is dropped. It writes one Companies row, then per company a Company row
        /// and one DataFolders row, then per folder a hint path row with path, description, type
        /// and hide flag.
        /// </summary>
        public void WriteList()
        {
            if (!myLock)
            {
                // Writing requires the file lock taken by Lock on this same instance.
                throw new InvalidOperationException();
            }

            string filePath = Path.Combine(Paths.ConfigFolder, _fileName);

            Sage.Data.CRE.Connect.Internal.CompanyList theCompanyList = new Sage.Data.CRE.Connect.Internal.CompanyList();
            Sage.Data.CRE.Connect.Internal.CompanyList.CompaniesRow companiesRow = theCompanyList.Companies.AddCompaniesRow();

            foreach (Company company in _companies)
            {
                Sage.Data.CRE.Connect.Internal.CompanyList.CompanyRow companyRow = theCompanyList.Company.AddCompanyRow(company.CompanyId, company.CompanyName, companiesRow);
                Sage.Data.CRE.Connect.Internal.CompanyList.DataFoldersRow dataFoldersRow = theCompanyList.DataFolders.AddDataFoldersRow(companyRow);

                foreach (DataFolderHintPath dataFolder in company.DataFolders)
                {
                    theCompanyList.DataFolderHintPath.AddDataFolderHintPathRow(dataFolder.DataFolderPath, dataFolder.Description, dataFolder.DataFolderType, dataFolder.Hide, dataFoldersRow);
                }
            }

            // IgnoreSchema writes data only, matching the InferSchema read in GetList.
            theCompanyList.WriteXml(filePath, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Removes the first folder whose path matches case-insensitively and drops its company
        /// when that leaves it with no folders; with no match nothing changes. The path must
        /// already be in stored form, which CompanyListManager gets from NormalizePath.
        /// </summary>
        public void Remove(string dataFolderPath)
        {
            Company foundComp = null;
            DataFolderHintPath foundDataFolder = null;
            foreach (Company comp in _companies)
            {
                foreach (DataFolderHintPath dataFolder in comp.DataFolders)
                {
                    if (String.Compare(dataFolder.DataFolderPath, dataFolderPath, true) == 0)
                    {
                        foundComp = comp;
                        foundDataFolder = dataFolder;
                        break;
                    }
                }

                // The inner break leaves only the folder loop, so this stops the company loop once
                // a match is found.
                if (foundComp != null)
                {
                    break;
                }
            }

            if (foundComp != null && foundDataFolder != null)
            {
                foundComp.DataFolders.Remove(foundDataFolder);
                if (foundComp.DataFolders.Count == 0)
                {
                    _companies.Remove(foundComp);
                }
            }
        }


        #endregion

        #region Adding
        public Collection<Company> Companies
        {
            get
            {
                return _companies;
            }
            set
            {
                _companies = value;
            }
        }

        /// <summary>
        /// Matches on exact, case-sensitive name and returns the existing company on a hit, so
        /// callers must keep using the returned object; adding Main when Main exists returns the
        /// stored one and drops the passed id. Names differing only in case, such as main, are
        /// added as separate companies.
        /// </summary>
        public Company AddCompany(Company company)
        {
            foreach (Company existingCompany in _companies)
            {
                if (company.CompanyName == existingCompany.CompanyName) 
                {
                    return existingCompany;
                }
            }

            _companies.Add(company);
            return company;
        }

        /// <summary>
        /// Builds a company from a file row; a null row still leaves a blank company in the list.
        /// </summary>
        internal Company AddCompany(Sage.Data.CRE.Connect.Internal.CompanyList.CompanyRow companyRow)
        {
            Company company = this.AddCompany(new Company());

            if (company != null && companyRow != null)
            {
                company.CompanyId = companyRow.CompanyId;
                company.CompanyName = companyRow.CompanyName;
            }

            return company;
        }

        #endregion

    }
}

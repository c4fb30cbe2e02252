/*
 * Wraps the company list in whole operations for callers: each edit gets a list, takes the file
 * lock, changes it, writes it and unlocks in a finally block, so the lock file is removed even
 * when the edit throws. Data folder paths go through NormalizePath first so they compare against
 * the stored form with one trailing backslash. FillSession resolves a session's company id, name
 * and data folder from the list, and the query methods copy matching entries into DataTables with
 * fixed columns. Name and path matches here are case-insensitive, unlike CompanyList.AddCompany.
 */
using System;
using System.Globalization;
using System.Data;

using Sage.Data.CRE.Connect.Internal;

namespace Sage.Data.CRE
{
    public static class CompanyListManager
    {
        #region Public Enums
        /// <summary>
        /// Selects which folders GetDataFolders returns: all of them, only visible ones, or only
        /// hidden ones.
        /// </summary>
        public enum HiddenState 
        {
            ShowHidden,
            HideHidden,
            ShowOnlyHidden,
            // The names CompanyManagementService asks with.
            IncludeHidden = ShowHidden,
            NotHidden = HideHidden,
            Hidden = ShowOnlyHidden
        }
        #endregion

        #region Adding Methods
        public static void AddNewCompanyAndPath(string companyName, string dataFolderPath, string dataFolderDescription, int dataFolderType)
        {
            CompanyList list = CompanyList.GetList();

            list.Lock();

            try
            {
                dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);
                // Any existing entry for this path is removed first, so re-adding a folder moves
                // it to the named company; if that empties its old company, the old company is
                // dropped.
                list.Remove(dataFolderPath);

                Company company = new Company();
                company.CompanyName = companyName;
                // The fresh id is kept only when no company has exactly this name; otherwise
                // AddCompany returns the existing company and the folder joins it under its old
                // id.
                company.CompanyId = Guid.NewGuid().ToString().Replace("{", " ").Replace("}", " ").Trim();
                company = list.AddCompany(company);

                DataFolderHintPath path = new DataFolderHintPath();
                path.DataFolderPath = dataFolderPath;
                path.Description = dataFolderDescription;
                path.DataFolderType = dataFolderType;
                path.Hide = false;

                company.AddPath(path);
                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }

         /// <summary>
        /// Remove the data folder from the known list.  This is used for deleting.
        /// </summary>
        /// <param name="path"></param>
        public static void RemoveDataFolderPath(string path)
        {
            CompanyList list = CompanyList.GetList();

            list.Lock();

            try
            {
                // Normalized so C:\Data and C:\Data with extra trailing backslashes both match the
                // stored C:\Data\; the file is rewritten even when nothing matched.
                path = CompanyListManager.NormalizePath(path);
                list.Remove(path);
                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }

        /// <summary>
        /// Either renames a company or moves one of its folders to another company, depending on
        /// how many folders the source has and whether the new name exists. Example: company A has
        /// folders X and Y; renaming A to B for X creates B with a new id and moves X into it,
        /// leaving A with Y. If A has only X, A itself is renamed to B. Names are matched
        /// case-insensitively.
        /// </summary>
        public static void RenameCompany(string originalCompanyName, string newCompanyName, string dataFolderPath)
        {
            // This equality check is case-sensitive, so a change of letter case alone still goes
            // through; on equal names it returns before taking the lock.
            if (originalCompanyName == newCompanyName)
            {
                return;
            }

            dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);
            CompanyList list = CompanyList.GetList();

            list.Lock();

            try
            {
                Company sourceCompany = CompanyListManager.FindCompany(list, originalCompanyName);
                Company newCompany = CompanyListManager.FindCompany(list, newCompanyName);

                if (sourceCompany == null)
                {
                    // With the original name unknown but the new one present, the new company
                    // becomes the source; since newCompany then equals sourceCompany, the path
                    // lookup runs against it and the rename branch below renames it to
                    // newCompanyName.
                    if (newCompany != null)
                    {
                        sourceCompany = newCompany;
                    }
                    else
                    {
                        throw new ArgumentException(ConnectionResources.CompanyNotFound);
                    }
                }

                // Counted before any move, so the branch below depends on the folder count at
                // entry.
                bool IsMultiDataFoldered = (sourceCompany.DataFolders.Count > 1);
                DataFolderHintPath path = CompanyListManager.FindDataFolderHintPath(sourceCompany, dataFolderPath);
                if (path == null)
                {
                    throw new ArgumentException(ConnectionResources.CompanyNotFound);
                }

                // A source with several folders keeps its name and gives up only this folder; the
                // target is created with a fresh GUID id when no company has the new name.
                if (IsMultiDataFoldered && newCompany != sourceCompany)
                {
                    if (newCompany == null)
                    {
                        newCompany = new Company();
                        newCompany.CompanyId = Guid.NewGuid().ToString().Replace("{", " ").Replace("}", " ").Trim();
                        newCompany.CompanyName = newCompanyName;
                        list.Companies.Add(newCompany);
                    }

                    sourceCompany.DataFolders.Remove(path);
                    newCompany.DataFolders.Add(path);
                }
                else
                {
                    // With a single folder the company is renamed in place, unless another company
                    // already has the new name, in which case the folder moves to that company.
                    if (newCompany == null || newCompany == sourceCompany)
                    {
                        sourceCompany.CompanyName = newCompanyName;
                    }
                    else
                    {
                        sourceCompany.DataFolders.Remove(path);
                        newCompany.DataFolders.Add(path);
                    }
                }

                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }

        /// <summary>
        /// Updates the first matching folder in each company, comparing the normalized path
        /// case-insensitively, and rewrites the file even when none matched.
        /// </summary>
        public static void UpdateDataFolderDescription(string dataFolderPath, string newDescription)
        {
            dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);
            CompanyList list = CompanyList.GetList();

            list.Lock();

            try
            {
                foreach (Company company in list.Companies)
                {
                    foreach (DataFolderHintPath path in company.DataFolders)
                    {
                        if (String.Compare(path.DataFolderPath, dataFolderPath, true) == 0)
                        {
                            path.Description = newDescription;
                            break;
                        }
                    }
                }

                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }

        /// <summary>
        /// Sets the hide flag the same way UpdateDataFolderDescription sets the description;
        /// GetDataFolders filters on this flag.
        /// </summary>
        public static void HideDataFolder(string dataFolderPath, bool hide)
        {
            dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);
            CompanyList list = CompanyList.GetList();

            list.Lock();

            try
            {
                foreach (Company company in list.Companies)
                {
                    foreach (DataFolderHintPath path in company.DataFolders)
                    {
                        if (String.Compare(path.DataFolderPath, dataFolderPath, true) == 0)
                        {
                            path.Hide = hide;
                            break;
                        }
                    }
                }

                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }


        /// <summary>
        /// Replaces the whole file with the table's rows: the list starts empty, so companies or
        /// folders missing from the table are gone after the write. Rows whose company name matches
        /// exactly merge into the first such company, whose id wins over later rows' ids. The table
        /// needs the columns CreateDataTable defines.
        /// </summary>
        public static void WriteDataFolders(DataTable table)
        {
            CompanyList list = CompanyList.GetEmptyList();

            list.Lock();

            try
            {
                foreach (DataRow row in table.Rows)
                {
                    Company company = new Company();
                    company.CompanyId = row[ConnectionResources.CompanyId].ToString();
                    company.CompanyName = row[ConnectionResources.CompanyName].ToString();
                    company = list.AddCompany(company);

                    DataFolderHintPath path = new DataFolderHintPath();
                    path.DataFolderHintPathId = row[ConnectionResources.DataFolderHintPathId].ToString();
                    path.DataFolderPath = row[ConnectionResources.DataFolderPath].ToString();
                    path.DataFolderType = Convert.ToInt32(row[ConnectionResources.DataFolderType]);
                    path.Description = row[ConnectionResources.DataFolderDescription].ToString();
                    path.Hide = Convert.ToBoolean(row[ConnectionResources.DataFolderHide]);

                    company.DataFolders.Add(path);
                }

                list.WriteList();
            }
            finally
            {
                list.Unlock();
            }
        }

        #endregion

        #region Fill Session
        /// <summary>
        /// Tries the session's company id first, then its company name, then its data folder path;
        /// the first lookup that finds a match ends the chain. Example: with an empty id and a name
        /// of Main, the name lookup fills the id, and the folder comes from the company's first
        /// folder if the session had none. The final check throws when none of the three produced
        /// an id.
        /// </summary>
        public static void FillSession(CRESession session)
        {
            if (!FillSessionById(session))
            {
                if (!FillSessionByCompanyName(session))
                {
                    FillSessionByDataFolderPath(session);
                }
            }

            if (string.IsNullOrEmpty(session.CompanyId))
            {
                throw new ArgumentException(ConnectionResources.CompanyNotFound);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Copies the name of the first company whose id matches case-insensitively, and fills the
        /// folder and folder id from that company's first folder only when the session has no
        /// folder yet, so a folder the caller chose is kept.
        /// </summary>
        private static bool FillSessionById(CRESession session)
        {
            if (String.IsNullOrEmpty(session.CompanyId))
            {
                return false;
            }

            bool found = false;
            CompanyList list = CompanyList.GetList();

            foreach (Company company in list.Companies)
            {
                if (String.Compare(company.CompanyId, session.CompanyId, true, CultureInfo.CurrentCulture) == 0)
                {
                    session.Company = company.CompanyName;
                    if (String.IsNullOrEmpty(session.CompanyDataFolder))
                    {
                        session.CompanyDataFolder = company.DataFolders[0].DataFolderPath;
                        session.CompanyDataFolderId = company.DataFolders[0].DataFolderHintPathId;
                    }
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Same as FillSessionById with the roles swapped: the name is the key and the id is copied
        /// into the session.
        /// </summary>
        private static bool FillSessionByCompanyName(CRESession session)
        {
            if (String.IsNullOrEmpty(session.Company))
            {
                return false;
            }

            bool found = false;
            CompanyList list = CompanyList.GetList();

            foreach (Company company in list.Companies)
            {
                if (String.Compare(company.CompanyName, session.Company, true, CultureInfo.CurrentCulture) == 0)
                {
                    session.CompanyId = company.CompanyId;
                    if (String.IsNullOrEmpty(session.CompanyDataFolder))
                    {
                        session.CompanyDataFolder = company.DataFolders[0].DataFolderPath;
                        session.CompanyDataFolderId = company.DataFolders[0].DataFolderHintPathId;
                    }

                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Reached last, when neither id nor name matched; fills name, id and folder id from the
        /// company owning the matching folder. The folder must be in stored form, which
        /// CleanSessionObject produces before GetCompanyInfo calls FillSession.
        /// </summary>
        private static bool FillSessionByDataFolderPath(CRESession session)
        {
            if (String.IsNullOrEmpty(session.CompanyDataFolder))
            {
                return false;
            }

            bool found = false;
            CompanyList list = CompanyList.GetList();

            foreach (Company company in list.Companies)
            {
                foreach (DataFolderHintPath path in company.DataFolders)
                {
                    if (String.Compare(session.CompanyDataFolder, path.DataFolderPath, true, CultureInfo.CurrentCulture) == 0)
                    {
                        session.Company = company.CompanyName;
                        session.CompanyId = company.CompanyId;
                        session.CompanyDataFolderId = path.DataFolderHintPathId;
                        found = true;
                        // This break leaves only the folder loop; the scan carries on through the
                        // remaining companies.
                        break;
                    }
                }
            }

            return found;
        }
        #endregion

        #region Data Generation
        /// <summary>
        /// Column order must match the value order in the three-argument AddInformation, since rows
        /// are added by position.
        /// </summary>
        private static DataTable CreateDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[]{new DataColumn(ConnectionResources.CompanyId, typeof(string))
                                                        ,new DataColumn(ConnectionResources.CompanyName, typeof(string))
                                                        ,new DataColumn(ConnectionResources.DataFolderHintPathId, typeof(string))
                                                        ,new DataColumn(ConnectionResources.DataFolderPath, typeof(string))
                                                        ,new DataColumn(ConnectionResources.DataFolderDescription, typeof(string))
                                                        ,new DataColumn(ConnectionResources.DataFolderType, typeof(int))
                                                        ,new DataColumn(ConnectionResources.DataFolderHide, typeof(bool)) });
            return table;
        }

        /// <summary>
        /// Values are placed by position, so this array and the CreateDataTable columns change
        /// together.
        /// </summary>
        private static void AddInformation(Company company, DataFolderHintPath dataFolder, DataTable table)
        {
            table.Rows.Add(new object[]{ company.CompanyId, company.CompanyName, dataFolder.DataFolderHintPathId, dataFolder.DataFolderPath, dataFolder.Description, dataFolder.DataFolderType, dataFolder.Hide });
        }
        #endregion
        #region Helpers
        /// <summary>
        /// One id and name row per company, with no folder details.
        /// </summary>
        public static DataTable GetCompanies()
        {
            DataTable table = CreateCompanyTable();

            foreach (Company company in CompanyList.GetList().Companies)
            {
                CompanyListManager.AddInformation(company, table);
            }

            return table;
        }


        /// <summary>
        /// Only the first case-insensitive name match is added; an unknown name gives an empty
        /// table with its columns in place.
        /// </summary>
        public static DataTable GetCompany(string companyName)
        {
            DataTable table = CreateCompanyTable();

            foreach (Company company in CompanyList.GetList().Companies)
            {
                if (String.Compare(company.CompanyName, companyName, true, CultureInfo.CurrentCulture) == 0)
                {
                    CompanyListManager.AddInformation(company, table);
                    break;
                }
            }

            return table;
        }

        /// <summary>
        /// Normalized first, so C:\Data and C:\Data\ find the same entry; each company contributes
        /// at most one row.
        /// </summary>
        public static DataTable GetDataFolder(string dataFolderPath)
        {
            dataFolderPath = CompanyListManager.NormalizePath(dataFolderPath);
            
            DataTable table = CompanyListManager.CreateDataTable();

            foreach (Company company in CompanyList.GetList().Companies)
            {
                foreach (DataFolderHintPath path in company.DataFolders)
                {
                    if (String.Compare(path.DataFolderPath, dataFolderPath, true, CultureInfo.CurrentCulture) == 0)
                    {
                        CompanyListManager.AddInformation(company, path, table);
                        break;
                    }
                }
            }

            return table;
        }

         /// <summary>
         /// Every company whose id matches case-insensitively contributes all of its folders,
         /// hidden ones included.
         /// </summary>
         public static DataTable GetDataFoldersForCompany(string companyId)
        {
            DataTable table = CompanyListManager.CreateDataTable();

            foreach (Company company in CompanyList.GetList().Companies)
            {
                if (String.Compare(company.CompanyId, companyId, true, CultureInfo.CurrentCulture) == 0)
                {
                    foreach (DataFolderHintPath path in company.DataFolders)
                    {
                        CompanyListManager.AddInformation(company, path, table);
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Gets all the data folders with an option that defines whether we want to show, or hide, hidden data folders
        /// </summary>
        /// <param name="hideHidden"></param>
        /// <returns></returns>
        public static DataTable GetDataFolders(CompanyListManager.HiddenState hideHidden)
        {
            // Set when any company name had leading or trailing spaces; the trimmed names are then
            // written back to the file.
            bool companyNameTrimmed = false;
            DataTable table = CompanyListManager.CreateDataTable();

            foreach (Company company in CompanyList.GetList().Companies)
            {
                // Trim the company name
                //
                if (company.CompanyName.StartsWith(" ") || company.CompanyName.EndsWith(" "))
                {
                    companyNameTrimmed = true;
                    // The trim changes the in-memory Company, so the rows added below already
                    // carry the trimmed name.
                    company.CompanyName = company.CompanyName.Trim();
                }

                foreach (DataFolderHintPath path in company.DataFolders)
                {
                    // We are asking to hide hidden folders and this is one, so skip it
                    //
                    if (path.Hide && hideHidden == HiddenState.HideHidden)
                    {
                        continue;
                    }

                    // We are asking to hide visible folders and this is one, so skip it
                    //
                    if ((!path.Hide) && hideHidden == HiddenState.ShowOnlyHidden)
                    {
                        continue;
                    }

                    CompanyListManager.AddInformation(company, path, table);
                }
            }

            if (companyNameTrimmed)
            {
                // Only a ShowHidden table holds every folder, and WriteDataFolders replaces the
                // whole file, so other states first build the full table with a second ShowHidden
                // pass; a filtered table would delete the folders it left out. That pass rereads
                // the still untrimmed file and writes the list itself as well.
                CompanyListManager.WriteDataFolders(hideHidden == HiddenState.ShowHidden ? table : CompanyListManager.GetDataFolders(HiddenState.ShowHidden));
            }

            return table;
        }

        /// <summary>
        /// Two-column table for GetCompanies and GetCompany; its order matches the two-argument
        /// AddInformation.
        /// </summary>
        private static DataTable CreateCompanyTable()
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[]{new DataColumn(ConnectionResources.CompanyId, typeof(string))
                                                        ,new DataColumn(ConnectionResources.CompanyName, typeof(string))                  
                                                        });
                                                       
            return table;
        }

        private static void AddInformation(Company company, DataTable table)
        {
            table.Rows.Add(new object[] { company.CompanyId, company.CompanyName});
        }

        #endregion
        #region Static Helper Functions
        /// <summary>
        /// Returns the first company whose name matches case-insensitively, or null; unlike
        /// CompanyList.AddCompany, Main and main count as the same.
        /// </summary>
        public static Company FindCompany(CompanyList list, string companyName)
        {
            Company existingCompany = null;

            foreach (Company company in list.Companies)
            {
                if (String.Compare(company.CompanyName, companyName, true, CultureInfo.CurrentCulture) == 0)
                {
                    existingCompany = company;
                    break;
                }
            }

            return existingCompany;
        }

        /// <summary>
        /// Expects dataFolderPath already normalized, as RenameCompany passes it; returns null when
        /// the company has no such folder.
        /// </summary>
        private static DataFolderHintPath FindDataFolderHintPath(Company company, string dataFolderPath)
        {
            DataFolderHintPath existingPath = null;

            foreach(DataFolderHintPath path in company.DataFolders)
            {
                if (String.Compare(path.DataFolderPath, dataFolderPath, true, CultureInfo.CurrentCulture) == 0)
                {
                    existingPath = path;
                    break;
                }
            }

            return existingPath;
        }

        private static string GetCompanyId(DataTable table, string companyName)
        {
            // Single quotes are doubled so the name stays one literal inside the Select filter,
            // e.g. A'B becomes A''B.
            string escapedName = (companyName ?? String.Empty).Replace("'", "''");
            DataRow[] rows = table.Select(String.Format(CultureInfo.CurrentCulture, "CompanyName='{0}'", escapedName));
            if (rows.Length > 0)
            {
                return rows[0].ToString();
            }
            else
            {
                return Guid.NewGuid().ToString().Replace("{"," ").Replace("}"," ").Trim(); 
            }
        }

        /// <summary>
        /// Trims whitespace and every trailing backslash, then adds one back, so the result ends in
        /// exactly one backslash. Example: C:\Data followed by two backslashes and a space becomes
        /// C:\Data\, and an empty string becomes a single backslash. A null path throws.
        /// </summary>
        public static string NormalizePath(string dataFolderPath)
        {
            string normalized = dataFolderPath.Trim().TrimEnd( '\\' );
            return string.Format("{0}\\", normalized);
        }
        #endregion
    }
}

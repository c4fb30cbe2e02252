/*
 * Makes sure the session's company data folder holds both MASTER.QYM and its PVData\MASTER_QYM
 * directory. If either is missing, it clears what is left and has the connection recreate the file
 * from QYM.DCT.
 */
using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.CRE;
using Sage.Diagnostics;
using System;
using System.IO;

namespace Sage.Data.CRE.Internal
{
    public class CompanyDataFolderConnection : ICREConnectionInitializer
    {
        public void InitializeConnection(CRESession session, IConnectionInfo connection)
        {
            try
            {
                string companyDataFolder = session.CompanyDataFolder;
                string qymFileName = Path.Combine(companyDataFolder, "MASTER.QYM");
                string dataDirectory = Path.Combine(Path.Combine(companyDataFolder, "PVData"), "MASTER_QYM");
                // The file and directory must exist together. If only one is present, it is
                // deleted first so Create File starts from nothing; for example, a stray
                // MASTER_QYM directory without MASTER.QYM is removed recursively.
                if (!Directory.Exists(dataDirectory) || !File.Exists(qymFileName))
                {
                    if (Directory.Exists(dataDirectory))
                        Directory.Delete(dataDirectory, true);
                    if (File.Exists(qymFileName))
                        File.Delete(qymFileName);
                    DataAccessor dataAccessor = new DataAccessor(connection);
                    dataAccessor.ExecuteNonQueryCommand("Create File \"MASTER.QYM\" with \"QYM.DCT\"");
                }
            }
            catch (Exception exception)
            {
                // Failures are logged, not rethrown, so the caller never sees an exception from
                // this step.
                EventLogger.LogException(exception);
            }
        }
    }
}

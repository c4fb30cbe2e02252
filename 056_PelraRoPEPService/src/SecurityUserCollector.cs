/*
 * Reports the number of security users for one company folder, filed under the Employees count
 * type, or an empty list on failure.
 */
using VelreLor.Accounting;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace PelraRo.PEPService
{
    public class SecurityUserCollector : IPEPDataCollector
    {
        public IEnumerable<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> GetInformation(string companyPath)
        {
            List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> returnValue = new List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>>();
            short fileNumber = 0;
            FileOpenerUtility fileOpener = null;
            try
            {
                fileOpener = new FileOpenerUtility(companyPath, String.Empty, String.Empty);
                fileNumber = fileOpener.OpenDataFile("master", "qxm");
                if (fileNumber > 0)
                {
                    QXMasterRepository repo = new QXMasterRepository();
                    repo.OpenSession(companyPath, fileNumber);
                    int count = repo.GetUserCount();
                    // The user count is filed under Employees, not Security, which
                    // SecurityRoleCollector uses for roles.
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.Employees, count));
                }
            }
            catch (Exception ex)
            {
                // The message goes to the console and the list is cleared, so a failure yields no
                // counts rather than a partial set.
                Console.WriteLine(ex.Message);
                returnValue.Clear();
            }
            finally
            {
                // fileNumber stays 0 if construction or opening threw, so only a real handle is
                // closed.
                if (fileOpener != null && fileNumber > 0)
                {
                    fileOpener.CloseDataFile(fileNumber);
                }
            }
            return returnValue;
        }
    }
}

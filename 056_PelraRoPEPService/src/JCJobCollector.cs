/*
 * Reports job costing counts for one company folder (total, active and closed jobs), or an empty
 * list if any step fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using Sage.Data.CRE;

namespace PelraRo.PEPService
{
    public class JCJobCollector : IPEPDataCollector
    {
        public IEnumerable<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> GetInformation(string companyPath)
        {
            List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> returnValue = new List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>>();
            short fileNumber = 0;
            FileOpenerUtility fileOpener = null;
            try
            {
                fileOpener = new FileOpenerUtility(companyPath, String.Empty, String.Empty);
                fileNumber = fileOpener.OpenDataFile("master", "jcm");
                if (fileNumber > 0)
                {
                    JCMasterRepository repo = new JCMasterRepository();
                    repo.OpenSession(companyPath, fileNumber);
                    // Active jobs are counted by enumerating the job combo items, and closed jobs
                    // come from a separate count. The total is their sum: for example, 12 active
                    // and 3 closed give 15.
                    int activeCount = repo.GetAllJobComboItems().Count();
                    int closedCount = repo.GetClosedJobCount();
                    int totalCount = activeCount + closedCount;
                    // The three pairs are added only after both counts succeed, and the catch
                    // clears the list, so callers see all three or none.
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.JobCostingMasterData, totalCount));
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.ActiveJobStatus, activeCount));
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.ClosedJobStatus, closedCount));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                returnValue.Clear();
            }
            finally
            {
                // The file is closed in finally only when the open returned a positive number,
                // covering success, failure and the skipped case.
                if (fileOpener != null && fileNumber > 0)
                {
                    fileOpener.CloseDataFile(fileNumber);
                }
            }
            return returnValue;
        }
    }
}

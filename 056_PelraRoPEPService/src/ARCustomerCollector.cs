/*
 * Reports the count of active receivables customers for one company folder, returning one pair on
 * success and an empty list on any failure.
 */
using VelreLor.Accounting;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;

namespace PelraRo.PEPService
{
    public class ARCustomerCollector : IPEPDataCollector
    {
        public IEnumerable<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> GetInformation(string companyPath)
        {
            List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> returnValue = new List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>>();
            short fileNumber = 0;
            FileOpenerUtility fileOpener = null;
            try
            {
                fileOpener = new FileOpenerUtility(companyPath, String.Empty, String.Empty);
                fileNumber = fileOpener.OpenDataFile("master", "arm");
                // Counting runs only when the open returned a positive file number; otherwise the
                // empty list is returned.
                if (fileNumber > 0)
                {
                    ARMasterRepository repo = new ARMasterRepository();
                    repo.OpenSession(companyPath, fileNumber);
                    int count = repo.GetActiveCustomerCount();
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.AccountsReceivable, count));
                    // There is no finally block here: the file is closed on this success path and
                    // in the catch below on the failure path.
                    fileOpener.CloseDataFile(fileNumber);
                }
            }
            catch (Exception)
            {
                if (fileOpener != null && fileNumber > 0)
                {
                    fileOpener.CloseDataFile(fileNumber);
                }
                // Clearing discards the pair if it was already added before a later step, such as
                // the close, threw.
                returnValue.Clear();
            }
            return returnValue;
        }
    }
}

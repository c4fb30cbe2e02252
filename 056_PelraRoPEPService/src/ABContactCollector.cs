/*
 * Reports the address book contact count for one company folder as a single pair, or an empty list
 * if anything fails.
 */
using System;
using System.Collections.Generic;
using VelreLor.Accounting;
using Sage.Data.CRE;

namespace PelraRo.PEPService
{
    public class ABContactCollector : IPEPDataCollector
    {
        /// <summary>
        /// The result holds at most one pair, and any exception clears it, so callers get the full
        /// count or nothing.
        /// </summary>
        public IEnumerable<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> GetInformation(String companyPath)
        {
            List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> returnValue = new List<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>>();
            short fileNumber = 0;
            FileOpenerUtility fileOpener = null;
            try
            {
                fileOpener = new FileOpenerUtility(companyPath, String.Empty, String.Empty);
                fileNumber = fileOpener.OpenDataFile("master", "abm");
                // A positive file number means the open succeeded. Zero or less skips counting and
                // returns an empty list without an error.
                if (fileNumber > 0)
                {
                    ABMasterRepository repo = new ABMasterRepository();
                    repo.OpenSession(companyPath, fileNumber);
                    int count = repo.GetABContactCount();
                    returnValue.Add(new KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>(Sage.PEP.Client.PEPTransCountType.AddressBook, count));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                returnValue.Clear();
            }
            finally
            {
                // Closes only a file that was actually opened, on both the success and the failure
                // path. fileNumber stays 0 if the constructor or the open threw.
                if (fileOpener != null && fileNumber > 0)
                {
                    fileOpener.CloseDataFile(fileNumber);
                }
            }
            return returnValue;
        }
    }
}

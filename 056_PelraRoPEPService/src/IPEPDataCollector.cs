/*
 * Collectors turn a company folder path into count-per-type pairs.
 */
using System.Collections.Generic;

namespace PelraRo.PEPService
{
    public interface IPEPDataCollector
    {
        IEnumerable<KeyValuePair<Sage.PEP.Client.PEPTransCountType, int>> GetInformation(string companyPath);
    }
}

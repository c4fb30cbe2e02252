// Stands in for the PEP plug-in STOPEPAsynchPlugin.TransactionCountsPEPPlugin: the usage counts of one report.
using System.Collections.Generic;
using Sage.PEP.Client;

namespace STOPEPAsynchPlugin
{
    public class TransactionCountsPEPPlugin
    {
        public TransactionCountsPEPPlugin(IEnumerable<KeyValuePair<PEPTransCountType, int>> counts)
        {
            Counts = new List<KeyValuePair<PEPTransCountType, int>>(counts);
        }

        public IList<KeyValuePair<PEPTransCountType, int>> Counts { get; private set; }
    }
}

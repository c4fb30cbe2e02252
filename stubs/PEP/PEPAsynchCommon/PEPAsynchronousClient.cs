// Stands in for the PEP client's PEPAsynchCommon.PEPAsynchronousClient, which sends a report to the maker's
// usage service: here each report is kept in Sent (nothing leaves the machine) and the completion handler runs.
using System.Collections.Generic;
using System.ComponentModel;
using STOPEPAsynchPlugin;

namespace PEPAsynchCommon
{
    public class PEPAsynchronousClient
    {
        private static readonly List<TransactionCountsPEPPlugin> _sent = new List<TransactionCountsPEPPlugin>();

        /// <summary>A copy of the reports sent so far, oldest first.</summary>
        public static IList<TransactionCountsPEPPlugin> Sent
        {
            get { lock (_sent) { return _sent.ToArray(); } }
        }

        public void SendPEPCommand(TransactionCountsPEPPlugin plugin, bool preview, RunWorkerCompletedEventHandler completed)
        {
            lock (_sent)
            {
                _sent.Add(plugin);
            }
            if (completed != null)
            {
                completed(this, new RunWorkerCompletedEventArgs(new PEPResult(), null, false));
            }
        }
    }
}

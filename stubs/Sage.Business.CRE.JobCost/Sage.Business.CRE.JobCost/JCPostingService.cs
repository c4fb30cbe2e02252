// Stand-in for the JC posting engine of Sage.Business.CRE.JobCost.dll: the native posting code is not here, so every post fails.
using System;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;

namespace Sage.Business.CRE.JobCost
{
    public sealed class JCPostingService : IJCPostingService
    {
        public string NewJCTFileName { get; set; }

        public string CurrentJCTFileName { get; set; }

        public void PostOneJCBatchWithJournal(string strApplication, string strBatchID, short batchSource, out string outErrorText, out string outJrnlPath)
        {
            throw new NotSupportedException("The native JC posting engine is not available on this machine.");
        }

        public void PostOneJCBatch(string strApplication, string strBatchID, short batchSource, out string outErrorText)
        {
            throw new NotSupportedException("The native JC posting engine is not available on this machine.");
        }

        public void Dispose()
        {
        }
    }
}

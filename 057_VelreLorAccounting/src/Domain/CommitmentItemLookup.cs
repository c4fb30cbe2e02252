using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind ICommitmentItemLookup, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class CommitmentItemLookup : ICommitmentItemLookup, INotifyLoadData
    {
        public string Commitment { get; set; }
        [CLSCompliant(false)]
        public ushort ItemNumber { get; set; }
        public string Job { get; set; }

        private bool _loadingData;

        public void BeginLoadData()
        {
            this._loadingData = true;
        }

        public void EndLoadData()
        {
            this._loadingData = false;
        }

        public bool HasDataLoaded()
        {
            return this._loadingData;
        }
    }
}

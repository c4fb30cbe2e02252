using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind ICommitmentComboItem, as its data mapper fills it.
    /// </summary>
    public class CommitmentComboItem : ICommitmentComboItem, INotifyLoadData
    {
        public string Commitment { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public bool Closed { get; set; }
        public string DisplayMember { get; set; }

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

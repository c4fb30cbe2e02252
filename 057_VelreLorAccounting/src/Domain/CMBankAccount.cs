using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind ICMBankAccount, as its data mapper fills it.
    /// </summary>
    public class CMBankAccount : ICMBankAccount, INotifyLoadData
    {
        public string BankAccount { get; set; }
        public string Description { get; set; }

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

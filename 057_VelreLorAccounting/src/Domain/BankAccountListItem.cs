using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IBankAccountListItem, as its data mapper fills it.
    /// </summary>
    public class BankAccountListItem : IBankAccountListItem, INotifyLoadData
    {
        public string BankAccount { get; set; }
        public string Description { get; set; }
        public bool ValidPRBankAccount { get; set; }
        public bool ValidRcvblsBankAcct { get; set; }
        public bool ValidAPBankAccount { get; set; }
        public bool ValidPMBankAccount { get; set; }
        public bool ValidRMBankAccount { get; set; }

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

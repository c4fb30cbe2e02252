using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IElectronicPaymentLookup, as its data mapper fills it.
    /// </summary>
    public class ElectronicPaymentLookup : IElectronicPaymentLookup, INotifyLoadData
    {
        public double PaymentID { get; set; }
        public string BankAccount { get; set; }
        public string ElectronicReferenceNum { get; set; }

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

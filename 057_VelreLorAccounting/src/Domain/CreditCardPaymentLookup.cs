using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind ICreditCardPaymentLookup, as its data mapper fills it.
    /// </summary>
    public class CreditCardPaymentLookup : ICreditCardPaymentLookup, INotifyLoadData
    {
        public double PaymentID { get; set; }
        public double CreditCardID { get; set; }
        public string CreditCardReferenceNum { get; set; }
        public string CreditCardVendor { get; set; }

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

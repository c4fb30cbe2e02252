using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind ICheckPaymentLookup, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class CheckPaymentLookup : ICheckPaymentLookup, INotifyLoadData
    {
        public string BankAccount { get; set; }
        [CLSCompliant(false)]
        public uint Check { get; set; }
        public double PaymentID { get; set; }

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

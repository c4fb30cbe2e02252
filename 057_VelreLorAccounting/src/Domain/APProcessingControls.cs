using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IAPProcessingControls, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class APProcessingControls : IAPProcessingControls, INotifyLoadData
    {
        [CLSCompliant(false)]
        public uint LastRun { get; set; }
        public string LastBatch { get; set; }
        public double LastPaymentID { get; set; }
        public double LastCreditCardID { get; set; }
        public double LastLienWaiverID { get; set; }
        public double LastVendorMiscID { get; set; }
        public string LastElectronicPmtRef { get; set; }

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

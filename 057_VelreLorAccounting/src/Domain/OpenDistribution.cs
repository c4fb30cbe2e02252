using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IOpenDistribution, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class OpenDistribution : IOpenDistribution, INotifyLoadData
    {
        public string Vendor { get; set; }
        public string Invoice { get; set; }
        [CLSCompliant(false)]
        public ushort DistSequence { get; set; }
        public string Description { get; set; }
        public short Status { get; set; }
        public double DistributionAmount { get; set; }
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public string Commitment { get; set; }
        [CLSCompliant(false)]
        public uint CommitmentLineItem { get; set; }
        public string Draw { get; set; }
        public string Equipment { get; set; }
        public byte MemoCostCode { get; set; }
        public string BankAccount { get; set; }
        public string JointPayee { get; set; }
        public double SecondaryVendorId { get; set; }
        public string AllocationName { get; set; }
        public byte OnHoldStatus { get; set; }
        public double PostCondLienWaiverId { get; set; }
        public double PostUncondLienWaiverId { get; set; }
        public double SelectCondLienWaiverId { get; set; }
        public double SelectUncondLienWaiverId { get; set; }
        public bool IncludedForPayment { get; set; }
        public double PaymentAmount { get; set; }
        public double PaymentRetainagetoPay { get; set; }
        public double PaymentDisctoApply { get; set; }
        public double PaymentRetainagetoHold { get; set; }
        public double PaymentWorkersCompDeduct { get; set; }
        public double OverrideCondLienWaiverId { get; set; }
        public double OverrideUncondLienWaiverId { get; set; }
        public bool OverrideIncludedforPmt { get; set; }
        public double OverridePmtAmount { get; set; }
        public double OverridePmtRetainagetoPay { get; set; }
        public double OverridePmtDiscounttoApply { get; set; }
        public double OverridePmtRetainagetoHold { get; set; }
        public double OverridePmtWorkrsCmpDedct { get; set; }
        public double MiscDeduction2Percent { get; set; }
        public bool LienWaiverMakeFinal { get; set; }
        public short DefaultPaymentType { get; set; }
        public DateTime DateTimeStamp { get; set; }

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

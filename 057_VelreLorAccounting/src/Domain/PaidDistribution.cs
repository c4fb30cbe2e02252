using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IPaidDistribution, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class PaidDistribution : IPaidDistribution, INotifyLoadData
    {
        public string Vendor { get; set; }
        public string Invoice { get; set; }
        public double PaymentID { get; set; }
        [CLSCompliant(false)]
        public UInt16 DistSeq { get; set; }
        public string Description { get; set; }
        public short PaymentType { get; set; }
        public string BankAccount { get; set; }
        [CLSCompliant(false)]
        public UInt32 Check { get; set; }
        public double AmountPaid { get; set; }
        public double TaxPaid { get; set; }
        public double TaxLiabilityAccounted { get; set; }
        public double DiscountTaken { get; set; }
        public double DiscountLost { get; set; }
        public double RetainageHeld { get; set; }
        public double RetainagePaid { get; set; }
        public double WorkersCompApplied { get; set; }
        public double MiscDeduction2Deducted { get; set; }
        public string CashAccount { get; set; }
        public string DiscountAccount { get; set; }
        public string MiscDeduction2Account { get; set; }
        public string IntercompanyReceivable { get; set; }
        public string IntercompanyPayable { get; set; }
        public string CreditCardPayable { get; set; }
        public double CondLienWaiverId { get; set; }
        public double UncondLienWaiverId { get; set; }
        public double PaidSecondaryVendorId { get; set; }
        public string OperatorStamp { get; set; }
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

using Sage.Data.CRE;
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IAPInvoice, as its data mapper fills it.
    /// </summary>
    [CLSCompliant(false)]
    public class APInvoice : IAPInvoice, INotifyLoadData
    {
        public string Vendor { get; set; }
        public string Invoice { get; set; }
        public string Description { get; set; }
        public Int16 Status { get; set; }
        public double Amount { get; set; }
        public double Tax { get; set; }
        public double DiscountOffered { get; set; }
        public double Retainage { get; set; }
        public double WorkersComp { get; set; }
        public double AmountPaid { get; set; }
        public double TaxPaid { get; set; }
        public double DiscountTaken { get; set; }
        public double DiscountLost { get; set; }
        public double RetainageHeld { get; set; }
        public double RetainagePaid { get; set; }
        public double WorkersCompApplied { get; set; }
        public double MiscDeduction2Deducted { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public DateTime? DateReceived { get; set; }
        public DateTime? DiscountDate { get; set; }
        public DateTime? PaymentDate { get; set; }
        public DateTime? AccountingDate { get; set; }
        public string Createdby { get; set; }
        public string ApplofOrigin { get; set; }
        public string Batch { get; set; }
        public Int16 BatchSource { get; set; }
        public string DPLocation { get; set; }
        public string DPMapID { get; set; }
        [CLSCompliant(false)]
        public uint Run { get; set; }
        [CLSCompliant(false)]
        public uint Sequence { get; set; }
        public bool PendingInvoice { get; set; }
        public string Session { get; set; }
        public DateTime? DueBackDate { get; set; }
        public bool Completed { get; set; }
        public bool Approved { get; set; }
        public string InvoiceCode1 { get; set; }
        public string InvoiceCode2 { get; set; }
        public byte Journal { get; set; }
        public string SmryPayeeName { get; set; }
        public string SmryPayeeAddress1 { get; set; }
        public string SmryPayeeAddress2 { get; set; }
        public string SmryPayeeCity { get; set; }
        public string SmryPayeeState { get; set; }
        public string SmryPayeeZIP { get; set; }
        public DateTime? GenerateDate { get; set; }
        public byte OnholdStatus { get; set; }
        public bool IncludedforPmt { get; set; }
        public double PmtAmount { get; set; }
        public double PmtRetainagetoPay { get; set; }
        public double PmtDisctoApply { get; set; }
        public double PmtRetainagetoHold { get; set; }
        public double PmtWorkersCompDeduct { get; set; }
        public string PaymentMemo { get; set; }
        public bool SkipAmountVerifications { get; set; }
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

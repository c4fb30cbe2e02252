using Sage.Data.CRE;
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// Plain record behind IVendorMiscFlat, as its data mapper fills it.
    /// </summary>
    public class VendorMiscFlat : IVendorMiscFlat, INotifyLoadData
    {
        public double VMId { get; set; }
        public string VMVendor { get; set; }
        public bool VMRequired { get; set; }
        public bool VMReceived { get; set; }
        public string VMReceivedBy { get; set; }
        public bool VMOverride { get; set; }
        public bool VMRequiredOnJob { get; set; }
        public bool VMRequiredForFinalCompliance { get; set; }
        public string VMCertificateNumber { get; set; }
        public string VMDescription { get; set; }
        public string VMComplianceType { get; set; }
        public string VMJurisdiction { get; set; }
        public Nullable<System.DateTime> VMEffectiveDate { get; set; }
        public Nullable<System.DateTime> VMDateReceived { get; set; }
        public Nullable<System.DateTime> VMDateExpired { get; set; }
        public string OperatorStamp { get; set; }
        public DateTime DateTimeStamp { get; set; }
        public ArrayList Links { get; set; }
        public String Notes { get; set; }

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

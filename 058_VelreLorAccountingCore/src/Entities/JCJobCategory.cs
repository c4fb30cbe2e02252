/*
 * Carries one record identified by four strings, Job, Extra, CostCode and Category, which are
 * gathered in JCJobCategoryKey. JCJobCategory keeps all its values in a single private struct,
 * _data; each property reads or writes one field of it, and each setter then passes that
 * property's own name to OnPropertyChanged. PrimaryKey builds a fresh key object from the four key
 * properties on every read and splits a given key back into them on write. Totals, period amounts
 * and dates are all stored values, and nothing here derives one from another. Clone copies the
 * whole struct into a new instance without running any setter.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>JCJobCategory Primary Key</summary>
    public class JCJobCategoryKey
    {
        /// <summary>Gets or sets the Job</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the Extra</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the CostCode</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the Category</summary>
        public string Category { get; set; }
    }

    /// <summary>JCJobCategory class</summary>
    public class JCJobCategory : EntityBase<JCJobCategoryKey>
    {
        /// <summary>CRE Data Values</summary>
        private JCJobCategoryData _data;

        /// <summary>CRE Primary Key Value</summary>
        public override JCJobCategoryKey PrimaryKey
        {
            //Return Primary Key Value As The Class
            get { return new JCJobCategoryKey { Job = Job, Extra = Extra, CostCode = CostCode, Category = Category }; }
            //Set Primary Key Values From Class
            set
            {
                // The key is split through the public setters rather than straight into _data, so
                // one key assignment raises five notifications in this order: Job, Extra,
                // CostCode, Category, then PrimaryKey. A null value throws at this line before any
                // field has changed.
                Job = value.Job;
                Extra = value.Extra;
                CostCode = value.CostCode;
                // Category must be copied as well; without it, a key assignment would leave the
                // old category paired with the new Job, Extra and CostCode.
                Category = value.Category;
                // Raised after all four parts are stored, so a listener reacting to PrimaryKey
                // reads the complete new key.
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>Gets or sets the Job</summary>
        public string Job
        {
            // Job is also the first part of PrimaryKey. Each PrimaryKey read copies it into a new
            // key object, so a key read earlier does not follow later changes to Job. Two reads
            // also give separate objects that compare unequal by reference, because
            // JCJobCategoryKey does not override Equals.
            get
            {
                return _data.Job;
            }
            set
            {
                // Setting Job alone re-keys the record without raising a PrimaryKey notification;
                // only the PrimaryKey setter raises that name.
                _data.Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>Gets or sets the Extra</summary>
        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                // Extra is stored as given: null and empty stay distinct values, and no trimming
                // or case change happens.
                _data.Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        /// <summary>Gets or sets the CostCode</summary>
        public string CostCode
        {
            get
            {
                // Together with Job and Extra this matches the three parts of JCJobCostCodeKey,
                // but the two key types are separate classes and one cannot be assigned as the
                // other.
                return _data.CostCode;
            }
            set
            {
                // Changing CostCode directly moves the record to another cost code under the same
                // Job and Extra, with the same notification behaviour as Job.
                _data.CostCode = value;
                OnPropertyChanged("CostCode");
            }
        }

        /// <summary>Gets or sets the Category</summary>
        public string Category
        {
            get
            {
                return _data.Category;
            }
            set
            {
                // A key read right after this setter already includes the new Category, because
                // PrimaryKey reads the properties each time it is called.
                _data.Category = value;
                OnPropertyChanged("Category");
            }
        }

        /// <summary>Gets or sets the Description</summary>
        public string Description
        {
            get
            {
                // A new instance returns null here until it is set, as it does for every string
                // field in _data.
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>Gets or sets the Status</summary>
        public short Status
        {
            get
            {
                // Status is a raw short code; any short value is accepted, and its meaning is left
                // to callers.
                return _data.Status;
            }
            set
            {
                _data.Status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>Gets or sets the AccumulateAs</summary>
        public short AccumulateAs
        {
            get
            {
                return _data.AccumulateAs;
            }
            set
            {
                // AccumulateAs is likewise a bare short with no checking, and changing it does not
                // alter any of the stored totals.
                _data.AccumulateAs = value;
                OnPropertyChanged("AccumulateAs");
            }
        }

        /// <summary>Gets or sets the CostUnitDescription</summary>
        public string CostUnitDescription
        {
            get
            {
                return _data.CostUnitDescription;
            }
            set
            {
                // Held apart from the unit amounts below; changing it does not alter
                // OriginalEstimateUnits, JTDUnits or any other unit field.
                _data.CostUnitDescription = value;
                OnPropertyChanged("CostUnitDescription");
            }
        }

        /// <summary>Gets or sets the CostAccount</summary>
        public string CostAccount
        {
            get
            {
                return _data.CostAccount;
            }
            set
            {
                // CostAccount is a string stored as given; this class does not check it against
                // anything.
                _data.CostAccount = value;
                OnPropertyChanged("CostAccount");
            }
        }

        /// <summary>Gets or sets the ExemptStatus</summary>
        public string ExemptStatus
        {
            get
            {
                return _data.ExemptStatus;
            }
            set
            {
                // ExemptStatus is a string, unlike Status and AccumulateAs, which are shorts, so
                // code comparing it must use string comparison.
                _data.ExemptStatus = value;
                OnPropertyChanged("ExemptStatus");
            }
        }

        /// <summary>Gets or sets the BoughtOut</summary>
        public bool BoughtOut
        {
            get
            {
                return _data.BoughtOut;
            }
            set
            {
                // False on a new instance; setting it does not touch any commitment amount.
                _data.BoughtOut = value;
                OnPropertyChanged("BoughtOut");
            }
        }

        /// <summary>Gets or sets the EstimatedStartDate</summary>
        public DateTime? EstimatedStartDate
        {
            get
            {
                // The schedule dates are nullable, and a new instance holds null, meaning no date
                // has been set. Callers must check HasValue before reading Value, or an
                // InvalidOperationException follows.
                return _data.EstimatedStartDate;
            }
            set
            {
                // No order is enforced between start and completion dates, so a completion earlier
                // than its start is stored as given.
                _data.EstimatedStartDate = value;
                OnPropertyChanged("EstimatedStartDate");
            }
        }

        /// <summary>Gets or sets the EstimatedCompletionDate</summary>
        public DateTime? EstimatedCompletionDate
        {
            get
            {
                return _data.EstimatedCompletionDate;
            }
            set
            {
                // Assigning null clears the date and still raises the notification.
                _data.EstimatedCompletionDate = value;
                OnPropertyChanged("EstimatedCompletionDate");
            }
        }

        /// <summary>Gets or sets the RevisedStartDate</summary>
        public DateTime? RevisedStartDate
        {
            get
            {
                return _data.RevisedStartDate;
            }
            set
            {
                // Revised dates sit beside the estimated ones; setting one does not change its
                // estimated counterpart.
                _data.RevisedStartDate = value;
                OnPropertyChanged("RevisedStartDate");
            }
        }

        /// <summary>Gets or sets the RevisedCompletionDate</summary>
        public DateTime? RevisedCompletionDate
        {
            get
            {
                return _data.RevisedCompletionDate;
            }
            set
            {
                // Each date of a pair is stored on its own, so a revised completion can be set
                // without a revised start.
                _data.RevisedCompletionDate = value;
                OnPropertyChanged("RevisedCompletionDate");
            }
        }

        /// <summary>Gets or sets the ActualStartDate</summary>
        public DateTime? ActualStartDate
        {
            get
            {
                return _data.ActualStartDate;
            }
            set
            {
                // Actual dates are independent of the revised and estimated dates; none is copied
                // from another.
                _data.ActualStartDate = value;
                OnPropertyChanged("ActualStartDate");
            }
        }

        /// <summary>Gets or sets the ActualCompletionDate</summary>
        public DateTime? ActualCompletionDate
        {
            get
            {
                return _data.ActualCompletionDate;
            }
            set
            {
                // Setting an actual completion date does not change PercentComplete or any status
                // value.
                _data.ActualCompletionDate = value;
                OnPropertyChanged("ActualCompletionDate");
            }
        }

        /// <summary>Gets or sets the LastCostUpdate</summary>
        public DateTime? LastCostUpdate
        {
            get
            {
                return _data.LastCostUpdate;
            }
            set
            {
                // No cost setter here updates LastCostUpdate; changing JTDCost or any other cost
                // leaves it as it was, so whoever posts costs must set it too.
                _data.LastCostUpdate = value;
                OnPropertyChanged("LastCostUpdate");
            }
        }

        /// <summary>Gets or sets the PercentComplete</summary>
        public double PercentComplete
        {
            get
            {
                return _data.PercentComplete;
            }
            set
            {
                // Setting PercentComplete does not move the old value into PreviousPercentComplete
                // or set DatePctCompleteEntered. For example, going from 40 to 60 through this
                // setter leaves PreviousPercentComplete at whatever it held and leaves the date
                // unchanged, so a caller recording progress sets all three.
                _data.PercentComplete = value;
                OnPropertyChanged("PercentComplete");
            }
        }

        /// <summary>Gets or sets the DatePctCompleteEntered</summary>
        public DateTime? DatePctCompleteEntered
        {
            get
            {
                return _data.DatePctCompleteEntered;
            }
            set
            {
                // Nullable like the schedule dates, and null until a caller records when the
                // percentage was entered.
                _data.DatePctCompleteEntered = value;
                OnPropertyChanged("DatePctCompleteEntered");
            }
        }

        /// <summary>Gets or sets the PreviousPercentComplete</summary>
        public double PreviousPercentComplete
        {
            get
            {
                return _data.PreviousPercentComplete;
            }
            set
            {
                // Written only by callers; no code here keeps it in step with PercentComplete.
                _data.PreviousPercentComplete = value;
                OnPropertyChanged("PreviousPercentComplete");
            }
        }

        /// <summary>Gets or sets the MscCatAmt1</summary>
        public double MscCatAmt1
        {
            get
            {
                return _data.MscCatAmt1;
            }
            set
            {
                // The four MscCatAmt values are separate doubles with their own notification
                // names, and none feeds a total in this class.
                _data.MscCatAmt1 = value;
                OnPropertyChanged("MscCatAmt1");
            }
        }

        /// <summary>Gets or sets the MscCatAmt2</summary>
        public double MscCatAmt2
        {
            get
            {
                return _data.MscCatAmt2;
            }
            set
            {
                _data.MscCatAmt2 = value;
                OnPropertyChanged("MscCatAmt2");
            }
        }

        /// <summary>Gets or sets the MscCatAmt3</summary>
        public double MscCatAmt3
        {
            get
            {
                return _data.MscCatAmt3;
            }
            set
            {
                _data.MscCatAmt3 = value;
                OnPropertyChanged("MscCatAmt3");
            }
        }

        /// <summary>Gets or sets the MscCatAmt4</summary>
        public double MscCatAmt4
        {
            get
            {
                return _data.MscCatAmt4;
            }
            set
            {
                _data.MscCatAmt4 = value;
                OnPropertyChanged("MscCatAmt4");
            }
        }

        /// <summary>Gets or sets the CustomTotal1Total</summary>
        public double CustomTotal1Total
        {
            get
            {
                return _data.CustomTotal1Total;
            }
            set
            {
                // Each CustomTotal value is stored rather than summed from other fields, and it
                // changes only when its own setter is called.
                _data.CustomTotal1Total = value;
                OnPropertyChanged("CustomTotal1Total");
            }
        }

        /// <summary>Gets or sets the CustomTotal2Total</summary>
        public double CustomTotal2Total
        {
            get
            {
                return _data.CustomTotal2Total;
            }
            set
            {
                _data.CustomTotal2Total = value;
                OnPropertyChanged("CustomTotal2Total");
            }
        }

        /// <summary>Gets or sets the CustomTotal3Total</summary>
        public double CustomTotal3Total
        {
            get
            {
                return _data.CustomTotal3Total;
            }
            set
            {
                _data.CustomTotal3Total = value;
                OnPropertyChanged("CustomTotal3Total");
            }
        }

        /// <summary>Gets or sets the CustomTotal4Total</summary>
        public double CustomTotal4Total
        {
            get
            {
                return _data.CustomTotal4Total;
            }
            set
            {
                _data.CustomTotal4Total = value;
                OnPropertyChanged("CustomTotal4Total");
            }
        }

        /// <summary>Gets or sets the CustomTotal5Total</summary>
        public double CustomTotal5Total
        {
            get
            {
                return _data.CustomTotal5Total;
            }
            set
            {
                _data.CustomTotal5Total = value;
                OnPropertyChanged("CustomTotal5Total");
            }
        }

        /// <summary>Gets or sets the CustomTotal6Total</summary>
        public double CustomTotal6Total
        {
            get
            {
                return _data.CustomTotal6Total;
            }
            set
            {
                // CustomTotal6Total is the last of six; adding another would need a struct field,
                // a property and a matching notification name, as each existing one has.
                _data.CustomTotal6Total = value;
                OnPropertyChanged("CustomTotal6Total");
            }
        }

        /// <summary>Gets or sets the OriginalEstimate</summary>
        public double OriginalEstimate
        {
            get
            {
                return _data.OriginalEstimate;
            }
            set
            {
                // TotalEstimate is not recomputed when a component changes. With OriginalEstimate
                // set to 1000 and ApprovedEstimateChanges set to 200 on a new instance,
                // TotalEstimate still reads 0 until a caller sets it, for instance to 1200.
                _data.OriginalEstimate = value;
                OnPropertyChanged("OriginalEstimate");
            }
        }

        /// <summary>Gets or sets the PendingEstimateChanges</summary>
        public double PendingEstimateChanges
        {
            get
            {
                return _data.PendingEstimateChanges;
            }
            set
            {
                // Pending and approved changes are separate fields. Moving an amount from one to
                // the other is left to callers, and neither setter touches the other field or
                // TotalEstimate.
                _data.PendingEstimateChanges = value;
                OnPropertyChanged("PendingEstimateChanges");
            }
        }

        /// <summary>Gets or sets the ApprovedEstimateChanges</summary>
        public double ApprovedEstimateChanges
        {
            get
            {
                return _data.ApprovedEstimateChanges;
            }
            set
            {
                // Any double is stored, negative values included, and TotalEstimate does not
                // follow the change.
                _data.ApprovedEstimateChanges = value;
                OnPropertyChanged("ApprovedEstimateChanges");
            }
        }

        /// <summary>Gets or sets the TotalEstimate</summary>
        public double TotalEstimate
        {
            get
            {
                return _data.TotalEstimate;
            }
            set
            {
                // Stored as given, so it can disagree with OriginalEstimate plus the changes if
                // callers update only some of them.
                _data.TotalEstimate = value;
                OnPropertyChanged("TotalEstimate");
            }
        }

        /// <summary>Gets or sets the OriginalEstimateUnits</summary>
        public double OriginalEstimateUnits
        {
            get
            {
                return _data.OriginalEstimateUnits;
            }
            set
            {
                // The unit fields mirror the dollar estimate fields but are fully separate.
                // Changing OriginalEstimate does not scale or alter OriginalEstimateUnits, and
                // TotalEstimateUnits is likewise stored, not summed.
                _data.OriginalEstimateUnits = value;
                OnPropertyChanged("OriginalEstimateUnits");
            }
        }

        /// <summary>Gets or sets the PendingEstUnitChanges</summary>
        public double PendingEstUnitChanges
        {
            get
            {
                return _data.PendingEstUnitChanges;
            }
            set
            {
                _data.PendingEstUnitChanges = value;
                OnPropertyChanged("PendingEstUnitChanges");
            }
        }

        /// <summary>Gets or sets the ApprovedEstUnitChanges</summary>
        public double ApprovedEstUnitChanges
        {
            get
            {
                return _data.ApprovedEstUnitChanges;
            }
            set
            {
                _data.ApprovedEstUnitChanges = value;
                OnPropertyChanged("ApprovedEstUnitChanges");
            }
        }

        /// <summary>Gets or sets the TotalEstimateUnits</summary>
        public double TotalEstimateUnits
        {
            get
            {
                return _data.TotalEstimateUnits;
            }
            set
            {
                // For example, OriginalEstimateUnits of 80 plus ApprovedEstUnitChanges of 20 does
                // not make this read 100; it holds its last assigned value.
                _data.TotalEstimateUnits = value;
                OnPropertyChanged("TotalEstimateUnits");
            }
        }

        /// <summary>Gets or sets the OriginalCommitment</summary>
        public double OriginalCommitment
        {
            get
            {
                return _data.OriginalCommitment;
            }
            set
            {
                // Commitment amounts follow the same rule, and RevisedCommitment is not derived.
                // Setting OriginalCommitment to 500 and ApprovedCommitmentChngs to 50 leaves
                // RevisedCommitment unchanged rather than making it 550.
                _data.OriginalCommitment = value;
                OnPropertyChanged("OriginalCommitment");
            }
        }

        /// <summary>Gets or sets the PendingCommitmentChangs</summary>
        public double PendingCommitmentChangs
        {
            get
            {
                return _data.PendingCommitmentChangs;
            }
            set
            {
                // The notification name keeps the property's exact spelling,
                // PendingCommitmentChangs, so a listener matching on any other spelling never sees
                // it.
                _data.PendingCommitmentChangs = value;
                OnPropertyChanged("PendingCommitmentChangs");
            }
        }

        /// <summary>Gets or sets the ApprovedCommitmentChngs</summary>
        public double ApprovedCommitmentChngs
        {
            get
            {
                return _data.ApprovedCommitmentChngs;
            }
            set
            {
                // This name is shortened differently from PendingCommitmentChangs, and the
                // notification uses this spelling too.
                _data.ApprovedCommitmentChngs = value;
                OnPropertyChanged("ApprovedCommitmentChngs");
            }
        }

        /// <summary>Gets or sets the RevisedCommitment</summary>
        public double RevisedCommitment
        {
            get
            {
                return _data.RevisedCommitment;
            }
            set
            {
                // Returns whatever was last assigned, regardless of the OriginalCommitment and
                // change fields.
                _data.RevisedCommitment = value;
                OnPropertyChanged("RevisedCommitment");
            }
        }

        /// <summary>Gets or sets the CommitmentInvoiced</summary>
        public double CommitmentInvoiced
        {
            get
            {
                return _data.CommitmentInvoiced;
            }
            set
            {
                // Stored separately from the commitment amounts and never compared with
                // RevisedCommitment, so it may exceed the commitment.
                _data.CommitmentInvoiced = value;
                OnPropertyChanged("CommitmentInvoiced");
            }
        }

        /// <summary>Gets or sets the JTDCost</summary>
        public double JTDCost
        {
            get
            {
                return _data.JTDCost;
            }
            set
            {
                // Each period bucket, JTD, YTD, QTD, MTD, LM, NM, WTD and LW, is its own stored
                // double. Setting MTDCost to 50 through this class does not change YTDCost or
                // JTDCost, so callers posting an amount must update every bucket it belongs to.
                _data.JTDCost = value;
                OnPropertyChanged("JTDCost");
            }
        }

        /// <summary>Gets or sets the YTDCost</summary>
        public double YTDCost
        {
            get
            {
                return _data.YTDCost;
            }
            set
            {
                // Setting YTDCost below MTDCost is accepted, because no bucket is compared against
                // another.
                _data.YTDCost = value;
                OnPropertyChanged("YTDCost");
            }
        }

        /// <summary>Gets or sets the QTDCost</summary>
        public double QTDCost
        {
            get
            {
                return _data.QTDCost;
            }
            set
            {
                _data.QTDCost = value;
                OnPropertyChanged("QTDCost");
            }
        }

        /// <summary>Gets or sets the MTDCost</summary>
        public double MTDCost
        {
            get
            {
                return _data.MTDCost;
            }
            set
            {
                _data.MTDCost = value;
                OnPropertyChanged("MTDCost");
            }
        }

        /// <summary>Gets or sets the LMCost</summary>
        public double LMCost
        {
            get
            {
                return _data.LMCost;
            }
            set
            {
                // No code here shifts amounts between MTD, LM and NM; such moves happen only when
                // callers use these setters.
                _data.LMCost = value;
                OnPropertyChanged("LMCost");
            }
        }

        /// <summary>Gets or sets the NMCost</summary>
        public double NMCost
        {
            get
            {
                return _data.NMCost;
            }
            set
            {
                _data.NMCost = value;
                OnPropertyChanged("NMCost");
            }
        }

        /// <summary>Gets or sets the WTDCost</summary>
        public double WTDCost
        {
            get
            {
                return _data.WTDCost;
            }
            set
            {
                // WTD and LW stand beside MTD and LM as separate values, and nothing here rolls
                // one into another.
                _data.WTDCost = value;
                OnPropertyChanged("WTDCost");
            }
        }

        /// <summary>Gets or sets the LWCost</summary>
        public double LWCost
        {
            get
            {
                return _data.LWCost;
            }
            set
            {
                _data.LWCost = value;
                OnPropertyChanged("LWCost");
            }
        }

        /// <summary>Gets or sets the TaxonJTDCost</summary>
        public double TaxonJTDCost
        {
            get
            {
                return _data.TaxonJTDCost;
            }
            set
            {
                // The Taxon cost fields are a second set of the same eight buckets. They are not
                // computed from the plain cost fields, so JTDCost and TaxonJTDCost can hold
                // unrelated values.
                _data.TaxonJTDCost = value;
                OnPropertyChanged("TaxonJTDCost");
            }
        }

        /// <summary>Gets or sets the TaxonYTDCost</summary>
        public double TaxonYTDCost
        {
            get
            {
                return _data.TaxonYTDCost;
            }
            set
            {
                _data.TaxonYTDCost = value;
                OnPropertyChanged("TaxonYTDCost");
            }
        }

        /// <summary>Gets or sets the TaxonQTDCost</summary>
        public double TaxonQTDCost
        {
            get
            {
                return _data.TaxonQTDCost;
            }
            set
            {
                _data.TaxonQTDCost = value;
                OnPropertyChanged("TaxonQTDCost");
            }
        }

        /// <summary>Gets or sets the TaxonMTDCost</summary>
        public double TaxonMTDCost
        {
            get
            {
                return _data.TaxonMTDCost;
            }
            set
            {
                _data.TaxonMTDCost = value;
                OnPropertyChanged("TaxonMTDCost");
            }
        }

        /// <summary>Gets or sets the TaxonLMCost</summary>
        public double TaxonLMCost
        {
            get
            {
                return _data.TaxonLMCost;
            }
            set
            {
                _data.TaxonLMCost = value;
                OnPropertyChanged("TaxonLMCost");
            }
        }

        /// <summary>Gets or sets the TaxonNMCost</summary>
        public double TaxonNMCost
        {
            get
            {
                return _data.TaxonNMCost;
            }
            set
            {
                _data.TaxonNMCost = value;
                OnPropertyChanged("TaxonNMCost");
            }
        }

        /// <summary>Gets or sets the TaxonWTDCost</summary>
        public double TaxonWTDCost
        {
            get
            {
                return _data.TaxonWTDCost;
            }
            set
            {
                _data.TaxonWTDCost = value;
                OnPropertyChanged("TaxonWTDCost");
            }
        }

        /// <summary>Gets or sets the TaxonLWCost</summary>
        public double TaxonLWCost
        {
            get
            {
                return _data.TaxonLWCost;
            }
            set
            {
                _data.TaxonLWCost = value;
                OnPropertyChanged("TaxonLWCost");
            }
        }

        /// <summary>Gets or sets the JTDUnits</summary>
        public double JTDUnits
        {
            get
            {
                return _data.JTDUnits;
            }
            set
            {
                // Unit buckets repeat the eight periods for quantities, and none is derived from a
                // cost field or from CostUnitDescription.
                _data.JTDUnits = value;
                OnPropertyChanged("JTDUnits");
            }
        }

        /// <summary>Gets or sets the YTDUnits</summary>
        public double YTDUnits
        {
            get
            {
                return _data.YTDUnits;
            }
            set
            {
                // Units can be set without any cost, and a cost without units; no unit cost is
                // computed from the pair.
                _data.YTDUnits = value;
                OnPropertyChanged("YTDUnits");
            }
        }

        /// <summary>Gets or sets the QTDUnits</summary>
        public double QTDUnits
        {
            get
            {
                return _data.QTDUnits;
            }
            set
            {
                _data.QTDUnits = value;
                OnPropertyChanged("QTDUnits");
            }
        }

        /// <summary>Gets or sets the MTDUnits</summary>
        public double MTDUnits
        {
            get
            {
                return _data.MTDUnits;
            }
            set
            {
                // Amounts are doubles, so fractional units such as 2.5 are kept, and sums built
                // from these fields carry binary floating-point rounding.
                _data.MTDUnits = value;
                OnPropertyChanged("MTDUnits");
            }
        }

        /// <summary>Gets or sets the LMUnits</summary>
        public double LMUnits
        {
            get
            {
                return _data.LMUnits;
            }
            set
            {
                _data.LMUnits = value;
                OnPropertyChanged("LMUnits");
            }
        }

        /// <summary>Gets or sets the NMUnits</summary>
        public double NMUnits
        {
            get
            {
                return _data.NMUnits;
            }
            set
            {
                _data.NMUnits = value;
                OnPropertyChanged("NMUnits");
            }
        }

        /// <summary>Gets or sets the WTDUnits</summary>
        public double WTDUnits
        {
            get
            {
                return _data.WTDUnits;
            }
            set
            {
                _data.WTDUnits = value;
                OnPropertyChanged("WTDUnits");
            }
        }

        /// <summary>Gets or sets the LWUnits</summary>
        public double LWUnits
        {
            get
            {
                return _data.LWUnits;
            }
            set
            {
                _data.LWUnits = value;
                OnPropertyChanged("LWUnits");
            }
        }

        /// <summary>Gets or sets the JTDDollarsPaid</summary>
        public double JTDDollarsPaid
        {
            get
            {
                return _data.JTDDollarsPaid;
            }
            set
            {
                // Paid amounts are a separate set of the eight buckets and are independent of the
                // cost buckets; setting JTDCost leaves JTDDollarsPaid untouched.
                _data.JTDDollarsPaid = value;
                OnPropertyChanged("JTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the YTDDollarsPaid</summary>
        public double YTDDollarsPaid
        {
            get
            {
                return _data.YTDDollarsPaid;
            }
            set
            {
                _data.YTDDollarsPaid = value;
                OnPropertyChanged("YTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the QTDDollarsPaid</summary>
        public double QTDDollarsPaid
        {
            get
            {
                return _data.QTDDollarsPaid;
            }
            set
            {
                // No paid bucket is checked against its cost bucket, so a QTDDollarsPaid above
                // QTDCost is stored as given.
                _data.QTDDollarsPaid = value;
                OnPropertyChanged("QTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the MTDDollarsPaid</summary>
        public double MTDDollarsPaid
        {
            get
            {
                return _data.MTDDollarsPaid;
            }
            set
            {
                _data.MTDDollarsPaid = value;
                OnPropertyChanged("MTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the LMDollarsPaid</summary>
        public double LMDollarsPaid
        {
            get
            {
                return _data.LMDollarsPaid;
            }
            set
            {
                _data.LMDollarsPaid = value;
                OnPropertyChanged("LMDollarsPaid");
            }
        }

        /// <summary>Gets or sets the NMDollarsPaid</summary>
        public double NMDollarsPaid
        {
            get
            {
                return _data.NMDollarsPaid;
            }
            set
            {
                _data.NMDollarsPaid = value;
                OnPropertyChanged("NMDollarsPaid");
            }
        }

        /// <summary>Gets or sets the WTDDollarsPaid</summary>
        public double WTDDollarsPaid
        {
            get
            {
                return _data.WTDDollarsPaid;
            }
            set
            {
                // The name is spelled out in full here, unlike its Taxon counterpart below.
                _data.WTDDollarsPaid = value;
                OnPropertyChanged("WTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the LWDollarsPaid</summary>
        public double LWDollarsPaid
        {
            get
            {
                return _data.LWDollarsPaid;
            }
            set
            {
                _data.LWDollarsPaid = value;
                OnPropertyChanged("LWDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonJTDDollarsPaid</summary>
        public double TaxonJTDDollarsPaid
        {
            get
            {
                return _data.TaxonJTDDollarsPaid;
            }
            set
            {
                // The last set of eight buckets runs parallel to the plain paid amounts and is not
                // derived from them.
                _data.TaxonJTDDollarsPaid = value;
                OnPropertyChanged("TaxonJTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonYTDDollarsPaid</summary>
        public double TaxonYTDDollarsPaid
        {
            get
            {
                return _data.TaxonYTDDollarsPaid;
            }
            set
            {
                _data.TaxonYTDDollarsPaid = value;
                OnPropertyChanged("TaxonYTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonQTDDollarsPaid</summary>
        public double TaxonQTDDollarsPaid
        {
            get
            {
                return _data.TaxonQTDDollarsPaid;
            }
            set
            {
                _data.TaxonQTDDollarsPaid = value;
                OnPropertyChanged("TaxonQTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonMTDDollarsPaid</summary>
        public double TaxonMTDDollarsPaid
        {
            get
            {
                return _data.TaxonMTDDollarsPaid;
            }
            set
            {
                _data.TaxonMTDDollarsPaid = value;
                OnPropertyChanged("TaxonMTDDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonLMDollarsPaid</summary>
        public double TaxonLMDollarsPaid
        {
            get
            {
                return _data.TaxonLMDollarsPaid;
            }
            set
            {
                // Each Taxon paid value changes only through its own setter, which raises only its
                // own name.
                _data.TaxonLMDollarsPaid = value;
                OnPropertyChanged("TaxonLMDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonNMDollarsPaid</summary>
        public double TaxonNMDollarsPaid
        {
            get
            {
                return _data.TaxonNMDollarsPaid;
            }
            set
            {
                _data.TaxonNMDollarsPaid = value;
                OnPropertyChanged("TaxonNMDollarsPaid");
            }
        }

        /// <summary>Gets or sets the TaxonWTDDollarsPd</summary>
        public double TaxonWTDDollarsPd
        {
            get
            {
                return _data.TaxonWTDDollarsPd;
            }
            set
            {
                // This name ends in DollarsPd, not DollarsPaid, in the property, the struct field
                // and the notification name alike, so code that builds names from the DollarsPaid
                // pattern will miss it.
                _data.TaxonWTDDollarsPd = value;
                OnPropertyChanged("TaxonWTDDollarsPd");
            }
        }

        /// <summary>Gets or sets the TaxonLWDollarsPaid</summary>
        public double TaxonLWDollarsPaid
        {
            get
            {
                return _data.TaxonLWDollarsPaid;
            }
            set
            {
                _data.TaxonLWDollarsPaid = value;
                OnPropertyChanged("TaxonLWDollarsPaid");
            }
        }

        /// <summary>Gets or sets the OperatorStamp</summary>
        public string OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                // No other setter fills in OperatorStamp, so a change to another field does not
                // update it.
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>Gets or sets the DateTimeStamp</summary>
        public override DateTime DateTimeStamp
        {
            // Overrides a member of EntityBase. Unlike the other dates it is a non-nullable
            // DateTime, so a new instance returns default(DateTime), which is DateTime.MinValue,
            // rather than null.
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                // Changed only through this setter; the other setters do not refresh it.
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>Clones itself without any attached EntityRequest wrapper class</summary>
        public JCJobCategory Clone()
        {
            // The new instance comes from the parameterless constructor, so whatever EntityBase
            // sets up during construction applies to the clone; nothing but _data is taken from
            // the source.
            JCJobCategory returnValue = new JCJobCategory();
            // Assigning the struct copies every field at once and bypasses the setters, so no
            // OnPropertyChanged calls occur on either object. Value-type fields are copied, and
            // strings are shared references that cannot be altered in place, so later changes on
            // the clone leave the original untouched, and the reverse.
            returnValue._data = _data;
            // The clone's PrimaryKey matches the original's field by field but is a separate key
            // object.
            return returnValue;
        }

        /// <summary>CRE Data Structure Containing Properties</summary>
        private struct JCJobCategoryData
        {
            /// <summary>
            /// The first four fields back the PrimaryKey parts. In a new struct every string here
            /// is null, every double 0, every bool false and every DateTime? null.
            /// </summary>
            internal string Job;
            internal string Extra;
            internal string CostCode;
            internal string Category;
            internal string Description;
            internal short Status;
            internal short AccumulateAs;
            internal string CostUnitDescription;
            internal string CostAccount;
            internal string ExemptStatus;
            internal bool BoughtOut;
            /// <summary>
            /// The nullable date fields start as null rather than DateTime.MinValue, so an unset
            /// date can be told apart from a set one.
            /// </summary>
            internal DateTime? EstimatedStartDate;
            internal DateTime? EstimatedCompletionDate;
            internal DateTime? RevisedStartDate;
            internal DateTime? RevisedCompletionDate;
            internal DateTime? ActualStartDate;
            internal DateTime? ActualCompletionDate;
            internal DateTime? LastCostUpdate;
            internal double PercentComplete;
            internal DateTime? DatePctCompleteEntered;
            internal double PreviousPercentComplete;
            internal double MscCatAmt1;
            internal double MscCatAmt2;
            internal double MscCatAmt3;
            internal double MscCatAmt4;
            internal double CustomTotal1Total;
            internal double CustomTotal2Total;
            internal double CustomTotal3Total;
            internal double CustomTotal4Total;
            internal double CustomTotal5Total;
            internal double CustomTotal6Total;
            /// <summary>
            /// Estimate, unit and commitment amounts sit together, and none is a computed member,
            /// so the struct holds only what the setters put in.
            /// </summary>
            internal double OriginalEstimate;
            internal double PendingEstimateChanges;
            internal double ApprovedEstimateChanges;
            internal double TotalEstimate;
            internal double OriginalEstimateUnits;
            /// <summary>
            /// The shortened names here match the property names exactly, so the notification names
            /// carry the same shortening.
            /// </summary>
            internal double PendingEstUnitChanges;
            internal double ApprovedEstUnitChanges;
            internal double TotalEstimateUnits;
            internal double OriginalCommitment;
            internal double PendingCommitmentChangs;
            internal double ApprovedCommitmentChngs;
            internal double RevisedCommitment;
            internal double CommitmentInvoiced;
            /// <summary>
            /// Five sets of the same eight period buckets follow, each in the order JTD, YTD, QTD,
            /// MTD, LM, NM, WTD, LW: cost, Taxon cost, units, dollars paid and Taxon dollars paid.
            /// </summary>
            internal double JTDCost;
            internal double YTDCost;
            internal double QTDCost;
            internal double MTDCost;
            internal double LMCost;
            internal double NMCost;
            internal double WTDCost;
            internal double LWCost;
            internal double TaxonJTDCost;
            internal double TaxonYTDCost;
            internal double TaxonQTDCost;
            internal double TaxonMTDCost;
            internal double TaxonLMCost;
            internal double TaxonNMCost;
            internal double TaxonWTDCost;
            internal double TaxonLWCost;
            /// <summary>
            /// The unit fields hold quantities in the same double type as the money fields next to
            /// them.
            /// </summary>
            internal double JTDUnits;
            internal double YTDUnits;
            internal double QTDUnits;
            internal double MTDUnits;
            internal double LMUnits;
            internal double NMUnits;
            internal double WTDUnits;
            internal double LWUnits;
            internal double JTDDollarsPaid;
            internal double YTDDollarsPaid;
            internal double QTDDollarsPaid;
            internal double MTDDollarsPaid;
            internal double LMDollarsPaid;
            internal double NMDollarsPaid;
            internal double WTDDollarsPaid;
            internal double LWDollarsPaid;
            internal double TaxonJTDDollarsPaid;
            internal double TaxonYTDDollarsPaid;
            internal double TaxonQTDDollarsPaid;
            internal double TaxonMTDDollarsPaid;
            internal double TaxonLMDollarsPaid;
            internal double TaxonNMDollarsPaid;
            /// <summary>
            /// The field name keeps the shortened Pd ending, matching its property.
            /// </summary>
            internal double TaxonWTDDollarsPd;
            internal double TaxonLWDollarsPaid;
            internal string OperatorStamp;
            /// <summary>
            /// This is the only non-nullable DateTime in the struct, and it backs the overridden
            /// DateTimeStamp.
            /// </summary>
            internal DateTime DateTimeStamp;
        }
    }
}

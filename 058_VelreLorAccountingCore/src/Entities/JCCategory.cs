/*
 * Models a job cost category record identified by four string parts: job, extra, cost code and
 * category. JCCategoryKey carries that key. JCCategory keeps every value, key parts included, in
 * one large private struct and exposes each through a property whose setter writes the struct
 * field, then passes the property's name to the inherited OnPropertyChanged. Estimate, commitment,
 * cost, unit and payment figures sit side by side as doubles for several periods, and apart from
 * PrimaryKey no property computes its value from another.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Category Key
    /// </summary>
    public class JCCategoryKey
    {
        /// <summary>
        /// First of four [Key] members that together form one composite key. The class has no
        /// Equals override, so two instances with equal parts still compare unequal by reference.
        /// </summary>
        [Key]
        public string Job { get; set; }

        /// <summary>
        /// All four parts are plain strings, so null or empty values are accepted; nothing here
        /// requires every part to be filled.
        /// </summary>
        [Key]
        public string Extra { get; set; }

        [Key]
        public string CostCode { get; set; }

        /// <summary>
        /// Same four parts as JCCategoryListKey, yet the two are distinct types and neither
        /// converts to the other.
        /// </summary>
        [Key]
        public string Category { get; set; }
    }



/// <summary>
/// Category File
/// </summary>
public class JCCategory : EntityBase<JCCategoryKey>
    {
        /// <summary>
        /// Holds every field of the record. As a struct field it starts zeroed: strings are null,
        /// doubles 0, the bool false, the nullable dates null and DateTimeStamp DateTime.MinValue.
        /// </summary>
        private JCCategoryData _data;

        [Key]
        public override JCCategoryKey PrimaryKey
        {
            // Each read returns a new object built from the current parts, so editing the returned
            // key does not touch this entity; it must be assigned back to take effect.
            get
            {
                return new JCCategoryKey()
                {
                    Job = Job,
                    Extra = Extra,
                    CostCode = CostCode,
                    Category = Category,
                };
            }
            // Assigns the four parts in order through their own setters, so five notices fire:
            // Job, Extra, CostCode, Category, then PrimaryKey. A null key throws
            // NullReferenceException before any part is written, since value.Job is read first.
            set
            {
                Job = value.Job;
                Extra = value.Extra;
                CostCode = value.CostCode;
                Category = value.Category;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        public string Job
        {
            get
            {
                return _data.Job;
            }
            // Setting a key part alone changes what PrimaryKey returns but notifies only Job, so
            // listeners watching PrimaryKey see no notice; the same applies to Extra, CostCode and
            // Category.
            set
            {
                _data.Job = value;
                OnPropertyChanged(nameof(Job));
            }
        }

        public string Extra
        {
            get
            {
                return _data.Extra;
            }
            set
            {
                _data.Extra = value;
                OnPropertyChanged(nameof(Extra));
            }
        }

        public string CostCode
        {
            get
            {
                return _data.CostCode;
            }
            // Key parts are stored exactly as given, null included, with no trimming or padding.
            set
            {
                _data.CostCode = value;
                OnPropertyChanged(nameof(CostCode));
            }
        }

        public string Category
        {
            get
            {
                return _data.Category;
            }
            set
            {
                _data.Category = value;
                OnPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Description of Job contrained in Cost Code and Category
        /// </summary>
        public string Description
        {
            // Not part of the key, so changing it leaves PrimaryKey unchanged.
            get
            {
                return _data.Description;
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Blank/0   *1   *2
        /// *Editable only by using Job Cost sub-menu 16
        /// </summary>
        public Int16 Status
        {
            get
            {
                return _data.Status;
            }
            // Any Int16 is stored; the setter neither limits the value to the listed codes nor
            // enforces the editing rule noted above.
            set
            {
                _data.Status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// The six schedule dates are nullable, so each may be left empty. Nothing here checks that
        /// a start date precedes its completion date, or that revised dates follow estimated ones.
        /// </summary>
        public DateTime? EstimatedStartDate
        {
            get
            {
                return _data.EstimatedStartDate;
            }
            set
            {
                _data.EstimatedStartDate = value;
                OnPropertyChanged(nameof(EstimatedStartDate));
            }
        }

        public DateTime? EstimatedCompletionDate
        {
            get
            {
                return _data.EstimatedCompletionDate;
            }
            set
            {
                _data.EstimatedCompletionDate = value;
                OnPropertyChanged(nameof(EstimatedCompletionDate));
            }
        }

        /// <summary>
        /// Revised dates are kept beside the estimated ones, not in their place; setting
        /// RevisedStartDate leaves EstimatedStartDate unchanged.
        /// </summary>
        public DateTime? RevisedStartDate
        {
            get
            {
                return _data.RevisedStartDate;
            }
            set
            {
                _data.RevisedStartDate = value;
                OnPropertyChanged(nameof(RevisedStartDate));
            }
        }

        public DateTime? RevisedCompletionDate
        {
            get
            {
                return _data.RevisedCompletionDate;
            }
            set
            {
                _data.RevisedCompletionDate = value;
                OnPropertyChanged(nameof(RevisedCompletionDate));
            }
        }

        /// <summary>
        /// Actual dates are separate fields as well; no property links them to PercentComplete or
        /// to any cost bucket.
        /// </summary>
        public DateTime? ActualStartDate
        {
            get
            {
                return _data.ActualStartDate;
            }
            set
            {
                _data.ActualStartDate = value;
                OnPropertyChanged(nameof(ActualStartDate));
            }
        }

        public DateTime? ActualCompletionDate
        {
            get
            {
                return _data.ActualCompletionDate;
            }
            set
            {
                _data.ActualCompletionDate = value;
                OnPropertyChanged(nameof(ActualCompletionDate));
            }
        }

        /// <summary>
        /// Not updated automatically when a cost field changes; it holds whatever a caller last
        /// assigned.
        /// </summary>
        public DateTime? LastCostUpdate
        {
            get
            {
                return _data.LastCostUpdate;
            }
            set
            {
                _data.LastCostUpdate = value;
                OnPropertyChanged(nameof(LastCostUpdate));
            }
        }

        /// <summary>
        /// Blank/0=Revenue and costs
        /// *1=Only Costs (no revenue)
        /// *2=Only Revenue (no costs)
        /// </summary>
        public Int16 AccumulateAs
        {
            get
            {
                return _data.AccumulateAs;
            }
            // Stored without checking against the three listed codes, and the cost and revenue
            // fields below keep their values whatever this holds.
            set
            {
                _data.AccumulateAs = value;
                OnPropertyChanged(nameof(AccumulateAs));
            }
        }

        /// <summary>
        /// Plain string with no link to the unit figures; changing it does not rescale
        /// OriginalEstimateUnits or any other unit field.
        /// </summary>
        public string CostUnitDescription
        {
            get
            {
                return _data.CostUnitDescription;
            }
            set
            {
                _data.CostUnitDescription = value;
                OnPropertyChanged(nameof(CostUnitDescription));
            }
        }

        /// <summary>
        /// A plain string; nothing here checks it against any account list.
        /// </summary>
        public string CostAccount
        {
            get
            {
                return _data.CostAccount;
            }
            set
            {
                _data.CostAccount = value;
                OnPropertyChanged(nameof(CostAccount));
            }
        }

        /// <summary>
        /// A string, unlike the Int16 codes Status and AccumulateAs, so its values are not bounded
        /// to a numeric range here.
        /// </summary>
        public string ExemptStatus
        {
            get
            {
                return _data.ExemptStatus;
            }
            set
            {
                _data.ExemptStatus = value;
                OnPropertyChanged(nameof(ExemptStatus));
            }
        }

        /// <summary>
        /// true=Yes  false=no
        /// </summary>
        public bool BoughtOut
        {
            // A plain bool, so it holds only two states and starts false on a new instance.
            get
            {
                return _data.BoughtOut;
            }
            set
            {
                _data.BoughtOut = value;
                OnPropertyChanged(nameof(BoughtOut));
            }
        }

        /// <summary>
        /// The estimate amounts come in four fields, original, pending, approved and total, each
        /// stored independently. Setting OriginalEstimate to 100 and ApprovedEstimateChanges to 20
        /// leaves TotalEstimate at its previous value rather than 120.
        /// </summary>
        public double OriginalEstimate
        {
            get
            {
                return _data.OriginalEstimate;
            }
            set
            {
                _data.OriginalEstimate = value;
                OnPropertyChanged(nameof(OriginalEstimate));
            }
        }

        /// <summary>
        /// Nothing moves an amount from the pending field to the approved one; both are just stored
        /// doubles.
        /// </summary>
        public double PendingEstimateChanges
        {
            get
            {
                return _data.PendingEstimateChanges;
            }
            set
            {
                _data.PendingEstimateChanges = value;
                OnPropertyChanged(nameof(PendingEstimateChanges));
            }
        }

        public double ApprovedEstimateChanges
        {
            get
            {
                return _data.ApprovedEstimateChanges;
            }
            set
            {
                _data.ApprovedEstimateChanges = value;
                OnPropertyChanged(nameof(ApprovedEstimateChanges));
            }
        }

        /// <summary>
        /// A caller who wants the total to match its parts must assign it after changing them.
        /// </summary>
        public double TotalEstimate
        {
            get
            {
                return _data.TotalEstimate;
            }
            set
            {
                _data.TotalEstimate = value;
                OnPropertyChanged(nameof(TotalEstimate));
            }
        }

        /// <summary>
        /// The unit figures follow the same four-field pattern as the amounts above, and they are
        /// likewise not summed into TotalEstimateUnits.
        /// </summary>
        public double OriginalEstimateUnits
        {
            get
            {
                return _data.OriginalEstimateUnits;
            }
            set
            {
                _data.OriginalEstimateUnits = value;
                OnPropertyChanged(nameof(OriginalEstimateUnits));
            }
        }

        public double PendingEstUnitChanges
        {
            get
            {
                return _data.PendingEstUnitChanges;
            }
            set
            {
                _data.PendingEstUnitChanges = value;
                OnPropertyChanged(nameof(PendingEstUnitChanges));
            }
        }

        public double ApprovedEstUnitChanges
        {
            get
            {
                return _data.ApprovedEstUnitChanges;
            }
            set
            {
                _data.ApprovedEstUnitChanges = value;
                OnPropertyChanged(nameof(ApprovedEstUnitChanges));
            }
        }

        public double TotalEstimateUnits
        {
            get
            {
                return _data.TotalEstimateUnits;
            }
            set
            {
                _data.TotalEstimateUnits = value;
                OnPropertyChanged(nameof(TotalEstimateUnits));
            }
        }

        /// <summary>
        /// Commitments follow the same original, pending and approved pattern, with
        /// RevisedCommitment as the stored total; CommitmentInvoiced sits beside them with no link
        /// to any of them.
        /// </summary>
        public double OriginalCommitment
        {
            get
            {
                return _data.OriginalCommitment;
            }
            set
            {
                _data.OriginalCommitment = value;
                OnPropertyChanged(nameof(OriginalCommitment));
            }
        }

        /// <summary>
        /// These two commitment change names are spelled unlike the estimate change fields, so any
        /// code that refers to properties by name must match them exactly.
        /// </summary>
        public double PendingCommitmentChangs
        {
            get
            {
                return _data.PendingCommitmentChangs;
            }
            set
            {
                _data.PendingCommitmentChangs = value;
                OnPropertyChanged(nameof(PendingCommitmentChangs));
            }
        }

        public double ApprovedCommitmentChngs
        {
            get
            {
                return _data.ApprovedCommitmentChngs;
            }
            set
            {
                _data.ApprovedCommitmentChngs = value;
                OnPropertyChanged(nameof(ApprovedCommitmentChngs));
            }
        }

        /// <summary>
        /// Not derived: with OriginalCommitment 500 and ApprovedCommitmentChngs 50, it keeps
        /// whatever value was last assigned, not 550.
        /// </summary>
        public double RevisedCommitment
        {
            get
            {
                return _data.RevisedCommitment;
            }
            set
            {
                _data.RevisedCommitment = value;
                OnPropertyChanged(nameof(RevisedCommitment));
            }
        }

        public double CommitmentInvoiced
        {
            get
            {
                return _data.CommitmentInvoiced;
            }
            set
            {
                _data.CommitmentInvoiced = value;
                OnPropertyChanged(nameof(CommitmentInvoiced));
            }
        }

        /// <summary>
        /// Job to Date Actual Cost (Total Cost)
        /// </summary>
        public double JTDCost
        {
            // The period cost buckets, job, year, quarter, month, last month, next month, work and
            // last week, are separate doubles. Writing one leaves the others as they were, so
            // carrying a month's figure into the year total is up to the caller.
            get
            {
                return _data.JTDCost;
            }
            set
            {
                _data.JTDCost = value;
                OnPropertyChanged(nameof(JTDCost));
            }
        }

        /// <summary>
        /// Year to Date Actual Cost
        /// </summary>
        public double YTDCost
        {
            // Not a sum of QTDCost and MTDCost: with QTDCost 30 and MTDCost 10, YTDCost keeps
            // whatever value was last assigned.
            get
            {
                return _data.YTDCost;
            }
            set
            {
                _data.YTDCost = value;
                OnPropertyChanged(nameof(YTDCost));
            }
        }

        /// <summary>
        /// Quarter to Date Actual Cost
        /// </summary>
        public double QTDCost
        {
            get
            {
                return _data.QTDCost;
            }
            set
            {
                _data.QTDCost = value;
                OnPropertyChanged(nameof(QTDCost));
            }
        }

        /// <summary>
        /// Month to Date Actual Cost
        /// </summary>
        public double MTDCost
        {
            get
            {
                return _data.MTDCost;
            }
            set
            {
                _data.MTDCost = value;
                OnPropertyChanged(nameof(MTDCost));
            }
        }

        /// <summary>
        /// Last Month Actual Cost
        /// </summary>
        public double LMCost
        {
            get
            {
                return _data.LMCost;
            }
            set
            {
                _data.LMCost = value;
                OnPropertyChanged(nameof(LMCost));
            }
        }

        /// <summary>
        /// Next Month Actual Cost
        /// </summary>
        public double NMCost
        {
            // Kept apart from MTDCost and LMCost; no method in this class shifts values between
            // the month buckets, so after a period change each must be reassigned.
            get
            {
                return _data.NMCost;
            }
            set
            {
                _data.NMCost = value;
                OnPropertyChanged(nameof(NMCost));
            }
        }

        /// <summary>
        /// Work to Date Actual Cost - NA for Category
        /// </summary>
        public double WTDCost
        {
            // The setter accepts and stores any value here, as for the other periods; nothing
            // restricts which buckets a category may fill.
            get
            {
                return _data.WTDCost;
            }
            set
            {
                _data.WTDCost = value;
                OnPropertyChanged(nameof(WTDCost));
            }
        }

        /// <summary>
        /// Last Week Actual Cost - NA for Category
        /// </summary>
        public double LWCost
        {
            // Like WTDCost, stored and notified normally; any double is accepted, negatives
            // included.
            get
            {
                return _data.LWCost;
            }
            set
            {
                _data.LWCost = value;
                OnPropertyChanged(nameof(LWCost));
            }
        }

        /// <summary>
        /// Job to Date Taxable Actual Cost
        /// </summary>
        public double TaxonJTDCost
        {
            // Each taxable cost bucket pairs by name with the cost bucket of the same period, yet
            // the two are never compared, so a taxable figure larger than its total is stored as
            // given.
            get
            {
                return _data.TaxonJTDCost;
            }
            set
            {
                _data.TaxonJTDCost = value;
                OnPropertyChanged(nameof(TaxonJTDCost));
            }
        }

        /// <summary>
        /// Year to Date Taxable Actual Cost
        /// </summary>
        public double TaxonYTDCost
        {
            get
            {
                return _data.TaxonYTDCost;
            }
            set
            {
                _data.TaxonYTDCost = value;
                OnPropertyChanged(nameof(TaxonYTDCost));
            }
        }

        /// <summary>
        /// Quarter to Date Taxable Actual Cost
        /// </summary>
        public double TaxonQTDCost
        {
            get
            {
                return _data.TaxonQTDCost;
            }
            set
            {
                _data.TaxonQTDCost = value;
                OnPropertyChanged(nameof(TaxonQTDCost));
            }
        }

        /// <summary>
        /// Month to Date Taxable Actual Cost
        /// </summary>
        public double TaxonMTDCost
        {
            get
            {
                return _data.TaxonMTDCost;
            }
            set
            {
                _data.TaxonMTDCost = value;
                OnPropertyChanged(nameof(TaxonMTDCost));
            }
        }

        /// <summary>
        /// Last Month Taxable Actual Cost
        /// </summary>
        public double TaxonLMCost
        {
            get
            {
                return _data.TaxonLMCost;
            }
            set
            {
                _data.TaxonLMCost = value;
                OnPropertyChanged(nameof(TaxonLMCost));
            }
        }

        /// <summary>
        /// Next Month Taxable Actual Cost
        /// </summary>
        public double TaxonNMCost
        {
            get
            {
                return _data.TaxonNMCost;
            }
            set
            {
                _data.TaxonNMCost = value;
                OnPropertyChanged(nameof(TaxonNMCost));
            }
        }

        /// <summary>
        /// Work to Date Taxable Actual Cost - NA for Category
        /// </summary>
        public double TaxonWTDCost
        {
            get
            {
                return _data.TaxonWTDCost;
            }
            set
            {
                _data.TaxonWTDCost = value;
                OnPropertyChanged(nameof(TaxonWTDCost));
            }
        }

        /// <summary>
        /// Last Week Taxable Actual Cost - NA for Category
        /// </summary>
        public double TaxonLWCost
        {
            get
            {
                return _data.TaxonLWCost;
            }
            set
            {
                _data.TaxonLWCost = value;
                OnPropertyChanged(nameof(TaxonLWCost));
            }
        }

        /// <summary>
        /// Job to Date Actual Units - NA for Category
        /// </summary>
        public double JTDUnits
        {
            // Unit buckets repeat the same eight periods; like the others, they start at 0 and
            // change only when assigned.
            get
            {
                return _data.JTDUnits;
            }
            set
            {
                _data.JTDUnits = value;
                OnPropertyChanged(nameof(JTDUnits));
            }
        }

        /// <summary>
        /// Year to Date Actual Units - NA for Category
        /// </summary>
        public double YTDUnits
        {
            get
            {
                return _data.YTDUnits;
            }
            set
            {
                _data.YTDUnits = value;
                OnPropertyChanged(nameof(YTDUnits));
            }
        }

        /// <summary>
        /// Quarter to Date Actual Units - NA for Category
        /// </summary>
        public double QTDUnits
        {
            get
            {
                return _data.QTDUnits;
            }
            set
            {
                _data.QTDUnits = value;
                OnPropertyChanged(nameof(QTDUnits));
            }
        }

        /// <summary>
        /// Month to Date Actual Units - NA for Category
        /// </summary>
        public double MTDUnits
        {
            get
            {
                return _data.MTDUnits;
            }
            set
            {
                _data.MTDUnits = value;
                OnPropertyChanged(nameof(MTDUnits));
            }
        }

        /// <summary>
        /// Last Month Actual Units - NA for Category
        /// </summary>
        public double LMUnits
        {
            get
            {
                return _data.LMUnits;
            }
            set
            {
                _data.LMUnits = value;
                OnPropertyChanged(nameof(LMUnits));
            }
        }

        /// <summary>
        /// Next Month Actual Units - NA for Category
        /// </summary>
        public double NMUnits
        {
            get
            {
                return _data.NMUnits;
            }
            set
            {
                _data.NMUnits = value;
                OnPropertyChanged(nameof(NMUnits));
            }
        }

        /// <summary>
        /// Work to Date Actual Units
        /// </summary>
        public double WTDUnits
        {
            get
            {
                return _data.WTDUnits;
            }
            set
            {
                _data.WTDUnits = value;
                OnPropertyChanged(nameof(WTDUnits));
            }
        }

        /// <summary>
        /// Last Week Actual Units
        /// </summary>
        public double LWUnits
        {
            get
            {
                return _data.LWUnits;
            }
            set
            {
                _data.LWUnits = value;
                OnPropertyChanged(nameof(LWUnits));
            }
        }

        /// <summary>
        /// Job to Date Dollars Paid
        /// </summary>
        public double JTDDollarsPaid
        {
            // Paid amounts form another eight-period set kept apart from the cost set; assigning a
            // value here changes no cost or commitment figure.
            get
            {
                return _data.JTDDollarsPaid;
            }
            set
            {
                _data.JTDDollarsPaid = value;
                OnPropertyChanged(nameof(JTDDollarsPaid));
            }
        }

        /// <summary>
        /// Year to Date Dollars Paid
        /// </summary>
        public double YTDDollarsPaid
        {
            // Independent of JTDDollarsPaid; a year figure larger than the job figure is stored as
            // given.
            get
            {
                return _data.YTDDollarsPaid;
            }
            set
            {
                _data.YTDDollarsPaid = value;
                OnPropertyChanged(nameof(YTDDollarsPaid));
            }
        }

        /// <summary>
        /// Quarter to Date Dollars Paid
        /// </summary>
        public double QTDDollarsPaid
        {
            get
            {
                return _data.QTDDollarsPaid;
            }
            set
            {
                _data.QTDDollarsPaid = value;
                OnPropertyChanged(nameof(QTDDollarsPaid));
            }
        }

        /// <summary>
        /// Month to Date Dollars Paid
        /// </summary>
        public double MTDDollarsPaid
        {
            get
            {
                return _data.MTDDollarsPaid;
            }
            set
            {
                _data.MTDDollarsPaid = value;
                OnPropertyChanged(nameof(MTDDollarsPaid));
            }
        }

        /// <summary>
        /// Last Month Dollars Paid
        /// </summary>
        public double LMDollarsPaid
        {
            get
            {
                return _data.LMDollarsPaid;
            }
            set
            {
                _data.LMDollarsPaid = value;
                OnPropertyChanged(nameof(LMDollarsPaid));
            }
        }

        /// <summary>
        /// Next Month Dollars Paid
        /// </summary>
        public double NMDollarsPaid
        {
            get
            {
                return _data.NMDollarsPaid;
            }
            set
            {
                _data.NMDollarsPaid = value;
                OnPropertyChanged(nameof(NMDollarsPaid));
            }
        }

        /// <summary>
        /// Work to Date Dollars Paid - NA for Category
        /// </summary>
        public double WTDDollarsPaid
        {
            get
            {
                return _data.WTDDollarsPaid;
            }
            set
            {
                _data.WTDDollarsPaid = value;
                OnPropertyChanged(nameof(WTDDollarsPaid));
            }
        }

        /// <summary>
        /// Last Week Dollars Paid - NA for Category
        /// </summary>
        public double LWDollarsPaid
        {
            // Stored and notified like the other paid buckets; no code here keeps it at zero.
            get
            {
                return _data.LWDollarsPaid;
            }
            set
            {
                _data.LWDollarsPaid = value;
                OnPropertyChanged(nameof(LWDollarsPaid));
            }
        }

        /// <summary>
        /// Job to Date Taxable Dollars Paid
        /// </summary>
        public double TaxonJTDDollarsPaid
        {
            // Taxable paid amounts follow the same periods and, like the taxable cost fields, are
            // not checked against their non-taxable partners.
            get
            {
                return _data.TaxonJTDDollarsPaid;
            }
            set
            {
                _data.TaxonJTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonJTDDollarsPaid));
            }
        }

        /// <summary>
        /// Year to Date Taxable Dollars Paid
        /// </summary>
        public double TaxonYTDDollarsPaid
        {
            get
            {
                return _data.TaxonYTDDollarsPaid;
            }
            set
            {
                _data.TaxonYTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonYTDDollarsPaid));
            }
        }

        /// <summary>
        /// Quarter to Date Taxable Dollars Paid
        /// </summary>
        public double TaxonQTDDollarsPaid
        {
            get
            {
                return _data.TaxonQTDDollarsPaid;
            }
            set
            {
                _data.TaxonQTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonQTDDollarsPaid));
            }
        }

        /// <summary>
        /// Month to Date Taxable Dollars Paid
        /// </summary>
        public double TaxonMTDDollarsPaid
        {
            get
            {
                return _data.TaxonMTDDollarsPaid;
            }
            set
            {
                _data.TaxonMTDDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonMTDDollarsPaid));
            }
        }

        /// <summary>
        /// Last Month Taxable Dollars Paid
        /// </summary>
        public double TaxonLMDollarsPaid
        {
            get
            {
                return _data.TaxonLMDollarsPaid;
            }
            set
            {
                _data.TaxonLMDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonLMDollarsPaid));
            }
        }

        /// <summary>
        /// Next Month Taxable Dollars Paid
        /// </summary>
        public double TaxonNMDollarsPaid
        {
            get
            {
                return _data.TaxonNMDollarsPaid;
            }
            set
            {
                _data.TaxonNMDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonNMDollarsPaid));
            }
        }

        /// <summary>
        /// Work to Date Taxable Dollars Pd - NA for Category
        /// </summary>
        public double TaxonWTDDollarsPd
        {
            // This name's ending differs from the rest of its set, so a search for the DollarsPaid
            // suffix misses it.
            get
            {
                return _data.TaxonWTDDollarsPd;
            }
            set
            {
                _data.TaxonWTDDollarsPd = value;
                OnPropertyChanged(nameof(TaxonWTDDollarsPd));
            }
        }

        /// <summary>
        /// Last Week Taxable Dollars Paid - NA for Category
        /// </summary>
        public double TaxonLWDollarsPaid
        {
            get
            {
                return _data.TaxonLWDollarsPaid;
            }
            set
            {
                _data.TaxonLWDollarsPaid = value;
                OnPropertyChanged(nameof(TaxonLWDollarsPaid));
            }
        }

        /// <summary>
        /// Percent Complete used in Revenue Recognition
        /// </summary>
        public double PercentComplete
        {
            // Stored as a raw double with no range check, and the code does not fix whether 50 or
            // 0.5 means half. Setting it neither copies the old value into PreviousPercentComplete
            // nor stamps DatePctCompleteEntered.
            get
            {
                return _data.PercentComplete;
            }
            set
            {
                _data.PercentComplete = value;
                OnPropertyChanged(nameof(PercentComplete));
            }
        }

        /// <summary>
        /// Nullable and set only by assignment, so it may stay null while PercentComplete holds a
        /// nonzero value.
        /// </summary>
        public DateTime? DatePctCompleteEntered
        {
            get
            {
                return _data.DatePctCompleteEntered;
            }
            set
            {
                _data.DatePctCompleteEntered = value;
                OnPropertyChanged(nameof(DatePctCompleteEntered));
            }
        }

        /// <summary>
        /// A separate stored value; keeping it equal to the prior PercentComplete is left to
        /// whoever assigns both.
        /// </summary>
        public double PreviousPercentComplete
        {
            get
            {
                return _data.PreviousPercentComplete;
            }
            set
            {
                _data.PreviousPercentComplete = value;
                OnPropertyChanged(nameof(PreviousPercentComplete));
            }
        }

        /// <summary>
        /// Misc Category $ Amount #1
        /// </summary>
        public double MscCatAmt1
        {
            // The four numbered amounts share one pattern, and none feeds any other field.
            get
            {
                return _data.MscCatAmt1;
            }
            set
            {
                _data.MscCatAmt1 = value;
                OnPropertyChanged(nameof(MscCatAmt1));
            }
        }

        /// <summary>
        /// Misc Category $ Amount #2
        /// </summary>
        public double MscCatAmt2
        {
            get
            {
                return _data.MscCatAmt2;
            }
            set
            {
                _data.MscCatAmt2 = value;
                OnPropertyChanged(nameof(MscCatAmt2));
            }
        }

        /// <summary>
        /// Misc Category $ Amount #3
        /// </summary>
        public double MscCatAmt3
        {
            get
            {
                return _data.MscCatAmt3;
            }
            set
            {
                _data.MscCatAmt3 = value;
                OnPropertyChanged(nameof(MscCatAmt3));
            }
        }

        /// <summary>
        /// Misc Category $ Amount #4
        /// </summary>
        public double MscCatAmt4
        {
            get
            {
                return _data.MscCatAmt4;
            }
            set
            {
                _data.MscCatAmt4 = value;
                OnPropertyChanged(nameof(MscCatAmt4));
            }
        }

        /// <summary>
        /// Custom Total 1 -Actual Cost
        /// </summary>
        public double CustomTotal1Total
        {
            // Six numbered totals stored as given; nothing here sums the cost buckets into them or
            // limits which of the six a caller fills.
            get
            {
                return _data.CustomTotal1Total;
            }
            set
            {
                _data.CustomTotal1Total = value;
                OnPropertyChanged(nameof(CustomTotal1Total));
            }
        }

        /// <summary>
        /// Custom Total 2 -Actual Cost
        /// </summary>
        public double CustomTotal2Total
        {
            get
            {
                return _data.CustomTotal2Total;
            }
            set
            {
                _data.CustomTotal2Total = value;
                OnPropertyChanged(nameof(CustomTotal2Total));
            }
        }

        /// <summary>
        /// Custom total 3 - Actual Cost
        /// </summary>
        public double CustomTotal3Total
        {
            get
            {
                return _data.CustomTotal3Total;
            }
            set
            {
                _data.CustomTotal3Total = value;
                OnPropertyChanged(nameof(CustomTotal3Total));
            }
        }

        /// <summary>
        /// Custom Total 4 - Actual Cost
        /// </summary>
        public double CustomTotal4Total
        {
            get
            {
                return _data.CustomTotal4Total;
            }
            set
            {
                _data.CustomTotal4Total = value;
                OnPropertyChanged(nameof(CustomTotal4Total));
            }
        }

        /// <summary>
        /// Custom Total 5 - Actual Cost
        /// </summary>
        public double CustomTotal5Total
        {
            get
            {
                return _data.CustomTotal5Total;
            }
            set
            {
                _data.CustomTotal5Total = value;
                OnPropertyChanged(nameof(CustomTotal5Total));
            }
        }

        /// <summary>
        /// Custom Total 6 - Actual Cost
        /// </summary>
        public double CustomTotal6Total
        {
            get
            {
                return _data.CustomTotal6Total;
            }
            set
            {
                _data.CustomTotal6Total = value;
                OnPropertyChanged(nameof(CustomTotal6Total));
            }
        }

        /// <summary>
        /// Operator ID
        /// </summary>
        public string OperatorStamp
        {
            // Plain string, not filled in automatically on any write; a new instance holds null
            // here.
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        /// <summary>
        /// Date/Time of creation
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // Overrides the base member so the value lives in _data; as a non-nullable DateTime,
            // it reads DateTime.MinValue until assigned.
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Private nested struct with one field per property, in the same order as the properties.
        /// Because _data is a field rather than a property, assignments such as _data.Job = value
        /// change it in place instead of changing a copy.
        /// </summary>
        private struct JCCategoryData
        {
            internal string Job;
            internal string Extra;
            internal string CostCode;
            internal string Category;
            internal string Description;
            internal Int16 Status;
            internal DateTime? EstimatedStartDate;
            internal DateTime? EstimatedCompletionDate;
            internal DateTime? RevisedStartDate;
            internal DateTime? RevisedCompletionDate;
            internal DateTime? ActualStartDate;
            internal DateTime? ActualCompletionDate;
            internal DateTime? LastCostUpdate;
            internal Int16 AccumulateAs;
            internal string CostUnitDescription;
            internal string CostAccount;
            internal string ExemptStatus;
            internal bool BoughtOut;
            internal double OriginalEstimate;
            internal double PendingEstimateChanges;
            internal double ApprovedEstimateChanges;
            internal double TotalEstimate;
            internal double OriginalEstimateUnits;
            internal double PendingEstUnitChanges;
            internal double ApprovedEstUnitChanges;
            internal double TotalEstimateUnits;
            internal double OriginalCommitment;
            internal double PendingCommitmentChangs;
            internal double ApprovedCommitmentChngs;
            internal double RevisedCommitment;
            internal double CommitmentInvoiced;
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
            internal double TaxonWTDDollarsPd;
            internal double TaxonLWDollarsPaid;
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
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}

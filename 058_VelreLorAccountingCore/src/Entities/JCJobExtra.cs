/*
 * Holds one wide record as a mutable entity: every value lives in a single private struct, and
 * each public property reads that struct or, on write, stores the value and then calls the
 * inherited OnPropertyChanged with the property's name. The composite key is not stored on its
 * own. PrimaryKey builds it from Job and Extra on read and splits it back into them on write.
 * Totals that look derived from other fields are plain stored doubles, and nothing here computes,
 * validates or rounds them, so the code that fills the record must supply consistent values. Clone
 * copies the whole struct in one assignment, which duplicates every number, bool and date but
 * leaves both objects sharing the same Links list.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Job extra info
    /// </summary>
    public class JCJobExtra : EntityBaseNotesAndAttachments<JCJobExtraKey>
    {
        /// <summary>
        /// _data holds every value the entity exposes, and the properties below are thin views over
        /// it. Because the field is a struct rather than a reference, one assignment copies the
        /// whole record, and Clone relies on that. Until something assigns a member, it keeps its
        /// type's default: zero for numbers, false for the bool, null for strings, nullable dates
        /// and Links, and DateTime.MinValue for DateTimeStamp.
        /// </summary>
        private JCJobExtraData _data;

        /// <summary>
        /// The type is private and nested, so only this class can name it or reach its fields, and
        /// the internal modifier on the members grants no wider access than that. Copying a value
        /// of this struct copies every field at once. The string and ArrayList members are
        /// references, though, so a copy shares those objects instead of duplicating them.
        /// </summary>
        private struct JCJobExtraData
        {
            /// <summary>
            /// Job and Extra together make up the composite key. PrimaryKey reads and writes these
            /// two fields through their properties and keeps no key object of its own, so the key
            /// cannot drift out of step with them.
            /// </summary>
            internal string Job;
            internal string Extra;
            /// <summary>
            /// Description and the address fields below are free text. Nothing in this class checks
            /// their length, format or nullness, so the setters store null or an empty string
            /// exactly as given.
            /// </summary>
            internal string Description;
            internal string Address1;
            internal string Address2;
            internal string City;
            internal string State;
            /// <summary>
            /// ZIPCode is a string rather than a number, so leading zeros and extended forms are
            /// kept unchanged. No pattern is checked.
            /// </summary>
            internal string ZIPCode;
            /// <summary>
            /// Status is a short with no enumeration or range check here. Any value from
            /// short.MinValue to short.MaxValue is accepted, and this class gives it no meaning.
            /// </summary>
            internal short Status;
            /// <summary>
            /// The exemption flag sits beside the finance-charge type, percentage and flat rate,
            /// but nothing here ties them together. Setting the flag to true leaves the other three
            /// unchanged, so readers must check the flag themselves.
            /// </summary>
            internal bool ExemptfromFinanceCharg;
            /// <summary>
            /// Like Status, FinanceChargeType is an unchecked short. The class keeps both a
            /// percentage and a flat rate whatever value the type holds.
            /// </summary>
            internal short FinanceChargeType;
            internal double FinanceChargePercentage;
            internal double FinanceChargeFlatRate;
            /// <summary>
            /// The dates from here to LastCostUpdate are DateTime?, so a missing date is null
            /// rather than a sentinel value. DateTimeStamp further down differs: it is a plain
            /// DateTime and reads as DateTime.MinValue when never set. No order between start and
            /// completion dates is enforced, so an actual completion earlier than the actual start
            /// is stored as given.
            /// </summary>
            internal DateTime? EstimatedStartDate;
            internal DateTime? EstimatedCompDate;
            internal DateTime? RevisedStartDate;
            internal DateTime? RevisedCompDate;
            internal DateTime? ActualStartDate;
            internal DateTime? ActualCompleteDate;
            internal DateTime? LastCostUpdate;
            /// <summary>
            /// Contract and Item are plain strings. This class holds no link from them to any other
            /// record.
            /// </summary>
            internal string Contract;
            internal string Item;
            /// <summary>
            /// Money amounts and unit counts are all double, which is binary floating point, so 0.1
            /// + 0.2 yields 0.30000000000000004 rather than exactly 0.3. This class does no
            /// arithmetic on these values and never rounds them, so any rounding falls to the
            /// caller.
            /// </summary>
            internal double OriginalContractAmount;
            internal double PotentialContractChangs;
            internal double SubmittedContractChangs;
            internal double VerbalOkayContrctChngs;
            /// <summary>
            /// The AprvdContractChgs amounts come in a family of prefixed buckets (JTD, YTD, QTD,
            /// MTD, LM, NM), and each bucket is an independent field. The class never rolls one
            /// bucket into another, so assigning MTDAprvdContractChgs leaves JTDAprvdContractChgs
            /// and YTDAprvdContractChgs untouched.
            /// </summary>
            internal double JTDAprvdContractChgs;
            /// <summary>
            /// RevisedContractAmount is stored, not computed. With OriginalContractAmount at 1000
            /// and JTDAprvdContractChgs at 200, RevisedContractAmount still returns whatever was
            /// last assigned to it (0 on a fresh instance). Nothing here recalculates it from the
            /// other two.
            /// </summary>
            internal double RevisedContractAmount;
            internal double YTDAprvdContractChgs;
            internal double QTDAprvdContractChgs;
            internal double MTDAprvdContractChgs;
            internal double LMAprvdContractChgs;
            internal double NMAprvdContractChgs;
            /// <summary>
            /// The WorkBilled, RetainageHeld, Payments and Adjustment groups repeat the same six
            /// prefixes used by the contract changes. Each is an independent double, and no total
            /// across the prefixes is derived.
            /// </summary>
            internal double JTDWorkBilled;
            internal double YTDWorkBilled;
            internal double QTDWorkBilled;
            internal double MTDWorkBilled;
            internal double LMWorkBilled;
            internal double NMWorkBilled;
            internal double JTDRetainageHeld;
            internal double YTDRetainageHeld;
            internal double QTDRetainageHeld;
            internal double MTDRetainageHeld;
            internal double LMRetainageHeld;
            internal double NMRetainageHeld;
            internal double JTDPayments;
            internal double YTDPayments;
            internal double QTDPayments;
            internal double MTDPayments;
            internal double LMPayments;
            internal double NMPayments;
            internal double JTDAdjustment;
            internal double YTDAdjustment;
            internal double QTDAdjustment;
            internal double MTDAdjustment;
            internal double LMAdjustment;
            internal double NMAdjustment;
            /// <summary>
            /// BillingBalance is stored independently of the billed, retainage, payment and
            /// adjustment amounts above. Assigning any of those fires only that property's own
            /// notification and leaves BillingBalance as it was.
            /// </summary>
            internal double BillingBalance;
            /// <summary>
            /// LastDraw is kept as a string, not as a number. If it is ever sorted as text, ordinal
            /// comparison puts "10" before "9".
            /// </summary>
            internal string LastDraw;
            /// <summary>
            /// The estimate fields follow the same shape as the contract fields: an original
            /// figure, pending changes, prefixed AprvdEstimateChgs buckets and TotalEstimate. All
            /// of them are separate stored doubles.
            /// </summary>
            internal double OriginalEstimate;
            internal double PendingEstimateChanges;
            internal double JTDAprvdEstimateChgs;
            /// <summary>
            /// TotalEstimate is not recomputed from OriginalEstimate and the change buckets. With
            /// OriginalEstimate at 500 and JTDAprvdEstimateChgs at 50, TotalEstimate still returns
            /// its last assigned value, not 550.
            /// </summary>
            internal double TotalEstimate;
            internal double YTDAprvdEstimateChgs;
            internal double QTDAprvdEstimateChgs;
            internal double MTDAprvdEstimateChgs;
            internal double LMAprvdEstimateChgs;
            internal double NMAprvdEstimateChgs;
            /// <summary>
            /// The commitment fields have no period buckets. OriginalCommitment,
            /// PendingCommitmentChangs, ApprovedCommitmentChngs, RevisedCommitment and
            /// CommitmentInvoiced are each assigned separately.
            /// </summary>
            internal double OriginalCommitment;
            internal double PendingCommitmentChangs;
            internal double ApprovedCommitmentChngs;
            /// <summary>
            /// RevisedCommitment is a separate stored double. Assigning OriginalCommitment or
            /// ApprovedCommitmentChngs never changes it.
            /// </summary>
            internal double RevisedCommitment;
            internal double CommitmentInvoiced;
            /// <summary>
            /// The Cost group adds WTD and LW buckets to the six prefixes used elsewhere. Each Cost
            /// bucket has a matching TaxonX field, which is likewise stored rather than derived.
            /// </summary>
            internal double JTDCost;
            internal double YTDCost;
            internal double QTDCost;
            internal double MTDCost;
            internal double LMCost;
            internal double NMCost;
            /// <summary>
            /// WTD and LW buckets appear only in the cost, DollarsPaid and category-cost families.
            /// The contract-change, billing, retainage, payment and adjustment families have no
            /// such buckets.
            /// </summary>
            internal double WTDCost;
            internal double LWCost;
            /// <summary>
            /// Each TaxonXCost field holds its own figure for its bucket. Nothing here adds it to
            /// the matching Cost field, so a report that wants the two combined must sum the pair
            /// itself.
            /// </summary>
            internal double TaxonJTDCost;
            internal double TaxonYTDCost;
            internal double TaxonQTDCost;
            internal double TaxonMTDCost;
            internal double TaxonLMCost;
            internal double TaxonNMCost;
            internal double TaxonWTDCost;
            internal double TaxonLWCost;
            /// <summary>
            /// DollarsPaid mirrors Cost bucket for bucket, with the six prefixes plus WTD and LW,
            /// and it has its own TaxonXDollarsPaid companions.
            /// </summary>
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
            /// This field ends in Pd where its siblings end in Paid. The property and its
            /// notification string use the same spelling, so any code that binds by name must use
            /// TaxonWTDDollarsPd.
            /// </summary>
            internal double TaxonWTDDollarsPd;
            internal double TaxonLWDollarsPaid;
            /// <summary>
            /// TotalTaxAmount is stored on its own and is not the sum of the Taxon fields above.
            /// Assigning any of those leaves it unchanged.
            /// </summary>
            internal double TotalTaxAmount;
            /// <summary>
            /// The Total...Estimate fields split an estimate into labor, material, subcontract,
            /// equipment, overhead and other. Only labor and equipment carry unit counts. Nothing
            /// checks that the categories add up to TotalEstimate.
            /// </summary>
            internal double TotalLaborEstimate;
            internal double TotalLaborUnitsEst;
            internal double TotalMaterialEstimate;
            internal double TotalSubcontractEst;
            internal double TotalEquipmentEstimate;
            internal double TotalEquipmentUnitsEst;
            internal double TotalOverheadEstimate;
            internal double TotalOtherEstimate;
            /// <summary>
            /// The commitment totals by category use the same six categories as the estimates but
            /// carry no unit counts. Nothing ties their sum to RevisedCommitment.
            /// </summary>
            internal double TotalLaborCommitment;
            internal double TotalMaterialCommitment;
            internal double TotalSubCommitment;
            internal double TotalEquipmentCommitmnt;
            internal double TotalOverheadCommitment;
            internal double TotalOtherCommitment;
            /// <summary>
            /// These abbreviated CommitmentInvoiced fields break the invoiced amount out by the
            /// same six categories. They are not summed into CommitmentInvoiced, and that field is
            /// not spread across them.
            /// </summary>
            internal double CommitmentInvoicdLabr;
            internal double CommitmentInvcedMatrl;
            internal double CommitmentInvoicedSub;
            internal double CommitmentInvcdEqpmnt;
            internal double CommitmentInvcedOvrhd;
            internal double CommitmentInvoicdOthr;
            /// <summary>
            /// The category cost breakdown repeats for JTD, MTD, LM and NM, each with labor and
            /// equipment unit counts. YTD and QTD have no per-category fields here.
            /// </summary>
            internal double JTDLaborCost;
            internal double JTDLaborUnits;
            internal double JTDMaterialCost;
            internal double JTDSubcontractCost;
            internal double JTDEquipmentCost;
            internal double JTDEquipmentUnits;
            internal double JTDOverheadCost;
            internal double JTDOtherCost;
            internal double MTDLaborCost;
            internal double MTDLaborUnits;
            internal double MTDMaterialCost;
            internal double MTDSubcontractCost;
            internal double MTDEquipmentCost;
            internal double MTDEquipmentUnits;
            internal double MTDOverheadCost;
            internal double MTDOtherCost;
            internal double LMLaborCost;
            internal double LMLaborUnits;
            internal double LMMaterialCost;
            internal double LMSubcontractCost;
            internal double LMEquipmentCost;
            internal double LMEquipmentUnits;
            internal double LMOverheadCost;
            internal double LMOtherCost;
            internal double NMLaborCost;
            internal double NMLaborUnits;
            internal double NMMaterialCost;
            internal double NMSubcontractCost;
            internal double NMEquipmentCost;
            internal double NMEquipmentUnits;
            internal double NMOverheadCost;
            internal double NMOtherCost;
            /// <summary>
            /// The WTD breakdown covers only labor and equipment, as cost and units. There is no
            /// WTD material, subcontract, overhead or other field.
            /// </summary>
            internal double WTDLaborCost;
            internal double WTDLaborUnits;
            internal double WTDEquipmentCost;
            internal double WTDEquipmentUnits;
            /// <summary>
            /// Per-category DollarsPaid values exist only for the JTD prefix and carry no unit
            /// counts.
            /// </summary>
            internal double JTDLaborDollarsPaid;
            internal double JTDMaterialDollarsPaid;
            internal double JTDSubDollarsPaid;
            internal double JTDEquipmentDollarsPd;
            internal double JTDOverheadDollarsPaid;
            internal double JTDOtherDollarsPaid;
            /// <summary>
            /// DateofLastReport is nullable like the schedule dates, so null rather than a sentinel
            /// value means no date.
            /// </summary>
            internal DateTime? DateofLastReport;
            /// <summary>
            /// PercentComplete is an unchecked double. The class neither clamps it nor fixes its
            /// scale, so 0.5 and 50 are both stored as given, and the reader must know which
            /// convention the writer used.
            /// </summary>
            internal double PercentComplete;
            /// <summary>
            /// The Msc and CustomTotal amounts are general-purpose stored doubles. This class
            /// applies no rules to them.
            /// </summary>
            internal double MscExtraAmt1;
            internal double MscExtraAmt2;
            internal double MscExtraAmt3;
            internal double StoredMaterial;
            /// <summary>
            /// CostAtComp, CostToComp and LabHrsToComp are stored, not computed from JTDCost or
            /// TotalEstimate. With JTDCost at 300 and CostAtComp at 1000, CostToComp still holds
            /// its own assigned value rather than 700.
            /// </summary>
            internal double CostAtComp;
            internal double CostToComp;
            internal double LabHrsToComp;
            internal double MscCCAmt5;
            internal double MscCCAmt6;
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
            /// OperatorStamp and DateTimeStamp are plain fields. Nothing in this class fills them
            /// in when other properties change.
            /// </summary>
            internal string OperatorStamp;
            /// <summary>
            /// DateTimeStamp is the only non-nullable date, so a record whose stamp was never set
            /// reads DateTime.MinValue rather than null.
            /// </summary>
            internal DateTime DateTimeStamp;
            internal string Notes;
            /// <summary>
            /// Links is an untyped ArrayList reference, and the struct holds only the reference. A
            /// clone, and any caller that passed the list in, share the same list object with this
            /// entity.
            /// </summary>
            internal ArrayList Links;
        }

        /// <summary>
        /// Return/set primary key
        /// </summary>
        public override JCJobExtraKey PrimaryKey
        {
            // Builds a fresh JCJobExtraKey from the current Job and Extra on every read, so
            // changing the members of the returned key does not change this entity. To apply a
            // different key, assign PrimaryKey.
            get { return new JCJobExtraKey { Job = Job, Extra = Extra}; }
            // Splits the key into Job and Extra through their own setters, so one assignment calls
            // OnPropertyChanged three times, in order: Job, Extra, then PrimaryKey. During the Job
            // call, Extra still holds its old value, so anything that reads PrimaryKey at that
            // point sees the new Job paired with the old Extra.
            set 
            { 
                Job = value.Job;
                Extra = value.Extra;
                // Called last, after both parts are stored, so code run for PrimaryKey finds both
                // new key parts in place.
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Return/set Job
        /// </summary>
        public string Job
        {
            // Each getter returns the struct field directly. Strings and the Links list come back
            // as references, while numbers, bools and dates come back as values.
            get { return _data.Job; }
            // Every setter follows this shape: store the value first, then call OnPropertyChanged
            // with the property's name, so code run by that call reads back the new value. There
            // is no equality check, so assigning the same value again still calls
            // OnPropertyChanged. There is no validation either.
            set { _data.Job = value; OnPropertyChanged("Job"); }
        }

        /// <summary>
        /// Return/set Extra
        /// </summary>
        public string Extra
        {
            get { return _data.Extra; }
            // The literal passed to OnPropertyChanged must match the property name exactly. If a
            // property is renamed without its string, the notification will name a property that
            // no longer exists.
            set { _data.Extra = value; OnPropertyChanged("Extra"); }
        }

        /// <summary>
        /// Return/set Description
        /// </summary>
        public string Description
        {
            get { return _data.Description; }
            // Null is stored as given. The getter returns null in that case, not an empty string.
            set { _data.Description = value; OnPropertyChanged("Description"); }
        }

        /// <summary>
        /// Return/set Address1
        /// </summary>
        public string Address1
        {
            get { return _data.Address1; }
            // Both address lines are independent, so Address2 may hold text while Address1 is
            // null.
            set { _data.Address1 = value; OnPropertyChanged("Address1"); }
        }

        /// <summary>
        /// Return/set Address2
        /// </summary>
        public string Address2
        {
            get { return _data.Address2; }
            set { _data.Address2 = value; OnPropertyChanged("Address2"); }
        }

        /// <summary>
        /// Return/set City
        /// </summary>
        public string City
        {
            get { return _data.City; }
            set { _data.City = value; OnPropertyChanged("City"); }
        }

        /// <summary>
        /// Return/set State
        /// </summary>
        public string State
        {
            get { return _data.State; }
            // State is free text, with no fixed length or code list enforced here.
            set { _data.State = value; OnPropertyChanged("State"); }
        }

        /// <summary>
        /// Return/set ZIPCode
        /// </summary>
        public string ZIPCode
        {
            get { return _data.ZIPCode; }
            // The value is not trimmed, so trailing spaces are kept and returned.
            set { _data.ZIPCode = value; OnPropertyChanged("ZIPCode"); }
        }

        /// <summary>
        /// Return/set Status
        /// </summary>
        public short Status
        {
            get { return _data.Status; }
            // Any short is accepted and stored. No range or enumeration check guards Status.
            set { _data.Status = value; OnPropertyChanged("Status"); }
        }

        /// <summary>
        /// Return/set ExemptfromFinanceCharg
        /// </summary>
        public bool ExemptfromFinanceCharg
        {
            get { return _data.ExemptfromFinanceCharg; }
            // Changing the flag calls OnPropertyChanged only for ExemptfromFinanceCharg.
            // FinanceChargeType, FinanceChargePercentage and FinanceChargeFlatRate keep their
            // values.
            set { _data.ExemptfromFinanceCharg = value; OnPropertyChanged("ExemptfromFinanceCharg"); }
        }

        /// <summary>
        /// Return/set FinanceChargeType
        /// </summary>
        public short FinanceChargeType
        {
            get { return _data.FinanceChargeType; }
            // Changing the type does not clear or reset the percentage or the flat rate. Both stay
            // as they were.
            set { _data.FinanceChargeType = value; OnPropertyChanged("FinanceChargeType"); }
        }

        /// <summary>
        /// Return/set FinanceChargePercentage
        /// </summary>
        public double FinanceChargePercentage
        {
            get { return _data.FinanceChargePercentage; }
            // The percentage is stored exactly as passed, with no scale conversion and no range
            // limit, so negative values are accepted.
            set { _data.FinanceChargePercentage = value; OnPropertyChanged("FinanceChargePercentage"); }
        }

        /// <summary>
        /// Return/set FinanceChargeFlatRate
        /// </summary>
        public double FinanceChargeFlatRate
        {
            get { return _data.FinanceChargeFlatRate; }
            // The flat rate is stored even when FinanceChargeType or the exemption flag would seem
            // to make it irrelevant.
            set { _data.FinanceChargeFlatRate = value; OnPropertyChanged("FinanceChargeFlatRate"); }
        }

        /// <summary>
        /// Return/set EstimatedStartDate
        /// </summary>
        public DateTime? EstimatedStartDate
        {
            get { return _data.EstimatedStartDate; }
            // Accepts null to clear the date. A nullable DateTime is a value type, so later
            // changes to the caller's variable do not reach the stored copy.
            set { _data.EstimatedStartDate = value; OnPropertyChanged("EstimatedStartDate"); }
        }

        /// <summary>
        /// Return/set EstimatedCompDate
        /// </summary>
        public DateTime? EstimatedCompDate
        {
            get { return _data.EstimatedCompDate; }
            // No check compares this with EstimatedStartDate, so a completion date earlier than
            // the start is stored as given.
            set { _data.EstimatedCompDate = value; OnPropertyChanged("EstimatedCompDate"); }
        }

        /// <summary>
        /// Return/set RevisedStartDate
        /// </summary>
        public DateTime? RevisedStartDate
        {
            get { return _data.RevisedStartDate; }
            // The revised dates do not overwrite the estimated ones. Both pairs are kept side by
            // side.
            set { _data.RevisedStartDate = value; OnPropertyChanged("RevisedStartDate"); }
        }

        /// <summary>
        /// Return/set RevisedCompDate
        /// </summary>
        public DateTime? RevisedCompDate
        {
            get { return _data.RevisedCompDate; }
            // Setting a revised completion date does not set RevisedStartDate. Each date is
            // assigned on its own.
            set { _data.RevisedCompDate = value; OnPropertyChanged("RevisedCompDate"); }
        }

        /// <summary>
        /// Return/set ActualStartDate
        /// </summary>
        public DateTime? ActualStartDate
        {
            get { return _data.ActualStartDate; }
            // Setting ActualStartDate does not touch EstimatedStartDate or RevisedStartDate.
            set { _data.ActualStartDate = value; OnPropertyChanged("ActualStartDate"); }
        }

        /// <summary>
        /// Return/set ActualCompleteDate
        /// </summary>
        public DateTime? ActualCompleteDate
        {
            get { return _data.ActualCompleteDate; }
            // No check compares this with ActualStartDate or with the estimated and revised dates.
            // Any combination, including completion before start, is stored.
            set { _data.ActualCompleteDate = value; OnPropertyChanged("ActualCompleteDate"); }
        }

        /// <summary>
        /// Return/set LastCostUpdate
        /// </summary>
        public DateTime? LastCostUpdate
        {
            get { return _data.LastCostUpdate; }
            // LastCostUpdate is stored as given. Assigning the cost fields below does not refresh
            // it.
            set { _data.LastCostUpdate = value; OnPropertyChanged("LastCostUpdate"); }
        }

        /// <summary>
        /// Return/set Contract
        /// </summary>
        public string Contract
        {
            get { return _data.Contract; }
            // Contract is held as text only. No lookup or existence check is made when it is set.
            set { _data.Contract = value; OnPropertyChanged("Contract"); }
        }

        /// <summary>
        /// Return/set Item
        /// </summary>
        public string Item
        {
            get { return _data.Item; }
            // Item is stored independently of Contract, so an Item may be set while Contract is
            // null.
            set { _data.Item = value; OnPropertyChanged("Item"); }
        }

        /// <summary>
        /// Return/set OriginalContractAmount
        /// </summary>
        public double OriginalContractAmount
        {
            get { return _data.OriginalContractAmount; }
            // Assigning the original amount does not touch RevisedContractAmount or any change
            // bucket. The notification names only OriginalContractAmount.
            set { _data.OriginalContractAmount = value; OnPropertyChanged("OriginalContractAmount"); }
        }

        /// <summary>
        /// Return/set PotentialContractChangs
        /// </summary>
        public double PotentialContractChangs
        {
            get { return _data.PotentialContractChangs; }
            // Potential, submitted and verbal-okay change amounts are separate stored doubles.
            // Moving an amount from one to another means assigning both fields.
            set { _data.PotentialContractChangs = value; OnPropertyChanged("PotentialContractChangs"); }
        }

        /// <summary>
        /// Return/set SubmittedContractChangs
        /// </summary>
        public double SubmittedContractChangs
        {
            get { return _data.SubmittedContractChangs; }
            // Setting SubmittedContractChangs does not reduce PotentialContractChangs.
            set { _data.SubmittedContractChangs = value; OnPropertyChanged("SubmittedContractChangs"); }
        }

        /// <summary>
        /// Return/set VerbalOkayContrctChngs
        /// </summary>
        public double VerbalOkayContrctChngs
        {
            get { return _data.VerbalOkayContrctChngs; }
            // Like the other change amounts, this value is stored only and feeds no calculation in
            // this class.
            set { _data.VerbalOkayContrctChngs = value; OnPropertyChanged("VerbalOkayContrctChngs"); }
        }

        /// <summary>
        /// Return/set JTDAprvdContractChgs
        /// </summary>
        public double JTDAprvdContractChgs
        {
            get { return _data.JTDAprvdContractChgs; }
            // The JTD bucket is not built from the YTD, QTD or MTD buckets. Each one is assigned
            // separately.
            set { _data.JTDAprvdContractChgs = value; OnPropertyChanged("JTDAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set RevisedContractAmount
        /// </summary>
        public double RevisedContractAmount
        {
            get { return _data.RevisedContractAmount; }
            // Assigning RevisedContractAmount updates no other field, and no other setter writes
            // it.
            set { _data.RevisedContractAmount = value; OnPropertyChanged("RevisedContractAmount"); }
        }

        /// <summary>
        /// Return/set YTDAprvdContractChgs
        /// </summary>
        public double YTDAprvdContractChgs
        {
            get { return _data.YTDAprvdContractChgs; }
            // YTD, QTD and MTD are independent, so a YTD value smaller than its MTD value is
            // stored without complaint.
            set { _data.YTDAprvdContractChgs = value; OnPropertyChanged("YTDAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set QTDAprvdContractChgs
        /// </summary>
        public double QTDAprvdContractChgs
        {
            get { return _data.QTDAprvdContractChgs; }
            set { _data.QTDAprvdContractChgs = value; OnPropertyChanged("QTDAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set MTDAprvdContractChgs
        /// </summary>
        public double MTDAprvdContractChgs
        {
            get { return _data.MTDAprvdContractChgs; }
            set { _data.MTDAprvdContractChgs = value; OnPropertyChanged("MTDAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set LMAprvdContractChgs
        /// </summary>
        public double LMAprvdContractChgs
        {
            get { return _data.LMAprvdContractChgs; }
            set { _data.LMAprvdContractChgs = value; OnPropertyChanged("LMAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set NMAprvdContractChgs
        /// </summary>
        public double NMAprvdContractChgs
        {
            get { return _data.NMAprvdContractChgs; }
            set { _data.NMAprvdContractChgs = value; OnPropertyChanged("NMAprvdContractChgs"); }
        }

        /// <summary>
        /// Return/set JTDWorkBilled
        /// </summary>
        public double JTDWorkBilled
        {
            get { return _data.JTDWorkBilled; }
            // The billed amounts are stored only. Nothing here reduces BillingBalance when they
            // change.
            set { _data.JTDWorkBilled = value; OnPropertyChanged("JTDWorkBilled"); }
        }

        /// <summary>
        /// Return/set YTDWorkBilled
        /// </summary>
        public double YTDWorkBilled
        {
            get { return _data.YTDWorkBilled; }
            set { _data.YTDWorkBilled = value; OnPropertyChanged("YTDWorkBilled"); }
        }

        /// <summary>
        /// Return/set QTDWorkBilled
        /// </summary>
        public double QTDWorkBilled
        {
            get { return _data.QTDWorkBilled; }
            set { _data.QTDWorkBilled = value; OnPropertyChanged("QTDWorkBilled"); }
        }

        /// <summary>
        /// Return/set MTDWorkBilled
        /// </summary>
        public double MTDWorkBilled
        {
            get { return _data.MTDWorkBilled; }
            set { _data.MTDWorkBilled = value; OnPropertyChanged("MTDWorkBilled"); }
        }

        /// <summary>
        /// Return/set LMWorkBilled
        /// </summary>
        public double LMWorkBilled
        {
            get { return _data.LMWorkBilled; }
            set { _data.LMWorkBilled = value; OnPropertyChanged("LMWorkBilled"); }
        }

        /// <summary>
        /// Return/set NMWorkBilled
        /// </summary>
        public double NMWorkBilled
        {
            get { return _data.NMWorkBilled; }
            set { _data.NMWorkBilled = value; OnPropertyChanged("NMWorkBilled"); }
        }

        /// <summary>
        /// Return/set JTDRetainageHeld
        /// </summary>
        public double JTDRetainageHeld
        {
            get { return _data.JTDRetainageHeld; }
            // RetainageHeld is not derived from WorkBilled. A retainage larger than the billed
            // amount is accepted.
            set { _data.JTDRetainageHeld = value; OnPropertyChanged("JTDRetainageHeld"); }
        }

        /// <summary>
        /// Return/set YTDRetainageHeld
        /// </summary>
        public double YTDRetainageHeld
        {
            get { return _data.YTDRetainageHeld; }
            set { _data.YTDRetainageHeld = value; OnPropertyChanged("YTDRetainageHeld"); }
        }

        /// <summary>
        /// Return/set QTDRetainageHeld
        /// </summary>
        public double QTDRetainageHeld
        {
            get { return _data.QTDRetainageHeld; }
            set { _data.QTDRetainageHeld = value; OnPropertyChanged("QTDRetainageHeld"); }
        }

        /// <summary>
        /// Return/set MTDRetainageHeld
        /// </summary>
        public double MTDRetainageHeld
        {
            get { return _data.MTDRetainageHeld; }
            set { _data.MTDRetainageHeld = value; OnPropertyChanged("MTDRetainageHeld"); }
        }

        /// <summary>
        /// Return/set LMRetainageHeld
        /// </summary>
        public double LMRetainageHeld
        {
            get { return _data.LMRetainageHeld; }
            set { _data.LMRetainageHeld = value; OnPropertyChanged("LMRetainageHeld"); }
        }

        /// <summary>
        /// Return/set NMRetainageHeld
        /// </summary>
        public double NMRetainageHeld
        {
            get { return _data.NMRetainageHeld; }
            set { _data.NMRetainageHeld = value; OnPropertyChanged("NMRetainageHeld"); }
        }

        /// <summary>
        /// Return/set JTDPayments
        /// </summary>
        public double JTDPayments
        {
            get { return _data.JTDPayments; }
            // Payments are stored separately from BillingBalance, so recording one leaves the
            // balance as it was.
            set { _data.JTDPayments = value; OnPropertyChanged("JTDPayments"); }
        }

        /// <summary>
        /// Return/set YTDPayments
        /// </summary>
        public double YTDPayments
        {
            get { return _data.YTDPayments; }
            set { _data.YTDPayments = value; OnPropertyChanged("YTDPayments"); }
        }

        /// <summary>
        /// Return/set QTDPayments
        /// </summary>
        public double QTDPayments
        {
            get { return _data.QTDPayments; }
            set { _data.QTDPayments = value; OnPropertyChanged("QTDPayments"); }
        }

        /// <summary>
        /// Return/set MTDPayments
        /// </summary>
        public double MTDPayments
        {
            get { return _data.MTDPayments; }
            set { _data.MTDPayments = value; OnPropertyChanged("MTDPayments"); }
        }

        /// <summary>
        /// Return/set LMPayments
        /// </summary>
        public double LMPayments
        {
            get { return _data.LMPayments; }
            set { _data.LMPayments = value; OnPropertyChanged("LMPayments"); }
        }

        /// <summary>
        /// Return/set NMPayments
        /// </summary>
        public double NMPayments
        {
            get { return _data.NMPayments; }
            set { _data.NMPayments = value; OnPropertyChanged("NMPayments"); }
        }

        /// <summary>
        /// Return/set JTDAdjustment
        /// </summary>
        public double JTDAdjustment
        {
            get { return _data.JTDAdjustment; }
            // Adjustments may be negative. The double type and the absence of checks allow any
            // value, including NaN.
            set { _data.JTDAdjustment = value; OnPropertyChanged("JTDAdjustment"); }
        }

        /// <summary>
        /// Return/set YTDAdjustment
        /// </summary>
        public double YTDAdjustment
        {
            get { return _data.YTDAdjustment; }
            set { _data.YTDAdjustment = value; OnPropertyChanged("YTDAdjustment"); }
        }

        /// <summary>
        /// Return/set QTDAdjustment
        /// </summary>
        public double QTDAdjustment
        {
            get { return _data.QTDAdjustment; }
            set { _data.QTDAdjustment = value; OnPropertyChanged("QTDAdjustment"); }
        }

        /// <summary>
        /// Return/set MTDAdjustment
        /// </summary>
        public double MTDAdjustment
        {
            get { return _data.MTDAdjustment; }
            set { _data.MTDAdjustment = value; OnPropertyChanged("MTDAdjustment"); }
        }

        /// <summary>
        /// Return/set LMAdjustment
        /// </summary>
        public double LMAdjustment
        {
            get { return _data.LMAdjustment; }
            set { _data.LMAdjustment = value; OnPropertyChanged("LMAdjustment"); }
        }

        /// <summary>
        /// Return/set NMAdjustment
        /// </summary>
        public double NMAdjustment
        {
            get { return _data.NMAdjustment; }
            set { _data.NMAdjustment = value; OnPropertyChanged("NMAdjustment"); }
        }

        /// <summary>
        /// Return/set BillingBalance
        /// </summary>
        public double BillingBalance
        {
            get { return _data.BillingBalance; }
            // Setting BillingBalance directly is the only way it changes in this class.
            set { _data.BillingBalance = value; OnPropertyChanged("BillingBalance"); }
        }

        /// <summary>
        /// Return/set LastDraw
        /// </summary>
        public string LastDraw
        {
            get { return _data.LastDraw; }
            // The text is stored verbatim, including null.
            set { _data.LastDraw = value; OnPropertyChanged("LastDraw"); }
        }

        /// <summary>
        /// Return/set OriginalEstimate
        /// </summary>
        public double OriginalEstimate
        {
            get { return _data.OriginalEstimate; }
            // OriginalEstimate is independent of TotalEstimate. Assigning one never changes the
            // other.
            set { _data.OriginalEstimate = value; OnPropertyChanged("OriginalEstimate"); }
        }

        /// <summary>
        /// Return/set PendingEstimateChanges
        /// </summary>
        public double PendingEstimateChanges
        {
            get { return _data.PendingEstimateChanges; }
            // Pending changes are not moved into the JTD bucket by anything in this class.
            set { _data.PendingEstimateChanges = value; OnPropertyChanged("PendingEstimateChanges"); }
        }

        /// <summary>
        /// Return/set JTDAprvdEstimateChgs
        /// </summary>
        public double JTDAprvdEstimateChgs
        {
            get { return _data.JTDAprvdEstimateChgs; }
            set { _data.JTDAprvdEstimateChgs = value; OnPropertyChanged("JTDAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set TotalEstimate
        /// </summary>
        public double TotalEstimate
        {
            get { return _data.TotalEstimate; }
            // Assigning TotalEstimate does not update the category estimates below, and they do
            // not update it.
            set { _data.TotalEstimate = value; OnPropertyChanged("TotalEstimate"); }
        }

        /// <summary>
        /// Return/set YTDAprvdEstimateChgs
        /// </summary>
        public double YTDAprvdEstimateChgs
        {
            get { return _data.YTDAprvdEstimateChgs; }
            set { _data.YTDAprvdEstimateChgs = value; OnPropertyChanged("YTDAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set QTDAprvdEstimateChgs
        /// </summary>
        public double QTDAprvdEstimateChgs
        {
            get { return _data.QTDAprvdEstimateChgs; }
            set { _data.QTDAprvdEstimateChgs = value; OnPropertyChanged("QTDAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set MTDAprvdEstimateChgs
        /// </summary>
        public double MTDAprvdEstimateChgs
        {
            get { return _data.MTDAprvdEstimateChgs; }
            set { _data.MTDAprvdEstimateChgs = value; OnPropertyChanged("MTDAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set LMAprvdEstimateChgs
        /// </summary>
        public double LMAprvdEstimateChgs
        {
            get { return _data.LMAprvdEstimateChgs; }
            set { _data.LMAprvdEstimateChgs = value; OnPropertyChanged("LMAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set NMAprvdEstimateChgs
        /// </summary>
        public double NMAprvdEstimateChgs
        {
            get { return _data.NMAprvdEstimateChgs; }
            set { _data.NMAprvdEstimateChgs = value; OnPropertyChanged("NMAprvdEstimateChgs"); }
        }

        /// <summary>
        /// Return/set OriginalCommitment
        /// </summary>
        public double OriginalCommitment
        {
            get { return _data.OriginalCommitment; }
            // OriginalCommitment does not feed RevisedCommitment automatically.
            set { _data.OriginalCommitment = value; OnPropertyChanged("OriginalCommitment"); }
        }

        /// <summary>
        /// Return/set PendingCommitmentChangs
        /// </summary>
        public double PendingCommitmentChangs
        {
            get { return _data.PendingCommitmentChangs; }
            // Pending and approved commitment changes are separate fields. Approval is recorded by
            // assigning ApprovedCommitmentChngs.
            set { _data.PendingCommitmentChangs = value; OnPropertyChanged("PendingCommitmentChangs"); }
        }

        /// <summary>
        /// Return/set ApprovedCommitmentChngs
        /// </summary>
        public double ApprovedCommitmentChngs
        {
            get { return _data.ApprovedCommitmentChngs; }
            // Nothing here reads ApprovedCommitmentChngs to recompute RevisedCommitment.
            set { _data.ApprovedCommitmentChngs = value; OnPropertyChanged("ApprovedCommitmentChngs"); }
        }

        /// <summary>
        /// Return/set RevisedCommitment
        /// </summary>
        public double RevisedCommitment
        {
            get { return _data.RevisedCommitment; }
            // RevisedCommitment is stored as given, whatever the original and approved figures
            // are.
            set { _data.RevisedCommitment = value; OnPropertyChanged("RevisedCommitment"); }
        }

        /// <summary>
        /// Return/set CommitmentInvoiced
        /// </summary>
        public double CommitmentInvoiced
        {
            get { return _data.CommitmentInvoiced; }
            // CommitmentInvoiced is not the sum of the per-category invoiced fields further down.
            set { _data.CommitmentInvoiced = value; OnPropertyChanged("CommitmentInvoiced"); }
        }

        /// <summary>
        /// Return/set JTDCost
        /// </summary>
        public double JTDCost
        {
            get { return _data.JTDCost; }
            // Cost buckets are only stored. Nothing here rolls MTD into YTD or JTD, so each bucket
            // must be assigned separately.
            set { _data.JTDCost = value; OnPropertyChanged("JTDCost"); }
        }

        /// <summary>
        /// Return/set YTDCost
        /// </summary>
        public double YTDCost
        {
            get { return _data.YTDCost; }
            set { _data.YTDCost = value; OnPropertyChanged("YTDCost"); }
        }

        /// <summary>
        /// Return/set QTDCost
        /// </summary>
        public double QTDCost
        {
            get { return _data.QTDCost; }
            set { _data.QTDCost = value; OnPropertyChanged("QTDCost"); }
        }

        /// <summary>
        /// Return/set MTDCost
        /// </summary>
        public double MTDCost
        {
            get { return _data.MTDCost; }
            set { _data.MTDCost = value; OnPropertyChanged("MTDCost"); }
        }

        /// <summary>
        /// Return/set LMCost
        /// </summary>
        public double LMCost
        {
            get { return _data.LMCost; }
            set { _data.LMCost = value; OnPropertyChanged("LMCost"); }
        }

        /// <summary>
        /// Return/set NMCost
        /// </summary>
        public double NMCost
        {
            get { return _data.NMCost; }
            set { _data.NMCost = value; OnPropertyChanged("NMCost"); }
        }

        /// <summary>
        /// Return/set WTDCost
        /// </summary>
        public double WTDCost
        {
            get { return _data.WTDCost; }
            // WTDCost is stored like the other buckets, and nothing in this class resets it.
            set { _data.WTDCost = value; OnPropertyChanged("WTDCost"); }
        }

        /// <summary>
        /// Return/set LWCost
        /// </summary>
        public double LWCost
        {
            get { return _data.LWCost; }
            set { _data.LWCost = value; OnPropertyChanged("LWCost"); }
        }

        /// <summary>
        /// Return/set TaxonJTDCost
        /// </summary>
        public double TaxonJTDCost
        {
            get { return _data.TaxonJTDCost; }
            // The Taxon value for a bucket is not recomputed when that bucket's Cost value
            // changes.
            set { _data.TaxonJTDCost = value; OnPropertyChanged("TaxonJTDCost"); }
        }

        /// <summary>
        /// Return/set TaxonYTDCost
        /// </summary>
        public double TaxonYTDCost
        {
            get { return _data.TaxonYTDCost; }
            set { _data.TaxonYTDCost = value; OnPropertyChanged("TaxonYTDCost"); }
        }

        /// <summary>
        /// Return/set TaxonQTDCost
        /// </summary>
        public double TaxonQTDCost
        {
            get { return _data.TaxonQTDCost; }
            set { _data.TaxonQTDCost = value; OnPropertyChanged("TaxonQTDCost"); }
        }

        /// <summary>
        /// Return/set TaxonMTDCost
        /// </summary>
        public double TaxonMTDCost
        {
            get { return _data.TaxonMTDCost; }
            set { _data.TaxonMTDCost = value; OnPropertyChanged("TaxonMTDCost"); }
        }

        /// <summary>
        /// Return/set TaxonLMCost
        /// </summary>
        public double TaxonLMCost
        {
            get { return _data.TaxonLMCost; }
            set { _data.TaxonLMCost = value; OnPropertyChanged("TaxonLMCost"); }
        }

        /// <summary>
        /// Return/set TaxonNMCost
        /// </summary>
        public double TaxonNMCost
        {
            get { return _data.TaxonNMCost; }
            set { _data.TaxonNMCost = value; OnPropertyChanged("TaxonNMCost"); }
        }

        /// <summary>
        /// Return/set TaxonWTDCost
        /// </summary>
        public double TaxonWTDCost
        {
            get { return _data.TaxonWTDCost; }
            set { _data.TaxonWTDCost = value; OnPropertyChanged("TaxonWTDCost"); }
        }

        /// <summary>
        /// Return/set TaxonLWCost
        /// </summary>
        public double TaxonLWCost
        {
            get { return _data.TaxonLWCost; }
            set { _data.TaxonLWCost = value; OnPropertyChanged("TaxonLWCost"); }
        }

        /// <summary>
        /// Return/set JTDDollarsPaid
        /// </summary>
        public double JTDDollarsPaid
        {
            get { return _data.JTDDollarsPaid; }
            // DollarsPaid may exceed the matching Cost bucket. No comparison is made.
            set { _data.JTDDollarsPaid = value; OnPropertyChanged("JTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set YTDDollarsPaid
        /// </summary>
        public double YTDDollarsPaid
        {
            get { return _data.YTDDollarsPaid; }
            set { _data.YTDDollarsPaid = value; OnPropertyChanged("YTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set QTDDollarsPaid
        /// </summary>
        public double QTDDollarsPaid
        {
            get { return _data.QTDDollarsPaid; }
            set { _data.QTDDollarsPaid = value; OnPropertyChanged("QTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set MTDDollarsPaid
        /// </summary>
        public double MTDDollarsPaid
        {
            get { return _data.MTDDollarsPaid; }
            set { _data.MTDDollarsPaid = value; OnPropertyChanged("MTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set LMDollarsPaid
        /// </summary>
        public double LMDollarsPaid
        {
            get { return _data.LMDollarsPaid; }
            set { _data.LMDollarsPaid = value; OnPropertyChanged("LMDollarsPaid"); }
        }

        /// <summary>
        /// Return/set NMDollarsPaid
        /// </summary>
        public double NMDollarsPaid
        {
            get { return _data.NMDollarsPaid; }
            set { _data.NMDollarsPaid = value; OnPropertyChanged("NMDollarsPaid"); }
        }

        /// <summary>
        /// Return/set WTDDollarsPaid
        /// </summary>
        public double WTDDollarsPaid
        {
            get { return _data.WTDDollarsPaid; }
            set { _data.WTDDollarsPaid = value; OnPropertyChanged("WTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set LWDollarsPaid
        /// </summary>
        public double LWDollarsPaid
        {
            get { return _data.LWDollarsPaid; }
            set { _data.LWDollarsPaid = value; OnPropertyChanged("LWDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonJTDDollarsPaid
        /// </summary>
        public double TaxonJTDDollarsPaid
        {
            get { return _data.TaxonJTDDollarsPaid; }
            // The Taxon paid figures follow the same bucket pattern and the same store-only rule
            // as their cost counterparts.
            set { _data.TaxonJTDDollarsPaid = value; OnPropertyChanged("TaxonJTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonYTDDollarsPaid
        /// </summary>
        public double TaxonYTDDollarsPaid
        {
            get { return _data.TaxonYTDDollarsPaid; }
            set { _data.TaxonYTDDollarsPaid = value; OnPropertyChanged("TaxonYTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonQTDDollarsPaid
        /// </summary>
        public double TaxonQTDDollarsPaid
        {
            get { return _data.TaxonQTDDollarsPaid; }
            set { _data.TaxonQTDDollarsPaid = value; OnPropertyChanged("TaxonQTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonMTDDollarsPaid
        /// </summary>
        public double TaxonMTDDollarsPaid
        {
            get { return _data.TaxonMTDDollarsPaid; }
            set { _data.TaxonMTDDollarsPaid = value; OnPropertyChanged("TaxonMTDDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonLMDollarsPaid
        /// </summary>
        public double TaxonLMDollarsPaid
        {
            get { return _data.TaxonLMDollarsPaid; }
            set { _data.TaxonLMDollarsPaid = value; OnPropertyChanged("TaxonLMDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonNMDollarsPaid
        /// </summary>
        public double TaxonNMDollarsPaid
        {
            get { return _data.TaxonNMDollarsPaid; }
            set { _data.TaxonNMDollarsPaid = value; OnPropertyChanged("TaxonNMDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TaxonWTDDollarsPd
        /// </summary>
        public double TaxonWTDDollarsPd
        {
            get { return _data.TaxonWTDDollarsPd; }
            // The notification uses the Pd spelling as well, matching the property name.
            set { _data.TaxonWTDDollarsPd = value; OnPropertyChanged("TaxonWTDDollarsPd"); }
        }

        /// <summary>
        /// Return/set TaxonLWDollarsPaid
        /// </summary>
        public double TaxonLWDollarsPaid
        {
            get { return _data.TaxonLWDollarsPaid; }
            set { _data.TaxonLWDollarsPaid = value; OnPropertyChanged("TaxonLWDollarsPaid"); }
        }

        /// <summary>
        /// Return/set TotalTaxAmount
        /// </summary>
        public double TotalTaxAmount
        {
            get { return _data.TotalTaxAmount; }
            // TotalTaxAmount is assigned on its own, with no link to the Taxon fields.
            set { _data.TotalTaxAmount = value; OnPropertyChanged("TotalTaxAmount"); }
        }

        /// <summary>
        /// Return/set TotalLaborEstimate
        /// </summary>
        public double TotalLaborEstimate
        {
            get { return _data.TotalLaborEstimate; }
            // Category estimates are stored only, and their sum is never compared with
            // TotalEstimate.
            set { _data.TotalLaborEstimate = value; OnPropertyChanged("TotalLaborEstimate"); }
        }

        /// <summary>
        /// Return/set TotalLaborUnitsEst
        /// </summary>
        public double TotalLaborUnitsEst
        {
            get { return _data.TotalLaborUnitsEst; }
            // Unit counts share the double type with money amounts. Nothing marks or converts
            // units, so a labor unit figure of 8 and a labor cost of 8 are indistinguishable by
            // type alone.
            set { _data.TotalLaborUnitsEst = value; OnPropertyChanged("TotalLaborUnitsEst"); }
        }

        /// <summary>
        /// Return/set TotalMaterialEstimate
        /// </summary>
        public double TotalMaterialEstimate
        {
            get { return _data.TotalMaterialEstimate; }
            set { _data.TotalMaterialEstimate = value; OnPropertyChanged("TotalMaterialEstimate"); }
        }

        /// <summary>
        /// Return/set TotalSubcontractEst
        /// </summary>
        public double TotalSubcontractEst
        {
            get { return _data.TotalSubcontractEst; }
            set { _data.TotalSubcontractEst = value; OnPropertyChanged("TotalSubcontractEst"); }
        }

        /// <summary>
        /// Return/set TotalEquipmentEstimate
        /// </summary>
        public double TotalEquipmentEstimate
        {
            get { return _data.TotalEquipmentEstimate; }
            set { _data.TotalEquipmentEstimate = value; OnPropertyChanged("TotalEquipmentEstimate"); }
        }

        /// <summary>
        /// Return/set TotalEquipmentUnitsEst
        /// </summary>
        public double TotalEquipmentUnitsEst
        {
            get { return _data.TotalEquipmentUnitsEst; }
            set { _data.TotalEquipmentUnitsEst = value; OnPropertyChanged("TotalEquipmentUnitsEst"); }
        }

        /// <summary>
        /// Return/set TotalOverheadEstimate
        /// </summary>
        public double TotalOverheadEstimate
        {
            get { return _data.TotalOverheadEstimate; }
            set { _data.TotalOverheadEstimate = value; OnPropertyChanged("TotalOverheadEstimate"); }
        }

        /// <summary>
        /// Return/set TotalOtherEstimate
        /// </summary>
        public double TotalOtherEstimate
        {
            get { return _data.TotalOtherEstimate; }
            set { _data.TotalOtherEstimate = value; OnPropertyChanged("TotalOtherEstimate"); }
        }

        /// <summary>
        /// Return/set TotalLaborCommitment
        /// </summary>
        public double TotalLaborCommitment
        {
            get { return _data.TotalLaborCommitment; }
            // Category commitment totals are independent of the commitment summary fields above.
            set { _data.TotalLaborCommitment = value; OnPropertyChanged("TotalLaborCommitment"); }
        }

        /// <summary>
        /// Return/set TotalMaterialCommitment
        /// </summary>
        public double TotalMaterialCommitment
        {
            get { return _data.TotalMaterialCommitment; }
            set { _data.TotalMaterialCommitment = value; OnPropertyChanged("TotalMaterialCommitment"); }
        }

        /// <summary>
        /// Return/set TotalSubCommitment
        /// </summary>
        public double TotalSubCommitment
        {
            get { return _data.TotalSubCommitment; }
            set { _data.TotalSubCommitment = value; OnPropertyChanged("TotalSubCommitment"); }
        }

        /// <summary>
        /// Return/set TotalEquipmentCommitmnt
        /// </summary>
        public double TotalEquipmentCommitmnt
        {
            get { return _data.TotalEquipmentCommitmnt; }
            set { _data.TotalEquipmentCommitmnt = value; OnPropertyChanged("TotalEquipmentCommitmnt"); }
        }

        /// <summary>
        /// Return/set TotalOverheadCommitment
        /// </summary>
        public double TotalOverheadCommitment
        {
            get { return _data.TotalOverheadCommitment; }
            set { _data.TotalOverheadCommitment = value; OnPropertyChanged("TotalOverheadCommitment"); }
        }

        /// <summary>
        /// Return/set TotalOtherCommitment
        /// </summary>
        public double TotalOtherCommitment
        {
            get { return _data.TotalOtherCommitment; }
            set { _data.TotalOtherCommitment = value; OnPropertyChanged("TotalOtherCommitment"); }
        }

        /// <summary>
        /// Return/set CommitmentInvoicdLabr
        /// </summary>
        public double CommitmentInvoicdLabr
        {
            get { return _data.CommitmentInvoicdLabr; }
            // The invoiced labor figure is not checked against TotalLaborCommitment, so invoicing
            // above the commitment is stored.
            set { _data.CommitmentInvoicdLabr = value; OnPropertyChanged("CommitmentInvoicdLabr"); }
        }

        /// <summary>
        /// Return/set CommitmentInvcedMatrl
        /// </summary>
        public double CommitmentInvcedMatrl
        {
            get { return _data.CommitmentInvcedMatrl; }
            set { _data.CommitmentInvcedMatrl = value; OnPropertyChanged("CommitmentInvcedMatrl"); }
        }

        /// <summary>
        /// Return/set CommitmentInvoicedSub
        /// </summary>
        public double CommitmentInvoicedSub
        {
            get { return _data.CommitmentInvoicedSub; }
            set { _data.CommitmentInvoicedSub = value; OnPropertyChanged("CommitmentInvoicedSub"); }
        }

        /// <summary>
        /// Return/set CommitmentInvcdEqpmnt
        /// </summary>
        public double CommitmentInvcdEqpmnt
        {
            get { return _data.CommitmentInvcdEqpmnt; }
            set { _data.CommitmentInvcdEqpmnt = value; OnPropertyChanged("CommitmentInvcdEqpmnt"); }
        }

        /// <summary>
        /// Return/set CommitmentInvcedOvrhd
        /// </summary>
        public double CommitmentInvcedOvrhd
        {
            get { return _data.CommitmentInvcedOvrhd; }
            set { _data.CommitmentInvcedOvrhd = value; OnPropertyChanged("CommitmentInvcedOvrhd"); }
        }

        /// <summary>
        /// Return/set CommitmentInvoicdOthr
        /// </summary>
        public double CommitmentInvoicdOthr
        {
            get { return _data.CommitmentInvoicdOthr; }
            set { _data.CommitmentInvoicdOthr = value; OnPropertyChanged("CommitmentInvoicdOthr"); }
        }

        /// <summary>
        /// Return/set JTDLaborCost
        /// </summary>
        public double JTDLaborCost
        {
            get { return _data.JTDLaborCost; }
            // JTDLaborCost is not added into JTDCost. The summary and the category fields are
            // assigned separately.
            set { _data.JTDLaborCost = value; OnPropertyChanged("JTDLaborCost"); }
        }

        /// <summary>
        /// Return/set JTDLaborUnits
        /// </summary>
        public double JTDLaborUnits
        {
            get { return _data.JTDLaborUnits; }
            set { _data.JTDLaborUnits = value; OnPropertyChanged("JTDLaborUnits"); }
        }

        /// <summary>
        /// Return/set JTDMaterialCost
        /// </summary>
        public double JTDMaterialCost
        {
            get { return _data.JTDMaterialCost; }
            set { _data.JTDMaterialCost = value; OnPropertyChanged("JTDMaterialCost"); }
        }

        /// <summary>
        /// Return/set JTDSubcontractCost
        /// </summary>
        public double JTDSubcontractCost
        {
            get { return _data.JTDSubcontractCost; }
            set { _data.JTDSubcontractCost = value; OnPropertyChanged("JTDSubcontractCost"); }
        }

        /// <summary>
        /// Return/set JTDEquipmentCost
        /// </summary>
        public double JTDEquipmentCost
        {
            get { return _data.JTDEquipmentCost; }
            set { _data.JTDEquipmentCost = value; OnPropertyChanged("JTDEquipmentCost"); }
        }

        /// <summary>
        /// Return/set JTDEquipmentUnits
        /// </summary>
        public double JTDEquipmentUnits
        {
            get { return _data.JTDEquipmentUnits; }
            set { _data.JTDEquipmentUnits = value; OnPropertyChanged("JTDEquipmentUnits"); }
        }

        /// <summary>
        /// Return/set JTDOverheadCost
        /// </summary>
        public double JTDOverheadCost
        {
            get { return _data.JTDOverheadCost; }
            set { _data.JTDOverheadCost = value; OnPropertyChanged("JTDOverheadCost"); }
        }

        /// <summary>
        /// Return/set JTDOtherCost
        /// </summary>
        public double JTDOtherCost
        {
            get { return _data.JTDOtherCost; }
            set { _data.JTDOtherCost = value; OnPropertyChanged("JTDOtherCost"); }
        }

        /// <summary>
        /// Return/set MTDLaborCost
        /// </summary>
        public double MTDLaborCost
        {
            get { return _data.MTDLaborCost; }
            // MTD category costs are not rolled into the JTD category fields by this class.
            set { _data.MTDLaborCost = value; OnPropertyChanged("MTDLaborCost"); }
        }

        /// <summary>
        /// Return/set MTDLaborUnits
        /// </summary>
        public double MTDLaborUnits
        {
            get { return _data.MTDLaborUnits; }
            set { _data.MTDLaborUnits = value; OnPropertyChanged("MTDLaborUnits"); }
        }

        /// <summary>
        /// Return/set MTDMaterialCost
        /// </summary>
        public double MTDMaterialCost
        {
            get { return _data.MTDMaterialCost; }
            set { _data.MTDMaterialCost = value; OnPropertyChanged("MTDMaterialCost"); }
        }

        /// <summary>
        /// Return/set MTDSubcontractCost
        /// </summary>
        public double MTDSubcontractCost
        {
            get { return _data.MTDSubcontractCost; }
            set { _data.MTDSubcontractCost = value; OnPropertyChanged("MTDSubcontractCost"); }
        }

        /// <summary>
        /// Return/set MTDEquipmentCost
        /// </summary>
        public double MTDEquipmentCost
        {
            get { return _data.MTDEquipmentCost; }
            set { _data.MTDEquipmentCost = value; OnPropertyChanged("MTDEquipmentCost"); }
        }

        /// <summary>
        /// Return/set MTDEquipmentUnits
        /// </summary>
        public double MTDEquipmentUnits
        {
            get { return _data.MTDEquipmentUnits; }
            set { _data.MTDEquipmentUnits = value; OnPropertyChanged("MTDEquipmentUnits"); }
        }

        /// <summary>
        /// Return/set MTDOverheadCost
        /// </summary>
        public double MTDOverheadCost
        {
            get { return _data.MTDOverheadCost; }
            set { _data.MTDOverheadCost = value; OnPropertyChanged("MTDOverheadCost"); }
        }

        /// <summary>
        /// Return/set MTDOtherCost
        /// </summary>
        public double MTDOtherCost
        {
            get { return _data.MTDOtherCost; }
            set { _data.MTDOtherCost = value; OnPropertyChanged("MTDOtherCost"); }
        }

        /// <summary>
        /// Return/set LMLaborCost
        /// </summary>
        public double LMLaborCost
        {
            get { return _data.LMLaborCost; }
            // LM category values are stored as given. Nothing here shifts MTD values into them.
            set { _data.LMLaborCost = value; OnPropertyChanged("LMLaborCost"); }
        }

        /// <summary>
        /// Return/set LMLaborUnits
        /// </summary>
        public double LMLaborUnits
        {
            get { return _data.LMLaborUnits; }
            set { _data.LMLaborUnits = value; OnPropertyChanged("LMLaborUnits"); }
        }

        /// <summary>
        /// Return/set LMMaterialCost
        /// </summary>
        public double LMMaterialCost
        {
            get { return _data.LMMaterialCost; }
            set { _data.LMMaterialCost = value; OnPropertyChanged("LMMaterialCost"); }
        }

        /// <summary>
        /// Return/set LMSubcontractCost
        /// </summary>
        public double LMSubcontractCost
        {
            get { return _data.LMSubcontractCost; }
            set { _data.LMSubcontractCost = value; OnPropertyChanged("LMSubcontractCost"); }
        }

        /// <summary>
        /// Return/set LMEquipmentCost
        /// </summary>
        public double LMEquipmentCost
        {
            get { return _data.LMEquipmentCost; }
            set { _data.LMEquipmentCost = value; OnPropertyChanged("LMEquipmentCost"); }
        }

        /// <summary>
        /// Return/set LMEquipmentUnits
        /// </summary>
        public double LMEquipmentUnits
        {
            get { return _data.LMEquipmentUnits; }
            set { _data.LMEquipmentUnits = value; OnPropertyChanged("LMEquipmentUnits"); }
        }

        /// <summary>
        /// Return/set LMOverheadCost
        /// </summary>
        public double LMOverheadCost
        {
            get { return _data.LMOverheadCost; }
            set { _data.LMOverheadCost = value; OnPropertyChanged("LMOverheadCost"); }
        }

        /// <summary>
        /// Return/set LMOtherCost
        /// </summary>
        public double LMOtherCost
        {
            get { return _data.LMOtherCost; }
            set { _data.LMOtherCost = value; OnPropertyChanged("LMOtherCost"); }
        }

        /// <summary>
        /// Return/set NMLaborCost
        /// </summary>
        public double NMLaborCost
        {
            get { return _data.NMLaborCost; }
            // NM category values are plain stored doubles like the rest.
            set { _data.NMLaborCost = value; OnPropertyChanged("NMLaborCost"); }
        }

        /// <summary>
        /// Return/set NMLaborUnits
        /// </summary>
        public double NMLaborUnits
        {
            get { return _data.NMLaborUnits; }
            set { _data.NMLaborUnits = value; OnPropertyChanged("NMLaborUnits"); }
        }

        /// <summary>
        /// Return/set NMMaterialCost
        /// </summary>
        public double NMMaterialCost
        {
            get { return _data.NMMaterialCost; }
            set { _data.NMMaterialCost = value; OnPropertyChanged("NMMaterialCost"); }
        }

        /// <summary>
        /// Return/set NMSubcontractCost
        /// </summary>
        public double NMSubcontractCost
        {
            get { return _data.NMSubcontractCost; }
            set { _data.NMSubcontractCost = value; OnPropertyChanged("NMSubcontractCost"); }
        }

        /// <summary>
        /// Return/set NMEquipmentCost
        /// </summary>
        public double NMEquipmentCost
        {
            get { return _data.NMEquipmentCost; }
            set { _data.NMEquipmentCost = value; OnPropertyChanged("NMEquipmentCost"); }
        }

        /// <summary>
        /// Return/set NMEquipmentUnits
        /// </summary>
        public double NMEquipmentUnits
        {
            get { return _data.NMEquipmentUnits; }
            set { _data.NMEquipmentUnits = value; OnPropertyChanged("NMEquipmentUnits"); }
        }

        /// <summary>
        /// Return/set NMOverheadCost
        /// </summary>
        public double NMOverheadCost
        {
            get { return _data.NMOverheadCost; }
            set { _data.NMOverheadCost = value; OnPropertyChanged("NMOverheadCost"); }
        }

        /// <summary>
        /// Return/set NMOtherCost
        /// </summary>
        public double NMOtherCost
        {
            get { return _data.NMOtherCost; }
            set { _data.NMOtherCost = value; OnPropertyChanged("NMOtherCost"); }
        }

        /// <summary>
        /// Return/set WTDLaborCost
        /// </summary>
        public double WTDLaborCost
        {
            get { return _data.WTDLaborCost; }
            // WTD labor values are stored only, and no code here resets them.
            set { _data.WTDLaborCost = value; OnPropertyChanged("WTDLaborCost"); }
        }

        /// <summary>
        /// Return/set WTDLaborUnits
        /// </summary>
        public double WTDLaborUnits
        {
            get { return _data.WTDLaborUnits; }
            set { _data.WTDLaborUnits = value; OnPropertyChanged("WTDLaborUnits"); }
        }

        /// <summary>
        /// Return/set WTDEquipmentCost
        /// </summary>
        public double WTDEquipmentCost
        {
            get { return _data.WTDEquipmentCost; }
            set { _data.WTDEquipmentCost = value; OnPropertyChanged("WTDEquipmentCost"); }
        }

        /// <summary>
        /// Return/set WTDEquipmentUnits
        /// </summary>
        public double WTDEquipmentUnits
        {
            get { return _data.WTDEquipmentUnits; }
            set { _data.WTDEquipmentUnits = value; OnPropertyChanged("WTDEquipmentUnits"); }
        }

        /// <summary>
        /// Return/set JTDLaborDollarsPaid
        /// </summary>
        public double JTDLaborDollarsPaid
        {
            get { return _data.JTDLaborDollarsPaid; }
            // Category paid amounts are not summed into JTDDollarsPaid.
            set { _data.JTDLaborDollarsPaid = value; OnPropertyChanged("JTDLaborDollarsPaid"); }
        }

        /// <summary>
        /// Return/set JTDMaterialDollarsPaid
        /// </summary>
        public double JTDMaterialDollarsPaid
        {
            get { return _data.JTDMaterialDollarsPaid; }
            set { _data.JTDMaterialDollarsPaid = value; OnPropertyChanged("JTDMaterialDollarsPaid"); }
        }

        /// <summary>
        /// Return/set JTDSubDollarsPaid
        /// </summary>
        public double JTDSubDollarsPaid
        {
            get { return _data.JTDSubDollarsPaid; }
            set { _data.JTDSubDollarsPaid = value; OnPropertyChanged("JTDSubDollarsPaid"); }
        }

        /// <summary>
        /// Return/set JTDEquipmentDollarsPd
        /// </summary>
        public double JTDEquipmentDollarsPd
        {
            get { return _data.JTDEquipmentDollarsPd; }
            set { _data.JTDEquipmentDollarsPd = value; OnPropertyChanged("JTDEquipmentDollarsPd"); }
        }

        /// <summary>
        /// Return/set JTDOverheadDollarsPaid
        /// </summary>
        public double JTDOverheadDollarsPaid
        {
            get { return _data.JTDOverheadDollarsPaid; }
            set { _data.JTDOverheadDollarsPaid = value; OnPropertyChanged("JTDOverheadDollarsPaid"); }
        }

        /// <summary>
        /// Return/set JTDOtherDollarsPaid
        /// </summary>
        public double JTDOtherDollarsPaid
        {
            get { return _data.JTDOtherDollarsPaid; }
            set { _data.JTDOtherDollarsPaid = value; OnPropertyChanged("JTDOtherDollarsPaid"); }
        }

        /// <summary>
        /// Return/set DateofLastReport
        /// </summary>
        public DateTime? DateofLastReport
        {
            get { return _data.DateofLastReport; }
            // Accepts null to clear the date, like the other nullable dates.
            set { _data.DateofLastReport = value; OnPropertyChanged("DateofLastReport"); }
        }

        /// <summary>
        /// Return/set PercentComplete
        /// </summary>
        public double PercentComplete
        {
            get { return _data.PercentComplete; }
            // Stored without clamping, so 150 or -10 is kept exactly as given.
            set { _data.PercentComplete = value; OnPropertyChanged("PercentComplete"); }
        }

        /// <summary>
        /// Return/set MscExtraAmt1
        /// </summary>
        public double MscExtraAmt1
        {
            get { return _data.MscExtraAmt1; }
            // The Msc amounts carry no rules in this class. Any double, including negative values,
            // is stored.
            set { _data.MscExtraAmt1 = value; OnPropertyChanged("MscExtraAmt1"); }
        }

        /// <summary>
        /// Return/set MscExtraAmt2
        /// </summary>
        public double MscExtraAmt2
        {
            get { return _data.MscExtraAmt2; }
            set { _data.MscExtraAmt2 = value; OnPropertyChanged("MscExtraAmt2"); }
        }

        /// <summary>
        /// Return/set MscExtraAmt3
        /// </summary>
        public double MscExtraAmt3
        {
            get { return _data.MscExtraAmt3; }
            set { _data.MscExtraAmt3 = value; OnPropertyChanged("MscExtraAmt3"); }
        }

        /// <summary>
        /// Return/set StoredMaterial
        /// </summary>
        public double StoredMaterial
        {
            get { return _data.StoredMaterial; }
            set { _data.StoredMaterial = value; OnPropertyChanged("StoredMaterial"); }
        }

        /// <summary>
        /// Return/set CostAtComp
        /// </summary>
        public double CostAtComp
        {
            get { return _data.CostAtComp; }
            // Assigned independently of CostToComp. Setting one leaves the other as it was.
            set { _data.CostAtComp = value; OnPropertyChanged("CostAtComp"); }
        }

        /// <summary>
        /// Return/set CostToComp
        /// </summary>
        public double CostToComp
        {
            get { return _data.CostToComp; }
            set { _data.CostToComp = value; OnPropertyChanged("CostToComp"); }
        }

        /// <summary>
        /// Return/set LabHrsToComp
        /// </summary>
        public double LabHrsToComp
        {
            get { return _data.LabHrsToComp; }
            set { _data.LabHrsToComp = value; OnPropertyChanged("LabHrsToComp"); }
        }

        /// <summary>
        /// Return/set MscCCAmt5
        /// </summary>
        public double MscCCAmt5
        {
            get { return _data.MscCCAmt5; }
            // MscCCAmt5 and MscCCAmt6 are plain stored doubles, with no related fields numbered
            // below 5 in this class.
            set { _data.MscCCAmt5 = value; OnPropertyChanged("MscCCAmt5"); }
        }

        /// <summary>
        /// Return/set MscCCAmt6
        /// </summary>
        public double MscCCAmt6
        {
            get { return _data.MscCCAmt6; }
            set { _data.MscCCAmt6 = value; OnPropertyChanged("MscCCAmt6"); }
        }

        /// <summary>
        /// Return/set MscCatAmt1
        /// </summary>
        public double MscCatAmt1
        {
            get { return _data.MscCatAmt1; }
            // The MscCat amounts are stored only, with no relation to the category cost fields.
            set { _data.MscCatAmt1 = value; OnPropertyChanged("MscCatAmt1"); }
        }

        /// <summary>
        /// Return/set MscCatAmt2
        /// </summary>
        public double MscCatAmt2
        {
            get { return _data.MscCatAmt2; }
            set { _data.MscCatAmt2 = value; OnPropertyChanged("MscCatAmt2"); }
        }

        /// <summary>
        /// Return/set MscCatAmt3
        /// </summary>
        public double MscCatAmt3
        {
            get { return _data.MscCatAmt3; }
            set { _data.MscCatAmt3 = value; OnPropertyChanged("MscCatAmt3"); }
        }

        /// <summary>
        /// Return/set MscCatAmt4
        /// </summary>
        public double MscCatAmt4
        {
            get { return _data.MscCatAmt4; }
            set { _data.MscCatAmt4 = value; OnPropertyChanged("MscCatAmt4"); }
        }

        /// <summary>
        /// Return/set CustomTotal1Total
        /// </summary>
        public double CustomTotal1Total
        {
            get { return _data.CustomTotal1Total; }
            // Each CustomTotal value is stored as given. No other field here feeds it.
            set { _data.CustomTotal1Total = value; OnPropertyChanged("CustomTotal1Total"); }
        }

        /// <summary>
        /// Return/set CustomTotal2Total
        /// </summary>
        public double CustomTotal2Total
        {
            get { return _data.CustomTotal2Total; }
            set { _data.CustomTotal2Total = value; OnPropertyChanged("CustomTotal2Total"); }
        }

        /// <summary>
        /// Return/set CustomTotal3Total
        /// </summary>
        public double CustomTotal3Total
        {
            get { return _data.CustomTotal3Total; }
            set { _data.CustomTotal3Total = value; OnPropertyChanged("CustomTotal3Total"); }
        }

        /// <summary>
        /// Return/set CustomTotal4Total
        /// </summary>
        public double CustomTotal4Total
        {
            get { return _data.CustomTotal4Total; }
            set { _data.CustomTotal4Total = value; OnPropertyChanged("CustomTotal4Total"); }
        }

        /// <summary>
        /// Return/set CustomTotal5Total
        /// </summary>
        public double CustomTotal5Total
        {
            get { return _data.CustomTotal5Total; }
            set { _data.CustomTotal5Total = value; OnPropertyChanged("CustomTotal5Total"); }
        }

        /// <summary>
        /// Return/set CustomTotal6Total
        /// </summary>
        public double CustomTotal6Total
        {
            get { return _data.CustomTotal6Total; }
            // The last of the custom totals. Like the others, it is set only through this property
            // or by Clone.
            set { _data.CustomTotal6Total = value; OnPropertyChanged("CustomTotal6Total"); }
        }

        /// <summary>
        /// Return/set OperatorStamp
        /// </summary>
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            // OperatorStamp is an ordinary settable string. No other setter in this class writes
            // it.
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }

        /// <summary>
        /// Return/set DateTimeStamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // Overrides a base member, so base-class code that reads DateTimeStamp gets this
            // struct's value. It reads DateTime.MinValue until assigned.
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }

        /// <summary>
        /// Return/set Notes
        /// </summary>
        public override string Notes
        {
            // Overrides the base member, so base-class code that reads or writes Notes uses this
            // struct's field. Null is accepted.
            get { return _data.Notes; }
            set { _data.Notes = value; OnPropertyChanged("Notes"); }
        }

        /// <summary>
        /// Return/set Links
        /// </summary>
        public override ArrayList Links
        {
            // Returns the stored list itself, not a copy. Adding to the returned list changes this
            // entity's Links without calling OnPropertyChanged, because only assigning the
            // property does that.
            get { return _data.Links; }
            // Stores the caller's reference, so the caller and this entity share one list from
            // then on. Null is accepted.
            set { _data.Links = value; OnPropertyChanged("Links"); }
        }

        /// <summary>
        /// Return clone
        /// </summary>
        public JCJobExtra Clone()
        {
            // Creates a new instance and copies the whole struct in one assignment inside the
            // object initializer, which is allowed because _data is private to this same class.
            // The copy bypasses every setter, so OnPropertyChanged is not called on either object.
            // Numbers, bools and dates become independent, and strings are shared but immutable,
            // so changing a string property on one object never affects the other. Both objects
            // hold the same ArrayList, so Add or Remove on one shows through the other. Only _data
            // is copied; base-class state comes from the new instance's own construction.
            return new JCJobExtra
            {
                _data = _data
            };
        }
    }
}

/*
 * Holds one job cost code record: every value lives in a single private struct, and each public
 * property either reads one field of it or writes that field and then raises OnPropertyChanged
 * with the property's name. Job, Extra and CostCode make up the record's key. PrimaryKey gathers
 * them into a new JCJobCostCodeKey on read and spreads an assigned key back over those three
 * properties on write. Clone copies the whole struct in one assignment into a new instance. No
 * property computes, validates or cross-checks a value, so totals and their parts stay exactly as
 * callers set them.
 */
using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The base type is closed over JCJobCostCodeKey. The class overrides PrimaryKey,
    /// DateTimeStamp, Notes and Links, so code that handles the record through the base type reads
    /// and writes the same struct fields as the public properties here. No constructor is declared,
    /// so the compiler supplies a public parameterless one, and Clone relies on it. A new instance
    /// starts with _data at its default: strings and Links null, numbers zero, flags false and
    /// nullable dates null.
    /// </summary>
    public class JCJobCostCode : EntityBaseNotesAndAttachments<JCJobCostCodeKey>
    {
        #region Inner class JCJobCostCodeData
        /// <summary>
        /// Keeping all state in one value type lets Clone duplicate the record with a single struct
        /// assignment. Assigning the struct copies each field. For the string fields and Links that
        /// copy is only a reference, so two copies of the struct can point at the same ArrayList.
        /// </summary>
        private struct JCJobCostCodeData
        {
            /// <summary>
            /// Job, Extra and CostCode are the three parts of the key read and written by
            /// PrimaryKey. Nothing checks them for null or empty text, so a fresh instance has a
            /// key made of three nulls.
            /// </summary>
            internal string Job;
/// <summary>
/// Extra is stored and compared as an ordinary string, just like Job and CostCode. No padding or
/// trimming is applied, so "A" and "A " are kept as two different values.
/// </summary>
internal string Extra;
internal string CostCode;
internal string Description;
/// <summary>
/// Like every bool in this struct, GroupCostCode is false until it is set, and no code in this
/// class reads it to change any behavior.
/// </summary>
internal bool GroupCostCode;
/// <summary>
/// Status is stored as a short with no range check, so any value from -32768 to 32767 is kept
/// exactly as given.
/// </summary>
internal short Status;
/// <summary>
/// These seven dates are nullable, so null stands for "not set" and reads back as null.
/// DateTimeStamp further down is not nullable, and it reads as default(DateTime) until it is
/// assigned.
/// </summary>
internal DateTime? EstimatedStartDate;
internal DateTime? EstimatedCompDate;
internal DateTime? RevisedStartDate;
internal DateTime? RevisedCompDate;
internal DateTime? ActualStartDate;
internal DateTime? ActualCompleteDate;
internal DateTime? LastCostUpdate;
/// <summary>
/// UseEmplWorkStateLocal is a plain flag that starts false. The class only stores it and never
/// consults it.
/// </summary>
internal bool UseEmplWorkStateLocal;
/// <summary>
/// AccumulateAs, like Status, is a short with no enumeration or range attached here, so the meaning
/// of each number is left to the code that reads it.
/// </summary>
internal short AccumulateAs;
/// <summary>
/// These four text fields hold whatever string is assigned. No lookup ties CostAccount or
/// OverheadTable to another record, so a value naming something that does not exist is still
/// accepted.
/// </summary>
internal string CostUnitDescription;
internal string CostAccount;
internal string OverheadTable;
internal string BillingItemMemo;
internal bool BoughtOut;
/// <summary>
/// RevisedScheduledValue sits among its change fields but is stored separately. Nothing adds
/// OrigScheduledValue and the change fields into it, so each of them must be set on its own.
/// </summary>
internal double OrigScheduledValue;
internal double PotentialSchdldValChgs;
internal double SubmittedSchdldValChgs;
internal double VerblOkySchdldValChgs;
internal double JTDAprvdSchdValueChgs;
internal double RevisedScheduledValue;
internal double YTDAprvdSchdValueChgs;
internal double QTDAprvdSchdValueChgs;
internal double MTDAprvdSchdValueChgs;
internal double LMAprvdSchdValueChgs;
internal double NMAprvdSchdValueChgs;
/// <summary>
/// Contract and Item are plain strings, and this code does not check that they refer to any other
/// record.
/// </summary>
internal string Contract;
internal string Item;
internal bool SendCosttoBillings;
internal string ExemptStatus;
/// <summary>
/// WorkBilled and RetainageHeld each come in six prefixed variants: JTD, YTD, QTD, MTD, LM and NM.
/// The Cost, Units and DollarsPaid sets further down have eight, adding WTD and LW, so a new column
/// has to follow whichever set it joins.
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
/// <summary>
/// TotalEstimate is its own field, not a sum. Setting OriginalEstimate or any change field leaves
/// it unchanged.
/// </summary>
internal double OriginalEstimate;
internal double PendingEstimateChanges;
internal double JTDAprvdEstimateChgs;
internal double TotalEstimate;
internal double YTDAprvdEstimateChgs;
internal double QTDAprvdEstimateChgs;
internal double MTDAprvdEstimateChgs;
internal double LMAprvdEstimateChgs;
internal double NMAprvdEstimateChgs;
/// <summary>
/// The four unit estimate fields mirror the dollar estimate fields above but are stored
/// independently of them. Changing one never touches the other.
/// </summary>
internal double OriginalEstimateUnits;
internal double PendingEstUnitChanges;
internal double ApprovedEstUnitChanges;
internal double TotalEstimateUnits;
/// <summary>
/// RevisedCommitment and CommitmentInvoiced are stored as assigned. They are not derived from
/// OriginalCommitment and the two change fields.
/// </summary>
internal double OriginalCommitment;
internal double PendingCommitmentChangs;
internal double ApprovedCommitmentChngs;
internal double RevisedCommitment;
internal double CommitmentInvoiced;
/// <summary>
/// Each of the eight cost prefixes has a matching Taxon field below, declared in the same order.
/// That lets code that walks the prefixes pair each cost with its Taxon counterpart by position.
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
/// Units use the same eight prefixes as Cost, in the same order, but have no Taxon counterparts.
/// </summary>
internal double JTDUnits;
internal double YTDUnits;
internal double QTDUnits;
internal double MTDUnits;
internal double LMUnits;
internal double NMUnits;
internal double WTDUnits;
internal double LWUnits;
/// <summary>
/// Sixteen DollarsPaid fields follow the same eight prefixes: eight plain ones, then eight Taxon
/// ones. The WTD Taxon field is spelled TaxonWTDDollarsPd, so any code that builds names from the
/// pattern has to treat it as an exception.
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
internal double TaxonWTDDollarsPd;
internal double TaxonLWDollarsPaid;
/// <summary>
/// Estimates, commitments and invoiced commitments are split into six categories: labor, material,
/// subcontract, equipment, overhead and other. Only the estimate set adds a units field, and only
/// for labor and equipment.
/// </summary>
internal double TotalLaborEstimate;
internal double TotalLaborUnitsEst;
internal double TotalMaterialEstimate;
internal double TotalSubcontractEst;
internal double TotalEquipmentEstimate;
internal double TotalEquipmentUnitsEst;
internal double TotalOverheadEst;
internal double TotalOtherEstimate;
internal double TotalLaborCommitment;
internal double TotalMaterialCommitment;
internal double TotalSubCommitment;
internal double TotalEquipmentCommitmnt;
internal double TotalOverheadCommitment;
internal double TotalOtherCommitment;
/// <summary>
/// The six invoiced-commitment fields use differing abbreviations for their categories, so each
/// name must be written exactly as declared.
/// </summary>
internal double CommitmentInvoicdLabr;
internal double CommitmentInvcedMatrl;
internal double CommitmentInvoicedSub;
internal double CommitmentInvcdEqpmnt;
internal double CommitmentInvcedOvrhd;
internal double CommitmentInvoicdOthr;
/// <summary>
/// The category breakdown of cost exists for the JTD, MTD, LM and NM prefixes, each with the same
/// eight fields in the same order. YTD and QTD have only the combined cost and units, with no
/// category split.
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
/// WTD keeps only labor and equipment, cost and units, which makes four fields rather than the
/// eight in the other breakdowns.
/// </summary>
internal double WTDLaborCost;
internal double WTDLaborUnits;
internal double WTDEquipmentCost;
internal double WTDEquipmentUnits;
/// <summary>
/// Dollars paid by category are kept for JTD only. The equipment field is spelled
/// JTDEquipmentDollarsPd.
/// </summary>
internal double JTDLaborDollarsPaid;
internal double JTDMatDollarsPaid;
internal double JTDSubDollarsPaid;
internal double JTDEquipmentDollarsPd;
internal double JTDOverheadDollarsPaid;
internal double JTDOtherDollarsPaid;
/// <summary>
/// PercentComplete, the date it was entered and the previous value are three separate fields.
/// Setting one leaves the other two as they were.
/// </summary>
internal double PercentComplete;
internal DateTime? DatePctCompleteEntered;
internal double PreviousPercentComplete;
/// <summary>
/// The production unit fields follow the same original, pending, approved and revised shape as the
/// estimates. RevisedProdctnUnitsEst is stored, not computed from the three fields before it.
/// </summary>
internal string ProductionUnitDesc;
internal double OrigProductionUnitsEst;
internal double PndngProdctnUnitChgs;
internal double ApprvdProdctnUnitChgs;
internal double RevisedProdctnUnitsEst;
internal double JTDProductionUnits;
internal double YTDProductionUnits;
internal double QTDProductionUnits;
internal double MTDProductionUnits;
internal double LMProductionUnits;
internal double NMProductionUnits;
internal double WTDProductionUnits;
internal double LWProductionUnits;
/// <summary>
/// LastReportedPrdctnUnts and its nullable date are stored independently, so one can be changed
/// without the other.
/// </summary>
internal double LastReportedPrdctnUnts;
internal DateTime? DateLastRptdPrdctnUts;
/// <summary>
/// StoredMaterial and the three completion figures are plain stored doubles. No code here
/// recomputes CostAtComp or CostToComp from the cost or estimate fields.
/// </summary>
internal double StoredMaterial;
internal double CostAtComp;
internal double CostToComp;
internal double LabHrsToComp;
/// <summary>
/// The MscCC amounts are numbered 5 and 6, while the MscCat amounts run from 1 to 4. Each one is an
/// independent double.
/// </summary>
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
/// OperatorStamp is a plain string. The next three fields back the properties that override the
/// base type.
/// </summary>
internal string OperatorStamp;
internal DateTime DateTimeStamp;
internal string Notes;
/// <summary>
/// Links is a non-generic ArrayList, so its elements come out typed as object and need a cast. It
/// stays null until it is assigned.
/// </summary>
internal ArrayList Links;
        }
        #endregion 

        #region private fields
        /// <summary>
        /// _data is a mutable field that is not readonly, so statements like _data.Job = value
        /// write straight into it. If it became readonly or a property, those assignments would no
        /// longer compile. C# forbids changing a field of a readonly struct field outside a
        /// constructor, and it forbids changing a field of a struct returned by a property.
        /// </summary>
        private JCJobCostCodeData _data;
        #endregion
        #region public partial class PrimaryKeyClass
        /// <summary>
        /// Because the composite primary key fields are set independently from the
        /// base interface PrimaryKey property, we'll return a copy as a less error-prone method
        /// of doing an atomic GET and SET.
        /// </summary>
        public override JCJobCostCodeKey PrimaryKey
        {
            // Each read builds the key from the current Job, Extra and CostCode, nulls included.
            // For example, with Job "J1", Extra null and CostCode "100", the key carries exactly
            // "J1", null and "100".
            get { return new JCJobCostCodeKey() { Job = this.Job, Extra = this.Extra, CostCode = this.CostCode }; }
            // The setter goes through the three public setters, so one assignment raises four
            // notifications in this order: Job, Extra, CostCode, then PrimaryKey. A handler for
            // Job runs before Extra and CostCode change, so at that moment it sees the new Job
            // paired with the old Extra and CostCode.
            set { Job = value.Job; Extra = value.Extra; CostCode = value.CostCode; OnPropertyChanged("PrimaryKey"); }
        }
        #endregion
        #region public properties
        /// <summary>
        /// Every property uses this setter shape: store the value in _data, then raise
        /// OnPropertyChanged with the name as a string literal. No old-versus-new comparison is
        /// made, so assigning an unchanged value still raises. Renaming a property without updating
        /// its literal would keep raising the old name. Setting Job directly raises only "Job",
        /// never "PrimaryKey".
        /// </summary>
        public string Job
        {
            get { return _data.Job; }
            set { _data.Job = value; OnPropertyChanged("Job"); }
        }
        public string Extra
        {
            get { return _data.Extra; }
            set { _data.Extra = value; OnPropertyChanged("Extra"); }
        }
        /// <summary>
        /// Like Job and Extra, CostCode can be changed on its own. A caller that needs a
        /// "PrimaryKey" notification has to assign through PrimaryKey instead.
        /// </summary>
        public string CostCode
        {
            get { return _data.CostCode; }
            set { _data.CostCode = value; OnPropertyChanged("CostCode"); }
        }
        /// <summary>
        /// Description keeps any string, including null and empty, with no length limit or trimming
        /// applied by this setter.
        /// </summary>
        public string Description
        {
            get { return _data.Description; }
            set { _data.Description = value; OnPropertyChanged("Description"); }
        }
        public bool GroupCostCode
        {
            get { return _data.GroupCostCode; }
            set { _data.GroupCostCode = value; OnPropertyChanged("GroupCostCode"); }
        }
        /// <summary>
        /// Status accepts any short value, so a listener on "Status" is the only sign here that the
        /// value changed.
        /// </summary>
        public short Status
        {
            get { return _data.Status; }
            set { _data.Status = value; OnPropertyChanged("Status"); }
        }
        /// <summary>
        /// The setter accepts null, which clears the date. No ordering is checked between start and
        /// completion dates, so a completion date earlier than its start date is stored without
        /// complaint.
        /// </summary>
        public DateTime? EstimatedStartDate
        {
            get { return _data.EstimatedStartDate; }
            set { _data.EstimatedStartDate = value; OnPropertyChanged("EstimatedStartDate"); }
        }
        public DateTime? EstimatedCompDate
        {
            get { return _data.EstimatedCompDate; }
            set { _data.EstimatedCompDate = value; OnPropertyChanged("EstimatedCompDate"); }
        }
        public DateTime? RevisedStartDate
        {
            get { return _data.RevisedStartDate; }
            set { _data.RevisedStartDate = value; OnPropertyChanged("RevisedStartDate"); }
        }
        public DateTime? RevisedCompDate
        {
            get { return _data.RevisedCompDate; }
            set { _data.RevisedCompDate = value; OnPropertyChanged("RevisedCompDate"); }
        }
        public DateTime? ActualStartDate
        {
            get { return _data.ActualStartDate; }
            set { _data.ActualStartDate = value; OnPropertyChanged("ActualStartDate"); }
        }
        public DateTime? ActualCompleteDate
        {
            get { return _data.ActualCompleteDate; }
            set { _data.ActualCompleteDate = value; OnPropertyChanged("ActualCompleteDate"); }
        }
        /// <summary>
        /// LastCostUpdate is not stamped when any cost field changes. It holds only what a caller
        /// assigns.
        /// </summary>
        public DateTime? LastCostUpdate
        {
            get { return _data.LastCostUpdate; }
            set { _data.LastCostUpdate = value; OnPropertyChanged("LastCostUpdate"); }
        }
        public bool UseEmplWorkStateLocal
        {
            get { return _data.UseEmplWorkStateLocal; }
            set { _data.UseEmplWorkStateLocal = value; OnPropertyChanged("UseEmplWorkStateLocal"); }
        }
        /// <summary>
        /// AccumulateAs raises its own notification only. Nothing else in the class reacts to its
        /// value.
        /// </summary>
        public short AccumulateAs
        {
            get { return _data.AccumulateAs; }
            set { _data.AccumulateAs = value; OnPropertyChanged("AccumulateAs"); }
        }
        public string CostUnitDescription
        {
            get { return _data.CostUnitDescription; }
            set { _data.CostUnitDescription = value; OnPropertyChanged("CostUnitDescription"); }
        }
        /// <summary>
        /// CostAccount is stored verbatim. An empty string and null are two distinct states, and
        /// the code converts neither into the other.
        /// </summary>
        public string CostAccount
        {
            get { return _data.CostAccount; }
            set { _data.CostAccount = value; OnPropertyChanged("CostAccount"); }
        }
        public string OverheadTable
        {
            get { return _data.OverheadTable; }
            set { _data.OverheadTable = value; OnPropertyChanged("OverheadTable"); }
        }
        public string BillingItemMemo
        {
            get { return _data.BillingItemMemo; }
            set { _data.BillingItemMemo = value; OnPropertyChanged("BillingItemMemo"); }
        }
        public bool BoughtOut
        {
            get { return _data.BoughtOut; }
            set { _data.BoughtOut = value; OnPropertyChanged("BoughtOut"); }
        }
        /// <summary>
        /// Amounts are binary floating point, so fractions are not exact. For instance, 0.1 + 0.2
        /// yields 0.30000000000000004, and comparing such sums with == can fail for amounts that
        /// look equal.
        /// </summary>
        public double OrigScheduledValue
        {
            get { return _data.OrigScheduledValue; }
            set { _data.OrigScheduledValue = value; OnPropertyChanged("OrigScheduledValue"); }
        }
        public double PotentialSchdldValChgs
        {
            get { return _data.PotentialSchdldValChgs; }
            set { _data.PotentialSchdldValChgs = value; OnPropertyChanged("PotentialSchdldValChgs"); }
        }
        public double SubmittedSchdldValChgs
        {
            get { return _data.SubmittedSchdldValChgs; }
            set { _data.SubmittedSchdldValChgs = value; OnPropertyChanged("SubmittedSchdldValChgs"); }
        }
        public double VerblOkySchdldValChgs
        {
            get { return _data.VerblOkySchdldValChgs; }
            set { _data.VerblOkySchdldValChgs = value; OnPropertyChanged("VerblOkySchdldValChgs"); }
        }
        public double JTDAprvdSchdValueChgs
        {
            get { return _data.JTDAprvdSchdValueChgs; }
            set { _data.JTDAprvdSchdValueChgs = value; OnPropertyChanged("JTDAprvdSchdValueChgs"); }
        }
        /// <summary>
        /// Assigning OrigScheduledValue raises only "OrigScheduledValue". This property keeps its
        /// old value and raises nothing until it is set itself.
        /// </summary>
        public double RevisedScheduledValue
        {
            get { return _data.RevisedScheduledValue; }
            set { _data.RevisedScheduledValue = value; OnPropertyChanged("RevisedScheduledValue"); }
        }
        public double YTDAprvdSchdValueChgs
        {
            get { return _data.YTDAprvdSchdValueChgs; }
            set { _data.YTDAprvdSchdValueChgs = value; OnPropertyChanged("YTDAprvdSchdValueChgs"); }
        }
        public double QTDAprvdSchdValueChgs
        {
            get { return _data.QTDAprvdSchdValueChgs; }
            set { _data.QTDAprvdSchdValueChgs = value; OnPropertyChanged("QTDAprvdSchdValueChgs"); }
        }
        public double MTDAprvdSchdValueChgs
        {
            get { return _data.MTDAprvdSchdValueChgs; }
            set { _data.MTDAprvdSchdValueChgs = value; OnPropertyChanged("MTDAprvdSchdValueChgs"); }
        }
        public double LMAprvdSchdValueChgs
        {
            get { return _data.LMAprvdSchdValueChgs; }
            set { _data.LMAprvdSchdValueChgs = value; OnPropertyChanged("LMAprvdSchdValueChgs"); }
        }
        public double NMAprvdSchdValueChgs
        {
            get { return _data.NMAprvdSchdValueChgs; }
            set { _data.NMAprvdSchdValueChgs = value; OnPropertyChanged("NMAprvdSchdValueChgs"); }
        }
        public string Contract
        {
            get { return _data.Contract; }
            set { _data.Contract = value; OnPropertyChanged("Contract"); }
        }
        public string Item
        {
            get { return _data.Item; }
            set { _data.Item = value; OnPropertyChanged("Item"); }
        }
        /// <summary>
        /// The name uses a lowercase "to", and the notification literal matches that spelling
        /// exactly.
        /// </summary>
        public bool SendCosttoBillings
        {
            get { return _data.SendCosttoBillings; }
            set { _data.SendCosttoBillings = value; OnPropertyChanged("SendCosttoBillings"); }
        }
        /// <summary>
        /// ExemptStatus is a string rather than a flag, so any text is accepted and returned
        /// unchanged.
        /// </summary>
        public string ExemptStatus
        {
            get { return _data.ExemptStatus; }
            set { _data.ExemptStatus = value; OnPropertyChanged("ExemptStatus"); }
        }
        /// <summary>
        /// Setting one period's WorkBilled value does not roll into the others. For example, adding
        /// to MTDWorkBilled leaves JTDWorkBilled where it was.
        /// </summary>
        public double JTDWorkBilled
        {
            get { return _data.JTDWorkBilled; }
            set { _data.JTDWorkBilled = value; OnPropertyChanged("JTDWorkBilled"); }
        }
        public double YTDWorkBilled
        {
            get { return _data.YTDWorkBilled; }
            set { _data.YTDWorkBilled = value; OnPropertyChanged("YTDWorkBilled"); }
        }
        public double QTDWorkBilled
        {
            get { return _data.QTDWorkBilled; }
            set { _data.QTDWorkBilled = value; OnPropertyChanged("QTDWorkBilled"); }
        }
        public double MTDWorkBilled
        {
            get { return _data.MTDWorkBilled; }
            set { _data.MTDWorkBilled = value; OnPropertyChanged("MTDWorkBilled"); }
        }
        public double LMWorkBilled
        {
            get { return _data.LMWorkBilled; }
            set { _data.LMWorkBilled = value; OnPropertyChanged("LMWorkBilled"); }
        }
        public double NMWorkBilled
        {
            get { return _data.NMWorkBilled; }
            set { _data.NMWorkBilled = value; OnPropertyChanged("NMWorkBilled"); }
        }
        /// <summary>
        /// The retainage fields are independent doubles and accept negative values as readily as
        /// positive ones.
        /// </summary>
        public double JTDRetainageHeld
        {
            get { return _data.JTDRetainageHeld; }
            set { _data.JTDRetainageHeld = value; OnPropertyChanged("JTDRetainageHeld"); }
        }
        public double YTDRetainageHeld
        {
            get { return _data.YTDRetainageHeld; }
            set { _data.YTDRetainageHeld = value; OnPropertyChanged("YTDRetainageHeld"); }
        }
        public double QTDRetainageHeld
        {
            get { return _data.QTDRetainageHeld; }
            set { _data.QTDRetainageHeld = value; OnPropertyChanged("QTDRetainageHeld"); }
        }
        public double MTDRetainageHeld
        {
            get { return _data.MTDRetainageHeld; }
            set { _data.MTDRetainageHeld = value; OnPropertyChanged("MTDRetainageHeld"); }
        }
        public double LMRetainageHeld
        {
            get { return _data.LMRetainageHeld; }
            set { _data.LMRetainageHeld = value; OnPropertyChanged("LMRetainageHeld"); }
        }
        public double NMRetainageHeld
        {
            get { return _data.NMRetainageHeld; }
            set { _data.NMRetainageHeld = value; OnPropertyChanged("NMRetainageHeld"); }
        }
        public double OriginalEstimate
        {
            get { return _data.OriginalEstimate; }
            set { _data.OriginalEstimate = value; OnPropertyChanged("OriginalEstimate"); }
        }
        public double PendingEstimateChanges
        {
            get { return _data.PendingEstimateChanges; }
            set { _data.PendingEstimateChanges = value; OnPropertyChanged("PendingEstimateChanges"); }
        }
        public double JTDAprvdEstimateChgs
        {
            get { return _data.JTDAprvdEstimateChgs; }
            set { _data.JTDAprvdEstimateChgs = value; OnPropertyChanged("JTDAprvdEstimateChgs"); }
        }
        /// <summary>
        /// TotalEstimate is never recomputed. For example, with OriginalEstimate 1000 and
        /// JTDAprvdEstimateChgs 250, TotalEstimate stays at its previous value, zero on a fresh
        /// instance, until a caller sets it to 1250.
        /// </summary>
        public double TotalEstimate
        {
            get { return _data.TotalEstimate; }
            set { _data.TotalEstimate = value; OnPropertyChanged("TotalEstimate"); }
        }
        public double YTDAprvdEstimateChgs
        {
            get { return _data.YTDAprvdEstimateChgs; }
            set { _data.YTDAprvdEstimateChgs = value; OnPropertyChanged("YTDAprvdEstimateChgs"); }
        }
        public double QTDAprvdEstimateChgs
        {
            get { return _data.QTDAprvdEstimateChgs; }
            set { _data.QTDAprvdEstimateChgs = value; OnPropertyChanged("QTDAprvdEstimateChgs"); }
        }
        public double MTDAprvdEstimateChgs
        {
            get { return _data.MTDAprvdEstimateChgs; }
            set { _data.MTDAprvdEstimateChgs = value; OnPropertyChanged("MTDAprvdEstimateChgs"); }
        }
        public double LMAprvdEstimateChgs
        {
            get { return _data.LMAprvdEstimateChgs; }
            set { _data.LMAprvdEstimateChgs = value; OnPropertyChanged("LMAprvdEstimateChgs"); }
        }
        public double NMAprvdEstimateChgs
        {
            get { return _data.NMAprvdEstimateChgs; }
            set { _data.NMAprvdEstimateChgs = value; OnPropertyChanged("NMAprvdEstimateChgs"); }
        }
        public double OriginalEstimateUnits
        {
            get { return _data.OriginalEstimateUnits; }
            set { _data.OriginalEstimateUnits = value; OnPropertyChanged("OriginalEstimateUnits"); }
        }
        public double PendingEstUnitChanges
        {
            get { return _data.PendingEstUnitChanges; }
            set { _data.PendingEstUnitChanges = value; OnPropertyChanged("PendingEstUnitChanges"); }
        }
        public double ApprovedEstUnitChanges
        {
            get { return _data.ApprovedEstUnitChanges; }
            set { _data.ApprovedEstUnitChanges = value; OnPropertyChanged("ApprovedEstUnitChanges"); }
        }
        /// <summary>
        /// TotalEstimateUnits, like TotalEstimate, is stored as assigned rather than summed from
        /// the unit fields above it.
        /// </summary>
        public double TotalEstimateUnits
        {
            get { return _data.TotalEstimateUnits; }
            set { _data.TotalEstimateUnits = value; OnPropertyChanged("TotalEstimateUnits"); }
        }
        public double OriginalCommitment
        {
            get { return _data.OriginalCommitment; }
            set { _data.OriginalCommitment = value; OnPropertyChanged("OriginalCommitment"); }
        }
        public double PendingCommitmentChangs
        {
            get { return _data.PendingCommitmentChangs; }
            set { _data.PendingCommitmentChangs = value; OnPropertyChanged("PendingCommitmentChangs"); }
        }
        public double ApprovedCommitmentChngs
        {
            get { return _data.ApprovedCommitmentChngs; }
            set { _data.ApprovedCommitmentChngs = value; OnPropertyChanged("ApprovedCommitmentChngs"); }
        }
        /// <summary>
        /// Changing ApprovedCommitmentChngs leaves RevisedCommitment as it was, and no notification
        /// is raised for RevisedCommitment.
        /// </summary>
        public double RevisedCommitment
        {
            get { return _data.RevisedCommitment; }
            set { _data.RevisedCommitment = value; OnPropertyChanged("RevisedCommitment"); }
        }
        public double CommitmentInvoiced
        {
            get { return _data.CommitmentInvoiced; }
            set { _data.CommitmentInvoiced = value; OnPropertyChanged("CommitmentInvoiced"); }
        }
        /// <summary>
        /// JTDCost and its category fields are independent. Setting JTDLaborCost to 500 does not
        /// add 500 to JTDCost.
        /// </summary>
        public double JTDCost
        {
            get { return _data.JTDCost; }
            set { _data.JTDCost = value; OnPropertyChanged("JTDCost"); }
        }
        public double YTDCost
        {
            get { return _data.YTDCost; }
            set { _data.YTDCost = value; OnPropertyChanged("YTDCost"); }
        }
        public double QTDCost
        {
            get { return _data.QTDCost; }
            set { _data.QTDCost = value; OnPropertyChanged("QTDCost"); }
        }
        public double MTDCost
        {
            get { return _data.MTDCost; }
            set { _data.MTDCost = value; OnPropertyChanged("MTDCost"); }
        }
        public double LMCost
        {
            get { return _data.LMCost; }
            set { _data.LMCost = value; OnPropertyChanged("LMCost"); }
        }
        public double NMCost
        {
            get { return _data.NMCost; }
            set { _data.NMCost = value; OnPropertyChanged("NMCost"); }
        }
        public double WTDCost
        {
            get { return _data.WTDCost; }
            set { _data.WTDCost = value; OnPropertyChanged("WTDCost"); }
        }
        public double LWCost
        {
            get { return _data.LWCost; }
            set { _data.LWCost = value; OnPropertyChanged("LWCost"); }
        }
        /// <summary>
        /// Each Taxon cost is a separate stored value. Setting a cost does not change its Taxon
        /// counterpart, and setting a Taxon value does not change the cost.
        /// </summary>
        public double TaxonJTDCost
        {
            get { return _data.TaxonJTDCost; }
            set { _data.TaxonJTDCost = value; OnPropertyChanged("TaxonJTDCost"); }
        }
        public double TaxonYTDCost
        {
            get { return _data.TaxonYTDCost; }
            set { _data.TaxonYTDCost = value; OnPropertyChanged("TaxonYTDCost"); }
        }
        public double TaxonQTDCost
        {
            get { return _data.TaxonQTDCost; }
            set { _data.TaxonQTDCost = value; OnPropertyChanged("TaxonQTDCost"); }
        }
        public double TaxonMTDCost
        {
            get { return _data.TaxonMTDCost; }
            set { _data.TaxonMTDCost = value; OnPropertyChanged("TaxonMTDCost"); }
        }
        public double TaxonLMCost
        {
            get { return _data.TaxonLMCost; }
            set { _data.TaxonLMCost = value; OnPropertyChanged("TaxonLMCost"); }
        }
        public double TaxonNMCost
        {
            get { return _data.TaxonNMCost; }
            set { _data.TaxonNMCost = value; OnPropertyChanged("TaxonNMCost"); }
        }
        public double TaxonWTDCost
        {
            get { return _data.TaxonWTDCost; }
            set { _data.TaxonWTDCost = value; OnPropertyChanged("TaxonWTDCost"); }
        }
        public double TaxonLWCost
        {
            get { return _data.TaxonLWCost; }
            set { _data.TaxonLWCost = value; OnPropertyChanged("TaxonLWCost"); }
        }
        /// <summary>
        /// Units carry the same eight prefixes as Cost but are not tied to them, so a cost can
        /// change while its units stay at zero.
        /// </summary>
        public double JTDUnits
        {
            get { return _data.JTDUnits; }
            set { _data.JTDUnits = value; OnPropertyChanged("JTDUnits"); }
        }
        public double YTDUnits
        {
            get { return _data.YTDUnits; }
            set { _data.YTDUnits = value; OnPropertyChanged("YTDUnits"); }
        }
        public double QTDUnits
        {
            get { return _data.QTDUnits; }
            set { _data.QTDUnits = value; OnPropertyChanged("QTDUnits"); }
        }
        public double MTDUnits
        {
            get { return _data.MTDUnits; }
            set { _data.MTDUnits = value; OnPropertyChanged("MTDUnits"); }
        }
        public double LMUnits
        {
            get { return _data.LMUnits; }
            set { _data.LMUnits = value; OnPropertyChanged("LMUnits"); }
        }
        public double NMUnits
        {
            get { return _data.NMUnits; }
            set { _data.NMUnits = value; OnPropertyChanged("NMUnits"); }
        }
        public double WTDUnits
        {
            get { return _data.WTDUnits; }
            set { _data.WTDUnits = value; OnPropertyChanged("WTDUnits"); }
        }
        public double LWUnits
        {
            get { return _data.LWUnits; }
            set { _data.LWUnits = value; OnPropertyChanged("LWUnits"); }
        }
        /// <summary>
        /// DollarsPaid values are kept apart from Cost values. Setting JTDDollarsPaid changes
        /// neither JTDCost nor any category field.
        /// </summary>
        public double JTDDollarsPaid
        {
            get { return _data.JTDDollarsPaid; }
            set { _data.JTDDollarsPaid = value; OnPropertyChanged("JTDDollarsPaid"); }
        }
        public double YTDDollarsPaid
        {
            get { return _data.YTDDollarsPaid; }
            set { _data.YTDDollarsPaid = value; OnPropertyChanged("YTDDollarsPaid"); }
        }
        public double QTDDollarsPaid
        {
            get { return _data.QTDDollarsPaid; }
            set { _data.QTDDollarsPaid = value; OnPropertyChanged("QTDDollarsPaid"); }
        }
        public double MTDDollarsPaid
        {
            get { return _data.MTDDollarsPaid; }
            set { _data.MTDDollarsPaid = value; OnPropertyChanged("MTDDollarsPaid"); }
        }
        public double LMDollarsPaid
        {
            get { return _data.LMDollarsPaid; }
            set { _data.LMDollarsPaid = value; OnPropertyChanged("LMDollarsPaid"); }
        }
        public double NMDollarsPaid
        {
            get { return _data.NMDollarsPaid; }
            set { _data.NMDollarsPaid = value; OnPropertyChanged("NMDollarsPaid"); }
        }
        public double WTDDollarsPaid
        {
            get { return _data.WTDDollarsPaid; }
            set { _data.WTDDollarsPaid = value; OnPropertyChanged("WTDDollarsPaid"); }
        }
        public double LWDollarsPaid
        {
            get { return _data.LWDollarsPaid; }
            set { _data.LWDollarsPaid = value; OnPropertyChanged("LWDollarsPaid"); }
        }
        public double TaxonJTDDollarsPaid
        {
            get { return _data.TaxonJTDDollarsPaid; }
            set { _data.TaxonJTDDollarsPaid = value; OnPropertyChanged("TaxonJTDDollarsPaid"); }
        }
        public double TaxonYTDDollarsPaid
        {
            get { return _data.TaxonYTDDollarsPaid; }
            set { _data.TaxonYTDDollarsPaid = value; OnPropertyChanged("TaxonYTDDollarsPaid"); }
        }
        public double TaxonQTDDollarsPaid
        {
            get { return _data.TaxonQTDDollarsPaid; }
            set { _data.TaxonQTDDollarsPaid = value; OnPropertyChanged("TaxonQTDDollarsPaid"); }
        }
        public double TaxonMTDDollarsPaid
        {
            get { return _data.TaxonMTDDollarsPaid; }
            set { _data.TaxonMTDDollarsPaid = value; OnPropertyChanged("TaxonMTDDollarsPaid"); }
        }
        public double TaxonLMDollarsPaid
        {
            get { return _data.TaxonLMDollarsPaid; }
            set { _data.TaxonLMDollarsPaid = value; OnPropertyChanged("TaxonLMDollarsPaid"); }
        }
        public double TaxonNMDollarsPaid
        {
            get { return _data.TaxonNMDollarsPaid; }
            set { _data.TaxonNMDollarsPaid = value; OnPropertyChanged("TaxonNMDollarsPaid"); }
        }
        /// <summary>
        /// This property keeps the shortened name TaxonWTDDollarsPd. Its field and notification
        /// literal use that same spelling.
        /// </summary>
        public double TaxonWTDDollarsPd
        {
            get { return _data.TaxonWTDDollarsPd; }
            set { _data.TaxonWTDDollarsPd = value; OnPropertyChanged("TaxonWTDDollarsPd"); }
        }
        public double TaxonLWDollarsPaid
        {
            get { return _data.TaxonLWDollarsPaid; }
            set { _data.TaxonLWDollarsPaid = value; OnPropertyChanged("TaxonLWDollarsPaid"); }
        }
        /// <summary>
        /// The category estimate totals are not summed into TotalEstimate, so their sum and
        /// TotalEstimate can differ.
        /// </summary>
        public double TotalLaborEstimate
        {
            get { return _data.TotalLaborEstimate; }
            set { _data.TotalLaborEstimate = value; OnPropertyChanged("TotalLaborEstimate"); }
        }
        public double TotalLaborUnitsEst
        {
            get { return _data.TotalLaborUnitsEst; }
            set { _data.TotalLaborUnitsEst = value; OnPropertyChanged("TotalLaborUnitsEst"); }
        }
        public double TotalMaterialEstimate
        {
            get { return _data.TotalMaterialEstimate; }
            set { _data.TotalMaterialEstimate = value; OnPropertyChanged("TotalMaterialEstimate"); }
        }
        public double TotalSubcontractEst
        {
            get { return _data.TotalSubcontractEst; }
            set { _data.TotalSubcontractEst = value; OnPropertyChanged("TotalSubcontractEst"); }
        }
        public double TotalEquipmentEstimate
        {
            get { return _data.TotalEquipmentEstimate; }
            set { _data.TotalEquipmentEstimate = value; OnPropertyChanged("TotalEquipmentEstimate"); }
        }
        public double TotalEquipmentUnitsEst
        {
            get { return _data.TotalEquipmentUnitsEst; }
            set { _data.TotalEquipmentUnitsEst = value; OnPropertyChanged("TotalEquipmentUnitsEst"); }
        }
        public double TotalOverheadEst
        {
            get { return _data.TotalOverheadEst; }
            set { _data.TotalOverheadEst = value; OnPropertyChanged("TotalOverheadEst"); }
        }
        public double TotalOtherEstimate
        {
            get { return _data.TotalOtherEstimate; }
            set { _data.TotalOtherEstimate = value; OnPropertyChanged("TotalOtherEstimate"); }
        }
        /// <summary>
        /// Commitment category totals are independent of OriginalCommitment and RevisedCommitment.
        /// No code here keeps their sum in step.
        /// </summary>
        public double TotalLaborCommitment
        {
            get { return _data.TotalLaborCommitment; }
            set { _data.TotalLaborCommitment = value; OnPropertyChanged("TotalLaborCommitment"); }
        }
        public double TotalMaterialCommitment
        {
            get { return _data.TotalMaterialCommitment; }
            set { _data.TotalMaterialCommitment = value; OnPropertyChanged("TotalMaterialCommitment"); }
        }
        public double TotalSubCommitment
        {
            get { return _data.TotalSubCommitment; }
            set { _data.TotalSubCommitment = value; OnPropertyChanged("TotalSubCommitment"); }
        }
        public double TotalEquipmentCommitmnt
        {
            get { return _data.TotalEquipmentCommitmnt; }
            set { _data.TotalEquipmentCommitmnt = value; OnPropertyChanged("TotalEquipmentCommitmnt"); }
        }
        public double TotalOverheadCommitment
        {
            get { return _data.TotalOverheadCommitment; }
            set { _data.TotalOverheadCommitment = value; OnPropertyChanged("TotalOverheadCommitment"); }
        }
        public double TotalOtherCommitment
        {
            get { return _data.TotalOtherCommitment; }
            set { _data.TotalOtherCommitment = value; OnPropertyChanged("TotalOtherCommitment"); }
        }
        public double CommitmentInvoicdLabr
        {
            get { return _data.CommitmentInvoicdLabr; }
            set { _data.CommitmentInvoicdLabr = value; OnPropertyChanged("CommitmentInvoicdLabr"); }
        }
        public double CommitmentInvcedMatrl
        {
            get { return _data.CommitmentInvcedMatrl; }
            set { _data.CommitmentInvcedMatrl = value; OnPropertyChanged("CommitmentInvcedMatrl"); }
        }
        public double CommitmentInvoicedSub
        {
            get { return _data.CommitmentInvoicedSub; }
            set { _data.CommitmentInvoicedSub = value; OnPropertyChanged("CommitmentInvoicedSub"); }
        }
        public double CommitmentInvcdEqpmnt
        {
            get { return _data.CommitmentInvcdEqpmnt; }
            set { _data.CommitmentInvcdEqpmnt = value; OnPropertyChanged("CommitmentInvcdEqpmnt"); }
        }
        public double CommitmentInvcedOvrhd
        {
            get { return _data.CommitmentInvcedOvrhd; }
            set { _data.CommitmentInvcedOvrhd = value; OnPropertyChanged("CommitmentInvcedOvrhd"); }
        }
        public double CommitmentInvoicdOthr
        {
            get { return _data.CommitmentInvoicdOthr; }
            set { _data.CommitmentInvoicdOthr = value; OnPropertyChanged("CommitmentInvoicdOthr"); }
        }
        /// <summary>
        /// JTDLaborCost and JTDLaborUnits are set separately. A cost without units, or units
        /// without cost, is stored as given.
        /// </summary>
        public double JTDLaborCost
        {
            get { return _data.JTDLaborCost; }
            set { _data.JTDLaborCost = value; OnPropertyChanged("JTDLaborCost"); }
        }
        public double JTDLaborUnits
        {
            get { return _data.JTDLaborUnits; }
            set { _data.JTDLaborUnits = value; OnPropertyChanged("JTDLaborUnits"); }
        }
        public double JTDMaterialCost
        {
            get { return _data.JTDMaterialCost; }
            set { _data.JTDMaterialCost = value; OnPropertyChanged("JTDMaterialCost"); }
        }
        public double JTDSubcontractCost
        {
            get { return _data.JTDSubcontractCost; }
            set { _data.JTDSubcontractCost = value; OnPropertyChanged("JTDSubcontractCost"); }
        }
        public double JTDEquipmentCost
        {
            get { return _data.JTDEquipmentCost; }
            set { _data.JTDEquipmentCost = value; OnPropertyChanged("JTDEquipmentCost"); }
        }
        public double JTDEquipmentUnits
        {
            get { return _data.JTDEquipmentUnits; }
            set { _data.JTDEquipmentUnits = value; OnPropertyChanged("JTDEquipmentUnits"); }
        }
        public double JTDOverheadCost
        {
            get { return _data.JTDOverheadCost; }
            set { _data.JTDOverheadCost = value; OnPropertyChanged("JTDOverheadCost"); }
        }
        public double JTDOtherCost
        {
            get { return _data.JTDOtherCost; }
            set { _data.JTDOtherCost = value; OnPropertyChanged("JTDOtherCost"); }
        }
        /// <summary>
        /// The MTD category fields repeat the JTD layout field for field. Each property raises only
        /// its own name.
        /// </summary>
        public double MTDLaborCost
        {
            get { return _data.MTDLaborCost; }
            set { _data.MTDLaborCost = value; OnPropertyChanged("MTDLaborCost"); }
        }
        public double MTDLaborUnits
        {
            get { return _data.MTDLaborUnits; }
            set { _data.MTDLaborUnits = value; OnPropertyChanged("MTDLaborUnits"); }
        }
        public double MTDMaterialCost
        {
            get { return _data.MTDMaterialCost; }
            set { _data.MTDMaterialCost = value; OnPropertyChanged("MTDMaterialCost"); }
        }
        public double MTDSubcontractCost
        {
            get { return _data.MTDSubcontractCost; }
            set { _data.MTDSubcontractCost = value; OnPropertyChanged("MTDSubcontractCost"); }
        }
        public double MTDEquipmentCost
        {
            get { return _data.MTDEquipmentCost; }
            set { _data.MTDEquipmentCost = value; OnPropertyChanged("MTDEquipmentCost"); }
        }
        public double MTDEquipmentUnits
        {
            get { return _data.MTDEquipmentUnits; }
            set { _data.MTDEquipmentUnits = value; OnPropertyChanged("MTDEquipmentUnits"); }
        }
        public double MTDOverheadCost
        {
            get { return _data.MTDOverheadCost; }
            set { _data.MTDOverheadCost = value; OnPropertyChanged("MTDOverheadCost"); }
        }
        public double MTDOtherCost
        {
            get { return _data.MTDOtherCost; }
            set { _data.MTDOtherCost = value; OnPropertyChanged("MTDOtherCost"); }
        }
        public double LMLaborCost
        {
            get { return _data.LMLaborCost; }
            set { _data.LMLaborCost = value; OnPropertyChanged("LMLaborCost"); }
        }
        public double LMLaborUnits
        {
            get { return _data.LMLaborUnits; }
            set { _data.LMLaborUnits = value; OnPropertyChanged("LMLaborUnits"); }
        }
        public double LMMaterialCost
        {
            get { return _data.LMMaterialCost; }
            set { _data.LMMaterialCost = value; OnPropertyChanged("LMMaterialCost"); }
        }
        public double LMSubcontractCost
        {
            get { return _data.LMSubcontractCost; }
            set { _data.LMSubcontractCost = value; OnPropertyChanged("LMSubcontractCost"); }
        }
        public double LMEquipmentCost
        {
            get { return _data.LMEquipmentCost; }
            set { _data.LMEquipmentCost = value; OnPropertyChanged("LMEquipmentCost"); }
        }
        public double LMEquipmentUnits
        {
            get { return _data.LMEquipmentUnits; }
            set { _data.LMEquipmentUnits = value; OnPropertyChanged("LMEquipmentUnits"); }
        }
        public double LMOverheadCost
        {
            get { return _data.LMOverheadCost; }
            set { _data.LMOverheadCost = value; OnPropertyChanged("LMOverheadCost"); }
        }
        public double LMOtherCost
        {
            get { return _data.LMOtherCost; }
            set { _data.LMOtherCost = value; OnPropertyChanged("LMOtherCost"); }
        }
        public double NMLaborCost
        {
            get { return _data.NMLaborCost; }
            set { _data.NMLaborCost = value; OnPropertyChanged("NMLaborCost"); }
        }
        public double NMLaborUnits
        {
            get { return _data.NMLaborUnits; }
            set { _data.NMLaborUnits = value; OnPropertyChanged("NMLaborUnits"); }
        }
        public double NMMaterialCost
        {
            get { return _data.NMMaterialCost; }
            set { _data.NMMaterialCost = value; OnPropertyChanged("NMMaterialCost"); }
        }
        public double NMSubcontractCost
        {
            get { return _data.NMSubcontractCost; }
            set { _data.NMSubcontractCost = value; OnPropertyChanged("NMSubcontractCost"); }
        }
        public double NMEquipmentCost
        {
            get { return _data.NMEquipmentCost; }
            set { _data.NMEquipmentCost = value; OnPropertyChanged("NMEquipmentCost"); }
        }
        public double NMEquipmentUnits
        {
            get { return _data.NMEquipmentUnits; }
            set { _data.NMEquipmentUnits = value; OnPropertyChanged("NMEquipmentUnits"); }
        }
        public double NMOverheadCost
        {
            get { return _data.NMOverheadCost; }
            set { _data.NMOverheadCost = value; OnPropertyChanged("NMOverheadCost"); }
        }
        public double NMOtherCost
        {
            get { return _data.NMOtherCost; }
            set { _data.NMOtherCost = value; OnPropertyChanged("NMOtherCost"); }
        }
        /// <summary>
        /// Only four WTD category properties exist, covering labor and equipment cost and units.
        /// Material, subcontract, overhead and other have no WTD field.
        /// </summary>
        public double WTDLaborCost
        {
            get { return _data.WTDLaborCost; }
            set { _data.WTDLaborCost = value; OnPropertyChanged("WTDLaborCost"); }
        }
        public double WTDLaborUnits
        {
            get { return _data.WTDLaborUnits; }
            set { _data.WTDLaborUnits = value; OnPropertyChanged("WTDLaborUnits"); }
        }
        public double WTDEquipmentCost
        {
            get { return _data.WTDEquipmentCost; }
            set { _data.WTDEquipmentCost = value; OnPropertyChanged("WTDEquipmentCost"); }
        }
        public double WTDEquipmentUnits
        {
            get { return _data.WTDEquipmentUnits; }
            set { _data.WTDEquipmentUnits = value; OnPropertyChanged("WTDEquipmentUnits"); }
        }
        public double JTDLaborDollarsPaid
        {
            get { return _data.JTDLaborDollarsPaid; }
            set { _data.JTDLaborDollarsPaid = value; OnPropertyChanged("JTDLaborDollarsPaid"); }
        }
        public double JTDMatDollarsPaid
        {
            get { return _data.JTDMatDollarsPaid; }
            set { _data.JTDMatDollarsPaid = value; OnPropertyChanged("JTDMatDollarsPaid"); }
        }
        public double JTDSubDollarsPaid
        {
            get { return _data.JTDSubDollarsPaid; }
            set { _data.JTDSubDollarsPaid = value; OnPropertyChanged("JTDSubDollarsPaid"); }
        }
        /// <summary>
        /// The equipment dollars-paid property is spelled JTDEquipmentDollarsPd, unlike its JTD
        /// category siblings.
        /// </summary>
        public double JTDEquipmentDollarsPd
        {
            get { return _data.JTDEquipmentDollarsPd; }
            set { _data.JTDEquipmentDollarsPd = value; OnPropertyChanged("JTDEquipmentDollarsPd"); }
        }
        public double JTDOverheadDollarsPaid
        {
            get { return _data.JTDOverheadDollarsPaid; }
            set { _data.JTDOverheadDollarsPaid = value; OnPropertyChanged("JTDOverheadDollarsPaid"); }
        }
        public double JTDOtherDollarsPaid
        {
            get { return _data.JTDOtherDollarsPaid; }
            set { _data.JTDOtherDollarsPaid = value; OnPropertyChanged("JTDOtherDollarsPaid"); }
        }
        /// <summary>
        /// No range is enforced, so 150 or -5 is stored as given. The code fixes no scale for the
        /// value.
        /// </summary>
        public double PercentComplete
        {
            get { return _data.PercentComplete; }
            set { _data.PercentComplete = value; OnPropertyChanged("PercentComplete"); }
        }
        /// <summary>
        /// The entry date is not stamped when PercentComplete is set. It changes only through this
        /// setter.
        /// </summary>
        public DateTime? DatePctCompleteEntered
        {
            get { return _data.DatePctCompleteEntered; }
            set { _data.DatePctCompleteEntered = value; OnPropertyChanged("DatePctCompleteEntered"); }
        }
        /// <summary>
        /// PreviousPercentComplete is not filled in when PercentComplete changes. The old value is
        /// lost unless a caller copies it here first.
        /// </summary>
        public double PreviousPercentComplete
        {
            get { return _data.PreviousPercentComplete; }
            set { _data.PreviousPercentComplete = value; OnPropertyChanged("PreviousPercentComplete"); }
        }
        public string ProductionUnitDesc
        {
            get { return _data.ProductionUnitDesc; }
            set { _data.ProductionUnitDesc = value; OnPropertyChanged("ProductionUnitDesc"); }
        }
        public double OrigProductionUnitsEst
        {
            get { return _data.OrigProductionUnitsEst; }
            set { _data.OrigProductionUnitsEst = value; OnPropertyChanged("OrigProductionUnitsEst"); }
        }
        public double PndngProdctnUnitChgs
        {
            get { return _data.PndngProdctnUnitChgs; }
            set { _data.PndngProdctnUnitChgs = value; OnPropertyChanged("PndngProdctnUnitChgs"); }
        }
        public double ApprvdProdctnUnitChgs
        {
            get { return _data.ApprvdProdctnUnitChgs; }
            set { _data.ApprvdProdctnUnitChgs = value; OnPropertyChanged("ApprvdProdctnUnitChgs"); }
        }
        /// <summary>
        /// RevisedProdctnUnitsEst is stored as assigned, not derived from OrigProductionUnitsEst
        /// and the two change fields.
        /// </summary>
        public double RevisedProdctnUnitsEst
        {
            get { return _data.RevisedProdctnUnitsEst; }
            set { _data.RevisedProdctnUnitsEst = value; OnPropertyChanged("RevisedProdctnUnitsEst"); }
        }
        /// <summary>
        /// The production unit period fields use the same eight prefixes as Units, but the two sets
        /// are stored independently.
        /// </summary>
        public double JTDProductionUnits
        {
            get { return _data.JTDProductionUnits; }
            set { _data.JTDProductionUnits = value; OnPropertyChanged("JTDProductionUnits"); }
        }
        public double YTDProductionUnits
        {
            get { return _data.YTDProductionUnits; }
            set { _data.YTDProductionUnits = value; OnPropertyChanged("YTDProductionUnits"); }
        }
        public double QTDProductionUnits
        {
            get { return _data.QTDProductionUnits; }
            set { _data.QTDProductionUnits = value; OnPropertyChanged("QTDProductionUnits"); }
        }
        public double MTDProductionUnits
        {
            get { return _data.MTDProductionUnits; }
            set { _data.MTDProductionUnits = value; OnPropertyChanged("MTDProductionUnits"); }
        }
        public double LMProductionUnits
        {
            get { return _data.LMProductionUnits; }
            set { _data.LMProductionUnits = value; OnPropertyChanged("LMProductionUnits"); }
        }
        public double NMProductionUnits
        {
            get { return _data.NMProductionUnits; }
            set { _data.NMProductionUnits = value; OnPropertyChanged("NMProductionUnits"); }
        }
        public double WTDProductionUnits
        {
            get { return _data.WTDProductionUnits; }
            set { _data.WTDProductionUnits = value; OnPropertyChanged("WTDProductionUnits"); }
        }
        public double LWProductionUnits
        {
            get { return _data.LWProductionUnits; }
            set { _data.LWProductionUnits = value; OnPropertyChanged("LWProductionUnits"); }
        }
        public double LastReportedPrdctnUnts
        {
            get { return _data.LastReportedPrdctnUnts; }
            set { _data.LastReportedPrdctnUnts = value; OnPropertyChanged("LastReportedPrdctnUnts"); }
        }
        /// <summary>
        /// The date is nullable and stays null until assigned. Setting LastReportedPrdctnUnts does
        /// not fill it.
        /// </summary>
        public DateTime? DateLastRptdPrdctnUts
        {
            get { return _data.DateLastRptdPrdctnUts; }
            set { _data.DateLastRptdPrdctnUts = value; OnPropertyChanged("DateLastRptdPrdctnUts"); }
        }
        public double StoredMaterial
        {
            get { return _data.StoredMaterial; }
            set { _data.StoredMaterial = value; OnPropertyChanged("StoredMaterial"); }
        }
        /// <summary>
        /// CostAtComp and CostToComp are stored as given. No relation between them and JTDCost is
        /// kept here.
        /// </summary>
        public double CostAtComp
        {
            get { return _data.CostAtComp; }
            set { _data.CostAtComp = value; OnPropertyChanged("CostAtComp"); }
        }
        public double CostToComp
        {
            get { return _data.CostToComp; }
            set { _data.CostToComp = value; OnPropertyChanged("CostToComp"); }
        }
        public double LabHrsToComp
        {
            get { return _data.LabHrsToComp; }
            set { _data.LabHrsToComp = value; OnPropertyChanged("LabHrsToComp"); }
        }
        /// <summary>
        /// MscCCAmt5 and MscCCAmt6 are the only MscCC amounts declared, and each is read and
        /// written independently.
        /// </summary>
        public double MscCCAmt5
        {
            get { return _data.MscCCAmt5; }
            set { _data.MscCCAmt5 = value; OnPropertyChanged("MscCCAmt5"); }
        }
        public double MscCCAmt6
        {
            get { return _data.MscCCAmt6; }
            set { _data.MscCCAmt6 = value; OnPropertyChanged("MscCCAmt6"); }
        }
        public double MscCatAmt1
        {
            get { return _data.MscCatAmt1; }
            set { _data.MscCatAmt1 = value; OnPropertyChanged("MscCatAmt1"); }
        }
        public double MscCatAmt2
        {
            get { return _data.MscCatAmt2; }
            set { _data.MscCatAmt2 = value; OnPropertyChanged("MscCatAmt2"); }
        }
        public double MscCatAmt3
        {
            get { return _data.MscCatAmt3; }
            set { _data.MscCatAmt3 = value; OnPropertyChanged("MscCatAmt3"); }
        }
        public double MscCatAmt4
        {
            get { return _data.MscCatAmt4; }
            set { _data.MscCatAmt4 = value; OnPropertyChanged("MscCatAmt4"); }
        }
        /// <summary>
        /// The six custom totals are plain stored doubles. No code here fills them in from other
        /// fields.
        /// </summary>
        public double CustomTotal1Total
        {
            get { return _data.CustomTotal1Total; }
            set { _data.CustomTotal1Total = value; OnPropertyChanged("CustomTotal1Total"); }
        }
        public double CustomTotal2Total
        {
            get { return _data.CustomTotal2Total; }
            set { _data.CustomTotal2Total = value; OnPropertyChanged("CustomTotal2Total"); }
        }
        public double CustomTotal3Total
        {
            get { return _data.CustomTotal3Total; }
            set { _data.CustomTotal3Total = value; OnPropertyChanged("CustomTotal3Total"); }
        }
        public double CustomTotal4Total
        {
            get { return _data.CustomTotal4Total; }
            set { _data.CustomTotal4Total = value; OnPropertyChanged("CustomTotal4Total"); }
        }
        public double CustomTotal5Total
        {
            get { return _data.CustomTotal5Total; }
            set { _data.CustomTotal5Total = value; OnPropertyChanged("CustomTotal5Total"); }
        }
        public double CustomTotal6Total
        {
            get { return _data.CustomTotal6Total; }
            set { _data.CustomTotal6Total = value; OnPropertyChanged("CustomTotal6Total"); }
        }
        /// <summary>
        /// OperatorStamp is not set automatically when other properties change. It holds only what
        /// a caller assigns.
        /// </summary>
        public string OperatorStamp
        {
            get { return _data.OperatorStamp; }
            set { _data.OperatorStamp = value; OnPropertyChanged("OperatorStamp"); }
        }
        /// <summary>
        /// This overrides the base property. Other setters never update it, so changing any field
        /// leaves the stamp as it was, and it reads as default(DateTime) if it was never set.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            set { _data.DateTimeStamp = value; OnPropertyChanged("DateTimeStamp"); }
        }
        /// <summary>
        /// Notes overrides the base property and is backed by _data, so Clone carries it over along
        /// with everything else.
        /// </summary>
        public override string Notes
        {
            get { return _data.Notes; }
            set { _data.Notes = value; OnPropertyChanged("Notes"); }
        }
        /// <summary>
        /// The setter swaps the list reference and raises "Links". Items added or removed through
        /// the list itself bypass this setter and raise no notification.
        /// </summary>
        public override ArrayList Links
        {
            get { return _data.Links; }
            set { _data.Links = value; OnPropertyChanged("Links"); }
        }

        /// <summary>
        /// Clone builds a new instance whose only assigned state is a copy of _data. The copy
        /// bypasses the property setters, so neither object raises any notification.
        /// </summary>
        public JCJobCostCode Clone()
        {
            // The object initializer runs after the parameterless constructor, so anything the
            // constructor leaves in _data is overwritten. Afterwards, numbers, dates and strings
            // of the two objects change independently, but Links refers to the same ArrayList, so
            // an Add on the clone's list shows in the original. Base-class state kept outside
            // _data is not assigned by this initializer.
            return new JCJobCostCode()
            {
                _data = _data,
            };
        }
        #endregion
    }
}

/*
 * Holds one contract item record, keyed by the pair Contract and ContractItem, with all values
 * kept in one private struct and a public property over each. CNContractItemKey carries that pair:
 * the PrimaryKey getter builds a fresh key from the two properties, and the setter splits a key
 * back into them. Every setter stores its value and then calls OnPropertyChanged with a property
 * name; none validates, rounds or compares the value. Amounts, rates and quantities are stored as
 * independent doubles, so no total or other derived figure is recomputed when a part changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Plain holder for the two-part item key. It does not override Equals or GetHashCode, so two
    /// keys with the same strings compare unequal under default equality and act as distinct
    /// dictionary keys.
    /// </summary>
    public class CNContractItemKey
    {
        public string Contract { get; set; }

        /// <summary>
        /// Either string may be null; nothing here requires both parts to be filled.
        /// </summary>
        public string ContractItem { get; set; }
    }
    /// <summary>
    /// Supplies CNContractItemKey as the base class's key type, so base-class code sees the
    /// composite pair rather than a single string.
    /// </summary>
    public class CNContractItem : EntityBase<CNContractItemKey>
    {
        /// <summary>
        /// All stored values for the item. _data is a field, so setters change its members in
        /// place. A new instance starts with null strings and dates, zero amounts and codes, and
        /// false flags.
        /// </summary>
        private struct CNContractItemData
        {
            /// <summary>
            /// Contract and ContractItem together are the whole key; there is no separate key
            /// member, so the key always matches these two properties.
            /// </summary>
            internal string Contract;
            internal string ContractItem;
            internal string Description;
            internal string Job;
            internal string Extra;
            internal string Customer;
            /// <summary>
            /// Nullable; null means the date has not been assigned.
            /// </summary>
            internal DateTime? WorkStarted;
            internal DateTime? WorkCompleted;
            /// <summary>
            /// Status, BillingType, TypeofSalaryCost, FinanceChargeType and Origin are 16-bit
            /// signed codes, range -32768 to 32767, and none is checked against a list of allowed
            /// codes here.
            /// </summary>
            internal short Status;
            internal short BillingType;
            internal string Format;
            internal bool SendCosttoBilling;
            internal bool BillCommitment;
            internal short TypeofSalaryCost;
            /// <summary>
            /// Kept exactly as given; 10 and 0.1 are both stored unchanged, since no scale or bound
            /// is applied.
            /// </summary>
            internal double RetainagePercent;
            internal string MarkupTable;
            internal string RateTableLabor;
            internal string RateTableMaterial;
            internal string RateTableSubcontract;
            internal string RateTableEquipment;
            internal string RateTableOverhead;
            internal string RateTableOther;
            internal bool BillingOnhold;
            internal string Misc1;
            internal string Misc2;
            internal bool ExemptfromFinanceCharg;
            internal short FinanceChargeType;
            internal double FinanceChargePercentage;
            internal double FinanceChargeFlatRate;
            /// <summary>
            /// The six component amounts and OriginalContractTotal are separate members, and
            /// nothing here adds them up. For example, labor 1000 and material 500 with the other
            /// parts at 0 leave the total at whatever was last assigned, not 1500.
            /// </summary>
            internal double OriginalContractLabor;
            internal double OriginalContractMaterl;
            internal double OriginalContrctSbcntrct;
            internal double OriginalContractEqpment;
            internal double OriginalContractOverhd;
            internal double OriginalContractOther;
            internal double OriginalContractTotal;
            /// <summary>
            /// UnitsContracted, UnitPrice and UnitsComplete are stored independently; 10 units at
            /// 25.0 each sets no amount to 250 in this class.
            /// </summary>
            internal double UnitsContracted;
            internal string UnitofMeasure;
            internal double UnitPrice;
            internal double StoredMaterials;
            /// <summary>
            /// Not derived from UnitsComplete divided by UnitsContracted, and no 0 to 100 bound is
            /// applied.
            /// </summary>
            internal double ReportedPercentComplete;
            internal double UnitsComplete;
            internal string Scope;
            internal string AccountPrefix;
            /// <summary>
            /// Account strings are kept as given, with no format check and no link to
            /// AccountPrefix.
            /// </summary>
            internal string AccountsReceivableAccnt;
            internal string RetainageReceivablAccnt;
            internal string DefaultRevenueAccount;
            internal string RevenueAccountLabor;
            internal string RevenueAccountMaterial;
            internal string RevenueAccountSubcntrct;
            internal string RevenueAccountEquipment;
            internal string RevenueAccountOverhead;
            internal string RevenueAccountOther;
            /// <summary>
            /// Each cost category has its own exempt-status string and tax-group string, plus one
            /// of each for the total billed; all of them are set independently.
            /// </summary>
            internal string ExemptStatusTotalBilld;
            internal string ExemptStatusLabor;
            internal string ExemptStatusMaterial;
            internal string ExemptStatusSubcontract;
            internal string ExemptStatusEquipment;
            internal string ExemptStatusOverhead;
            internal string ExemptStatusOther;
            internal string TaxGroupTotalBilled;
            internal string TaxGroupLabor;
            internal string TaxGroupMaterials;
            internal string TaxGroupSubcontractor;
            internal string TaxGroupEquipment;
            internal string TaxGroupOverhead;
            internal string TaxGroupOther;
            internal short Origin;
            /// <summary>
            /// Nullable; null until an approval date is assigned.
            /// </summary>
            internal DateTime? ApprovalDate;
            internal string OperatorStamp;
            /// <summary>
            /// Not nullable, so it reads DateTime.MinValue until assigned.
            /// </summary>
            internal DateTime DateTimeStamp;
        }

        /// <summary>
        /// The only instance state; every property, including the composite PrimaryKey, reads or
        /// writes it.
        /// </summary>
        private CNContractItemData _data;

        public override CNContractItemKey PrimaryKey
        {
            // Builds a new key object on every read from the current Contract and ContractItem.
            // Changing the returned key's strings does not alter the entity, and two reads give
            // two different objects that default equality treats as unequal.
            get { return new CNContractItemKey { Contract = Contract, ContractItem = ContractItem }; }
            // Goes through the Contract and ContractItem setters, so one assignment calls
            // OnPropertyChanged three times: Contract, then ContractItem, then PrimaryKey. A null
            // key throws NullReferenceException when value.Contract is read, before anything
            // changes. Only the two strings are kept, not the key object.
            set { Contract = value.Contract; ContractItem = value.ContractItem; OnPropertyChanged("PrimaryKey"); }
        }

        /// <summary>
        /// Contract
        /// </summary>
        public String Contract
        {
            get { return _data.Contract; }
            // Passes only the name Contract to OnPropertyChanged. No PrimaryKey name is sent,
            // although the next read of PrimaryKey reflects the new value.
            set { _data.Contract = value; OnPropertyChanged(nameof(Contract)); }
        }

        /// <summary>
        /// ContractItem
        /// </summary>
        public String ContractItem
        {
            get { return _data.ContractItem; }
            // Same as Contract: announced under ContractItem only, while PrimaryKey silently picks
            // up the new value on its next read.
            set { _data.ContractItem = value; OnPropertyChanged(nameof(ContractItem)); }
        }

        /// <summary>
        /// Description
        /// </summary>
        public String Description
        {
            get { return _data.Description; }
            // Stored as given; null and empty strings are accepted.
            set { _data.Description = value; OnPropertyChanged(nameof(Description)); }
        }

        /// <summary>
        /// Job
        /// </summary>
        public String Job
        {
            get { return _data.Job; }
            // Job, Extra and Customer are free strings; nothing here checks that they refer to
            // existing records.
            set { _data.Job = value; OnPropertyChanged(nameof(Job)); }
        }

        /// <summary>
        /// Extra
        /// </summary>
        public String Extra
        {
            get { return _data.Extra; }
            set { _data.Extra = value; OnPropertyChanged(nameof(Extra)); }
        }

        /// <summary>
        /// Customer
        /// </summary>
        public String Customer
        {
            get { return _data.Customer; }
            set { _data.Customer = value; OnPropertyChanged(nameof(Customer)); }
        }

        /// <summary>
        /// WorkStarted
        /// </summary>
        public DateTime? WorkStarted
        {
            get { return _data.WorkStarted; }
            // Accepts null to clear the start date; it is not compared with WorkCompleted.
            set { _data.WorkStarted = value; OnPropertyChanged(nameof(WorkStarted)); }
        }

        /// <summary>
        /// WorkCompleted
        /// </summary>
        public DateTime? WorkCompleted
        {
            get { return _data.WorkCompleted; }
            // Can be set earlier than WorkStarted or while that is null; neither setter reads the
            // other.
            set { _data.WorkCompleted = value; OnPropertyChanged(nameof(WorkCompleted)); }
        }

        /// <summary>
        /// Status
        /// </summary>
        public short Status
        {
            get { return _data.Status; }
            // Any short is stored; nothing here checks it against a list of codes or against the
            // dates.
            set { _data.Status = value; OnPropertyChanged(nameof(Status)); }
        }

        /// <summary>
        /// BillingType
        /// </summary>
        public short BillingType
        {
            get { return _data.BillingType; }
            // Changing the billing type changes no format, rate table or amount member.
            set { _data.BillingType = value; OnPropertyChanged(nameof(BillingType)); }
        }

        /// <summary>
        /// Format
        /// </summary>
        public String Format
        {
            get { return _data.Format; }
            set { _data.Format = value; OnPropertyChanged(nameof(Format)); }
        }

        /// <summary>
        /// SendCosttoBilling
        /// </summary>
        public bool SendCosttoBilling
        {
            get { return _data.SendCosttoBilling; }
            // SendCosttoBilling and BillCommitment are independent flags; setting one leaves the
            // other alone.
            set { _data.SendCosttoBilling = value; OnPropertyChanged(nameof(SendCosttoBilling)); }
        }

        /// <summary>
        /// BillCommitment
        /// </summary>
        public bool BillCommitment
        {
            get { return _data.BillCommitment; }
            set { _data.BillCommitment = value; OnPropertyChanged(nameof(BillCommitment)); }
        }

        /// <summary>
        /// TypeofSalaryCost
        /// </summary>
        public short TypeofSalaryCost
        {
            get { return _data.TypeofSalaryCost; }
            // Stored as given; no other member depends on it in this class.
            set { _data.TypeofSalaryCost = value; OnPropertyChanged(nameof(TypeofSalaryCost)); }
        }

        /// <summary>
        /// RetainagePercent
        /// </summary>
        public double RetainagePercent
        {
            get { return _data.RetainagePercent; }
            // Any double is kept, including negative values and values above 100.
            set { _data.RetainagePercent = value; OnPropertyChanged(nameof(RetainagePercent)); }
        }

        /// <summary>
        /// MarkupTable
        /// </summary>
        public String MarkupTable
        {
            get { return _data.MarkupTable; }
            // Held separately from the six rate tables below; none of them falls back to
            // MarkupTable here.
            set { _data.MarkupTable = value; OnPropertyChanged(nameof(MarkupTable)); }
        }

        /// <summary>
        /// RateTableLabor
        /// </summary>
        public String RateTableLabor
        {
            get { return _data.RateTableLabor; }
            // Each cost category has its own rate-table string, and setting one leaves the others
            // unchanged.
            set { _data.RateTableLabor = value; OnPropertyChanged(nameof(RateTableLabor)); }
        }

        /// <summary>
        /// RateTableMaterial
        /// </summary>
        public String RateTableMaterial
        {
            get { return _data.RateTableMaterial; }
            set { _data.RateTableMaterial = value; OnPropertyChanged(nameof(RateTableMaterial)); }
        }

        /// <summary>
        /// RateTableSubcontract
        /// </summary>
        public String RateTableSubcontract
        {
            get { return _data.RateTableSubcontract; }
            set { _data.RateTableSubcontract = value; OnPropertyChanged(nameof(RateTableSubcontract)); }
        }

        /// <summary>
        /// RateTableEquipment
        /// </summary>
        public String RateTableEquipment
        {
            get { return _data.RateTableEquipment; }
            set { _data.RateTableEquipment = value; OnPropertyChanged(nameof(RateTableEquipment)); }
        }

        /// <summary>
        /// RateTableOverhead
        /// </summary>
        public String RateTableOverhead
        {
            get { return _data.RateTableOverhead; }
            set { _data.RateTableOverhead = value; OnPropertyChanged(nameof(RateTableOverhead)); }
        }

        /// <summary>
        /// RateTableOther
        /// </summary>
        public String RateTableOther
        {
            get { return _data.RateTableOther; }
            set { _data.RateTableOther = value; OnPropertyChanged(nameof(RateTableOther)); }
        }

        /// <summary>
        /// BillingOnhold
        /// </summary>
        public bool BillingOnhold
        {
            get { return _data.BillingOnhold; }
            // Item-level flag. This class holds no reference to CNContract, so it can differ from
            // the contract's flag of the same name.
            set { _data.BillingOnhold = value; OnPropertyChanged(nameof(BillingOnhold)); }
        }

        /// <summary>
        /// Misc1
        /// </summary>
        public String Misc1
        {
            get { return _data.Misc1; }
            // Misc1 and Misc2 are free strings with no format or length check.
            set { _data.Misc1 = value; OnPropertyChanged(nameof(Misc1)); }
        }

        /// <summary>
        /// Misc2
        /// </summary>
        public String Misc2
        {
            get { return _data.Misc2; }
            set { _data.Misc2 = value; OnPropertyChanged(nameof(Misc2)); }
        }

        /// <summary>
        /// ExemptfromFinanceCharg
        /// </summary>
        public bool ExemptfromFinanceCharg
        {
            get { return _data.ExemptfromFinanceCharg; }
            // Setting this to true leaves the finance charge type and both amounts unchanged,
            // since they are stored separately.
            set { _data.ExemptfromFinanceCharg = value; OnPropertyChanged(nameof(ExemptfromFinanceCharg)); }
        }

        /// <summary>
        /// FinanceChargeType
        /// </summary>
        public short FinanceChargeType
        {
            get { return _data.FinanceChargeType; }
            set { _data.FinanceChargeType = value; OnPropertyChanged(nameof(FinanceChargeType)); }
        }

        /// <summary>
        /// FinanceChargePercentage
        /// </summary>
        public double FinanceChargePercentage
        {
            get { return _data.FinanceChargePercentage; }
            // Any double is kept, with no bound or scale applied.
            set { _data.FinanceChargePercentage = value; OnPropertyChanged(nameof(FinanceChargePercentage)); }
        }

        /// <summary>
        /// FinanceChargeFlatRate
        /// </summary>
        public double FinanceChargeFlatRate
        {
            get { return _data.FinanceChargeFlatRate; }
            // Stored alongside the percentage; setting one does not clear the other.
            set { _data.FinanceChargeFlatRate = value; OnPropertyChanged(nameof(FinanceChargeFlatRate)); }
        }

        /// <summary>
        /// OriginalContractLabor
        /// </summary>
        public double OriginalContractLabor
        {
            get { return _data.OriginalContractLabor; }
            // Assigning a component leaves OriginalContractTotal unchanged.
            set { _data.OriginalContractLabor = value; OnPropertyChanged(nameof(OriginalContractLabor)); }
        }

        /// <summary>
        /// OriginalContractMaterl
        /// </summary>
        public double OriginalContractMaterl
        {
            get { return _data.OriginalContractMaterl; }
            set { _data.OriginalContractMaterl = value; OnPropertyChanged(nameof(OriginalContractMaterl)); }
        }

        /// <summary>
        /// OriginalContrctSbcntrct
        /// </summary>
        public double OriginalContrctSbcntrct
        {
            get { return _data.OriginalContrctSbcntrct; }
            set { _data.OriginalContrctSbcntrct = value; OnPropertyChanged(nameof(OriginalContrctSbcntrct)); }
        }

        /// <summary>
        /// OriginalContractEqpment
        /// </summary>
        public double OriginalContractEqpment
        {
            get { return _data.OriginalContractEqpment; }
            set { _data.OriginalContractEqpment = value; OnPropertyChanged(nameof(OriginalContractEqpment)); }
        }

        /// <summary>
        /// OriginalContractOverhd
        /// </summary>
        public double OriginalContractOverhd
        {
            get { return _data.OriginalContractOverhd; }
            set { _data.OriginalContractOverhd = value; OnPropertyChanged(nameof(OriginalContractOverhd)); }
        }

        /// <summary>
        /// OriginalContractOther
        /// </summary>
        public double OriginalContractOther
        {
            get { return _data.OriginalContractOther; }
            set { _data.OriginalContractOther = value; OnPropertyChanged(nameof(OriginalContractOther)); }
        }

        /// <summary>
        /// OriginalContractTotal
        /// </summary>
        public double OriginalContractTotal
        {
            get { return _data.OriginalContractTotal; }
            // Assigning the total does not spread it over the six components or check that they
            // add up to it.
            set { _data.OriginalContractTotal = value; OnPropertyChanged(nameof(OriginalContractTotal)); }
        }

        /// <summary>
        /// UnitsContracted
        /// </summary>
        public double UnitsContracted
        {
            get { return _data.UnitsContracted; }
            // Zero and negative unit counts are stored unchanged.
            set { _data.UnitsContracted = value; OnPropertyChanged(nameof(UnitsContracted)); }
        }

        /// <summary>
        /// UnitofMeasure
        /// </summary>
        public String UnitofMeasure
        {
            get { return _data.UnitofMeasure; }
            set { _data.UnitofMeasure = value; OnPropertyChanged(nameof(UnitofMeasure)); }
        }

        /// <summary>
        /// UnitPrice
        /// </summary>
        public double UnitPrice
        {
            get { return _data.UnitPrice; }
            // Stored independently of UnitsContracted and of any contract amount.
            set { _data.UnitPrice = value; OnPropertyChanged(nameof(UnitPrice)); }
        }

        /// <summary>
        /// StoredMaterials
        /// </summary>
        public double StoredMaterials
        {
            get { return _data.StoredMaterials; }
            // Not added to any contract amount or total here.
            set { _data.StoredMaterials = value; OnPropertyChanged(nameof(StoredMaterials)); }
        }

        /// <summary>
        /// ReportedPercentComplete
        /// </summary>
        public double ReportedPercentComplete
        {
            get { return _data.ReportedPercentComplete; }
            // A value such as 150 or -5 is stored unchanged.
            set { _data.ReportedPercentComplete = value; OnPropertyChanged(nameof(ReportedPercentComplete)); }
        }

        /// <summary>
        /// UnitsComplete
        /// </summary>
        public double UnitsComplete
        {
            get { return _data.UnitsComplete; }
            // May exceed UnitsContracted; neither setter reads the other.
            set { _data.UnitsComplete = value; OnPropertyChanged(nameof(UnitsComplete)); }
        }

        /// <summary>
        /// Scope
        /// </summary>
        public String Scope
        {
            get { return _data.Scope; }
            set { _data.Scope = value; OnPropertyChanged(nameof(Scope)); }
        }

        /// <summary>
        /// AccountPrefix
        /// </summary>
        public String AccountPrefix
        {
            get { return _data.AccountPrefix; }
            // Shares its name with the contract's AccountPrefix but is stored separately, and
            // nothing here copies one into the other.
            set { _data.AccountPrefix = value; OnPropertyChanged(nameof(AccountPrefix)); }
        }

        /// <summary>
        /// AccountsReceivableAccnt
        /// </summary>
        public String AccountsReceivableAccnt
        {
            get { return _data.AccountsReceivableAccnt; }
            set { _data.AccountsReceivableAccnt = value; OnPropertyChanged(nameof(AccountsReceivableAccnt)); }
        }

        /// <summary>
        /// RetainageReceivablAccnt
        /// </summary>
        public String RetainageReceivablAccnt
        {
            get { return _data.RetainageReceivablAccnt; }
            set { _data.RetainageReceivablAccnt = value; OnPropertyChanged(nameof(RetainageReceivablAccnt)); }
        }

        /// <summary>
        /// DefaultRevenueAccount
        /// </summary>
        public String DefaultRevenueAccount
        {
            get { return _data.DefaultRevenueAccount; }
            // Independent of the six category revenue accounts; no category setter falls back to
            // this default in this class.
            set { _data.DefaultRevenueAccount = value; OnPropertyChanged(nameof(DefaultRevenueAccount)); }
        }

        /// <summary>
        /// RevenueAccountLabor
        /// </summary>
        public String RevenueAccountLabor
        {
            get { return _data.RevenueAccountLabor; }
            set { _data.RevenueAccountLabor = value; OnPropertyChanged(nameof(RevenueAccountLabor)); }
        }

        /// <summary>
        /// RevenueAccountMaterial
        /// </summary>
        public String RevenueAccountMaterial
        {
            get { return _data.RevenueAccountMaterial; }
            set { _data.RevenueAccountMaterial = value; OnPropertyChanged(nameof(RevenueAccountMaterial)); }
        }

        /// <summary>
        /// RevenueAccountSubcntrct
        /// </summary>
        public String RevenueAccountSubcntrct
        {
            get { return _data.RevenueAccountSubcntrct; }
            set { _data.RevenueAccountSubcntrct = value; OnPropertyChanged(nameof(RevenueAccountSubcntrct)); }
        }

        /// <summary>
        /// RevenueAccountEquipment
        /// </summary>
        public String RevenueAccountEquipment
        {
            get { return _data.RevenueAccountEquipment; }
            set { _data.RevenueAccountEquipment = value; OnPropertyChanged(nameof(RevenueAccountEquipment)); }
        }

        /// <summary>
        /// RevenueAccountOverhead
        /// </summary>
        public String RevenueAccountOverhead
        {
            get { return _data.RevenueAccountOverhead; }
            set { _data.RevenueAccountOverhead = value; OnPropertyChanged(nameof(RevenueAccountOverhead)); }
        }

        /// <summary>
        /// RevenueAccountOther
        /// </summary>
        public String RevenueAccountOther
        {
            get { return _data.RevenueAccountOther; }
            set { _data.RevenueAccountOther = value; OnPropertyChanged(nameof(RevenueAccountOther)); }
        }

        /// <summary>
        /// ExemptStatusTotalBilld
        /// </summary>
        public String ExemptStatusTotalBilld
        {
            get { return _data.ExemptStatusTotalBilld; }
            // Stored as given; it is not used to fill the per-category exempt statuses.
            set { _data.ExemptStatusTotalBilld = value; OnPropertyChanged(nameof(ExemptStatusTotalBilld)); }
        }

        /// <summary>
        /// ExemptStatusLabor
        /// </summary>
        public String ExemptStatusLabor
        {
            get { return _data.ExemptStatusLabor; }
            set { _data.ExemptStatusLabor = value; OnPropertyChanged(nameof(ExemptStatusLabor)); }
        }

        /// <summary>
        /// ExemptStatusMaterial
        /// </summary>
        public String ExemptStatusMaterial
        {
            get { return _data.ExemptStatusMaterial; }
            set { _data.ExemptStatusMaterial = value; OnPropertyChanged(nameof(ExemptStatusMaterial)); }
        }

        /// <summary>
        /// ExemptStatusSubcontract
        /// </summary>
        public String ExemptStatusSubcontract
        {
            get { return _data.ExemptStatusSubcontract; }
            set { _data.ExemptStatusSubcontract = value; OnPropertyChanged(nameof(ExemptStatusSubcontract)); }
        }

        /// <summary>
        /// ExemptStatusEquipment
        /// </summary>
        public String ExemptStatusEquipment
        {
            get { return _data.ExemptStatusEquipment; }
            set { _data.ExemptStatusEquipment = value; OnPropertyChanged(nameof(ExemptStatusEquipment)); }
        }

        /// <summary>
        /// ExemptStatusOverhead
        /// </summary>
        public String ExemptStatusOverhead
        {
            get { return _data.ExemptStatusOverhead; }
            set { _data.ExemptStatusOverhead = value; OnPropertyChanged(nameof(ExemptStatusOverhead)); }
        }

        /// <summary>
        /// ExemptStatusOther
        /// </summary>
        public String ExemptStatusOther
        {
            get { return _data.ExemptStatusOther; }
            set { _data.ExemptStatusOther = value; OnPropertyChanged(nameof(ExemptStatusOther)); }
        }

        /// <summary>
        /// TaxGroupTotalBilled
        /// </summary>
        public String TaxGroupTotalBilled
        {
            get { return _data.TaxGroupTotalBilled; }
            // Stored as given; it is not used to fill the per-category tax groups.
            set { _data.TaxGroupTotalBilled = value; OnPropertyChanged(nameof(TaxGroupTotalBilled)); }
        }

        /// <summary>
        /// TaxGroupLabor
        /// </summary>
        public String TaxGroupLabor
        {
            get { return _data.TaxGroupLabor; }
            set { _data.TaxGroupLabor = value; OnPropertyChanged(nameof(TaxGroupLabor)); }
        }

        /// <summary>
        /// TaxGroupMaterials
        /// </summary>
        public String TaxGroupMaterials
        {
            get { return _data.TaxGroupMaterials; }
            set { _data.TaxGroupMaterials = value; OnPropertyChanged(nameof(TaxGroupMaterials)); }
        }

        /// <summary>
        /// TaxGroupSubcontractor
        /// </summary>
        public String TaxGroupSubcontractor
        {
            get { return _data.TaxGroupSubcontractor; }
            set { _data.TaxGroupSubcontractor = value; OnPropertyChanged(nameof(TaxGroupSubcontractor)); }
        }

        /// <summary>
        /// TaxGroupEquipment
        /// </summary>
        public String TaxGroupEquipment
        {
            get { return _data.TaxGroupEquipment; }
            set { _data.TaxGroupEquipment = value; OnPropertyChanged(nameof(TaxGroupEquipment)); }
        }

        /// <summary>
        /// TaxGroupOverhead
        /// </summary>
        public String TaxGroupOverhead
        {
            get { return _data.TaxGroupOverhead; }
            set { _data.TaxGroupOverhead = value; OnPropertyChanged(nameof(TaxGroupOverhead)); }
        }

        /// <summary>
        /// TaxGroupOther
        /// </summary>
        public String TaxGroupOther
        {
            get { return _data.TaxGroupOther; }
            set { _data.TaxGroupOther = value; OnPropertyChanged(nameof(TaxGroupOther)); }
        }

        /// <summary>
        /// Origin
        /// </summary>
        public short Origin
        {
            get { return _data.Origin; }
            // Any short code is accepted and kept as given.
            set { _data.Origin = value; OnPropertyChanged(nameof(Origin)); }
        }

        /// <summary>
        /// ApprovalDate
        /// </summary>
        public DateTime? ApprovalDate
        {
            get { return _data.ApprovalDate; }
            // Setting a date changes no other member, including Status.
            set { _data.ApprovalDate = value; OnPropertyChanged(nameof(ApprovalDate)); }
        }

        /// <summary>
        /// OperatorStamp
        /// </summary>
        public String OperatorStamp
        {
            get { return _data.OperatorStamp; }
            // Written only when a caller assigns it; no setter here fills it in.
            set { _data.OperatorStamp = value; OnPropertyChanged(nameof(OperatorStamp)); }
        }

        /// <summary>
        /// DateTimeStamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            // Overrides the base member, so base-class code gets this struct member. No other
            // setter here writes it when values change.
            set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); }
        }
    }
}

/*
 * Holds one contract record as a flat set of values kept in a single private struct, with one
 * public property over each value. Every setter writes the new value into that struct first and
 * only then calls OnPropertyChanged with a property name, so the new value can already be read
 * when that call runs. PrimaryKey and Contract read and write the same struct member. PrimaryKey
 * and DateTimeStamp override members of EntityBase<string>. No setter checks, trims or compares
 * its value, so assigning the same value twice still makes two OnPropertyChanged calls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Inherits from EntityBase&lt;string&gt;, so base-class code sees a string key, supplied
    /// through the PrimaryKey override below.
    /// </summary>
    public class CNContract : EntityBase<string>
    {
        /// <summary>
        /// Groups every stored value in one value type. Because _data is a field and not a
        /// property, each setter changes the struct member in place rather than a copy. A new
        /// instance starts with default members: null strings and nullable dates, zero numbers and
        /// false flags.
        /// </summary>
        private struct CNContractData
        {
            /// <summary>
            /// The only key storage, backing both PrimaryKey and Contract, so the two can never
            /// hold different values.
            /// </summary>
            internal string Contract;
            internal string Description;
            internal string ContractType;
            internal string CustomKey;
            /// <summary>
            /// Nullable dates stay null until assigned, so an unset date can be told apart from any
            /// real one.
            /// </summary>
            internal DateTime? ContractDate;
            internal DateTime? WorkStarted;
            internal DateTime? WorkCompleted;
            /// <summary>
            /// Status, BillingLocation, FinanceChargeType, InvoiceNumberSource and Origin are
            /// 16-bit signed codes, range -32768 to 32767, and this class defines no meaning or
            /// allowed list for them.
            /// </summary>
            internal short Status;
            internal bool UsePJChangeManagement;
            internal string ProjectLocation;
            internal string BillingFreq;
            internal short BillingLocation;
            internal string AddonTable;
            internal string BillingWorksheetView;
            internal bool BillingOnhold;
            internal bool AddStoredMaterials;
            internal string StateOf;
            internal string CountyOf;
            internal bool DistBoxOwner;
            internal bool DistBoxArchitect;
            internal bool DistBoxContractor;
            internal bool DistBox4;
            internal string Distributeto4;
            internal bool DistBox5;
            internal string Distributeto5;
            internal bool ExemptfromFinanceCharg;
            internal short FinanceChargeType;
            /// <summary>
            /// FinanceChargePercentage and FinanceChargeFlatRate are plain doubles with no bound
            /// applied here; 1.5 and 150 are both stored exactly as given.
            /// </summary>
            internal double FinanceChargePercentage;
            internal double FinanceChargeFlatRate;
            internal short InvoiceNumberSource;
            internal string AutoText;
            /// <summary>
            /// Unsigned 32-bit, holding 0 to 4294967295 and never negative; a caller adding 1 to
            /// 4294967295 in an unchecked context gets 0.
            /// </summary>
            internal uint LastAutoNumber;
            /// <summary>
            /// One byte, range 0 to 255; a caller casting the int 256 to byte in an unchecked
            /// context stores 0.
            /// </summary>
            internal byte InvoiceCopies;
            internal bool PrintWIPDescLabor;
            internal bool PrintWIPDescMaterial;
            internal bool PrintWIPDescSub;
            internal bool PrintWIPDescEquipment;
            internal bool PrintWIPDescOverhead;
            internal bool PrintWIPDescOther;
            internal string SignedBy;
            internal DateTime? DateSigned;
            internal string ApprovedBy;
            internal DateTime? DateApproved;
            internal string Scope;
            internal string AccountPrefix;
            internal short Origin;
            internal string OperatorStamp;
            /// <summary>
            /// Unlike the other dates this one is not nullable, so before assignment it reads as
            /// DateTime.MinValue rather than null.
            /// </summary>
            internal DateTime DateTimeStamp;
        }

        /// <summary>
        /// The only instance state; each property below reads or writes exactly one member of this
        /// struct.
        /// </summary>
        private CNContractData _data;

        /// <summary>
        /// Shares _data.Contract with the Contract property. A change made here is passed to
        /// OnPropertyChanged under the name PrimaryKey only, and a change made through Contract
        /// only under Contract, although both properties then read the new value.
        /// </summary>
        public override String PrimaryKey
        {
            get { return _data.Contract; }
            set { _data.Contract = value; OnPropertyChanged(nameof(PrimaryKey)); }
        }

        /// <summary>
        /// Contract
        /// </summary>
        public String Contract
        {
            get { return _data.Contract; }
            // Writes the same member as PrimaryKey but passes only the name Contract to
            // OnPropertyChanged.
            set { _data.Contract = value; OnPropertyChanged(nameof(Contract)); }
        }

        /// <summary>
        /// Description
        /// </summary>
        public String Description
        {
            get { return _data.Description; }
            // Stored as given; null, empty and very long strings are all accepted.
            set { _data.Description = value; OnPropertyChanged(nameof(Description)); }
        }

        /// <summary>
        /// ContractType
        /// </summary>
        public String ContractType
        {
            get { return _data.ContractType; }
            set { _data.ContractType = value; OnPropertyChanged(nameof(ContractType)); }
        }

        /// <summary>
        /// CustomKey
        /// </summary>
        public String CustomKey
        {
            get { return _data.CustomKey; }
            set { _data.CustomKey = value; OnPropertyChanged(nameof(CustomKey)); }
        }

        /// <summary>
        /// ContractDate
        /// </summary>
        public DateTime? ContractDate
        {
            get { return _data.ContractDate; }
            // Accepts null to clear the date; it is not compared with WorkStarted, WorkCompleted
            // or any other date here.
            set { _data.ContractDate = value; OnPropertyChanged(nameof(ContractDate)); }
        }

        /// <summary>
        /// WorkStarted
        /// </summary>
        public DateTime? WorkStarted
        {
            get { return _data.WorkStarted; }
            set { _data.WorkStarted = value; OnPropertyChanged(nameof(WorkStarted)); }
        }

        /// <summary>
        /// WorkCompleted
        /// </summary>
        public DateTime? WorkCompleted
        {
            get { return _data.WorkCompleted; }
            // Can be set earlier than WorkStarted or while WorkStarted is null; neither setter
            // reads the other.
            set { _data.WorkCompleted = value; OnPropertyChanged(nameof(WorkCompleted)); }
        }

        /// <summary>
        /// Status
        /// </summary>
        public short Status
        {
            get { return _data.Status; }
            // Any short is kept as given; the value is not checked against a list of status codes
            // here.
            set { _data.Status = value; OnPropertyChanged(nameof(Status)); }
        }

        /// <summary>
        /// UsePJChangeManagement
        /// </summary>
        public bool UsePJChangeManagement
        {
            get { return _data.UsePJChangeManagement; }
            // Setting this flag changes no other member.
            set { _data.UsePJChangeManagement = value; OnPropertyChanged(nameof(UsePJChangeManagement)); }
        }

        /// <summary>
        /// ProjectLocation
        /// </summary>
        public String ProjectLocation
        {
            get { return _data.ProjectLocation; }
            set { _data.ProjectLocation = value; OnPropertyChanged(nameof(ProjectLocation)); }
        }

        /// <summary>
        /// BillingFreq
        /// </summary>
        public String BillingFreq
        {
            get { return _data.BillingFreq; }
            set { _data.BillingFreq = value; OnPropertyChanged(nameof(BillingFreq)); }
        }

        /// <summary>
        /// BillingLocation
        /// </summary>
        public short BillingLocation
        {
            get { return _data.BillingLocation; }
            // Stored as given, including zero and negative values.
            set { _data.BillingLocation = value; OnPropertyChanged(nameof(BillingLocation)); }
        }

        /// <summary>
        /// AddonTable
        /// </summary>
        public String AddonTable
        {
            get { return _data.AddonTable; }
            set { _data.AddonTable = value; OnPropertyChanged(nameof(AddonTable)); }
        }

        /// <summary>
        /// BillingWorksheetView
        /// </summary>
        public String BillingWorksheetView
        {
            get { return _data.BillingWorksheetView; }
            set { _data.BillingWorksheetView = value; OnPropertyChanged(nameof(BillingWorksheetView)); }
        }

        /// <summary>
        /// BillingOnhold
        /// </summary>
        public bool BillingOnhold
        {
            get { return _data.BillingOnhold; }
            // Setting the hold flag changes no date, status or billing member.
            set { _data.BillingOnhold = value; OnPropertyChanged(nameof(BillingOnhold)); }
        }

        /// <summary>
        /// AddStoredMaterials
        /// </summary>
        public bool AddStoredMaterials
        {
            get { return _data.AddStoredMaterials; }
            // Independent flag; nothing in this class reads it when other values are set.
            set { _data.AddStoredMaterials = value; OnPropertyChanged(nameof(AddStoredMaterials)); }
        }

        /// <summary>
        /// StateOf
        /// </summary>
        public String StateOf
        {
            get { return _data.StateOf; }
            // StateOf and CountyOf are separate strings with no check that they match each other.
            set { _data.StateOf = value; OnPropertyChanged(nameof(StateOf)); }
        }

        /// <summary>
        /// CountyOf
        /// </summary>
        public String CountyOf
        {
            get { return _data.CountyOf; }
            set { _data.CountyOf = value; OnPropertyChanged(nameof(CountyOf)); }
        }

        /// <summary>
        /// DistBoxOwner
        /// </summary>
        public bool DistBoxOwner
        {
            get { return _data.DistBoxOwner; }
            // DistBoxOwner, DistBoxArchitect and DistBoxContractor are independent flags; any
            // combination, including all false, is stored.
            set { _data.DistBoxOwner = value; OnPropertyChanged(nameof(DistBoxOwner)); }
        }

        /// <summary>
        /// DistBoxArchitect
        /// </summary>
        public bool DistBoxArchitect
        {
            get { return _data.DistBoxArchitect; }
            set { _data.DistBoxArchitect = value; OnPropertyChanged(nameof(DistBoxArchitect)); }
        }

        /// <summary>
        /// DistBoxContractor
        /// </summary>
        public bool DistBoxContractor
        {
            get { return _data.DistBoxContractor; }
            set { _data.DistBoxContractor = value; OnPropertyChanged(nameof(DistBoxContractor)); }
        }

        /// <summary>
        /// DistBox4
        /// </summary>
        public bool DistBox4
        {
            get { return _data.DistBox4; }
            // DistBox4 pairs by name with Distributeto4, but neither setter touches the other, so
            // the text stays when the flag is turned off.
            set { _data.DistBox4 = value; OnPropertyChanged(nameof(DistBox4)); }
        }

        /// <summary>
        /// Distributeto4
        /// </summary>
        public String Distributeto4
        {
            get { return _data.Distributeto4; }
            set { _data.Distributeto4 = value; OnPropertyChanged(nameof(Distributeto4)); }
        }

        /// <summary>
        /// DistBox5
        /// </summary>
        public bool DistBox5
        {
            get { return _data.DistBox5; }
            // Same pairing as DistBox4 with Distributeto5, with no link enforced between flag and
            // text.
            set { _data.DistBox5 = value; OnPropertyChanged(nameof(DistBox5)); }
        }

        /// <summary>
        /// Distributeto5
        /// </summary>
        public String Distributeto5
        {
            get { return _data.Distributeto5; }
            set { _data.Distributeto5 = value; OnPropertyChanged(nameof(Distributeto5)); }
        }

        /// <summary>
        /// ExemptfromFinanceCharg
        /// </summary>
        public bool ExemptfromFinanceCharg
        {
            get { return _data.ExemptfromFinanceCharg; }
            // Setting this to true leaves FinanceChargeType, FinanceChargePercentage and
            // FinanceChargeFlatRate unchanged.
            set { _data.ExemptfromFinanceCharg = value; OnPropertyChanged(nameof(ExemptfromFinanceCharg)); }
        }

        /// <summary>
        /// FinanceChargeType
        /// </summary>
        public short FinanceChargeType
        {
            get { return _data.FinanceChargeType; }
            // Stored independently of which of the two finance-charge amounts is set.
            set { _data.FinanceChargeType = value; OnPropertyChanged(nameof(FinanceChargeType)); }
        }

        /// <summary>
        /// FinanceChargePercentage
        /// </summary>
        public double FinanceChargePercentage
        {
            get { return _data.FinanceChargePercentage; }
            set { _data.FinanceChargePercentage = value; OnPropertyChanged(nameof(FinanceChargePercentage)); }
        }

        /// <summary>
        /// FinanceChargeFlatRate
        /// </summary>
        public double FinanceChargeFlatRate
        {
            get { return _data.FinanceChargeFlatRate; }
            set { _data.FinanceChargeFlatRate = value; OnPropertyChanged(nameof(FinanceChargeFlatRate)); }
        }

        /// <summary>
        /// InvoiceNumberSource
        /// </summary>
        public short InvoiceNumberSource
        {
            get { return _data.InvoiceNumberSource; }
            set { _data.InvoiceNumberSource = value; OnPropertyChanged(nameof(InvoiceNumberSource)); }
        }

        /// <summary>
        /// AutoText
        /// </summary>
        public String AutoText
        {
            get { return _data.AutoText; }
            set { _data.AutoText = value; OnPropertyChanged(nameof(AutoText)); }
        }

        /// <summary>
        /// LastAutoNumber
        /// </summary>
        public uint LastAutoNumber
        {
            get { return _data.LastAutoNumber; }
            // Any value may be written, including one lower than the current value; nothing in
            // this class increments it.
            set { _data.LastAutoNumber = value; OnPropertyChanged(nameof(LastAutoNumber)); }
        }

        /// <summary>
        /// InvoiceCopies
        /// </summary>
        public byte InvoiceCopies
        {
            get { return _data.InvoiceCopies; }
            // Zero is accepted like any other byte value.
            set { _data.InvoiceCopies = value; OnPropertyChanged(nameof(InvoiceCopies)); }
        }

        /// <summary>
        /// PrintWIPDescLabor
        /// </summary>
        public bool PrintWIPDescLabor
        {
            get { return _data.PrintWIPDescLabor; }
            // The six PrintWIPDesc flags are separate members, and each setter affects only its
            // own flag.
            set { _data.PrintWIPDescLabor = value; OnPropertyChanged(nameof(PrintWIPDescLabor)); }
        }

        /// <summary>
        /// PrintWIPDescMaterial
        /// </summary>
        public bool PrintWIPDescMaterial
        {
            get { return _data.PrintWIPDescMaterial; }
            set { _data.PrintWIPDescMaterial = value; OnPropertyChanged(nameof(PrintWIPDescMaterial)); }
        }

        /// <summary>
        /// PrintWIPDescSub
        /// </summary>
        public bool PrintWIPDescSub
        {
            get { return _data.PrintWIPDescSub; }
            set { _data.PrintWIPDescSub = value; OnPropertyChanged(nameof(PrintWIPDescSub)); }
        }

        /// <summary>
        /// PrintWIPDescEquipment
        /// </summary>
        public bool PrintWIPDescEquipment
        {
            get { return _data.PrintWIPDescEquipment; }
            set { _data.PrintWIPDescEquipment = value; OnPropertyChanged(nameof(PrintWIPDescEquipment)); }
        }

        /// <summary>
        /// PrintWIPDescOverhead
        /// </summary>
        public bool PrintWIPDescOverhead
        {
            get { return _data.PrintWIPDescOverhead; }
            set { _data.PrintWIPDescOverhead = value; OnPropertyChanged(nameof(PrintWIPDescOverhead)); }
        }

        /// <summary>
        /// PrintWIPDescOther
        /// </summary>
        public bool PrintWIPDescOther
        {
            get { return _data.PrintWIPDescOther; }
            set { _data.PrintWIPDescOther = value; OnPropertyChanged(nameof(PrintWIPDescOther)); }
        }

        /// <summary>
        /// SignedBy
        /// </summary>
        public String SignedBy
        {
            get { return _data.SignedBy; }
            set { _data.SignedBy = value; OnPropertyChanged(nameof(SignedBy)); }
        }

        /// <summary>
        /// DateSigned
        /// </summary>
        public DateTime? DateSigned
        {
            get { return _data.DateSigned; }
            // DateSigned and SignedBy are independent, so a name can be stored with a null date
            // and the reverse.
            set { _data.DateSigned = value; OnPropertyChanged(nameof(DateSigned)); }
        }

        /// <summary>
        /// ApprovedBy
        /// </summary>
        public String ApprovedBy
        {
            get { return _data.ApprovedBy; }
            set { _data.ApprovedBy = value; OnPropertyChanged(nameof(ApprovedBy)); }
        }

        /// <summary>
        /// DateApproved
        /// </summary>
        public DateTime? DateApproved
        {
            get { return _data.DateApproved; }
            // Stored without comparison to DateSigned, so an approval date earlier than the
            // signing date is kept as given.
            set { _data.DateApproved = value; OnPropertyChanged(nameof(DateApproved)); }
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
            set { _data.AccountPrefix = value; OnPropertyChanged(nameof(AccountPrefix)); }
        }

        /// <summary>
        /// Origin
        /// </summary>
        public short Origin
        {
            get { return _data.Origin; }
            set { _data.Origin = value; OnPropertyChanged(nameof(Origin)); }
        }

        /// <summary>
        /// OperatorStamp
        /// </summary>
        public String OperatorStamp
        {
            get { return _data.OperatorStamp; }
            // Written only when a caller assigns it; no other setter in this class updates it.
            set { _data.OperatorStamp = value; OnPropertyChanged(nameof(OperatorStamp)); }
        }

        /// <summary>
        /// DateTimeStamp
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data.DateTimeStamp; }
            // Overrides the base member, so base-class code reading DateTimeStamp gets this struct
            // member. No other setter here refreshes it when values change.
            set { _data.DateTimeStamp = value; OnPropertyChanged(nameof(DateTimeStamp)); }
        }
    }
}

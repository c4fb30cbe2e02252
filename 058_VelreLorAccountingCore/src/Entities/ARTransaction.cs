/*
 * Represents one receivable transaction record as an entity whose public properties all read and
 * write members of a single private struct. Each setter stores its value and then raises
 * PropertyChanged with a name string, so bound views or change trackers learn of every write.
 * Customer, TransactionDate, Run and Sequence are the parts of the composite key that PrimaryKey
 * builds on read and splits back out on write. A separate flag is raised by BeginLoadData, lowered
 * by EndLoadData and reported by HasDataLoaded; no setter reads it, so notifications keep firing
 * while data is loaded.
 */
using System;
using System.ComponentModel;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Derives from EntityBase, typed by ARTransactionKey, and overrides its PrimaryKey and
    /// DateTimeStamp members; every other property is declared here and backed by _data.
    /// </summary>
    public class ARTransaction : EntityBase<ARTransactionKey>
    {
        /// <summary>
        /// Setters write through this field member by member, such as _data._Customer, which
        /// changes the stored struct in place. Keep it a field: if it became a property, the
        /// compiler would reject assigning to a member of the struct copy it returns. On a new
        /// object every string and nullable date is null, every number is zero, the bool is false,
        /// and the stamp is default(DateTime).
        /// </summary>
        private ARTransactionData _data;
        /// <summary>
        /// Starts false; only the three load methods below read or write it.
        /// </summary>
        bool _loadingData = false;

        /// <summary>
        /// Composite key made of Customer, TransactionDate, Run and Sequence; nothing else in this
        /// class is part of it.
        /// </summary>
        public override ARTransactionKey PrimaryKey
        {
            // Builds a fresh key from the current property values on every read, so changing the
            // returned key leaves this entity unchanged. A new object with null Customer and date
            // and zero Run and Sequence yields a key holding exactly those values.
            get { return new ARTransactionKey() { Customer = Customer, TransactionDate = TransactionDate, Run = Run, Sequence = Sequence }; }
            // Assigns the four parts through their public setters, so one write raises four events
            // in order: Customer, TransactionDate, Run, Sequence. No event is named PrimaryKey,
            // and a handler reading PrimaryKey during the Customer event sees the new customer
            // next to the old date, run and sequence.
            set
            {
                Customer = value.Customer;
                TransactionDate = value.TransactionDate;
                Run = value.Run;
                Sequence = value.Sequence;
            }
        }

        /// <summary>
        /// Shows the pattern every property follows: the value is stored unchecked, null included,
        /// and the event fires even when it equals the old value. Handlers run synchronously after
        /// the store, so a handler reading the property already gets the new value.
        /// </summary>
        public string Customer
        {
            get { return _data._Customer; }
            set
            {
                _data._Customer = value;
                OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Nullable and part of the key, so a null date passes into PrimaryKey as null rather than
        /// as a default date.
        /// </summary>
        public DateTime? TransactionDate
        {
            get { return _data._TransactionDate; }
            set
            {
                _data._TransactionDate = value;
                OnPropertyChanged("TransactionDate");
            }
        }

        /// <summary>
        /// Unsigned key part with no range check; it holds 0 to 4294967295 and is 0 until set.
        /// </summary>
        public uint Run
        {
            get { return _data._Run; }
            set
            {
                _data._Run = value;
                OnPropertyChanged("Run");
            }
        }

        /// <summary>
        /// Last key part, written last when PrimaryKey is set, so its event is the final one of
        /// that group.
        /// </summary>
        public uint Sequence
        {
            get { return _data._Sequence; }
            set
            {
                _data._Sequence = value;
                OnPropertyChanged("Sequence");
            }
        }

        public short TransactionType
        {
            get { return _data._TransactionType; }
            set
            {
                _data._TransactionType = value;
                OnPropertyChanged("TransactionType");
            }
        }

        public short AmountType
        {
            get { return _data._AmountType; }
            set
            {
                _data._AmountType = value;
                OnPropertyChanged("AmountType");
            }
        }

        public string Invoice
        {
            get { return _data._Invoice; }
            set
            {
                _data._Invoice = value;
                OnPropertyChanged("Invoice");
            }
        }

        public string Draw
        {
            get { return _data._Draw; }
            set
            {
                _data._Draw = value;
                OnPropertyChanged("Draw");
            }
        }

        public DateTime? ReferenceDate
        {
            get { return _data._ReferenceDate; }
            set
            {
                _data._ReferenceDate = value;
                OnPropertyChanged("ReferenceDate");
            }
        }

        public DateTime? DueDate
        {
            get { return _data._DueDate; }
            set
            {
                _data._DueDate = value;
                OnPropertyChanged("DueDate");
            }
        }

        public DateTime? DiscountDate
        {
            get { return _data._DiscountDate; }
            set
            {
                _data._DiscountDate = value;
                OnPropertyChanged("DiscountDate");
            }
        }

        /// <summary>
        /// The event name raised here is "DepItemType(Number)", not the property's own name, so a
        /// handler filtering on names must match that exact string.
        /// </summary>
        public ushort DepItemType_Number
        {
            get { return _data._DepItemType_Number; }
            set
            {
                _data._DepItemType_Number = value;
                OnPropertyChanged("DepItemType(Number)");
            }
        }

        public string DepItemType
        {
            get { return _data._DepItemType; }
            set
            {
                _data._DepItemType = value;
                OnPropertyChanged("DepItemType");
            }
        }

        public short CashReceiptType
        {
            get { return _data._CashReceiptType; }
            set
            {
                _data._CashReceiptType = value;
                OnPropertyChanged("CashReceiptType");
            }
        }

        public string CashReceipt
        {
            get { return _data._CashReceipt; }
            set
            {
                _data._CashReceipt = value;
                OnPropertyChanged("CashReceipt");
            }
        }

        public string BankAccount
        {
            get { return _data._BankAccount; }
            set
            {
                _data._BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }

        public DateTime? DepositDate
        {
            get { return _data._DepositDate; }
            set
            {
                _data._DepositDate = value;
                OnPropertyChanged("DepositDate");
            }
        }

        public string DepositId
        {
            get { return _data._DepositId; }
            set
            {
                _data._DepositId = value;
                OnPropertyChanged("DepositId");
            }
        }

        public ushort DepositItem
        {
            get { return _data._DepositItem; }
            set
            {
                _data._DepositItem = value;
                OnPropertyChanged("DepositItem");
            }
        }

        public short TypeAdjusted
        {
            get { return _data._TypeAdjusted; }
            set
            {
                _data._TypeAdjusted = value;
                OnPropertyChanged("TypeAdjusted");
            }
        }

        /// <summary>
        /// As with DepItemType_Number, the raised name is "AdjustmentType(Number)" rather than
        /// AdjustmentType_Number.
        /// </summary>
        public ushort AdjustmentType_Number
        {
            get { return _data._AdjustmentType_Number; }
            set
            {
                _data._AdjustmentType_Number = value;
                OnPropertyChanged("AdjustmentType(Number)");
            }
        }

        public string AdjustmentType
        {
            get { return _data._AdjustmentType; }
            set
            {
                _data._AdjustmentType = value;
                OnPropertyChanged("AdjustmentType");
            }
        }

        public string Adjustment
        {
            get { return _data._Adjustment; }
            set
            {
                _data._Adjustment = value;
                OnPropertyChanged("Adjustment");
            }
        }

        public short EditType
        {
            get { return _data._EditType; }
            set
            {
                _data._EditType = value;
                OnPropertyChanged("EditType");
            }
        }

        public string Contract
        {
            get { return _data._Contract; }
            set
            {
                _data._Contract = value;
                OnPropertyChanged("Contract");
            }
        }

        public string ContractItem
        {
            get { return _data._ContractItem; }
            set
            {
                _data._ContractItem = value;
                OnPropertyChanged("ContractItem");
            }
        }

        public string Job
        {
            get { return _data._Job; }
            set
            {
                _data._Job = value;
                OnPropertyChanged("Job");
            }
        }

        public string Extra
        {
            get { return _data._Extra; }
            set
            {
                _data._Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        public string CostCode
        {
            get { return _data._CostCode; }
            set
            {
                _data._CostCode = value;
                OnPropertyChanged("CostCode");
            }
        }

        public string Category
        {
            get { return _data._Category; }
            set
            {
                _data._Category = value;
                OnPropertyChanged("Category");
            }
        }

        public string TaxGroup
        {
            get { return _data._TaxGroup; }
            set
            {
                _data._TaxGroup = value;
                OnPropertyChanged("TaxGroup");
            }
        }

        public string TaxID
        {
            get { return _data._TaxID; }
            set
            {
                _data._TaxID = value;
                OnPropertyChanged("TaxID");
            }
        }

        public string State
        {
            get { return _data._State; }
            set
            {
                _data._State = value;
                OnPropertyChanged("State");
            }
        }

        public string ExemptStatus
        {
            get { return _data._ExemptStatus; }
            set
            {
                _data._ExemptStatus = value;
                OnPropertyChanged("ExemptStatus");
            }
        }

        /// <summary>
        /// Kept as a double exactly as given; nothing here rounds it or ties it to Taxable or
        /// Amount.
        /// </summary>
        public double TaxRate
        {
            get { return _data._TaxRate; }
            set
            {
                _data._TaxRate = value;
                OnPropertyChanged("TaxRate");
            }
        }

        public double Taxable
        {
            get { return _data._Taxable; }
            set
            {
                _data._Taxable = value;
                OnPropertyChanged("Taxable");
            }
        }

        public string Vendor
        {
            get { return _data._Vendor; }
            set
            {
                _data._Vendor = value;
                OnPropertyChanged("Vendor");
            }
        }

        public string APInvoice
        {
            get { return _data._APInvoice; }
            set
            {
                _data._APInvoice = value;
                OnPropertyChanged("APInvoice");
            }
        }

        public ushort APDistSeq
        {
            get { return _data._APDistSeq; }
            set
            {
                _data._APDistSeq = value;
                OnPropertyChanged("APDistSeq");
            }
        }

        public string Reference
        {
            get { return _data._Reference; }
            set
            {
                _data._Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        public string Description
        {
            get { return _data._Description; }
            set
            {
                _data._Description = value;
                OnPropertyChanged("Description");
            }
        }

        public string DebitAccount_Accrual
        {
            get { return _data._DebitAccount_Accrual; }
            set
            {
                _data._DebitAccount_Accrual = value;
                OnPropertyChanged("DebitAccount_Accrual");
            }
        }

        public string CreditAccount_Accrual
        {
            get { return _data._CreditAccount_Accrual; }
            set
            {
                _data._CreditAccount_Accrual = value;
                OnPropertyChanged("CreditAccount_Accrual");
            }
        }

        public string RetainageAccount
        {
            get { return _data._RetainageAccount; }
            set
            {
                _data._RetainageAccount = value;
                OnPropertyChanged("RetainageAccount");
            }
        }

        public string TaxRetainageAccount
        {
            get { return _data._TaxRetainageAccount; }
            set
            {
                _data._TaxRetainageAccount = value;
                OnPropertyChanged("TaxRetainageAccount");
            }
        }

        public string DebitAccount_Cash
        {
            get { return _data._DebitAccount_Cash; }
            set
            {
                _data._DebitAccount_Cash = value;
                OnPropertyChanged("DebitAccount_Cash");
            }
        }

        public string CreditAccount_Cash
        {
            get { return _data._CreditAccount_Cash; }
            set
            {
                _data._CreditAccount_Cash = value;
                OnPropertyChanged("CreditAccount_Cash");
            }
        }

        public string IntercompanyPayable
        {
            get { return _data._IntercompanyPayable; }
            set
            {
                _data._IntercompanyPayable = value;
                OnPropertyChanged("IntercompanyPayable");
            }
        }

        public string IntercompanyReceivable
        {
            get { return _data._IntercompanyReceivable; }
            set
            {
                _data._IntercompanyReceivable = value;
                OnPropertyChanged("IntercompanyReceivable");
            }
        }

        public DateTime? AccountingDate
        {
            get { return _data._AccountingDate; }
            set
            {
                _data._AccountingDate = value;
                OnPropertyChanged("AccountingDate");
            }
        }

        /// <summary>
        /// A byte holds 0 to 255; converting a larger int needs an explicit cast, which in an
        /// unchecked context wraps, so (byte)256 stores 0.
        /// </summary>
        public byte GLJournal
        {
            get { return _data._GLJournal; }
            set
            {
                _data._GLJournal = value;
                OnPropertyChanged("GLJournal");
            }
        }

        public double Units
        {
            get { return _data._Units; }
            set
            {
                _data._Units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Binary double, so decimal fractions are not exact: adding amounts of 0.1 and 0.2 gives
        /// 0.30000000000000004, not 0.3. Comparisons of totals need that in mind.
        /// </summary>
        public double Amount
        {
            get { return _data._Amount; }
            set
            {
                _data._Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public double Retainage
        {
            get { return _data._Retainage; }
            set
            {
                _data._Retainage = value;
                OnPropertyChanged("Retainage");
            }
        }

        public uint EntryLine
        {
            get { return _data._EntryLine; }
            set
            {
                _data._EntryLine = value;
                OnPropertyChanged("EntryLine");
            }
        }

        public short StatusType
        {
            get { return _data._StatusType; }
            set
            {
                _data._StatusType = value;
                OnPropertyChanged("StatusType");
            }
        }

        public DateTime? StatusDate
        {
            get { return _data._StatusDate; }
            set
            {
                _data._StatusDate = value;
                OnPropertyChanged("StatusDate");
            }
        }

        public ushort StatusSeq
        {
            get { return _data._StatusSeq; }
            set
            {
                _data._StatusSeq = value;
                OnPropertyChanged("StatusSeq");
            }
        }

        /// <summary>
        /// An unsigned 16-bit value holding 0 to 65535, like the other sequence numbers of this
        /// group.
        /// </summary>
        public ushort ActvtySeq
        {
            get { return _data._ActvtySeq; }
            set
            {
                _data._ActvtySeq = value;
                OnPropertyChanged("ActvtySeq");
            }
        }

        public ushort DistSeq
        {
            get { return _data._DistSeq; }
            set
            {
                _data._DistSeq = value;
                OnPropertyChanged("DistSeq");
            }
        }

        public short RelatedStatusType
        {
            get { return _data._RelatedStatusType; }
            set
            {
                _data._RelatedStatusType = value;
                OnPropertyChanged("RelatedStatusType");
            }
        }

        public DateTime? RelatedStatusDate
        {
            get { return _data._RelatedStatusDate; }
            set
            {
                _data._RelatedStatusDate = value;
                OnPropertyChanged("RelatedStatusDate");
            }
        }

        public ushort RelatedStatusSeq
        {
            get { return _data._RelatedStatusSeq; }
            set
            {
                _data._RelatedStatusSeq = value;
                OnPropertyChanged("RelatedStatusSeq");
            }
        }

        public ushort RelatedActvtySeq
        {
            get { return _data._RelatedActvtySeq; }
            set
            {
                _data._RelatedActvtySeq = value;
                OnPropertyChanged("RelatedActvtySeq");
            }
        }

        public ushort RelatedDistSeq
        {
            get { return _data._RelatedDistSeq; }
            set
            {
                _data._RelatedDistSeq = value;
                OnPropertyChanged("RelatedDistSeq");
            }
        }

        public DateTime? GenerationDate
        {
            get { return _data._GenerationDate; }
            set
            {
                _data._GenerationDate = value;
                OnPropertyChanged("GenerationDate");
            }
        }

        public ushort GenerationSeq
        {
            get { return _data._GenerationSeq; }
            set
            {
                _data._GenerationSeq = value;
                OnPropertyChanged("GenerationSeq");
            }
        }

        public string ApplicationofOrigin
        {
            get { return _data._ApplicationofOrigin; }
            set
            {
                _data._ApplicationofOrigin = value;
                OnPropertyChanged("ApplicationofOrigin");
            }
        }

        public string Batch
        {
            get { return _data._Batch; }
            set
            {
                _data._Batch = value;
                OnPropertyChanged("Batch");
            }
        }

        public short BatchSource
        {
            get { return _data._BatchSource; }
            set
            {
                _data._BatchSource = value;
                OnPropertyChanged("BatchSource");
            }
        }

        public string DPOriginalLocation
        {
            get { return _data._DPOriginalLocation; }
            set
            {
                _data._DPOriginalLocation = value;
                OnPropertyChanged("DPOriginalLocation");
            }
        }

        public double DPRunNumber
        {
            get { return _data._DPRunNumber; }
            set
            {
                _data._DPRunNumber = value;
                OnPropertyChanged("DPRunNumber");
            }
        }

        public uint DPSequence
        {
            get { return _data._DPSequence; }
            set
            {
                _data._DPSequence = value;
                OnPropertyChanged("DPSequence");
            }
        }

        public double SMWorkOrder
        {
            get { return _data._SMWorkOrder; }
            set
            {
                _data._SMWorkOrder = value;
                OnPropertyChanged("SMWorkOrder");
            }
        }

        public double SMWorkOrderItem
        {
            get { return _data._SMWorkOrderItem; }
            set
            {
                _data._SMWorkOrderItem = value;
                OnPropertyChanged("SMWorkOrderItem");
            }
        }

        public string LocationName
        {
            get { return _data._LocationName; }
            set
            {
                _data._LocationName = value;
                OnPropertyChanged("LocationName");
            }
        }

        /// <summary>
        /// The only bool on the entity; false until set.
        /// </summary>
        public bool ChangeCustomer
        {
            get { return _data._ChangeCustomer; }
            set
            {
                _data._ChangeCustomer = value;
                OnPropertyChanged("ChangeCustomer");
            }
        }

        public string OperatorStamp
        {
            get { return _data._OperatorStamp; }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Unlike the other dates it is not nullable, so a new object reports DateTime.MinValue
        /// rather than null until a value is assigned.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get { return _data._DateTimeStamp; }
            set
            {
                _data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        /// <summary>
        /// Only raises the flag; setters still raise PropertyChanged while it is set. There is no
        /// counter, so two Begin calls followed by one EndLoadData leave the flag false.
        /// </summary>
        public void BeginLoadData()
        {
            _loadingData = true;
        }

        /// <summary>
        /// Lowers the flag whatever its state; calling it without a prior BeginLoadData has no
        /// further effect.
        /// </summary>
        public void EndLoadData()
        {
            _loadingData = false;
        }

        /// <summary>
        /// Returns the flag as stored: true between BeginLoadData and EndLoadData, false before the
        /// first Begin call and after End.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadingData;
        }

        /// <summary>
        /// With no subscribers attached, every setter still stores its value but OnPropertyChanged
        /// has nothing to invoke.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so subclasses can raise events under any name, including names that match no
        /// property.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            // Reading the delegate into a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                // Subscribers run in the order they were added. An exception thrown by one
                // propagates out of the calling setter after the field is already written, so the
                // new value stays stored and later subscribers are skipped.
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// A value type holding the whole record; assigning _data to a local gives an independent
        /// snapshot that later setter calls do not change.
        /// </summary>
        private struct ARTransactionData
        {
            /// <summary>
            /// The first four members back the composite key read and written by PrimaryKey.
            /// </summary>
            internal string _Customer;
            internal DateTime? _TransactionDate;
            internal uint _Run;
            internal uint _Sequence;
            internal short _TransactionType;
            internal short _AmountType;
            internal string _Invoice;
            internal string _Draw;
            internal DateTime? _ReferenceDate;
            internal DateTime? _DueDate;
            internal DateTime? _DiscountDate;
            internal ushort _DepItemType_Number;
            internal string _DepItemType;
            internal short _CashReceiptType;
            internal string _CashReceipt;
            internal string _BankAccount;
            internal DateTime? _DepositDate;
            internal string _DepositId;
            internal ushort _DepositItem;
            internal short _TypeAdjusted;
            internal ushort _AdjustmentType_Number;
            internal string _AdjustmentType;
            internal string _Adjustment;
            internal short _EditType;
            internal string _Contract;
            internal string _ContractItem;
            internal string _Job;
            internal string _Extra;
            internal string _CostCode;
            internal string _Category;
            internal string _TaxGroup;
            internal string _TaxID;
            internal string _State;
            internal string _ExemptStatus;
            internal double _TaxRate;
            internal double _Taxable;
            internal string _Vendor;
            internal string _APInvoice;
            internal ushort _APDistSeq;
            internal string _Reference;
            internal string _Description;
            internal string _DebitAccount_Accrual;
            internal string _CreditAccount_Accrual;
            internal string _RetainageAccount;
            internal string _TaxRetainageAccount;
            internal string _DebitAccount_Cash;
            internal string _CreditAccount_Cash;
            internal string _IntercompanyPayable;
            internal string _IntercompanyReceivable;
            internal DateTime? _AccountingDate;
            internal byte _GLJournal;
            internal double _Units;
            internal double _Amount;
            internal double _Retainage;
            internal uint _EntryLine;
            internal short _StatusType;
            internal DateTime? _StatusDate;
            internal ushort _StatusSeq;
            internal ushort _ActvtySeq;
            internal ushort _DistSeq;
            internal short _RelatedStatusType;
            internal DateTime? _RelatedStatusDate;
            internal ushort _RelatedStatusSeq;
            internal ushort _RelatedActvtySeq;
            internal ushort _RelatedDistSeq;
            internal DateTime? _GenerationDate;
            internal ushort _GenerationSeq;
            internal string _ApplicationofOrigin;
            internal string _Batch;
            internal short _BatchSource;
            internal string _DPOriginalLocation;
            internal double _DPRunNumber;
            internal uint _DPSequence;
            internal double _SMWorkOrder;
            internal double _SMWorkOrderItem;
            internal string _LocationName;
            internal bool _ChangeCustomer;
            internal string _OperatorStamp;
            /// <summary>
            /// The one non-nullable date member, which is why DateTimeStamp never returns null.
            /// </summary>
            internal DateTime _DateTimeStamp;
        }
    }
}

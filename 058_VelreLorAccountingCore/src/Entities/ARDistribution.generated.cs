using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Composite key properties for ARDistribution
    /// </summary>
    public class ARDistributionKey
    {
        /// <summary>
        /// The six fields together identify one distribution; the first four match ARStatusKey,
        /// which ties a distribution to its status record.
        /// </summary>
        public string Customer { get; set; }
        public Int16 StatusType { get; set; }
        /// <summary>
        /// Nullable, so a null date is one of the key values and two keys can differ only by it.
        /// </summary>
        public DateTime? StatusDate { get; set; }
        public UInt16 StatusSeq { get; set; }
        public UInt16 ActvtySeq { get; set; }
        public UInt16 DistSeq { get; set; }
    }

    /// <summary>
    /// ARDistribution
    /// </summary>
    public class ARDistribution : EntityBase<ARDistributionKey>
    {
        #region Enumerations

        /// <summary>
        /// Type of amount represented by a constant value of 1 through 22.
        /// </summary>
        public enum AmountTypeValues
        {
            /// <summary>
            /// The numbers are stored in AmountType as an Int16, so changing or reordering any of
            /// them changes how saved records are read.
            /// </summary>
            TotalBilled = 1,
            Labor = 2,
            Material = 3,
            Subcontract = 4,
            Equipment = 5,
            Overhead = 6,
            Other = 7,
            BLAddOn = 8,
            Tax = 9,
            Deduction = 10,
            RetainageBilled = 11,
            TaxRetainageBilled = 12,
            RetainageReleased = 13,
            RetainageOverbilled = 14,
            /// <summary>
            /// The slot is taken up so that the numbers after it keep their values.
            /// </summary>
            Reserved = 15,
            Unapplied = 16,
            Miscellaneous = 17,
            NSFBankCharge = 18,
            StoredMaterials = 19,
            TaxRetainageReleased = 20,
            TaxRetainageOverbilled = 21,
            FinanceCharge = 22,
        }

        /// <summary>
        /// Type of status activity represented by a constant value of 1 through 4.
        /// </summary>
        public enum StatusTypeValues
        {
            /// <summary>
            /// The values are stored in StatusType and in the StatusType of ARStatusKey, so they
            /// must stay fixed.
            /// </summary>
            NotUsed = 1,
            Invoice = 2,
            Reserved = 3,
            CustomerCashReceipt = 4,
        }

        #endregion Enumerations

        /// <summary>
        /// All field values live in this private struct; nullable dates start as null and the
        /// others start zeroed.
        /// </summary>
        private struct ARDistributionData
        {
            internal string _Customer;
            internal Int16 _StatusType;
            internal DateTime? _StatusDate;
            internal UInt16 _StatusSeq;
            internal UInt16 _ActvtySeq;
            internal UInt16 _DistSeq;
            internal Int16 _AmountType;
            internal string _Contract;
            internal string _ContractItem;
            internal string _Job;
            internal string _Extra;
            internal string _CostCode;
            internal string _TaxGroup;
            internal string _TaxID;
            internal string _State;
            internal string _ExemptStatus;
            internal double _TaxRate;
            internal double _Taxable;
            internal string _Vendor;
            internal string _APInvoice;
            internal UInt16 _APInvoiceDistSeq;
            internal string _DebitAccountAccrual;
            internal string _CreditAccountAccrual;
            internal string _RetainageAccount;
            internal string _TaxRetainageAccount;
            internal string _DebitAccountCash;
            internal string _CreditAccountCash;
            internal string _IntercompanyPayable;
            internal string _IntercompanyReceivable;
            internal DateTime? _AccountingDate;
            internal double _Units;
            internal double _Amount;
            internal double _Retainage;
            internal double _Reserved;
            internal Int16 _RelatedDistStatusType;
            internal DateTime? _RelatedDistStatusDate;
            internal UInt16 _RelatedDistStatusSeq;
            internal UInt16 _RelatedDistActvtySeq;
            internal UInt16 _RelatedDistDistSeq;
            internal double _SMWorkOrder;
            internal double _SMWorkOrderItem;
            internal string _LocationName;
            internal string _OperatorStamp;
            internal DateTime _DateTimeStamp;
        }

        /// <summary>
        /// Starts zeroed, so StatusType and AmountType are 0, which matches none of the defined
        /// enum values until they are set.
        /// </summary>
        private ARDistributionData _data;

        /// <summary>
        /// Primary Key build from one or more fields of class.
        ///</summary>
        public override ARDistributionKey PrimaryKey
        {
            // Builds a new key object on each read; editing the returned key does not change this
            // record.
            get
            {
                return new ARDistributionKey()
                {
                    Customer = Customer,
                    StatusType = StatusType,
                    StatusDate = StatusDate,
                    StatusSeq = StatusSeq,
                    ActvtySeq = ActvtySeq,
                    DistSeq = DistSeq,
                };
            }
            // Each field setter raises its own notification first, and then one more is raised for
            // "PrimaryKey" as a whole.
            set
            {
                Customer = value.Customer;
                StatusType = value.StatusType;
                StatusDate = value.StatusDate;
                StatusSeq = value.StatusSeq;
                ActvtySeq = value.ActvtySeq;
                DistSeq = value.DistSeq;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Customer identifer (from the InCusthdr table)
        /// </summary>
        public string Customer
        {
            get
            {
                return _data._Customer;
            }
            set
            {
                _data._Customer = value;
                OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Status type code for Invoice, Reserved or Customer Cash Receipt
        /// </summary>
        public Int16 StatusType
        {
            get
            {
                return _data._StatusType;
            }
            set
            {
                // Stored as a raw Int16, so values outside StatusTypeValues are accepted; cast
                // with StatusTypeValues to compare.
                _data._StatusType = value;
                OnPropertyChanged("StatusType");
            }
        }

        /// <summary>
        /// Status record date of invoice, customer cash receipt
        /// </summary>
        public DateTime? StatusDate
        {
            get
            {
                return _data._StatusDate;
            }
            set
            {
                _data._StatusDate = value;
                OnPropertyChanged("StatusDate");
            }
        }

        /// <summary>
        /// Sequence number for a group of distribution records
        /// </summary>
        public UInt16 StatusSeq
        {
            get
            {
                return _data._StatusSeq;
            }
            set
            {
                _data._StatusSeq = value;
                OnPropertyChanged("StatusSeq");
            }
        }

        /// <summary>
        /// Sequence number for a subgroup of distribution records. NOTE: Although the definition says subgroup of distribution records, this value will always be zero.
        /// </summary>
        public UInt16 ActvtySeq
        {
            get
            {
                return _data._ActvtySeq;
            }
            set
            {
                // UInt16 range 0 to 65535; the summary says this is always zero in practice, but
                // the setter accepts any value.
                _data._ActvtySeq = value;
                OnPropertyChanged("ActvtySeq");
            }
        }

        /// <summary>
        /// Sequence number for an individual distribution record within an activity subgroup. NOTE: Although the definition says within an activity subgroup, this value will always represent a stand-alone distribution record.
        /// </summary>
        public UInt16 DistSeq
        {
            get
            {
                return _data._DistSeq;
            }
            set
            {
                _data._DistSeq = value;
                OnPropertyChanged("DistSeq");
            }
        }

        /// <summary>
        /// Type of dollar amount represented by constant value of 1 through 22
        /// </summary>
        public Int16 AmountType
        {
            get
            {
                return _data._AmountType;
            }
            set
            {
                // Stored as a raw Int16 and not checked against AmountTypeValues, so a value
                // outside 1 to 22 is kept as it is.
                _data._AmountType = value;
                OnPropertyChanged("AmountType");
            }
        }

        /// <summary>
        /// Contract number of a related commitment
        /// </summary>
        public string Contract
        {
            get
            {
                return _data._Contract;
            }
            set
            {
                _data._Contract = value;
                OnPropertyChanged("Contract");
            }
        }

        /// <summary>
        /// Contract item code
        /// </summary>
        public string ContractItem
        {
            get
            {
                return _data._ContractItem;
            }
            set
            {
                _data._ContractItem = value;
                OnPropertyChanged("ContractItem");
            }
        }

        public string Job
        {
            get
            {
                return _data._Job;
            }
            set
            {
                _data._Job = value;
                OnPropertyChanged("Job");
            }
        }

        /// <summary>
        /// Extra number identifying a change order or additional expenditure
        /// </summary>
        public string Extra
        {
            get
            {
                return _data._Extra;
            }
            set
            {
                _data._Extra = value;
                OnPropertyChanged("Extra");
            }
        }

        /// <summary>
        /// Cost code at the intercept of the Job and Contract Item
        /// </summary>
        public string CostCode
        {
            get
            {
                return _data._CostCode;
            }
            set
            {
                _data._CostCode = value;
                OnPropertyChanged("CostCode");
            }
        }

        /// <summary>
        /// Unique identifier of a tax group
        /// </summary>
        public string TaxGroup
        {
            get
            {
                return _data._TaxGroup;
            }
            set
            {
                _data._TaxGroup = value;
                OnPropertyChanged("TaxGroup");
            }
        }

        /// <summary>
        /// Unique identifier of a tax authority
        /// </summary>
        public string TaxID
        {
            get
            {
                return _data._TaxID;
            }
            set
            {
                _data._TaxID = value;
                OnPropertyChanged("TaxID");
            }
        }

        /// <summary>
        /// Unique identifier of a tax authority's sub-division
        /// </summary>
        public string State
        {
            get
            {
                return _data._State;
            }
            set
            {
                _data._State = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// Customer tax exemption status (either Yes or No) related to a tax type.
        /// </summary>
        public string ExemptStatus
        {
            get
            {
                return _data._ExemptStatus;
            }
            set
            {
                _data._ExemptStatus = value;
                OnPropertyChanged("ExemptStatus");
            }
        }

        /// <summary>
        /// Sales tax rate percentage (100% = 1 if UsingPercentMultiplierForTax = true)
        /// </summary>
        public double TaxRate
        {
            get
            {
                return _data._TaxRate;
            }
            set
            {
                // The scale depends on UsingPercentMultiplierForTax: with it on, 7.5% is stored as
                // 0.075; nothing here converts between the two forms.
                _data._TaxRate = value;
                OnPropertyChanged("TaxRate");
            }
        }

        /// <summary>
        /// Dollar amount on which a tax is owed.  Depending upon the ExemptStatus, this may be zero for a tax line that was included on the invoice.
        /// </summary>
        public double Taxable
        {
            get
            {
                return _data._Taxable;
            }
            set
            {
                // May be zero on a tax line for an exempt customer, so a zero here does not mean
                // the line was not taxed.
                _data._Taxable = value;
                OnPropertyChanged("Taxable");
            }
        }

        /// <summary>
        /// Vendor identifier; this value only exists when distribution type is <strong>eqInvoiced</strong> and a related vendor has been identified on the expanded Unit Invoice line item.
        /// </summary>
        public string Vendor
        {
            get
            {
                return _data._Vendor;
            }
            set
            {
                _data._Vendor = value;
                OnPropertyChanged("Vendor");
            }
        }

        /// <summary>
        /// AP Invoice
        /// </summary>
        public string APInvoice
        {
            get
            {
                return _data._APInvoice;
            }
            set
            {
                _data._APInvoice = value;
                OnPropertyChanged("APInvoice");
            }
        }

        /// <summary>
        /// AP Invoice Distribution Sequence
        /// </summary>
        public UInt16 APInvoiceDistSeq
        {
            get
            {
                return _data._APInvoiceDistSeq;
            }
            set
            {
                _data._APInvoiceDistSeq = value;
                OnPropertyChanged("APInvoiceDistSeq");
            }
        }

        /// <summary>
        /// General Ledger Debit Account for Accrual
        /// </summary>
        public string DebitAccountAccrual
        {
            get
            {
                return _data._DebitAccountAccrual;
            }
            set
            {
                _data._DebitAccountAccrual = value;
                OnPropertyChanged("DebitAccountAccrual");
            }
        }

        /// <summary>
        /// General Ledger Credit Account for Accrual
        /// </summary>
        public string CreditAccountAccrual
        {
            get
            {
                return _data._CreditAccountAccrual;
            }
            set
            {
                _data._CreditAccountAccrual = value;
                OnPropertyChanged("CreditAccountAccrual");
            }
        }

        /// <summary>
        /// General Ledger Account for Retainage
        /// </summary>
        public string RetainageAccount
        {
            get
            {
                return _data._RetainageAccount;
            }
            set
            {
                _data._RetainageAccount = value;
                OnPropertyChanged("RetainageAccount");
            }
        }

        /// <summary>
        /// General Ledger Account for Tax Retainage
        /// </summary>
        public string TaxRetainageAccount
        {
            get
            {
                return _data._TaxRetainageAccount;
            }
            set
            {
                _data._TaxRetainageAccount = value;
                OnPropertyChanged("TaxRetainageAccount");
            }
        }

        /// <summary>
        /// General Ledger Debit Account for Cash
        /// </summary>
        public string DebitAccountCash
        {
            get
            {
                return _data._DebitAccountCash;
            }
            set
            {
                _data._DebitAccountCash = value;
                OnPropertyChanged("DebitAccountCash");
            }
        }

        /// <summary>
        /// General Ledger Credit Account for Cash
        /// </summary>
        public string CreditAccountCash
        {
            get
            {
                return _data._CreditAccountCash;
            }
            set
            {
                _data._CreditAccountCash = value;
                OnPropertyChanged("CreditAccountCash");
            }
        }

        /// <summary>
        /// General Ledger Account for Intercompany Payable
        /// </summary>
        public string IntercompanyPayable
        {
            get
            {
                return _data._IntercompanyPayable;
            }
            set
            {
                _data._IntercompanyPayable = value;
                OnPropertyChanged("IntercompanyPayable");
            }
        }

        /// <summary>
        /// General Ledger Account for Intercompany Receivable
        /// </summary>
        public string IntercompanyReceivable
        {
            get
            {
                return _data._IntercompanyReceivable;
            }
            set
            {
                _data._IntercompanyReceivable = value;
                OnPropertyChanged("IntercompanyReceivable");
            }
        }

        /// <summary>
        /// Accounting date
        /// </summary>
        public DateTime? AccountingDate
        {
            get
            {
                return _data._AccountingDate;
            }
            set
            {
                _data._AccountingDate = value;
                OnPropertyChanged("AccountingDate");
            }
        }

        /// <summary>
        /// Unit quantity
        /// </summary>
        public double Units
        {
            get
            {
                return _data._Units;
            }
            set
            {
                _data._Units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Extended dollar amount of the item expressed in the currency of the transaction
        /// </summary>
        public double Amount
        {
            get
            {
                return _data._Amount;
            }
            set
            {
                _data._Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// The extended retainage amount of the item
        /// </summary>
        public double Retainage
        {
            get
            {
                return _data._Retainage;
            }
            set
            {
                _data._Retainage = value;
                OnPropertyChanged("Retainage");
            }
        }

        /// <summary>
        /// Extended Reserved amount of an item
        /// </summary>
        public double Reserved
        {
            get
            {
                return _data._Reserved;
            }
            set
            {
                _data._Reserved = value;
                OnPropertyChanged("Reserved");
            }
        }

        /// <summary>
        /// The five RelatedDist fields mirror the StatusType, StatusDate, StatusSeq, ActvtySeq and
        /// DistSeq key fields, which lets this record point to another distribution.
        /// </summary>
        public Int16 RelatedDistStatusType
        {
            get
            {
                return _data._RelatedDistStatusType;
            }
            set
            {
                _data._RelatedDistStatusType = value;
                OnPropertyChanged("RelatedDistStatusType");
            }
        }

        /// <summary>
        /// Nullable like StatusDate, so the related key can match a distribution whose date is
        /// null.
        /// </summary>
        public DateTime? RelatedDistStatusDate
        {
            get
            {
                return _data._RelatedDistStatusDate;
            }
            set
            {
                _data._RelatedDistStatusDate = value;
                OnPropertyChanged("RelatedDistStatusDate");
            }
        }

        public UInt16 RelatedDistStatusSeq
        {
            get
            {
                return _data._RelatedDistStatusSeq;
            }
            set
            {
                _data._RelatedDistStatusSeq = value;
                OnPropertyChanged("RelatedDistStatusSeq");
            }
        }

        public UInt16 RelatedDistActvtySeq
        {
            get
            {
                return _data._RelatedDistActvtySeq;
            }
            set
            {
                _data._RelatedDistActvtySeq = value;
                OnPropertyChanged("RelatedDistActvtySeq");
            }
        }

        public UInt16 RelatedDistDistSeq
        {
            get
            {
                return _data._RelatedDistDistSeq;
            }
            set
            {
                _data._RelatedDistDistSeq = value;
                OnPropertyChanged("RelatedDistDistSeq");
            }
        }

        /// <summary>
        /// The Work Order number
        /// </summary>
        public double SMWorkOrder
        {
            get
            {
                return _data._SMWorkOrder;
            }
            set
            {
                // Held as a double even though it is a number, so compare values with care when
                // they come from integer sources.
                _data._SMWorkOrder = value;
                OnPropertyChanged("SMWorkOrder");
            }
        }

        /// <summary>
        /// The Service Management Work Order Item
        /// </summary>
        public double SMWorkOrderItem
        {
            get
            {
                return _data._SMWorkOrderItem;
            }
            set
            {
                _data._SMWorkOrderItem = value;
                OnPropertyChanged("SMWorkOrderItem");
            }
        }

        /// <summary>
        /// The unique service location identifier
        /// </summary>
        public string LocationName
        {
            get
            {
                return _data._LocationName;
            }
            set
            {
                _data._LocationName = value;
                OnPropertyChanged("LocationName");
            }
        }

        /// <summary>
        /// General field that identifies the operator who created the record or made the last change to it.
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                return _data._OperatorStamp;
            }
            set
            {
                _data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// General date/time field that is updated to indicate the date and time the record was last changed.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            set
            {
                // This stamp setter raises a change notification, unlike the stamps on the deposit
                // records.
                _data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

    }
}

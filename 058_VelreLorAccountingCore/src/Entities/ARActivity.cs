namespace VelreLor.AccountingCore.Entities
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Composite identifier of an ARActivity; these five members are copied to and from the
    /// entity's PrimaryKey, so adding a member here must be matched in both PrimaryKey accessors.
    /// </summary>
    public class ARActivityKey
    {
        /// <summary>
        /// Gets or sets the Customer.
        /// </summary>
        /// <value>
        /// The Customer.
        /// </value>
        public string Customer { get; set; }

        /// <summary>
        /// Gets or sets the StatusType.
        /// </summary>
        /// <value>
        /// The StatusType.
        /// </value>
        public short StatusType { get; set; }

        /// <summary>
        /// Gets or sets the StatusDate.
        /// </summary>
        /// <value>
        /// The StatusDate.
        /// </value>
        public System.DateTime? StatusDate { get; set; }

        /// <summary>
        /// Gets or sets the StatusSeq.
        /// </summary>
        /// <value>
        /// The StatusSeq.
        /// </value>
        public ushort StatusSeq { get; set; }

        /// <summary>
        /// Gets or sets the ActvtySeq.
        /// </summary>
        /// <value>
        /// The ActvtySeq.
        /// </value>
        public ushort ActvtySeq { get; set; }
    }

    /// <summary>
    /// Represents a AR Activity entity
    /// </summary>
    public class ARActivity : EntityBase<ARActivityKey>
    {
        #region [ Type Declaration ]
        /// <summary>
        /// Values for ActivityStatus; the property is stored as a short, so these must be cast both
        /// ways and must stay within short range.
        /// </summary>
        public enum ActivityStatusValues : int
        {
            /// <summary>
            /// Starting at 1 leaves 0, the default of an unset short, outside every named status.
            /// </summary>
            PendingPost = 1,
            Posted = 2,
            Voided = 3
        }

        /// <summary>
        /// Values for ActivityType, held in the entity as a short rather than this enum type.
        /// </summary>
        public enum ActivityTypeValues : int
        {
            /// <summary>
            /// As with the status values, 0 is left unnamed, so a freshly created entity carries no
            /// valid activity type until one is set.
            /// </summary>
            Invoice = 1,
            CashReceipt = 2,
            Adjustment = 3,
            RetainageReleased = 4,
            TaxRetainageReleased = 5
        }

        /// <summary>
        /// Values for CashReceiptType, also held as a short; this enum has no explicit base type,
        /// so it is int and needs a cast.
        /// </summary>
        public enum CashReceiptTypeValues
        {
            /// <summary>
            /// NotUsed is 1, not 0, so an unset CashReceiptType (0) is distinct from an explicit
            /// NotUsed.
            /// </summary>
            NotUsed = 1,
            InvoiceCashReceipt = 2,
            Reserved = 3,
            CustomerCashReceipt = 4,
            MiscellaneousGL = 5,
            MiscellaneousJC = 6
        }

        /// <summary>
        /// Values for TypeAdjusted, held as a short; like CashReceiptTypeValues, NotUsed is 1 and 0
        /// is left unnamed.
        /// </summary>
        public enum TypeAdjustedValues
        {
            NotUsed = 1,
            Invoice = 2,
            CashReceipt = 3,
            CustomerUnapplied = 4,
            Reserved = 5
        }
        #endregion

        #region [ Fields ]
        /// <summary>
        /// Data structure for storing <see cref="ARActivity"/> properties
        /// </summary>
        private struct ARActivityData
        {
            // The field to store o the value of <see cref="Customer"/> property
            internal string _Customer;
            // The field to store o the value of <see cref="ActvtySeq"/> property
            internal ushort _ActvtySeq;
            // The field to store o the value of <see cref="StatusDate"/> property
            internal System.Nullable< System.DateTime> _StatusDate;
            // The field to store o the value of <see cref="StatusSeq"/> property
            internal ushort _StatusSeq;
            // The field to store o the value of <see cref="StatusType"/> property
            internal short _StatusType;
            // The field to store o the value of <see cref="ActivityType"/> property
            internal short _ActivityType;
            // The field to store o the value of <see cref="ActivityStatus"/> property
            internal short _ActivityStatus;
            // The field to store o the value of <see cref="Invoice"/> property
            internal string _Invoice;
            // The field to store o the value of <see cref="Draw"/> property
            internal string _Draw;
            // The field to store o the value of <see cref="InvoiceDate"/> property
            internal System.Nullable< System.DateTime> _InvoiceDate;
            // The field to store o the value of <see cref="DueDate"/> property
            internal System.Nullable< System.DateTime> _DueDate;
            // The field to store o the value of <see cref="DiscountDate"/> property
            internal System.Nullable< System.DateTime> _DiscountDate;
            // The field to store o the value of <see cref="ActivityDate"/> property
            internal System.Nullable< System.DateTime> _ActivityDate;
            // The field to store o the value of <see cref="CashReceiptType"/> property
            internal short _CashReceiptType;
            // The field to store o the value of <see cref="CashReceipt"/> property
            internal string _CashReceipt;
            // The field to store o the value of <see cref="BankAccount"/> property
            internal string _BankAccount;
            // The field to store o the value of <see cref="DepositDate"/> property
            internal System.Nullable< System.DateTime> _DepositDate;
            // The field to store o the value of <see cref="DepositId"/> property
            internal string _DepositId;
            // The field to store o the value of <see cref="DepositItem"/> property
            internal ushort _DepositItem;
            // The field to store o the value of <see cref="AdjustmentActivity"/> property
            internal bool _AdjustmentActivity;
            // The field to store o the value of <see cref="AdjustmentDate"/> property
            internal System.Nullable< System.DateTime> _AdjustmentDate;
            // The field to store o the value of <see cref="TypeAdjusted"/> property
            internal short _TypeAdjusted;
            // The field to store o the value of <see cref="AdjustmentTypeNumber"/> property
            internal ushort _AdjustmentTypeNumber;
            // The field to store o the value of <see cref="AdjustmentType"/> property
            internal string _AdjustmentType;
            // The field to store o the value of <see cref="Adjustment"/> property
            internal string _Adjustment;
            // The field to store o the value of <see cref="Contract"/> property
            internal string _Contract;
            // The field to store o the value of <see cref="ContractItem"/> property
            internal string _ContractItem;
            // The field to store o the value of <see cref="Job"/> property
            internal string _Job;
            // The field to store o the value of <see cref="Extra"/> property
            internal string _Extra;
            // The field to store o the value of <see cref="CostCode"/> property
            internal string _CostCode;
            // The field to store o the value of <see cref="Reference"/> property
            internal string _Reference;
            // The field to store o the value of <see cref="Description"/> property
            internal string _Description;
            // The field to store o the value of <see cref="Amount"/> property
            internal double _Amount;
            // The field to store o the value of <see cref="FinanceChargeAmount"/> property
            internal double _FinanceChargeAmount;
            // The field to store o the value of <see cref="RetainageHeld"/> property
            internal double _RetainageHeld;
            // The field to store o the value of <see cref="RetainageBilled"/> property
            internal double _RetainageBilled;
            // The field to store o the value of <see cref="Reserved"/> property
            internal double _Reserved;
            // The field to store o the value of <see cref="Discount"/> property
            internal double _Discount;
            // The field to store o the value of <see cref="OperatorStamp"/> property
            internal string _OperatorStamp;
            // The field to store o the value of <see cref="DateTimeStamp"/> property
            internal System.DateTime _DateTimeStamp;
        }

        // The property values of this entity
        private ARActivityData _data;
        #endregion

        #region [ Properties ]
        /// <summary>
        /// Gets or sets the unique <see cref="ARActivity"/> entity identifier
        /// </summary>
        public override ARActivityKey PrimaryKey
        {
            // Builds a new key object on every read, so changing the returned key does not change
            // the entity; assign it back through the setter instead.
            get
            {
                // Copies the same five members as ARActivityKey; keep this list in step with that
                // class and with the setter.
                return new ARActivityKey
                {
                    Customer = this.Customer,
                    StatusType = this.StatusType,
                    StatusDate = this.StatusDate,
                    StatusSeq = this.StatusSeq,
                    ActvtySeq = this.ActvtySeq
                };
            }
            // Assigning a key overwrites all five identifying members at once; value must not be
            // null, as each member is read from it.
            set
            {
                // Each assignment below goes through its own property, so one change notice per
                // member is raised before the PrimaryKey notice.
                this.Customer = value.Customer;
                this.StatusType = value.StatusType;
                this.StatusDate = value.StatusDate;
                this.StatusSeq = value.StatusSeq;
                this.ActvtySeq = value.ActvtySeq;
                // Raised last so that listeners reading PrimaryKey see all five members already
                // updated.
                this.OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// Gets or sets the Customer.
        /// </summary>
        /// <value>
        /// The Customer.
        /// </value>
        [Required]
        public string Customer
        {
            // All property values live in the private _data struct; because it is a value type,
            // the fields start at their defaults (null strings, 0 numbers, null dates) until set.
            get => this._data._Customer;
            set
            {
                // The value is stored as given; no trimming, range or Required check runs here, so
                // the attributes are enforced only where validation is run.
                this._data._Customer = value;
                // The notice is raised even when the new value equals the old one.
                this.OnPropertyChanged("Customer");
            }
        }

        /// <summary>
        /// Gets or sets the StatusType.
        /// </summary>
        /// <value>
        /// The StatusType.
        /// </value>
        [Required]
        public short StatusType
        {
            get => this._data._StatusType;
            set
            {
                // Expected to hold a value that fits in a short; StatusType is the second member
                // of the composite key.
                this._data._StatusType = value;
                this.OnPropertyChanged("StatusType");
            }
        }

        /// <summary>
        /// Gets or sets the StatusDate.
        /// </summary>
        /// <value>
        /// The StatusDate.
        /// </value>
        [Required]
        public System.DateTime? StatusDate
        {
            // Marked Required even though the type is nullable, so a null StatusDate passes
            // assignment and fails only at validation.
            get => this._data._StatusDate;
            set
            {
                this._data._StatusDate = value;
                this.OnPropertyChanged("StatusDate");
            }
        }

        /// <summary>
        /// Gets or sets the StatusSeq.
        /// </summary>
        /// <value>
        /// The StatusSeq.
        /// </value>
        [Required]
        public ushort StatusSeq
        {
            // StatusSeq and ActvtySeq are unsigned 16-bit, so each ranges from 0 to 65535.
            get => this._data._StatusSeq;
            set
            {
                this._data._StatusSeq = value;
                this.OnPropertyChanged("StatusSeq");
            }
        }

        /// <summary>
        /// Gets or sets the ActvtySeq.
        /// </summary>
        /// <value>
        /// The ActvtySeq.
        /// </value>
        [Required]
        public ushort ActvtySeq
        {
            get => this._data._ActvtySeq;
            set
            {
                this._data._ActvtySeq = value;
                this.OnPropertyChanged("ActvtySeq");
            }
        }

        /// <summary>
        /// Gets or sets the ActivityType.
        /// </summary>
        /// <value>
        /// The ActivityType.
        /// </value>
        [Required]
        public short ActivityType
        {
            // Stored as a short; compare it with ActivityTypeValues only after a cast.
            get => this._data._ActivityType;
            set
            {
                this._data._ActivityType = value;
                this.OnPropertyChanged("ActivityType");
            }
        }

        /// <summary>
        /// Gets or sets the ActivityStatus.
        /// </summary>
        /// <value>
        /// The ActivityStatus.
        /// </value>
        [Required]
        public short ActivityStatus
        {
            // Stored as a short; compare it with ActivityStatusValues only after a cast.
            get => this._data._ActivityStatus;
            set
            {
                this._data._ActivityStatus = value;
                this.OnPropertyChanged("ActivityStatus");
            }
        }

        /// <summary>
        /// Gets or sets the Invoice.
        /// </summary>
        /// <value>
        /// The Invoice.
        /// </value>
        public string Invoice
        {
            get => this._data._Invoice;
            set
            {
                this._data._Invoice = value;
                this.OnPropertyChanged("Invoice");
            }
        }

        /// <summary>
        /// Gets or sets the Draw.
        /// </summary>
        /// <value>
        /// The Draw.
        /// </value>
        public string Draw
        {
            get => this._data._Draw;
            set
            {
                this._data._Draw = value;
                this.OnPropertyChanged("Draw");
            }
        }

        /// <summary>
        /// Gets or sets the InvoiceDate.
        /// </summary>
        /// <value>
        /// The InvoiceDate.
        /// </value>
        public System.DateTime? InvoiceDate
        {
            get => this._data._InvoiceDate;
            set
            {
                this._data._InvoiceDate = value;
                this.OnPropertyChanged("InvoiceDate");
            }
        }

        /// <summary>
        /// Gets or sets the DueDate.
        /// </summary>
        /// <value>
        /// The DueDate.
        /// </value>
        public System.DateTime? DueDate
        {
            get => this._data._DueDate;
            set
            {
                this._data._DueDate = value;
                this.OnPropertyChanged("DueDate");
            }
        }

        /// <summary>
        /// Gets or sets the DiscountDate.
        /// </summary>
        /// <value>
        /// The DiscountDate.
        /// </value>
        public System.DateTime? DiscountDate
        {
            get => this._data._DiscountDate;
            set
            {
                this._data._DiscountDate = value;
                this.OnPropertyChanged("DiscountDate");
            }
        }

        /// <summary>
        /// Gets or sets the ActivityDate.
        /// </summary>
        /// <value>
        /// The ActivityDate.
        /// </value>
        public System.DateTime? ActivityDate
        {
            get => this._data._ActivityDate;
            set
            {
                this._data._ActivityDate = value;
                this.OnPropertyChanged("ActivityDate");
            }
        }

        /// <summary>
        /// Gets or sets the CashReceiptType.
        /// </summary>
        /// <value>
        /// The CashReceiptType.
        /// </value>
        public short CashReceiptType
        {
            // Stored as a short; compare it with CashReceiptTypeValues only after a cast.
            get => this._data._CashReceiptType;
            set
            {
                this._data._CashReceiptType = value;
                this.OnPropertyChanged("CashReceiptType");
            }
        }

        /// <summary>
        /// Gets or sets the CashReceipt.
        /// </summary>
        /// <value>
        /// The CashReceipt.
        /// </value>
        public string CashReceipt
        {
            get => this._data._CashReceipt;
            set
            {
                this._data._CashReceipt = value;
                this.OnPropertyChanged("CashReceipt");
            }
        }

        /// <summary>
        /// Gets or sets the BankAccount.
        /// </summary>
        /// <value>
        /// The BankAccount.
        /// </value>
        public string BankAccount
        {
            get => this._data._BankAccount;
            set
            {
                this._data._BankAccount = value;
                this.OnPropertyChanged("BankAccount");
            }
        }

        /// <summary>
        /// Gets or sets the DepositDate.
        /// </summary>
        /// <value>
        /// The DepositDate.
        /// </value>
        public System.DateTime? DepositDate
        {
            get => this._data._DepositDate;
            set
            {
                this._data._DepositDate = value;
                this.OnPropertyChanged("DepositDate");
            }
        }

        /// <summary>
        /// Gets or sets the DepositId.
        /// </summary>
        /// <value>
        /// The DepositId.
        /// </value>
        public string DepositId
        {
            get => this._data._DepositId;
            set
            {
                this._data._DepositId = value;
                this.OnPropertyChanged("DepositId");
            }
        }

        /// <summary>
        /// Gets or sets the DepositItem.
        /// </summary>
        /// <value>
        /// The DepositItem.
        /// </value>
        public ushort DepositItem
        {
            // Unsigned 16-bit, so it ranges from 0 to 65535.
            get => this._data._DepositItem;
            set
            {
                this._data._DepositItem = value;
                this.OnPropertyChanged("DepositItem");
            }
        }

        /// <summary>
        /// Gets or sets the AdjustmentActivity.
        /// </summary>
        /// <value>
        /// The AdjustmentActivity.
        /// </value>
        public bool AdjustmentActivity
        {
            get => this._data._AdjustmentActivity;
            set
            {
                this._data._AdjustmentActivity = value;
                this.OnPropertyChanged("AdjustmentActivity");
            }
        }

        /// <summary>
        /// Gets or sets the AdjustmentDate.
        /// </summary>
        /// <value>
        /// The AdjustmentDate.
        /// </value>
        public System.DateTime? AdjustmentDate
        {
            get => this._data._AdjustmentDate;
            set
            {
                this._data._AdjustmentDate = value;
                this.OnPropertyChanged("AdjustmentDate");
            }
        }

        /// <summary>
        /// Gets or sets the TypeAdjusted.
        /// </summary>
        /// <value>
        /// The TypeAdjusted.
        /// </value>
        public short TypeAdjusted
        {
            // Stored as a short; compare it with TypeAdjustedValues only after a cast.
            get => this._data._TypeAdjusted;
            set
            {
                this._data._TypeAdjusted = value;
                this.OnPropertyChanged("TypeAdjusted");
            }
        }

        /// <summary>
        /// Gets or sets the AdjustmentTypeNumber.
        /// </summary>
        /// <value>
        /// The AdjustmentTypeNumber.
        /// </value>
        public ushort AdjustmentTypeNumber
        {
            get => this._data._AdjustmentTypeNumber;
            set
            {
                this._data._AdjustmentTypeNumber = value;
                this.OnPropertyChanged("AdjustmentTypeNumber");
            }
        }

        /// <summary>
        /// Gets or sets the AdjustmentType.
        /// </summary>
        /// <value>
        /// The AdjustmentType.
        /// </value>
        public string AdjustmentType
        {
            get => this._data._AdjustmentType;
            set
            {
                this._data._AdjustmentType = value;
                this.OnPropertyChanged("AdjustmentType");
            }
        }

        /// <summary>
        /// Gets or sets the Adjustment.
        /// </summary>
        /// <value>
        /// The Adjustment.
        /// </value>
        public string Adjustment
        {
            get => this._data._Adjustment;
            set
            {
                this._data._Adjustment = value;
                this.OnPropertyChanged("Adjustment");
            }
        }

        /// <summary>
        /// Gets or sets the Contract.
        /// </summary>
        /// <value>
        /// The Contract.
        /// </value>
        public string Contract
        {
            get => this._data._Contract;
            set
            {
                this._data._Contract = value;
                this.OnPropertyChanged("Contract");
            }
        }

        /// <summary>
        /// Gets or sets the ContractItem.
        /// </summary>
        /// <value>
        /// The ContractItem.
        /// </value>
        public string ContractItem
        {
            get => this._data._ContractItem;
            set
            {
                this._data._ContractItem = value;
                this.OnPropertyChanged("ContractItem");
            }
        }

        /// <summary>
        /// Gets or sets the Job.
        /// </summary>
        /// <value>
        /// The Job.
        /// </value>
        public string Job
        {
            get => this._data._Job;
            set
            {
                this._data._Job = value;
                this.OnPropertyChanged("Job");
            }
        }

        /// <summary>
        /// Gets or sets the Extra.
        /// </summary>
        /// <value>
        /// The Extra.
        /// </value>
        public string Extra
        {
            get => this._data._Extra;
            set
            {
                this._data._Extra = value;
                this.OnPropertyChanged("Extra");
            }
        }

        /// <summary>
        /// Gets or sets the CostCode.
        /// </summary>
        /// <value>
        /// The CostCode.
        /// </value>
        public string CostCode
        {
            get => this._data._CostCode;
            set
            {
                this._data._CostCode = value;
                this.OnPropertyChanged("CostCode");
            }
        }

        /// <summary>
        /// Gets or sets the Reference.
        /// </summary>
        /// <value>
        /// The Reference.
        /// </value>
        public string Reference
        {
            get => this._data._Reference;
            set
            {
                this._data._Reference = value;
                this.OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>
        /// The Description.
        /// </value>
        public string Description
        {
            get => this._data._Description;
            set
            {
                this._data._Description = value;
                this.OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the Amount.
        /// </summary>
        /// <value>
        /// The Amount.
        /// </value>
        public double Amount
        {
            // Amount has no Range attribute, unlike the amounts below, so validation accepts
            // negative values here.
            get => this._data._Amount;
            set
            {
                this._data._Amount = value;
                this.OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Gets or sets the FinanceChargeAmount.
        /// </summary>
        /// <value>
        /// The FinanceChargeAmount.
        /// </value>
        [Range(0, 9007199254740990)]
        public double FinanceChargeAmount
        {
            // The upper bound is just below 2^53 (9007199254740992), keeping validated values in
            // the range where a double still holds every whole number exactly.
            get => this._data._FinanceChargeAmount;
            set
            {
                this._data._FinanceChargeAmount = value;
                this.OnPropertyChanged("FinanceChargeAmount");
            }
        }

        /// <summary>
        /// Gets or sets the RetainageHeld.
        /// </summary>
        /// <value>
        /// The RetainageHeld.
        /// </value>
        [Range(0, 9007199254740990)]
        public double RetainageHeld
        {
            // Same bound as FinanceChargeAmount: 0 up to just below 2^53, so negative retainage
            // fails validation.
            get => this._data._RetainageHeld;
            set
            {
                this._data._RetainageHeld = value;
                this.OnPropertyChanged("RetainageHeld");
            }
        }

        /// <summary>
        /// Gets or sets the RetainageBilled.
        /// </summary>
        /// <value>
        /// The RetainageBilled.
        /// </value>
        [Range(0, 9007199254740990)]
        public double RetainageBilled
        {
            // Same bound as FinanceChargeAmount: 0 up to just below 2^53.
            get => this._data._RetainageBilled;
            set
            {
                this._data._RetainageBilled = value;
                this.OnPropertyChanged("RetainageBilled");
            }
        }

        /// <summary>
        /// Gets or sets the Reserved.
        /// </summary>
        /// <value>
        /// The Reserved.
        /// </value>
        [Range(0, 9007199254740990)]
        public double Reserved
        {
            // Same bound as FinanceChargeAmount: 0 up to just below 2^53.
            get => this._data._Reserved;
            set
            {
                this._data._Reserved = value;
                this.OnPropertyChanged("Reserved");
            }
        }

        /// <summary>
        /// Gets or sets the Discount.
        /// </summary>
        /// <value>
        /// The Discount.
        /// </value>
        [Range(0, 9007199254740990)]
        public double Discount
        {
            // Same bound as FinanceChargeAmount: 0 up to just below 2^53, so a discount is never
            // negative once validated.
            get => this._data._Discount;
            set
            {
                this._data._Discount = value;
                this.OnPropertyChanged("Discount");
            }
        }

        /// <summary>
        /// Gets or sets the OperatorStamp.
        /// </summary>
        /// <value>
        /// The OperatorStamp.
        /// </value>
        public string OperatorStamp
        {
            get => this._data._OperatorStamp;
            set
            {
                this._data._OperatorStamp = value;
                this.OnPropertyChanged("OperatorStamp");
            }
        }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// </summary>
        /// <value>
        /// The DateTimeStamp.
        /// </value>
        [Required]
        public override System.DateTime DateTimeStamp
        {
            // Overrides the base member; being a non-nullable DateTime, it reads as
            // DateTime.MinValue until set, so Required does not catch a missing stamp.
            get => this._data._DateTimeStamp;
            set
            {
                this._data._DateTimeStamp = value;
                this.OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion
    }
}

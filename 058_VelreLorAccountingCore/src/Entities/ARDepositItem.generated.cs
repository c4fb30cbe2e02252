using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Composite key properties for ARDepositItem
    /// </summary>
    public class ARDepositItemKey
    {
        /// <summary>
        /// Unique identifier for the bank account that the deposit is for.
        /// </summary>
        public string BankAccount { get; set; }
        /// <summary>
        /// Date the deposit was made.
        /// </summary>
        public DateTime DepositDate { get; set; }
        /// <summary>
        /// Unique ID for the deposit.
        /// </summary>
        public string DepositId { get; set; }
        /// <summary>
        /// Unique ID for the deposit item.
        /// </summary>
        public UInt16 DepositItem { get; set; }
    }

    /// <summary>
    /// ARDepositItem
    /// </summary>
    public class ARDepositItem : EntityBase<ARDepositItemKey>
    {

        /// <summary>
        /// All field values live in this private struct; only the property setters raise change
        /// notifications.
        /// </summary>
        private struct ARDepositItemData
        {
            internal string _BankAccount;
            internal DateTime _DepositDate;
            internal string _DepositId;
            internal UInt16 _DepositItem;
            internal UInt16 _DepItemTypeNumber;
            internal string _DepItemType;
            internal string _Customer;
            internal string _Payer;
            internal string _CashReceiptId;
            internal DateTime? _CustomerCashReceiptDate;
            internal string _CustomerBankAccountCode;
            internal string _Reference;
            internal string _Description;
            internal bool _MiscellaneousCashReceipt;
            internal double _Amount;
            internal double _NSFBankChargeAmount;
            internal DateTime _DateTimeStamp;
            internal string _ElectronicPaymentID;
        }

        /// <summary>
        /// Starts zeroed: strings are null, DepositDate is DateTime.MinValue and
        /// CustomerCashReceiptDate is null.
        /// </summary>
        private ARDepositItemData _data;

        /// <summary>
        /// Primary Key build from one or more fields of class.
        ///</summary>
        public override ARDepositItemKey PrimaryKey
        {
            // Returns a new key object on each read, so editing it leaves this item unchanged.
            get
            {
                // The first three key fields match ARDepositKey, and DepositItem adds a number
                // that tells the items of one deposit apart.
                return new ARDepositItemKey()
                {
                    BankAccount = BankAccount,
                    DepositDate = DepositDate,
                    DepositId = DepositId,
                    DepositItem = DepositItem,
                };
            }
            // Each key field goes through its public setter, so four change notifications are
            // raised, one per field.
            set
            {
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositId = value.DepositId;
                DepositItem = value.DepositItem;
            }
        }

        /// <summary>
        /// Unique identifier for the bank account that the deposit is for.
        /// </summary>
        public string BankAccount
        {
            get
            {
                return _data._BankAccount;
            }
            set
            {
                _data._BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }

        /// <summary>
        /// Date the deposit was made.
        /// </summary>
        public DateTime DepositDate
        {
            get
            {
                return _data._DepositDate;
            }
            set
            {
                _data._DepositDate = value;
                OnPropertyChanged("DepositDate");
            }
        }

        /// <summary>
        /// Unique ID for the deposit.
        /// </summary>
        public string DepositId
        {
            get
            {
                return _data._DepositId;
            }
            set
            {
                _data._DepositId = value;
                OnPropertyChanged("DepositId");
            }
        }

        /// <summary>
        /// Number that identifies this item on this deposit.
        /// </summary>
        public UInt16 DepositItem
        {
            get
            {
                return _data._DepositItem;
            }
            set
            {
                // UInt16 allows item numbers from 0 to 65535; nothing here checks that a number is
                // unique within the deposit.
                _data._DepositItem = value;
                OnPropertyChanged("DepositItem");
            }
        }

        /// <summary>
        /// Type of deposit, indicated by a number from 1 to 8.
        /// </summary>
        public UInt16 DepItemTypeNumber
        {
            get
            {
                return _data._DepItemTypeNumber;
            }
            set
            {
                // Stored as an unsigned number; the 1 to 8 range in the summary is not checked
                // here.
                _data._DepItemTypeNumber = value;
                OnPropertyChanged("DepItemTypeNumber");
            }
        }

        /// <summary>
        /// Type of deposit item, indicated by Customer, Cash, Sales Tax, Retainage, Unapplied, NSF Bank Charge, or Miscellaneous.
        /// </summary>
        public string DepItemType
        {
            get
            {
                return _data._DepItemType;
            }
            set
            {
                _data._DepItemType = value;
                OnPropertyChanged("DepItemType");
            }
        }

        /// <summary>
        /// Unique customer identification.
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
        /// Identification information (for example, and employee number) of the person or company making a payment. This person or company may or may not be the same as the customer.
        /// </summary>
        public string Payer
        {
            get
            {
                return _data._Payer;
            }
            set
            {
                _data._Payer = value;
                OnPropertyChanged("Payer");
            }
        }

        /// <summary>
        /// Unique ID for the customer cash receipt.
        /// </summary>
        public string CashReceiptId
        {
            get
            {
                return _data._CashReceiptId;
            }
            set
            {
                _data._CashReceiptId = value;
                OnPropertyChanged("CashReceiptId");
            }
        }

        /// <summary>
        /// Date the cash receipt was entered or created.
        /// </summary>
        public DateTime? CustomerCashReceiptDate
        {
            get
            {
                return _data._CustomerCashReceiptDate;
            }
            set
            {
                // Nullable, so unlike DepositDate it can hold "no date" instead of
                // DateTime.MinValue.
                _data._CustomerCashReceiptDate = value;
                OnPropertyChanged("CustomerCashReceiptDate");
            }
        }

        /// <summary>
        /// Unique ID for the customer bank account.
        /// </summary>
        public string CustomerBankAccountCode
        {
            get
            {
                return _data._CustomerBankAccountCode;
            }
            set
            {
                _data._CustomerBankAccountCode = value;
                OnPropertyChanged("CustomerBankAccountCode");
            }
        }

        /// <summary>
        /// Reference of the source document.
        /// </summary>
        public string Reference
        {
            get
            {
                return _data._Reference;
            }
            set
            {
                _data._Reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Brief description or comments about the source document.
        /// </summary>
        public string Description
        {
            get
            {
                return _data._Description;
            }
            set
            {
                _data._Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Flag to indicate whether the cash receipt is tied to a Miscellaneous G/L entry.
        /// </summary>
        public bool MiscellaneousCashReceipt
        {
            get
            {
                return _data._MiscellaneousCashReceipt;
            }
            set
            {
                _data._MiscellaneousCashReceipt = value;
                OnPropertyChanged("MiscellaneousCashReceipt");
            }
        }

        /// <summary>
        /// Amount of the deposit item, entered in the base currency of the bank account.
        /// </summary>
        public double Amount
        {
            get
            {
                return _data._Amount;
            }
            set
            {
                // A double, so totals across many items can drift by binary rounding and should be
                // compared with a tolerance.
                _data._Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// NSF bank charge amount, entered in the base currency of the bank account.
        /// </summary>
        public double NSFBankChargeAmount
        {
            get
            {
                return _data._NSFBankChargeAmount;
            }
            set
            {
                _data._NSFBankChargeAmount = value;
                OnPropertyChanged("NSFBankChargeAmount");
            }
        }

        /// <summary>
        /// Date and time of the last change to the record.
        /// </summary>
        public override DateTime DateTimeStamp
        {
            get
            {
                return _data._DateTimeStamp;
            }
            // Like ARDeposit, this setter raises no change notification.
            set
            {
                _data._DateTimeStamp = value;

            }
        }

        /// <summary>
        /// Identifies the ID of a payment that has been generated for customers who pay through electronic payment methods.
        /// </summary>
        public string ElectronicPaymentID
        {
            get
            {
                return _data._ElectronicPaymentID;
            }
            set
            {
                _data._ElectronicPaymentID = value;
                OnPropertyChanged("ElectronicPaymentID");
            }
        }

    }
}

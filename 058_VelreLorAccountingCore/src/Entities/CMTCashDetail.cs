using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Cash Management Cash Detail Entity
    /// </summary>
    public class CMTCashDetail : EntityBase<CMTCashDetailKey>
    {
        /// <summary>
        /// Backing store for the entity. Defaults are null strings, zero numbers and null dates,
        /// and the zero enum fields match no named TaskType or Type value.
        /// </summary>
        private CMTCashDetailData _data;

        #region Properties
        /// <summary>
        /// Composite Primary Key
        /// </summary>
        public override CMTCashDetailKey PrimaryKey
        {
            get
            {
                // The key is rebuilt from five fields on every read. BankAccount, TranRun and
                // TranSequence are the same as the CMTTransactionKey of the owning transaction,
                // and CashDetailRun with CashDetailSequence pick out this line within it.
                return new CMTCashDetailKey
                {
                    BankAccount = this.BankAccount,
                    TranRun = this.TranRun,
                    TranSequence = this.TranSequence,
                    CashDetailRun = this.CashDetailRun,
                    CashDetailSequence = this.CashDetailSequence
                };
            }
            set
            {
                // The fields are copied one at a time, and each copy raises its own notice. The
                // PrimaryKey notice is raised only once all five are set. A null value throws
                // before any field changes.
                this.BankAccount = value.BankAccount;
                this.TranRun = value.TranRun;
                this.TranSequence = value.TranSequence;
                this.CashDetailRun = value.CashDetailRun;
                this.CashDetailSequence = value.CashDetailSequence;
                OnPropertyChanged("PrimaryKey");
            }
        }

        /// <summary>
        /// The account from which the money came or to which it went. Also identifies which Bank List file to write to.
        /// </summary>
        public string BankAccount
        {
            get 
            {
                return this._data.BankAccount; 
            }
            set
            {
                _data.BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }

        /// <summary>
        /// The corresponding Transactions record identifier.
        /// </summary>
        public uint TranRun
        {
            get 
            {
                return this._data.TranRun; 
            }
            set
            {
                _data.TranRun = value;
                OnPropertyChanged("TranRun");
            }
        }

        /// <summary>
        /// Pairs with TranRun and has to match the Sequence of the transaction record that this
        /// detail line belongs to.
        /// </summary>
        public uint TranSequence
        {
            get 
            {
                return this._data.TranSequence; 
            }
            set
            {
                _data.TranSequence = value;
                OnPropertyChanged("TranSequence");
            }
        }

        /// <summary>
        /// The CMCashDetail record identifier.
        /// </summary>
        public uint CashDetailRun
        {
            get 
            {
                return this._data.CashDetailRun; 
            }
            set
            {
                _data.CashDetailRun = value;
                OnPropertyChanged("CashDetailRun");
            }
        }

        /// <summary>
        /// Pairs with CashDetailRun to make this line unique under its transaction.
        /// </summary>
        public uint CashDetailSequence
        {
            get 
            {
                return this._data.CashDetailSequence; 
            }
            set
            {
                _data.CashDetailSequence = value;
                OnPropertyChanged("CashDetailSequence");
            }
        }

        /// <summary>
        /// The accounting date for the transaction.
        /// </summary>
        public DateTime? AccountingDate
        {
            get 
            {
                return this._data.AccountingDate; 
            }
            set
            {
                _data.AccountingDate = value;
                OnPropertyChanged("AccountingDate");
            }
        }

        /// <summary>
        /// The account number where the offset is going to or coming from. Example, when it is coming from the offset account, which is the expenses account, then that is the one that is written to this field. The offset account on the check or deposit is the one that is written to this field.
        /// </summary>
        public string CashAccount
        {
            get 
            {
                return this._data.CashAccount; 
            }
            set
            {
                _data.CashAccount = value;
                OnPropertyChanged("CashAccount");
            }
        }

        /// <summary>
        /// The amount of the transaction.
        /// </summary>
        public Double Amount
        {
            get 
            {
                return this._data.Amount; 
            }
            set
            {
                _data.Amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Identifies the source application that created the original data for a record.
        /// </summary>
        public string ApplicationofOrigin
        {
            get 
            {
                return this._data.ApplicationofOrigin; 
            }
            set
            {
                _data.ApplicationofOrigin = value;
                OnPropertyChanged("ApplicationofOrigin");
            }
        }

        /// <summary>
        /// The batch number for the transaction. 
        /// </summary>
        public string Batch
        {
            get 
            {
                return this._data.Batch; 
            }
            set
            {
                _data.Batch = value;
                OnPropertyChanged("Batch");
            }
        }

        /// <summary>
        /// The type of batch that the transaction belongs to.
        /// </summary>
        public Int16 BatchSource
        {
            // This is a plain Int16, while CMTBatch.BatchSource uses the Source enum. Read as
            // Source values, it has to be cast before comparing it with a batch.
            get 
            {
                return this._data.BatchSource; 
            }
            set
            {
                _data.BatchSource = value;
                OnPropertyChanged("BatchSource");
            }
        }

        /// <summary>
        /// The original data location within the source application that created this record
        /// </summary>
        public string DPOriginalLocation
        {
            get 
            {
                return this._data.DPOriginalLocation; 
            }
            set
            {
                _data.DPOriginalLocation = value;
                OnPropertyChanged("DPOriginalLocation");
            }
        }

        /// <summary>
        /// The module task for which the transaction applies.
        /// </summary>
        public TaskType Task
        {
            get 
            {
                return this._data.Task; 
            }
            set
            {
                _data.Task = value;
                OnPropertyChanged("Task");
            }
        }

        /// <summary>
        /// The type of transaction.
        /// </summary>
        public Type CashDetailType
        {
            get 
            {
                return this._data.CashDetailType; 
            }
            set
            {
                _data.CashDetailType = value;
                OnPropertyChanged("CashDetailType");
            }
        }

        /// <summary>
        /// The AP payment ID.
        /// </summary>
        public Double PaymentID
        {
            // This is stored as a double, so an identifier larger than 2^53 cannot be held
            // exactly.
            get 
            {
                return this._data.PaymentID; 
            }
            set
            {
                _data.PaymentID = value;
                OnPropertyChanged("PaymentID");
            }
        }

        public Int16 UpgradeSource
        {
            get 
            {
                return this._data.UpgradeSource; 
            }
            set
            {
                _data.UpgradeSource = value;
                OnPropertyChanged("UpgradeSource");
            }
        }

        public string OperatorStamp
        {
            get 
            {
                return this._data.OperatorStamp; 
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }

        public override DateTime DateTimeStamp
        {
            get 
            {
                return this._data.DateTimeStamp; 
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }
        #endregion

        private struct CMTCashDetailData
        {
            internal string BankAccount;
            internal uint TranRun;
            internal uint TranSequence;
            internal uint CashDetailRun;
            internal uint CashDetailSequence;
            internal DateTime? AccountingDate;
            internal string CashAccount;
            internal Double Amount;
            internal string ApplicationofOrigin;
            internal string Batch;
            internal Int16 BatchSource;
            internal string DPOriginalLocation;
            internal TaskType Task;
            internal Type CashDetailType;
            internal Double PaymentID;
            internal Int16 UpgradeSource;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }

        /// <summary>
        /// These numbers are stored values. Only 29, 30 and 31 carry names, and the placeholders
        /// keep every other number in the range mapped to a named member.
        /// </summary>
        public enum TaskType
        {
            Unused_1 = 1,
            Unused_2 = 2,
            Unused_3 = 3,
            Unused_4 = 4,
            Unused_5 = 5,
            Unused_6 = 6,
            Unused_7 = 7,
            Unused_8 = 8,
            Unused_9 = 9,
            Unused_10 = 10,
            Unused_11 = 11,
            Unused_12 = 12,
            Unused_13 = 13,
            Unused_14 = 14,
            Unused_15 = 15,
            Unused_16 = 16,
            Unused_17 = 17,
            Unused_18 = 18,
            Unused_19 = 19,
            Unused_20 = 20,
            Unused_21 = 21,
            Unused_22 = 22,
            Unused_23 = 23,
            Unused_24 = 24,
            Unused_25 = 25,
            Unused_26 = 26,
            Unused_27 = 27,
            Unused_28 = 28,
            RMCashReceipts = 29,
            RMNSF = 30,
            RMEditPayments = 31,
            Unused_32 = 32,
            Unused_33 = 33
        }

        /// <summary>
        /// The values start at 1 and put each type directly before its reversal, so every reversal
        /// is its original type plus 1 (Check 1 → CheckReversal 2). This numbering differs from
        /// CMTTransaction.TransactionType, which starts at 0.
        /// </summary>
        public enum Type
        {
            Check = 1,
            CheckReversal = 2,
            Deposit = 3,
            DepositReversal = 4,
            Withdrawal = 5,
            WithdrawalReversal = 6,
            Adjustment = 7,
            AdjustmentReversal = 8
        }
    }

    /// <summary>
    /// The CashDetail composite primary key
    /// </summary>
    public class CMTCashDetailKey
    {
        /// <summary>
        /// The key is a plain class with no Equals or GetHashCode override. Two keys holding the
        /// same values are therefore not equal when used in a dictionary or in Equals.
        /// </summary>
        public string BankAccount { get; set; }
        public uint TranRun { get; set; }
        public uint TranSequence { get; set; }
        public uint CashDetailRun { get; set; }
        public uint CashDetailSequence { get; set; }
    }
}

/*
 * Holds one cash management bank transaction as a flat set of fields in a private struct. Each
 * public property reads from that struct and writes to it, then calls OnPropertyChanged with its
 * own name after every store. The record is identified by bank account, run and sequence, which
 * PrimaryKey packs into and unpacks from a separate CMTTransactionKey object. Checks, deposits,
 * withdrawals and adjustments share the same record, so fields for one kind, such as payee or
 * deposit ID, sit beside fields for the others. No setter validates or compares values, so every
 * assignment notifies, even when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// CM Transaction Entity
    /// </summary>
    public class CMTTransaction : EntityBase<CMTTransactionKey>
    {
        /// <summary>
        /// All state lives in this one struct field, so a new entity starts with every field at its
        /// default: null strings and nullable dates, zero numbers, false flags, Type equal to Check
        /// and ReferenceDate equal to default(DateTime).
        /// </summary>
        private CMTTransactionData _data;

        #region Properties

        /// <summary>
        /// The key has no storage of its own and always reflects the current BankAccount, Run and
        /// Sequence.
        /// </summary>
        public override CMTTransactionKey PrimaryKey
        {
            get
            {
                // A new key object is built on each read, so editing the returned key leaves the
                // entity unchanged; to change identity, set PrimaryKey again or set the three
                // properties.
                return new CMTTransactionKey { BankAccount = this.BankAccount, Run = this.Run, Sequence = this.Sequence };
            }
            set
            {
                // The parts are copied through their own setters, so listeners get BankAccount,
                // Run and Sequence notices before the PrimaryKey notice. A null key throws
                // NullReferenceException here, before any field changes.
                this.BankAccount = value.BankAccount;
                this.Run = value.Run;
                this.Sequence = value.Sequence;
                // This is raised last so that a listener reading PrimaryKey sees all three new
                // parts together.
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
        /// The Check Run Number.
        /// </summary>
        public uint Run
        {
            get 
            {
                return this._data.Run; 
            }
            set
            {
                _data.Run = value;
                OnPropertyChanged("Run");
            }
        }

        /// <summary>
        /// Sequence is the second numeric part of the key after Run; both are unsigned, so each
        /// ranges from 0 to uint.MaxValue and a default entity has 0 for both.
        /// </summary>
        public uint Sequence
        {
            get 
            {
                return this._data.Sequence; 
            }
            set
            {
                _data.Sequence = value;
                OnPropertyChanged("Sequence");
            }
        }

        /// <summary>
        /// The type of transaction.
        /// </summary>
        public TransactionType Type
        {
            get 
            {
                return this._data.Type; 
            }
            // The enum is stored as given; an integer cast to TransactionType outside 0 to 3 is
            // accepted and kept, because C# enums do not restrict their values.
            set
            {
                _data.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Description
        {
            get 
            {
                return this._data.Description; 
            }
            set
            {
                _data.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// This is nullable, so a record with no accounting date holds null rather than a
        /// placeholder date.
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
        /// Unlike the other dates this one is not nullable, so an unset record reads
        /// default(DateTime) rather than null, and a check for a missing date must test for that
        /// value.
        /// </summary>
        public DateTime ReferenceDate
        {
            get 
            {
                return this._data.ReferenceDate; 
            }
            set
            {
                _data.ReferenceDate = value;
                OnPropertyChanged("ReferenceDate");
            }
        }

        /// <summary>
        /// Subtraction and Addition are two separate amounts rather than one signed value; the
        /// entity does not derive either from the other or from Type, and it stores whatever both
        /// are given.
        /// </summary>
        public Double Subtraction
        {
            get 
            {
                return this._data.Subtraction; 
            }
            set
            {
                _data.Subtraction = value;
                OnPropertyChanged("Subtraction");
            }
        }

        public Double Addition
        {
            get 
            {
                return this._data.Addition; 
            }
            set
            {
                _data.Addition = value;
                OnPropertyChanged("Addition");
            }
        }

        /// <summary>
        /// This is a plain flag: setting it does not touch the GL account fields or Journal.
        /// </summary>
        public bool Posted
        {
            get 
            {
                return this._data.Posted; 
            }
            set
            {
                _data.Posted = value;
                OnPropertyChanged("Posted");
            }
        }

        /// <summary>
        /// GL account numbers are kept as strings with no format check at this level.
        /// </summary>
        public string GLDebitAccount
        {
            get 
            {
                return this._data.GLDebitAccount; 
            }
            set
            {
                _data.GLDebitAccount = value;
                OnPropertyChanged("GLDebitAccount");
            }
        }

        public string GLCreditAccount
        {
            get 
            {
                return this._data.GLCreditAccount; 
            }
            set
            {
                _data.GLCreditAccount = value;
                OnPropertyChanged("GLCreditAccount");
            }
        }

        public string GLICPayableAccount
        {
            get 
            {
                return this._data.GLICPayableAccount; 
            }
            set
            {
                _data.GLICPayableAccount = value;
                OnPropertyChanged("GLICPayableAccount");
            }
        }

        public string GLICReceivableAccount
        {
            get 
            {
                return this._data.GLICReceivableAccount; 
            }
            set
            {
                _data.GLICReceivableAccount = value;
                OnPropertyChanged("GLICReceivableAccount");
            }
        }

        /// <summary>
        /// The GL Journal number
        /// </summary>
        public Byte Journal
        {
            // As a Byte, the journal number must fit in 0 to 255; a value outside that range fails
            // at the caller's conversion, not in this setter.
            get 
            {
                return this._data.Journal; 
            }
            set
            {
                _data.Journal = value;
                OnPropertyChanged("Journal");
            }
        }

        /// <summary>
        /// Transaction status value
        /// </summary>
        public Int16 ReconciliationStatus
        {
            get 
            {
                // This is a raw Int16 code, and the class gives no names to its values.
                return this._data.ReconciliationStatus; 
            }
            set
            {
                _data.ReconciliationStatus = value;
                OnPropertyChanged("ReconciliationStatus");
            }
        }

        /// <summary>
        /// ClearedAmount is stored separately from Addition and Subtraction, and nothing here keeps
        /// it equal to either.
        /// </summary>
        public Double ClearedAmount
        {
            get 
            {
                return this._data.ClearedAmount; 
            }
            set
            {
                _data.ClearedAmount = value;
                OnPropertyChanged("ClearedAmount");
            }
        }

        public DateTime? ClearedDate
        {
            get 
            {
                return this._data.ClearedDate; 
            }
            set
            {
                _data.ClearedDate = value;
                OnPropertyChanged("ClearedDate");
            }
        }

        /// <summary>
        /// ReconcileinProgress and LastUnreconciledState are raw Int16 codes with no enum in this
        /// class, and each is set on its own with no link to ReconciliationStatus.
        /// </summary>
        public Int16 ReconcileinProgress
        {
            get 
            {
                return this._data.ReconcileinProgress; 
            }
            set
            {
                _data.ReconcileinProgress = value;
                OnPropertyChanged("ReconcileinProgress");
            }
        }

        public Int16 LastUnreconciledState
        {
            get 
            {
                return this._data.LastUnreconciledState; 
            }
            set
            {
                _data.LastUnreconciledState = value;
                OnPropertyChanged("LastUnreconciledState");
            }
        }

        public DateTime? StatementDate
        {
            get 
            {
                return this._data.StatementDate; 
            }
            set
            {
                _data.StatementDate = value;
                OnPropertyChanged("StatementDate");
            }
        }

        /// <summary>
        /// This is a Double, the same type as PaymentID on CMTCashDetail, so the two can be
        /// compared without conversion.
        /// </summary>
        public Double APPaymentID
        {
            get 
            {
                return this._data.APPaymentID; 
            }
            set
            {
                _data.APPaymentID = value;
                OnPropertyChanged("APPaymentID");
            }
        }

        public Int16 PaymentType
        {
            get 
            {
                return this._data.PaymentType; 
            }
            set
            {
                _data.PaymentType = value;
                OnPropertyChanged("PaymentType");
            }
        }

        /// <summary>
        /// This is the unsigned check number, 0 when unset; ReplacementCheck and AssociatedCheck
        /// use the same type, so the values compare directly.
        /// </summary>
        public uint Check
        {
            get 
            {
                return this._data.Check; 
            }
            set
            {
                _data.Check = value;
                OnPropertyChanged("Check");
            }
        }

        public string Payee
        {
            get 
            {
                return this._data.Payee; 
            }
            set
            {
                _data.Payee = value;
                OnPropertyChanged("Payee");
            }
        }

        public string JointPayee
        {
            get 
            {
                return this._data.JointPayee; 
            }
            set
            {
                _data.JointPayee = value;
                OnPropertyChanged("JointPayee");
            }
        }

        public Int16 CheckType
        {
            get 
            {
                return this._data.CheckType; 
            }
            set
            {
                _data.CheckType = value;
                OnPropertyChanged("CheckType");
            }
        }

        /// <summary>
        /// Voided, VoidDate and VoidedAmount are independent fields: setting Voided does not fill
        /// the date or amount, and clearing it does not reset them.
        /// </summary>
        public bool Voided
        {
            get 
            {
                return this._data.Voided; 
            }
            set
            {
                _data.Voided = value;
                OnPropertyChanged("Voided");
            }
        }

        public DateTime? VoidDate
        {
            get 
            {
                return this._data.VoidDate; 
            }
            set
            {
                _data.VoidDate = value;
                OnPropertyChanged("VoidDate");
            }
        }

        public Double VoidedAmount
        {
            get 
            {
                return this._data.VoidedAmount; 
            }
            set
            {
                _data.VoidedAmount = value;
                OnPropertyChanged("VoidedAmount");
            }
        }

        /// <summary>
        /// StopPayment and StopPaymentDate are likewise set separately; setting the flag leaves the
        /// date as it was.
        /// </summary>
        public bool StopPayment
        {
            get 
            {
                return this._data.StopPayment; 
            }
            set
            {
                _data.StopPayment = value;
                OnPropertyChanged("StopPayment");
            }
        }

        public DateTime? StopPaymentDate
        {
            get 
            {
                return this._data.StopPaymentDate;
            }
            set
            {
                _data.StopPaymentDate = value;
                OnPropertyChanged("StopPaymentDate");
            }
        }

        public uint ReplacementCheck
        {
            get 
            {
                return this._data.ReplacementCheck; 
            }
            set
            {
                _data.ReplacementCheck = value;
                OnPropertyChanged("ReplacementCheck");
            }
        }

        public uint AssociatedCheck
        {
            get 
            {
                return this._data.AssociatedCheck; 
            }
            set
            {
                _data.AssociatedCheck = value;
                OnPropertyChanged("AssociatedCheck");
            }
        }

        /// <summary>
        /// DepositDate and DepositID are separate from AssociatedDepositDate and
        /// AssociatedDepositID further down; each pair is set on its own.
        /// </summary>
        public DateTime? DepositDate
        {
            get 
            {
                return this._data.DepositDate; 
            }
            set
            {
                _data.DepositDate = value;
                OnPropertyChanged("DepositDate");
            }
        }

        public string DepositID
        {
            get 
            {
                return this._data.DepositID; 
            }
            set
            {
                _data.DepositID = value;
                OnPropertyChanged("DepositID");
            }
        }

        public string DepositType
        {
            get 
            {
                return this._data.DepositType; 
            }
            set
            {
                _data.DepositType = value;
                OnPropertyChanged("DepositType");
            }
        }

        public string WithdrawalType
        {
            get 
            {
                return this._data.WithdrawalType; 
            }
            set
            {
                _data.WithdrawalType = value;
                OnPropertyChanged("WithdrawalType");
            }
        }

        /// <summary>
        /// DirectDepositRun and ElecPmtRunNumber are doubles, while Run and the check numbers are
        /// uint, so mixing them needs an explicit conversion.
        /// </summary>
        public double DirectDepositRun
        {
            get 
            {
                return this._data.DirectDepositRun; 
            }
            set
            {
                _data.DirectDepositRun = value;
                OnPropertyChanged("DirectDepositRun");
            }
        }

        public double ElecPmtRunNumber
        {
            get
            {
                return this._data.ElecPmtRunNumber;
            }
            set
            {
                _data.ElecPmtRunNumber = value;
                OnPropertyChanged("ElecPmtRunNumber");
            }
        }

        public string AdjustmentType
        {
            get 
            {
                return this._data.AdjustmentType; 
            }
            set
            {
                _data.AdjustmentType = value;
                OnPropertyChanged("AdjustmentType");
            }
        }

        public DateTime? AssociatedDepositDate
        {
            get 
            {
                return this._data.AssociatedDepositDate; 
            }
            set
            {
                _data.AssociatedDepositDate = value;
                OnPropertyChanged("AssociatedDepositDate");
            }
        }

        public string AssociatedDepositID
        {
            get 
            {
                return this._data.AssociatedDepositID; 
            }
            set
            {
                _data.AssociatedDepositID = value;
                OnPropertyChanged("AssociatedDepositID");
            }
        }

        public uint AdjustmentID
        {
            get 
            {
                return this._data.AdjustmentID; 
            }
            set
            {
                _data.AdjustmentID = value;
                OnPropertyChanged("AdjustmentID");
            }
        }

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
        /// ApplicationofOrigin, Batch, BatchSource and DPOriginalLocation are the four values that
        /// make up CMTBatch's PrimaryKey, so they can be copied into a CMTBatchKey to find the
        /// matching batch.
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
        /// This is kept as a raw Int16, while CMTBatch types the same field as its Source enum with
        /// values 1 to 5, where AccountsPayable equals InterfaceTransaction. Cast to compare; for
        /// example, (Int16)CMTBatch.Source.Reconcile gives 3.
        /// </summary>
        public Int16 BatchSource
        {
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

        /// <summary>
        /// TransferSequence and TransferDirection are stored as given, with no check that they
        /// agree with Type or with any other record.
        /// </summary>
        public uint TransferSequence
        {
            get 
            {
                return this._data.TransferSequence; 
            }
            set
            {
                _data.TransferSequence = value;
                OnPropertyChanged("TransferSequence");
            }
        }

        public Int16 TransferDirection
        {
            get 
            {
                return this._data.TransferDirection; 
            }
            set
            {
                _data.TransferDirection = value;
                OnPropertyChanged("TransferDirection");
            }
        }

        public string TaxGroup
        {
            get 
            {
                return this._data.TaxGroup; 
            }
            set
            {
                _data.TaxGroup = value;
                OnPropertyChanged("TaxGroup");
            }
        }

        /// <summary>
        /// Tax is stored as given and is never computed from TaxGroup, Addition or Subtraction.
        /// </summary>
        public Double Tax
        {
            get 
            {
                return this._data.Tax; 
            }
            set
            {
                _data.Tax = value;
                OnPropertyChanged("Tax");
            }
        }

        public DateTime? TransactionDate
        {
            get 
            {
                return this._data.TransactionDate; 
            }
            set
            {
                _data.TransactionDate = value;
                OnPropertyChanged("TransactionDate");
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

        /// <summary>
        /// This overrides the base class member, so code working through EntityBase reads and
        /// writes this record's stamp in _data.
        /// </summary>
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

        /// <summary>
        /// The fields mirror the properties one for one. A new property needs a field here plus a
        /// getter and setter, and the setter must pass the exact property name to OnPropertyChanged
        /// because the names are string literals.
        /// </summary>
        private struct CMTTransactionData
        {
            internal string BankAccount;
            internal uint Run;
            internal uint Sequence;
            internal TransactionType Type;
            internal string Description;
            internal DateTime? AccountingDate;
            internal DateTime ReferenceDate;
            internal Double Subtraction;
            internal Double Addition;
            internal bool Posted;
            internal string GLDebitAccount;
            internal string GLCreditAccount;
            internal string GLICPayableAccount;
            internal string GLICReceivableAccount;
            internal Byte Journal;
            internal Int16 ReconciliationStatus;
            internal Double ClearedAmount;
            internal DateTime? ClearedDate;
            internal Int16 ReconcileinProgress;
            internal Int16 LastUnreconciledState;
            internal DateTime? StatementDate;
            internal Double APPaymentID;
            internal Int16 PaymentType;
            internal uint Check;
            internal string Payee;
            internal string JointPayee;
            internal Int16 CheckType;
            internal bool Voided;
            internal DateTime? VoidDate;
            internal Double VoidedAmount;
            internal bool StopPayment;
            internal DateTime? StopPaymentDate;
            internal uint ReplacementCheck;
            internal uint AssociatedCheck;
            internal DateTime? DepositDate;
            internal string DepositID;
            internal string DepositType;
            internal string WithdrawalType;
            internal double DirectDepositRun;
            internal double ElecPmtRunNumber;
            internal string AdjustmentType;
            internal DateTime? AssociatedDepositDate;
            internal string AssociatedDepositID;
            internal uint AdjustmentID;
            internal string ApplicationofOrigin;
            internal string Batch;
            internal Int16 BatchSource;
            internal string DPOriginalLocation;
            internal Int16 UpgradeSource;
            internal uint TransferSequence;
            internal Int16 TransferDirection;
            internal string TaxGroup;
            internal Double Tax;
            internal DateTime? TransactionDate;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }

        /// <summary>
        /// The values start at 0, so an entity whose Type was never set reads as Check;
        /// CMTCashDetail.Type, by contrast, starts at 1 and has separate reversal values.
        /// </summary>
        public enum TransactionType
        {
            Check = 0,
            Deposit = 1,
            Withdrawal = 2,
            Adjustment = 3
        }
    }

    /// <summary>
    /// The CMTTransaction composite primary key
    /// </summary>
    public class CMTTransactionKey
    {
        /// <summary>
        /// The key class does not override Equals or GetHashCode, so two keys holding the same
        /// three values are still unequal objects; to match records, compare BankAccount, Run and
        /// Sequence one by one.
        /// </summary>
        public string BankAccount { get; set; }
        public uint Run { get; set; }
        public uint Sequence { get; set; }
    }
}

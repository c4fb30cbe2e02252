/*
 * Models a batch control record identified by a three-part key: origin application, batch code and
 * a numeric source. JCBatchKey carries that key. JCBatch keeps all its values, key parts included,
 * in one private struct and exposes them through properties whose setters write the struct and
 * then notify the inherited OnPropertyChanged. PrimaryKey stores no key object: it assembles one
 * from the three part properties on each read and splits an assigned key back into them on each
 * write. Counts, amounts and posted figures are plain stored values with no cross-checks between
 * them.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Composite key holder whose three [Key] members together identify one batch. It declares no
    /// Equals or GetHashCode override, so two instances with equal parts compare unequal under the
    /// default reference equality.
    /// </summary>
    public class JCBatchKey
    {
        [Key]
        public string ApplicationofOrigin { get; set; }
        [Key]
        public string Batch { get; set; }
        [Key]
        public Int16 Source { get; set; }
    }


/// <summary>
/// Batch Control File
/// </summary>
public class JCBatch : EntityBase<JCBatchKey>
    {
        /// <summary>
        /// Backing store for every property, including the three key parts. Being a value-type
        /// field, it starts zeroed: strings are null, numbers are 0, Date is null and DateTimeStamp
        /// is DateTime.MinValue until assigned.
        /// </summary>
        private JCBatchData _data;

        [Key]
        public override JCBatchKey PrimaryKey
        {
            // Because a new object is built on every read, changing the returned key leaves this
            // entity untouched; it must be assigned back through the setter to take effect. Two
            // reads also yield two distinct objects.
            get
            {
                return new JCBatchKey()
                {
                    ApplicationofOrigin = ApplicationofOrigin,
                    Batch = Batch,
                    Source = Source,
                };
            }
            // Copies each part through its own property setter, so ApplicationofOrigin, Batch and
            // Source each raise a notice before the final PrimaryKey notice, four in all. A null
            // key throws NullReferenceException at the first member read, before any part changes.
            set
            {
                ApplicationofOrigin = value.ApplicationofOrigin;
                Batch = value.Batch;
                Source = value.Source;
                OnPropertyChanged(nameof(PrimaryKey));
            }
        }

        public string ApplicationofOrigin
        {
            get
            {
                return _data.ApplicationofOrigin;
            }
            // Writing a key part directly also changes what PrimaryKey returns, yet only this
            // property's name is passed to OnPropertyChanged, and no PrimaryKey notice fires; the
            // same holds for Batch and Source.
            set
            {
                _data.ApplicationofOrigin = value;
                OnPropertyChanged(nameof(ApplicationofOrigin));
            }
        }

        public string Batch
        {
            get
            {
                return _data.Batch;
            }
            set
            {
                _data.Batch = value;
                OnPropertyChanged(nameof(Batch));
            }
        }

        public Int16 Source
        {
            get
            {
                return _data.Source;
            }
            set
            {
                _data.Source = value;
                OnPropertyChanged(nameof(Source));
            }
        }

        /// <summary>
        /// The posting file where batch originated
        /// </summary>
        public string OriginatingLocation
        {
            get
            {
                return _data.OriginatingLocation;
            }
            set
            {
                _data.OriginatingLocation = value;
                OnPropertyChanged(nameof(OriginatingLocation));
            }
        }

        /// <summary>
        /// Source Description
        /// </summary>
        public string SourceDescription
        {
            get
            {
                return _data.SourceDescription;
            }
            set
            {
                _data.SourceDescription = value;
                OnPropertyChanged(nameof(SourceDescription));
            }
        }

        /// <summary>
        /// Automatic:  
        /// 0-Open    1-Clear (post)
        /// 
        /// Manual:
        /// 2-Open     3-Clear (post)
        /// 5-PrintRegister   6-PrintRegClear
        /// 7-UpdateClear
        /// </summary>
        public Int16 BatchType
        {
            get
            {
                return _data.BatchType;
            }
            // The setter accepts any Int16 and does not compare it with the listed codes, so a
            // value such as 4, which the list skips, is stored as given.
            set
            {
                _data.BatchType = value;
                OnPropertyChanged(nameof(BatchType));
            }
        }

        /// <summary>
        /// Description of Batch
        /// </summary>
        public string BatchDescription
        {
            get
            {
                return _data.BatchDescription;
            }
            set
            {
                _data.BatchDescription = value;
                OnPropertyChanged(nameof(BatchDescription));
            }
        }

        /// <summary>
        /// Date of last Posting (MM/DD/YY)
        /// </summary>
        public DateTime? Date
        {
            // Nullable, so a batch can hold no date at all; DateTimeStamp, by contrast, always
            // holds a DateTime value.
            get
            {
                return _data.Date;
            }
            set
            {
                _data.Date = value;
                OnPropertyChanged(nameof(Date));
            }
        }

        /// <summary>
        /// Total number of transactions
        /// </summary>
        public UInt32 Transactions
        {
            get
            {
                return _data.Transactions;
            }
            // UInt32, so a negative count cannot be stored. The count is not derived from any
            // other field and is not compared with TransactionsPosted.
            set
            {
                _data.Transactions = value;
                OnPropertyChanged(nameof(Transactions));
            }
        }

        /// <summary>
        /// Total dollar Amount of Transactions
        /// </summary>
        public double Amount
        {
            get
            {
                return _data.Amount;
            }
            // Stored as given; nothing here recomputes it from Debitamount and Creditamount or
            // checks it against AmountPosted.
            set
            {
                _data.Amount = value;
                OnPropertyChanged(nameof(Amount));
            }
        }

        /// <summary>
        /// Number of Transactions posted at last update
        /// </summary>
        public UInt32 TransactionsPosted
        {
            get
            {
                return _data.TransactionsPosted;
            }
            set
            {
                _data.TransactionsPosted = value;
                OnPropertyChanged(nameof(TransactionsPosted));
            }
        }

        /// <summary>
        /// Dollar Amount of Transactions posted at last update
        /// </summary>
        public double AmountPosted
        {
            get
            {
                return _data.AmountPosted;
            }
            set
            {
                _data.AmountPosted = value;
                OnPropertyChanged(nameof(AmountPosted));
            }
        }

        /// <summary>
        /// Sum of total Debits
        /// </summary>
        public double Debitamount
        {
            get
            {
                return _data.Debitamount;
            }
            // Debit and credit sums are kept as two separate doubles with no balancing check, so a
            // batch whose debits and credits differ is held as is.
            set
            {
                _data.Debitamount = value;
                OnPropertyChanged(nameof(Debitamount));
            }
        }

        /// <summary>
        /// Sum of total Credits
        /// </summary>
        public double Creditamount
        {
            get
            {
                return _data.Creditamount;
            }
            set
            {
                _data.Creditamount = value;
                OnPropertyChanged(nameof(Creditamount));
            }
        }

        /// <summary>
        /// Sum of total Debits posted at last update
        /// </summary>
        public double DebitPosted
        {
            get
            {
                return _data.DebitPosted;
            }
            // Posted debit and credit sums are independent of the running sums above; nothing
            // copies Debitamount into DebitPosted.
            set
            {
                _data.DebitPosted = value;
                OnPropertyChanged(nameof(DebitPosted));
            }
        }

        /// <summary>
        /// Sum of total Credits posted at last update
        /// </summary>
        public double CreditPosted
        {
            get
            {
                return _data.CreditPosted;
            }
            set
            {
                _data.CreditPosted = value;
                OnPropertyChanged(nameof(CreditPosted));
            }
        }

        /// <summary>
        /// Operator ID
        /// </summary>
        public string OperatorStamp
        {
            get
            {
                return _data.OperatorStamp;
            }
            set
            {
                _data.OperatorStamp = value;
                OnPropertyChanged(nameof(OperatorStamp));
            }
        }

        /// <summary>
        /// Date/Time of creation
        /// </summary>
        public override DateTime DateTimeStamp
        {
            // Overrides the base class member so the value lives in this struct. A new batch reads
            // DateTime.MinValue here until something assigns it.
            get
            {
                return _data.DateTimeStamp;
            }
            set
            {
                _data.DateTimeStamp = value;
                OnPropertyChanged(nameof(DateTimeStamp));
            }
        }

        /// <summary>
        /// Private nested struct mirroring every property one to one; a new property needs a
        /// matching field here, since the class has no other storage. Because _data is a field,
        /// setters change it in place rather than a copy.
        /// </summary>
        private struct JCBatchData
        {
            internal string ApplicationofOrigin;
            internal string Batch;
            internal Int16 Source;
            internal string OriginatingLocation;
            internal string SourceDescription;
            internal Int16 BatchType;
            internal string BatchDescription;
            internal DateTime? Date;
            internal UInt32 Transactions;
            internal double Amount;
            internal UInt32 TransactionsPosted;
            internal double AmountPosted;
            internal double Debitamount;
            internal double Creditamount;
            internal double DebitPosted;
            internal double CreditPosted;
            internal string OperatorStamp;
            internal DateTime DateTimeStamp;
        }
    }
}

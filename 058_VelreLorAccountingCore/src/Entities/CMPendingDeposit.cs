/*
 * Stores a record identified by three values, bank account, deposit date and deposit ID, which
 * together form its composite key. The individual properties read and write a private struct and
 * raise a notification under their own name. PrimaryKey is not stored: it is built from those
 * properties and written back through them.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Plain holder of the three key parts. It declares no Equals or GetHashCode, so two instances
    /// with equal fields compare equal only if they are the same object.
    /// </summary>
    public class CMPendingDepositKey
    {
        public String BankAccount { get; set; }
        public DateTime DepositDate { get; set; }
        public String DepositID { get; set; }
    }
    public class CMPendingDeposit : EntityBase<CMPendingDepositKey>
    {
        private CMPendingDepositData _data;

        public override CMPendingDepositKey PrimaryKey
        {
            // Builds a new key object on every read, so changing that object's fields later does
            // not alter this entity.
            get => new CMPendingDepositKey { BankAccount = BankAccount, DepositDate = DepositDate, DepositID = DepositID };
            set
            {
                // Assigns through the public setters, so one assignment raises BankAccount,
                // DepositDate and DepositID notifications and then PrimaryKey. A null value throws
                // NullReferenceException before any field changes.
                BankAccount = value.BankAccount;
                DepositDate = value.DepositDate;
                DepositID = value.DepositID;
                OnPropertyChanged("PrimaryKey");
            }
        }
        public string BankAccount
        {
            get => this._data._BankAccount;
            set
            {
                this._data._BankAccount = value;
                OnPropertyChanged("BankAccount");
            }
        }
        public DateTime DepositDate
        {
            get => this._data._DepositDate;
            set
            {
                this._data._DepositDate = value;
                OnPropertyChanged("DepositDate");
            }
        }
        public String DepositID
        {
            get => this._data._DepositID;
            set
            {
                this._data._DepositID = value;
                OnPropertyChanged("DepositID");
            }
        }
        public String ApplicationofOrigin
        {
            get => this._data._ApplicationofOrigin;
            set
            {
                this._data._ApplicationofOrigin = value;
                OnPropertyChanged("ApplicationofOrigin");
            }
        }
        public String OperatorStamp
        {
            get => this._data._OperatorStamp;
            set
            {
                this._data._OperatorStamp = value;
                OnPropertyChanged("OperatorStamp");
            }
        }
        public override DateTime DateTimeStamp
        {
            get => this._data._DateTimeStamp;
            set
            {
                this._data._DateTimeStamp = value;
                OnPropertyChanged("DateTimeStamp");
            }
        }

        #region CMPendingDepositData
        struct CMPendingDepositData
        {
            internal String _BankAccount;
            internal DateTime _DepositDate;
            internal String _DepositID;
            internal String _ApplicationofOrigin;
            internal String _OperatorStamp;
            internal DateTime _DateTimeStamp;
        }
        #endregion
    }
}

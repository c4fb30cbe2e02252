/*
 * Holds one bank account summary row: a string key, a description, a security identifier, a 16-bit
 * type code and five boolean flags, all kept in one private struct. Each getter reads the struct
 * field directly, and each setter writes it and then raises a change notification through the
 * inherited OnPropertyChanged. Setters do no validation, trimming or equality check, so assigning
 * the same value again still notifies.
 */
using System;

namespace VelreLor.AccountingCore.Entities
{
    public class CMBankList : EntityBase<string>
    {
        /// <summary>
        /// Setters change this struct in place, which works only because _data is a field and not a
        /// property. Until assigned, strings are null, AccountType is 0 and every flag is false.
        /// </summary>
        private CMBankListData _data;

        /// <summary>
        /// PrimaryKey and BankAccount share one struct field, so setting either changes both, but
        /// each setter raises only its own name.
        /// </summary>
        public override string PrimaryKey { get => this._data.BankAccount; set { this._data.BankAccount = value; OnPropertyChanged("PrimaryKey"); } }
        public string BankAccount { get => this._data.BankAccount; set { this._data.BankAccount = value; OnPropertyChanged("BankAccount"); } }
        public string Description { get => this._data.Description; set { this._data.Description = value; OnPropertyChanged("Description"); } }
        public string SecurityID { get => this._data.SecurityID; set { this._data.SecurityID = value; OnPropertyChanged("SecurityID"); } }
        public short AccountType { get => this._data.AccountType; set { this._data.AccountType = value; OnPropertyChanged("Type"); } }
        public bool ValidPRBankAccount { get => this._data.ValidPRBankAccount; set { this._data.ValidPRBankAccount = value; OnPropertyChanged("ValidPRBankAccount"); } }
        public bool ValidRcvblsBankAcct { get => this._data.ValidRcvblsBankAcct; set { this._data.ValidRcvblsBankAcct = value; this.OnPropertyChanged("ValidRcvblsBankAcct"); } }
        public bool ValidAPBankAccount { get => this._data.ValidAPBankAccount; set { this._data.ValidAPBankAccount = value; this.OnPropertyChanged("ValidAPBankAccount"); } }
        public bool ValidPMBankAccount { get => this._data.ValidPMBankAccount; set { this._data.ValidPMBankAccount = value; this.OnPropertyChanged("ValidPMBankAccount"); } }
        public bool ValidRMBankAccount { get => this._data.ValidRMBankAccount; set { this._data.ValidRMBankAccount = value; this.OnPropertyChanged("ValidRMBankAccount"); } }

        #region CMBankListData
        struct CMBankListData
        {
            internal String BankAccount;
            internal String Description;
            internal String SecurityID;
            internal Int16 AccountType;
            internal Boolean ValidPRBankAccount;
            internal Boolean ValidRcvblsBankAcct;
            internal Boolean ValidAPBankAccount;
            internal Boolean ValidPMBankAccount;
            internal Boolean ValidRMBankAccount;
        }
        #endregion
    }
}

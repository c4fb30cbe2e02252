/*
 * Holds a merchant account's ID, its two SPS values and its bank account as strings, raising
 * OnPropertyChanged with the property's name after each setter stores its value.
 */
namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// A merchant account used for card payments, tied to a bank account. Its key is the merchant
    /// account ID.
    /// </summary>
    public class MerchantAccount : EntityBase<string>
    {
        private string _merchantAccountID;
        private string _spsMerchantID;
        private string _spsMerchantKey;
        private string _bankAccount;

        /// <summary>
        /// The key is the merchant account ID itself, so setting PrimaryKey goes through
        /// MerchantAccountID and raises the change notice under that name, not under PrimaryKey.
        /// </summary>
        public override string PrimaryKey
        {
            get { return MerchantAccountID; }
            set { MerchantAccountID = value; }
        }

        public string MerchantAccountID
        {
            get { return _merchantAccountID; }
            set { _merchantAccountID = value; OnPropertyChanged(nameof(MerchantAccountID)); }
        }

        public string SPSMerchantID
        {
            get { return _spsMerchantID; }
            set { _spsMerchantID = value; OnPropertyChanged(nameof(SPSMerchantID)); }
        }

        public string SPSMerchantKey
        {
            get { return _spsMerchantKey; }
            set { _spsMerchantKey = value; OnPropertyChanged(nameof(SPSMerchantKey)); }
        }

        public string BankAccount
        {
            get { return _bankAccount; }
            // The bank account is stored as given; nothing here checks it against any bank account
            // record.
            set { _bankAccount = value; OnPropertyChanged(nameof(BankAccount)); }
        }
    }
}

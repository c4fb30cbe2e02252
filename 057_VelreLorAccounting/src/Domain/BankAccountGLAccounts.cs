/*
 * Holds one bank account's GL mapping: its description, a general GL account, a receivables-valid
 * flag with a receivables GL account, and a flag for multiple cash accounts. Properties just store
 * values, so nothing here ties ReceivablesGLAccount to ValidReceivablesBankAcct. HasDataLoaded is
 * true only between BeginLoadData and EndLoadData.
 */
using Sage.Data.CRE;

namespace VelreLor.Accounting.Domain{
	public class BankAccountGLAccounts : IBankAccountGLAccounts, INotifyLoadData
	{
		#region Fields

		private string _BankAccount;
		private string _Description;
		private string _GeneralGLAccount;
		private bool _ValidReceivablesBankAcct;
		private string _ReceivablesGLAccount;
		private bool _MultipleCashAccounts;

		/// <summary>
		/// Starts false and is flipped only by BeginLoadData and EndLoadData.
		/// </summary>
		bool _loadingData;

		#endregion

        #region IDataEntityInfo
        
			public string BankAccount {
			get{ return _BankAccount; }
			set{ _BankAccount = value; }
		}
				public string Description {
			get{ return _Description; }
			set{ _Description = value; }
		}
				public string GeneralGLAccount {
			get{ return _GeneralGLAccount; }
			set{ _GeneralGLAccount = value; }
		}
				public bool ValidReceivablesBankAcct {
			get{ return _ValidReceivablesBankAcct; }
			set{ _ValidReceivablesBankAcct = value; }
		}
				public string ReceivablesGLAccount {
			get{ return _ReceivablesGLAccount; }
			set{ _ReceivablesGLAccount = value; }
		}
				public bool MultipleCashAccounts {
			get{ return _MultipleCashAccounts; }
			set{ _MultipleCashAccounts = value; }
		}
				
		#endregion
        
        #region INotifyLoadData
        public void BeginLoadData() {
            _loadingData = true;
        }
        public void EndLoadData() {
            _loadingData = false;
        }
        public bool HasDataLoaded() {
            return _loadingData;
        }
		#endregion
	}
}

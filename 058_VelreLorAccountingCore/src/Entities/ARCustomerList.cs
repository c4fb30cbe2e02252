//****************************************************************
// This is an auto-generated POCO class: ARCustomerList	
//****************************************************************



namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Three-field customer entity keyed by the Customer string. PrimaryKey reads and writes
	/// _data.Customer directly, so a key assignment fires only "PrimaryKey" and a Customer
	/// assignment fires only "Customer".
	/// </summary>
	public class ARCustomerList : EntityBase<string>
	{
		public override string PrimaryKey
		{
			get 
			{
				return _data.Customer;
			}
			set
			{
				_data.Customer =  value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		/// <summary>
		/// All three fields start null, so PrimaryKey is null until Customer or PrimaryKey is set.
		/// </summary>
		private ARCustomerListData _data;
		private struct ARCustomerListData
		{
			internal string Customer;
			internal string Name;
			internal string CustomerType;
		}
		
		public string Customer
		{
			get
			{
				return _data.Customer;
			}
			set
			{
				_data.Customer = value;
				OnPropertyChanged("Customer");
			}
		}
		
		public string Name
		{
			get
			{
				return _data.Name;
			}
			set
			{
				_data.Name = value;
				OnPropertyChanged("Name");
			}
		}
		
		public string CustomerType
		{
			get
			{
				return _data.CustomerType;
			}
			set
			{
				_data.CustomerType = value;
				OnPropertyChanged("CustomerType");
			}
		}

	}
}

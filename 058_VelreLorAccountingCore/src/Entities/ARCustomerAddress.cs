//****************************************************************
// This is an auto-generated POCO class: ARCustomerAddress	
//****************************************************************

using System;


namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Customer-shaped entity keyed by a plain string rather than a key object. Every field here
	/// also exists in ARCustomer with the same name and type, but this class contains no code that
	/// copies between the two.
	/// </summary>
	public class ARCustomerAddress : EntityBase<string>
	{
		/// <summary>
		/// Get and set both use _data.Customer, so PrimaryKey and Customer are one value under two
		/// names.
		/// </summary>
		public override string PrimaryKey
		{
			get 
			{
				return _data.Customer;
			}
			set
			{
				// This writes the field rather than the Customer property, so setting PrimaryKey
				// raises only "PrimaryKey" and setting Customer raises only "Customer". For
				// example, PrimaryKey = "C1" makes Customer read "C1", but no "Customer"
				// notification fires; a listener that needs every key change must watch both
				// names.
				_data.Customer =  value;
				OnPropertyChanged("PrimaryKey");
			}
		}
		
		/// <summary>
		/// Struct backing store. A new instance starts with null strings, a null DateEstablished,
		/// SendStatement false and DateTimeStamp at DateTime.MinValue, so its key is null until
		/// assigned.
		/// </summary>
		private ARCustomerAddressData _data;
		/// <summary>
		/// Each field is reached only through the property of the same name. Every setter raises
		/// its notification even when the value is unchanged, and none validates input.
		/// </summary>
		private struct ARCustomerAddressData
		{
			internal string Customer;
			internal string Name;
			internal string Address1;
			internal string Address2;
			internal string City;
			internal string State;
			internal string ZIPCode;
			internal string Telephone;
			internal string Fax;
			internal string EmailAddress;
			internal DateTime? DateEstablished;
			internal string AutoText;
			internal string ABCompanyID;
			internal string OperatorStamp;
			internal DateTime DateTimeStamp;
			internal string CustomerType;
			internal string BillingFreq;
			internal string TotalBilledExemptStats;
			internal string LaborExemptStatus;
			internal string MaterialExemptStatus;
			internal string SubcontractExemptStatus;
			internal string EquipmentExemptStatus;
			internal string OverheadExemptStatus;
			internal string OtherExemptStatus;
			internal string Trade;
			internal bool SendStatement;
			internal string CreditRating;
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
		
		public string Address1
		{
			get
			{
				return _data.Address1;
			}
			set
			{
				_data.Address1 = value;
				OnPropertyChanged("Address1");
			}
		}
		
		public string Address2
		{
			get
			{
				return _data.Address2;
			}
			set
			{
				_data.Address2 = value;
				OnPropertyChanged("Address2");
			}
		}
		
		public string City
		{
			get
			{
				return _data.City;
			}
			set
			{
				_data.City = value;
				OnPropertyChanged("City");
			}
		}
		
		public string State
		{
			get
			{
				return _data.State;
			}
			set
			{
				_data.State = value;
				OnPropertyChanged("State");
			}
		}
		
		public string ZIPCode
		{
			get
			{
				return _data.ZIPCode;
			}
			set
			{
				_data.ZIPCode = value;
				OnPropertyChanged("ZIPCode");
			}
		}
		
		public string Telephone
		{
			get
			{
				return _data.Telephone;
			}
			set
			{
				_data.Telephone = value;
				OnPropertyChanged("Telephone");
			}
		}
		
		public string Fax
		{
			get
			{
				return _data.Fax;
			}
			set
			{
				_data.Fax = value;
				OnPropertyChanged("Fax");
			}
		}
		
		public string EmailAddress
		{
			get
			{
				return _data.EmailAddress;
			}
			set
			{
				_data.EmailAddress = value;
				OnPropertyChanged("EmailAddress");
			}
		}
		
		/// <summary>
		/// Nullable, so an unknown date is stored as null rather than DateTime.MinValue.
		/// </summary>
		public DateTime? DateEstablished
		{
			get
			{
				return _data.DateEstablished;
			}
			set
			{
				_data.DateEstablished = value;
				OnPropertyChanged("DateEstablished");
			}
		}
		
		public string AutoText
		{
			get
			{
				return _data.AutoText;
			}
			set
			{
				_data.AutoText = value;
				OnPropertyChanged("AutoText");
			}
		}
		
		public string ABCompanyID
		{
			get
			{
				return _data.ABCompanyID;
			}
			set
			{
				_data.ABCompanyID = value;
				OnPropertyChanged("ABCompanyID");
			}
		}
		
		public string OperatorStamp
		{
			get
			{
				return _data.OperatorStamp;
			}
			set
			{
				_data.OperatorStamp = value;
				OnPropertyChanged("OperatorStamp");
			}
		}
		
		/// <summary>
		/// Overrides the EntityBase member, so base-typed code sees and changes this same field and
		/// raises the same notification.
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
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
		
		public string BillingFreq
		{
			get
			{
				return _data.BillingFreq;
			}
			set
			{
				_data.BillingFreq = value;
				OnPropertyChanged("BillingFreq");
			}
		}
		
		public string TotalBilledExemptStats
		{
			get
			{
				return _data.TotalBilledExemptStats;
			}
			set
			{
				_data.TotalBilledExemptStats = value;
				OnPropertyChanged("TotalBilledExemptStats");
			}
		}
		
		/// <summary>
		/// This and the five exempt status strings after it are independent of
		/// TotalBilledExemptStats; setting one never updates another.
		/// </summary>
		public string LaborExemptStatus
		{
			get
			{
				return _data.LaborExemptStatus;
			}
			set
			{
				_data.LaborExemptStatus = value;
				OnPropertyChanged("LaborExemptStatus");
			}
		}
		
		public string MaterialExemptStatus
		{
			get
			{
				return _data.MaterialExemptStatus;
			}
			set
			{
				_data.MaterialExemptStatus = value;
				OnPropertyChanged("MaterialExemptStatus");
			}
		}
		
		public string SubcontractExemptStatus
		{
			get
			{
				return _data.SubcontractExemptStatus;
			}
			set
			{
				_data.SubcontractExemptStatus = value;
				OnPropertyChanged("SubcontractExemptStatus");
			}
		}
		
		public string EquipmentExemptStatus
		{
			get
			{
				return _data.EquipmentExemptStatus;
			}
			set
			{
				_data.EquipmentExemptStatus = value;
				OnPropertyChanged("EquipmentExemptStatus");
			}
		}
		
		public string OverheadExemptStatus
		{
			get
			{
				return _data.OverheadExemptStatus;
			}
			set
			{
				_data.OverheadExemptStatus = value;
				OnPropertyChanged("OverheadExemptStatus");
			}
		}
		
		public string OtherExemptStatus
		{
			get
			{
				return _data.OtherExemptStatus;
			}
			set
			{
				_data.OtherExemptStatus = value;
				OnPropertyChanged("OtherExemptStatus");
			}
		}
		
		public string Trade
		{
			get
			{
				return _data.Trade;
			}
			set
			{
				_data.Trade = value;
				OnPropertyChanged("Trade");
			}
		}
		
		/// <summary>
		/// Starts false in a new instance and keeps whatever boolean is assigned.
		/// </summary>
		public bool SendStatement
		{
			get
			{
				return _data.SendStatement;
			}
			set
			{
				_data.SendStatement = value;
				OnPropertyChanged("SendStatement");
			}
		}
		
		public string CreditRating
		{
			get
			{
				return _data.CreditRating;
			}
			set
			{
				_data.CreditRating = value;
				OnPropertyChanged("CreditRating");
			}
		}

	}
}

using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	///    PRS Pay Group for HR10100 -- Pay Group Setup
	/// </summary>

	public class PRSPayGroup : EntityBase<string>
	{
		/// <summary>
		/// Every field value lives in this one struct. A new pay group starts with null strings,
		/// zero numbers, false for Auto_Salary and DateTime.MinValue for the stamp until each is
		/// assigned.
		/// </summary>
		private struct PRSPayGroupData
		{
			/// <summary>
			/// Pay Group
			/// </summary>
			internal string Pay_Group;
			/// <summary>
			/// Pay Group Name
			/// </summary>
			internal string Pay_Group_Name;
			/// <summary>
			/// Auto Salary
			/// </summary>
			internal bool Auto_Salary;
			/// <summary>
			/// Earnings Expense Account
			/// </summary>
			internal string Earnings_Expense_Account;
			/// <summary>
			/// Burden Expense Account
			/// </summary>
			internal string Burden_Expense_Account;
			/// <summary>
			/// Pay Frequency
			/// </summary>
			internal short Pay_Frequency;
			/// <summary>
			/// Days
			/// </summary>
			internal ushort Days;
			/// <summary>
			/// Weeks
			/// </summary>
			internal double Weeks;
			/// <summary>
			/// Salary Hours 
			/// </summary>
			internal double Salary_Hours;
			/// <summary>
			/// Bank Aaccount 
			/// </summary>
			internal string Bank_Account;
			/// <summary>
			/// Custom Sort
			/// </summary>
			internal short Custom_Sort;
			/// <summary>
			/// Round Net 
			/// </summary>
			internal short Round_Net;
			/// <summary>
			/// Pay Basis
			/// </summary>
			internal short Pay_Basis;
			/// <summary>
			/// Operator Stamp
			/// </summary>
			internal string Operator_Stamp;
			/// <summary>
			/// Date Time Stamp
			/// </summary>
			internal DateTime DateTimeStamp;
			/// <summary>
			/// Row Id
			/// </summary>
			internal string Row_ID;
			/// <summary>
			/// Row Version
			/// </summary>
			internal string Row_Version;
		}

		/// <summary>
		/// This must stay a field. The setters assign members of _data in place, and C# rejects
		/// that on a struct returned from a property.
		/// </summary>
		private PRSPayGroupData _data;

		//Gets the key fields in the required type
		public override string PrimaryKey
		{
			get
			{
				// The key is just Pay_Group, so reading it gives the same string the Pay_Group
				// property holds.
				return Pay_Group;
			}
			set
			{
				// Setting the key goes through the Pay_Group setter. Listeners therefore get a
				// "Pay_Group" change, and no separate "PrimaryKey" change is raised here, whereas
				// the pay rate classes raise one.
				Pay_Group = value;
			}
		}

		///<summary>
		/// Fields Descriptions 
		///</summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
		{
			 { "Pay_Group", "Pay Group" },
			 { "Pay_Group_Name", "Pay Group Name" },
			 { "Auto_Salary", "Auto Salary" },
			 { "Earnings_Expense_Account", "Earnings Expense Account" },
			 { "Burden_Expense_Account", "Burden Expense Account" },
			 { "Pay_Frequency", "Pay Frequency" },
			 { "Days", "Days" },
			 { "Weeks", "Weeks" },
			 { "Salary_Hours", "Salary Hours" },
			 { "Bank_Account", "Bank Account" },
			 { "Custom_Sort", "Custom Sort" },
			 { "Round_Net", "Round Net" },
			 { "Pay_Basis", "Pay Basis" },
			 { "Operator_Stamp", "Operator Stamp" },
			 { "Row_ID", "Row ID" },
			 { "Row_Version", "Row Version" },
		};

		/// <summary>
		/// Return human readable description of a property
		/// </summary>
		/// <param name="propertyName">Entity property  name</param>
		/// <returns>Description</returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// A null name throws instead of returning null, so a null result always means the name
			// has no entry in the map.
			if (propertyName is null)
			{
				throw new ArgumentNullException(nameof(propertyName));
			}

			// The lookup uses the default comparer, so it is exact and case-sensitive. On a miss
			// TryGetValue leaves description null. "DateTimeStamp" has no entry, so it also
			// returns null, as does "pay_group".
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out string description);

			return description;
		}


		#region Data Properties

		/// <summary>
		/// Pay Group
		/// </summary>
		public string Pay_Group
		{
			get
			{
				return _data.Pay_Group;
			}
			set
			{
				// The value is stored before OnPropertyChanged runs, so a handler that reads
				// Pay_Group sees the new value. Every assignment raises the event, even when the
				// value is unchanged.
				_data.Pay_Group  = value;
				// This string must match the property name and its key in
				// PropertyDescriptionMappingDictionary. If it does not, bound listeners and label
				// lookups stop matching this field.
				OnPropertyChanged("Pay_Group");
			}
		}
		/// <summary>
		/// Pay Group Name
		/// </summary>
		public string Pay_Group_Name
		{
			get
			{
				return _data.Pay_Group_Name;
			}
			set
			{
				_data.Pay_Group_Name  = value;
				OnPropertyChanged("Pay_Group_Name");
			}
		}
		/// <summary>
		/// Auto Salary
		/// </summary>
		public bool Auto_Salary
		{
			get
			{
				return _data.Auto_Salary;
			}
			set
			{
				_data.Auto_Salary  = value;
				OnPropertyChanged("Auto_Salary");
			}
		}

		/// <summary>
		/// Earnings Expense Account
		/// </summary>
		public string Earnings_Expense_Account
		{
			get
			{
				return _data.Earnings_Expense_Account;
			}
			set
			{
				_data.Earnings_Expense_Account  = value;
				OnPropertyChanged("Earnings_Expense_Account");
			}
		}
		/// <summary>
		/// Burden Expense Account
		/// </summary>
		public string Burden_Expense_Account
		{
			get
			{
				return _data.Burden_Expense_Account;
			}
			set
			{
				_data.Burden_Expense_Account  = value;
				OnPropertyChanged("Burden_Expense_Account");
			}
		}
		/// <summary>
		/// Pay Frequency
		/// </summary>
		public short Pay_Frequency
		{
			get
			{
				return _data.Pay_Frequency;
			}
			set
			{
				_data.Pay_Frequency  = value;
				OnPropertyChanged("Pay_Frequency");
			}
		}
		/// <summary>
		/// Days
		/// </summary>
		public ushort Days
		{
			get
			{
				return _data.Days;
			}
			set
			{
				// Days is unsigned, so it cannot hold a negative count; its range is 0 to 65535.
				_data.Days  = value;
				OnPropertyChanged("Days");
			}
		}
		/// <summary>
		/// Weeks
		/// </summary>
		public double Weeks
		{
			get
			{
				return _data.Weeks;
			}
			set
			{
				// Weeks is a double, so fractional values such as 2.5 are kept as given.
				_data.Weeks  = value;
				OnPropertyChanged("Weeks");
			}
		}
		/// <summary>
		/// Salary_Hours
		/// </summary>
		public double Salary_Hours
		{
			get
			{
				return _data.Salary_Hours;
			}
			set
			{
				_data.Salary_Hours  = value;
				OnPropertyChanged("Salary_Hours");
			}
		}
		/// <summary>
		/// Bank_Account
		/// </summary>
		public string Bank_Account
		{
			get
			{
				return _data.Bank_Account;
			}
			set
			{
				_data.Bank_Account  = value;
				OnPropertyChanged("Bank_Account");
			}
		}
		/// <summary>
		/// Custom_Sort
		/// </summary>
		public short Custom_Sort
		{
			get
			{
				return _data.Custom_Sort;
			}
			set
			{
				_data.Custom_Sort  = value;
				OnPropertyChanged("Custom_Sort");
			}
		}
		/// <summary>
		/// Round_Net
		/// </summary>
		public short Round_Net
		{
			get
			{
				return _data.Round_Net;
			}
			set
			{
				_data.Round_Net  = value;
				OnPropertyChanged("Round_Net");
			}
		}
		/// <summary>
		/// Pay_Basis
		/// </summary>
		public short Pay_Basis
		{
			get
			{
				return _data.Pay_Basis;
			}
			set
			{
				_data.Pay_Basis  = value;
				OnPropertyChanged("Pay_Basis");
			}
		}
		/// <summary>
		/// Operator Stamp
		/// </summary>
		public string Operator_Stamp 
		{
			get
			{
				return _data.Operator_Stamp;
			}
			set
			{
				_data.Operator_Stamp  = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}
		/// <summary>
		/// Date Time Stamp
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get
			{
				return _data.DateTimeStamp;
			}
			set
			{
				// DateTimeStamp is the one data property with no entry in the description map.
				_data.DateTimeStamp  = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}
		/// <summary>
		/// Row_ID
		/// </summary>
		public override string Row_ID
		{
			get
			{
				return _data.Row_ID;
			}
			set
			{
				_data.Row_ID  = value;
				OnPropertyChanged("Row_ID");
			}
		}
		/// <summary>
		/// Row_Version
		/// </summary>
		public string Row_Version
		{
			get
			{
				return _data.Row_Version;
			}
			set
			{
				_data.Row_Version  = value;
				OnPropertyChanged("Row_Version");
			}
		}

		#endregion Data Properties
	}
}

/*
 * Defines a record identified by the pair Tax_ID and Status, with a matching two-part key class.
 * Values sit in a private struct, and each setter stores its value and then calls the inherited
 * OnPropertyChanged with its own name. PrimaryKey is built from both parts on read and split back
 * into them on assignment. Unlike the tax-group entities, no display-label dictionary is provided.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// PRXStatusKey is used as a composite primary key class for PRXStatus.
	/// </summary>
	public class PRXStatusKey 
	{		
		public string Tax_ID { get; set; }

		public string Status { get; set; }

	}

	/// <summary>
	/// PRXStatus Entity class.
	/// </summary>
	public class PRXStatus : EntityBase<PRXStatusKey> 
	{
		/// <summary>
		/// A struct kept as a field, so setters modify it in place. Until set, strings are null,
		/// both exemption amounts are 0 and DateTimeStamp is DateTime.MinValue.
		/// </summary>
		private struct PRXStatusData
		{ 
			internal string Tax_ID; 
			internal string Status; 
			internal string Description; 
			internal double Exemption_Allowance; 
			internal double Exemption_Credit; 
			internal string Deduction_Formula; 
			internal string Credit_Formula; 
			internal string Operator_Stamp; 
			internal System.DateTime DateTimeStamp; 
			internal string Row_ID; 
			internal string Row_Version; 
		 }

		private PRXStatusData _data;

		public override PRXStatusKey PrimaryKey
		{
			get
			{
				// Built fresh on each read, so changes to the returned key do not reach the
				// entity.
				return new PRXStatusKey()
				{
					Tax_ID = Tax_ID,
					Status = Status
				};
			}
			set
			{
				// A null key throws NullReferenceException. Assigning a key raises Tax_ID, then
				// Status, then PrimaryKey, so three notifications fire in that order even when the
				// values are unchanged.
				Tax_ID = value.Tax_ID;
				Status = value.Status;
				OnPropertyChanged("PrimaryKey");
			}
		}

		public string Tax_ID
		{
			get { return _data.Tax_ID; }
			set
			{
				_data.Tax_ID = value;
				OnPropertyChanged("Tax_ID");
			}
		}

		public string Status
		{
			get { return _data.Status; }
			set
			{
				_data.Status = value;
				OnPropertyChanged("Status");
			}
		}

		public string Description
		{
			get { return _data.Description; }
			set
			{
				_data.Description = value;
				OnPropertyChanged("Description");
			}
		}

		public double Exemption_Allowance
		{
			get { return _data.Exemption_Allowance; }
			set
			{
				_data.Exemption_Allowance = value;
				OnPropertyChanged("Exemption_Allowance");
			}
		}

		public double Exemption_Credit
		{
			get { return _data.Exemption_Credit; }
			set
			{
				_data.Exemption_Credit = value;
				OnPropertyChanged("Exemption_Credit");
			}
		}

		public string Deduction_Formula
		{
			get { return _data.Deduction_Formula; }
			set
			{
				_data.Deduction_Formula = value;
				OnPropertyChanged("Deduction_Formula");
			}
		}

		public string Credit_Formula
		{
			get { return _data.Credit_Formula; }
			set
			{
				_data.Credit_Formula = value;
				OnPropertyChanged("Credit_Formula");
			}
		}

		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		public string Row_Version
		{
			get { return _data.Row_Version; }
			set
			{
				_data.Row_Version = value;
				OnPropertyChanged("Row_Version");
			}
		}

	}
}

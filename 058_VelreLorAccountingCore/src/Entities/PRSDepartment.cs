using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// This entity stores the departments
	/// </summary>
	public class PRSDepartment : EntityBase<PRSDepartmentKey>
	{
		/// <summary>
		/// Backing fields for the properties below; default values are null strings and
		/// DateTime.MinValue.
		/// </summary>
		private struct PRSDepartmentData
		{
			internal string Department;
			internal string Department_Name;
			internal string Earnings_Expense_Account;
			internal string Fringe_Expense_Account;
			internal string Operator_Stamp;
			internal DateTime DateTimeStamp;
			internal string Row_ID;
			internal string Row_Version;
		}

		private PRSDepartmentData _data;

		/// <summary>
		/// Primary Key of the entity
		/// </summary>
		public override PRSDepartmentKey PrimaryKey
		{
			// Returns a fresh key on each read; edits to it do not change the entity.
			get { return new PRSDepartmentKey { Department = Department }; }
			set
			{
				// A null value throws NullReferenceException; the Department notice is raised
				// before the PrimaryKey notice.
				this.Department = value.Department;
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// Display names shared by all instances; DateTimeStamp has no entry, so its lookup returns
		/// null.
		/// </summary>
		public static readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> { { "Department", "Department" }, { "Department_Name", "Department Name" }, { "Earnings_Expense_Account", "Earnings Expense Account" }, { "Fringe_Expense_Account", "Fringe Expense Account" }, { "Operator_Stamp", "Operator Stamp" }, { "Row_ID", "Row ID" }, { "Row_Version", "Row Version" } };

		/// <summary>
		/// Returns the human readable description for a property
		/// </summary>
		/// <param name="propertyName">The property's name to get the description for, it is recommended to pass in using nameof()</param>
		/// <returns></returns>
		public static string GetHumanReadableDescription(string propertyName)
		{
			// Needed because Dictionary.TryGetValue throws on a null key; unknown names return
			// null instead.
			if(propertyName == null) throw new ArgumentNullException("propertyName");
			string propertyDescription;
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out propertyDescription);
			return propertyDescription;
		}

		/// <summary>
		/// The code for the department
		///Mapped to '<see cref="Department"/>' with column 'Department'
		/// </summary>
		public string Department
		{
			get { return _data.Department; }
			set
			{
				_data.Department = value;
				OnPropertyChanged("Department");
			}
		}

		/// <summary>
		/// The name of the department
		///Mapped to '<see cref="Department_Name"/>' with column 'Department_Name'
		/// </summary>
		public string Department_Name
		{
			get { return _data.Department_Name; }
			set
			{
				_data.Department_Name = value;
				OnPropertyChanged("Department_Name");
			}
		}

		/// <summary>
		/// The expense account for earnings for the General Ledger interface
		///Mapped to '<see cref="Earnings_Expense_Account"/>' with column 'Earnings_Expense_Account'
		/// </summary>
		public string Earnings_Expense_Account
		{
			get { return _data.Earnings_Expense_Account; }
			set
			{
				_data.Earnings_Expense_Account = value;
				OnPropertyChanged("Earnings_Expense_Account");
			}
		}

		/// <summary>
		/// The expense account for fringes for the General Ledger interface
		///Mapped to '<see cref="Fringe_Expense_Account"/>' with column 'Fringe_Expense_Account'
		/// </summary>
		public string Fringe_Expense_Account
		{
			get { return _data.Fringe_Expense_Account; }
			set
			{
				_data.Fringe_Expense_Account = value;
				OnPropertyChanged("Fringe_Expense_Account");
			}
		}

		/// <summary>
		/// The operator id that entered or made the last change to the record
		///Mapped to '<see cref="Operator_Stamp"/>' with column 'Operator_Stamp'
		/// </summary>
		public string Operator_Stamp
		{
			get { return _data.Operator_Stamp; }
			set
			{
				_data.Operator_Stamp = value;
				OnPropertyChanged("Operator_Stamp");
			}
		}

		/// <summary>
		/// Date and time the record was initially created
		///Mapped to '<see cref="DateTimeStamp"/>' with column 'CRE_DateTimeStamp'
		/// </summary>
		public override DateTime DateTimeStamp
		{
			get { return _data.DateTimeStamp; }
			set
			{
				_data.DateTimeStamp = value;
				OnPropertyChanged("DateTimeStamp");
			}
		}

		/// <summary>
		/// unique ID of the record
		///Mapped to '<see cref="Row_ID"/>' with column 'CRE_RowID'
		/// </summary>
		public override string Row_ID
		{
			get { return _data.Row_ID; }
			set
			{
				_data.Row_ID = value;
				OnPropertyChanged("Row_ID");
			}
		}

		/// <summary>
		/// current version of the record
		///Mapped to '<see cref="Row_Version"/>' with column 'Row_Version'
		/// </summary>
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

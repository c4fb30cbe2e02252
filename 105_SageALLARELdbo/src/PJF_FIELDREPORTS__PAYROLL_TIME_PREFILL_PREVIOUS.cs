using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// Generated object for SQL table [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS].
	///
	/// Initialized on Sep 20, 2023 12:18:02 PM
	/// </summary>
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS : Sage.SQL.GuidRecord, IPOCOCommon
	{
#pragma warning disable 1591,1572,1573,1570,1584,1587

		//// Field Report Index
		private System.Int32? _Field_Report_Index;

		/// <summary>
		/// Field Report Index
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.Int32? Field_Report_Index
		{
			get { return _Field_Report_Index; }

			set
			{
				_Field_Report_Index = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Field Report Index
		///
		/// This alias of [Field_Report_Index] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [Field_Report_Index].
		/// </summary>
		public System.Int32? FieldReportIndex
		{
			get { return Field_Report_Index; }
			set { Field_Report_Index = value; }
		}

		//// Payroll Index
		private System.Int32? _Payroll_Index;

		/// <summary>
		/// Payroll Index
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.Int32? Payroll_Index
		{
			get { return _Payroll_Index; }

			set
			{
				_Payroll_Index = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Payroll Index
		///
		/// This alias of [Payroll_Index] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [Payroll_Index].
		/// </summary>
		public System.Int32? PayrollIndex
		{
			get { return Payroll_Index; }
			set { Payroll_Index = value; }
		}

		//// Employee ID
		private System.String _PR_Employee_ID;

		/// <summary>
		/// Employee ID
		/// The length of the value for this property cannot exceed 15.
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.String PR_Employee_ID
		{
			get { return _PR_Employee_ID; }

			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("PR_Employee_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PR_Employee_ID.Length cannot be greater than 15.");
				}

				_PR_Employee_ID = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Employee ID
		/// The length of the value for this property cannot exceed 15.
		///
		/// This alias of [PR_Employee_ID] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [PR_Employee_ID].
		/// </summary>
		public System.String PREmployeeID
		{
			get { return PR_Employee_ID; }
			set { PR_Employee_ID = value; }
		}

		//// Pay ID
		private System.String _Payroll_Pay_ID;

		/// <summary>
		/// Pay ID
		/// The length of the value for this property cannot exceed 15.
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.String Payroll_Pay_ID
		{
			get { return _Payroll_Pay_ID; }

			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Payroll_Pay_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Payroll_Pay_ID.Length cannot be greater than 15.");
				}

				_Payroll_Pay_ID = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Pay ID
		/// The length of the value for this property cannot exceed 15.
		///
		/// This alias of [Payroll_Pay_ID] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [Payroll_Pay_ID].
		/// </summary>
		public System.String PayrollPayID
		{
			get { return Payroll_Pay_ID; }
			set { Payroll_Pay_ID = value; }
		}

		//// Extra
		private System.String _Extra;

		/// <summary>
		/// Extra
		/// The length of the value for this property cannot exceed 15.
		/// </summary>
		public System.String Extra
		{
			get { return _Extra; }

			set
			{
				if (value != null && value.Length > 15)
				{
					throw new System.ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Extra.Length cannot be greater than 15.");
				}

				_Extra = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		//// Cost Code
		private System.String _Cost_Code;

		/// <summary>
		/// Cost Code
		/// The length of the value for this property cannot exceed 17.
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.String Cost_Code
		{
			get { return _Cost_Code; }

			set
			{
				if (value != null && value.Length > 17)
				{
					throw new System.ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Cost_Code.Length cannot be greater than 17.");
				}

				_Cost_Code = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Cost Code
		/// The length of the value for this property cannot exceed 17.
		///
		/// This alias of [Cost_Code] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [Cost_Code].
		/// </summary>
		public System.String CostCode
		{
			get { return Cost_Code; }
			set { Cost_Code = value; }
		}

		//// Category
		private System.String _Category;

		/// <summary>
		/// Category
		/// The length of the value for this property cannot exceed 8.
		/// </summary>
		public System.String Category
		{
			get { return _Category; }

			set
			{
				if (value != null && value.Length > 8)
				{
					throw new System.ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Category.Length cannot be greater than 8.");
				}

				_Category = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		//// Employee Name
		private System.String _Employee_Name;

		/// <summary>
		/// Employee Name
		/// The length of the value for this property cannot exceed 40.
		///
		/// [JsonIgnore]
		/// </summary>
		[JsonIgnore]

		public System.String Employee_Name
		{
			get { return _Employee_Name; }

			set
			{
				if (value != null && value.Length > 40)
				{
					throw new System.ArgumentOutOfRangeException("Employee_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Employee_Name.Length cannot be greater than 40.");
				}

				_Employee_Name = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Employee Name
		/// The length of the value for this property cannot exceed 40.
		///
		/// This alias of [Employee_Name] is a property created for mobile
		/// compatability. Changing the value of this property will change
		/// [Employee_Name].
		/// </summary>
		public System.String EmployeeName
		{
			get { return Employee_Name; }
			set { Employee_Name = value; }
		}

		//// Row ID
		private System.String _Row_ID;

		/// <summary>
		/// Row ID
		/// The length of the value for this property cannot exceed 41.
		/// </summary>
		public System.String Row_ID
		{
			get { return _Row_ID; }

			set
			{
				if (value != null && value.Length > 41)
				{
					throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Row_ID.Length cannot be greater than 41.");
				}

				_Row_ID = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		/// <summary>
		/// This method selects a primary key container with all rows in [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦S].
		/// </summary>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦S] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects by primary key from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦_Id].
		/// </summary>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Id", id);

				using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Field_Report_Index].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, System.Int32? Field_Report_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Field_Report_Index", Field_Report_Index);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Index].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Payroll_Index(Transaction transaction, System.Int32? Payroll_Index, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Payroll_Index", Payroll_Index);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦PR_Employee_ID].
		/// </summary>
		public static PrimaryKeyContainer Select_By_PR_Employee_ID(Transaction transaction, System.String PR_Employee_ID, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("PR_Employee_ID", PR_Employee_ID);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦PR_Employee_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Pay_ID].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Payroll_Pay_ID(Transaction transaction, System.String Payroll_Pay_ID, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Payroll_Pay_ID", Payroll_Pay_ID);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Pay_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Extra].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Extra(Transaction transaction, System.String Extra, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Extra", Extra);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Cost_Code].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Cost_Code(Transaction transaction, System.String Cost_Code, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Cost_Code", Cost_Code);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Category].
		/// </summary>
		public static PrimaryKeyContainer Select_By_Category(Transaction transaction, System.String Category, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Category", Category);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects by unique key from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Row_ID].
		/// </summary>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS SelectOne_By_Row_ID(Transaction transaction, System.String Row_ID)
		{
			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Row_ID", Row_ID);
				cmd.SetParameter("_Skip", 0);
				cmd.SetParameter("_Take", 1);

				using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS();
						Read(reader, result);
						return result;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Field_Report_Index] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Field_Report_Index(Transaction transaction, System.Int32? Field_Report_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Field_Report_Index", Field_Report_Index);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Index] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Payroll_Index(Transaction transaction, System.Int32? Payroll_Index, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Payroll_Index", Payroll_Index);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦PR_Employee_ID] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_PR_Employee_ID(Transaction transaction, System.String PR_Employee_ID, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("PR_Employee_ID", PR_Employee_ID);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦PR_Employee_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Pay_ID] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Payroll_Pay_ID(Transaction transaction, System.String Payroll_Pay_ID, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Payroll_Pay_ID", Payroll_Pay_ID);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Payroll_Pay_ID]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Extra] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Extra(Transaction transaction, System.String Extra, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Extra", Extra);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Extra]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Cost_Code] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Cost_Code(Transaction transaction, System.String Cost_Code, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Cost_Code", Cost_Code);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Category] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="skip">Number of results to skip.</param>
		/// <param name="take">Number of results to take.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_By_Category(Transaction transaction, System.String Category, int skip = 0, int take = Int32.MaxValue)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Category", Category);
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (Reader reader = cmd.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦Category]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects a primary key container from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="whereTerms">Collection of filter conditions.</param> 
		/// <param name="orderBy">Result order terms.</param>
		/// <returns>Primary key container "as-a" SortedDictionary.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();

			using (Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				var dynamicQuery = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				// add parameters for criteria conditions
				whereTerms.BindParameters(cmd);

				// declare Now parameter to avoid SQL DATETIME2 to .NET DATETIME conversion errors
				var nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) { nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }

				// get total count
				var countStatement = string.Empty;
				if (dynamicQuery) { countStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0};", whereTerms); }

				// generate SQL query
				var query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, countStatement);

				// fix collation issues
				query = transaction.Connection.Database.AdjustCollation(query);

				// read result
				using (Reader reader = cmd.ExecuteQuery(query))
				{
					// get total count if required
					if (dynamicQuery)
					{
						// get total count
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						// skip to next result
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						// read results
						if (reader.HasRows)
						{
							Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1] and returns a list ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.
		/// </summary>
		/// <param name="whereTerms">Collection of filter conditions.</param>
		/// <param name="orderBy">Collection of result order terms.</param>
		/// <returns>List ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> result = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			using (Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				var dynamicQuery = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				// add parameters for criteria conditions
				whereTerms.BindParameters(cmd);

				// declare Now parameter to avoid SQL DATETIME2 to .NET DATETIME conversion errors
				var nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) { nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }

				// get total count
				var countStatement = string.Empty;
				if (dynamicQuery) { countStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0};", whereTerms); }

				// generate SQL query
				var query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, countStatement);

				// fix collation issues
				query = transaction.Connection.Database.AdjustCollation(query);

				// read result
				using (Reader reader = cmd.ExecuteQuery(query))
				{
					// get total count if required
					if (dynamicQuery)
					{
						// get total count
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						// skip to next result
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						// read results
						if (reader.HasRows)
						{
							Read(reader, result);
						}

						orderBy.TotalRowCount = result.Count;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// This method selects enhanced search results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="orderBy">Collection of result order terms.</param>
		/// <param name="whereTerms">Optional collection of filter conditions.</param>
		/// <returns>EnhancedList ordered by [Field_Report_Index] ASC, [Payroll_Index] ASC, [PR_Employee_ID] ASC, [Payroll_Pay_ID] ASC, [Extra] ASC, [Cost_Code] ASC, [Category] ASC, [Row_ID] ASC.</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		/// <summary>
		/// This method selects grid search results from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="whereTerms">Collection of filter conditions.</param> 
		/// <param name="orderBy">Result order terms.</param>
		/// <param name="searchColumns">Search columns.</param>
		/// <param name="criteria">Search criteria.</param>
		/// <returns>EnhancedList ordered by given columns.</returns>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			// split search string into terms
			var regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
			var terms = (from Match m in regex.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

			// Where clause for search
			var searchClause = new WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var andClause = new WhereTerms(DyadicOperator.And);
				foreach (var term in terms.Where(x => !string.IsNullOrEmpty(x)))
				{
					andClause.Add(column, ComparisonOperator.Contains, term);
				}
				searchClause.Add(andClause);
			}

			// combine where clauses
			var clause = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) { clause.Add(whereTerms); }
			if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x))) { clause.Add(searchClause); }

			// select rows table
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, clause, orderBy);
		}

		/// <summary>
		/// This method selects a row Id from [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="transaction">Transaction to use.</param>
		/// <param name="rowId">Row ID to search for.</param>
		/// <returns>Guid Id</returns>
		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Row_ID", rowId);
				return (System.Guid)cmd.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] WHERE [Row_ID] = @Row_ID;");
			}
		}

		/// <summary>
		/// This method performs a simple count [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="whereTerms">Collection of filter conditions.</param>
		/// <returns>Row count.</returns>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }

				// add parameters for criteria conditions
				whereTerms.BindParameters(cmd);

				// generate SQL query
				var query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }

				// fix collation issues
				query = transaction.Connection.Database.AdjustCollation(query);

				return (long)cmd.ExecuteScalar(query);
			}
		}

		/// <summary>
		/// This method checks for existence in [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦L1].
		/// </summary>
		/// <param name="whereTerms">Collection of filter conditions.</param>
		/// <returns>Exists indicator as bool.</returns>
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(cmd);

				var query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool)cmd.ExecuteScalar(query);
			}
		}

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS¦UnitTest", "MP > Field Reports" };

		/// <summary>
		/// SQL column names.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Field_Report_Index", "Payroll_Index", "PR_Employee_ID", "Payroll_Pay_ID", "Extra", "Cost_Code", "Category", "Employee_Name", "Row_ID" };
		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
			if (mobilePropertyName == "FieldReportIndex") { return "Field_Report_Index"; }
			if (mobilePropertyName == "PayrollIndex") { return "Payroll_Index"; }
			if (mobilePropertyName == "PREmployeeID") { return "PR_Employee_ID"; }
			if (mobilePropertyName == "PayrollPayID") { return "Payroll_Pay_ID"; }
			if (mobilePropertyName == "CostCode") { return "Cost_Code"; }
			if (mobilePropertyName == "EmployeeName") { return "Employee_Name"; }
			return mobilePropertyName;
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (sqlColumnName == "Row_ID") { return true; }
			if (sqlColumnName == "Field_Report_Index") { return true; }
			if (sqlColumnName == "Payroll_Index") { return true; }
			if (sqlColumnName == "PR_Employee_ID") { return true; }
			if (sqlColumnName == "Payroll_Pay_ID") { return true; }
			if (sqlColumnName == "Extra") { return true; }
			if (sqlColumnName == "Cost_Code") { return true; }
			if (sqlColumnName == "Category") { return true; }
			return false;
		}

		/// <summary>
		/// Primary key for [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS].
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }

			public PrimaryKey(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) : base(item) { }

			public PrimaryKey(System.Guid id) : base(id) { }

			public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }

			public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }

			public static implicit operator PrimaryKey(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return new PrimaryKey(item._Id); }
		}

		/// <summary>
		/// Primary key container for [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS].
		///
		/// Initialized on Sep 20, 2023 12:18:02 PM
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PrimaryKey, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>
		{
			private bool _dirty;
			private List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> _deleted = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();
			public PrimaryKeyContainer() { }

			public List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (var value in Values)
					{
						if (value._Dirty) { return true; }
					}

					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			/// <summary>
			/// Enrolls all records in a transaction.
			/// </summary>
			/// <param name="transaction"> transaction to enroll the records in.</param>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var record in Values)
				{
					transaction.EnrollRecord(record);
				}
			}

			/// <summary>
			/// Adds item to container using given key.
			/// </summary>
			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PrimaryKey key, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item)
			{
				base.Add(key, item); _dirty = true;
			}

			/// <summary>
			/// Adds item to container using a new key.
			/// </summary>
			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PrimaryKey(item), item); _dirty = true;
			}

			/// <summary>
			/// Removes all items from container.
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(base[key]); _dirty = true; return base.Remove(key); }
		}

		/// <summary>
		/// Enhanced list for [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS].
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> list = new List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>();

			public EnhancedList() { }

			public EnhancedList(int capacity) { list.Capacity = capacity; }

			public EnhancedList(List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> other) { list = other; }

			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { list.Add(item); }
			public void AddRange(IEnumerable<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> items) { list.AddRange(items); }
			public int BinarySearch(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return list.BinarySearch(item); }
			public int BinarySearch(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return list.Contains(item); }
			public void CopyTo(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS[] array) { list.CopyTo(array); }
			public void CopyTo(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.Exists(match); }
			public PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS Find(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.Find(match); }
			public List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> FindAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindIndex(startIndex, count, match); }
			public PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS FindLast(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> action) { list.ForEach(action); }
			public List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return list.IndexOf(item); }
			public int IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> collection) { list.InsertRange(index, collection); }
			public int LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return list.LastIndexOf(item); }
			public int LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item) { return list.Remove(item); }
			public int RemoveAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> comparer) { list.Sort(index, count, comparer); }
			public PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> match) { return list.TrueForAll(match); }
			public static implicit operator List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS>(EnhancedList eList) { return eList.list; }
			public long TotalRowCount { get; set; }
		}

		/// <summary>
		/// Static class for information about SQL columns.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		public class ColumnInformation
		{
			/// <summary>
			/// Gets a column based on indexed columns enumeration value.
			/// </summary>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			/// <summary>
			/// Gets a column based on full columns enumeration value.
			/// </summary>
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Field_Report_Index: return Field_Report_Index;
					case SQLColumns.Payroll_Index: return Payroll_Index;
					case SQLColumns.PR_Employee_ID: return PR_Employee_ID;
					case SQLColumns.Payroll_Pay_ID: return Payroll_Pay_ID;
					case SQLColumns.Extra: return Extra;
					case SQLColumns.Cost_Code: return Cost_Code;
					case SQLColumns.Category: return Category;
					case SQLColumns.Employee_Name: return Employee_Name;
					case SQLColumns.Row_ID: return Row_ID;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			/// <summary>
			/// Gets a column based on indexed columns enumeration value.
			/// </summary>
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index;
					case IndexedSQLColumns.Payroll_Index: return Payroll_Index;
					case IndexedSQLColumns.PR_Employee_ID: return PR_Employee_ID;
					case IndexedSQLColumns.Payroll_Pay_ID: return Payroll_Pay_ID;
					case IndexedSQLColumns.Extra: return Extra;
					case IndexedSQLColumns.Cost_Code: return Cost_Code;
					case IndexedSQLColumns.Category: return Category;
					case IndexedSQLColumns.Row_ID: return Row_ID;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			/// <summary>
			/// Columns in [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS].
			/// </summary>
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", Sage.SQL.Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Payroll_Index = new Sage.SQL.Column("Payroll_Index", Sage.SQL.Datatype.Int, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column PR_Employee_ID = new Sage.SQL.Column("PR_Employee_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Payroll_Pay_ID = new Sage.SQL.Column("Payroll_Pay_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Cost_Code = new Sage.SQL.Column("Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Sage.SQL.Column Category = new Sage.SQL.Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 8, null, null, null, null);
			public static readonly Sage.SQL.Column Employee_Name = new Sage.SQL.Column("Employee_Name", Sage.SQL.Datatype.NVarchar, true, 0, 40, null, null, null, null);
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, null, null, null, null);
		}

		/// <summary>
		/// Enumeration of columns that are indexed for search["_Id", "Field_Report_Index", "Payroll_Index", "PR_Employee_ID", "Payroll_Pay_ID", "Extra", "Cost_Code", "Category", "Row_ID"].
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
			Field_Report_Index,
			Payroll_Index,
			PR_Employee_ID,
			Payroll_Pay_ID,
			Extra,
			Cost_Code,
			Category,
			Row_ID
		}

		/// <summary>
		/// Enumeration of all SQL columns.
		/// </summary>
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion,
			Field_Report_Index,
			Payroll_Index,
			PR_Employee_ID,
			Payroll_Pay_ID,
			Extra,
			Cost_Code,
			Category,
			Employee_Name,
			Row_ID
		}

		/// <summary>
		/// WHERE term for indexed columns.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) :
			base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) :
			base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
			base(column.ToString(), op, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.CastColumn(column, values))
			{
			}

			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) :
			base(column, op, values)
			{
			}
		}

		/// <summary>
		/// WHERE terms for indexed columns.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms()
			{
			}

			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var term = (new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.WhereTerm(PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.ColumnInformation.GetFromIndexedEnum(column), op, values));
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var searchTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var searchTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var searchTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchTerms);
			}

			public override string ToString()
			{
				if (0 == this.Count && 0 == this.innerTerms.Count) { return string.Empty; }
				return string.Format("WHERE (({0}))", this.CreateClause());
			}

			public string CreateClause()
			{
				var termList = new List<string>();

				foreach (var term in this)
				{
					termList.Add(term.ToString());
				}

				foreach (var term in this.innerTerms)
				{
					termList.Add(term.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), termList));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}

				foreach (var term in this.innerTerms)
				{
					term.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration()) { return true; }
				}

				foreach (var term in this.innerTerms)
				{
					if (term.NeedsDateNow()) { return true; }
				}

				return false;
			}
		}

		/// <summary>
		/// ORDER BY term for indexed columns.
		///
		/// Initialized on Sep 20, 2023 12:18:02 PM
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }

			public OrderByTerm(string columnName, OrderByDirection direction) :
				base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, OrderByDirection direction) :
				base(column.ToString(), direction)
			{
			}
		}

		/// <summary>
		/// Abstracts ORDER BY terms for column expressions.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = Int32.MaxValue;
				this.TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
			}

			/// <summary>
			/// Skip how many results?
			/// </summary>
			public int Skip { get; set; }

			/// <summary>
			/// Take how many results?
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// Total row count of a result.
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Convenience method for SQLColumn enum order by column.
			/// </summary>
			public void Add(string columnName)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			/// <summary>
			/// Convenience method for SQLColumn enum order by column.
			/// </summary>
			public void Add(string columnName, string direction)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Convenience method for SQLColumn enum order by column.
			/// </summary>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerm(column, direction));
			}

			/// <summary>
			/// Convenience method for SQLColumn enum order by column with Direction argument. Column "OrderByTerm".
			/// </summary>
			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Convenience method for SQLColumn enum order by column with Direction argument. Column "OrderByTerm".
			/// </summary>
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (0 == this.Count) { return string.Empty; }

				string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

				if (this.Skip != 0 || this.Take != Int32.MaxValue)
				{
					orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}

				return orderBy;
			}
		}

		/// <summary>
		/// Dynamically named sub-table of the PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS SQL table.
		///
		/// Initialized on Sep 20, 2023 12:18:02 PM
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
		}


		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex)) { item.Field_Report_Index = reader.GetInt32(columnIndex); } else { item.Field_Report_Index = default(System.Nullable<System.Int32>); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Payroll_Index = reader.GetInt32(columnIndex); } else { item.Payroll_Index = default(System.Nullable<System.Int32>); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.PR_Employee_ID = reader.GetString(columnIndex); } else { item.PR_Employee_ID = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Payroll_Pay_ID = reader.GetString(columnIndex); } else { item.Payroll_Pay_ID = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Extra = reader.GetString(columnIndex); } else { item.Extra = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Cost_Code = reader.GetString(columnIndex); } else { item.Cost_Code = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Category = reader.GetString(columnIndex); } else { item.Category = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Employee_Name = reader.GetString(columnIndex); } else { item.Employee_Name = default(System.String); }
			++columnIndex;
			if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = default(System.String); }
			++columnIndex;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS item)
		{
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var item = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}

			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS> orderedResult)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var item = new PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		/// <summary>
		/// Casts values for a given column.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);

			foreach (var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Field_Report_Index: newValues.Add(Convert.ToInt32(value)); break;
					case IndexedSQLColumns.Payroll_Index: newValues.Add(Convert.ToInt32(value)); break;
					case IndexedSQLColumns.PR_Employee_ID: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Payroll_Pay_ID: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Extra: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Cost_Code: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Category: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Row_ID: newValues.Add(Convert.ToString(value)); break;
					default: newValues.Add(value); break;
				}
			}

			return newValues.ToArray();
		}

		/// <summary>
		/// Casts values for a given full column.
		///
		/// Initialized on Sep 19, 2023 5:39:28 PM
		/// </summary>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);

			foreach (var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id: newValues.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.Field_Report_Index: newValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.Payroll_Index: newValues.Add(Convert.ToInt32(value)); break;
					case SQLColumns.PR_Employee_ID: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Payroll_Pay_ID: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Extra: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Cost_Code: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Category: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Employee_Name: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_ID: newValues.Add(Convert.ToString(value)); break;
					default: newValues.Add(value); break;
				}
			}

			return newValues.ToArray();
		}

#pragma warning restore 1591,1572,1573,1570,1584,1587
	}
}

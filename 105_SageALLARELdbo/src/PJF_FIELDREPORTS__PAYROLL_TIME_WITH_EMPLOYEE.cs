using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE : Sage.SQL.GuidRecord, IPOCOCommon
	{
		#region Members

		private int? _Payroll_Index;
		private int? _Field_Report_Index;
		private string _PR_Employee_ID;
		private DateTime? _Payroll_Date;
		private string _Payroll_Pay_ID;
		private decimal? _Units_of_Work;
		private string _Extra;
		private string _Cost_Code;
		private string _Category;
		private string _App_of_Origin_Batch;
		private bool? _Sent_to_Payroll;
		private string _FR_PRT_UD_Txt;
		private DateTime? _FR_PRT_UD_Dt;
		private bool? _FR_PRT_UD_Chk;
		private decimal? _FR_PRT_UD_Num;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;
		private string _Payroll_Time_Notes;
		private string _Employee_ID;
		private string _Employee_Name;
		private int? __AttachmentsCount;

		#endregion
		#region Public

		[JsonIgnore]
		public int? Payroll_Index
		{
			get
			{
				return _Payroll_Index;
			}
			set
			{
				_Payroll_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public int? PayrollIndex
		{
			get
			{
				return Payroll_Index;
			}
			set
			{
				Payroll_Index = value;
			}
		}

		[JsonIgnore]
		public int? Field_Report_Index
		{
			get
			{
				return _Field_Report_Index;
			}
			set
			{
				_Field_Report_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public int? FieldReportIndex
		{
			get
			{
				return Field_Report_Index;
			}
			set
			{
				Field_Report_Index = value;
			}
		}

		[JsonIgnore]
		public string PR_Employee_ID
		{
			get
			{
				return _PR_Employee_ID;
			}
			set
			{
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("PR_Employee_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PR_Employee_ID.Length cannot be greater than 15.");
				_PR_Employee_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string PREmployeeID
		{
			get
			{
				return PR_Employee_ID;
			}
			set
			{
				PR_Employee_ID = value;
			}
		}

		[JsonIgnore]
		public DateTime? Payroll_Date
		{
			get
			{
				return _Payroll_Date;
			}
			set
			{
				_Payroll_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public DateTime? PayrollDate
		{
			get
			{
				return Payroll_Date;
			}
			set
			{
				Payroll_Date = value;
			}
		}

		[JsonIgnore]
		public string Payroll_Pay_ID
		{
			get
			{
				return _Payroll_Pay_ID;
			}
			set
			{
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Payroll_Pay_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Payroll_Pay_ID.Length cannot be greater than 15.");
				_Payroll_Pay_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string PayrollPayID
		{
			get
			{
				return Payroll_Pay_ID;
			}
			set
			{
				Payroll_Pay_ID = value;
			}
		}

		[JsonIgnore]
		public decimal? Units_of_Work
		{
			get
			{
				return _Units_of_Work;
			}
			set
			{
				_Units_of_Work = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public decimal? UnitsofWork
		{
			get
			{
				return Units_of_Work;
			}
			set
			{
				Units_of_Work = value;
			}
		}

		public string Extra
		{
			get
			{
				return _Extra;
			}
			set
			{
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Extra.Length cannot be greater than 15.");
				_Extra = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Cost_Code
		{
			get
			{
				return _Cost_Code;
			}
			set
			{
				if(value != null && value.Length > 17)
					throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Cost_Code.Length cannot be greater than 17.");
				_Cost_Code = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string CostCode
		{
			get
			{
				return Cost_Code;
			}
			set
			{
				Cost_Code = value;
			}
		}

		public string Category
		{
			get
			{
				return _Category;
			}
			set
			{
				if(value != null && value.Length > 8)
					throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Category.Length cannot be greater than 8.");
				_Category = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string App_of_Origin_Batch
		{
			get
			{
				return _App_of_Origin_Batch;
			}
			set
			{
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("App_of_Origin_Batch", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.App_of_Origin_Batch.Length cannot be greater than 15.");
				_App_of_Origin_Batch = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string AppofOriginBatch
		{
			get
			{
				return App_of_Origin_Batch;
			}
			set
			{
				App_of_Origin_Batch = value;
			}
		}

		[JsonIgnore]
		public bool? Sent_to_Payroll
		{
			get
			{
				return _Sent_to_Payroll;
			}
			set
			{
				_Sent_to_Payroll = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public bool? SenttoPayroll
		{
			get
			{
				return Sent_to_Payroll;
			}
			set
			{
				Sent_to_Payroll = value;
			}
		}

		[JsonIgnore]
		public string FR_PRT_UD_Txt
		{
			get
			{
				return _FR_PRT_UD_Txt;
			}
			set
			{
				if(value != null && value.Length > 105)
					throw new ArgumentOutOfRangeException("FR_PRT_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.FR_PRT_UD_Txt.Length cannot be greater than 105.");
				_FR_PRT_UD_Txt = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string FRPRTUDTxt
		{
			get
			{
				return FR_PRT_UD_Txt;
			}
			set
			{
				FR_PRT_UD_Txt = value;
			}
		}

		[JsonIgnore]
		public DateTime? FR_PRT_UD_Dt
		{
			get
			{
				return _FR_PRT_UD_Dt;
			}
			set
			{
				_FR_PRT_UD_Dt = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public DateTime? FRPRTUDDt
		{
			get
			{
				return FR_PRT_UD_Dt;
			}
			set
			{
				FR_PRT_UD_Dt = value;
			}
		}

		[JsonIgnore]
		public bool? FR_PRT_UD_Chk
		{
			get
			{
				return _FR_PRT_UD_Chk;
			}
			set
			{
				_FR_PRT_UD_Chk = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public bool? FRPRTUDChk
		{
			get
			{
				return FR_PRT_UD_Chk;
			}
			set
			{
				FR_PRT_UD_Chk = value;
			}
		}

		[JsonIgnore]
		public decimal? FR_PRT_UD_Num
		{
			get
			{
				return _FR_PRT_UD_Num;
			}
			set
			{
				_FR_PRT_UD_Num = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public decimal? FRPRTUDNum
		{
			get
			{
				return FR_PRT_UD_Num;
			}
			set
			{
				FR_PRT_UD_Num = value;
			}
		}

		[JsonIgnore]
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}
			set
			{
				if(value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Operator_Stamp.Length cannot be greater than 25.");
				_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string OperatorStamp
		{
			get
			{
				return Operator_Stamp;
			}
			set
			{
				Operator_Stamp = value;
			}
		}

		[JsonIgnore]
		public DateTime? Date_Stamp
		{
			get
			{
				return _Date_Stamp;
			}
			set
			{
				_Date_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public DateTime? DateStamp
		{
			get
			{
				return Date_Stamp;
			}
			set
			{
				Date_Stamp = value;
			}
		}

		[JsonIgnore]
		public TimeSpan? Time_Stamp
		{
			get
			{
				return _Time_Stamp;
			}
			set
			{
				_Time_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public TimeSpan? TimeStamp
		{
			get
			{
				return Time_Stamp;
			}
			set
			{
				Time_Stamp = value;
			}
		}

		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
				if(value != null && value.Length > 41)
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Row_ID.Length cannot be greater than 41.");
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}
			set
			{
				if(value != null && value.Length > 25)
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Row_Version.Length cannot be greater than 25.");
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public string Payroll_Time_Notes
		{
			get
			{
				return _Payroll_Time_Notes;
			}
			set
			{
				_Payroll_Time_Notes = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string PayrollTimeNotes
		{
			get
			{
				return Payroll_Time_Notes;
			}
			set
			{
				Payroll_Time_Notes = value;
			}
		}

		[JsonIgnore]
		public string Employee_ID
		{
			get
			{
				return _Employee_ID;
			}
			set
			{
				if(value != null && value.Length > 15)
					throw new ArgumentOutOfRangeException("Employee_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Employee_ID.Length cannot be greater than 15.");
				_Employee_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string EmployeeID
		{
			get
			{
				return Employee_ID;
			}
			set
			{
				Employee_ID = value;
			}
		}

		[JsonIgnore]
		public string Employee_Name
		{
			get
			{
				return _Employee_Name;
			}
			set
			{
				if(value != null && value.Length > 40)
					throw new ArgumentOutOfRangeException("Employee_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Employee_Name.Length cannot be greater than 40.");
				_Employee_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string EmployeeName
		{
			get
			{
				return Employee_Name;
			}
			set
			{
				Employee_Name = value;
			}
		}

		public int? _AttachmentsCount
		{
			get
			{
				return __AttachmentsCount;
			}
			set
			{
				__AttachmentsCount = value;
				_Modified = DateTime.UtcNow;
			}
		}

		#endregion



		#region Sproc Select

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦S]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦S]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Select a single instance from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE by a predicate of "_Id = @_Id".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="id">The _Id parameter in the predicate "_Id = @_Id".</param>
		/// <returns>Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦_Id]"))
				{
					if(reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Field_Report_Index = @Field_Report_Index".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Field_Report_Index">The Field_Report_Index parameter in the predicate "Field_Report_Index = @Field_Report_Index".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Field_Report_Index]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Index = @Payroll_Index".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Index">The Payroll_Index parameter in the predicate "Payroll_Index = @Payroll_Index".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Payroll_Index(Sage.SQL.Transaction transaction, int? Payroll_Index, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Index", Payroll_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Index]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Date = @Payroll_Date".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Date">The Payroll_Date parameter in the predicate "Payroll_Date = @Payroll_Date".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Payroll_Date(Sage.SQL.Transaction transaction, DateTime? Payroll_Date, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Date", Payroll_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Date]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Pay_ID = @Payroll_Pay_ID".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Pay_ID">The Payroll_Pay_ID parameter in the predicate "Payroll_Pay_ID = @Payroll_Pay_ID".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Payroll_Pay_ID(Sage.SQL.Transaction transaction, string Payroll_Pay_ID, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Pay_ID", Payroll_Pay_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Pay_ID]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Units_of_Work = @Units_of_Work".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Units_of_Work">The Units_of_Work parameter in the predicate "Units_of_Work = @Units_of_Work".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Units_of_Work(Sage.SQL.Transaction transaction, decimal? Units_of_Work, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units_of_Work", Units_of_Work);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Units_of_Work]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Extra = @Extra".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Extra">The Extra parameter in the predicate "Extra = @Extra".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Extra(Sage.SQL.Transaction transaction, string Extra, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Extra]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Cost_Code = @Cost_Code".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Cost_Code">The Cost_Code parameter in the predicate "Cost_Code = @Cost_Code".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Cost_Code(Sage.SQL.Transaction transaction, string Cost_Code, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Cost_Code]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Category = @Category".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Category">The Category parameter in the predicate "Category = @Category".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Category(Sage.SQL.Transaction transaction, string Category, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Category]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "App_of_Origin_Batch = @App_of_Origin_Batch".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="App_of_Origin_Batch">The App_of_Origin_Batch parameter in the predicate "App_of_Origin_Batch = @App_of_Origin_Batch".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_App_of_Origin_Batch(Sage.SQL.Transaction transaction, string App_of_Origin_Batch, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("App_of_Origin_Batch", App_of_Origin_Batch);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦App_of_Origin_Batch]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Sent_to_Payroll = @Sent_to_Payroll".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Sent_to_Payroll">The Sent_to_Payroll parameter in the predicate "Sent_to_Payroll = @Sent_to_Payroll".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Sent_to_Payroll(Sage.SQL.Transaction transaction, bool? Sent_to_Payroll, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sent_to_Payroll", Sent_to_Payroll);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Sent_to_Payroll]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Txt = @FR_PRT_UD_Txt".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Txt">The FR_PRT_UD_Txt parameter in the predicate "FR_PRT_UD_Txt = @FR_PRT_UD_Txt".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_FR_PRT_UD_Txt(Sage.SQL.Transaction transaction, string FR_PRT_UD_Txt, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Txt", FR_PRT_UD_Txt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Txt]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Dt = @FR_PRT_UD_Dt".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Dt">The FR_PRT_UD_Dt parameter in the predicate "FR_PRT_UD_Dt = @FR_PRT_UD_Dt".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_FR_PRT_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_PRT_UD_Dt, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Dt", FR_PRT_UD_Dt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Dt]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Chk = @FR_PRT_UD_Chk".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Chk">The FR_PRT_UD_Chk parameter in the predicate "FR_PRT_UD_Chk = @FR_PRT_UD_Chk".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_FR_PRT_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_PRT_UD_Chk, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Chk", FR_PRT_UD_Chk);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Chk]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Num = @FR_PRT_UD_Num".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Num">The FR_PRT_UD_Num parameter in the predicate "FR_PRT_UD_Num = @FR_PRT_UD_Num".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_FR_PRT_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_PRT_UD_Num, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Num", FR_PRT_UD_Num);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Num]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Employee_Name = @Employee_Name".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Employee_Name">The Employee_Name parameter in the predicate "Employee_Name = @Employee_Name".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_By_Employee_Name(Sage.SQL.Transaction transaction, string Employee_Name, int skip = 0, int take = Int32.MaxValue)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Name", Employee_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Employee_Name]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Select a single instance from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE by a unique index's predicate "Row_ID = @Row_ID".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Row_ID">The Row_ID parameter in the predicate "Row_ID = @Row_ID".</param>
		/// <returns>Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Row_ID]"))
				{
					if(reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Field_Report_Index = @Field_Report_Index".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Field_Report_Index">The Field_Report_Index parameter in the predicate "Field_Report_Index = @Field_Report_Index".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Field_Report_Index]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Index = @Payroll_Index".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Index">The Payroll_Index parameter in the predicate "Payroll_Index = @Payroll_Index".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Payroll_Index(Sage.SQL.Transaction transaction, int? Payroll_Index, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Index", Payroll_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Index]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Date = @Payroll_Date".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Date">The Payroll_Date parameter in the predicate "Payroll_Date = @Payroll_Date".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Payroll_Date(Sage.SQL.Transaction transaction, DateTime? Payroll_Date, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Date", Payroll_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Date]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Payroll_Pay_ID = @Payroll_Pay_ID".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Payroll_Pay_ID">The Payroll_Pay_ID parameter in the predicate "Payroll_Pay_ID = @Payroll_Pay_ID".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Payroll_Pay_ID(Sage.SQL.Transaction transaction, string Payroll_Pay_ID, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Payroll_Pay_ID", Payroll_Pay_ID);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Payroll_Pay_ID]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Units_of_Work = @Units_of_Work".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Units_of_Work">The Units_of_Work parameter in the predicate "Units_of_Work = @Units_of_Work".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Units_of_Work(Sage.SQL.Transaction transaction, decimal? Units_of_Work, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Units_of_Work", Units_of_Work);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Units_of_Work]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Extra = @Extra".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Extra">The Extra parameter in the predicate "Extra = @Extra".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Extra(Sage.SQL.Transaction transaction, string Extra, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Extra]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Cost_Code = @Cost_Code".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Cost_Code">The Cost_Code parameter in the predicate "Cost_Code = @Cost_Code".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Cost_Code(Sage.SQL.Transaction transaction, string Cost_Code, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Cost_Code]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Category = @Category".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Category">The Category parameter in the predicate "Category = @Category".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Category(Sage.SQL.Transaction transaction, string Category, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Category]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "App_of_Origin_Batch = @App_of_Origin_Batch".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="App_of_Origin_Batch">The App_of_Origin_Batch parameter in the predicate "App_of_Origin_Batch = @App_of_Origin_Batch".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_App_of_Origin_Batch(Sage.SQL.Transaction transaction, string App_of_Origin_Batch, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("App_of_Origin_Batch", App_of_Origin_Batch);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦App_of_Origin_Batch]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Sent_to_Payroll = @Sent_to_Payroll".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Sent_to_Payroll">The Sent_to_Payroll parameter in the predicate "Sent_to_Payroll = @Sent_to_Payroll".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Sent_to_Payroll(Sage.SQL.Transaction transaction, bool? Sent_to_Payroll, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sent_to_Payroll", Sent_to_Payroll);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Sent_to_Payroll]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Txt = @FR_PRT_UD_Txt".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Txt">The FR_PRT_UD_Txt parameter in the predicate "FR_PRT_UD_Txt = @FR_PRT_UD_Txt".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_FR_PRT_UD_Txt(Sage.SQL.Transaction transaction, string FR_PRT_UD_Txt, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Txt", FR_PRT_UD_Txt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Txt]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Dt = @FR_PRT_UD_Dt".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Dt">The FR_PRT_UD_Dt parameter in the predicate "FR_PRT_UD_Dt = @FR_PRT_UD_Dt".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_FR_PRT_UD_Dt(Sage.SQL.Transaction transaction, DateTime? FR_PRT_UD_Dt, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Dt", FR_PRT_UD_Dt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Dt]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Chk = @FR_PRT_UD_Chk".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Chk">The FR_PRT_UD_Chk parameter in the predicate "FR_PRT_UD_Chk = @FR_PRT_UD_Chk".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_FR_PRT_UD_Chk(Sage.SQL.Transaction transaction, bool? FR_PRT_UD_Chk, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Chk", FR_PRT_UD_Chk);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Chk]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "FR_PRT_UD_Num = @FR_PRT_UD_Num".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="FR_PRT_UD_Num">The FR_PRT_UD_Num parameter in the predicate "FR_PRT_UD_Num = @FR_PRT_UD_Num".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_FR_PRT_UD_Num(Sage.SQL.Transaction transaction, decimal? FR_PRT_UD_Num, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_PRT_UD_Num", FR_PRT_UD_Num);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦FR_PRT_UD_Num]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects all columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE using the predicate "Employee_Name = @Employee_Name".
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="Employee_Name">The Employee_Name parameter in the predicate "Employee_Name = @Employee_Name".</param>
		/// <param name="skip">The starting row (0-indexed) to return.</param>
		/// <param name="take">The number of rows to return.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_By_Employee_Name(Sage.SQL.Transaction transaction, string Employee_Name, int skip = 0, int take = Int32.MaxValue)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Name", Employee_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦Employee_Name]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms, orderBy, skip, and take.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The WhereTerms to filter on.</param>
		/// <param name="orderBy">The OrderBy descriptor, including skip, take, and total row count.</param>
		/// <returns>PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				if(orderBy == null)
				{
					orderBy = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool isPaged = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string datenow = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					datenow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string count = string.Empty;
				if(isPaged)
				{
					count = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦_Ids] @_Ids;", whereTerms, orderBy, datenow, count);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if(isPaged)
					{
						if(reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if(reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						if(reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Selects columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms, orderBy, skip, and take.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The WhereTerms to filter on.</param>
		/// <param name="orderBy">The OrderBy descriptor, including skip, take, and total row count.</param>
		/// <returns>IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;</returns>
		public static System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> result = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				if(orderBy == null)
				{
					orderBy = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool isPaged = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;
				whereTerms.BindParameters(command);
				string datenow = string.Empty;
				if(whereTerms.NeedsDateNow())
				{
					datenow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string count = string.Empty;
				if(isPaged)
				{
					count = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0};", whereTerms);
				}
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦B¦_Ids] @_Ids;", whereTerms, orderBy, datenow, count);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using(Sage.SQL.Reader reader = command.ExecuteQuery(sql))
				{
					if(isPaged)
					{
						if(reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if(reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						if(reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Selects columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms, orderBy, skip, and take.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The WhereTerms to filter on.</param>
		/// <param name="orderBy">The OrderBy descriptor, including skip, take, and total row count.</param>
		/// <returns>Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if(orderBy == null)
			{
				orderBy = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.OrderByTerms();
				orderBy.Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		/// <summary>
		/// Selects columns from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms, orderBy, skip, and take.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The additional WhereTerms to filter on.</param>
		/// <param name="orderBy">The OrderBy descriptor, including skip, take, and total row count.</param>
		/// <param name="searchColumns">The columns to search the criteria on (like a full-text search but with a wild-card contains).</param>
		/// <param name="criteria">The criteria.</param>
		/// <returns>Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList</returns>
		public static PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.IndexedSQLColumns> searchColumns, string criteria)
		{
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			List<string> criteriaExtracted = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			WhereTerms rootTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.Or);
			
			foreach(var searchColumn in searchColumns)
			{
				WhereTerms criteriaTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach(string term in criteriaExtracted.Where(x => !string.IsNullOrEmpty(x)))
				{
					criteriaTerms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, term);
				}
				rootTerms.Add(criteriaTerms);
			}

			WhereTerms mergedTerms = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				mergedTerms.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && criteriaExtracted.Any(x => !string.IsNullOrEmpty(x)))
			{
				mergedTerms.Add(rootTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, mergedTerms, orderBy);
		}

		/// <summary>
		/// Gets the Id value by its Row_ID value.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="rowId">The rowId value in the predicate "Row_ID = @Row_ID".</param>
		/// <returns>Guid</returns>
		public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] WHERE [Row_ID] = @Row_ID;");
			}
		}

		/// <summary>
		/// Selects the count of rows from PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The WhereTerms to filter on.</param>
		/// <returns>System.Int64</returns>
		public static Int64 SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0};", whereTerms);
				if(whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (Int64)command.ExecuteScalar(sql);
			}
		}

		/// <summary>
		/// Determines whether a row exists in PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE with the given whereTerms.
		/// </summary>
		/// <param name="transaction">The Sage.SQL.Transaction.</param>
		/// <param name="whereTerms">The WhereTerms to filter on.</param>
		/// <returns>System.Boolean</returns>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if(whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}



		#endregion
		#region Mobile Property and Column Name Helpers

		/// <summary>
		/// SQL Columns array containing column names.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] { @"_Id","_RowVersion","Payroll_Index","Field_Report_Index","PR_Employee_ID","Payroll_Date","Payroll_Pay_ID","Units_of_Work","Extra","Cost_Code","Category","App_of_Origin_Batch","Sent_to_Payroll","FR_PRT_UD_Txt","FR_PRT_UD_Dt","FR_PRT_UD_Chk","FR_PRT_UD_Num","Operator_Stamp","Date_Stamp","Time_Stamp","Row_ID","Row_Version","Payroll_Time_Notes","Employee_ID","Employee_Name","_AttachmentsCount" };

		/// <summary>
		/// The SQL column names.
		/// </summary>
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		/// <summary>
		/// Gets the SQL column name for the given mobile property name.
		/// </summary>
		/// <param name="mobilePropertyName">The mobile property name.</param>
		/// <returns>string</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch(mobilePropertyName)
			{
				case @"PayrollIndex":
					return @"Payroll_Index";
				case @"FieldReportIndex":
					return @"Field_Report_Index";
				case @"PREmployeeID":
					return @"PR_Employee_ID";
				case @"PayrollDate":
					return @"Payroll_Date";
				case @"PayrollPayID":
					return @"Payroll_Pay_ID";
				case @"UnitsofWork":
					return @"Units_of_Work";
				case @"CostCode":
					return @"Cost_Code";
				case @"AppofOriginBatch":
					return @"App_of_Origin_Batch";
				case @"SenttoPayroll":
					return @"Sent_to_Payroll";
				case @"FRPRTUDTxt":
					return @"FR_PRT_UD_Txt";
				case @"FRPRTUDDt":
					return @"FR_PRT_UD_Dt";
				case @"FRPRTUDChk":
					return @"FR_PRT_UD_Chk";
				case @"FRPRTUDNum":
					return @"FR_PRT_UD_Num";
				case @"OperatorStamp":
					return @"Operator_Stamp";
				case @"DateStamp":
					return @"Date_Stamp";
				case @"TimeStamp":
					return @"Time_Stamp";
				case @"PayrollTimeNotes":
					return @"Payroll_Time_Notes";
				case @"EmployeeID":
					return @"Employee_ID";
				case @"EmployeeName":
					return @"Employee_Name";
				default:
					return mobilePropertyName;
			}
		}

		/// <summary>
		/// Determines if a property is indexed in the database.
		/// </summary>
		/// <param name="mobilePropertyName">The mobile property name.</param>
		/// <returns>bool</returns>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			switch(GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
			{
				case "Row_ID":
					return true;
				case "Field_Report_Index":
					return true;
				case "Payroll_Index":
					return true;
				case "Payroll_Date":
					return true;
				case "Payroll_Pay_ID":
					return true;
				case "Units_of_Work":
					return true;
				case "Extra":
					return true;
				case "Cost_Code":
					return true;
				case "Category":
					return true;
				case "App_of_Origin_Batch":
					return true;
				case "Sent_to_Payroll":
					return true;
				case "FR_PRT_UD_Txt":
					return true;
				case "FR_PRT_UD_Dt":
					return true;
				case "FR_PRT_UD_Chk":
					return true;
				case "FR_PRT_UD_Num":
					return true;
				case "Employee_Name":
					return true;
			}
			return false;
		}

		#endregion
		#region Reader
		#region Automatic

		/// <summary>
		/// Reads the provided reader into the provided PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="item">The PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item.</param>
		/// <param name="columnIndex">The current column index.</param>
		public static void Read(Sage.SQL.Reader reader, Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, ref int columnIndex)
		{
				item._Id = reader.GetGuid(columnIndex++);
				item._RowVersion = reader.GetByteArray(columnIndex++, 8);
				if(!reader.IsDBNull(columnIndex))
					item.Payroll_Index = reader.GetInt32(columnIndex);
				else
					item.Payroll_Index = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Field_Report_Index = reader.GetInt32(columnIndex);
				else
					item.Field_Report_Index = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.PR_Employee_ID = reader.GetString(columnIndex);
				else
					item.PR_Employee_ID = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Payroll_Date = reader.GetDateTime(columnIndex);
				else
					item.Payroll_Date = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Payroll_Pay_ID = reader.GetString(columnIndex);
				else
					item.Payroll_Pay_ID = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Units_of_Work = reader.GetDecimal(columnIndex);
				else
					item.Units_of_Work = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Extra = reader.GetString(columnIndex);
				else
					item.Extra = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Cost_Code = reader.GetString(columnIndex);
				else
					item.Cost_Code = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Category = reader.GetString(columnIndex);
				else
					item.Category = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.App_of_Origin_Batch = reader.GetString(columnIndex);
				else
					item.App_of_Origin_Batch = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Sent_to_Payroll = reader.GetBoolean(columnIndex);
				else
					item.Sent_to_Payroll = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.FR_PRT_UD_Txt = reader.GetString(columnIndex);
				else
					item.FR_PRT_UD_Txt = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.FR_PRT_UD_Dt = reader.GetDateTime(columnIndex);
				else
					item.FR_PRT_UD_Dt = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.FR_PRT_UD_Chk = reader.GetBoolean(columnIndex);
				else
					item.FR_PRT_UD_Chk = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.FR_PRT_UD_Num = reader.GetDecimal(columnIndex);
				else
					item.FR_PRT_UD_Num = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Operator_Stamp = reader.GetString(columnIndex);
				else
					item.Operator_Stamp = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Date_Stamp = reader.GetDateTime(columnIndex);
				else
					item.Date_Stamp = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Time_Stamp = reader.GetTimespan(columnIndex);
				else
					item.Time_Stamp = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Row_ID = reader.GetString(columnIndex);
				else
					item.Row_ID = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Row_Version = reader.GetString(columnIndex);
				else
					item.Row_Version = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Payroll_Time_Notes = reader.GetString(columnIndex);
				else
					item.Payroll_Time_Notes = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Employee_ID = reader.GetString(columnIndex);
				else
					item.Employee_ID = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item.Employee_Name = reader.GetString(columnIndex);
				else
					item.Employee_Name = null;
				columnIndex++;
				if(!reader.IsDBNull(columnIndex))
					item._AttachmentsCount = reader.GetInt32(columnIndex);
				else
					item._AttachmentsCount = null;
				columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Reads the provided reader into the provided PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="item">The PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item.</param>
		public static void Read(Sage.SQL.Reader reader, Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		/// <summary>
		/// Reads the provided reader into the provided PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="result">The PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer.</param>
		public static void Read(Sage.SQL.Reader reader, Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKeyContainer result)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		/// <summary>
		/// Reads the provided reader into the provided IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="orderedResult">The IList&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;.</param>
		public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> orderedResult)
		{
			while(reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}


		#endregion
		#endregion
		#region Casting



		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> castList = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Payroll_Index: // int?
						castList.Add(Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Field_Report_Index: // int?
						castList.Add(Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Payroll_Date: // DateTime?
						castList.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Payroll_Pay_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Units_of_Work: // decimal?
						castList.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Extra: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Cost_Code: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Category: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.App_of_Origin_Batch: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Sent_to_Payroll: // bool?
						castList.Add(Convert.ToBoolean(value));
						break;
					case IndexedSQLColumns.FR_PRT_UD_Txt: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.FR_PRT_UD_Dt: // DateTime?
						castList.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.FR_PRT_UD_Chk: // bool?
						castList.Add(Convert.ToBoolean(value));
						break;
					case IndexedSQLColumns.FR_PRT_UD_Num: // decimal?
						castList.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Row_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Employee_Name: // string
						castList.Add(Convert.ToString(value));
						break;
					default:
						castList.Add(value);
						break;
				}
			}
			return castList.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> castList = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case SQLColumns._Id: // Guid
						castList.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Payroll_Index: // int?
						castList.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.Field_Report_Index: // int?
						castList.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.PR_Employee_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Payroll_Date: // DateTime?
						castList.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Payroll_Pay_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Units_of_Work: // decimal?
						castList.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Extra: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Cost_Code: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Category: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.App_of_Origin_Batch: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Sent_to_Payroll: // bool?
						castList.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.FR_PRT_UD_Txt: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.FR_PRT_UD_Dt: // DateTime?
						castList.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.FR_PRT_UD_Chk: // bool?
						castList.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.FR_PRT_UD_Num: // decimal?
						castList.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Operator_Stamp: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Date_Stamp: // DateTime?
						castList.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Time_Stamp: // TimeSpan?
						castList.Add(TimeSpan.Parse(value.ToString()));
						break;
					case SQLColumns.Row_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Row_Version: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Payroll_Time_Notes: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Employee_ID: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns.Employee_Name: // string
						castList.Add(Convert.ToString(value));
						break;
					case SQLColumns._AttachmentsCount: // int?
						castList.Add(Convert.ToInt32(value));
						break;
					default:
						castList.Add(value);
						break;
				}
			}
			return castList.ToArray();
		}

		#endregion
		#region Primary Key
		/// <summary>
		/// Represents a PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE primary key.
		/// </summary>
		public new class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey other)
				: base(other) { }
			public PrimaryKey(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
				: base(item) { }
			public PrimaryKey(System.Guid id)
				: base(id) { }
			public static implicit operator PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey(System.Guid id)
			{
				return new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey(id);
			}
			public static implicit operator System.Guid(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey(item._Id);
			}
		}
		#endregion

		#region PrimaryKeyContainer
		/// <summary>
		/// A SortedDictionary of PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE instances keyed on their primary id.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>
		{
			private bool _dirty;
			private System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> _deleted = new List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();
			public System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> ToList()
			{
				return this.Values.ToList();
			}
			public int? TotalCount { get; set; }
			public bool _Dirty
			{
				get
				{
					foreach(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item in this.Values)
					{
						if(item._Dirty)
							return true;
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}
			/// <summary>
			/// Enrolls all records in the given transaction.
			/// </summary>
			/// <param name="transaction">The transaction to use.</param>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey key, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				base.Add(new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey(item), item);
				_dirty = true;
			}
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}
			public new bool Remove(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(base[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		#endregion
		#region Enhanced List
		/// <summary>
		/// Provides a mechanism to return additional row count information.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> list = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>();

			public EnhancedList()
			{
			}

			public EnhancedList(System.Int32 capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> other)
			{
				list = other;
			}

			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				list.Add(item);
			}

			public void AddRange(System.Collections.Generic.IEnumerable<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> items)
			{
				list.AddRange(items);
			}

			public Int32 BinarySearch(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return list.BinarySearch(item);
			}

			public Int32 BinarySearch(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, System.Collections.Generic.IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public Int32 BinarySearch(Int32 index, Int32 count, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, System.Collections.Generic.IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get
				{
					return list.Capacity;
				}
				set
				{
					list.Capacity = value;
				}
			}

			public void Clear()
			{
				list.Clear();
			}

			public Boolean Contains(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE[] array, Int32 arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(Int32 index, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE[] array, Int32 arrayIndex, Int32 count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count
			{
				get
				{
					return list.Count;
				}
			}

			public Boolean Exists(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.Exists(match);
			}

			public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE Find(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.Find(match);
			}

			public System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> FindAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(Int32 startIndex, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(Int32 startIndex, Int32 count, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE FindLast(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(Int32 startIndex, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(Int32 startIndex, Int32 count, Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> action)
			{
				list.ForEach(action);
			}

			public System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> GetRange(Int32 index, Int32 count)
			{
				return list.GetRange(index, count);
			}

			public Int32 IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return list.IndexOf(item);
			}

			public Int32 IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, Int32 index)
			{
				return list.IndexOf(item, index);
			}

			public Int32 IndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, Int32 index, Int32 count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(Int32 index, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(Int32 index, System.Collections.Generic.IEnumerable<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> collection)
			{
				list.InsertRange(index, collection);
			}

			public Int32 LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return list.LastIndexOf(item);
			}

			public Int32 LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, Int32 index)
			{
				return list.LastIndexOf(item, index);
			}

			public Int32 LastIndexOf(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item, Int32 index, Int32 count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public Boolean Remove(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.RemoveAll(match);
			}

			public void RemoveAt(Int32 index)
			{
				list.RemoveAt(index);
			}

			public void RemoveRange(Int32 index, Int32 count)
			{
				list.RemoveRange(index, count);
			}

			public void Reverse()
			{
				list.Reverse();
			}

			public void Reverse(Int32 index, Int32 count)
			{
				list.Reverse(index, count);
			}

			public void Sort()
			{
				list.Sort();
			}

			public void Sort(Comparison<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(System.Collections.Generic.IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(Int32 index, Int32 count, System.Collections.Generic.IComparer<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public Boolean TrueForAll(Predicate<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE> match)
			{
				return list.TrueForAll(match);
			}

			/// <summary>
			/// Casts implicitly to System.Collections.Generic.List&lt;PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE&gt;.
			/// </summary>
			public static implicit operator System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE>(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// The total row count of the result from which this list was selected (if the query was constrained with a <see cref="Sage.SQL.OrderByTerms"/> that limited the number of rows returned).
			/// </summary>
			public long TotalRowCount { get; set;}
		}
		#endregion
		#region Column Enum Extraction
		/// <summary>
		/// The Columns within the ordered SQL table PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id,
			Payroll_Index,
			Field_Report_Index,
			Payroll_Date,
			Payroll_Pay_ID,
			Units_of_Work,
			Extra,
			Cost_Code,
			Category,
			App_of_Origin_Batch,
			Sent_to_Payroll,
			FR_PRT_UD_Txt,
			FR_PRT_UD_Dt,
			FR_PRT_UD_Chk,
			FR_PRT_UD_Num,
			Row_ID,
			Employee_Name,
		}

		/// <summary>
		/// The Columns within the SQL table PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Payroll_Index,
			Field_Report_Index,
			PR_Employee_ID,
			Payroll_Date,
			Payroll_Pay_ID,
			Units_of_Work,
			Extra,
			Cost_Code,
			Category,
			App_of_Origin_Batch,
			Sent_to_Payroll,
			FR_PRT_UD_Txt,
			FR_PRT_UD_Dt,
			FR_PRT_UD_Chk,
			FR_PRT_UD_Num,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
			Payroll_Time_Notes,
			Employee_ID,
			Employee_Name,
			_AttachmentsCount,
		}
		/// <summary>
		/// The Columns within the SQL table PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public class ColumnInformation
		{
			/// <summary>
			/// Gets the Column definition using the name of the column.
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			/// <param name="ignoreCase">Whether to ignore case when finding the name of the column.</param>
			/// <returns>Sage.SQL.Column</returns>
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			/// <summary>
			/// Gets the Column definition using the SQLColumns enumeration .
			/// </summary>
			/// <param name="column">The column.</param>
			/// <returns>Sage.SQL.Column</returns>
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Payroll_Index:
						return Payroll_Index;
					case SQLColumns.Field_Report_Index:
						return Field_Report_Index;
					case SQLColumns.PR_Employee_ID:
						return PR_Employee_ID;
					case SQLColumns.Payroll_Date:
						return Payroll_Date;
					case SQLColumns.Payroll_Pay_ID:
						return Payroll_Pay_ID;
					case SQLColumns.Units_of_Work:
						return Units_of_Work;
					case SQLColumns.Extra:
						return Extra;
					case SQLColumns.Cost_Code:
						return Cost_Code;
					case SQLColumns.Category:
						return Category;
					case SQLColumns.App_of_Origin_Batch:
						return App_of_Origin_Batch;
					case SQLColumns.Sent_to_Payroll:
						return Sent_to_Payroll;
					case SQLColumns.FR_PRT_UD_Txt:
						return FR_PRT_UD_Txt;
					case SQLColumns.FR_PRT_UD_Dt:
						return FR_PRT_UD_Dt;
					case SQLColumns.FR_PRT_UD_Chk:
						return FR_PRT_UD_Chk;
					case SQLColumns.FR_PRT_UD_Num:
						return FR_PRT_UD_Num;
					case SQLColumns.Operator_Stamp:
						return Operator_Stamp;
					case SQLColumns.Date_Stamp:
						return Date_Stamp;
					case SQLColumns.Time_Stamp:
						return Time_Stamp;
					case SQLColumns.Row_ID:
						return Row_ID;
					case SQLColumns.Row_Version:
						return Row_Version;
					case SQLColumns.Payroll_Time_Notes:
						return Payroll_Time_Notes;
					case SQLColumns.Employee_ID:
						return Employee_ID;
					case SQLColumns.Employee_Name:
						return Employee_Name;
					case SQLColumns._AttachmentsCount:
						return _AttachmentsCount;
				}
				throw new InvalidOperationException("Unknown SQL column Name");
			}


			/// <summary>
			/// Gets the Column definition using the IndexedSQLColumns enumeration.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <returns>Sage.SQL.Column</returns>
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Payroll_Index:
						return Payroll_Index;
					case IndexedSQLColumns.Field_Report_Index:
						return Field_Report_Index;
					case IndexedSQLColumns.Payroll_Date:
						return Payroll_Date;
					case IndexedSQLColumns.Payroll_Pay_ID:
						return Payroll_Pay_ID;
					case IndexedSQLColumns.Units_of_Work:
						return Units_of_Work;
					case IndexedSQLColumns.Extra:
						return Extra;
					case IndexedSQLColumns.Cost_Code:
						return Cost_Code;
					case IndexedSQLColumns.Category:
						return Category;
					case IndexedSQLColumns.App_of_Origin_Batch:
						return App_of_Origin_Batch;
					case IndexedSQLColumns.Sent_to_Payroll:
						return Sent_to_Payroll;
					case IndexedSQLColumns.FR_PRT_UD_Txt:
						return FR_PRT_UD_Txt;
					case IndexedSQLColumns.FR_PRT_UD_Dt:
						return FR_PRT_UD_Dt;
					case IndexedSQLColumns.FR_PRT_UD_Chk:
						return FR_PRT_UD_Chk;
					case IndexedSQLColumns.FR_PRT_UD_Num:
						return FR_PRT_UD_Num;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;
					case IndexedSQLColumns.Employee_Name:
						return Employee_Name;
				}
				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}

			/// <summary>
			/// _Id
			/// </summary>
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);

			/// <summary>
			/// _RowVersion
			/// </summary>
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);

			/// <summary>
			/// Payroll_Index
			/// </summary>
			public static readonly Sage.SQL.Column Payroll_Index = new Sage.SQL.Column("Payroll_Index", Sage.SQL.Datatype.Int, true);

			/// <summary>
			/// Field_Report_Index
			/// </summary>
			public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", Sage.SQL.Datatype.Int, true);

			/// <summary>
			/// PR_Employee_ID
			/// </summary>
			public static readonly Sage.SQL.Column PR_Employee_ID = new Sage.SQL.Column("PR_Employee_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15);

			/// <summary>
			/// Payroll_Date
			/// </summary>
			public static readonly Sage.SQL.Column Payroll_Date = new Sage.SQL.Column("Payroll_Date", Sage.SQL.Datatype.DateTime2, true);

			/// <summary>
			/// Payroll_Pay_ID
			/// </summary>
			public static readonly Sage.SQL.Column Payroll_Pay_ID = new Sage.SQL.Column("Payroll_Pay_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15);

			/// <summary>
			/// Units_of_Work
			/// </summary>
			public static readonly Sage.SQL.Column Units_of_Work = new Sage.SQL.Column("Units_of_Work", Sage.SQL.Datatype.Decimal, true);

			/// <summary>
			/// Extra
			/// </summary>
			public static readonly Sage.SQL.Column Extra = new Sage.SQL.Column("Extra", Sage.SQL.Datatype.NVarchar, true, 0, 15);

			/// <summary>
			/// Cost_Code
			/// </summary>
			public static readonly Sage.SQL.Column Cost_Code = new Sage.SQL.Column("Cost_Code", Sage.SQL.Datatype.NVarchar, true, 0, 17);

			/// <summary>
			/// Category
			/// </summary>
			public static readonly Sage.SQL.Column Category = new Sage.SQL.Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 8);

			/// <summary>
			/// App_of_Origin_Batch
			/// </summary>
			public static readonly Sage.SQL.Column App_of_Origin_Batch = new Sage.SQL.Column("App_of_Origin_Batch", Sage.SQL.Datatype.NVarchar, true, 0, 15);

			/// <summary>
			/// Sent_to_Payroll
			/// </summary>
			public static readonly Sage.SQL.Column Sent_to_Payroll = new Sage.SQL.Column("Sent_to_Payroll", Sage.SQL.Datatype.Bit, true);

			/// <summary>
			/// FR_PRT_UD_Txt
			/// </summary>
			public static readonly Sage.SQL.Column FR_PRT_UD_Txt = new Sage.SQL.Column("FR_PRT_UD_Txt", Sage.SQL.Datatype.NVarchar, true, 0, 105);

			/// <summary>
			/// FR_PRT_UD_Dt
			/// </summary>
			public static readonly Sage.SQL.Column FR_PRT_UD_Dt = new Sage.SQL.Column("FR_PRT_UD_Dt", Sage.SQL.Datatype.DateTime2, true);

			/// <summary>
			/// FR_PRT_UD_Chk
			/// </summary>
			public static readonly Sage.SQL.Column FR_PRT_UD_Chk = new Sage.SQL.Column("FR_PRT_UD_Chk", Sage.SQL.Datatype.Bit, true);

			/// <summary>
			/// FR_PRT_UD_Num
			/// </summary>
			public static readonly Sage.SQL.Column FR_PRT_UD_Num = new Sage.SQL.Column("FR_PRT_UD_Num", Sage.SQL.Datatype.Decimal, true);

			/// <summary>
			/// Operator_Stamp
			/// </summary>
			public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25);

			/// <summary>
			/// Date_Stamp
			/// </summary>
			public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", Sage.SQL.Datatype.DateTime2, true);

			/// <summary>
			/// Time_Stamp
			/// </summary>
			public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", Sage.SQL.Datatype.Time, true);

			/// <summary>
			/// Row_ID
			/// </summary>
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);

			/// <summary>
			/// Row_Version
			/// </summary>
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25);

			/// <summary>
			/// Payroll_Time_Notes
			/// </summary>
			public static readonly Sage.SQL.Column Payroll_Time_Notes = new Sage.SQL.Column("Payroll_Time_Notes", Sage.SQL.Datatype.NVarchar, true);

			/// <summary>
			/// Employee_ID
			/// </summary>
			public static readonly Sage.SQL.Column Employee_ID = new Sage.SQL.Column("Employee_ID", Sage.SQL.Datatype.NVarchar, true, 0, 15);

			/// <summary>
			/// Employee_Name
			/// </summary>
			public static readonly Sage.SQL.Column Employee_Name = new Sage.SQL.Column("Employee_Name", Sage.SQL.Datatype.NVarchar, true, 0, 40);

			/// <summary>
			/// _AttachmentsCount
			/// </summary>
			public static readonly Sage.SQL.Column _AttachmentsCount = new Sage.SQL.Column("_AttachmentsCount", Sage.SQL.Datatype.Int, true);
		}
		#endregion
		#region Where Terms
		/// <summary>
		/// Represents a WHERE clause term for PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}
		/// <summary>
		/// Represents a list of WHERE clause terms for PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public class WhereTerms : System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms> innerTerms = new System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms>();
			/// <summary>
			/// Construct a new instance of WhereTerms using the And dyadic operator joining separate where terms.
			/// </summary>
			public WhereTerms()
			{
			}
			/// <summary>
			/// Construct a new instance of WhereTerms using the provided dyadic operator (And or Or) joining separate where terms.
			/// </summary>
			/// <param name="dyadicOperator">The dyadic operator.</param>
			public WhereTerms(string dyadicOperator)
			{
				this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			/// <summary>
			/// Construct a new instance of WhereTerms using the provided dyadic operator (And or Or) joining separate where terms.
			/// </summary>
			/// <param name="dyadicOperator">The dyadic operator.</param>
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				this.dyadic = dyadicOperator;
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="columnName">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="columnName">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="columnName">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="caseSensitive">Whether the term is case sensitive.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="columnName">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="caseSensitive">Whether the term is case sensitive.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}



			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="column">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="column">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="column">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="caseSensitive">Whether the term is case sensitive.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Adds a term to the WHERE clause.
			/// </summary>
			/// <param name="column">The ordered column name to compare.</param>
			/// <param name="op">The comparison operator.</param>
			/// <param name="caseSensitive">Whether the term is case sensitive.</param>
			/// <param name="values">The comparison values.</param>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerm term = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerm(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			/// <summary>
			/// Adds an inner WhereTerms (a nested WHERE clause inside a set of parentheses).
			/// </summary>
			/// <param name="inner">The inner WhereTerms.</param>
			public void Add(PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Search columns, performing a 'contains' match with the given criteria.
			/// </summary>
			/// <param name="criteria">The criteria.</param>
			/// <param name="caseSensitive">Whether or not the criteria should be considered case sensitive.</param>
			/// <param name="columns">The ordered column names to be searched.</param>
			public void SearchColumns(string criteria, bool caseSensitive, params PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.IndexedSQLColumns[] columns)
			{
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms search = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
				{
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}

			/// <summary>
			/// Search columns, performing a 'contains' match with the given criteria.
			/// </summary>
			/// <param name="criteria">The criteria.</param>
			/// <param name="caseSensitive">Whether or not the criteria should be considered case sensitive.</param>
			/// <param name="columns">The columns to be searched.</param>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms search = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
				{
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}

			/// <summary>
			/// Searches all columns, performing a 'contains' match with the given criteria.
			/// </summary>
			/// <param name="criteria">The criteria.</param>
			/// <param name="caseSensitive">Whether or not the criteria should be considered case sensitive.</param>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms search = new PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in Enum.GetValues(typeof(IndexedSQLColumns))) // indexed only
				{
					search.Add((IndexedSQLColumns)column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			/// <summary>
			/// Returns the string representation of this WHERE clause.
			/// </summary>
			/// <returns>string</returns>
			public override string ToString()
			{
				if(this.Count == 0 && innerTerms.Count == 0)
					return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}

			/// <summary>
			/// Returns the string representation of this WHERE clause comparison terms, not including the WHERE clause's contextual keyword "WHERE".
			/// </summary>
			/// <returns>string</returns>
			public string CreateClause()
			{
				System.Collections.Generic.List<string> terms = new List<string>();
				foreach(var term in this)
				{
					terms.Add(term.ToString());
				}
				foreach (var innerTerm in innerTerms)
				{
					terms.Add(innerTerm.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			/// <summary>
			/// Binds parameters defined in the WHERE clause comparison terms.
			/// </summary>
			/// <param name="command">Sage.SQL.Command (should be the command that will be executed with the WHERE clause).</param>
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach(var term in this)
				{
					term.BindParameters(command);
				}

				foreach (var innerTern in innerTerms)
				{
					innerTern.BindParameters(command);
				}
			}

			/// <summary>
			/// Determines whether or not the WHERE clause produces a query that requires the @Now and @NowDate variables to be declared.
			/// </summary>
			/// <returns>bool</returns>
			public bool NeedsDateNow()
			{
				foreach(var term in this)
				{
					if(term.NeedsDateNowDeclaration())
						return true;
				}

				foreach (var innerTerm in innerTerms)
				{
					if (innerTerm.NeedsDateNow())
						return true;
				}
				return false;
			}
		}
		#endregion
		#region OrderBy Terms
		/// <summary>
		/// Represents an ORDER BY clause term for PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}

		/// <summary>
		/// Represents a list of ORDER BY clause terms for PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.
		/// </summary>
		public class OrderByTerms : System.Collections.Generic.List<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.OrderByTerm>
		{
			public OrderByTerms()
				: base()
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
			/// The starting row offset into the result given the sort defined by the ORDER BY clause (0-indexed).
			/// </summary>
			public int Skip { get; set; }

			/// <summary>
			/// The number of rows given the sort defined by the ORDER BY clause (0-indexed).
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// The total row count of the result from which this list was selected (ignores skip and take).
			/// </summary>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Adds a term to the ORDER BY clause.
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			/// <summary>
			/// Adds a term to the ORDER BY clause.
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Adds a term to the ORDER BY clause.
			/// </summary>
			/// <param name="column">Name of the column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Adds a term to the ORDER BY clause.
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Adds a term to the ORDER BY clause.
			/// </summary>
			/// <param name="column">Name of the column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Returns the string representation of the ORDER BY clause.
			/// </summary>
			/// <returns>string</returns>
			public override string ToString()
			{
				if(this.Count == 0)
					return string.Empty;

				string orderByClause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				if(this.Skip != 0 || this.Take != Int32.MaxValue)
				{
					orderByClause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return orderByClause;
			}
		}
		#endregion
		#region Sub Tables

		/// <summary>
		/// A table referenced by name.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{
			}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#endregion
		#region Metadata

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE¦UnitTest", "MP > Field Reports" };

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

using Sage;
using Sage.Threading;
using Sage.Threading.Tasks;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO : GuidRecord, IPOCOCommon
	{

        #region Public SQLColumn enum

		public enum IndexedSQLColumns
		{
			_Id,
			Wrk_Activity_Index,
			Field_Report_Index,
			Start_Date,
			End_Date,
			Description,
			Extra,
			Cost_Code,
			Category,
			Percent_Complete,
			Production_Units_in_Place,
			FR_WAP_UD_Txt,
			FR_WAP_UD_Dt,
			FR_WAP_UD_Chk,
			FR_WAP_UD_Num,
			Row_ID,
			Responsible_Contact_Name,
			Current_Percent_Complete,
			Current_Production_Units_In_Place,
			Production_UOM,
		}
		
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Wrk_Activity_Index,
			Field_Report_Index,
			Start_Date,
			End_Date,
			Description,
			Extra,
			Cost_Code,
			Category,
			Percent_Complete,
			Production_Units_in_Place,
			FR_WAP_UD_Txt,
			FR_WAP_UD_Dt,
			FR_WAP_UD_Chk,
			FR_WAP_UD_Num,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
			Responsible_Contact_Name,
			Current_Percent_Complete,
			Current_Production_Units_In_Place,
			Production_UOM,
			Work_Activities_Notes,
			_AttachmentsCount,
		}

        #endregion

        #region Public properties

		private static readonly string[] metaDataTaskPermissions = new [] { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦UnitTest", "MP > Field Reports" };

        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Wrk_Activity_Index", "Field_Report_Index", "Start_Date", "End_Date", "Description", "Extra", "Cost_Code", "Category", "Percent_Complete", "Production_Units_in_Place", "FR_WAP_UD_Txt", "FR_WAP_UD_Dt", "FR_WAP_UD_Chk", "FR_WAP_UD_Num", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version", "Responsible_Contact_Name", "Current_Percent_Complete", "Current_Production_Units_In_Place", "Production_UOM", "Work_Activities_Notes", "_AttachmentsCount" };

		#endregion

		#region Public members

		#region Public primary key type

		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKey other) : base(other) { }
			public PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		#endregion

		#region Public primary key container

		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKey, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>
		{
			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> ToList()
			{
				return this.Values.ToList<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();
			}

			public int? TotalCount { get; set; }

			private bool _dirty = false;
			private List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> _deleted = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();
			public bool _Dirty
			{
				get
				{
					foreach (PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item in this.Values)
					{
						if (item._Dirty)
							return true;
					}

					return _dirty;
				}

				set { _dirty = value; }
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKey key, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				base.Add(new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;

				base.Clear();
			}

			public new bool Remove(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;

				return base.Remove(key);
			}
		}

		#endregion

        #region Private fields

		private int? _Wrk_Activity_Index;
		private int? _Field_Report_Index;
		private DateTime? _Start_Date;
		private DateTime? _End_Date;
		private string _Description;
		private string _Extra;
		private string _Cost_Code;
		private string _Category;
		private decimal? _Percent_Complete;
		private decimal? _Production_Units_in_Place;
		private string _FR_WAP_UD_Txt;
		private DateTime? _FR_WAP_UD_Dt;
		private bool? _FR_WAP_UD_Chk;
		private decimal? _FR_WAP_UD_Num;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;
		private string _Responsible_Contact_Name;
		private decimal? _Current_Percent_Complete;
		private decimal? _Current_Production_Units_In_Place;
		private string _Production_UOM;
		private string _Work_Activities_Notes;
		private int? __AttachmentsCount;

        #endregion

        #region Public properties

		[Newtonsoft.Json.JsonIgnore]
		public int? Wrk_Activity_Index 
		{
			get
			{
				return _Wrk_Activity_Index;
			}

			set
			{
				_Wrk_Activity_Index = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public int? WrkActivityIndex 
		{
			get
			{
				return Wrk_Activity_Index;
			}

			set
			{
				Wrk_Activity_Index = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public int? Field_Report_Index 
		{
			get
			{
				return _Field_Report_Index;
			}

			set
			{
				_Field_Report_Index = value;
				_Modified = System.DateTime.UtcNow;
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

		[Newtonsoft.Json.JsonIgnore]
		public DateTime? Start_Date 
		{
			get
			{
				return _Start_Date;
			}

			set
			{
				_Start_Date = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public DateTime? StartDate 
		{
			get
			{
				return Start_Date;
			}

			set
			{
				Start_Date = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public DateTime? End_Date 
		{
			get
			{
				return _End_Date;
			}

			set
			{
				_End_Date = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public DateTime? EndDate 
		{
			get
			{
				return End_Date;
			}

			set
			{
				End_Date = value;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}

			set
			{
				if(value != null && value.Length > 55)
					throw new System.ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Description.Length cannot be greater than 55.");

				_Description = value;
				_Modified = System.DateTime.UtcNow;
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
					throw new System.ArgumentOutOfRangeException("Extra", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Extra.Length cannot be greater than 15.");

				_Extra = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Cost_Code
		{
			get
			{
				return _Cost_Code;
			}

			set
			{
				if(value != null && value.Length > 17)
					throw new System.ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Cost_Code.Length cannot be greater than 17.");

				_Cost_Code = value;
				_Modified = System.DateTime.UtcNow;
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
					throw new System.ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Category.Length cannot be greater than 8.");

				_Category = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Percent_Complete 
		{
			get
			{
				return _Percent_Complete;
			}

			set
			{
				_Percent_Complete = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public decimal? PercentComplete 
		{
			get
			{
				return Percent_Complete;
			}

			set
			{
				Percent_Complete = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Production_Units_in_Place 
		{
			get
			{
				return _Production_Units_in_Place;
			}

			set
			{
				_Production_Units_in_Place = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public decimal? ProductionUnitsinPlace 
		{
			get
			{
				return Production_Units_in_Place;
			}

			set
			{
				Production_Units_in_Place = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string FR_WAP_UD_Txt
		{
			get
			{
				return _FR_WAP_UD_Txt;
			}

			set
			{
				if(value != null && value.Length > 105)
					throw new System.ArgumentOutOfRangeException("FR_WAP_UD_Txt", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.FR_WAP_UD_Txt.Length cannot be greater than 105.");

				_FR_WAP_UD_Txt = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string FRWAPUDTxt
		{
			get
			{
				return FR_WAP_UD_Txt;
			}

			set
			{
				FR_WAP_UD_Txt = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public DateTime? FR_WAP_UD_Dt 
		{
			get
			{
				return _FR_WAP_UD_Dt;
			}

			set
			{
				_FR_WAP_UD_Dt = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public DateTime? FRWAPUDDt 
		{
			get
			{
				return FR_WAP_UD_Dt;
			}

			set
			{
				FR_WAP_UD_Dt = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public bool? FR_WAP_UD_Chk 
		{
			get
			{
				return _FR_WAP_UD_Chk;
			}

			set
			{
				_FR_WAP_UD_Chk = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public bool? FRWAPUDChk 
		{
			get
			{
				return FR_WAP_UD_Chk;
			}

			set
			{
				FR_WAP_UD_Chk = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public decimal? FR_WAP_UD_Num 
		{
			get
			{
				return _FR_WAP_UD_Num;
			}

			set
			{
				_FR_WAP_UD_Num = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public decimal? FRWAPUDNum 
		{
			get
			{
				return FR_WAP_UD_Num;
			}

			set
			{
				FR_WAP_UD_Num = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}

			set
			{
				if(value != null && value.Length > 25)
					throw new System.ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Operator_Stamp.Length cannot be greater than 25.");

				_Operator_Stamp = value;
				_Modified = System.DateTime.UtcNow;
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

		[Newtonsoft.Json.JsonIgnore]
		public DateTime? Date_Stamp 
		{
			get
			{
				return _Date_Stamp;
			}

			set
			{
				_Date_Stamp = value;
				_Modified = System.DateTime.UtcNow;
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

		[Newtonsoft.Json.JsonIgnore]
		public TimeSpan? Time_Stamp 
		{
			get
			{
				return _Time_Stamp;
			}

			set
			{
				_Time_Stamp = value;
				_Modified = System.DateTime.UtcNow;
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
					throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Row_ID.Length cannot be greater than 41.");

				_Row_ID = value;
				_Modified = System.DateTime.UtcNow;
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
					throw new System.ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Row_Version.Length cannot be greater than 25.");

				_Row_Version = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Responsible_Contact_Name
		{
			get
			{
				return _Responsible_Contact_Name;
			}

			set
			{
				if(value != null && value.Length > 69)
					throw new System.ArgumentOutOfRangeException("Responsible_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Responsible_Contact_Name.Length cannot be greater than 69.");

				_Responsible_Contact_Name = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string ResponsibleContactName
		{
			get
			{
				return Responsible_Contact_Name;
			}

			set
			{
				Responsible_Contact_Name = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Current_Percent_Complete 
		{
			get
			{
				return _Current_Percent_Complete;
			}

			set
			{
				_Current_Percent_Complete = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public decimal? CurrentPercentComplete 
		{
			get
			{
				return Current_Percent_Complete;
			}

			set
			{
				Current_Percent_Complete = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public decimal? Current_Production_Units_In_Place 
		{
			get
			{
				return _Current_Production_Units_In_Place;
			}

			set
			{
				_Current_Production_Units_In_Place = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public decimal? CurrentProductionUnitsInPlace 
		{
			get
			{
				return Current_Production_Units_In_Place;
			}

			set
			{
				Current_Production_Units_In_Place = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Production_UOM
		{
			get
			{
				return _Production_UOM;
			}

			set
			{
				if(value != null && value.Length > 11)
					throw new System.ArgumentOutOfRangeException("Production_UOM", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Production_UOM.Length cannot be greater than 11.");

				_Production_UOM = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string ProductionUOM
		{
			get
			{
				return Production_UOM;
			}

			set
			{
				Production_UOM = value;
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		public string Work_Activities_Notes
		{
			get
			{
				return _Work_Activities_Notes;
			}

			set
			{
				_Work_Activities_Notes = value;
				_Modified = System.DateTime.UtcNow;
			}
		}

		public string WAPNotes
		{
			get
			{
				return Work_Activities_Notes;
			}

			set
			{
				Work_Activities_Notes = value;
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
				_Modified = System.DateTime.UtcNow;
			}
		}
        #endregion

        #region Public static 'select' methods

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦S]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			records._Dirty = false;
			return records;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦S]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Wrk_Activity_Index(Transaction transaction, int? Wrk_Activity_Index, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Wrk_Activity_Index", Wrk_Activity_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Wrk_Activity_Index]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Start_Date(Transaction transaction, DateTime? Start_Date, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Start_Date", Start_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Start_Date]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_End_Date(Transaction transaction, DateTime? End_Date, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("End_Date", End_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦End_Date]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Description]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Extra]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Category]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Percent_Complete(Transaction transaction, decimal? Percent_Complete, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Percent_Complete", Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Percent_Complete]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Production_Units_in_Place(Transaction transaction, decimal? Production_Units_in_Place, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_Units_in_Place", Production_Units_in_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Production_Units_in_Place]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_FR_WAP_UD_Txt(Transaction transaction, string FR_WAP_UD_Txt, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Txt", FR_WAP_UD_Txt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Txt]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_FR_WAP_UD_Dt(Transaction transaction, DateTime? FR_WAP_UD_Dt, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Dt", FR_WAP_UD_Dt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Dt]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_FR_WAP_UD_Chk(Transaction transaction, bool? FR_WAP_UD_Chk, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Chk", FR_WAP_UD_Chk);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Chk]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_FR_WAP_UD_Num(Transaction transaction, decimal? FR_WAP_UD_Num, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Num", FR_WAP_UD_Num);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Num]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Responsible_Contact_Name(Transaction transaction, string Responsible_Contact_Name, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Responsible_Contact_Name", Responsible_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Responsible_Contact_Name]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Current_Percent_Complete(Transaction transaction, decimal? Current_Percent_Complete, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Percent_Complete", Current_Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Current_Percent_Complete]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Current_Production_Units_In_Place(Transaction transaction, decimal? Current_Production_Units_In_Place, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Production_Units_In_Place", Current_Production_Units_In_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Current_Production_Units_In_Place]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.PrimaryKeyContainer Select_By_Production_UOM(Transaction transaction, string Production_UOM, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_UOM", Production_UOM);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Production_UOM]"))
				{
					if (reader.HasRows)
						Read(reader, records);
				}
			}

			return records;
		}

		public static PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Field_Report_Index(Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Wrk_Activity_Index(Transaction transaction, int? Wrk_Activity_Index, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Wrk_Activity_Index", Wrk_Activity_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Wrk_Activity_Index]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Start_Date(Transaction transaction, DateTime? Start_Date, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Start_Date", Start_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Start_Date]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_End_Date(Transaction transaction, DateTime? End_Date, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("End_Date", End_Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦End_Date]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Description(Transaction transaction, string Description, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Description]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Extra(Transaction transaction, string Extra, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Extra", Extra);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Extra]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Cost_Code", Cost_Code);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Cost_Code]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Category", Category);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Category]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Percent_Complete(Transaction transaction, decimal? Percent_Complete, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Percent_Complete", Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Percent_Complete]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Production_Units_in_Place(Transaction transaction, decimal? Production_Units_in_Place, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_Units_in_Place", Production_Units_in_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Production_Units_in_Place]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_FR_WAP_UD_Txt(Transaction transaction, string FR_WAP_UD_Txt, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Txt", FR_WAP_UD_Txt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Txt]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_FR_WAP_UD_Dt(Transaction transaction, DateTime? FR_WAP_UD_Dt, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Dt", FR_WAP_UD_Dt);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Dt]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_FR_WAP_UD_Chk(Transaction transaction, bool? FR_WAP_UD_Chk, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Chk", FR_WAP_UD_Chk);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Chk]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_FR_WAP_UD_Num(Transaction transaction, decimal? FR_WAP_UD_Num, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("FR_WAP_UD_Num", FR_WAP_UD_Num);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦FR_WAP_UD_Num]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Responsible_Contact_Name(Transaction transaction, string Responsible_Contact_Name, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Responsible_Contact_Name", Responsible_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Responsible_Contact_Name]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Current_Percent_Complete(Transaction transaction, decimal? Current_Percent_Complete, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Percent_Complete", Current_Percent_Complete);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Current_Percent_Complete]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Current_Production_Units_In_Place(Transaction transaction, decimal? Current_Production_Units_In_Place, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current_Production_Units_In_Place", Current_Production_Units_In_Place);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Current_Production_Units_In_Place]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_By_Production_UOM(Transaction transaction, string Production_UOM, int skip = 0, int take = int.MaxValue)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Production_UOM", Production_UOM);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦Production_UOM]"))
				{
					if (reader.HasRows)
						Read(reader, list);
				}
			}

			return list;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer records = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				const string totalCountTemplate =
@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0};";

				bool needsTotalCount = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);

				whereTerms.BindParameters(command);
				
				string dateNowDeclare = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountSql = string.Empty;

				if (needsTotalCount)
					totalCountSql = string.Format(totalCountTemplate, whereTerms);

				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, totalCountSql);

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (needsTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
							Read(reader, records);
					}
					else if (reader.HasRows)
						Read(reader, records);

					// Tally the record count in program because a second result set probably does not exist
					if (!needsTotalCount)
						orderBy.TotalRowCount = records.Count;
				}
			}

			return records;
		}

		public static List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}

				const string totalCountTemplate =
@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0};";

				bool needsTotalCount = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);

				whereTerms.BindParameters(command);

				string dateNowDeclare = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountSql = string.Empty;

				if (needsTotalCount)
					totalCountSql = string.Format(totalCountTemplate, whereTerms);

				string sql = string.Format(
@"{2}
{3}
DECLARE @_Ids [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0} {1};
EXEC [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, totalCountSql);

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (needsTotalCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}

						if (reader.NextResult() && reader.HasRows)
							Read(reader, list);
					}
					else if (reader.HasRows)
						Read(reader, list);

					// Tally the record count in program because a second result set probably does not exist
					if (!needsTotalCount)
						orderBy.TotalRowCount = list.Count;
				}
			}

			return list;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
		    System.Text.RegularExpressions.Regex words = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
		    var matches = words.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            WhereTerms checkboxes = new WhereTerms(DyadicOperator.Or);

			foreach (IndexedSQLColumns column in searchColumns)
			{
			    WhereTerms fulltext = new WhereTerms(DyadicOperator.And);
                foreach (var match in matches.Where(x => !String.IsNullOrEmpty(x)))
                {
                    fulltext.Add(column, ComparisonOperator.Contains, match);
                }

				checkboxes.Add(fulltext);
			}

			WhereTerms results = new WhereTerms(DyadicOperator.And);

			if (whereTerms != null && whereTerms.ToString().Length > 0)
				results.Add(whereTerms);

			if (searchColumns.Count > 0 && matches.Any(x => !String.IsNullOrEmpty(x)))
				results.Add(checkboxes);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, results, orderBy);
		}

		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				string sql = string.Format(
				@"SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				string sql = string.Format(
	@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);

				return (bool)command.ExecuteScalar(sql);
			}
		}

		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "WrkActivityIndex":
					return "Wrk_Activity_Index";
				case "FieldReportIndex":
					return "Field_Report_Index";
				case "StartDate":
					return "Start_Date";
				case "EndDate":
					return "End_Date";
				case "CostCode":
					return "Cost_Code";
				case "PercentComplete":
					return "Percent_Complete";
				case "ProductionUnitsinPlace":
					return "Production_Units_in_Place";
				case "FRWAPUDTxt":
					return "FR_WAP_UD_Txt";
				case "FRWAPUDDt":
					return "FR_WAP_UD_Dt";
				case "FRWAPUDChk":
					return "FR_WAP_UD_Chk";
				case "FRWAPUDNum":
					return "FR_WAP_UD_Num";
				case "OperatorStamp":
					return "Operator_Stamp";
				case "DateStamp":
					return "Date_Stamp";
				case "TimeStamp":
					return "Time_Stamp";
				case "ResponsibleContactName":
					return "Responsible_Contact_Name";
				case "CurrentPercentComplete":
					return "Current_Percent_Complete";
				case "CurrentProductionUnitsInPlace":
					return "Current_Production_Units_In_Place";
				case "ProductionUOM":
					return "Production_UOM";
				case "WAPNotes":
					return "Work_Activities_Notes";
				default:
					return mobilePropertyName;
			}
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			switch (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName))
			{
				case "Row_ID":
				case "Field_Report_Index":
				case "Wrk_Activity_Index":
				case "Start_Date":
				case "End_Date":
				case "Description":
				case "Extra":
				case "Cost_Code":
				case "Category":
				case "Percent_Complete":
				case "Production_Units_in_Place":
				case "FR_WAP_UD_Txt":
				case "FR_WAP_UD_Dt":
				case "FR_WAP_UD_Chk":
				case "FR_WAP_UD_Num":
				case "Responsible_Contact_Name":
				case "Current_Percent_Complete":
				case "Current_Production_Units_In_Place":
				case "Production_UOM":
					return true;
				default:
					return false;
			}
		}

		#endregion

		#region Enhanced list class

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> list = new List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> other)
			{
				list = other;
			}

			public void Add(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count { get { return list.Count; } }

			public bool Exists(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.Exists(match);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO Find(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.Find(match);
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> FindAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO FindLast(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> action)
			{
				list.ForEach(action);
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.RemoveAll(match);
			}

			public void RemoveAt(int index)
			{
				list.RemoveAt(index);
			}

			public void RemoveRange(int index, int count)
			{
				list.RemoveRange(index, count);
			}

			public void Reverse()
			{
				list.Reverse();
			}

			public void Reverse(int index, int count)
			{
				list.Reverse(index, count);
			}

			public void Sort()
			{
				list.Sort();
			}

			public void Sort(Comparison<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}

		#endregion

		#region Column information class

		public class ColumnInformation
		{
			public readonly static Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
			public readonly static Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
			public readonly static Column Wrk_Activity_Index = new Column("Wrk_Activity_Index", Datatype.Int, true);
			public readonly static Column Field_Report_Index = new Column("Field_Report_Index", Datatype.Int, true);
			public readonly static Column Start_Date = new Column("Start_Date", Datatype.DateTime2, true);
			public readonly static Column End_Date = new Column("End_Date", Datatype.DateTime2, true);
			public readonly static Column Description = new Column("Description", Datatype.NVarchar, true, 0, 55);
			public readonly static Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15);
			public readonly static Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
			public readonly static Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8);
			public readonly static Column Percent_Complete = new Column("Percent_Complete", Datatype.Decimal, true);
			public readonly static Column Production_Units_in_Place = new Column("Production_Units_in_Place", Datatype.Decimal, true);
			public readonly static Column FR_WAP_UD_Txt = new Column("FR_WAP_UD_Txt", Datatype.NVarchar, true, 0, 105);
			public readonly static Column FR_WAP_UD_Dt = new Column("FR_WAP_UD_Dt", Datatype.DateTime2, true);
			public readonly static Column FR_WAP_UD_Chk = new Column("FR_WAP_UD_Chk", Datatype.Bit, true);
			public readonly static Column FR_WAP_UD_Num = new Column("FR_WAP_UD_Num", Datatype.Decimal, true);
			public readonly static Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
			public readonly static Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
			public readonly static Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
			public readonly static Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
			public readonly static Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
			public readonly static Column Responsible_Contact_Name = new Column("Responsible_Contact_Name", Datatype.NVarchar, true, 0, 69);
			public readonly static Column Current_Percent_Complete = new Column("Current_Percent_Complete", Datatype.Decimal, true);
			public readonly static Column Current_Production_Units_In_Place = new Column("Current_Production_Units_In_Place", Datatype.Decimal, true);
			public readonly static Column Production_UOM = new Column("Production_UOM", Datatype.NVarchar, true, 0, 11);
			public readonly static Column Work_Activities_Notes = new Column("Work_Activities_Notes", Datatype.NVarchar, true);
			public readonly static Column _AttachmentsCount = new Column("_AttachmentsCount", Datatype.Int, true);

			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Wrk_Activity_Index:
						return Wrk_Activity_Index;
					case SQLColumns.Field_Report_Index:
						return Field_Report_Index;
					case SQLColumns.Start_Date:
						return Start_Date;
					case SQLColumns.End_Date:
						return End_Date;
					case SQLColumns.Description:
						return Description;
					case SQLColumns.Extra:
						return Extra;
					case SQLColumns.Cost_Code:
						return Cost_Code;
					case SQLColumns.Category:
						return Category;
					case SQLColumns.Percent_Complete:
						return Percent_Complete;
					case SQLColumns.Production_Units_in_Place:
						return Production_Units_in_Place;
					case SQLColumns.FR_WAP_UD_Txt:
						return FR_WAP_UD_Txt;
					case SQLColumns.FR_WAP_UD_Dt:
						return FR_WAP_UD_Dt;
					case SQLColumns.FR_WAP_UD_Chk:
						return FR_WAP_UD_Chk;
					case SQLColumns.FR_WAP_UD_Num:
						return FR_WAP_UD_Num;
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
					case SQLColumns.Responsible_Contact_Name:
						return Responsible_Contact_Name;
					case SQLColumns.Current_Percent_Complete:
						return Current_Percent_Complete;
					case SQLColumns.Current_Production_Units_In_Place:
						return Current_Production_Units_In_Place;
					case SQLColumns.Production_UOM:
						return Production_UOM;
					case SQLColumns.Work_Activities_Notes:
						return Work_Activities_Notes;
					case SQLColumns._AttachmentsCount:
						return _AttachmentsCount;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Wrk_Activity_Index:
						return Wrk_Activity_Index;
					case IndexedSQLColumns.Field_Report_Index:
						return Field_Report_Index;
					case IndexedSQLColumns.Start_Date:
						return Start_Date;
					case IndexedSQLColumns.End_Date:
						return End_Date;
					case IndexedSQLColumns.Description:
						return Description;
					case IndexedSQLColumns.Extra:
						return Extra;
					case IndexedSQLColumns.Cost_Code:
						return Cost_Code;
					case IndexedSQLColumns.Category:
						return Category;
					case IndexedSQLColumns.Percent_Complete:
						return Percent_Complete;
					case IndexedSQLColumns.Production_Units_in_Place:
						return Production_Units_in_Place;
					case IndexedSQLColumns.FR_WAP_UD_Txt:
						return FR_WAP_UD_Txt;
					case IndexedSQLColumns.FR_WAP_UD_Dt:
						return FR_WAP_UD_Dt;
					case IndexedSQLColumns.FR_WAP_UD_Chk:
						return FR_WAP_UD_Chk;
					case IndexedSQLColumns.FR_WAP_UD_Num:
						return FR_WAP_UD_Num;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;
					case IndexedSQLColumns.Responsible_Contact_Name:
						return Responsible_Contact_Name;
					case IndexedSQLColumns.Current_Percent_Complete:
						return Current_Percent_Complete;
					case IndexedSQLColumns.Current_Production_Units_In_Place:
						return Current_Production_Units_In_Place;
					case IndexedSQLColumns.Production_UOM:
						return Production_UOM;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		#endregion

		#region Where term class

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString() , op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}

			public WhereTerm(SQL.Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{ }
		}

        #endregion

        #region Where terms class

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms()
			{ }

			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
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
				var item = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				item.CaseSensitive = caseSensitive;
				base.Add(item);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var searchCriteria = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in columns)
				{
					searchCriteria.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchCriteria);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var searchCriteria = new WhereTerms(DyadicOperator.Or);

				foreach (string column in columns)
				{
					searchCriteria.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				this.Add(searchCriteria);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var searchCriteria = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchCriteria.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(searchCriteria);
			}

			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				List<string> statements = new List<string>();

				foreach (WhereTerm item in this)
				{
					statements.Add(item.ToString());
				}

				foreach (WhereTerms terms in innerTerms)
				{
					statements.Add(terms.CreateClause());
				}

				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), statements));
			}

			public void BindParameters(Command command)
			{
				foreach (WhereTerm item in this)
				{
					item.BindParameters(command);
				}

				foreach (WhereTerms terms in innerTerms)
				{
					terms.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (var item in this)
				{
					if (item.NeedsDateNowDeclaration())
						return true;
				}

				foreach (var item in innerTerms)
				{
					if (item.NeedsDateNow())
						return true;
				}

				return false;
			}

		}

        #endregion

        #region Order by term class

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{
			}
		}

        #endregion

        #region Order by terms class

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = Int32.MaxValue;
				TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				base.Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (this.Count == 0)
					return string.Empty;

				string result = string.Format("ORDER BY {0}", string.Join(", ", this));

				if (this.Skip != 0 || this.Take != Int32.MaxValue)
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);

				return result;
			}
		}

        #endregion

        #region SubTable class

		public class SubTable : Table
		{
			public SubTable(string name) : base(name)
			{	}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion

        #region Cast columns

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> cast = new List<object>(values.Length);

			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Wrk_Activity_Index:
						cast.Add(Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Field_Report_Index:
						cast.Add(Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Start_Date:
						cast.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.End_Date:
						cast.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.Description:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Extra:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Cost_Code:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Category:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Percent_Complete:
						cast.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Production_Units_in_Place:
						cast.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.FR_WAP_UD_Txt:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.FR_WAP_UD_Dt:
						cast.Add(Convert.ToDateTime(value));
						break;
					case IndexedSQLColumns.FR_WAP_UD_Chk:
						cast.Add(Convert.ToBoolean(value));
						break;
					case IndexedSQLColumns.FR_WAP_UD_Num:
						cast.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Row_ID:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Responsible_Contact_Name:
						cast.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Current_Percent_Complete:
						cast.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Current_Production_Units_In_Place:
						cast.Add(Convert.ToDecimal(value));
						break;
					case IndexedSQLColumns.Production_UOM:
						cast.Add(Convert.ToString(value));
						break;
					default:
						cast.Add(value);
						break;
				}
			}

			return cast.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> cast = new List<object>(values.Length);

			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						cast.Add(System.Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Wrk_Activity_Index:
						cast.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.Field_Report_Index:
						cast.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.Start_Date:
						cast.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.End_Date:
						cast.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Description:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Extra:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Cost_Code:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Category:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Percent_Complete:
						cast.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Production_Units_in_Place:
						cast.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.FR_WAP_UD_Txt:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.FR_WAP_UD_Dt:
						cast.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.FR_WAP_UD_Chk:
						cast.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.FR_WAP_UD_Num:
						cast.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Operator_Stamp:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Date_Stamp:
						cast.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Time_Stamp:
						cast.Add(System.TimeSpan.Parse(value.ToString()));
						break;
					case SQLColumns.Row_ID:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Row_Version:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Responsible_Contact_Name:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Current_Percent_Complete:
						cast.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Current_Production_Units_In_Place:
						cast.Add(Convert.ToDecimal(value));
						break;
					case SQLColumns.Production_UOM:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns.Work_Activities_Notes:
						cast.Add(Convert.ToString(value));
						break;
					case SQLColumns._AttachmentsCount:
						cast.Add(Convert.ToInt32(value));
						break;
					default:
						cast.Add(value);
						break;
				}
			}

			return cast.ToArray();
		}

		#endregion

        #region Read objects from a result set

		public static void Read(Reader reader, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item, ref int columnIndex)
		{
            #region read record properties

			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            if(!reader.IsDBNull(columnIndex))
                item.Wrk_Activity_Index = reader.GetInt32(columnIndex);
            else
                item.Wrk_Activity_Index = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Field_Report_Index = reader.GetInt32(columnIndex);
            else
                item.Field_Report_Index = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Start_Date = reader.GetDateTime(columnIndex);
            else
                item.Start_Date = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.End_Date = reader.GetDateTime(columnIndex);
            else
                item.End_Date = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Description = reader.GetString(columnIndex);
            else
                item.Description = null;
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
                item.Percent_Complete = reader.GetDecimal(columnIndex);
            else
                item.Percent_Complete = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Production_Units_in_Place = reader.GetDecimal(columnIndex);
            else
                item.Production_Units_in_Place = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.FR_WAP_UD_Txt = reader.GetString(columnIndex);
            else
                item.FR_WAP_UD_Txt = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.FR_WAP_UD_Dt = reader.GetDateTime(columnIndex);
            else
                item.FR_WAP_UD_Dt = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.FR_WAP_UD_Chk = reader.GetBoolean(columnIndex);
            else
                item.FR_WAP_UD_Chk = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.FR_WAP_UD_Num = reader.GetDecimal(columnIndex);
            else
                item.FR_WAP_UD_Num = null;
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
                item.Responsible_Contact_Name = reader.GetString(columnIndex);
            else
                item.Responsible_Contact_Name = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Current_Percent_Complete = reader.GetDecimal(columnIndex);
            else
                item.Current_Percent_Complete = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Current_Production_Units_In_Place = reader.GetDecimal(columnIndex);
            else
                item.Current_Production_Units_In_Place = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Production_UOM = reader.GetString(columnIndex);
            else
                item.Production_UOM = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item.Work_Activities_Notes = reader.GetString(columnIndex);
            else
                item.Work_Activities_Notes = null;
            columnIndex++;

            if(!reader.IsDBNull(columnIndex))
                item._AttachmentsCount = reader.GetInt32(columnIndex);
            else
                item._AttachmentsCount = null;
            columnIndex++;

			#endregion
    		
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}

			result._Dirty = false;
		}

		public static void Read(Reader reader, List<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO item = new PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		#endregion

		#endregion

	}
}

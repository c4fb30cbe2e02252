using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Sage.ExtensionMethods;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PJD_DOCUMENT__DRAWING_Thin :  Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private decimal? _Drawing_Index;
		private decimal? _Job_Index;
		private string _Discipline;
		private string _Number;
		private string _Draw_Revision;
		private string _Sketch;
		private DateTime? _Date;
		private string _Drawing_Title;
		private bool? _Current;
		private string _Comments;
		private string _Row_ID;
		private string _Row_Version;

		#region Table SQL Information

		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id", 
			"_RowVersion", 
			"Drawing_Index", 
			"Job_Index", 
			"Discipline", 
			"Number", 
			"Draw_Revision", 
			"Sketch", 
			"Date", 
			"Drawing_Title", 
			"Current", 
			"Comments", 
			"Row_ID", 
			"Row_Version"
		};

		public enum SQLColumns
		{
			_Id, 
			_RowVersion, 
			Drawing_Index, 
			Job_Index, 
			Discipline, 
			Number, 
			Draw_Revision, 
			Sketch, 
			Date, 
			Drawing_Title, 
			Current, 
			Comments, 
			Row_ID, 
			Row_Version
		}

		public enum IndexedSQLColumns
		{
			_Id, 
			Drawing_Index, 
			Job_Index, 
			Discipline, 
			Number, 
			Draw_Revision, 
			Sketch, 
			Date, 
			Drawing_Title, 
			Current, 
			Comments, 
			Row_ID
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if(mobilePropertyName == "DrawingIndex")    return "Drawing_Index";
			if(mobilePropertyName == "JobIndex")    return "Job_Index";
			if(mobilePropertyName == "DrawRevision")    return "Draw_Revision";
			if(mobilePropertyName == "DrawingTitle")    return "Drawing_Title";
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (sqlColumnName == "Row_ID")    return true;
			if (sqlColumnName == "Drawing_Index")    return true;
			if (sqlColumnName == "Job_Index")    return true;
			if (sqlColumnName == "Discipline")    return true;
			if (sqlColumnName == "Number")    return true;
			if (sqlColumnName == "Draw_Revision")    return true;
			if (sqlColumnName == "Sketch")    return true;
			if (sqlColumnName == "Date")    return true;
			if (sqlColumnName == "Drawing_Title")    return true;
			if (sqlColumnName == "Current")    return true;
			if (sqlColumnName == "Comments")    return true;
			return false;
		}

		#endregion

		static readonly string[] metaDataTaskPermissions = { "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin¦UnitTest", "MP > RFIs" };
		
		[JsonIgnore()]
		public decimal? Drawing_Index { get { return _Drawing_Index; } set { _Drawing_Index = value; _Modified = DateTime.UtcNow; } }
		public decimal? DrawingIndex { get { return Drawing_Index; } set { Drawing_Index = value; } }
		[JsonIgnore()]
		public decimal? Job_Index { get { return _Job_Index; } set { _Job_Index = value; _Modified = DateTime.UtcNow; } }
		public decimal? JobIndex { get { return Job_Index; } set { Job_Index = value; } }
		public string Discipline
		{
			get { return _Discipline; }
			set
			{
				if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Discipline", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Discipline.Length cannot be greater than 25.");
				
				_Discipline = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Number
		{
			get { return _Number; }
			set
			{
				if (value != null && value.Length > 17) throw new ArgumentOutOfRangeException("Number", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Number.Length cannot be greater than 17.");
				
				_Number = value;
				_Modified = DateTime.UtcNow;
			}
		}

		[JsonIgnore()]
		public string Draw_Revision
		{
			get { return _Draw_Revision; }
			set
			{
				if (value != null && value.Length > 13) throw new ArgumentOutOfRangeException("Draw_Revision", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Draw_Revision.Length cannot be greater than 13.");
				
				_Draw_Revision = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DrawRevision { get { return Draw_Revision; } set { Draw_Revision = value; } }

		public string Sketch
		{
			get { return _Sketch; }
			set
			{
				if (value != null && value.Length > 15) throw new ArgumentOutOfRangeException("Sketch", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Sketch.Length cannot be greater than 15.");
				
				_Sketch = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public DateTime? Date { get { return _Date; } set { _Date = value; _Modified = DateTime.UtcNow; } }
		[JsonIgnore()]
		public string Drawing_Title
		{
			get { return _Drawing_Title; }
			set
			{
				if (value != null && value.Length > 105) throw new ArgumentOutOfRangeException("Drawing_Title", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Drawing_Title.Length cannot be greater than 105.");
				
				_Drawing_Title = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DrawingTitle { get { return Drawing_Title; } set { Drawing_Title = value; } }

		public bool? Current { get { return _Current; } set { _Current = value; _Modified = DateTime.UtcNow; } }
		public string Comments
		{
			get { return _Comments; }
			set
			{
				if (value != null && value.Length > 1005) throw new ArgumentOutOfRangeException("Comments", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Comments.Length cannot be greater than 1005.");
				
				_Comments = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_ID
		{
			get { return _Row_ID; }
			set
			{
				if (value != null && value.Length > 41) throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Row_ID.Length cannot be greater than 41.");
				
				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get { return _Row_Version; }
			set
			{
				if (value != null && value.Length > 25) throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJD_DOCUMENT__DRAWING_Thin.Row_Version.Length cannot be greater than 25.");
				
				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}

		#region Primary Key

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJD_DOCUMENT__DRAWING_Thin.PrimaryKey other) : base(other)
			{}

			public PrimaryKey(PJD_DOCUMENT__DRAWING_Thin item) : base(item)
			{}

			public PrimaryKey(Guid id) : base(id)
			{}

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PJD_DOCUMENT__DRAWING_Thin.PrimaryKey, PJD_DOCUMENT__DRAWING_Thin>
		{
			private bool _dirty = false;
			private List<PJD_DOCUMENT__DRAWING_Thin> _deleted = new List<PJD_DOCUMENT__DRAWING_Thin>();

			public PrimaryKeyContainer() : base()
			{}

			public List<PJD_DOCUMENT__DRAWING_Thin> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (PJD_DOCUMENT__DRAWING_Thin item in Values)
						if (item._Dirty) return true;
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (PJD_DOCUMENT__DRAWING_Thin item in this.Values)
					transaction.EnrollRecord(item);
			}

			public new void Add(PJD_DOCUMENT__DRAWING_Thin.PrimaryKey key, PJD_DOCUMENT__DRAWING_Thin item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin item)
			{
				base.Add(new PJD_DOCUMENT__DRAWING_Thin.PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PJD_DOCUMENT__DRAWING_Thin.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}

		#endregion

		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦S]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦S]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PJD_DOCUMENT__DRAWING_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DRAWING_Thin result = new PJD_DOCUMENT__DRAWING_Thin();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select_By_Job_Index(Sage.SQL.Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Job_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Discipline(Sage.SQL.Transaction transaction, string Discipline, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Discipline", Discipline);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Discipline]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Number]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Draw_Revision(Sage.SQL.Transaction transaction, string Draw_Revision, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Draw_Revision", Draw_Revision);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Draw_Revision]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Sketch(Sage.SQL.Transaction transaction, string Sketch, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sketch", Sketch);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Sketch]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Date(Sage.SQL.Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Date]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Drawing_Title(Sage.SQL.Transaction transaction, string Drawing_Title, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Drawing_Title", Drawing_Title);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Drawing_Title]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Current(Sage.SQL.Transaction transaction, bool? Current, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current", Current);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Current]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PrimaryKeyContainer Select_By_Comments(Sage.SQL.Transaction transaction, string Comments, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Comments", Comments);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Comments]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static PJD_DOCUMENT__DRAWING_Thin SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DRAWING_Thin result = new PJD_DOCUMENT__DRAWING_Thin();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		public static PJD_DOCUMENT__DRAWING_Thin SelectOne_By_Drawing_Index(Sage.SQL.Transaction transaction, decimal? Drawing_Index)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Drawing_Index", Drawing_Index);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Drawing_Index]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PJD_DOCUMENT__DRAWING_Thin result = new PJD_DOCUMENT__DRAWING_Thin();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Job_Index(Sage.SQL.Transaction transaction, decimal? Job_Index, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Job_Index", Job_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Job_Index]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Discipline(Sage.SQL.Transaction transaction, string Discipline, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Discipline", Discipline);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Discipline]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Number(Sage.SQL.Transaction transaction, string Number, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Number", Number);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Number]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Draw_Revision(Sage.SQL.Transaction transaction, string Draw_Revision, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Draw_Revision", Draw_Revision);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Draw_Revision]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Sketch(Sage.SQL.Transaction transaction, string Sketch, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Sketch", Sketch);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Sketch]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Date(Sage.SQL.Transaction transaction, DateTime? Date, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Date", Date);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Date]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Drawing_Title(Sage.SQL.Transaction transaction, string Drawing_Title, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Drawing_Title", Drawing_Title);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Drawing_Title]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Current(Sage.SQL.Transaction transaction, bool? Current, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Current", Current);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Current]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_By_Comments(Sage.SQL.Transaction transaction, string Comments, int skip = 0, int take = int.MaxValue)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Comments", Comments);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦Comments]"))
				{
					if (reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		#region TableParameters

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		#endregion

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
			: base(Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), column).ToString(),
			op, PJD_DOCUMENT__DRAWING_Thin.CastColumn((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), column).ToString(),
			op, PJD_DOCUMENT__DRAWING_Thin.CastColumn((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(column.ToString(), op, PJD_DOCUMENT__DRAWING_Thin.CastColumn(column, values))
			{ }

			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(column, op, values)
			{ }
		}

		public class WhereTerms : List<PJD_DOCUMENT__DRAWING_Thin.WhereTerm>
		{
			private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() : base()
			{}

			public WhereTerms(string dyadicOperator) : base()
			{
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), columnName),
					(Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), columnName),
					op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), columnName),
					(Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns)Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns), columnName),
					op, caseSensitive, values);
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(PJD_DOCUMENT__DRAWING_Thin.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(search);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (string column in columns)
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(search);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
					search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(search);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0) return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				List<string> terms = new List<string>();
				foreach (WhereTerm term in this)
					terms.Add(term.ToString());
				foreach (WhereTerms inner in innerTerms)
					terms.Add(inner.CreateClause());
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (WhereTerm term in this)
					term.BindParameters(command);
				foreach (WhereTerms inner in innerTerms)
					inner.BindParameters(command);
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
					if (term.NeedsDateNowDeclaration()) return true;
				foreach (WhereTerms inner in innerTerms)
					if (inner.NeedsDateNow()) return true;
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.SQLColumns), columnName).ToString(), direction)
			{}

			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(PJD_DOCUMENT__DRAWING_Thin.SQLColumns), columnName).ToString(), direction)
			{}

			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
			{}
		}

		public class OrderByTerms : List<PJD_DOCUMENT__DRAWING_Thin.OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take) : base()
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }

			public int Take { get; protected set; }

			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				Add(new PJD_DOCUMENT__DRAWING_Thin.OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				Add(new PJD_DOCUMENT__DRAWING_Thin.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new PJD_DOCUMENT__DRAWING_Thin.OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				Add(new PJD_DOCUMENT__DRAWING_Thin.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				Add(new PJD_DOCUMENT__DRAWING_Thin.OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0) return string.Empty;
				string result = string.Format("ORDER BY {0}", string.Join<PJD_DOCUMENT__DRAWING_Thin.OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
				    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				return result;
			}
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)    whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclarationClause = string.Empty;
				if (whereTerms.NeedsDateNow())
				    dateNowDeclarationClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string selectCountClause = string.Empty;
				if(needsCount)
				    selectCountClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0};", whereTerms);

				string commandText = string.Format
				(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__DRAWING_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦_Ids] @_Ids;",
whereTerms, orderBy, dateNowDeclarationClause, selectCountClause);

				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
				{
					if (needsCount)
					{
						if (reader.HasRows && reader.Read())
						    orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<PJD_DOCUMENT__DRAWING_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PJD_DOCUMENT__DRAWING_Thin> result = new List<PJD_DOCUMENT__DRAWING_Thin>();
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)    whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				bool needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclarationClause = string.Empty;
				if (whereTerms.NeedsDateNow())
				    dateNowDeclarationClause = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string selectCountClause = string.Empty;
				if(needsCount)
				    selectCountClause = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0};", whereTerms);

				string commandText = string.Format
				(@"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__DRAWING_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__DRAWING_Thin¦B¦_Ids] @_Ids;",
whereTerms, orderBy, dateNowDeclarationClause, selectCountClause);

				commandText = transaction.Connection.Database.AdjustCollation(commandText);

				using (Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
				{
					if (needsCount)
					{
						if (reader.HasRows && reader.Read())
						    orderBy.TotalRowCount = reader.GetInt64(0);
						if (reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{
						if (reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJD_DOCUMENT__DRAWING_Thin> list = new List<PJD_DOCUMENT__DRAWING_Thin>();

			public EnhancedList() {}
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PJD_DOCUMENT__DRAWING_Thin> other)
			{
				this.list = other;
			}

			public void Add(PJD_DOCUMENT__DRAWING_Thin item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PJD_DOCUMENT__DRAWING_Thin> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PJD_DOCUMENT__DRAWING_Thin item, IComparer<PJD_DOCUMENT__DRAWING_Thin> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PJD_DOCUMENT__DRAWING_Thin item, IComparer<PJD_DOCUMENT__DRAWING_Thin> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity
			{
				get { return list.Capacity; }
				set { list.Capacity = value; }
			}

			public void Clear()
			{
				list.Clear();
			}

			public bool Contains(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PJD_DOCUMENT__DRAWING_Thin[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PJD_DOCUMENT__DRAWING_Thin[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PJD_DOCUMENT__DRAWING_Thin[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count { get { return list.Count; } }

			public bool Exists(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.Exists(match);
			}

			public PJD_DOCUMENT__DRAWING_Thin Find(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.Find(match);
			}

			public List<PJD_DOCUMENT__DRAWING_Thin> FindAll(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PJD_DOCUMENT__DRAWING_Thin FindLast(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PJD_DOCUMENT__DRAWING_Thin> action)
			{
				list.ForEach(action);
			}

			public List<PJD_DOCUMENT__DRAWING_Thin>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PJD_DOCUMENT__DRAWING_Thin> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PJD_DOCUMENT__DRAWING_Thin item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PJD_DOCUMENT__DRAWING_Thin item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PJD_DOCUMENT__DRAWING_Thin item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__DRAWING_Thin> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PJD_DOCUMENT__DRAWING_Thin item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PJD_DOCUMENT__DRAWING_Thin item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PJD_DOCUMENT__DRAWING_Thin item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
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

			public void Sort(Comparison<PJD_DOCUMENT__DRAWING_Thin> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PJD_DOCUMENT__DRAWING_Thin> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PJD_DOCUMENT__DRAWING_Thin> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PJD_DOCUMENT__DRAWING_Thin[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PJD_DOCUMENT__DRAWING_Thin> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PJD_DOCUMENT__DRAWING_Thin>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(PJD_DOCUMENT__DRAWING_Thin.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			System.Text.RegularExpressions.Regex wordsAndQuotesRegEx = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", System.Text.RegularExpressions.RegexOptions.None);

			List<string> wordsOrPhrases = wordsAndQuotesRegEx.Matches(criteria)
					.Cast<System.Text.RegularExpressions.Match>()
					.Where(m => m.Groups["match"].Success)
					.Select(m => m.Groups["match"].Value)
					.ToList();

			WhereTerms searchWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms innerSearchWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);

				foreach (string aWord in wordsOrPhrases.Where(x => !string.IsNullOrEmpty(x)))
				{
					innerSearchWhereTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, aWord);
				}
				searchWhereTerms.Add(innerSearchWhereTerms);
			}

			WhereTerms joinedWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);

			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				joinedWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && wordsOrPhrases.Any(x => !string.IsNullOrEmpty(x)))
			{
				joinedWhereTerms.Add(searchWhereTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, joinedWhereTerms, orderBy);
		}

		public static Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)    whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string commandText = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0};", whereTerms);
				if(whereTerms.NeedsDateNow())    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (long)command.ExecuteScalar(commandText);
			}
		}

		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using (Sage.SQL.Command command = transaction.CreateCommand())
			{
				if(whereTerms == null)    whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				string commandText = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__DRAWING_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if(whereTerms.NeedsDateNow())    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (bool)command.ExecuteScalar(commandText);
			}
		}

		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Drawing_Index = new Sage.SQL.Column("Drawing_Index", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Job_Index = new Sage.SQL.Column("Job_Index", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Discipline = new Sage.SQL.Column("Discipline", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Sage.SQL.Column Number = new Sage.SQL.Column("Number", Sage.SQL.Datatype.NVarchar, true, 0, 17, null, null, null, null);
			public static readonly Sage.SQL.Column Draw_Revision = new Sage.SQL.Column("Draw_Revision", Sage.SQL.Datatype.NVarchar, true, 0, 13, null, null, null, null);
			public static readonly Sage.SQL.Column Sketch = new Sage.SQL.Column("Sketch", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
			public static readonly Sage.SQL.Column Date = new Sage.SQL.Column("Date", Sage.SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Drawing_Title = new Sage.SQL.Column("Drawing_Title", Sage.SQL.Datatype.NVarchar, true, 0, 105, null, null, null, null);
			public static readonly Sage.SQL.Column Current = new Sage.SQL.Column("Current", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Comments = new Sage.SQL.Column("Comments", Sage.SQL.Datatype.NVarchar, true, 0, 1005, null, null, null, null);
			public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, null, null, null, null);
			public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);

			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				SQLColumns column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
				return GetFromEnum(column);
			}

			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Drawing_Index: return Drawing_Index;
					case SQLColumns.Job_Index: return Job_Index;
					case SQLColumns.Discipline: return Discipline;
					case SQLColumns.Number: return Number;
					case SQLColumns.Draw_Revision: return Draw_Revision;
					case SQLColumns.Sketch: return Sketch;
					case SQLColumns.Date: return Date;
					case SQLColumns.Drawing_Title: return Drawing_Title;
					case SQLColumns.Current: return Current;
					case SQLColumns.Comments: return Comments;
					case SQLColumns.Row_ID: return Row_ID;
					case SQLColumns.Row_Version: return Row_Version;
				}
				throw new InvalidOperationException("Unknown SQL column Name");
			}
			
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Drawing_Index: return Drawing_Index;
					case IndexedSQLColumns.Job_Index: return Job_Index;
					case IndexedSQLColumns.Discipline: return Discipline;
					case IndexedSQLColumns.Number: return Number;
					case IndexedSQLColumns.Draw_Revision: return Draw_Revision;
					case IndexedSQLColumns.Sketch: return Sketch;
					case IndexedSQLColumns.Date: return Date;
					case IndexedSQLColumns.Drawing_Title: return Drawing_Title;
					case IndexedSQLColumns.Current: return Current;
					case IndexedSQLColumns.Comments: return Comments;
					case IndexedSQLColumns.Row_ID: return Row_ID;
				}
				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}
		}

		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__DRAWING_Thin item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Drawing_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Job_Index = reader.IsDBNull(columnIndex) ? (decimal?)null : reader.GetDecimal(columnIndex);
			columnIndex++;
			item.Discipline = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Number = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Draw_Revision = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Sketch = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Date = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
			columnIndex++;
			item.Drawing_Title = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Current = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
			columnIndex++;
			item.Comments = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Row_ID = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			item.Row_Version = reader.IsDBNull(columnIndex) ? (string)null : reader.GetString(columnIndex);
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__DRAWING_Thin item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PJD_DOCUMENT__DRAWING_Thin.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__DRAWING_Thin item = new PJD_DOCUMENT__DRAWING_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<PJD_DOCUMENT__DRAWING_Thin> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				PJD_DOCUMENT__DRAWING_Thin item = new PJD_DOCUMENT__DRAWING_Thin();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> newValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Drawing_Index:    newValues.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Job_Index:    newValues.Add(Convert.ToDecimal(value)); break;
					case IndexedSQLColumns.Discipline:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Number:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Draw_Revision:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Sketch:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Date:    newValues.Add(Convert.ToDateTime(value)); break;
					case IndexedSQLColumns.Drawing_Title:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Current:    newValues.Add(Convert.ToBoolean(value)); break;
					case IndexedSQLColumns.Comments:    newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Row_ID:    newValues.Add(Convert.ToString(value)); break;
					default:                                                                   newValues.Add(value); break;
				}
			}
			return newValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> newValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:    newValues.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.Drawing_Index:    newValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Job_Index:    newValues.Add(Convert.ToDecimal(value)); break;
					case SQLColumns.Discipline:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Number:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Draw_Revision:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Sketch:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Date:    newValues.Add(Convert.ToDateTime(value)); break;
					case SQLColumns.Drawing_Title:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Current:    newValues.Add(Convert.ToBoolean(value)); break;
					case SQLColumns.Comments:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_ID:    newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_Version:    newValues.Add(Convert.ToString(value)); break;
					default:                                                                   newValues.Add(value); break;
				}
			}
			return newValues.ToArray();
		}
	}
}

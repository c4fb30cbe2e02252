using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.SQL;
using Sage.Threading.Tasks;
using Sage.PersistentStorage.Interfaces;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo
{
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS : GuidRecord, IPOCOCommon
	{
		/// <summary>
		/// All public columns of the PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS table.
		/// </summary>
		public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Row_ID", "Labor_Index", "Field_Report_Index", "Employee_Contact_Name", "Employee_Contact_ID" };
		
		/// <summary>
		/// Parsable task permission claims for the PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS entity.
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[]
		{
			"Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦UnitTest",
			"MP > Field Reports"
		};
		
		private string _Row_ID;
		public string Row_ID
		{
			get
			{
				return this._Row_ID;
			}
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.Row_ID.Length cannot be greater than 41.");
				}
				this._Row_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		
		private int? _Labor_Index;
		[JsonIgnore]
		public int? Labor_Index
		{
			get
			{
				return this._Labor_Index;
			}
			set
			{
				this._Labor_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		public int? LaborIndex { get => Labor_Index; set => Labor_Index = value; }
		
		private int? _Field_Report_Index;
		[JsonIgnore]
		public int? Field_Report_Index
		{
			get
			{
				return this._Field_Report_Index;
			}
			set
			{
				this._Field_Report_Index = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		public int? FieldReportIndex { get => Field_Report_Index; set => Field_Report_Index = value; }
		
		private string _Employee_Contact_Name;
		[JsonIgnore]
		public string Employee_Contact_Name
		{
			get
			{
				return this._Employee_Contact_Name;
			}
			set
			{
				if (value != null && value.Length > 69)
				{
					throw new System.ArgumentOutOfRangeException("Employee_Contact_Name", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.Employee_Contact_Name.Length cannot be greater than 69.");
				}
				this._Employee_Contact_Name = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		public string EmployeeContactName { get => Employee_Contact_Name; set => Employee_Contact_Name = value; }
		
		private string _Employee_Contact_ID;
		[JsonIgnore]
		public string Employee_Contact_ID
		{
			get
			{
				return this._Employee_Contact_ID;
			}
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new System.ArgumentOutOfRangeException("Employee_Contact_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.Employee_Contact_ID.Length cannot be greater than 41.");
				}
				this._Employee_Contact_ID = value;
				this._Modified = DateTime.UtcNow;
			}
		}
		public string EmployeeContactID { get => Employee_Contact_ID; set => Employee_Contact_ID = value; }
		
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦S]"))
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
		
		public static List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			
			return result;
		}
		
		public static PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS();
						Read(reader, item);
						return item;
					}
				}
			}
			
			return null;
		}
		
		public static PrimaryKeyContainer Select_By_Field_Report_Index(SQL.Transaction transaction, System.Nullable<int> Field_Report_Index, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static PrimaryKeyContainer Select_By_Employee_Contact_Name(SQL.Transaction transaction, string Employee_Contact_Name, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Contact_Name", Employee_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Employee_Contact_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static PrimaryKeyContainer Select_By_Labor_Index(SQL.Transaction transaction, System.Nullable<int> Labor_Index, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Labor_Index", Labor_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Labor_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS SelectOne_By_Row_ID(SQL.Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS();
						Read(reader, item);
						return item;
					}
				}
			}
			
			return null;
		}
		public static List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> SelectList_By_Field_Report_Index(SQL.Transaction transaction, System.Nullable<int> Field_Report_Index, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Field_Report_Index", Field_Report_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> SelectList_By_Employee_Contact_Name(SQL.Transaction transaction, string Employee_Contact_Name, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Contact_Name", Employee_Contact_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Employee_Contact_Name]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> SelectList_By_Labor_Index(SQL.Transaction transaction, System.Nullable<int> Labor_Index, Int32 skip = 0, Int32 take = int.MaxValue)
		{
			var result = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Labor_Index", Labor_Index);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦Labor_Index]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}
		
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();

			using(Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool getTotals = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
					dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string getTotalQuery = string.Empty;
				if (getTotals)
					getTotalQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0};", whereTerms);

				string commandText = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNowDeclaration,
					getTotalQuery
				);
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				using (Reader reader = command.ExecuteQuery(commandText))
				{
					if (getTotals)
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
		
		public static List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> SelectList_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			var result = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();

			using(Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool getTotals = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
					dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				string getTotalQuery = string.Empty;
				if (getTotals)
					getTotalQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0};", whereTerms);

				string commandText = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNowDeclaration,
					getTotalQuery
				);
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				using (Reader reader = command.ExecuteQuery(commandText))
				{
					if (getTotals)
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
		
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		public static EnhancedList GridSearch(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy,
			List<IndexedSQLColumns> searchColumns,
			string criteria)
		{
			var regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", System.Text.RegularExpressions.RegexOptions.None);
			var terms = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach(var column in searchColumns)
			{
				WhereTerms termTerms = new WhereTerms(DyadicOperator.And);
				foreach(string term in terms.Where(x => !string.IsNullOrEmpty(x)))
					termTerms.Add(column, ComparisonOperator.Contains, term);
				searchTerms.Add(termTerms);
			}

			WhereTerms criteriaTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
				criteriaTerms.Add(whereTerms);
			if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
				criteriaTerms.Add(searchTerms);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, criteriaTerms, orderBy);
		}

		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] WHERE [Row_ID] = @Row_ID;");
			}
		}
		
		public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				
				return (Int64)command.ExecuteScalar(query);
			}
		}
		
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);
				
				return (bool)command.ExecuteScalar(query);
			}
		}
		
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey other) : base(other) { }
			public PrimaryKey(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item) : base(item) { }
			public PrimaryKey(System.Guid id) : base(id) { }
			public static implicit operator PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey(System.Guid id)
			{
				return new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey(id);
			}
			public static implicit operator System.Guid(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey(item._Id);
			}
		}
		
		/// <summary>
		/// A sorted dictionary of PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>
		{
			private bool _dirty;
			private List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> _deleted = new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			public PrimaryKeyContainer() { }
			
			public List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> ToList()
			{
				return System.Linq.Enumerable.ToList(this.Values);
			}
			
			public int? TotalCount { get; set; }
			
			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
					{
						if (item._Dirty)
							return true;
					}
					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}
			
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			
			public new void Add(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey key, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			
			public void Add(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				base.Add(new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey(item), item);
				_dirty = true;
			}
			
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			
			public new bool Remove(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> list =
				new List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>();
			
			public EnhancedList()
			{
				
			}
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}
			public EnhancedList(List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> other)
			{
				this.list = other;
			}
			
			public void Add(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				this.list.Add(item);
			}
			
			public void AddRange(IEnumerable<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> items)
			{
				this.list.AddRange(items);
			}
			
			public int BinarySearch(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return this.list.BinarySearch(item);
			}
			
			public int BinarySearch(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}
			
			public int BinarySearch(int index, int count, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> comparer)
			{
				return this.list.BinarySearch(index, count, item, comparer);
			}
			
			public int Capacity
			{
				get
				{
					return this.list.Capacity;
				}
				set
				{
					this.list.Capacity = value;
				}
			}
			
			public void Clear()
			{
				this.list.Clear();
			}
			
			public bool Contains(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return this.list.Contains(item);
			}
			
			public void CopyTo(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS[] array)
			{
				this.list.CopyTo(array);
			}
			
			public void CopyTo(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}
			
			public void CopyTo(int index, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS[] array, int arrayIndex, int count)
			{
				this.list.CopyTo(index, array, arrayIndex, count);
			}
			
			public int Count
			{
				get
				{
					return this.list.Count;
				}
			}
			
			public bool Exists(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.Exists(match);
			}
			
			public PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS Find(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.Find(match);
			}
			
			public List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> FindAll(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindAll(match);
			}
			
			public int FindIndex(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(match);
			}
			
			public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(startIndex, match);
			}
			
			public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}
			
			public PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS FindLast(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLast(match);
			}
			
			public int FindLastIndex(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(match);
			}
			
			public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}
			
			public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}
			
			public void ForEach(Action<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> action)
			{
				this.list.ForEach(action);
			}
			
			public List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}
			
			public List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}
			
			public int IndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return this.list.IndexOf(item);
			}
			
			public int IndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, int index)
			{
				return this.list.IndexOf(item, index);
			}
			
			public int IndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}
			
			public void Insert(int index, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				this.list.Insert(index, item);
			}
			
			public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> collection)
			{
				this.list.InsertRange(index, collection);
			}
			
			public int LastIndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return this.list.LastIndexOf(item);
			}
			
			public int LastIndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}
			
			public int LastIndexOf(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}
			
			public bool Remove(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
			{
				return this.list.Remove(item);
			}
			
			public int RemoveAll(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.RemoveAll(match);
			}
			
			public void RemoveAt(int index)
			{
				this.list.RemoveAt(index);
			}
			
			public void RemoveRange(int index, int count)
			{
				this.list.RemoveRange(index, count);
			}
			
			public void Reverse()
			{
				this.list.Reverse();
			}
			
			public void Reverse(int index, int count)
			{
				this.list.Reverse(index, count);
			}
			
			public void Sort()
			{
				this.list.Sort();
			}
			
			public void Sort(Comparison<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> comparison)
			{
				this.list.Sort(comparison);
			}
			
			public void Sort(IComparer<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> comparer)
			{
				this.list.Sort(comparer);
			}
			
			public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> comparer)
			{
				this.list.Sort(index, count, comparer);
			}
			
			public PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS[] ToArray()
			{
				return this.list.ToArray();
			}
			
			public void TrimExcess()
			{
				this.list.TrimExcess();
			}
			
			public bool TrueForAll(Predicate<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> match)
			{
				return this.list.TrueForAll(match);
			}

			public static implicit operator List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS>(EnhancedList eList)
			{
				return eList.list;
			}
			
			public long TotalRowCount { get; set; }
		}
		
		public enum IndexedSQLColumns
		{
			_Id,
			Row_ID,
			Labor_Index,
			Field_Report_Index,
			Employee_Contact_Name,
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Row_ID,
			Labor_Index,
			Field_Report_Index,
			Employee_Contact_Name,
			Employee_Contact_ID,
		}

		public class ColumnInformation
		{
			public static readonly Column _Id =
				new Column("_Id", Datatype.UniqueIdentifier, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column _RowVersion =
				new Column("_RowVersion", Datatype.VarBinary, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column Row_ID =
				new Column("Row_ID", Datatype.NVarchar, true, 0, 41, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column Labor_Index =
				new Column("Labor_Index", Datatype.Int, true, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column Field_Report_Index =
				new Column("Field_Report_Index", Datatype.Int, true, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column Employee_Contact_Name =
				new Column("Employee_Contact_Name", Datatype.NVarchar, true, 0, 69, default(int?), default(int?), default(decimal?), default(decimal?));
			public static readonly Column Employee_Contact_ID =
				new Column("Employee_Contact_ID", Datatype.NVarchar, true, 0, 41, default(int?), default(int?), default(decimal?), default(decimal?));
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Row_ID: return Row_ID;
					case SQLColumns.Labor_Index: return Labor_Index;
					case SQLColumns.Field_Report_Index: return Field_Report_Index;
					case SQLColumns.Employee_Contact_Name: return Employee_Contact_Name;
					case SQLColumns.Employee_Contact_ID: return Employee_Contact_ID;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					case IndexedSQLColumns.Row_ID: return Row_ID;
					case IndexedSQLColumns.Labor_Index: return Labor_Index;
					case IndexedSQLColumns.Field_Report_Index: return Field_Report_Index;
					case IndexedSQLColumns.Employee_Contact_Name: return Employee_Contact_Name;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		
		public class WhereTerm : SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{ }
			public WhereTerm(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{ }
			public WhereTerm(Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
			{ }
		}
		
		public class WhereTerms : List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms() { }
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
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, false, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				this.Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				this.Add(column, (ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var newTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				newTerm.CaseSensitive = caseSensitive;
				base.Add(newTerm);
			}
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns[] columns)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach(var column in columns)
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				this.Add(innerTerms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach(var column in columns)
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				this.Add(innerTerms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms innerTerms = new WhereTerms(DyadicOperator.Or);
				foreach (PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns column in Enum.GetValues(typeof(PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns)))
					innerTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);

				Add(innerTerms);
			}
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
					return string.Empty;
				else
					return string.Format("WHERE (({0}))",
						CreateClause()
					);
			}
			public string CreateClause()
			{
				List<string> clauses = new List<string>();
				foreach (WhereTerm term in this)
					clauses.Add(term.ToString());
				foreach (WhereTerms terms in this.innerTerms)
					clauses.Add(terms.CreateClause());
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
			}
			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
					term.BindParameters(command);
				foreach (var terms in this.innerTerms)
					terms.BindParameters(command);
			}
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
					if (term.NeedsDateNowDeclaration())
						return true;
				foreach (var terms in this.innerTerms)
					if (terms.NeedsDateNow())
						return true;
				return false;
			}
		}
		
		static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Row_ID:
						castedValues.Add(System.Convert.ToString(value));
						break;
					case IndexedSQLColumns.Labor_Index:
						castedValues.Add(System.Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Field_Report_Index:
						castedValues.Add(System.Convert.ToInt32(value));
						break;
					case IndexedSQLColumns.Employee_Contact_Name:
						castedValues.Add(System.Convert.ToString(value));
						break;
					default:
						castedValues.Add(value);
						break;
				}

			}
			return castedValues.ToArray();
		}
		
		static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> castedValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case SQLColumns._Id:
						castedValues.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Row_ID:
						castedValues.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.Labor_Index:
						castedValues.Add(System.Convert.ToInt32(value));
						break;
					case SQLColumns.Field_Report_Index:
						castedValues.Add(System.Convert.ToInt32(value));
						break;
					case SQLColumns.Employee_Contact_Name:
						castedValues.Add(System.Convert.ToString(value));
						break;
					case SQLColumns.Employee_Contact_ID:
						castedValues.Add(System.Convert.ToString(value));
						break;
					default:
						castedValues.Add(value);
						break;
				}

			}
			return castedValues.ToArray();
		}
		
		public class OrderByTerm : SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{ }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{ }
		}

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0L;
			}
			
			public OrderByTerms(int skip, int take)
			{
				this.Skip = skip;
				this.Take = take;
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
				if (this.Skip != 0 || this.Take != int.MaxValue)
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);

				return result;
			}
		}
		
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.SubTable(string subTableName)
			{
				return new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.SubTable(subTableName);
			}
		}
		
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "LaborIndex")
				return "Labor_Index";
			if (mobilePropertyName == "FieldReportIndex")
				return "Field_Report_Index";
			if (mobilePropertyName == "EmployeeContactName")
				return "Employee_Contact_Name";
			if (mobilePropertyName == "EmployeeContactID")
				return "Employee_Contact_ID";
			return mobilePropertyName;
		}
		
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			
			if (sqlColumnName == "Row_ID")
				return true;
			if (sqlColumnName == "Field_Report_Index")
				return true;
			if (sqlColumnName == "Employee_Contact_Name")
				return true;
			if (sqlColumnName == "Labor_Index")
				return true;
			return false;
		}
		
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item, ref int columnIndex)
		{
			item._Id = reader.GetGuid (columnIndex++);
			item._RowVersion = reader.GetByteArray (columnIndex++, 8);
			if (reader.IsDBNull(columnIndex))
				item.Row_ID = null;
			else
				item.Row_ID = reader.GetString (columnIndex);
			columnIndex++;
			
			if (reader.IsDBNull(columnIndex))
				item.Labor_Index = null;
			else
				item.Labor_Index = new System.Nullable<int>(reader.GetInt32 (columnIndex));
			columnIndex++;
			
			if (reader.IsDBNull(columnIndex))
				item.Field_Report_Index = null;
			else
				item.Field_Report_Index = new System.Nullable<int>(reader.GetInt32 (columnIndex));
			columnIndex++;
			
			if (reader.IsDBNull(columnIndex))
				item.Employee_Contact_Name = null;
			else
				item.Employee_Contact_Name = reader.GetString (columnIndex);
			columnIndex++;
			
			if (reader.IsDBNull(columnIndex))
				item.Employee_Contact_ID = null;
			else
				item.Employee_Contact_ID = reader.GetString (columnIndex);
			columnIndex++;
			
			
			reader.Command.Transaction.EnrollRecord(item);
		}
		
		
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		
		public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		
		public static void Read(Sage.SQL.Reader reader, List<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
	}
}

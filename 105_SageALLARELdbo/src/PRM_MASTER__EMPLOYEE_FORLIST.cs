using Newtonsoft.Json;
using Sage.SQL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PRM_MASTER__EMPLOYEE_FORLIST : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private string _Employee;
		/// <summary>
		/// /employee code
		/// </summary>
		public string Employee
		{
			get
			{
				return this._Employee;
			}
			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Employee", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_FORLIST.Employee.Length cannot be greater than 15.");
				}
				this._Employee = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		private string _Employee_Name;
		/// <summary>
		/// /員工姓名
		/// </summary>
		[JsonIgnore]
		public string Employee_Name
		{
			get
			{
				return this._Employee_Name;
			}
			set
			{
				if (value != null && value.Length > 40)
				{
					throw new ArgumentOutOfRangeException("Employee_Name", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_FORLIST.Employee_Name.Length cannot be greater than 40.");
				}
				this._Employee_Name = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// /員工姓名
		/// </summary>
		public string EmployeeName
		{
			get
			{
				return this.Employee_Name;
			}
			set
			{
				this.Employee_Name = value;
			}
		}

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
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_FORLIST.Row_ID.Length cannot be greater than 41.");
				}
				this._Row_ID = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		private string _Row_Version;
		public string Row_Version
		{
			get
			{
				return this._Row_Version;
			}
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_FORLIST.Row_Version.Length cannot be greater than 25.");
				}
				this._Row_Version = value;
				base._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// /員別員工資訊List
		/// </summary>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦S]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// /員別員工資訊List
		/// </summary>
		public static List<PRM_MASTER__EMPLOYEE_FORLIST> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦S]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// /員別員工資訊List By Id, 本資料集主鍵
		/// </summary>
		public static PRM_MASTER__EMPLOYEE_FORLIST SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var record = new PRM_MASTER__EMPLOYEE_FORLIST();
						Read(reader, record);
						return record;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// /員別員工資訊List By Employee, /employee code
		/// </summary>
		public static PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer Select_By_Employee(Transaction transaction, string Employee, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Employee", Employee);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦Employee]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// /員別員工資訊List By Employee_Name, /員工姓名
		/// </summary>
		public static PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer Select_By_Employee_Name(Transaction transaction, string Employee_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Name", Employee_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦Employee_Name]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// /員別員工資訊List By Row_ID
		/// </summary>
		public static PRM_MASTER__EMPLOYEE_FORLIST SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var record = new PRM_MASTER__EMPLOYEE_FORLIST();
						Read(reader, record);
						return record;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// /員別員工資訊List By Employee, /employee code
		/// </summary>
		public static List<PRM_MASTER__EMPLOYEE_FORLIST> SelectList_By_Employee(Transaction transaction, string Employee, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Employee", Employee);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦Employee]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// /員別員工資訊List By Employee_Name, /員工姓名
		/// </summary>
		public static List<PRM_MASTER__EMPLOYEE_FORLIST> SelectList_By_Employee_Name(Transaction transaction, string Employee_Name, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Employee_Name", Employee_Name);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦Employee_Name]"))
				{
					if (reader.HasRows) Read(reader, result);
				}
			}
			return result;
		}

		public static PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var useSearch = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);

				var dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var distinctCount = string.Empty;
				if (useSearch) distinctCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0};", whereTerms);

				var sql = string.Format
				(
@"{2}
{3}
DECLARE @_Ids [dbo].[PRM_MASTER__EMPLOYEE_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0} {1};
EXEC [dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNowDeclaration,
					distinctCount
				);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (useSearch)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows) Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}
		
		public static List<PRM_MASTER__EMPLOYEE_FORLIST> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var useSearch = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command);

				var dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow()) dateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var distinctCount = string.Empty;
				if (useSearch) distinctCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0};", whereTerms);

				var sql = string.Format
				(
@"{2}
{3}
DECLARE @_Ids [dbo].[PRM_MASTER__EMPLOYEE_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0} {1};
EXEC [dbo].[PRM_MASTER__EMPLOYEE_FORLIST¦B¦_Ids] @_Ids;",
					whereTerms,
					orderBy,
					dateNowDeclaration,
					distinctCount
				);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql))
				{
					if (useSearch)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows) Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			var result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
			result.TotalRowCount = orderBy.TotalRowCount;
			return result;
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var regex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			var matches = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			var term = new WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var terms = new WhereTerms(DyadicOperator.And);
				foreach (var match in matches.Where(x => !string.IsNullOrEmpty(x)))
				{
					terms.Add(column, ComparisonOperator.Contains, match);
				}
				term.Add(terms);
			}

			var baseWhereTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				baseWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && matches.Any(x => !string.IsNullOrEmpty(x)))
			{
				baseWhereTerms.Add(term);
			}

			var list = SelectEnhancedList_WithCriteriaOrderBy(transaction, baseWhereTerms, orderBy);
			return list;
		}

		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] WHERE [Row_ID] = @Row_ID;");
			}
		}

		public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (Int64)command.ExecuteScalar(sql);
			}
		}

		public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				whereTerms.BindParameters(command);
				var sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PRM_MASTER__EMPLOYEE_FORLIST] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (Boolean)command.ExecuteScalar(sql);
			}
		}

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey other) : base(other) {}
			public PrimaryKey(PRM_MASTER__EMPLOYEE_FORLIST item) : base(item) {}
			public PrimaryKey(System.Guid id) : base(id)
			{}
			public static implicit operator PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator System.Guid(PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey, PRM_MASTER__EMPLOYEE_FORLIST>
		{
			private Boolean _dirty;
			private List<PRM_MASTER__EMPLOYEE_FORLIST> _deleted = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			public PrimaryKeyContainer() {}
			public List<PRM_MASTER__EMPLOYEE_FORLIST> ToList()
			{
				return Values.ToList();
			}
			public Nullable<int> TotalCount
			{
				get;
				set;
			}
			public Boolean _Dirty
			{
				get
				{
					foreach (PRM_MASTER__EMPLOYEE_FORLIST item in this.Values)
					{
						if (item._Dirty) return true;
					}
					return this._dirty;
				}
				set
				{
					this._dirty = value;
				}
			}
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (PRM_MASTER__EMPLOYEE_FORLIST item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			public void Add(PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey key, PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				base.Add(key, item);
				this._dirty = true;
			}
			public void Add(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}
			public new void Clear()
			{
				this._deleted.AddRange(Values);
				this._dirty = true;
				base.Clear();
			}
			public new bool Remove(PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}

		private readonly static string[] metaDataTaskPermissions = new string[]{"Sage.ALLAREL.dbo.PRM_MASTER__EMPLOYEE_FORLIST¦UnitTest", "MP > Mobile Projects"};
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public EnhancedList() { }
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			public EnhancedList(List<PRM_MASTER__EMPLOYEE_FORLIST> other)
			{
				this.list = other;
			}

			public readonly List<PRM_MASTER__EMPLOYEE_FORLIST> list = new List<PRM_MASTER__EMPLOYEE_FORLIST>();
			public void Add(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				this.list.Add(item);
			}
			public void AddRange(IEnumerable<PRM_MASTER__EMPLOYEE_FORLIST> items)
			{
				this.list.AddRange(items);
			}
			public int BinarySearch(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return this.list.BinarySearch(item);
			}
			public int BinarySearch(PRM_MASTER__EMPLOYEE_FORLIST item, IComparer<PRM_MASTER__EMPLOYEE_FORLIST> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}
			public int BinarySearch(int index, int count, PRM_MASTER__EMPLOYEE_FORLIST item, IComparer<PRM_MASTER__EMPLOYEE_FORLIST> comparer)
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
			public bool Contains(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return this.list.Contains(item);
			}
			public void CopyTo(PRM_MASTER__EMPLOYEE_FORLIST[] array)
			{
				this.list.CopyTo(array);
			}
			public void CopyTo(PRM_MASTER__EMPLOYEE_FORLIST[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, PRM_MASTER__EMPLOYEE_FORLIST[] array, int arrayIndex, int count)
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
			public bool Exists(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.Exists(match);
			}
			public PRM_MASTER__EMPLOYEE_FORLIST Find(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.Find(match);
			}
			public List<PRM_MASTER__EMPLOYEE_FORLIST> FindAll(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindAll(match);
			}
			public int FindIndex(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindIndex(match);
			}
			public int FindIndex(int startIndex, Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindIndex(startIndex, match);
			}
			public int FindIndex(int startIndex, int count, Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}
			public PRM_MASTER__EMPLOYEE_FORLIST FindLast(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindLast(match);
			}
			public int FindLastIndex(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindLastIndex(match);
			}
			public int FindLastIndex(int startIndex, Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(Action<PRM_MASTER__EMPLOYEE_FORLIST> action)
			{
				this.list.ForEach(action);
			}
			public List<PRM_MASTER__EMPLOYEE_FORLIST>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}
			public List<PRM_MASTER__EMPLOYEE_FORLIST> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}
			public int IndexOf(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return this.list.IndexOf(item);
			}
			public int IndexOf(PRM_MASTER__EMPLOYEE_FORLIST item, int index)
			{
				return this.list.IndexOf(item, index);
			}
			public int IndexOf(PRM_MASTER__EMPLOYEE_FORLIST item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}
			public void Insert(int index, PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				this.list.Insert(index, item);
			}
			public void InsertRange(int index, IEnumerable<PRM_MASTER__EMPLOYEE_FORLIST> collection)
			{
				this.list.InsertRange(index, collection);
			}
			public int LastIndexOf(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return this.list.LastIndexOf(item);
			}
			public int LastIndexOf(PRM_MASTER__EMPLOYEE_FORLIST item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}
			public int LastIndexOf(PRM_MASTER__EMPLOYEE_FORLIST item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}
			public bool Remove(PRM_MASTER__EMPLOYEE_FORLIST item)
			{
				return this.list.Remove(item);
			}
			public int RemoveAll(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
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
			public void Sort(Comparison<PRM_MASTER__EMPLOYEE_FORLIST> comparison)
			{
				this.list.Sort(comparison);
			}
			public void Sort(IComparer<PRM_MASTER__EMPLOYEE_FORLIST> comparer)
			{
				this.list.Sort(comparer);
			}
			public void Sort(int index, int count, IComparer<PRM_MASTER__EMPLOYEE_FORLIST> comparer)
			{
				this.list.Sort(index, count, comparer);
			}
			public PRM_MASTER__EMPLOYEE_FORLIST[] ToArray()
			{
				return this.list.ToArray();
			}
			public void TrimExcess()
			{
				this.list.TrimExcess();
			}
			public bool TrueForAll(Predicate<PRM_MASTER__EMPLOYEE_FORLIST> match)
			{
				return this.list.TrueForAll(match);
			}
			public static implicit operator List<PRM_MASTER__EMPLOYEE_FORLIST>(EnhancedList eList)
			{
				return eList.list;
			}
			public long TotalRowCount
			{
				get;
				set;
			}
		}
		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				var column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
				return GetFromEnum(column);
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id: return ColumnInformation._Id;
					case SQLColumns._RowVersion: return ColumnInformation._RowVersion;
					case SQLColumns.Employee: return ColumnInformation.Employee;
					case SQLColumns.Employee_Name: return ColumnInformation.Employee_Name;
					case SQLColumns.Row_ID: return ColumnInformation.Row_ID;
					case SQLColumns.Row_Version: return ColumnInformation.Row_Version;
					default: throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id: return ColumnInformation._Id;
					case IndexedSQLColumns.Employee: return ColumnInformation.Employee;
					case IndexedSQLColumns.Employee_Name: return ColumnInformation.Employee_Name;
					case IndexedSQLColumns.Row_ID: return ColumnInformation.Row_ID;
					default: throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			public static readonly Column Employee = new Column("Employee", Datatype.NVarchar, true, ((Nullable<int>)0), ((Nullable<int>)15));
			public static readonly Column Employee_Name = new Column("Employee_Name", Datatype.NVarchar, true, ((Nullable<int>)0), ((Nullable<int>)40));
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, ((Nullable<int>)0), ((Nullable<int>)41));
			public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, ((Nullable<int>)0), ((Nullable<int>)25));
		}

		public enum IndexedSQLColumns
		{
			_Id,
Employee,
Employee_Name,
Row_ID
		}
		public enum SQLColumns
		{
			_Id,
_RowVersion,
Employee,
Employee_Name,
Row_ID,
Row_Version
		}
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		public static string[] SQLColumnNames { get; } = new string[]{"_Id", "_RowVersion", "Employee", "Employee_Name", "Row_ID", "Row_Version"};
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			var sqlColumn = "";
			switch (mobilePropertyName)
			{
				case "EmployeeName": sqlColumn = "Employee_Name"; break;
				default: sqlColumn = mobilePropertyName; break;
			}
			return sqlColumn;
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			var indexed = new[]{IndexedSQLColumns.Employee, IndexedSQLColumns.Employee_Name, IndexedSQLColumns.Row_ID}.Select(c => c.ToString()).ToArray();
			var sqlColumn = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			if (indexed.Contains(sqlColumn)) return true;
			return false;
		}

		public static void Read(Reader reader, PRM_MASTER__EMPLOYEE_FORLIST item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Employee = (reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex));
			columnIndex++;
			item.Employee_Name = (reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex));
			columnIndex++;
			item.Row_ID = (reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex));
			columnIndex++;
			item.Row_Version = (reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex));
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		public static void Read(Reader reader, PRM_MASTER__EMPLOYEE_FORLIST item)
		{
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Reader reader, PRM_MASTER__EMPLOYEE_FORLIST.PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var record = new PRM_MASTER__EMPLOYEE_FORLIST();
				record.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, record, ref columnIndex);
				result.Add(record._Id, record);
			}
			result._Dirty = false;
		}
		public static void Read(Reader reader, List<PRM_MASTER__EMPLOYEE_FORLIST> orderedResult)
		{
			while (reader.Read())
			{
				var columnIndex = 0;
				var record = new PRM_MASTER__EMPLOYEE_FORLIST();
				record.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, record, ref columnIndex);
				orderedResult.Add(record);
			}
		}
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Employee: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Employee_Name: newValues.Add(Convert.ToString(value)); break;
					case IndexedSQLColumns.Row_ID: newValues.Add(Convert.ToString(value)); break;

					default: newValues.Add(value); break;
				}
			}
			return newValues.ToArray();
		}
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch(column)
				{
					case SQLColumns._Id: newValues.Add(Guid.Parse(value.ToString())); break;
					case SQLColumns.Employee: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Employee_Name: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_ID: newValues.Add(Convert.ToString(value)); break;
					case SQLColumns.Row_Version: newValues.Add(Convert.ToString(value)); break;

					default: newValues.Add(value); break;
				}
			}
			return newValues.ToArray();
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}

		public class WhereTerms : System.Collections.Generic.List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			public WhereTerms() {}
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
				var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var terms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(terms);
			}
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0) return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				var terms = new List<string>();
				foreach (var term in this)
				{
					terms.Add(term.ToString());
				}
				foreach (var term in this.innerTerms)
				{
					terms.Add(term.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
			}
			public void BindParameters(Command command)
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
					if (term.NeedsDateNowDeclaration()) return true;
				}
				foreach (var term in this.innerTerms)
				{
					if (term.NeedsDateNow()) return true;
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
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
			public int Skip
			{
				get;
				set;
			}
			public int Take
			{
				get;
				protected set;
			}
			public long TotalRowCount
			{
				get;
				set;
			}
			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}
			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}
			public override string ToString()
			{
				if (this.Count == 0) return string.Empty;
				var text = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				if (this.Skip != 0 || this.Take != Int32.MaxValue)
				{
					text += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return text;
			}
		}
		public class SubTable : Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
	}
}

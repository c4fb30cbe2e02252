using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class CNS_SETTINGS__CN_SETTINGS_VIEW: Sage.SQL.GuidRecord, IPOCOCommon
	{

		private DateTime? _Year_Ending_Date;
		[JsonIgnore]
		public DateTime? Year_Ending_Date
		{
			get
			{
				return _Year_Ending_Date;
			}

			set
			{
				_Year_Ending_Date = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public DateTime? YearEndingDate
		{
			get
			{
				return Year_Ending_Date;
			}
			set
			{
				Year_Ending_Date = value;
			}
		}

		private string _Current_Month;
		[JsonIgnore]
		public string Current_Month
		{
			get
			{
				return _Current_Month;
			}

			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Current_Month", "Sage.SUDA.dbo.CNS_SETTINGS__CN_SETTINGS_VIEW.Current_Month.Length cannot be greater than 25.");
				}
				_Current_Month = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string CurrentMonth
		{
			get
			{
				return Current_Month;
			}
			set
			{
				Current_Month = value;
			}
		}

		private bool? _Add_to_Stored_Materials;
		[JsonIgnore]
		public bool? Add_to_Stored_Materials
		{
			get
			{
				return _Add_to_Stored_Materials;
			}

			set
			{
				_Add_to_Stored_Materials = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public bool? AddtoStoredMaterials
		{
			get
			{
				return Add_to_Stored_Materials;
			}
			set
			{
				Add_to_Stored_Materials = value;
			}
		}

		public static CNS_SETTINGS__CN_SETTINGS_VIEW SelectHeader(Transaction transaction)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows && reader.Read())
					{
						CNS_SETTINGS__CN_SETTINGS_VIEW item = new CNS_SETTINGS__CN_SETTINGS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦S]"))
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

		public static List<CNS_SETTINGS__CN_SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<CNS_SETTINGS__CN_SETTINGS_VIEW> result = new List<CNS_SETTINGS__CN_SETTINGS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static CNS_SETTINGS__CN_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						CNS_SETTINGS__CN_SETTINGS_VIEW item = new CNS_SETTINGS__CN_SETTINGS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool hasPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				// Where clauses
				whereTerms.BindParameters(command);
				string nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				// Get total count
				string selectCounter = string.Empty;
				if (hasPaging)
				{
					selectCounter = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0};", whereTerms);
				}

				// Main select
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0} {1};\r\nEXEC [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, selectCounter);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query))
				{
					if (hasPaging)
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

		public static List<CNS_SETTINGS__CN_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<CNS_SETTINGS__CN_SETTINGS_VIEW> result = new List<CNS_SETTINGS__CN_SETTINGS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool hasPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				// Where clauses
				whereTerms.BindParameters(command);
				string nowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				// Get total count
				string selectCounter = string.Empty;
				if (hasPaging)
				{
					selectCounter = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0};", whereTerms);
				}

				// Main select
				string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0} {1};\r\nEXEC [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, selectCounter);
				query = transaction.Connection.Database.AdjustCollation(query);
				using (Reader reader = command.ExecuteQuery(query))
				{
					if (hasPaging)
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
		/// Executes a GridSearch against the CNS_SETTINGS__CN_SETTINGS_VIEW table.
		/// </summary>
		/// <param name="transaction">Transaction used to execute the search.</param>
		/// <param name="whereTerms">Where terms used to filter the results by.</param>
		/// <param name="orderBy">Order by used to sort the results.</param>
		/// <param name="searchColumns">The columns to search against.</param>
		/// <param name="criteria">The content which will be search for in each column listed in the 'searchColumns' parameter.</param>
		/// <returns>EnhancedList containing the search results.</returns>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> criteriaTerms = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				WhereTerms subTerms = new WhereTerms(DyadicOperator.And);
				foreach (string term in criteriaTerms.Where(x => !string.IsNullOrEmpty(x)))
				{
					subTerms.Add(column, ComparisonOperator.Contains, term);
				}
				searchTerms.Add(subTerms);
			}

			WhereTerms prunedWhereTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				prunedWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && criteriaTerms.Any(x => !string.IsNullOrEmpty(x)))
			{
				prunedWhereTerms.Add(searchTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, prunedWhereTerms, orderBy);
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				// Where clauses
				whereTerms.BindParameters(command);
				string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (long) command.ExecuteScalar(query);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				// Where clauses
				whereTerms.BindParameters(command);
				string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[CNS_SETTINGS__CN_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				}
				query = transaction.Connection.Database.AdjustCollation(query);
				return (bool) command.ExecuteScalar(query);
			}
		}

		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case "YearEndingDate":
					return "Year_Ending_Date";
				case "CurrentMonth":
					return "Current_Month";
				case "AddtoStoredMaterials":
					return "Add_to_Stored_Materials";
			}
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		#region serialization

		public static void Read(Reader reader, CNS_SETTINGS__CN_SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
				item.Year_Ending_Date = reader.GetDateTime(columnIndex);
			else
				item.Year_Ending_Date = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Current_Month = reader.GetString(columnIndex);
			else
				item.Current_Month = null;
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
				item.Add_to_Stored_Materials = reader.GetBoolean(columnIndex);
			else
				item.Add_to_Stored_Materials = null;
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, CNS_SETTINGS__CN_SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				CNS_SETTINGS__CN_SETTINGS_VIEW item = new CNS_SETTINGS__CN_SETTINGS_VIEW() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		public static void Read(Reader reader, List<CNS_SETTINGS__CN_SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				CNS_SETTINGS__CN_SETTINGS_VIEW item = new CNS_SETTINGS__CN_SETTINGS_VIEW() { Database = reader.Command.Transaction.Connection.Database };
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.CNS_SETTINGS__CN_SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };

		public static string[] SQLColumnNames
		{
			get;
		}
			= new string[] { "_Id", "_RowVersion", "Year_Ending_Date", "Current_Month", "Add_to_Stored_Materials" };
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> pocoValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				pocoValues.Add(value);
			}
			return pocoValues.ToArray();
		}
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> pocoValues = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						pocoValues.Add(System.Guid.Parse(value.ToString()));
						continue;
					case SQLColumns.Year_Ending_Date:
						pocoValues.Add(Convert.ToDateTime(value));
						continue;
					case SQLColumns.Current_Month:
						pocoValues.Add(Convert.ToString(value));
						continue;
					case SQLColumns.Add_to_Stored_Materials:
						pocoValues.Add(Convert.ToBoolean(value));
						continue;
					default:
						pocoValues.Add(value);
						continue;
				}
			}
			return pocoValues.ToArray();
		}
		#endregion serialization

		#region Primary Key
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other)
			{
			}
			public PrimaryKey(CNS_SETTINGS__CN_SETTINGS_VIEW item) : base((Sage.SQL.Record) item)
			{
			}
			public PrimaryKey(System.Guid id) : base(id)
			{
			}
			public static implicit operator PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator System.Guid(PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}
		#endregion Primary Key
		#region Primary Key Container
		public class PrimaryKeyContainer: SortedDictionary<PrimaryKey, CNS_SETTINGS__CN_SETTINGS_VIEW>
		{
			private bool _dirty;
			private List<CNS_SETTINGS__CN_SETTINGS_VIEW> _deleted = new List<CNS_SETTINGS__CN_SETTINGS_VIEW>();

			public PrimaryKeyContainer()
			{
			}

			public List<CNS_SETTINGS__CN_SETTINGS_VIEW> ToList()
			{
				return new List<CNS_SETTINGS__CN_SETTINGS_VIEW>(Values);
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (CNS_SETTINGS__CN_SETTINGS_VIEW item in Values)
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
				foreach (CNS_SETTINGS__CN_SETTINGS_VIEW item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(PrimaryKey key, CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		#endregion Primary Key Container
		#region EnhancedList

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<CNS_SETTINGS__CN_SETTINGS_VIEW> list = new List<CNS_SETTINGS__CN_SETTINGS_VIEW>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<CNS_SETTINGS__CN_SETTINGS_VIEW> other)
			{
				list = other;
			}

			public void Add(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<CNS_SETTINGS__CN_SETTINGS_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(CNS_SETTINGS__CN_SETTINGS_VIEW item, IComparer<CNS_SETTINGS__CN_SETTINGS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, CNS_SETTINGS__CN_SETTINGS_VIEW item, IComparer<CNS_SETTINGS__CN_SETTINGS_VIEW> comparer)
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

			public bool Contains(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(CNS_SETTINGS__CN_SETTINGS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(CNS_SETTINGS__CN_SETTINGS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, CNS_SETTINGS__CN_SETTINGS_VIEW[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.Exists(match);
			}

			public CNS_SETTINGS__CN_SETTINGS_VIEW Find(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.Find(match);
			}

			public List<CNS_SETTINGS__CN_SETTINGS_VIEW> FindAll(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public CNS_SETTINGS__CN_SETTINGS_VIEW FindLast(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<CNS_SETTINGS__CN_SETTINGS_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<CNS_SETTINGS__CN_SETTINGS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<CNS_SETTINGS__CN_SETTINGS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<CNS_SETTINGS__CN_SETTINGS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(CNS_SETTINGS__CN_SETTINGS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(CNS_SETTINGS__CN_SETTINGS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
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

			public void Sort(Comparison<CNS_SETTINGS__CN_SETTINGS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<CNS_SETTINGS__CN_SETTINGS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<CNS_SETTINGS__CN_SETTINGS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public CNS_SETTINGS__CN_SETTINGS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<CNS_SETTINGS__CN_SETTINGS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<CNS_SETTINGS__CN_SETTINGS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}
		#endregion EnhancedList
		#region ColumnInformation
		public class ColumnInformation
		{
			public static SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns) Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Year_Ending_Date:
						return Year_Ending_Date;
					case SQLColumns.Current_Month:
						return Current_Month;
					case SQLColumns.Add_to_Stored_Materials:
						return Add_to_Stored_Materials;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			public static readonly SQL.Column _Id = new SQL.Column("_Id", SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly SQL.Column _RowVersion = new SQL.Column("_RowVersion", SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly SQL.Column Year_Ending_Date = new SQL.Column("Year_Ending_Date", SQL.Datatype.DateTime2, true, null, null, null, null, null, null);
			public static readonly SQL.Column Current_Month = new SQL.Column("Current_Month", SQL.Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly SQL.Column Add_to_Stored_Materials = new SQL.Column("Add_to_Stored_Materials", SQL.Datatype.Bit, true, null, null, null, null, null, null);
		}

		#endregion ColumnInformation
		#region WhereTerm

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns) Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}
			public WhereTerm(SQL.Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}

		#endregion WhereTerm
		#region WhereTerms

		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() : base()
			{
			}

			public WhereTerms(string dyadicOperator) : base()
			{
				dyadic = (DyadicOperator) dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator) : base()
			{
				dyadic = dyadicOperator;
			}
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns) Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator) op, false, values);
			}
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator) op, caseSensitive, values);
			}
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator) op, false, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator) op, caseSensitive, values);
			}
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add((IndexedSQLColumns) column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}
			public string CreateClause()
			{
				List<string> clauses = new List<string>();
				foreach (WhereTerm term in this)
				{
					clauses.Add(term.ToString());
				}
				foreach (WhereTerms term in innerTerms)
				{
					clauses.Add(term.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
			}

			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (WhereTerms item in innerTerms)
				{
					item.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (WhereTerm item in this)
				{
					if (item.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (WhereTerms item in innerTerms)
				{
					if (item.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}

		}

		#endregion WhereTerms
		#region OrderByTerm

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

		#endregion OrderByTerm
		#region OrderByTerms

		public class OrderByTerms : List<OrderByTerm>
		{
			public OrderByTerms() : base()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0L;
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
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}
			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}

			public override string ToString()
			{
				if (Count == 0)
					return string.Empty;
				string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return result;
			}
		}

		#endregion OrderByTerms
		#region SubTable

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
		#endregion SubTable
		public enum IndexedSQLColumns
		{
			_Id,
		}
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Year_Ending_Date,
			Current_Month,
			Add_to_Stored_Materials,
		}
	}
}

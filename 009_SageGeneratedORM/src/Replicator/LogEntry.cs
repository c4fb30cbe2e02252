#pragma warning disable 1591

namespace Sage.GeneratedORM.Replicator
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Sage.SQL;
	using Sage.Threading.Tasks;

	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class LogEntry : GuidRecord
	{
	#pragma warning restore 1591

		private int _ReplicationNumber;
		private LogSeverity _Severity;
		private string _Description;
		private DateTime _Recorded = DateTime.UtcNow;

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Replicator.LogEntry¦UnitTest" };

		public int ReplicationNumber
		{
			get
			{
				return this._ReplicationNumber;
			}
			set
			{
				this._ReplicationNumber = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Date and time at which this log entry was written.
		/// </summary>
		public DateTime Recorded
		{
			get
			{
				return this._Recorded;
			}
			set
			{
				this._Recorded = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public LogSeverity Severity
		{
			get
			{
				return this._Severity;
			}
			set
			{
				this._Severity = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Human readable description of what happened.
		/// </summary>
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Description", "Sage.GeneratedORM.Replicator.LogEntry.Description cannot be null.");
				}
				this._Description = value;
				this._Modified = DateTime.UtcNow;
			}
		}



		/// <summary>
		/// Loads all the records in this table.
		/// </summary>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦S]"
				))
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
		/// Loads all the records in this table.
		/// </summary>
		public static List<LogEntry> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<LogEntry> result = new List<LogEntry>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦S]"
				))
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
		/// Loads the single record in this table with a given _Id.
		/// </summary>
		public static LogEntry SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦B¦_Id]"
				))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							LogEntry result = new LogEntry();
							Read(reader, result);
							return result;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Loads all of the records in this table with a given ReplicationNumber.
		/// </summary>
		public static PrimaryKeyContainer Select_By_ReplicationNumber(Transaction transaction, int ReplicationNumber, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ReplicationNumber", ReplicationNumber);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦B¦ReplicationNumber]"
				))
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
		/// Loads all of the records in this table with a given ReplicationNumber.
		/// </summary>
		public static List<LogEntry> SelectList_By_ReplicationNumber(Transaction transaction, int ReplicationNumber, int skip = 0, int take = int.MaxValue)
		{
			List<LogEntry> result = new List<LogEntry>();
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("ReplicationNumber", ReplicationNumber);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦B¦ReplicationNumber]"
				))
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
		/// Loads all of the records in this table which match a given where clause and orderby clause.
		/// </summary>
		/// <remarks>
		/// If you specify a skip or take term then orderBy.TotalRowCount will be populated after you call this method.
		/// </remarks>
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
				bool includeTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string selectTotalRowCount = string.Empty;
				if (includeTotalRowCount)
				{
					selectTotalRowCount = $"SELECT COUNT_BIG(*) FROM [Replicator].[LogEntry] {whereTerms};";
				}

				string sql = $@"{dateNowDeclaration}
{selectTotalRowCount}
DECLARE @_Ids [Replicator].[LogEntry.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[LogEntry] {whereTerms} {orderBy};
EXEC [Replicator].[LogEntry¦B¦_Ids] @_Ids;";
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(
					sql
				))
				{
					if (includeTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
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

		/// <summary>
		/// Loads all of the records in this table which match a given where clause and orderby clause.
		/// </summary>
		/// <remarks>
		/// If you specify a skip or take term then orderBy.TotalRowCount will be populated after you call this method.
		/// </remarks>
		public static List<LogEntry> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<LogEntry> result = new List<LogEntry>();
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
				bool includeTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string selectTotalRowCount = string.Empty;
				if (includeTotalRowCount)
				{
					selectTotalRowCount = $"SELECT COUNT_BIG(*) FROM [Replicator].[LogEntry] {whereTerms};";
				}

				string sql = $@"{dateNowDeclaration}
{selectTotalRowCount}
DECLARE @_Ids [Replicator].[LogEntry.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[LogEntry] {whereTerms} {orderBy};
EXEC [Replicator].[LogEntry¦B¦_Ids] @_Ids;";
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(
					sql
				))
				{
					if (includeTotalRowCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult())
						{
							if (reader.HasRows)
							{
								Read(reader, result);
							}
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

		/// <summary>
		/// Loads all of the records in this table which match a given where clause and orderby clause.
		/// </summary>
		/// <remarks>
		/// An EnhancedList has .TotalRowCount populated by default.
		/// </remarks>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
			result.TotalRowCount = orderBy.TotalRowCount;
			return result;
		}

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other)
			{
			}

			public PrimaryKey(LogEntry item) : base(item)
			{
			}

			public PrimaryKey(Guid id) : base(id)
			{
			}

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(LogEntry item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, LogEntry>
		{
			private bool _dirty;
			private List<LogEntry> _deleted = new List<LogEntry>();

			public PrimaryKeyContainer()
			{
			}

			public List<LogEntry> ToList()
			{
				return this.Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (LogEntry item in this.Values)
					{
						if (item._Dirty)
						{
							return true;
						}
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
				foreach (LogEntry item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public void Add(PrimaryKey key, LogEntry item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			public void Add(LogEntry item)
			{
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}

			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			public bool Remove(PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(base[key]);
				this._dirty = true;
				return base.Remove(key);
			}

			public void Upsert(Transaction transaction)
			{
				foreach (LogEntry item in this._deleted)
				{
					LogEntry.Delete(transaction, item);
				}
				this._deleted.Clear();
				foreach (LogEntry item in this.Values)
				{
					LogEntry.Upsert(transaction, item);
				}
			}
		}

		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<LogEntry> list = new List<LogEntry>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<LogEntry> other)
			{
				this.list = other;
			}

			public void Add(LogEntry item)
			{
				this.list.Add(item);
			}

			public void AddRange(IEnumerable<LogEntry> items)
			{
				this.list.AddRange(items);
			}

			public int BinarySearch(LogEntry item)
			{
				return this.list.BinarySearch(item);
			}

			public int BinarySearch(LogEntry item, IComparer<LogEntry> comparer)
			{
				return this.list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, LogEntry item, IComparer<LogEntry> comparer)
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

			public bool Contains(LogEntry item)
			{
				return this.list.Contains(item);
			}

			public void CopyTo(LogEntry[] array)
			{
				this.list.CopyTo(array);
			}

			public void CopyTo(LogEntry[] array, int arrayIndex)
			{
				this.list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, LogEntry[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<LogEntry> match)
			{
				return this.list.Exists(match);
			}

			public LogEntry Find(Predicate<LogEntry> match)
			{
				return this.list.Find(match);
			}

			public List<LogEntry> FindAll(Predicate<LogEntry> match)
			{
				return this.list.FindAll(match);
			}

			public int FindIndex(Predicate<LogEntry> match)
			{
				return this.list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<LogEntry> match)
			{
				return this.list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<LogEntry> match)
			{
				return this.list.FindIndex(startIndex, count, match);
			}

			public LogEntry FindLast(Predicate<LogEntry> match)
			{
				return this.list.FindLast(match);
			}

			public int FindLastIndex(Predicate<LogEntry> match)
			{
				return this.list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<LogEntry> match)
			{
				return this.list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<LogEntry> match)
			{
				return this.list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<LogEntry> action)
			{
				this.list.ForEach(action);
			}

			public List<LogEntry>.Enumerator GetEnumerator()
			{
				return this.list.GetEnumerator();
			}

			public List<LogEntry> GetRange(int index, int count)
			{
				return this.list.GetRange(index, count);
			}

			public int IndexOf(LogEntry item)
			{
				return this.list.IndexOf(item);
			}

			public int IndexOf(LogEntry item, int index)
			{
				return this.list.IndexOf(item, index);
			}

			public int IndexOf(LogEntry item, int index, int count)
			{
				return this.list.IndexOf(item, index, count);
			}

			public void Insert(int index, LogEntry item)
			{
				this.list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<LogEntry> collection)
			{
				this.list.InsertRange(index, collection);
			}

			public int LastIndexOf(LogEntry item)
			{
				return this.list.LastIndexOf(item);
			}

			public int LastIndexOf(LogEntry item, int index)
			{
				return this.list.LastIndexOf(item, index);
			}

			public int LastIndexOf(LogEntry item, int index, int count)
			{
				return this.list.LastIndexOf(item, index, count);
			}

			public bool Remove(LogEntry item)
			{
				return this.list.Remove(item);
			}

			public int RemoveAll(Predicate<LogEntry> match)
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

			public void Sort(Comparison<LogEntry> comparison)
			{
				this.list.Sort(comparison);
			}

			public void Sort(IComparer<LogEntry> comparer)
			{
				this.list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<LogEntry> comparer)
			{
				this.list.Sort(index, count, comparer);
			}

			public LogEntry[] ToArray()
			{
				return this.list.ToArray();
			}

			public void TrimExcess()
			{
				this.list.TrimExcess();
			}

			public bool TrueForAll(Predicate<LogEntry> match)
			{
				return this.list.TrueForAll(match);
			}

			public static implicit operator List<LogEntry>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}

		/// <summary>
		/// Load a list of records using criteria and sort order similar to a SQL Server grid or web search page.
		/// </summary>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex terms = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> criteriaTerms = terms.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns searchColumn in searchColumns)
			{
				WhereTerms subTerm = new WhereTerms(DyadicOperator.And);
				foreach (string t in criteriaTerms.Where(x => !string.IsNullOrEmpty(x)))
				{
					subTerm.Add(searchColumn, ComparisonOperator.Contains, t);
				}
				searchTerms.Add(subTerm);
			}
			WhereTerms outerTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				outerTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && criteriaTerms.Any(x => !string.IsNullOrEmpty(x)))
			{
				outerTerms.Add(searchTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, outerTerms, orderBy);
		}

		/// <summary>
		///  Counts the records in this table which match a given where clause.
		/// </summary>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string sql = $@"{dateNowDeclaration}
SELECT COUNT_BIG(*) FROM [Replicator].[LogEntry] {whereTerms};";
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
							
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

				whereTerms.BindParameters(command);

				string dateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNowDeclaration = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string sql = $@"{dateNowDeclaration}
IF (EXISTS(SELECT * FROM [Replicator].[LogEntry] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}



		/// <summary>
		/// Saves any changes to your object back to the database. Inserts a new record if appropriate.
		/// </summary>
		public static void Upsert(Transaction transaction, LogEntry item)
		{
			if (!item._Dirty) return;
			using (Command command = transaction.CreateCommand())
			{
				BindParametersForUpsert(command, item);

				using (Reader reader = command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦P]"
				))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							int temporaryColumnIndex = 0;
							Read(reader, item, ref temporaryColumnIndex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves any changes to your objects back to the database. Inserts and Deletes records as necessary.
		/// </summary>
		public static void Upsert(Transaction transaction, PrimaryKeyContainer items)
		{
			items.Upsert(transaction);
			items._Dirty = false;
		}

		/// <summary>
		/// Saves any changes to your objects back to the database.
		/// </summary>
		public static void Upsert(Transaction transaction, List<LogEntry> items)
		{
			foreach (LogEntry item in items)
			{
				LogEntry.Upsert(transaction, item);
			}
		}

		/// <summary>
		/// Deletes a record in the database which matches your object.
		/// You should first make sure no other tables or records depend on this record.
		/// </summary>
		public static void Delete(Transaction transaction, LogEntry item)
		{
			using (Command command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, item);

				command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦D]"
				)
				.Dispose();
			}
		}

		/// <summary>
		/// Deletes all rows in this table which match the PrimaryKeys in your items container.
		/// You should first make sure no other tables or records depend on these records.
		/// </summary>
		public static void Delete(Transaction transaction, PrimaryKeyContainer items)
		{
			using (Command command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, items);

				command.ExecuteStoredProcedure(
					"[Replicator].[LogEntry¦X]"
				)
				.Dispose();
			}
		}

		/// <summary>
		/// Deletes all rows in this table which match the PrimaryKeys in your items list.
		/// You should first make sure no other tables or records depend on these records.
		/// </summary>
		public static void Delete(Transaction transaction, List<LogEntry> items)
		{
			foreach (LogEntry item in items)
			{
				LogEntry.Delete(transaction, item);
			}
		}

		public string[] SQLColumnNamesList => SQLColumnNames;

		public static string[] SQLColumnNames { get; } = {
			Replicator.LogEntry.SQLColumns._Id.ToString(),
			Replicator.LogEntry.SQLColumns._RowVersion.ToString(),
			Replicator.LogEntry.SQLColumns.ReplicationNumber.ToString(),
			Replicator.LogEntry.SQLColumns.Recorded.ToString(),
			Replicator.LogEntry.SQLColumns.Severity.ToString(),
			Replicator.LogEntry.SQLColumns.Description.ToString(),
		};


		/// <summary>
		/// Bind query or insert parameters for your object.
		/// </summary>
		private static void BindParametersForUpsert(Command command, LogEntry item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
			command.SetParameter("@ReplicationNumber", item.ReplicationNumber);
			command.SetParameter("@Recorded", item.Recorded);
			command.SetParameter("@Severity", item.Severity);
			command.SetParameter("@Description", item.Description);

			command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Bind query or delete parameters for your object.
		/// </summary>
		private static void BindParametersForDelete(Command command, LogEntry item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}

		/// <summary>
		/// Bind table valued parameter to your list of primary keys.
		/// </summary>
		private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
		{
			using (DataTable parameter = new DataTable("[Replicator].[LogEntry¦X]"))
			{
				parameter.Columns.Add("_Id", typeof(Guid));
				parameter.Columns.Add("_RowVersion", typeof(byte[]));

				foreach (LogEntry item in items.Values)
				{
					parameter.Rows.Add(
						item._Id,
						item._RowVersion
					);
				}
				command.SetParameter("items", parameter);
			}
		}


		/// <summary>
		/// Populates your object from the database.
		/// </summary>
		public static void Read(Reader reader, LogEntry item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.ReplicationNumber = reader.GetInt32(columnIndex++);
			item.Recorded = reader.GetDateTime(columnIndex++);
			item.Severity = (LogSeverity)reader.GetInt32(columnIndex++);
			item.Description = reader.GetString(columnIndex++);

			reader.Command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Populates your object from the database.
		/// </summary>
		public static void Read(Reader reader, LogEntry item)
		{
			int temporaryColumnIndex = 0;
			Read(reader, item, ref temporaryColumnIndex);
		}

		/// <summary>
		/// Populates your container from the database.
		/// </summary>
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int temporaryColumnIndex = 0;
				LogEntry item = new LogEntry();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref temporaryColumnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		/// <summary>
		/// Populates your list from the database.
		/// </summary>
		public static void Read(Reader reader, List<LogEntry> orderedResult)
		{
			while (reader.Read())
			{
				int temporaryColumnIndex = 0;
				LogEntry item = new LogEntry();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref temporaryColumnIndex);
				orderedResult.Add(item);
			}
		}








		public static class Include
		{
			public static SubTable Severity()
			{
				return new SubTable("Replicator.LogEntry.Severity");
			}
		}

		public class SubTable : Table
		{
			public SubTable(string name) : base(name)
			{
			}

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			ReplicationNumber,
			Recorded,
			Severity,
			Description
		}

		public enum IndexedSQLColumns
		{
			_Id,
			ReplicationNumber
		}

		/// <summary>
		/// Utility function to convert an array of values for an IndexedSQLColumns column into one strongly-typed to the Datatype listed in the Column.
		/// </summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.ReplicationNumber:
						result.Add(Convert.ToInt32(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		/// <summary>
		/// Utility function to convert an array of values for an SQLColumns column into one strongly-typed to the Datatype listed in the Column.
		/// </summary>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.ReplicationNumber:
						result.Add(Convert.ToInt32(value));
						break;
					case SQLColumns.Recorded:
						result.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Description:
						result.Add(Convert.ToString(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}

		public class ColumnInformation
		{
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
					case SQLColumns.ReplicationNumber:
						return ReplicationNumber;
					case SQLColumns.Recorded:
						return Recorded;
					case SQLColumns.Description:
						return Description;
				}
				throw new InvalidOperationException("Unknown SQL column Name");
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.ReplicationNumber:
						return ReplicationNumber;
				}
				throw new InvalidOperationException("Unknown indexed SQL column Name");
			}
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column ReplicationNumber = new Column("ReplicationNumber", Datatype.Int, false, null, null, null, null, null, null);
			public static readonly Column Recorded = new Column("Recorded", Datatype.DateTime2, false, null, null, null, null, null, null);
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, false, null, null, null, null, null, null);
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}

		public class WhereTerms : List<WhereTerm>
		{
		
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

			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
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
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			/// <summary>
			/// Adds a new set of inner terms to the where clause.
			/// </summary>
			/// <remarks>This allows you to have complex where clauses like (term AND (term OR term));</remarks>
			public void Add(WhereTerms inner)
			{
				this.innerTerms.Add(inner);
			}

			/// <summary>
			/// Adds a series of IndexedSQLColumns.Contains terms on each of the columns you specify.
			/// </summary>
			/// <remarks>This is useful for quickly implementing search.</remarks>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);
				foreach (string column in columns)
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms search = new WhereTerms(DyadicOperator.Or);
				foreach	(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(search);
			}
			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return $"WHERE (({CreateClause()}))";
			}
			public string CreateClause()
			{
				List<string> terms = new List<string>();
				foreach (WhereTerm term in this)
				{
					terms.Add(term.ToString());
				}
				foreach (WhereTerms innerTerm in innerTerms)
				{
					terms.Add(innerTerm.CreateClause());
				}
				return $"(({string.Join($") {dyadic} (", terms)}))";
			}
			public void BindParameters(Command command)
			{
				foreach (WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (WhereTerms innerTerm in this.innerTerms)
				{
					innerTerm.BindParameters(command);
				}
			}
			public bool NeedsDateNow()
			{
				foreach	(WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration()) return true;
				}
				foreach (WhereTerms innerTerm in this.innerTerms)
				{
					if (innerTerm.NeedsDateNow()) return true;
				}
				return false;
			}
		}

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

		public class OrderByTerms : List<OrderByTerm>
		{
			
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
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
				if (this.Count == 0)
				{
					return string.Empty;
				}
				String result = $"ORDER BY {string.Join<OrderByTerm>(", ", this.ToArray())}";
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					result += $" OFFSET {this.Skip} ROWS FETCH NEXT {this.Take} ROWS ONLY";
				}
				return result;
			}
		}
	}
}
#pragma warning restore 1591

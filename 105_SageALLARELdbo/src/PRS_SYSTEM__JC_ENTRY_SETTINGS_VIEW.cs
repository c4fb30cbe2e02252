namespace Sage.ALLAREL.dbo {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using Sage.SQL;
	using Sage.PersistentStorage.Interfaces;
	using Newtonsoft.Json;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW : GuidRecord, IPOCOCommon {

		private bool? _Employee_Check_Detail;
		[JsonIgnore]
		public bool? Employee_Check_Detail {
			get { return _Employee_Check_Detail; }
			set { _Employee_Check_Detail = value; _Modified = DateTime.UtcNow; }
	  }
		public bool? EmployeeCheckDetail {
			get { return Employee_Check_Detail; }
			set { Employee_Check_Detail = value; }
		}

		private bool? _Burden_Detail;
		[JsonIgnore]
		public bool? Burden_Detail {
			get { return _Burden_Detail; }
			set { _Burden_Detail = value; _Modified = DateTime.UtcNow; }
	  }
		public bool? BurdenDetail {
			get { return Burden_Detail; }
			set { Burden_Detail = value; }
		}

		private bool? _Pay_Detail;
		[JsonIgnore]
		public bool? Pay_Detail {
			get { return _Pay_Detail; }
			set { _Pay_Detail = value; _Modified = DateTime.UtcNow; }
	  }
		public bool? PayDetail {
			get { return Pay_Detail; }
			set { Pay_Detail = value; }
		}

		private bool? _Auto_add_during_import;
		[JsonIgnore]
		public bool? Auto_add_during_import {
			get { return _Auto_add_during_import; }
			set { _Auto_add_during_import = value; _Modified = DateTime.UtcNow; }
	  }
		public bool? Autoaddduringimport {
			get { return Auto_add_during_import; }
			set { Auto_add_during_import = value; }
		}

		private static readonly string[] metaDataTaskPermissions = { 
			"Sage.ALLAREL.dbo.PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦UnitTest",
			"MP > Mobile Projects",
			};
		
		/// <summary>
		/// This stored procedure returns the header record for this table.  
		/// </summary>
		/// <remarks>
		/// The connection to the database must already be opened before invoking this method.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <returns>The header record.</returns>
		public static PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW SelectHeader(Transaction transaction) {
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using ( var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦S]")) {
					if (reader.HasRows && reader.Read()) {
						var pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW = new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW();
						Read(reader, pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW);
						return pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW;
					}
                }
			}
		    return null;
		}
		/// <summary>
		/// This stored procedure returns all the records in this table.  
		/// </summary>
		/// <remarks>
		/// The connection to the database must already be opened before invoking this method.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <returns>The container returned includes the records, and is enrolled in the passed transaction.</returns>
		public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue) {
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using ( var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦S]")) {
					if (reader.HasRows) {
					    Read(reader, result);
					}
                }
			}
			result._Dirty = false;
			return result;
		}
		/// <summary>
		/// This stored procedure returns all the records in this table.  
		/// </summary>
		/// <remarks>
		/// The connection to the database must already be opened before invoking this method.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <returns>The list returned includes the records, and is enrolled in the passed transaction.</returns>
		public static List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue) {
			var result = new List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>();
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using ( var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦S]")) {
					if (reader.HasRows) {
					    Read(reader, result);
					}
                }
			}
			return result;
		}
		/// <summary>
		/// This stored procedure selects one record from this table,
		/// by specifying the primary key.
		/// </summary>
		/// <remarks>
		/// The connection to the database must already be opened before invoking this method.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <returns>The item if found, otherwise null.</returns>
		public static PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, Guid id) {
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Id", id);
				using ( var reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦B¦_Id]")) {
					if (reader.HasRows && reader.Read()) {
						var pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW = new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW();
						Read(reader, pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW);
						return pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW;
					}
                }
			}
		    return null;
		}
		/// <summary>
		/// This stored procedure returns many records from this table,
		/// by specifying criteria and sort choices.
		/// </summary>
		/// <remarks>The dynamic SQL created by this method:
		/// will be affected by any tenant filters set for the calling user for the
		/// table you're SELECTing on, and for all
		/// columns mentioned in the WHERE, and possibly ORDER BY
		/// criteria.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <param name="whereTerms">The criteria for selection.  If null, all records are returned.</param>
		/// <param name="orderBy">Sorting criteria for selection.  If null, records are sorted by primary key 'ASC'.</param>
		/// <returns>The container returned includes the records, and is enrolled in the passed transaction.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(
			Transaction transaction, 
			WhereTerms whereTerms, 
			OrderByTerms orderBy
			) {
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				if (orderBy == null) {
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool totalRowCountCase = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				var whereClauseWithDateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					whereClauseWithDateDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var totalRowCountSQL = string.Empty;
				if (totalRowCountCase) {
					totalRowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms};";
				}
				var commandText = $@"{whereClauseWithDateDeclaration}
{totalRowCountSQL}
DECLARE @_Ids [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;";
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				using ( var reader = command.ExecuteQuery(commandText)) {
					if (totalRowCountCase) {
						if (reader.HasRows && reader.Read()) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows) {
							Read(reader, result);
						}
					} else {
						if (reader.HasRows) {
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(
			Transaction transaction, 
			WhereTerms whereTerms, 
			OrderByTerms orderBy
			) {
			var result = new List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>();
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				if (orderBy == null) {
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool totalRowCountCase = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				var whereClauseWithDateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					whereClauseWithDateDeclaration = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				var totalRowCountSQL = string.Empty;
				if (totalRowCountCase) {
					totalRowCountSQL = $"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms};";
				}
				var commandText = $@"{whereClauseWithDateDeclaration}
{totalRowCountSQL}
DECLARE @_Ids [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;";
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				using ( var reader = command.ExecuteQuery(commandText)) {
					if (totalRowCountCase) {
						if (reader.HasRows && reader.Read()) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows) {
							Read(reader, result);
						}
					} else {
						if (reader.HasRows) {
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

/// <summary>
/// This method returns many records from this table,
/// by specifying criteria and sort choices.
/// </summary>
/// <remarks>The dynamic SQL created by this method:
/// will be affected by any tenant filters set for the calling user for the
/// table you're SELECTing on, and for all
/// columns mentioned in the WHERE, and possibly ORDER BY
/// criteria.
/// </remarks>
/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
/// <param name="whereTerms">The criteria for selection.  If null, all records are returned.</param>
/// <param name="orderBy">Sorting criteria for selection.  If null, records are sorted by primary key 'ASC'.</param>
/// <returns>The list returned includes the records.</returns>
public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
	if (orderBy == null) {
		orderBy = new OrderByTerms();
		orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
	}
	return new EnhancedList(
		SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount
	};
}
/// <summary>
/// This method performs a search on each entry from the user's criteria, searching for matches on the
/// provided columns.  Within each match, by default each search string is split on white space into
/// multiple criteria - every match position for one of those criteria is returned.  Optionally
/// the user may wrap a phrase in quotes to treat quoted phrases as single criteria.  Combined
/// with the whereTerms list, this function builds an SQL SELECT statement that will evaluate
/// the where conditions before performing this set of searches.
/// </summary>
/// <param name="transaction">the transaction to create the command in</param>
/// <param name="whereTerms">a prejoined list of terms mostly to control which customer is being searched</param>
/// <param name="orderBy">the normal user-specified sort order and paging</param>
/// <param name="searchColumns">the columns to search, and to search within column</param>
/// <param name="criteria">the users criteria, possibly containing any number of criteria between whitespace characters and/or quotes</param>
/// <returns>A list of matching database records</returns>
public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, String criteria) {
	var r = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
	var searchTerms = r.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
	var searchTermsWhereClause = new WhereTerms(DyadicOperator.Or);
	foreach (var column in searchColumns) {
		var columnTerm = new WhereTerms(DyadicOperator.And);
		foreach(var term in searchTerms.Where(x => !string.IsNullOrEmpty(x))) {
			columnTerm.Add(column, ComparisonOperator.Contains, term);
		}
		searchTermsWhereClause.Add(columnTerm);
	}
	var where = new WhereTerms(DyadicOperator.And);
	if (whereTerms != null && whereTerms.ToString().Length > 0) {
		where.Add(whereTerms);
	}
	if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x))) {
		where.Add(searchTermsWhereClause);
	}
	return SelectEnhancedList_WithCriteriaOrderBy(transaction, where, orderBy);
}
		/// <summary>
		/// This method returns the count of records matching the specified criteria.
		/// </summary>
		/// <remarks>The dynamic SQL created by this method:
		/// will be affected by any tenant filters set for the calling user for the
		/// table you're SELECTing on, and for all
		/// columns mentioned in the WHERE, and possibly ORDER BY
		/// criteria.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <param name="whereTerms">The criteria for selection.  If null, all records are count.</param>
		/// <returns>The count of records matching the specified criteria.</returns>
		public static Int64 SelectCount_WithCriteria(
			Transaction transaction, 
			WhereTerms whereTerms
			) {
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				var commandText = $"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms};";
				if (whereTerms.NeedsDateNow()) {
					commandText = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (Int64)command.ExecuteScalar( commandText);
			}
		}
		/// <summary>
		/// This method returns the boolean result of exists condition on this table,
		/// by specifying criteria.
		/// </summary>
		/// <remarks>The dynamic SQL created by this method:
		/// will be affected by any tenant filters set for the calling user for the
		/// table you're SELECTing on, and for all
		/// columns mentioned in the WHERE, and possibly ORDER BY
		/// criteria.
		/// </remarks>
		/// <param name="transaction">The <see cref="Transaction"/> context that the operation should occur in.  cannot be null.</param>
		/// <param name="whereTerms">The criteria for selection.  If null, all records are returned.</param>
		/// <returns>The boolean result of exists condition.</returns>
		public static Boolean RowExists_WithCriteria(
			Transaction transaction, 
			WhereTerms whereTerms
			) {
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				var commandText = $"IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow()) {
					commandText = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
				}
				commandText = transaction.Connection.Database.AdjustCollation(commandText);
				return (bool)command.ExecuteScalar( commandText);
			}
		}
		
		
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
		
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
			if (mobilePropertyName == "EmployeeCheckDetail") {
				return "Employee_Check_Detail";
			}
			if (mobilePropertyName == "BurdenDetail") {
				return "Burden_Detail";
			}
			if (mobilePropertyName == "PayDetail") {
				return "Pay_Detail";
			}
			if (mobilePropertyName == "Autoaddduringimport") {
				return "Auto_add_during_import";
			}
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
			return false;
		}
		public static string[] SQLColumnNames { get; } = {
			"_Id",
			"_RowVersion",
			"Employee_Check_Detail",
			"Burden_Detail",
			"Pay_Detail",
			"Auto_add_during_import",
		};
		
		/// <summary>
		/// This method reads a POCO from a current rowset in a reader, starting at the specified column.
		/// </summary>
		/// <param name="reader">The SQL reader</param>
		/// <param name="item">The POCO to read.</param>
		/// <param name="columnIndex">The column to start reading from.</param>
		public static void Read(Reader reader, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, ref int columnIndex) {
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex)) {
				item.Employee_Check_Detail = reader.GetBoolean(columnIndex);
			} else {
				item.Employee_Check_Detail = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex)) {
				item.Burden_Detail = reader.GetBoolean(columnIndex);
			} else {
				item.Burden_Detail = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex)) {
				item.Pay_Detail = reader.GetBoolean(columnIndex);
			} else {
				item.Pay_Detail = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex)) {
				item.Auto_add_during_import = reader.GetBoolean(columnIndex);
			} else {
				item.Auto_add_during_import = null;
			}
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}
		/// <summary>
		/// This method reads a POCO from a current rowset in a reader.
		/// </summary>
		/// <param name="reader">The SQL reader</param>
		/// <param name="item">The POCO to read.</param>
		public static void Read(Reader reader, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
			int ordinal = 0;
			Read(reader, item, ref ordinal);
		}
		/// <summary>
		/// This method reads a batch of POCOs into a key/value container from the reader.
		/// </summary>
		/// <param name="reader">The SQL reader</param>
		/// <param name="result">The container with POCOs to be read into.</param>
		public static void Read(Reader reader, PrimaryKeyContainer result) {
			while (reader.Read()) {
				int ordinal = 0;
				var item = new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref ordinal);
			    result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
		
		/// <summary>
		/// This method reads a batch of POCOs into a list preserving order from the reader.
		/// </summary>
		/// <param name="reader">The SQL reader</param>
		/// <param name="orderedResult">The list with POCOs to be read into.</param>
		public static void Read(Reader reader, List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> orderedResult) {
			while (reader.Read()) {
				int ordinal = 0;
				var item = new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref ordinal);
				orderedResult.Add(item);
			}
		}
		private static Object[] CastColumn(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Object[] values) {
			var valueList = new List<object>(values.Length);
			foreach (var value in values) {
				valueList.Add(value);
			}
			return valueList.ToArray();
		}
		private static Object[] CastColumn(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns column, Object[] values) {
			var valueList = new List<object>(values.Length);
			foreach (var value in values) {
				switch (column) {
					case PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns._Id :
						valueList.Add(Guid.Parse(value.ToString()));
						break;
					case PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns.Employee_Check_Detail :
						valueList.Add(Convert.ToBoolean(value));
						break;
					case PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns.Burden_Detail :
						valueList.Add(Convert.ToBoolean(value));
						break;
					case PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns.Pay_Detail :
						valueList.Add(Convert.ToBoolean(value));
						break;
					case PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns.Auto_add_during_import :
						valueList.Add(Convert.ToBoolean(value));
						break;
					default :
						valueList.Add(value);
						break;
				}
			}
			return valueList.ToArray();
		}
		
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
			public PrimaryKey(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey other) : base(other) {
			}
			public PrimaryKey(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item)
				: base(item) { }
			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey(Guid id) {
				return new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey(id);
			}
			public static implicit operator Guid(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey key) {
				return key.Id;
			}
			public static implicit operator PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return new PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey(item._Id);
			}
		}
			
		/// <summary>
		/// This class contains a collection of POCOs that meet the criteria specified.  It provides additional 
		/// functionality over a simple List of POCOs.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.PrimaryKey, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> {
			List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> _deleted = new List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>();
			bool _dirty;
			/// <summary>
			/// Return this set of POCOs as a list.
			/// </summary>
			/// <returns>List of POCOs.</returns>
			public List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> ToList() {
				return this.Values.ToList();
			}
					
			/// <summary>
			/// This property holds the full count of records that might be selected given all criteria
			/// as oppposed to the number of records actually returned after IN clauses, OR clauses, and
			/// pagination are all considered.
			/// </summary>
			public Int32? TotalCount { get; set; }
			/// <summary>
			/// Get or set whether this container has entries that are dirty and need a
			/// save operation.
			/// </summary>
			public bool _Dirty {
				get {
					foreach(var item in this.Values) {
						if (item._Dirty) return true;
					}
					return _dirty;
				}
				set {
					_dirty = value;
				}
			}
			/// <summary>
			/// This method enrolls all the contained POCOs in the transaction.
			/// </summary>
			/// <param name="transaction">The Transaction context.</param>
			public void EnrollInTransaction(Transaction transaction) {
				foreach (var pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW in this.Values) {
					transaction.EnrollRecord(pRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW);
				}
			}
		    public void Add(PrimaryKey key, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				base.Add(key, item);
				this._dirty = true;
			}
			public void Add(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}
			public new void Clear() {
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}
			/// <summary>
			/// Remove a POCO from the container by primary key.
			/// </summary>
			public new bool Remove(PrimaryKey key) {
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				this._dirty = true;
			    return base.Remove(key);
			}
		}

		/// <summary>
		/// This class is often used by LINQ implicit conversions
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList {
			public readonly List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> list = new List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> other) { list = other; }
			public void Add(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				list.Add(item);
			}
			public void AddRange(IEnumerable<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> items) {
				list.AddRange(items);
			}
			public int BinarySearch(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return list.BinarySearch(item);
			}
			
			public int BinarySearch(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> comparer) {
				return list.BinarySearch(item, comparer);
			}
			
			public int BinarySearch(int index, int count, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> comparer) {
				return list.BinarySearch(index, count, item, comparer);
			}
			
			public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
			public void Clear() {
				list.Clear();
			}
			public bool Contains(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return list.Contains(item);
			}
			public void CopyTo(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW[] array) {
				list.CopyTo(array);
			}
			public void CopyTo(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW[] array, int arrayIndex) {
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW[] array, int arrayIndex, int count) {
				list.CopyTo(index, array, arrayIndex, count);
			}
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.Exists(match);
			}
			public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW Find(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.Find(match);
			}
			
			public List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> FindAll(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindAll(match);
			}
			
			public int FindIndex(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindIndex(match);
			}
			
			public int FindIndex(int startIndex, Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindIndex(startIndex, match);
			}
			
			public int FindIndex(int startIndex, int count, Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindIndex(startIndex, count, match);
			}
			
			public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW FindLast(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindLast(match);
			}
			
			public int FindLastIndex(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindLastIndex(match);
			}
			
			public int FindLastIndex(int startIndex, Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindLastIndex(startIndex, match);
			}
			
			public int FindLastIndex(int startIndex, int count, Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.FindLastIndex(startIndex, count, match);
			}
			
			public void ForEach(Action<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> action) {
				list.ForEach(action);
			}
			
			public List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>.Enumerator GetEnumerator() {
				return list.GetEnumerator();
			}
			
			public List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> GetRange(int index, int count) {
				return list.GetRange(index, count);
			}
			
			public int IndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return list.IndexOf(item);
			}
			
			public int IndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, int index) {
				return list.IndexOf(item, index);
			}
			
			public int IndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, int index, int count) {
				return list.IndexOf(item, index, count);
			}
			
			public void Insert(int index, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				list.Insert(index, item);
			}
			
			public void InsertRange(int index, IEnumerable<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> collection) {
				list.InsertRange(index, collection);
			}
			
			public int LastIndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return list.LastIndexOf(item);
			}
			
			public int LastIndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, int index) {
				return list.LastIndexOf(item, index);
			}
			
			public int LastIndexOf(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item, int index, int count) {
				return list.LastIndexOf(item, index, count);
			}
			
			public bool Remove(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW item) {
				return list.Remove(item);
			}
			
			public int RemoveAll(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.RemoveAll(match);
			}
			
			public void RemoveAt(int index) {
				list.RemoveAt(index);
			}
			
			public void RemoveRange(int index, int count) {
				list.RemoveRange(index, count);
			}
			
			public void Reverse() {
				list.Reverse();
			}
			
			public void Reverse(int index, int count) {
				list.Reverse(index, count);
			}
			
			public void Sort() {
				list.Sort();
			}
			
			public void Sort(Comparison<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> comparison) {
				list.Sort(comparison);
			}
			
			public void Sort(IComparer<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> comparer) {
				list.Sort(comparer);
			}
			
			public void Sort(int index, int count, IComparer<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> comparer) {
				list.Sort(index, count, comparer);
			}
			
			public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW[] ToArray() {
				return list.ToArray();
			}
			
			public void TrimExcess() {
				list.TrimExcess();
			}
			
			public bool TrueForAll(Predicate<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW> match) {
				return list.TrueForAll(match);
			}
			
			public static implicit operator List<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>(EnhancedList eList) {
				return eList.list;
			}
			
			public Int64 TotalRowCount { get; set; }
		}

		public class ColumnInformation {
			public static Sage.SQL.Column GetFromName(String columnName, bool ignoreCase = false) {
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
				switch (column) {
					case SQLColumns._Id :
						return _Id;
					case SQLColumns._RowVersion :
						return _RowVersion;
					case SQLColumns.Employee_Check_Detail :
						return Employee_Check_Detail;
					case SQLColumns.Burden_Detail :
						return Burden_Detail;
					case SQLColumns.Pay_Detail :
						return Pay_Detail;
					case SQLColumns.Auto_add_during_import :
						return Auto_add_during_import;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");;
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
				switch (column) {
					case IndexedSQLColumns._Id :
						return _Id;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");;
				}
			}
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column(
				"_Id", 
				Sage.SQL.Datatype.UniqueIdentifier,
				false,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column(
				"_RowVersion", 
				Sage.SQL.Datatype.VarBinary,
				false,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
			public static readonly Sage.SQL.Column Employee_Check_Detail = new Sage.SQL.Column(
				"Employee_Check_Detail", 
				Sage.SQL.Datatype.Bit,
				true,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
			public static readonly Sage.SQL.Column Burden_Detail = new Sage.SQL.Column(
				"Burden_Detail", 
				Sage.SQL.Datatype.Bit,
				true,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
			public static readonly Sage.SQL.Column Pay_Detail = new Sage.SQL.Column(
				"Pay_Detail", 
				Sage.SQL.Datatype.Bit,
				true,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
			public static readonly Sage.SQL.Column Auto_add_during_import = new Sage.SQL.Column(
				"Auto_add_during_import", 
				Sage.SQL.Datatype.Bit,
				true,
				null, 
				null, 
				null, 
				null, 
				null,
				null
			);
		}

		/// <summary>
		/// This class holds a single where criteria.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm {
			/// <summary>
			/// Create a where term.
			/// </summary>
			/// <param name="column">Column name to test.</param>
			/// <param name="op">Test opearator to use in the test.</param>
			/// <param name="values">One or more test values to test against the column.</param>
			public WhereTerm(string column, string op, params Object[] values) : base(
				Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), 
				op,
				CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
			) { }
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(
				Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), 
				op,
				CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
			) { }
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(
				column.ToString(), 
				op,
				CastColumn(column, values)
			) { }
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params Object[] values) : base(
				column,
			    op,
			    values
			)
			{ 
			}
		}

		/// <summary>
		/// This class holds a related series of where terms, joined by a dyadic operator.
		/// </summary>
		public class WhereTerms : List<WhereTerm> {
			DyadicOperator dyadic = DyadicOperator.And;
			List<WhereTerms> innerTerms = new List<WhereTerms>();
			/// <summary>
			/// Create a collection of where terms using a default dyadic 'AND'.
			/// </summary>
			public WhereTerms() { }
			public WhereTerms(string dyadicOperator) {
				this.dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) {
				this.dyadic = dyadicOperator;
			}
			public void Add(string columnName, string op, params Object[] values) {
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params Object[] values) {
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params Object[] values) {
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params Object[] values) {
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params Object[] values) {
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			/// <summary>
			/// Add a where term (criteria term).
			/// </summary>
			/// <param name="column">Column name to test</param>
			/// <param name="op">Operator to test with</param>
			/// <param name="values">Value or values to test against, the operator will determine how many values need to be provided</param>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params Object[] values) {
				Add(column, op, false, values);
			}
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params Object[] values) {
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params Object[] values) {
				var whereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				whereTerm.CaseSensitive = caseSensitive;
				base.Add(whereTerm);
			}
			/// <summary>
			/// Method to embed a inner list of where criteria to the current list.
			/// </summary>
			public void Add(WhereTerms inner) {
				innerTerms.Add(inner);
			}
			/// <summary>
			/// Add a group of where terms to the list, with the user specifed search criteria.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
				WhereTerms dynamicWhere = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns) {
					dynamicWhere.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(dynamicWhere);
			}
			/// <summary>
			/// Add a group of where terms to the list, with the user specifed search criteria.
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
				WhereTerms dynamicWhere = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns) {
					dynamicWhere.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(dynamicWhere);
			}
			
			/// <summary>
			/// Add a group of where terms to the list, with the user specifed search criteria for
			/// every column in the table.
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive) {
				WhereTerms dynamicWhere = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var indexedColumn in (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns))) {
					dynamicWhere.Add(indexedColumn, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(dynamicWhere);
			}
			/// <summary>
			/// Convert the entire where clause to a string, inlcuding the 'WHERE'.
			/// </summary>
			/// <returns>SQL expression.</returns>
			public override string ToString() {
				if (this.Count == 0 && this.innerTerms.Count == 0) {
					return String.Empty;
				}
				return $"WHERE (({this.CreateClause()}))";
			}
			/// <summary>
			/// Internal method to generate SQL text for where conditions.
			/// </summary>
			public string CreateClause() {
				var terms = new List<string>();
				foreach (var term in this) {
					terms.Add(term.ToString());
				}
				foreach (var innerTerm in this.innerTerms) {
					terms.Add(innerTerm.CreateClause());
				}
				return $"(({String.Join($") {dyadic} (", terms)}))";					
			}
			/// <summary>
			/// Internal method to generate binding parameters.
			/// </summary>
			/// <param name="command"></param>
			public void BindParameters(Command command) {
                foreach (var item in this)
                {
                    item.BindParameters(command);
                }
                foreach (var item in this.innerTerms)
                {
                    item.BindParameters(command);
                }
			}

			/// <summary>
			/// Internal method to generate date now if needed. 
			/// </summary>
			/// <returns></returns>
			public bool NeedsDateNow() {
				foreach (var item in this)
				{
					if (item.NeedsDateNowDeclaration())
						return true;
				}
				foreach (var item in this.innerTerms)
				{
					if (item.NeedsDateNow())
						return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// This class implements a sort term.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm {
			public OrderByTerm(string columnName, string direction) : base(
				Enum.Parse(typeof(SQLColumns), columnName).ToString(), 
				direction
			) { }
			public OrderByTerm(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns column, string direction) : base(
				column.ToString(), 
				direction
			) { }
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(
				Enum.Parse(typeof(SQLColumns), columnName).ToString(), 
				direction
			) { }
			public OrderByTerm(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction) : base(
				column.ToString(), 
				direction
			) { }
		}
		
		/// <summary>
		/// This class holds a collection of sort terms.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm> {
			public OrderByTerms() {
				Skip = 0;
				Take = Int32.MaxValue;
				TotalRowCount = 0;
			}
			/// <summary>
			/// Creates a new collection of sort expressions.
			/// </summary>
			/// <param name="skip">Number of records to skip when returning results.</param>
			/// <param name="take">Number of records to return after skipped records have been passed.</param>
			public OrderByTerms(Int32 skip, Int32 take) {
				this.Skip = skip;
				this.Take = take;
			}
			/// <summary>
			/// Number of records to skip when returning results.
			/// </summary>
			public Int32 Skip { get; set; }
			/// <summary>
			/// Number of records to return after skipped records have been passed.
			/// </summary>
			public Int32 Take { get; protected set; }
			/// <summary>
			/// Count of rows selected, if a pagination context.
			/// </summary>
			public Int64 TotalRowCount { get; set; }
			
			/// <summary>
			/// This method implements adding a sort expression by column name.
			/// </summary>
			/// <param name="columnName">Column name to sort on.</param>
			public void Add(string columnName) {
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			/// <summary>
			/// This method implements adding a sort expression by column name.
			/// </summary>
			/// <param name="columnName">Column name to sort on.</param>
			/// <param name="direction">SQL ASC or DESC keyword.</param>
			public void Add(string columnName, string direction) {
				Add(new OrderByTerm(columnName, direction));
			}
			/// <summary>
			/// This method implements adding a sort expression by column name.
			/// </summary>
			/// <param name="column">Column to sort on.</param>
			/// <param name="direction">ASC or DESC type.</param>
			public void Add(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns column, string direction = "ASC") {
				Add(new OrderByTerm(column, direction));
			}
			/// <summary>
			/// This method implements adding a sort expression by column name.
			/// </summary>
			/// <param name="columnName">Column name to sort on.</param>
			/// <param name="direction">ASC or DESC type.</param>
			public void Add(string columnName, OrderByDirection direction) {
				Add(new OrderByTerm(columnName, direction));
			}
			/// <summary>
			/// This method implements adding a sort expression by column name.
			/// </summary>
			/// <param name="column">Column to sort on.</param>
			/// <param name="direction">ASC or DESC type.</param>
			public void Add(PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.SQLColumns column, OrderByDirection direction) {
				Add(new OrderByTerm(column, direction));
			}
			/// <summary>
			/// This method implements converting the term collection to text,
			/// including the skip/take parameters for application to the
			/// result set.
			/// </summary>
			public override string ToString() {
				if (Count == 0) {
					return string.Empty;
				}
				var result = $"ORDER BY {String.Join<OrderByTerm>(", ", this.ToArray())}";
				if (Skip != 0 || Take != Int32.MaxValue)
					result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
				return result;
			}
		}
		/// <summary>
		/// This class is used to identify and target SQL criteria where a related sub-table is to be queried instead of the
		/// currently logically active table.
		/// </summary>
		public class SubTable : Sage.SQL.Table {
			public SubTable(String name) : base(name) { }
			
			public static implicit operator SubTable(string subTableName) {
				return new SubTable(subTableName);
			}
		}
		
	public enum IndexedSQLColumns : int {
		_Id = 0,
	};
	public enum SQLColumns : int {
		_Id = 0,
		_RowVersion = 1,
		Employee_Check_Detail = 2,
		Burden_Detail = 3,
		Pay_Detail = 4,
		Auto_add_during_import = 5,
	}
	}
}

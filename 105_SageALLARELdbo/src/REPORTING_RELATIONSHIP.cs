namespace Sage.ALLAREL.dbo {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Diagnostics;


	using Sage.SQL;
	using Sage.PersistentStorage.Interfaces;

	/// <summary>
	/// This table contains information about how tables relate together.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class REPORTING_RELATIONSHIP : GuidRecord, IPOCOCommon {
		/// <summary>
		/// This is an enumeration of indexed columns for the table REPORTING_RELATIONSHIP.
		/// </summary>
		public enum IndexedSQLColumns {
			_Id = 0
		}

		/// <summary>
		/// This is an enumeration of columns for the table REPORTING_RELATIONSHIP.
		/// </summary>
		public enum SQLColumns {
			_Id = 0,
			_RowVersion = 1,
			SourceType = 2,
			SourceTableName = 3,
			SourceSchema = 4,
			SourceColumnName = 5,
			DestinationType = 6,
			DestinationTableName = 7,
			DestinationSchema = 8,
			DestinationColumnName = 9,
			JoinType = 10,
			RelationshipSource = 11
		}

		private static readonly string[] metaDataTaskPermissions = new[] { "Sage.SUDA.dbo.REPORTING_RELATIONSHIP¦UnitTest", "MP > Mobile Projects" };


		/// <summary>
		/// All the column names for REPORTING_RELATIONSHIP
		/// </summary>
		public static string[] SQLColumnNames { get; } = new[] { "_Id", "_RowVersion", "SourceType", "SourceTableName", "SourceSchema", "SourceColumnName", "DestinationType", "DestinationTableName", "DestinationSchema", "DestinationColumnName", "JoinType", "RelationshipSource" };
		private string _SourceType;
		private string _SourceTableName;
		private string _SourceSchema;
		private string _SourceColumnName;
		private string _DestinationType;
		private string _DestinationTableName;
		private string _DestinationSchema;
		private string _DestinationColumnName;
		private string _JoinType;
		private string _RelationshipSource;
		public string SourceType {
			get {
				return _SourceType;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(SourceType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceType cannot be null."); }
				if (value.Length > 55) { throw new ArgumentOutOfRangeException(nameof(SourceType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceType.Length cannot be greater than 55."); }
				_SourceType = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string SourceTableName {
			get {
				return _SourceTableName;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(SourceTableName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceTableName cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(SourceTableName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceTableName.Length cannot be greater than 255."); }
				_SourceTableName = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string SourceSchema {
			get {
				return _SourceSchema;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(SourceSchema), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceSchema cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(SourceSchema), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceSchema.Length cannot be greater than 255."); }
				_SourceSchema = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string SourceColumnName {
			get {
				return _SourceColumnName;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(SourceColumnName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceColumnName cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(SourceColumnName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.SourceColumnName.Length cannot be greater than 255."); }
				_SourceColumnName = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string DestinationType {
			get {
				return _DestinationType;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(DestinationType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationType cannot be null."); }
				if (value.Length > 55) { throw new ArgumentOutOfRangeException(nameof(DestinationType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationType.Length cannot be greater than 55."); }
				_DestinationType = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string DestinationTableName {
			get {
				return _DestinationTableName;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(DestinationTableName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationTableName cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(DestinationTableName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationTableName.Length cannot be greater than 255."); }
				_DestinationTableName = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string DestinationSchema {
			get {
				return _DestinationSchema;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(DestinationSchema), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationSchema cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(DestinationSchema), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationSchema.Length cannot be greater than 255."); }
				_DestinationSchema = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string DestinationColumnName {
			get {
				return _DestinationColumnName;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(DestinationColumnName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationColumnName cannot be null."); }
				if (value.Length > 255) { throw new ArgumentOutOfRangeException(nameof(DestinationColumnName), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.DestinationColumnName.Length cannot be greater than 255."); }
				_DestinationColumnName = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string JoinType {
			get {
				return _JoinType;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(JoinType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.JoinType cannot be null."); }
				if (value.Length > 55) { throw new ArgumentOutOfRangeException(nameof(JoinType), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.JoinType.Length cannot be greater than 55."); }
				_JoinType = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string RelationshipSource {
			get {
				return _RelationshipSource;
			}
			set {
				if (value is null) { throw new ArgumentNullException(nameof(RelationshipSource), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.RelationshipSource cannot be null."); }
				if (value.Length > 15) { throw new ArgumentOutOfRangeException(nameof(RelationshipSource), "Sage.SUDA.dbo.REPORTING_RELATIONSHIP.RelationshipSource.Length cannot be greater than 15."); }
				_RelationshipSource = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue) {
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[REPORTING_RELATIONSHIP¦S]", null)) {
					if (reader.HasRows) {
						Read(reader, result);
					}
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<REPORTING_RELATIONSHIP> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue) {
			var result = new List<REPORTING_RELATIONSHIP>();
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[REPORTING_RELATIONSHIP¦S]", null)) {
					if (reader.HasRows) {
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static REPORTING_RELATIONSHIP SelectOne_By_Id(Transaction transaction, Guid id) {
			using (var command = transaction.CreateCommand()) {
				command.SetParameter("_Id", id);
				using (var reader = command.ExecuteStoredProcedure("[dbo].[REPORTING_RELATIONSHIP¦B¦_Id]", null)) {
					if (reader.HasRows && reader.Read()) {
						var item = new REPORTING_RELATIONSHIP();
						Read(reader, item);
						return item;
					}
				}
			}
			return null;
		}

		private static string BuildCriteriaQuery(Transaction transaction, Command command, WhereTerms whereTerms, OrderByTerms orderBy, bool needsCount) {
			whereTerms.BindParameters(command);
			var dateDeclaration = string.Empty;
			if (whereTerms.NeedsDateNow()) {
				dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
			}
			var countQuery = string.Empty;
			if (needsCount) {
				countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[REPORTING_RELATIONSHIP] {0};", whereTerms);
			}
			var sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[REPORTING_RELATIONSHIP.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[REPORTING_RELATIONSHIP] {0} {1};\r\nEXEC [dbo].[REPORTING_RELATIONSHIP¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateDeclaration, countQuery);
			return transaction.Connection.Database.AdjustCollation(sql);
		}

		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			var result = new PrimaryKeyContainer();
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				if (orderBy == null) {
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				var sql = BuildCriteriaQuery(transaction, command, whereTerms, orderBy, needsCount);
				using (var reader = command.ExecuteQuery(sql, null)) {
					if (needsCount) {
						if (reader.HasRows && reader.Read()) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows) {
							Read(reader, result);
						}
					}
					else {
						if (reader.HasRows) {
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static List<REPORTING_RELATIONSHIP> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			var result = new List<REPORTING_RELATIONSHIP>();
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				if (orderBy == null) {
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				var sql = BuildCriteriaQuery(transaction, command, whereTerms, orderBy, needsCount);
				using (var reader = command.ExecuteQuery(sql, null)) {
					if (needsCount) {
						if (reader.HasRows && reader.Read()) {
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows) {
							Read(reader, result);
						}
					}
					else {
						if (reader.HasRows) {
							Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
			if (orderBy == null) {
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria) {
			var tokenizer = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
			var tokens = tokenizer.Matches(criteria).Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value)
				.ToList();
			var anyColumnTerms = new WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns) {
				var columnTerms = new WhereTerms(DyadicOperator.And);
				foreach (var token in tokens.Where(t => !string.IsNullOrEmpty(t))) {
					columnTerms.Add(column, ComparisonOperator.Contains, token);
				}
				anyColumnTerms.Add(columnTerms);
			}
			var allTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) {
				allTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && tokens.Any(t => !string.IsNullOrEmpty(t))) {
				allTerms.Add(anyColumnTerms);
			}
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, allTerms, orderBy);
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				var sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[REPORTING_RELATIONSHIP] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) {
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql, null);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
			using (var command = transaction.CreateCommand()) {
				if (whereTerms == null) {
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				var sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[REPORTING_RELATIONSHIP] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) {
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql, null);
			}
		}

		public string[] SQLColumnNamesList {
			get {
				return SQLColumnNames;
			}
		}

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
			return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
			return false;
		}

		public static void Read(Reader reader, REPORTING_RELATIONSHIP item, ref int columnIndex) {
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.SourceType = reader.GetString(columnIndex++);
			item.SourceTableName = reader.GetString(columnIndex++);
			item.SourceSchema = reader.GetString(columnIndex++);
			item.SourceColumnName = reader.GetString(columnIndex++);
			item.DestinationType = reader.GetString(columnIndex++);
			item.DestinationTableName = reader.GetString(columnIndex++);
			item.DestinationSchema = reader.GetString(columnIndex++);
			item.DestinationColumnName = reader.GetString(columnIndex++);
			item.JoinType = reader.GetString(columnIndex++);
			item.RelationshipSource = reader.GetString(columnIndex++);
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, REPORTING_RELATIONSHIP item) {
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result) {
			while (reader.Read()) {
				var columnIndex = 0;
				var item = new REPORTING_RELATIONSHIP();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(new PrimaryKey(item._Id), item);
			}
			result._Dirty = false;
		}

		public static void Read(Reader reader, List<REPORTING_RELATIONSHIP> orderedResult) {
			while (reader.Read()) {
				var columnIndex = 0;
				var item = new REPORTING_RELATIONSHIP();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
			var result = new List<object>(values.Length);
			foreach (var value in values) {
				result.Add(value);
			}
			return result.ToArray();
		}

		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
			public PrimaryKey(REPORTING_RELATIONSHIP.PrimaryKey other) : base(other) {
			}

			public PrimaryKey(REPORTING_RELATIONSHIP item) : base(item) { }

			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id) {
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key) {
				return key.Id;
			}

			public static implicit operator PrimaryKey(REPORTING_RELATIONSHIP item) {
				return new PrimaryKey(item._Id);
			}

		}

		/// <summary>
		/// Represents a collection of REPORTING_RELATIONSHIP records mapped by their PrimaryKey.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, REPORTING_RELATIONSHIP> {
			private bool _dirty;

			private List<REPORTING_RELATIONSHIP> _deleted = new List<REPORTING_RELATIONSHIP>(); //to keep track of deleted rows being cleared

			/// <summary>
			/// Create a collection of REPORTING_RELATIONSHIP records.
			/// </summary>
			public PrimaryKeyContainer() {
			}

			/// <summary>
			/// Returns a list of REPORTING_RELATIONSHIP records in this container.
			/// </summary>
			/// <returns>A list of REPORTING_RELATIONSHIP records in this container.</returns>
			public List<REPORTING_RELATIONSHIP> ToList() {
				return Values.ToList();
			}

			public int? TotalCount {
				get;
				set;
			}

			/// <summary>
			/// Indicates whether this container or any of its records has changed.
			/// </summary>
			public bool _Dirty {
				get {
					foreach (var REPORTING_RELATIONSHIP in this.Values) {
						if (REPORTING_RELATIONSHIP._Dirty) {
							return true;
						}
					}
					return this._dirty;
				}
				set {
					this._dirty = value;
				}
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
				foreach (var item in this.Values) {
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>
			/// Add a REPORTING_RELATIONSHIP record to this container.
			/// </summary>
			/// <param name="key">The PrimaryKey for the item to be added.</param>
			/// <param name="item">The REPORTING_RELATIONSHIP record to add.</param>
			public void Add(PrimaryKey key, REPORTING_RELATIONSHIP item) {
				base.Add(key, item);
				this._dirty = true;
			}

			/// <summary>
			/// Add a REPORTING_RELATIONSHIP record to this container.
			/// </summary>
			/// <param name="item">The REPORTING_RELATIONSHIP record to add.</param>
			public void Add(REPORTING_RELATIONSHIP item) {
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}

			public new void Clear() {
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			public new bool Remove(PrimaryKey key) {
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(base[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}

		/// <summary>
		/// A List that is capable of receiving a Total Row Count, as SQL Server has no way to provide such information independently.
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList {
			public readonly List<REPORTING_RELATIONSHIP> list = new List<REPORTING_RELATIONSHIP>();

			public EnhancedList() {
			}

			public EnhancedList(int capacity) {
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<REPORTING_RELATIONSHIP> other) {
				this.list = other;
			}

			public void Add(REPORTING_RELATIONSHIP item) {
				this.list.Add(item);
			}

			public void AddRange(IEnumerable<REPORTING_RELATIONSHIP> items) {
				this.list.AddRange(items);
			}

			public int BinarySearch(REPORTING_RELATIONSHIP item) {
				return this.list.BinarySearch(item);
			}

			public int BinarySearch(REPORTING_RELATIONSHIP item, IComparer<REPORTING_RELATIONSHIP> comparer) {
				return this.list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, REPORTING_RELATIONSHIP item, IComparer<REPORTING_RELATIONSHIP> comparer) {
				return this.list.BinarySearch(index, count, item, comparer);
			}

			public int Capacity {
				get {
					return this.list.Capacity;
				}
				set {
					this.list.Capacity = value;
				}
			}

			public void Clear() {
				this.list.Clear();
			}

			public bool Contains(REPORTING_RELATIONSHIP item) {
				return this.list.Contains(item);
			}

			public void CopyTo(REPORTING_RELATIONSHIP[] array) {
				this.list.CopyTo(array);
			}

			public void CopyTo(REPORTING_RELATIONSHIP[] array, int arrayIndex) {
				this.list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, REPORTING_RELATIONSHIP[] array, int arrayIndex, int count) {
				this.list.CopyTo(index, array, arrayIndex, count);
			}

			public int Count {
				get {
					return this.list.Count;
				}
			}

			public bool Exists(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.Exists(match);
			}

			public REPORTING_RELATIONSHIP Find(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.Find(match);
			}

			public List<REPORTING_RELATIONSHIP> FindAll(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindAll(match);
			}

			public int FindIndex(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindIndex(startIndex, count, match);
			}

			public REPORTING_RELATIONSHIP FindLast(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindLast(match);
			}

			public int FindLastIndex(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<REPORTING_RELATIONSHIP> action) {
				this.list.ForEach(action);
			}

			public List<REPORTING_RELATIONSHIP>.Enumerator GetEnumerator() {
				return this.list.GetEnumerator();
			}

			public List<REPORTING_RELATIONSHIP> GetRange(int index, int count) {
				return this.list.GetRange(index, count);
			}

			public int IndexOf(REPORTING_RELATIONSHIP item) {
				return this.list.IndexOf(item);
			}

			public int IndexOf(REPORTING_RELATIONSHIP item, int index) {
				return this.list.IndexOf(item, index);
			}

			public int IndexOf(REPORTING_RELATIONSHIP item, int index, int count) {
				return this.list.IndexOf(item, index, count);
			}

			public void Insert(int index, REPORTING_RELATIONSHIP item) {
				this.list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<REPORTING_RELATIONSHIP> collection) {
				this.list.InsertRange(index, collection);
			}

			public int LastIndexOf(REPORTING_RELATIONSHIP item) {
				return this.list.LastIndexOf(item);
			}

			public int LastIndexOf(REPORTING_RELATIONSHIP item, int index) {
				return this.list.LastIndexOf(item, index);
			}

			public int LastIndexOf(REPORTING_RELATIONSHIP item, int index, int count) {
				return this.list.LastIndexOf(item, index, count);
			}

			public bool Remove(REPORTING_RELATIONSHIP item) {
				return this.list.Remove(item);
			}

			public int RemoveAll(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.RemoveAll(match);
			}

			public void RemoveAt(int index) {
				this.list.RemoveAt(index);
			}

			public void RemoveRange(int index, int count) {
				this.list.RemoveRange(index, count);
			}

			public void Reverse() {
				this.list.Reverse();
			}

			public void Reverse(int index, int count) {
				this.list.Reverse(index, count);
			}

			public void Sort() {
				this.list.Sort();
			}

			public void Sort(Comparison<REPORTING_RELATIONSHIP> comparison) {
				this.list.Sort(comparison);
			}

			public void Sort(IComparer<REPORTING_RELATIONSHIP> comparer) {
				this.list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<REPORTING_RELATIONSHIP> comparer) {
				this.list.Sort(index, count, comparer);
			}

			public REPORTING_RELATIONSHIP[] ToArray() {
				return this.list.ToArray();
			}

			public void TrimExcess() {
				this.list.TrimExcess();
			}

			public bool TrueForAll(Predicate<REPORTING_RELATIONSHIP> match) {
				return this.list.TrueForAll(match);
			}

			public static implicit operator List<REPORTING_RELATIONSHIP>(EnhancedList eList) {
				return eList.list;
			}

			/// <summary>
			/// Gets or sets the total row count of the query that produced this list.
			/// </summary>
			public long TotalRowCount {
				get;
				set;
			}
		}

		public class ColumnInformation {
			public static Column GetFromName(string columnName, bool ignoreCase = false) {
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Column GetFromEnum(SQLColumns column) {
				switch (column) {
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.SourceType: return SourceType;
					case SQLColumns.SourceTableName: return SourceTableName;
					case SQLColumns.SourceSchema: return SourceSchema;
					case SQLColumns.SourceColumnName: return SourceColumnName;
					case SQLColumns.DestinationType: return DestinationType;
					case SQLColumns.DestinationTableName: return DestinationTableName;
					case SQLColumns.DestinationSchema: return DestinationSchema;
					case SQLColumns.DestinationColumnName: return DestinationColumnName;
					case SQLColumns.JoinType: return JoinType;
					case SQLColumns.RelationshipSource: return RelationshipSource;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column) {
				switch (column) {
					case IndexedSQLColumns._Id: return _Id;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
			public static readonly Column SourceType = new Column("SourceType", Datatype.NVarchar, false, 0, 55);
			public static readonly Column SourceTableName = new Column("SourceTableName", Datatype.NVarchar, false, 0, 255);
			public static readonly Column SourceSchema = new Column("SourceSchema", Datatype.NVarchar, false, 0, 255);
			public static readonly Column SourceColumnName = new Column("SourceColumnName", Datatype.NVarchar, false, 0, 255);
			public static readonly Column DestinationType = new Column("DestinationType", Datatype.NVarchar, false, 0, 55);
			public static readonly Column DestinationTableName = new Column("DestinationTableName", Datatype.NVarchar, false, 0, 255);
			public static readonly Column DestinationSchema = new Column("DestinationSchema", Datatype.NVarchar, false, 0, 255);
			public static readonly Column DestinationColumnName = new Column("DestinationColumnName", Datatype.NVarchar, false, 0, 255);
			public static readonly Column JoinType = new Column("JoinType", Datatype.NVarchar, false, 0, 55);
			public static readonly Column RelationshipSource = new Column("RelationshipSource", Datatype.NVarchar, false, 0, 15);
		}

		public class WhereTerm : Sage.SQL.WhereTerm {
			public WhereTerm(string column, string op, params object[] values) :
				base(
					Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
					op,
					CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {
			}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) :
				base(
				Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
				op,
				CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {
			}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
				base(
					column.ToString(),
					op,
					CastColumn(column, values)) {
			}

			public WhereTerm(Column column, ComparisonOperator op, params object[] values) :
				base(
						column,
						op,
						values) {
			}
		}

		public class WhereTerms : List<WhereTerm> {
			private DyadicOperator dyadic = DyadicOperator.And;

			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms() {
			}

			public WhereTerms(string dyadicOperator) {
				this.dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator) {
				this.dyadic = dyadicOperator;
			}

			#region Add Overloads

			public void Add(string columnName, string op, params object[] values) {
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, ComparisonOperator op, params object[] values) {
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) {
				this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, string op, params object[] values) {
				this.Add(column, (ComparisonOperator)op, false, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) {
				this.Add(column, op, false, values);
			}

			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
				this.Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) {
				var wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				wt.CaseSensitive = caseSensitive;
				base.Add(wt);
			}

			#endregion Add Overloads

			public void Add(WhereTerms inner) {
				this.innerTerms.Add(inner);
			}

			#region Search Columns Convenience methods

			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
				var subTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns) {
					subTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(subTerms);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
				var subTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns) {
					subTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(subTerms);
			}

			public void SearchAllColumns(string criteria, bool caseSensitive) {
				var subTerms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns i in Enum.GetValues(typeof(IndexedSQLColumns))) {
					subTerms.Add(i, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(subTerms);
			}

			#endregion Search Columns Convenience methods

			public override string ToString() {
				if (this.Count == 0 && this.innerTerms.Count == 0) {
					return string.Empty;
				}
				else {
					return string.Format("WHERE (({0}))", this.CreateClause());
				}
			}

			public string CreateClause() {
				var list = new List<string>();
				foreach (var item in this) {
					list.Add(item.ToString());
				}
				foreach (var item in this.innerTerms) {
					list.Add(item.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), list));
			}

			public void BindParameters(Command command) {
				foreach (var item in this) {
					item.BindParameters(command);
				}
				foreach (var term in this.innerTerms) {
					term.BindParameters(command);
				}
			}

			public bool NeedsDateNow() {
				foreach (var item in this) {
					if (item.NeedsDateNowDeclaration()) {
						return true;
					}
				}
				foreach (var term in this.innerTerms) {
					if (term.NeedsDateNow()) {
						return true;
					}
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm {
			public OrderByTerm(string columnName, string direction) :
				base(
					Enum.Parse(typeof(SQLColumns), columnName).ToString(),
					direction) {
			}

			public OrderByTerm(SQLColumns column, string direction) :
				base(
					column.ToString(),
					direction) {
			}

			public OrderByTerm(string columnName, OrderByDirection direction) :
				base(
					Enum.Parse(typeof(SQLColumns), columnName).ToString(),
					direction) {
			}

			public OrderByTerm(SQLColumns column, OrderByDirection direction) :
				base(
					column.ToString(),
					direction) {
			}
		}

		public class OrderByTerms : List<OrderByTerm> {
			public OrderByTerms() {
				this.Skip = 0;
				this.Take = int.MaxValue;
				this.TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take) {
				this.Skip = skip;
				this.Take = take;
			}

			public int Skip {
				get;
				set;
			}

			public int Take {
				get;
				protected set;
			}

			public long TotalRowCount {
				get;
				set;
			}

			#region Column Convenience Overloads

			public void Add(string columnName) {
				base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction) {
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC") {
				base.Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction) {
				base.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction) {
				base.Add(new OrderByTerm(column, direction));
			}

			#endregion Column Convenience Overloads

			public override string ToString() {
				if (this.Count == 0) {
					return string.Empty;
				}
				var sql = string.Format("ORDER BY {0}", string.Join(", ", this));
				if (this.Skip != 0 || this.Take != int.MaxValue) {
					sql += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				return sql;
			}
		}
		public class SubTable : Sage.SQL.Table {
			public SubTable(string name) : base(name) { }

			public static implicit operator SubTable(string subTableName) {
				return new SubTable(subTableName);
			}
		}
	}
}

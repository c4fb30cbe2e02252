namespace Sage.SQL.Common
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using System.Data;

	using System.Linq;

	using System.Text;
	using System.Text.RegularExpressions;

	using Sage.ExtensionMethods;
	using Sage.Threading.Tasks;

	using static Sage.SQL.Server;
	using static Sage.SQL.WhereTerm;
	using static Sage.SQL.OrderByTerm;

	using System.CodeDom.Compiler;

	/// <summary>
	///This is the user implementation for the LocalizedString table.
	///----------------------------------------------------------
	/// Template: SQLTableClass_User_Keyed.cst
	///----------------------------------------------------------
	/// 
	/// </summary>
	[GeneratedCode("Thoth", "1.0.0.0")]
	public class LocalizedString: GuidRecord
	{
		private string _Key;

		private string _KeyHash;

		private short _LangId;

		private string _Localized;

		private bool _Translated;

		private bool _Reviewed;

		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SQL.Common.LocalizedString¦UnitTest" };

		/// <summary>
		/// Gets or sets the Key.
		/// Component based domain property
		/// </summary>
		public string Key
		{
			get { return this._Key; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("Key", "Sage.SQL.Common.LocalizedString.Key cannot be null.");
				}
				this._Key = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the KeyHash.
		/// Component based domain property
		/// </summary>
		public string KeyHash
		{
			get { return this._KeyHash; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("KeyHash", "Sage.SQL.Common.LocalizedString.KeyHash cannot be null.");
				}
				if (value.Length < 1)
				{
					throw new ArgumentOutOfRangeException("KeyHash", "Sage.SQL.Common.LocalizedString.KeyHash.Length cannot be less than 1.");
				}
				if (value.Length > 442) 
				{
					throw new ArgumentOutOfRangeException("KeyHash", "Sage.SQL.Common.LocalizedString.KeyHash.Length cannot be greater than 442.");
				}
				this._KeyHash = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the LangId.
		/// </summary>
		public short LangId
		{
			get { return this._LangId; }
			set 
			{
				this._LangId = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Localized.
		/// Component based domain property
		/// </summary>
		public string Localized
		{
			get { return this._Localized; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("Localized", "Sage.SQL.Common.LocalizedString.Localized cannot be null.");
				}
				this._Localized = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Translated.
		/// </summary>
		public bool Translated
		{
			get { return this._Translated; }
			set 
			{
				this._Translated = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Reviewed.
		/// </summary>
		public bool Reviewed
		{
			get { return this._Reviewed; }
			set 
			{
				this._Reviewed = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public enum IndexedSQLColumns
		{
			_Id = 0,
			KeyHash = 1,
			LangId = 2,
		}

		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			Key = 2,
			KeyHash = 3,
			LangId = 4,
			Localized = 5,
			Translated = 6,
			Reviewed = 7,
		}

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) :
				base(other)
			{
			}

			public PrimaryKey(LocalizedString item) :
				base(item)
			{
			}

			public PrimaryKey(Guid id) :
				base(id)
			{
			}

			public static implicit operator LocalizedString.PrimaryKey(Guid id)
			{
				return new LocalizedString.PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(LocalizedString item)
			{
				return new LocalizedString.PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<LocalizedString.PrimaryKey, LocalizedString>
		{
			public System.Nullable<int> TotalCount
			{
				get;
				set;
			}

			private bool _dirty;

			public List<LocalizedString> ToList()
			{
				return this.Values.ToList();
			}

			/// <summary>
			/// _Dirty lets you know if the container has changed, remember you still have to **save** afterward
			/// </summary>
			public bool _Dirty
			{
                get
                {
					foreach (LocalizedString item in this.Values)
					{
						if (item._Dirty)
						{
							return true;
						}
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
				foreach (LocalizedString item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(LocalizedString.PrimaryKey key, LocalizedString item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(LocalizedString item)
			{
				base.Add(new LocalizedString.PrimaryKey(item), item);
				_dirty = true;
			}

			private List<LocalizedString> _deleted = new List<LocalizedString>();

			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(LocalizedString.PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}

			public void Upsert(Transaction transaction)
			{
				foreach (LocalizedString deleted in _deleted)
				{
					LocalizedString.Delete(transaction, deleted);
				}
				_deleted.Clear();
				foreach (LocalizedString item in this.Values)
				{
					LocalizedString.Upsert(transaction, item);
				}
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<LocalizedString> list = new List<LocalizedString>();

			public EnhancedList()
			{
			}

			public EnhancedList(Int32 capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<LocalizedString> other)
			{
				list = other;
			}

			public void Add(LocalizedString item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<LocalizedString> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(LocalizedString item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(LocalizedString item, IComparer<LocalizedString> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, LocalizedString item, IComparer<LocalizedString> comparer)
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

			public bool Contains(LocalizedString item)
			{
				return list.Contains(item);
			}

			public void CopyTo(LocalizedString[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(LocalizedString[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, LocalizedString[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<LocalizedString> match)
			{
				return list.Exists(match);
			}

			public LocalizedString Find(Predicate<LocalizedString> match)
			{
				return list.Find(match);
			}

			public List<LocalizedString> FindAll(Predicate<LocalizedString> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<LocalizedString> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<LocalizedString> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<LocalizedString> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public LocalizedString FindLast(Predicate<LocalizedString> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<LocalizedString> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<LocalizedString> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<LocalizedString> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<LocalizedString> action)
			{
				list.ForEach(action);
			}

			public List<LocalizedString>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<LocalizedString> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public long TotalRowCount { get; set; }

			public int IndexOf(LocalizedString item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(LocalizedString item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(LocalizedString item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, LocalizedString item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<LocalizedString> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(LocalizedString item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(LocalizedString item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(LocalizedString item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(LocalizedString item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<LocalizedString> match)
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

			public void Sort(Comparison<LocalizedString> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<LocalizedString> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<LocalizedString> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public LocalizedString[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<LocalizedString> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<LocalizedString>(LocalizedString.EnhancedList eList)
			{
				return eList.list;
			}
		}

		public static void GenerateInsertScript(Database database, string fileName)
		{
			database.CreateInsertScript(new Database.Object("Common", "LocalizedString"), fileName, false);
		}

		public static void CreateTranslations(Database localizationDatabase, Language language)
		{
			using (Connection connection = localizationDatabase.CreateConnection())
			{
				connection.UseTransaction((transaction) =>
				{
					using (Command cmd = transaction.CreateCommand())
					{
						cmd.SetParameter("langid", (short)language);
						cmd.ExecuteStoredProcedure_NoResultSet("[Common].[LocalizedString_CreateTranslations]");
					}
				}, true);
			}
		}

		public static void CreateTranslation(Database localizationDatabase, Language language, string key, string localization)
		{
			using (Connection connection = localizationDatabase.CreateConnection())
			{
				connection.UseTransaction((transaction) =>
				{
					var item = SelectOne_By_KeyHash_LangId(transaction, key.Hash_SHA512(), (short)language);
					if (item == null)
					{
						item = new LocalizedString();
						item.Key = key;
						item.KeyHash = key.Hash_SHA512();
						item.LangId = (short)language;
						item.Localized = localization;
						item.Translated = true;
					}
					else 
					{
						item.Localized = localization;
						item.Translated = true;
					}
					Upsert(transaction, item);
				}, true);
			}
		}

		/// <summary>
		/// Returns a list of all table records in this table
		/// *** This could be a very expensive call ***
		/// </summary>
		/// <param name="transaction"></param>
		/// <returns>PrimaryKeyContainer</returns>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦S]"))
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
		/// Returns a list of all table records in this table
		/// *** This could be a very expensive call ***
		/// </summary>
		/// <param name="transaction"></param>
		/// <returns>List of LocalizedString</returns>
		public static List<LocalizedString> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<LocalizedString> orderedResult = new List<LocalizedString>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, orderedResult);
					}
				}
			}
			return orderedResult;
		}

		public static LocalizedString SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦B¦_Id]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							LocalizedString item = new LocalizedString();
							Read(reader, item);
							return item;
						}
					}
				}
			}
			return null;
		}

		public static PrimaryKeyContainer Select_By_LangId(Transaction transaction, short LangId, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("LangId", LangId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦B¦LangId]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static LocalizedString SelectOne_By_KeyHash_LangId(Transaction transaction, string KeyHash, short LangId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("KeyHash", KeyHash);
				command.SetParameter("LangId", LangId);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦B¦KeyHash¦LangId]"))
				{
					if (reader.HasRows)
					{
						if (reader.Read())
						{
							LocalizedString item = new LocalizedString();
							Read(reader, item);
							return item;
						}
					}
				}
			}
			return null;
		}

		public static List<LocalizedString> SelectList_By_LangId(Transaction transaction, short LangId, int skip = 0, int take = int.MaxValue)
		{
			List<LocalizedString> orderedResult = new List<LocalizedString>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("LangId", LangId);
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦B¦LangId]"))
				{
					if (reader.HasRows)
					{
						Read(reader, orderedResult);
					}
				}
			}
			return orderedResult;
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
				bool recordCountRequired = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);
				string DateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					DateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string totalRowCount = String.Empty;

				if (recordCountRequired)
				{
					totalRowCount = $@"SELECT COUNT_BIG(*) FROM [Common].[LocalizedString] {whereTerms};";
				}

				string command_Text = $@"{DateNowDeclaration}
{totalRowCount}
DECLARE @_Ids [Common].[LocalizedString.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[LocalizedString] {whereTerms} {orderBy};
EXEC [Common].[LocalizedString¦B¦_Ids] @_Ids;";

				command_Text = transaction.Connection.Database.AdjustCollation(command_Text);

				using (Reader reader = command.ExecuteQuery(command_Text))
				{
					if (recordCountRequired)
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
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

		public static List<LocalizedString> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<LocalizedString> result = new List<LocalizedString>();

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
				bool recordCountRequired = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
				whereTerms.BindParameters(command);
				string DateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					DateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string totalRowCount = String.Empty;

				if (recordCountRequired)
				{
					totalRowCount = $@"SELECT COUNT_BIG(*) FROM [Common].[LocalizedString] {whereTerms};";
				}

				string command_Text = $@"{DateNowDeclaration}
{totalRowCount}
DECLARE @_Ids [Common].[LocalizedString.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[LocalizedString] {whereTerms} {orderBy};
EXEC [Common].[LocalizedString¦B¦_Ids] @_Ids;";

				command_Text = transaction.Connection.Database.AdjustCollation(command_Text);

				using (Reader reader = command.ExecuteQuery(command_Text))
				{
					if (recordCountRequired)
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								orderBy.TotalRowCount = reader.GetInt64(0);
							}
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

		public static EnhancedList GridSearch(
				Transaction transaction, 
				WhereTerms whereTerms, 
				OrderByTerms orderBy, 
				List<IndexedSQLColumns> searchColumns, 
				string criteria)
		{
			Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
			var words = (from Match m in regex.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

			var columnTerms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				var searchTerms = new WhereTerms(DyadicOperator.And);
				foreach (var word in words.Where((x) => !string.IsNullOrEmpty(x)))
				{
					searchTerms.Add(column, ComparisonOperator.Contains, word);
				}
				columnTerms.Add(searchTerms);
			}

			var extraWhereTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				extraWhereTerms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && words.Any((x) => !string.IsNullOrEmpty(x)))
			{
				extraWhereTerms.Add(columnTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, extraWhereTerms, orderBy);
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);

				string command_Text = $@"SELECT COUNT_BIG(*) FROM [Common].[LocalizedString] {whereTerms};";
				if (whereTerms.NeedsDateNow())
				{
					command_Text = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + command_Text;
				}

				command_Text = transaction.Connection.Database.AdjustCollation(command_Text);

				var item = command.ExecuteScalar(command_Text);
				return (Int64)(item);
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

				string command_Text = $@"IF (EXISTS(SELECT * FROM [Common].[LocalizedString] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
				{
					command_Text = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + command_Text;
				}

				command_Text = transaction.Connection.Database.AdjustCollation(command_Text);

				var item = command.ExecuteScalar(command_Text);
				return (bool)(item);
			}
		}

		/// <summary>
		/// Insert or update an LocalizedString
		/// Only inserts or updates if LocalizedString._Dirty is set
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="item"></param>
		public static void Upsert(Transaction transaction, LocalizedString item)
		{
			if (item._Dirty)
			{
				using (Command command = transaction.CreateCommand())
				{
					BindParametersForUpsert(command, item);

					using (Reader reader = command.ExecuteStoredProcedure("[Common].[LocalizedString¦P]"))
					{
						if (reader.HasRows)
						{
							if (reader.Read())
							{
								int columnIndex = 0;
								Read(reader, item, ref columnIndex);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Insert or update a list of LocalizedStrings
		/// Only inserts or updates items whose _Dirty is set
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="items"></param>
		public static void Upsert(Transaction transaction, PrimaryKeyContainer items)
		{
			items.Upsert(transaction);
            items._Dirty = false;
		}

		/// <summary>
		/// Insert or update a list of LocalizedStrings
		/// Only inserts or updates items whose _Dirty is set
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="items"></param>
		public static void Upsert(Transaction transaction, List<LocalizedString> items)
		{
			foreach (LocalizedString item in items)
			{
				Upsert(transaction, item);
			}
		}

		/// <summary>
		/// Delete an LocalizedString
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="item"></param>
		public static void Delete(Transaction transaction, LocalizedString item)
		{
			using (Command command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, item);
				command.ExecuteStoredProcedure("[Common].[LocalizedString¦D]").Dispose();
			}
		}

		/// <summary>
		/// Delete a list of LocalizedString
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="items"></param>
		public static void Delete(Transaction transaction, PrimaryKeyContainer items)
		{
			using (Command command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, items);
				command.ExecuteStoredProcedure("[Common].[LocalizedString¦X]").Dispose();
			}
		}

		/// <summary>
		/// Delete a list of LocalizedString
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="items"></param>
		public static void Delete(Transaction transaction, List<LocalizedString> items)
		{
			foreach (LocalizedString item in items)
			{
				Delete(transaction, item);
			}
		}

		public string[] SQLColumnNamesList 
		{ 
			get { return SQLColumnNames; } 
		}

		public static string[] SQLColumnNames { get; } = new string[] {"_Id","_RowVersion","Key","KeyHash","LangId","Localized","Translated","Reviewed"};

		private static void BindParametersForUpsert(Command command, LocalizedString item)
		{
			command.SetParameter("@_Id",item._Id);
			command.SetParameter("@_RowVersion",item._RowVersion);
			command.SetParameter("@Key",item.Key);
			command.SetParameter("@KeyHash",item.KeyHash);
			command.SetParameter("@LangId",item.LangId);
			command.SetParameter("@Localized",item.Localized);
			command.SetParameter("@Translated",item.Translated);
			command.SetParameter("@Reviewed",item.Reviewed);

			command.Transaction.EnrollRecord(item);
		}

		private static void BindParametersForDelete(Command command, LocalizedString item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}

		private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
		{
			using (DataTable table = new DataTable("[Common].[LocalizedString¦X]"))
			{
				table.Columns.Add("_Id", typeof(Guid));
				table.Columns.Add("_RowVersion", typeof(byte[]));

				foreach (LocalizedString item in items.Values)
				{
					table.Rows.Add(new object[] { item._Id, item._RowVersion });
				}
				command.SetParameter("items", table);
			}
		}

		public static void Read(Reader reader, LocalizedString item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Key = reader.GetString(columnIndex++);
			item.KeyHash = reader.GetString(columnIndex++);
			item.LangId = reader.GetInt16(columnIndex++);
			item.Localized = reader.GetString(columnIndex++);
			item.Translated = reader.GetBoolean(columnIndex++);
			item.Reviewed = reader.GetBoolean(columnIndex++);
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, LocalizedString item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				LocalizedString item = new LocalizedString();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add((LocalizedString.PrimaryKey)item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Reader reader, List<LocalizedString> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				LocalizedString item = new LocalizedString();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		public class ColumnInformation
		{
			public static Column GetFromName(String columnName, bool ignoreCase = false)
			{
				SQLColumns sqlColumn = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
				return GetFromEnum(sqlColumn);
			}

			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Key:
						return Key;
					case SQLColumns.KeyHash:
						return KeyHash;
					case SQLColumns.LangId:
						return LangId;
					case SQLColumns.Localized:
						return Localized;
					case SQLColumns.Translated:
						return Translated;
					case SQLColumns.Reviewed:
						return Reviewed;
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}

			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.KeyHash:
						return KeyHash;
					case IndexedSQLColumns.LangId:
						return LangId;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

			public static readonly Column _Id = new Column(columnName:"_Id", dataType:Datatype.UniqueIdentifier, isNullable:false);
			public static readonly Column _RowVersion = new Column(columnName:"_RowVersion", dataType:Datatype.VarBinary, isNullable:false);
			public static readonly Column Key = new Column(columnName:"Key", dataType:Datatype.NVarchar, isNullable:false);
			public static readonly Column KeyHash = new Column(columnName:"KeyHash", dataType:Datatype.NVarchar, isNullable:false, minLength:1, maxLength:442);
			public static readonly Column LangId = new Column(columnName:"LangId", dataType:Datatype.SmallInt, isNullable:false);
			public static readonly Column Localized = new Column(columnName:"Localized", dataType:Datatype.NVarchar, isNullable:false);
			public static readonly Column Translated = new Column(columnName:"Translated", dataType:Datatype.Bit, isNullable:false);
			public static readonly Column Reviewed = new Column(columnName:"Reviewed", dataType:Datatype.Bit, isNullable:false);
		}

		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(String column, string op, params object[] values)
				: base(Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), column).ToString(), op, LocalizedString.CastColumn((LocalizedString.IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(String column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), column).ToString(), op, LocalizedString.CastColumn((LocalizedString.IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), column), values))
			{ }

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, LocalizedString.CastColumn(column, values))
			{ }

			public WhereTerm(Column column, ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{ }
		}

		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var _value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.KeyHash:
						result.Add(Convert.ToString(_value));
						break;
					case IndexedSQLColumns.LangId:
						result.Add(Convert.ToInt16(_value));
						break;
					default:
						result.Add(_value);
						break;
				}
			}
			return result.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var result = new List<object>(values.Length);
			foreach (var _value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						result.Add(Guid.Parse(_value.ToString()));
						break;
					case SQLColumns.Key:
						result.Add(Convert.ToString(_value));
						break;
					case SQLColumns.KeyHash:
						result.Add(Convert.ToString(_value));
						break;
					case SQLColumns.LangId:
						result.Add(Convert.ToInt16(_value));
						break;
					case SQLColumns.Localized:
						result.Add(Convert.ToString(_value));
						break;
					case SQLColumns.Translated:
						result.Add(Convert.ToBoolean(_value));
						break;
					case SQLColumns.Reviewed:
						result.Add(Convert.ToBoolean(_value));
						break;
					default:
						result.Add(_value);
						break;
				}
			}
			return result.ToArray();
		}

		public class WhereTerms : List<LocalizedString.WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;

			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			public WhereTerms()
			{
			}

			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			public void Add(String columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}

			public void Add(String columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(String columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(String columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
                Add((IndexedSQLColumns)Enum.Parse(typeof(LocalizedString.IndexedSQLColumns), columnName), op, caseSensitive, values);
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
				Column c = Sage.SQL.Common.LocalizedString.ColumnInformation.GetFromIndexedEnum(column);

				base.Add(new WhereTerm(c, op, values) { CaseSensitive = caseSensitive });
			}

			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Similar to a SQL LIKE over all the text columns
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms text = new WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					text.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(text);
			}

			/// <summary>
			/// Similar to a SQL LIKE over all the text columns
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms text = new WhereTerms(DyadicOperator.Or);

				foreach (var column in columns)
				{
					text.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(text);
			}

			/// <summary>
			/// Similar to a SQL LIKE over all the text columns
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms text = new WhereTerms(DyadicOperator.Or);

				foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					text.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				this.Add(text);
			}

			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return string.Empty;
				}

				return $"WHERE (({CreateClause()}))";
			}

			public string CreateClause()
			{
				List<string> terms = new List<string>();

				foreach (LocalizedString.WhereTerm term in this)
				{
					terms.Add(term.ToString());
				}

				foreach (WhereTerms innerTerm in innerTerms)
				{
					terms.Add(innerTerm.CreateClause());
				}

				return $"(({String.Join($") {dyadic} (", terms)}))";
			}

			public void BindParameters(Command command)
			{
				foreach (LocalizedString.WhereTerm term in this)
				{
					term.BindParameters(command);
				}
				foreach (WhereTerms innerTerm in innerTerms)
				{
					innerTerm.BindParameters(command);
				}
			}

			public bool NeedsDateNow()
			{
				foreach (LocalizedString.WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (WhereTerms innerTerm in innerTerms)
				{
					if (innerTerm.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(String columnName, String direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(SQLColumns column, String direction)
				: base(column.ToString(), direction)
			{ }
			public OrderByTerm(String columnName, OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{ }
			public OrderByTerm(SQLColumns column, OrderByDirection direction)
				: base(column.ToString(), direction)
			{ }
		}

		public class OrderByTerms : List<LocalizedString.OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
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

			public void Add(String columnName)
			{
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(String columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			public void Add(String columnName, OrderByDirection direction)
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

				string result = $"ORDER BY {string.Join<LocalizedString.OrderByTerm>(", ", this.ToArray())}";
				if (Skip != 0 || Take != int.MaxValue)
				{
					result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
				}
				return result;
			}
		}

		public class SubTable : Table
		{
			public SubTable(String name)
				: base(name)
			{ }

			public static implicit operator LocalizedString.SubTable(string subTableName)
			{
				return new LocalizedString.SubTable(subTableName);
			}
		}
	}
}

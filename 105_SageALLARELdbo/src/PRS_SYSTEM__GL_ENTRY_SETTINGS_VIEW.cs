namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using Sage.SQL;
	using Sage.PersistentStorage.Interfaces;
	using Newtonsoft.Json;
	using System.Text.RegularExpressions;
	using System.CodeDom.Compiler;

	[GeneratedCode("Thoth", "1.0.0.0")]
	public class PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW : GuidRecord, IPOCOCommon
	{		
		#region Properties

		private bool? _Dist_Mult_Entries;
		[JsonIgnore]
		public bool? Dist_Mult_Entries
		{
			get
			{
				return _Dist_Mult_Entries;
			}

			set
			{
				_Dist_Mult_Entries = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? DistMultEntries
		{
			get
			{
				return Dist_Mult_Entries;
			}
			set
			{
				Dist_Mult_Entries = value;
			}
		}

		private bool? _Retrieve_Prefixes;
		[JsonIgnore]
		public bool? Retrieve_Prefixes
		{
			get
			{
				return _Retrieve_Prefixes;
			}

			set
			{
				_Retrieve_Prefixes = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public bool? RetrievePrefixes
		{
			get
			{
				return Retrieve_Prefixes;
			}
			set
			{
				Retrieve_Prefixes = value;
			}
		}

		private string _Summarize_Expenses;
		[JsonIgnore]
		public string Summarize_Expenses
		{
			get
			{
				return _Summarize_Expenses;
			}

			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(Summarize_Expenses), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Summarize_Expenses.Length cannot be greater than 25.");
				}

				_Summarize_Expenses = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string SummarizeExpenses
		{
			get
			{
				return Summarize_Expenses;
			}
			set
			{
				Summarize_Expenses = value;
			}
		}

		private string _Summarize_Liability;
		[JsonIgnore]
		public string Summarize_Liability
		{
			get
			{
				return _Summarize_Liability;
			}

			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(Summarize_Liability), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Summarize_Liability.Length cannot be greater than 25.");
				}

				_Summarize_Liability = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string SummarizeLiability
		{
			get
			{
				return Summarize_Liability;
			}
			set
			{
				Summarize_Liability = value;
			}
		}

		private string _Summarize_Cash;
		[JsonIgnore]
		public string Summarize_Cash
		{
			get
			{
				return _Summarize_Cash;
			}

			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(Summarize_Cash), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Summarize_Cash.Length cannot be greater than 25.");
				}

				_Summarize_Cash = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string SummarizeCash
		{
			get
			{
				return Summarize_Cash;
			}
			set
			{
				Summarize_Cash = value;
			}
		}

		private string _Earnings_Account;
		[JsonIgnore]
		public string Earnings_Account
		{
			get
			{
				return _Earnings_Account;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Earnings_Account), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Earnings_Account.Length cannot be greater than 30.");
				}

				_Earnings_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string EarningsAccount
		{
			get
			{
				return Earnings_Account;
			}
			set
			{
				Earnings_Account = value;
			}
		}

		private string _Deduction_Account;
		[JsonIgnore]
		public string Deduction_Account
		{
			get
			{
				return _Deduction_Account;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Deduction_Account), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Deduction_Account.Length cannot be greater than 30.");
				}

				_Deduction_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string DeductionAccount
		{
			get
			{
				return Deduction_Account;
			}
			set
			{
				Deduction_Account = value;
			}
		}

		private string _Fringe_Account;
		[JsonIgnore]
		public string Fringe_Account
		{
			get
			{
				return _Fringe_Account;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Fringe_Account), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Fringe_Account.Length cannot be greater than 30.");
				}

				_Fringe_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string FringeAccount
		{
			get
			{
				return Fringe_Account;
			}
			set
			{
				Fringe_Account = value;
			}
		}

		private string _Accrual_Account;
		[JsonIgnore]
		public string Accrual_Account
		{
			get
			{
				return _Accrual_Account;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Accrual_Account), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Accrual_Account.Length cannot be greater than 30.");
				}

				_Accrual_Account = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string AccrualAccount
		{
			get
			{
				return Accrual_Account;
			}
			set
			{
				Accrual_Account = value;
			}
		}

		private string _Intercompany_Payable;
		[JsonIgnore]
		public string Intercompany_Payable
		{
			get
			{
				return _Intercompany_Payable;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Intercompany_Payable), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Intercompany_Payable.Length cannot be greater than 30.");
				}

				_Intercompany_Payable = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string IntercompanyPayable
		{
			get
			{
				return Intercompany_Payable;
			}
			set
			{
				Intercompany_Payable = value;
			}
		}

		private string _Intercompany_Receivable;
		[JsonIgnore]
		public string Intercompany_Receivable
		{
			get
			{
				return _Intercompany_Receivable;
			}

			set
			{
				if (value != null && value.Length > 30)
				{
					throw new ArgumentOutOfRangeException(nameof(Intercompany_Receivable), "Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Intercompany_Receivable.Length cannot be greater than 30.");
				}

				_Intercompany_Receivable = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string IntercompanyReceivable
		{
			get
			{
				return Intercompany_Receivable;
			}
			set
			{
				Intercompany_Receivable = value;
			}
		}

		private byte? _Auto_Check_Journal;
		[JsonIgnore]
		public byte? Auto_Check_Journal
		{
			get
			{
				return _Auto_Check_Journal;
			}

			set
			{
				_Auto_Check_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? AutoCheckJournal
		{
			get
			{
				return Auto_Check_Journal;
			}
			set
			{
				Auto_Check_Journal = value;
			}
		}

		private byte? _Manual_Check_Journal;
		[JsonIgnore]
		public byte? Manual_Check_Journal
		{
			get
			{
				return _Manual_Check_Journal;
			}

			set
			{
				_Manual_Check_Journal = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public byte? ManualCheckJournal
		{
			get
			{
				return Manual_Check_Journal;
			}
			set
			{
				Manual_Check_Journal = value;
			}
		}


		#endregion

		private static readonly string[] metaDataTaskPermissions = new[] { 
			"Sage.SUDA.dbo.PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦UnitTest", 
			"MP > Mobile Projects" 
			};		
		#region Static Methods

		public static PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW SelectHeader(Transaction transaction)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW result = new PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW();
						Read(reader, result);
						return result;
					}
				}
			}
	
			return null;		
		}
	
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
	
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦S]"))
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

		public static List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> result = new List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>();
	
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}
			return result;
		}

		public static PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item = new PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW();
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
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool fullPaging = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				string needsDateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					needsDateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCountStatement = string.Empty;
				if (fullPaging) selectCountStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0};", whereTerms);
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;",
						whereTerms, orderBy, needsDateNowDeclaration, selectCountStatement);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (fullPaging)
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

		public static List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> result = new List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>();
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}
				bool fullPaging = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

				whereTerms.BindParameters(command);
				string needsDateNowDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					needsDateNowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string selectCountStatement = string.Empty;
				if (fullPaging) selectCountStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0};", whereTerms);
				string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;",
						whereTerms, orderBy, needsDateNowDeclaration, selectCountStatement);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (fullPaging)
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

			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
			var searchTerms = regex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			WhereTerms condition1 = new WhereTerms(DyadicOperator.Or);
			foreach (var searchColumn in searchColumns)
			{
				WhereTerms condition2 = new WhereTerms(DyadicOperator.And);
				foreach (var searchTerm in searchTerms.Where(x => !string.IsNullOrEmpty(x)))
				{
					condition2.Add(searchColumn, ComparisonOperator.Contains, searchTerm);
				}
				condition1.Add(condition2);
			}

			var wt = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) wt.Add(whereTerms);
			if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x))) wt.Add(condition1);

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, wt, orderBy);
		}

		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				string sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql);
			}
		}

		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (Command command = transaction.CreateCommand())
			{
				if (whereTerms == null) whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				string sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}

		#endregion

		#region Instance Members

		[GeneratedCode("Thoth", "1.0.0.0")]
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.PrimaryKey other)
				: base(other)
			{
			}
	
			public PrimaryKey(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
				: base(item)
			{
			}
	
			public PrimaryKey(System.Guid id)
				: base(id)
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
	
			public static implicit operator PrimaryKey(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>
		{
			public List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> ToList()
			{
				return System.Linq.Enumerable.ToList(this.Values);
			}			private List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> _deleted = new List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>();

			public int? TotalCount
			{
				get;
				set;
			}

			private bool _dirty;

			public bool _Dirty
			{
				get
				{
					foreach (PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item in Values)
					{
						if (item._Dirty) return true;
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
				foreach (PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item in Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(PrimaryKey key, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(this.Values);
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

		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> list = new List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>();

			public EnhancedList()
			{
			}

			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}

			public EnhancedList(List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> other)
			{
				list = other;
			}

			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				list.Add(item);
			}

			public void AddRange(IEnumerable<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> items)
			{
				list.AddRange(items);
			}

			public int BinarySearch(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return list.BinarySearch(item);
			}

			public int BinarySearch(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}

			public int BinarySearch(int index, int count, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, IComparer<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> comparer)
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

			public bool Contains(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return list.Contains(item);
			}

			public void CopyTo(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW[] array)
			{
				list.CopyTo(array);
			}

			public void CopyTo(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}

			public void CopyTo(int index, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW[] array, int arrayIndex, int count)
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

			public bool Exists(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.Exists(match);
			}

			public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW Find(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.Find(match);
			}

			public List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> FindAll(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindAll(match);
			}

			public int FindIndex(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindIndex(match);
			}

			public int FindIndex(int startIndex, Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}

			public int FindIndex(int startIndex, int count, Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}

			public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW FindLast(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindLast(match);
			}

			public int FindLastIndex(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(match);
			}

			public int FindLastIndex(int startIndex, Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}

			public int FindLastIndex(int startIndex, int count, Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}

			public void ForEach(Action<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> action)
			{
				list.ForEach(action);
			}

			public List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}

			public List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}

			public int IndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return list.IndexOf(item);
			}

			public int IndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}

			public int IndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}

			public void Insert(int index, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				list.Insert(index, item);
			}

			public void InsertRange(int index, IEnumerable<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}

			public int LastIndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return list.LastIndexOf(item);
			}

			public int LastIndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}

			public int LastIndexOf(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}

			public bool Remove(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
			{
				return list.Remove(item);
			}

			public int RemoveAll(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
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

			public void Sort(Comparison<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> comparison)
			{
				list.Sort(comparison);
			}

			public void Sort(IComparer<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> comparer)
			{
				list.Sort(comparer);
			}

			public void Sort(int index, int count, IComparer<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}

			public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW[] ToArray()
			{
				return list.ToArray();
			}

			public void TrimExcess()
			{
				list.TrimExcess();
			}

			public bool TrueForAll(Predicate<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> match)
			{
				return list.TrueForAll(match);
			}

			public static implicit operator List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}

			public long TotalRowCount { get; set; }
		}
		#endregion

		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if (mobilePropertyName == "DistMultEntries") return @"Dist_Mult_Entries";
			if (mobilePropertyName == "RetrievePrefixes") return @"Retrieve_Prefixes";
			if (mobilePropertyName == "SummarizeExpenses") return @"Summarize_Expenses";
			if (mobilePropertyName == "SummarizeLiability") return @"Summarize_Liability";
			if (mobilePropertyName == "SummarizeCash") return @"Summarize_Cash";
			if (mobilePropertyName == "EarningsAccount") return @"Earnings_Account";
			if (mobilePropertyName == "DeductionAccount") return @"Deduction_Account";
			if (mobilePropertyName == "FringeAccount") return @"Fringe_Account";
			if (mobilePropertyName == "AccrualAccount") return @"Accrual_Account";
			if (mobilePropertyName == "IntercompanyPayable") return @"Intercompany_Payable";
			if (mobilePropertyName == "IntercompanyReceivable") return @"Intercompany_Receivable";
			if (mobilePropertyName == "AutoCheckJournal") return @"Auto_Check_Journal";
			if (mobilePropertyName == "ManualCheckJournal") return @"Manual_Check_Journal";
			return mobilePropertyName;
		}
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		public static string[] SQLColumnNames { get; } = new string[] 
		{
			"_Id",
			"_RowVersion",
			"Dist_Mult_Entries",
			"Retrieve_Prefixes",
			"Summarize_Expenses",
			"Summarize_Liability",
			"Summarize_Cash",
			"Earnings_Account",
			"Deduction_Account",
			"Fringe_Account",
			"Accrual_Account",
			"Intercompany_Payable",
			"Intercompany_Receivable",
			"Auto_Check_Journal",
			"Manual_Check_Journal"
		};
		[GeneratedCode("Thoth", "1.0.0.0")]
		public enum IndexedSQLColumns
		{
			_Id,
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Dist_Mult_Entries,
			Retrieve_Prefixes,
			Summarize_Expenses,
			Summarize_Liability,
			Summarize_Cash,
			Earnings_Account,
			Deduction_Account,
			Fringe_Account,
			Accrual_Account,
			Intercompany_Payable,
			Intercompany_Receivable,
			Auto_Check_Journal,
			Manual_Check_Journal,
		}

		[GeneratedCode("Thoth", "1.0.0.0")]
		public class ColumnInformation
		{
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			public static readonly Column Dist_Mult_Entries = new Column("Dist_Mult_Entries", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Retrieve_Prefixes = new Column("Retrieve_Prefixes", Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Column Summarize_Expenses = new Column("Summarize_Expenses", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Summarize_Liability = new Column("Summarize_Liability", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Summarize_Cash = new Column("Summarize_Cash", Datatype.NVarchar, true, 0, 25, null, null, null, null);
			public static readonly Column Earnings_Account = new Column("Earnings_Account", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Deduction_Account = new Column("Deduction_Account", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Fringe_Account = new Column("Fringe_Account", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Accrual_Account = new Column("Accrual_Account", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Intercompany_Payable = new Column("Intercompany_Payable", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Intercompany_Receivable = new Column("Intercompany_Receivable", Datatype.NVarchar, true, 0, 30, null, null, null, null);
			public static readonly Column Auto_Check_Journal = new Column("Auto_Check_Journal", Datatype.TinyInt, true, null, null, null, null, null, null);
			public static readonly Column Manual_Check_Journal = new Column("Manual_Check_Journal", Datatype.TinyInt, true, null, null, null, null, null, null);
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
					case SQLColumns.Dist_Mult_Entries:
						return Dist_Mult_Entries;
					case SQLColumns.Retrieve_Prefixes:
						return Retrieve_Prefixes;
					case SQLColumns.Summarize_Expenses:
						return Summarize_Expenses;
					case SQLColumns.Summarize_Liability:
						return Summarize_Liability;
					case SQLColumns.Summarize_Cash:
						return Summarize_Cash;
					case SQLColumns.Earnings_Account:
						return Earnings_Account;
					case SQLColumns.Deduction_Account:
						return Deduction_Account;
					case SQLColumns.Fringe_Account:
						return Fringe_Account;
					case SQLColumns.Accrual_Account:
						return Accrual_Account;
					case SQLColumns.Intercompany_Payable:
						return Intercompany_Payable;
					case SQLColumns.Intercompany_Receivable:
						return Intercompany_Receivable;
					case SQLColumns.Auto_Check_Journal:
						return Auto_Check_Journal;
					case SQLColumns.Manual_Check_Journal:
						return Manual_Check_Journal;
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
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		public static void Read(Reader reader, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex); columnIndex++;
			item._RowVersion = reader.GetByteArray(columnIndex, 8); columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Dist_Mult_Entries = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Dist_Mult_Entries = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Retrieve_Prefixes = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Retrieve_Prefixes = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Summarize_Expenses = reader.GetString(columnIndex);
			}
			else
			{
				item.Summarize_Expenses = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Summarize_Liability = reader.GetString(columnIndex);
			}
			else
			{
				item.Summarize_Liability = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Summarize_Cash = reader.GetString(columnIndex);
			}
			else
			{
				item.Summarize_Cash = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Earnings_Account = reader.GetString(columnIndex);
			}
			else
			{
				item.Earnings_Account = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Deduction_Account = reader.GetString(columnIndex);
			}
			else
			{
				item.Deduction_Account = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Fringe_Account = reader.GetString(columnIndex);
			}
			else
			{
				item.Fringe_Account = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Accrual_Account = reader.GetString(columnIndex);
			}
			else
			{
				item.Accrual_Account = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Intercompany_Payable = reader.GetString(columnIndex);
			}
			else
			{
				item.Intercompany_Payable = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Intercompany_Receivable = reader.GetString(columnIndex);
			}
			else
			{
				item.Intercompany_Receivable = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Auto_Check_Journal = reader.GetByte(columnIndex);
			}
			else
			{
				item.Auto_Check_Journal = null; 
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				item.Manual_Check_Journal = reader.GetByte(columnIndex);
			}
			else
			{
				item.Manual_Check_Journal = null; 
			}
			columnIndex++;
	
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
	
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}
	
		public static void Read(Reader reader, List<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				result.Add(value);
			}
			return result.ToArray();
		}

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
					case SQLColumns.Dist_Mult_Entries:
						result.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Retrieve_Prefixes:
						result.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Summarize_Expenses:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Summarize_Liability:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Summarize_Cash:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Earnings_Account:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Deduction_Account:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Fringe_Account:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Accrual_Account:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Intercompany_Payable:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Intercompany_Receivable:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Auto_Check_Journal:
						result.Add(Convert.ToByte(value));
						break;
					case SQLColumns.Manual_Check_Journal:
						result.Add(Convert.ToByte(value));
						break;
					default:
						result.Add(value);
						break;
				}
			}
			return result.ToArray();
		}
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}
			public WhereTerm(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, CastColumn(column, values))
			{
			}
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
				: base(column, op, values)
			{
			}
		}
		public class WhereTerms : List<WhereTerm>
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
			public void Add(string columnName, string op, params object[] values)
			{
				Add((PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}
			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
			}
			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}
			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				Add(term);
			}
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var columnName in columns)
				{
					searchTerms.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(searchTerms);
			}
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
				foreach (var columnName in columns)
				{
					searchTerms.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(searchTerms);
			}		public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
				foreach (IndexedSQLColumns columnName in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					searchTerms.Add(columnName, ComparisonOperator.Contains, caseSensitive, criteria);
				}

				Add(searchTerms);
			}
			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0) return string.Empty;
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
				foreach (WhereTerms term in innerTerms)
				{
					term.BindParameters(command);
				}
			}
			public bool NeedsDateNow()
			{
				foreach (WhereTerm term in this)
				{
					if (term.NeedsDateNowDeclaration()) return true;
				}
				foreach (WhereTerms term in innerTerms)
				{
					if (term.NeedsDateNow()) return true;
				}
				return false;
			}
		}
		
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			public OrderByTerm(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}
	
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
	
			public OrderByTerm(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}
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
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
	
			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}
	
			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}
	
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			public void Add(PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}
			public override string ToString()
			{
				if (Count == 0) return string.Empty;
				string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != Int32.MaxValue)
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return result;
			}
		}
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{
			}
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#region Standard Methods

		public PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW()
			: base()
		{
		}

		#endregion
	}
}

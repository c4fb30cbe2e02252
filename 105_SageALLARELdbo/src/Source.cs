using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	/// <summary>
	/// <para/>This is a SQL Record object that represents the Source table.
	/// <para/>It is used for storing strongly typed references to both table and column data for use when
	/// <para/>while constructing dynamic SQL queries.
	/// <para/>
	/// <para/>Primary Key columns are: [_Id]
	/// </summary>
	[GeneratedCode("Thoth","1.0.0.0")]
	public class Source : GuidRecord, IPOCOCommon
	{
		#region Private Members

		/// <summary>
		/// <para/>Gets the Company_Name column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Company_Name;
		/// <summary>
		/// <para/>Gets the App_Abbreviation column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _App_Abbreviation;
		/// <summary>
		/// <para/>Gets the Table_Description column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Table_Description;
		/// <summary>
		/// <para/>Gets the Table_Name column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Table_Name;
		/// <summary>
		/// <para/>Gets the Full_File_Path column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Full_File_Path;
		/// <summary>
		/// <para/>Gets the Table_Filename column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Table_Filename;
		/// <summary>
		/// <para/>Gets the File_Code column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private int _File_Code;
		/// <summary>
		/// <para/>Gets the Default_Name column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Default_Name;
		/// <summary>
		/// <para/>Gets the Nam_File_Description column value.
		/// <para/>This column is NOT null.
		/// </summary>
		private string _Nam_File_Description;
		#endregion

		#region Public Properties

		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Company_Name column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 43
		/// </summary>
		public string Company_Name
		{
			get { return _Company_Name; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Company_Name),"Sage.ALLAREL.dbo.Source.Company_Name cannot be null.");
				}
				if (value.Length > 43)
				{
					throw new ArgumentOutOfRangeException(nameof(Company_Name),"Sage.ALLAREL.dbo.Source.Company_Name.Length cannot be greater than 43.");
				}
				_Company_Name = value;
				_Modified = DateTime.UtcNow;
				#region Custom Company_Name
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the App_Abbreviation column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 25
		/// </summary>
		public string App_Abbreviation
		{
			get { return _App_Abbreviation; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(App_Abbreviation),"Sage.ALLAREL.dbo.Source.App_Abbreviation cannot be null.");
				}
				if (value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(App_Abbreviation),"Sage.ALLAREL.dbo.Source.App_Abbreviation.Length cannot be greater than 25.");
				}
				_App_Abbreviation = value;
				_Modified = DateTime.UtcNow;
				#region Custom App_Abbreviation
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Table_Description column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 69
		/// </summary>
		public string Table_Description
		{
			get { return _Table_Description; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Table_Description),"Sage.ALLAREL.dbo.Source.Table_Description cannot be null.");
				}
				if (value.Length > 69)
				{
					throw new ArgumentOutOfRangeException(nameof(Table_Description),"Sage.ALLAREL.dbo.Source.Table_Description.Length cannot be greater than 69.");
				}
				_Table_Description = value;
				_Modified = DateTime.UtcNow;
				#region Custom Table_Description
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Table_Name column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 69
		/// </summary>
		public string Table_Name
		{
			get { return _Table_Name; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Table_Name),"Sage.ALLAREL.dbo.Source.Table_Name cannot be null.");
				}
				if (value.Length > 69)
				{
					throw new ArgumentOutOfRangeException(nameof(Table_Name),"Sage.ALLAREL.dbo.Source.Table_Name.Length cannot be greater than 69.");
				}
				_Table_Name = value;
				_Modified = DateTime.UtcNow;
				#region Custom Table_Name
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Full_File_Path column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 259
		/// </summary>
		public string Full_File_Path
		{
			get { return _Full_File_Path; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Full_File_Path),"Sage.ALLAREL.dbo.Source.Full_File_Path cannot be null.");
				}
				if (value.Length > 259)
				{
					throw new ArgumentOutOfRangeException(nameof(Full_File_Path),"Sage.ALLAREL.dbo.Source.Full_File_Path.Length cannot be greater than 259.");
				}
				_Full_File_Path = value;
				_Modified = DateTime.UtcNow;
				#region Custom Full_File_Path
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Table_Filename column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 259
		/// </summary>
		public string Table_Filename
		{
			get { return _Table_Filename; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Table_Filename),"Sage.ALLAREL.dbo.Source.Table_Filename cannot be null.");
				}
				if (value.Length > 259)
				{
					throw new ArgumentOutOfRangeException(nameof(Table_Filename),"Sage.ALLAREL.dbo.Source.Table_Filename.Length cannot be greater than 259.");
				}
				_Table_Filename = value;
				_Modified = DateTime.UtcNow;
				#region Custom Table_Filename
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the File_Code column value.
		/// <para/>This column is NOT null.
		/// </summary>
		public int File_Code
		{
			get { return _File_Code; }
			set {
				_File_Code = value;
				_Modified = DateTime.UtcNow;
				#region Custom File_Code
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Default_Name column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 25
		/// </summary>
		public string Default_Name
		{
			get { return _Default_Name; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Default_Name),"Sage.ALLAREL.dbo.Source.Default_Name cannot be null.");
				}
				if (value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(Default_Name),"Sage.ALLAREL.dbo.Source.Default_Name.Length cannot be greater than 25.");
				}
				_Default_Name = value;
				_Modified = DateTime.UtcNow;
				#region Custom Default_Name
				#endregion
			}
		}
		/// <summary>
		/// <para/>Operations that add, replace, or update this property will need to set the record's [_Modified] property to the current date and time.
		/// <para/>Gets or sets the Nam_File_Description column value.
		/// <para/>This column is NOT null.
		/// <para/>Maximum length: 25
		/// </summary>
		public string Nam_File_Description
		{
			get { return _Nam_File_Description; }
			set {
				if (value == null)
				{
					throw new ArgumentNullException(nameof(Nam_File_Description),"Sage.ALLAREL.dbo.Source.Nam_File_Description cannot be null.");
				}
				if (value.Length > 25)
				{
					throw new ArgumentOutOfRangeException(nameof(Nam_File_Description),"Sage.ALLAREL.dbo.Source.Nam_File_Description.Length cannot be greater than 25.");
				}
				_Nam_File_Description = value;
				_Modified = DateTime.UtcNow;
				#region Custom Nam_File_Description
				#endregion
			}
		}
		#endregion

		#region Static Selects

		/// <summary>
		/// Selects and returns a collection of all records.
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="skip">specifies the number of records to skip before returning results. This is for fetching only a portion of the table. The query will return records beginning after this number of records.</param>
		/// <param name="take">specifies the maximum number of records to fetch. This is for fetching only a portion of the table. The query will return this number of records, beginning after skipping any number specified by the skip parameter.</param>
		/// <returns></returns>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			#region Select Timestamp
			#endregion
			var result = new PrimaryKeyContainer();

			using (var cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (var reader = cmd.ExecuteStoredProcedure("[dbo].[Source¦S]"))
				{
					if (reader.HasRows)
					{
						Source.Read(reader, result);
					}
				}

			}
			#region Select Overrides
			result._Dirty = false;
			#endregion

			return result;
		}

		/// <summary>
		/// Selects and returns a collection of all records.
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="skip">specifies the number of records to skip before returning results. This is for fetching only a portion of the table. The query will return records beginning after this number of records.</param>
		/// <param name="take">specifies the maximum number of records to fetch. This is for fetching only a portion of the table. The query will return this number of records, beginning after skipping any number specified by the skip parameter.</param>
		/// <returns></returns>
		public static List<Source> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			#region SelectList Timestamp
			#endregion
			var orderedResult = new List<Source>();

			using (var cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("_Skip", skip);
				cmd.SetParameter("_Take", take);

				using (var reader = cmd.ExecuteStoredProcedure("[dbo].[Source¦S]"))
				{
					if (reader.HasRows)
					{
						Source.Read(reader, orderedResult);
					}
				}

			}
			#region SelectList Overrides
			#endregion

			return orderedResult;
		}


		/// <summary>
		/// Selects and returns a single record.
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="id"></param>
		/// <returns></returns>
		public static Source SelectOne_By_Id(Transaction transaction, Guid id)
		{
			#region SelectOne Timestamp
			#endregion
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (var reader = command.ExecuteStoredProcedure("[dbo].[Source¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var result = new Source();
						Source.Read(reader, result);
						#region SelectOne_By_Id Overrides
						#endregion
						return result;
					}
				}
			}

			return null;
		}
		#endregion

		#region Non-Static Selects

		/// <summary>
		/// 
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <returns></returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			#region Select_WithCriteriaOrderBy Timestamp
			#endregion
			var result = new PrimaryKeyContainer();

			using (var cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool hasPaging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);

				whereTerms.BindParameters(cmd);
				string preCommand = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					preCommand = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string preCommand2 = string.Empty;
				if (hasPaging)
				{
					preCommand2 = $@"SELECT COUNT_BIG(*) FROM [dbo].[Source] {whereTerms};";
				}

				string innerSql = $@"{preCommand}
{preCommand2}
DECLARE @_Ids [dbo].[Source.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[Source] {whereTerms} {orderBy};
EXEC [dbo].[Source¦B¦_Ids] @_Ids;";

				string sql = transaction.Connection.Database.AdjustCollation(innerSql);

				using (var reader = cmd.ExecuteQuery(sql))
				{
					if (hasPaging)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Source.Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Source.Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			#region Select_WithCriteriaOrderBy Overrides
			#endregion

			return result;
		}

		public static List<Source> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			#region SelectList_WithCriteriaOrderBy Timestamp
			#endregion
			var orderedResult = new List<Source>();

			using (var cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				bool hasPaging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);

				whereTerms.BindParameters(cmd);
				string preCommand = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					preCommand = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				string preCommand2 = string.Empty;
				if (hasPaging)
				{
					preCommand2 = $@"SELECT COUNT_BIG(*) FROM [dbo].[Source] {whereTerms};";
				}

				string innerSql = $@"{preCommand}
{preCommand2}
DECLARE @_Ids [dbo].[Source.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[Source] {whereTerms} {orderBy};
EXEC [dbo].[Source¦B¦_Ids] @_Ids;";

				string sql = transaction.Connection.Database.AdjustCollation(innerSql);

				using (var reader = cmd.ExecuteQuery(sql))
				{
					if (hasPaging)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							Source.Read(reader, orderedResult);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Source.Read(reader, orderedResult);
						}
						orderBy.TotalRowCount = orderedResult.Count;
					}
				}
			}
			#region SelectList_WithCriteriaOrderBy Overrides
			#endregion

			return orderedResult;
		}
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<Source> list = new List<Source>();
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<Source> other) { list = other; }
			public void Add(Source item) { list.Add(item); }
			public void AddRange(IEnumerable<Source> items) { list.AddRange(items); }
			public int BinarySearch(Source item) { return list.BinarySearch(item); }
			public int BinarySearch(Source item, IComparer<Source> comparer) { return list.BinarySearch(item, comparer); }
			public int BinarySearch(int index, int count, Source item, IComparer<Source> comparer) { return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { set { list.Capacity = value; } get { return list.Capacity; } }
			public void Clear() { list.Clear(); }
			public bool Contains(Source item) { return list.Contains(item); }
			public void CopyTo(Source[] array) { list.CopyTo(array); }
			public void CopyTo(Source[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
			public void CopyTo(int index, Source[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists(Predicate<Source> match) { return list.Exists(match); }
			public Source Find(Predicate<Source> match) { return list.Find(match); }
			public List<Source> FindAll(Predicate<Source> match) { return list.FindAll(match); }
			public int FindIndex(Predicate<Source> match) { return list.FindIndex(match); }
			public int FindIndex(int startIndex, Predicate<Source> match) { return list.FindIndex(startIndex, match); }
			public int FindIndex(int startIndex, int count, Predicate<Source> match) { return list.FindIndex(startIndex, count, match); }
			public Source FindLast(Predicate<Source> match) { return list.FindLast(match); }
			public int FindLastIndex(Predicate<Source> match) { return list.FindLastIndex(match); }
			public int FindLastIndex(int startIndex, Predicate<Source> match) { return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex(int startIndex, int count, Predicate<Source> match) { return list.FindLastIndex(startIndex, count, match); }
			public void ForEach(Action<Source> action) { list.ForEach(action); }
			public List<Source>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<Source> GetRange(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf(Source item) { return list.IndexOf(item); }
			public int IndexOf(Source item, int index) { return list.IndexOf(item, index); }
			public int IndexOf(Source item, int index, int count) { return list.IndexOf(item, index, count); }
			public void Insert(int index, Source item) { list.Insert(index, item); }
			public void InsertRange(int index, IEnumerable<Source> collection) { list.InsertRange(index, collection); }
			public Int64 TotalRowCount { get; set; }
			public int LastIndexOf(Source item) { return list.LastIndexOf(item); }
			public int LastIndexOf(Source item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf(Source item, int index, int count) { return list.LastIndexOf(item, index, count); }
			public bool Remove(Source item) { return list.Remove(item); }
			public int RemoveAll(Predicate<Source> match) { return list.RemoveAll(match); }
			public void RemoveAt(int index) { list.RemoveAt(index); }
			public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort(Comparison<Source> comparison) { list.Sort(comparison); }
			public void Sort(IComparer<Source> comparer) { list.Sort(comparer); }
			public void Sort(int index, int count, IComparer<Source> comparer) { list.Sort(index, count, comparer); }
			public Source[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll(Predicate<Source> match) { return list.TrueForAll(match); }
			public static implicit operator List<Source>(EnhancedList eList) { return eList.list; }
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
		/// Provides a mechanism for searching string columns in a WHERE clause.
		/// </summary>
		/// <param name="transaction"></param>
		/// <param name="whereTerms"></param>
		/// <param name="orderBy"></param>
		/// <param name="searchColumns"></param>
		/// <param name="criteria">The string containing the space-separated terms that should be searched for.</param>
		/// <returns></returns>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			// Split the criteria string into individual search terms.
			// This regex was taken from: http://stackoverflow.com/a/14655819
			Regex re = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var terms = re.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			// This WhereTerms will encapsulate all of the terms to search for. Each search term will be set with an OR dyadic.
			WhereTerms orSearchTerms = new WhereTerms(DyadicOperator.Or);

			// Loop through all of the search columns.
			foreach (IndexedSQLColumns column in searchColumns)
			{
				// Within each column, search for each term using CONTAINS using an AND dyadic to connect all of the terms.
				WhereTerms andSearchTerms = new WhereTerms(DyadicOperator.And);

				// Only add non-empty terms to the search
				foreach (string term in terms.Where(x => !String.IsNullOrEmpty(x)))
				{
					andSearchTerms.Add(column, ComparisonOperator.Contains, term);
				}
				orSearchTerms.Add(andSearchTerms);
			}

			// Now merge these terms with the provided WhereTerms and submit the query.
			WhereTerms newWhere = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0) { newWhere.Add(whereTerms); }
			if (searchColumns.Count > 0 && terms.Any(x => !String.IsNullOrEmpty(x))) { newWhere.Add(orSearchTerms); }
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, newWhere, orderBy);
		}

		/// <summary>
		/// Selects the count and returns a long value.
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="whereTerms"></param>
		/// <returns></returns>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			#region SelectCount_WithCriteria Timestamp
			#endregion
			using (var cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(cmd);
				string innerSql = $@"SELECT COUNT_BIG(*) FROM [dbo].[Source] {whereTerms};";
				if (whereTerms.NeedsDateNow()) { innerSql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + innerSql; }
				string sql = transaction.Connection.Database.AdjustCollation(innerSql);
				return (long)cmd.ExecuteScalar(sql);
			}
		}

		/// <summary>
		/// Checks existence of a row and returns a bool value.
		/// </summary>
		/// <param name="transaction">The database context under which this query will occur.</param>
		/// <param name="whereTerms"></param>
		/// <returns></returns>
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			#region RowExists_WithCriteria Timestamp
			#endregion
			using (var cmd = transaction.CreateCommand())
			{
				if (whereTerms == null) { whereTerms = new WhereTerms(); }
				whereTerms.BindParameters(cmd);
				string innerSql = $@"IF (EXISTS(SELECT * FROM [dbo].[Source] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow()) { innerSql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + innerSql; }
				string sql = transaction.Connection.Database.AdjustCollation(innerSql);
				return (bool)cmd.ExecuteScalar(sql);
			}
		}
		#endregion

		/// <summary>
		/// Gets the names of all SQL columns of this table.
		/// </summary>
		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}
		static readonly string[] metaDataTaskPermissions = { "Sage.ALLAREL.dbo.Source¦UnitTest", "MP > Mobile Projects" };

		/// <summary>
		/// This method returns the name of the SQL column that is associated with
		/// the name of the mobile property that was provided.
		/// </summary>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			return mobilePropertyName;
		}

		public static string[] SQLColumnNames
		{
			get;
		} = {
			"_Id",
			"_RowVersion",
			"Company_Name",
			"App_Abbreviation",
			"Table_Description",
			"Table_Name",
			"Full_File_Path",
			"Table_Filename",
			"File_Code",
			"Default_Name",
			"Nam_File_Description"
		};

		/// <summary>
		/// This is an enum containing all of the SQL columns that are indexed. For easier use
		///	in WhereTerms and Queries, this enum should contain only indexed SQL columns.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		#region Members
		/// <summary>
		/// This is an enum containing all of the SQL columns. It has every column in the
		/// same order that the columns appear in the database.
		/// </summary>
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			Company_Name = 2,
			App_Abbreviation = 3,
			Table_Description = 4,
			Table_Name = 5,
			Full_File_Path = 6,
			Table_Filename = 7,
			File_Code = 8,
			Default_Name = 9,
			Nam_File_Description = 10
		}

		public class ColumnInformation
		{
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					#region GetFromName Timestamp
					#endregion
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Company_Name:
						return Company_Name;
					case SQLColumns.App_Abbreviation:
						return App_Abbreviation;
					case SQLColumns.Table_Description:
						return Table_Description;
					case SQLColumns.Table_Name:
						return Table_Name;
					case SQLColumns.Full_File_Path:
						return Full_File_Path;
					case SQLColumns.Table_Filename:
						return Table_Filename;
					case SQLColumns.File_Code:
						return File_Code;
					case SQLColumns.Default_Name:
						return Default_Name;
					case SQLColumns.Nam_File_Description:
						return Nam_File_Description;
					#region GetFromName Overrides
					#endregion
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					#region GetFromIndexedEnum Timestamp
					#endregion
					case IndexedSQLColumns._Id:
						return _Id;
					#region GetFromIndexedEnum Overrides
					#endregion
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
			#region _Id
				public static readonly Column _Id = new Column(
					"_Id",
					Datatype.UniqueIdentifier,
					false,
					null,
					null,
					null,
					null,
					null,
					null
				);
			#endregion
			#region _RowVersion
				public static readonly Column _RowVersion = new Column(
					"_RowVersion",
					Datatype.VarBinary,
					false,
					null,
					null,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Company_Name
				public static readonly Column Company_Name = new Column(
					"Company_Name",
					Datatype.NVarchar,
					false,
					0,
					43,
					null,
					null,
					null,
					null
				);
			#endregion
			#region App_Abbreviation
				public static readonly Column App_Abbreviation = new Column(
					"App_Abbreviation",
					Datatype.NVarchar,
					false,
					0,
					25,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Table_Description
				public static readonly Column Table_Description = new Column(
					"Table_Description",
					Datatype.NVarchar,
					false,
					0,
					69,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Table_Name
				public static readonly Column Table_Name = new Column(
					"Table_Name",
					Datatype.NVarchar,
					false,
					0,
					69,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Full_File_Path
				public static readonly Column Full_File_Path = new Column(
					"Full_File_Path",
					Datatype.NVarchar,
					false,
					0,
					259,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Table_Filename
				public static readonly Column Table_Filename = new Column(
					"Table_Filename",
					Datatype.NVarchar,
					false,
					0,
					259,
					null,
					null,
					null,
					null
				);
			#endregion
			#region File_Code
				public static readonly Column File_Code = new Column(
					"File_Code",
					Datatype.Int,
					false,
					null,
					null,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Default_Name
				public static readonly Column Default_Name = new Column(
					"Default_Name",
					Datatype.NVarchar,
					false,
					0,
					25,
					null,
					null,
					null,
					null
				);
			#endregion
			#region Nam_File_Description
				public static readonly Column Nam_File_Description = new Column(
					"Nam_File_Description",
					Datatype.NVarchar,
					false,
					0,
					25,
					null,
					null,
					null,
					null
				);
			#endregion
		}

		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other)
				: base(other) { }

			public PrimaryKey(Source item)
				: base(item) { }

			public PrimaryKey(Guid id)
				: base(id) { }

			#region operator
			public static implicit operator PrimaryKey (Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator Guid (PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey (Source item)
			{
				return new PrimaryKey(item._Id);
			}
			#endregion
		}

		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Source>
		{
			private List<Source> _deleted = new List<Source>();
			private bool _dirty = false;

			public PrimaryKeyContainer() { }

			public List<Source> ToList()
			{
				return this.Values.ToList();
			}
			public System.Nullable<int> TotalCount { get; set; }
			public bool _Dirty
			{
				get
				{
					foreach (var record in Values)
					{
						if (record._Dirty)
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
				foreach (var record in Values)
				{
					transaction.EnrollRecord(record);
				}
			}

			public new void Add(PrimaryKey key, Source item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			public void Add(Source item)
			{
				Add(new PrimaryKey(item), item);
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

		#region Where Term Overrides
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, Source.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }

			public WhereTerm(string column, ComparisonOperator op, params object[] values)
				: base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, Source.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
				: base(column.ToString(), op, Source.CastColumn(column, values)) { }

            // We should be able to always search an Enum, and this should cut off
            // problems that would arise from SQL columns becoming indexed.
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values) { }
        }
        #endregion

        #region Where Terms Overrides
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
            public void Add(string columnName, SQL.ComparisonOperator op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, SQL.ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, false, values);
            }
            public void Add(IndexedSQLColumns column, SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new WhereTerm(Source.ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                this.Add(term);
            }
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }
            public void Add(string columnName, string op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (SQL.ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (SQL.ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (SQL.ComparisonOperator)op, false, values);
            }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (SQL.ComparisonOperator)op, caseSensitive, values);
            }
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms orSearchTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    orSearchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(orSearchTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms orSearchTerms = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    orSearchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(orSearchTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms orSearchTerms = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    orSearchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orSearchTerms);
            }
            public override string ToString()
            {
                if (this.Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }
            public string CreateClause()
            {
                List<string> parts = new List<string>();
                foreach (WhereTerm term in this)
                {
                    parts.Add(term.ToString());
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    parts.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), parts));
            }
            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    inner.BindParameters(command);
                }
            }
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    if (inner.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Order By Term Overrides
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }

            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction) { }
        }
        #endregion

        #region Order By Terms Overrides
        public class OrderByTerms : List<OrderByTerm>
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
            /// <summary>
            /// Adds the term to the list of column to sort by, using a default sort direction of ASC
            /// </summary>
            /// <param name="columnName"></param>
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
                string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (Skip != 0 || Take != Int32.MaxValue)
                {
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return result;
            }
        }
		#endregion

		#region SubTable Overrides
        public class SubTable: Sage.SQL.Table
        {
            public SubTable(string name)
                :base(name)
            {
            }
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
        #endregion
		#region CastColumn
		/// <summary>
		/// used to cast a narrow range of values for an indexed column to the correct data type
		/// </summary>
		/// <param name="column"></param>
		/// <param name="values"></param>
		/// <returns></returns>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> CastValues = new List<object>(values.Length);
			switch (column)
			{
				#region Pre CastColumn Timestamp
				#endregion
				default:
					foreach (var value in values)
					{
						CastValues.Add(value);
					}
					break;
				#region Post CastColumn Timestamp
				#endregion
			}
			return CastValues.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> CastValues = new List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					#region Pre CastColumn Timestamp
					#endregion
					case SQLColumns._Id:
					{
						CastValues.Add(Guid.Parse(value.ToString()));
						break;
					}
					case SQLColumns.Company_Name:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.App_Abbreviation:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Table_Description:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Table_Name:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Full_File_Path:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Table_Filename:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.File_Code:
					{
						CastValues.Add(Convert.ToInt32(value));
						break;
					}
					case SQLColumns.Default_Name:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					case SQLColumns.Nam_File_Description:
					{
						CastValues.Add(Convert.ToString(value));
						break;
					}
					default:
					{
						CastValues.Add(value);
						break;
					}
					#region Post CastColumn Timestamp
					#endregion
				}
			}
			return CastValues.ToArray();
		}
		#endregion CastColumn
		#endregion Members

		#region Combination Properties
		#endregion

		#region Read Overrides
		/// <summary>
		/// Converts an ADO.NET result into Records.
		/// </summary>
		/// <param name="reader">The reader from which data will be read.</param>
		public static void Read(Reader reader, Source item, ref int columnIndex)
		{
			#region Pre Read Timestamp
			#endregion

			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Company_Name = reader.GetString(columnIndex++);
			item.App_Abbreviation = reader.GetString(columnIndex++);
			item.Table_Description = reader.GetString(columnIndex++);
			item.Table_Name = reader.GetString(columnIndex++);
			item.Full_File_Path = reader.GetString(columnIndex++);
			item.Table_Filename = reader.GetString(columnIndex++);
			item.File_Code = reader.GetInt32(columnIndex++);
			item.Default_Name = reader.GetString(columnIndex++);
			item.Nam_File_Description = reader.GetString(columnIndex++);
			
			#region Post Read Timestamp
			#endregion
			#region Pre DataExport2 Timestamp
			#endregion

			#region Post DataExport2 Timestamp
			#endregion

			reader.Command.Transaction.EnrollRecord(item);
			#region Read Overrides
			#endregion
		}

		public static void Read(Reader reader, Source item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new Source();
				item.Database = reader.Command.Transaction.Connection.Database;
				Source.Read(reader, item, ref columnIndex);
				#region PrimaryKeyContainer Loop
				#endregion

				result.Add(item._Id, item);
			}
			#region PrimaryKeyContainer Overrides
			result._Dirty = false;
			#endregion
		}

		public static void Read(Reader reader, List<Source> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new Source();
				item.Database = reader.Command.Transaction.Connection.Database;
				Source.Read(reader, item, ref columnIndex);
				#region ListLoop
				#endregion
				orderedResult.Add(item);
			}
			#region List Overrides
			#endregion
		}
		#endregion

		#region Partial Methods
		#endregion
	}
}

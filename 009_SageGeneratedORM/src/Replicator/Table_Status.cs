using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.GeneratedORM.Replicator
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class Table_Status : Sage.SQL.GuidRecord
	{
		/// <summary>
		/// Instantiate a new Table_Status
		/// </summary>
		public Table_Status()
			: base()
		{
		}

		/// <summary>
		/// The list of tasks that are allowed to use this type
		/// </summary>
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Replicator.Table_Status¦UnitTest" };

		private string _Name;
		private ProgressState _Status;
		private Int64? _CurrentStep = 0;
		private Int64? _TotalSteps = 1;
		private DateTime? _StartTime;
		private DateTime? _EndTime;
		private string _Information;

		public string Name
		{
			get
			{
				return this._Name;
			}

			set
			{
				if(value == null)
					throw new ArgumentNullException("Name", "Sage.GeneratedORM.Replicator.Table_Status.Name cannot be null.");
				if(value.Length < 1)
					throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Replicator.Table_Status.Name.Length cannot be less than 1.");
				if(value.Length > 450)
					throw new ArgumentOutOfRangeException("Name", "Sage.GeneratedORM.Replicator.Table_Status.Name.Length cannot be greater than 450.");
				this._Name = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public ProgressState Status
		{
			get
			{
				return this._Status;
			}

			set
			{
				this._Status = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public Int64? CurrentStep
		{
			get
			{
				return this._CurrentStep;
			}

			set
			{
				this._CurrentStep = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public Int64? TotalSteps
		{
			get
			{
				return this._TotalSteps;
			}

			set
			{
				this._TotalSteps = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public DateTime? StartTime
		{
			get
			{
				return this._StartTime;
			}

			set
			{
				this._StartTime = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public DateTime? EndTime
		{
			get
			{
				return this._EndTime;
			}

			set
			{
				this._EndTime = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		public string Information
		{
			get
			{
				return this._Information;
			}

			set
			{
				this._Information = value;
				this._Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Returns all SQL result rows with the given parameters.
		/// Uses the [Replicator].[Table_Status¦S]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="skip">The amount of rows to skip before returning rows.</param>
		/// <param name="take">The maximum amount of rows to return.</param>
		/// <returns>A PrimaryKeyContainer object containing all select rows in the table.</returns>
		public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Status¦S]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Returns all SQL result rows with the given parameters.
		/// Uses the [Replicator].[Table_Status¦S]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="skip">The amount of rows to skip before returning rows.</param>
		/// <param name="take">The maximum amount of rows to return.</param>
		/// <returns>A List object containing all selected rows.</returns>
		public static List<Table_Status> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			var result = new List<Table_Status>();
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Status¦S]"))
				{
					if(reader.HasRows)
						Read(reader, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Selects a single row from the table and returns the object that represents it.
		/// If no row exists, returns null.
		/// Uses the [Replicator].[Table_Status¦B¦_Id]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="id">The _Id value of the rows to return.</param>
		/// <returns>A Table_Status object that represents the data in the row, 
		/// or null if no row exists.</returns>
		public static Table_Status SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id)
		{
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);
				using(var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Status¦B¦_Id]"))
				{
					if(reader.HasRows && reader.Read())
					{
						var result = new Table_Status();
						Read(reader, result);
						return result;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns all SQL result rows with the given parameters.
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="whereTerms">The search criteria.</param>
		/// <param name="orderBy">The columns to order by with skip and take.</param>
		/// <returns>A PrimaryKeyContainer object containing all selected rows.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				var dateNow = string.Empty;
				if(whereTerms.NeedsDateNow())
					dateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var count = string.Empty;
				//If we are skipping rows or limiting the amount, we need the getcount If.
				if(needsCount)
					count = string.Format(@"SELECT COUNT_BIG(*) FROM [Replicator].[Table_Status] {0};", whereTerms);

				var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Replicator].[Table_Status.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Table_Status] {0} {1};
EXEC [Replicator].[Table_Status¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, count);

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using(var reader = command.ExecuteQuery(sql))
				{
					//Only if we are skipping or limiting the amount do we do the getcount!
					if(needsCount)
					{
						if(reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if(reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{ //There is no need to do a count, because we are getting all rows.
						if(reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns all SQL result rows with the given parameters.
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="whereTerms">The search criteria.</param>
		/// <param name="orderBy">The columns to order by with skip and take.</param>
		/// <returns>A List object containing all selected rows.</returns>
		public static List<Table_Status> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<Table_Status>();
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();
				if(orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);
				var dateNow = string.Empty;
				if(whereTerms.NeedsDateNow())
					dateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

				var count = string.Empty;
				//If we are skipping rows or limiting the amount, we need the getcount If.
				if(needsCount)
					count = string.Format(@"SELECT COUNT_BIG(*) FROM [Replicator].[Table_Status] {0};", whereTerms);

				var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Replicator].[Table_Status.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Table_Status] {0} {1};
EXEC [Replicator].[Table_Status¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNow, count);

				sql = transaction.Connection.Database.AdjustCollation(sql);

				using(var reader = command.ExecuteQuery(sql))
				{
					//Only if we are skipping or limiting the amount do we do the getcount!
					if(needsCount)
					{
						if(reader.HasRows && reader.Read())
							orderBy.TotalRowCount = reader.GetInt64(0);
						if(reader.NextResult() && reader.HasRows)
							Read(reader, result);
					}
					else
					{ //There is no need to do a count, because we are getting all rows.
						if(reader.HasRows)
							Read(reader, result);
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
			}
			return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)){ TotalRowCount = orderBy.TotalRowCount };
		}

		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			var regEx = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var picked = (from System.Text.RegularExpressions.Match m in regEx.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

			var wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var indvwt = new WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach (var word in picked.Where(x => !String.IsNullOrEmpty(x)))
					indvwt.Add(column, Sage.SQL.ComparisonOperator.Contains, word);
				wt.Add(indvwt);
			}
			var wte = new WhereTerms(Sage.SQL.DyadicOperator.And);
			if ((whereTerms != null) && (whereTerms.ToString().Length > 0))
				wte.Add(whereTerms);
			if (searchColumns.Count > 0 && picked.Any(x => !String.IsNullOrEmpty(x)))
				wte.Add(wt);
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, wte, orderBy);
		}

		/// <summary>
		/// Returns the count of all SQL result rows with the given parameters.
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="whereTerms">The search criteria to count within.</param>
		/// <returns>The number of rows that exist with the given criteria.</returns>
		public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var sql = string.Format(@"SELECT COUNT_BIG(*) FROM [Replicator].[Table_Status] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

				sql = transaction.Connection.Database.AdjustCollation(sql);

				var result = command.ExecuteScalar(sql);
				return (Int64)result;
			}
		}

		/// <summary>
		/// Returns whether any SQL result row exists with the given parameters.
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="whereTerms">The search criteria to search within.</param>
		/// <returns>True if at least one row exists with the given criteria.</returns>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
		{
			using(var command = transaction.CreateCommand())
			{
				if(whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var sql = string.Format(@"IF (EXISTS(SELECT * FROM [Replicator].[Table_Status] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

				sql = transaction.Connection.Database.AdjustCollation(sql);

				var result = command.ExecuteScalar(sql);
				return (bool)result;
			}
		}

		/// <summary>
		/// Updates the sql row and returns the updated object as an updated out parameter.
		/// Uses the [Replicator].[Table_Status¦P]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="item">The Table_Status object to use to perform the update.</param>
		public static void Upsert(Sage.SQL.Transaction transaction, Table_Status item)
		{
			if(item._Dirty)
			{
				using(var command = transaction.CreateCommand())
				{
					BindParametersForUpsert(command, item);
					using(var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Status¦P]"))
					{
						if(reader.HasRows && reader.Read())
						{
							var columnIndex = 0;
							Read(reader, item, ref columnIndex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates the sql row and returns the updated object as an updated out parameter.
		/// Uses the [Replicator].[Table_Status¦P]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="items">The Table_Status objects to use to perform the update.</param>
		public static void Upsert(Sage.SQL.Transaction transaction, PrimaryKeyContainer items)
		{
			items.Upsert(transaction);
			items._Dirty = false;
		}

		/// <summary>
		/// Updates the sql row and returns the updated object as an updated out parameter.
		/// Uses the [Replicator].[Table_Status¦P]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="items">The Table_Status objects to use to perform the update.</param>
		public static void Upsert(Sage.SQL.Transaction transaction, List<Table_Status> items)
		{
			foreach(var item in items)
				Upsert(transaction, item);
		}

		/// <summary>
		/// Deletes the given rows.
		/// Uses the [Replicator].[Table_Status¦D]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="item">The Table_Status object to use to perform the delete.</param>
		public static void Delete(Sage.SQL.Transaction transaction, Table_Status item)
		{
			using(var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, item);
				command.ExecuteStoredProcedure("[Replicator].[Table_Status¦D]").Dispose();
			}
		}

		/// <summary>
		/// Deletes the given rows
		/// Uses the [Replicator].[Table_Status¦X]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="items">A list of Table_Status objects to use to perform the deletions.</param>
		public static void Delete(Sage.SQL.Transaction transaction, PrimaryKeyContainer items)
		{
			using(var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, items);
				command.ExecuteStoredProcedure("[Replicator].[Table_Status¦X]").Dispose();
			}
		}

		/// <summary>
		/// Deletes all rows in the list.
		/// Uses the [Replicator].[Table_Status¦D]
		/// </summary>
		/// <param name="transaction">The transaction to execute the query within.</param>
		/// <param name="items">A list of Table_Status objects to use to perform the deletions.</param>
		public static void Delete(Sage.SQL.Transaction transaction, List<Table_Status> items)
		{
			foreach(var item in items)
				Delete(transaction, item);
		}

		/// <summary>
		/// Convenience method to access the SQLColumnNames
		/// </summary>
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}

		/// <summary>
		/// The list of SQL columns
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Name",
			"Status",
			"CurrentStep",
			"TotalSteps",
			"StartTime",
			"EndTime",
			"Information",
		};

		private static void BindParametersForUpsert(Sage.SQL.Command command, Table_Status item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
			command.SetParameter("@Name", item.Name);
			command.SetParameter("@Status", item.Status);
			if(!item.CurrentStep.HasValue)
				command.SetParameter("@CurrentStep", System.DBNull.Value);
			else
				command.SetParameter("@CurrentStep", item.CurrentStep);
			if(!item.TotalSteps.HasValue)
				command.SetParameter("@TotalSteps", System.DBNull.Value);
			else
				command.SetParameter("@TotalSteps", item.TotalSteps);
			if(!item.StartTime.HasValue)
				command.SetParameter("@StartTime", System.DBNull.Value);
			else
				command.SetParameter("@StartTime", item.StartTime);
			if(!item.EndTime.HasValue)
				command.SetParameter("@EndTime", System.DBNull.Value);
			else
				command.SetParameter("@EndTime", item.EndTime);
			if(item.Information == null)
				command.SetParameter("@Information", System.DBNull.Value);
			else
				command.SetParameter("@Information", item.Information);
			command.Transaction.EnrollRecord(item);
		}
		private static void BindParametersForDelete(Sage.SQL.Command command, Table_Status item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}

		private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items)
		{
			using (var table = new System.Data.DataTable("[Replicator].[Table_Status¦X]"))
			{
				//The column names must match the parameter names of the table type.
				table.Columns.Add("_Id", typeof(System.Guid));
				table.Columns.Add("_RowVersion", typeof(byte[]));

				//The rows must match the order of the columns given.
				foreach (var pk in items.Values)
					table.Rows.Add(pk._Id, pk._RowVersion);

				command.SetParameter("items", table);
			}
		}

		public static void Read(Sage.SQL.Reader reader, Table_Status item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Name = reader.GetString(columnIndex++);
			item.Status = (ProgressState)reader.GetInt32(columnIndex++);
			if(!reader.IsDBNull(columnIndex))
				item.CurrentStep = reader.GetInt64(columnIndex);
			else
				item.CurrentStep = null;
			columnIndex++;
			if(!reader.IsDBNull(columnIndex))
				item.TotalSteps = reader.GetInt64(columnIndex);
			else
				item.TotalSteps = null;
			columnIndex++;
			if(!reader.IsDBNull(columnIndex))
				item.StartTime = reader.GetDateTime(columnIndex);
			else
				item.StartTime = null;
			columnIndex++;
			if(!reader.IsDBNull(columnIndex))
				item.EndTime = reader.GetDateTime(columnIndex);
			else
				item.EndTime = null;
			columnIndex++;
			if(!reader.IsDBNull(columnIndex))
				item.Information = reader.GetString(columnIndex);
			else
				item.Information = null;
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Sage.SQL.Reader reader, Table_Status item)
		{
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while(reader.Read())
			{
				var columnIndex = 0;
				var item = new Table_Status();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		public static void Read(Sage.SQL.Reader reader, List<Table_Status> orderedResult)
		{
			while(reader.Read())
			{
				var columnIndex = 0;
				var item = new Table_Status();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}

		/// <summary>
		/// Used to ensure that values are properly cast to the type of the column.
		/// If the column has multiple types that are allowed, we use the least complex type.
		/// Currently, String > Decimal > Int64 > Int32 .. etc
		/// </summary>
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);
			foreach(var value in values)
				newValues.Add(value);
			return newValues.ToArray();
		}

		/// <summary>
		/// Used to ensure that values are properly cast to the type of the column.
		/// If the column has multiple types that are allowed, we use the least complex type.
		/// Currently, String > Decimal > Int64 > Int32 .. etc
		/// </summary>
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var newValues = new List<object>(values.Length);
			foreach(var value in values)
				switch(column)
				{
					case SQLColumns._Id:
						newValues.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Name:
						newValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.CurrentStep:
						newValues.Add(Convert.ToInt64(value));
						break;
					case SQLColumns.TotalSteps:
						newValues.Add(Convert.ToInt64(value));
						break;
					case SQLColumns.StartTime:
						newValues.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.EndTime:
						newValues.Add(Convert.ToDateTime(value));
						break;
					case SQLColumns.Information:
						newValues.Add(Convert.ToString(value));
						break;
					default:
						newValues.Add(value);
						break;
				}
			return newValues.ToArray();
		}

		/// <summary>
		/// Used to qualify an IndexedSQLColumns enum.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id,
		}

		/// <summary>
		/// Used to qualify a SQLColumns enum.
		/// </summary>
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Name,
			Status,
			CurrentStep,
			TotalSteps,
			StartTime,
			EndTime,
			Information,
		}

		public static class Include
		{
			public static SubTable Status() { return new SubTable("Replicator.Table_Status.Status"); }
		}

		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name) { }
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}

		/// <summary>
		/// A strongly typed key object for Table_Status objects.
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) { }
			public PrimaryKey(Table_Status item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }
			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}
			public static implicit operator PrimaryKey(Table_Status item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		/// <summary>
		/// A strongly typed collection of instances of type Table_Status.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Table_Status>
		{
			/// <summary>
			/// Converts the values of the dictionary into a list.
			/// </summary>
			/// <returns>A List object with the same values as the dictionary.</returns>
			public List<Table_Status> ToList()
			{
				return this.Values.ToList();
			}
			public int? TotalCount { get; set; }

			bool _dirty;
			List<Table_Status> _deleted = new List<Table_Status>();

			/// <summary>
			/// Returns a bool which represents whether any data has been changed after it was loaded,
			/// or if there are any new records, or if any records have been deleted.
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach(var item in Values)
						if(item._Dirty)
							return true;
					return _dirty;
				}

				set
				{
					this._dirty = value;
				}
			}

			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach(var item in Values)
					transaction.EnrollRecord(item);
			}

			/// <summary>
			/// Add the given item by the given key.
			/// </summary>
			/// <param name="key">The primary key object.</param>
			/// <param name="item">The Table_Status to add to the collection.</param>
			public new void Add(PrimaryKey key, Table_Status item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			/// <summary>
			/// Add the given item by it's generated primary key.
			/// </summary>
			/// <param name="item">The Table_Status to add to the collection.</param>
			public void Add(Table_Status item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			/// <summary>
			/// Removes all Table_Status objects from the collection.
			/// New objects remain new.
			/// Deleted objects remain deleted.
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			/// <summary>
			/// Removes the Table_Status object from the collection by the given primary key.
			/// </summary>
			/// <param name="key">The primary key of the item to remove.</param>
			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}

			/// <summary>
			/// Executes the necessary logic to update the tables.
			/// </summary>
			public void Upsert(Sage.SQL.Transaction transaction)
			{
				foreach (var item in _deleted)
					Delete(transaction, item);
				_deleted.Clear();
				foreach (var item in Values)
					Table_Status.Upsert(transaction, item);
			}
		}

		/// <summary>
		/// Provides a List-based view of the Table_Status collection.
		/// Can keep track of the total row count without returning additional results.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<Table_Status> list = new List<Table_Status>();
			public long TotalRowCount { get; set; }
			public EnhancedList() { }
			public EnhancedList(int capacity) { list.Capacity = capacity; }
			public EnhancedList(List<Table_Status> other) { list = other; }
			public void Add(Table_Status item) { list.Add(item); }
			public void AddRange
				(IEnumerable<Table_Status> items)
			{ list.AddRange(items); }
			public int BinarySearch
				(Table_Status item)
			{ return list.BinarySearch(item); }
			public int BinarySearch
				(Table_Status item, IComparer<Table_Status> comparer)
			{ return list.BinarySearch(item, comparer); }
			public int BinarySearch
				(int index, int count, Table_Status item
				 , IComparer<Table_Status> comparer)
			{ return list.BinarySearch(index, count, item, comparer); }
			public int Capacity { get { return list.Capacity; }
																			 set { list.Capacity = value; } }
			public void Clear() { list.Clear(); }
			public bool Contains(Table_Status item) { return list.Contains
				(item); }
			public void CopyTo
				(Table_Status[] array) { list.CopyTo(array); }
			public void CopyTo
				(Table_Status[] array, int arrayIndex)
			{ list.CopyTo(array, arrayIndex); }
			public void CopyTo
				(int index, Table_Status[] array, int arrayIndex, int count)
			{ list.CopyTo(index, array, arrayIndex, count); }
			public int Count { get { return list.Count; } }
			public bool Exists
				(Predicate<Table_Status> match) { return list.Exists(match); }
			public Table_Status Find
				(Predicate<Table_Status> match) { return list.Find(match); }
			public List<Table_Status> FindAll
				(Predicate<Table_Status> match) { return list.FindAll(match); }
			public int FindIndex
				(Predicate<Table_Status> match) { return list.FindIndex(match); }
			public int FindIndex
				(int startIndex, Predicate<Table_Status> match)
			{ return list.FindIndex(startIndex, match); }
			public int FindIndex
				(int startIndex, int count, Predicate<Table_Status> match)
			{ return list.FindIndex(startIndex, count, match); }
			public Table_Status FindLast
				(Predicate<Table_Status> match) { return list.FindLast(match); }
			public int FindLastIndex
				(Predicate<Table_Status> match)
			{ return list.FindLastIndex(match); }
			public int FindLastIndex
				(int startIndex, Predicate<Table_Status> match)
			{ return list.FindLastIndex(startIndex, match); }
			public int FindLastIndex
				(int startIndex, int count, Predicate<Table_Status> match)
			{ return list.FindLastIndex(startIndex, count, match); }
			public void ForEach
				(Action<Table_Status> action) { list.ForEach(action); }
			public List<Table_Status>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
			public List<Table_Status> GetRange
				(int index, int count) { return list.GetRange(index, count); }
			public int IndexOf
				(Table_Status item) { return list.IndexOf(item); }
			public int IndexOf
				(Table_Status item, int index) { return list.IndexOf(item, index); }
			public int IndexOf
				(Table_Status item, int index, int count)
			{ return list.IndexOf(item, index, count); }
			public void Insert
				(int index, Table_Status item) { list.Insert(index, item); }
			public void InsertRange
				(int index
				 , IEnumerable<Table_Status> collection)
			{ list.InsertRange(index, collection); }
			public int LastIndexOf
				(Table_Status item) { return list.LastIndexOf(item); }
			public int LastIndexOf
				(Table_Status item, int index) { return list.LastIndexOf(item, index); }
			public int LastIndexOf
				(Table_Status item, int index, int count)
			{ return list.LastIndexOf(item, index, count); }
			public bool Remove
				(Table_Status item) { return list.Remove(item); }
			public int RemoveAll
				(Predicate<Table_Status> match)
			{ return list.RemoveAll(match); }
			public void RemoveAt
				(int index) { list.RemoveAt(index); }
			public void RemoveRange
				(int index, int count) { list.RemoveRange(index, count); }
			public void Reverse() { list.Reverse(); }
			public void Reverse
				(int index, int count) { list.Reverse(index, count); }
			public void Sort() { list.Sort(); }
			public void Sort
				(Comparison<Table_Status> comparison) { list.Sort(comparison); }
			public void Sort
				(IComparer<Table_Status> comparer) { list.Sort(comparer); }
			public void Sort
				(int index, int count
				 , IComparer<Table_Status> comparer)
			{ list.Sort(index, count, comparer); }
			public Table_Status[] ToArray() { return list.ToArray(); }
			public void TrimExcess() { list.TrimExcess(); }
			public bool TrueForAll
				(Predicate<Table_Status> match)
			{ return list.TrueForAll(match); }
			public static implicit operator List<Table_Status>
				(EnhancedList eList) { return eList.list; }
		}

		/// <summary>
		/// Used for binding column names to their string and SQL object equivalents.
		/// </summary>
		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id
				= new Sage.SQL.Column
				(
					"_Id"
					, Sage.SQL.Datatype.UniqueIdentifier
					, false
				);
			public static readonly Sage.SQL.Column _RowVersion
				= new Sage.SQL.Column
				(
					"_RowVersion"
					, Sage.SQL.Datatype.VarBinary
					, false
				);
			public static readonly Sage.SQL.Column Name
				= new Sage.SQL.Column
				(
					"Name"
					, Sage.SQL.Datatype.NVarchar
					, false
					, 1
					, 450
				);
			public static readonly Sage.SQL.Column CurrentStep
				= new Sage.SQL.Column
				(
					"CurrentStep"
					, Sage.SQL.Datatype.Bigint
					, true
				);
			public static readonly Sage.SQL.Column TotalSteps
				= new Sage.SQL.Column
				(
					"TotalSteps"
					, Sage.SQL.Datatype.Bigint
					, true
				);
			public static readonly Sage.SQL.Column StartTime
				= new Sage.SQL.Column
				(
					"StartTime"
					, Sage.SQL.Datatype.DateTime2
					, true
				);
			public static readonly Sage.SQL.Column EndTime
				= new Sage.SQL.Column
				(
					"EndTime"
					, Sage.SQL.Datatype.DateTime2
					, true
				);
			public static readonly Sage.SQL.Column Information
				= new Sage.SQL.Column
				(
					"Information"
					, Sage.SQL.Datatype.NVarchar
					, true
				);
			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}
			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Name:
						return Name;
					case SQLColumns.CurrentStep:
						return CurrentStep;
					case SQLColumns.TotalSteps:
						return TotalSteps;
					case SQLColumns.StartTime:
						return StartTime;
					case SQLColumns.EndTime:
						return EndTime;
					case SQLColumns.Information:
						return Information;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}

		/// <summary>
		/// Encapsulates the raw where criteria of a SQL statement.
		/// Searches the dynamic data of a given column.
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			//string
			public WhereTerm(string column, string op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			//string
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
			//enum
			public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
			//obscure
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
		}

		/// <summary>
		/// Encapsulates the raw where criteria of a SQL statement.
		/// Combines where terms and inner where terms with a dyadic operator.
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			List<WhereTerms> innerTerms = new List<WhereTerms>();

			/// <summary>
			/// Constructs a new WhereTerms object with the default dyadic of And.
			/// </summary>
			public WhereTerms()
			{
			}

			/// <summary>
			/// Constructs a new WhereTerms object with the given dyadic operator.
			/// </summary>
			/// <param name="dyadicOperator"></param>
			public WhereTerms(string dyadicOperator)
			{
				dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
			}

			/// <summary>
			/// Constructs a new WhereTerms object with the given dyadic operator.
			/// </summary>
			/// <param name="dyadicOperator"></param>
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(string columnName, string op, params object[] values)
			{ Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{ Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{ Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{ Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{ Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{ Add(column, op, false, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{ Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }

			/// <summary>
			/// Adds the given column with the given search criteria.
			/// </summary>
			public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				var wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				wt.CaseSensitive = caseSensitive;
				base.Add(wt);
			}

			/// <summary>
			/// Adds the given WhereTerms to the inner terms.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Forms a search where clause by casting each provided column to a string and using a contains operator with the criteria given, joined by OR.
			/// Supports single wildcard (_,?) or multiple wildcard (%,*)
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
					wt.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(wt);
			}

			/// <summary>
			/// Forms a search where clause by casting each provided column to a string and using a contains operator with the criteria given, joined by OR.
			/// Supports single wildcard (_,?) or multiple wildcard (%,*)
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in columns)
					wt.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(wt);
			}

			/// <summary>
			/// Forms a search where clause by casting all columns to a string and using a contains operator with the criteria given, joined by OR.
			/// Supports single wildcard (_,?) or multiple wildcard (%,*)
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
				foreach(var column in Enum.GetValues(typeof(IndexedSQLColumns)))
					wt.Add((IndexedSQLColumns)column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
				Add(wt);
			}

			/// <summary>
			/// Ignores ths WHERE clause if 0 columns have search criteria.
			/// </summary>
			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;
				return string.Format("WHERE (({0}))", CreateClause());
			}

			public string CreateClause()
			{
				var terms = new List<string>();
				foreach (var term in this)
					terms.Add(term.ToString());
				foreach (var term in innerTerms)
					terms.Add(term.CreateClause());
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
			}

			/// <summary>
			/// Adds the values of each WhereTerm instance to the command object.
			/// </summary>
			public void BindParameters(Sage.SQL.Command command)
			{
				foreach (var term in this)
					term.BindParameters(command);
				foreach (var term in innerTerms)
					term.BindParameters(command);
			}

			/// <summary>
			/// Returns a bool value indicating whether the user has added a DateNow column to the criteria. Used internally by the SL.
			/// </summary>
			public bool NeedsDateNow()
			{
				foreach (var term in this)
					if (term.NeedsDateNowDeclaration())
						return true;
				foreach (var term in innerTerms)
					if (term.NeedsDateNow())
						return true;
				return false;
			}
		}

		/// <summary>
		/// Encapsulates the raw sorting criteria of a SQL statement.
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
		}

		/// <summary>
		/// Encapsulates the raw sorting information and skip take amount of a SQL statement.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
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

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			public void Add(string columnName)
			{ Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending)); }
			public void Add(string columnName, string direction)
			{ Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, string direction = "ASC")
			{ Add(new OrderByTerm(column, direction)); }
			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{ Add(new OrderByTerm(columnName, direction)); }
			public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
			{ Add(new OrderByTerm(column, direction)); }

			/// <returns>Ignores ths ORDER BY clause if 0 columns have search criteria. Returns empty string otherwise.</returns>
			public override string ToString()
			{
				if (Count == 0)
					return string.Empty;
				var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				if (Skip != 0 || Take != int.MaxValue)
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				return result;
			}
		}
	}
}

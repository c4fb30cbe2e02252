// Warning: Any changes may be overridden.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.ExtensionMethods;

namespace Sage.SQL.Security
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class Task : GuidRecord
	{
		#region "Custom"
		/// <summary>
		/// Selects the list of tasks for the current user matching the specified category.
		/// </summary>
		/// <param name="transaction">Explicit transaction.</param>
		/// <param name="category">The category to search for.</param>
		/// <returns></returns>
		public static List<string> SelectAllTasksForCurrentUserByCategory(Transaction transaction, string category)
		{
			var result = new List<string>();

			using(var cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Category", category);
				using(var dr = cmd.ExecuteStoredProcedure("[Security].[SelectAllTasksForCurrentUserByCategory]"))
				{
					while(dr.Read())
					{
						var value = dr.GetString(0);
						result.Add(value);
					}
				}
			}
			
			return result;
		}
		#endregion
		
		#region PrimaryKey
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other) {}
			public PrimaryKey(Task item)  : base(item) {}
			public PrimaryKey(Guid id) : base(id) {}
			
			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}
			
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}
			
			
			public static implicit operator PrimaryKey(Task item)
			{
				return new PrimaryKey(item._Id);
			}
		}
		
		#endregion
		#region Properties

		string _Name;
		public string Name
		{
			get { return _Name; }
			
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Name", "Sage.SQL.Security.Task.Name cannot be null.");
				}
				
				if (value.Length > 128)
				{
					throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Security.Task.Name.Length cannot be greater than 128.");
				}
				
				_Name = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		bool _Enabled = true;
		public bool Enabled
		{
			get { return _Enabled; }
			
			set
			{
				_Enabled = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		string _Source = "System";
		public string Source
		{
			get { return _Source; }
			
			set
			{
				if (value != "System" &&
					value != "Pervasive" &&
					value != "SQL")
				{
					throw new ArgumentOutOfRangeException("Source", "Sage.SQL.Security.Source must be one of System, Pervasive, SQL");
				}
				
				_Source = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		string _Description;
		public string Description
		{
			get { return _Description; }
			
			set
			{
				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}
		
		readonly Permission.PrimaryKeyContainer _Permissions = new Permission.PrimaryKeyContainer();
		public Permission.PrimaryKeyContainer Permissions
		{
			get { return _Permissions; }
		}
		
		#endregion
		
		#region Selects
		// Select All
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			var result = new PrimaryKeyContainer();
			using(var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result, subTables);
					}
				}
			}
			result._Dirty = false;
			return result;
		}

		public static List<Task> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			var result = new List<Task>();
			using(var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result, subTables);
					}
				}
			}
			return result;
		}
		
		// Select By Id
		public static Task SelectOne_By_Id(Transaction transaction, Guid id, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			using(var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Id", id);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦B¦_Id]"))
				{
					if (reader.HasRows &&
						reader.Read())
					{
						var result = new Task();
						Read(reader, result, subTables);
						return result;
					}
				}
			}
			
			return null;
		}
		
		// Select where "Source" starts with?
		public static PrimaryKeyContainer Select_By_Source(Transaction transaction, string Source, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
		{
			var result = new PrimaryKeyContainer();
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("Source", Source);
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦B¦Source]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result, subTables);
					}
				}
			}
			return result;
		}
		
		// Select "ByName"
		public static Task SelectOne_By_Name(Transaction transaction, string Name, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("Name", Name);
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦B¦Name]"))
				{
					if (reader.HasRows &&
						reader.Read())
					{
						var result = new Task();
						Read(reader, result, subTables);
						return result;
					}
				}
			}
			
			return null;
		}
		
		// Select where "Source" starts with?
		public static List<Task> SelectList_By_Source(Transaction transaction, string Source, int skip = 0, int take = Int32.MaxValue, bool deepSelect = false, params SubTable[] subTables)
		{
			var result = new List<Task>();
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			using(var command = transaction.CreateCommand())
			{
				command.SetParameter("Source", Source);
				Table.BindTables(command, subTables);
				
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);
				using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦B¦Source]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result, subTables);
					}
				}
			}
			return result;
		}

		#endregion

		#region SelectWithCriteria
		// With Where Criteria Order By:
				
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			var result = new PrimaryKeyContainer();
			using(var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
				
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				
				var paging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue); // optimize when skip and take are not defined.
				
				whereTerms.BindParameters(command);

				var declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				
				string countQuery = string.Empty;
				
				if (paging)
				{
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Task] {0};", whereTerms);
				}

				string sql = string.Format("{2}" +
				                           "\r\n{3}" +
				                           "\r\nDECLARE @_Ids [Security].[Task.Ids¦T];" +
				                           "\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Task] {0} {1};" +
				                           "\r\nEXEC [Security].[Task¦B¦_Ids] @_Ids;",
				                           whereTerms,
				                           orderBy,
				                           declareDateNow,
				                           countQuery);


				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql, null)) // null progress control. This is not a stored proc.
				{
					if (paging)
					{
						if (reader.HasRows &&
						    reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						
						if (reader.NextResult() &&
						    reader.HasRows)
						{
							Read(reader, result, subTables);
						}
					}
					else
					{
						// All of the results
						if (reader.HasRows)
						{
							Read(reader, result, subTables);
						}
						orderBy.TotalRowCount = result.Count; // We already have the data; go ahead and set the "TotalRowCount" value so that "Paging" will function.
					}
				}
			}
			return result;
		}
		
		public static List<Task> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (!deepSelect)
			{
				subTables = new[]{new SubTable("")}; // need to load at least one subtable in order to build correct result
			}
			
			var result = new List<Task>();
			using(var command = transaction.CreateCommand())
			{
				Table.BindTables(command, subTables);
					
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				
				var paging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue); // optimize when skip and take are not defined.

				whereTerms.BindParameters(command);

				var declareDateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				
				string countQuery = string.Empty;
				if (paging)
				{
					countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Task] {0};", whereTerms);
				}
				
				string sql = string.Format("{2}" +
				                           "\r\n{3}" +
				                           "\r\nDECLARE @_Ids [Security].[Task.Ids¦T];" +
				                           "\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[Task] {0} {1};" +
				                           "\r\nEXEC [Security].[Task¦B¦_Ids] @_Ids;",
				                           whereTerms,
				                           orderBy,
				                           declareDateNow,
				                           countQuery);
				
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (var reader = command.ExecuteQuery(sql, null)) // null progress control. This is not a stored proc.
				{
					if (paging)
					{
						if (reader.HasRows &&
						    reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						
						if (reader.NextResult() &&
						    reader.HasRows)
						{
							Read(reader, result, subTables);
						}
					}
					else
					{
						// All of the results
						if (reader.HasRows)
						{
							Read(reader, result, subTables);
						}
						orderBy.TotalRowCount = result.Count; // We already have the data; go ahead and set the "TotalRowCount" value so that "Paging" will function.
					}
				}
			}
			return result;
		}
		
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			
			var result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables));
			result.TotalRowCount = orderBy.TotalRowCount;
			return result;
		}
		
		public static EnhancedList GridSearch(Transaction transaction, 
		                                      WhereTerms whereTerms,
		                                      OrderByTerms orderBy,
		                                      List<IndexedSQLColumns> searchColumns,
		                                      string criteria,
		                                      bool deepSelect = false,
		                                      params SubTable[] subTables)
		{
			var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			var criterias = regex.Matches(criteria)
				.Cast<Match>()
				.Where(m => m.Groups["match"].Success)
				.Select(m => m.Groups["match"].Value).ToList();
			
			var criteriaTerms = new WhereTerms(DyadicOperator.Or);
			
			foreach(var column in searchColumns)
			{
				var searchFieldsNameTerms = new WhereTerms(DyadicOperator.And);
				foreach(var words in criterias.Where(x => !string.IsNullOrEmpty(x)))
				{
					searchFieldsNameTerms.Add(column, ComparisonOperator.Contains, words);
				}
				criteriaTerms.Add(searchFieldsNameTerms);
			}
			
			var terms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				terms.Add(whereTerms);
			}
			if (searchColumns.Count > 0 && criterias.Any(x => !string.IsNullOrEmpty(x)))
			{
				terms.Add(criteriaTerms);
			}
			
			
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy, deepSelect, subTables);
		}
		
		#endregion
		#region RowsExists
		// Row Count
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [Security].[Task] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (long)command.ExecuteScalar(sql, null);
			}
		}
		
		// Row Exists
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using(var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}

				whereTerms.BindParameters(command);
				string sql = string.Format("IF (EXISTS(SELECT * FROM [Security].[Task] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql, null);
			}
		}
		
		#endregion
		#region Insert, Update
		public static void Upsert(Transaction transaction, Task item)
		{
			Upsert(transaction, item, null);
		}
		
		public static void Upsert(Transaction transaction, Task item, params SubTable[] subTables)
		{
			if (item._Dirty)
			{
				using(var command = transaction.CreateCommand())
				{
					BindParametersForUpsert(command, item);
		
					using(var reader = command.ExecuteStoredProcedure("[Security].[Task¦P]"))
					{
						if(reader.HasRows &&
							reader.Read())
						{
							int i = 0;
							Read(reader, item, ref i); // Update "item" witht the recorded values
						}
					}
				}
			}
			
			if (item.Permissions._Dirty &&
		    	Table.Contains("Security.Task.Permissions", subTables))
			{
				Permission.Upsert(transaction, item.Permissions);
			
				using(var command = transaction.CreateCommand())
				{
					foreach(var insertItem in item.Permissions.Values)
					{
						command.SetParameter("Task_Id", item._Id);
						command.SetParameter("Permission_Id", insertItem._Id);
						command.ExecuteStoredProcedure("[Security].[Task↔Permissions¦P]").Dispose();
					}
				}
			}
		}
		
		public static void Upsert(Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables) 
		{
			items.Upsert(transaction, subTables);
			items._Dirty = false;
		}
		
		public static void Upsert(Transaction transaction, List<Task> items, params SubTable[] subTables) 
		{
			foreach(var item in items)
			{
				Upsert(transaction, item, subTables);
			}
		}

		#endregion Insert, Update
		#region Delete
		public static void Delete(Transaction transaction, Task item)
		{
			using(var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, item);
				command.ExecuteStoredProcedure("[Security].[Task¦D]").Dispose();
			}
		}
		
		public static void Delete(Transaction transaction, PrimaryKeyContainer items)
		{
			using(var command = transaction.CreateCommand())
			{
				BindParametersForDelete(command, items);
				command.ExecuteStoredProcedure("[Security].[Task¦X]").Dispose();
			}
		}
		
		public static void Delete(Transaction transaction, List<Task> items)
		{
			foreach(var item in items)
			{
				Delete(transaction, item);
			}
		}
		
		#endregion
		#region Parameter Binding
		private static void BindParametersForUpsert(Command command, Task item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
			command.SetParameter("@Name", item.Name);
			command.SetParameter("@Enabled", item.Enabled);
			command.SetParameter("@Source", item.Source);
			if (item.Description == null)
			{
				command.SetParameter("@Description", DBNull.Value);
			}
			else
			{
				command.SetParameter("@Description", item.Description);
			}
			
			command.Transaction.EnrollRecord(item);
		}
		
		private static void BindParametersForDelete(Command command, Task item)
		{
			command.SetParameter("@_Id", item._Id);
			command.SetParameter("@_RowVersion", item._RowVersion);
		}

		private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
		{
			using (DataTable dt = new DataTable("[Security].[Task¦X]"))
			{
				dt.Columns.Add("_Id", typeof(Guid));
				dt.Columns.Add("_RowVersion", typeof(byte[]));
				foreach(var item in items.Values)
				{
					dt.Rows.Add(item._Id, item._RowVersion);
				}
				
				command.SetParameter("items", dt);
			}
		}
		
		#endregion
		#region MetaData
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }
		
		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Name",
			"Enabled",
			"Source",
			"Description",
			"Permissions",
		};
		
		static readonly string[] metaDataTaskPermissions = new string[]
		{
			"Sage.SQL.Security.Task¦UnitTest",
			"MI > Report Manager",
		};
		#endregion MetaData
		#region Read
		public static void Read(Reader reader, Task item, ref int columnIndex)
		{
			// Basic Read Method - generates a single element.
			// WARNING: This method is not to be used with "joined" queries.
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Name = reader.GetString(columnIndex++);
			item.Enabled = reader.GetBoolean(columnIndex++);
			item.Source = reader.GetString(columnIndex++);
			if (!reader.IsDBNull(columnIndex))
			{
				item.Description = reader.GetString(columnIndex);
			}
			else
			{
				item.Description = null;
			}
			columnIndex++;
			
			reader.Command.Transaction.EnrollRecord(item);
		}
		
		public static void Read(Reader reader, Task item, params Table[] subTables)
		{
			int columnIndex = 0;
			
			// no need to call .NextResult() on the first one
			Read(reader, item, ref columnIndex); // results in reading the base-table elements.
			
			// read the (potential) subtables next.
			if (Table.Contains("Security.Task.Permissions", subTables))
			{
				reader.NextResult();
				if (reader.NextResult() &&
					reader.HasRows)
				{
					Permission.Read(reader, item.Permissions); // read 1:1 or 1:m subtables
				}
			}
		}

		public static void Read(Reader reader, PrimaryKeyContainer result, params Table[] subTables)
		{
			while(reader.Read()) // results in reading the base-table elements.
			{
				int columnIndex = 0;
				Task item = new Task();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
			
			// read the (potential) subtables next.
			if (Table.Contains("Security.Task.Permissions", subTables))
			{
				var Permissions_pks = new HashSet<Tuple<Guid, Guid>>();
				if (reader.NextResult()) // required, outputs pk values of one-to-many subtables
				{
					while(reader.Read())
					{
						var parentPK = reader.GetGuid(0);
						var linkPK = reader.GetGuid(1);
						Permissions_pks.Add(new Tuple<Guid, Guid>(parentPK, linkPK));
						result[parentPK].Permissions.Clear();
					}
				}
			
				if(reader.NextResult()) // required, outputs link table information.
				{
					var Permissions = new Permission.PrimaryKeyContainer();
					Permission.Read(reader, Permissions); // read 1:1 or 1:m subtables
					
					foreach(var keyPair in Permissions_pks)
					{
						result[keyPair.Item1].Permissions.Add(Permissions[keyPair.Item2]);
					}
				}
			}
		}
		
		public static void Read(Reader reader, List<Task> orderedResult, params Table[] subTables)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();
			while(reader.Read()) // results in reading the base-table elements.
			{
				int columnIndex = 0;
				Task item = new Task();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item); // We still need to add to result so that we can bind child records correctly.
				orderedResult.Add(item); // We add to the orderedResult so that we can maintain the correct order.
			}

			// read the (potential) subtables next.
			if (Table.Contains("Security.Task.Permissions", subTables))
			{
				var Permissions_pks = new HashSet<Tuple<Guid, Guid>>();
				if (reader.NextResult()) // required, outputs pk values of one-to-many subtables
				{
					while(reader.Read())
					{
						var parentPK = reader.GetGuid(0);
						var linkPK = reader.GetGuid(1);
						Permissions_pks.Add(new Tuple<Guid, Guid>(parentPK, linkPK));
						result[parentPK].Permissions.Clear();
					}
				}
			
				if(reader.NextResult()) // required, outputs link table information.
				{
					var Permissions = new Permission.PrimaryKeyContainer();
					Permission.Read(reader, Permissions); // read 1:1 or 1:m subtables
					
					foreach(var keyPair in Permissions_pks)
					{
						result[keyPair.Item1].Permissions.Add(Permissions[keyPair.Item2]);
					}
				}
			}
		}

		#endregion
		#region Enums and Custom Datatypes
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Name,
			Enabled,
			Source,
			Description,
		}
		
		public enum IndexedSQLColumns
		{
			_Id,
			Name,
			Source,
		}
		#endregion Enums and Custom Datatypes
		#region Where
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var columnValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case IndexedSQLColumns.Name:
						columnValues.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Source:
						columnValues.Add(Convert.ToString(value));
						break;
					default:
						columnValues.Add(value);
						break;
				}
			}
			return columnValues.ToArray();
		}
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var columnValues = new List<object>(values.Length);
			foreach(var value in values)
			{
				switch(column)
				{
					case SQLColumns._Id:
						columnValues.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Name:
						columnValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Enabled:
						columnValues.Add(Convert.ToBoolean(value));
						break;
					case SQLColumns.Source:
						columnValues.Add(Convert.ToString(value));
						break;
					case SQLColumns.Description:
						columnValues.Add(Convert.ToString(value));
						break;
					default:
						columnValues.Add(value);
						break;
				}
			}
			return columnValues.ToArray();
		}
		
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)), values)) {}
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)), values)) {}
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) {}
		}
		
		public class ColumnInformation
		{
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false); // uniqueidentifier
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false); // varbinary
			public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, 0, 128); // nvarchar(128)
			public static readonly Column Enabled = new Column("Enabled", Datatype.Bit, false); // bit
			public static readonly Column Source = new Column("Source", Datatype.NVarchar, false, 3, 9); // nvarchar(9)
			public static readonly Column Description = new Column("Description", Datatype.NVarchar, true); // nvarchar(null)
			
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				var column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
				return GetFromEnum(column);
			}
				
			public static Column GetFromEnum(SQLColumns column)
			{
				switch(column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.Name:
						return Name;
					case SQLColumns.Enabled:
						return Enabled;
					case SQLColumns.Source:
						return Source;
					case SQLColumns.Description:
						return Description;
					default:
						throw new InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch(column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.Name:
						return Name;
					case IndexedSQLColumns.Source:
						return Source;
					default:
						throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
			}
		}
		
		public class WhereTerms : List<WhereTerm>
		{
			DyadicOperator dyadic = DyadicOperator.And;
			List<WhereTerms> innerTerms = new List<WhereTerms>();
			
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
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}
			
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
			
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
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
				var columnInformation = ColumnInformation.GetFromIndexedEnum(column);
				
				var term = new WhereTerm(columnInformation, op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var columnInformation = new WhereTerms(DyadicOperator.Or);
				
				foreach(var column in columns)
				{
					columnInformation.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				
				Add(columnInformation);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var columnInformation = new WhereTerms(DyadicOperator.Or);
				
				foreach(var column in columns)
				{
					columnInformation.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				
				Add(columnInformation);
			}
			
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var columnInformation = new WhereTerms(DyadicOperator.Or);
				
				foreach(IndexedSQLColumns enumValue in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					columnInformation.Add(enumValue, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				
				Add(columnInformation);
			}
			
			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
					return string.Empty;

				return string.Format("WHERE (({0}))", CreateClause());
			}
			
			public string CreateClause()
			{
				var strings = new List<string>();
				
				foreach(var item in this)
				{
					strings.Add(item.ToString());
				}
				
				foreach(var item in innerTerms)
				{
					strings.Add(item.CreateClause());
				}
				
				return string.Format("(({0}))", string.Join<string>(string.Format(") {0} (", dyadic), strings));
			}
			
			public void BindParameters(Command command)
			{
				foreach(var item in this)
				{
					item.BindParameters(command);
				}
				
				foreach(var item in innerTerms)
				{
					item.BindParameters(command);
				}
			}
			
			public bool NeedsDateNow()
			{
				foreach(var item in this)
				{
					if (item.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				
				foreach(var item in innerTerms)
				{
					if (item.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion Where
		#region OrderBy
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) {}
			public OrderByTerm(string columnName, OrderByDirection direction) : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction) {}
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) {}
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
			public Int64 TotalRowCount { get; set; }
			
			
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
				if (Skip != 0 || Take != Int32.MaxValue) // all rows
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return result;
			}
		}
		#endregion OrderBy
		#region SubTable
		public class SubTable : Table
		{
			public SubTable(string name) : base(name) {}
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion
		#region PrimaryKeyContainer
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Task>
		{
			private bool _dirty = false;
			private List<Task> _deleted = new List<Task>();
			
			public PrimaryKeyContainer() : base() { }
			public List<Task> ToList() { return Values.ToList(); }
			
			#region total count
			
			// This is useful for "skip" "take" methods.
			public Nullable<int> TotalCount { get; set; }
			#endregion
			
			#region result sorting
			// Results are stored in the sorted dictionary in order to promote the PK when SubTables are loaded.
			#endregion
			
			#region transactions
			public bool _Dirty
			{
				get
				{
					foreach (var item in Values)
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
			
			/// <summary>
			/// Enrolls all items in transaction.
			/// </summary>
			/// <param name="transaction">The transaction to enroll in.</param>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}
			#endregion
			#region Methods
			
			/// <summary>
			/// Adds the specified record to the dictionary.
			/// </summary>
			/// <param name="key">The record's primary key.</param>
			/// <param name="item">The record to add to the list.</param>
			public new void Add(PrimaryKey key, Task item)
			{
				base.Add(key, item);
				_dirty = true;
			}
			
			/// <summary>
			/// Adds the specified record to the dictionary.
			/// </summary>
			/// <param name="item">The record to add to the list.</param>
			public void Add(Task item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}
			
			/// <summary>
			/// Removes all elements from the dictionary.
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				
				base.Clear();
			}
			
			/// <summary>
			/// Removes the element with the specified key from the dictionary.
			/// </summary>
			/// <param name="key">The key of the element to remove.</param>
			/// <returns>
			/// true if the element is successfully removed; otherwise, false.
			/// </returns>
			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				
				_dirty = true;
				return base.Remove(key);
			}
			#endregion
			#region Upsert
			public void Upsert(Transaction transaction, params SubTable[] subTables)
			{
				foreach(var item in _deleted)
				{
					Task.Delete(transaction, item);
				}
				_deleted.Clear();
				
				foreach(var item in Values)
				{
					Task.Upsert(transaction, item, subTables);
				}
			}
			
			#endregion
		}
		#endregion PrimaryKeyContainer
		#region List
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public readonly List<Task> list = new List<Task>();
			
			public EnhancedList() {}
			public EnhancedList(int capacity)
			{
				list.Capacity = capacity;
			}
			public EnhancedList(List<Task> other)
			{
				this.list = other;
			}
			
			///
			/// The "EnhancedList"-specific properties/methods that we're adding
			/// to Enhance the funcitonality of List<T>.
			///
			public Int64 TotalRowCount { get; set; }
			
			
			///
			/// A passthru implementation of all of the existing
			/// public methods in List<Task>.
			///
			/// Pretty darned boring, stuff, but necessary.
			///
	
			public void Add(Task item)
			{
				list.Add(item);
			}
			
			public void AddRange(IEnumerable<Task> items)
			{
				list.AddRange(items);
			}
			
			public int BinarySearch(Task item)
			{
				return list.BinarySearch(item);
			}
			
			public int BinarySearch(Task item, IComparer<Task> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			
			public int BinarySearch(int index, int count, Task item, IComparer<Task> comparer)
			{
				return list.BinarySearch(index, count, item, comparer);
			}
			
			public int Capacity
			{
				get { return list.Capacity; }
				set { list.Capacity = value; }
			}
			
			public void Clear()
			{
				list.Clear();
			}
			
			public bool Contains(Task item)
			{
				return list.Contains(item);
			}
			
			public void CopyTo(Task[] array)
			{
				list.CopyTo(array);
			}
			
			public void CopyTo(Task[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			
			public void CopyTo(int index, Task[] array, int arrayIndex, int count)
			{
				list.CopyTo(index, array, arrayIndex, count);
			}
			
			public int Count
			{
				get { return list.Count; }
			}
			
			public bool Exists(Predicate<Task> match)
			{
				return list.Exists(match);
			}
			
			public Task Find(Predicate<Task> match)
			{
				return list.Find(match);
			}
			
			public List<Task> FindAll(Predicate<Task> match)
			{
				return list.FindAll(match);
			}
			
			public int FindIndex(Predicate<Task> match)
			{
				return list.FindIndex(match);
			}
			
			public int FindIndex(int startIndex, Predicate<Task> match)
			{
				return list.FindIndex(startIndex, match);
			}
			
			public int FindIndex(int startIndex, int count, Predicate<Task> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			
			public Task FindLast(Predicate<Task> match)
			{
				return list.FindLast(match);
			}
			public int FindLastIndex(Predicate<Task> match)
			{
				return list.FindLastIndex(match);
			}
			
			public int FindLastIndex(int startIndex, Predicate<Task> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, Predicate<Task> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			
			public void ForEach(Action<Task> action)
			{
				list.ForEach(action);
			}
			
			public List<Task>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			
			public List<Task> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}
			
			public int IndexOf(Task item)
			{
				return list.IndexOf(item);
			}
			
			public int IndexOf(Task item, int index)
			{
				return list.IndexOf(item, index);
			}
			
			public int IndexOf(Task item, int index, int count)
			{
									
				return list.IndexOf(item, index, count);
			}
			
			public void Insert(int index, Task item)
			{
				list.Insert(index, item);
			}
			
			public void InsertRange(int index, IEnumerable<Task> collection)
			{
				list.InsertRange(index, collection);
			}
			
			public int LastIndexOf(Task item)
			{
				return list.LastIndexOf(item);
			}
			
			public int LastIndexOf(Task item, int index)
			{
				return list.LastIndexOf(item, index);
			}
			
			public int LastIndexOf(Task item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}
			
			public bool Remove(Task item)
			{
				return list.Remove(item);
			}
			
			public int RemoveAll(Predicate<Task> match)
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
			
			public void Sort(Comparison<Task> comparison)
			{
				list.Sort(comparison);
			}
			
			public void Sort(IComparer<Task> comparer)
			{
				list.Sort(comparer);
			}
			
			public void Sort(int index, int count, IComparer<Task> comparer)
			{
				list.Sort(index, count, comparer);
			}
			
			public Task[] ToArray()
			{
				return list.ToArray();
			}
			
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			
			public bool TrueForAll(Predicate<Task> match)
			{
				return list.TrueForAll(match);
			}
			
			public static implicit operator List<Task>(EnhancedList eList)
			{
				return eList.list;
			}
		}
		#endregion
	}
}

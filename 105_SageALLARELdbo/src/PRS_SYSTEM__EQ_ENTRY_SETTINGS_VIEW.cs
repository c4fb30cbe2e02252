using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.SQL;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
	public class PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		: Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW() { }

		#region Enumerations
		
		/// <summary>
		/// Indexed sql column names.
		/// </summary>
		public enum IndexedSQLColumns
		{
			_Id = 0,
		}
		
		/// <summary>
		/// All sql column names.
		/// </summary>
		public enum SQLColumns
		{
			_Id = 0,
			_RowVersion = 1,
			Employee_Check_Detail = 2,
			Pay_Detail = 3,
			Def_Cost_Code_from_time_rec = 4,
		}
		#endregion

		#region Native Properties

		#region Employee_Check_Detail

		private bool? _Employee_Check_Detail;
		/// <summary>
		/// Gets or sets the Employee_Check_Detail.
		/// </summary>
		/// <value>The Employee_Check_Detail.</value>
		[JsonIgnore]
		public bool? Employee_Check_Detail
		{
			get
			{
				return _Employee_Check_Detail;
			}
			set
			{
				_Employee_Check_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Employee_Check_Detail.
		/// </summary>
		/// <value>The Employee_Check_Detail.</value>
		public bool? EmployeeCheckDetail
		{
			get { return Employee_Check_Detail; }			set { Employee_Check_Detail = value; }		}
		#endregion
		#region Pay_Detail

		private bool? _Pay_Detail;
		/// <summary>
		/// Gets or sets the Pay_Detail.
		/// </summary>
		/// <value>The Pay_Detail.</value>
		[JsonIgnore]
		public bool? Pay_Detail
		{
			get
			{
				return _Pay_Detail;
			}
			set
			{
				_Pay_Detail = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Pay_Detail.
		/// </summary>
		/// <value>The Pay_Detail.</value>
		public bool? PayDetail
		{
			get { return Pay_Detail; }			set { Pay_Detail = value; }		}
		#endregion
		#region Def_Cost_Code_from_time_rec

		private bool? _Def_Cost_Code_from_time_rec;
		/// <summary>
		/// Gets or sets the Def_Cost_Code_from_time_rec.
		/// </summary>
		/// <value>The Def_Cost_Code_from_time_rec.</value>
		[JsonIgnore]
		public bool? Def_Cost_Code_from_time_rec
		{
			get
			{
				return _Def_Cost_Code_from_time_rec;
			}
			set
			{
				_Def_Cost_Code_from_time_rec = value;
				_Modified = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Gets or sets the Def_Cost_Code_from_time_rec.
		/// </summary>
		/// <value>The Def_Cost_Code_from_time_rec.</value>
		public bool? DefCostCodefromtimerec
		{
			get { return Def_Cost_Code_from_time_rec; }			set { Def_Cost_Code_from_time_rec = value; }		}
		#endregion
		#endregion
		
		#region static SQL helpers

		/// <summary>
		/// The SQL column names.
		/// </summary>
		public static string[] SQLColumnNames { get; } = new string[] {"_Id"
			,"_RowVersion"
			,"Employee_Check_Detail"
			,"Pay_Detail"
			,"Def_Cost_Code_from_time_rec"
		};
		
		private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SUDA.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦UnitTest", "MP > Mobile Projects" };
		
		/// <summary>
		/// Select the single header instance from persistent storage.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <returns>A POCO object.</returns>
		public static PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW SelectHeader(Sage.SQL.Transaction transaction)
		{
			using (Sage.SQL.Command selectCommand = transaction.CreateCommand())
			{
				// Set parameters for procedures with options
				selectCommand.SetParameter("_Skip", 0);
				selectCommand.SetParameter("_Take", 1);
				
				using (Sage.SQL.Reader reader = selectCommand.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦S]"))
				{
					if (reader.HasRows && reader.Read())
					{
						PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW poco = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW();
						Read(reader, poco);
						return poco;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Select all relevant rows from persistent storage.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="skip">An integer indicating how many rows to skip in the query before returning rows.</param>
		/// <param name="take">An integer indicating how many rows to take in the query before returning rows.</param>
		/// <returns>An ObjectModel.KeyedCollection of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects.</returns>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new PrimaryKeyContainer();
			using (Command selectCommand = transaction.CreateCommand())
			{
				// Set parameters for procedures with options
				selectCommand.SetParameter("_Skip", skip);
				selectCommand.SetParameter("_Take", take);
				
				using (Reader reader = selectCommand.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦S]"))
				{
					// Call read for each returned row
					if (reader.HasRows)
					{
						PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
					}
				}
			}
			result._Dirty = false;
			return result;
		}

		/// <summary>
		/// Select all relevant rows from persistent storage.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="skip">An integer indicating how many rows to skip in the query before returning rows.</param>
		/// <param name="take">An integer indicating how many rows to take in the query before returning rows.</param>
		/// <returns>A List of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects.</returns>
		public static List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
			var result = new List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>();
			using (Command selectCommand = transaction.CreateCommand())
			{
				// Set parameters for procedures with options
				selectCommand.SetParameter("_Skip", skip);
				selectCommand.SetParameter("_Take", take);
				
				using (Reader reader = selectCommand.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦S]"))
				{
					// Call read for each returned row
					if (reader.HasRows)
					{
						PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Select a single row from persistent storage.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="id">_Id.</param>
		/// <returns>A PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW object.</returns>
		public static PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
		{
			using (Command selectCommand = transaction.CreateCommand())
			{
				// Set parameters for SELECT Command vs. Procedure
				selectCommand.SetParameter("_Id", id);
				
				using (Reader reader = selectCommand.ExecuteStoredProcedure("[dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦B¦_Id]"))
				{
					// Call Read once to return one row
					if (reader.HasRows && reader.Read())
					{
						PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW poco = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW();
						Read(reader, poco);
						return poco;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Select modified and deleted rows from persistent storage SECURELY USING CRITERIA ONLY.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="whereTerms">Where SQL.</param>
		/// <param name="orderBy">Order by column and direction in SQL so certain rows are selected before other rows.</param>
		/// <returns>An ObjectModel.KeyedCollection of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction,
            WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new PrimaryKeyContainer();
			using (Command selectCommand = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				Boolean selectCount = (orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue);
				whereTerms.BindParameters(selectCommand);
				String declareNowSQL = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareNowSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				String countSelectSQL = string.Empty;
				if (selectCount)
				{
					countSelectSQL = string.Format(
						"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0};",
							whereTerms);
				}
				var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms,
				orderBy , declareNowSQL, countSelectSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = selectCommand.ExecuteQuery(sql))
				{
					if (selectCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Select modified and deleted rows from persistent storage SECURELY USING CRITERIA ONLY.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="whereTerms">Where SQL.</param>
		/// <param name="orderBy">Order by column and direction in SQL so certain rows are selected before other rows.</param>
		/// <returns>A List of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects.</returns>
		public static List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction,
            WhereTerms whereTerms, OrderByTerms orderBy)
		{
			var result = new List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>();
			using (Command selectCommand = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, Int32.MaxValue);
					orderBy.Add("_Id");
				}
				Boolean selectCount = (orderBy.Skip != 0) || (orderBy.Take != Int32.MaxValue);
				whereTerms.BindParameters(selectCommand);
				String declareNowSQL = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					declareNowSQL = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
				String countSelectSQL = string.Empty;
				if (selectCount)
				{
					countSelectSQL = string.Format(
						"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0};",
							whereTerms);
				}
				var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0} {1};
EXEC [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW¦B¦_Ids] @_Ids;", whereTerms,
				orderBy , declareNowSQL, countSelectSQL);
				sql = transaction.Connection.Database.AdjustCollation(sql);
				using (Reader reader = selectCommand.ExecuteQuery(sql))
				{
					if (selectCount)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						if (reader.NextResult() && reader.HasRows)
						{
							PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.Read(reader, result);
						}
						orderBy.TotalRowCount = result.Count;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Select Enhanced List of modified and deleted rows from persistent storage SECURELY USING CRITERIA ONLY.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="whereTerms">Where SQL.</param>
		/// <param name="orderBy">Order by column and direction in SQL so certain rows are selected before other rows.</param>
		/// <returns>An enhanced List of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects.</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction,
            WhereTerms whereTerms, OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add( PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
			}
			var result = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
			return new EnhancedList(result) { TotalRowCount = orderBy.TotalRowCount };
		}
		
		/// <summary>
		/// Select EnhancedList for grid search where each row's searchColumns is like 'criteria'.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="whereTerms">Where SQL.</param>
		/// <param name="orderBy">Order by column and direction in SQL so certain rows are selected before other rows.</param>
		/// <param name="searchColumns">The columns to search.</param>
		/// <param name="criteria">The criteria for which to search in each searchColumn.</param>
		/// <returns>An EnhancedList of PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects that match the criteria.</returns>
		public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms whereTerms, Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerms orderBy, System.Collections.Generic.List<Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns> searchColumns, string criteria)
		{
			Regex regEx = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
			var criterion = regEx.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
			var inner = new WhereTerms(DyadicOperator.Or);
			foreach (var column in searchColumns)
			{
				var columns = new WhereTerms(DyadicOperator.And);
				foreach(var value in criterion.Where(x => !string.IsNullOrEmpty(x)))
				{
					columns.Add(column, ComparisonOperator.Contains, value);
				}
				inner.Add(columns);
			}
			var whereClause = new WhereTerms(DyadicOperator.And);
			if(whereTerms != null && whereTerms.ToString().Length > 0)
			{
				whereClause.Add(whereTerms);
			}
			if(searchColumns.Count > 0 && criterion.Any(x => !string.IsNullOrEmpty(x)))
			{
				whereClause.Add(inner);
			}
			
			var eList = PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, whereClause, orderBy);
			return eList;
		}
		#region Custom methods

		#region WithCriteria

		/// <summary>
        /// Count rows from persistent storage SECURELY USING CRITERIA ONLY.
        /// </summary>
        /// <param name="transaction">The SQL Transaction.</param>
        /// <param name="whereTerms">Where SQL.</param>
        /// <returns>A count.</returns>
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction,
            WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                
                var sql = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }

		/// <summary>
		/// Check if any exist rows from persistent storage SECURELY USING CRITERIA ONLY.
		/// </summary>
		/// <param name="transaction">The SQL Transaction.</param>
		/// <param name="whereTerms">Where SQL.</param>
		/// <returns>true or false indicating rows exists.</returns>
		public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction,
		    WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
				{
					whereTerms = new WhereTerms();
				}
				whereTerms.BindParameters(command);
				
				var sql = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				return (bool)command.ExecuteScalar(sql);
			}
		}
		#endregion
		
		/// <summary>Gets the SQLColumnNames.</summary>
		/// <value>The SQLColumnNames.</value>
		/// <remarks>For both Native/Kinetic Business Views.</remarks>
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		
		/// <summary>
		/// Returns the SQL column name from the mobile property name.
		/// </summary>
		/// <param name="mobilePropertyName">The name of the mobile property.</param>
		/// <returns>The SQL column name.</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			if(mobilePropertyName == "EmployeeCheckDetail")
				return "Employee_Check_Detail";
			if(mobilePropertyName == "PayDetail")
				return "Pay_Detail";
			if(mobilePropertyName == "DefCostCodefromtimerec")
				return "Def_Cost_Code_from_time_rec";
			return mobilePropertyName;
		}
		
		/// <summary>
		/// Returns if the mobile property is indexed in SQL.
		/// </summary>
		/// <param name="mobilePropertyName">The name of the mobile property.</param>
		/// <returns>If the mobile property is indexed in SQL.</returns>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			return false;
		}

		/// <summary>
		/// Reads a row from a reader.
		/// </summary>
		/// <param name="reader">The SQL reader.</param>
		/// <param name="item">The requested POCO instance.</param>
		/// <param name="columnIndex">The column index from which to start reading.</param>
		public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			if (!reader.IsDBNull(columnIndex))
			{
				 item.Employee_Check_Detail = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Employee_Check_Detail = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				 item.Pay_Detail = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Pay_Detail = null;
			}
			columnIndex++;
			if (!reader.IsDBNull(columnIndex))
			{
				 item.Def_Cost_Code_from_time_rec = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Def_Cost_Code_from_time_rec = null;
			}
			columnIndex++;
			reader.Command.Transaction.EnrollRecord(item);
		}

		/// <summary>
		/// Reads a row from a reader.
		/// </summary>
		/// <param name="reader">The SQL reader.</param>
		/// <param name="item">The requested POCO instance.</param>
		public static void Read(Sage.SQL.Reader reader, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}

		/// <summary>
		/// Reads a result set.
		/// </summary>
		/// <param name="reader">The SQL reader.</param>
		/// <param name="result">The POCO instances.</param>
		public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			result._Dirty = false;
		}

		/// <summary>
		/// Reads a result set.
		/// </summary>
		/// <param name="reader">The SQL reader.</param>
		/// <param name="orderedResult">The POCO instances in order of the SQL query.</param>
		public static void Read(Sage.SQL.Reader reader, List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion
		
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach(object value in values)
			{
				result.Add(value);
			}
			return result.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach(object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id: result.Add(System.Guid.Parse(value.ToString())); break;
					case SQLColumns.Employee_Check_Detail: result.Add(System.Convert.ToBoolean(value)); break;
					case SQLColumns.Pay_Detail: result.Add(System.Convert.ToBoolean(value)); break;
					case SQLColumns.Def_Cost_Code_from_time_rec: result.Add(System.Convert.ToBoolean(value)); break;
					default: result.Add(value); break;
				}
			}
			return result.ToArray();
		}
		#region Classes
		
		/// <summary>
		/// A comparable primary key for this object.
		/// </summary>
		public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
		{
			/// <summary>Initializes a new instance of the <see cref="PrimaryKey" /> class.</summary>
			/// <param name="other">The primary key from another Record.</param>
			public PrimaryKey(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey other)
				: base(other)
			{
			}

			/// <summary>Initializes a new instance of the <see cref="PrimaryKey" /> class.</summary>
			/// <param name="item">The Record itself from which to retrieve the primary key.</param>
			public PrimaryKey(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
				: base(item)
			{
			}

			public PrimaryKey(System.Guid id) : base(id)
			{
			}

			/// <summary>
			///Retrieves the PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW Id record key from a Guid
			/// </summary>
			/// <param name="id">_Id.</param>
			/// <returns>PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey.</returns>
			public static implicit operator PrimaryKey(System.Guid id)
			{
				return new PrimaryKey(id);
			}
			
			/// <summary>
			///Retrieves the PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW Id from the record key
			///</summary>
			/// <param name="key">PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey.</param>
			/// <returns>_Id.</returns>
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			/// <summary>
			///Retrieves the PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey from an instance
			///</summary>
			/// <param name="item">PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.</param>
			/// <returns>A PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey.</returns>
			public static implicit operator PrimaryKey(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		/// <summary>
		/// SQL primary key for PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		/// </summary>
		public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKey, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>
		{
            public List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> ToList()
            {
                return Values.ToList();
            }
            
			/// <summary>
			/// Gets or sets the TotalCount
			/// </summary>
			public int? TotalCount {get; set;}
			
			private bool _dirty;
			/// <summary>Gets a value indicating whether this instance has changes.</summary>
			/// <value>true if this instance has changes; otherwise, false.</value>
			public bool _Dirty
			{
				get
				{
					foreach (PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW poco in this.Values)
					{
						if (poco._Dirty)
						{
							return true;
						}
					}
					return _dirty;
				}
				set
				{
					this._dirty = value;
				}
			}
			
			private System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> _deleted = new System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>();

			/// <summary>
			/// Ensures that all PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW objects in container are enrolled in the transaction for future save.
			/// </summary>
			/// <param name="transaction">The PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.PrimaryKeyContainer.</param>
			public void EnrollInTransaction(Sage.SQL.Transaction transaction)
			{
				foreach (PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>Add an item.</summary>
			/// <param name="key">The primary key of the item to add.</param>
			/// <param name="item">The item to add.</param>
			public new void Add(PrimaryKey key, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
			{
				base.Add(key, item);
				this._dirty = true;
			}

			/// <summary>Add an item.</summary>
			/// <param name="item">The item to add.</param>
			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				this._dirty = true;
			}

			/// <summary>Clear all items.</summary>
			public new void Clear()
			{
				this._deleted.AddRange(this.Values);
				this._dirty = true;
				base.Clear();
			}

			/// <summary>Remove an item by key.</summary>
			/// <param name="key">The key of the item to remove.</param>
			/// <returns>true if remove was successful; otherwise, false.</returns>
			public new bool Remove(PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				this._dirty = true;
				return base.Remove(key);
			}
		}
		#endregion

        /// <summary>
        /// Contains a list of objects with additional information from the original reader, such as total row count, that was used to build the list.s
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>
            /// The list itself to contain the objects.
            /// </summary>
            public readonly List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> list = new List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>();
            
            /// <summary>
            /// The total row count from the reader.
            /// </summary>
            public Int64 TotalRowCount { get; set; }

            #region List Methods
            /// <summary>
            /// Constructor - Initializes a new instance of the EnhancedList class.
            /// </summary>
            public EnhancedList()
            {
            }

            /// <summary>
            /// Constructor - Initializes a new instance of the EnhancedList class that is with empty and has the specified initial capacity.
            /// </summary>
            /// <param name="capacity"></param>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            /// <summary>
            /// Constructor - Initializes a new instance of the EnhancedList class with other list and total rowcount from other.
            /// </summary>
			/// <param name="other">The other list to use.</param>
			public EnhancedList(System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> other)
            {
				list = other;
            }

            /// <summary>
            /// Adds the objects in item.
            /// </summary>
            /// <param name="item">The object to be added.</param>
            public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                list.Add(item);
            }

			/// <summary>
            /// Add all the objects in items to the end of the EnhancedList.
            /// </summary>
            /// <param name="items">The items to be added.</param>
            public void AddRange(System.Collections.Generic.IEnumerable<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> items)
            {
                list.AddRange(items);
            }

            /// <summary>
            /// Use a binary search where item is located in EnhancedList.
            /// </summary>
            /// <param name="item">The object to locate.</param>
            /// <returns>The index of item in the sorted list, if item is found; otherwise, a negative number.</returns> 
            public int BinarySearch(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                return list.BinarySearch(item);
            }

            /// <summary>
			/// Searches the entire sorted EnhancedList
			/// for an element using the specified comparer to compare elements.
			/// </summary>
			/// <param name="item">The object to locate.</param>
			/// <param name="comparer">The comparer implementation to use when comparing elements, or a null reference (Nothing in Visual Basic) to use the default comparer.</param>
			/// <returns>The index of item in the sorted list, if item is found; otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than item or, if there is no larger element, the bitwise complement of Count.</returns> 
			public int BinarySearch(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, System.Collections.Generic.IComparer<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            /// <summary>
			/// Searches a range of elements in the sorted EnhancedList for an element 
			/// using the specified comparer and returns the zero-based index of the element.
			/// </summary>
			/// <param name="index">The zero-based starting index of the range to search.</param>
			/// <param name="count">The length of the range to search.</param>
			/// <param name="item">The object to locate.</param>
			/// <param name="comparer">The comparer implementation to use when comparing elements, or a null reference (Nothing in Visual Basic) to use the default comparer.</param>
			/// <returns>The index of item in the sorted list, if item is found; otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than item or, if there is no larger element, the bitwise complement of Count.</returns>
			public int BinarySearch(int index, int count, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, System.Collections.Generic.IComparer<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }
            
            /// <summary>
            /// Gets and sets the number of elements that the EnhancedList can contain.
            /// </summary>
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

            /// <summary>
            /// Removes all objects from EnhancedList.
            /// </summary>
            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// Determines whether an object is in the EnhancedList.
            /// </summary>
			/// <param name="item">The object to locate.</param>
            /// <returns>true if item is found in the EnhancedList; otherwise, false.</returns> 
            public bool Contains(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                return list.Contains(item);
            }

            /// <summary>
            /// Copies the entire EnhancedList to a compatible one-dimensional array,
            /// starting at the beginning of the target array.
            /// </summary>
			/// <param name="array">The one-dimensional Array that is the destination of the elements copied from EnhancedList. The Array must have zero-based indexing.</param>
            public void CopyTo(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW[] array)
            {
                list.CopyTo(array);
            }

            /// <summary>
			/// Copies the entire EnhancedList to a compatible one-dimensional array,
			/// starting at the specified index of the target array.
			/// </summary>
			/// <param name="array">The one-dimensional Array that is the destination of the elements copied from EnhancedList. The Array must have zero-based indexing.</param>
			/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
			public void CopyTo(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            /// <summary>
			/// Copies a range of elements from the EnhancedList to a compatible one-dimensional array,
			/// starting at the specified index of the target array.
			/// </summary>
			/// <param name="index">The zero-based index in the source EnhancedList at which copying begins.</param>
			/// <param name="array">The one-dimensional Array that is the destination of the elements copied from EnhancedList. The Array must have zero-based indexing.</param>
			/// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
			/// <param name="count">The number of elements to copy.</param>
			public void CopyTo(int index, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
            
            /// <summary>
            /// Gets the number of object actually contained in the EnhancedList.
            /// </summary>
            public int Count
            {
                get
                {
                    return list.Count;
                }
            }

            /// <summary>
            /// Determines whether the EnhancedList contains objects that match the conditions defined by the specified predicate.
            /// </summary>
            /// <param name="match">The delegate that defines the conditions of the objects to search for.</param>
            /// <returns>true if the EnhancedList contains one or more objects that match the conditions defined by the specified predicate; otherwise, false.</returns>
            public bool Exists(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.Exists(match);
            }

            /// <summary>
            /// Searches for an object that matches the conditions defined by the specified predicate, 
            /// and returns the first occurrence within the entire EnhancedList.
            /// </summary>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The first object that matches the conditions defined by the specified predicate, 
            /// if found; otherwise, the default value for the object type.</returns>
            public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW Find(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.Find(match);
            }

            /// <summary>
			/// Retrieves all the objects that match the conditions defined by the specified predicate.
			/// </summary>
			/// <param name="match">The delegate that defines the conditions of the objects to search for.</param>
			/// <returns>A EnhancedList.EnhancedList containing all the objects that match the conditions defined by the specified predicate, if found; otherwise, an empty EnhancedList.EnhancedList.</returns>
			public System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> FindAll(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindAll(match);
            }
            
            /// <summary>
			/// Searches for an object that matches the conditions defined by the specified predicate, 
            /// and returns the zero-based index of the first occurrence within the entire EnhancedList.
			/// </summary>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The zero-based index of the first occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
            public int FindIndex(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindIndex(match);
            }

			/// <summary>
            /// Searches for an object that matches the conditions defined by the specified predicate, 
			/// and returns the zero-based index of the first occurrence within the range of elements in the EnhancedList
			/// that extends from the specified index to the last element.
			/// </summary>
            /// <param name="startIndex">The zero-based starting index of the search.</param>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The zero-based index of the first occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
            public int FindIndex(int startIndex, System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, match);
            }

			/// <summary>
            /// Searches for an object that matches the conditions defined by the specified predicate, 
			/// and returns the zero-based index of the first occurrence within the range of elements in the EnhancedList
			/// that starts at the specified index and contains the specified number of elements.
			/// </summary>
            /// <param name="startIndex">The zero-based starting index of the search.</param>
			/// <param name="count">The number of elements in the section to search.</param>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The zero-based index of the first occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
            public int FindIndex(int startIndex, int count, System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
            
            /// <summary>
			/// Searches for an object that matches the conditions defined by the specified predicate,
            /// and returns the last occurrence within the entire EnhancedList.
			/// </summary>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The last object that matches the conditions defined by the specified predicate, if found; otherwise, the default value for the object type.</returns>
            public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW FindLast(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindLast(match);
            }

			/// <summary>
			/// Searches for an object that matches the conditions defined by the specified predicate, 
			/// and returns the zero-based index of the last occurrence within the entire EnhancedList.
			/// </summary>
			/// <param name="match">The delegate that defines the conditions of the object to search for.</param>
			/// <returns>The zero-based index of the last occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
			public int FindLastIndex(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(match);
            }

            /// <summary>
			/// Searches for an object that matches the conditions defined by the specified predicate, 
			/// and returns the zero-based index of the last occurrence within the range of elements in the EnhancedList
			/// that extends from the first element to the specified index.
			/// </summary>
			/// <param name="startIndex">The zero-based starting index of the backward search.</param>
			/// <param name="match">The delegate that defines the conditions of the object to search for.</param>
			/// <returns>The zero-based index of the last occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
			public int FindLastIndex(int startIndex, System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
            
            /// <summary>
			/// Searches for an object that matches the conditions defined by the specified predicate, 
			/// and returns the zero-based index of the last occurrence within the range of elements in the EnhancedList
			/// that contains the specified number of elements and ends at the specified index.
			/// </summary>
            /// <param name="startIndex">The zero-based starting index of the backward search.</param>
            /// <param name="count">The number of elements in the section to search.</param>
            /// <param name="match">The delegate that defines the conditions of the object to search for.</param>
            /// <returns>The zero-based index of the last occurrence of an object that matches the conditions defined by match, if found; otherwise, –1.</returns>
            public int FindLastIndex(int startIndex, int count, System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            /// <summary>
            /// Performs the specified action on each element of the EnhancedList.
            /// </summary>
            /// <param name="action">The action delegate to perform on each element of the EnhancedList.</param>
            public void ForEach(System.Action<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> action)
            {
                list.ForEach(action);
            }
            
            /// <summary>
            /// Returns an enumerator that iterates through the EnhancedList.
            /// </summary>
            /// <returns></returns>
            public System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            /// <summary>
            /// Creates a shallow copy of a range of objects in the source EnhancedList.
            /// </summary>
            /// <param name="index">The zero-based EnhancedList index at which the range starts.</param>
            /// <param name="count">The number of elements in the range.</param>
            /// <returns>A shallow copy of a range of objects in the source EnhancedList.</returns>
			public System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            /// <summary>
            /// Searches for the specified object and returns the zero-based index of the first occurrence within the entire EnhancedList.
            /// </summary>
            /// <param name="item">The object to locate in the EnhancedList. 
            /// The value can be null for reference types.</param>
            /// <returns>The zero-based index of the first occurrence of item within the entire EnhancedList, if found; otherwise, –1.</returns>
            public int IndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                return list.IndexOf(item);
            }

            /// <summary>
			/// Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the EnhancedList
			/// that extends from the specified index to the last element.
			/// </summary>
            /// <param name="item">The object to locate in the EnhancedList.
            /// The value can be null for reference types.</param>
            /// <param name="index">The zero-based starting index of the search.</param>
            /// <returns>The zero-based index of the first occurrence of item within the range of elements in the EnhancedList
            /// that extends from index to the last element, if found; otherwise, –1.</returns>
            public int IndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, int index)
            {
                return list.IndexOf(item, index);
            }

			/// <summary>
			/// Searches for the specified object and returns the zero-based index of the first occurrence within the range of elements in the EnhancedList
			/// that starts at the specified index and contains the specified number of elements.
			/// </summary>
			/// <param name="item">The object to locate in the EnhancedList.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the search.</param>
			/// <param name="count">The number of elements in the section to search.</param>
			/// <returns>The zero-based index of the first occurrence of item within the range of elements in the EnhancedList
			/// that starts at index and contains count number of elements, if found; otherwise, –1.</returns>
			public int IndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

			/// <summary>
            /// Inserts an element into the EnhancedList at the specified index.
			/// </summary>
			/// <param name="index">The zero-based index at which item should be inserted.</param>
			/// <param name="item">The object to insert.</param>
			public void Insert(int index, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                list.Insert(index, item);
            }

			/// <summary>
			/// Inserts the elements of a EnhancedList.EnhancedList into the EnhancedList at the specified index.
			/// </summary>
			/// <param name="index">The zero-based index at which item should be inserted.</param>
			/// <param name="collection">The collection whose elements should be inserted into the EnhancedList.
			/// The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.</param>
			public void InsertRange(int index, System.Collections.Generic.IEnumerable<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> collection)
            {
                list.InsertRange(index, collection);
            }

			/// <summary>
			/// Searches for the specified object and returns the zero-based index of the last occurrence
			/// within the entire EnhancedList.
			/// </summary>
			/// <param name="item">The object to locate in the EnhancedList.
			/// The value can be null for reference types.</param>
			/// <returns>The zero-based index of the last occurrence of item within the entire the EnhancedList, if found; otherwise, –1.</returns>
			public int LastIndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                return list.LastIndexOf(item);
            }

			/// <summary>
			/// Searches for the specified object and returns the zero-based index of the last occurrence
			/// within the range of elements in the EnhancedList that extends from the first element to the specified index.
			/// </summary>
			/// <param name="item">The object to locate in the EnhancedList.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the backward search.</param>
			/// <returns>The zero-based index of the last occurrence of item within the range of elements in the EnhancedList
			/// that extends from the first element to index, if found; otherwise, –1.</returns>
			public int LastIndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, int index)
            {
                return list.LastIndexOf(item, index);
            }

			/// <summary>
			/// Searches for the specified object and returns the zero-based index of the last occurrence
			/// within the range of elements in the EnhancedList that contains the specified number of elements
			/// and ends at the specified index.
			/// </summary>
			/// <param name="item">The object to locate in the EnhancedList.
			/// The value can be null for reference types.</param>
			/// <param name="index">The zero-based starting index of the backward search.</param>
			/// <param name="count">The number of elements in the section to search.</param>
			/// <returns>The zero-based index of the last occurrence of item within the range of elements in the EnhancedList
			/// that contains count number of elements and ends at index, if found; otherwise, –1.</returns>
			public int LastIndexOf(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

			/// <summary>
			/// Removes the first occurrence of a specific object from the EnhancedList.
			/// </summary>
			/// <param name="item">The object to remove from the EnhancedList.
			/// The value can be null for reference types.</param>
			/// <returns>true if item is successfully removed; otherwise, false. This method also returns false
			/// if item was not found in the EnhancedList.</returns>
			public bool Remove(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW item)
            {
                return list.Remove(item);
            }

			/// <summary>
			/// Removes all the objects that match the conditions defined by the specified predicate.
			/// </summary>
			/// <param name="match">The delegate that defines the conditions of the objects to remove.</param>
			/// <returns>The number of objects removed from the EnhancedList.</returns>
			public int RemoveAll(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.RemoveAll(match);
            }

			/// <summary>
			/// Removes the element at the specified index of the EnhancedList.
			/// </summary>
			/// <param name="index">The zero-based index of the element to remove.</param>
			public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }

			/// <summary>
			/// Removes a range of elements from the EnhancedList.
			/// </summary>
			/// <param name="index">The zero-based starting index of the range of elements to remove.</param>
			/// <param name="count">The number of elements to remove.</param>
			public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }

			/// <summary>
			/// Reverses the order of the elements in the entire EnhancedList.
			/// </summary>
			public void Reverse()
            {
                list.Reverse();
            }

			/// <summary>
			/// Reverses the order of the elements in the specified range.
			/// </summary>
			/// <param name="index">The zero-based starting index of the range to reverse.</param>
			/// <param name="count">The number of elements in the range to reverse.</param>
			public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }

			/// <summary>
			/// Sorts the elements in the entire EnhancedList using the default comparer.
			/// </summary>
			public void Sort()
            {
                list.Sort();
            }

			/// <summary>
			/// Sorts the elements in the entire EnhancedList using the specified System.Comparison.
			/// </summary>
			/// <param name="comparison">The System.Comparison to use when comparing elements.</param>
			public void Sort(System.Comparison<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> comparison)
            {
                list.Sort(comparison);
            }

			/// <summary>
			/// Sorts the elements in the entire EnhancedList using the specified comparer.
			/// </summary>
			/// <param name="comparer">The System.Collections.Generic.IComparer<T> implementation to use when comparing elements,
			/// or null to use the default comparer System.Collections.Generic.Comparer<T>.Default.</param>
			public void Sort(System.Collections.Generic.IComparer<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> comparer)
            {
                list.Sort(comparer);
            }

			/// <summary>
			/// Sorts the elements in a range of elements in EnhancedList using the specified comparer.
			/// </summary>
			/// <param name="index">The zero-based starting index of the range to sort.</param>
			/// <param name="count">The length of the range to sort.</param>
			/// <param name="comparer">The System.Collections.Generic.IComparer<T> implementation to use when
			/// comparing elements, or null to use the default comparer System.Collections.Generic.Comparer<T>.Default.</param>
			public void Sort(int index, int count, System.Collections.Generic.IComparer<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> comparer)
            {
                list.Sort(index, count, comparer);
            }

            /// <summary>
            /// Copies the elements of the EnhancedList to a new array.
            /// </summary>
            /// <returns>A POCO.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW[] containing copies of the elements of the EnhancedList.</returns>
            public PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW[] ToArray()
            {
                return list.ToArray();
            }

            /// <summary>
            /// Sets the capacity to the actual number of elements in the EnhancedList,
            /// if that number is less than 90 percent of current capacity.
            /// </summary>
            public void TrimExcess()
            {
                list.TrimExcess();
            }

			/// <summary>
			/// Determines whether every element in the EnhancedList matches the conditions defined by the specified predicate.
			/// </summary>
			/// <param name="match">The delegate that defines the conditions to check against the elements.</param>
			/// <returns>true if every element in the EnhancedList matches the conditions defined by the specified predicate; otherwise, false. If the list has no elements, the return value is true.</returns>
			public bool TrueForAll(System.Predicate<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW> match)
            {
                return list.TrueForAll(match);
            }
            
            /// <summary>
			/// Performs an implicit conversion from <see cref="EnhancedList"/> to <see cref="System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>"/>
            /// </summary>
            /// <param name="eList">The EnhancedList.</param>
            /// <returns>The generic list from an EnhancedList.</returns>
			public static implicit operator System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW>( EnhancedList eList )
            {
                return eList.list;
            }
            #endregion
        }
		
		/// <summary>
		/// The column information of all Persistent Objects.
		/// </summary>
		public class ColumnInformation
		{
			public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier	, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary	, false, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Employee_Check_Detail = new Sage.SQL.Column("Employee_Check_Detail", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Pay_Detail = new Sage.SQL.Column("Pay_Detail", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);
			public static readonly Sage.SQL.Column Def_Cost_Code_from_time_rec = new Sage.SQL.Column("Def_Cost_Code_from_time_rec", Sage.SQL.Datatype.Bit, true, null, null, null, null, null, null);

			public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			public static Sage.SQL.Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id: return _Id;
					case SQLColumns._RowVersion: return _RowVersion;
					case SQLColumns.Employee_Check_Detail: return Employee_Check_Detail;
					case SQLColumns.Pay_Detail: return Pay_Detail;
					case SQLColumns.Def_Cost_Code_from_time_rec: return Def_Cost_Code_from_time_rec;
					default:
						throw new System.InvalidOperationException("Unknown SQL column Name");
				}
			}
			public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id: return _Id;
					default:
						throw new System.InvalidOperationException("Unknown indexed SQL column Name");
				}
			}

		}

		/// <summary>
		/// A SQL WHERE term for PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			
			public WhereTerm(string column, string op, params object[] values)
			: base(Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), column).ToString(), op, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.CastColumn((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), column).ToString(), op, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.CastColumn((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), column), values))
			{
			}
			
			public WhereTerm(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(column.ToString(), op, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.CastColumn(column, values))
			{
			}
			
			public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
			: base(column, op, values)
			{
			}
		}

		/// <summary>
		/// SQL WHERE clause for PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		/// </summary>
		public class WhereTerms : System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms> innerTerms = new System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms>();
			/// <summary>
			/// Constructor defaults to DyadicOperators.And.
			/// </summary>
			public WhereTerms()
			{
			}

			/// <summary>
			/// Construct WhereTerms using a dyadic operator.
			/// </summary>
			/// <param name="dyadicOperator">The dyadic operator to used with this where term.</param>
			public WhereTerms(String dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			/// <summary>
			/// Construct WhereTerms using a dyadic operator.
			/// </summary>
			/// <param name="dyadicOperator">The dyadic operator to used with this where term.</param>
			public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			public void Add(string columnName, string op, params object[] values)
			{
				Add((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), columnName), op, false, values);
			}

			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
			}

			public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}

			/// <summary>
			/// Add a where term.
			/// </summary>
			/// <param name="column">The column to filter.</param>
			/// <param name="op">The comparison operator to use to filter the column against the value.</param>
			/// <param name="values">The value itself.</param>
			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Add a where term.
			/// </summary>
			/// <param name="column">The column to filter.</param>
			/// <param name="op">The comparison operator to use to filter the column against the value.</param>
			/// <param name="caseSensitive">False indicates the text values should be compared case sensitive.</param>
			/// <param name="values">The value itself.</param>
			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerm term = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerm(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}

			/// <summary>
			/// Add a where term that is an inner where term.
			/// </summary>
			/// <param name="inner">The inner where terms.</param>
			public void Add(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			public void SearchColumns(string criteria, bool caseSensitive, params PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns[] columns)
			{
				var q = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
				foreach(var c in columns)
				{
					q.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(q);
			}
			
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var q = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
				foreach(var c in columns)
				{
					q.Add(c, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(q);
			}
			
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var q = new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms(DyadicOperator.Or);
				foreach(Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns column in Enum.GetValues(typeof(Sage.ALLAREL.dbo.PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns)))
				{
					q.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(q);
			}

			/// <summary>
			/// Produce a SQL WHERE clause string from where terms.
			/// </summary>
			/// <returns>The SQL WHERE clause string from terms.</returns>
			public override string ToString()
			{
				if (Count == 0 && innerTerms.Count == 0)
					return String.Empty;
				return String.Format("WHERE (({0}))", CreateClause());
			}

			/// <summary>
			/// Creates the clause for this specific class of POCO.
			/// </summary>
			/// <returns></returns>
			public string CreateClause()
			{
				var innerSql = new System.Collections.Generic.List<string>();
				foreach (var term in this)
				{
					innerSql.Add(term.ToString());
				}

				foreach (var innerTerm in innerTerms)
				{
					innerSql.Add(innerTerm.CreateClause());
				}

				return String.Format("(({0}))", String.Join(String.Format(") {0} (", dyadic), innerSql));
			}

			/// <summary>
			/// Binds the parameters of all the where terms to the command for prepared execution.
			/// </summary>
			/// <param name="command">The command to which to bind parameters.</param>
			public void BindParameters(Command command)
			{
				foreach (PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerm whereTerm in this)
				{
					whereTerm.BindParameters(command);
				}
				foreach (PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.WhereTerms innerTerm in innerTerms)
				{
					innerTerm.BindParameters(command);
				}
			}
			
			/// <summary>
			/// Determines if the @Now and @NowDate variables need to be set.
			/// </summary>
			/// <returns>if @Now template is in the template sql.</returns>
			public bool NeedsDateNow()
			{
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (var innerTerm in innerTerms)
				{
					if (innerTerm.NeedsDateNow())
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// A SQL ORDER BY term for PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base(Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SQLColumns column, string direction)
				: base(column.ToString(), direction)
			{
			}

			public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
				: base(Enum.Parse(typeof(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
			{
			}

			public OrderByTerm(PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SQLColumns column, Sage.SQL.OrderByDirection direction)
				: base(column.ToString(), direction)
			{
			}
		}

		/// <summary>
		/// SQL ORDER BY clause for PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW
		/// </summary>
		public class OrderByTerms : System.Collections.Generic.List<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm>
		{
			/// <summary>
			/// Constructor with no paging support.
			/// </summary>
			public OrderByTerms()
			{
				Skip = 0;
				Take = Int32.MaxValue;
				TotalRowCount = 0;
			}

			/// <summary>
			/// Constructor with paging support using skip and take.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public Int32 Skip { get; set; }
			public Int32 Take { get; protected set; }
			public Int64 TotalRowCount { get; set; }

			public void Add(string columnName)
			{
				Add(new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				Add(new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm(column, direction));
			}

			public void Add(string columnName, Sage.SQL.OrderByDirection direction)
			{
				Add(new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm(column, direction));
			}

			/// <summary>
			/// Produce a SQL ORDER BY clause string from order by terms.
			/// </summary>
			/// <returns>The SQL ORDER BY clause string from terms.</returns>
			public override string ToString()
			{
				if (Count == 0)
					return String.Empty;
				var sql = String.Format("ORDER BY {0}", String.Join<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.OrderByTerm>(", ", ToArray()));
				if (Skip != 0 || Take != Int32.MaxValue)
				{
					sql += String.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}
				return sql;
			}
		}

		/// <summary>
		/// Allows for a sub table to be specified when subTables are used.
		/// </summary>
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{
			}

			/// <summary>
			///Performs an implicit conversion from string t a PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SubTable.
			/// </summary>
			/// <param name="subTableName">Name of the sub table.</param>
			/// <returns>The result of the conversion.</returns>
			public static implicit operator PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SubTable(string subTableName)
			{
				return new PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.SubTable(subTableName);
			}
		}
		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
	[GeneratedCode("Thoth", "1.0.0.0")]
	public partial class EQM_MASTER__EQUIPMENT_FORLIST : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
	{
		private string _Equipment;
		private string _Description;
		private string _Row_ID;
		private string _Row_Version;

		public string Equipment
		{
			get
			{
				return _Equipment;
			}

			set
			{
				if (value != null && value.Length > 15)
				{
					throw new ArgumentOutOfRangeException("Equipment", "Sage.ALLAREL.dbo.EQM_MASTER__EQUIPMENT_FORLIST.Equipment.Length cannot be greater than 15.");
				}

				_Equipment = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Description
		{
			get
			{
				return _Description;
			}

			set
			{
				if (value != null && value.Length > 35)
				{
					throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.EQM_MASTER__EQUIPMENT_FORLIST.Description.Length cannot be greater than 35.");
				}

				_Description = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}

			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.EQM_MASTER__EQUIPMENT_FORLIST.Row_ID.Length cannot be greater than 41.");
				}

				_Row_ID = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public string Row_Version
		{
			get
			{
				return _Row_Version;
			}

			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.EQM_MASTER__EQUIPMENT_FORLIST.Row_Version.Length cannot be greater than 25.");
				}

				_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}

		public static new PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦S]"))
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

		public static List<EQM_MASTER__EQUIPMENT_FORLIST> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
		{
			List<EQM_MASTER__EQUIPMENT_FORLIST> result = new List<EQM_MASTER__EQUIPMENT_FORLIST>();

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip);
				command.SetParameter("_Take", take);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦S]"))
				{
					if (reader.HasRows)
					{
						Read(reader, result);
					}
				}
			}

			return result;
		}

		public static new EQM_MASTER__EQUIPMENT_FORLIST SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static EQM_MASTER__EQUIPMENT_FORLIST SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static EQM_MASTER__EQUIPMENT_FORLIST SelectOne_By_Equipment(Transaction transaction, string Equipment)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Equipment", Equipment);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦Equipment]"))
				{
					if (reader.HasRows && reader.Read())
					{
						EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
						Read(reader, item);
						return item;
					}
				}
			}

			return null;
		}

		public static EQM_MASTER__EQUIPMENT_FORLIST SelectOne_By_Description(Transaction transaction, string Description)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Description", Description);
				command.SetParameter("_Skip", 0);
				command.SetParameter("_Take", 1);

				using (Reader reader = command.ExecuteStoredProcedure("[dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦Description]"))
				{
					if (reader.HasRows && reader.Read())
					{
						EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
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

				var needsTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

				whereTerms.BindParameters(command);

				//If we are actually constraining results by date, force the SQL Server to optimize appropriately
				string dateDeclaration = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string preCalculate = string.Empty;
				if (needsTotalCount)
				{
					preCalculate = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {0};", whereTerms);
				}

				string sqlQuery = $@"{dateDeclaration}
{preCalculate}
DECLARE @_Ids [dbo].[EQM_MASTER__EQUIPMENT_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {whereTerms} {orderBy};
EXEC [dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦_Ids] @_Ids;";
				
				sqlQuery = transaction.Connection.Database.AdjustCollation(sqlQuery);

				using (Reader reader = command.ExecuteQuery(sqlQuery))
				{
					if (needsTotalCount)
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

		public static List<EQM_MASTER__EQUIPMENT_FORLIST> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<EQM_MASTER__EQUIPMENT_FORLIST> result = new List<EQM_MASTER__EQUIPMENT_FORLIST>();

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

                var needsTotalCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                //If we are actually constraining results by date, force the SQL Server to optimize appropriately
                string dateDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string preCalculate = string.Empty;
                if (needsTotalCount)
                {
                    preCalculate = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {0};", whereTerms);
                }

                string sqlQuery = $@"{dateDeclaration}
{preCalculate}
DECLARE @_Ids [dbo].[EQM_MASTER__EQUIPMENT_FORLIST.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {whereTerms} {orderBy};
EXEC [dbo].[EQM_MASTER__EQUIPMENT_FORLIST¦B¦_Ids] @_Ids;";
                
                sqlQuery = transaction.Connection.Database.AdjustCollation(sqlQuery);

                using (Reader reader = command.ExecuteQuery(sqlQuery))
                {
                    if (needsTotalCount)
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
				TotalRowCount = orderBy.TotalRowCount,
			};
		}

		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{
			//Process the criteria to create an array of tokens (words and phrases surrounded by double quotes)
			Regex tokenRegex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			MatchCollection tokenMatches = tokenRegex.Matches(criteria);
			List<string> searchTerms = tokenMatches.Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

			//Make each where term an OR across all of the search columns
			WhereTerms terms = new WhereTerms(DyadicOperator.Or);
			foreach (IndexedSQLColumns column in searchColumns)
			{
				//For each token, make the search terms be ANDed together
				//This corresponds to wanting results that match ALL of the search tokens that were provided
				WhereTerms ANDTerms = new WhereTerms(DyadicOperator.And);
				foreach (var t in searchTerms.Where(x => !string.IsNullOrEmpty(x)))
				{
					ANDTerms.Add(column, ComparisonOperator.Contains, t);
				}

				terms.Add(ANDTerms);
			}

			WhereTerms combinedTerms = new WhereTerms(DyadicOperator.And);
			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				combinedTerms.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x)))
			{
				combinedTerms.Add(terms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
		}

		public static Guid Get_Id(Transaction transaction, string rowId)
		{

			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter(@"Row_ID", rowId);

				const string query = @"SELECT [_Id] FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] WHERE [Row_ID] = @Row_ID;";

				return (Guid)command.ExecuteScalar(query);
			}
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

				string sqlQuery = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sqlQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlQuery;
				}

				sqlQuery = transaction.Connection.Database.AdjustCollation(sqlQuery);

				return (long)command.ExecuteScalar(sqlQuery);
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

				string sqlQuery = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[EQM_MASTER__EQUIPMENT_FORLIST] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sqlQuery = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlQuery;
				}

				sqlQuery = transaction.Connection.Database.AdjustCollation(sqlQuery);

				return (bool)command.ExecuteScalar(sqlQuery);
			}
		}

		public string[] SQLColumnNamesList
		{
			get { return SQLColumnNames; }
		}

		public static String GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
			switch (mobilePropertyName)
			{
				case @"Row_ID":
					return @"Row_ID";
				case @"Equipment":
					return @"Equipment";
				case @"Description":
					return @"Description";

				default:
					return mobilePropertyName;
			}
		}

		public static bool IsPropertyIndexedInSQL(String mobilePropertyName)
		{
			string sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

			switch (sqlColumnName)
			{
				case @"Row_ID":
					return true;
				case @"Equipment":
					return true;
				case @"Description":
					return true;

				default:
					return false;
			}
		}

		public static void Read(Reader reader, EQM_MASTER__EQUIPMENT_FORLIST item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			item.Equipment = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			++columnIndex;
			item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			++columnIndex;
			item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			++columnIndex;
			item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
			++columnIndex;

			reader.Command.Transaction.EnrollRecord(item);
		}

		public static void Read(Reader reader, EQM_MASTER__EQUIPMENT_FORLIST item)
		{
			int columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}		

		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;

				EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);

				result.Add(item._Id, item);
			}

			result._Dirty = false;
		}

		public static void Read(Reader reader, List<EQM_MASTER__EQUIPMENT_FORLIST> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;

				EQM_MASTER__EQUIPMENT_FORLIST item = new EQM_MASTER__EQUIPMENT_FORLIST();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);

				orderedResult.Add(item);
			}
		}

		private static object[] CastColumn(IndexedSQLColumns column, params object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.Equipment:
						result.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Description:
						result.Add(Convert.ToString(value));
						break;
					case IndexedSQLColumns.Row_ID:
						result.Add(Convert.ToString(value));
						break;

					default:
						result.Add(value);
						break;
				}
			}

			return result.ToArray();
		}

		private static object[] CastColumn(SQLColumns column, params object[] values)
		{
			List<object> result = new List<object>(values.Length);
			foreach (object value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						result.Add(Guid.Parse(value.ToString()));
						break;
					case SQLColumns.Equipment:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Description:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Row_ID:
						result.Add(Convert.ToString(value));
						break;
					case SQLColumns.Row_Version:
						result.Add(Convert.ToString(value));
						break;

					default:
						result.Add(value);
						break;
				}
			}

			return result.ToArray();
		}
		
		private static readonly string[] metaDataTaskPermissions = new string[] 
		{
			"Sage.ALLAREL.dbo.EQM_MASTER__EQUIPMENT_FORLIST¦UnitTest",
			"MP > Field Reports",
        
		};

		public static string[] SQLColumnNames { get; } = new string[]
		{
			"_Id",
			"_RowVersion",
			"Equipment",
			"Description",
			"Row_ID",
			"Row_Version",
		};
	}
}

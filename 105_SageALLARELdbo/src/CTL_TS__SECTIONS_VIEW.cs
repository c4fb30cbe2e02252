#pragma warning disable CS1591

namespace Sage.ALLAREL.dbo
{
	using System;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data;
	using System.Diagnostics;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using Newtonsoft.Json;
	using Sage.PersistentStorage.Interfaces;
	using Sage.SQL;

    [GeneratedCode("Thoth", "1.0.0.0")]
	public class CTL_TS__SECTIONS_VIEW : GuidRecord, IPOCOCommon
	{
		#region Private Field Declarations
		private int? _field_codeformat;
		private int? _section;
		private string _description;
		private int? _type;
		private int? _length;
		private string _punctuation;
		private bool? _right_justify;
		private bool? _capitals;
		private string _Row_ID;
		#endregion

		#region Public Properties
        public int? field_codeformat
        {
		    get 
		    {
		        return _field_codeformat; 
		    } 
		    set
		    {
		        _field_codeformat = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public int? section
        {
		    get 
		    {
		        return _section; 
		    } 
		    set
		    {
		        _section = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public string description
        {
		    get 
		    {
		        return _description; 
		    } 
		    set
		    {
				if (value != null && value.Length > 31)
				{
					throw new ArgumentOutOfRangeException(
						"description",
						"Sage.ALLAREL.dbo.CTL_TS__SECTIONS_VIEW.description.Length cannot be greater than 31.");
				}

		        _description = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public int? type
        {
		    get 
		    {
		        return _type; 
		    } 
		    set
		    {
		        _type = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public int? length
        {
		    get 
		    {
		        return _length; 
		    } 
		    set
		    {
		        _length = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public string punctuation
        {
		    get 
		    {
		        return _punctuation; 
		    } 
		    set
		    {
				if (value != null && value.Length > 6)
				{
					throw new ArgumentOutOfRangeException(
						"punctuation",
						"Sage.ALLAREL.dbo.CTL_TS__SECTIONS_VIEW.punctuation.Length cannot be greater than 6.");
				}

		        _punctuation = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public bool? right_justify
        {
		    get 
		    {
		        return _right_justify; 
		    } 
		    set
		    {
		        _right_justify = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

        public bool? capitals
        {
		    get 
		    {
		        return _capitals; 
		    } 
		    set
		    {
		        _capitals = value;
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
					throw new ArgumentOutOfRangeException(
						"Row_ID",
						"Sage.ALLAREL.dbo.CTL_TS__SECTIONS_VIEW.Row_ID.Length cannot be greater than 41.");
				}

		        _Row_ID = value;
				_Modified = DateTime.UtcNow;
		    } 
        } 

		#endregion


		#region Select
		/// <summary>
		/// Selects all -- use with caution.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated primary key container.</returns>
		public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
            PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦S]"))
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
		/// Selects all -- use with caution.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated ordered list.</returns>
		public static List<CTL_TS__SECTIONS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
		{
            List<CTL_TS__SECTIONS_VIEW> result = new List<CTL_TS__SECTIONS_VIEW>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦S]"))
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
		/// Gets the record associated with the primary key.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <returns>Read <see cref="CTL_TS__SECTIONS_VIEW" />.</returns>
		public static CTL_TS__SECTIONS_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("_Id", id); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦_Id]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new CTL_TS__SECTIONS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}

			// must return null
			return null;
		}
		/// <summary>
		/// Gets the record(s) associated with the index.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated primary key container.</returns>
		public static PrimaryKeyContainer Select_By_field_codeformat(Transaction transaction, int? field_codeformat, int skip = 0, int take = Int32.MaxValue)
		{
            PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("field_codeformat", field_codeformat); 
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦field_codeformat]"))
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
		/// Gets the record(s) associated with the index.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated primary key container.</returns>
		public static PrimaryKeyContainer Select_By_field_codeformat_section(Transaction transaction, int? field_codeformat, int? section, int skip = 0, int take = Int32.MaxValue)
		{
            PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("field_codeformat", field_codeformat); 
				command.SetParameter("section", section); 
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦field_codeformat¦section]"))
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
		/// Gets the record associated with the index.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <returns>Read <see cref="CTL_TS__SECTIONS_VIEW" />.</returns>
		public static CTL_TS__SECTIONS_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", Row_ID); 
				command.SetParameter("_Skip", 0); 
				command.SetParameter("_Take", 1); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦Row_ID]"))
				{
					if (reader.HasRows && reader.Read())
					{
						var item = new CTL_TS__SECTIONS_VIEW();
						Read(reader, item);
						return item;
					}
				}
			}

			// must return null
			return null;
		}
		/// <summary>
		/// Gets the record(s) associated with the index.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated ordered list.</returns>
		public static List<CTL_TS__SECTIONS_VIEW> SelectList_By_field_codeformat(Transaction transaction, int? field_codeformat, int skip = 0, int take = Int32.MaxValue)
		{
            List<CTL_TS__SECTIONS_VIEW> result = new List<CTL_TS__SECTIONS_VIEW>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("field_codeformat", field_codeformat); 
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦field_codeformat]"))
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
		/// Gets the record(s) associated with the index.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="skip">Optional number of records to skip.  Default is 0.</param>
		/// <param name="take">Optional number of records to take.  Default is 2147483647.</param>
		/// <returns>Populated ordered list.</returns>
		public static List<CTL_TS__SECTIONS_VIEW> SelectList_By_field_codeformat_section(Transaction transaction, int? field_codeformat, int? section, int skip = 0, int take = Int32.MaxValue)
		{
            List<CTL_TS__SECTIONS_VIEW> result = new List<CTL_TS__SECTIONS_VIEW>();

			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("field_codeformat", field_codeformat); 
				command.SetParameter("section", section); 
				command.SetParameter("_Skip", skip); 
				command.SetParameter("_Take", take); 

				using (var reader = command.ExecuteStoredProcedure("[dbo].[CTL_TS__SECTIONS_VIEW¦B¦field_codeformat¦section]"))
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
		/// Selects data based upon WhereTerms criteria and returns a populated container. The <see cref="OrderByTerms" /> are optional and only the OUTPUT columns are relevant.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="whereTerms"><see cref="WhereTerms"/> optional criteria.</param>
		/// <param name="orderBy"><see cref="OrderByTerms"/> optional ordering.</param>
		/// <returns>Populated container.</returns>
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
            PrimaryKeyContainer result = new PrimaryKeyContainer();

			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var isOrderByRequested = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command); 

				string nowParameters = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nowParameters = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountText = string.Empty;
				if (isOrderByRequested)
                {
					totalCountText = $"SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms};";
                }

				string query = $@"{nowParameters}
{totalCountText}
DECLARE @_Ids [dbo].[CTL_TS__SECTIONS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[CTL_TS__SECTIONS_VIEW¦B¦_Ids] @_Ids;";

				query = transaction.Connection.Database.AdjustCollation(query);

				using (var reader = command.ExecuteQuery(query))
				{
					if (isOrderByRequested)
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

		/// <summary>
		/// Selects data based upon WhereTerms criteria and returns a populated ordered list. The <see cref="OrderByTerms" /> are optional and only the OUTPUT columns are relevant.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="whereTerms"><see cref="WhereTerms"/> optional criteria.</param>
		/// <param name="orderBy"><see cref="OrderByTerms"/> optional ordering.</param>
		/// <returns>Populated ordered list.</returns>
		public static List<CTL_TS__SECTIONS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
            List<CTL_TS__SECTIONS_VIEW> result = new List<CTL_TS__SECTIONS_VIEW>();

			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				if (orderBy == null)
				{
					orderBy = new OrderByTerms(0, int.MaxValue);
					orderBy.Add("_Id");
				}

				var isOrderByRequested = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
				whereTerms.BindParameters(command); 

				string nowParameters = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					nowParameters = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}

				string totalCountText = string.Empty;
				if (isOrderByRequested)
                {
					totalCountText = $"SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms};";
                }

				string query = $@"{nowParameters}
{totalCountText}
DECLARE @_Ids [dbo].[CTL_TS__SECTIONS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[CTL_TS__SECTIONS_VIEW¦B¦_Ids] @_Ids;";

				query = transaction.Connection.Database.AdjustCollation(query);

				using (var reader = command.ExecuteQuery(query))
				{
					if (isOrderByRequested)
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

		/// <summary>
		/// Selects data based upon WhereTerms criteria and returns a populated EnhancedList. The <see cref="OrderByTerms" /> are optional and only the OUTPUT columns are relevant.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="whereTerms"><see cref="WhereTerms"/> optional criteria.</param>
		/// <param name="orderBy"><see cref="OrderByTerms"/> optional ordering.</param>
		/// <returns>Populated EnhancedList.</returns>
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

		/// <summary>
		/// Selects data based upon WhereTerms criteria and returns a populated EnhancedList. The <see cref="OrderByTerms" /> are optional and only the OUTPUT columns are relevant.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="whereTerms"><see cref="WhereTerms"/> optional criteria.</param>
		/// <param name="orderBy"><see cref="OrderByTerms"/> optional ordering.</param>
		/// <param name="searchColumns">Columns to be added with multiple criteria values based on spaces.</param>
		/// <param name="criteria">Criteria to be parsed into space delimited tokens and added to the passed columns.</param>
		/// <returns>Populated EnhancedList.</returns>
		public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
		{			
			Regex searchRegex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
			List<string> criteriaList = (from Match m in searchRegex.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

			WhereTerms allColumnTerms = new WhereTerms(DyadicOperator.Or);

			foreach (var searchColumn in searchColumns)
			{
				WhereTerms singleColumnTerms = new WhereTerms(DyadicOperator.And);
				foreach (var criteriaToken in criteriaList.Where(x => !string.IsNullOrEmpty(x)))
				{
					singleColumnTerms.Add(searchColumn, ComparisonOperator.Contains, criteriaToken);
				}

				allColumnTerms.Add(singleColumnTerms);
			}

			WhereTerms filteredWhereTerms = new WhereTerms(DyadicOperator.And);

			if (whereTerms != null && whereTerms.ToString().Length > 0)
			{
				filteredWhereTerms.Add(whereTerms);
			}

			if (searchColumns.Count > 0 && criteriaList.Any(x => !string.IsNullOrEmpty(x)))
			{
				filteredWhereTerms.Add(allColumnTerms);
			}

			return SelectEnhancedList_WithCriteriaOrderBy(transaction, filteredWhereTerms, orderBy);
		}

		/// <summary>
		/// Returns the GUID Id associated with the supplied Row_ID.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="rowId">The Row Id to search for.</param>
		/// <returns>Guid Id.</returns>
		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[CTL_TS__SECTIONS_VIEW] WHERE [Row_ID] = @Row_ID;");
			}
		}

		/// <summary>
		/// Returns a count of the selected records.
		/// </summary>
		/// <param name="transaction"><see cref="Transaction" /> to work in.</param>
		/// <param name="whereTerms"><see cref="WhereTerms"/> optional criteria.</param>
		/// <returns>Returns count as a long.</returns>
		public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var query = $"SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms};";
				if (whereTerms.NeedsDateNow())
					query = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);

				return (long)command.ExecuteScalar(query);
			}
		}

		/// <summary>
		/// Determines whether a record exists or not based on the passed where terms.
		/// </summary>
		/// <remarks>
		/// This method would mostly be used for validation scenarios where where criteria api would be passed in and we want to know whether a match exists in the database.
		/// </remarks>
		/// <param name="transaction">The transaction.</param>
		/// <param name="whereTerms">The where terms.</param>
		/// <returns>True if records matching the criteria exists, false otherwise.</returns>
		public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
		{
			using (var command = transaction.CreateCommand())
			{
				if (whereTerms == null)
					whereTerms = new WhereTerms();

				whereTerms.BindParameters(command);

				var query = $"IF (EXISTS(SELECT * FROM [dbo].[CTL_TS__SECTIONS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
				if (whereTerms.NeedsDateNow())
					query = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
				query = transaction.Connection.Database.AdjustCollation(query);

				return (bool)command.ExecuteScalar(query);
			}
		}
		#endregion

		private static readonly string[] metaDataTaskPermissions = new[] { "Sage.ALLAREL.dbo.CTL_TS__SECTIONS_VIEW¦UnitTest", "MP > Mobile Projects" };

		#region Implementation of IPOCOCommon
		public string[] SQLColumnNamesList => SQLColumnNames;

		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
            return mobilePropertyName;
		}

		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);

            if (String.Equals(sqlColumnName, "Row_ID", StringComparison.Ordinal))
            {
                return true;
            }

            if (String.Equals(sqlColumnName, "field_codeformat", StringComparison.Ordinal))
            {
                return true;
            }

            if (String.Equals(sqlColumnName, "field_codeformat", StringComparison.Ordinal) || 
                String.Equals(sqlColumnName, "section", StringComparison.Ordinal))
            {
                return true;
            }

            return false;
        }
		#endregion

		#region "Read Methods"
		/// <summary>
		/// Reads the one.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="item">The item.</param>
		/// <param name="columnIndex">The column index.</param>
        public static void Read(Reader reader, CTL_TS__SECTIONS_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);

            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            if (!reader.IsDBNull(columnIndex))
            {
		        item.field_codeformat = reader.GetInt32(columnIndex);
            }
		    else
		    {
		        item.field_codeformat = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.section = reader.GetInt32(columnIndex);
            }
		    else
		    {
		        item.section = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.description = reader.GetString(columnIndex);
            }
		    else
		    {
		        item.description = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.type = reader.GetInt32(columnIndex);
            }
		    else
		    {
		        item.type = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.length = reader.GetInt32(columnIndex);
            }
		    else
		    {
		        item.length = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.punctuation = reader.GetString(columnIndex);
            }
		    else
		    {
		        item.punctuation = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.right_justify = reader.GetBoolean(columnIndex);
            }
		    else
		    {
		        item.right_justify = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.capitals = reader.GetBoolean(columnIndex);
            }
		    else
		    {
		        item.capitals = null;
		    }
		    ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
            {
		        item.Row_ID = reader.GetString(columnIndex);
            }
		    else
		    {
		        item.Row_ID = null;
		    }
		    ++columnIndex;


			reader.Command.Transaction.EnrollRecord(item);
        }
		/// <summary>
		/// Reads the one.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="item">The item.</param>
        public static void Read(Reader reader, CTL_TS__SECTIONS_VIEW item)
        {
			var columnIndex = 0;
			Read(reader, item, ref columnIndex);
		}
		/// <summary>
		/// Reads the many.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="result">The result.</param>
        public static void Read(Reader reader, CTL_TS__SECTIONS_VIEW.PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
				var columnIndex = 0;
                CTL_TS__SECTIONS_VIEW item = new CTL_TS__SECTIONS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database; 
				Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
			result._Dirty = false;
        }
		/// <summary>
		/// Reads the many.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="orderedResult">The ordered result.</param>
        public static void Read(Reader reader, List<CTL_TS__SECTIONS_VIEW> orderedResult)
        {
            while (reader.Read())
            {
				var columnIndex = 0;
                CTL_TS__SECTIONS_VIEW item = new CTL_TS__SECTIONS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database; 
				Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

		#endregion

		#region Column enum
		/// <summary>
		/// Columns with indexes
		/// </summary>
		public enum IndexedSQLColumns
        {
            /// <summary>
            /// _Id
            /// </summary>
            _Id,
            /// <summary>
            /// field_codeformat
            /// </summary>
            field_codeformat,
            /// <summary>
            /// section
            /// </summary>
            section,
            /// <summary>
            /// Row_ID
            /// </summary>
            Row_ID
        }

		/// <summary>
		/// All columns
		/// </summary>
		public enum SQLColumns
        {
            /// <summary>
            /// _Id
            /// </summary>
            _Id,
            /// <summary>
            /// _RowVersion
            /// </summary>
            _RowVersion,
            /// <summary>
            /// field_codeformat
            /// </summary>
            field_codeformat,
            /// <summary>
            /// section
            /// </summary>
            section,
            /// <summary>
            /// description
            /// </summary>
            description,
            /// <summary>
            /// type
            /// </summary>
            type,
            /// <summary>
            /// length
            /// </summary>
            length,
            /// <summary>
            /// punctuation
            /// </summary>
            punctuation,
            /// <summary>
            /// right_justify
            /// </summary>
            right_justify,
            /// <summary>
            /// capitals
            /// </summary>
            capitals,
            /// <summary>
            /// Row_ID
            /// </summary>
            Row_ID
        }

		#endregion
		#region Column indexing
		private static object[] CastColumn(IndexedSQLColumns column, object[] values)
		{
			var target = new System.Collections.Generic.List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case IndexedSQLColumns.field_codeformat:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case IndexedSQLColumns.section:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case IndexedSQLColumns.Row_ID:
						target.Add(System.Convert.ToString(value));
						continue;
				}

				target.Add(value);
			}

			return target.ToArray();
		}
		#endregion

		#region Column Cast
		private static object[] CastColumn(SQLColumns column, object[] values)
		{
			var target = new System.Collections.Generic.List<object>(values.Length);
			foreach (var value in values)
			{
				switch (column)
				{
					case SQLColumns._Id:
						target.Add(Guid.Parse(value.ToString()));
						continue;
					case SQLColumns.field_codeformat:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case SQLColumns.section:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case SQLColumns.description:
						target.Add(System.Convert.ToString(value));
						continue;
					case SQLColumns.type:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case SQLColumns.length:
						target.Add(System.Convert.ToInt32(value));
						continue;
					case SQLColumns.punctuation:
						target.Add(System.Convert.ToString(value));
						continue;
					case SQLColumns.right_justify:
						target.Add(System.Convert.ToBoolean(value));
						continue;
					case SQLColumns.capitals:
						target.Add(System.Convert.ToBoolean(value));
						continue;
					case SQLColumns.Row_ID:
						target.Add(System.Convert.ToString(value));
						continue;
				}

				target.Add(value);
			}

			return target.ToArray();
		}

		#endregion

		#region SQLColumnNames
		/// <summary>SQLColumnNames property</summary>
        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "field_codeformat", "section", "description", "type", "length", "punctuation", "right_justify", "capitals", "Row_ID" };

		#endregion

		#region Primary Key Container Class
		/// <summary>
		/// Primary key of a record, represented by its _Id.
		/// </summary>
		public class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PrimaryKey other) : base(other)
			{
			}

			public PrimaryKey(CTL_TS__SECTIONS_VIEW item) : base(item)
			{
			}

			public PrimaryKey(Guid id) : base(id)
			{
			}

			/// <summary>
			/// Conversion from record _Id to primary key.
			/// </summary>
			/// <param name="id">Record _Id.</param>
			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			/// <summary>
			/// Conversion from primary key to record _Id.
			/// </summary>
			/// <param name="key">PrimaryKey.</param>
			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			/// <summary>
			/// Conversion from record to primary key.
			/// </summary>
			/// <param name="item">The record.</param>
			public static implicit operator PrimaryKey(CTL_TS__SECTIONS_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
		}

		/// <summary>
		/// A collection container used with populated records where primary key values are important.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, CTL_TS__SECTIONS_VIEW>
		{
			public PrimaryKeyContainer()
			{
			}

			/// <summary>
			/// To List
			/// </summary>
			/// <returns>List</returns>
			public List<CTL_TS__SECTIONS_VIEW> ToList()
			{
				return this.Values.ToList();
			}
			
			/// <summary>
			/// Gets or sets the total count of records needed by pagination in the UI, etc.
			/// </summary>
			public int? TotalCount { get; set; }
		
			// track _Dirty work with the client code.
			private bool _dirty = false;

			/// <summary>
			/// Whether the container or any of its records has been modified.
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (CTL_TS__SECTIONS_VIEW record in this.Values)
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

			// a collection of records that have been deleted from the container.
			private System.Collections.Generic.List<CTL_TS__SECTIONS_VIEW> _deleted = new System.Collections.Generic.List<CTL_TS__SECTIONS_VIEW>();

			/// <summary>
			/// Enrolls every record of the container in the transaction as a tracked read.
			/// </summary>
			/// <remarks>This is the same operation as iterating records in the collection and enrolling
			/// each one.  No need to iterate manually.</remarks>
			/// <param name="transaction">A reading transaction to enroll records as tracked reads.</param>
			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (var item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>
			/// Add a class entry to the list
			/// </summary>
			/// <param name="key">The key.</param>
			/// <param name="item">The item.</param>
			public new void Add(PrimaryKey key, CTL_TS__SECTIONS_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			/// <summary>
			/// Add a class entry to the list
			/// </summary>
			/// <param name="item">The item to add.</param>
			public void Add(CTL_TS__SECTIONS_VIEW item)
			{
				base.Add(new PrimaryKey(item), item);
				_dirty = true;
			}

			/// <summary>
			/// Clear the list
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(this.Values);
				_dirty = true;
				base.Clear();
			}

			/// <summary>
			/// Remove class entry from the list
			/// </summary>
			/// <param name="key">The item to remove.</param>
            public new bool Remove(PrimaryKey key)
			{
				if (!this.ContainsKey(key)) return false;
				this._deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
		#endregion

		#region EnhancedList Class
		/// <summary>
		/// Simple enhanced class collection object which holds an IList of the record type.
		/// </summary>
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			/// <summary>
			/// The inner list being wrapped.
			/// </summary>
			public readonly List<CTL_TS__SECTIONS_VIEW> list = new List<CTL_TS__SECTIONS_VIEW>();

			/// <summary>
			/// Construct instance
			/// </summary>
			public EnhancedList()
			{
			}

			/// <summary>
			/// Construct instance with initial capacity
			/// </summary>
			/// <param name="capacity">Capacity for inner list.</param>
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}

			/// <summary>
			/// Construct instance with initial list.  Used by the list related Select methods.
			/// </summary>
			/// <param name="other"></param>
			public EnhancedList(List<CTL_TS__SECTIONS_VIEW> other)
			{
				this.list = other;
			}

			#region IList implementation
			/// <summary>
			/// Add a class entry to the list
			/// </summary>
			/// <param name="item">The item.</param>
			public void Add(CTL_TS__SECTIONS_VIEW item)
			{
					list.Add(item);
			}

			/// <summary>
			/// Adds the range.
			/// </summary>
			/// <param name="items">The collection of items to add.</param>
			public void AddRange(IEnumerable<CTL_TS__SECTIONS_VIEW> items)
			{
					list.AddRange(items);
			}

			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>Record.</returns>
			public int BinarySearch(CTL_TS__SECTIONS_VIEW item)
			{
					return list.BinarySearch(item);
			}

			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="comparer">The comparer.</param>
			/// <returns>Record.</returns>
			public int BinarySearch(CTL_TS__SECTIONS_VIEW item, IComparer<CTL_TS__SECTIONS_VIEW> comparer)
			{
					return list.BinarySearch(item, comparer);
			}

			/// <summary>
			/// Binaries the search.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <param name="item">The item.</param>
			/// <param name="comparer">The comparer.</param>
			/// <returns>Record.</returns>
			public int BinarySearch(int index, int count, CTL_TS__SECTIONS_VIEW item, IComparer<CTL_TS__SECTIONS_VIEW> comparer)
			{
					return list.BinarySearch(index, count, item, comparer);
			}

			/// <summary>
			/// Sets or gets the capacity of the inner list.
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
			/// Clears this instance.
			/// </summary>
			public void Clear()
			{
					list.Clear();
			}

			/// <summary>
			/// Contains the specified item.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>Record item</returns>
			public bool Contains(CTL_TS__SECTIONS_VIEW item)
			{
					return list.Contains(item);
			}

			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="array">The array.</param>
			public void CopyTo(CTL_TS__SECTIONS_VIEW[] array)
			{
					list.CopyTo(array);
			}

			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="array">The array.</param>
			/// <param name="arrayIndex">Index of the array.</param>
			public void CopyTo(CTL_TS__SECTIONS_VIEW[] array, int arrayIndex)
			{
					list.CopyTo(array, arrayIndex);
			}

			/// <summary>
			/// Copies to.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="array">The array.</param>
			/// <param name="arrayIndex">Index of the array.</param>
			/// <param name="count">The count.</param>
			public void CopyTo(int index, CTL_TS__SECTIONS_VIEW[] array, int arrayIndex, int count)
			{
					list.CopyTo(index, array, arrayIndex, count);
			}

			/// <summary>
			/// The number of records in this instance.  TotalRowCount can contain
			/// row count of underlying query which may be different, larger usually.
			/// </summary>
			public int Count
			{
				get
				{
						return list.Count;
				}
			}

			/// <summary>
			/// Determines whether the specified match exists.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>
			///   <c>true</c> if the specified match exists; otherwise, <c>false</c>.
			/// </returns>
			public bool Exists(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.Exists(match);
			}

			/// <summary>
			/// Finds the specified match.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>Record.</returns>
			public CTL_TS__SECTIONS_VIEW Find(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.Find(match);
			}

			/// <summary>
			/// Finds all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>List of Record.</returns>
			public List<CTL_TS__SECTIONS_VIEW> FindAll(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindAll(match);
			}

			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindIndex(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindIndex(match);
			}

			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindIndex(int startIndex, Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindIndex(startIndex, match);
			}

			/// <summary>
			/// Finds the index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="count">The count.</param>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindIndex(int startIndex, int count, Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindIndex(startIndex, count, match);
			}

			/// <summary>
			/// Finds the last.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>Item found.</returns>
			public CTL_TS__SECTIONS_VIEW FindLast(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindLast(match);
			}

			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindLastIndex(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindLastIndex(match);
			}

			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindLastIndex(int startIndex, Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindLastIndex(startIndex, match);
			}

			/// <summary>
			/// Finds the last index.
			/// </summary>
			/// <param name="startIndex">The start index.</param>
			/// <param name="count">The count.</param>
			/// <param name="match">The match.</param>
			/// <returns>Index of item.</returns>
			public int FindLastIndex(int startIndex, int count, Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.FindLastIndex(startIndex, count, match);
			}

			/// <summary>
			/// For each.
			/// </summary>
			/// <param name="action">The action.</param>
			public void ForEach(Action<CTL_TS__SECTIONS_VIEW> action)
			{
					list.ForEach(action);
			}

			/// <summary>
			/// Gets the enumerator.
			/// </summary>
			/// <returns> <see cref="List{T}.Enumerator" />.</returns>
			public List<CTL_TS__SECTIONS_VIEW>.Enumerator GetEnumerator()
			{
					return list.GetEnumerator();
			}

			/// <summary>
			/// Gets the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>Record items.</returns>
			public List<CTL_TS__SECTIONS_VIEW> GetRange(int index, int count)
			{
					return list.GetRange(index, count);
			}

			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>Index of item.</returns>
			public int IndexOf(CTL_TS__SECTIONS_VIEW item)
			{
					return list.IndexOf(item);
			}

			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <returns>Index of item.</returns>
			public int IndexOf(CTL_TS__SECTIONS_VIEW item, int index)
			{
					return list.IndexOf(item, index);
			}

			/// <summary>
			/// Indexes the of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>Index of item.</returns>
			public int IndexOf(CTL_TS__SECTIONS_VIEW item, int index, int count)
			{
					return list.IndexOf(item, index, count);
			}

			/// <summary>
			/// Inserts the specified item.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="item">The item.</param>
			public void Insert(int index, CTL_TS__SECTIONS_VIEW item)
			{
					list.Insert(index, item);
			}

			/// <summary>
			/// Inserts the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="collection">The collection.</param>
			public void InsertRange(int index, IEnumerable<CTL_TS__SECTIONS_VIEW> collection)
			{
					list.InsertRange(index, collection);
			}

			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>Index of item.</returns>
			public int LastIndexOf(CTL_TS__SECTIONS_VIEW item)
			{
					return list.LastIndexOf(item);
			}

			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <returns>Index of item.</returns>
			public int LastIndexOf(CTL_TS__SECTIONS_VIEW item, int index)
			{
					return list.LastIndexOf(item, index);
			}

			/// <summary>
			/// Lasts the index of.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <returns>Index of item.</returns>
			public int LastIndexOf(CTL_TS__SECTIONS_VIEW item, int index, int count)
			{
					return list.LastIndexOf(item, index, count);
			}

			/// <summary>
			/// Removes the specified item.
			/// </summary>
			/// <param name="item">The item.</param>
			/// <returns>Success or failure</returns>
			public bool Remove(CTL_TS__SECTIONS_VIEW item)
			{
					return list.Remove(item);
			}

			/// <summary>
			/// Removes all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>Number of items matched.</returns>
			public int RemoveAll(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.RemoveAll(match);
			}

			/// <summary>
			/// Removes at.
			/// </summary>
			/// <param name="index">The index.</param>
			public void RemoveAt(int index)
			{
					list.RemoveAt(index);
			}

			/// <summary>
			/// Removes the range.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			public void RemoveRange(int index, int count)
			{
					list.RemoveRange(index, count);
			}

			/// <summary>
			/// Reverses this instance.
			/// </summary>
			public void Reverse()
			{
					list.Reverse();
			}

			/// <summary>
			/// Reverses the specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			public void Reverse(int index, int count)
			{
					list.Reverse(index, count);
			}

			/// <summary>
			/// Sorts this instance.
			/// </summary>
			public void Sort()
			{
					list.Sort();
			}

			/// <summary>
			/// Sorts the specified comparison.
			/// </summary>
			/// <param name="comparison">The comparison.</param>
			public void Sort(Comparison<CTL_TS__SECTIONS_VIEW> comparison)
			{
					list.Sort(comparison);
			}

			/// <summary>
			/// Sorts the specified comparer.
			/// </summary>
			/// <param name="comparer">The comparer.</param>
			public void Sort(IComparer<CTL_TS__SECTIONS_VIEW> comparer)
			{
					list.Sort(comparer);
			}

			/// <summary>
			/// Sorts the specified index.
			/// </summary>
			/// <param name="index">The index.</param>
			/// <param name="count">The count.</param>
			/// <param name="comparer">The comparer.</param>
			public void Sort(int index, int count, IComparer<CTL_TS__SECTIONS_VIEW> comparer)
			{
					list.Sort(index, count, comparer);
			}

			/// <summary>
			/// To the array.
			/// </summary>
			/// <returns>New array of Record.</returns>
			public CTL_TS__SECTIONS_VIEW[] ToArray()
			{
					return list.ToArray();
			}

			/// <summary>
			/// Trims the excess.
			/// </summary>
			public void TrimExcess()
			{
					list.TrimExcess();
			}

			/// <summary>
			/// Trues for all.
			/// </summary>
			/// <param name="match">The match.</param>
			/// <returns>True if true for all, false otherwise.</returns>
			public bool TrueForAll(Predicate<CTL_TS__SECTIONS_VIEW> match)
			{
					return list.TrueForAll(match);
			}
			#endregion

			/// <summary>
			/// Enables implicit conversion to List{CTL_TS__SECTIONS_VIEW}
			/// </summary>
			/// <param name="eList">The enhanced list.</param>
			public static implicit operator List<CTL_TS__SECTIONS_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}

			/// <summary>
			/// Represents the total Row Count for the list.
			/// </summary>
			public long TotalRowCount { get; set; }
		}
		#endregion

		#region Column Information Class
		/// <summary>
		/// Column Information
		/// </summary>
		public class ColumnInformation
        {
			/// <summary>
			/// _Id column instance.
			/// </summary>
			public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
			/// <summary>
			/// _RowVersion column instance.
			/// </summary>
			public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
			/// <summary>
			/// field_codeformat column instance.
			/// </summary>
			public static readonly Column field_codeformat = new Column("field_codeformat", Datatype.Int, true, null, null, null, null, null, null);
			/// <summary>
			/// section column instance.
			/// </summary>
			public static readonly Column section = new Column("section", Datatype.Int, true, null, null, null, null, null, null);
			/// <summary>
			/// description column instance.
			/// </summary>
			public static readonly Column description = new Column("description", Datatype.NVarchar, true, 0, 31, null, null, null, null);
			/// <summary>
			/// type column instance.
			/// </summary>
			public static readonly Column type = new Column("type", Datatype.Int, true, null, null, null, null, null, null);
			/// <summary>
			/// length column instance.
			/// </summary>
			public static readonly Column length = new Column("length", Datatype.Int, true, null, null, null, null, null, null);
			/// <summary>
			/// punctuation column instance.
			/// </summary>
			public static readonly Column punctuation = new Column("punctuation", Datatype.NVarchar, true, 0, 6, null, null, null, null);
			/// <summary>
			/// right_justify column instance.
			/// </summary>
			public static readonly Column right_justify = new Column("right_justify", Datatype.Bit, true, null, null, null, null, null, null);
			/// <summary>
			/// capitals column instance.
			/// </summary>
			public static readonly Column capitals = new Column("capitals", Datatype.Bit, true, null, null, null, null, null, null);
			/// <summary>
			/// Row_ID column instance.
			/// </summary>
			public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);

			/// <summary>
			/// Gets info by nane.
			/// </summary>
			/// <param name="columnName">Name of the column.</param>
			/// <param name="ignoreCase">Determines whether or not to ignore case; <c>true</c> if  ignoring case; otherwise, <c>false</c>.</param>
			/// <returns>A Column.</returns>
			public static Column GetFromName(string columnName, bool ignoreCase = false)
			{
				return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
			}

			/// <summary>
			/// Gets info by enum.
			/// </summary>
			/// <param name="column">The column enum.</param>
			/// <returns>A Column.</returns>
			public static Column GetFromEnum(SQLColumns column)
			{
				switch (column)
				{
					case SQLColumns._Id:
						return _Id;
					case SQLColumns._RowVersion:
						return _RowVersion;
					case SQLColumns.field_codeformat:
						return field_codeformat;
					case SQLColumns.section:
						return section;
					case SQLColumns.description:
						return description;
					case SQLColumns.type:
						return type;
					case SQLColumns.length:
						return length;
					case SQLColumns.punctuation:
						return punctuation;
					case SQLColumns.right_justify:
						return right_justify;
					case SQLColumns.capitals:
						return capitals;
					case SQLColumns.Row_ID:
						return Row_ID;
						default:
							throw new InvalidOperationException("Unknown SQL column Name");
				}
            }

			/// <summary>
			/// Gets info by indexed enum.
			/// </summary>
			/// <param name="column">The column enum.</param>
			/// <returns>A Column.</returns>
			public static Column GetFromIndexedEnum(IndexedSQLColumns column)
			{
				switch (column)
				{
					case IndexedSQLColumns._Id:
						return _Id;
					case IndexedSQLColumns.field_codeformat:
						return field_codeformat;
					case IndexedSQLColumns.section:
						return section;
					case IndexedSQLColumns.Row_ID:
						return Row_ID;
						default:
							throw new InvalidOperationException("Unknown indexed SQL column Name");
				}
            }
		}
		#endregion

		#region WhereTerm Class
		/// <summary>
		/// The term object
		/// </summary>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			/// <summary>
			/// Instantiates a term by column name.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}


			/// <summary>
			/// Instantiates a term by column name.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
			}

			/// <summary>
			/// Instantiates a term with by column enum.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
			{
			}

			/// <summary>
			/// Instantiate with column names.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
			{
			}
		}
		#endregion

		#region WhereTerms Class
		/// <summary>
		/// WhereTerms Clause Builder
		/// </summary>
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();

			/// <summary>
			/// Default to "And" dyadic operater.
			/// </summary>
			public WhereTerms()
			{
			}

			/// <summary>
			/// Custom dyadic operator
			/// </summary>
			/// <param name="dyadicOperator"></param>
			public WhereTerms(string dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			/// <summary>
			/// Custom dyadic operator
			/// </summary>
			/// <param name="dyadicOperator"></param>
			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="columnName">The columnName.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public new void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="columnName">The columnName.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="columnName">The columnName.</param>
			/// <param name="op">The op.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="values">The values.</param>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="columnName">The columnName.</param>
			/// <param name="op">The op.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="values">The values.</param>
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, op, false, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="values">The values.</param>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="values">The values.</param>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}

			/// <summary>
			/// Add a term.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="op">The op.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="values">The values.</param>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				
				term.CaseSensitive = caseSensitive;

				base.Add(term);
			}

			/// <summary>
			/// Add a WhereTerms instance of terms so the output SQL
			/// evaluates as one term.  The user must supply the <see cref="DyadicOperator"/> in the WhereTems instance.
			/// </summary>
			/// <param name="inner">The WhereTerms.</param>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}

			/// <summary>
			/// Adds multiple criteria.
			/// </summary>
			/// <param name="criteria">The string containing the criteria to search for. Multiple criteria can be specified by using space as a delimiter.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="columns">The columns to search.</param>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			/// <summary>
			/// Adds multiple criteria.
			/// </summary>
			/// <param name="criteria">The string containing the criteria to search for. Multiple criteria can be specified by using space as a delimiter.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			/// <param name="columns">The columns to search.</param>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			/// <summary>
			/// Adds multiple criteria for all columns in this table.
			/// </summary>
			/// <param name="criteria">The string containing the criteria to search for. Multiple criteria can be specified by using space as a delimiter.</param>
			/// <param name="caseSensitive">Override the the RDBMS case sensitive setting per client code.</param>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				WhereTerms terms = new WhereTerms(DyadicOperator.Or);
				foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					terms.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(terms);
			}

			/// <summary>
			/// To SQL text
			/// </summary>
			/// <returns>SQL</returns>
			public override string ToString()
			{
				if (this.Count == 0 && this.innerTerms.Count == 0)
				{
					return String.Empty;
				}
				return $"WHERE (({this.CreateClause()}))";
			}

			/// <summary>
			/// Creates the where clause.
			/// </summary>
			/// <returns>SQL text fragment.</returns>
			public string CreateClause()
			{
				var clauses = new List<string>();
				foreach (var term in this)
				{
					clauses.Add(term.ToString());
				}

				foreach (var term in innerTerms)
				{
					clauses.Add(term.CreateClause());
				}

				return $"(({String.Join($") {dyadic} (", clauses)}))";
			}

			/// <summary>
			/// Binds the parameters.
			/// </summary>
			/// <param name="command">The command.</param>
			public void BindParameters(Command command)
			{
				foreach (var term in this)
				{
					term.BindParameters(command);
				}

				foreach (var term in this.innerTerms)
				{
					term.BindParameters(command);
				}
			}

			/// <summary>
			/// Needs the date now.
			/// </summary>
			/// <returns>
			///   <c>true</c> if needs date now; otherwise, <c>false</c>.
			/// </returns>
			public bool NeedsDateNow()
			{
				foreach (var term in this)
				{
					if (term.NeedsDateNowDeclaration())
					{
						return true;
					}
				}

				foreach (var term in innerTerms)
				{
					if (term.NeedsDateNow())
					{
						return true;
					}
				}

				return false;
			}
		}
		#endregion

		#region OrderByTerm Class
		/// <summary>
		/// An OrderBy term
		/// </summary>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			/// <summary>
			/// Construct a term by column name.
			/// </summary>
			/// <param name="columnName">The column name.</param>
			/// <param name="direction">The direction.</param>
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			/// <summary>
			/// Construct a term by column enum.
			/// </summary>
			/// <param name="column">The column enum.</param>
			/// <param name="direction">The direction.</param>
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
			{
			}

			/// <summary>
			/// Construct a term by column name.
			/// </summary>
			/// <param name="columnName">The column name.</param>
			/// <param name="direction">The direction.</param>
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}

			/// <summary>
			/// Construct a term by column enum.
			/// </summary>
			/// <param name="column">The column enum.</param>
			/// <param name="direction">The direction.</param>
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
			{
			}
		}
		#endregion

		#region OrderByTerms Class
		/// <summary>
		/// An OrderBy clause builder.
		/// </summary>
		public class OrderByTerms : List<OrderByTerm>
		{
			/// <summary>
			/// Construct an instance with Skip and Take 0 and max row count.
			/// </summary>
			public OrderByTerms()
			{
				this.Skip = 0;
				this.Take = Int32.MaxValue;
				this.TotalRowCount = 0;
			}

			/// <summary>
			/// Construct an instance
			/// </summary>
			/// <param name="skip">The skip.</param>
			/// <param name="take">The take.</param>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			/// <summary>
			/// The SQL "skip" count for paging.
			/// </summary>
			public int Skip { get; set; }

			/// <summary>
			/// The SQL "take" count for paging.
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// Represents the total Row Count for the query.
			/// </summary>
			public Int64 TotalRowCount { get; set; }

			/// <summary>
			/// Adds the specified column name with ascending default direction.
			/// </summary>
			/// <param name="columnName">The column name.</param>
			public new void Add(string columnName)
			{
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			/// <summary>
			/// Adds the specified column name.
			/// </summary>
			/// <param name="columnName">The column name.</param>
			/// <param name="direction">The direction.</param>
			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Adds the specified column with default direction ASC
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Adds the specified column name.
			/// </summary>
			/// <param name="columnName">The column name.</param>
			/// <param name="direction">The direction.</param>
			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Adds the specified column.
			/// </summary>
			/// <param name="column">The column.</param>
			/// <param name="direction">The direction.</param>
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Gets the SQL text
			/// </summary>
			/// <returns>SQL</returns>
			public override string ToString()
			{
				if (this.Count == 0)
				{
					return String.Empty;
				}
				var sql = $"ORDER BY {String.Join<OrderByTerm>(", ", ToArray())}";
				if (Skip != 0 || Take != Int32.MaxValue)
				{
					sql += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
				}
				return sql;
			}
		}
		#endregion

		#region SubTable class
		/// <summary>
		/// Subtable name holder.  
		/// </summary>
		public class SubTable : SQL.Table
		{
			/// <summary>
			/// Construct a SubTable with a valid subtbale name.
			/// </summary>
			/// <param name="name"></param>
			public SubTable(string name) : base(name)
			{
			}

			/// <summary>
			/// Allow an explicit cast from a string to this sub table convenience class.
			/// </summary>
			/// <param name="subTableName"></param>
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion
	}
}

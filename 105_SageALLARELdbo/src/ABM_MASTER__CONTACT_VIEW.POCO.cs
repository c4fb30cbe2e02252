using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
	public class ABM_MASTER__CONTACT_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
    {
		[JsonIgnore]
		public string Contact_ID
		{
			get
			{
				return _Contact_ID;
			}
			
			set
			{
				if (value != null && value.Length > 41)
				{
					throw new ArgumentOutOfRangeException("Contact_ID", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Contact_ID.Length cannot be greater than 41.");
				}
				
				_Contact_ID = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public string ContactID
		{
			get
			{
				return Contact_ID;
			}
			
			set
			{
				Contact_ID = value;
		    }
		}
		
		[JsonIgnore]
		public string Contact_name
		{
			get
			{
				return _Contact_name;
			}
			
			set
			{
				if (value != null && value.Length > 69)
				{
					throw new ArgumentOutOfRangeException("Contact_name", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Contact_name.Length cannot be greater than 69.");
				}
				
				_Contact_name = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public string Contactname
		{
			get
			{
				return Contact_name;
			}
			
			set
			{
				Contact_name = value;
		    }
		}
		
		public string Type
		{
			get
			{
				return _Type;
			}
			
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Type", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Type.Length cannot be greater than 25.");
				}
				
				_Type = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public bool? Inactive
		{
			get
			{
				return _Inactive;
			}
			
			set
			{
				_Inactive = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		[JsonIgnore]
		public string Operator_Stamp
		{
			get
			{
				return _Operator_Stamp;
			}
			
			set
			{
				if (value != null && value.Length > 25)
				{
					throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Operator_Stamp.Length cannot be greater than 25.");
				}
				
				_Operator_Stamp = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public string OperatorStamp
		{
			get
			{
				return Operator_Stamp;
			}
			
			set
			{
				Operator_Stamp = value;
		    }
		}
		
		[JsonIgnore]
		public DateTime? Date_Stamp
		{
			get
			{
				return _Date_Stamp;
			}
			
			set
			{
				_Date_Stamp = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public DateTime? DateStamp
		{
			get
			{
				return Date_Stamp;
			}
			
			set
			{
				Date_Stamp = value;
		    }
		}
		
		[JsonIgnore]
		public System.TimeSpan? Time_Stamp
		{
			get
			{
				return _Time_Stamp;
			}
			
			set
			{
				_Time_Stamp = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		
		public System.TimeSpan? TimeStamp
		{
			get
			{
				return Time_Stamp;
			}
			
			set
			{
				Time_Stamp = value;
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
					throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Row_ID.Length cannot be greater than 41.");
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
					throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW.Row_Version.Length cannot be greater than 25.");
				}
				
				_Row_Version = value; 
				_Modified = DateTime.UtcNow;
		    }
		}
		private string _Contact_ID;
		private string _Contact_name;
		private string _Type;
		private bool? _Inactive;
		private string _Operator_Stamp;
		private DateTime? _Date_Stamp;
		private System.TimeSpan? _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;

        private static readonly string[] metaDataTaskPermissions =
        {
            "Sage.ALLAREL.dbo.ABM_MASTER__CONTACT_VIEW¦UnitTest",
            "MP > Mobile Projects"
        };

        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, container);
                    }
                }
            }
            
            container._Dirty = false;
            return container;
        }
        
        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static List<ABM_MASTER__CONTACT_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, list);
                    }
                }
            }
            
            return list;
        }

        /// <summary>
        /// Select the first record from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Id'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="id">Parameter for search.</param>
        /// <returns>Instance of 'dbo.ABM_MASTER__CONTACT_VIEW' object or null if there is no row with given search params.</returns>
        public static ABM_MASTER__CONTACT_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {   
                        ABM_MASTER__CONTACT_VIEW item = new ABM_MASTER__CONTACT_VIEW();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Contact_name'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Contact_name">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static PrimaryKeyContainer Select_By_Contact_name(Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contact_name", Contact_name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Contact_name]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, container);
                    }
                }
            }
            
            return container;
        }
        
        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Inactive'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Inactive">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static PrimaryKeyContainer Select_By_Inactive(Transaction transaction, bool? Inactive, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Inactive", Inactive);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Inactive]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, container);
                    }
                }
            }
            
            return container;
        }
        
        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Type'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Type">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static PrimaryKeyContainer Select_By_Type(Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer container = new PrimaryKeyContainer();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Type", Type);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Type]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, container);
                    }
                }
            }
            
            return container;
        }

        /// <summary>
        /// Select the first record from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Row_ID'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Row_ID">Parameter for search.</param>
        /// <returns>Instance of 'dbo.ABM_MASTER__CONTACT_VIEW' object or null if there is no row with given search params.</returns>
        public static ABM_MASTER__CONTACT_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {   
                        ABM_MASTER__CONTACT_VIEW item = new ABM_MASTER__CONTACT_VIEW();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Select the first record from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Contact_ID'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Contact_ID">Parameter for search.</param>
        /// <returns>Instance of 'dbo.ABM_MASTER__CONTACT_VIEW' object or null if there is no row with given search params.</returns>
        public static ABM_MASTER__CONTACT_VIEW SelectOne_By_Contact_ID(Transaction transaction, string Contact_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contact_ID", Contact_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Contact_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {   
                        ABM_MASTER__CONTACT_VIEW item = new ABM_MASTER__CONTACT_VIEW();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Contact_name'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Contact_name">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static List<ABM_MASTER__CONTACT_VIEW> SelectList_By_Contact_name(Transaction transaction, string Contact_name, int skip = 0, int take = int.MaxValue)
        {
            List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Contact_name", Contact_name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Contact_name]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, list);
                    }
                }
            }
            
            return list;
        }
        
        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Inactive'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Inactive">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static List<ABM_MASTER__CONTACT_VIEW> SelectList_By_Inactive(Transaction transaction, bool? Inactive, int skip = 0, int take = int.MaxValue)
        {
            List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Inactive", Inactive);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Inactive]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, list);
                    }
                }
            }
            
            return list;
        }
        
        /// <summary>
        /// Select records from 'dbo.ABM_MASTER__CONTACT_VIEW' by 'Type'.
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="Type">Parameter for search.</param>
        /// <param name="skip">Records to skip.</param>
        /// <param name="take">Total records to take.</param>
        /// <returns>List of records from 'dbo.ABM_MASTER__CONTACT_VIEW'.</returns>
        public static List<ABM_MASTER__CONTACT_VIEW> SelectList_By_Type(Transaction transaction, string Type, int skip = 0, int take = int.MaxValue)
        {
            List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
            
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Type", Type);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[ABM_MASTER__CONTACT_VIEW¦B¦Type]"))
                {
                    if (reader.HasRows)
                    {   
                        Read(reader, list);
                    }
                }
            }
            
            return list;
        }
		
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			PrimaryKeyContainer container = new PrimaryKeyContainer();
				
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
				
				bool calcSkip = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
					
				whereTerms.BindParameters(command);
	
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
					
				string totalCount = string.Empty;
				if (calcSkip)
				{
					totalCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0};", whereTerms);
				}
	
				string sql =
					string.Format(
						"{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[ABM_MASTER__CONTACT_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0} {1};\r\nEXEC [dbo].[ABM_MASTER__CONTACT_VIEW¦B¦_Ids] @_Ids;",
						whereTerms,
						orderBy,
						dateNow,
						totalCount);
				
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (calcSkip)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, container);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, container);
						}	

						orderBy.TotalRowCount = container.Count;
					}
				}
			}
			
			return container;
		}
		
		public static List<ABM_MASTER__CONTACT_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
		{
			List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
				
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
				
				bool calcSkip = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
					
				whereTerms.BindParameters(command);
	
				string dateNow = string.Empty;
				if (whereTerms.NeedsDateNow())
				{
					dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
				}
					
				string totalCount = string.Empty;
				if (calcSkip)
				{
					totalCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0};", whereTerms);
				}
	
				string sql =
					string.Format(
						"{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[ABM_MASTER__CONTACT_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0} {1};\r\nEXEC [dbo].[ABM_MASTER__CONTACT_VIEW¦B¦_Ids] @_Ids;",
						whereTerms,
						orderBy,
						dateNow,
						totalCount);
				
				sql = transaction.Connection.Database.AdjustCollation(sql);

				using (Reader reader = command.ExecuteQuery(sql))
				{
					if (calcSkip)
					{
						if (reader.HasRows && reader.Read())
						{
							orderBy.TotalRowCount = reader.GetInt64(0);
						}
						
						if (reader.NextResult() && reader.HasRows)
						{
							Read(reader, list);
						}
					}
					else
					{
						if (reader.HasRows)
						{
							Read(reader, list);
						}	

						orderBy.TotalRowCount = list.Count;
					}
				}
			}
			
			return list;
		}
		
		/// <summary>
		/// Search the table with an enhanced list return.
		/// </summary>
		/// <param name="transaction">Current transaction.</param>
		/// <param name="whereTerms">Where clauses.</param>
		/// <param name="orderBy">Sorting and window.</param>
		/// <returns>List of ABM_MASTER__CONTACT_VIEW and total row count.</returns>
		public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy)
		{
			if (orderBy == null)
			{
				orderBy = new OrderByTerms();
				orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
			}
			
			List<ABM_MASTER__CONTACT_VIEW> list =
				SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);

			return new EnhancedList(list)
			{
				TotalRowCount = orderBy.TotalRowCount
			};
		}
		
        /// <summary>
        /// Search the table with an enhanced list return (useful for selecting too many rows to count).
        /// </summary>
        /// <param name="transaction">Current transaction.</param>
        /// <param name="whereTerms">
        ///     The search criteria that should join with OR and not AND - must be an instance of WhereTerms.
        /// </param>
        /// <param name="orderBy">Sorting and window.</param>
        /// <param name="searchColumns">The columns that should be searched (usually text columns shown on the grid).</param>
        /// <param name="criteria">The actual search string after tokenizing.</param>
        /// <returns>Enhanced list of POCO objects.</returns>
		public static EnhancedList GridSearch(
			Transaction transaction,
			WhereTerms whereTerms,
			OrderByTerms orderBy,
			List<IndexedSQLColumns> searchColumns,
			string criteria)
		{
			Regex tokenizer = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
			var tokens =
				(from Match m in tokenizer.Matches(criteria)
				 where m.Groups["match"].Success
				 select m.Groups["match"].Value)
				.ToList();

			WhereTerms orTerms = new WhereTerms(DyadicOperator.Or);
			foreach (var searchColumn in searchColumns)
			{
				var andTerms = new WhereTerms(DyadicOperator.And);
				foreach (string token in tokens.Where(x => !string.IsNullOrEmpty(x)))
				{
					andTerms.Add(searchColumn, ComparisonOperator.Contains, token);
				}

				// This will become (andTerms 1) OR (andTerms 2) OR (andTerms 3)
				orTerms.Add(andTerms);
			}
			
			WhereTerms allTerms = new WhereTerms(DyadicOperator.And);

			if (whereTerms != null &&
				whereTerms.ToString().Length > 0)
			{
				allTerms.Add(whereTerms);
			}

			if (searchColumns.Count > 0 &&
				tokens.Any(x => !string.IsNullOrEmpty(x)))
			{
				allTerms.Add(orTerms);
			}
			
			return SelectEnhancedList_WithCriteriaOrderBy(transaction, allTerms, orderBy);
		}
		
		/// <summary>
		/// Get the Id based on the row Id.
		/// </summary>
		public static System.Guid Get_Id(Transaction transaction, string rowId)
		{
			using (Command command = transaction.CreateCommand())
			{
				command.SetParameter("Row_ID", rowId);
				
				return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[ABM_MASTER__CONTACT_VIEW] WHERE [Row_ID] = @Row_ID;");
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
	
				string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0};", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				
				return (long)command.ExecuteScalar(sql);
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
	
				string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[ABM_MASTER__CONTACT_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
				if (whereTerms.NeedsDateNow())
				{
					sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
				}
				sql = transaction.Connection.Database.AdjustCollation(sql);
				
				return (bool)command.ExecuteScalar(sql);
			}
		}
		
        /// <summary>
        /// Get the property names that are used for the POCO.
        /// </summary>
        public static string[] SQLColumnNames { get; } = 
		{
			"_Id"
			, "_RowVersion"
			, "Contact_ID"
			, "Contact_name"
			, "Type"
			, "Inactive"
			, "Operator_Stamp"
			, "Date_Stamp"
			, "Time_Stamp"
			, "Row_ID"
			, "Row_Version"
		};
		
        /// <summary>
        /// Indirection for SQLColumnNames.
        /// </summary>
		public string[] SQLColumnNamesList
		{
			get
			{
				return SQLColumnNames;
			}
		}
		
		/// <summary>
		/// Get the SQL column name from a mobile property name.
		/// </summary>
		/// <param name="mobilePropertyName">Mobile property name.</param>
		/// <returns>SQL column name.</returns>
		public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
		{
            if (mobilePropertyName == "ContactID")
			{
				return "Contact_ID";
			}
			if (mobilePropertyName == "Contactname")
			{
				return "Contact_name";
			}
			if (mobilePropertyName == "OperatorStamp")
			{
				return "Operator_Stamp";
			}
			if (mobilePropertyName == "DateStamp")
			{
				return "Date_Stamp";
			}
			if (mobilePropertyName == "TimeStamp")
			{
				return "Time_Stamp";
			}
			
			return mobilePropertyName;
		}
		
		/// <summary>
		/// Is the property indexed and can be used in a where clause for optimal query times?
		/// It is dependent on the database being installed, the mapping from the POCO to the SQL may not be valid for very old databases.
		/// </summary>
		/// <param name="mobilePropertyName">Mobile property name.</param>
		/// <returns>True if it is indexed.</returns>
		public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
		{
			string sqlColumn = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
			
			if (sqlColumn == "Row_ID")
			{
				return true;
			}
			
			if (sqlColumn == "Contact_ID")
			{
				return true;
			}
			
			if (sqlColumn == "Contact_name")
			{
				return true;
			}
			
			if (sqlColumn == "Inactive")
			{
				return true;
			}
			
			if (sqlColumn == "Type")
			{
				return true;
			}
			
			return false;
		}

        #region Column Information
        public class ColumnInformation
        {
            public static readonly Column _Id =
				new Column("_Id", Datatype.UniqueIdentifier, false);
            
            public static readonly Column _RowVersion =
				new Column("_RowVersion", Datatype.VarBinary, false);
            
            public static readonly Column Contact_ID =
				new Column("Contact_ID", Datatype.NVarchar, true, 0, 41);
            
            public static readonly Column Contact_name =
				new Column("Contact_name", Datatype.NVarchar, true, 0, 69);
            
            public static readonly Column Type =
				new Column("Type", Datatype.NVarchar, true, 0, 25);
            
            public static readonly Column Inactive =
				new Column("Inactive", Datatype.Bit, true);
            
            public static readonly Column Operator_Stamp =
				new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
            
            public static readonly Column Date_Stamp =
				new Column("Date_Stamp", Datatype.DateTime2, true);
            
            public static readonly Column Time_Stamp =
				new Column("Time_Stamp", Datatype.Time, true);
            
            public static readonly Column Row_ID =
				new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            
            public static readonly Column Row_Version =
				new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
            
            /// <summary>
            /// Get an SQL column from the enum.
            /// </summary>
            /// <param name="columnName">Column name as a string.</param>
            /// <param name="ignoreCase">If the parse should be case insensitive.</param>
            /// <returns>SQL column info.</returns>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return ColumnInformation.GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            
            /// <summary>
            /// Get an SQL column from the enum.
            /// </summary>
            /// <param name="column">Column identifier.</param>
            /// <returns>SQL column info.</returns>
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return ColumnInformation._Id;
                    case SQLColumns._RowVersion:
                        return ColumnInformation._RowVersion;
                    case SQLColumns.Contact_ID:
                        return ColumnInformation.Contact_ID;
                    case SQLColumns.Contact_name:
                        return ColumnInformation.Contact_name;
                    case SQLColumns.Type:
                        return ColumnInformation.Type;
                    case SQLColumns.Inactive:
                        return ColumnInformation.Inactive;
                    case SQLColumns.Operator_Stamp:
                        return ColumnInformation.Operator_Stamp;
                    case SQLColumns.Date_Stamp:
                        return ColumnInformation.Date_Stamp;
                    case SQLColumns.Time_Stamp:
                        return ColumnInformation.Time_Stamp;
                    case SQLColumns.Row_ID:
                        return ColumnInformation.Row_ID;
                    case SQLColumns.Row_Version:
                        return ColumnInformation.Row_Version;
                }
                
                throw new InvalidOperationException("Unknown SQL column Name");
            }
            
            /// <summary>
            /// Get an indexed SQL column from the enum.
            /// </summary>
            /// <param name="column">Column identifier.</param>
            /// <returns>Indexed SQL column info.</returns>
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return ColumnInformation._Id;
                    case IndexedSQLColumns.Contact_ID:
                        return ColumnInformation.Contact_ID;
                    case IndexedSQLColumns.Contact_name:
                        return ColumnInformation.Contact_name;
                    case IndexedSQLColumns.Type:
                        return ColumnInformation.Type;
                    case IndexedSQLColumns.Inactive:
                        return ColumnInformation.Inactive;
                    case IndexedSQLColumns.Row_ID:
                        return ColumnInformation.Row_ID;
                }
                
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }
        #endregion
        
        #region Metadata
        /// <summary>
        /// The primary key for this table.
        /// </summary>
        public new class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other)
            	: base(other)
            {
            }
            
			public PrimaryKey(ABM_MASTER__CONTACT_VIEW item)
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
			
			public static implicit operator PrimaryKey(ABM_MASTER__CONTACT_VIEW item)
			{
				return new PrimaryKey(item._Id);
			}
        }
        
        /// <summary>
        /// A sortable primary key container that approximates a dictionary.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, ABM_MASTER__CONTACT_VIEW>
        {
			private bool _dirty;
			private List<ABM_MASTER__CONTACT_VIEW> _deleted = new List<ABM_MASTER__CONTACT_VIEW>();

            /// <summary>
			/// A reference count indicating the total number of rows matching the original query before the SKIP and TAKE operators were applied.
			/// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Convert the dictionary to a list.
            /// </summary>
            public List<ABM_MASTER__CONTACT_VIEW> ToList()
            {
                return new List<ABM_MASTER__CONTACT_VIEW>(Values);
            }
            
			/// <summary>
			/// Is the collection currently dirty (need recalculating)?
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (var row in Values)
					{
						if (row._Dirty)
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
            /// Enroll all contained records in a transaction.
            /// </summary>
            public void EnrollInTransaction(Transaction transaction)
            {
            	foreach (var row in Values)
				{
					transaction.EnrollRecord(row);
				}
            }
			
			/// <summary>
			/// Add a POCO to dictionary with the given primary key.
			/// </summary>
			/// <param name="key">Primary key value.</param>
			/// <param name="item">POCO to add to the dictionary.</param>
			public new void Add(PrimaryKey key, ABM_MASTER__CONTACT_VIEW item)
			{
				base.Add(key, item);
				_dirty = true;
			}
            
            /// <summary>
            /// Add a POCO to dictionary with the given object's primary key.
            /// </summary>
            /// <param name="item">POCO to add to the dictionary.</param>
            public void Add(ABM_MASTER__CONTACT_VIEW item)
            {
            	base.Add(new PrimaryKey(item), item);
				_dirty = true;
            }
			
			/// <summary>
			/// Reset the dictionary.  Should be used before refilling the container if performance is import.
			/// </summary>
			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}
			
			/// <summary>
			/// Remove a POCO from dictionary with the given primary key.
			/// </summary>
			/// <param name="key">Primary key value.</param>
			public new bool Remove(PrimaryKey key)
			{
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
        }
        
        /// <summary>
        /// A list container with extra meta information for paging.
        /// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
		public class EnhancedList
		{
			public EnhancedList()
			{
			}
			
			public EnhancedList(int capacity)
			{
				this.list.Capacity = capacity;
			}

			public EnhancedList(List<ABM_MASTER__CONTACT_VIEW> other)
			{
				this.list = other;
			}
		
			public readonly List<ABM_MASTER__CONTACT_VIEW> list = new List<ABM_MASTER__CONTACT_VIEW>();
			
			public static implicit operator List<ABM_MASTER__CONTACT_VIEW>(EnhancedList eList)
			{
				return eList.list;
			}
 
			public long TotalRowCount { get; set; }
			 
			public void Add(ABM_MASTER__CONTACT_VIEW item)
			{
				list.Add(item);
			}
			public void AddRange(IEnumerable<ABM_MASTER__CONTACT_VIEW> items)
			{
				list.AddRange(items);
			}
			public int BinarySearch(ABM_MASTER__CONTACT_VIEW item)
			{
				return list.BinarySearch(item);
			}
			public int BinarySearch(ABM_MASTER__CONTACT_VIEW item, IComparer<ABM_MASTER__CONTACT_VIEW> comparer)
			{
				return list.BinarySearch(item, comparer);
			}
			public int BinarySearch(int index, int count, ABM_MASTER__CONTACT_VIEW item, IComparer<ABM_MASTER__CONTACT_VIEW> comparer)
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
			public bool Contains(ABM_MASTER__CONTACT_VIEW item)
			{
				return list.Contains(item);
			}
			public void CopyTo(ABM_MASTER__CONTACT_VIEW[] array)
			{
				list.CopyTo(array);
			}
			public void CopyTo(ABM_MASTER__CONTACT_VIEW[] array, int arrayIndex)
			{
				list.CopyTo(array, arrayIndex);
			}
			public void CopyTo(int index, ABM_MASTER__CONTACT_VIEW[] array, int arrayIndex, int count)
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
			public bool Exists(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.Exists(match);
			}
			public ABM_MASTER__CONTACT_VIEW Find(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.Find(match);
			}
			public List<ABM_MASTER__CONTACT_VIEW> FindAll(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindAll(match);
			}
			public int FindIndex(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindIndex(match);
			}
			public int FindIndex(int startIndex, Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindIndex(startIndex, match);
			}
			public int FindIndex(int startIndex, int count, Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindIndex(startIndex, count, match);
			}
			public ABM_MASTER__CONTACT_VIEW FindLast(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindLast(match);
			}
			public int FindLastIndex(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindLastIndex(match);
			}
			public int FindLastIndex(int startIndex, Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindLastIndex(startIndex, match);
			}
			public int FindLastIndex(int startIndex, int count, Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.FindLastIndex(startIndex, count, match);
			}
			public void ForEach(Action<ABM_MASTER__CONTACT_VIEW> action)
			{
				list.ForEach(action);
			}
			public List<ABM_MASTER__CONTACT_VIEW>.Enumerator GetEnumerator()
			{
				return list.GetEnumerator();
			}
			public List<ABM_MASTER__CONTACT_VIEW> GetRange(int index, int count)
			{
				return list.GetRange(index, count);
			}
			public int IndexOf(ABM_MASTER__CONTACT_VIEW item)
			{
				return list.IndexOf(item);
			}
			public int IndexOf(ABM_MASTER__CONTACT_VIEW item, int index)
			{
				return list.IndexOf(item, index);
			}
			public int IndexOf(ABM_MASTER__CONTACT_VIEW item, int index, int count)
			{
				return list.IndexOf(item, index, count);
			}
			public void Insert(int index, ABM_MASTER__CONTACT_VIEW item)
			{
				list.Insert(index, item);
			}
			public void InsertRange(int index, IEnumerable<ABM_MASTER__CONTACT_VIEW> collection)
			{
				list.InsertRange(index, collection);
			}
			public int LastIndexOf(ABM_MASTER__CONTACT_VIEW item)
			{
				return list.LastIndexOf(item);
			}
			public int LastIndexOf(ABM_MASTER__CONTACT_VIEW item, int index)
			{
				return list.LastIndexOf(item, index);
			}
			public int LastIndexOf(ABM_MASTER__CONTACT_VIEW item, int index, int count)
			{
				return list.LastIndexOf(item, index, count);
			}
			public bool Remove(ABM_MASTER__CONTACT_VIEW item)
			{
				return list.Remove(item);
			}
			public int RemoveAll(Predicate<ABM_MASTER__CONTACT_VIEW> match)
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
			public void Sort(Comparison<ABM_MASTER__CONTACT_VIEW> comparison)
			{
				list.Sort(comparison);
			}
			public void Sort(IComparer<ABM_MASTER__CONTACT_VIEW> comparer)
			{
				list.Sort(comparer);
			}
			public void Sort(int index, int count, IComparer<ABM_MASTER__CONTACT_VIEW> comparer)
			{
				list.Sort(index, count, comparer);
			}
			public ABM_MASTER__CONTACT_VIEW[] ToArray()
			{
				return list.ToArray();
			}
			public void TrimExcess()
			{
				list.TrimExcess();
			}
			public bool TrueForAll(Predicate<ABM_MASTER__CONTACT_VIEW> match)
			{
				return list.TrueForAll(match);
			}
		}
		
		/// <summary>
		/// An SQL where term for the record.
		/// </summary>
		/// <sample>
		/// using( Transaction trans = new Transaction() )
		/// {
		///		WhereTerms wheres = new WhereTerms();
		///		wheres.Add(IndexedSQLColumns.Foo, ComparisonOperator.EqualTo, 1.2);
		///		wheres.Add(IndexedSQLColumns.Bar, Equals, false);
		///		wheres.Add(IndexedSQLColumns.Color, ContainsIgnoreCase, "RED", "BLUE");
		///		var collection = POCO.SelectList_WithCriteriaOrderBy(trans, wheres, new POCO.OrderByTerms(POCO.IndexedSQLColumns.Foo));
		///		foreach( var item in collection )
		///		{
		///			// ...
		///		}
		/// }
		/// </sample>
		/// <example>
		/// This will produce the SQL:
		/// <code>
		/// WHERE (([Foo] = 1.2 AND [Bar] = 0) AND ([Color] LIKE UPPER('%RED%'))
		/// </code>
		/// </example>
		/// <remarks>
		/// Note well: The operator for a set of where terms is AND.  For example, 
		/// two separate where terms with different operands for the the same field
		/// both must be true.  In practice querying the same field more than once, 
		/// is only useful if you need to find nulls or non-nulls (eg. WHERE Foo != null AND Foo &lt; 20).
		/// </remarks>
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(
				string column,
				string op,
				params object[] values)
				: base(
					Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
					op,
					CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) 
			{
			}
			
			public WhereTerm(
				string column,
				ComparisonOperator op,
				params object[] values)
				: base(
					Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
					op,
					CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) 
			{
			}
			
			public WhereTerm(
				IndexedSQLColumns column,
				ComparisonOperator op,
				params object[] values)
				: base(column.ToString(), op, CastColumn(column, values)) 
			{
			}
			
			public WhereTerm(
				Column column,
				ComparisonOperator op,
				params object[] values)
				: base(column, op, values) 
			{
			}
		}
		
		/// <summary>
		/// Collection of WHERE terms (strings or expressions).  Implicitly casts to a string when used in proper context.
		/// </summary>
		/// <example>
		/// This will produce the SQL:
		/// <code>
		/// WHERE (([Foo] = 1.2 AND [Bar] = 0) AND ([Color] LIKE UPPER('%RED%'))
		/// </code>
		/// </example>
		/// <remarks>
		/// Note well: The operator for a set of where terms defaults to AND.  For example, 
		/// two separate where terms with different operands for the the same field
		/// both must be true.  In practice querying the same field more than once, 
		/// is only useful if you need to find nulls or non-nulls (eg. WHERE Foo != null AND Foo &lt; 20).
		/// </remarks>
		/// <remarks>An empty WhereTerms instance will produce no output when used in a query.  Useful for ignoring large blocks of conditional logic when searching with extremely complex queries</remarks>
		/// <remarks>By default the whole collection will have And dyadic operators applied to the where terms when the collection is cast to a string or when it's ToString method is called.</remarks>
		/// <sample>
		/// var wheres = POCO.WhereTerms();
		/// wheres.Add(POCO.IndexedSQLColumns.Foo, Equals, 21);
		/// wheres.Add(POCO.IndexedSQLColumns.Bar, Equals, "Example Company");
		/// wheres.Add(POCO.IndexedSQLColumns.Baz, LessThan, POCO.ColumnInformation.Foo);
		/// var collection = POCO.SelectList_WithCriteriaOrderBy(transaction, wheres, new POCO.OrderByTerms(POCO.IndexedSQLColumns.Foo));
		/// foreach(var item in collection)
		/// {
		///		// ...
		/// }
		/// </sample>
		public class WhereTerms : List<WhereTerm>
		{
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			
			/// <summary>
			/// Create a list of where terms.  Default dyadic operator is 'AND'.
			/// </summary>
			public WhereTerms()
				: base()
			{
			}

			/// <summary>
			/// Create a list of where terms with a builtin operator.
			/// </summary>
			public WhereTerms(string dyadicOperator)
				: base()
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}
			
			/// <summary>
			/// Create a list of where terms with a builtin operator.
			/// </summary>
			public WhereTerms(DyadicOperator dyadicOperator)
				: base()
			{
				dyadic = dyadicOperator;
			}
			
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(string columnName, string op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
			}
			
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(string columnName, ComparisonOperator op, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
			}
				
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(string columnName, string op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
			}
			
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
			}

			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, params object[] values)
			{
				Add(column, (ComparisonOperator)op, false, values);
			}
			
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
			{
				Add(column, op, false, values);
			}
				
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
			{
				Add(column, (ComparisonOperator)op, caseSensitive, values);
			}
			
			/// <summary>
			/// Append to the list of where terms, will create a WhereTerm instance automatically.
			/// </summary>
			/// <example>
			/// This will produce the SQL for example:
			/// <code>WHERE (([Foo] = 1.2 AND [Bar] = 0) AND ([Color] LIKE UPPER('%RED%')) AND ([Baz] LIKE '%Galaxy%') </code>
			/// </example>
			/// <remarks>
			/// Note well: all compare operators default to case insensitive.  
			/// Set <paramref name="caseSensitive"/> is true for some fields if you wish to do case sensitive (binary) comparisons.
			/// </remarks>
			public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
			{
				WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
				term.CaseSensitive = caseSensitive;
				base.Add(term);
			}
			
			/// <summary>
			/// Append to the list of where terms wrapping another set of where terms in parens with their own dyadic operators.
			/// </summary>
			public void Add(WhereTerms inner)
			{
				innerTerms.Add(inner);
			}
			
			/// <summary>
			/// Add a where term that searches multiple columns for the same string all joined by OR operators (as opposed to the default And operator).
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
			{
				var wheres = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					wheres.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(wheres);
			}

			/// <summary>
			/// Add a where term that searches multiple columns for the same string all joined by OR operators (as opposed to the default And operator).
			/// </summary>
			public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
			{
				var wheres = new WhereTerms(DyadicOperator.Or);
				foreach (var column in columns)
				{
					wheres.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(wheres);
			}

			/// <summary>
			/// Add a where term that searches all columns for the same string all joined by OR operators (as opposed to the default And operator).
			/// </summary>
			public void SearchAllColumns(string criteria, bool caseSensitive)
			{
				var wheres = new WhereTerms(DyadicOperator.Or);
				foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
				{
					wheres.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive, criteria);
				}
				Add(wheres);
			}

			/// <summary>
			/// Get a where clause that appends to your query using the And logical operator.
			/// </summary>
			/// <returns>The entire where clause for the collection of where terms.</returns>
			/// <remarks>This does not include the "WHERE" prefix.  When using a BlendQL query, workbench adds this automatically.</remarks>
			public override string ToString()
			{
				if (this.Count == 0 && innerTerms.Count == 0)
				{
					return string.Empty;
				}
				return string.Format("WHERE (({0}))", CreateClause());
			}
			
			/// <summary>
			/// Get the text of the where clause.
			/// </summary>
			/// <returns>Text of the where clause.</returns>
			/// <remarks>Does not include the "WHERE" prefix.</remarks>
			public string CreateClause()
			{
				List<string> parenterals = new List<string>();
				foreach (var where in this)
				{
					parenterals.Add(where.ToString());
				}
				foreach (var where in innerTerms)
				{
					parenterals.Add(where.CreateClause());
				}
				return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), parenterals));
			}
			
			/// <summary>
			/// Enroll query parameters.
			/// </summary>
			public void BindParameters(Command command)
			{
				foreach (var where in this)
				{
					where.BindParameters(command);
				}
				foreach (var where in innerTerms)
				{
					where.BindParameters(command);
				}
			}
			
			/// <summary>
			/// Does the string contain any date or datetime columns?
			/// </summary>
			public bool NeedsDateNow()
			{
				foreach (var where in this)
				{
					if (where.NeedsDateNowDeclaration())
					{
						return true;
					}
				}
				foreach (var where in innerTerms)
				{
					if (where.NeedsDateNow())
					{
						return true;
					}
				}
				
				return false;
			}
		}
		
		/// <summary>
		/// An order by clause.
		/// </summary>
		/// <sample>
		/// var orderBy = new POCO.OrderByTerms();
		/// orderBy.Add(POCO.SQLColumns.Foo);
		/// orderBy.Add(POCO.SQLColumns.Bar, OrderByDirection.Descending);
		/// var collection = POCO.SelectList_WithCriteriaOrderBy(transaction, null, orderBy);
		/// foreach(var item in collection)
		/// {
		///		// ...
		/// }
		/// </sample>
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction)
				: base (Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			
			public OrderByTerm(SQLColumns column, string direction)
				: base (column.ToString(), direction)
			{
			}
			
			public OrderByTerm(string columnName, OrderByDirection direction)
				: base (Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
			}
			
			public OrderByTerm(SQLColumns column, OrderByDirection direction)
				: base (column.ToString(), direction)
			{
			}
		}
		
		/// <summary>
		/// A collection of order by terms. Implicitly casts to a string when used in proper context.
		/// </summary>
		/// <sample>
		/// var orderBy = new POCO.OrderByTerms();
		/// orderBy.Add(POCO.SQLColumns.Foo);
		/// orderBy.Add(POCO.SQLColumns.Bar, OrderByDirection.Descending);
		/// var collection = POCO.SelectList_WithCriteriaOrderBy(transaction, null, orderBy);
		/// foreach(var item in collection)
		/// {
		///		// ...
		/// }
		/// </sample>
		public class OrderByTerms : List<OrderByTerm>
		{
			/// <summary>
			/// Construct the collection.  Sets default SKIP to 0 and TAKE to Int32.MaxValue.
			/// </summary>
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}
			
			/// <summary>
			/// Construct the collection.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}
			
			/// <summary>
			/// Records to skip.
			/// </summary>
			public int Skip { get; set; }

			/// <summary>
			/// Total records to take.
			/// </summary>
			public int Take { get; protected set; }

			/// <summary>
			/// The total row count after a succesfull query.
			/// </summary>
			/// <remarks>This value is required to calculate pagers in the user interface.</remarks>
			public long TotalRowCount { get; set; }

			/// <summary>
			/// Append a column to the list of order by terms.
			/// </summary>
			public void Add(string columnName)
			{
				this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}
			
			/// <summary>
			/// Append a column to the list of order by terms.
			/// </summary>
			/// <param name="columnName">Name of the column to order by.</param>
			/// <param name="direction">Expected to be ASC or DESC uppercase, but other strings (or empty string) should work.</param>
			public void Add(string columnName, string direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Append a column to the list of order by terms.
			/// </summary>
			public void Add(SQLColumns column, string direction = "ASC")
			{
				this.Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// Append a column to the list of order by terms.
			/// </summary>
			public void Add(string columnName, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(columnName, direction));
			}

			/// <summary>
			/// Append a column to the list of order by terms.
			/// </summary>
			public void Add(SQLColumns column, OrderByDirection direction)
			{
				this.Add(new OrderByTerm(column, direction));
			}
	
			/// <summary>
			/// Push the collection of order by terms into an SQL clause.
			/// </summary>
			public override string ToString()
			{
				if (this.Count == 0)
				{
					return string.Empty;
				}

				string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
				
				if (this.Skip != 0 || this.Take != int.MaxValue)
				{
					clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
				}
				
				return clause;
			}
		}
		
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name)
				: base(name)
			{
			}
			
			/// <summary>
			/// Create a new instance of SubTable, a datatype for naming table-valued parameters.
			/// </summary>
			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
		#endregion

        #region Enums
		#region IndexedSQLColumns
		public enum IndexedSQLColumns
		{
			_Id,
			Contact_ID,
			Contact_name,
			Type,
			Inactive,
			Row_ID,
		}
		#endregion

		#region SQLColumns
		public enum SQLColumns
		{
			_Id,
			_RowVersion,
			Contact_ID,
			Contact_name,
			Type,
			Inactive,
			Operator_Stamp,
			Date_Stamp,
			Time_Stamp,
			Row_ID,
			Row_Version,
		}
		#endregion

        #region Column casting helper methods
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var v in values)
            {
                switch (column)
                {
                
                	// Contact_ID
                	case IndexedSQLColumns.Contact_ID:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Contact_name
                	case IndexedSQLColumns.Contact_name:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Type
                	case IndexedSQLColumns.Type:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Inactive
                	case IndexedSQLColumns.Inactive:
                		castValues.Add(Convert.ToBoolean(v));
                		break;

                
                	// Row_ID
                	case IndexedSQLColumns.Row_ID:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// do not cast
                	default:
                		castValues.Add(v);
                		break;
                }
            }

            return castValues.ToArray();
        }
        
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var v in values)
            {
                switch (column)
                {
                
                	// _Id
                	case SQLColumns._Id:
                		castValues.Add(System.Guid.Parse(v.ToString()));
                		break;

                
                	// Contact_ID
                	case SQLColumns.Contact_ID:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Contact_name
                	case SQLColumns.Contact_name:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Type
                	case SQLColumns.Type:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Inactive
                	case SQLColumns.Inactive:
                		castValues.Add(Convert.ToBoolean(v));
                		break;

                
                	// Operator_Stamp
                	case SQLColumns.Operator_Stamp:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Date_Stamp
                	case SQLColumns.Date_Stamp:
                		castValues.Add(Convert.ToDateTime(v));
                		break;

                
                	// Time_Stamp
                	case SQLColumns.Time_Stamp:
                		castValues.Add(System.TimeSpan.Parse(v.ToString()));
                		break;

                
                	// Row_ID
                	case SQLColumns.Row_ID:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// Row_Version
                	case SQLColumns.Row_Version:
                		castValues.Add(Convert.ToString(v));
                		break;

                
                	// do not cast
                	default:
                		castValues.Add(v);
                		break;
                }
            }

            return castValues.ToArray();
        }
        #endregion
        #endregion
        
        #region Methods
		public static void Read(Reader reader, ABM_MASTER__CONTACT_VIEW item, ref int columnIndex)
		{
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contact_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Contact_ID = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Contact_name = reader.GetString(columnIndex);
			}
			else
			{
				item.Contact_name = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Type = reader.GetString(columnIndex);
			}
			else
			{
				item.Type = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Inactive = reader.GetBoolean(columnIndex);
			}
			else
			{
				item.Inactive = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Operator_Stamp = reader.GetString(columnIndex);
			}
			else
			{
				item.Operator_Stamp = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Date_Stamp = reader.GetDateTime(columnIndex);
			}
			else
			{
				item.Date_Stamp = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Time_Stamp = reader.GetTimespan(columnIndex);
			}
			else
			{
				item.Time_Stamp = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Row_ID = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_ID = null;
			}
			
			columnIndex++;
			
			if (!reader.IsDBNull(columnIndex))
			{
				item.Row_Version = reader.GetString(columnIndex);
			}
			else
			{
				item.Row_Version = null;
			}
			
			columnIndex++;
		
			reader.Command.Transaction.EnrollRecord(item);
		}
		
		public static void Read(Reader reader, ABM_MASTER__CONTACT_VIEW item)
		{
			int ignored = 0;
			Read(reader, item, ref ignored);
		}
		
		public static void Read(Reader reader, PrimaryKeyContainer result)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new ABM_MASTER__CONTACT_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				result.Add(item._Id, item);
			}
			
			result._Dirty = false;
		}
		
		/// <summary>
		/// Read all remaining rows into the object model.
		/// This function takes advantage of the fact that all properties are in the same order as
		/// the columns.
		/// </summary>
		/// <param name="reader">Current reader.</param>
		/// <param name="orderedResult">Result child list.</param>
		public static void Read(Reader reader, List<ABM_MASTER__CONTACT_VIEW> orderedResult)
		{
			while (reader.Read())
			{
				int columnIndex = 0;
				var item = new ABM_MASTER__CONTACT_VIEW();
				item.Database = reader.Command.Transaction.Connection.Database;
				Read(reader, item, ref columnIndex);
				orderedResult.Add(item);
			}
		}
		#endregion
    }
}

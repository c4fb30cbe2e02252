using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;
using System.CodeDom.Compiler;

namespace Sage.ALLAREL.dbo
{
		[GeneratedCode("Thoth", "1.0.0.0")]
public class PJM_MASTER__JOB_SPEC_SECTION_VIEW: GuidRecord, IPOCOCommon
	{
		#region SQLColumns enumeration
        public enum SQLColumns
        {
		_Id, /* bindable, uniqueidentifier, not null */
				_RowVersion, /* bindable, varbinary(8), not null */
				Job_Index, /* bindable, decimal(19,0), null */
				Spec_Section, /* bindable, nvarchar(20), null */
				Description, /* bindable, nvarchar(105), null */
				Operator_Stamp, /* bindable, nvarchar(25), null */
				Date_Stamp, /* bindable, datetime2(7), null */
				Time_Stamp, /* bindable, time(7), null */
				Row_ID, /* bindable, nvarchar(41), null */
				Row_Version, /* bindable, nvarchar(25), null */
		}
		#endregion
		
		#region IndexedSQLColumns enumeration
        public enum IndexedSQLColumns
        {
		_Id, /* bindable, uniqueidentifier, not null */
				Job_Index, /* bindable, decimal(19,0), null */
				Spec_Section, /* bindable, nvarchar(20), null */
				Row_ID, /* bindable, nvarchar(41), null */
		}
		#endregion
		
		#region Private fields
		private Nullable<decimal> _Job_Index;
		private string _Spec_Section;
		private string _Description;
		private string _Operator_Stamp;
		private Nullable<DateTime> _Date_Stamp;
		private Nullable<TimeSpan> _Time_Stamp;
		private string _Row_ID;
		private string _Row_Version;
		
		private static readonly string[] metaDataTaskPermissions = new string[] {
            "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW¦UnitTest",
            "MP > Mobile Projects",
        };
		#endregion
		
		#region Public static arrays
		/// <summary>
		/// An array of all of the SQL column names for the Mobile SQL table PJM_MASTER__JOB_SPEC_SECTION_VIEW.
		/// </summary>
		/// <value>An array of SQL column names.</value>
		public static string[] SQLColumnNames { get; } = new string[] { 
            "_Id",
            "_RowVersion",
            "Job_Index",
            "Spec_Section",
            "Description",
            "Operator_Stamp",
            "Date_Stamp",
            "Time_Stamp",
            "Row_ID",
            "Row_Version",
        };
		#endregion
		 
		#region Public properties
		public string[] SQLColumnNamesList { get { return SQLColumnNames; } }  
				
		[JsonIgnore]
		public decimal? Job_Index
		{
			get
			{
				return _Job_Index;
			}
			set
			{
				_Job_Index = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public decimal? JobIndex
		{
			get { return Job_Index; }
			set { Job_Index = value; }
		}
		[JsonIgnore]
		public string Spec_Section
		{
			get
			{
				return _Spec_Section;
			}
			set
			{
									if (value != null &&
						(value.Length > 20))
									{
						throw new ArgumentOutOfRangeException("Spec_Section", "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW.Spec_Section.Length cannot be greater than 20.");
					}
					_Spec_Section = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string SpecSection
		{
			get { return Spec_Section; }
			set { Spec_Section = value; }
		}
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
									if (value != null &&
						(value.Length > 105))
									{
						throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW.Description.Length cannot be greater than 105.");
					}
					_Description = value;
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
									if (value != null &&
						(value.Length > 25))
									{
						throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW.Operator_Stamp.Length cannot be greater than 25.");
					}
					_Operator_Stamp = value;
				_Modified = DateTime.UtcNow;
			}
		}
		public string OperatorStamp
		{
			get { return Operator_Stamp; }
			set { Operator_Stamp = value; }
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
			get { return Date_Stamp; }
			set { Date_Stamp = value; }
		}
		[JsonIgnore]
		public TimeSpan? Time_Stamp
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
		public TimeSpan? TimeStamp
		{
			get { return Time_Stamp; }
			set { Time_Stamp = value; }
		}
		public string Row_ID
		{
			get
			{
				return _Row_ID;
			}
			set
			{
									if (value != null &&
						(value.Length > 41))
									{
						throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW.Row_ID.Length cannot be greater than 41.");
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
									if (value != null &&
						(value.Length > 25))
									{
						throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW.Row_Version.Length cannot be greater than 25.");
					}
					_Row_Version = value;
				_Modified = DateTime.UtcNow;
			}
		}
		#endregion
		#region Select Static Methods 
		public static PrimaryKeyContainer Select(Transaction transaction,
                int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new PrimaryKeyContainer();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            retVal._Dirty = false;
            return retVal;
        }
		
		public static List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> SelectList(Transaction transaction,
                int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            return retVal;
        }
		
		
		
        public static PJM_MASTER__JOB_SPEC_SECTION_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Id", id);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var retVal = new PJM_MASTER__JOB_SPEC_SECTION_VIEW();
                        Read(reader, retVal);
                        return retVal;
                    }
                }
            }
            return null;
        }
		
        public static PrimaryKeyContainer Select_By_Job_Index(
					Transaction transaction,
					Nullable<decimal> Job_Index,
                    int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new PrimaryKeyContainer();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦Job_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            return retVal;
        }
		
        public static PrimaryKeyContainer Select_By_Job_Index_Spec_Section(
					Transaction transaction,
					Nullable<decimal> Job_Index,
					String Spec_Section,
                    int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new PrimaryKeyContainer();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("Spec_Section", Spec_Section);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦Job_Index¦Spec_Section]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            return retVal;
        }
		
        public static PJM_MASTER__JOB_SPEC_SECTION_VIEW SelectOne_By_Row_ID(Transaction transaction, String Row_ID)
        {
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Row_ID", Row_ID);
                cmd.SetParameter("_Skip", 0);
                cmd.SetParameter("_Take", 1);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var retVal = new PJM_MASTER__JOB_SPEC_SECTION_VIEW();
                        Read(reader, retVal);
                        return retVal;
                    }
                }
            }
            return null;
        }
		
		
        public static List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> SelectList_By_Job_Index(
					Transaction transaction,
					Nullable<decimal> Job_Index,
                    int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦Job_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            return retVal;
        }
        public static List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> SelectList_By_Job_Index_Spec_Section(
					Transaction transaction,
					Nullable<decimal> Job_Index,
					String Spec_Section,
                    int skip = 0, int take = Int32.MaxValue)
        {
            var retVal = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            using (var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("Spec_Section", Spec_Section);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using (var reader = cmd.ExecuteStoredProcedure("[dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦Job_Index¦Spec_Section]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, retVal);
                    }
                }
            }
            return retVal;
        }
		public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var retVal = new PrimaryKeyContainer();
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id");
                }

                bool isPaging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);
                whereTerms.BindParameters(cmd);

                var dateDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var rowCountQuery = String.Empty;
                if (isPaging)
                    rowCountQuery = String.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0};", whereTerms);

                var queryText = String.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0} {1};
EXEC [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateDeclare, rowCountQuery);
                queryText = transaction.Connection.Database.AdjustCollation(queryText);

                using (var reader = cmd.ExecuteQuery(queryText))
                {
                    if (isPaging)
                    {
                        // Enumerate first result set to get the row count.
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        // Now move on to the data rows.
                        if (!reader.NextResult()) return retVal;
                        if (reader.HasRows) Read(reader, retVal);
                        return retVal;
                    }

                    if (reader.HasRows) Read(reader, retVal);
                    orderBy.TotalRowCount = retVal.Count;
                }
            }
            return retVal;
        }

        public static List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var retVal = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id");
                }

                bool isPaging = (orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue);
                whereTerms.BindParameters(cmd);

                var dateDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var rowCountQuery = String.Empty;
                if (isPaging)
                    rowCountQuery = String.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0};", whereTerms);

                var queryText = String.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0} {1};
EXEC [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateDeclare, rowCountQuery);
                queryText = transaction.Connection.Database.AdjustCollation(queryText);

                using (var reader = cmd.ExecuteQuery(queryText))
                {
                    if (isPaging)
                    {
                        // Enumerate first result set to get the row count.
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        // Now move on to the data rows.
                        if (!reader.NextResult()) return retVal;
                        if (reader.HasRows) Read(reader, retVal);
                        return retVal;
                    }

                    if (reader.HasRows) Read(reader, retVal);
                    orderBy.TotalRowCount = retVal.Count;
                }
            }
            return retVal;
        }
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

            var retVal = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            return new EnhancedList(retVal) { TotalRowCount = orderBy.TotalRowCount };
        }


        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var newValues = new List<object>(values.Length);

            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Job_Index:
                        newValues.Add(Convert.ToDecimal(value));
                        break;
                    case IndexedSQLColumns.Spec_Section:
                        newValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Row_ID:
                        newValues.Add(Convert.ToString(value));
                        break;
                    default:
                        newValues.Add(value);
                        break;
                }
            }

            return newValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var newValues = new List<object>(values.Length);

            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        newValues.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Job_Index:
                        newValues.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Spec_Section:
                        newValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Description:
                        newValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Operator_Stamp:
                        newValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Date_Stamp:
                        newValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Time_Stamp:
                        newValues.Add(TimeSpan.Parse(value.ToString()));
                        break;
                    case SQLColumns.Row_ID:
                        newValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Row_Version:
                        newValues.Add(Convert.ToString(value));
                        break;
                    default:
                        newValues.Add(value);
                        break;
                }
            }
            return newValues.ToArray();
        }

        public static EnhancedList GridSearch(
            Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy,
            List<IndexedSQLColumns> searchColumns,
            string criteria)
        {
            // Construct search term array from criteria string
            var searchTerms = (from Match m in Regex.Matches(criteria, @"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None) 
                               where m.Groups["match"].Success 
                               select m.Groups["match"].Value).ToList();

            // Outer-Or logical operator
            var outerOrWhereTerms = new WhereTerms(DyadicOperator.Or);

            // Calculate inner-And logical operator
            foreach (var searchColumn in searchColumns)
            {
                var innerAndWhereTerms = new WhereTerms(DyadicOperator.And);
                foreach (var searchTerm in searchTerms.Where(x => !string.IsNullOrEmpty(x)))
                    innerAndWhereTerms.Add(searchColumn, ComparisonOperator.Contains, searchTerm);

                outerOrWhereTerms.Add(innerAndWhereTerms);
            }
            
            // Include outer where terms
            var analysisWhereTerms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                analysisWhereTerms.Add(whereTerms);

            if (searchColumns.Count > 0 && searchTerms.Any(x => !string.IsNullOrEmpty(x)))
                analysisWhereTerms.Add(outerOrWhereTerms);

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, analysisWhereTerms, orderBy);
        }


		public static Guid Get_Id(Transaction transaction, string rowId)
		{
			using (var cmd = transaction.CreateCommand())
			{
				cmd.SetParameter("Row_ID", rowId);
				return (Guid)cmd.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] WHERE [Row_ID] = @Row_ID;");
			}
		}

        public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(cmd);

                var queryText = String.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) queryText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + queryText;
                queryText = transaction.Connection.Database.AdjustCollation(queryText);
                return (Int64)cmd.ExecuteScalar(queryText);
            }
        }

        public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command cmd = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(cmd);

                var queryText = String.Format("IF (EXISTS(SELECT * FROM [dbo].[PJM_MASTER__JOB_SPEC_SECTION_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) queryText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + queryText;
                queryText = transaction.Connection.Database.AdjustCollation(queryText);
                return (Boolean)cmd.ExecuteScalar(queryText);
            }
        }
        
        public static String GetSQLColumnNameFromMobilePropertyName(String mobilePropertyName)
        {
			if (mobilePropertyName == "JobIndex")
                return "Job_Index";
			else if (mobilePropertyName == "SpecSection")
                return "Spec_Section";
			else if (mobilePropertyName == "OperatorStamp")
                return "Operator_Stamp";
			else if (mobilePropertyName == "DateStamp")
                return "Date_Stamp";
			else if (mobilePropertyName == "TimeStamp")
                return "Time_Stamp";
			else
                return mobilePropertyName;
        }
        
        // This method actually means, is this property indexed in the SQL Table, not whether an actual index exists on the SQL Table.
        public static Boolean IsPropertyIndexedInSQL(String mobilePropertyName)
        {
            var sqlColumn = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            if ((sqlColumn == "Row_ID"))
                return true;
            if ((sqlColumn == "Job_Index"))
                return true;
            if ((sqlColumn == "Job_Index")
                        || (sqlColumn == "Spec_Section"))
                return true;

            return false;
        }

        public static void Read(Sage.SQL.Reader reader, PJM_MASTER__JOB_SPEC_SECTION_VIEW item, ref Int32 columnIndex)
        {
			item._Id = reader.GetGuid(columnIndex++);
			item._RowVersion = reader.GetByteArray(columnIndex++, 8);
						if (!reader.IsDBNull(columnIndex))
				item.Job_Index = reader.GetDecimal(columnIndex);
			else
				item.Job_Index = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Spec_Section = reader.GetString(columnIndex);
			else
				item.Spec_Section = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Description = reader.GetString(columnIndex);
			else
				item.Description = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Operator_Stamp = reader.GetString(columnIndex);
			else
				item.Operator_Stamp = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Date_Stamp = reader.GetDateTime(columnIndex);
			else
				item.Date_Stamp = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Time_Stamp = reader.GetTimespan(columnIndex);
			else
				item.Time_Stamp = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Row_ID = reader.GetString(columnIndex);
			else
				item.Row_ID = null;
            columnIndex++;
			
						if (!reader.IsDBNull(columnIndex))
				item.Row_Version = reader.GetString(columnIndex);
			else
				item.Row_Version = null;
            columnIndex++;
			
		    reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, PJM_MASTER__JOB_SPEC_SECTION_VIEW item)
        {
			Int32 columnIndex = 0;
			Read(reader, item, ref columnIndex);
        }
        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new PJM_MASTER__JOB_SPEC_SECTION_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }
        public static void Read(Sage.SQL.Reader reader, List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new PJM_MASTER__JOB_SPEC_SECTION_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
		#endregion
		#region public class Constructor
		public PJM_MASTER__JOB_SPEC_SECTION_VIEW()
		{
		}
		#endregion 
	    
		#region public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PJM_MASTER__JOB_SPEC_SECTION_VIEW>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
			public PrimaryKey(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) : base(item) { }
			public PrimaryKey(System.Guid id) : base(id) { }
            public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
            public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
            public static implicit operator PrimaryKey(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return new PrimaryKey(item._Id); } 
        }
		[DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> list = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            public EnhancedList() {}
            public EnhancedList(Int32 capacity) { list.Capacity = capacity; }
            public EnhancedList(List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> other) { list = other; }

            public void Add(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { list.Add(item); }
            public void AddRange(IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> items) { list.AddRange(items); }
            public Int32 BinarySearch(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return list.BinarySearch(item); }
            public Int32 BinarySearch(PJM_MASTER__JOB_SPEC_SECTION_VIEW item, IComparer<PJM_MASTER__JOB_SPEC_SECTION_VIEW> comparer) { return list.BinarySearch(item, comparer); }
            public Int32 BinarySearch(Int32 index, Int32 count, PJM_MASTER__JOB_SPEC_SECTION_VIEW item, IComparer<PJM_MASTER__JOB_SPEC_SECTION_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public Int32 Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public Boolean Contains(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return list.Contains(item); }
            public void CopyTo(PJM_MASTER__JOB_SPEC_SECTION_VIEW[] array) { list.CopyTo(array); }
            public void CopyTo(PJM_MASTER__JOB_SPEC_SECTION_VIEW[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(Int32 index, PJM_MASTER__JOB_SPEC_SECTION_VIEW[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
            public Int32 Count { get { return list.Count; } }
            public Boolean Exists(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.Exists(match); }
            public PJM_MASTER__JOB_SPEC_SECTION_VIEW Find(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.Find(match); }
            public List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> FindAll(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindAll(match); }
            public Int32 FindIndex(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindIndex(match); }
            public Int32 FindIndex(Int32 startIndex, Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindIndex(startIndex, match); }
            public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindIndex(startIndex, count, match); }
            public PJM_MASTER__JOB_SPEC_SECTION_VIEW FindLast(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindLast(match); }
            public Int32 FindLastIndex(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindLastIndex(match); }
            public Int32 FindLastIndex(Int32 startIndex, Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindLastIndex(startIndex, match); }
            public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<PJM_MASTER__JOB_SPEC_SECTION_VIEW> action) { list.ForEach(action); }
            public List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> GetRange(Int32 index, Int32 count) { return list.GetRange(index, count); }
            public Int32 IndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return list.IndexOf(item); }
            public Int32 IndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item, Int32 index) { return list.IndexOf(item, index); }
            public Int32 IndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
            public void Insert(Int32 index, PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { list.Insert(index, item); }
            public void InsertRange(Int32 index, IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> collection) { list.InsertRange(index, collection); }
            public Int32 LastIndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return list.LastIndexOf(item); }
            public Int32 LastIndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item, Int32 index) { return list.LastIndexOf(item, index); }
            public Int32 LastIndexOf(PJM_MASTER__JOB_SPEC_SECTION_VIEW item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
            public Boolean Remove(PJM_MASTER__JOB_SPEC_SECTION_VIEW item) { return list.Remove(item); }
            public Int32 RemoveAll(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.RemoveAll(match); }
            public void RemoveAt(Int32 index) { list.RemoveAt(index); }
            public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(Int32 index, Int32 count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<PJM_MASTER__JOB_SPEC_SECTION_VIEW> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<PJM_MASTER__JOB_SPEC_SECTION_VIEW> comparer) { list.Sort(comparer); }
            public void Sort(Int32 index, Int32 count, IComparer<PJM_MASTER__JOB_SPEC_SECTION_VIEW> comparer) { list.Sort(index, count, comparer); }
            public PJM_MASTER__JOB_SPEC_SECTION_VIEW[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public Boolean TrueForAll(Predicate<PJM_MASTER__JOB_SPEC_SECTION_VIEW> match) { return list.TrueForAll(match); }
            public static implicit operator List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>(EnhancedList eList) { return eList.list; }

            public Int64 TotalRowCount { get; set; }
        }
		
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, PJM_MASTER__JOB_SPEC_SECTION_VIEW>
        {
            Boolean _dirty;
            List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> _deleted = new List<PJM_MASTER__JOB_SPEC_SECTION_VIEW>();
            public PrimaryKeyContainer() { }
            public List<PJM_MASTER__JOB_SPEC_SECTION_VIEW> ToList() {
                return this.Values.ToList();
            }
            public Nullable<Int32> TotalCount { get; set; }

            public Boolean _Dirty
            { 
                get 
                {
                    foreach (var instance in this.Values)
                        if (instance._Dirty)
                            return true;
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var instance in this.Values)
                    transaction.EnrollRecord(instance);
            }
            public void Add(PrimaryKey key, PJM_MASTER__JOB_SPEC_SECTION_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(PJM_MASTER__JOB_SPEC_SECTION_VIEW item)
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
            public new Boolean Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

		#endregion
		#region ColumnInformation helper class

        public class ColumnInformation
        {
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Column Job_Index = new Column("Job_Index", Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Column Spec_Section = new Column("Spec_Section", Datatype.NVarchar, true, 0, 20, null, null, null, null);
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 105, null, null, null, null);
            public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true, null, null, null, null, null, null);
            public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true, null, null, null, null, null, null);
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
            public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            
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
				case SQLColumns.Job_Index:
                    return Job_Index;
				case SQLColumns.Spec_Section:
                    return Spec_Section;
				case SQLColumns.Description:
                    return Description;
				case SQLColumns.Operator_Stamp:
                    return Operator_Stamp;
				case SQLColumns.Date_Stamp:
                    return Date_Stamp;
				case SQLColumns.Time_Stamp:
                    return Time_Stamp;
				case SQLColumns.Row_ID:
                    return Row_ID;
				case SQLColumns.Row_Version:
                    return Row_Version;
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
				case IndexedSQLColumns.Job_Index:
                    return Job_Index;
				case IndexedSQLColumns.Spec_Section:
                    return Spec_Section;
				case IndexedSQLColumns.Row_ID:
                    return Row_ID;
                default:
                    throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

		}
		#endregion
		#region WhereTerm helper class
        public class WhereTerm : Sage.SQL.WhereTerm
        {
			public WhereTerm(String column, String op, params Object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
            }
			public WhereTerm(String column, ComparisonOperator op, params Object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
			{
            }
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params Object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }
			
			public WhereTerm(Column column, ComparisonOperator op, params Object[] values)
                : base(column, op, values)
			{
            }
        }
		#endregion
		#region WhereTerms helper class
        public class WhereTerms : List<WhereTerm>
        {
			private DyadicOperator dyadic = DyadicOperator.And;
			private List<WhereTerms> innerTerms = new List<WhereTerms>();
			
			public WhereTerms(){}
			
			public WhereTerms(String dyadicOperator)
			{
				dyadic = (DyadicOperator)dyadicOperator;
			}

			public WhereTerms(DyadicOperator dyadicOperator)
			{
				dyadic = dyadicOperator;
			}
			
            public void Add(String columnName, String op, params Object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }
            
			public void Add(String columnName, ComparisonOperator op, params Object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
            
            public void Add(String columnName, String op, Boolean caseSensitive, params Object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }
            
            public void Add(String columnName, ComparisonOperator op, Boolean caseSensitive, params Object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

            public void Add(IndexedSQLColumns column, String op, params Object[] values) { Add(column, (ComparisonOperator)op, false, values); }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params Object[] values) { Add(column, op, false, values); }

            public void Add(IndexedSQLColumns column, String op, Boolean caseSensitive, params Object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, Boolean caseSensitive, params Object[] values) 
            {
                var whereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values); 
                whereTerm.CaseSensitive = caseSensitive; 
                base.Add(whereTerm); 
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(String criteria, Boolean caseSensitive, params IndexedSQLColumns[] columns)
            {
                var innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(innerWhereTerms);
            }

            public void SearchColumns(String criteria, Boolean caseSensitive, params String[] columns)
            {
                var innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(innerWhereTerms);
            }

            public void SearchAllColumns(String criteria, Boolean caseSensitive)
            {
                var innerWhereTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in (IndexedSQLColumns[])Enum.GetValues(typeof(IndexedSQLColumns)))
                    innerWhereTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                Add(innerWhereTerms);
            }

			public override string ToString ()
			{
                if (this.Count == 0 && this.innerTerms.Count == 0) return String.Empty;
                return string.Format("WHERE (({0}))", this.CreateClause());
			}
			
			public string CreateClause ()
			{
                var list = new List<string>();
                foreach (var term in this)
                    list.Add(term.ToString());
                foreach (var inner in innerTerms)
                    list.Add(inner.CreateClause());
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), list));
			}

            public void BindParameters(Command command)
            {
                foreach(var term in this)
                    term.BindParameters(command);
                foreach(var term in innerTerms)
                    term.BindParameters(command);
            }

            public Boolean NeedsDateNow()
            {
                foreach(WhereTerm term in this)
                    if (term.NeedsDateNowDeclaration()) return true;
                foreach(WhereTerms term in innerTerms)
                    if (term.NeedsDateNow()) return true;
                return false;
            }
 		}
		#endregion
		#region OrderByTerm helper class
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
			public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
            }
            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction)
            {
            }
			
			public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
			{
            }

			public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            {
            }
        }
		#endregion
		#region OrderByTerms helper class
        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms() { Skip = 0; Take = Int32.MaxValue; TotalRowCount = 0; }
            public OrderByTerms(Int32 skip, Int32 take) { Skip = skip; Take = take;  }

            public Int32 Skip { get; set; }
            public Int32 Take { get; protected set; }
            public Int64 TotalRowCount { get; set; }
            public void Add(String columnName)
            {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(String columnName, String direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, String direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(String columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

			public override string ToString ()
			{
                if (this.Count == 0)
                    return String.Empty;

                var retval = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
                if (Skip != 0 || Take != Int32.MaxValue)
                    retval += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

                return retval;
			}
 		}
		#endregion
		#region SubTable helper class
		public class SubTable: Sage.SQL.Table
		{
			public SubTable(string name) : base(name)
			{
			}
			
			public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
		}
		#endregion
	}
}

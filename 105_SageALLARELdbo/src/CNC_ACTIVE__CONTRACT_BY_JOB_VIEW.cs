namespace Sage.ALLAREL.dbo
{
    using Newtonsoft.Json;
    using Sage.ExtensionMethods;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.Threading.Tasks;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text.RegularExpressions;

    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class CNC_ACTIVE__CONTRACT_BY_JOB_VIEW : GuidRecord, IPOCOCommon
    {
        private static readonly System.String[] metaDataTaskPermissions = new System.String[] { "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦UnitTest", "MP > Mobile Projects" };

        #region Public Database Query Methods


        /// <summary>
        /// Returns an instance of the PrimaryKeyContainer with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer Select(
            Transaction transaction,
            int skip = 0,
            int take = int.MaxValue)
        {
            var result = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            result._Dirty = false ;

            return result;
        }

        /// <summary>
        /// Returns an instance of the List with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> SelectList(
            Transaction transaction,
            int skip = 0,
            int take = int.MaxValue)
        {
            var result = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦S]"))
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
        /// Selects by its Primary Key
        /// Returns null if no matching instance was found
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var instance = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW();
                        Read(reader, instance);
                        return instance;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an instance of the PrimaryKeyContainer with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Contract"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer Select_By_Contract(Transaction transaction, System.String Contract, int skip = 0, int take = int.MaxValue)
        {
            var result = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Contract]"))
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
        /// Returns an instance of the PrimaryKeyContainer with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Job"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer Select_By_Job(Transaction transaction, System.String Job, int skip = 0, int take = int.MaxValue)
        {
            var result = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Job]"))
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
        /// Returns an instance of the PrimaryKeyContainer with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Use_PJ_Change_Management"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer Select_By_Use_PJ_Change_Management(Transaction transaction, System.Nullable<System.Boolean> Use_PJ_Change_Management, int skip = 0, int take = int.MaxValue)
        {
            var result = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Use_PJ_Change_Management]"))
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
        /// Returns an instance of the List with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Contract"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> SelectList_By_Contract(Transaction transaction, System.String Contract, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Contract", Contract);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Contract]"))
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
        /// Returns an instance of the List with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Job"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> SelectList_By_Job(Transaction transaction, System.String Job, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Job]"))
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
        /// Returns an instance of the List with all matching instances
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="Use_PJ_Change_Management"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        public static List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> SelectList_By_Use_PJ_Change_Management(Transaction transaction, System.Nullable<System.Boolean> Use_PJ_Change_Management, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Use_PJ_Change_Management", Use_PJ_Change_Management);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦Use_PJ_Change_Management]"))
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
        /// Returns an instance of the PrimaryKeyContainer with the search results, applying WHERE and ORDER BY
        /// Skip and Take can also be applied
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="whereTerms"></param>
        /// <param name="orderBy"></param>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.OrderByTerms orderBy)
        {
            var result = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                var getTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                var needsDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                    needsDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var countQuery = string.Empty;
                if (getTotalRowCount)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0};", whereTerms);

                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0} {1};
EXEC [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦_Ids] @_Ids;",
                    whereTerms,
                    orderBy,
                    needsDateNow,
                    countQuery);

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (getTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);

                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an instance of the List with the search results, applying WHERE and ORDER BY
        /// Skip and Take can also be applied
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="whereTerms"></param>
        /// <param name="orderBy"></param>
        public static List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms whereTerms, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.OrderByTerms orderBy)
        {
            var result = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                var getTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                var needsDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                    needsDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var countQuery = string.Empty;
                if (getTotalRowCount)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0};", whereTerms);

                var sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0} {1};
EXEC [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW¦B¦_Ids] @_Ids;",
                    whereTerms,
                    orderBy,
                    needsDateNow,
                    countQuery);

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (getTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result);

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
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>
        /// Returns an instance of the EnhancedList with the search results, applying a LIKE search for ALL columns in the ALL_SEARCH index, applying WHERE and ORDER BY. Skip and Take can also be applied.
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="whereTerms">Used to apply specific WHERE criterion AND the grid search. If null, won't be applied</param>
        /// <param name="orderBy"></param>
        /// <param name="searchColumns">Spliting the criteria by spaces, a LIKE search will be applied to each of these columns combining the term with a OR operator</param>
        /// <param name="criteria">Split by spaces to be applied to each of the searchColumns with a LIKE search</param>
        /// <returns></returns>
        public static CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var matches = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""").Matches(criteria).Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value).ToList();

            var search = new WhereTerms(DyadicOperator.Or);
            foreach (var searchColumn in searchColumns)
            {
                var searchColumnTerms = new WhereTerms(DyadicOperator.And);
                foreach (var match in matches.Where(x => !String.IsNullOrEmpty(x)))
                {
                    searchColumnTerms.Add(searchColumn, ComparisonOperator.Contains, match);
                }
                search.Add(searchColumnTerms);
            }
            var whereTerms2 = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                whereTerms2.Add(whereTerms);
            if (searchColumns.Count > 0 && matches.Any(x => !String.IsNullOrEmpty(x)))
                whereTerms2.Add(search);

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms2, orderBy);
        }

        /// <summary>
        /// Returns long indicating how many results there were with the given search terms
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="whereTerms"></param>
        public static System.Int64 SelectCount_WithCriteria(Transaction transaction, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms();

                whereTerms.BindParameters(command);

                var sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (System.Int64)command.ExecuteScalar(sql);
            }
        }

        public static System.Boolean RowExists_WithCriteria(Transaction transaction, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.WhereTerms();

                whereTerms.BindParameters(command);

                var sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[CNC_ACTIVE__CONTRACT_BY_JOB_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (System.Boolean)command.ExecuteScalar(sql);
            }
        }

        #endregion


        #region Public Properties by Column Names

        private System.String _Contract;

        /// <summary>
        /// Nullable: True
        /// Max Length: 20
        /// </summary>
        public System.String Contract
        {
            get { return this._Contract; }
            set 
            {
                if (value != null && value.Length > 20) { throw new ArgumentOutOfRangeException("Contract", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Contract.Length cannot be greater than 20."); }
                this._Contract = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        private System.String _Description;

        /// <summary>
        /// Nullable: True
        /// Max Length: 35
        /// </summary>
        public System.String Description
        {
            get { return this._Description; }
            set 
            {
                if (value != null && value.Length > 35) { throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Description.Length cannot be greater than 35."); }
                this._Description = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        private System.String _Job;

        /// <summary>
        /// Nullable: True
        /// Max Length: 20
        /// </summary>
        public System.String Job
        {
            get { return this._Job; }
            set 
            {
                if (value != null && value.Length > 20) { throw new ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Job.Length cannot be greater than 20."); }
                this._Job = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        private System.String _Status;

        /// <summary>
        /// Nullable: True
        /// Max Length: 25
        /// </summary>
        public System.String Status
        {
            get { return this._Status; }
            set 
            {
                if (value != null && value.Length > 25) { throw new ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.Status.Length cannot be greater than 25."); }
                this._Status = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        private System.Nullable<System.Boolean> _Use_PJ_Change_Management;

        /// <summary>
        /// Nullable: True
        /// </summary>
        [JsonIgnore]
        public System.Nullable<System.Boolean> Use_PJ_Change_Management
        {
            get { return this._Use_PJ_Change_Management; }
            set 
            {
                this._Use_PJ_Change_Management = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        public System.Nullable<System.Boolean> UsePJChangeManagement
        {
            get { return this.Use_PJ_Change_Management; }
            set { this.Use_PJ_Change_Management = value; }
        }

        #endregion

        #region Public Static Properties

        public static System.String[] SQLColumnNames { get; } = new System.String[] { "_Id", "_RowVersion", "Contract", "Description", "Job", "Status", "Use_PJ_Change_Management" };

        public System.String[] SQLColumnNamesList
        {
            get { return SQLColumnNames; }
        }

        public static System.String GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "UsePJChangeManagement":
                    return "Use_PJ_Change_Management";

                default:
                    return mobilePropertyName;
            }
        }

        public static System.Boolean IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var sqlColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            if (sqlColumnName == "Contract") return true;

            if (sqlColumnName == "Job") return true;

            if (sqlColumnName == "Use_PJ_Change_Management") return true;

            return false;
        }

        #endregion

        #region Public Static Methods

        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            if (!reader.IsDBNull(columnIndex))
                item.Contract = reader.GetString(columnIndex);
            else
                item.Contract = null;
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
                item.Description = reader.GetString(columnIndex);
            else
                item.Description = null;
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
                item.Job = reader.GetString(columnIndex);
            else
                item.Job = null;
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
                item.Status = reader.GetString(columnIndex);
            else
                item.Status = null;
            ++columnIndex;

            if (!reader.IsDBNull(columnIndex))
                item.Use_PJ_Change_Management = reader.GetBoolean(columnIndex);
            else
                item.Use_PJ_Change_Management = null;
            ++columnIndex;

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item)
        {
            var columnIndex = 0;

            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database ;
                Read(reader, item, ref columnIndex);

                result.Add(item._Id, item);
            }

            result._Dirty = false ;
        }

        public static void Read(Sage.SQL.Reader reader, List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new CNC_ACTIVE__CONTRACT_BY_JOB_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database ;
                Read(reader, item, ref columnIndex);

                orderedResult.Add(item);
            }
        }

        #endregion

        #region Private Static Methods

        private static object[] CastColumn(IndexedSQLColumns column, params object[] values)
        {
            var result = new List<object>(values.Length);

            foreach (var x in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Contract:
                        result.Add(Convert.ToString(x));
                        break;

                    case IndexedSQLColumns.Job:
                        result.Add(Convert.ToString(x));
                        break;

                    case IndexedSQLColumns.Use_PJ_Change_Management:
                        result.Add(Convert.ToBoolean(x));
                        break;

                    default:
                        result.Add(x);
                        break;
                }
            }

            return result.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, params object[] values)
        {
            var result = new List<object>(values.Length);

            foreach (var x in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(Guid.Parse(x.ToString()));
                        break;

                    case SQLColumns.Contract:
                        result.Add(Convert.ToString(x));
                        break;

                    case SQLColumns.Description:
                        result.Add(Convert.ToString(x));
                        break;

                    case SQLColumns.Job:
                        result.Add(Convert.ToString(x));
                        break;

                    case SQLColumns.Status:
                        result.Add(Convert.ToString(x));
                        break;

                    case SQLColumns.Use_PJ_Change_Management:
                        result.Add(Convert.ToBoolean(x));
                        break;

                    default:
                        result.Add(x);
                        break;
                }
            }

            return result.ToArray();
        }

        #endregion

        public enum IndexedSQLColumns
        {
            _Id,
            Contract,
            Job,
            Use_PJ_Change_Management,
        }

        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Contract,
            Description,
            Job,
            Status,
            Use_PJ_Change_Management,
        }

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }

            public PrimaryKey(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) : base((Record)item) { }

            public PrimaryKey(Guid id) : base(id) { }

            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }

            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator PrimaryKey(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        /// <summary>
        /// Primary Key container allows usage of linq queries against the source object collection
        /// </summary>
        /// <example>
        /// var query = repository.CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.PrimaryKeyContainer.Where(entity => entity.SomeProperty == "TEST").ToList();
        /// </example>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>
        {
            public List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> ToList()
            {
                return new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>(this.Values);
            }

            public int? TotalCount { get; set; }

            bool _dirty;
            public bool _Dirty
            {
                get
                {
                    foreach (var item in Values)
                        if (item._Dirty)
                            return true;

                    return _dirty;
                }

                set { _dirty = value; }
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in Values)
                    transaction.EnrollRecord(item);
            }

            List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> _deleted = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();

            public void Add(PrimaryKey key, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item)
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

        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
#pragma warning disable SA1300 // Element should begin with upper-case letter
            public readonly List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> list = new List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>();
#pragma warning restore SA1300 // Element should begin with upper-case letter
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> other) { list = other; }
            public static implicit operator List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>(EnhancedList eList) { return eList.list; }
            public long TotalRowCount { get; set; }

            #region List-y stuff

            #region list.Xxx()
            public void Add(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { list.Add(item); }
            public void AddRange(IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> items) { list.AddRange(items); }
            public int BinarySearch(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { return list.BinarySearch(item); }
            public int BinarySearch(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, IComparer<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, IComparer<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { return list.Contains(item); }
            public void CopyTo(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW[] array) { list.CopyTo(array); }
            public void CopyTo(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.Exists(match); }
            public CNC_ACTIVE__CONTRACT_BY_JOB_VIEW Find(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.Find(match); }
            public List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> FindAll(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindIndex(startIndex, count, match); }
            public CNC_ACTIVE__CONTRACT_BY_JOB_VIEW FindLast(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> action) { list.ForEach(action); }
            public List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { return list.IndexOf(item); }
            public int IndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { return list.LastIndexOf(item); }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(CNC_ACTIVE__CONTRACT_BY_JOB_VIEW item) { return list.Remove(item); }
            public int RemoveAll(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> comparer) { list.Sort(index, count, comparer); }
            public CNC_ACTIVE__CONTRACT_BY_JOB_VIEW[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW> match) { return list.TrueForAll(match); }
            #endregion

            #endregion
        }

        public new class ColumnInformation
        {
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                var columnEnum = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return GetFromEnum(columnEnum);
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.Contract: return Contract;
                    case SQLColumns.Description: return Description;
                    case SQLColumns.Job: return Job;
                    case SQLColumns.Status: return Status;
                    case SQLColumns.Use_PJ_Change_Management: return Use_PJ_Change_Management;

                    default: throw new InvalidOperationException("Unknown SQL column Name");
                };
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                    case IndexedSQLColumns.Contract: return Contract;
                    case IndexedSQLColumns.Job: return Job;
                    case IndexedSQLColumns.Use_PJ_Change_Management: return Use_PJ_Change_Management;

                    default: throw new InvalidOperationException("Unknown indexed SQL column Name");
                };
            }

            public static readonly Column _Id = new Column(
                    "_Id",
                    Datatype.UniqueIdentifier,
                    false,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column _RowVersion = new Column(
                    "_RowVersion",
                    Datatype.VarBinary,
                    false,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column Contract = new Column(
                    "Contract",
                    Datatype.NVarchar,
                    true,
                    0,
                    20,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column Description = new Column(
                    "Description",
                    Datatype.NVarchar,
                    true,
                    0,
                    35,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column Job = new Column(
                    "Job",
                    Datatype.NVarchar,
                    true,
                    0,
                    20,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column Status = new Column(
                    "Status",
                    Datatype.NVarchar,
                    true,
                    0,
                    25,
                    null,
                    null,
                    null,
                    null);

            public static readonly Column Use_PJ_Change_Management = new Column(
                    "Use_PJ_Change_Management",
                    Datatype.Bit,
                    true,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(
                    columnName: ((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
                    op: op,
                    values: CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(
                    columnName: ((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(),
                    op: op,
                    values: CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(
                    columnName: column.ToString(),
                    op: op,
                    values: CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.CastColumn(column, values))
            { }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(
                    column: column,
                    op: op,
                    values: values)
            { }
        }

        public class WhereTerms : List<WhereTerm>
        {
            DyadicOperator dyadic = DyadicOperator.And;

            List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() { }

            public WhereTerms(string dyadicOperator)
            {
                this.dyadic = (DyadicOperator)dyadicOperator;
            }

            public WhereTerms(DyadicOperator dyadicOperator)
            {
                this.dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive: false, values: values);
            }

            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive: false, values: values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive: caseSensitive, values: values);
            }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive: caseSensitive, values: values);
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, caseSensitive: false, values: values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, caseSensitive: false, values: values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            public void Add(WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var search = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
                }
                this.Add(search);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var search = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
                }
                this.Add(search);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var search = new WhereTerms(DyadicOperator.Or);
                foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    search.Add((IndexedSQLColumns)column, ComparisonOperator.Contains, caseSensitive: caseSensitive, values: criteria);
                }
                this.Add(search);
            }

            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                    return string.Empty;

                return string.Format("WHERE (({0}))", this.CreateClause());
            }

            public string CreateClause()
            {
                var conditions = new List<string>();

                foreach (var term in this)
                    conditions.Add(term.ToString());

                foreach (var innerCondition in innerTerms)
                    conditions.Add(innerCondition.CreateClause());

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), conditions));
            }

            public void BindParameters(Command command)
            {
                foreach (var term in this)
                    term.BindParameters(command);

                foreach (var innerTerm in innerTerms)
                    innerTerm.BindParameters(command);
            }

            public bool NeedsDateNow()
            {
                foreach (var term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;

                foreach (var innerTerm in innerTerms)
                    if (innerTerm.NeedsDateNow())
                        return true;

                return false;
            }
        }

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction)
            { }

            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName)).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction)
            { }
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms() { this.Skip = 0; this.Take = int.MaxValue; this.TotalRowCount = 0; }
            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            public int Skip { get; set; }

            public int Take { get; protected set; }

            public long TotalRowCount { get; set; }

            public void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (this.Count == 0)
                    return string.Empty;

                var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray<OrderByTerm>()));
                if (this.Skip != 0 || this.Take != int.MaxValue)
                {
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }
                return result;
            }
        }

        public class SubTable : Table
        {
            public SubTable(string name) : base(name) { }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
    }
}

using Newtonsoft.Json;
using Sage.ExtensionMethods;
using Sage.PersistentStorage;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.ALLAREL;
using Sage.Threading.Tasks;
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.ALLAREL.dbo;
using System.Data;

namespace Sage.ALLAREL.dbo
{
    #region Generated Class: SUDA
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class JCM__EXTRA_VIEW : GuidRecord, IPOCOCommon
    {
        #region Private Class Variables
        private string _Job;
        private string _Extra;
        private string _Description;
        private string _City;
        private string _State;
        private string _ZIP_Code;
        private string _Status;
        private string _Row_ID;
        private string _Row_Version;
        #endregion

        #region Public Properties
        public string Job
        {
            get { return _Job; }
            set 
            { 
               if (value != null && value.Length > 15) throw new System.ArgumentOutOfRangeException("Job", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Job.Length cannot be greater than 15.");
                _Job = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Extra
        {
            get { return _Extra; }
            set 
            { 
               if (value != null && value.Length > 15) throw new System.ArgumentOutOfRangeException("Extra", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Extra.Length cannot be greater than 15.");
                _Extra = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Description
        {
            get { return _Description; }
            set 
            { 
               if (value != null && value.Length > 35) throw new System.ArgumentOutOfRangeException("Description", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Description.Length cannot be greater than 35.");
                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string City
        {
            get { return _City; }
            set 
            { 
               if (value != null && value.Length > 20) throw new System.ArgumentOutOfRangeException("City", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.City.Length cannot be greater than 20.");
                _City = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string State
        {
            get { return _State; }
            set 
            { 
               if (value != null && value.Length > 9) throw new System.ArgumentOutOfRangeException("State", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.State.Length cannot be greater than 9.");
                _State = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string ZIP_Code
        {
            get { return _ZIP_Code; }
            set 
            { 
               if (value != null && value.Length > 15) throw new System.ArgumentOutOfRangeException("ZIP_Code", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.ZIP_Code.Length cannot be greater than 15.");
                _ZIP_Code = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Status
        {
            get { return _Status; }
            set 
            { 
               if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Status", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Status.Length cannot be greater than 25.");
                _Status = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Row_ID
        {
            get { return _Row_ID; }
            set 
            { 
               if (value != null && value.Length > 41) throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Row_ID.Length cannot be greater than 41.");
                _Row_ID = value;
                _Modified = DateTime.UtcNow;
            }
        }

        public string Row_Version
        {
            get { return _Row_Version; }
            set 
            { 
               if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Row_Version", "Sage.SUDA.dbo.JCM__EXTRA_VIEW.Row_Version.Length cannot be greater than 25.");
                _Row_Version = value;
                _Modified = DateTime.UtcNow;
            }
        }
        #endregion

        #region Stored Procedures

        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
    
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦S]"))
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

        public static List<JCM__EXTRA_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<JCM__EXTRA_VIEW> orderedResult = new List<JCM__EXTRA_VIEW>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, orderedResult);
                    }
                }
            }
            return orderedResult;
        }

        public static JCM__EXTRA_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM__EXTRA_VIEW result = new JCM__EXTRA_VIEW();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static PrimaryKeyContainer Select_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
    
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static PrimaryKeyContainer Select_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
    
                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Status]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static JCM__EXTRA_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM__EXTRA_VIEW result = new JCM__EXTRA_VIEW();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static List<JCM__EXTRA_VIEW> SelectList_By_Job(Transaction transaction, string Job, int skip = 0, int take = int.MaxValue)
        {
            List<JCM__EXTRA_VIEW> orderedResult = new List<JCM__EXTRA_VIEW>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Job]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, orderedResult);
                    }
                }
            }
            return orderedResult;
        }

        public static JCM__EXTRA_VIEW SelectOne_By_Job_Extra(Transaction transaction, string Job, string Extra)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Job", Job);
                command.SetParameter("Extra", Extra);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Job¦Extra]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM__EXTRA_VIEW result = new JCM__EXTRA_VIEW();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static List<JCM__EXTRA_VIEW> SelectList_By_Status(Transaction transaction, string Status, int skip = 0, int take = int.MaxValue)
        {
            List<JCM__EXTRA_VIEW> orderedResult = new List<JCM__EXTRA_VIEW>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Status", Status);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[dbo].[JCM__EXTRA_VIEW¦B¦Status]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, orderedResult);
                    }
                }
            }
            return orderedResult;
        }

        #endregion

        #region WithCriteriaOrderBy

        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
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

                bool needsRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateNowDeclarationIfRequired = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclarationIfRequired = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string getTotalRowCountIfRequired = string.Empty;
                if (needsRowCount)
                {
                    getTotalRowCountIfRequired = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM__EXTRA_VIEW] {0};", whereTerms);
                }

                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM__EXTRA_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM__EXTRA_VIEW] {0} {1};
EXEC [dbo].[JCM__EXTRA_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclarationIfRequired, getTotalRowCountIfRequired);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = command.ExecuteQuery(query))
                {
                    if (needsRowCount)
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

        public static List<JCM__EXTRA_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<JCM__EXTRA_VIEW> result = new List<JCM__EXTRA_VIEW>();
            using (var command = transaction.CreateCommand())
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

                bool needsRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateNowDeclarationIfRequired = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowDeclarationIfRequired = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string getTotalRowCountIfRequired = string.Empty;
                if (needsRowCount)
                {
                    getTotalRowCountIfRequired = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM__EXTRA_VIEW] {0};", whereTerms);
                }

                string query = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM__EXTRA_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM__EXTRA_VIEW] {0} {1};
EXEC [dbo].[JCM__EXTRA_VIEW¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclarationIfRequired, getTotalRowCountIfRequired);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = command.ExecuteQuery(query))
                {
                    if (needsRowCount)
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
            EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            var searches = (from Match m in regex.Matches(criteria)
                            where m.Groups["match"].Success
                            select m.Groups["match"].Value).ToList();
            WhereTerms gridSearchWhereTerms = new WhereTerms(DyadicOperator.Or);

            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms columnWhereTerms = new WhereTerms(DyadicOperator.And);
                foreach (string search in searches.Where(x => !string.IsNullOrEmpty(x)))
                {
                    columnWhereTerms.Add(column, ComparisonOperator.Contains, search);
                }
                gridSearchWhereTerms.Add(columnWhereTerms);
            }

            WhereTerms completeWhereTerms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                completeWhereTerms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && searches.Any(x => !string.IsNullOrEmpty(x)))
            {
                completeWhereTerms.Add(gridSearchWhereTerms);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, completeWhereTerms, orderBy);
        }

        #endregion

        #region Miscellaneous

        public static System.Guid Get_Id(Transaction transaction, string rowId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM__EXTRA_VIEW] WHERE [Row_ID] = @Row_ID;");
            }
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM__EXTRA_VIEW] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query);
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JCM__EXTRA_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query);
            }
        }

        #endregion

        #region Load Methods
        private static readonly string[] metaDataTaskPermissions = {
            "Sage.SUDA.dbo.JCM__EXTRA_VIEW¦UnitTest", "AI > Enter Time", "MP > Mobile Projects"
        };
        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Job", "Extra", "Description", "City", "State", "ZIP_Code", "Status", "Row_ID", "Row_Version" };

        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            string sqlColumnName = mobilePropertyName;
            return sqlColumnName;
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string sqlColumn = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (sqlColumn)
            {
                case "Row_ID":
                    return true;
                case "Job":
                    return true;
                case "Extra":
                    return true;
                case "Status":
                    return true;
                default:
                    return false;
            }
        }

        public static void Read(Reader reader, JCM__EXTRA_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex))
            {
                item.Job = reader.GetString(columnIndex);
            }
            else
            {
                item.Job = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Extra = reader.GetString(columnIndex);
            }
            else
            {
                item.Extra = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Description = reader.GetString(columnIndex);
            }
            else
            {
                item.Description = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.City = reader.GetString(columnIndex);
            }
            else
            {
                item.City = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.State = reader.GetString(columnIndex);
            }
            else
            {
                item.State = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.ZIP_Code = reader.GetString(columnIndex);
            }
            else
            {
                item.ZIP_Code = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Status = reader.GetString(columnIndex);
            }
            else
            {
                item.Status = null;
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

        public static void Read(Reader reader, JCM__EXTRA_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM__EXTRA_VIEW item = new JCM__EXTRA_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        public static void Read(Reader reader, List<JCM__EXTRA_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM__EXTRA_VIEW item = new JCM__EXTRA_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        #endregion

        #region Where Condition Builders
        #region Column Type Casting
        /// <summary>
        /// This takes an array of values and converts them to a strongly-typed array based on its inherent enumerator SQLColumn type.
        /// For example, if 0 is passed of type int and the enumerator SQLColumn type is NVarChar, the int is converted to a string ("0").
        /// This is primarily used for Where Terms contructed by the user.
        /// </summary>
        /// <param name="column">Column with which to cast values to</param>
        /// <param name="values">Array of values to cast to specific SQLColumn type</param>
        /// <returns>Strongly-typed (according to its SQLColumn type) array of values</returns>
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case (IndexedSQLColumns.Job):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (IndexedSQLColumns.Extra):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (IndexedSQLColumns.Status):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (IndexedSQLColumns.Row_ID):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    default:
                        castedValues.Add(value);
                        break;
                }
            }
            return castedValues.ToArray();
        }

        /// <summary>
        /// This takes an array of values and converts them to a strongly-typed array based on its inherent enumerator SQLColumn type.
        /// For example, if 0 is passed of type int and the enumerator SQLColumn type is NVarChar, the int is converted to a string ("0").
        /// This is primarily used for Where Terms contructed by the user.
        /// </summary>
        /// <param name="column">Column with which to cast values to</param>
        /// <param name="values">Array of values to cast to specific SQLColumn type</param>
        /// <returns>Strongly-typed (according to its SQLColumn type) array of values</returns>
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castedValues = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case (SQLColumns._Id):
                        castedValues.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case (SQLColumns.Job):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.Extra):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.Description):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.City):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.State):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.ZIP_Code):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.Status):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.Row_ID):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    case (SQLColumns.Row_Version):
                        castedValues.Add(Convert.ToString(value));
                        break;
                    default:
                        castedValues.Add(value);
                        break;
                }
            }
            return castedValues.ToArray();
        }
        #endregion
        #endregion

        #region PrimaryKey Inner Class
        public class PrimaryKey : GuidRecord.PrimaryKey
        {    
            public PrimaryKey(System.Guid id) : base(id) { }
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(JCM__EXTRA_VIEW item) : base(item) { }
            public static implicit operator PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }
            public static implicit operator System.Guid(PrimaryKey key)
            {
                return key.Id;
            }
            public static implicit operator PrimaryKey(JCM__EXTRA_VIEW item)
            {
                return new PrimaryKey(item._Id);
            }
        }
        #endregion

        #region PrimaryKeyContainer Inner Class
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, JCM__EXTRA_VIEW>
        {
            private bool _dirty;
            private List<JCM__EXTRA_VIEW> _deleted = new List<JCM__EXTRA_VIEW>();
            #region Constructors
            public PrimaryKeyContainer() : base() { }
            #endregion

            public List<JCM__EXTRA_VIEW> ToList()
            {
                return Values.ToList();
            }

            public int? TotalCount { get; set; }

            public bool _Dirty
            {
                get 
                {
                    foreach (JCM__EXTRA_VIEW item in Values)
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

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (JCM__EXTRA_VIEW item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            #region IDictionary<PrimaryKey, JCM__EXTRA_VIEW> Members
            public new void Add(PrimaryKey key, JCM__EXTRA_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(JCM__EXTRA_VIEW item)
            {
                base.Add(new PrimaryKey(item), item);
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
            #endregion
        }
        #endregion

        #region EnhancedList Inner Class
        /// <summary>
        /// This is a list<T> with a TotalRowCount variable for use in GridViewControls, allowing paging through a large resultset without always
        /// loading the entire resultset into memory.
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<JCM__EXTRA_VIEW> list = new List<JCM__EXTRA_VIEW>();
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<JCM__EXTRA_VIEW> other) { list = other; }

            public long TotalRowCount { get; set; }

            #region List<T> passthru methods
            public void Add(JCM__EXTRA_VIEW item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<JCM__EXTRA_VIEW> items)
            {
                list.AddRange(items);
            }

            public int BinarySearch(JCM__EXTRA_VIEW item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(JCM__EXTRA_VIEW item, IComparer<JCM__EXTRA_VIEW> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, JCM__EXTRA_VIEW item, IComparer<JCM__EXTRA_VIEW> comparer)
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

            public bool Contains(JCM__EXTRA_VIEW item)
            {
                return list.Contains(item);
            }

            public void CopyTo(JCM__EXTRA_VIEW[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(JCM__EXTRA_VIEW[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, JCM__EXTRA_VIEW[] array, int arrayIndex, int count)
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

            public bool Exists(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.Exists(match);
            }

            public JCM__EXTRA_VIEW Find(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.Find(match);
            }

            public List<JCM__EXTRA_VIEW> FindAll(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public JCM__EXTRA_VIEW FindLast(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<JCM__EXTRA_VIEW> action)
            {
                list.ForEach(action);
            }

            public List<JCM__EXTRA_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<JCM__EXTRA_VIEW> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(JCM__EXTRA_VIEW item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(JCM__EXTRA_VIEW item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(JCM__EXTRA_VIEW item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, JCM__EXTRA_VIEW item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<JCM__EXTRA_VIEW> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(JCM__EXTRA_VIEW item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(JCM__EXTRA_VIEW item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(JCM__EXTRA_VIEW item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(JCM__EXTRA_VIEW item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(Predicate<JCM__EXTRA_VIEW> match)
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

            public void Sort(Comparison<JCM__EXTRA_VIEW> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<JCM__EXTRA_VIEW> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<JCM__EXTRA_VIEW> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public JCM__EXTRA_VIEW[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<JCM__EXTRA_VIEW> match)
            {
                return list.TrueForAll(match);
            }

            #endregion

            public static implicit operator List<JCM__EXTRA_VIEW>(EnhancedList eList)
            {
                return eList.list;
            }
        }
        #endregion

        #region Make SQL Table Inner Classes
        public enum IndexedSQLColumns { _Id, Job, Extra, Status, Row_ID }
        public enum SQLColumns { _Id, _RowVersion, Job, Extra, Description, City, State, ZIP_Code, Status, Row_ID, Row_Version }
        /// <summary>
        /// These ColumnInformation contain information about the underlying SQL table for optimized column bindings.
        /// </summary>
        public class ColumnInformation
        {
            public readonly static Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
            public readonly static Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
            public readonly static Column Job = new Column("Job", Datatype.NVarchar, true, 0, 15);
            public readonly static Column Extra = new Column("Extra", Datatype.NVarchar, true, 0, 15);
            public readonly static Column Description = new Column("Description", Datatype.NVarchar, true, 0, 35);
            public readonly static Column City = new Column("City", Datatype.NVarchar, true, 0, 20);
            public readonly static Column State = new Column("State", Datatype.NVarchar, true, 0, 9);
            public readonly static Column ZIP_Code = new Column("ZIP_Code", Datatype.NVarchar, true, 0, 15);
            public readonly static Column Status = new Column("Status", Datatype.NVarchar, true, 0, 25);
            public readonly static Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            public readonly static Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return ColumnInformation.GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Job:
                        return Job;
                    case SQLColumns.Extra:
                        return Extra;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.City:
                        return City;
                    case SQLColumns.State:
                        return State;
                    case SQLColumns.ZIP_Code:
                        return ZIP_Code;
                    case SQLColumns.Status:
                        return Status;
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
                    case IndexedSQLColumns.Job:
                        return Job;
                    case IndexedSQLColumns.Extra:
                        return Extra;
                    case IndexedSQLColumns.Status:
                        return Status;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }

        /// <summary>
        /// This creates a column name constraint for WhereTerms, allowing generic definitions of WHERE-clauses for strongly-typed collections.
        /// For example, myWhereTerms.Add("Job", "=", "100");
        /// Strongly-typed values will be converted to their respective SQLColumn types.
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            #region Constructors

            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, JCM__EXTRA_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, JCM__EXTRA_VIEW.CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, JCM__EXTRA_VIEW.CastColumn(column, values))
            {
            }

            public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
            #endregion
        }
        /// <summary>
        /// WhereTerms are thought of as terms in a parenthesized enclosure.  Thus, the WhereTerms allow only DyandicOperators in its string 
        /// representation, while WhereTerm allows UnaryOperators and ComparisonOperators.
        /// WhereTerms can be inner, allowing multiple dyadic operators seperately and calling the inner ones first.
        /// Example:
        ///     WhereTerms inner1 = new WhereTerms();
        ///     inner1.Add("Job", ComparisonOperator.Equals, "100");
        ///     WhereTerms inner2 = new WhereTerms();
        ///     inner2.Add("Status", ComparisonOperator.Equals, "Open");
        ///     WhereTerms outer = new WhereTerms();
        ///     outer.Add(inner1);
        ///     outer.Add(inner2);
        /// This will equate to: "((Job = 100) AND (Status = Open))"
        /// </summary>
        public class WhereTerms : List<WhereTerm>
        {
            #region Private Class Variables
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            #endregion

            #region Public Constructors
            public WhereTerms() : base() { }

            public WhereTerms(string dyadicOperator)
                : base() { dyadic = (DyadicOperator)dyadicOperator; }

            public WhereTerms(DyadicOperator dyadicOperator)
                : base() { dyadic = dyadicOperator; }
            #endregion

            #region Public Add method
            public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values); }

            public void Add(string columnName, ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values); }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }

            public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (ComparisonOperator)op, false, values); }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) { Add(column, op, false, values); }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (ComparisonOperator)op, caseSensitive, values); }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                JCM__EXTRA_VIEW.WhereTerms orTerms = new JCM__EXTRA_VIEW.WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in columns)
                {
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                JCM__EXTRA_VIEW.WhereTerms orTerms = new JCM__EXTRA_VIEW.WhereTerms(DyadicOperator.Or);
                foreach(string column in columns)
                {
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                JCM__EXTRA_VIEW.WhereTerms orTerms = new JCM__EXTRA_VIEW.WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns col in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    orTerms.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(orTerms);
            }
            #endregion

            #region ToString and SQL Binders
            public override string ToString()
            {
                if(this.Count == 0 && innerTerms.Count == 0) return string.Empty;
                 return string.Format("WHERE (({0}))", CreateClause());
            }
            
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                foreach (WhereTerm term in this)
                {
                    terms.Add(term.ToString());
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    terms.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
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

                foreach(WhereTerms inner in innerTerms)
                {
                    if (inner.NeedsDateNow())
                    {
                        return true;
                    }
                }

                return false;
            }
            #endregion
        }
        /// <summary>
        /// This creates a column name constraint for OrderByTerms, allowing generic definitions of ORDER BY-clauses for strongly-typed collections.
        /// For example, myOrderByTerms.Add("Job", "ASC");
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            #region Public Constructors
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }

            #endregion
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            #region Public Constructors
            public OrderByTerms() : base() { Skip = 0; Take = int.MaxValue; TotalRowCount = 0; }
            public OrderByTerms(int skip, int take) : base() { Skip = skip; Take = take; }
            #endregion

            #region For Paging results (SQL-dependent)
            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }
            #endregion

            #region Public Add methods
            public void Add(string columnName) { Add(new JCM__EXTRA_VIEW.OrderByTerm(columnName, OrderByDirection.Ascending)); }

            public void Add(string columnName, string direction) { Add(new JCM__EXTRA_VIEW.OrderByTerm(columnName, direction)); }

            public void Add(SQLColumns column, string direction = "ASC") { Add(new JCM__EXTRA_VIEW.OrderByTerm(column, direction)); }

            public void Add(string columnName, OrderByDirection direction) { Add(new JCM__EXTRA_VIEW.OrderByTerm(columnName, direction)); }

            public void Add(SQLColumns column, OrderByDirection direction) { Add(new JCM__EXTRA_VIEW.OrderByTerm(column, direction)); } 
            #endregion

            public override string ToString()
            {
                if (Count == 0) return string.Empty;
                string result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));

                if (Skip != 0 || Take != int.MaxValue)
                {
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return result;
            }
        }

        public class SubTable : Table
        {
            #region Public Constructor
            public SubTable(string name) : base(name) { }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
            #endregion
        }
        #endregion
    }
    #endregion
}

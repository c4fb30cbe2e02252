using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
    /// <summary>Represents the JCM_MASTER__STANDARD_COST_CODE_Thin table to the Sage Data Model.</summary>
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class JCM_MASTER__STANDARD_COST_CODE_Thin : GuidRecord, IPOCOCommon
    {
        private string _Cost_Code;
        private string _Description;
        private string _Production_Unit_Desc;
        private string _Accumulate_As;
        private string _Cost_Unit_Description;
        private bool? _Group_Cost_Code;
        private string _Operator_Stamp;
        private DateTime? _Date_Stamp;
        private TimeSpan? _Time_Stamp;
        private string _Row_ID;
        private string _Row_Version;

        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin¦UnitTest", "MP > Mobile Projects" };

        /// <summary>Default constructor.</summary>
        public JCM_MASTER__STANDARD_COST_CODE_Thin()
        {
        }

        /// <summary>The names of all SQL columns, in reading order.</summary>
        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Cost_Code", "Description", "Production_Unit_Desc", "Accumulate_As", "Cost_Unit_Description", "Group_Cost_Code", "Operator_Stamp", "Date_Stamp", "Time_Stamp", "Row_ID", "Row_Version" };

        /// <summary>SQL column Cost_Code.</summary>
        [JsonIgnore]
        public string Cost_Code
        {
            get { return _Cost_Code; }
            set
            {
                if (value != null && value.Length > 17)
                {
                    throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Cost_Code.Length cannot be greater than 17.");
                }
                _Cost_Code = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Cost_Code.</summary>
        public string CostCode
        {
            get { return Cost_Code; }
            set { Cost_Code = value; }
        }

        /// <summary>SQL column Description.</summary>
        public string Description
        {
            get { return _Description; }
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Description.Length cannot be greater than 35.");
                }
                _Description = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>SQL column Production_Unit_Desc.</summary>
        public string Production_Unit_Desc
        {
            get { return _Production_Unit_Desc; }
            set
            {
                if (value != null && value.Length > 11)
                {
                    throw new ArgumentOutOfRangeException("Production_Unit_Desc", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Production_Unit_Desc.Length cannot be greater than 11.");
                }
                _Production_Unit_Desc = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>SQL column Accumulate_As.</summary>
        [JsonIgnore]
        public string Accumulate_As
        {
            get { return _Accumulate_As; }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Accumulate_As", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Accumulate_As.Length cannot be greater than 25.");
                }
                _Accumulate_As = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Accumulate_As.</summary>
        public string AccumulateAs
        {
            get { return Accumulate_As; }
            set { Accumulate_As = value; }
        }

        /// <summary>SQL column Cost_Unit_Description.</summary>
        [JsonIgnore]
        public string Cost_Unit_Description
        {
            get { return _Cost_Unit_Description; }
            set
            {
                if (value != null && value.Length > 11)
                {
                    throw new ArgumentOutOfRangeException("Cost_Unit_Description", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Cost_Unit_Description.Length cannot be greater than 11.");
                }
                _Cost_Unit_Description = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Cost_Unit_Description.</summary>
        public string CostUnitDescription
        {
            get { return Cost_Unit_Description; }
            set { Cost_Unit_Description = value; }
        }

        /// <summary>SQL column Group_Cost_Code.</summary>
        [JsonIgnore]
        public bool? Group_Cost_Code
        {
            get { return _Group_Cost_Code; }
            set
            {
                _Group_Cost_Code = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Group_Cost_Code.</summary>
        public bool? GroupCostCode
        {
            get { return Group_Cost_Code; }
            set { Group_Cost_Code = value; }
        }

        /// <summary>SQL column Operator_Stamp.</summary>
        [JsonIgnore]
        public string Operator_Stamp
        {
            get { return _Operator_Stamp; }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Operator_Stamp", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Operator_Stamp.Length cannot be greater than 25.");
                }
                _Operator_Stamp = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Operator_Stamp.</summary>
        public string OperatorStamp
        {
            get { return Operator_Stamp; }
            set { Operator_Stamp = value; }
        }

        /// <summary>SQL column Date_Stamp.</summary>
        [JsonIgnore]
        public DateTime? Date_Stamp
        {
            get { return _Date_Stamp; }
            set
            {
                _Date_Stamp = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Date_Stamp.</summary>
        public DateTime? DateStamp
        {
            get { return Date_Stamp; }
            set { Date_Stamp = value; }
        }

        /// <summary>SQL column Time_Stamp.</summary>
        [JsonIgnore]
        public TimeSpan? Time_Stamp
        {
            get { return _Time_Stamp; }
            set
            {
                _Time_Stamp = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Mobile name for Time_Stamp.</summary>
        public TimeSpan? TimeStamp
        {
            get { return Time_Stamp; }
            set { Time_Stamp = value; }
        }

        /// <summary>SQL column Row_ID.</summary>
        public string Row_ID
        {
            get { return _Row_ID; }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Row_ID.Length cannot be greater than 41.");
                }
                _Row_ID = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>SQL column Row_Version.</summary>
        public string Row_Version
        {
            get { return _Row_Version; }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_COST_CODE_Thin.Row_Version.Length cannot be greater than 25.");
                }
                _Row_Version = value;
                base._Modified = DateTime.UtcNow;
            }
        }

        /// <summary>Selects all rows into a keyed container.</summary>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦S]", (ProgressControl)null))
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

        /// <summary>Selects all rows into an ordered list.</summary>
        public static List<JCM_MASTER__STANDARD_COST_CODE_Thin> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<JCM_MASTER__STANDARD_COST_CODE_Thin> result = new List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦S]", (ProgressControl)null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>Selects a single row by its id, or null.</summary>
        public static JCM_MASTER__STANDARD_COST_CODE_Thin SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦_Id]", (ProgressControl)null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM_MASTER__STANDARD_COST_CODE_Thin item = new JCM_MASTER__STANDARD_COST_CODE_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>Selects rows by Cost_Code into a keyed container.</summary>
        public static PrimaryKeyContainer Select_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Cost_Code", Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦Cost_Code]", (ProgressControl)null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>Selects rows by Group_Cost_Code into a keyed container.</summary>
        public static PrimaryKeyContainer Select_By_Group_Cost_Code(Transaction transaction, bool? Group_Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Group_Cost_Code", Group_Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦Group_Cost_Code]", (ProgressControl)null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>Selects a single row by Row_ID, or null.</summary>
        public static JCM_MASTER__STANDARD_COST_CODE_Thin SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦Row_ID]", (ProgressControl)null))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM_MASTER__STANDARD_COST_CODE_Thin item = new JCM_MASTER__STANDARD_COST_CODE_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>Selects rows by Cost_Code into an ordered list.</summary>
        public static List<JCM_MASTER__STANDARD_COST_CODE_Thin> SelectList_By_Cost_Code(Transaction transaction, string Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            List<JCM_MASTER__STANDARD_COST_CODE_Thin> result = new List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Cost_Code", Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦Cost_Code]", (ProgressControl)null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>Selects rows by Group_Cost_Code into an ordered list.</summary>
        public static List<JCM_MASTER__STANDARD_COST_CODE_Thin> SelectList_By_Group_Cost_Code(Transaction transaction, bool? Group_Cost_Code, int skip = 0, int take = int.MaxValue)
        {
            List<JCM_MASTER__STANDARD_COST_CODE_Thin> result = new List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Group_Cost_Code", Group_Cost_Code);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦Group_Cost_Code]", (ProgressControl)null))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>Selects rows matching the criteria, in the given order, into a keyed container.</summary>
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
                bool paged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                string declarations = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countQuery = string.Empty;
                if (paged)
                {
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0};", whereTerms);
                }
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0} {1};\r\nEXEC [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarations, countQuery);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Reader reader = command.ExecuteQuery(sql, (ProgressControl)null))
                {
                    if (paged)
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

        /// <summary>Selects rows matching the criteria, in the given order, into an ordered list.</summary>
        public static List<JCM_MASTER__STANDARD_COST_CODE_Thin> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<JCM_MASTER__STANDARD_COST_CODE_Thin> result = new List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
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
                bool paged = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                string declarations = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declarations = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countQuery = string.Empty;
                if (paged)
                {
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0};", whereTerms);
                }
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0} {1};\r\nEXEC [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, declarations, countQuery);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Reader reader = command.ExecuteQuery(sql, (ProgressControl)null))
                {
                    if (paged)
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

        /// <summary>Selects rows matching the criteria into an enhanced list carrying the total row count.</summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }

        /// <summary>Searches the given columns for every word (or quoted phrase) of the criteria, combined with the optional where terms.</summary>
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex tokenizer = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            List<string> tokens = tokenizer.Matches(criteria)
                .Cast<Match>()
                .Where(match => match.Groups["match"].Success)
                .Select(match => match.Groups["match"].Value)
                .ToList();

            WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms columnTerms = new WhereTerms(DyadicOperator.And);
                foreach (string token in tokens.Where(token => !string.IsNullOrEmpty(token)))
                {
                    columnTerms.Add(column, ComparisonOperator.Contains, new object[] { token });
                }
                searchTerms.Add(columnTerms);
            }

            WhereTerms combined = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                combined.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && tokens.Any(token => !string.IsNullOrEmpty(token)))
            {
                combined.Add(searchTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, combined, orderBy);
        }

        /// <summary>Finds the id of the row with the given Row_ID.</summary>
        public static Guid Get_Id(Transaction transaction, string rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] WHERE [Row_ID] = @Row_ID;", (ProgressControl)null);
            }
        }

        /// <summary>Counts the rows matching the criteria.</summary>
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql, (ProgressControl)null);
            }
        }

        /// <summary>Indicates whether any row matches the criteria.</summary>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__STANDARD_COST_CODE_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql, (ProgressControl)null);
            }
        }

        /// <summary>The names of all SQL columns.</summary>
        public string[] SQLColumnNamesList
        {
            get { return SQLColumnNames; }
        }

        /// <summary>Maps a mobile property name to its SQL column name.</summary>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "CostCode")
            {
                return "Cost_Code";
            }
            if (mobilePropertyName == "AccumulateAs")
            {
                return "Accumulate_As";
            }
            if (mobilePropertyName == "CostUnitDescription")
            {
                return "Cost_Unit_Description";
            }
            if (mobilePropertyName == "GroupCostCode")
            {
                return "Group_Cost_Code";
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

        /// <summary>Indicates whether the property maps to an indexed SQL column.</summary>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string columnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            return columnName == "Row_ID" || columnName == "Cost_Code" || columnName == "Group_Cost_Code";
        }

        /// <summary>Reads one row into the item, starting at the given column index.</summary>
        public static void Read(Reader reader, JCM_MASTER__STANDARD_COST_CODE_Thin item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Cost_Code = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Production_Unit_Desc = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Accumulate_As = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Unit_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Group_Cost_Code = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Date_Stamp = reader.IsDBNull(columnIndex) ? (DateTime?)null : reader.GetDateTime(columnIndex);
            columnIndex++;
            item.Time_Stamp = reader.IsDBNull(columnIndex) ? (TimeSpan?)null : reader.GetTimespan(columnIndex);
            columnIndex++;
            item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        /// <summary>Reads one row into the item.</summary>
        public static void Read(Reader reader, JCM_MASTER__STANDARD_COST_CODE_Thin item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        /// <summary>Reads all rows into a keyed container.</summary>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM_MASTER__STANDARD_COST_CODE_Thin item = new JCM_MASTER__STANDARD_COST_CODE_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(new PrimaryKey(item._Id), item);
            }
            result._Dirty = false;
        }

        /// <summary>Reads all rows into an ordered list.</summary>
        public static void Read(Reader reader, List<JCM_MASTER__STANDARD_COST_CODE_Thin> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM_MASTER__STANDARD_COST_CODE_Thin item = new JCM_MASTER__STANDARD_COST_CODE_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Cost_Code:
                        result.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Group_Cost_Code:
                        result.Add(Convert.ToBoolean(value));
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

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Cost_Code:
                    case SQLColumns.Description:
                    case SQLColumns.Production_Unit_Desc:
                    case SQLColumns.Accumulate_As:
                    case SQLColumns.Cost_Unit_Description:
                    case SQLColumns.Operator_Stamp:
                    case SQLColumns.Row_ID:
                    case SQLColumns.Row_Version:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Group_Cost_Code:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Date_Stamp:
                        result.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Time_Stamp:
                        result.Add(TimeSpan.Parse(value.ToString()));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }

        /// <summary>Primary key container for JCM_MASTER__STANDARD_COST_CODE_Thin items.</summary>
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            /// <summary>Copy constructor.</summary>
            public PrimaryKey(JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey other) : base(other)
            {
            }
        
            /// <summary>Derives the key from an individual item.</summary>
            public PrimaryKey(JCM_MASTER__STANDARD_COST_CODE_Thin item) : base(item)
            {
            }
        
            /// <summary>Initializes the key with values.</summary>
            public PrimaryKey(System.Guid id) : base(id)
            {
            }
        
            /// <summary>Initializes by a single primary key values.</summary>
            public static implicit operator JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            }
        
            /// <summary>Casts the key into its single values.</summary>
            public static implicit operator System.Guid(JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey key)
            {
                return key.Id;
            }
        
            /// <summary>Casts the item into its primary key.</summary>
            public static implicit operator JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return new PrimaryKey(item._Id);
            }
        }
        
        /// <summary>Container for JCM_MASTER__STANDARD_COST_CODE_Thin results.</summary>
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey, JCM_MASTER__STANDARD_COST_CODE_Thin>
        {
            private bool _dirty = false;
            private System.Collections.Generic.List<JCM_MASTER__STANDARD_COST_CODE_Thin> _deleted = new System.Collections.Generic.List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
        
            /// <summary>Default constructor.</summary>
            public PrimaryKeyContainer()
            {
            }
        
            /// <summary>Converts to a normal list.</summary>
            public System.Collections.Generic.List<JCM_MASTER__STANDARD_COST_CODE_Thin> ToList()
            {
                return this.Values.ToList();
            }
        
            /// <summary>Used when paging, after query execution, contains that total number of rows available without paging.</summary>
            public System.Nullable<int> TotalCount { get; set; }

            /// <summary>Indicates whether this container or any items contained in the container are dirty.</summary>
            public bool _Dirty
            {
                get
                {
                    foreach (JCM_MASTER__STANDARD_COST_CODE_Thin item in this.Values)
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
        
            /// <summary>Enrolls all the contained items used primarily when saving items.</summary>
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (JCM_MASTER__STANDARD_COST_CODE_Thin item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
        
            /// <summary>Add an item.</summary>
            public void Add(JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey key, JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                base.Add(key, item);
                _dirty = true;
            }
        
            /// <summary>Add an item.</summary>
            public void Add(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey(item), item);
                _dirty = true;
            }
        
            /// <summary>Clear all the items.</summary>
            public new void Clear()
            {
                _deleted.AddRange(this.Values);
            
                _dirty = true;
                base.Clear();
            }
        
            /// <summary>Remove an item.</summary>
            public new bool Remove(JCM_MASTER__STANDARD_COST_CODE_Thin.PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
            
                _dirty = true;
                return base.Remove(key);
            }
        }
        
        /// <summary>Container for query results and their total count, in the same spirit as .NET's List.</summary>
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            /// <summary>Default constructor.</summary>
            public EnhancedList()
            {
            }
        
            /// <summary>Constructor that allocates a capacity.</summary>
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
        
            /// <summary>Wrap an existing list.</summary>
            public EnhancedList(List<JCM_MASTER__STANDARD_COST_CODE_Thin> other)
            {
                this.list = other;
            }
        
            /// <summary>Add an item.</summary>
            public void Add(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                list.Add(item);
            }
        
            /// <summary>Add a range of items.</summary>
            public void AddRange(IEnumerable<JCM_MASTER__STANDARD_COST_CODE_Thin> items)
            {
                list.AddRange(items);
            }
        
            /// <summary>Binary Search.</summary>
            public int BinarySearch(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return list.BinarySearch(item);
            }
        
            /// <summary>Binary Search.</summary>
            public int BinarySearch(JCM_MASTER__STANDARD_COST_CODE_Thin item, IComparer<JCM_MASTER__STANDARD_COST_CODE_Thin> comparer)
            {
                return list.BinarySearch(item, comparer);
            }
        
            /// <summary>Binary Search.</summary>
            public int BinarySearch(int index, int count, JCM_MASTER__STANDARD_COST_CODE_Thin item, IComparer<JCM_MASTER__STANDARD_COST_CODE_Thin> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }
        
            /// <summary>Allocate memeory to this capacity.</summary>
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
        
            /// <summary>Clears this container.</summary>
            public void Clear()
            {
                list.Clear();
            }
        
            /// <summary>Indicates whether an item exists.</summary>
            public bool Contains(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return list.Contains(item);
            }
        
            /// <summary>Copies the items in this list to an array.</summary>
            public void CopyTo(JCM_MASTER__STANDARD_COST_CODE_Thin[] array)
            {
                list.CopyTo(array);
            }
        
            /// <summary>Copies the items in this list to an array.</summary>
            public void CopyTo(JCM_MASTER__STANDARD_COST_CODE_Thin[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }
        
            /// <summary>Copies the items in this list to an array.</summary>
            public void CopyTo(int index, JCM_MASTER__STANDARD_COST_CODE_Thin[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }
        
            /// <summary>The number of items in the container.</summary>
            public int Count { get { return list.Count; } }
        
            /// <summary>Indicates whether an item exists.</summary>
            public bool Exists(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.Exists(match);
            }
        
            /// <summary>Finds the FIRST item machtching the predicate.</summary>
            public JCM_MASTER__STANDARD_COST_CODE_Thin Find(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.Find(match);
            }
        
            /// <summary>Finds ALL items machtching the predicate.</summary>
            public List<JCM_MASTER__STANDARD_COST_CODE_Thin> FindAll(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindAll(match);
            }
        
            /// <summary>Finds the FIRST item machtching the predicate index.</summary>
            public int FindIndex(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindIndex(match);
            }
        
            /// <summary>Finds the FIRST item machtching the predicate index.</summary>
            public int FindIndex(int startIndex, Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindIndex(startIndex, match);
            }
        
            /// <summary>Finds the FIRST item machtching the predicate index.</summary>
            public int FindIndex(int startIndex, int count, Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
        
            /// <summary>Finds the LAST item machtching the predicate.</summary>
            public JCM_MASTER__STANDARD_COST_CODE_Thin FindLast(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindLast(match);
            }
        
            /// <summary>Finds the LAST item machtching the predicate index.</summary>
            public int FindLastIndex(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindLastIndex(match);
            }
        
            /// <summary>Finds the LAST item machtching the predicate index.</summary>
            public int FindLastIndex(int startIndex, Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
        
            /// <summary>Finds the LAST item machtching the predicate index.</summary>
            public int FindLastIndex(int startIndex, int count, Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }
        
            /// <summary>ForEach iterator.</summary>
            public void ForEach(Action<JCM_MASTER__STANDARD_COST_CODE_Thin> action)
            {
                list.ForEach(action);
            }
        
            /// <summary>Returns the list enumerator.</summary>
            public List<JCM_MASTER__STANDARD_COST_CODE_Thin>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
        
            /// <summary>Return a range of items.</summary>
            public List<JCM_MASTER__STANDARD_COST_CODE_Thin> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }
        
            /// <summary>Returns the index of an item.</summary>
            public int IndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return list.IndexOf(item);
            }
        
            /// <summary>Returns the index of an item.</summary>
            public int IndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item, int index)
            {
                return list.IndexOf(item, index);
            }
        
            /// <summary>Returns the index of an item.</summary>
            public int IndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }
        
            /// <summary>Insert an item into the list.</summary>
            public void Insert(int index, JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                list.Insert(index, item);
            }
        
            /// <summary>Insert a range of items into the list.</summary>
            public void InsertRange(int index, IEnumerable<JCM_MASTER__STANDARD_COST_CODE_Thin> collection)
            {
                list.InsertRange(index, collection);
            }
        
            /// <summary>Finds the last index of an item.</summary>
            public int LastIndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return list.LastIndexOf(item);
            }
        
            /// <summary>Finds the last index of an item.</summary>
            public int LastIndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item, int index)
            {
                return list.LastIndexOf(item, index);
            }
        
            /// <summary>Finds the last index of an item.</summary>
            public int LastIndexOf(JCM_MASTER__STANDARD_COST_CODE_Thin item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }
        
            /// <summary>Remove an item.</summary>
            public bool Remove(JCM_MASTER__STANDARD_COST_CODE_Thin item)
            {
                return list.Remove(item);
            }
        
            /// <summary>Remove all items matching the predicate.</summary>
            public int RemoveAll(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.RemoveAll(match);
            }
        
            /// <summary>Remove an item at the index.</summary>
            public void RemoveAt(int index)
            {
                list.RemoveAt(index);
            }
        
            /// <summary>Remove a range of items.</summary>
            public void RemoveRange(int index, int count)
            {
                list.RemoveRange(index, count);
            }
        
            /// <summary>Reverse the list.</summary>
            public void Reverse()
            {
                list.Reverse();
            }
        
            /// <summary>Reverse the list.</summary>
            public void Reverse(int index, int count)
            {
                list.Reverse(index, count);
            }
        
            /// <summary>Sort the list.</summary>
            public void Sort()
            {
                list.Sort();
            }
        
            /// <summary>Sort the list.</summary>
            public void Sort(Comparison<JCM_MASTER__STANDARD_COST_CODE_Thin> comparison)
            {
                list.Sort(comparison);
            }
        
            /// <summary>Sort the list.</summary>
            public void Sort(IComparer<JCM_MASTER__STANDARD_COST_CODE_Thin> comparer)
            {
                list.Sort(comparer);
            }
        
            /// <summary>Sort the list.</summary>
            public void Sort(int index, int count, IComparer<JCM_MASTER__STANDARD_COST_CODE_Thin> comparer)
            {
                list.Sort(index, count, comparer);
            }
        
            /// <summary>Convert the list into an array.</summary>
            public JCM_MASTER__STANDARD_COST_CODE_Thin[] ToArray()
            {
                return list.ToArray();
            }
        
            /// <summary>Trim the excess.</summary>
            public void TrimExcess()
            {
                list.TrimExcess();
            }
        
            /// <summary>Indicates whether all items match the predicate.</summary>
            public bool TrueForAll(Predicate<JCM_MASTER__STANDARD_COST_CODE_Thin> match)
            {
                return list.TrueForAll(match);
            }
    
            /// <summary>Implicit cast into normal list.</summary>
            public static implicit operator List<JCM_MASTER__STANDARD_COST_CODE_Thin>(EnhancedList eList)
            {
                return eList.list;
            }
        
            /// <summary>The base list container.</summary>
            public readonly List<JCM_MASTER__STANDARD_COST_CODE_Thin> list = new List<JCM_MASTER__STANDARD_COST_CODE_Thin>();
        
            /// <summary>Used when paging, after query execution, contains that total number of rows available without paging.</summary>
            public long TotalRowCount { get; set; }
        }
        

        /// <summary>SQL Column definition information.</summary>
        public class ColumnInformation
        {
            /// <summary>Finds a column by name.</summary>
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            
            /// <summary>Finds a column from the SQLColumns enumeration.</summary>
            public static Column GetFromEnum(JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns column)
            {
                switch (column)
                {
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns._Id:
                        return _Id;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns._RowVersion:
                        return _RowVersion;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Cost_Code:
                        return Cost_Code;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Description:
                        return Description;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Production_Unit_Desc:
                        return Production_Unit_Desc;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Accumulate_As:
                        return Accumulate_As;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Cost_Unit_Description:
                        return Cost_Unit_Description;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Group_Cost_Code:
                        return Group_Cost_Code;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Operator_Stamp:
                        return Operator_Stamp;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Date_Stamp:
                        return Date_Stamp;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Time_Stamp:
                        return Time_Stamp;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Row_ID:
                        return Row_ID;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.SQLColumns.Row_Version:
                        return Row_Version;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            /// <summary>Finds a column from the IndexedSQLColumns enumeration.</summary>
            public static Column GetFromIndexedEnum(JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns column)
            {
                switch (column)
                {
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns._Id:
                        return _Id;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns.Cost_Code:
                        return Cost_Code;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns.Group_Cost_Code:
                        return Group_Cost_Code;
                    case JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        
            /// <summary>Column definition for _Id.</summary>
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            /// <summary>Column definition for _RowVersion.</summary>
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            /// <summary>Column definition for Cost_Code.</summary>
            public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
            /// <summary>Column definition for Description.</summary>
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 35);
            /// <summary>Column definition for Production_Unit_Desc.</summary>
            public static readonly Column Production_Unit_Desc = new Column("Production_Unit_Desc", Datatype.NVarchar, true, 0, 11);
            /// <summary>Column definition for Accumulate_As.</summary>
            public static readonly Column Accumulate_As = new Column("Accumulate_As", Datatype.NVarchar, true, 0, 25);
            /// <summary>Column definition for Cost_Unit_Description.</summary>
            public static readonly Column Cost_Unit_Description = new Column("Cost_Unit_Description", Datatype.NVarchar, true, 0, 11);
            /// <summary>Column definition for Group_Cost_Code.</summary>
            public static readonly Column Group_Cost_Code = new Column("Group_Cost_Code", Datatype.Bit, true);
            /// <summary>Column definition for Operator_Stamp.</summary>
            public static readonly Column Operator_Stamp = new Column("Operator_Stamp", Datatype.NVarchar, true, 0, 25);
            /// <summary>Column definition for Date_Stamp.</summary>
            public static readonly Column Date_Stamp = new Column("Date_Stamp", Datatype.DateTime2, true);
            /// <summary>Column definition for Time_Stamp.</summary>
            public static readonly Column Time_Stamp = new Column("Time_Stamp", Datatype.Time, true);
            /// <summary>Column definition for Row_ID.</summary>
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            /// <summary>Column definition for Row_Version.</summary>
            public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
        }
        
        /// <summary>Where clause term.</summary>
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            /// <summary>Initialize a where clause with a dynamic set of values for the comparison operator.</summary>
            public WhereTerm(string column, string op, params object[] values) : 
                base(Enum.Parse(typeof(JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns), column), values))
            {
            }
            
            /// <summary>Initialize a where clause with a predefined comparison operator.</summary>
            public WhereTerm(string column, ComparisonOperator op, params object[] values) : 
                base(Enum.Parse(typeof(JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns), column).ToString(), op, CastColumn((JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns)Enum.Parse(typeof(JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns), column), values))
            {
            }

            /// <summary>Initialize a where clause with a predefined comparison operator.</summary>
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : 
                base(column.ToString(), op, CastColumn(column, values))
            {
            }
            
            /// <summary>Initialize a where clause with a predefined comparison operator.</summary>
            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : 
                base(column, op, values)
            {
            }
        }
        
        /// <summary>Container for where clause criteria.</summary>
        public class WhereTerms : System.Collections.Generic.List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
        
            /// <summary>Default constructor, uses the AND dyadic operator.</summary>
            public WhereTerms()
            {
            }
        
            /// <summary>Constructor that supports OR criteria, use Stringables.DyadicOperator.As(...).</summary>
            public WhereTerms(string dyadicOperator)
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }
        
            /// <summary>Constructor that supports OR criteria, use DyadicOperator.Or.</summary>
            public WhereTerms(DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public new void Add(string columnName, string op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public new void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            
            /// <summary>Adds a term to WhereTerms object.</summary>
            public new void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public new void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, false, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, false, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, caseSensitive, values);
            }
        
            /// <summary>Adds a term to WhereTerms object.</summary>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            
            /// <summary>Adds a wher term with parentheses around it, so that it may be OR'd with other terms.</summary>
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }
            
            /// <summary>Adds a OR term that searches the columns for a single match of the criteria.</summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(or);
            }
            
            /// <summary>Adds a OR term that searches the columns for a single match of the criteria.</summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(or);
            }
            
            /// <summary>Adds a OR term that searches all columns for a single match of the criteria.</summary>
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(or);
            }
            
            /// <summary>Converts the WhereTerms into a SQL text where clause. Returns empty string if no items are in the WhereTerms container.</summary>
            public override string ToString()
            {
                if (this.Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
            
                return string.Format("WHERE (({0}))", CreateClause());
            }
            
            /// <summary>Creates just the clause part of the statement without the preceeding WHERE text.</summary>
            public string CreateClause()
            {
                List<string> statements = new List<string>();
                foreach (WhereTerm term in this)
                {
                    statements.Add(term.ToString());
                }
            
                foreach (WhereTerms term in innerTerms)
                {
                    statements.Add(term.CreateClause());
                }
            
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), statements));
            }
            
            /// <summary>Bind all the parameters to a Command.</summary>
            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
            
                foreach (WhereTerms terms in innerTerms)
                {
                    terms.BindParameters(command);
                }
            }
            
            /// <summary>Checks to see whether the where terms requires the Now declarations.</summary>
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
            
                foreach (WhereTerms terms in innerTerms)
                {
                    if (terms.NeedsDateNow())
                    {
                        return true;
                    }
                }
                
                return false;
            }
        }
        
        /// <summary>Order by term.</summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            /// <summary>Allocate an ORDER BY with a string direction.</summary>
            public OrderByTerm(string columnName, string direction) : 
                base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
            }
            
            /// <summary>Allocate an ORDER BY with an enumerated direction.</summary>
            public OrderByTerm(SQLColumns column, string direction) : 
                base(column.ToString(), direction)
            {
            }
            
            /// <summary>Allocate an ORDER BY with an enumerated direction.</summary>
            public OrderByTerm(string columnName, OrderByDirection direction) : 
                base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
            }
            
            /// <summary>Allocate an ORDER BY with an enumerated direction.</summary>
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : 
                base(column.ToString(), direction)
            {
            }
        }
        
        /// <summary>Container of ORDER By terms.</summary>
        public class OrderByTerms : List<OrderByTerm>
        {
            /// <summary>Default constructor.</summary>
            public OrderByTerms()
            {
                Skip = 0;
                Take = Int32.MaxValue;
                TotalRowCount = 0;
            }
        
            /// <summary>Constructor that set the skip and take values (for pagination).</summary>
            public OrderByTerms(int skip, int take)
            {
                Skip = skip;
                Take = take;
            }
        
            /// <summary>The number of preceeding records skipped.</summary>
            public int Skip { get; set; }
        
            /// <summary>The total number of records returned.</summary>
            public int Take { get; protected set; }
        
            /// <summary>The total number of rows available before paging.</summary>
            public long TotalRowCount { get; set; }
        
            /// <summary>Adds an order by term for a given column name, using ASC direction.</summary>
            public new void Add(string columnName)
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.OrderByTerm(columnName, OrderByDirection.Ascending));
            }
        
            /// <summary>Adds en order by term for a given column name, using a string direction.</summary>
            public new void Add(string columnName, string direction)
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.OrderByTerm(columnName, direction));
            }
        
            /// <summary>Adds the order by term using the SQLColumns enumerated set and a string direction.</summary>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.OrderByTerm(column, direction));
            }
        
            /// <summary>Adds en order by term for a given column name, using an enumerated direction.</summary>
            public new void Add(string columnName, OrderByDirection direction)
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.OrderByTerm(columnName, direction));
            }
        
            /// <summary>Adds the order by term using the SQLColumns enumerated set and an enumerated direction.</summary>
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                base.Add(new JCM_MASTER__STANDARD_COST_CODE_Thin.OrderByTerm(column, direction));
            }
        
            /// <summary>Converts the terms into an 'ORDER BY' statement with the Skip and Take being added via the OFFSET and FETCH clauses.</summary>
            public override string ToString()
            {
                if (this.Count == 0)
                {
                    return string.Empty;
                }
        
                string txt = string.Format("ORDER BY {0}", string.Join(", ", (IEnumerable<OrderByTerm>)ToArray()));
        
                if (Skip != 0 || Take != Int32.MaxValue)
                {
                    txt += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return txt;                
            }
        }
        
        /// <summary>Joinable sub-table definition.</summary>
        public class SubTable : Sage.SQL.Table
        {
            /// <summary>SubTable constructor.</summary>
            public SubTable(string name) : 
                base(name)
            {
            }
            
            /// <summary>Allows a string to be assumed for a subtable.</summary>
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        /// <summary>The indexed SQL columns.</summary>
        public enum IndexedSQLColumns : int
        {
            _Id = 0,
            Cost_Code = 1,
            Group_Cost_Code = 2,
            Row_ID = 3,
        }

        /// <summary>All SQL columns.</summary>
        public enum SQLColumns : int
        {
            _Id = 0,
            _RowVersion = 1,
            Cost_Code = 2,
            Description = 3,
            Production_Unit_Desc = 4,
            Accumulate_As = 5,
            Cost_Unit_Description = 6,
            Group_Cost_Code = 7,
            Operator_Stamp = 8,
            Date_Stamp = 9,
            Time_Stamp = 10,
            Row_ID = 11,
            Row_Version = 12,
        }
    }
}

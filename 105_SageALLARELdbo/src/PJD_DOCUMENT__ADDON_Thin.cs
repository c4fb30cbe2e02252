using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class PJD_DOCUMENT__ADDON_Thin
        : GuidRecord,
        IPOCOCommon
    {
        private decimal? _Change_Request_Index; public decimal? ChangeRequestIndex { get { return Change_Request_Index; } set { Change_Request_Index = value; } } [Newtonsoft.Json.JsonIgnore] public decimal? Change_Request_Index { get { return _Change_Request_Index; } set { _Change_Request_Index = value; this._Modified = DateTime.UtcNow; } }
        private decimal? _Addon_Index; public decimal? AddonIndex { get { return Addon_Index; } set { Addon_Index = value; } } [Newtonsoft.Json.JsonIgnore] public decimal? Addon_Index { get { return _Addon_Index; } set { _Addon_Index = value; this._Modified = DateTime.UtcNow; } }
        private string _Type; public string Type { get { return _Type; } set { if ((value != null) && (value.Length > 25)) { throw new ArgumentOutOfRangeException("Type", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Type.Length cannot be greater than 25."); } _Type = value; this._Modified = DateTime.UtcNow; } }
        private string _Description; public string Description { get { return _Description; } set { if ((value != null) && (value.Length > 105)) { throw new ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Description.Length cannot be greater than 105."); } _Description = value; this._Modified = DateTime.UtcNow; } }
        private decimal? _Price; public decimal? Price { get { return _Price; } set { _Price = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Cumulate; public bool? Cumulate { get { return _Cumulate; } set { _Cumulate = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Exclude_From_Contract; public bool? ExcludeFromContract { get { return Exclude_From_Contract; } set { Exclude_From_Contract = value; } } [Newtonsoft.Json.JsonIgnore] public bool? Exclude_From_Contract { get { return _Exclude_From_Contract; } set { _Exclude_From_Contract = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Labor; public bool? Labor { get { return _Labor; } set { _Labor = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Material; public bool? Material { get { return _Material; } set { _Material = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Equipment; public bool? Equipment { get { return _Equipment; } set { _Equipment = value; this._Modified = DateTime.UtcNow; } }
        private decimal? _Sequence; public decimal? Sequence { get { return _Sequence; } set { _Sequence = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Subcontract; public bool? Subcontract { get { return _Subcontract; } set { _Subcontract = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Other; public bool? Other { get { return _Other; } set { _Other = value; this._Modified = DateTime.UtcNow; } }
        private bool? _Overhead; public bool? Overhead { get { return _Overhead; } set { _Overhead = value; this._Modified = DateTime.UtcNow; } }
        private string _Cost_Code; public string CostCode { get { return Cost_Code; } set { Cost_Code = value; } } [Newtonsoft.Json.JsonIgnore] public string Cost_Code { get { return _Cost_Code; } set { if ((value != null) && (value.Length > 17)) { throw new ArgumentOutOfRangeException("Cost_Code", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Cost_Code.Length cannot be greater than 17."); } _Cost_Code = value; this._Modified = DateTime.UtcNow; } }
        private string _Category; public string Category { get { return _Category; } set { if ((value != null) && (value.Length > 8)) { throw new ArgumentOutOfRangeException("Category", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Category.Length cannot be greater than 8."); } _Category = value; this._Modified = DateTime.UtcNow; } }
        private decimal? _Cost_Percent; public decimal? CostPercent { get { return Cost_Percent; } set { Cost_Percent = value; } } [Newtonsoft.Json.JsonIgnore] public decimal? Cost_Percent { get { return _Cost_Percent; } set { _Cost_Percent = value; this._Modified = DateTime.UtcNow; } }
        private decimal? _Cost; public decimal? Cost { get { return _Cost; } set { _Cost = value; this._Modified = DateTime.UtcNow; } }
        private string _Row_ID; public string Row_ID { get { return _Row_ID; } set { if ((value != null) && (value.Length > 41)) { throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Row_ID.Length cannot be greater than 41."); } _Row_ID = value; this._Modified = DateTime.UtcNow; } }
        private string _Row_Version; public string Row_Version { get { return _Row_Version; } set { if ((value != null) && (value.Length > 25)) { throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin.Row_Version.Length cannot be greater than 25."); } _Row_Version = value; this._Modified = DateTime.UtcNow; } }
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

        public static PrimaryKeyContainer Select(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦S]"))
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

        public static List<PJD_DOCUMENT__ADDON_Thin> SelectList(Transaction transaction, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            List<PJD_DOCUMENT__ADDON_Thin> result = new List<PJD_DOCUMENT__ADDON_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static PJD_DOCUMENT__ADDON_Thin SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        PJD_DOCUMENT__ADDON_Thin item = new PJD_DOCUMENT__ADDON_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }

            return null;
        }

        public static PrimaryKeyContainer Select_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Index", Change_Request_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦Change_Request_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }

        public static PrimaryKeyContainer Select_By_Sequence(Transaction transaction, decimal? Sequence, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Sequence", Sequence);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦Sequence]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }

        public static PJD_DOCUMENT__ADDON_Thin SelectOne_By_Row_ID(Transaction transaction, string Row_ID)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        PJD_DOCUMENT__ADDON_Thin item = new PJD_DOCUMENT__ADDON_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }

            return null;
        }

        public static List<PJD_DOCUMENT__ADDON_Thin> SelectList_By_Change_Request_Index(Transaction transaction, decimal? Change_Request_Index, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            List<PJD_DOCUMENT__ADDON_Thin> result = new List<PJD_DOCUMENT__ADDON_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Change_Request_Index", Change_Request_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦Change_Request_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }

        public static List<PJD_DOCUMENT__ADDON_Thin> SelectList_By_Sequence(Transaction transaction, decimal? Sequence, Int32 skip = 0, Int32 take = Int32.MaxValue)
        {
            List<PJD_DOCUMENT__ADDON_Thin> result = new List<PJD_DOCUMENT__ADDON_Thin>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Sequence", Sequence);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦Sequence]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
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
                    orderBy = new OrderByTerms(0, Int32.MaxValue);
                    orderBy.Add("_Id");
                }

                var doPaging = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                // The commands created here will not actually run against the database
                // until the query is executed.
                // It means that we must keep the where terms parameters bound
                // until we are actually done using the parameters.
                whereTerms.BindParameters( command );

                string dateNowCommands = String.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowCommands = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var countCommand = String.Empty;
                if (doPaging)
                {
                    countCommand = String.Format( "SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0};", whereTerms);
                }

                var sqlStatement = String.Format( @"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__ADDON_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, dateNowCommands, countCommand);
                sqlStatement = transaction.Connection.Database.AdjustCollation(sqlStatement);

                // Now we continue on to retrieve the data.
                using (Reader reader = command.ExecuteQuery(sqlStatement))
                {
                    // if we are paging, then we need to skip over a result set so we can pass the
                    // total row count back through the paging parameter.
                    if (doPaging)
                    {
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                orderBy.TotalRowCount = reader.GetInt64( 0 );
                            }
                        }

                        if (reader.NextResult() == false || reader.HasRows == false)
                        {
                            return result;
                        }

                        Read( reader, result );
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read( reader, result );
                        }

                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;
        }

        public static List<PJD_DOCUMENT__ADDON_Thin> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<PJD_DOCUMENT__ADDON_Thin> result = new List<PJD_DOCUMENT__ADDON_Thin>();
            using (Command command = transaction.CreateCommand())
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

                var doPaging = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                // The commands created here will not actually run against the database
                // until the query is executed.
                // It means that we must keep the where terms parameters bound
                // until we are actually done using the parameters.
                whereTerms.BindParameters( command );

                string dateNowCommands = String.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNowCommands = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var countCommand = String.Empty;
                if (doPaging)
                {
                    countCommand = String.Format( "SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0};", whereTerms);
                }

                var sqlStatement = String.Format( @"{2}
{3}
DECLARE @_Ids [dbo].[PJD_DOCUMENT__ADDON_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0} {1};
EXEC [dbo].[PJD_DOCUMENT__ADDON_Thin¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, dateNowCommands, countCommand);
                sqlStatement = transaction.Connection.Database.AdjustCollation(sqlStatement);

                // Now we continue on to retrieve the data.
                using (Reader reader = command.ExecuteQuery(sqlStatement))
                {
                    // if we are paging, then we need to skip over a result set so we can pass the
                    // total row count back through the paging parameter.
                    if (doPaging)
                    {
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                orderBy.TotalRowCount = reader.GetInt64( 0 );
                            }
                        }

                        if (reader.NextResult() == false || reader.HasRows == false)
                        {
                            return result;
                        }

                        Read( reader, result );
                    }
                    else
                    {
                        if (reader.HasRows)
                        {
                            Read( reader, result );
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
                orderBy.Add( SQLColumns._Id, OrderByDirection.Ascending );
            }

            var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            var result = new EnhancedList( list );
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex( @"(?<match>[^\s""]+)|""(?<match>[^""]*)""" );
            System.Collections.Generic.List<string> searchTerms = (from System.Text.RegularExpressions.Match m in expression.Matches( criteria ) where m.Groups[ "match" ].Success select m.Groups[ "match" ].Value).ToList();

            var statement = new WhereTerms( DyadicOperator.Or );
            foreach (var column in searchColumns)
            {
                var inner = new WhereTerms( DyadicOperator.And );
                foreach (var term in searchTerms.Where( x => string.IsNullOrEmpty( x ) == false ))
                {
                    inner.Add( column, ComparisonOperator.Contains, term );
                }

                statement.Add( inner );
            }

            // Finally add any whereTerms that may have come in as parameter.

            WhereTerms mainStatement = new WhereTerms( DyadicOperator.And );
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                mainStatement.Add( whereTerms );
            }

            if (searchColumns.Count > 0 && searchTerms.Any( x => string.IsNullOrEmpty( x ) == false ))
            {
                mainStatement.Add( statement );
            }
            return SelectEnhancedList_WithCriteriaOrderBy( transaction, mainStatement, orderBy );
        }

        public static Guid Get_Id(Transaction transaction, String rowId)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] WHERE [Row_ID] = @Row_ID;");
            }
        }

        public static Int64 SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters( command );

                string sqlStatement = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sqlStatement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlStatement;
                }
                sqlStatement = transaction.Connection.Database.AdjustCollation(sqlStatement);
                return (Int64)command.ExecuteScalar(sqlStatement);
            }
        }

        public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters( command );

                string sqlStatement = string.Format("IF (EXISTS(SELECT * FROM [dbo].[PJD_DOCUMENT__ADDON_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sqlStatement = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sqlStatement;
                }
                sqlStatement = transaction.Connection.Database.AdjustCollation(sqlStatement);
                return (Boolean) command.ExecuteScalar(sqlStatement);
            }
        }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch(mobilePropertyName)
            {
                case "ChangeRequestIndex":
                    return "Change_Request_Index";
                case "AddonIndex":
                    return "Addon_Index";
                case "ExcludeFromContract":
                    return "Exclude_From_Contract";
                case "CostCode":
                    return "Cost_Code";
                case "CostPercent":
                    return "Cost_Percent";
                default:
                    return mobilePropertyName;
            }
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var SQLFieldName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (SQLFieldName)
            {
                case "Row_ID": return true;
                case "Change_Request_Index": return true;
                case "Sequence": return true;
                default: return false;
            }
        }

        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.ALLAREL.dbo.PJD_DOCUMENT__ADDON_Thin¦UnitTest", "MP > Mobile Projects", "MP > Change Requests" };

        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Change_Request_Index,
            Addon_Index,
            Type,
            Description,
            Price,
            Cumulate,
            Exclude_From_Contract,
            Labor,
            Material,
            Equipment,
            Sequence,
            Subcontract,
            Other,
            Overhead,
            Cost_Code,
            Category,
            Cost_Percent,
            Cost,
            Row_ID,
            Row_Version
        }

        public static string[] SQLColumnNames { get; } = new string[]
        {
            "_Id",
            "_RowVersion",
            "Change_Request_Index",
            "Addon_Index",
            "Type",
            "Description",
            "Price",
            "Cumulate",
            "Exclude_From_Contract",
            "Labor",
            "Material",
            "Equipment",
            "Sequence",
            "Subcontract",
            "Other",
            "Overhead",
            "Cost_Code",
            "Category",
            "Cost_Percent",
            "Cost",
            "Row_ID",
            "Row_Version"
        };

        public class PrimaryKey
            : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PJD_DOCUMENT__ADDON_Thin.PrimaryKey other)
                : base(other)
            {
            }

            public PrimaryKey(PJD_DOCUMENT__ADDON_Thin item)
                : base(item)
            {
            }

            public PrimaryKey(Guid id)
                : base(id)
            {
            }

            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }

            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator PrimaryKey(PJD_DOCUMENT__ADDON_Thin item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        public class PrimaryKeyContainer
            : SortedDictionary<PrimaryKey, PJD_DOCUMENT__ADDON_Thin>
        {
            private bool _dirty;
            private List<PJD_DOCUMENT__ADDON_Thin> _deleted = new List<PJD_DOCUMENT__ADDON_Thin>();
            private int? totalCount = null;

            public PrimaryKeyContainer()
            {
            }

            public List<PJD_DOCUMENT__ADDON_Thin> ToList()
            {
                return Values.ToList<PJD_DOCUMENT__ADDON_Thin>();
            }

            public int? TotalCount
            {
                get { return this.totalCount; }
                set { this.totalCount = value; }
            }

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
                set { _dirty = value; }
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(PJD_DOCUMENT__ADDON_Thin.PrimaryKey key, PJD_DOCUMENT__ADDON_Thin item)
            {
                base.Add(key, item);
                this._dirty = true;
            }

            public void Add(PJD_DOCUMENT__ADDON_Thin item)
            {
                base.Add(new PJD_DOCUMENT__ADDON_Thin.PrimaryKey(item), item);
                this._dirty = true;
            }

            public new void Clear()
            {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }

            public new bool Remove(PJD_DOCUMENT__ADDON_Thin.PrimaryKey key)
            {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(base[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }

        [System.Diagnostics.DebuggerDisplay( "Count = {Count}, TotalRowCount = {TotalRowCount}" )]
        public class EnhancedList
        {

            /// <summary>
            /// What is returned is all of the records that took in the specified search criteria up to the number of
            /// rows to retrieve at a time. However, there may be many more records that meet the search foundation.
            /// If you wanted to iterate through all known records, you can do so by re-calling this search method and setting
            /// the OrderByTerms.Skip parameter to start at successive blocks of records.
            ///
            /// You can also retrieve the total count of records that met the given search criteria by accessing the TotalRowCount
            /// member.
            /// </summary>
            public long TotalRowCount { get; set; }


            public readonly List<PJD_DOCUMENT__ADDON_Thin> list = new List<PJD_DOCUMENT__ADDON_Thin>();

            public EnhancedList() { }

            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            public EnhancedList(List<PJD_DOCUMENT__ADDON_Thin> other)
            {
                list = other;
            }

            public void Add(PJD_DOCUMENT__ADDON_Thin item){    list.Add(item); }
            public void AddRange(IEnumerable<PJD_DOCUMENT__ADDON_Thin> items){    list.AddRange(items); }
            public int BinarySearch(PJD_DOCUMENT__ADDON_Thin item){    return list.BinarySearch(item); }
            public int BinarySearch(PJD_DOCUMENT__ADDON_Thin item, IComparer<PJD_DOCUMENT__ADDON_Thin> comparer){    return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, PJD_DOCUMENT__ADDON_Thin item, IComparer<PJD_DOCUMENT__ADDON_Thin> comparer){    return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear(){    list.Clear(); }
            public bool Contains(PJD_DOCUMENT__ADDON_Thin item){    return list.Contains(item); }
            public void CopyTo(PJD_DOCUMENT__ADDON_Thin[] array){    list.CopyTo(array); }
            public void CopyTo(PJD_DOCUMENT__ADDON_Thin[] array, int arrayIndex){    list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, PJD_DOCUMENT__ADDON_Thin[] array, int arrayIndex, int count){    list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.Exists(match); }
            public PJD_DOCUMENT__ADDON_Thin Find(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.Find(match); }
            public List<PJD_DOCUMENT__ADDON_Thin> FindAll(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindAll(match); }
            public int FindIndex(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindIndex(startIndex, count, match); }
            public PJD_DOCUMENT__ADDON_Thin FindLast(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindLast(match); }
            public int FindLastIndex(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<PJD_DOCUMENT__ADDON_Thin> action){    list.ForEach(action); }
            public List<PJD_DOCUMENT__ADDON_Thin>.Enumerator GetEnumerator(){    return list.GetEnumerator(); }
            public List<PJD_DOCUMENT__ADDON_Thin> GetRange(int index, int count){    return list.GetRange(index, count); }
            public int IndexOf(PJD_DOCUMENT__ADDON_Thin item){    return list.IndexOf(item); }
            public int IndexOf(PJD_DOCUMENT__ADDON_Thin item, int index){    return list.IndexOf(item, index); }
            public int IndexOf(PJD_DOCUMENT__ADDON_Thin item, int index, int count){    return list.IndexOf(item, index, count); }
            public void Insert(int index, PJD_DOCUMENT__ADDON_Thin item){    list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<PJD_DOCUMENT__ADDON_Thin> collection){    list.InsertRange(index, collection); }
            public int LastIndexOf(PJD_DOCUMENT__ADDON_Thin item){    return list.LastIndexOf(item); }
            public int LastIndexOf(PJD_DOCUMENT__ADDON_Thin item, int index){    return list.LastIndexOf(item, index); }
            public int LastIndexOf(PJD_DOCUMENT__ADDON_Thin item, int index, int count){    return list.LastIndexOf(item, index, count); }
            public bool Remove(PJD_DOCUMENT__ADDON_Thin item){    return list.Remove(item); }
            public int RemoveAll(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.RemoveAll(match); }
            public void RemoveAt(int index){    list.RemoveAt(index); }
            public void RemoveRange(int index, int count){    list.RemoveRange(index, count); }
            public void Reverse(){    list.Reverse(); }
            public void Reverse(int index, int count){    list.Reverse(index, count); }
            public void Sort(){    list.Sort(); }
            public void Sort(Comparison<PJD_DOCUMENT__ADDON_Thin> comparison){    list.Sort(comparison); }
            public void Sort(IComparer<PJD_DOCUMENT__ADDON_Thin> comparer){    list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<PJD_DOCUMENT__ADDON_Thin> comparer){    list.Sort(index, count, comparer); }
            public PJD_DOCUMENT__ADDON_Thin[] ToArray(){    return list.ToArray(); }
            public void TrimExcess(){    list.TrimExcess(); }
            public bool TrueForAll(Predicate<PJD_DOCUMENT__ADDON_Thin> match){    return list.TrueForAll(match); }

            public static implicit operator List<PJD_DOCUMENT__ADDON_Thin>(EnhancedList eList)
            {
                return eList.list;
            }
        }

        public class ColumnInformation
        {

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: { return _Id; }
                    case SQLColumns._RowVersion: { return _RowVersion; }
                    case SQLColumns.Change_Request_Index: { return Change_Request_Index; }
                    case SQLColumns.Addon_Index: { return Addon_Index; }
                    case SQLColumns.Type: { return Type; }
                    case SQLColumns.Description: { return Description; }
                    case SQLColumns.Price: { return Price; }
                    case SQLColumns.Cumulate: { return Cumulate; }
                    case SQLColumns.Exclude_From_Contract: { return Exclude_From_Contract; }
                    case SQLColumns.Labor: { return Labor; }
                    case SQLColumns.Material: { return Material; }
                    case SQLColumns.Equipment: { return Equipment; }
                    case SQLColumns.Sequence: { return Sequence; }
                    case SQLColumns.Subcontract: { return Subcontract; }
                    case SQLColumns.Other: { return Other; }
                    case SQLColumns.Overhead: { return Overhead; }
                    case SQLColumns.Cost_Code: { return Cost_Code; }
                    case SQLColumns.Category: { return Category; }
                    case SQLColumns.Cost_Percent: { return Cost_Percent; }
                    case SQLColumns.Cost: { return Cost; }
                    case SQLColumns.Row_ID: { return Row_ID; }
                    case SQLColumns.Row_Version: { return Row_Version; }
                    default: throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: { return _Id; }
                    case IndexedSQLColumns.Change_Request_Index: { return Change_Request_Index; }
                    case IndexedSQLColumns.Sequence: { return Sequence; }
                    case IndexedSQLColumns.Row_ID: { return Row_ID; }
                    default: throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            public static readonly Column Change_Request_Index = new Column("Change_Request_Index", Datatype.Decimal, true);
            public static readonly Column Addon_Index = new Column("Addon_Index", Datatype.Decimal, true);
            public static readonly Column Type = new Column("Type", Datatype.NVarchar, true, 0, 25);
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true, 0, 105);
            public static readonly Column Price = new Column("Price", Datatype.Decimal, true);
            public static readonly Column Cumulate = new Column("Cumulate", Datatype.Bit, true);
            public static readonly Column Exclude_From_Contract = new Column("Exclude_From_Contract", Datatype.Bit, true);
            public static readonly Column Labor = new Column("Labor", Datatype.Bit, true);
            public static readonly Column Material = new Column("Material", Datatype.Bit, true);
            public static readonly Column Equipment = new Column("Equipment", Datatype.Bit, true);
            public static readonly Column Sequence = new Column("Sequence", Datatype.Decimal, true);
            public static readonly Column Subcontract = new Column("Subcontract", Datatype.Bit, true);
            public static readonly Column Other = new Column("Other", Datatype.Bit, true);
            public static readonly Column Overhead = new Column("Overhead", Datatype.Bit, true);
            public static readonly Column Cost_Code = new Column("Cost_Code", Datatype.NVarchar, true, 0, 17);
            public static readonly Column Category = new Column("Category", Datatype.NVarchar, true, 0, 8);
            public static readonly Column Cost_Percent = new Column("Cost_Percent", Datatype.Decimal, true);
            public static readonly Column Cost = new Column("Cost", Datatype.Decimal, true);
            public static readonly Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);
            public static readonly Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(String column, String op, params Object[] values)
                : base(
                    Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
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

            public WhereTerm(Column column, ComparisonOperator op, params Object[] values) : base(column, op, values)
            {
            }
        }

        public class WhereTerms
            : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;

            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms()
            {
            }

            public WhereTerms(String dyadicOperator)
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }

            public WhereTerms(DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            public void Add(String columnName, String op, params Object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(String columnName, ComparisonOperator op, params Object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(String columnName, String op, Boolean caseSensitive, params Object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(String columnName, ComparisonOperator op, Boolean caseSensitive, params Object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, String op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, String op, Boolean caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public new void Add(IndexedSQLColumns column, ComparisonOperator op, Boolean caseSensitive, params object[] values)
            {
                var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(String criteria, Boolean caseSensitive, params IndexedSQLColumns[] columns)
            {
                var statement = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    statement.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(statement);
            }

            public void SearchColumns(String criteria, Boolean caseSensitive, params String[] columns)
            {
                var statement = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    statement.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(statement);
            }

            public void SearchAllColumns(String criteria, Boolean caseSensitive)
            {
                var statement = new WhereTerms(DyadicOperator.Or);
                foreach (var column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    statement.Add((IndexedSQLColumns)column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(statement);
            }

            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }

                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                var terms = new List<String>();
                foreach (var term in this)
                {
                    terms.Add(term.ToString());
                }

                foreach (var innerTerm in innerTerms)
                {
                    terms.Add(innerTerm.CreateClause());
                }

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            public void BindParameters(Command command)
            {
                foreach (var item in this)
                {
                    item.BindParameters( command );
                }

                foreach (var innerTerm in innerTerms)
                {
                    innerTerm.BindParameters( command );
                }
            }

            public Boolean NeedsDateNow()
            {
                foreach (var item in this)
                {
                    if (item.NeedsDateNowDeclaration())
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

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse( typeof(SQLColumns), columnName).ToString(), direction)
            {
            }

            public OrderByTerm(SQLColumns column, string direction)
                : base( column.ToString(), direction )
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

        public class OrderByTerms
            : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                this.Skip = 0;
                this.Take = Int32.MaxValue;
                this.TotalRowCount = 0;
            }

            public OrderByTerms(Int32 skip, Int32 take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            public Int32 Skip { get; set; }
            public Int32 Take { get; protected set;}
            public Int64 TotalRowCount { get; set; }

            public void Add(string columnName)
            {
                this.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                this.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                this.Add(new OrderByTerm( column, direction ));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                this.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction)
            {
                this.Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (Count == 0)
                {
                    return string.Empty;
                }

                var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (this.Skip != 0 || this.Take != Int32.MaxValue)
                {
                    result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }

                return result;
            }
        }

        public class SubTable : Table
        {
            public SubTable(string name) : base(name)
            {
            }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        public enum IndexedSQLColumns
        {
            _Id,
            Change_Request_Index,
            Sequence,
            Row_ID
        }

        public static void Read(Reader reader, PJD_DOCUMENT__ADDON_Thin item, ref Int32 columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);

            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            if (!reader.IsDBNull(columnIndex))
            {
                item.Change_Request_Index = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Change_Request_Index = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Addon_Index = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Addon_Index = null;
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
                item.Description = reader.GetString(columnIndex); 
            }
            else
            {
                item.Description = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Price = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Price = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Cumulate = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Cumulate = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Exclude_From_Contract = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Exclude_From_Contract = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Labor = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Labor = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Material = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Material = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Equipment = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Equipment = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Sequence = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Sequence = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Subcontract = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Subcontract = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Other = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Other = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Overhead = reader.GetBoolean(columnIndex); 
            }
            else
            {
                item.Overhead = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Cost_Code = reader.GetString(columnIndex); 
            }
            else
            {
                item.Cost_Code = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Category = reader.GetString(columnIndex); 
            }
            else
            {
                item.Category = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Cost_Percent = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Cost_Percent = null;
            }
            columnIndex++;

            if (!reader.IsDBNull(columnIndex))
            {
                item.Cost = reader.GetDecimal(columnIndex); 
            }
            else
            {
                item.Cost = null;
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


            reader.Command.Transaction.EnrollRecord( item );
        }

        public static void Read(Reader reader, PJD_DOCUMENT__ADDON_Thin item)
        {
            Int32 columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new PJD_DOCUMENT__ADDON_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read( reader, item, ref columnIndex );
                var key = new PJD_DOCUMENT__ADDON_Thin.PrimaryKey( item._Id );
                result.Add( key, item );
            }

            result._Dirty = false;
        }

        public static void Read(Reader reader, List<PJD_DOCUMENT__ADDON_Thin> orderedResult)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                var item = new PJD_DOCUMENT__ADDON_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read( reader, item, ref columnIndex );
                orderedResult.Add( item );
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
            {
                var result = new List<Object>(values.Length);
                foreach (var value in values)
                {
                    switch(column)
                    {
                        case IndexedSQLColumns.Change_Request_Index: { result.Add(Convert.ToDecimal(value)); break; }
                        case IndexedSQLColumns.Sequence: { result.Add(Convert.ToDecimal(value)); break; }
                        case IndexedSQLColumns.Row_ID: { result.Add(Convert.ToString(value)); break; }
                        default: result.Add(value); break;
                    }
                }

                return result.ToArray();
            }

        private static object[] CastColumn(SQLColumns column, object[] values)
            {
                var result = new List<Object>(values.Length);
                foreach (var value in values)
                {
                    switch(column)
                    {
                        case SQLColumns._Id: { result.Add(Guid.Parse(value.ToString())); break; }
                        case SQLColumns.Change_Request_Index: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Addon_Index: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Type: { result.Add(Convert.ToString(value)); break; }
                        case SQLColumns.Description: { result.Add(Convert.ToString(value)); break; }
                        case SQLColumns.Price: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Cumulate: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Exclude_From_Contract: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Labor: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Material: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Equipment: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Sequence: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Subcontract: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Other: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Overhead: { result.Add(Convert.ToBoolean(value)); break; }
                        case SQLColumns.Cost_Code: { result.Add(Convert.ToString(value)); break; }
                        case SQLColumns.Category: { result.Add(Convert.ToString(value)); break; }
                        case SQLColumns.Cost_Percent: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Cost: { result.Add(Convert.ToDecimal(value)); break; }
                        case SQLColumns.Row_ID: { result.Add(Convert.ToString(value)); break; }
                        case SQLColumns.Row_Version: { result.Add(Convert.ToString(value)); break; }
                        default: result.Add(value); break;
                    }
                }

                return result.ToArray();
            }
    }
}

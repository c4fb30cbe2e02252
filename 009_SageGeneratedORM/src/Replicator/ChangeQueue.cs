using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sage.GeneratedORM.Replicator {
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class ChangeQueue: Sage.SQL.GuidRecord {
        private string _Filename;
        private System.DateTime _When;
        private int _Process;
        private System.Nullable<System.Guid> _RowId;
        private string _Table;
        private string _Type = "Modified";

        /// <summary>
        /// Default constructor for the Sage.GeneratedORM.Replicator.ChangeQueue class.
        /// </summary>
        public ChangeQueue() { }

        /// <summary>
        /// Parameter constructor for the Sage.GeneratedORM.Replicator.ChangeQueue class.Parameter Filename will be initialized with the parameter value passed in.
        /// When will be initialized with the current UTC time, Type, Process, RowId with default values.
        /// </summary>
        public ChangeQueue(string fileName) {
            Filename = fileName;
            When = DateTime.UtcNow;
            Type = "Modified";
            Process = 0;
            RowId = null;
        }

        /// <summary>
        /// Parameter constructor for the Sage.GeneratedORM.Replicator.ChangeQueue class.
        /// Parameters Filename, When will be initialized with the parameter values passed in.
        /// Type, Process, RowId will be initialized with default values.
        /// </summary>
        public ChangeQueue(string fileName, DateTime when) {
                        Filename = fileName;
            When = when;
            Type = "Modified";
            Process = 0;
            RowId = null;
        }

        /// <summary>
        /// Parameter constructor for the Sage.GeneratedORM.Replicator.ChangeQueue class.Parameters Filename, When, Type, Process, RowId will be initialized with the parameter values passed in.
        /// </summary>
        public ChangeQueue(string fileName, DateTime when, string type, int process, Guid? rowId) {
            Filename = fileName;
            When = when;
            Type = type;
            Process = process;
            RowId = rowId;
        }
                /// <summary>
        /// Property Filename maps to the database column [Replicator].[ChangeQueue].[Filename].
        /// Cannot be null.
        /// Must be between 1 and 260 Unicode characters long.
        /// </summary>
        public string Filename {
            get { return _Filename; }
            set {
                if (value == null) throw new ArgumentNullException("Filename", "Sage.GeneratedORM.Replicator.ChangeQueue.Filename cannot be null.");
                if (value.Length < 1) throw new ArgumentOutOfRangeException("Filename", "Sage.GeneratedORM.Replicator.ChangeQueue.Filename.Length cannot be less than 1.");
                if (value.Length > 260) throw new ArgumentOutOfRangeException("Filename", "Sage.GeneratedORM.Replicator.ChangeQueue.Filename.Length cannot be greater than 260.");
                _Filename = value; 
                _Modified = System.DateTime.UtcNow; 
            }
        }

        /// <summary>
        /// Property When maps to the database column [Replicator].[ChangeQueue].[When].
        /// </summary>
        public System.DateTime When {
            get { return _When; }
            set { _When = value; _Modified = System.DateTime.UtcNow; }
        }

        /// <summary>
        /// Property Type maps to the database column [Replicator].[ChangeQueue].[Type].
        /// Value must be one of: "Created", "Modified", "Deleted".
        /// Default value is: "Modified".
        /// </summary>
        public string Type {
            get { return _Type; }
            set { 
                if(
                    value != "Created"
                    && value != "Modified"
                    && value != "Deleted"
                ) {
                    throw new ArgumentOutOfRangeException("Type", @"Sage.GeneratedORM.Replicator.Type must be one of Created, Modified, Deleted");
                }
                _Type = value; 
                _Modified = System.DateTime.UtcNow; 
            }
        }

        /// <summary>
        /// Property Process maps to the database column [Replicator].[ChangeQueue].[Process].
        /// </summary>
        public int Process {
            get { return _Process; }
            set { _Process = value; _Modified = System.DateTime.UtcNow; }
        }

        /// <summary>
        /// Property RowId maps to the database column [Replicator].[ChangeQueue].[RowId].
        /// </summary>
        public System.Nullable<System.Guid> RowId {
            get { return _RowId; }
            set { _RowId = value; _Modified = System.DateTime.UtcNow; }
        }

        /// <summary>
        /// Property Table maps to the database column [Replicator].[ChangeQueue].[Table].
        /// Cannot exceed 128 Unicode characters.
        /// </summary>
        public string Table {
            get { return _Table; }
            set {
                if (value != null && value.Length > 128) throw new ArgumentOutOfRangeException("Table", "Sage.GeneratedORM.Replicator.ChangeQueue.Table.Length cannot be greater than 128.");
                _Table = value; 
                _Modified = System.DateTime.UtcNow; 
            }
        }

        #if !REMOVE_METHOD_SELECT
        /// <summary>
        /// Select method that executes SP [Replicator].[ChangeQueue¦S].
        /// Returns a container that contains a dictionary of ChangeQueue objects keyed by their Guid Id.
        /// This container differs from the list object by allowing you to retrieve and modify records by id (as well as other properties).
        /// This object is of limited use for select functions that use paging (skip and take parameters).
        /// </summary>
        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip=0, int take=int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦S]")) {
                if(reader.HasRows) Read(reader, result);
            }}
            result._Dirty = false;
            return result;
        }
        #endif


        #if !REMOVE_METHOD_SELECT
        /// <summary>
        /// Select method that executes SP [Replicator].[ChangeQueue¦S].
        /// Returns a list of ChangeQueue objects.
        /// This object is of limited use for select functions that use paging (skip and take parameters).
        /// </summary>
        public static List<ChangeQueue> SelectList(Sage.SQL.Transaction transaction, int skip=0, int take=int.MaxValue) {
            List<ChangeQueue> result = new List<ChangeQueue>() ;
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦S]")) {
                if(reader.HasRows) Read(reader, result);
            }}
            return result;
        }
        #endif

        #if !REMOVE_METHOD_SELECT_BY_ID
        /// <summary>
        /// Select record method that executes SP [Replicator].[ChangeQueue¦B¦_Id].
        /// Returns a Sage.GeneratedORM.Replicator.ChangeQueue object.
        /// Returns null if no matching record is found.
        /// </summary>
        public static ChangeQueue SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id) {
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("_Id", id);
                using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦B¦_Id]")) {
                    if(reader.HasRows && reader.Read()) {
                        ChangeQueue result = new ChangeQueue();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }
        #endif

        #if !REMOVE_METHOD_SELECT_BY_INDEXED_BINARY_SEARCH
        /// <summary>
        /// Select record method that executes SP [Replicator].[ChangeQueue¦B¦Process¦When¦Filename].
        /// Returns a container that contains a dictionary of ChangeQueue objects keyed by their Guid Id.
        /// This container differs from the list object by allowing you to retrieve and modify records by id (as well as other properties).
        /// This object is of limited use for select functions that use paging (skip and take parameters).
        /// </summary>
        public static PrimaryKeyContainer Select_By_Process_When_Filename(Sage.SQL.Transaction transaction, Int32 Process, DateTime When, String Filename, int skip=0, int take=int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("Process", Process);
                command.SetParameter("When", When);
                command.SetParameter("Filename", Filename);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦B¦Process¦When¦Filename]")) {
                    if(reader.HasRows) Read(reader, result);
                }
            }
            return result;
        }
        #endif


        #if !REMOVE_METHOD_SELECT_BY_INDEXED_BINARY_SEARCH
        /// <summary>
        /// Select record method that executes SP [Replicator].[ChangeQueue¦B¦Process¦When¦Filename].
        /// Returns a list of ChangeQueue objects.
        /// This list differs from the container object by maintaining database sort order.
        /// This object is of limited use for select functions that use paging (skip and take parameters).
        /// </summary>
        public static List<ChangeQueue> SelectList_By_Process_When_Filename(Sage.SQL.Transaction transaction, Int32 Process, DateTime When, String Filename, int skip=0, int take=int.MaxValue) {
            List<ChangeQueue> result = new List<ChangeQueue>() ;
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("Process", Process);
                command.SetParameter("When", When);
                command.SetParameter("Filename", Filename);
            command.SetParameter("_Skip", skip);
            command.SetParameter("_Take", take);
            using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦B¦Process¦When¦Filename]")) {
                    if(reader.HasRows) Read(reader, result);
                }
            }
            return result;
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_SELECT
        /// <summary>
        /// Generic select method takes a WhereTerms container class parameter to define the WHERE Clause.
        /// Takes an OrderByTerms container class parameter which defines the query's order by terms and pagination.
        /// Returns a SortedDictionary of ChangeQueue objects keyed by their Guid Id.
        /// This container differs from the list object by allowing you to retrieve and modify records by id (as well as other properties).
        /// </summary>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(
            Sage.SQL.Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy
        ) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                if(whereTerms == null) whereTerms = new WhereTerms();
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool retrieveTotalRowCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(command);
                string totalRowCount = string.Empty;
                if(retrieveTotalRowCount) {
                    totalRowCount = 
                        $"SELECT COUNT_BIG(*) FROM [Replicator].[ChangeQueue] {whereTerms};";
                }
                string cmdVarDeclarationsAndTotalRowCount = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    cmdVarDeclarationsAndTotalRowCount = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string cmd = $@"{cmdVarDeclarationsAndTotalRowCount}
{totalRowCount}
DECLARE @_Ids [Replicator].[ChangeQueue.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[ChangeQueue] {whereTerms} {orderBy};
EXEC [Replicator].[ChangeQueue¦B¦_Ids] @_Ids;";
                cmd = transaction.Connection.Database.AdjustCollation(cmd);
                using(Sage.SQL.Reader reader = command.ExecuteQuery(cmd)) {
                    if(retrieveTotalRowCount) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if(reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_SELECT
        /// <summary>
        /// Generic select method takes a WhereTerms container class parameter to define the WHERE Clause.
        /// Takes an OrderByTerms container class parameter which defines the query's order by terms.
        /// Returns a List of ChangeQueue objects.
        /// </summary>
        public static List<ChangeQueue> SelectList_WithCriteriaOrderBy(
            Sage.SQL.Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy
        ) {
            List<ChangeQueue> result = new List<ChangeQueue>() ;
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                if(whereTerms == null) whereTerms = new WhereTerms();
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool retrieveTotalRowCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(command);
                string totalRowCount = string.Empty;
                if(retrieveTotalRowCount) {
                    totalRowCount = 
                        $"SELECT COUNT_BIG(*) FROM [Replicator].[ChangeQueue] {whereTerms};";
                }
                string cmdVarDeclarationsAndTotalRowCount = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    cmdVarDeclarationsAndTotalRowCount = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string cmd = $@"{cmdVarDeclarationsAndTotalRowCount}
{totalRowCount}
DECLARE @_Ids [Replicator].[ChangeQueue.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[ChangeQueue] {whereTerms} {orderBy};
EXEC [Replicator].[ChangeQueue¦B¦_Ids] @_Ids;";
                cmd = transaction.Connection.Database.AdjustCollation(cmd);
                using(Sage.SQL.Reader reader = command.ExecuteQuery(cmd)) {
                    if(retrieveTotalRowCount) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if(reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_ENHANCED_SELECT
        /// <summary>
        /// Generic select method takes a WhereTerms container class parameter to define the WHERE Clause.
        /// Takes an OrderByTerms container class parameter which defines the query's order by terms.
        /// Returns a EnhancedList of ChangeQueue objects.
        /// </summary>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(
            Sage.SQL.Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy
        ) {
            if(orderBy == null) {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending); 
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }
        #endif

        #if !REMOVE_METHOD_SELECT_SEARCH
        /// <summary>
        /// Search method takes a list of IndexedSQLColumns containing the list of columns to search and a search string literal.
        /// Takes a WhereTerms container class parameter to define the WHERE Clause.
        /// Takes an OrderByTerms container class parameter which defines the query's order by terms.
        /// Returns a EnhancedList of ChangeQueue objects.
        /// </summary>
        public static EnhancedList GridSearch(
            Sage.SQL.Transaction transaction,
            WhereTerms whereTerms,
            OrderByTerms orderBy,
            List<IndexedSQLColumns> searchColumns, 
            string criteria
        ) {
            var r_quoted = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""", RegexOptions.None);
            var filters = r_quoted.Matches(criteria).Cast<Match>().Where(m=>m.Groups["match"].Success).Select(m=>m.Groups["match"].Value).ToList();
            WhereTerms search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            bool hasSearch = false;
            foreach(var column in searchColumns) {
                var sub = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach(string filter in filters.Where(x=>!string.IsNullOrEmpty(x))) {
                    sub.Add(column, Sage.SQL.ComparisonOperator.Contains, filter);
                }
                if(sub.Count > 0) {
                    search.Add(sub);
                    hasSearch = true;
                }
            }
            var conditions = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if(whereTerms != null && whereTerms.ToString().Length > 0) {
                conditions.Add(whereTerms);
            }
            if(hasSearch) conditions.Add(search);
            return SelectEnhancedList_WithCriteriaOrderBy(
                transaction,
                conditions,
                orderBy);
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_SELECT_COUNT
        public static long SelectCount_WithCriteria(
                    Sage.SQL.Transaction transaction,
                    WhereTerms whereTerms
                ) {
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                if(whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string cmd = $"SELECT COUNT_BIG(*) FROM [Replicator].[ChangeQueue] {whereTerms};";
                if(whereTerms.NeedsDateNow())
                    cmd = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + cmd;
                cmd = transaction.Connection.Database.AdjustCollation(cmd);
                return (long)command.ExecuteScalar(cmd);
            }
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_SELECT_EXISTS
        public static bool RowExists_WithCriteria(
                    Sage.SQL.Transaction transaction,
                    WhereTerms whereTerms
                ) {
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                if(whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string cmd = $"IF (EXISTS(SELECT * FROM [Replicator].[ChangeQueue] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if(whereTerms.NeedsDateNow())
                    cmd = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + cmd;
                cmd = transaction.Connection.Database.AdjustCollation(cmd);
                return (bool)command.ExecuteScalar(cmd);
            }
        }
        #endif


        #if !REMOVE_METHOD_UPSERT
        /// <summary>
        /// Upsert method that executes SP [Replicator].[ChangeQueue¦P]. Saves (updates) Sage.GeneratedORM.Replicator.ChangeQueue object to database if it is modified (dirty).
        /// </summary>
        public static void Upsert(Sage.SQL.Transaction transaction, ChangeQueue item) {
            if(item._Dirty) {
                using(Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForUpsert(command, item);
                using(Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦P]")) {
                    if(reader.HasRows && reader.Read()) {
                        int columnIndex = 0;
                        Read(reader, item, ref columnIndex);
                    }
                }}
            }
        }
        public static void Upsert(Sage.SQL.Transaction transaction, PrimaryKeyContainer items) {
            items.Upsert(transaction);
            items._Dirty = false;
        }
        public static void Upsert(Sage.SQL.Transaction transaction, List<ChangeQueue> items) {
            foreach(ChangeQueue item in items) Upsert(transaction, item);
        }
        #endif

        #if !REMOVE_METHOD_DELETE
        /// <summary>
        /// Delete method that executes SP [Replicator].[ChangeQueue¦D]. Removes Sage.GeneratedORM.Replicator.ChangeQueue object from database.
        /// </summary>
        public static void Delete(Sage.SQL.Transaction transaction, ChangeQueue item) {
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦D]").Dispose();
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, PrimaryKeyContainer items) {
            using(Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[Replicator].[ChangeQueue¦X]").Dispose();
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, List<ChangeQueue> items) {
            foreach(ChangeQueue item in items) Delete(transaction, item);
        }
        #endif

        static readonly string[] metaDataTaskPermissions = new string[] { "Sage.GeneratedORM.Replicator.ChangeQueue¦UnitTest" };
        public static string[] SQLColumnNames { get; } = {"_Id", "_RowVersion", "Filename", "When", "Type", "Process", "RowId", "Table"};
        public string[] SQLColumnNamesList { get { return SQLColumnNames; } }

        private static void BindParametersForUpsert(Sage.SQL.Command command, ChangeQueue item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Filename", item.Filename);
            command.SetParameter("@When", item.When);
            command.SetParameter("@Type", item.Type);
            command.SetParameter("@Process", item.Process);
            if(!item.RowId.HasValue) {
                command.SetParameter("@RowId", System.DBNull.Value);
            } else {
                command.SetParameter("@RowId", item.RowId);
            }
            if(item.Table == null) {
                command.SetParameter("@Table", System.DBNull.Value);
            } else {
                command.SetParameter("@Table", item.Table);
            }
            command.Transaction.EnrollRecord(item);
        }

        private static void BindParametersForDelete(Sage.SQL.Command command, ChangeQueue item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }
        private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items) {
            using(System.Data.DataTable table = new System.Data.DataTable("[Replicator].[ChangeQueue¦X]")) {
                table.Columns.Add("_Id", typeof(System.Guid));
                table.Columns.Add("_RowVersion", typeof(System.Byte[]));
                foreach(ChangeQueue item in items.Values) {
                    table.Rows.Add(item._Id, item._RowVersion);
                }
                command.SetParameter("items", table);
            }
        }

        public static void Read(Sage.SQL.Reader reader, ChangeQueue item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Filename = reader.GetString(columnIndex++);
            item.When = reader.GetDateTime(columnIndex++);
            item.Type = reader.GetString(columnIndex++);
            item.Process = reader.GetInt32(columnIndex++);
            if(!reader.IsDBNull(columnIndex)) {
                item.RowId = reader.GetGuid(columnIndex);
            } else {
                item.RowId = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.Table = reader.GetString(columnIndex);
            } else {
                item.Table = null;
            }
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, ChangeQueue item) {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result) {
            while(reader.Read()) {
                var columnIndex = 0;
                ChangeQueue item = new ChangeQueue();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add( 
                    (ChangeQueue.PrimaryKey)item._Id,
                    item
                );
            }
            result._Dirty = false;
        }

        public static void Read(Sage.SQL.Reader reader, List<ChangeQueue> orderedResult) {
            while(reader.Read()) {
                var columnIndex = 0;
                ChangeQueue item = new ChangeQueue();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
            public PrimaryKey(PrimaryKey other) : base((Sage.SQL.GuidRecord.PrimaryKey)other) { }
            public PrimaryKey(ChangeQueue item) : base(item) { }
            public PrimaryKey(System.Guid id) : base(id) { }
            public static implicit operator PrimaryKey(System.Guid id) {
                return new PrimaryKey(id);
            }
            public static implicit operator System.Guid(PrimaryKey key) {
                return key.Id;
            }
            public static implicit operator PrimaryKey(ChangeQueue item) {
                return new PrimaryKey(item._Id);
            }
        }
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, ChangeQueue> {
            private bool _dirty = false;
            private List<ChangeQueue> _deleted = new List<ChangeQueue>();
            public List<ChangeQueue> ToList() { return Values.ToList<ChangeQueue>(); }
            public int? TotalCount { get; set; }

            public PrimaryKeyContainer() { }

            public bool _Dirty {
                get {
                    foreach(var value in Values) {
                        if(value._Dirty) return true;
                    }
                    return _dirty;
                }
                set { _dirty = value; }
            }

            public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
                foreach(var value in Values) {
                    transaction.EnrollRecord(value);
                }
            }

            new public void Add(PrimaryKey key, ChangeQueue item) {
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(ChangeQueue item) {
                base.Add(
                    new PrimaryKey(item),
                    item
                );
                _dirty = true;
            }
            new public void Clear() {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }
            new public bool Remove(PrimaryKey key) {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }

            public void Upsert(Sage.SQL.Transaction transaction) {
                foreach(var item in _deleted) {
                    ChangeQueue.Delete(transaction, item);
                }
                _deleted.Clear();
                foreach(var item in Values) {
                    ChangeQueue.Upsert(transaction, item);
                }
            }
        }

        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            public readonly List<ChangeQueue> list = new List<ChangeQueue>();
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<ChangeQueue> other) { list = other; }

            // Enhanced List methods
            public void Add(ChangeQueue item) { list.Add(item); }
            public void AddRange(IEnumerable<ChangeQueue> items) { list.AddRange(items); }
            public Int32 BinarySearch(ChangeQueue item) { return list.BinarySearch(item); }
            public int BinarySearch(ChangeQueue item, IComparer<ChangeQueue> comparer) { return list.BinarySearch(item, comparer); }
            public Int32 BinarySearch(Int32 index, Int32 count, ChangeQueue item, IComparer<ChangeQueue> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public Int32 Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(ChangeQueue item) { return list.Contains(item); }
            public void CopyTo(ChangeQueue[] array) { list.CopyTo(array); }
            public void CopyTo(ChangeQueue[] array, Int32 arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(Int32 index, ChangeQueue[] array, Int32 arrayIndex, Int32 count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<ChangeQueue> match) { return list.Exists(match); }
            public ChangeQueue Find(Predicate<ChangeQueue> match) { return list.Find(match); }
            public List<ChangeQueue> FindAll(Predicate<ChangeQueue> match) { return list.FindAll(match); }
            public Int32 FindIndex(Predicate<ChangeQueue> match) { return list.FindIndex(match); }
            public Int32 FindIndex(Int32 startIndex, Predicate<ChangeQueue> match) { return list.FindIndex(startIndex, match); }
            public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<ChangeQueue> match) { return list.FindIndex(startIndex, count, match); }
            public ChangeQueue FindLast(Predicate<ChangeQueue> match) { return list.FindLast(match); }
            public Int32 FindLastIndex(Predicate<ChangeQueue> match) { return list.FindLastIndex(match); }
            public Int32 FindLastIndex(Int32 startIndex, Predicate<ChangeQueue> match) { return list.FindLastIndex(startIndex, match); }
            public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<ChangeQueue> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<ChangeQueue> action) { list.ForEach(action); }
            public List<ChangeQueue>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<ChangeQueue> GetRange(Int32 index, Int32 count) { return list.GetRange(index, count); }
            public Int32 IndexOf(ChangeQueue item) { return list.IndexOf(item); }
            public Int32 IndexOf(ChangeQueue item, Int32 index) { return list.IndexOf(item, index); }
            public Int32 IndexOf(ChangeQueue item, Int32 index, Int32 count) { return list.IndexOf(item, index, count); }
            public void Insert(Int32 index, ChangeQueue item) { list.Insert(index, item); }
            public void InsertRange(Int32 index, IEnumerable<ChangeQueue> collection) { list.InsertRange(index, collection); }
            public Int32 LastIndexOf(ChangeQueue item) { return list.LastIndexOf(item); }
            public Int32 LastIndexOf(ChangeQueue item, Int32 index) { return list.LastIndexOf(item, index); }
            public Int32 LastIndexOf(ChangeQueue item, Int32 index, Int32 count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(ChangeQueue item) { return list.Remove(item); }
            public Int32 RemoveAll(Predicate<ChangeQueue> match) { return list.RemoveAll(match); }
            public void RemoveAt(Int32 index) { list.RemoveAt(index); }
            public void RemoveRange(Int32 index, Int32 count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(Int32 index, Int32 count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<ChangeQueue> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<ChangeQueue> comparer) { list.Sort(comparer); }
            public void Sort(Int32 index, Int32 count, IComparer<ChangeQueue> comparer) { list.Sort(index, count, comparer); }
            public ChangeQueue[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<ChangeQueue> match) { return list.TrueForAll(match); }
            public static implicit operator List<ChangeQueue>(EnhancedList eList) {
                return eList.list;
            }
            public long TotalRowCount { get; set; }
        }
        public class ColumnInformation {
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false);
            public static readonly Sage.SQL.Column Filename = new Sage.SQL.Column("Filename", Sage.SQL.Datatype.NVarchar, false, 1, 260);
            public static readonly Sage.SQL.Column When = new Sage.SQL.Column("When", Sage.SQL.Datatype.DateTime2, false);
            public static readonly Sage.SQL.Column Type = new Sage.SQL.Column("Type", Sage.SQL.Datatype.NVarchar, false, 7, 8);
            public static readonly Sage.SQL.Column Process = new Sage.SQL.Column("Process", Sage.SQL.Datatype.Int, false);
            public static readonly Sage.SQL.Column RowId = new Sage.SQL.Column("RowId", Sage.SQL.Datatype.UniqueIdentifier, true);
            public static readonly Sage.SQL.Column Table = new Sage.SQL.Column("Table", Sage.SQL.Datatype.NVarchar, true, 0, 128);

            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase=false) {
                return GetFromEnum((ChangeQueue.SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
                switch(column) {
                    case ChangeQueue.SQLColumns._Id: return _Id;
                    case ChangeQueue.SQLColumns._RowVersion: return _RowVersion;
                    case ChangeQueue.SQLColumns.Filename: return Filename;
                    case ChangeQueue.SQLColumns.When: return When;
                    case ChangeQueue.SQLColumns.Type: return Type;
                    case ChangeQueue.SQLColumns.Process: return Process;
                    case ChangeQueue.SQLColumns.RowId: return RowId;
                    case ChangeQueue.SQLColumns.Table: return Table;
                }
                throw new InvalidOperationException("Unknown SQL column Name");
            }
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
                switch(column) {
                    case ChangeQueue.IndexedSQLColumns._Id: return _Id;
                    case ChangeQueue.IndexedSQLColumns.Filename: return Filename;
                    case ChangeQueue.IndexedSQLColumns.When: return When;
                    case ChangeQueue.IndexedSQLColumns.Process: return Process;
                }
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }

        #if !REMOVE_METHOD_GENERIC_SELECT
        public class WhereTerm : Sage.SQL.WhereTerm {
            public WhereTerm(string column, string op, params object[] values)
                : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
                        : base(column.ToString(), op, CastColumn(column, values)) { }
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column, op, values) { }
        }

        public class WhereTerms : List<WhereTerm> {
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() { }
            public WhereTerms(string dyadicOperator) { dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

            public void Add(string columnName, string op, params object[] values) {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                var term = new WhereTerm(
                    ColumnInformation.GetFromIndexedEnum(column),
                    op,
                    values
                );
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            public void Add(WhereTerms inner) {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                var search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach(var column in columns) {
                    search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                var search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach(var column in columns) {
                    search.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                var search = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach(IndexedSQLColumns c in Enum.GetValues(typeof(IndexedSQLColumns))) {
                    search.Add(c, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }

            public override string ToString() {
                if(Count == 0 && innerTerms.Count == 0) return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }
            public string CreateClause() {
                var allTerms = new List<string>();
                foreach(var term in this) {
                    allTerms.Add(term.ToString());
                }
                foreach(var inner in innerTerms) {
                    allTerms.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), allTerms));
            }
            public void BindParameters(Sage.SQL.Command command) {
                foreach(var term in this) {
                    term.BindParameters(command);
                }
                foreach(var term in innerTerms) {
                    term.BindParameters(command);
                }
            }

            public bool NeedsDateNow() {
                foreach(var term in this) if(term.NeedsDateNowDeclaration()) return true;
                foreach(var inner in innerTerms) if(inner.NeedsDateNow()) return true;
                return false;
            }
        }

        public enum SQLColumns {
            _Id,
            _RowVersion,
            Filename,
            When,
            Type,
            Process,
            RowId,
            Table
        }
        public enum IndexedSQLColumns {
            _Id,
            Filename,
            When,
            Process
        }
        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            var result = new List<object>(values.Length);
            foreach(var value in values) {
                switch(column) {			
                    case ChangeQueue.IndexedSQLColumns.Filename: result.Add(Convert.ToString(value)); break;
                    case ChangeQueue.IndexedSQLColumns.When: result.Add(Convert.ToDateTime(value)); break;
                    case ChangeQueue.IndexedSQLColumns.Process: result.Add(Convert.ToInt32(value)); break;
                    default: result.Add(value); break;
                }
            }
            return result.ToArray();
        }
        private static object[] CastColumn(SQLColumns column, object[] values) {
            var result = new List<object>(values.Length);
            foreach(var value in values) {
                switch(column) {			
                    case ChangeQueue.SQLColumns._Id: result.Add(Guid.Parse(value.ToString())); break;
                    case ChangeQueue.SQLColumns.Filename: result.Add(Convert.ToString(value)); break;
                    case ChangeQueue.SQLColumns.When: result.Add(Convert.ToDateTime(value)); break;
                    case ChangeQueue.SQLColumns.Type: result.Add(Convert.ToString(value)); break;
                    case ChangeQueue.SQLColumns.Process: result.Add(Convert.ToInt32(value)); break;
                    case ChangeQueue.SQLColumns.RowId: result.Add(Guid.Parse(value.ToString())); break;
                    case ChangeQueue.SQLColumns.Table: result.Add(Convert.ToString(value)); break;
                    default: result.Add(value); break;
                }
            }
            return result.ToArray();
        }
        #endif

        #if !REMOVE_METHOD_GENERIC_SELECT
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) {}
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) {}
        }

        public class OrderByTerms : List<OrderByTerm> {
            public OrderByTerms() {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }
            public OrderByTerms(int skip, int take) {
                Skip = skip;
                Take = take;
            }
            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }
            public void Add(string columnName) {
                base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }
            public void Add(string columnName, string direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, string direction = "ASC") {
                base.Add(new OrderByTerm(column, direction));
            }
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) {
                base.Add(new OrderByTerm(column, direction));
            }
            public override string ToString() {
                if(Count == 0) return string.Empty;
                string joined = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
                if(Skip != 0 || Take != int.MaxValue) {
                    joined += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return joined;
            }
        }
        #endif

        public class SubTable : Sage.SQL.Table {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName) {
                return new SubTable(subTableName);
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace Sage.SQL.Common {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class Tag : GuidRecord {
        private static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SQL.Common.Tag¦UnitTest", "MP > Mobile Projects" };
    
        public static string[] SQLColumnNames { get; } = new string[] {
            "_Id", 
            "_RowVersion", 
            "Name"
        };
    
        public enum IndexedSQLColumns {
            _Id = 0,
            Name = 1
        }
    
        public enum SQLColumns {
            _Id = 0,
            _RowVersion = 1,
            Name = 2
        }
    
        private string _Name;
        public string Name {
            get { return _Name; }
            set {
                if (value == null) { throw new ArgumentNullException("Name", "Sage.SQL.Common.Tag.Name cannot be null."); }
                if (value.Length < 1) { throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Common.Tag.Name.Length cannot be less than 1."); }
                if (value.Length > 100) { throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Common.Tag.Name.Length cannot be greater than 100."); }
                _Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
    
        public Tag() {
        }
    
        public string[] SQLColumnNamesList { get { return SQLColumnNames; }}
    
        public class PrimaryKey : GuidRecord.PrimaryKey {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(Tag item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }
            public static implicit operator PrimaryKey(Guid id) { return new PrimaryKey(id); }
            public static implicit operator Guid(PrimaryKey key) { return key.Id; }
            public static implicit operator PrimaryKey(Tag item) { return new PrimaryKey(item._Id); }
        }
    
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, Tag> {
            public PrimaryKeyContainer() { }
            public System.Collections.Generic.List<Tag> ToList() { return this.Values.ToList(); }
            public int? TotalCount { get; set; }
            private bool _dirty;
            public bool _Dirty {
                get {
                    foreach (Tag item in Values) { if (item._Dirty) { return true; }}
                    return _dirty;
                }
                set {
                    _dirty = value;
                }
            }
    
            public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
                foreach (Tag item in Values) { transaction.EnrollRecord(item); }
            }
    
            public new void Add(PrimaryKey key, Tag item) { base.Add(key, item); _dirty = true; }
            public void Add(Tag item) { base.Add(new PrimaryKey(item), item); _dirty = true; }
            private System.Collections.Generic.List<Tag> _deleted = new System.Collections.Generic.List<Tag>();
            public new void Clear() { _deleted.AddRange(this.Values); _dirty = true; base.Clear(); }
            public new bool Remove(PrimaryKey key) { if (!ContainsKey(key)) return false; _deleted.Add(this[key]); _dirty = true; return base.Remove(key); }
    
            public void Upsert(Transaction transaction) {
                foreach (Tag item in _deleted) { Tag.Delete(transaction, item); }
                _deleted.Clear();
                foreach (Tag item in Values) { Tag.Upsert(transaction, item); }
            }
        }


            public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue) {

            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[Tag¦S]")) {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }
            result._Dirty = false;
            return result;
        }



        public static System.Collections.Generic.List<Tag> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue) {

            System.Collections.Generic.List<Tag> result = new System.Collections.Generic.List<Tag>();
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[Tag¦S]")) {
                    if (reader.HasRows) { Read(reader, result);
                    }
                }
            }
            return result;
        }

        
        
        public static Tag SelectOne_By_Id(Sage.SQL.Transaction transaction, Guid id) {
            
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[Tag¦B¦_Id]")) {
                    if (reader.HasRows && reader.Read()) {
                        Tag result = new Tag();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        
        
        public static Tag SelectOne_By_Name(Sage.SQL.Transaction transaction, string Name) {
            
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                
                command.SetParameter("Name", Name);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[Tag¦B¦Name]")) {
                    if (reader.HasRows && reader.Read()) {
                        Tag result = new Tag();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        
        public class ColumnInformation {
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false){
                SQLColumns sqlColumn = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return GetFromEnum(sqlColumn);
            }
            public static Sage.SQL.Column GetFromEnum(SQLColumns column){
                switch(column) {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Name:
                        return Name;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column){
                switch(column) {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Name:
                        return Name;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Name = new Sage.SQL.Column("Name", Sage.SQL.Datatype.NVarchar, false, 1, 100, null, null, null, null);
        }



        public class WhereTerm : Sage.SQL.WhereTerm {
            public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) {}
        }

        public class WhereTerms : System.Collections.Generic.List<WhereTerm> {
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
			private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();

            public WhereTerms() : base() { }
            public WhereTerms(string dyadicOperator) : base() { dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : base() { dyadic = dyadicOperator; }

            public void Add(string columnName, string op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values); }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) { Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); }
            public void Add( IndexedSQLColumns column, string op, params object[] values){ Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add( IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values){ Add(column, op, false, values); }
            public void Add( IndexedSQLColumns column, string op, bool caseSensitive, params object[] values){ Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                Sage.SQL.Column sqlColumn = ColumnInformation.GetFromIndexedEnum(column);
                WhereTerm term = new WhereTerm(sqlColumn, op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            public void Add(WhereTerms inner) { innerTerms.Add(inner); }
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                WhereTerms inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns) {
                    inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
            }
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                WhereTerms inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns) {
                    inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive){
                WhereTerms inner = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns))) {
                    inner.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
            }

            public override string ToString() {
                if (this.Count == 0 && innerTerms.Count == 0) { return string.Empty; }
                return string.Format("WHERE (({0}))", CreateClause());
            }


            public string CreateClause() {
                System.Collections.Generic.List<string> localTerms = new System.Collections.Generic.List<string>();
                foreach(WhereTerm term in this) {
                    localTerms.Add(term.ToString());
                }
                foreach(WhereTerms inner in innerTerms) {
                    localTerms.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), localTerms));
            }

            public void BindParameters(Sage.SQL.Command command) {
                foreach(WhereTerm term in this) {
                    term.BindParameters(command);
                }
                foreach(WhereTerms inner in innerTerms) {
                    inner.BindParameters(command);
                }
            }
			public bool NeedsDateNow() {
				foreach(WhereTerm term in this) {
					if (term.NeedsDateNowDeclaration()) return true;
				}
                foreach(WhereTerms inner in innerTerms) {
                    if (inner.NeedsDateNow()) return true;
                }
				return false;
			}
		}




        public class OrderByTerm : Sage.SQL.OrderByTerm {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm> {
            public OrderByTerms() : base() {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }
            
            public OrderByTerms(int skip, int take) : base() {
                Skip = skip;
                Take = take;
            }
            
            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }

            public void Add(string columnName) { base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending)); }
            public void Add(string columnName, string direction) { base.Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, string direction = "ASC") { base.Add(new OrderByTerm(column, direction)); }
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) { base.Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) { base.Add(new OrderByTerm(column, direction)); }



            public override string ToString() {
                if (base.Count == 0) { return string.Empty; }
                string sql = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
                
                if (Skip != 0 || Take != int.MaxValue) {
                    sql += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return sql;
            }
        }



        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            public readonly System.Collections.Generic.List<Tag> list = new System.Collections.Generic.List<Tag>();
            public long TotalRowCount { get; set; }

            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(System.Collections.Generic.List<Tag> other) { this.list = other; }

            public void Add(Tag item) { list.Add(item); }
            public void AddRange(System.Collections.Generic.IEnumerable<Tag> items) { list.AddRange(items); }
            public int BinarySearch(Tag item) { return list.BinarySearch(item); }
            public int BinarySearch(Tag item, System.Collections.Generic.IComparer<Tag> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, Tag item, System.Collections.Generic.IComparer<Tag> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(Tag item) { return list.Contains(item); }
            public void CopyTo(Tag[] array) { list.CopyTo(array); }
            public void CopyTo(Tag[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, Tag[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<Tag> match) { return list.Exists(match); }
            public Tag Find(Predicate<Tag> match) { return list.Find(match); }
            public System.Collections.Generic.List<Tag> FindAll(Predicate<Tag> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<Tag> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<Tag> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<Tag> match) { return list.FindIndex(startIndex, count, match); }
            public Tag FindLast(Predicate<Tag> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<Tag> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<Tag> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<Tag> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<Tag> action) { list.ForEach(action); }
            public System.Collections.Generic.List<Tag>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public System.Collections.Generic.List<Tag> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(Tag item) { return list.IndexOf(item); }
            public int IndexOf(Tag item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(Tag item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, Tag item) { list.Insert(index, item); }
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<Tag> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(Tag item) { return list.LastIndexOf(item); }
            public int LastIndexOf(Tag item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(Tag item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(Tag item) { return list.Remove(item); }
            public int RemoveAll(Predicate<Tag> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<Tag> comparison) { list.Sort(comparison); }
            public void Sort(System.Collections.Generic.IComparer<Tag> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, System.Collections.Generic.IComparer<Tag> comparer) { list.Sort(index, count, comparer); }
            public Tag[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<Tag> match) { return list.TrueForAll(match); }

            public static implicit operator System.Collections.Generic.List<Tag>(EnhancedList eList) { return eList.list; }
        }



        //SELECT COUNT_BIG(*) FROM Common.Tag 
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [Common].[Tag] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }


        //SELECT CAST(1 as bit) FROM Common.Tag 
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);
                string sql = string.Format("IF (EXISTS(SELECT * FROM [Common].[Tag] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) { sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql; }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }

        
        
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            System.Collections.Generic.List<object> castValues = new System.Collections.Generic.List<object>(values.Length);
            foreach(object value in values) {
                switch (column) {
                    case IndexedSQLColumns.Name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    default:
                        castValues.Add(value);
                        break;
                }
            }
            return castValues.ToArray();
        }


        private static object[] CastColumn(SQLColumns column, object[] values) {
            System.Collections.Generic.List<object> castValues = new System.Collections.Generic.List<object>(values.Length);
            foreach(object value in values) {
                switch (column) {
                    case SQLColumns._Id:
                        castValues.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Name:
                        castValues.Add(Convert.ToString(value));
                        break;
                    default:
                        castValues.Add(value);
                        break;
                }
            }
            return castValues.ToArray();
        }


        //SELECT * FROM Common.Tag 
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
                
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                bool countWithSkip = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                System.Text.StringBuilder nowDeclarations = new System.Text.StringBuilder();
                if (whereTerms.NeedsDateNow()) {
                    nowDeclarations.Append("DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);");
                }
                System.Text.StringBuilder countWithSkipSql = new System.Text.StringBuilder();
                if (countWithSkip) { countWithSkipSql.AppendFormat("SELECT COUNT_BIG(*) FROM [Common].[Tag] {0};", whereTerms); }
                string selectSql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Common].[Tag.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Tag] {0} {1};\r\nEXEC [Common].[Tag¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclarations.ToString(), countWithSkipSql.ToString());
                selectSql = transaction.Connection.Database.AdjustCollation(selectSql);

                using (Sage.SQL.Reader reader = command.ExecuteQuery(selectSql)) {
                    if (countWithSkip) {
                        if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
                        if (!reader.NextResult() || !reader.HasRows) { return result; }
                        Read(reader, result);
                    } else {
                        if (reader.HasRows) { Read(reader, result); }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }            
            return result;
        }



        //SELECT * FROM Common.Tag 
        public static System.Collections.Generic.List<Tag> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            System.Collections.Generic.List<Tag> result = new System.Collections.Generic.List<Tag>();
                
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                bool countWithSkip = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                System.Text.StringBuilder nowDeclarations = new System.Text.StringBuilder();
                if (whereTerms.NeedsDateNow()) {
                    nowDeclarations.Append("DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);");
                }
                System.Text.StringBuilder countWithSkipSql = new System.Text.StringBuilder();
                if (countWithSkip) { countWithSkipSql.AppendFormat("SELECT COUNT_BIG(*) FROM [Common].[Tag] {0};", whereTerms); }
                string selectSql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [Common].[Tag.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Tag] {0} {1};\r\nEXEC [Common].[Tag¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclarations.ToString(), countWithSkipSql.ToString());
                selectSql = transaction.Connection.Database.AdjustCollation(selectSql);

                using (Sage.SQL.Reader reader = command.ExecuteQuery(selectSql)) {
                    if (countWithSkip) {
                        if (reader.HasRows && reader.Read()) { orderBy.TotalRowCount = reader.GetInt64(0); }
                        if (!reader.NextResult() || !reader.HasRows) { return result; }
                        Read(reader, result);
                    } else {
                        if (reader.HasRows) { Read(reader, result); }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }            
            return result;
        }



        //SELECT * FROM Common.Tag 
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending); }
            EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;
        }




        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            System.Collections.Generic.List<string> criteriaList = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            
            Tag.WhereTerms search = new global::Sage.SQL.Common.Tag.WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (global::Sage.SQL.Common.Tag.IndexedSQLColumns column in searchColumns) {
				Tag.WhereTerms searchAll = new Tag.WhereTerms(Sage.SQL.DyadicOperator.And);
				foreach(string part in criteriaList.Where(x => !string.IsNullOrEmpty(x))) {
					searchAll.Add(column, Sage.SQL.ComparisonOperator.Contains, part);
				}
				search.Add(searchAll);
            }
            global::Sage.SQL.Common.Tag.WhereTerms wheres = new global::Sage.SQL.Common.Tag.WhereTerms(Sage.SQL.DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0) { wheres.Add(whereTerms); }
            if (searchColumns.Count > 0 && criteriaList.Any(x => !string.IsNullOrEmpty(x))) { wheres.Add(search); }
            return global::Sage.SQL.Common.Tag.SelectEnhancedList_WithCriteriaOrderBy(transaction, wheres, orderBy);
        }



        public static void Upsert(Sage.SQL.Transaction transaction, Tag item) {
            if (item._Dirty) {
                using (Sage.SQL.Command command = transaction.CreateCommand()) {
                    BindParametersForUpsert(command, item);
                    using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[Common].[Tag¦P]")) {
                        if (reader.HasRows && reader.Read()) {
                            int columnIndex = 0;
                            Read(reader, item, ref columnIndex);
                        }
                    }
                }
            }
        }
        public static void Upsert(Sage.SQL.Transaction transaction, PrimaryKeyContainer items){ items.Upsert(transaction); items._Dirty = false; }
        public static void Upsert(Sage.SQL.Transaction transaction, System.Collections.Generic.List<Tag> items){ foreach(Tag item in items){ Tag.Upsert(transaction, item); } }

        public static void Delete(Sage.SQL.Transaction transaction, Tag item) {
            using (Sage.SQL.Command command = transaction.CreateCommand()) {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Common].[Tag¦D]").Dispose();
            }
        }
        public static void Delete(Sage.SQL.Transaction transaction, PrimaryKeyContainer items){ using (Sage.SQL.Command command = transaction.CreateCommand()) { BindParametersForDelete(command, items); command.ExecuteStoredProcedure("[Common].[Tag¦X]").Dispose(); }}
        public static void Delete(Sage.SQL.Transaction transaction, System.Collections.Generic.List<Tag> items){ foreach(Tag item in items){ Tag.Delete(transaction, item); } }

        
        
        
        
        
        
        
		private static void BindParametersForUpsert(Sage.SQL.Command command, Tag item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Name", item.Name);
            command.Transaction.EnrollRecord(item);
		}
        
        private static void BindParametersForDelete(Sage.SQL.Command command, Tag item) {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }
        private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items) {
            using (DataTable deleteIds = new DataTable("[Common].[Tag¦X]")) {
                deleteIds.Columns.Add("_Id", typeof(Guid));
                deleteIds.Columns.Add("_RowVersion", typeof(byte[]));
                
                foreach (Tag item in items.Values) { deleteIds.Rows.Add(item._Id, item._RowVersion); }
                command.SetParameter("items", deleteIds);
            }
        }
        
        
        
        public static void Read(Sage.SQL.Reader reader, Tag item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, Tag item) {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
        
        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result) {
            while(reader.Read()) {
                int columnIndex = 0;
                Tag item = new Tag();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }
        
        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<Tag> orderedResult) {
            while(reader.Read()) {
                int columnIndex = 0;
                Tag item = new Tag();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        public class SubTable : Sage.SQL.Table {
            public SubTable(string name) : base(name) { }
            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
        }
    }
}

namespace Sage.ALLAREL.dbo {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Sage.PersistentStorage;
    using Sage.PersistentStorage.Interfaces;
    using Sage.SQL;
    using Sage.Threading.Tasks;
    
    
    /// <summary>
    /// SUDA SchemaVersion: 17 (SM 2021.1 R1)
    /// </summary>
    [GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class FileCodeByFilenameExtensionListView : GuidRecord, IPOCOCommon {
        
        private static readonly string[] metaDataTaskPermissions = new string[] {
                "Sage.SUDA.dbo.FileCodeByFilenameExtensionListView¦UnitTest",
                "MP > Mobile Projects",
                "AI > Enter Time"};
        
        private string _FilenameExtension;
        
        private System.Nullable<decimal> _FileCode;
        
        public string FilenameExtension {
            get {
                return _FilenameExtension;
            }
            set {
                if ((value != null) && (value.Length > 8)) {
                    throw new System.ArgumentOutOfRangeException("FilenameExtension", "Sage.SUDA.dbo.FileCodeByFilenameExtensionListView.FilenameExtension.Length cannot be greater than 8.");
                }
                _FilenameExtension = value;
                base._Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<decimal> FileCode {
            get {
                return _FileCode;
            }
            set {
                _FileCode = value;
                base._Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class PrimaryKey : GuidRecord.PrimaryKey {
            
            public PrimaryKey(FileCodeByFilenameExtensionListView.PrimaryKey other) : 
                    base(other) {
            }
            
            public PrimaryKey(FileCodeByFilenameExtensionListView item) : 
                    base(item) {
            }
            
            public PrimaryKey(System.Guid id) : 
                    base(id) {
            }
            
            /// <summary>
            /// The _Id column of type UniqueIdentifier that is the PrimaryKey of the ListView. 
            /// The Id property is the value of this column in SQL Server.
            /// </summary>
            public static implicit operator FileCodeByFilenameExtensionListView.PrimaryKey(System.Guid id) {
                return new FileCodeByFilenameExtensionListView.PrimaryKey(id);
            }
            
            /// <summary>
            /// The _Id column of type UniqueIdentifier that is the PrimaryKey of the ListView. 
            /// The Id property is the value of this column in SQL Server.
            /// </summary>
            public static implicit operator System.Guid(FileCodeByFilenameExtensionListView.PrimaryKey key) {
                return key.Id;
            }
            
            /// <summary>
            /// The _Id column of type UniqueIdentifier that is the PrimaryKey of the ListView. 
            /// The Id property is the value of this column in SQL Server.
            /// </summary>
            public static implicit operator FileCodeByFilenameExtensionListView.PrimaryKey(FileCodeByFilenameExtensionListView item) {
                return new FileCodeByFilenameExtensionListView.PrimaryKey(item._Id);
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<FileCodeByFilenameExtensionListView.PrimaryKey, FileCodeByFilenameExtensionListView> {
            
            private bool _dirty;
            
            private System.Collections.Generic.List<FileCodeByFilenameExtensionListView> _deleted = new System.Collections.Generic.List<FileCodeByFilenameExtensionListView>();
            
            public PrimaryKeyContainer() {
            }
            
            public System.Collections.Generic.List<FileCodeByFilenameExtensionListView> ToList() {
                return System.Linq.Enumerable.ToList(Values);
            }
            
            public System.Nullable<int> TotalCount {
                get;
                set;
            }
            
            public bool _Dirty {
                get {
                    foreach (var item in Values) {
                        if (item._Dirty) {
                            return true;
                        }
                    }
                    return _dirty;
                }
                set {
                    _dirty = value;
                }
            }
            
            public void EnrollInTransaction(Transaction transaction) {
                foreach (var item in Values) {
                    transaction.EnrollRecord(item);
                }
            }
            
            public void Add(FileCodeByFilenameExtensionListView.PrimaryKey key, FileCodeByFilenameExtensionListView item) {
                base.Add(key, item);
                _dirty = true;
            }
            
            public void Add(FileCodeByFilenameExtensionListView item) {
                base.Add(new FileCodeByFilenameExtensionListView.PrimaryKey(item), item);
                _dirty = true;
            }
            
            public void Clear() {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }
            
            public bool Remove(FileCodeByFilenameExtensionListView.PrimaryKey key) {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            
            /// <summary>
            /// The actual List<> that all of the methods and properties of the EnhancedList defer to.
            /// </summary>
            public readonly System.Collections.Generic.List<FileCodeByFilenameExtensionListView> list = new System.Collections.Generic.List<FileCodeByFilenameExtensionListView>();
            
            public EnhancedList() {
            }
            
            public EnhancedList(int capacity) {
                list.Capacity = capacity;
            }
            
            public EnhancedList(System.Collections.Generic.List<FileCodeByFilenameExtensionListView> other) {
                list = other;
            }
            
            public void Add(FileCodeByFilenameExtensionListView item) {
                list.Add(item);
            }
            
            public void AddRange(System.Collections.Generic.IEnumerable<FileCodeByFilenameExtensionListView> items) {
                list.AddRange(items);
            }
            
            public int BinarySearch(FileCodeByFilenameExtensionListView item) {
                return list.BinarySearch(item);
            }
            
            public int BinarySearch(FileCodeByFilenameExtensionListView item, System.Collections.Generic.IComparer<FileCodeByFilenameExtensionListView> comparer) {
                return list.BinarySearch(item, comparer);
            }
            
            public int BinarySearch(int index, int count, FileCodeByFilenameExtensionListView item, System.Collections.Generic.IComparer<FileCodeByFilenameExtensionListView> comparer) {
                return list.BinarySearch(index, count, item, comparer);
            }
            
            public int Capacity {
                get {
                    return list.Capacity;
                }
                set {
                    list.Capacity = value;
                }
            }
            
            public void Clear() {
                list.Clear();
            }
            
            public bool Contains(FileCodeByFilenameExtensionListView item) {
                return list.Contains(item);
            }
            
            public void CopyTo(FileCodeByFilenameExtensionListView[] array) {
                list.CopyTo(array);
            }
            
            public void CopyTo(FileCodeByFilenameExtensionListView[] array, int arrayIndex) {
                list.CopyTo(array, arrayIndex);
            }
            
            public void CopyTo(int index, FileCodeByFilenameExtensionListView[] array, int arrayIndex, int count) {
                list.CopyTo(index, array, arrayIndex, count);
            }
            
            public int Count {
                get {
                    return list.Count;
                }
            }
            
            public bool Exists(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.Exists(match);
            }
            
            public FileCodeByFilenameExtensionListView Find(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.Find(match);
            }
            
            public System.Collections.Generic.List<FileCodeByFilenameExtensionListView> FindAll(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindAll(match);
            }
            
            public int FindIndex(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindIndex(match);
            }
            
            public int FindIndex(int startIndex, System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindIndex(startIndex, match);
            }
            
            public int FindIndex(int startIndex, int count, System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindIndex(startIndex, count, match);
            }
            
            public FileCodeByFilenameExtensionListView FindLast(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindLast(match);
            }
            
            public int FindLastIndex(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindLastIndex(match);
            }
            
            public int FindLastIndex(int startIndex, System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindLastIndex(startIndex, match);
            }
            
            public int FindLastIndex(int startIndex, int count, System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.FindLastIndex(startIndex, count, match);
            }
            
            public void ForEach(System.Action<FileCodeByFilenameExtensionListView> action) {
                list.ForEach(action);
            }
            
            public System.Collections.Generic.List<FileCodeByFilenameExtensionListView>.Enumerator GetEnumerator() {
                return list.GetEnumerator();
            }
            
            public System.Collections.Generic.List<FileCodeByFilenameExtensionListView> GetRange(int index, int count) {
                return list.GetRange(index, count);
            }
            
            public int IndexOf(FileCodeByFilenameExtensionListView item) {
                return list.IndexOf(item);
            }
            
            public int IndexOf(FileCodeByFilenameExtensionListView item, int index) {
                return list.IndexOf(item, index);
            }
            
            public int IndexOf(FileCodeByFilenameExtensionListView item, int index, int count) {
                return list.IndexOf(item, index, count);
            }
            
            public void Insert(int index, FileCodeByFilenameExtensionListView item) {
                list.Insert(index, item);
            }
            
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<FileCodeByFilenameExtensionListView> collection) {
                list.InsertRange(index, collection);
            }
            
            public int LastIndexOf(FileCodeByFilenameExtensionListView item) {
                return list.LastIndexOf(item);
            }
            
            public int LastIndexOf(FileCodeByFilenameExtensionListView item, int index) {
                return list.LastIndexOf(item, index);
            }
            
            public int LastIndexOf(FileCodeByFilenameExtensionListView item, int index, int count) {
                return list.LastIndexOf(item, index, count);
            }
            
            public bool Remove(FileCodeByFilenameExtensionListView item) {
                return list.Remove(item);
            }
            
            public int RemoveAll(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.RemoveAll(match);
            }
            
            public void RemoveAt(int index) {
                list.RemoveAt(index);
            }
            
            public void RemoveRange(int index, int count) {
                list.RemoveRange(index, count);
            }
            
            public void Reverse() {
                list.Reverse();
            }
            
            public void Reverse(int index, int count) {
                list.Reverse(index, count);
            }
            
            public void Sort() {
                list.Sort();
            }
            
            public void Sort(System.Comparison<FileCodeByFilenameExtensionListView> comparison) {
                list.Sort(comparison);
            }
            
            public void Sort(System.Collections.Generic.IComparer<FileCodeByFilenameExtensionListView> comparer) {
                list.Sort(comparer);
            }
            
            public void Sort(int index, int count, System.Collections.Generic.IComparer<FileCodeByFilenameExtensionListView> comparer) {
                list.Sort(index, count, comparer);
            }
            
            public FileCodeByFilenameExtensionListView[] ToArray() {
                return list.ToArray();
            }
            
            public void TrimExcess() {
                list.TrimExcess();
            }
            
            public bool TrueForAll(System.Predicate<FileCodeByFilenameExtensionListView> match) {
                return list.TrueForAll(match);
            }
            
            public static implicit operator System.Collections.Generic.List<FileCodeByFilenameExtensionListView>(FileCodeByFilenameExtensionListView.EnhancedList eList) {
                return eList.list;
            }
            
            /// <summary>
            /// After GridSearch() with CalcFoundRows column this will hold the total number of rows in the table that matched the search criteria.
            /// </summary>
            public long TotalRowCount {
                get;
                set;
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class ColumnInformation {
            
            public static Column GetFromName(string columnName, bool ignoreCase = false) {
                return GetFromEnum(((FileCodeByFilenameExtensionListView.SQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.SQLColumns), columnName, ignoreCase))));
            }
            
            public static Column GetFromEnum(FileCodeByFilenameExtensionListView.SQLColumns column) {
                switch (column) {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.FilenameExtension:
                        return FilenameExtension;
                    case SQLColumns.FileCode:
                        return FileCode;
                    default:
                        throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            public static Column GetFromIndexedEnum(FileCodeByFilenameExtensionListView.IndexedSQLColumns column) {
                switch (column) {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.FilenameExtension:
                        return FilenameExtension;
                    default:
                        throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
            
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
            
            public static readonly Column FilenameExtension = new Column("FilenameExtension", Datatype.NVarchar, true, 0, 8);
            
            public static readonly Column FileCode = new Column("FileCode", Datatype.Decimal, true);
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class WhereTerm : Sage.SQL.WhereTerm {
            
            public WhereTerm(string column, string op, params object[] values) : 
                    base(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), column).ToString(), op, CastColumn(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), column).ToString(), op, CastColumn(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(column.ToString(), op, FileCodeByFilenameExtensionListView.CastColumn(column, values)) {
            }
            
            public WhereTerm(Column column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(column, op, values) {
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class WhereTerms : System.Collections.Generic.List<WhereTerm> {
            
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            
            private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
            
            public WhereTerms() : 
                    base() {
            }
            
            public WhereTerms(string dyadicOperator) : 
                    base() {
                this.dyadic = ((Sage.SQL.DyadicOperator)(dyadicOperator));
            }
            
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : 
                    base() {
                this.dyadic = dyadicOperator;
            }
            
            public void Add(string columnName, string op, params object[] values) {
                this.Add(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), columnName))), ((Sage.SQL.ComparisonOperator)(op)), false, values);
            }
            
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) {
                this.Add(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), columnName))), op, false, values);
            }
            
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                this.Add(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), columnName))), ((Sage.SQL.ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                this.Add(((FileCodeByFilenameExtensionListView.IndexedSQLColumns)(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.IndexedSQLColumns), columnName))), op, caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, params object[] values) {
                this.Add(column, ((Sage.SQL.ComparisonOperator)(op)), false, values);
            }
            
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) {
                Add(column, op, false, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
                this.Add(column, ((Sage.SQL.ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                WhereTerm ns_term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                ns_term.CaseSensitive = caseSensitive;
                base.Add(ns_term);
            }
            
            public void Add(WhereTerms inner) {
                this.innerTerms.Add(inner);
            }
            
            /// <summary>
            /// This function expects "criteria" to have already been parsed by Sage.Foundation.Entities.StandardController.ParseSearchCriteria.
            /// See the GridSearch function below for an example.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var col in columns) {
                    terms.Add(col, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }
            
            /// <summary>
            /// Not sure why you would want this but it's here just in case.
            /// This function expects "criteria" to have already been parsed by Sage.Foundation.Entities.StandardController.ParseSearchCriteria.
            /// See the GridSearch function below for an example.
            /// </summary>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var col in columns) {
                    terms.Add(col, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }
            
            /// <summary>
            /// Not sure why you would want this but it's here just in case.
            /// This function expects "criteria" to have already been parsed by Sage.Foundation.Entities.StandardController.ParseSearchCriteria.
            /// See the GridSearch function below for an example.
            /// </summary>
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (var col in Enum.GetValues(typeof(IndexedSQLColumns))) {
                    terms.Add((IndexedSQLColumns)col, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(terms);
            }
            
            public override string ToString() {
                if ((this.Count == 0) 
                            && (this.innerTerms.Count == 0)) {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }
            
            public string CreateClause() {
                System.Collections.Generic.List<string> terms = new System.Collections.Generic.List<string>();
                foreach (WhereTerm term in this) {
                    terms.Add(term.ToString());
                }
                foreach (WhereTerms inner in this.innerTerms) {
                    terms.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
            }
            
            public void BindParameters(Command command) {
                foreach (WhereTerm term in this) {
                    term.BindParameters(command);
                }
                foreach (WhereTerms inner in this.innerTerms) {
                    inner.BindParameters(command);
                }
            }
            
            public bool NeedsDateNow() {
                foreach (var term in this) {
                    if (term.NeedsDateNowDeclaration()) {
                        return true;
                    }
                }
                foreach (var term in innerTerms) {
                    if (term.NeedsDateNow()) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            
            public OrderByTerm(string columnName, string direction) : 
                    base(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, string direction) : 
                    base(column.ToString(), direction) {
            }
            
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : 
                    base(System.Enum.Parse(typeof(FileCodeByFilenameExtensionListView.SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : 
                    base(column.ToString(), direction) {
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class OrderByTerms : System.Collections.Generic.List<FileCodeByFilenameExtensionListView.OrderByTerm> {
            
            public OrderByTerms() : 
                    base() {
                Skip = 0;
                Take = System.Int32.MaxValue;
                TotalRowCount = 0;
            }
            
            public OrderByTerms(int skip, int take) : 
                    base() {
                Skip = skip;
                Take = take;
            }
            
            public int Skip {
                get;
                set;
            }
            
            public int Take {
                get;
                protected set;
            }
            
            /// <summary>
            /// After calling SelectWithCriteriaOrderBy() this property contains the total number of rows in the table matching the supplied WhereTerms().
            /// </summary>
            public long TotalRowCount {
                get;
                set;
            }
            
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
                if (this.Count == 0) {
                    return string.Empty;
                }
                string clause = string.Format("ORDER BY {0}", string.Join<FileCodeByFilenameExtensionListView.OrderByTerm>(", ", this.ToArray()));
                if ((this.Skip != 0) 
                            || (this.Take != System.Int32.MaxValue)) {
                    clause = (clause + string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take));
                }
                return clause;
            }
        }
        
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public class SubTable : Sage.SQL.Table {
            
            public SubTable(string name) : 
                    base(name) {
            }
            
            public static implicit operator FileCodeByFilenameExtensionListView.SubTable(string subTableName) {
                return new FileCodeByFilenameExtensionListView.SubTable(subTableName);
            }
        }
        
        /// <summary>
        /// SUDA SchemaVersion: 17 (SM 2021.1 R1)
        /// </summary>
        public enum IndexedSQLColumns {
            
            _Id,
            
            FilenameExtension,
        }
        
        /// <summary>
        /// SUDA SchemaVersion: 17 (SM 2021.1 R1)
        /// </summary>
        public enum SQLColumns {
            
            _Id,
            
            _RowVersion,
            
            /// <summary>
            /// Table for a list of file codes for a corrasponding extension
            /// </summary>
            FilenameExtension,
            
            FileCode,
        }

        public static string[] SQLColumnNames {
            get;
        } = new string[] {
                "_Id",
                "_RowVersion",
                "FilenameExtension",
                "FileCode"};
        /// <summary>
        /// Table for a list of file codes for a corrasponding extension
        /// </summary>
        public string[] SQLColumnNamesList {
            get {
                return SQLColumnNames;
            }
        }
        /// <summary>
        /// Metadata helper function. Translates a MobileCRM entity property name to a SQL.Column
        /// </summary>
        /// <returns>SQL column name</returns>
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
            return mobilePropertyName;
        }
        /// <summary>
        /// Metadata helper function
        /// </summary>
        /// <param name="mobilePropertyName"></param>
        /// <returns></returns>
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
            if (GetSQLColumnNameFromMobilePropertyName(mobilePropertyName) == "FilenameExtension") {
                return true;
            }
            return false;
        }
        
        #region SpLocator Generated Methods
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = System.Int32.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand()) {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[FileCodeByFilenameExtensionListView¦S]", (ProgressControl)null)) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }
        
        public static System.Collections.Generic.List<FileCodeByFilenameExtensionListView> SelectList(Transaction transaction, int skip = 0, int take = System.Int32.MaxValue) {
            System.Collections.Generic.List<FileCodeByFilenameExtensionListView> result = new System.Collections.Generic.List<FileCodeByFilenameExtensionListView>();
            using (Command command = transaction.CreateCommand()) {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[FileCodeByFilenameExtensionListView¦S]", (ProgressControl)null)) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static FileCodeByFilenameExtensionListView SelectOne_By_Id(Transaction transaction, System.Guid id) {
            using (Command command = transaction.CreateCommand()) {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[FileCodeByFilenameExtensionListView¦B¦_Id]", (ProgressControl)null)) {
                    if (reader.HasRows && reader.Read()) {
                        FileCodeByFilenameExtensionListView item = new FileCodeByFilenameExtensionListView();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }
        
        public static PrimaryKeyContainer Select_By_FilenameExtension(Transaction transaction, string FilenameExtension, int skip = 0, int take = System.Int32.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand()) {
                command.SetParameter("FilenameExtension", FilenameExtension);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[FileCodeByFilenameExtensionListView¦B¦FilenameExtension]", (ProgressControl)null)) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static System.Collections.Generic.List<FileCodeByFilenameExtensionListView> SelectList_By_FilenameExtension(Transaction transaction, string FilenameExtension, int skip = 0, int take = System.Int32.MaxValue) {
            System.Collections.Generic.List<FileCodeByFilenameExtensionListView> result = new System.Collections.Generic.List<FileCodeByFilenameExtensionListView>();
            using (Command command = transaction.CreateCommand()) {
                command.SetParameter("FilenameExtension", FilenameExtension);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[FileCodeByFilenameExtensionListView¦B¦FilenameExtension]", (ProgressControl)null)) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand()) {
                if (whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, System.Int32.MaxValue);
                    orderBy.Add("_Id");
                }
                bool paged = (orderBy.Skip != 0) || (orderBy.Take != System.Int32.MaxValue);
                whereTerms.BindParameters(command);
                string nowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow()) {
                    nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countQuery = string.Empty;
                if (paged) {
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[FileCodeByFilenameExtensionListView] {0};", whereTerms);
                }
                string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[FileCodeByFilenameExtensionListView.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[FileCodeByFilenameExtensionListView] {0} {1};\r\nEXEC [dbo].[FileCodeByFilenameExtensionListView¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, countQuery);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (Reader reader = command.ExecuteQuery(query, (ProgressControl)null)) {
                    if (paged) {
                        if (reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if (reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        
        public static System.Collections.Generic.List<FileCodeByFilenameExtensionListView> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            System.Collections.Generic.List<FileCodeByFilenameExtensionListView> result = new System.Collections.Generic.List<FileCodeByFilenameExtensionListView>();
            using (Command command = transaction.CreateCommand()) {
                if (whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                if (orderBy == null) {
                    orderBy = new OrderByTerms(0, System.Int32.MaxValue);
                    orderBy.Add("_Id");
                }
                bool paged = (orderBy.Skip != 0) || (orderBy.Take != System.Int32.MaxValue);
                whereTerms.BindParameters(command);
                string nowDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow()) {
                    nowDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countQuery = string.Empty;
                if (paged) {
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[FileCodeByFilenameExtensionListView] {0};", whereTerms);
                }
                string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[FileCodeByFilenameExtensionListView.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[FileCodeByFilenameExtensionListView] {0} {1};\r\nEXEC [dbo].[FileCodeByFilenameExtensionListView¦B¦_Ids] @_Ids;", whereTerms, orderBy, nowDeclaration, countQuery);
                query = transaction.Connection.Database.AdjustCollation(query);
                using (Reader reader = command.ExecuteQuery(query, (ProgressControl)null)) {
                    if (paged) {
                        if (reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if (reader.NextResult() && reader.HasRows) {
                            Read(reader, result);
                        }
                    } else {
                        if (reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            if (orderBy == null) {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
        }
        
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria) {
            Regex wordPattern = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            System.Collections.Generic.List<string> words = wordPattern.Matches(criteria)
                .Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();
            WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns) {
                WhereTerms columnTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (string word in words.Where(x => !string.IsNullOrEmpty(x))) {
                    columnTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, word);
                }
                searchTerms.Add(columnTerms);
            }
            WhereTerms combinedTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if ((whereTerms != null) && (whereTerms.ToString().Length > 0)) {
                combinedTerms.Add(whereTerms);
            }
            if ((searchColumns.Count > 0) && (words.Any(x => !string.IsNullOrEmpty(x)))) {
                combinedTerms.Add(searchTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedTerms, orderBy);
        }
        
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using (Command command = transaction.CreateCommand()) {
                if (whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[FileCodeByFilenameExtensionListView] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query, (ProgressControl)null);
            }
        }
        
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using (Command command = transaction.CreateCommand()) {
                if (whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);
                string query = string.Format("IF (EXISTS(SELECT * FROM [dbo].[FileCodeByFilenameExtensionListView] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query, (ProgressControl)null);
            }
        }
        
        public static void Read(Reader reader, FileCodeByFilenameExtensionListView item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex)) {
                item.FilenameExtension = reader.GetString(columnIndex);
            } else {
                item.FilenameExtension = null;
            }
            columnIndex += 1;
            if (!reader.IsDBNull(columnIndex)) {
                item.FileCode = reader.GetDecimal(columnIndex);
            } else {
                item.FileCode = null;
            }
            columnIndex += 1;
            reader.Command.Transaction.EnrollRecord(item);
        }
        
        public static void Read(Reader reader, FileCodeByFilenameExtensionListView item) {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
        
        public static void Read(Reader reader, PrimaryKeyContainer result) {
            while (reader.Read()) {
                int columnIndex = 0;
                FileCodeByFilenameExtensionListView item = new FileCodeByFilenameExtensionListView();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }
        
        public static void Read(Reader reader, System.Collections.Generic.List<FileCodeByFilenameExtensionListView> orderedResult) {
            while (reader.Read()) {
                int columnIndex = 0;
                FileCodeByFilenameExtensionListView item = new FileCodeByFilenameExtensionListView();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach (var value in values) {
                switch (column) {
                    case IndexedSQLColumns.FilenameExtension:
                        result.Add(System.Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }
        
        private static object[] CastColumn(SQLColumns column, object[] values) {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach (var value in values) {
                switch (column) {
                    case SQLColumns._Id:
                        result.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.FilenameExtension:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.FileCode:
                        result.Add(System.Convert.ToDecimal(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }
        
        #endregion
    }
}

using System.CodeDom.Compiler;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Sage.SQL;
using Sage.BISQL;
using Sage.Diagnostics;
using Sage.ExtensionMethods;

namespace Sage.GeneratedORM.Replicator
{
    
    
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class Table_Setting : GuidRecord
    {
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(Table_Setting.PrimaryKey other) : base(other) {}
            public PrimaryKey(Table_Setting item) : base(item) {}
            public PrimaryKey(Guid id) : base(id) {}

            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }

            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator PrimaryKey(Table_Setting item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        public class PrimaryKeyContainer : SortedDictionary<Table_Setting.PrimaryKey, Table_Setting>
        {
            public PrimaryKeyContainer() {}
            
            public List<Table_Setting> ToList()
            {
                return Values.ToList();
            }

            public int? TotalCount { get; set; }

            private bool _dirty;

            public bool _Dirty
            {
                get
                {
                    foreach (Table_Setting item in Values)
                        if (item._Dirty)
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
                foreach (Table_Setting item in Values)
                    transaction.EnrollRecord(item);
            }

            public new void Add(PrimaryKey key, Table_Setting item)
            {
                base.Add(key, item);
                this._dirty = true;
            }

            public void Add(Table_Setting item)
            {
                base.Add(new PrimaryKey(item), item);
                this._dirty = true;
            }

            
            private List<Table_Setting> _deleted = new List<Table_Setting>();

            public new void Clear()
            {
                _deleted.AddRange(Values);
                this._dirty = true;
                base.Clear();
            }

            public new bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }

            public void Upsert(Transaction transaction, params SubTable[] subTables)
            {
                foreach (Table_Setting item in _deleted)
                    Table_Setting.Delete(transaction, item);
                _deleted.Clear();

                foreach (Table_Setting item in Values)
                    Table_Setting.Upsert(transaction, item, subTables);
            }
        }
        
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<Table_Setting> list = new List<Table_Setting>();
            
            public EnhancedList() {}
            
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            
            public EnhancedList(List<Table_Setting> other)
            {
                list = other;
            }

            public void Add(Table_Setting item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<Table_Setting> items)
            {
                list.AddRange(items);
            }

            public int BinarySearch(Table_Setting item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(Table_Setting item, IComparer<Table_Setting> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, Table_Setting item, IComparer<Table_Setting> comparer)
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

            public bool Contains(Table_Setting item)
            {
                return list.Contains(item);
            }

            public void CopyTo(Table_Setting[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(Table_Setting[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, Table_Setting[] array, int arrayIndex, int count)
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

            public bool Exists(Predicate<Table_Setting> match)
            {
                return list.Exists(match);
            }

            public Table_Setting Find(Predicate<Table_Setting> match)
            {
                return list.Find(match);
            }

            public List<Table_Setting> FindAll(Predicate<Table_Setting> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<Table_Setting> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<Table_Setting> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<Table_Setting> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public Table_Setting FindLast(Predicate<Table_Setting> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<Table_Setting> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<Table_Setting> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<Table_Setting> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<Table_Setting> action)
            {
                list.ForEach(action);
            }

            public List<Table_Setting>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<Table_Setting> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(Table_Setting item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(Table_Setting item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(Table_Setting item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, Table_Setting item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<Table_Setting> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(Table_Setting item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(Table_Setting item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(Table_Setting item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(Table_Setting item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(Predicate<Table_Setting> match)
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
            
            public void Sort(Comparison<Table_Setting> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<Table_Setting> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<Table_Setting> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public Table_Setting[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<Table_Setting> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator List<Table_Setting>(EnhancedList eList)
            {
                return eList.list;
            }

            public long TotalRowCount { get; set; }
        }
        
        

        private static readonly string[] metaDataTaskPermissions = 
        {
             "Sage.GeneratedORM.Replicator.Table_Setting¦UnitTest"
        };

        private string _TableName;
        private bool _Enabled = true; // set a default value!
        private bool _ExistsInSource = true; // set a default value!
        private string _Schema;
        private string _Table;
        private ReplicationMethod _MethodOfReplication;
        private long _RowCount;
        private string _FileName;
        private string _FolderSuffix = string.Empty;
        private string _SchemaHash;
        private long _LastReplication;
        private readonly Column_Setting.PrimaryKeyContainer _Columns = new Column_Setting.PrimaryKeyContainer();

        public class ColumnInformation
        {
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Column TableName = new Column("TableName", Datatype.NVarchar, false, 1, 450, null, null, null, null);
            public static readonly Column Enabled = new Column("Enabled", Datatype.Bit, false, null, null, null, null, null, null);
            public static readonly Column ExistsInSource = new Column("ExistsInSource", Datatype.Bit, false, null, null, null, null, null, null);
            public static readonly Column Schema = new Column("Schema", Datatype.NVarchar, false, 1, 128, null, null, null, null);
            public static readonly Column Table = new Column("Table", Datatype.NVarchar, false, 1, 128, null, null, null, null);
            public static readonly Column RowCount = new Column("RowCount", Datatype.Bigint, false, null, null, null, null, null, null);
            public static readonly Column FileName = new Column("FileName", Datatype.NVarchar, true, 4, 260, null, null, null, null);
            public static readonly Column FolderSuffix = new Column("FolderSuffix", Datatype.NVarchar, true, 0, 16, null, null, null, null);
            public static readonly Column SchemaHash = new Column("SchemaHash", Datatype.NVarchar, true, null, null, null, null, null, null);
            public static readonly Column LastReplication = new Column("LastReplication", Datatype.Bigint, false, null, null, null, null, null, null);

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return ColumnInformation._Id;
                    case SQLColumns._RowVersion:
                        return ColumnInformation._RowVersion;
                    case SQLColumns.TableName:
                        return ColumnInformation.TableName;
                    case SQLColumns.Enabled:
                        return ColumnInformation.Enabled;
                    case SQLColumns.ExistsInSource:
                        return ColumnInformation.ExistsInSource;
                    case SQLColumns.Schema:
                        return ColumnInformation.Schema;
                    case SQLColumns.Table:
                        return ColumnInformation.Table;
                    case SQLColumns.RowCount:
                        return ColumnInformation.RowCount;
                    case SQLColumns.FileName:
                        return ColumnInformation.FileName;
                    case SQLColumns.FolderSuffix:
                        return ColumnInformation.FolderSuffix;
                    case SQLColumns.SchemaHash:
                        return ColumnInformation.SchemaHash;
                    case SQLColumns.LastReplication:
                        return ColumnInformation.LastReplication;
                    default:
                        throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return ColumnInformation._Id;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }

        public enum IndexedSQLColumns // index combination of '_Id' 
        {
            _Id
        }
        
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            TableName,
            Enabled,
            ExistsInSource,
            Schema,
            Table,
            MethodOfReplication,
            RowCount,
            FileName,
            FolderSuffix,
            SchemaHash,
            LastReplication
        }
        
        
        public static string[] SQLColumnNames { get; } = new string[]
        {
            "_Id",
            "_RowVersion",
            "TableName",
            "Enabled",
            "ExistsInSource",
            "Schema",
            "Table",
            "MethodOfReplication",
            "RowCount",
            "FileName",
            "FolderSuffix",
            "SchemaHash",
            "LastReplication",
            "Columns"
        };
        
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) 
                : base
                (
                    Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                    op,
                    CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
                ) {}
            
            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base
                (
                    Enum.Parse(typeof(IndexedSQLColumns), column).ToString(),
                    op,
                    CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)
                ) {}
            
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base
                (
                    column.ToString(),
                    op,
                    CastColumn(column, values)
                ) {}
            
            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base
                (column, op, values) {}
        }

        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms() {}
            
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
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }
            
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                this.Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, false, values);
            }
            
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                this.Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                this.Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var newWhereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                newWhereTerm.CaseSensitive = caseSensitive;
                base.Add(newWhereTerm);
            }
            
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var subWhere = new WhereTerms(DyadicOperator.Or);
                foreach(var column in columns)
                    subWhere.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                this.Add(subWhere);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var subWhere = new WhereTerms(DyadicOperator.Or);
                foreach(var column in columns)
                    subWhere.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                this.Add(subWhere);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var subWhere = new WhereTerms(DyadicOperator.Or);
                foreach(var columnName in Enum.GetValues(typeof(IndexedSQLColumns)))
                    subWhere.Add((IndexedSQLColumns)columnName, ComparisonOperator.Contains, caseSensitive, criteria);
                this.Add(subWhere);
            }
            
            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                    return string.Empty;

                return string.Format("WHERE (({0}))", CreateClause());
            }
            
            public string CreateClause()
            {
                List<string> terms = new List<string>();
                
                foreach (var term in this)
                    terms.Add(term.ToString());

                foreach (var term in innerTerms)
                    terms.Add(term.CreateClause());
                
                return string.Format("(({0}))", string.Join<string>(string.Format(") {0} (", this.dyadic), terms));
            }

            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                    term.BindParameters(command);
                
                foreach (var term in innerTerms)
                    term.BindParameters(command);
            }
            
            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;

                foreach (var term in innerTerms)
                    if (term.NeedsDateNow())
                        return true;
                
                return false;
            }
        }

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
            
            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction) {}
            
            public OrderByTerm(string columnName, OrderByDirection direction)
                : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {}
            
            public OrderByTerm(SQLColumns column, OrderByDirection direction)
                : base(column.ToString(), direction) {}
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }

            public OrderByTerms(int skip, int take)
            {
                Skip = skip;
                Take = take;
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
                
                string terms = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));

                if (Skip != 0 || Take != int.MaxValue)
                    terms += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);

                return terms;
            }
        }
        
        public static class Include
        {
            public static SubTable MethodOfReplication()
            {
                return new SubTable("Replicator.Table_Setting.MethodOfReplication");
            }
        }

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) {}
            
            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }

        #region Properties

        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                if ((value == null))
                {
                    throw new ArgumentNullException("TableName", "Sage.GeneratedORM.Replicator.Table_Setting.TableName cannot be null.");
                }
                if ((value.Length < 1))
                {
                    throw new ArgumentOutOfRangeException("TableName", "Sage.GeneratedORM.Replicator.Table_Setting.TableName.Length cannot be less than 1.");
                }
                if ((value.Length > 450))
                {
                    throw new ArgumentOutOfRangeException("TableName", "Sage.GeneratedORM.Replicator.Table_Setting.TableName.Length cannot be greater than 450.");
                }
                
                this._TableName = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public bool ExistsInSource
        {
            get
            {
                return this._ExistsInSource;
            }
            set
            {
                this._ExistsInSource = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public string Schema
        {
            get
            {
                return this._Schema;
            }
            set
            {
                if ((value == null))
                {
                    throw new ArgumentNullException("Schema", "Sage.GeneratedORM.Replicator.Table_Setting.Schema cannot be null.");
                }
                if ((value.Length < 1))
                {
                    throw new ArgumentOutOfRangeException("Schema", "Sage.GeneratedORM.Replicator.Table_Setting.Schema.Length cannot be less than 1.");
                }
                if ((value.Length > 128))
                {
                    throw new ArgumentOutOfRangeException("Schema", "Sage.GeneratedORM.Replicator.Table_Setting.Schema.Length cannot be greater than 128.");
                }
                
                this._Schema = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public string Table
        {
            get
            {
                return this._Table;
            }
            set
            {
                if ((value == null))
                {
                    throw new ArgumentNullException("Table", "Sage.GeneratedORM.Replicator.Table_Setting.Table cannot be null.");
                }
                if ((value.Length < 1))
                {
                    throw new ArgumentOutOfRangeException("Table", "Sage.GeneratedORM.Replicator.Table_Setting.Table.Length cannot be less than 1.");
                }
                if ((value.Length > 128))
                {
                    throw new ArgumentOutOfRangeException("Table", "Sage.GeneratedORM.Replicator.Table_Setting.Table.Length cannot be greater than 128.");
                }
                
                this._Table = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public ReplicationMethod MethodOfReplication
        {
            get
            {
                return this._MethodOfReplication;
            }
            set
            {
                this._MethodOfReplication = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public long RowCount
        {
            get
            {
                return this._RowCount;
            }
            set
            {
                this._RowCount = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if (!ReferenceEquals(value, null))
                {
                    if ((value.Length < 4))
                    {
                        throw new ArgumentOutOfRangeException("FileName", "Sage.GeneratedORM.Replicator.Table_Setting.FileName.Length cannot be less than 4.");
                    }
                    if ((value.Length > 260))
                    {
                        throw new ArgumentOutOfRangeException("FileName", "Sage.GeneratedORM.Replicator.Table_Setting.FileName.Length cannot be greater than 260.");
                    }
                }
                
                this._FileName = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public string FolderSuffix
        {
            get
            {
                return this._FolderSuffix;
            }
            set
            {
                if ((value != null && value.Length > 16))
                {
                    throw new ArgumentOutOfRangeException("FolderSuffix", "Sage.GeneratedORM.Replicator.Table_Setting.FolderSuffix.Length cannot be greater than 16.");
                }
                this._FolderSuffix = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public string SchemaHash
        {
            get
            {
                return this._SchemaHash;
            }
            set
            {
                this._SchemaHash = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public long LastReplication
        {
            get
            {
                return this._LastReplication;
            }
            set
            {
                this._LastReplication = value;
                this._Modified = DateTime.UtcNow;
            }
        }
        
        public Column_Setting.PrimaryKeyContainer Columns
        {
            get
            {
                return this._Columns;
            }
        }
        #endregion

        #region Properties

        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Selects multiple records from the database based on a given parameters.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="skip">The number of rows to skip at the start of the result.</param>
        /// <param name="take">The maximum clip of results.</param>
        /// <param name="deepSelect">Since classes contain references to other objects, a deep select performs an additional database request for each additional relationship the class is configured to follow.</param>
        /// <param name="subTables">Specify which subtables to include as per configuration.  This parameter is ignored when deepSelect is set to false.</param>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect)
                subTables = new SubTable[] { new SubTable("") };

            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
    
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦S]"))
                    if (reader.HasRows)
                        Read(reader, result, subTables);
            }

            result._Dirty = false;
            return result;
        }

        public static List<Table_Setting> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect)
                subTables = new SubTable[] { new SubTable("") };

            var result = new List<Table_Setting>();

            using (var command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
    
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                
                using (var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦S]"))
                    if (reader.HasRows)
                        Read(reader, result, subTables);
            }

            return result;
        }

        /// <summary>
        /// Selects a single record from the database based on a given primary key value.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="deepSelect">Since classes contain references to other objects, a deep select performs an additional database request for each additional relationship the class is configured to follow.</param>
        /// <param name="subTables">Specify which subtables to include as per configuration.  This parameter is ignored when deepSelect is set to false.</param>
        public static Table_Setting SelectOne_By_Id(Transaction transaction, Guid id, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect)
                subTables = new SubTable[] { new SubTable("") };

            using (var command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);

                command.SetParameter("_Id", id);
                
                using (var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦B¦_Id]"))
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new Table_Setting();
                        Read(reader, result, subTables);
                        return result;
                    }
            }

            return null;
        }

        /// <summary>
        /// Selects multiple records from the database based on a given parameters.
        /// </summary>
        /// <param name="transaction">The database transaction.</param>
        /// <param name="whereTerms">The where criteria.</param>
        /// <param name="orderBy">The results ordering.  Default is empty (Unordered).</param>
        /// <param name="deepSelect">Since classes contain references to other objects, a deep select performs an additional database request for each additional relationship the class is configured to follow.</param>
        /// <param name="subTables">Specify which subtables to include as per configuration.  This parameter is ignored when deepSelect is set to false.</param>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect)
                subTables = new SubTable[] { new SubTable("") };

            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);

                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                    
                bool needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                var dateDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var countQuery = string.Empty;
                if (needsCount)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Replicator].[Table_Setting] {0};", whereTerms);

                var sql = string.Format
                (   
                "{2}\r\n{3}\r\nDECLARE @_Ids [Replicator].[Table_Setting.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Table_Setting] {0} {1};\r\nEXEC [Replicator].[Table_Setting¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, dateDeclaration, countQuery);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (var reader = command.ExecuteQuery(sql))
                {
                    if (needsCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result, subTables);

                        return result;
                    }

                    if (reader.HasRows)
                        Read(reader, result, subTables);
                    
                    orderBy.TotalRowCount = result.Count;
                    return result;
                }
            }
        }

        public static List<Table_Setting> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (!deepSelect)
                subTables = new SubTable[] { new SubTable("") };

            var result = new List<Table_Setting>();

            using (var command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);

                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                    
                bool needsCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                var dateDeclaration = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateDeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";

                var countQuery = string.Empty;
                if (needsCount)
                    countQuery = string.Format("SELECT COUNT_BIG(*) FROM [Replicator].[Table_Setting] {0};", whereTerms);

                var sql = string.Format
                (   
                "{2}\r\n{3}\r\nDECLARE @_Ids [Replicator].[Table_Setting.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Replicator].[Table_Setting] {0} {1};\r\nEXEC [Replicator].[Table_Setting¦B¦_Ids] @_Ids;",
                    whereTerms, orderBy, dateDeclaration, countQuery);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (var reader = command.ExecuteQuery(sql))
                {
                    if (needsCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);

                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result, subTables);

                        return result;
                    }

                    if (reader.HasRows)
                        Read(reader, result, subTables);
                    
                    orderBy.TotalRowCount = result.Count;
                    return result;
                }
            }
        }

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, bool deepSelect = false, params SubTable[] subTables)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, deepSelect, subTables)) { TotalRowCount = orderBy.TotalRowCount };
        }
        
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria, bool deepSelect = false, params SubTable[] subTables)
        {
            var regex = new Regex(
                @"(?<match>[^\s""]+)|""(?<match>[^""]*)""", 
                RegexOptions.None);
            
            var terms = regex.Matches(criteria)
                .Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();
          
            var criteriaTerms = new WhereTerms(DyadicOperator.Or);
            foreach (var column in searchColumns)
            {
                var term = new WhereTerms(DyadicOperator.And);
                foreach (string arg in terms.Where(x => !string.IsNullOrEmpty(x)))
                    term.Add(column, ComparisonOperator.Contains, arg);
                
                criteriaTerms.Add(term);
            }
            
            var searchTerms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
                searchTerms.Add(whereTerms);
            if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
                searchTerms.Add(criteriaTerms);
            
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchTerms, orderBy, deepSelect, subTables);
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [Replicator].[Table_Setting] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                    whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);
                
                string sql = string.Format("IF (EXISTS(SELECT * FROM [Replicator].[Table_Setting] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;

                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }

        /// <summary>
        /// Persists a record in the database.
        /// </summary>
        /// <param name="transaction">The database transaction in which to persist the database changes.</param>
        /// <param name="item">A reference to the record to be persisted.</param>
        public static void Upsert(Transaction transaction, Table_Setting item)
        {
            Upsert(transaction, item, null);
        }
        
        public static void Upsert(Transaction transaction, Table_Setting item, params SubTable[] subTables)
        {
            if (item._Dirty)
            {
                using (var command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    
                    using (var reader = command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦P]"))
                        if (reader.HasRows && reader.Read())
                        {
                            int columnIndex = 0;
                            Read(reader, item, ref columnIndex);
                        }
                }
            }
        }

        public static void Upsert(Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables)
        {
            items.Upsert(transaction, subTables);
            items._Dirty = false;
        }


        public static void Upsert(Transaction transaction, List<Table_Setting> items, params SubTable[] subTables)
        {
            foreach (Table_Setting item in items)
                Upsert(transaction, item, subTables);
        }
        
        /// <summary>
        /// Deletes a record from the database.
        /// </summary>
        /// <param name="transaction">The database transaction in which to delete the record.</param>
        /// <param name="item">A reference to the record to be deleted.</param>
        public static void Delete(Transaction transaction, Table_Setting item)
        {
            using (var command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, item);
                using (command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦D]")) { }
            }
        }

        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (var command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                using (command.ExecuteStoredProcedure("[Replicator].[Table_Setting¦X]")) { }
            }
        }
        
        public static void Delete(Transaction transaction, List<Table_Setting> items)
        {
            foreach (var item in items)
                Delete(transaction, item);
        }
        #endregion
        
        #region Private methods

        private static void BindParametersForUpsert(Sage.SQL.Command command, Table_Setting item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@TableName", item.TableName);
            command.SetParameter("@Enabled", item.Enabled);
            command.SetParameter("@ExistsInSource", item.ExistsInSource);
            command.SetParameter("@Schema", item.Schema);
            command.SetParameter("@Table", item.Table);
            command.SetParameter("@MethodOfReplication", item.MethodOfReplication);
            command.SetParameter("@RowCount", item.RowCount);
            if ((item.FileName == null))
                command.SetParameter("@FileName", System.DBNull.Value);
            else
                command.SetParameter("@FileName", item.FileName);
            if ((item.FolderSuffix == null))
                command.SetParameter("@FolderSuffix", System.DBNull.Value);
            else
                command.SetParameter("@FolderSuffix", item.FolderSuffix);
            if ((item.SchemaHash == null))
                command.SetParameter("@SchemaHash", System.DBNull.Value);
            else
                command.SetParameter("@SchemaHash", item.SchemaHash);
            command.SetParameter("@LastReplication", item.LastReplication);
            command.Transaction.EnrollRecord(item);
        }

        private static void BindParametersForDelete(Sage.SQL.Command command, Table_Setting item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items)
        {
            using (DataTable tvp = new DataTable("[Replicator].[Table_Setting¦X]"))
            {
                tvp.Columns.Add("_Id", typeof(Guid));
                tvp.Columns.Add("_RowVersion", typeof(byte[]));

                foreach (Table_Setting item in items.Values)
                    tvp.Rows.Add(item._Id, item._RowVersion);
            
                command.SetParameter("items", tvp);
            }
        }

        public static void Read(Sage.SQL.Reader reader, Table_Setting item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.TableName = reader.GetString(columnIndex++);
            item.Enabled = reader.GetBoolean(columnIndex++);
            item.ExistsInSource = reader.GetBoolean(columnIndex++);
            item.Schema = reader.GetString(columnIndex++);
            item.Table = reader.GetString(columnIndex++);
            item.MethodOfReplication = ((ReplicationMethod)(reader.GetInt32(columnIndex++)));
            item.RowCount = reader.GetInt64(columnIndex++);
            if ((reader.IsDBNull(columnIndex) == false))
                item.FileName = reader.GetString(columnIndex);
            else
                item.FileName = null;
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) == false))
                item.FolderSuffix = reader.GetString(columnIndex);
            else
                item.FolderSuffix = null;
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) == false))
                item.SchemaHash = reader.GetString(columnIndex);
            else
                item.SchemaHash = null;
            columnIndex = (columnIndex + 1);
            item.LastReplication = reader.GetInt64(columnIndex++);
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, Table_Setting item, params Sage.SQL.Table[] subTables)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
            if (Sage.SQL.Table.Contains("Replicator.Table_Setting.Columns", subTables))
            {
                reader.NextResult();

                if (reader.NextResult() && reader.HasRows)
                    Column_Setting.Read(reader, item.Columns);
            }
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result, params Sage.SQL.Table[] subTables)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                Table_Setting item = new Table_Setting();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;

            if (Sage.SQL.Table.Contains("Replicator.Table_Setting.Columns", subTables))
            {
                HashSet<Tuple<Guid, Guid>> relationships = new HashSet<Tuple<Guid, Guid>>();
                
                if (reader.NextResult())
                    while (reader.Read())
                    {
                        Guid foreignKey = reader.GetGuid(0);
                        Guid primaryKey = reader.GetGuid(1);
                        relationships.Add(new Tuple<Guid, Guid>(foreignKey, primaryKey));
                        result[foreignKey].Columns.Clear();
                    }


                if (reader.NextResult())
                {
                    var allRelated = new Column_Setting.PrimaryKeyContainer();
                    Column_Setting.Read(reader, allRelated);

                    foreach (var relationship in relationships)
                        result[relationship.Item1].Columns.Add(allRelated[relationship.Item2]);
                }
            }
        }
        
        public static void Read(Sage.SQL.Reader reader, List<Table_Setting> orderedResult, params Sage.SQL.Table[] subTables)
        {
            var result = new PrimaryKeyContainer();
            while (reader.Read())
            {
                int columnIndex = 0;
                Table_Setting item = new Table_Setting();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
                orderedResult.Add(item);
            }

            if (Sage.SQL.Table.Contains("Replicator.Table_Setting.Columns", subTables))
            {
                HashSet<Tuple<Guid, Guid>> relationships = new HashSet<Tuple<Guid, Guid>>();
                
                if (reader.NextResult())
                    while (reader.Read())
                    {
                        Guid foreignKey = reader.GetGuid(0);
                        Guid primaryKey = reader.GetGuid(1);
                        relationships.Add(new Tuple<Guid, Guid>(foreignKey, primaryKey));
                        result[foreignKey].Columns.Clear();
                    }


                if (reader.NextResult())
                {
                    var allRelated = new Column_Setting.PrimaryKeyContainer();
                    Column_Setting.Read(reader, allRelated);

                    foreach (var relationship in relationships)
                        result[relationship.Item1].Columns.Add(allRelated[relationship.Item2]);
                }
            }
        }
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
                result.Add(value);
            return result.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (var value in values)
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.TableName:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Enabled:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.ExistsInSource:
                        result.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Schema:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Table:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.RowCount:
                        result.Add(Convert.ToInt64(value));
                        break;
                    case SQLColumns.FileName:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.FolderSuffix:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.SchemaHash:
                        result.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.LastReplication:
                        result.Add(Convert.ToInt64(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            return result.ToArray();
        }
        #endregion

        #region Replicator

        public List<Column_Setting> PrimaryKeyColumns
        {
            get
            {
                return this.Columns.Values
                    .Where(x => x.EffectivePrimaryKeyOrdinal != null)
                    .OrderBy(x => x.EffectivePrimaryKeyOrdinal).ToList();
            }
        }
        
        public Dictionary<Guid, JournalEntry> RowJournal = new Dictionary<Guid, JournalEntry>();
        
        public List<string> PrimaryKeyColumnNames
        {
            get
            {
                var result = new List<string>();
                foreach (var column in this.PrimaryKeyColumns)
                    result.Add(column.Name);

                return result;
            }
        }

        public List<Column_Setting> RowVersionColumns
        {
            get
            {
                return this.Columns.Values
                    .Where(x => x.EffectiveRowVersionOrdinal != null)
                    .OrderBy(x => x.EffectiveRowVersionOrdinal).ToList();
            }
        }

        public List<string> RowVersionColumnNames
        {
            get
            {
                var result = new List<string>();
                foreach (var column in this.RowVersionColumns)
                    result.Add(column.Name);

                return result;
            }
        }

        string PervasiveSelectTableStatement_AllChanges_Cache = string.Empty;
        public string PervasiveSelectTableStatement_AllChanges
        {
            get
            {
                lock (PervasiveSelectTableStatement_AllChanges_Cache)
                {
                    if (string.IsNullOrEmpty(PervasiveSelectTableStatement_AllChanges_Cache))
                    {
                        var columnNames = new List<string>();
                        columnNames.AddRange(this.PrimaryKeyColumnNames);
                        columnNames.AddRange(this.RowVersionColumnNames);
                        PervasiveSelectTableStatement_AllChanges_Cache = string.Format("SELECT [{0}] FROM [{1}]", string.Join("], [", columnNames), TableName);
                    }

                    return PervasiveSelectTableStatement_AllChanges_Cache;
                }
            }
        }
        
        string PervasiveSelectRowStatement_Cache = string.Empty;
        public string PervasiveSelectRowStatement
        {
            get
            {
                lock (PervasiveSelectRowStatement_Cache)
                {
                    if (string.IsNullOrEmpty(PervasiveSelectRowStatement_Cache))
                    {
                        var columnNames = new List<string>();
                        
                        foreach (var columnName in this.PrimaryKeyColumnNames)
                            columnNames.Add($"([{columnName}] = ?)");

                        PervasiveSelectRowStatement_Cache = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, string.Join(" AND ", columnNames));
                    }

                    return PervasiveSelectRowStatement_Cache;
                }
            }
        }
        
        public string PervasiveDriver { get; set; }
        
        static object changeLocker = new object();
        static SortedDictionary<string, ChangeQueue> changes = new SortedDictionary<string,ChangeQueue>();

        public static void StartChangeQueueConsumer(Sage.SQL.Server server)
        {
            // Inject any existing notifications
            Task.Run(() =>
            {
                using (var database = server.GetConfigurationDatabase())
                using (var connection = database.CreateConnection())
                using (var notifications = new ChangeNotificationRequest(database, "ChangeQueue".MakeUnique(), "Replicator", "ChangeQueue"))
                    while (true)
                    {
                        notifications.ReceiveNotifications();
                        
                        using (var t = connection.BeginTransaction())
                        {
                            using (var c = t.CreateCommand())
                            using (var r = c.ExecuteStoredProcedure("[Replicator].[ChangeQueue_Dequeue]"))
                            {
                                if (r.HasRows)
                                    while (r.Read())
                                    {
                                        int index = 0;
                                        var q = new ChangeQueue();
                                        Sage.GeneratedORM.Replicator.ChangeQueue.Read(r, q, ref index);

                                        lock (changeLocker)
                                            if (!changes.Keys.Contains(q.Filename))
                                            {
                                                changes.Add(q.Filename, q);
                                                Log.Information("  PM => Dequeued {0}", q.Filename);
                                            }
                                    }
                            }
                            t.Commit();
                        }
                    }
            });
        }
        
        public static void EnqueueChangeNotication(string filename, DateTime when)
        {
            lock (changeLocker)
            {
                if (!changes.ContainsKey(filename))
                {
                    var q = new ChangeQueue();
                    q.Filename = filename;
                    q.When = when;
                    changes.Add(q.Filename, q);
                }
                else
                    changes[filename].When = when;
            }
        }

        static Random random = new Random();
        public bool PervasiveDataChanged(long lastReplication)
        {
            using (var _ = new ScopeLogger("Trace"))
            {
                if (Sage.GlobalSettings.Application.IsSet("ForceReplicationSet"))
                    return true;

                if (Path.GetFileName(this.FileName).Equals("ts.ctl", StringComparison.OrdinalIgnoreCase))
                    return false;

                bool q = false;
                lock (changeLocker)
                {
                    bool ChainOfIntegrity = Sage.GlobalSettings.Application.IsSet("ChainOfIntegrity");
                    string filename = this.FileName.ToUpperInvariant();
                    if (changes.Keys.Contains(filename))
                    {
                        var qe = changes[filename];
                        if (DateTime.UtcNow > qe.When)
                        {
                            Log.Information("{0} scheduled for replication because an entry in the change queue was found.", this.TableName);
                            q = true;
                            changes.Remove(filename);
                        }
                        else
                            return false;
                    }
                    else if (ChainOfIntegrity)
                    {
                        int delay = 300;
                        string cd = Sage.GlobalSettings.Application.GetSetting("ChainOfIntegrity");
                        if (!string.IsNullOrEmpty(cd))
                            if (!int.TryParse(cd, out delay))
                                delay = 300;

                        var links = Sage.GlobalSettings.Application.GetSetting("ChainLinks");
                        if (string.IsNullOrEmpty(links) || (links.ToUpperInvariant() + System.Environment.NewLine).Contains(TableName.ToUpperInvariant() + System.Environment.NewLine))
                        {
                            var q2 = new ChangeQueue();
                            q2.Filename = this.FileName.ToUpperInvariant();
                            q2.When = DateTime.UtcNow.AddSeconds(delay);
                            changes.Add(q2.Filename, q2);
                        }
                    }
                }
                
                if (Sage.GlobalSettings.Application.IsSet("OldMKDWatcher") && this.PervasiveFile_Modified > lastReplication && lastReplication != 0)
                {
                    Log.Information("{0} scheduled for replication because its MKD file mod date has changed.", this.TableName);
                    q = true;
                }

                return q;
            }
        }

        bool IsFileLocked()
        {
            bool locked = false;
            try
            {
                var info = new FileInfo(this.FileName);
                info.LastAccessTimeUtc = info.LastAccessTimeUtc;
                info.Refresh();
            }
            catch
            {
                locked = true;
            }
            return locked;

        }
        
        long PervasiveFile_Modified
        {
            get
            {
                var t = new FileInfo(this.FileName).LastWriteTimeUtc;
                if (File.Exists(this.FileName))
                    foreach (string file in Directory.GetFiles(Path.GetDirectoryName(this.FileName), Path.GetFileNameWithoutExtension(this.FileName) + ".^??"))
                    {
                        var info = new FileInfo(file);
                        if (info.LastWriteTimeUtc > t)
                            t = info.LastWriteTimeUtc;
                    }
                
                return t.time_t();
            }
        }

        static readonly DateTime T1970 = new DateTime(1970, 1, 1);

        public ulong ScanCount { get; set; }
        public Table_Status TableStatus { get; set; }

        public List<Column_Setting> OrderColumns
        {
            get
            {
                return this.Columns.Values.OrderBy(x => x.Ordinal).ToList();
            }
        }

        public static bool CreateSQLTablesAndProcedures(Database database, Database_Setting databaseInfo, Table_Setting info)
        {
            using (var _ = new ScopeLogger("BC"))
            {
                bool q = false;
                using (var connection = database.CreateConnection())
                {
                    if (!string.IsNullOrEmpty(info.SchemaHash) && info.SchemaHash != CreateTableSQL(connection, info).Hash_SHA512())
                    {
                        if (connection.ObjectExists("dbo", info.TableName))
                            connection.DropTable("dbo", info.TableName);

                        if (connection.ObjectExists("ReplicatorTemp", info.TableName + "¦RT"))
                            connection.DropTable("ReplicatorTemp", info.TableName + "¦RT");

                        if (connection.ObjectExists("dbo", info.TableName + "¦RBT"))
                            connection.DropProcedure("dbo", info.TableName + "¦RBT");
                    }

                    if (!connection.ObjectExists("dbo", info.TableName))
                    {
                        var sql = CreateTableSQL(connection, info);
                        using (var command = connection.CreateCommand())
                            command.ExecuteNonQuery(sql);

                        info.SchemaHash = sql.Hash_SHA512();

                        q = true;
                    }

                    if (!connection.ObjectExists("ReplicatorTemp", info.TableName + "¦RT") ||
                        !connection.ObjectExists("dbo", info.TableName + "¦RBT"))
                    {
                        if (connection.ObjectExists("ReplicatorTemp", info.TableName + "¦RT"))
                            connection.DropTable("ReplicatorTemp", info.TableName + "¦RT");
                        if (connection.ObjectExists("dbo", info.TableName + "¦RBT"))
                            connection.DropProcedure("dbo", info.TableName + "¦RBT");

                        using (var command = connection.CreateCommand())
                        {
                            command.ExecuteNonQuery(CreateTempTableSQL(connection, info));
                            command.ExecuteNonQuery(CreateBulkTransferProcedure(connection, info));
                        }
                        
                        q = true;
                    }
                }
                
                return q;
            }
        }

        public static string GetPervasiveSelectAllRowsStatement(Database database, Table_Setting table_Setting)
        {
            var columns = new List<string>();
            using (var connection = database.CreateConnection())
            {
                foreach (var column in table_Setting.Columns.OrderBy(x => x.Value.Ordinal))
                {
                    var columnName = GetSQLColumnNameFromPervasiveColumnName(connection, table_Setting.TableName, column.Value.Name);
                    if (!string.IsNullOrEmpty(columnName))
                        columns.Add($@"""{column.Value.Name}"" ""{columnName}""");
                }
            }
            return string.Format("SELECT {0} FROM \"{1}\"", string.Join(", ", columns), table_Setting.TableName);
        }
        
        public static string GetSQLColumnNameFromPervasiveColumnName(Connection connection, string tableName, string pervasiveColumnName)
        {
            using (var _ = new ScopeLogger("SJ"))
            {
                var existsInSQL = connection.ObjectExists("dbo", tableName, "U");

                if (tableName.Equals("TS_MODE_COLUMN_NAME"))
                    return pervasiveColumnName;

                var columnName = pervasiveColumnName;
                using (var command = connection.CreateCommand())
                {
                    command.SetParameter("TableName", tableName);
                    command.SetParameter("StandardColumnName", columnName);
                    string defaultStandardColumnName = (string)command.ExecuteScalar
                    (
                    "SELECT [DefaultStandardColumnName] " +
                    "FROM [dbo].[TS_MODE_COLUMN_NAME] " +
                    "WHERE [StandardTableName] = @TableName AND [StandardColumnName] = @StandardColumnName;");
                    if (!string.IsNullOrEmpty(defaultStandardColumnName))
                        columnName = defaultStandardColumnName; // Replace the normal name with the special name
                }
                
                if (existsInSQL)
                {
                    using (var c = connection.CreateCommand())
                    {
                        c.SetParameter("TableName", tableName);
                        c.SetParameter("ColumnName", columnName);
                        
                        if (!(bool)c.ExecuteScalar("IF (EXISTS(SELECT * FROM [INFORMATION_SCHEMA].[COLUMNS] WHERE [TABLE_SCHEMA] = N'dbo' AND [TABLE_NAME] = @TableName AND [COLUMN_NAME] = @ColumnName)) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);"))
                        {
                            Log.Warning("SQL destination table “" + tableName + "” does not contains source column “" + columnName + "”.");
                            columnName = null;
                        }
                    }
                }
                
                return columnName;
            }
        }

        public static string CreateTableSQL(Connection connection, Table_Setting tableSetting)
        {
            var sql = "CREATE TABLE [dbo].[" + tableSetting.TableName + "]\r\n(";
            sql += "\r\n    [_Id] uniqueidentifier not null DEFAULT ([Common].[NewGuid]()) CONSTRAINT [PK_" + tableSetting.TableName + "] PRIMARY KEY CLUSTERED ([_Id]),\r\n    [_RowVersion] [rowversion] NOT NULL,\r\n";
            foreach (var column in tableSetting.OrderColumns)
            {
                var sqlName = GetSQLColumnNameFromPervasiveColumnName(connection, tableSetting.TableName, column.Name);
                if (!string.IsNullOrEmpty(sqlName))
                    sql += "\r\n    [" + sqlName + "] " + column.SQLDatatype + " null,";
            }
            sql += "\r\n)";
            return sql;
        }

        public static string CreateTempTableSQL(Connection connection, Table_Setting table_Setting)
        {
            var sql = "CREATE TABLE [ReplicatorTemp].[" + table_Setting.TableName + "¦RT]\r\n(";
            foreach (var column in table_Setting.OrderColumns)
            {
                var sqlName = GetSQLColumnNameFromPervasiveColumnName(connection, table_Setting.TableName, column.Name);
                if (!string.IsNullOrEmpty(sqlName))
                    sql += "\r\n    [" + sqlName + "] " + column.SQLDatatype + " null,";
            }

            sql += "\r\n)";
            return sql;
        }

        public static string CreateBulkTransferProcedure(Connection connection, Table_Setting table_Setting)
        {
            var sql = "CREATE PROCEDURE [dbo].[" + table_Setting.TableName + "¦RBT]";

            List<string> deletesWhereClauses = new List<string>();
            List<string> allColumnsColumns = new List<string>();

            foreach (var column in table_Setting.OrderColumns)
            {
                string columnName = GetSQLColumnNameFromPervasiveColumnName(connection, table_Setting.TableName, column.Name);
                if (!string.IsNullOrEmpty(columnName))
                    allColumnsColumns.Add($"[{columnName}]");
            }

            foreach (var column in table_Setting.PrimaryKeyColumns)
            {
                string columnName = GetSQLColumnNameFromPervasiveColumnName(connection, table_Setting.TableName, column.Name);
                if (!string.IsNullOrEmpty(columnName))
                    deletesWhereClauses.Add($"[Deletes].[{columnName}] = [dbo].[{table_Setting.TableName}].[{columnName}]");
            }

            if (deletesWhereClauses.Count == 0)
                sql += " /*WITH ENCRYPTION*/ AS\r\nBEGIN TRANSACTION\r\n    DELETE FROM [dbo].[" + table_Setting.TableName + "];\r\n\r\n" +
                       "    INSERT INTO [dbo].[" + table_Setting.TableName + "](" + string.Join(", ", allColumnsColumns) + ")\r\n" +
                       "    SELECT " + string.Join(", ", allColumnsColumns) + " FROM [ReplicatorTemp].[" + table_Setting.TableName + "¦RT];\r\n\r\n" +
                       "    SELECT ROWCOUNT_BIG();\r\n\r\nCOMMIT TRANSACTION";
            else
            sql += " /*WITH ENCRYPTION*/ AS\r\nBEGIN TRANSACTION\r\n    DELETE FROM [dbo].[" + table_Setting.TableName + "]\r\n" +
                   "    FROM [dbo].[" + table_Setting.TableName + "] JOIN\r\n    (\r\n" +
                   "        SELECT " + string.Join(", ", allColumnsColumns) + " FROM [dbo].[" + table_Setting.TableName + "]\r\n" +
                   "            EXCEPT\r\n" +
                   "        SELECT " + string.Join(", ", allColumnsColumns) + " FROM [ReplicatorTemp].[" + table_Setting.TableName + "¦RT]\r\n" +
                   "    ) [Deletes]\r\n    ON\r\n    " + string.Join(" AND ", deletesWhereClauses) + ";\r\n\r\n" +
                   "    INSERT INTO [dbo].[" + table_Setting.TableName + "](" + string.Join(", ", allColumnsColumns) + ")\r\n" +
                   "    SELECT " + string.Join(", ", allColumnsColumns) + " FROM [ReplicatorTemp].[" + table_Setting.TableName + "¦RT]\r\n" +
                   "    EXCEPT\r\n" +
                   "    SELECT " + string.Join(", ", allColumnsColumns) + " FROM [dbo].[" + table_Setting.TableName + "];\r\n\r\n" +
                   "    SELECT ROWCOUNT_BIG();\r\n\r\nCOMMIT TRANSACTION";

            return sql;
        }

        #endregion
    }
}

namespace Sage.SQL.Common
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Linq;
    using Sage.SQL;
    using Sage.Environment;
    
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class MetaData : GuidRecord
    {
        private static readonly string[] metaDataTaskPermissions =
        {
            "Sage.SQL.Common.MetaData¦UnitTest",
            "MP > Mobile Projects",
        };

        private string _Name;
        private string _Category;
        private bool? _Boolean;
        private long? _Integer;
        private decimal? _Number;
        private DateTime? _Date;
        private TimeSpan? _Time;
        private DateTime? _DateTime;
        private Guid? _Guid;
        private string _Text;
        private byte[] _Binary;

        public string Name
        {
            get => _Name;
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(Name), "Sage.SQL.Common.MetaData.Name cannot be null.");
                }
                if (value.Length < 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(Name), "Sage.SQL.Common.MetaData.Name.Length cannot be less than 1.");
                }
                if (value.Length > 450)
                {
                    throw new ArgumentOutOfRangeException(nameof(Name), "Sage.SQL.Common.MetaData.Name.Length cannot be greater than 450.");
                }
                _Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Category
        {
            get => _Category;
            set
            {
                if ((value != null) && (value.Length > 450))
                {
                    throw new ArgumentOutOfRangeException(nameof(Category), "Sage.SQL.Common.MetaData.Category.Length cannot be greater than 450.");
                }
                _Category = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public bool? Boolean
        {
            get => _Boolean;
            set
            {
                _Boolean = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public long? Integer
        {
            get => _Integer;
            set
            {
                _Integer = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public decimal? Number
        {
            get => _Number;
            set
            {
                _Number = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public DateTime? Date
        {
            get => _Date;
            set
            {
                _Date = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public TimeSpan? Time
        {
            get => _Time;
            set
            {
                _Time = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public DateTime? DateTime
        {
            get => _DateTime;
            set
            {
                _DateTime = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public Guid? Guid
        {
            get => _Guid;
            set
            {
                _Guid = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Text
        {
            get => _Text;
            set
            {
                _Text = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public byte[] Binary
        {
            get => _Binary;
            set
            {
                _Binary = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public Guid GetAttachmentId(Transaction transaction)
        {
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("MetaDataId", _Id);
                return (Guid)c.ExecuteScalar(@"
SELECT
    [Common].[Attachment].[_Id]
FROM
    [Common].[Attachment]
JOIN
    [Common].[Attachment↔MetaData] ON [Common].[Attachment↔MetaData].[Attachment_Id] = [Common].[Attachment].[_Id]
WHERE
    [Common].[Attachment↔MetaData].[MetaData_Id] = @MetaDataId");
            }
        }

        public Attachment GetAttachment(Transaction transaction, params Table[] subTables)
        {
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("MetaDataId", _Id);
                var sql = string.Format(@"
DECLARE @_Ids [Common].[Attachment.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT
    [Common].[Attachment].[_Id]
FROM
    [Common].[Attachment]
JOIN
    [Common].[Attachment↔MetaData] ON [Common].[Attachment↔MetaData].[Attachment_Id] = [Common].[Attachment].[_Id]
WHERE
    [Common].[Attachment↔MetaData].[MetaData_Id] = @MetaDataId;

EXEC [Common].[Attachment¦B¦_Ids] @_Ids;");

                using (var reader = c.ExecuteQuery(sql))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new Attachment();
                        Attachment.Read(reader, result, subTables);
                        return result;
                    }
                    return null;
                }
            }
        }



        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {
            }
            public PrimaryKey(MetaData item)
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
            public static implicit operator PrimaryKey(MetaData item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, MetaData>
        {
            List<MetaData> _deleted = new List<MetaData>();

            public PrimaryKeyContainer() : base()
            {
            }

            public List<MetaData> ToList()
            {
                return Values.ToList();
            }

            public Nullable<int> TotalCount { get; set; }

            bool _dirty;
            public bool _Dirty
            {
                get
                {
                    foreach (var item in this.Values)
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
                foreach (var item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(PrimaryKey key, MetaData item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(MetaData item)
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

            public void Upsert(Transaction transaction)
            {
                foreach (var item in _deleted)
                {
                    Delete(transaction, item);
                }
                _deleted.Clear();

                foreach (var item in this.Values)
                {
                    MetaData.Upsert(transaction, item);
                }
            }
        }

        [DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<MetaData> list = new List<MetaData>();

            public EnhancedList()
            {
            }

            public EnhancedList(int capacity) { list.Capacity = capacity; }

            public EnhancedList(List<MetaData> other) { list = other; }

            public static implicit operator List<MetaData>(EnhancedList eList) { return eList.list; }

            public void Add(MetaData item) { list.Add(item); }
            public void AddRange(IEnumerable<MetaData> items) { list.AddRange(items); }
            public int BinarySearch(MetaData item) { return list.BinarySearch(item); }
            public int BinarySearch(MetaData item, IComparer<MetaData> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, MetaData item, IComparer<MetaData> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(MetaData item) { return list.Contains(item); }
            public void CopyTo(MetaData[] array) { list.CopyTo(array); }
            public void CopyTo(MetaData[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, MetaData[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<MetaData> match) { return list.Exists(match); }
            public MetaData Find(Predicate<MetaData> match) { return list.Find(match); }
            public List<MetaData> FindAll(Predicate<MetaData> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<MetaData> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<MetaData> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<MetaData> match) { return list.FindIndex(startIndex, count, match); }
            public MetaData FindLast(Predicate<MetaData> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<MetaData> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<MetaData> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<MetaData> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<MetaData> action) { list.ForEach(action); }
            public List<MetaData>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<MetaData> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(MetaData item) { return list.IndexOf(item); }
            public int IndexOf(MetaData item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(MetaData item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, MetaData item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<MetaData> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(MetaData item) { return list.LastIndexOf(item); }
            public int LastIndexOf(MetaData item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(MetaData item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(MetaData item) { return list.Remove(item); }
            public int RemoveAll(Predicate<MetaData> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<MetaData> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<MetaData> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<MetaData> comparer) { list.Sort(index, count, comparer); }
            public MetaData[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<MetaData> match) { return list.TrueForAll(match); }
            public long TotalRowCount { get; set; }
        }

        public enum IndexedSQLColumns
        {
            _Id,
            Name,
            Category,
        }

        public class ColumnInformation
        {
            public static readonly Column _Id = new Column(nameof(_Id), Datatype.UniqueIdentifier, nullable: false, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column _RowVersion = new Column(nameof(_RowVersion), Datatype.VarBinary, nullable: false, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Name = new Column(nameof(Name), Datatype.NVarchar, nullable: false, minLength: 1, maxLength: 450, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Category = new Column(nameof(Category), Datatype.NVarchar, nullable: true, minLength: 0, maxLength: 450, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Boolean = new Column(nameof(Boolean), Datatype.Bit, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Integer = new Column(nameof(Integer), Datatype.Bigint, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Number = new Column(nameof(Number), Datatype.Decimal, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Date = new Column(nameof(Date), Datatype.Date, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Time = new Column(nameof(Time), Datatype.Time, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column DateTime = new Column(nameof(DateTime), Datatype.DateTime2, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Guid = new Column(nameof(Guid), Datatype.UniqueIdentifier, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Text = new Column(nameof(Text), Datatype.NVarchar, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);
            public static readonly Column Binary = new Column(nameof(Binary), Datatype.VarBinary, nullable: true, minLength: null, maxLength: null, scale: null, precision: null, minValue: null, maxValue: null);

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                var c = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return GetFromEnum(c);
            }
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Name:
                        return Name;
                    case SQLColumns.Category:
                        return Category;
                    case SQLColumns.Boolean:
                        return Boolean;
                    case SQLColumns.Integer:
                        return Integer;
                    case SQLColumns.Number:
                        return Number;
                    case SQLColumns.Date:
                        return Date;
                    case SQLColumns.Time:
                        return Time;
                    case SQLColumns.DateTime:
                        return DateTime;
                    case SQLColumns.Guid:
                        return Guid;
                    case SQLColumns.Text:
                        return Text;
                    case SQLColumns.Binary:
                        return Binary;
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
                    case IndexedSQLColumns.Name:
                        return Name;
                    case IndexedSQLColumns.Category:
                        return Category;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var typedValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Name:
                        typedValues.Add(Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.Category:
                        typedValues.Add(Convert.ToString(value));
                        break;
                    default:
                        typedValues.Add(value);
                        break;
                }
            }

            return typedValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var typedValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        typedValues.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Name:
                        typedValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Category:
                        typedValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Boolean:
                        typedValues.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Integer:
                        typedValues.Add(Convert.ToInt64(value));
                        break;
                    case SQLColumns.Number:
                        typedValues.Add(Convert.ToDecimal(value));
                        break;
                    case SQLColumns.Date:
                        typedValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Time:
                        typedValues.Add(TimeSpan.Parse(value.ToString()));
                        break;
                    case SQLColumns.DateTime:
                        typedValues.Add(Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Guid:
                        typedValues.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Text:
                        typedValues.Add(Convert.ToString(value));
                        break;
                    case SQLColumns.Binary:
                        typedValues.Add(value as byte[] ?? value);
                        break;
                    default:
                        typedValues.Add(value);
                        break;
                }
            }

            return typedValues.ToArray();
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            {
            }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            {
            }
        }

        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            public WhereTerms()
            {

            }

            public WhereTerms(string dyadicOperator)
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }

            public WhereTerms(DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var columnInfo = ColumnInformation.GetFromIndexedEnum(column);
                var term = new WhereTerm(columnInfo, op, values);
                term.CaseSensitive = caseSensitive;
                Add(term);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }



            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var terms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var terms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var terms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    terms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                return $"WHERE (({CreateClause()}))";
            }

            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (var term in this)
                {
                    terms.Add(term.ToString());
                }
                foreach (var term in innerTerms)
                {
                    terms.Add(term.CreateClause());
                }
                return $"(({string.Join(string.Format(") {0} (", dyadic), terms)}))";
            }

            public void BindParameters(Command command)
            {
                foreach (var term in this)
                {
                    term.BindParameters(command);
                }
                foreach (var term in innerTerms)
                {
                    term.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (var term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (var term in innerTerms)
                {
                    if (term.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Name,
            Category,
            Boolean,
            Integer,
            Number,
            Date,
            Time,
            DateTime,
            Guid,
            Text,
            Binary,
        }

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
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (Count == 0)
                {
                    return string.Empty;
                }

                string clause = $"ORDER BY {string.Join<OrderByTerm>(", ", ToArray())}";

                if (Skip != 0 || Take != int.MaxValue)
                {
                    clause += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
                }

                return clause;
            }
        }

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) { }

            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
        }

        public static string[] SQLColumnNames { get; } = new string[]
        {
            nameof(_Id),
            nameof(_RowVersion),
            nameof(Name),
            nameof(Category),
            nameof(Boolean),
            nameof(Integer),
            nameof(Number),
            nameof(Date),
            nameof(Time),
            nameof(DateTime),
            nameof(Guid),
            nameof(Text),
            nameof(Binary),
        };

        public string[] SQLColumnNamesList => SQLColumnNames;

        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var container = new PrimaryKeyContainer();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦S]"))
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

        public static List<MetaData> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<MetaData>();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static MetaData SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter("_Id", id);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new MetaData();
                        Read(reader, item);
                        return item;
                    }
                    return null;
                }
            }
        }

        public static PrimaryKeyContainer Select_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
        {
            var container = new PrimaryKeyContainer();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter(nameof(Name), Name);
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }
            return container;
        }

        public static PrimaryKeyContainer Select_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
        {
            var container = new PrimaryKeyContainer();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter(nameof(Category), Category);
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦B¦Category]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }
            return container;
        }

        public static List<MetaData> SelectList_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<MetaData>();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter(nameof(Name), Name);
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<MetaData> SelectList_By_Category(Transaction transaction, string Category, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<MetaData>();
            using (var c = transaction.CreateCommand())
            {
                c.SetParameter(nameof(Category), Category);
                c.SetParameter("_Skip", skip);
                c.SetParameter("_Take", take);
                using (var reader = c.ExecuteStoredProcedure("[Common].[MetaData¦B¦Category]"))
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
            var result = new PrimaryKeyContainer();
            using (var c = transaction.CreateCommand())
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
                bool generateRowCount = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(c);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countText = string.Empty;
                if (generateRowCount)
                {
                    countText = $"SELECT COUNT_BIG(*) FROM [Common].[MetaData] {whereTerms};";
                }
                string query = $@"{dateNow}
{countText}
DECLARE @_Ids [Common].[MetaData.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[MetaData] {whereTerms} {orderBy};
EXEC [Common].[MetaData¦B¦_Ids] @_Ids;";
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = c.ExecuteQuery(query))
                {
                    if (generateRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0); // COUNT_BIG(*) is bigint not int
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

        public static List<MetaData> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<MetaData>();
            using (var c = transaction.CreateCommand())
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
                bool generateRowCount = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(c);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countText = string.Empty;
                if (generateRowCount)
                {
                    countText = $"SELECT COUNT_BIG(*) FROM [Common].[MetaData] {whereTerms};";
                }
                string query = $@"{dateNow}
{countText}
DECLARE @_Ids [Common].[MetaData.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[MetaData] {whereTerms} {orderBy};
EXEC [Common].[MetaData¦B¦_Ids] @_Ids;";
                query = transaction.Connection.Database.AdjustCollation(query);
                using (var reader = c.ExecuteQuery(query))
                {
                    if (generateRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0); // COUNT_BIG(*) is bigint not int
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
            var result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;
            return result;
        }

        public static EnhancedList GridSearch(Transaction transaction,
            WhereTerms whereTerms, OrderByTerms orderBy,
            List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // (?<match>[^\s"]+)|"(?<match>[^"]*)"
            Regex r = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            var terms = r.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();

            var orClause = new WhereTerms(DyadicOperator.Or);
            foreach (var tableColumn in searchColumns)
            {
                var andClause = new WhereTerms(DyadicOperator.And);
                foreach (var term in terms.Where(x => !string.IsNullOrEmpty(x)))
                {
                    andClause.Add(tableColumn, ComparisonOperator.Contains, term);
                }
                orClause.Add(andClause);
            }

            var termCriteria = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                termCriteria.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
            {
                termCriteria.Add(orClause);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, termCriteria, orderBy);
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var c = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(c);
                string query = $"SELECT COUNT_BIG(*) FROM [Common].[MetaData] {whereTerms};";
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)c.ExecuteScalar(query);
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var c = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(c);
                string query = $"IF (EXISTS(SELECT * FROM [Common].[MetaData] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if (whereTerms.NeedsDateNow())
                {
                    query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query;
                }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)c.ExecuteScalar(query);
            }
        }

        private static void BindParametersForUpsert(Command command, MetaData item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Name", item.Name);

            if (item.Category == null)
            {
                command.SetParameter("@Category", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Category", item.Category);
            }

            if (item.Boolean == null)
            {
                command.SetParameter("@Boolean", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Boolean", item.Boolean);
            }

            if (item.Integer == null)
            {
                command.SetParameter("@Integer", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Integer", item.Integer);
            }

            if (item.Number == null)
            {
                command.SetParameter("@Number", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Number", item.Number);
            }

            if (item.Date == null)
            {
                command.SetParameter("@Date", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Date", item.Date);
            }

            if (item.Time == null)
            {
                command.SetParameter("@Time", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Time", item.Time);
            }

            if (item.DateTime == null)
            {
                command.SetParameter("@DateTime", DBNull.Value);
            }
            else
            {
                command.SetParameter("@DateTime", item.DateTime);
            }

            if (item.Guid == null)
            {
                command.SetParameter("@Guid", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Guid", item.Guid);
            }

            if (item.Text == null)
            {
                command.SetParameter("@Text", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Text", item.Text);
            }

            if (item.Binary == null)
            {
                command.SetParameter("@Binary", SqlBinary.Null);
            }
            else
            {
                command.SetParameter("@Binary", item.Binary);
            }

            command.Transaction.EnrollRecord(item);
        }

        public static void Upsert(Transaction transaction, MetaData item)
        {
            if (item._Dirty)
            {
                using (var command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    using (var reader = command.ExecuteStoredProcedure("[Common].[MetaData¦P]"))
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            int columnIndex = 0;
                            Read(reader, item, ref columnIndex);
                        }
                    }
                }
            }
        }

        public static void Upsert(Transaction transaction, PrimaryKeyContainer items)
        {
            items.Upsert(transaction);
            items._Dirty = false;
        }

        private static void BindParametersForDelete(Command command, MetaData item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        private static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
        {
            using (var dataTable = new DataTable("[Common].[MetaData¦X]"))
            {
                dataTable.Columns.Add("_Id", typeof(Guid));
                dataTable.Columns.Add("_RowVersion", typeof(byte[]));

                foreach (var item in items.Values)
                {
                    dataTable.Rows.Add(
                        item._Id,
                        item._RowVersion);
                }

                command.SetParameter($"items", dataTable);
            }
        }

        public static void Delete(Transaction transaction, MetaData item)
        {
            using (var command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Common].[MetaData¦D]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (var command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure($"[Common].[MetaData¦X]").Dispose();
            }
        }

        public static void Upsert(Transaction transaction, List<MetaData> items)
        {
            foreach (var item in items)
            {
                Upsert(transaction, item);
            }
        }

        public static void Delete(Transaction transaction, List<MetaData> items)
        {
            foreach (var item in items)
            {
                Delete(transaction, item);
            }
        }

        public static void Read(Reader reader, MetaData item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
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
                item.Boolean = reader.GetBoolean(columnIndex);
            }
            else
            {
                item.Boolean = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Integer = reader.GetInt64(columnIndex);
            }
            else
            {
                item.Integer = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Number = reader.GetDecimal(columnIndex);
            }
            else
            {
                item.Number = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Date = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.Date = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Time = reader.GetTimespan(columnIndex);
            }
            else
            {
                item.Time = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.DateTime = reader.GetDateTime(columnIndex);
            }
            else
            {
                item.DateTime = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Guid = reader.GetGuid(columnIndex);
            }
            else
            {
                item.Guid = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                item.Text = reader.GetString(columnIndex);
            }
            else
            {
                item.Text = null;
            }
            columnIndex++;
            if (!reader.IsDBNull(columnIndex))
            {
                var size = reader.GetBytes(columnIndex, 0, null, 0, 0);
                item.Binary = new byte[size];
                reader.GetBytes(columnIndex++, 0, item.Binary, 0, (int)size);
            }
            else
            {
                item.Binary = null;
                columnIndex++;
            }
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, MetaData item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new MetaData
                {
                    Database = reader.Command.Transaction.Connection.Database
                };
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        public static void Read(Reader reader, List<MetaData> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new MetaData
                {
                    Database = reader.Command.Transaction.Connection.Database
                };
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
    }
}

// ReSharper disable once CheckNamespace

namespace Sage.ALLAREL.dbo
{
    using System;
    using System.Data.SqlTypes;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.CodeDom.Compiler;

    using global::Sage.Threading;
    using global::Sage.Threading.Tasks;

    using global::Sage.SQL;
    using global::Sage.ExtensionMethods;

    using global::Sage.PersistentStorage;
    using global::Sage.PersistentStorage.Interfaces;

    using global::System.Runtime.Serialization;
    using Newtonsoft.Json;

    [GeneratedCode("Thoth", "1.0.0.0")]
    public class GLM_MASTER__ACCOUNT_FORMAT_VIEW : GuidRecord, IPOCOCommon
    {
        private static readonly string[] metaDataTaskPermissions = new string[] { @"Sage.ALLAREL.dbo.GLM_MASTER__ACCOUNT_FORMAT_VIEW¦UnitTest", @"MP > Mobile Projects" };
        public static string[] SQLColumnNames { get; } = new string[]
        {
            "_Id", "_RowVersion", "GLM_Created", "Account_Prefix_A_Length", "Account_Prefix_AB_Length", "Account_Prefix_ABC_Length", "Base_Account_Length", "Suffix_Length"
        };
        private bool? _GLM_Created;
        [JsonIgnore]
        public bool? GLM_Created
        {
            get { return _GLM_Created; }
            set
            {
                _GLM_Created = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public bool? GLMCreated
        { 
            get { return this.GLM_Created; }
            set { this.GLM_Created = value; }
        }
        private byte? _Account_Prefix_A_Length;
        [JsonIgnore]
        public byte? Account_Prefix_A_Length
        {
            get { return _Account_Prefix_A_Length; }
            set
            {
                _Account_Prefix_A_Length = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public byte? AccountPrefixALength
        { 
            get { return this.Account_Prefix_A_Length; }
            set { this.Account_Prefix_A_Length = value; }
        }
        private byte? _Account_Prefix_AB_Length;
        [JsonIgnore]
        public byte? Account_Prefix_AB_Length
        {
            get { return _Account_Prefix_AB_Length; }
            set
            {
                _Account_Prefix_AB_Length = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public byte? AccountPrefixABLength
        { 
            get { return this.Account_Prefix_AB_Length; }
            set { this.Account_Prefix_AB_Length = value; }
        }
        private byte? _Account_Prefix_ABC_Length;
        [JsonIgnore]
        public byte? Account_Prefix_ABC_Length
        {
            get { return _Account_Prefix_ABC_Length; }
            set
            {
                _Account_Prefix_ABC_Length = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public byte? AccountPrefixABCLength
        { 
            get { return this.Account_Prefix_ABC_Length; }
            set { this.Account_Prefix_ABC_Length = value; }
        }
        private byte? _Base_Account_Length;
        [JsonIgnore]
        public byte? Base_Account_Length
        {
            get { return _Base_Account_Length; }
            set
            {
                _Base_Account_Length = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public byte? BaseAccountLength
        { 
            get { return this.Base_Account_Length; }
            set { this.Base_Account_Length = value; }
        }
        private byte? _Suffix_Length;
        [JsonIgnore]
        public byte? Suffix_Length
        {
            get { return _Suffix_Length; }
            set
            {
                _Suffix_Length = value;
                _Modified = DateTime.UtcNow;
            }
        }
        public byte? SuffixLength
        { 
            get { return this.Suffix_Length; }
            set { this.Suffix_Length = value; }
        }
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW¦S]"))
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
        public static List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> SelectList(Transaction transaction, int skip = 0, int take = Int32.MaxValue)
        {
            List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> result = new List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>();

            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static GLM_MASTER__ACCOUNT_FORMAT_VIEW SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);

                using (Reader reader = command.ExecuteStoredProcedure(@"[dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        GLM_MASTER__ACCOUNT_FORMAT_VIEW result = new GLM_MASTER__ACCOUNT_FORMAT_VIEW();

                        Read(reader, result);
                        return result;
                    }
                }
            }

            return null;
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

                var pagingEnabled = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                whereTerms.BindParameters(command);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string totalRowsCount = string.Empty;
                if (pagingEnabled)
                {
                    totalRowsCount = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms};";
                }

                //This will return the total number of rows and the first PAGE of ROWS.
                string queryString = $"{dateNow}\r\n{totalRowsCount}\r\nDECLARE @_Ids [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms} {orderBy};\r\nEXEC [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW¦B¦_Ids] @_Ids;";
                queryString = transaction.Connection.Database.AdjustCollation(queryString);

                using (Reader reader = command.ExecuteQuery(queryString))
                {
                    if (pagingEnabled)
                    {
                        //Result0
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }

                        //Result1
                        if (!reader.NextResult() || !reader.HasRows)
                        {
                            return result;
                        }

                        Read(reader, result);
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
        public static List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> result = new List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>();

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

                var pagingEnabled = orderBy.Skip != 0 || orderBy.Take != Int32.MaxValue;

                whereTerms.BindParameters(command);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string totalRowsCount = string.Empty;
                if (pagingEnabled)
                {
                    totalRowsCount = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms};";
                }

                //This will return the total number of rows and the first PAGE of ROWS.
                string queryString = $"{dateNow}\r\n{totalRowsCount}\r\nDECLARE @_Ids [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms} {orderBy};\r\nEXEC [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW¦B¦_Ids] @_Ids;";
                queryString = transaction.Connection.Database.AdjustCollation(queryString);

                using (Reader reader = command.ExecuteQuery(queryString))
                {
                    if (pagingEnabled)
                    {
                        //Result0
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }

                        //Result1
                        if (!reader.NextResult() || !reader.HasRows)
                        {
                            return result;
                        }

                        Read(reader, result);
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

            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy))
            {
                 TotalRowCount = orderBy.TotalRowCount
            };
        }
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex regex = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            List<string> search = (from Match m in regex.Matches(criteria) where m.Groups["match"].Success select m.Groups["match"].Value).ToList();

            WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms columnTerms = new WhereTerms(DyadicOperator.And);
                foreach (string query in search.Where(x => !string.IsNullOrEmpty(x)))
                {
                    columnTerms.Add(column, ComparisonOperator.Contains, query);
                }
                searchTerms.Add(columnTerms);
            }

            WhereTerms terms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                terms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && search.Any(x => !string.IsNullOrEmpty(x)))
            {
                terms.Add(searchTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, terms, orderBy);
        }
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);

                string queryString = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms};";
                if (whereTerms.NeedsDateNow())
                {
                    queryString = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + queryString;
                }
                queryString = transaction.Connection.Database.AdjustCollation(queryString);

                return (long) command.ExecuteScalar(queryString);
            }
        }
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                whereTerms.BindParameters(command);

                string queryString = $"IF (EXISTS(SELECT * FROM [dbo].[GLM_MASTER__ACCOUNT_FORMAT_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if (whereTerms.NeedsDateNow())
                {
                    queryString = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + queryString;
                }
                queryString = transaction.Connection.Database.AdjustCollation(queryString);

                return (bool) command.ExecuteScalar(queryString);
            }
        }
        public string[] SQLColumnNamesList
        {
            get { return GLM_MASTER__ACCOUNT_FORMAT_VIEW.SQLColumnNames; }
        }
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "GLMCreated": return "GLM_Created";
                case "AccountPrefixALength": return "Account_Prefix_A_Length";
                case "AccountPrefixABLength": return "Account_Prefix_AB_Length";
                case "AccountPrefixABCLength": return "Account_Prefix_ABC_Length";
                case "BaseAccountLength": return "Base_Account_Length";
                case "SuffixLength": return "Suffix_Length";
                default: return mobilePropertyName;
            }
        }
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                default: return false;
            }
        }
        public static void Read(Reader reader, GLM_MASTER__ACCOUNT_FORMAT_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);

            item.GLM_Created = reader.IsDBNull(columnIndex) ? (bool?) null : reader.GetBoolean(columnIndex);
            columnIndex++;

            item.Account_Prefix_A_Length = reader.IsDBNull(columnIndex) ? (byte?) null : reader.GetByte(columnIndex);
            columnIndex++;

            item.Account_Prefix_AB_Length = reader.IsDBNull(columnIndex) ? (byte?) null : reader.GetByte(columnIndex);
            columnIndex++;

            item.Account_Prefix_ABC_Length = reader.IsDBNull(columnIndex) ? (byte?) null : reader.GetByte(columnIndex);
            columnIndex++;

            item.Base_Account_Length = reader.IsDBNull(columnIndex) ? (byte?) null : reader.GetByte(columnIndex);
            columnIndex++;

            item.Suffix_Length = reader.IsDBNull(columnIndex) ? (byte?) null : reader.GetByte(columnIndex);
            columnIndex++;

            reader.Command.Transaction.EnrollRecord(item);
        }
        public static void Read(Reader reader, GLM_MASTER__ACCOUNT_FORMAT_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                GLM_MASTER__ACCOUNT_FORMAT_VIEW item = new GLM_MASTER__ACCOUNT_FORMAT_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add((PrimaryKey) item._Id, item);
            }

            result._Dirty = false;
        }
        public static void Read(Reader reader, List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                GLM_MASTER__ACCOUNT_FORMAT_VIEW item = new GLM_MASTER__ACCOUNT_FORMAT_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }
            public static implicit operator PrimaryKey(Guid id)
            {
                return new PrimaryKey(id);
            }
            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }
            public static implicit operator PrimaryKey(GLM_MASTER__ACCOUNT_FORMAT_VIEW item)
            {
                return new PrimaryKey(item._Id);
            }
        }
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, GLM_MASTER__ACCOUNT_FORMAT_VIEW>
        {
            bool _dirty = false;
            List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> _deleted = new List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>();
            public PrimaryKeyContainer() { }
            public List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> ToList()
            {
                return Values.ToList();
            }
            public int? TotalCount { get; set; }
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

            public void Add(PrimaryKey key, GLM_MASTER__ACCOUNT_FORMAT_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(GLM_MASTER__ACCOUNT_FORMAT_VIEW item)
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
                _deleted.Add(base[key]);
                _dirty = true;
                return base.Remove(key);
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> list = new List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>();
            public EnhancedList() { }
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            public EnhancedList(List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> other) { list = other; }
            public void Add(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { list.Add(item); }
            public void AddRange(IEnumerable<GLM_MASTER__ACCOUNT_FORMAT_VIEW> items) { list.AddRange(items); }
            public int BinarySearch(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { return list.BinarySearch(item); }
            public int BinarySearch(GLM_MASTER__ACCOUNT_FORMAT_VIEW item, IComparer<GLM_MASTER__ACCOUNT_FORMAT_VIEW> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, GLM_MASTER__ACCOUNT_FORMAT_VIEW item, IComparer<GLM_MASTER__ACCOUNT_FORMAT_VIEW> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity
            {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }
            public void Clear() { list.Clear(); }
            public bool Contains(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { return list.Contains(item); }
            public void CopyTo(GLM_MASTER__ACCOUNT_FORMAT_VIEW[] array) { list.CopyTo(array); }
            public void CopyTo(GLM_MASTER__ACCOUNT_FORMAT_VIEW[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, GLM_MASTER__ACCOUNT_FORMAT_VIEW[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count
            {
                get { return list.Count; }
            }
            public bool Exists(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.Exists(match); }
            public GLM_MASTER__ACCOUNT_FORMAT_VIEW Find(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.Find(match); }
            public List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> FindAll(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindIndex(startIndex, count, match); }
            public GLM_MASTER__ACCOUNT_FORMAT_VIEW FindLast(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<GLM_MASTER__ACCOUNT_FORMAT_VIEW> action) { list.ForEach(action); }
            public List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<GLM_MASTER__ACCOUNT_FORMAT_VIEW> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { return list.IndexOf(item); }
            public int IndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<GLM_MASTER__ACCOUNT_FORMAT_VIEW> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { return list.LastIndexOf(item); }
            public int LastIndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(GLM_MASTER__ACCOUNT_FORMAT_VIEW item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(GLM_MASTER__ACCOUNT_FORMAT_VIEW item) { return list.Remove(item); }
            public int RemoveAll(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<GLM_MASTER__ACCOUNT_FORMAT_VIEW> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<GLM_MASTER__ACCOUNT_FORMAT_VIEW> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<GLM_MASTER__ACCOUNT_FORMAT_VIEW> comparer) { list.Sort(index, count, comparer); }
            public GLM_MASTER__ACCOUNT_FORMAT_VIEW[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<GLM_MASTER__ACCOUNT_FORMAT_VIEW> match) { return list.TrueForAll(match); }

            public static implicit operator List<GLM_MASTER__ACCOUNT_FORMAT_VIEW>(EnhancedList eList)
            {
                return eList.list;
            }

            public long TotalRowCount { get; set; }
        }
        public class ColumnInformation
        {
            public readonly static Column _Id = new Column("_Id", Datatype.UniqueIdentifier);
            public readonly static Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary);
            public readonly static Column GLM_Created = new Column("GLM_Created", Datatype.Bit, true);
            public readonly static Column Account_Prefix_A_Length = new Column("Account_Prefix_A_Length", Datatype.TinyInt, true);
            public readonly static Column Account_Prefix_AB_Length = new Column("Account_Prefix_AB_Length", Datatype.TinyInt, true);
            public readonly static Column Account_Prefix_ABC_Length = new Column("Account_Prefix_ABC_Length", Datatype.TinyInt, true);
            public readonly static Column Base_Account_Length = new Column("Base_Account_Length", Datatype.TinyInt, true);
            public readonly static Column Suffix_Length = new Column("Suffix_Length", Datatype.TinyInt, true);

            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns) Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.GLM_Created: return GLM_Created;
                    case SQLColumns.Account_Prefix_A_Length: return Account_Prefix_A_Length;
                    case SQLColumns.Account_Prefix_AB_Length: return Account_Prefix_AB_Length;
                    case SQLColumns.Account_Prefix_ABC_Length: return Account_Prefix_ABC_Length;
                    case SQLColumns.Base_Account_Length: return Base_Account_Length;
                    case SQLColumns.Suffix_Length: return Suffix_Length;
                    default: throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                }
                throw new InvalidOperationException("Unknown indexed SQL column Name");
            }
        }

        public class WhereTerm : global::Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(string column, ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns) Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) {}
            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values) { }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                castValues.Add(value);
            }
            return castValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        castValues.Add(Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.GLM_Created:
                        castValues.Add(Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Account_Prefix_A_Length:
                        castValues.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Account_Prefix_AB_Length:
                        castValues.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Account_Prefix_ABC_Length:
                        castValues.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Base_Account_Length:
                        castValues.Add(Convert.ToByte(value));
                        break;
                    case SQLColumns.Suffix_Length:
                        castValues.Add(Convert.ToByte(value));
                        break;
                    default: castValues.Add(value); break;
                }
            }
            return castValues.ToArray();
        }

        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            public WhereTerms() { }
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
                WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                Add(term);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms inner = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    inner.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms inner = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    inner.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms inner = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    inner.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(inner);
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
                List<string> allClauses = new List<string>();
                foreach (var term in this)
                {
                    allClauses.Add(term.ToString());
                }
                foreach (var term in innerTerms)
                {
                    allClauses.Add(term.CreateClause());
                }
                return $"(({string.Join($@") {dyadic} (", allClauses)}))";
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

        public class OrderByTerm : global::Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        public class OrderByTerms : List<OrderByTerm>
        {
            public OrderByTerms()
            {
                Skip = 0;
                Take = Int32.MaxValue;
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

            public new void Add(string columnName)
            {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            public new void Add(string columnName, string direction)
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
                {
                    return string.Empty;
                }

                string term = $"ORDER BY {string.Join(", ", this)}";
                if (Skip != 0 || Take != Int32.MaxValue)
                {
                    term += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
                }

                return term;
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

        public enum IndexedSQLColumns
        {
            _Id,
        }
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            GLM_Created,
            Account_Prefix_A_Length,
            Account_Prefix_AB_Length,
            Account_Prefix_ABC_Length,
            Base_Account_Length,
            Suffix_Length,
        }
        public GLM_MASTER__ACCOUNT_FORMAT_VIEW() { }
    }
}

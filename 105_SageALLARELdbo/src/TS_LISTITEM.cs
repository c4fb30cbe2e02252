using System.Linq;

namespace Sage.ALLAREL.dbo
{
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class TS_LISTITEM : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        private string _Filename_Extension;
        public string Filename_Extension
        {
            get { return _Filename_Extension; }
            set
            {
                if (value != null && value.Length > 8)
                {
                    throw new System.ArgumentOutOfRangeException("Filename_Extension", "Sage.SUDA.dbo.TS_LISTITEM.Filename_Extension.Length cannot be greater than 8.");
                }
                _Filename_Extension = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Field_Name;
        public string Field_Name
        {
            get { return _Field_Name; }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Field_Name", "Sage.SUDA.dbo.TS_LISTITEM.Field_Name.Length cannot be greater than 15.");
                }
                _Field_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private System.Nullable<decimal> _Item_Index;
        public System.Nullable<decimal> Item_Index
        {
            get { return _Item_Index; }
            set
            {
                _Item_Index = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Short_Name;
        public string Short_Name
        {
            get { return _Short_Name; }
            set
            {
                if (value != null && value.Length > 15)
                {
                    throw new System.ArgumentOutOfRangeException("Short_Name", "Sage.SUDA.dbo.TS_LISTITEM.Short_Name.Length cannot be greater than 15.");
                }
                _Short_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Abbreviated_Description;
        public string Abbreviated_Description
        {
            get { return _Abbreviated_Description; }
            set
            {
                if (value != null && value.Length > 55)
                {
                    throw new System.ArgumentOutOfRangeException("Abbreviated_Description", "Sage.SUDA.dbo.TS_LISTITEM.Abbreviated_Description.Length cannot be greater than 55.");
                }
                _Abbreviated_Description = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        private string _Full_Description;
        public string Full_Description
        {
            get { return _Full_Description; }
            set
            {
                if (value != null && value.Length > 85)
                {
                    throw new System.ArgumentOutOfRangeException("Full_Description", "Sage.SUDA.dbo.TS_LISTITEM.Full_Description.Length cannot be greater than 85.");
                }
                _Full_Description = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        // Convenient class methods
        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue, params SubTable[] subTables)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            result._Dirty = false;
            return result;
        }

        public static System.Collections.Generic.List<TS_LISTITEM> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue, params SubTable[] subTables)
        {
            System.Collections.Generic.List<TS_LISTITEM> result = new System.Collections.Generic.List<TS_LISTITEM>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦S]"))
                {
                    if (reader.HasRows)
                        Read(reader, result, subTables);
                }
            }
            return result;
        }

        public static TS_LISTITEM SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id, params SubTable[] subTables)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        TS_LISTITEM result = new TS_LISTITEM(); Read(reader, result, subTables);
                        return result;
                    }
                }
            }
            return null;
        }

        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, params SubTable[] subTables)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                string dateNowDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string selectCountBigSql = string.Empty;
                if (needsTotalRowCount)
                    selectCountBigSql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[TS_LISTITEM] {0};", whereTerms);
                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[TS_LISTITEM.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[TS_LISTITEM] {0} {1};
EXEC [dbo].[TS_LISTITEM¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, selectCountBigSql);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
                {
                    if (needsTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result, subTables);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result, subTables);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<TS_LISTITEM> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, params SubTable[] subTables)
        {
            System.Collections.Generic.List<TS_LISTITEM> result = new System.Collections.Generic.List<TS_LISTITEM>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                Sage.SQL.Table.BindTables(command, subTables);
                if (whereTerms == null) whereTerms = new WhereTerms();
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool needsTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);
                string dateNowDeclare = string.Empty;
                if (whereTerms.NeedsDateNow())
                    dateNowDeclare = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                string selectCountBigSql = string.Empty;
                if (needsTotalRowCount)
                    selectCountBigSql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[TS_LISTITEM] {0};", whereTerms);
                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[TS_LISTITEM.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[TS_LISTITEM] {0} {1};
EXEC [dbo].[TS_LISTITEM¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowDeclare, selectCountBigSql);
                sql = transaction.Connection.Database.AdjustCollation(sql);
                using (Sage.SQL.Reader reader = command.ExecuteQuery(sql))
                {
                    if (needsTotalRowCount)
                    {
                        if (reader.HasRows && reader.Read())
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        if (reader.NextResult() && reader.HasRows)
                            Read(reader, result, subTables);
                    }
                    else
                    {
                        if (reader.HasRows)
                            Read(reader, result, subTables);
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, params SubTable[] subTables)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy, subTables)) { TotalRowCount = orderBy.TotalRowCount };
        }

        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria, params SubTable[] subTables)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            System.Collections.Generic.List<string> terms = regex.Matches(criteria).Cast<System.Text.RegularExpressions.Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            WhereTerms columnSearchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (IndexedSQLColumns searchColumn in searchColumns)
            {
                WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (string searchValue in terms.Where(x => !string.IsNullOrEmpty(x)))
                {
                    searchTerms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, searchValue);
                }
                columnSearchTerms.Add(searchTerms);
            }
            WhereTerms searchWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                searchWhereTerms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && terms.Any(x => !string.IsNullOrEmpty(x)))
            {
                searchWhereTerms.Add(columnSearchTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchWhereTerms, orderBy, subTables);
        }

        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[TS_LISTITEM] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (long)command.ExecuteScalar(sql);
            }
        }

        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();
                whereTerms.BindParameters(command);
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[TS_LISTITEM] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return (bool)command.ExecuteScalar(sql);
            }
        }

        public static void Upsert(Sage.SQL.Transaction transaction, TS_LISTITEM item)
        {
            Upsert(transaction, item, null);
        }

        public static void Upsert(Sage.SQL.Transaction transaction, TS_LISTITEM item, params SubTable[] subTables)
        {
            if (item._Dirty)
            {
                using (Sage.SQL.Command command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦P]"))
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

        public static void Upsert(Sage.SQL.Transaction transaction, PrimaryKeyContainer items, params SubTable[] subTables)
        {
            items.Upsert(transaction, subTables);
            items._Dirty = false;
        }

        public static void Upsert(Sage.SQL.Transaction transaction, System.Collections.Generic.List<TS_LISTITEM> items, params SubTable[] subTables)
        {
            foreach (TS_LISTITEM item in items)
            {
                Upsert(transaction, item, subTables);
            }
        }

        public static void Delete(Sage.SQL.Transaction transaction, TS_LISTITEM item)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦D]").Dispose();
            }
        }

        public static void Delete(Sage.SQL.Transaction transaction, PrimaryKeyContainer items)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[dbo].[TS_LISTITEM¦X]").Dispose();
            }
        }

        public static void Delete(Sage.SQL.Transaction transaction, System.Collections.Generic.List<TS_LISTITEM> items)
        {
            foreach (TS_LISTITEM item in items)
            {
                Delete(transaction, item);
            }
        }

        public string[] SQLColumnNamesList
        {
            get { return SQLColumnNames; }
        }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            return mobilePropertyName;
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            return false;
        }

        private static void BindParametersForUpsert(Sage.SQL.Command command, TS_LISTITEM item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            if (item.Filename_Extension == null)
                command.SetParameter("@Filename_Extension", System.DBNull.Value);
            else
                command.SetParameter("@Filename_Extension", item.Filename_Extension);
            if (item.Field_Name == null)
                command.SetParameter("@Field_Name", System.DBNull.Value);
            else
                command.SetParameter("@Field_Name", item.Field_Name);
            if (!item.Item_Index.HasValue)
                command.SetParameter("@Item_Index", System.DBNull.Value);
            else
                command.SetParameter("@Item_Index", item.Item_Index);
            if (item.Short_Name == null)
                command.SetParameter("@Short_Name", System.DBNull.Value);
            else
                command.SetParameter("@Short_Name", item.Short_Name);
            if (item.Abbreviated_Description == null)
                command.SetParameter("@Abbreviated_Description", System.DBNull.Value);
            else
                command.SetParameter("@Abbreviated_Description", item.Abbreviated_Description);
            if (item.Full_Description == null)
                command.SetParameter("@Full_Description", System.DBNull.Value);
            else
                command.SetParameter("@Full_Description", item.Full_Description);
            command.Transaction.EnrollRecord(item);
        }

        private static void BindParametersForDelete(Sage.SQL.Command command, TS_LISTITEM item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        private static void BindParametersForDelete(Sage.SQL.Command command, PrimaryKeyContainer items)
        {
            using (System.Data.DataTable table = new System.Data.DataTable("[dbo].[TS_LISTITEM¦X]"))
            {
                table.Columns.Add("_Id", typeof(System.Guid));
                table.Columns.Add("_RowVersion", typeof(byte[]));
                foreach (TS_LISTITEM item in items.Values)
                    table.Rows.Add(item._Id, item._RowVersion);
                command.SetParameter("items", table);
            }
        }

        public static void Read(Sage.SQL.Reader reader, TS_LISTITEM item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Filename_Extension = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Field_Name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Item_Index = reader.IsDBNull(columnIndex) ? (System.Nullable<decimal>)null : reader.GetDecimal(columnIndex);
            columnIndex++;
            item.Short_Name = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Abbreviated_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Full_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, TS_LISTITEM item, params Sage.SQL.Table[] subTables)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result, params Sage.SQL.Table[] subTables)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                TS_LISTITEM item = new TS_LISTITEM();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add((PrimaryKey)item._Id, item);
            }
            result._Dirty = false;
        }

        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<TS_LISTITEM> orderedResult, params Sage.SQL.Table[] subTables)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                TS_LISTITEM item = new TS_LISTITEM();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach (object value in values)
                result.Add(value);
            return result.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id: result.Add(System.Guid.Parse(value.ToString())); break;
                    case SQLColumns.Filename_Extension: result.Add(System.Convert.ToString(value)); break;
                    case SQLColumns.Field_Name: result.Add(System.Convert.ToString(value)); break;
                    case SQLColumns.Item_Index: result.Add(System.Convert.ToDecimal(value)); break;
                    case SQLColumns.Short_Name: result.Add(System.Convert.ToString(value)); break;
                    case SQLColumns.Abbreviated_Description: result.Add(System.Convert.ToString(value)); break;
                    case SQLColumns.Full_Description: result.Add(System.Convert.ToString(value)); break;
                    default: result.Add(value); break;
                }
            }
            return result.ToArray();
        }

        private static readonly string[] metaDataTaskPermissions = new string[] {
                "Sage.SUDA.dbo.TS_LISTITEM¦UnitTest"
                };

        public static string[] SQLColumnNames { get; } = new string[] { 
            "_Id",
            "_RowVersion",
            "Filename_Extension",
            "Field_Name",
            "Item_Index",
            "Short_Name",
            "Abbreviated_Description",
            "Full_Description",
            };

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(TS_LISTITEM.PrimaryKey other) : base(other) { }

            public PrimaryKey(TS_LISTITEM item) : base(item) { }

            public PrimaryKey(System.Guid id) : base(id) { }

            public static implicit operator TS_LISTITEM.PrimaryKey(System.Guid id)
            {
                return new TS_LISTITEM.PrimaryKey(id);
            }

            public static implicit operator System.Guid(TS_LISTITEM.PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator TS_LISTITEM.PrimaryKey(TS_LISTITEM item)
            {
                return new TS_LISTITEM.PrimaryKey(item._Id);
            }

        }

        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<TS_LISTITEM.PrimaryKey, TS_LISTITEM>
        {
            public PrimaryKeyContainer() { }

            public System.Collections.Generic.List<TS_LISTITEM> ToList()
            {
                return this.Values.ToList();
            }

            public int? TotalCount { get; set; }

            private bool _dirty;
            private System.Collections.Generic.List<TS_LISTITEM> _deleted = new System.Collections.Generic.List<TS_LISTITEM>();

            public bool _Dirty
            {
                get
                {
                    foreach (TS_LISTITEM item in this.Values)
                        if (item._Dirty)
                            return true;
                    return _dirty;
                }
                set { _dirty = value; }
            }

            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach (TS_LISTITEM item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(TS_LISTITEM.PrimaryKey key, TS_LISTITEM item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(TS_LISTITEM item)
            {
                base.Add(new TS_LISTITEM.PrimaryKey(item), item);
                _dirty = true;
            }

            public new void Clear()
            {
                _deleted.AddRange(this.Values);
                _dirty = true;
                base.Clear();
            }

            public new bool Remove(TS_LISTITEM.PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }

            public void Upsert(Sage.SQL.Transaction transaction, params SubTable[] subTables)
            {
                foreach (TS_LISTITEM item in _deleted)
                {
                    TS_LISTITEM.Delete(transaction, item);
                }
                _deleted.Clear();
                foreach (TS_LISTITEM item in Values)
                {
                    TS_LISTITEM.Upsert(transaction, item, subTables);
                }
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly System.Collections.Generic.List<TS_LISTITEM> list = new System.Collections.Generic.List<TS_LISTITEM>();
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(System.Collections.Generic.List<TS_LISTITEM> other) { list = other; }
            public void Add(TS_LISTITEM item) { list.Add(item); }
            public void AddRange(System.Collections.Generic.IEnumerable<TS_LISTITEM> items) { list.AddRange(items); }
            public long TotalRowCount { get; set; }

            public int BinarySearch(TS_LISTITEM item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(TS_LISTITEM item, System.Collections.Generic.IComparer<TS_LISTITEM> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, TS_LISTITEM item, System.Collections.Generic.IComparer<TS_LISTITEM> comparer)
            {
                return list.BinarySearch(index, count, item, comparer);
            }

            public int Capacity
            {
                get { return list.Capacity; }
                set { list.Capacity = value; }
            }

            public void Clear()
            {
                list.Clear();
            }

            public bool Contains(TS_LISTITEM item)
            {
                return list.Contains(item);
            }

            public void CopyTo(TS_LISTITEM[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(TS_LISTITEM[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, TS_LISTITEM[] array, int arrayIndex, int count)
            {
                list.CopyTo(index, array, arrayIndex, count);
            }

            public int Count
            {
                get { return list.Count; }
            }

            public bool Exists(System.Predicate<TS_LISTITEM> match)
            {
                return list.Exists(match);
            }

            public TS_LISTITEM Find(System.Predicate<TS_LISTITEM> match)
            {
                return list.Find(match);
            }

            public System.Collections.Generic.List<TS_LISTITEM> FindAll(System.Predicate<TS_LISTITEM> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(System.Predicate<TS_LISTITEM> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, System.Predicate<TS_LISTITEM> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, System.Predicate<TS_LISTITEM> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public TS_LISTITEM FindLast(System.Predicate<TS_LISTITEM> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(System.Predicate<TS_LISTITEM> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, System.Predicate<TS_LISTITEM> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, System.Predicate<TS_LISTITEM> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(System.Action<TS_LISTITEM> action)
            {
                list.ForEach(action);
            }

            public System.Collections.Generic.List<TS_LISTITEM>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public System.Collections.Generic.List<TS_LISTITEM> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(TS_LISTITEM item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(TS_LISTITEM item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(TS_LISTITEM item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, TS_LISTITEM item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, System.Collections.Generic.IEnumerable<TS_LISTITEM> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(TS_LISTITEM item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(TS_LISTITEM item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(TS_LISTITEM item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(TS_LISTITEM item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(System.Predicate<TS_LISTITEM> match)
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

            public void Sort(System.Comparison<TS_LISTITEM> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(System.Collections.Generic.IComparer<TS_LISTITEM> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, System.Collections.Generic.IComparer<TS_LISTITEM> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public TS_LISTITEM[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(System.Predicate<TS_LISTITEM> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator System.Collections.Generic.List<TS_LISTITEM>(EnhancedList eList)
            {
                return eList.list;
            }
        }

        public class ColumnInformation
        {
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Filename_Extension = new Sage.SQL.Column("Filename_Extension", Sage.SQL.Datatype.NVarchar, true, 0, 8, null, null, null, null);
            public static readonly Sage.SQL.Column Field_Name = new Sage.SQL.Column("Field_Name", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Item_Index = new Sage.SQL.Column("Item_Index", Sage.SQL.Datatype.Decimal, true, null, null, null, null, null, null);
            public static readonly Sage.SQL.Column Short_Name = new Sage.SQL.Column("Short_Name", Sage.SQL.Datatype.NVarchar, true, 0, 15, null, null, null, null);
            public static readonly Sage.SQL.Column Abbreviated_Description = new Sage.SQL.Column("Abbreviated_Description", Sage.SQL.Datatype.NVarchar, true, 0, 55, null, null, null, null);
            public static readonly Sage.SQL.Column Full_Description = new Sage.SQL.Column("Full_Description", Sage.SQL.Datatype.NVarchar, true, 0, 85, null, null, null, null);

            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id: return _Id;
                    case SQLColumns._RowVersion: return _RowVersion;
                    case SQLColumns.Filename_Extension: return Filename_Extension;
                    case SQLColumns.Field_Name: return Field_Name;
                    case SQLColumns.Item_Index: return Item_Index;
                    case SQLColumns.Short_Name: return Short_Name;
                    case SQLColumns.Abbreviated_Description: return Abbreviated_Description;
                    case SQLColumns.Full_Description: return Full_Description;
                }
                throw new System.InvalidOperationException("Unknown SQL column Name");
            }
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id: return _Id;
                }
                throw new System.InvalidOperationException("Unknown indexed SQL column Name");
            }
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            { }
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values)
                : base(column, op, values)
            { }
        }

        public class WhereTerms : System.Collections.Generic.List<WhereTerm>
        {
            public WhereTerms()
            {
            }

            public WhereTerms(string dyadicOperator)
            {
                dyadic = (Sage.SQL.DyadicOperator)dyadicOperator;
            }

            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }

            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (Sage.SQL.ComparisonOperator)op, false, values);
            }

            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values);
            }

            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values)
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
                WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                    searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                Add(searchTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns)
                    searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                Add(searchTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in System.Enum.GetValues(typeof(IndexedSQLColumns)))
                    searchTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                Add(searchTerms);
            }

            public override string ToString()
            {
                if (this.Count == 0 && this.innerTerms.Count == 0)
                    return string.Empty;
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                System.Collections.Generic.List<string> terms = new System.Collections.Generic.List<string>();
                foreach (WhereTerm term in this)
                    terms.Add(term.ToString());
                foreach (WhereTerms innerTerms in this.innerTerms)
                    terms.Add(innerTerms.CreateClause());
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (WhereTerm term in this)
                    term.BindParameters(command);
                foreach (WhereTerms terms in innerTerms)
                    terms.BindParameters(command);
            }

            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                    if (term.NeedsDateNowDeclaration())
                        return true;
                foreach (WhereTerms terms in innerTerms)
                    if (terms.NeedsDateNow())
                        return true;
                return false;
            }

            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
        }

        public enum IndexedSQLColumns
        {
            _Id,
        }
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            Filename_Extension,
            Field_Name,
            Item_Index,
            Short_Name,
            Abbreviated_Description,
            Full_Description,
        }

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction)
                : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, string direction)
                : base(column.ToString(), direction)
            { }

            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction)
                : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            { }

            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction)
                : base(column.ToString(), direction)
            { }
        }

        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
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
                base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                base.Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, Sage.SQL.OrderByDirection direction)
            {
                base.Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
            {
                base.Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (this.Count == 0)
                    return string.Empty;
                string ret = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (Skip != 0 || Take != int.MaxValue)
                    ret += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                return ret;
            }
        }

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) { }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace Sage.ALLAREL.dbo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        private static readonly string[] metaDataTaskPermissions = new[] { "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦UnitTest", "MP > Field Reports" };

        private int? _Equipment_Index;
        private string _Equipment;
        private string _Row_ID;
        private int? _Field_Report_Index;

        public static string[] SQLColumnNames { get; } = new string[] { "_Id", "_RowVersion", "Equipment_Index", "Equipment", "Row_ID", "Field_Report_Index" };

        #region Properties

        [JsonIgnore]
        public int? Equipment_Index { get { return _Equipment_Index; } set { _Equipment_Index = value; _Modified = DateTime.UtcNow; } }
        public int? EquipmentIndex { get { return Equipment_Index; } set { Equipment_Index = value;} }
        public string Equipment { get { return _Equipment; } set { if ((null != value) && value.Length > 15) { throw new ArgumentOutOfRangeException("Equipment", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.Equipment.Length cannot be greater than 15." ); } _Equipment = value; _Modified = DateTime.UtcNow; } }
        public string Row_ID { get { return _Row_ID; } set { if ((null != value) && value.Length > 41) { throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.Row_ID.Length cannot be greater than 41." ); } _Row_ID = value; _Modified = DateTime.UtcNow; } }
        [JsonIgnore]
        public int? Field_Report_Index { get { return _Field_Report_Index; } set { _Field_Report_Index = value; _Modified = DateTime.UtcNow; } }
        public int? FieldReportIndex { get { return Field_Report_Index; } set { Field_Report_Index = value;} }
        #endregion

        public string[] SQLColumnNamesList => SQLColumnNames;

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            switch (mobilePropertyName)
            {
                case "EquipmentIndex": return "Equipment_Index";
                case "FieldReportIndex": return "Field_Report_Index";
                default: return mobilePropertyName; // Use same name if not found
            }
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            var SQLColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            switch (SQLColumnName)
            {
                case "Row_ID": return true;
                case "Equipment": return true;
                case "Field_Report_Index": return true;
                case "Equipment_Index": return true;
                default: return false;
            }
        }

        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦S]"))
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

        public static List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }

        public static PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS();
                        Read(reader, item);
                        return item;
                    }
                }
            }

            return null;
        }
        public static PrimaryKeyContainer Select_By_Equipment(Sage.SQL.Transaction transaction, string Equipment, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Equipment", Equipment);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Equipment]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static PrimaryKeyContainer Select_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Field_Report_Index", Field_Report_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static PrimaryKeyContainer Select_By_Equipment_Index(Sage.SQL.Transaction transaction, int? Equipment_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Equipment_Index", Equipment_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Equipment_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var item = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS();
                        Read(reader, item);
                        return item;
                    }
                }
            }

            return null;
        }
        public static List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> SelectList_By_Equipment(Sage.SQL.Transaction transaction, string Equipment, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Equipment", Equipment);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Equipment]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> SelectList_By_Field_Report_Index(Sage.SQL.Transaction transaction, int? Field_Report_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Field_Report_Index", Field_Report_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Field_Report_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> SelectList_By_Equipment_Index(Sage.SQL.Transaction transaction, int? Equipment_Index, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Equipment_Index", Equipment_Index);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (var reader = command.ExecuteStoredProcedure("[dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦Equipment_Index]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }

            return result;
        }
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new PrimaryKeyContainer();

            using (var command = transaction.CreateCommand())
            {
                if (null == whereTerms) { whereTerms = new WhereTerms(); }
                if (null == orderBy) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
                bool useOffset = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                string preample = string.Empty;
                if (whereTerms.NeedsDateNow()) { preample = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }

                string total = string.Empty;
                if (useOffset) { total = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0};", whereTerms); }
                string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;", whereTerms, orderBy, preample, total);
                query = transaction.Connection.Database.AdjustCollation(query);

                using (var reader = command.ExecuteQuery(query))
                {
                    if (useOffset)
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

        public static List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();

            using (var command = transaction.CreateCommand())
            {
                if (null == whereTerms) { whereTerms = new WhereTerms(); }
                if (null == orderBy) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }
                bool useOffset = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);

                string preample = string.Empty;
                if (whereTerms.NeedsDateNow()) { preample = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);"; }

                string total = string.Empty;
                if (useOffset) { total = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0};", whereTerms); }
                string query = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0} {1};\r\nEXEC [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS¦B¦_Ids] @_Ids;", whereTerms, orderBy, preample, total);
                query = transaction.Connection.Database.AdjustCollation(query);

                using (var reader = command.ExecuteQuery(query))
                {
                    if (useOffset)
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

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            //If you don't want a list sorted by its _Id just use SelectList_WithCriteriaOrderBy method to get back a List<>
            if (null == orderBy) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending); }
            var result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) { TotalRowCount = orderBy.TotalRowCount };
            return result;
        }

        public static EnhancedList GridSearch(
        Sage.SQL.Transaction transaction, 
        WhereTerms whereTerms, 
        OrderByTerms orderBy, 
        List<IndexedSQLColumns> searchColumns, 
        string criteria)
        {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            //The query will be for a "LIKE" type of operation where you will surround the input text with % characters to search for any object
            //that has that text as part of the comparisson field.
            List<string> sLikeCriteria =  System.Linq.Enumerable.ToList(
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Where(
                        System.Linq.Enumerable.Cast<System.Text.RegularExpressions.Match>(regex.Matches(criteria)),
                            m => m.Groups["match"].Success),
                                m => m.Groups["match"].Value));

            PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.WhereTerms searchColumnTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            WhereTerms internalWhere;
            foreach (var searchColumn in searchColumns)
            {
                internalWhere = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (var s in System.Linq.Enumerable.Where(sLikeCriteria, x => !string.IsNullOrEmpty(x)))
                {
                    internalWhere.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, s);
                }
                searchColumnTerms.Add(internalWhere);
            }

            WhereTerms finalWhere = new WhereTerms(Sage.SQL.DyadicOperator.And);
            //Include any where terms we already had in place
            if ((null != whereTerms) && (0 < whereTerms.ToString().Length))
            {
                finalWhere.Add(whereTerms);
            }
            //The String match options are a child expression, added when there is something to match
            if ((0 < searchColumns.Count) && System.Linq.Enumerable.Any(sLikeCriteria, x => !string.IsNullOrEmpty(x)))
            {
                finalWhere.Add(searchColumnTerms);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhere, orderBy);
        }

        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);
                return (System.Guid)command.ExecuteScalar(@"SELECT [_Id] FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] WHERE [Row_ID] = @Row_ID;");
            }
        }

        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (null == whereTerms) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);
                string query = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0};", whereTerms);
                if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (long)command.ExecuteScalar(query);
            }
        }

        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (null == whereTerms) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);
                string query = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) { query = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + query; }
                query = transaction.Connection.Database.AdjustCollation(query);
                return (bool)command.ExecuteScalar(query);
            }
        }

        public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex)) { item.Equipment_Index = reader.GetInt32(columnIndex); } else { item.Equipment_Index = default(int?); };
            columnIndex++;
            if (!reader.IsDBNull(columnIndex)) { item.Equipment = reader.GetString(columnIndex); } else { item.Equipment = default(string); };
            columnIndex++;
            if (!reader.IsDBNull(columnIndex)) { item.Row_ID = reader.GetString(columnIndex); } else { item.Row_ID = default(string); };
            columnIndex++;
            if (!reader.IsDBNull(columnIndex)) { item.Field_Report_Index = reader.GetInt32(columnIndex); } else { item.Field_Report_Index = default(int?); };
            columnIndex++;

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }

            result._Dirty = false;
        }

        public static void Read(Sage.SQL.Reader reader, List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) : base(item) { }
            public PrimaryKey(System.Guid id) : base(id ) { }
            public static implicit operator PrimaryKey(System.Guid id) { return new PrimaryKey(id); }
            public static implicit operator System.Guid(PrimaryKey key) { return key.Id; }
            public static implicit operator PrimaryKey(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return new PrimaryKey(item._Id ); }
        }

        static private object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> results = new List<object>(values.Length);
            foreach (var o in values)
            {
            switch (column)
            {
            case IndexedSQLColumns.Equipment_Index: results.Add(Convert.ToInt32(o)); break;
            case IndexedSQLColumns.Equipment: results.Add(Convert.ToString(o)); break;
            case IndexedSQLColumns.Row_ID: results.Add(Convert.ToString(o)); break;
            case IndexedSQLColumns.Field_Report_Index: results.Add(Convert.ToInt32(o)); break;
                default: results.Add(o); break;
            }
        }
            return results.ToArray();
        }

        static private object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> results = new List<object>(values.Length);
            foreach (var o in values)
            {
            switch (column)
            {
            case SQLColumns._Id: results.Add(System.Guid.Parse(o.ToString())); break;
            case SQLColumns.Equipment_Index: results.Add(Convert.ToInt32(o)); break;
            case SQLColumns.Equipment: results.Add(Convert.ToString(o)); break;
            case SQLColumns.Row_ID: results.Add(Convert.ToString(o)); break;
            case SQLColumns.Field_Report_Index: results.Add(Convert.ToInt32(o)); break;
                default: results.Add(o); break;
            }
        }
            return results.ToArray();
        }

        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>
        {
            bool _dirty = false;
            System.Collections.Generic.List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> _deleted = new System.Collections.Generic.List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();
            public List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> ToList()
            {
                return System.Linq.Enumerable.ToList(Values);
            }
            public int? TotalCount { get; set; }
            public bool _Dirty
            {
                get
                {
                    foreach (var item in Values) { if (item._Dirty) return true; }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }
            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach (var	item in Values)
                    transaction.EnrollRecord(item);
            }
            public new void Add(PrimaryKey key, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item)
            {
                base.Add(key, item);
                _dirty = true;
            }
            public void Add(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item)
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
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> list = new List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>();
            public EnhancedList() { }
            public EnhancedList(int capacity) { list.Capacity = capacity; }
            public EnhancedList(List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> other) { list = other; }
            public void Add(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { list.Add(item); }
            public void AddRange(IEnumerable<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> items) { list.AddRange(items); }
            public int BinarySearch(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return list.BinarySearch(item); }
            public int BinarySearch(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> comparer) { return list.BinarySearch(item, comparer); }
            public int BinarySearch(int index, int count, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, IComparer<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> comparer) { return list.BinarySearch(index, count, item, comparer); }
            public int Capacity { get { return list.Capacity; } set { list.Capacity = value; } }
            public void Clear() { list.Clear(); }
            public bool Contains(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return list.Contains(item); }
            public void CopyTo(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS[] array) { list.CopyTo(array); }
            public void CopyTo(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS[] array, int arrayIndex) { list.CopyTo(array, arrayIndex); }
            public void CopyTo(int index, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS[] array, int arrayIndex, int count) { list.CopyTo(index, array, arrayIndex, count); }
            public int Count { get { return list.Count; } }
            public bool Exists(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.Exists(match); }
            public PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS Find(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.Find(match); }
            public List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> FindAll(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindAll(match); }
            public int FindIndex(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindIndex(match); }
            public int FindIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindIndex(startIndex, match); }
            public int FindIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindIndex(startIndex, count, match); }
            public PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS FindLast(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindLast(match); }
            public int FindLastIndex(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindLastIndex(match); }
            public int FindLastIndex(int startIndex, Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindLastIndex(startIndex, match); }
            public int FindLastIndex(int startIndex, int count, Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.FindLastIndex(startIndex, count, match); }
            public void ForEach(Action<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> action) { list.ForEach(action); }
            public List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>.Enumerator GetEnumerator() { return list.GetEnumerator(); }
            public List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> GetRange(int index, int count) { return list.GetRange(index, count); }
            public int IndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return list.IndexOf(item); }
            public int IndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, int index) { return list.IndexOf(item, index); }
            public int IndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, int index, int count) { return list.IndexOf(item, index, count); }
            public void Insert(int index, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { list.Insert(index, item); }
            public void InsertRange(int index, IEnumerable<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> collection) { list.InsertRange(index, collection); }
            public int LastIndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return list.LastIndexOf(item); }
            public int LastIndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, int index) { return list.LastIndexOf(item, index); }
            public int LastIndexOf(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item, int index, int count) { return list.LastIndexOf(item, index, count); }
            public bool Remove(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS item) { return list.Remove(item); }
            public int RemoveAll(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.RemoveAll(match); }
            public void RemoveAt(int index) { list.RemoveAt(index); }
            public void RemoveRange(int index, int count) { list.RemoveRange(index, count); }
            public void Reverse() { list.Reverse(); }
            public void Reverse(int index, int count) { list.Reverse(index, count); }
            public void Sort() { list.Sort(); }
            public void Sort(Comparison<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> comparison) { list.Sort(comparison); }
            public void Sort(IComparer<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> comparer) { list.Sort(comparer); }
            public void Sort(int index, int count, IComparer<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> comparer) { list.Sort(index, count, comparer); }
            public PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS[] ToArray() { return list.ToArray(); }
            public void TrimExcess() { list.TrimExcess(); }
            public bool TrueForAll(Predicate<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS> match) { return list.TrueForAll(match); }
            public static implicit operator List<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS>(EnhancedList	eList) { return eList.list; }

            public long TotalRowCount { get; set; }
        }

        public class ColumnInformation
        {
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
            public static readonly Sage.SQL.Column Equipment_Index = new Sage.SQL.Column("Equipment_Index", Sage.SQL.Datatype.Int, true, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));
            public static readonly Sage.SQL.Column Equipment = new Sage.SQL.Column("Equipment", Sage.SQL.Datatype.NVarchar, true, 0, 15, default(int?), default(int?), default(decimal?), default(decimal?));
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41, default(int?), default(int?), default(decimal?), default(decimal?));
            public static readonly Sage.SQL.Column Field_Report_Index = new Sage.SQL.Column("Field_Report_Index", Sage.SQL.Datatype.Int, true, default(int?), default(int?), default(int?), default(int?), default(decimal?), default(decimal?));

            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns)Enum.Parse(typeof(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns), columnName, ignoreCase));
            }

            public static Sage.SQL.Column GetFromEnum(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns column)
            {
                switch (column)
                {
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns._Id: return ColumnInformation._Id;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns._RowVersion: return ColumnInformation._RowVersion;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns.Equipment_Index: return ColumnInformation.Equipment_Index;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns.Equipment: return ColumnInformation.Equipment;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns.Row_ID: return ColumnInformation.Row_ID;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.SQLColumns.Field_Report_Index: return ColumnInformation.Field_Report_Index;
                    default: throw new InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Sage.SQL.Column GetFromIndexedEnum(PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns column)
            {
                switch (column)
                {
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns._Id: return ColumnInformation._Id;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns.Equipment_Index: return ColumnInformation.Equipment_Index;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns.Equipment: return ColumnInformation.Equipment;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns.Row_ID: return ColumnInformation.Row_ID;
                    case PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns.Field_Report_Index: return ColumnInformation.Field_Report_Index;
                    default: throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) { }
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values)) { }
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values) { }
        }

        public class WhereTerms : System.Collections.Generic.List<WhereTerm>
        {
            List<WhereTerms> innerTerms = new List<WhereTerms>();
            Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            public WhereTerms() { }
            public WhereTerms(string dyadicOperator) { dyadic = (Sage.SQL.DyadicOperator)dyadicOperator; }
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) { dyadic = dyadicOperator; }

            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, false, values);
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) 
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (Sage.SQL.ComparisonOperator)op, caseSensitive, values); 
            }
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) 
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values); 
            }

            public void Add(IndexedSQLColumns column, string op, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, false, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) { Add(column, op, false, values); }
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) { Add(column, (Sage.SQL.ComparisonOperator)op, caseSensitive, values); }
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) { var wt = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values); wt.CaseSensitive = caseSensitive; Add(wt); }
            public void Add(WhereTerms inner) { innerTerms.Add(inner); }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns)
                {
                    terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms terms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column	in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    terms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(terms);
            }

            public override string ToString()
            {
                if ((this.Count == 0) && (this.innerTerms.Count == 0)) { return string.Empty; }
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (WhereTerm term in this) { terms.Add(term.ToString()); }
                foreach (WhereTerms term in this.innerTerms) { terms.Add(term.CreateClause()); }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), terms));
            }

            public void BindParameters(Sage.SQL.Command command) 
            { 
                foreach (WhereTerm term in this) { term.BindParameters(command); }
                foreach	(WhereTerms term in this.innerTerms) { term.BindParameters(command); }
            }

            public bool NeedsDateNow() 
            { 
                foreach (WhereTerm term in this) { if (term.NeedsDateNowDeclaration()) { return true; } }
                foreach	(WhereTerms term in this.innerTerms) { if (term.NeedsDateNow()) { return true; } }
                return false;
            }
        }

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction) { }
        }

        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
        {
            public OrderByTerms() { Skip = 0; Take = int.MaxValue; TotalRowCount = 0; }
            public OrderByTerms(int skip, int take) { Skip = skip; Take = take; }

            public int Skip { get; set; }
            public int Take { get; protected set; }
            public long TotalRowCount { get; set; }

            public void Add(string columnName) { Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending)); }
            public void Add(string columnName, string direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, string direction = "ASC") { Add(new OrderByTerm(column, direction)); }
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) { Add(new OrderByTerm(columnName, direction)); }
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) { Add(new OrderByTerm(column, direction)); }

            public override string ToString()
            {
                if (this.Count == 0) { return string.Empty; }
                var result = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if ((this.Skip != 0) || (this.Take != int.MaxValue)) { result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take); }
                return result;
            }
        }

        public enum IndexedSQLColumns { _Id, Equipment_Index, Equipment, Row_ID, Field_Report_Index }
        public enum SQLColumns { _Id, _RowVersion, Equipment_Index, Equipment, Row_ID, Field_Report_Index }

        public class SubTable : Sage.SQL.Table
        {
            public SubTable(string name) : base(name) {}
            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
        }
    }
}

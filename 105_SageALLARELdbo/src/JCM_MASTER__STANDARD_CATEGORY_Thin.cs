namespace Sage.ALLAREL.dbo
{
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class JCM_MASTER__STANDARD_CATEGORY_Thin : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        private string _Category;

        public string Category
        {
            get
            {
                return _Category;
            }
            set
            {
                if (value != null && value.Length > 8)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Category), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Category)}.Length cannot be greater than 8.");
                }
                _Category = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        private string _Description;

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (value != null && value.Length > 35)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Description), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Description)}.Length cannot be greater than 35.");
                }
                _Description = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        private string _Accumulate_As;

        [Newtonsoft.Json.JsonIgnore]
        public string Accumulate_As
        {
            get
            {
                return _Accumulate_As;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Accumulate_As), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Accumulate_As)}.Length cannot be greater than 25.");
                }
                _Accumulate_As = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string AccumulateAs
        {
            get
            {
                return Accumulate_As;
            }
            set
            {
                Accumulate_As = value;
            }
        }

        private string _Cost_Account_A;

        [Newtonsoft.Json.JsonIgnore]
        public string Cost_Account_A
        {
            get
            {
                return _Cost_Account_A;
            }
            set
            {
                if (value != null && value.Length > 30)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Cost_Account_A), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Cost_Account_A)}.Length cannot be greater than 30.");
                }
                _Cost_Account_A = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string CostAccountA
        {
            get
            {
                return Cost_Account_A;
            }
            set
            {
                Cost_Account_A = value;
            }
        }

        private string _Cost_Account_B;

        [Newtonsoft.Json.JsonIgnore]
        public string Cost_Account_B
        {
            get
            {
                return _Cost_Account_B;
            }
            set
            {
                if (value != null && value.Length > 30)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Cost_Account_B), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Cost_Account_B)}.Length cannot be greater than 30.");
                }
                _Cost_Account_B = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string CostAccountB
        {
            get
            {
                return Cost_Account_B;
            }
            set
            {
                Cost_Account_B = value;
            }
        }

        private string _Cost_Account_C;

        [Newtonsoft.Json.JsonIgnore]
        public string Cost_Account_C
        {
            get
            {
                return _Cost_Account_C;
            }
            set
            {
                if (value != null && value.Length > 30)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Cost_Account_C), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Cost_Account_C)}.Length cannot be greater than 30.");
                }
                _Cost_Account_C = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string CostAccountC
        {
            get
            {
                return Cost_Account_C;
            }
            set
            {
                Cost_Account_C = value;
            }
        }

        private string _Cost_Unit_Description;

        [Newtonsoft.Json.JsonIgnore]
        public string Cost_Unit_Description
        {
            get
            {
                return _Cost_Unit_Description;
            }
            set
            {
                if (value != null && value.Length > 11)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Cost_Unit_Description), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Cost_Unit_Description)}.Length cannot be greater than 11.");
                }
                _Cost_Unit_Description = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string CostUnitDescription
        {
            get
            {
                return Cost_Unit_Description;
            }
            set
            {
                Cost_Unit_Description = value;
            }
        }

        private bool? _Send_Cost_to_Billings;

        [Newtonsoft.Json.JsonIgnore]
        public bool? Send_Cost_to_Billings
        {
            get
            {
                return _Send_Cost_to_Billings;
            }
            set
            {
                _Send_Cost_to_Billings = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public bool? SendCosttoBillings
        {
            get
            {
                return Send_Cost_to_Billings;
            }
            set
            {
                Send_Cost_to_Billings = value;
            }
        }

        private string _Exempt_Status;

        [Newtonsoft.Json.JsonIgnore]
        public string Exempt_Status
        {
            get
            {
                return _Exempt_Status;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Exempt_Status), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Exempt_Status)}.Length cannot be greater than 25.");
                }
                _Exempt_Status = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string ExemptStatus
        {
            get
            {
                return Exempt_Status;
            }
            set
            {
                Exempt_Status = value;
            }
        }

        private string _Operator_Stamp;

        [Newtonsoft.Json.JsonIgnore]
        public string Operator_Stamp
        {
            get
            {
                return _Operator_Stamp;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Operator_Stamp), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Operator_Stamp)}.Length cannot be greater than 25.");
                }
                _Operator_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public string OperatorStamp
        {
            get
            {
                return Operator_Stamp;
            }
            set
            {
                Operator_Stamp = value;
            }
        }

        private System.DateTime? _Date_Stamp;

        [Newtonsoft.Json.JsonIgnore]
        public System.DateTime? Date_Stamp
        {
            get
            {
                return _Date_Stamp;
            }
            set
            {
                _Date_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public System.DateTime? DateStamp
        {
            get
            {
                return Date_Stamp;
            }
            set
            {
                Date_Stamp = value;
            }
        }

        private System.TimeSpan? _Time_Stamp;

        [Newtonsoft.Json.JsonIgnore]
        public System.TimeSpan? Time_Stamp
        {
            get
            {
                return _Time_Stamp;
            }
            set
            {
                _Time_Stamp = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        public System.TimeSpan? TimeStamp
        {
            get
            {
                return Time_Stamp;
            }
            set
            {
                Time_Stamp = value;
            }
        }

        private string _Row_ID;

        public string Row_ID
        {
            get
            {
                return _Row_ID;
            }
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Row_ID), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Row_ID)}.Length cannot be greater than 41.");
                }
                _Row_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        private string _Row_Version;

        public string Row_Version
        {
            get
            {
                return _Row_Version;
            }
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(Row_Version), $"Sage.ALLAREL.dbo.{nameof(JCM_MASTER__STANDARD_CATEGORY_Thin)}.{nameof(Row_Version)}.Length cannot be greater than 25.");
                }
                _Row_Version = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Gets a primary key container with the required records.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="skip">The number of records to skip. (Optional. Default = 0)</param>
        /// <param name="take">The number of records to return. (Optional. Default = all.)</param>
        /// <returns>A PrimaryKeyContainer with instances of the POCO for the retrieved records.</returns>
        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦S]"))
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

        /// <summary>
        /// Gets a list with the required records.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="skip">The number of records to skip. (Optional. Default = 0)</param>
        /// <param name="take">The number of records to return. (Optional. Default = all.)</param>
        /// <returns>A List with instances of the POCO for the retrieved records.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> SelectList(Sage.SQL.Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> result = new System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>();
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the record with the given _Id.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="id">The _Id of the record to retrieve.</param>
        /// <returns>An instance of the POCO, or null if no record was found.</returns>
        public static JCM_MASTER__STANDARD_CATEGORY_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM_MASTER__STANDARD_CATEGORY_Thin item = new JCM_MASTER__STANDARD_CATEGORY_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the first record with the given Row_ID.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="Row_ID">The Row_ID of the record to retrieve.</param>
        /// <returns>An instance of the POCO, or null if no record was found.</returns>
        public static JCM_MASTER__STANDARD_CATEGORY_Thin SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", Row_ID);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Sage.SQL.Reader reader = command.ExecuteStoredProcedure("[dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦B¦Row_ID]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        JCM_MASTER__STANDARD_CATEGORY_Thin item = new JCM_MASTER__STANDARD_CATEGORY_Thin();
                        Read(reader, item);
                        return item;
                    }
                }
            }
            return null;
        }

        private static readonly string[] metaDataTaskPermissions = { "Sage.ALLAREL.dbo.JCM_MASTER__STANDARD_CATEGORY_Thin¦UnitTest", "MP > Mobile Projects" };
        public static string[] SQLColumnNames
        {
            get;
        } = {"_Id","_RowVersion","Category","Description","Accumulate_As","Cost_Account_A","Cost_Account_B","Cost_Account_C","Cost_Unit_Description","Send_Cost_to_Billings","Exempt_Status","Operator_Stamp","Date_Stamp","Time_Stamp","Row_ID","Row_Version"};

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {

            }

            public PrimaryKey(JCM_MASTER__STANDARD_CATEGORY_Thin item)
                : base(item)
            {

            }

            public PrimaryKey(System.Guid id)
                : base(id)
            {

            }

            public static implicit operator PrimaryKey(System.Guid id)
            {
                return new PrimaryKey(id);
            } 

            public static implicit operator System.Guid(PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator PrimaryKey(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return new PrimaryKey(item._Id);
            }
        } 

        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, JCM_MASTER__STANDARD_CATEGORY_Thin>
        {
            private readonly System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> _deleted = new System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>();
            
            public PrimaryKeyContainer()
            {
                
            }

            public System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> ToList()
            {
                return System.Linq.Enumerable.ToList(Values);
            } 

            public int? TotalCount
            {
				get; set;
			}

            private bool _dirty;

            public bool _Dirty
            {
                get
                {
                    foreach(JCM_MASTER__STANDARD_CATEGORY_Thin item in Values)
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

            public void EnrollInTransaction(Sage.SQL.Transaction transaction)
            {
                foreach (JCM_MASTER__STANDARD_CATEGORY_Thin item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(PrimaryKey key, JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public new void Add(JCM_MASTER__STANDARD_CATEGORY_Thin item)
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
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }
        } 

        /// <summary> 
        /// Gets a primary key container with the required records. 
        /// </summary> 
        /// <param name="transaction">The transaction to use.</param> 
        /// <param name="whereTerms">The where terms. (Optional.)</param> 
        /// <param name="orderBy">The order by terms. (Optional.)</param> 
        /// <returns>A PrimaryKeyContainer with instances of the POCO for the retrieved records.</returns> 
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer(); 
            
            using(Sage.SQL.Command command = transaction.CreateCommand())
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

                bool shouldGetRowCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);

                // Bind the parameters.
                whereTerms.BindParameters(command);

                // Find the row count
                string declareAtDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareAtDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string selectCount = string.Empty;
                if (shouldGetRowCount)
                {
                    selectCount = $"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms};";
                }

                string commandText = $@"{declareAtDateNow}
{selectCount}
DECLARE @_Ids [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms} {orderBy};
EXEC [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦B¦_Ids] @_Ids;";

                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                
                using(Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
                {                   

                    if (shouldGetRowCount)
                    {
                        // The first result set to read is the row count.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                orderBy.TotalRowCount = reader.GetInt64(0);
                            }
                        }
                        
                        // Read the second result set
                        if (!reader.NextResult() || !reader.HasRows)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        if(reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        
                        orderBy.TotalRowCount = result.Count;
                        return result;
                    }

                    // Read the results
                    Read(reader, result);
                }
            }

            return result; 
        }
        
        /// <summary> 
        /// Gets a list with the required records. 
        /// </summary> 
        /// <param name="transaction">The transaction to use.</param> 
        /// <param name="whereTerms">The where terms. (Optional.)</param> 
        /// <param name="orderBy">The order by terms. (Optional.)</param> 
        /// <returns>A List with instances of the POCO for the retrieved records.</returns> 
        public static System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) 
        { 
            System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> result = new System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>(); 
            
            using(Sage.SQL.Command command = transaction.CreateCommand())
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

                bool shouldGetRowCount = (orderBy.Skip != 0 || orderBy.Take != int.MaxValue);
                
                // Bind the parameters.
                whereTerms.BindParameters(command);

                // Find the row count
                string declareAtDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareAtDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string selectCount = string.Empty;
                if (shouldGetRowCount)
                {
                    selectCount = $"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms};";
                }

                string commandText = $@"{declareAtDateNow}
{selectCount}
DECLARE @_Ids [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms} {orderBy};
EXEC [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin¦B¦_Ids] @_Ids;";
                
                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                
                using(Sage.SQL.Reader reader = command.ExecuteQuery(commandText))
                {                   

                    if (shouldGetRowCount)
                    {
                        // The first result set to read is the row count.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                orderBy.TotalRowCount = reader.GetInt64(0);
                            }
                        }
                        
                        // Read the second result set
                        if (!reader.NextResult() || !reader.HasRows)
                        {
                            return result;
                        }
                    }
                    else
                    {
                        if(reader.HasRows)
                        {
                            Read(reader, result);
                        }
                        
                        orderBy.TotalRowCount = result.Count;
                        return result;
                    }

                    // Read the results
                    Read(reader, result);
                }
            }

            return result; 
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> list = new System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>();

            public EnhancedList()
            {
            }

            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            public EnhancedList(System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> other)
            {
                list = other;
            }

            public void Add(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                list.Add(item);
            }

            public void AddRange(System.Collections.Generic.IEnumerable<JCM_MASTER__STANDARD_CATEGORY_Thin> items)
            {
                list.AddRange(items);
            }

            public int BinarySearch(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(JCM_MASTER__STANDARD_CATEGORY_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__STANDARD_CATEGORY_Thin> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, JCM_MASTER__STANDARD_CATEGORY_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__STANDARD_CATEGORY_Thin> comparer)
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

            public bool Contains(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return list.Contains(item);
            }

            public void CopyTo(JCM_MASTER__STANDARD_CATEGORY_Thin[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(JCM_MASTER__STANDARD_CATEGORY_Thin[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, JCM_MASTER__STANDARD_CATEGORY_Thin[] array, int arrayIndex, int count)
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

            public bool Exists(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.Exists(match);
            }

            public JCM_MASTER__STANDARD_CATEGORY_Thin Find(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.Find(match);
            }

            public System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> FindAll(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public JCM_MASTER__STANDARD_CATEGORY_Thin FindLast(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(System.Action<JCM_MASTER__STANDARD_CATEGORY_Thin> action)
            {
                list.ForEach(action);
            }

            public System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, System.Collections.Generic.IEnumerable<JCM_MASTER__STANDARD_CATEGORY_Thin> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(JCM_MASTER__STANDARD_CATEGORY_Thin item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(JCM_MASTER__STANDARD_CATEGORY_Thin item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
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

            public void Sort(System.Comparison<JCM_MASTER__STANDARD_CATEGORY_Thin> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(System.Collections.Generic.IComparer<JCM_MASTER__STANDARD_CATEGORY_Thin> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, System.Collections.Generic.IComparer<JCM_MASTER__STANDARD_CATEGORY_Thin> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public JCM_MASTER__STANDARD_CATEGORY_Thin[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(System.Predicate<JCM_MASTER__STANDARD_CATEGORY_Thin> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin>(EnhancedList eList)
            {
                return eList.list;
            }

            public long TotalRowCount { get; set; }
        }

        /// <summary>
        /// Gets a list with the required records.
        /// </summary>
        /// <param name="transaction">The transaction to use.</param>
        /// <param name="whereTerms">The where terms. (Optional.)</param>
        /// <param name="orderBy">The order by terms. (Optional.)</param>
        /// <returns>A List with instances of the POCO for the retrieved records.</returns>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }

            EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;
            
            return result;
        }

        /// <summary>
        /// Search a List with required records for the string(s). Criteria is a quoted search, just like Google search.
        /// </summary>
        /// <param name="transaction">The transaction to use.</param>
        /// <param name="whereTerms">The where terms. (Optional.)</param>
        /// <param name="orderBy">The order by terms.</param>
        /// <param name="searchColumns">A list of the search columns.</param>
        /// <param name="criteria">The entire search string. (Optional.)</param>
        /// <returns>A List with instances of the POCO for the retrieved records.</returns>
        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria)
        {
            System.Text.RegularExpressions.Regex SearchTextTermRegex = new System.Text.RegularExpressions.Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            System.Collections.Generic.List<string> uniqueSearchTerms = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<System.Text.RegularExpressions.Match>(SearchTextTermRegex.Matches(criteria)), m => m.Groups["match"].Success), m => m.Groups["match"].Value));

            WhereTerms criteriaTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (IndexedSQLColumns searchColumn in searchColumns)
            {
                WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);

                foreach (string searchCriteria in System.Linq.Enumerable.Where(uniqueSearchTerms, x => !string.IsNullOrEmpty(x)))
                {
                    innerTerms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, searchCriteria);
                }

                criteriaTerms.Add(innerTerms);
            }

            WhereTerms searchTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                searchTerms.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && System.Linq.Enumerable.Any(uniqueSearchTerms, x => !string.IsNullOrEmpty(x)))
            {
                searchTerms.Add(criteriaTerms);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchTerms, orderBy);
        }

        /// <summary>
        /// Gets the _Id value from the record associated with the ROWID.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="rowId">The Row_ID of the record to retrieve.</param>
        /// <returns>The _Id of the record.</returns>
        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                command.SetParameter("Row_ID", rowId);

                return (System.Guid)command.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] WHERE [Row_ID] = @Row_ID;");
            }
        }

        /// <summary>
        /// Gets the number of records regarding to specified criterion of where clause. Useful for seeing if records exist.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="whereTerms">The WHERE clause to find matching records. (Optional.)</param>
        /// <returns>The number of records.</returns>
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                // Bind the parameters.
                whereTerms.BindParameters(command);

                string commandText = $"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms};";
                if (whereTerms.NeedsDateNow())
                {
                    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
                }
                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                return (long)command.ExecuteScalar(commandText);
            }
        }

        /// <summary>
        /// Gets whether the row exists.
        /// </summary>
        /// <param name="transaction">The transaction context.</param>
        /// <param name="whereTerms">The WHERE clause to find matching records. (Optional.)</param>
        /// <returns>A bool representing if the row exists.</returns>
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms)
        {
            using (Sage.SQL.Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }

                // Bind the parameters.
                whereTerms.BindParameters(command);

                string commandText = $"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__STANDARD_CATEGORY_Thin] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if (whereTerms.NeedsDateNow())
                {
                    commandText = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandText;
                }
                commandText = transaction.Connection.Database.AdjustCollation(commandText);
                return (bool)command.ExecuteScalar(commandText);
            }
        }

        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if ("AccumulateAs" == mobilePropertyName) return "Accumulate_As";
            if ("CostAccountA" == mobilePropertyName) return "Cost_Account_A";
            if ("CostAccountB" == mobilePropertyName) return "Cost_Account_B";
            if ("CostAccountC" == mobilePropertyName) return "Cost_Account_C";
            if ("CostUnitDescription" == mobilePropertyName) return "Cost_Unit_Description";
            if ("SendCosttoBillings" == mobilePropertyName) return "Send_Cost_to_Billings";
            if ("ExemptStatus" == mobilePropertyName) return "Exempt_Status";
            if ("OperatorStamp" == mobilePropertyName) return "Operator_Stamp";
            if ("DateStamp" == mobilePropertyName) return "Date_Stamp";
            if ("TimeStamp" == mobilePropertyName) return "Time_Stamp";
            return mobilePropertyName;
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            if ("Row_ID" == GetSQLColumnNameFromMobilePropertyName(mobilePropertyName)) return true;
            return false;
        }

        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__STANDARD_CATEGORY_Thin item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Category = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Accumulate_As = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account_A = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account_B = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Account_C = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Cost_Unit_Description = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Send_Cost_to_Billings = reader.IsDBNull(columnIndex) ? (bool?)null : reader.GetBoolean(columnIndex);
            columnIndex++;
            item.Exempt_Status = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Operator_Stamp = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Date_Stamp = reader.IsDBNull(columnIndex) ? (System.DateTime?)null : reader.GetDateTime(columnIndex);
            columnIndex++;
            item.Time_Stamp = reader.IsDBNull(columnIndex) ? (System.TimeSpan?)null : reader.GetTimespan(columnIndex);
            columnIndex++;
            item.Row_ID = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            item.Row_Version = reader.IsDBNull(columnIndex) ? null : reader.GetString(columnIndex);
            columnIndex++;
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__STANDARD_CATEGORY_Thin item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM_MASTER__STANDARD_CATEGORY_Thin item = new JCM_MASTER__STANDARD_CATEGORY_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add((PrimaryKey)item._Id, item);
            }
            result._Dirty = false;
        }

        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<JCM_MASTER__STANDARD_CATEGORY_Thin> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                JCM_MASTER__STANDARD_CATEGORY_Thin item = new JCM_MASTER__STANDARD_CATEGORY_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        public class ColumnInformation
        {
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns)System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }

            public static Sage.SQL.Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Category:
                        return Category;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.Accumulate_As:
                        return Accumulate_As;
                    case SQLColumns.Cost_Account_A:
                        return Cost_Account_A;
                    case SQLColumns.Cost_Account_B:
                        return Cost_Account_B;
                    case SQLColumns.Cost_Account_C:
                        return Cost_Account_C;
                    case SQLColumns.Cost_Unit_Description:
                        return Cost_Unit_Description;
                    case SQLColumns.Send_Cost_to_Billings:
                        return Send_Cost_to_Billings;
                    case SQLColumns.Exempt_Status:
                        return Exempt_Status;
                    case SQLColumns.Operator_Stamp:
                        return Operator_Stamp;
                    case SQLColumns.Date_Stamp:
                        return Date_Stamp;
                    case SQLColumns.Time_Stamp:
                        return Time_Stamp;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                    default:
                        throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier);
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary);
            public static readonly Sage.SQL.Column Category = new Sage.SQL.Column("Category", Sage.SQL.Datatype.NVarchar, true, 0, 8);
            public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, 0, 35);
            public static readonly Sage.SQL.Column Accumulate_As = new Sage.SQL.Column("Accumulate_As", Sage.SQL.Datatype.NVarchar, true, 0, 25);
            public static readonly Sage.SQL.Column Cost_Account_A = new Sage.SQL.Column("Cost_Account_A", Sage.SQL.Datatype.NVarchar, true, 0, 30);
            public static readonly Sage.SQL.Column Cost_Account_B = new Sage.SQL.Column("Cost_Account_B", Sage.SQL.Datatype.NVarchar, true, 0, 30);
            public static readonly Sage.SQL.Column Cost_Account_C = new Sage.SQL.Column("Cost_Account_C", Sage.SQL.Datatype.NVarchar, true, 0, 30);
            public static readonly Sage.SQL.Column Cost_Unit_Description = new Sage.SQL.Column("Cost_Unit_Description", Sage.SQL.Datatype.NVarchar, true, 0, 11);
            public static readonly Sage.SQL.Column Send_Cost_to_Billings = new Sage.SQL.Column("Send_Cost_to_Billings", Sage.SQL.Datatype.Bit, true);
            public static readonly Sage.SQL.Column Exempt_Status = new Sage.SQL.Column("Exempt_Status", Sage.SQL.Datatype.NVarchar, true, 0, 25);
            public static readonly Sage.SQL.Column Operator_Stamp = new Sage.SQL.Column("Operator_Stamp", Sage.SQL.Datatype.NVarchar, true, 0, 25);
            public static readonly Sage.SQL.Column Date_Stamp = new Sage.SQL.Column("Date_Stamp", Sage.SQL.Datatype.DateTime2, true);
            public static readonly Sage.SQL.Column Time_Stamp = new Sage.SQL.Column("Time_Stamp", Sage.SQL.Datatype.Time, true);
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, 0, 41);
            public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, 0, 25);
        }

        public enum IndexedSQLColumns { 
           _Id,
           Row_ID
        }


        public enum SQLColumns { 
           _Id,
           _RowVersion,
           Category,
           Description,
           Accumulate_As,
           Cost_Account_A,
           Cost_Account_B,
           Cost_Account_C,
           Cost_Unit_Description,
           Send_Cost_to_Billings,
           Exempt_Status,
           Operator_Stamp,
           Date_Stamp,
           Time_Stamp,
           Row_ID,
           Row_Version
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {            
            public WhereTerm(string column, string op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }

            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
            {
            }

            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : base(column, op, values)
            {
            }
            
        }        
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach(object value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Row_ID:
                        result.Add(System.Convert.ToString(value));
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
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach(object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        result.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.Category:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Description:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Accumulate_As:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account_A:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account_B:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Account_C:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Cost_Unit_Description:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Send_Cost_to_Billings:
                        result.Add(System.Convert.ToBoolean(value));
                        break;
                    case SQLColumns.Exempt_Status:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Operator_Stamp:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Date_Stamp:
                        result.Add(System.Convert.ToDateTime(value));
                        break;
                    case SQLColumns.Time_Stamp:
                        result.Add(System.TimeSpan.Parse(value.ToString()));
                        break;
                    case SQLColumns.Row_ID:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.Row_Version:
                        result.Add(System.Convert.ToString(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }

        public class WhereTerms : System.Collections.Generic.List<WhereTerm>
        {
            private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
            
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            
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
                base.Add(term);                
            }
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    wt.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(wt);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns)
                {
                    wt.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(wt);
            }
            
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms wt = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                
                foreach (IndexedSQLColumns column in System.Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    wt.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(wt);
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
                System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>();

                foreach (WhereTerm term in this)
                {
                    strings.Add(term.ToString());                    
                }

                foreach (WhereTerms inner in innerTerms)
                {
                    strings.Add(inner.CreateClause());
                }

                return $"(({string.Join($") {dyadic} (", strings)}))";
            }

            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (var term in this)
                {
                    term.BindParameters(command);
                }

                foreach (var inner in innerTerms)
                {
                    inner.BindParameters(command);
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

                foreach (var inner in innerTerms)
                {
                    if (inner.NeedsDateNow())
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
                
            }
            public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction)
            {
                
            }

            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction)
            {
                
            }
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : base(column.ToString(), direction)
            {
                
            }
        }



        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm>
        {
            public OrderByTerms ()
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
                Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }

            public void Add(string columnName, string direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, Sage.SQL.OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (Count == 0)
                {
                    return string.Empty;
                }

                // Do not use SKIP or TAKE if it's not being used.
                string result = $"ORDER BY {string.Join<OrderByTerm>(", ", ToArray())}";

                if (Skip != 0 || Take != int.MaxValue)
                {
                    // NOTE: The OFFSET FETCH syntax is quite temperamental in SQL and changing the Format will break it.
                    result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
                }

                return result;
            }
        }
        public class SubTable : Sage.SQL.Table 
        {
            public SubTable(string name) : base(name)
            {
            }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
    }
}

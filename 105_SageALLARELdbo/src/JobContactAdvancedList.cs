using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sage.Threading.Tasks;

using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class JobContactAdvancedList: GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon
    {
        /// <summary>
        /// Job_Index
        /// </summary>
        private int _Job_Index;
        [Newtonsoft.Json.JsonIgnore()]
        public int Job_Index
        {
            get
            {
                return _Job_Index;
            }
            
            set
            {
                _Job_Index = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public int JobIndex
        {
            get
            {
                return Job_Index;
            }

            set
            {
                Job_Index = value;
            }
        }
        
        /// <summary>
        /// Contact_ID
        /// </summary>
        private string _Contact_ID;
        public string Contact_ID
        {
            get
            {
                return _Contact_ID;
            }
            
            set
            {
                if (value != null && value.Length > 41)
                {
                    throw new ArgumentOutOfRangeException("Contact_ID", "Sage.ALLAREL.dbo.JobContactAdvancedList.Contact_ID.Length cannot be greater than 41.");
                }

                _Contact_ID = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Contact_Name
        /// </summary>
        private string _Contact_Name;
        public string Contact_Name
        {
            get
            {
                return _Contact_Name;
            }
            
            set
            {
                if (value != null && value.Length > 69)
                {
                    throw new ArgumentOutOfRangeException("Contact_Name", "Sage.ALLAREL.dbo.JobContactAdvancedList.Contact_Name.Length cannot be greater than 69.");
                }

                _Contact_Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Type
        /// </summary>
        private string _Type;
        public string Type
        {
            get
            {
                return _Type;
            }
            
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Type", "Sage.ALLAREL.dbo.JobContactAdvancedList.Type.Length cannot be greater than 25.");
                }

                _Type = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Title
        /// </summary>
        private string _Title;
        public string Title
        {
            get
            {
                return _Title;
            }
            
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Title", "Sage.ALLAREL.dbo.JobContactAdvancedList.Title.Length cannot be greater than 25.");
                }

                _Title = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Role
        /// </summary>
        private string _Role;
        public string Role
        {
            get
            {
                return _Role;
            }
            
            set
            {
                if (value != null && value.Length > 25)
                {
                    throw new ArgumentOutOfRangeException("Role", "Sage.ALLAREL.dbo.JobContactAdvancedList.Role.Length cannot be greater than 25.");
                }

                _Role = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Phone
        /// </summary>
        private string _Phone;
        public string Phone
        {
            get
            {
                return _Phone;
            }
            
            set
            {
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("Phone", "Sage.ALLAREL.dbo.JobContactAdvancedList.Phone.Length cannot be greater than 20.");
                }

                _Phone = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Mobile_Phone
        /// </summary>
        private string _Mobile_Phone;
        [Newtonsoft.Json.JsonIgnore()]
        public string Mobile_Phone
        {
            get
            {
                return _Mobile_Phone;
            }
            
            set
            {
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("Mobile_Phone", "Sage.ALLAREL.dbo.JobContactAdvancedList.Mobile_Phone.Length cannot be greater than 20.");
                }

                _Mobile_Phone = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        public string MobilePhone
        {
            get
            {
                return Mobile_Phone;
            }

            set
            {
                Mobile_Phone = value;
            }
        }
        
        /// <summary>
        /// Fax
        /// </summary>
        private string _Fax;
        public string Fax
        {
            get
            {
                return _Fax;
            }
            
            set
            {
                if (value != null && value.Length > 20)
                {
                    throw new ArgumentOutOfRangeException("Fax", "Sage.ALLAREL.dbo.JobContactAdvancedList.Fax.Length cannot be greater than 20.");
                }

                _Fax = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Company
        /// </summary>
        private string _Company;
        public string Company
        {
            get
            {
                return _Company;
            }
            
            set
            {
                if (value != null && value.Length > 36)
                {
                    throw new ArgumentOutOfRangeException("Company", "Sage.ALLAREL.dbo.JobContactAdvancedList.Company.Length cannot be greater than 36.");
                }

                _Company = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// Person
        /// </summary>
        private string _Person;
        public string Person
        {
            get
            {
                return _Person;
            }
            
            set
            {
                if (value != null && value.Length > 36)
                {
                    throw new ArgumentOutOfRangeException("Person", "Sage.ALLAREL.dbo.JobContactAdvancedList.Person.Length cannot be greater than 36.");
                }

                _Person = value;
                _Modified = System.DateTime.UtcNow;
            }
        }
        
        
        public static PrimaryKeyContainer Select
        (
            Transaction transaction
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var container = new PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦S]"))
                {
                    if(reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }    
            container._Dirty = false;
            return container;
        }
        
        public static List<JobContactAdvancedList> SelectList
        (
            Transaction transaction
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var result = new List<JobContactAdvancedList>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦S]"))
                {
                    if(reader.HasRows)
                    {                    
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static JobContactAdvancedList SelectOne_By_Id
        (
            Transaction transaction
            ,System.Guid id
        )
        {
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("_Id", id);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦_Id]"))
                {
                    if(reader.HasRows && reader.Read())
                    {
                        var record = new JobContactAdvancedList();
                        Read(reader, record);
                        return record; 
                    }
                }
            }    
            return null;
        }
        
        public static PrimaryKeyContainer Select_By_Job_Index
        (
            Transaction transaction
            ,int Job_Index
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var container = new PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Job_Index]"))
                {
                    if(reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }    
            return container;
        }
        
        public static PrimaryKeyContainer Select_By_Contact_Name
        (
            Transaction transaction
            ,string Contact_Name
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var container = new PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Contact_Name", Contact_Name);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Contact_Name]"))
                {
                    if(reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }    
            return container;
        }
        
        public static PrimaryKeyContainer Select_By_Type
        (
            Transaction transaction
            ,string Type
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var container = new PrimaryKeyContainer();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Type", Type);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Type]"))
                {
                    if(reader.HasRows)
                    {
                        Read(reader, container);
                    }
                }
            }    
            return container;
        }
        
        public static List<JobContactAdvancedList> SelectList_By_Job_Index
        (
            Transaction transaction
            ,int Job_Index
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var result = new List<JobContactAdvancedList>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Job_Index", Job_Index);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Job_Index]"))
                {
                    if(reader.HasRows)
                    {                    
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static JobContactAdvancedList SelectOne_By_Contact_ID
        (
            Transaction transaction
            ,string Contact_ID
        )
        {
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Contact_ID", Contact_ID);
                cmd.SetParameter("_Skip", 0);
                cmd.SetParameter("_Take", 1);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Contact_ID]"))
                {
                    if(reader.HasRows && reader.Read())
                    {
                        var record = new JobContactAdvancedList();
                        Read(reader, record);
                        return record; 
                    }
                }
            }    
            return null;
        }
        
        public static List<JobContactAdvancedList> SelectList_By_Contact_Name
        (
            Transaction transaction
            ,string Contact_Name
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var result = new List<JobContactAdvancedList>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Contact_Name", Contact_Name);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Contact_Name]"))
                {
                    if(reader.HasRows)
                    {                    
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static List<JobContactAdvancedList> SelectList_By_Type
        (
            Transaction transaction
            ,string Type
            ,int skip = 0
            ,int take = int.MaxValue
        )
        {
            var result = new List<JobContactAdvancedList>();
            using(var cmd = transaction.CreateCommand())
            {
                cmd.SetParameter("Type", Type);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                using(var reader = cmd.ExecuteStoredProcedure("[dbo].[JobContactAdvancedList¦B¦Type]"))
                {
                    if(reader.HasRows)
                    {                    
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var container = new PrimaryKeyContainer();
            
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                
                bool needRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                
                whereTerms.BindParameters(cmd);
                
                string initDateNow = string.Empty;
                if(whereTerms.NeedsDateNow())
                {
                    initDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                
                string rowCount = string.Empty;
                if(needRowCount)
                {
                    rowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JobContactAdvancedList] {0};", whereTerms);
                }
                
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JobContactAdvancedList.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JobContactAdvancedList] {0} {1};\r\nEXEC [dbo].[JobContactAdvancedList¦B¦_Ids] @_Ids;", whereTerms, orderBy, initDateNow, rowCount);
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                using(var reader = cmd.ExecuteQuery(sql))
                {
                    if(needRowCount)
                    {
                        if(reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        
                        if(reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, container);
                        }
                    }
                    else
                    {
                        if(reader.HasRows)
                        {
                            Read(reader, container);
                        }
                        orderBy.TotalRowCount = container.Count;
                    }
                }
            }    
            
            return container;
        }
        
        public static List<JobContactAdvancedList> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<JobContactAdvancedList>();
            
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                
                if (orderBy == null)
                {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                
                bool needRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                
                whereTerms.BindParameters(cmd);
                
                string initDateNow = string.Empty;
                if(whereTerms.NeedsDateNow())
                {
                    initDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                
                string rowCount = string.Empty;
                if(needRowCount)
                {
                    rowCount = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JobContactAdvancedList] {0};", whereTerms);
                }
                
                string sql = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[JobContactAdvancedList.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JobContactAdvancedList] {0} {1};\r\nEXEC [dbo].[JobContactAdvancedList¦B¦_Ids] @_Ids;", whereTerms, orderBy, initDateNow, rowCount);

                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                using(var reader = cmd.ExecuteQuery(sql))
                {
                    if(needRowCount)
                    {
                        if(reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        
                        if(reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, result);
                        }
                    }
                    else
                    {
                        if(reader.HasRows)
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
            if(orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            
            EnhancedList eList = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            eList.TotalRowCount = orderBy.TotalRowCount;
            
            return eList;
        }
        
        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            Regex regExQuery = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"", RegexOptions.None);
            
            List<string> splitedResult = regExQuery.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            
            WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach(IndexedSQLColumns column in searchColumns)
            {
                WhereTerms columnBasedsearchTerms = new WhereTerms(DyadicOperator.And);
                foreach(string split in splitedResult.Where(x => !String.IsNullOrEmpty(x)))
                {
                    columnBasedsearchTerms.Add(column, ComparisonOperator.Contains, split);
                }
                searchTerms.Add(columnBasedsearchTerms);
            }
            
            WhereTerms searchWithWhereTerms = new WhereTerms(DyadicOperator.And);
            if(whereTerms != null && whereTerms.ToString().Length > 0) searchWithWhereTerms.Add(whereTerms);
            if(searchColumns.Count > 0 && splitedResult.Any(x => !String.IsNullOrEmpty(x))) searchWithWhereTerms.Add(searchTerms);
            
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, searchWithWhereTerms, orderBy);
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                
                whereTerms.BindParameters(cmd);
                
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[JobContactAdvancedList] {0};", whereTerms);
                if(whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                return (long)cmd.ExecuteScalar(sql);
            }    
        }
        
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using(var cmd = transaction.CreateCommand())
            {
                if(whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                
                whereTerms.BindParameters(cmd);
                
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[JobContactAdvancedList] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if(whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                
                sql = transaction.Connection.Database.AdjustCollation(sql);
                
                return (bool)cmd.ExecuteScalar(sql);
            }    
        }
        
        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "Job_Index", "Contact_ID", "Contact_Name", "Type", "Title", "Role", "Phone", "Mobile_Phone", "Fax", "Company", "Person" };
        
        private static readonly string[] metaDataTaskPermissions = { "Sage.ALLAREL.dbo.JobContactAdvancedList¦UnitTest", "MP > Mobile Projects" };
        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }
        
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "JobIndex")
            {
                return "Job_Index";
            }
            if (mobilePropertyName == "MobilePhone")
            {
                return "Mobile_Phone";
            }
            return mobilePropertyName;
        }
        
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
            string property = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            
            if(property == "Job_Index")
            {
                return true;
            }
            if(property == "Contact_ID")
            {
                return true;
            }
            if(property == "Contact_Name")
            {
                return true;
            }
            if(property == "Type")
            {
                return true;
            }
            return false;
        }
        
        public static void Read(Reader reader, JobContactAdvancedList item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Job_Index = reader.GetInt32(columnIndex++);
            if(!reader.IsDBNull(columnIndex)) item.Contact_ID = reader.GetString(columnIndex);
            else item.Contact_ID = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Contact_Name = reader.GetString(columnIndex);
            else item.Contact_Name = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Type = reader.GetString(columnIndex);
            else item.Type = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Title = reader.GetString(columnIndex);
            else item.Title = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Role = reader.GetString(columnIndex);
            else item.Role = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Phone = reader.GetString(columnIndex);
            else item.Phone = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Mobile_Phone = reader.GetString(columnIndex);
            else item.Mobile_Phone = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Fax = reader.GetString(columnIndex);
            else item.Fax = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Company = reader.GetString(columnIndex);
            else item.Company = null;
            ++columnIndex;
            if(!reader.IsDBNull(columnIndex)) item.Person = reader.GetString(columnIndex);
            else item.Person = null;
            ++columnIndex;
            reader.Command.Transaction.EnrollRecord(item);
        }
        
        public static void Read(Reader reader, JobContactAdvancedList item)
        {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
        
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new JobContactAdvancedList();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }
       
        public static void Read(Reader reader, List<JobContactAdvancedList> orderedResult)
        {
            while (reader.Read())
            {
                var columnIndex = 0;
                var item = new JobContactAdvancedList();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Job_Index :
                        result.Add(Convert.ToInt32(value));
                        continue;
                    case IndexedSQLColumns.Contact_ID :
                        result.Add(Convert.ToString(value));
                        continue;
                    case IndexedSQLColumns.Contact_Name :
                        result.Add(Convert.ToString(value));
                        continue;
                    case IndexedSQLColumns.Type :
                        result.Add(Convert.ToString(value));
                        continue;
                }
                result.Add(value);
            }
            return result.ToArray();
        }
        
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var result = new List<object>(values.Length);
            foreach (object value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id :
                        result.Add(Guid.Parse(value.ToString()));
                        continue;
                    case SQLColumns.Job_Index :
                        result.Add(Convert.ToInt32(value));
                        continue;
                    case SQLColumns.Contact_ID :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Contact_Name :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Type :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Title :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Role :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Phone :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Mobile_Phone :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Fax :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Company :
                        result.Add(Convert.ToString(value));
                        continue;
                    case SQLColumns.Person :
                        result.Add(Convert.ToString(value));
                        continue;
                }
                result.Add(value);
            }
            return result.ToArray();
        }
        
#region PrimaryKey
        
        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {
            }
            
            public PrimaryKey(JobContactAdvancedList item)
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
            
            public static implicit operator PrimaryKey(JobContactAdvancedList item)
            {
                return new PrimaryKey(item._Id);
            }
        }
#endregion
        
#region PrimaryKeyContainer
        
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, JobContactAdvancedList>
        {
            private bool _dirty;
            
            private List<JobContactAdvancedList> _deleted = new List<JobContactAdvancedList>();
            public List<JobContactAdvancedList> ToList()
            {
                return this.Values.ToList();
            }
            
            public int? TotalCount { get; set;}
            
            public PrimaryKeyContainer()
                : base()
            {
            }
            
            public bool _Dirty
            {
                get
                {
                    foreach (JobContactAdvancedList item in this.Values)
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
                    this._dirty = value;
                }
            }
            
            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (JobContactAdvancedList item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
            
            public new void Add(PrimaryKey key, JobContactAdvancedList item)
            {
                base.Add(key, item);
                this._dirty = true;
            }
            
            public void Add(JobContactAdvancedList item)
            {
                base.Add(new PrimaryKey(item), item);
                this._dirty = true;
            }
            
            public new void Clear()
            {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }
            
            public new bool Remove(PrimaryKey key)
            {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }
#endregion
        
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<JobContactAdvancedList> list = new List<JobContactAdvancedList>();
            public long TotalRowCount { get; set; }
            
#region List functions
            public EnhancedList()
            {
            }       
            
            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }
            
            public EnhancedList(List<JobContactAdvancedList> other)
            {
                list = other;
            }
            
            public void Add(JobContactAdvancedList item)
            {
                list.Add(item);
            }
            
            public void AddRange(IEnumerable<JobContactAdvancedList> items)
            {
                list.AddRange(items);
            }
            
            public int BinarySearch(JobContactAdvancedList item)
            {
                return list.BinarySearch(item);
            }
            
            public int BinarySearch(JobContactAdvancedList item, IComparer<JobContactAdvancedList> comparer)
            {
                return list.BinarySearch(item, comparer);
            }
            
            public int BinarySearch(int index, int count, JobContactAdvancedList item, IComparer<JobContactAdvancedList> comparer)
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
            
            public bool Contains(JobContactAdvancedList item)
            {
                return list.Contains(item);
            }
            
            public void CopyTo(JobContactAdvancedList[] array)
            {
                list.CopyTo(array);
            }
            
            public void CopyTo(JobContactAdvancedList[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }
            
            public void CopyTo(int index, JobContactAdvancedList[] array, int arrayIndex, int count)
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
            
            public bool Exists(Predicate<JobContactAdvancedList> match)
            {
                return list.Exists(match);
            }
            
            public JobContactAdvancedList Find(Predicate<JobContactAdvancedList> match)
            {
                return list.Find(match);
            }
            
            public List<JobContactAdvancedList> FindAll(Predicate<JobContactAdvancedList> match)
            {
                return list.FindAll(match);
            }
            
            public int FindIndex(Predicate<JobContactAdvancedList> match)
            {
                return list.FindIndex(match);
            }
            
            public int FindIndex(int startIndex, Predicate<JobContactAdvancedList> match)
            {
                return list.FindIndex(startIndex, match);
            }
            
            public int FindIndex(int startIndex, int count, Predicate<JobContactAdvancedList> match)
            {
                return list.FindIndex(startIndex, count, match);
            }
            
            public JobContactAdvancedList FindLast(Predicate<JobContactAdvancedList> match)
            {
                return list.FindLast(match);
            }
            
            public int FindLastIndex(Predicate<JobContactAdvancedList> match)
            {
                return list.FindLastIndex(match);
            }
            
            public int FindLastIndex(int startIndex, Predicate<JobContactAdvancedList> match)
            {
                return list.FindLastIndex(startIndex, match);
            }
            
            public int FindLastIndex(int startIndex, int count, Predicate<JobContactAdvancedList> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }
            
            public void ForEach(Action<JobContactAdvancedList> action)
            {
                list.ForEach(action);
            }
            
            public List<JobContactAdvancedList>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
            
            public List<JobContactAdvancedList> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }
            
            public int IndexOf(JobContactAdvancedList item)
            {
                return list.IndexOf(item);
            }
            
            public int IndexOf(JobContactAdvancedList item, int index)
            {
                return list.IndexOf(item, index);
            }
            
            public int IndexOf(JobContactAdvancedList item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }
            
            public void Insert(int index, JobContactAdvancedList item)
            {
                list.Insert(index, item);
            }
            
            public void InsertRange(int index, IEnumerable<JobContactAdvancedList> collection)
            {
                list.InsertRange(index, collection);
            }
            
            public int LastIndexOf(JobContactAdvancedList item)
            {
                return list.LastIndexOf(item);
            }
            
            public int LastIndexOf(JobContactAdvancedList item, int index)
            {
                return list.LastIndexOf(item, index);
            }
            
            public int LastIndexOf(JobContactAdvancedList item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }
            
            public bool Remove(JobContactAdvancedList item)
            {
                return list.Remove(item);
            }
            
            public int RemoveAll(Predicate<JobContactAdvancedList> match)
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
            
            public void Sort(Comparison<JobContactAdvancedList> comparison)
            {
                list.Sort(comparison);
            }
            
            public void Sort(IComparer<JobContactAdvancedList> comparer)
            {
                list.Sort(comparer);
            }
            
            public void Sort(int index, int count, IComparer<JobContactAdvancedList> comparer)
            {
                list.Sort(index, count, comparer);
            }
            
            public JobContactAdvancedList[] ToArray()
            {
                return list.ToArray();
            }
            
            public void TrimExcess()
            {
                list.TrimExcess();
            }
            
            public bool TrueForAll(Predicate<JobContactAdvancedList> match)
            {
                return list.TrueForAll(match);
            }
            
            public static implicit operator List<JobContactAdvancedList>(EnhancedList eList)
            {
                return eList.list;
            }
#endregion
        }
#region ColumnInformation
        
        public class ColumnInformation
        {
            /// SQL column info for SQL Server _Id
            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            /// SQL column info for SQL Server _RowVersion
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            /// SQL column info for SQL Server Job_Index
            public static readonly Column Job_Index = new Column("Job_Index", Datatype.Int, false, null, null, null, null, null, null);
            /// SQL column info for SQL Server Contact_ID
            public static readonly Column Contact_ID = new Column("Contact_ID", Datatype.NVarchar, true, 0, 41, null, null, null, null);
            /// SQL column info for SQL Server Contact_Name
            public static readonly Column Contact_Name = new Column("Contact_Name", Datatype.NVarchar, true, 0, 69, null, null, null, null);
            /// SQL column info for SQL Server Type
            public static readonly Column Type = new Column("Type", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            /// SQL column info for SQL Server Title
            public static readonly Column Title = new Column("Title", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            /// SQL column info for SQL Server Role
            public static readonly Column Role = new Column("Role", Datatype.NVarchar, true, 0, 25, null, null, null, null);
            /// SQL column info for SQL Server Phone
            public static readonly Column Phone = new Column("Phone", Datatype.NVarchar, true, 0, 20, null, null, null, null);
            /// SQL column info for SQL Server Mobile_Phone
            public static readonly Column Mobile_Phone = new Column("Mobile_Phone", Datatype.NVarchar, true, 0, 20, null, null, null, null);
            /// SQL column info for SQL Server Fax
            public static readonly Column Fax = new Column("Fax", Datatype.NVarchar, true, 0, 20, null, null, null, null);
            /// SQL column info for SQL Server Company
            public static readonly Column Company = new Column("Company", Datatype.NVarchar, true, 0, 36, null, null, null, null);
            /// SQL column info for SQL Server Person
            public static readonly Column Person = new Column("Person", Datatype.NVarchar, true, 0, 36, null, null, null, null);
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((SQLColumns) Enum.Parse(typeof(SQLColumns), columnName, ignoreCase));
            }
            
            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id :
                        return _Id;
                    case SQLColumns._RowVersion :
                        return _RowVersion;
                    case SQLColumns.Job_Index :
                        return Job_Index;
                    case SQLColumns.Contact_ID :
                        return Contact_ID;
                    case SQLColumns.Contact_Name :
                        return Contact_Name;
                    case SQLColumns.Type :
                        return Type;
                    case SQLColumns.Title :
                        return Title;
                    case SQLColumns.Role :
                        return Role;
                    case SQLColumns.Phone :
                        return Phone;
                    case SQLColumns.Mobile_Phone :
                        return Mobile_Phone;
                    case SQLColumns.Fax :
                        return Fax;
                    case SQLColumns.Company :
                        return Company;
                    case SQLColumns.Person :
                        return Person;
                    default:
                    throw new InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            public static Column GetFromIndexedEnum(IndexedSQLColumns column)
            {
                switch (column)
                {
                    case IndexedSQLColumns._Id :
                        return _Id;
                    case IndexedSQLColumns.Job_Index :
                        return Job_Index;
                    case IndexedSQLColumns.Contact_ID :
                        return Contact_ID;
                    case IndexedSQLColumns.Contact_Name :
                        return Contact_Name;
                    case IndexedSQLColumns.Type :
                        return Type;
                    default:
                    throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
#endregion
        
#region generated
        public enum IndexedSQLColumns
        {
            _Id
            ,Job_Index
            ,Contact_ID
            ,Contact_Name
            ,Type
        }
        
        public enum SQLColumns
        {
            _Id
            ,_RowVersion
            ,Job_Index
            ,Contact_ID
            ,Contact_Name
            ,Type
            ,Title
            ,Role
            ,Phone
            ,Mobile_Phone
            ,Fax
            ,Company
            ,Person
        }
#endregion
        public class WhereTerm : SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) : base ( Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            
			public WhereTerm(string column, ComparisonOperator op, params object[] values) : base ( Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : base(column.ToString(), op, CastColumn(column, values))
            {
            }
            
            public WhereTerm(Column column, ComparisonOperator op, params object[] values) : base(column, op, values)
            {
            }
        }
        
        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            
            public WhereTerms()
                : base()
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
                Add(new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values) { CaseSensitive = caseSensitive});
            }
            
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }
            
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach(var col in columns)
                {
                    search.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach(var col in columns)
                {
                    search.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }
            
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns col in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    search.Add(col, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(search);
            }
            
            public override string ToString()
            {
                if(this.Count < 1 && innerTerms.Count < 1)
                {
                    return string.Empty;
                }
                else
                {
                    return string.Format("WHERE (({0}))", CreateClause());
                }
            }
            
            public string CreateClause()
            {
                var clause = new List<string>();
                
                foreach (WhereTerm wt in this)
                {
                    clause.Add(wt.ToString());
                }
                
                foreach (WhereTerms term in innerTerms)
                {
                    clause.Add(term.CreateClause());
                }
                
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clause));
            }
            
            public void BindParameters(SQL.Command command)
            {
                foreach (WhereTerm wt in this)
                {
                    wt.BindParameters(command);
                }
                
                foreach (WhereTerms term in innerTerms)
                {
                    term.BindParameters(command);
                }
            }
            
            public bool NeedsDateNow()
            {
                foreach (WhereTerm wt in this)
                {
                    if (wt.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                
                foreach (WhereTerms term in innerTerms)
                {
                    if (term.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        public class OrderByTerm: SQL.OrderByTerm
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
                : base()
            {   
                Skip = 0;
                Take = int.MaxValue;
                TotalRowCount = 0;
            }
            
            public OrderByTerms(int skip, int take)
                : base()
            {   
                Skip = skip;
                Take = take;
            }
            
            public int Skip
            {
                get; set;
            }
            
            public int Take
            {
                get; protected set;
            }

            public long TotalRowCount
            {
                get; set;
            }

            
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
                this.Add(new OrderByTerm(column, direction));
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
                if(this.Count < 1)
                {
                    return string.Empty;
                }
                else
                {
                    var orderBy = string.Format("ORDER BY {0}", string.Join(", ", this));
                    
                    if(Skip != 0 || Take != int.MaxValue)
                    {
                        orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                    }
                    
                    return orderBy;
                }
            }
        }

        public class SubTable : Table
        {
            public SubTable(string name)
                : base(name)
            {
            }

            public static implicit operator SubTable(string subTableName)
            {
                return new SubTable(subTableName);
            }
        }
    }
}

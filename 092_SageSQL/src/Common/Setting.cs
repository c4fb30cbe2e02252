using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Sage.Threading.Tasks;
using System.Linq;
using Sage.Diagnostics;
using System.Text.RegularExpressions;
using System.Text;

namespace Sage.SQL.Common
{
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class Setting : GuidRecord
    {
        #region Private data members

        private string _Name;
        private string _Product;
        private string _User;
        private string _Machine;
        private string _Desktop;
        private bool? _Boolean;
        private long? _Integer;
        private decimal? _Number;
        private DateTime? _Date;
        private TimeSpan? _Time;
        private DateTime? _DateTime;
        private Guid? _Guid;
        private string _Text;

        #endregion

        #region Public properties

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Name", "Sage.SQL.Common.Setting.Name cannot be null.");
                }
                if (value.Length < 1)
                {
                    throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Common.Setting.Name.Length cannot be less than 1.");
                }

                if (value.Length > 194)
                {
                    throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Common.Setting.Name.Length cannot be greater than 194.");
                }

                _Name = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Product
        {
            get
            {
                return _Product;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length < 1)
                    {
                        throw new ArgumentOutOfRangeException("Product", "Sage.SQL.Common.Setting.Product.Length cannot be less than 1.");
                    }

                    if (value.Length > 64)
                    {
                        throw new ArgumentOutOfRangeException("Product", "Sage.SQL.Common.Setting.Product.Length cannot be greater than 64.");
                    }
                }

                _Product = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string User
        {
            get
            {
                return _User;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length < 1)
                    {
                        throw new ArgumentOutOfRangeException("User", "Sage.SQL.Common.Setting.User.Length cannot be less than 1.");
                    }

                    if (value.Length > 64)
                    {
                        throw new ArgumentOutOfRangeException("User", "Sage.SQL.Common.Setting.User.Length cannot be greater than 64.");
                    }
                }

                _User = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Machine
        {
            get
            {
                return _Machine;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length < 1)
                    {
                        throw new ArgumentOutOfRangeException("Machine", "Sage.SQL.Common.Setting.Machine.Length cannot be less than 1.");
                    }

                    if (value.Length > 64)
                    {
                        throw new ArgumentOutOfRangeException("Machine", "Sage.SQL.Common.Setting.Machine.Length cannot be greater than 64.");
                    }
                }

                _Machine = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Desktop
        {
            get
            {
                return _Desktop;
            }
            set
            {
                if (value != null)
                {
                    if (value.Length < 1)
                    {
                        throw new ArgumentOutOfRangeException("Desktop", "Sage.SQL.Common.Setting.Desktop.Length cannot be less than 1.");
                    }

                    if (value.Length > 64)
                    {
                        throw new ArgumentOutOfRangeException("Desktop", "Sage.SQL.Common.Setting.Desktop.Length cannot be greater than 64.");
                    }
                }

                _Desktop = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public bool? Boolean
        {
            get
            {
                return _Boolean;
            }
            set
            {
                _Boolean = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public long? Integer
        {
            get
            {
                return _Integer;
            }
            set
            {
                _Integer = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public decimal? Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public DateTime? Date
        {
            get
            {
                return _Date;
            }
            set
            {
                _Date = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public TimeSpan? Time
        {
            get
            {
                return _Time;
            }
            set
            {
                _Time = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public DateTime? DateTime
        {
            get
            {
                return _DateTime;
            }
            set
            {
                _DateTime = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public Guid? Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                _Guid = value;
                _Modified = System.DateTime.UtcNow;
            }
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                _Modified = System.DateTime.UtcNow;
            }
        }


        #endregion

        #region Static public SQL Methods

        public static void Delete_By_Name_Product_User_Machine(Transaction transaction, string Name, string Product, string User, string Machine)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.ExecuteStoredProcedure_NoResultSet("[Common].[Setting¦D¦Name¦Product¦User¦Machine]");
            }
        }

        public static Setting.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦S]"))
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

        public static List<Setting> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦S]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        Setting result = new Setting();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static Setting.PrimaryKeyContainer Select_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_Name_Product(Transaction transaction, string Name, string Product, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_Name_Product_User(Transaction transaction, string Name, string Product, string User, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product¦User]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_Name_Product_User_Machine(Transaction transaction, string Name, string Product, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_Product_User_Machine(Transaction transaction, string Product, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Product¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_User(Transaction transaction, string User, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦User]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting.PrimaryKeyContainer Select_By_User_Machine(Transaction transaction, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_Name(Transaction transaction, string Name, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_Name_Product(Transaction transaction, string Name, string Product, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_Name_Product_User(Transaction transaction, string Name, string Product, string User, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product¦User]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_Name_Product_User_Machine(Transaction transaction, string Name, string Product, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static Setting SelectOne_By_Name_Product_User_Machine_Desktop(Transaction transaction, string Name, string Product, string User, string Machine, string Desktop)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Name", Name);
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("Desktop", Desktop);
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Name¦Product¦User¦Machine¦Desktop]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        Setting result = new Setting();
                        Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static List<Setting> SelectList_By_Product_User_Machine(Transaction transaction, string Product, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("Product", Product);
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦Product¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_User(Transaction transaction, string User, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦User]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static List<Setting> SelectList_By_User_Machine(Transaction transaction, string User, string Machine, int skip = 0, int take = int.MaxValue)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("User", User);
                command.SetParameter("Machine", Machine);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
                using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦B¦User¦Machine]"))
                {
                    if (reader.HasRows)
                    {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }

        #endregion

        #region Static public SubType SQL Methods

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
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }

                bool needsPagingInformation = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));
                whereTerms.BindParameters(command);

                string sql_declare_date_and_datenow = string.Empty;

                if (whereTerms.NeedsDateNow())
                {
                    sql_declare_date_and_datenow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string sqlCapturePagingInformation = String.Empty;
                if (needsPagingInformation)
                {
                    sqlCapturePagingInformation = string.Format("SELECT COUNT_BIG(*) FROM [Common].[Setting] {0};", whereTerms);
                }

                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Common].[Setting.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Setting] {0} {1};
EXEC [Common].[Setting¦B¦_Ids] @_Ids;", whereTerms, orderBy, sql_declare_date_and_datenow, sqlCapturePagingInformation);

                // Make sure this will work in ordinal collation:
                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (Reader reader = command.ExecuteQuery(sql))
                {
                    if (needsPagingInformation)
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

        public static List<Setting> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            List<Setting> result = new List<Setting>();
            using (Command command = transaction.CreateCommand())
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

                bool needsPagingInformation = ((orderBy.Skip != 0) || (orderBy.Take != int.MaxValue));
                whereTerms.BindParameters(command);

                string sql_declare_date_and_datenow = string.Empty;

                if (whereTerms.NeedsDateNow())
                {
                    sql_declare_date_and_datenow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string sqlCapturePagingInformation = String.Empty;
                if (needsPagingInformation)
                {
                    sqlCapturePagingInformation = string.Format("SELECT COUNT_BIG(*) FROM [Common].[Setting] {0};", whereTerms);
                }

                string sql = string.Format(@"{2}
{3}
DECLARE @_Ids [Common].[Setting.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Common].[Setting] {0} {1};
EXEC [Common].[Setting¦B¦_Ids] @_Ids;", whereTerms, orderBy, sql_declare_date_and_datenow, sqlCapturePagingInformation);

                // Make sure this will work in ordinal collation:
                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (Reader reader = command.ExecuteQuery(sql))
                {
                    if (needsPagingInformation)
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

        public static Setting.EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }

            EnhancedList result = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            result.TotalRowCount = orderBy.TotalRowCount;

            return result;
        }

        public static Setting.EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var re = new Regex($@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            var words = re
                .Matches(criteria)
                .Cast<Match>()
                .Where(m => m.Groups["match"].Success)
                .Select(m => m.Groups["match"].Value)
                .ToList();

            WhereTerms search = new WhereTerms(DyadicOperator.Or);
            foreach (IndexedSQLColumns column in searchColumns)
            {
                WhereTerms wordsAnd = new WhereTerms(DyadicOperator.And);
                foreach (string item in words.Where(x => !String.IsNullOrEmpty(x)))
                {
                    wordsAnd.Add(column, ComparisonOperator.Contains, item);
                }
                search.Add(wordsAnd);
            }

            WhereTerms filtered = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                filtered.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && words.Any(x => !String.IsNullOrEmpty(x)))
            {
                filtered.Add(search);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, filtered, orderBy);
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

                string sql = string.Format("SELECT COUNT_BIG(*) FROM [Common].[Setting] {0};", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }

                // Make sure this will work in ordinal collation:
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (Int64)command.ExecuteScalar(sql);
            }
        }

        public static Boolean RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (Command command = transaction.CreateCommand())
            {
                if (whereTerms == null)
                {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(command);

                string sql = string.Format("IF (EXISTS(SELECT * FROM [Common].[Setting] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow())
                {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }

                // Make sure this will work in ordinal collation:
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (Boolean)command.ExecuteScalar(sql);
            }
        }

       #endregion

        #region Static public SQL Stored Procedure Wrappers

        public static void Upsert(Transaction transaction, Setting item)
        {
            if (item._Dirty)
            {
                using (Command command = transaction.CreateCommand())
                {
                    BindParametersForUpsert(command, item);
                    using (Reader reader = command.ExecuteStoredProcedure("[Common].[Setting¦P]"))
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

        public static void Upsert(Transaction transaction, List<Setting> items)
        {
            foreach (Setting item in items)
            {
                Upsert(transaction, item);
            }
        }

        public static void Delete(Transaction transaction, Setting item)
        {
            using (Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, item);
                command.ExecuteStoredProcedure("[Common].[Setting¦D]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, PrimaryKeyContainer items)
        {
            using (Command command = transaction.CreateCommand())
            {
                BindParametersForDelete(command, items);
                command.ExecuteStoredProcedure("[Common].[Setting¦X]").Dispose();
            }
        }

        public static void Delete(Transaction transaction, List<Setting> items)
        {
            foreach (Setting item in items)
            {
                Delete(transaction, item);
            }
        }

        #endregion

        #region Static public SQL Columns property

        static readonly string[] metaDataTaskPermissions = new string[] { "Sage.SQL.Common.Setting¦UnitTest", };

        static public string[] SQLColumnNames { get; } = new string[]
        {
            "_Id",
            "_RowVersion",
            "Name",
            "Product",
            "User",
            "Machine",
            "Desktop",
            "Boolean",
            "Integer",
            "Number",
            "Date",
            "Time",
            "DateTime",
            "Guid",
            "Text",
        };

        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }

        #endregion

        #region Static SQL Parameter Binding Helper Methods

        static void BindParametersForUpsert(Command command, Setting item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
            command.SetParameter("@Name", item.Name);
            if (item.Product == null)
            {
                command.SetParameter("@Product", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Product", item.Product);
            }
            if (item.User == null)
            {
                command.SetParameter("@User", DBNull.Value);
            }
            else
            {
                command.SetParameter("@User", item.User);
            }
            if (item.Machine == null)
            {
                command.SetParameter("@Machine", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Machine", item.Machine);
            }
            if (item.Desktop == null)
            {
                command.SetParameter("@Desktop", DBNull.Value);
            }
            else
            {
                command.SetParameter("@Desktop", item.Desktop);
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

            command.Transaction.EnrollRecord(item);
        }

        static void BindParametersForDelete(Command command, Setting item)
        {
            command.SetParameter("@_Id", item._Id);
            command.SetParameter("@_RowVersion", item._RowVersion);
        }

        static void BindParametersForDelete(Command command, PrimaryKeyContainer items)
        {
            using (System.Data.DataTable tvp = new System.Data.DataTable("[Common].[Setting¦X]"))
            {
                tvp.Columns.Add("_Id", typeof(System.Guid));
                tvp.Columns.Add("_RowVersion", typeof(byte[]));
                foreach (Setting item in items.Values)
                {
                    tvp.Rows.Add(item._Id, item._RowVersion);
                }
                command.SetParameter("items", tvp);
            }
        }
        #endregion

        #region Static SQL Result Reader Helper Methods

        public static void Read(Reader reader, Setting item, ref Int32 columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.Name = reader.GetString(columnIndex++);
            if (!reader.IsDBNull(columnIndex))
                item.Product = reader.GetString(columnIndex);
            else
                item.Product = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.User = reader.GetString(columnIndex);
            else
                item.User = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Machine = reader.GetString(columnIndex);
            else
                item.Machine = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Desktop = reader.GetString(columnIndex);
            else
                item.Desktop = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Boolean = reader.GetBoolean(columnIndex);
            else
                item.Boolean = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Integer = reader.GetInt64(columnIndex);
            else
                item.Integer = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Number = reader.GetDecimal(columnIndex);
            else
                item.Number = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Date = reader.GetDateTime(columnIndex);
            else
                item.Date = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Time = reader.GetTimespan(columnIndex);
            else
                item.Time = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.DateTime = reader.GetDateTime(columnIndex);
            else
                item.DateTime = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Guid = reader.GetGuid(columnIndex);
            else
                item.Guid = null;
            ++columnIndex;
            if (!reader.IsDBNull(columnIndex))
                item.Text = reader.GetString(columnIndex);
            else
                item.Text = null;
            ++columnIndex;
            reader.Command.Transaction.EnrollRecord(item);
        }

        // Reads entity into item starting at column 0:
        public static void Read(Reader reader, Setting item)
        {
            Int32 columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        // Reads entities one row at a time into result:
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                Setting item = new Setting();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        // Reads entities one row at a time into orderedResult:
        public static void Read(Reader reader, List<Setting> orderedResult)
        {
            while (reader.Read())
            {
                Int32 columnIndex = 0;
                Setting item = new Setting();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        #endregion

        #region Column information

        public class ColumnInformation
        {
            // Returns column information based on column name:
            static public Column GetFromName(string columnName, bool ignoreCase = false)
            {
                SQLColumns column = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return (GetFromEnum(column));
            }

            // Returns column information based on column enum:
            static public Column GetFromEnum(SQLColumns column)
            {

                switch (column)
                {
                    case SQLColumns._Id:       { return _Id;        }
                    case SQLColumns._RowVersion:       { return _RowVersion;        }
                    case SQLColumns.Name:       { return Name;        }
                    case SQLColumns.Product:       { return Product;        }
                    case SQLColumns.User:       { return User;        }
                    case SQLColumns.Machine:       { return Machine;        }
                    case SQLColumns.Desktop:       { return Desktop;        }
                    case SQLColumns.Boolean:       { return Boolean;        }
                    case SQLColumns.Integer:       { return Integer;        }
                    case SQLColumns.Number:       { return Number;        }
                    case SQLColumns.Date:       { return Date;        }
                    case SQLColumns.Time:       { return Time;        }
                    case SQLColumns.DateTime:       { return DateTime;        }
                    case SQLColumns.Guid:       { return Guid;        }
                    case SQLColumns.Text:       { return Text;        }
                    default:
                    {
                        throw new InvalidOperationException("Unknown SQL column Name");
                    }
                }
            }

            // Returns column information based on indexed column enum:
            static public Column GetFromIndexedEnum(IndexedSQLColumns column)
            {

                switch (column)
                {
                    case IndexedSQLColumns._Id:       { return _Id;        }
                    case IndexedSQLColumns.Name:       { return Name;        }
                    case IndexedSQLColumns.Product:       { return Product;        }
                    case IndexedSQLColumns.User:       { return User;        }
                    case IndexedSQLColumns.Machine:       { return Machine;        }
                    case IndexedSQLColumns.Desktop:       { return Desktop;        }
                    default:
                    {
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                    }
                }
            }


            static public readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            static public readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false, null, null, null, null, null, null);
            static public readonly Column Name = new Column("Name", Datatype.NVarchar, false, 1, 194, null, null, null, null);
            static public readonly Column Product = new Column("Product", Datatype.NVarchar, true, 1, 64, null, null, null, null);
            static public readonly Column User = new Column("User", Datatype.NVarchar, true, 1, 64, null, null, null, null);
            static public readonly Column Machine = new Column("Machine", Datatype.NVarchar, true, 1, 64, null, null, null, null);
            static public readonly Column Desktop = new Column("Desktop", Datatype.NVarchar, true, 1, 64, null, null, null, null);
            static public readonly Column Boolean = new Column("Boolean", Datatype.Bit, true, null, null, null, null, null, null);
            static public readonly Column Integer = new Column("Integer", Datatype.Bigint, true, null, null, null, null, null, null);
            static public readonly Column Number = new Column("Number", Datatype.Decimal, true, null, null, null, null, null, null);
            static public readonly Column Date = new Column("Date", Datatype.Date, true, null, null, null, null, null, null);
            static public readonly Column Time = new Column("Time", Datatype.Time, true, null, null, null, null, null, null);
            static public readonly Column DateTime = new Column("DateTime", Datatype.DateTime2, true, null, null, null, null, null, null);
            static public readonly Column Guid = new Column("Guid", Datatype.UniqueIdentifier, true, null, null, null, null, null, null);
            static public readonly Column Text = new Column("Text", Datatype.NVarchar, true, null, null, null, null, null, null);
        }

        #endregion

        #region Where clause terms

        static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.Name:       { castValues.Add(Convert.ToString(value)); break; }
                    case IndexedSQLColumns.Product:       { castValues.Add(Convert.ToString(value)); break; }
                    case IndexedSQLColumns.User:       { castValues.Add(Convert.ToString(value)); break; }
                    case IndexedSQLColumns.Machine:       { castValues.Add(Convert.ToString(value)); break; }
                    case IndexedSQLColumns.Desktop:       { castValues.Add(Convert.ToString(value)); break; }
                    default:
                    {
                        castValues.Add(value);
                        break;
                    }
                }
            }

            return castValues.ToArray();
        }

        static object[] CastColumn(SQLColumns column, object[] values)
        {
            List<object> castValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:       { castValues.Add(System.Guid.Parse(value.ToString())); break; }
                    case SQLColumns.Name:       { castValues.Add(Convert.ToString(value)); break; }
                    case SQLColumns.Product:       { castValues.Add(Convert.ToString(value)); break; }
                    case SQLColumns.User:       { castValues.Add(Convert.ToString(value)); break; }
                    case SQLColumns.Machine:       { castValues.Add(Convert.ToString(value)); break; }
                    case SQLColumns.Desktop:       { castValues.Add(Convert.ToString(value)); break; }
                    case SQLColumns.Boolean:       { castValues.Add(Convert.ToBoolean(value)); break; }
                    case SQLColumns.Integer:       { castValues.Add(Convert.ToInt64(value)); break; }
                    case SQLColumns.Number:       { castValues.Add(Convert.ToDecimal(value)); break; }
                    case SQLColumns.Date:       { castValues.Add(Convert.ToDateTime(value)); break; }
                    case SQLColumns.Time:       { castValues.Add(TimeSpan.Parse(value.ToString())); break; }
                    case SQLColumns.DateTime:       { castValues.Add(Convert.ToDateTime(value)); break; }
                    case SQLColumns.Guid:       { castValues.Add(System.Guid.Parse(value.ToString())); break; }
                    case SQLColumns.Text:       { castValues.Add(Convert.ToString(value)); break; }
                    default:
                    {
                        castValues.Add(value);
                        break;
                    }
                }
            }

            return castValues.ToArray();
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
                Column columnInfo = ColumnInformation.GetFromIndexedEnum(column);
                WhereTerm term = new WhereTerm(columnInfo, op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }

            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms search = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    search.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(search);
            }

            public override string ToString()
            {
                if (Count == 0 && innerTerms.Count == 0)
                {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", CreateClause());
            }

            public string CreateClause()
            {
                List<string> clauses = new List<string>();
                foreach (WhereTerm term in this)
                {
                    clauses.Add(term.ToString());
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    clauses.Add(inner.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", dyadic), clauses));
            }

            public void BindParameters(Command command)
            {
                foreach (WhereTerm term in this)
                {
                    term.BindParameters(command);
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    inner.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                foreach (WhereTerm term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (WhereTerms inner in innerTerms)
                {
                    if (inner.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region Order by terms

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
                if (Count == 0)
                {
                    return string.Empty;
                }
                string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", ToArray()));
                if (Skip != 0 || Take != int.MaxValue)
                {
                    clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
                }
                return clause;
            }
        }

        #endregion

        #region Keys, containers and lists

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other)
                : base(other)
            {
            }

            public PrimaryKey(Setting item)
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

            public static implicit operator PrimaryKey(Setting item)
            {
                return new PrimaryKey(item._Id);
            }
        }

        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, Setting>
        {
            private bool _dirty;
            private List<Setting> _deleted = new List<Setting>();

            public List<Setting> ToList()
            {
                return Values.ToList();
            }

            public int? TotalCount { get; set; }

            public bool _Dirty
            {
                get
                {
                    foreach (Setting item in Values)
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
                foreach (Setting item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(PrimaryKey key, Setting item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(Setting item)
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
                Setting item;
                if (!TryGetValue(key, out item))
                {
                    return false;
                }
                _deleted.Add(item);
                _dirty = true;
                return base.Remove(key);
            }

            public void Upsert(Transaction transaction)
            {
                foreach (Setting item in _deleted)
                {
                    Setting.Delete(transaction, item);
                }
                _deleted.Clear();
                foreach (Setting item in Values)
                {
                    Setting.Upsert(transaction, item);
                }
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<Setting> list = new List<Setting>();

            public EnhancedList()
            {
            }

            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            public EnhancedList(List<Setting> other)
            {
                list = other;
            }

            public void Add(Setting item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<Setting> items)
            {
                list.AddRange(items);
            }

            public int BinarySearch(Setting item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(Setting item, IComparer<Setting> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, Setting item, IComparer<Setting> comparer)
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

            public bool Contains(Setting item)
            {
                return list.Contains(item);
            }

            public void CopyTo(Setting[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(Setting[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, Setting[] array, int arrayIndex, int count)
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

            public bool Exists(Predicate<Setting> match)
            {
                return list.Exists(match);
            }

            public Setting Find(Predicate<Setting> match)
            {
                return list.Find(match);
            }

            public List<Setting> FindAll(Predicate<Setting> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<Setting> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<Setting> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<Setting> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public Setting FindLast(Predicate<Setting> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<Setting> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<Setting> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<Setting> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<Setting> action)
            {
                list.ForEach(action);
            }

            public List<Setting>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<Setting> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(Setting item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(Setting item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(Setting item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, Setting item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<Setting> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(Setting item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(Setting item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(Setting item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(Setting item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(Predicate<Setting> match)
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

            public void Sort(Comparison<Setting> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<Setting> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<Setting> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public Setting[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<Setting> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator List<Setting>(EnhancedList eList)
            {
                return eList.list;
            }

            public long TotalRowCount { get; set; }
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

        #endregion

        #region Column enums

        public enum IndexedSQLColumns
        {
            _Id = 0,
            Name = 1,
            Product = 2,
            User = 3,
            Machine = 4,
            Desktop = 5,
        }

        public enum SQLColumns
        {
            _Id = 0,
            _RowVersion = 1,
            Name = 2,
            Product = 3,
            User = 4,
            Machine = 5,
            Desktop = 6,
            Boolean = 7,
            Integer = 8,
            Number = 9,
            Date = 10,
            Time = 11,
            DateTime = 12,
            Guid = 13,
            Text = 14,
        }

        #endregion
    }
}

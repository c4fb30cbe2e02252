using System;
using System.Collections.Generic;
using System.Linq;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using Sage.Threading.Tasks;

namespace Sage.ALLAREL.dbo
{
    [System.CodeDom.Compiler.GeneratedCode("Thoth", "1.0.0.0")]
    public class GLM_MASTER__LEDGER_SETTINGS_VIEW : Sage.SQL.GuidRecord, IPOCOCommon
    {
      private string _CL_Tran_Option;
      [Newtonsoft.Json.JsonIgnore]
      public string CL_Tran_Option
      {
        get
        {
          return _CL_Tran_Option;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("CL_Tran_Option", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.CL_Tran_Option.Length cannot be greater than 25.");
              _CL_Tran_Option = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string CLTranOption
      {
        get
        {
            return CL_Tran_Option;
        }
        set
        {
            CL_Tran_Option = value;
        }
      }

      private string _YTD_Tran_Option;
      [Newtonsoft.Json.JsonIgnore]
      public string YTD_Tran_Option
      {
        get
        {
          return _YTD_Tran_Option;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("YTD_Tran_Option", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.YTD_Tran_Option.Length cannot be greater than 25.");
              _YTD_Tran_Option = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string YTDTranOption
      {
        get
        {
            return YTD_Tran_Option;
        }
        set
        {
            YTD_Tran_Option = value;
        }
      }

      private string _Spacing_Between_Accounts;
      [Newtonsoft.Json.JsonIgnore]
      public string Spacing_Between_Accounts
      {
        get
        {
          return _Spacing_Between_Accounts;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Spacing_Between_Accounts", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Spacing_Between_Accounts.Length cannot be greater than 25.");
              _Spacing_Between_Accounts = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string SpacingBetweenAccounts
      {
        get
        {
            return Spacing_Between_Accounts;
        }
        set
        {
            Spacing_Between_Accounts = value;
        }
      }

      private string _Report_Order;
      [Newtonsoft.Json.JsonIgnore]
      public string Report_Order
      {
        get
        {
          return _Report_Order;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Report_Order", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Report_Order.Length cannot be greater than 25.");
              _Report_Order = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string ReportOrder
      {
        get
        {
            return Report_Order;
        }
        set
        {
            Report_Order = value;
        }
      }

      private string _Page_Break_Control;
      [Newtonsoft.Json.JsonIgnore]
      public string Page_Break_Control
      {
        get
        {
          return _Page_Break_Control;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Page_Break_Control", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Page_Break_Control.Length cannot be greater than 25.");
              _Page_Break_Control = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string PageBreakControl
      {
        get
        {
            return Page_Break_Control;
        }
        set
        {
            Page_Break_Control = value;
        }
      }

      private bool? _Restart_Page_Numbering;
      [Newtonsoft.Json.JsonIgnore]
      public bool? Restart_Page_Numbering
      {
        get
        {
          return _Restart_Page_Numbering;
        }
        set
        {
          
              _Restart_Page_Numbering = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public bool? RestartPageNumbering
      {
        get
        {
            return Restart_Page_Numbering;
        }
        set
        {
            Restart_Page_Numbering = value;
        }
      }

      private bool? _Print_Prefix_Description;
      [Newtonsoft.Json.JsonIgnore]
      public bool? Print_Prefix_Description
      {
        get
        {
          return _Print_Prefix_Description;
        }
        set
        {
          
              _Print_Prefix_Description = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public bool? PrintPrefixDescription
      {
        get
        {
            return Print_Prefix_Description;
        }
        set
        {
            Print_Prefix_Description = value;
        }
      }

      private bool? _Overline_Control;
      [Newtonsoft.Json.JsonIgnore]
      public bool? Overline_Control
      {
        get
        {
          return _Overline_Control;
        }
        set
        {
          
              _Overline_Control = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public bool? OverlineControl
      {
        get
        {
            return Overline_Control;
        }
        set
        {
            Overline_Control = value;
        }
      }

      private string _Orientation;
      
      public string Orientation
      {
        get
        {
          return _Orientation;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Orientation", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Orientation.Length cannot be greater than 25.");
              _Orientation = value;
          _Modified = System.DateTime.UtcNow;
        }
      }


      private string _Activity_Summarization;
      [Newtonsoft.Json.JsonIgnore]
      public string Activity_Summarization
      {
        get
        {
          return _Activity_Summarization;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Activity_Summarization", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Activity_Summarization.Length cannot be greater than 25.");
              _Activity_Summarization = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string ActivitySummarization
      {
        get
        {
            return Activity_Summarization;
        }
        set
        {
            Activity_Summarization = value;
        }
      }

      private string _Print_Activity;
      [Newtonsoft.Json.JsonIgnore]
      public string Print_Activity
      {
        get
        {
          return _Print_Activity;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Print_Activity", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Print_Activity.Length cannot be greater than 25.");
              _Print_Activity = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string PrintActivity
      {
        get
        {
            return Print_Activity;
        }
        set
        {
            Print_Activity = value;
        }
      }

      private string _Print_Credits;
      [Newtonsoft.Json.JsonIgnore]
      public string Print_Credits
      {
        get
        {
          return _Print_Credits;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Print_Credits", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Print_Credits.Length cannot be greater than 25.");
              _Print_Credits = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string PrintCredits
      {
        get
        {
            return Print_Credits;
        }
        set
        {
            Print_Credits = value;
        }
      }

      private bool? _Print_References;
      [Newtonsoft.Json.JsonIgnore]
      public bool? Print_References
      {
        get
        {
          return _Print_References;
        }
        set
        {
          
              _Print_References = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public bool? PrintReferences
      {
        get
        {
            return Print_References;
        }
        set
        {
            Print_References = value;
        }
      }

      private bool? _Print_Batch_Numbers;
      [Newtonsoft.Json.JsonIgnore]
      public bool? Print_Batch_Numbers
      {
        get
        {
          return _Print_Batch_Numbers;
        }
        set
        {
          
              _Print_Batch_Numbers = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public bool? PrintBatchNumbers
      {
        get
        {
            return Print_Batch_Numbers;
        }
        set
        {
            Print_Batch_Numbers = value;
        }
      }

      private string _Justification;
      
      public string Justification
      {
        get
        {
          return _Justification;
        }
        set
        {
          
          if (value != null && value.Length > 25) throw new System.ArgumentOutOfRangeException("Justification", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Justification.Length cannot be greater than 25.");
              _Justification = value;
          _Modified = System.DateTime.UtcNow;
        }
      }


      private string _Footer_Text;
      [Newtonsoft.Json.JsonIgnore]
      public string Footer_Text
      {
        get
        {
          return _Footer_Text;
        }
        set
        {
          
          if (value != null && value.Length > 109) throw new System.ArgumentOutOfRangeException("Footer_Text", "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.Footer_Text.Length cannot be greater than 109.");
              _Footer_Text = value;
          _Modified = System.DateTime.UtcNow;
        }
      }

      public string FooterText
      {
        get
        {
            return Footer_Text;
        }
        set
        {
            Footer_Text = value;
        }
      }


        #region Select Actions
    
        /// <summary>
        ///   Selects a single instance of GLM_MASTER__LEDGER_SETTINGS_VIEW.
        /// </summary>
        /// <param name="transaction">The transaction within which to find the GLM_MASTER__LEDGER_SETTINGS_VIEW.</param>
        /// <returns>Returns a single instance of GLM_MASTER__LEDGER_SETTINGS_VIEW or null if no items were found.</returns>
        public static GLM_MASTER__LEDGER_SETTINGS_VIEW SelectHeader(Transaction transaction)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);
    
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦S]"))
                {
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            var result = new GLM_MASTER__LEDGER_SETTINGS_VIEW();
                            Read(reader, result);
                            return result;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///   Selects a collection of GLM_MASTER__LEDGER_SETTINGS_VIEW objects.
        /// </summary>
        /// <param name="transaction">The transaction within which to find the GLM_MASTER__LEDGER_SETTINGS_VIEW collection.</param>
        /// <returns>Returns a collection of GLM_MASTER__LEDGER_SETTINGS_VIEW collection.</returns>
        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦S]"))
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
        ///   Selects a collection of GLM_MASTER__LEDGER_SETTINGS_VIEW objects.
        /// </summary>
        /// <param name="transaction">The transaction within which to find the GLM_MASTER__LEDGER_SETTINGS_VIEW collection.</param>
        /// <returns>Returns a collection of GLM_MASTER__LEDGER_SETTINGS_VIEW collection.</returns>
        public static List<GLM_MASTER__LEDGER_SETTINGS_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<GLM_MASTER__LEDGER_SETTINGS_VIEW>();
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);
    
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦S]"))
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
        ///   Selects a single instance of GLM_MASTER__LEDGER_SETTINGS_VIEW according to the specified
        ///   search parameters.
        /// </summary>
        /// <param name="transaction">The transaction within which to perform the search.</param>
        /// <param name="id">
        ///   The value of GLM_MASTER__LEDGER_SETTINGS_VIEW._Id for which to search.
        /// </param>
        /// <returns>Returns a single instance of GLM_MASTER__LEDGER_SETTINGS_VIEW or null if no match is found.</returns>
        public static GLM_MASTER__LEDGER_SETTINGS_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id)
        {
            using (Command command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
    
                using (Reader reader = command.ExecuteStoredProcedure("[dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦B¦_Id]"))
                {
                    if (reader.HasRows)
                    {
                        if (reader.Read())
                        {
                            var result = new GLM_MASTER__LEDGER_SETTINGS_VIEW();
                            Read(reader, result);
                            return result;
                        }
                    }
                }
            }
            return null;
        }
    

        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new PrimaryKeyContainer();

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
                bool needTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (needTotalRowCount)
                {
                    selectTotalRowCount = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms};";
                }

                string sql = $@"{dateNow}
{selectTotalRowCount}
DECLARE @_Ids [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦B¦_Ids] @_Ids;";

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (needTotalRowCount)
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

        public static List<GLM_MASTER__LEDGER_SETTINGS_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<GLM_MASTER__LEDGER_SETTINGS_VIEW>();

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
                bool needTotalRowCount = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;
                whereTerms.BindParameters(command);

                string dateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    dateNow = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                string selectTotalRowCount = string.Empty;
                if (needTotalRowCount)
                {
                    selectTotalRowCount = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms};";
                }

                string sql = $@"{dateNow}
{selectTotalRowCount}
DECLARE @_Ids [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms} {orderBy};
EXEC [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW¦B¦_Ids] @_Ids;";

                sql = transaction.Connection.Database.AdjustCollation(sql);

                using (var reader = command.ExecuteQuery(sql))
                {
                    if (needTotalRowCount)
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

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null)
            {
                orderBy = new OrderByTerms();
                orderBy.Add(Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns._Id, OrderByDirection.Ascending);
            }
            var list = SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy);
            return new EnhancedList(list) { TotalRowCount = orderBy.TotalRowCount };
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            var regEx = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            var whereList = System.Linq.Enumerable.ToList(
                System.Linq.Enumerable.Select(
                    System.Linq.Enumerable.Where(
                        System.Linq.Enumerable.Cast<System.Text.RegularExpressions.Match>(regEx.Matches(criteria)), m => m.Groups["match"].Success), m => m.Groups["match"].Value));

            var innerWhereTerms1 = new WhereTerms(DyadicOperator.Or);

            foreach (var col in searchColumns)
            {
                var innerWhereTerms2 = new WhereTerms(DyadicOperator.And);
                foreach (var x in System.Linq.Enumerable.Where(whereList, x => !string.IsNullOrEmpty(x)))
                {
                    innerWhereTerms2.Add(col, ComparisonOperator.Contains, x);
                }
                innerWhereTerms1.Add(innerWhereTerms2);
            }

            var whereTerms2 = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0)
            {
                whereTerms2.Add(whereTerms);
            }
            if (searchColumns.Count > 0 && System.Linq.Enumerable.Any(whereList, x => !string.IsNullOrEmpty(x)))
            {
                whereTerms2.Add(innerWhereTerms1);
            }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, whereTerms2, orderBy);
        }

        #endregion

        #region Aggregate Methods
            
        /// <summary>
        /// Performs count of records. This count is performed entirely on the DBMS and hence will avoid the cost of selecting the records and retirning them to Mobile.
        /// </summary> 
        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string sql = $"SELECT COUNT_BIG(*) FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms};";
                if (whereTerms.NeedsDateNow()) sql = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (long)command.ExecuteScalar(sql);
            }
        }
            
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) whereTerms = new WhereTerms();

                whereTerms.BindParameters(command);

                string sql = $"IF (EXISTS(SELECT * FROM [dbo].[GLM_MASTER__LEDGER_SETTINGS_VIEW] {whereTerms})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);";
                if (whereTerms.NeedsDateNow()) sql = $"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                sql = transaction.Connection.Database.AdjustCollation(sql);

                return (bool)command.ExecuteScalar(sql);
            }
        }

        #endregion

        public string[] SQLColumnNamesList
        {
            get
            {
                return SQLColumnNames;
            }
        }

        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName)
        {
            if (mobilePropertyName == "CLTranOption")
                return "CL_Tran_Option";
            if (mobilePropertyName == "YTDTranOption")
                return "YTD_Tran_Option";
            if (mobilePropertyName == "SpacingBetweenAccounts")
                return "Spacing_Between_Accounts";
            if (mobilePropertyName == "ReportOrder")
                return "Report_Order";
            if (mobilePropertyName == "PageBreakControl")
                return "Page_Break_Control";
            if (mobilePropertyName == "RestartPageNumbering")
                return "Restart_Page_Numbering";
            if (mobilePropertyName == "PrintPrefixDescription")
                return "Print_Prefix_Description";
            if (mobilePropertyName == "OverlineControl")
                return "Overline_Control";
            if (mobilePropertyName == "ActivitySummarization")
                return "Activity_Summarization";
            if (mobilePropertyName == "PrintActivity")
                return "Print_Activity";
            if (mobilePropertyName == "PrintCredits")
                return "Print_Credits";
            if (mobilePropertyName == "PrintReferences")
                return "Print_References";
            if (mobilePropertyName == "PrintBatchNumbers")
                return "Print_Batch_Numbers";
            if (mobilePropertyName == "FooterText")
                return "Footer_Text";
            return mobilePropertyName;
        }

        public static bool IsPropertyIndexedInSQL(string mobilePropertyName)
        {
           return false;
        }

        private static readonly string[] metaDataTaskPermissions = new string[]
        {
            "Sage.ALLAREL.dbo.GLM_MASTER__LEDGER_SETTINGS_VIEW¦UnitTest",
            "MP > Mobile Projects",
        };

        public enum IndexedSQLColumns : int
        {
          _Id,
        }

        public enum SQLColumns : int
        {
          _Id, 
          _RowVersion, 
          CL_Tran_Option,
          YTD_Tran_Option,
          Spacing_Between_Accounts,
          Report_Order,
          Page_Break_Control,
          Restart_Page_Numbering,
          Print_Prefix_Description,
          Overline_Control,
          Orientation,
          Activity_Summarization,
          Print_Activity,
          Print_Credits,
          Print_References,
          Print_Batch_Numbers,
          Justification,
          Footer_Text,
        }

        public static string[] SQLColumnNames { get; } = new string[]
        {
          "_Id", 
          "_RowVersion", 
          "CL_Tran_Option",
          "YTD_Tran_Option",
          "Spacing_Between_Accounts",
          "Report_Order",
          "Page_Break_Control",
          "Restart_Page_Numbering",
          "Print_Prefix_Description",
          "Overline_Control",
          "Orientation",
          "Activity_Summarization",
          "Print_Activity",
          "Print_Credits",
          "Print_References",
          "Print_Batch_Numbers",
          "Justification",
          "Footer_Text",
        };
    
        public static void Read(Reader reader, GLM_MASTER__LEDGER_SETTINGS_VIEW item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if (!reader.IsDBNull(columnIndex))
                item.CL_Tran_Option = reader.GetString(columnIndex);
            else
                item.CL_Tran_Option = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.YTD_Tran_Option = reader.GetString(columnIndex);
            else
                item.YTD_Tran_Option = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Spacing_Between_Accounts = reader.GetString(columnIndex);
            else
                item.Spacing_Between_Accounts = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Report_Order = reader.GetString(columnIndex);
            else
                item.Report_Order = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Page_Break_Control = reader.GetString(columnIndex);
            else
                item.Page_Break_Control = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Restart_Page_Numbering = reader.GetBoolean(columnIndex);
            else
                item.Restart_Page_Numbering = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Print_Prefix_Description = reader.GetBoolean(columnIndex);
            else
                item.Print_Prefix_Description = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Overline_Control = reader.GetBoolean(columnIndex);
            else
                item.Overline_Control = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Orientation = reader.GetString(columnIndex);
            else
                item.Orientation = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Activity_Summarization = reader.GetString(columnIndex);
            else
                item.Activity_Summarization = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Print_Activity = reader.GetString(columnIndex);
            else
                item.Print_Activity = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Print_Credits = reader.GetString(columnIndex);
            else
                item.Print_Credits = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Print_References = reader.GetBoolean(columnIndex);
            else
                item.Print_References = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Print_Batch_Numbers = reader.GetBoolean(columnIndex);
            else
                item.Print_Batch_Numbers = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Justification = reader.GetString(columnIndex);
            else
                item.Justification = null;
            columnIndex++; // next column
            if (!reader.IsDBNull(columnIndex))
                item.Footer_Text = reader.GetString(columnIndex);
            else
                item.Footer_Text = null;
            columnIndex++; // next column

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, GLM_MASTER__LEDGER_SETTINGS_VIEW item)
        {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }
    
        /// <summary>
        ///   Reads a list of GLM_MASTER__LEDGER_SETTINGS_VIEW instances from the supplied Reader.
        /// </summary>
        /// <param name="reader">The reader from which GLM_MASTER__LEDGER_SETTINGS_VIEW instances are read.</param>
        /// <param name="result">The container to which GLM_MASTER__LEDGER_SETTINGS_VIEW instances are added.</param>
        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new GLM_MASTER__LEDGER_SETTINGS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        /// <summary>
        ///   Reads a list of GLM_MASTER__LEDGER_SETTINGS_VIEW instances from the supplied Reader.
        /// </summary>
        /// <param name="reader">The reader from which GLM_MASTER__LEDGER_SETTINGS_VIEW instances are read.</param>
        /// <param name="orderedResult">The list to which GLM_MASTER__LEDGER_SETTINGS_VIEW instances are added.</param>
        public static void Read(Reader reader, List<GLM_MASTER__LEDGER_SETTINGS_VIEW> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new GLM_MASTER__LEDGER_SETTINGS_VIEW();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            /// <summary>
            ///   Creates and initializes an instance of GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey
            /// </summary>
            public PrimaryKey(GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey other) : base(other)
            {
            }

            /// <summary>
            ///   Creates and initializes an instance of GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey
            /// </summary>
            public PrimaryKey(GLM_MASTER__LEDGER_SETTINGS_VIEW item) : base(item)
            {
            }

            /// <summary>
            ///   Creates and initializes an instance of GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey
            /// </summary>
            public PrimaryKey(System.Guid id) : base(id)
            {
            }

            public static implicit operator GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey(System.Guid id)
            {
                return new GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey(id);
            }

            public static implicit operator System.Guid(GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey key)
            {
                return key.Id;
            }

            public static implicit operator GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return new GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey(item._Id);
            }
        }

        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, GLM_MASTER__LEDGER_SETTINGS_VIEW>
        {
            private bool _dirty;
            private List<GLM_MASTER__LEDGER_SETTINGS_VIEW> _deleted = new List<GLM_MASTER__LEDGER_SETTINGS_VIEW>();

            public PrimaryKeyContainer()
            {
            }

            public List<GLM_MASTER__LEDGER_SETTINGS_VIEW> ToList()
            {
                return Values.ToList();
            }

            public int? TotalCount { get; set; }

            public new void Clear()
            {
                _deleted.AddRange(Values);
                _dirty = true;
                base.Clear();
            }

            public bool _Dirty
            {
                get
                {
                    foreach (var item in Values)
                    {
                        if (item._Dirty) return true;
                    }
                    return _dirty;
                }
                set
                {
                    _dirty = value;
                }
            }

            public void Add(PrimaryKey key, GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                base.Add(new GLM_MASTER__LEDGER_SETTINGS_VIEW.PrimaryKey(item), item);
                _dirty = true;
            }

            public bool Remove(PrimaryKey key)
            {
                if (!ContainsKey(key)) return false;
                _deleted.Add(this[key]);
                _dirty = true;
                return base.Remove(key);
            }

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in Values)
                {
                    transaction.EnrollRecord(item);
                }
            }
        }
        
        public class ColumnInformation
        {
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase = false)
            {
                return GetFromEnum((GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns)System.Enum.Parse(typeof(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns), columnName, ignoreCase));
            }

            public static Sage.SQL.Column GetFromEnum(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns column)
            {
                switch (column)
                {
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns._Id: return _Id;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns._RowVersion: return _RowVersion;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.CL_Tran_Option: return CL_Tran_Option;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.YTD_Tran_Option: return YTD_Tran_Option;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Spacing_Between_Accounts: return Spacing_Between_Accounts;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Report_Order: return Report_Order;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Page_Break_Control: return Page_Break_Control;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Restart_Page_Numbering: return Restart_Page_Numbering;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Print_Prefix_Description: return Print_Prefix_Description;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Overline_Control: return Overline_Control;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Orientation: return Orientation;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Activity_Summarization: return Activity_Summarization;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Print_Activity: return Print_Activity;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Print_Credits: return Print_Credits;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Print_References: return Print_References;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Print_Batch_Numbers: return Print_Batch_Numbers;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Justification: return Justification;
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns.Footer_Text: return Footer_Text;
                    default: throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }

            public static Sage.SQL.Column GetFromIndexedEnum(GLM_MASTER__LEDGER_SETTINGS_VIEW.IndexedSQLColumns column)
            {
                switch (column)
                {
                    case GLM_MASTER__LEDGER_SETTINGS_VIEW.IndexedSQLColumns._Id: return _Id;
                    default: throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
          public static readonly Column CL_Tran_Option = new Column("CL_Tran_Option", Datatype.NVarchar, true, 0, 25);
          public static readonly Column YTD_Tran_Option = new Column("YTD_Tran_Option", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Spacing_Between_Accounts = new Column("Spacing_Between_Accounts", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Report_Order = new Column("Report_Order", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Page_Break_Control = new Column("Page_Break_Control", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Restart_Page_Numbering = new Column("Restart_Page_Numbering", Datatype.Bit, true);
          public static readonly Column Print_Prefix_Description = new Column("Print_Prefix_Description", Datatype.Bit, true);
          public static readonly Column Overline_Control = new Column("Overline_Control", Datatype.Bit, true);
          public static readonly Column Orientation = new Column("Orientation", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Activity_Summarization = new Column("Activity_Summarization", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Print_Activity = new Column("Print_Activity", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Print_Credits = new Column("Print_Credits", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Print_References = new Column("Print_References", Datatype.Bit, true);
          public static readonly Column Print_Batch_Numbers = new Column("Print_Batch_Numbers", Datatype.Bit, true);
          public static readonly Column Justification = new Column("Justification", Datatype.NVarchar, true, 0, 25);
          public static readonly Column Footer_Text = new Column("Footer_Text", Datatype.NVarchar, true, 0, 109);
        }
        
        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values) :
                base(((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
            
            public WhereTerm(string column, ComparisonOperator op, params object[] values) :
                base(((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column)).ToString(), op, CastColumn((IndexedSQLColumns)System.Enum.Parse(typeof(IndexedSQLColumns), column), values))
            {
            }
        
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) :
                base(column.ToString(), op, CastColumn(column, values))
            {
            }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values) :
                base(column, op, values)
            {
            }
        }
        
        public class WhereTerms : List<WhereTerm>
        {
            DyadicOperator dyadic = DyadicOperator.And;
            
            List<WhereTerms> innerTerms = new List<WhereTerms>();
        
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
                Add(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName)), (ComparisonOperator)op, false, values);
            }
        
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName)), op, false, values);
            }
        
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName)), (ComparisonOperator)op, caseSensitive, values);
            }
        
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add(((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName)), op, caseSensitive, values);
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
                var term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                Add(term);
            }
        
            public void Add(WhereTerms inner)
            {
                innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns)
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(or);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (string column in columns)
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(or);
            }
        
            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                WhereTerms or = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    or.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                Add(or);
            }
        
            public override string ToString()
            {
                return (this.Count > 0 || innerTerms.Count > 0) ? $"WHERE (({CreateClause()}))" : string.Empty;
            }

            public string CreateClause()
            {
                var list = new List<string>();
                foreach (var item in this)
                {
                    list.Add(item.ToString());
                }
                foreach (var innerItem in innerTerms)
                {
                    list.Add(innerItem.CreateClause());
                }
                return $"(({string.Join($") {dyadic} (", list)}))";
            }
            
            public void BindParameters(Sage.SQL.Command command)
            {
                foreach (var whereTerm in this)
                {
                    whereTerm.BindParameters(command);
                }
                foreach (var item in innerTerms)
                {
                    item.BindParameters(command);
                }
            }
            
            public bool NeedsDateNow()
            {
                foreach (var item in this)
                {
                    if (item.NeedsDateNowDeclaration())
                    {
                        return true;
                    }
                }
                foreach (var item in innerTerms)
                {
                    if (item.NeedsDateNow())
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        public class OrderByTerm : Sage.SQL.OrderByTerm
        {
            public OrderByTerm(string columnName, string direction) : base(System.Enum.Parse(typeof(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
            {
            }
            
            public OrderByTerm(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns column, string direction) : base(column.ToString(), direction)
            {
            }
        
            public OrderByTerm(string columnName, OrderByDirection direction) : base(System.Enum.Parse(typeof(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns), columnName).ToString(), direction)
            {
            }
        
            public OrderByTerm(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction)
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

            public void Add(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }
            
            public void Add(GLM_MASTER__LEDGER_SETTINGS_VIEW.SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }
        
            public override string ToString()
            {
                if (Count == 0) return string.Empty;
                var result = $"ORDER BY {string.Join(", ", this)}";
                if (Skip != 0 || Take != int.MaxValue)
                {
                    result += $" OFFSET {Skip} ROWS FETCH NEXT {Take} ROWS ONLY";
                }
                return result;
            }
        }

        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<GLM_MASTER__LEDGER_SETTINGS_VIEW> list = new List<GLM_MASTER__LEDGER_SETTINGS_VIEW>();
            public long TotalRowCount { get; set; }

            public EnhancedList()
            {
            }

            public EnhancedList(int capacity)
            {
                list.Capacity = capacity;
            }

            public EnhancedList(List<GLM_MASTER__LEDGER_SETTINGS_VIEW> other)
            {
                list = other;
            }

            public void Add(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                list.Add(item);
            }

            public void AddRange(IEnumerable<GLM_MASTER__LEDGER_SETTINGS_VIEW> items)
            {
                list.AddRange(items);
            }

            public int BinarySearch(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return list.BinarySearch(item);
            }

            public int BinarySearch(GLM_MASTER__LEDGER_SETTINGS_VIEW item, IComparer<GLM_MASTER__LEDGER_SETTINGS_VIEW> comparer)
            {
                return list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, GLM_MASTER__LEDGER_SETTINGS_VIEW item, IComparer<GLM_MASTER__LEDGER_SETTINGS_VIEW> comparer)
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

            public bool Contains(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return list.Contains(item);
            }

            public void CopyTo(GLM_MASTER__LEDGER_SETTINGS_VIEW[] array)
            {
                list.CopyTo(array);
            }

            public void CopyTo(GLM_MASTER__LEDGER_SETTINGS_VIEW[] array, int arrayIndex)
            {
                list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, GLM_MASTER__LEDGER_SETTINGS_VIEW[] array, int arrayIndex, int count)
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

            public bool Exists(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.Exists(match);
            }

            public GLM_MASTER__LEDGER_SETTINGS_VIEW Find(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.Find(match);
            }

            public List<GLM_MASTER__LEDGER_SETTINGS_VIEW> FindAll(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindAll(match);
            }

            public int FindIndex(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindIndex(startIndex, count, match);
            }

            public GLM_MASTER__LEDGER_SETTINGS_VIEW FindLast(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindLast(match);
            }

            public int FindLastIndex(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<GLM_MASTER__LEDGER_SETTINGS_VIEW> action)
            {
                list.ForEach(action);
            }

            public List<GLM_MASTER__LEDGER_SETTINGS_VIEW>.Enumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }

            public List<GLM_MASTER__LEDGER_SETTINGS_VIEW> GetRange(int index, int count)
            {
                return list.GetRange(index, count);
            }

            public int IndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return list.IndexOf(item);
            }

            public int IndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item, int index)
            {
                return list.IndexOf(item, index);
            }

            public int IndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item, int index, int count)
            {
                return list.IndexOf(item, index, count);
            }

            public void Insert(int index, GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<GLM_MASTER__LEDGER_SETTINGS_VIEW> collection)
            {
                list.InsertRange(index, collection);
            }

            public int LastIndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return list.LastIndexOf(item);
            }

            public int LastIndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item, int index)
            {
                return list.LastIndexOf(item, index);
            }

            public int LastIndexOf(GLM_MASTER__LEDGER_SETTINGS_VIEW item, int index, int count)
            {
                return list.LastIndexOf(item, index, count);
            }

            public bool Remove(GLM_MASTER__LEDGER_SETTINGS_VIEW item)
            {
                return list.Remove(item);
            }

            public int RemoveAll(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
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

            public void Sort(Comparison<GLM_MASTER__LEDGER_SETTINGS_VIEW> comparison)
            {
                list.Sort(comparison);
            }

            public void Sort(IComparer<GLM_MASTER__LEDGER_SETTINGS_VIEW> comparer)
            {
                list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<GLM_MASTER__LEDGER_SETTINGS_VIEW> comparer)
            {
                list.Sort(index, count, comparer);
            }

            public GLM_MASTER__LEDGER_SETTINGS_VIEW[] ToArray()
            {
                return list.ToArray();
            }

            public void TrimExcess()
            {
                list.TrimExcess();
            }

            public bool TrueForAll(Predicate<GLM_MASTER__LEDGER_SETTINGS_VIEW> match)
            {
                return list.TrueForAll(match);
            }

            public static implicit operator List<GLM_MASTER__LEDGER_SETTINGS_VIEW>(EnhancedList eList)
            {
                return eList.list;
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
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var newValues = new List<object>(values.Length);
        
            foreach (var value in values)
            {
                newValues.Add(value);
            }
            return newValues.ToArray();
        }
        
        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var newValues = new List<object>(values.Length);
            foreach (var value in values)
            {
                switch(column)
                {
                    case SQLColumns._Id: newValues.Add(Guid.Parse(value.ToString())); break;
                    case SQLColumns.CL_Tran_Option: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.YTD_Tran_Option: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Spacing_Between_Accounts: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Report_Order: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Page_Break_Control: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Restart_Page_Numbering: newValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Print_Prefix_Description: newValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Overline_Control: newValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Orientation: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Activity_Summarization: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Print_Activity: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Print_Credits: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Print_References: newValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Print_Batch_Numbers: newValues.Add(Convert.ToBoolean(value)); break;
                    case SQLColumns.Justification: newValues.Add(Convert.ToString(value)); break;
                    case SQLColumns.Footer_Text: newValues.Add(Convert.ToString(value)); break;
                    default: newValues.Add(value); break;
                }
            }
            return newValues.ToArray();
        }
    }
}

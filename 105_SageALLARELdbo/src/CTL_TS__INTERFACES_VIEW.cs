namespace Sage.ALLAREL.dbo {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Security.Authentication;
    using System.Text.RegularExpressions;
    using System.CodeDom.Compiler;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using Sage.ExtensionMethods;
    using Sage.Threading.Tasks;
    using Sage.SQL;
    
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class CTL_TS__INTERFACES_VIEW : GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon {
        
        public static string[] SQLColumnNames { get; } = new string[] {
                "_Id",
                "_RowVersion",
                "source_application",
                "destination_application",
                "create_entries",
                "update_control",
                "control_totals",
                "Row_ID",
                "Row_Version"};
        
        private static readonly string[] metaDataTaskPermissions = new string[] {
                "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW¦UnitTest",
                "MP > Mobile Projects"};
        
        private string _source_application;
        
        private string _destination_application;
        
        private System.Nullable<bool> _create_entries;
        
        private string _update_control;
        
        private System.Nullable<bool> _control_totals;
        
        private string _Row_ID;
        
        private string _Row_Version;
        
        [JsonIgnore()]
        public string source_application {
            get {
                return this._source_application;
            }
            set {
                if (((value != null) 
                            && (value.Length > 8))) {
                    throw new ArgumentOutOfRangeException("source_application", "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW.source_application.Length cannot be gre" +
                            "ater than 8.");
                }
                this._source_application = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string sourceapplication {
            get {
                return this.source_application;
            }
            set {
                this.source_application = value;
            }
        }
        
        [JsonIgnore()]
        public string destination_application {
            get {
                return this._destination_application;
            }
            set {
                if (((value != null) 
                            && (value.Length > 8))) {
                    throw new ArgumentOutOfRangeException("destination_application", "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW.destination_application.Length cannot be g" +
                            "reater than 8.");
                }
                this._destination_application = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string destinationapplication {
            get {
                return this.destination_application;
            }
            set {
                this.destination_application = value;
            }
        }
        
        [JsonIgnore()]
        public System.Nullable<bool> create_entries {
            get {
                return this._create_entries;
            }
            set {
                this._create_entries = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> createentries {
            get {
                return this.create_entries;
            }
            set {
                this.create_entries = value;
            }
        }
        
        [JsonIgnore()]
        public string update_control {
            get {
                return this._update_control;
            }
            set {
                if (((value != null) 
                            && (value.Length > 20))) {
                    throw new ArgumentOutOfRangeException("update_control", "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW.update_control.Length cannot be greater " +
                            "than 20.");
                }
                this._update_control = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string updatecontrol {
            get {
                return this.update_control;
            }
            set {
                this.update_control = value;
            }
        }
        
        [JsonIgnore()]
        public System.Nullable<bool> control_totals {
            get {
                return this._control_totals;
            }
            set {
                this._control_totals = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public System.Nullable<bool> controltotals {
            get {
                return this.control_totals;
            }
            set {
                this.control_totals = value;
            }
        }
        
        public string Row_ID {
            get {
                return this._Row_ID;
            }
            set {
                if (((value != null) 
                            && (value.Length > 41))) {
                    throw new ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW.Row_ID.Length cannot be greater than 41.");
                }
                this._Row_ID = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Row_Version {
            get {
                return this._Row_Version;
            }
            set {
                if (((value != null) 
                            && (value.Length > 25))) {
                    throw new ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.CTL_TS__INTERFACES_VIEW.Row_Version.Length cannot be greater than 25.");
                }
                this._Row_Version = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }

        public CTL_TS__INTERFACES_VIEW() {
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦S]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦S]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW SelectOne_By_Id(Transaction transaction, System.Guid id) {
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("_Id", id);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦_Id]")) {
                    if(reader.HasRows && reader.Read()) {
                        CTL_TS__INTERFACES_VIEW result = new CTL_TS__INTERFACES_VIEW();
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_By_source_application(Transaction transaction, string source_application, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("source_application", source_application);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦source_application]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_By_destination_application(Transaction transaction, string destination_application, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("destination_application", destination_application);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦destination_application]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_By_create_entries(Transaction transaction, System.Nullable<bool> create_entries, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("create_entries", create_entries);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦create_entries]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_By_update_control(Transaction transaction, string update_control, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("update_control", update_control);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦update_control]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_By_control_totals(Transaction transaction, System.Nullable<bool> control_totals, int skip = 0, int take = int.MaxValue) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("control_totals", control_totals);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦control_totals]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW SelectOne_By_Row_ID(Transaction transaction, string Row_ID) {
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("Row_ID", Row_ID);
                select.SetParameter("_Skip", 0);
                select.SetParameter("_Take", 1);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦Row_ID]")) {
                    if(reader.HasRows && reader.Read()) {
                        CTL_TS__INTERFACES_VIEW result = new CTL_TS__INTERFACES_VIEW();
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        return result;
                    }
                }
            }
            return null;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_By_source_application(Transaction transaction, string source_application, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("source_application", source_application);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦source_application]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_By_destination_application(Transaction transaction, string destination_application, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("destination_application", destination_application);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦destination_application]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_By_create_entries(Transaction transaction, System.Nullable<bool> create_entries, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("create_entries", create_entries);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦create_entries]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_By_update_control(Transaction transaction, string update_control, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("update_control", update_control);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦update_control]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_By_control_totals(Transaction transaction, System.Nullable<bool> control_totals, int skip = 0, int take = int.MaxValue) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                select.SetParameter("control_totals", control_totals);
                select.SetParameter("_Skip", skip);
                select.SetParameter("_Take", take);
                using(Reader reader = select.ExecuteStoredProcedure("[dbo].[CTL_TS__INTERFACES_VIEW¦B¦control_totals]")) {
                    if(reader.HasRows) {
                        CTL_TS__INTERFACES_VIEW.Read(reader, result);
                    }
                }
            }
            return result;
        }

        public static CTL_TS__INTERFACES_VIEW.PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using(Command select = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool isSkipTake = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(select);
                string declareDateNow = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string totalRowCountSelect = string.Empty;
                if(isSkipTake) {
                    totalRowCountSelect = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0};", whereTerms);
                }
                string queryOnIds = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CTL_TS__INTERFACES_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id" +
                        "] FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0} {1};\r\nEXEC [dbo].[CTL_TS__INTERFACES_VIEW¦B¦_" +
                        "Ids] @_Ids;", whereTerms, orderBy, declareDateNow, totalRowCountSelect);
                queryOnIds = transaction.Connection.Database.AdjustCollation(queryOnIds);
                using(Reader reader = select.ExecuteQuery(queryOnIds)) {
                    if(isSkipTake) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        }
                    }
                    else {
                        if(reader.HasRows) {
                            CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> result = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            using(Command select = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                if(orderBy == null) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool isSkipTake = (orderBy.Skip != 0) || (orderBy.Take != int.MaxValue);
                whereTerms.BindParameters(select);
                string declareDateNow = string.Empty;
                if(whereTerms.NeedsDateNow()) {
                    declareDateNow = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string totalRowCountSelect = string.Empty;
                if(isSkipTake) {
                    totalRowCountSelect = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0};", whereTerms);
                }
                string queryOnIds = string.Format("{2}\r\n{3}\r\nDECLARE @_Ids [dbo].[CTL_TS__INTERFACES_VIEW.Ids¦T];\r\nINSERT INTO @_Ids([Id]) SELECT [_Id" +
                        "] FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0} {1};\r\nEXEC [dbo].[CTL_TS__INTERFACES_VIEW¦B¦_" +
                        "Ids] @_Ids;", whereTerms, orderBy, declareDateNow, totalRowCountSelect);
                queryOnIds = transaction.Connection.Database.AdjustCollation(queryOnIds);
                using(Reader reader = select.ExecuteQuery(queryOnIds)) {
                    if(isSkipTake) {
                        if(reader.HasRows && reader.Read()) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if(reader.NextResult() && reader.HasRows) {
                            CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        }
                    }
                    else {
                        if(reader.HasRows) {
                            CTL_TS__INTERFACES_VIEW.Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            if(orderBy == null) {
                orderBy = new OrderByTerms();
                orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending);
            }
            return new EnhancedList(CTL_TS__INTERFACES_VIEW.SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) {
                        TotalRowCount = orderBy.TotalRowCount};
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria) {
            Regex returnUrlArgumentRegex = new Regex("(?<match>[^\\s\"]+)|\"(?<match>[^\"]*)\"");
            List<string> results = returnUrlArgumentRegex.Matches(criteria).Cast<Match>().Where(m => m.Groups["match"].Success).Select(m => m.Groups["match"].Value).ToList();
            WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
            foreach(IndexedSQLColumns column in searchColumns) {
                WhereTerms andTerms = new WhereTerms(DyadicOperator.And);
                foreach(string result in results.Where(x => !string.IsNullOrEmpty(x))) {
                    andTerms.Add(column, ComparisonOperator.Contains, result);
                }
                searchTerms.Add(andTerms);
            }
            WhereTerms lastTerms = new WhereTerms(DyadicOperator.And);
            if((whereTerms != null) 
                        && (whereTerms.ToString().Length > 0)) {
                lastTerms.Add(whereTerms);
            }
            if((searchColumns.Count > 0) 
                        && results.Any(x => !string.IsNullOrEmpty(x))) {
                lastTerms.Add(searchTerms);
            }
            return CTL_TS__INTERFACES_VIEW.SelectEnhancedList_WithCriteriaOrderBy(transaction, lastTerms, orderBy);
        }

        public static System.Guid Get_Id(Transaction transaction, string rowId) {
            using(Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Row_ID", rowId);
                return ((System.Guid)(cmd.ExecuteScalar("SELECT [_Id] FROM [dbo].[CTL_TS__INTERFACES_VIEW] WHERE [Row_ID] = @Row_ID;")));
            }
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using(Command cmd = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string sql = string.Format("SELECT COUNT_BIG(*) FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0};", whereTerms);
                if(whereTerms.NeedsDateNow()) {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return ((long)(cmd.ExecuteScalar(sql)));
            }
        }

        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms) {
            using(Command cmd = transaction.CreateCommand()) {
                if(whereTerms == null) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string sql = string.Format("IF (EXISTS(SELECT * FROM [dbo].[CTL_TS__INTERFACES_VIEW] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0" +
                        " as bit);", whereTerms);
                if(whereTerms.NeedsDateNow()) {
                    sql = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + sql;
                }
                sql = transaction.Connection.Database.AdjustCollation(sql);
                return ((bool)(cmd.ExecuteScalar(sql)));
            }
        }
        
        public string[] SQLColumnNamesList {
            get {
                return SQLColumnNames;
            }
        }
        
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
            if ((mobilePropertyName == "sourceapplication")) {
                return "source_application";
            }
            if ((mobilePropertyName == "destinationapplication")) {
                return "destination_application";
            }
            if ((mobilePropertyName == "createentries")) {
                return "create_entries";
            }
            if ((mobilePropertyName == "updatecontrol")) {
                return "update_control";
            }
            if ((mobilePropertyName == "controltotals")) {
                return "control_totals";
            }
            return mobilePropertyName;
        }
        
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
            string SQLColumnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            if ((SQLColumnName == "Row_ID")) {
                return true;
            }
            if ((SQLColumnName == "source_application")) {
                return true;
            }
            if ((SQLColumnName == "destination_application")) {
                return true;
            }
            if ((SQLColumnName == "create_entries")) {
                return true;
            }
            if ((SQLColumnName == "update_control")) {
                return true;
            }
            if ((SQLColumnName == "control_totals")) {
                return true;
            }
            return false;
        }

        public static void Read(Reader reader, CTL_TS__INTERFACES_VIEW item, ref int columnIndex) {
            #region DatabaseRead
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if(!reader.IsDBNull(columnIndex)) {
                item.source_application = reader.GetString(columnIndex);
            }
            else {
                item.source_application = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.destination_application = reader.GetString(columnIndex);
            }
            else {
                item.destination_application = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.create_entries = reader.GetBoolean(columnIndex);
            }
            else {
                item.create_entries = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.update_control = reader.GetString(columnIndex);
            }
            else {
                item.update_control = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.control_totals = reader.GetBoolean(columnIndex);
            }
            else {
                item.control_totals = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else {
                item.Row_ID = null;
            }
            columnIndex++;
            if(!reader.IsDBNull(columnIndex)) {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else {
                item.Row_Version = null;
            }
            columnIndex++;
            #endregion
            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, CTL_TS__INTERFACES_VIEW item) {
            int columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result) {
            while(reader.Read()) {
                int columnIndex = 0;
                CTL_TS__INTERFACES_VIEW item = new CTL_TS__INTERFACES_VIEW();
                #region DatabaseSet
                item.Database = reader.Command.Transaction.Connection.Database;
                #endregion
                CTL_TS__INTERFACES_VIEW.Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }

        public static void Read(Reader reader, System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> orderedResult) {
            while(reader.Read()) {
                int columnIndex = 0;
                CTL_TS__INTERFACES_VIEW item = new CTL_TS__INTERFACES_VIEW();
                #region DatabaseSet
                item.Database = reader.Command.Transaction.Connection.Database;
                #endregion
                CTL_TS__INTERFACES_VIEW.Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            System.Collections.Generic.List<object> result = new System.Collections.Generic.List<object>(values.Length);
            foreach(object value in values) {
                switch(column) {
                    case IndexedSQLColumns.source_application:
                    case IndexedSQLColumns.destination_application:
                    case IndexedSQLColumns.update_control:
                    case IndexedSQLColumns.Row_ID:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case IndexedSQLColumns.create_entries:
                    case IndexedSQLColumns.control_totals:
                        result.Add(System.Convert.ToBoolean(value));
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
            foreach(object value in values) {
                switch(column) {
                    case SQLColumns._Id:
                        result.Add(System.Guid.Parse(value.ToString()));
                        break;
                    case SQLColumns.source_application:
                    case SQLColumns.destination_application:
                    case SQLColumns.update_control:
                    case SQLColumns.Row_ID:
                    case SQLColumns.Row_Version:
                        result.Add(System.Convert.ToString(value));
                        break;
                    case SQLColumns.create_entries:
                    case SQLColumns.control_totals:
                        result.Add(System.Convert.ToBoolean(value));
                        break;
                    default:
                        result.Add(value);
                        break;
                }
            }
            return result.ToArray();
        }

        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
            
            #region Constructors
            public PrimaryKey(CTL_TS__INTERFACES_VIEW.PrimaryKey other) : 
                    base(other) {
            }
            
            public PrimaryKey(CTL_TS__INTERFACES_VIEW item) : 
                    base(item) {
            }
            
            public PrimaryKey(System.Guid id) : 
                    base(id) {
            }
            #endregion
            
            #region Cast Operators
            public static implicit operator CTL_TS__INTERFACES_VIEW.PrimaryKey(System.Guid id) {
                return new CTL_TS__INTERFACES_VIEW.PrimaryKey(id);
            }
            
            public static implicit operator System.Guid(CTL_TS__INTERFACES_VIEW.PrimaryKey key) {
                return key.Id;
            }
            
            public static implicit operator CTL_TS__INTERFACES_VIEW.PrimaryKey(CTL_TS__INTERFACES_VIEW item) {
                return new CTL_TS__INTERFACES_VIEW.PrimaryKey(item._Id);
            }
            #endregion
        }
        
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, CTL_TS__INTERFACES_VIEW> {
            
            #region Fields
            private bool _dirty;
            
            private System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> _deleted = new System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW>();
            #endregion
            
            #region Properties
            public System.Nullable<int> TotalCount { get; set; }
            
            public bool _Dirty {
                get {
                    foreach(CTL_TS__INTERFACES_VIEW item in this.Values) {
                        if(item._Dirty) {
                            return true;
                        }
                    }
                    return this._dirty;
                }
                set {
                    this._dirty = value;
                }
            }
            #endregion
            
            #region Constructors
            public PrimaryKeyContainer() {
            }
            #endregion
            
            #region Methods
            public void EnrollInTransaction(Transaction transaction) {
                foreach(CTL_TS__INTERFACES_VIEW item in this.Values) {
                    transaction.EnrollRecord(item);
                }
            }
            
            public System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> ToList() {
                return this.Values.ToList();
            }
            
            public void Add(PrimaryKey key, CTL_TS__INTERFACES_VIEW item) {
                base.Add(key, item);
                this._dirty = true;
            }
            
            public void Add(CTL_TS__INTERFACES_VIEW item) {
                base.Add(new CTL_TS__INTERFACES_VIEW.PrimaryKey(item), item);
                this._dirty = true;
            }
            
            public void Clear() {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }
            
            public bool Remove(PrimaryKey key) {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
            #endregion
        }
        
        [System.Diagnostics.DebuggerDisplay("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            
            #region Fields
            public readonly List<CTL_TS__INTERFACES_VIEW> list = new List<CTL_TS__INTERFACES_VIEW>();
            #endregion
            
            #region Properties
            public int Capacity {
                get {
                    return this.list.Capacity;
                }
                set {
                    this.list.Capacity = value;
                }
            }
            
            public int Count {
                get {
                    return this.list.Count;
                }
            }
            
            public long TotalRowCount { get; set; }
            #endregion
            
            #region Constructors
            public EnhancedList() {
            }
            
            public EnhancedList(int capacity) {
                this.list.Capacity = capacity;
            }
            
            public EnhancedList(System.Collections.Generic.List<CTL_TS__INTERFACES_VIEW> other) {
                this.list = other;
            }
            #endregion
            
            #region Methods
            public void Add(CTL_TS__INTERFACES_VIEW item) {
                this.list.Add(item);
            }
            
            public void AddRange(IEnumerable<CTL_TS__INTERFACES_VIEW> items) {
                this.list.AddRange(items);
            }
            
            public int BinarySearch(CTL_TS__INTERFACES_VIEW item) {
                return this.list.BinarySearch(item);
            }
            
            public int BinarySearch(CTL_TS__INTERFACES_VIEW item, IComparer<CTL_TS__INTERFACES_VIEW> comparer) {
                return this.list.BinarySearch(item, comparer);
            }
            
            public int BinarySearch(int index, int count, CTL_TS__INTERFACES_VIEW item, IComparer<CTL_TS__INTERFACES_VIEW> comparer) {
                return this.list.BinarySearch(index, count, item, comparer);
            }
            
            public void Clear() {
                this.list.Clear();
            }
            
            public bool Contains(CTL_TS__INTERFACES_VIEW item) {
                return this.list.Contains(item);
            }
            
            public void CopyTo(CTL_TS__INTERFACES_VIEW[] array) {
                this.list.CopyTo(array);
            }
            
            public void CopyTo(CTL_TS__INTERFACES_VIEW[] array, int arrayIndex) {
                this.list.CopyTo(array, arrayIndex);
            }
            
            public void CopyTo(int index, CTL_TS__INTERFACES_VIEW[] array, int arrayIndex, int count) {
                this.list.CopyTo(index, array, arrayIndex, count);
            }
            
            public Boolean Exists(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.Exists(match);
            }
            
            public CTL_TS__INTERFACES_VIEW Find(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.Find(match);
            }
            
            public List<CTL_TS__INTERFACES_VIEW> FindAll(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindAll(match);
            }
            
            public int FindIndex(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindIndex(match);
            }
            
            public int FindIndex(int startIndex, Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindIndex(startIndex, match);
            }
            
            public int FindIndex(int startIndex, int count, Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindIndex(startIndex, count, match);
            }
            
            public CTL_TS__INTERFACES_VIEW FindLast(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindLast(match);
            }
            
            public int FindLastIndex(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindLastIndex(match);
            }
            
            public int FindLastIndex(int startIndex, Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindLastIndex(startIndex, match);
            }
            
            public int FindLastIndex(int startIndex, int count, Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.FindLastIndex(startIndex, count, match);
            }
            
            public void ForEach(Action<CTL_TS__INTERFACES_VIEW> action) {
                this.list.ForEach(action);
            }
            
            public List<CTL_TS__INTERFACES_VIEW>.Enumerator GetEnumerator() {
                return this.list.GetEnumerator();
            }
            
            public List<CTL_TS__INTERFACES_VIEW> GetRange(int index, int count) {
                return this.list.GetRange(index, count);
            }
            
            public int IndexOf(CTL_TS__INTERFACES_VIEW item) {
                return this.list.IndexOf(item);
            }
            
            public int IndexOf(CTL_TS__INTERFACES_VIEW item, int index) {
                return this.list.IndexOf(item, index);
            }
            
            public int IndexOf(CTL_TS__INTERFACES_VIEW item, int index, int count) {
                return this.list.IndexOf(item, index, count);
            }
            
            public void Insert(int index, CTL_TS__INTERFACES_VIEW item) {
                this.list.Insert(index, item);
            }
            
            public void InsertRange(int index, IEnumerable<CTL_TS__INTERFACES_VIEW> collection) {
                this.list.InsertRange(index, collection);
            }
            
            public int LastIndexOf(CTL_TS__INTERFACES_VIEW item) {
                return this.list.LastIndexOf(item);
            }
            
            public int LastIndexOf(CTL_TS__INTERFACES_VIEW item, int index) {
                return this.list.LastIndexOf(item, index);
            }
            
            public int LastIndexOf(CTL_TS__INTERFACES_VIEW item, int index, int count) {
                return this.list.LastIndexOf(item, index, count);
            }
            
            public bool Remove(CTL_TS__INTERFACES_VIEW item) {
                return this.list.Remove(item);
            }
            
            public int RemoveAll(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.RemoveAll(match);
            }
            
            public void RemoveAt(int index) {
                this.list.RemoveAt(index);
            }
            
            public void RemoveRange(int index, int count) {
                this.list.RemoveRange(index, count);
            }
            
            public void Reverse() {
                this.list.Reverse();
            }
            
            public void Reverse(int index, int count) {
                this.list.Reverse(index, count);
            }
            
            public void Sort() {
                this.list.Sort();
            }
            
            public void Sort(Comparison<CTL_TS__INTERFACES_VIEW> comparison) {
                this.list.Sort(comparison);
            }
            
            public void Sort(IComparer<CTL_TS__INTERFACES_VIEW> comparer) {
                this.list.Sort(comparer);
            }
            
            public void Sort(int index, int count, IComparer<CTL_TS__INTERFACES_VIEW> comparer) {
                this.list.Sort(index, count, comparer);
            }
            
            public CTL_TS__INTERFACES_VIEW[] ToArray() {
                return this.list.ToArray();
            }
            
            public void TrimExcess() {
                this.list.TrimExcess();
            }
            
            public bool TrueForAll(Predicate<CTL_TS__INTERFACES_VIEW> match) {
                return this.list.TrueForAll(match);
            }
            #endregion
            
            #region Cast Operators
            public static implicit operator List<CTL_TS__INTERFACES_VIEW>(EnhancedList eList) {
                return eList.list;
            }
            #endregion
        }
        
        public class ColumnInformation {
            
            public static readonly Sage.SQL.Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);

            public static readonly Sage.SQL.Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);

            public static readonly Sage.SQL.Column source_application = new Column("source_application", Datatype.NVarchar, true, 0, 8);

            public static readonly Sage.SQL.Column destination_application = new Column("destination_application", Datatype.NVarchar, true, 0, 8);

            public static readonly Sage.SQL.Column create_entries = new Column("create_entries", Datatype.Bit, true);

            public static readonly Sage.SQL.Column update_control = new Column("update_control", Datatype.NVarchar, true, 0, 20);

            public static readonly Sage.SQL.Column control_totals = new Column("control_totals", Datatype.Bit, true);

            public static readonly Sage.SQL.Column Row_ID = new Column("Row_ID", Datatype.NVarchar, true, 0, 41);

            public static readonly Sage.SQL.Column Row_Version = new Column("Row_Version", Datatype.NVarchar, true, 0, 25);

            public static Column GetFromName(string columnName, bool ignoreCase = false) {
                return GetFromEnum(((SQLColumns)(Enum.Parse(typeof(SQLColumns), columnName, ignoreCase))));
            }
            
            public static Column GetFromEnum(SQLColumns column) {
                switch(column) {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.source_application:
                        return source_application;
                    case SQLColumns.destination_application:
                        return destination_application;
                    case SQLColumns.create_entries:
                        return create_entries;
                    case SQLColumns.update_control:
                        return update_control;
                    case SQLColumns.control_totals:
                        return control_totals;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                    default:
                        throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            public static Column GetFromIndexedEnum(IndexedSQLColumns column) {
                switch(column) {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.source_application:
                        return source_application;
                    case IndexedSQLColumns.destination_application:
                        return destination_application;
                    case IndexedSQLColumns.create_entries:
                        return create_entries;
                    case IndexedSQLColumns.update_control:
                        return update_control;
                    case IndexedSQLColumns.control_totals:
                        return control_totals;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        
        public class WhereTerm : Sage.SQL.WhereTerm {

            public WhereTerm(string column, string op, params object[] values) : 
                    base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CTL_TS__INTERFACES_VIEW.CastColumn(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(string column, ComparisonOperator op, params object[] values) : 
                    base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CTL_TS__INTERFACES_VIEW.CastColumn(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : 
                    base(column.ToString(), op, CTL_TS__INTERFACES_VIEW.CastColumn(column, values)) {
            }
            
            public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : 
                    base(column, op, values) {
            }
        }
        
        public class WhereTerms : List<WhereTerm> {
            
            #region Fields
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            
            private List<WhereTerms> innerTerms = new List<WhereTerms>();
            #endregion
            
            #region Constructors
            public WhereTerms() {
            }
            
            public WhereTerms(string dyadicOperator) {
                this.dyadic = ((DyadicOperator)(dyadicOperator));
            }
            
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) {
                this.dyadic = dyadicOperator;
            }
            #endregion
            
            #region Methods
            public void Add(string columnName, string op, params object[] values) {
                this.Add(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), columnName))), ((ComparisonOperator)(op)), false, values);
            }
            
            public void Add(string columnName, ComparisonOperator op, params object[] values) {
                this.Add(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), columnName))), op, false, values);
            }
            
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                this.Add(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), columnName))), ((ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values) {
                this.Add(((IndexedSQLColumns)(Enum.Parse(typeof(IndexedSQLColumns), columnName))), op, caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, params object[] values) {
                this.Add(column, ((ComparisonOperator)(op)), false, values);
            }
            
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values) {
                this.Add(column, op, false, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
                this.Add(column, ((ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values) {
                WhereTerm term = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                term.CaseSensitive = caseSensitive;
                base.Add(term);
            }
            
            public void Add(WhereTerms inner) {
                this.innerTerms.Add(inner);
            }
            
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in columns) {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(searchTerms);
            }
            
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach(string column in columns) {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(searchTerms);
            }
            
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                WhereTerms searchTerms = new WhereTerms(DyadicOperator.Or);
                foreach(IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns))) {
                    searchTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(searchTerms);
            }
            
            public override string ToString() {
                if((this.Count == 0) 
                            && (this.innerTerms.Count == 0)) {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }
            
            public string CreateClause() {
                List<string> clauses = new List<string>();
                foreach(WhereTerm term in this) {
                    clauses.Add(term.ToString());
                }
                foreach(WhereTerms innerTerm in this.innerTerms) {
                    clauses.Add(innerTerm.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), clauses));
            }
            
            public void BindParameters(Command command) {
                foreach(WhereTerm term in this) {
                    term.BindParameters(command);
                }
                foreach(WhereTerms innerTerm in this.innerTerms) {
                    innerTerm.BindParameters(command);
                }
            }
            
            public bool NeedsDateNow() {
                foreach(WhereTerm term in this) {
                    if(term.NeedsDateNowDeclaration()) {
                        return true;
                    }
                }
                foreach(WhereTerms innerTerm in this.innerTerms) {
                    if(innerTerm.NeedsDateNow()) {
                        return true;
                    }
                }
                return false;
            }
            #endregion
        }
        
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            
            #region Constructors
            public OrderByTerm(string columnName, string direction) : 
                    base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, string direction) : 
                    base(column.ToString(), direction) {
            }
            
            public OrderByTerm(string columnName, OrderByDirection direction) : 
                    base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, OrderByDirection direction) : 
                    base(column.ToString(), direction) {
            }
            #endregion
        }
        
        public class OrderByTerms : List<OrderByTerm> {
            
            #region Constructors
            public OrderByTerms() {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0L;
            }
            
            public OrderByTerms(int skip, int take) {
                this.Skip = skip;
                this.Take = take;
            }
            #endregion
            
            #region Properties
            public int Skip { get; set; }
            
            public int Take { get; protected set; }
            
            public long TotalRowCount { get; set; }
            #endregion
            
            #region Methods
            public void Add(string columnName) {
                base.Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }
            
            public void Add(string columnName, string direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            
            public void Add(SQLColumns column, string direction="ASC") {
                base.Add(new OrderByTerm(column, direction));
            }
            
            public void Add(string columnName, OrderByDirection direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            
            public void Add(SQLColumns column, OrderByDirection direction) {
                base.Add(new OrderByTerm(column, direction));
            }
            
            public override string ToString() {
                if(this.Count == 0) {
                    return string.Empty;
                }
                string clause = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if((this.Skip != 0) 
                            || (this.Take != int.MaxValue)) {
                    clause += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }
                return clause;
            }
            #endregion
        }
        
        public enum IndexedSQLColumns {
            
            _Id,
            
            source_application,
            
            destination_application,
            
            create_entries,
            
            update_control,
            
            control_totals,
            
            Row_ID,
        }
        
        public enum SQLColumns {
            
            _Id,
            
            _RowVersion,
            
            source_application,
            
            destination_application,
            
            create_entries,
            
            update_control,
            
            control_totals,
            
            Row_ID,
            
            Row_Version,
        }
        
        public class SubTable : Sage.SQL.Table {
            
            #region Constructors
            public SubTable(string name) : 
                    base(name) {
            }
            #endregion
            
            #region Cast Operators
            public static implicit operator SubTable(string subTableName) {
                return new SubTable(subTableName);
            }
            #endregion
        }
    }
}

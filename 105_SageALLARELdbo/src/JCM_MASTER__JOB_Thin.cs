using System.Linq;

namespace Sage.ALLAREL.dbo {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Thoth", "1.0.0.0")]
    public class JCM_MASTER__JOB_Thin : Sage.SQL.GuidRecord, Sage.PersistentStorage.Interfaces.IPOCOCommon {
        
        private static readonly string[] metaDataTaskPermissions = new string[] {
                "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin¦UnitTest",
                "MP > Mobile Projects"};
        
        private string _Job;
        
        private string _Description;
        
        private string _Address_1;
        
        private string _Address_2;
        
        private string _City;
        
        private string _State;
        
        private string _ZIP_Code;
        
        private string _Status;
        
        private string _Row_ID;
        
        private string _Row_Version;
        
        public string Job {
            get {
                return this._Job;
            }
            set {
                if (((value != null) 
                            && (value.Length > 15))) {
                    throw new System.ArgumentOutOfRangeException("Job", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Job.Length cannot be greater than 15.");
                }
                this._Job = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Description {
            get {
                return this._Description;
            }
            set {
                if (((value != null) 
                            && (value.Length > 35))) {
                    throw new System.ArgumentOutOfRangeException("Description", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Description.Length cannot be greater than 35.");
                }
                this._Description = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Address_1 {
            get {
                return this._Address_1;
            }
            set {
                if (((value != null) 
                            && (value.Length > 35))) {
                    throw new System.ArgumentOutOfRangeException("Address_1", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Address_1.Length cannot be greater than 35.");
                }
                this._Address_1 = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Address1 {
            get {
                return this.Address_1;
            }
            set {
                this.Address_1 = value;
            }
        }
        
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Address_2 {
            get {
                return this._Address_2;
            }
            set {
                if (((value != null) 
                            && (value.Length > 35))) {
                    throw new System.ArgumentOutOfRangeException("Address_2", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Address_2.Length cannot be greater than 35.");
                }
                this._Address_2 = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Address2 {
            get {
                return this.Address_2;
            }
            set {
                this.Address_2 = value;
            }
        }
        
        public string City {
            get {
                return this._City;
            }
            set {
                if (((value != null) 
                            && (value.Length > 20))) {
                    throw new System.ArgumentOutOfRangeException("City", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.City.Length cannot be greater than 20.");
                }
                this._City = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string State {
            get {
                return this._State;
            }
            set {
                if (((value != null) 
                            && (value.Length > 9))) {
                    throw new System.ArgumentOutOfRangeException("State", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.State.Length cannot be greater than 9.");
                }
                this._State = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string ZIP_Code {
            get {
                return this._ZIP_Code;
            }
            set {
                if (((value != null) 
                            && (value.Length > 15))) {
                    throw new System.ArgumentOutOfRangeException("ZIP_Code", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.ZIP_Code.Length cannot be greater than 15.");
                }
                this._ZIP_Code = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string ZIPCode {
            get {
                return this.ZIP_Code;
            }
            set {
                this.ZIP_Code = value;
            }
        }
        
        public string Status {
            get {
                return this._Status;
            }
            set {
                if (((value != null) 
                            && (value.Length > 25))) {
                    throw new System.ArgumentOutOfRangeException("Status", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Status.Length cannot be greater than 25.");
                }
                this._Status = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        public string Row_ID {
            get {
                return this._Row_ID;
            }
            set {
                if (((value != null) 
                            && (value.Length > 41))) {
                    throw new System.ArgumentOutOfRangeException("Row_ID", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Row_ID.Length cannot be greater than 41.");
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
                    throw new System.ArgumentOutOfRangeException("Row_Version", "Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Row_Version.Length cannot be greater than 25.");
                }
                this._Row_Version = value;
                this._Modified = System.DateTime.UtcNow;
            }
        }
        
        /// <summary>
        /// This selects all rows from the table that are readable by the connected user.
        /// It is possible to skip rows and/or limit the set's size.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>A Dictionary containing the primary key data and item data mapped by key.</returns>
        public static PrimaryKeyContainer Select(Sage.SQL.Transaction transaction, int skip=0, int take=2147483647) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦S]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            result._Dirty = false;
            return result;
        }
        
        /// <summary>
        /// This selects all rows from the table that are readable by the connected user.
        /// It is possible to skip rows and/or limit the set's size.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__JOB_Thin> SelectList(Sage.SQL.Transaction transaction, int skip=0, int take=2147483647) {
            System.Collections.Generic.List<JCM_MASTER__JOB_Thin> result = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦S]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method attempts to find the row that has a primary key that matches the given id parameter.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="id">The primary key of the row.</param>
        /// <returns>A single instance of the POCO matching the given id or null if one couldn't be found.</returns>
        public static JCM_MASTER__JOB_Thin SelectOne_By_Id(Sage.SQL.Transaction transaction, System.Guid id) {
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("_Id", id);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦_Id]")) {
                    if (reader.HasRows) {
                        if (reader.Read()) {
                            JCM_MASTER__JOB_Thin item = new JCM_MASTER__JOB_Thin();
                            Read(reader, item);
                            return item;
                        }
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Job">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Job.Length cannot be greater than 15.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>A Dictionary containing the primary key data and item data mapped by key.</returns>
        public static PrimaryKeyContainer Select_By_Job(Sage.SQL.Transaction transaction, string Job, int skip=0, int take=2147483647) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Job", Job);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Job]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Description">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Description.Length cannot be greater than 35.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>A Dictionary containing the primary key data and item data mapped by key.</returns>
        public static PrimaryKeyContainer Select_By_Description(Sage.SQL.Transaction transaction, string Description, int skip=0, int take=2147483647) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Description", Description);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Description]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Status">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Status.Length cannot be greater than 25.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>A Dictionary containing the primary key data and item data mapped by key.</returns>
        public static PrimaryKeyContainer Select_By_Status(Sage.SQL.Transaction transaction, string Status, int skip=0, int take=2147483647) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Status", Status);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Status]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Row_ID">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Row_ID.Length cannot be greater than 41.</param>
        /// <returns>A single instance of the POCO matching the given primary key or null if one couldn't be found.</returns>
        public static JCM_MASTER__JOB_Thin SelectOne_By_Row_ID(Sage.SQL.Transaction transaction, string Row_ID) {
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Row_ID", Row_ID);
                cmd.SetParameter("_Skip", 0);
                cmd.SetParameter("_Take", 1);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Row_ID]")) {
                    if (reader.HasRows) {
                        if (reader.Read()) {
                            JCM_MASTER__JOB_Thin item = new JCM_MASTER__JOB_Thin();
                            Read(reader, item);
                            return item;
                        }
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Job">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Job.Length cannot be greater than 15.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__JOB_Thin> SelectList_By_Job(Sage.SQL.Transaction transaction, string Job, int skip=0, int take=2147483647) {
            System.Collections.Generic.List<JCM_MASTER__JOB_Thin> result = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Job", Job);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Job]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Description">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Description.Length cannot be greater than 35.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__JOB_Thin> SelectList_By_Description(Sage.SQL.Transaction transaction, string Description, int skip=0, int take=2147483647) {
            System.Collections.Generic.List<JCM_MASTER__JOB_Thin> result = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Description", Description);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Description]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method uses the given index definition to select specific rows with indexed particle flattened column values matching the given parameters.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="Status">The matching VARCHAR or NVARCHAR to search with.Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.Status.Length cannot be greater than 25.</param>
        /// <param name="skip">The number of matching rows to skip ( useful for paging ).</param>
        /// <param name="take">The maximum number of rows to return in the set.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__JOB_Thin> SelectList_By_Status(Sage.SQL.Transaction transaction, string Status, int skip=0, int take=2147483647) {
            System.Collections.Generic.List<JCM_MASTER__JOB_Thin> result = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Status", Status);
                cmd.SetParameter("_Skip", skip);
                cmd.SetParameter("_Take", take);
                // Read the query results
                using (Sage.SQL.Reader reader = cmd.ExecuteStoredProcedure("[dbo].[JCM_MASTER__JOB_Thin¦B¦Status]")) {
                    if (reader.HasRows) {
                        Read(reader, result);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This selects all rows from the table that are readable by the authenticated user.
        /// It is possible to specify criteria to search on, and order by different columns.
        /// It is also possible to skip rows and/or limit the set's size.
        /// Using the parameters this way is safe, SQL-injection wise, because the end user
        /// cannot directly contribute to the SQL code that is generated by it.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <param name="orderBy">A group of ORDER BY filter terms to order the results by, or null to ignore.</param>
        /// <returns>A Dictionary containing the primary key data and item data mapped by key.</returns>
        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            PrimaryKeyContainer result = new PrimaryKeyContainer();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                if ((whereTerms == null)) {
                    whereTerms = new WhereTerms();
                }
                if ((orderBy == null)) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool needsCount = ((orderBy.Skip != 0) 
                            || (orderBy.Take != int.MaxValue));
                whereTerms.BindParameters(cmd);
                string dateNowdeclaration = string.Empty;
                if (whereTerms.NeedsDateNow()) {
                    dateNowdeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countscript = string.Empty;
                if (needsCount) {
                    countscript = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_Thin] {0};", whereTerms);
                }
                // Read the query results
                string commandStr = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JOB_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__JOB_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowdeclaration, countscript);
                commandStr = transaction.Connection.Database.AdjustCollation(commandStr);
                using (Sage.SQL.Reader reader = cmd.ExecuteQuery(commandStr)) {
                    if (needsCount) {
                        if ((reader.HasRows 
                                    && reader.Read())) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if ((reader.NextResult() 
                                    && reader.HasRows)) {
                            Read(reader, result);
                        }
                    }
                    else {
                        if (reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This selects all rows from the table that are readable by the authenticated user.
        /// It is possible to specify criteria to search on, and order by different columns.
        /// It is also possible to skip rows and/or limit the set's size.
        /// Using the parameters this way is safe, SQL-injection wise, because the end user
        /// cannot directly contribute to the SQL code that is generated by it.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <param name="orderBy">A group of ORDER BY filter terms to order the results by, or null to ignore.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static System.Collections.Generic.List<JCM_MASTER__JOB_Thin> SelectList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            System.Collections.Generic.List<JCM_MASTER__JOB_Thin> result = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                if ((whereTerms == null)) {
                    whereTerms = new WhereTerms();
                }
                if ((orderBy == null)) {
                    orderBy = new OrderByTerms(0, int.MaxValue);
                    orderBy.Add("_Id");
                }
                bool needsCount = ((orderBy.Skip != 0) 
                            || (orderBy.Take != int.MaxValue));
                whereTerms.BindParameters(cmd);
                string dateNowdeclaration = string.Empty;
                if (whereTerms.NeedsDateNow()) {
                    dateNowdeclaration = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }
                string countscript = string.Empty;
                if (needsCount) {
                    countscript = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_Thin] {0};", whereTerms);
                }
                // Read the query results
                string commandStr = string.Format(@"{2}
{3}
DECLARE @_Ids [dbo].[JCM_MASTER__JOB_Thin.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_Thin] {0} {1};
EXEC [dbo].[JCM_MASTER__JOB_Thin¦B¦_Ids] @_Ids;", whereTerms, orderBy, dateNowdeclaration, countscript);
                commandStr = transaction.Connection.Database.AdjustCollation(commandStr);
                using (Sage.SQL.Reader reader = cmd.ExecuteQuery(commandStr)) {
                    if (needsCount) {
                        if ((reader.HasRows 
                                    && reader.Read())) {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }
                        if ((reader.NextResult() 
                                    && reader.HasRows)) {
                            Read(reader, result);
                        }
                    }
                    else {
                        if (reader.HasRows) {
                            Read(reader, result);
                        }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// This selects all rows from the table that are readable by the authenticated user.
        /// It is possible to specify criteria to search on, and order by different columns.
        /// It is also possible to skip rows and/or limit the set's size.
        /// Using the parameters this way is safe, SQL-injection wise, because the end user
        /// cannot directly contribute to the SQL code that is generated by it.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <param name="orderBy">A group of ORDER BY filter terms to order the results by, or null to ignore.</param>
        /// <returns>An ordered list containing the item data.</returns>
        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy) {
            if ((orderBy == null)) {
                orderBy = new OrderByTerms();
                orderBy.Add(Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.SQLColumns._Id, Sage.SQL.OrderByDirection.Ascending);
            }
            return new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy)) {
                    TotalRowCount = orderBy.TotalRowCount};
        }
        
        /// <summary>
        /// This method treats the given search string as a list of space separated terms to search for.
        /// 
        /// All terms must exist in the same column, in at least one of the specific columns given.
        /// 
        /// The terms are AND'ed within each column, and each column's match is OR'ed into the result.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <param name="orderBy">A group of ORDER BY filter terms to order the results by, or null to ignore.</param>
        /// <param name="searchColumns">The columns to search within.</param>
        /// <param name="criteria">A space separated string of criteria.</param>
        public static EnhancedList GridSearch(Sage.SQL.Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy
                    , System.Collections.Generic.List<IndexedSQLColumns> searchColumns, string criteria) {
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            System.Collections.Generic.List<string> criteriaList = regex
                    .Matches(criteria)
                    .Cast<System.Text.RegularExpressions.Match>()
                    .Where(m => m.Groups["match"].Success)
                    .Select(m => m.Groups["match"].Value)
                    .ToList();
            WhereTerms searchWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
            foreach (IndexedSQLColumns searchColumn in searchColumns) {
                WhereTerms criteriaWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
                foreach (string c in criteriaList.Where(x => !string.IsNullOrEmpty(x))) {
                    criteriaWhereTerms.Add(searchColumn, Sage.SQL.ComparisonOperator.Contains, c);
                }
                searchWhereTerms.Add(criteriaWhereTerms);
            }
            WhereTerms finalWhereTerms = new WhereTerms(Sage.SQL.DyadicOperator.And);
            if (((whereTerms != null) 
                        && (whereTerms.ToString().Length > 0))) {
                finalWhereTerms.Add(whereTerms);
            }
            if (((searchColumns.Count > 0) 
                        && criteriaList.Any(x => !string.IsNullOrEmpty(x)))) {
                finalWhereTerms.Add(searchWhereTerms);
            }
            return SelectEnhancedList_WithCriteriaOrderBy(transaction, finalWhereTerms, orderBy);
        }
        
        /// <summary>
        /// This method returns the associated primary key for the row with the given row identifier.
        /// </summary>
        /// <param name="transaction">The database transaction to use.</param>
        /// <param name="rowId">The row identifier of the row.</param>
        /// <returns>The associated primary key for the row with the given row identifier.</returns>
        public static System.Guid Get_Id(Sage.SQL.Transaction transaction, string rowId) {
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                cmd.SetParameter("Row_ID", rowId);
                return ((System.Guid)(cmd.ExecuteScalar("SELECT [_Id] FROM [dbo].[JCM_MASTER__JOB_Thin] WHERE [Row_ID] = @Row_ID;")));
            }
        }
        
        /// <summary>
        /// This counts all rows from the table that are readable by the authenticated user.
        /// It is possible to specify criteria to search on.
        /// Using the parameters this way is safe, SQL-injection wise, because the end user
        /// cannot directly contribute to the SQL code that is generated by it.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <returns>A count of rows that match the given whereTerms.</returns>
        public static long SelectCount_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                if ((whereTerms == null)) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string commandStr = string.Format(@"SELECT COUNT_BIG(*) FROM [dbo].[JCM_MASTER__JOB_Thin] {0};", whereTerms);
                if ((whereTerms.NeedsDateNow())) {
                    commandStr = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandStr;
                }
                commandStr = transaction.Connection.Database.AdjustCollation(commandStr);
                return ((long)(cmd.ExecuteScalar(commandStr)));
            }
        }
        
        /// <summary>
        /// This determines if rows matching the given criteria exist in the table.
        /// </summary>
        /// <param name="transaction">The Sage.SQL.Transaction that is being used for this operation.</param>
        /// <param name="whereTerms">A group of WHERE filter terms to filter the result set by, or null to ignore.</param>
        /// <returns>True if such rows matching the given criteria exists, otherwise false.</returns>
        public static bool RowExists_WithCriteria(Sage.SQL.Transaction transaction, WhereTerms whereTerms) {
            using (Sage.SQL.Command cmd = transaction.CreateCommand()) {
                if ((whereTerms == null)) {
                    whereTerms = new WhereTerms();
                }
                whereTerms.BindParameters(cmd);
                string commandStr = string.Format(@"IF (EXISTS(SELECT * FROM [dbo].[JCM_MASTER__JOB_Thin] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if ((whereTerms.NeedsDateNow())) {
                    commandStr = "DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + commandStr;
                }
                commandStr = transaction.Connection.Database.AdjustCollation(commandStr);
                return ((bool)(cmd.ExecuteScalar(commandStr)));
            }
        }
        
        public static string[] SQLColumnNames {
            get;
        } = new string[] {
                "_Id",
                "_RowVersion",
                "Job",
                "Description",
                "Address_1",
                "Address_2",
                "City",
                "State",
                "ZIP_Code",
                "Status",
                "Row_ID",
                "Row_Version"};
        
        public string[] SQLColumnNamesList {
            get {
                return SQLColumnNames;
            }
        }
        
        public static string GetSQLColumnNameFromMobilePropertyName(string mobilePropertyName) {
            if ((mobilePropertyName == "Address1")) {
                return "Address_1";
            }
            if ((mobilePropertyName == "Address2")) {
                return "Address_2";
            }
            if ((mobilePropertyName == "ZIPCode")) {
                return "ZIP_Code";
            }
            return mobilePropertyName;
        }
        
        public static bool IsPropertyIndexedInSQL(string mobilePropertyName) {
            string columnName = GetSQLColumnNameFromMobilePropertyName(mobilePropertyName);
            if ((columnName == "Row_ID")) {
                return true;
            }
            if ((columnName == "Job")) {
                return true;
            }
            if ((columnName == "Description")) {
                return true;
            }
            if ((columnName == "Status")) {
                return true;
            }
            return false;
        }
        
        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JOB_Thin item, ref int columnIndex) {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Job = reader.GetString(columnIndex);
            }
            else {
                item.Job = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Description = reader.GetString(columnIndex);
            }
            else {
                item.Description = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Address_1 = reader.GetString(columnIndex);
            }
            else {
                item.Address_1 = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Address_2 = reader.GetString(columnIndex);
            }
            else {
                item.Address_2 = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.City = reader.GetString(columnIndex);
            }
            else {
                item.City = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.State = reader.GetString(columnIndex);
            }
            else {
                item.State = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.ZIP_Code = reader.GetString(columnIndex);
            }
            else {
                item.ZIP_Code = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Status = reader.GetString(columnIndex);
            }
            else {
                item.Status = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Row_ID = reader.GetString(columnIndex);
            }
            else {
                item.Row_ID = null;
            }
            columnIndex = (columnIndex + 1);
            if ((reader.IsDBNull(columnIndex) != true)) {
                item.Row_Version = reader.GetString(columnIndex);
            }
            else {
                item.Row_Version = null;
            }
            columnIndex = (columnIndex + 1);
            reader.Command.Transaction.EnrollRecord(item);
        }
        
        public static void Read(Sage.SQL.Reader reader, JCM_MASTER__JOB_Thin item) {
            int index = 0;
            Read(reader, item, ref index);
        }
        
        public static void Read(Sage.SQL.Reader reader, PrimaryKeyContainer result) {
            while (reader.Read()) {
                int index = 0;
                JCM_MASTER__JOB_Thin item = new JCM_MASTER__JOB_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref index);
                result.Add(item._Id, item);
            }
            result._Dirty = false;
        }
        
        public static void Read(Sage.SQL.Reader reader, System.Collections.Generic.List<JCM_MASTER__JOB_Thin> orderedResult) {
            while (reader.Read()) {
                int index = 0;
                JCM_MASTER__JOB_Thin item = new JCM_MASTER__JOB_Thin();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref index);
                orderedResult.Add(item);
            }
        }
        
        private static object[] CastColumn(IndexedSQLColumns column, object[] values) {
            System.Collections.Generic.List<object> converted = new System.Collections.Generic.List<object>(values.Length);
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                switch (column) {
                    case IndexedSQLColumns.Job:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case IndexedSQLColumns.Description:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case IndexedSQLColumns.Status:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case IndexedSQLColumns.Row_ID:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    default:
                        converted.Add(values[i]);
                        break;
                }
            }
            return converted.ToArray();
        }
        
        private static object[] CastColumn(SQLColumns column, object[] values) {
            System.Collections.Generic.List<object> converted = new System.Collections.Generic.List<object>(values.Length);
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                switch (column) {
                    case SQLColumns._Id:
                        converted.Add(System.Guid.Parse(values[i].ToString()));
                        break;
                    case SQLColumns.Job:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Description:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Address_1:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Address_2:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.City:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.State:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.ZIP_Code:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Status:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Row_ID:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    case SQLColumns.Row_Version:
                        converted.Add(System.Convert.ToString(values[i]));
                        break;
                    default:
                        converted.Add(values[i]);
                        break;
                }
            }
            return converted.ToArray();
        }
        
        public class PrimaryKey : Sage.SQL.GuidRecord.PrimaryKey {
            
            public PrimaryKey(JCM_MASTER__JOB_Thin.PrimaryKey other) : 
                    base(other) {
            }
            
            public PrimaryKey(JCM_MASTER__JOB_Thin item) : 
                    base(item) {
            }
            
            public PrimaryKey(System.Guid id) : 
                    base(id) {
            }
            
            public static implicit operator JCM_MASTER__JOB_Thin.PrimaryKey(System.Guid id) {
                return new JCM_MASTER__JOB_Thin.PrimaryKey(id);
            }
            
            public static implicit operator System.Guid(JCM_MASTER__JOB_Thin.PrimaryKey key) {
                return key.Id;
            }
            
            public static implicit operator JCM_MASTER__JOB_Thin.PrimaryKey(JCM_MASTER__JOB_Thin item) {
                return new JCM_MASTER__JOB_Thin.PrimaryKey(item._Id);
            }
        }
        
        public class PrimaryKeyContainer : System.Collections.Generic.SortedDictionary<PrimaryKey, JCM_MASTER__JOB_Thin> {
            
            private bool _dirty;
            
            private System.Collections.Generic.List<JCM_MASTER__JOB_Thin> _deleted = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            
            public PrimaryKeyContainer() {
            }
            
            /// <summary>
            /// This method returns all values in the container as a list.
            /// </summary>
            /// <returns>An ordered list containing the item data.</returns>
            public System.Collections.Generic.List<JCM_MASTER__JOB_Thin> ToList() {
                return new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>(this.Values);
            }
            
            public int ? TotalCount {
                get;
                set;
            }
            
            public bool _Dirty {
                get {
                    foreach (JCM_MASTER__JOB_Thin item in this.Values) {
                        if (item._Dirty) {
                            return true;
                        }
                    }
                    return this._dirty;
                }
                set {
                    this._dirty = value;
                }
            }
            
            public void EnrollInTransaction(Sage.SQL.Transaction transaction) {
                foreach (JCM_MASTER__JOB_Thin item in this.Values) {
                    transaction.EnrollRecord(item);
                }
            }
            
            public new void Add(PrimaryKey key, JCM_MASTER__JOB_Thin item) {
                base.Add(key, item);
                this._dirty = true;
            }
            
            public void Add(JCM_MASTER__JOB_Thin item) {
                base.Add(new PrimaryKey(item), item);
                this._dirty = true;
            }
            
            public new void Clear() {
                this._deleted.AddRange(this.Values);
                this._dirty = true;
                base.Clear();
            }
            
            public new bool Remove(PrimaryKey key) {
                if (!this.ContainsKey(key)) return false;
                this._deleted.Add(this[key]);
                this._dirty = true;
                return base.Remove(key);
            }
        }
        
        public class ColumnInformation {
            
            public static readonly Sage.SQL.Column _Id = new Sage.SQL.Column("_Id", Sage.SQL.Datatype.UniqueIdentifier, false, null, null, null, null, null, null);
            
            public static readonly Sage.SQL.Column _RowVersion = new Sage.SQL.Column("_RowVersion", Sage.SQL.Datatype.VarBinary, false, null, null, null, null, null, null);
            
            public static readonly Sage.SQL.Column Job = new Sage.SQL.Column("Job", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(15)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Description = new Sage.SQL.Column("Description", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(35)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Address_1 = new Sage.SQL.Column("Address_1", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(35)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Address_2 = new Sage.SQL.Column("Address_2", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(35)), null, null, null, null);
            
            public static readonly Sage.SQL.Column City = new Sage.SQL.Column("City", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(20)), null, null, null, null);
            
            public static readonly Sage.SQL.Column State = new Sage.SQL.Column("State", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(9)), null, null, null, null);
            
            public static readonly Sage.SQL.Column ZIP_Code = new Sage.SQL.Column("ZIP_Code", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(15)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Status = new Sage.SQL.Column("Status", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(25)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Row_ID = new Sage.SQL.Column("Row_ID", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(41)), null, null, null, null);
            
            public static readonly Sage.SQL.Column Row_Version = new Sage.SQL.Column("Row_Version", Sage.SQL.Datatype.NVarchar, true, ((int?)(0)), ((int?)(25)), null, null, null, null);
            
            public static Sage.SQL.Column GetFromName(string columnName, bool ignoreCase=false) {
                return GetFromEnum(((SQLColumns)(System.Enum.Parse(typeof(SQLColumns), columnName, ignoreCase))));
            }
            
            public static Sage.SQL.Column GetFromEnum(SQLColumns column) {
                switch (column) {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.Job:
                        return Job;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.Address_1:
                        return Address_1;
                    case SQLColumns.Address_2:
                        return Address_2;
                    case SQLColumns.City:
                        return City;
                    case SQLColumns.State:
                        return State;
                    case SQLColumns.ZIP_Code:
                        return ZIP_Code;
                    case SQLColumns.Status:
                        return Status;
                    case SQLColumns.Row_ID:
                        return Row_ID;
                    case SQLColumns.Row_Version:
                        return Row_Version;
                    default:
                        throw new System.InvalidOperationException("Unknown SQL column Name");
                }
            }
            
            public static Sage.SQL.Column GetFromIndexedEnum(IndexedSQLColumns column) {
                switch (column) {
                    case IndexedSQLColumns._Id:
                        return _Id;
                    case IndexedSQLColumns.Job:
                        return Job;
                    case IndexedSQLColumns.Description:
                        return Description;
                    case IndexedSQLColumns.Status:
                        return Status;
                    case IndexedSQLColumns.Row_ID:
                        return Row_ID;
                    default:
                        throw new System.InvalidOperationException("Unknown indexed SQL column Name");
                }
            }
        }
        
        public class WhereTerm : Sage.SQL.WhereTerm {
            
            public WhereTerm(string column, string op, params object[] values) : 
                    base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(string column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(System.Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), column))), values)) {
            }
            
            public WhereTerm(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(column.ToString(), op, CastColumn(column, values)) {
            }
            
            public WhereTerm(Sage.SQL.Column column, Sage.SQL.ComparisonOperator op, params object[] values) : 
                    base(column, op, values) {
            }
        }
        
        public class WhereTerms : System.Collections.Generic.List<JCM_MASTER__JOB_Thin.WhereTerm> {
            
            private Sage.SQL.DyadicOperator dyadic = Sage.SQL.DyadicOperator.And;
            
            private System.Collections.Generic.List<WhereTerms> innerTerms = new System.Collections.Generic.List<WhereTerms>();
            
            public WhereTerms() : 
                    base() {
            }
            
            public WhereTerms(string dyadicOperator) : 
                    base() {
                this.dyadic = ((Sage.SQL.DyadicOperator)(dyadicOperator));
            }
            
            public WhereTerms(Sage.SQL.DyadicOperator dyadicOperator) : 
                    base() {
                this.dyadic = dyadicOperator;
            }
            
            public void Add(string columnName, string op, params object[] values) {
                this.Add(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), columnName))), ((Sage.SQL.ComparisonOperator)(op)), false, values);
            }
            
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, params object[] values) {
                this.Add(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), columnName))), op, false, values);
            }
            
            public void Add(string columnName, string op, bool caseSensitive, params object[] values) {
                this.Add(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), columnName))), ((Sage.SQL.ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(string columnName, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                this.Add(((IndexedSQLColumns)(System.Enum.Parse(typeof(IndexedSQLColumns), columnName))), op, caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, params object[] values) {
                this.Add(column, ((Sage.SQL.ComparisonOperator)(op)), false, values);
            }
            
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, params object[] values) {
                this.Add(column, op, false, values);
            }
            
            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values) {
                this.Add(column, ((Sage.SQL.ComparisonOperator)(op)), caseSensitive, values);
            }
            
            public void Add(IndexedSQLColumns column, Sage.SQL.ComparisonOperator op, bool caseSensitive, params object[] values) {
                WhereTerm whereTerm = new WhereTerm(ColumnInformation.GetFromIndexedEnum(column), op, values);
                whereTerm.CaseSensitive = caseSensitive;
                this.Add(whereTerm);
            }
            
            public void Add(WhereTerms inner) {
                this.innerTerms.Add(inner);
            }
            
            /// <summary>
            /// Defines a new column list to compare against the given criteria,
            /// with only a single occurance of the given criteria being found being considered a match.
            /// </summary>
            /// <param name="criteria">The criteria String to search for.</param>
            /// <param name="caseSensitive">If true, then the criteria search will be case sensitive.</param>
            /// <param name="columns">The list of columns to compare against the given criteria.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns) {
                WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (IndexedSQLColumns column in columns) {
                    innerTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }
            
            /// <summary>
            /// Defines a new column list to compare against the given criteria,
            /// with only a single occurance of the given criteria being found being considered a match.
            /// </summary>
            /// <param name="criteria">The criteria String to search for.</param>
            /// <param name="caseSensitive">If true, then the criteria search will be case sensitive.</param>
            /// <param name="columns">The list of columns to compare against the given criteria.</param>
            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns) {
                WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                foreach (string column in columns) {
                    innerTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }
            
            /// <summary>
            /// Defines a new column list to compare against the given criteria,
            /// with only a single occurance of the given criteria being found being considered a match.
            /// </summary>
            /// <param name="criteria">The criteria String to search for.</param>
            /// <param name="caseSensitive">If true, then the criteria search will be case sensitive.</param>
            public void SearchAllColumns(string criteria, bool caseSensitive) {
                WhereTerms innerTerms = new WhereTerms(Sage.SQL.DyadicOperator.Or);
                System.Collections.Generic.IEnumerable<Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.IndexedSQLColumns> columns = ((System.Collections.Generic.IEnumerable<Sage.ALLAREL.dbo.JCM_MASTER__JOB_Thin.IndexedSQLColumns>)(System.Enum.GetValues(typeof(IndexedSQLColumns))));
                foreach (IndexedSQLColumns column in columns) {
                    innerTerms.Add(column, Sage.SQL.ComparisonOperator.Contains, caseSensitive, criteria);
                }
                this.Add(innerTerms);
            }
            
            /// <summary>
            /// This method convert the list of terms to its string form.
            /// </summary>
            /// <returns>The list of terms in its string form.</returns>
            public override string ToString() {
                if (((this.Count == 0) 
                            && (this.innerTerms.Count == 0))) {
                    return string.Empty;
                }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }
            
            public string CreateClause() {
                System.Collections.Generic.List<string> aggregate = new System.Collections.Generic.List<string>();
                foreach (WhereTerm term in this) {
                    aggregate.Add(term.ToString());
                }
                foreach (WhereTerms terms in this.innerTerms) {
                    aggregate.Add(terms.CreateClause());
                }
                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), aggregate));
            }
            
            public void BindParameters(Sage.SQL.Command command) {
                foreach (WhereTerm term in this) {
                    term.BindParameters(command);
                }
                foreach (WhereTerms terms in this.innerTerms) {
                    terms.BindParameters(command);
                }
            }
            
            public bool NeedsDateNow() {
                foreach (WhereTerm whereTerm in this) {
                    if (whereTerm.NeedsDateNowDeclaration()) {
                        return true;
                    }
                }
                foreach (WhereTerms whereTerms in this.innerTerms) {
                    if (whereTerms.NeedsDateNow()) {
                        return true;
                    }
                }
                return false;
            }
        }
        
        public enum IndexedSQLColumns {
            
            _Id = 0,
            
            Job = 1,
            
            Description = 2,
            
            Status = 3,
            
            Row_ID = 4,
        }
        
        public enum SQLColumns {
            
            _Id = 0,
            
            _RowVersion = 1,
            
            Job = 2,
            
            Description = 3,
            
            Address_1 = 4,
            
            Address_2 = 5,
            
            City = 6,
            
            State = 7,
            
            ZIP_Code = 8,
            
            Status = 9,
            
            Row_ID = 10,
            
            Row_Version = 11,
        }
        
        public class OrderByTerm : Sage.SQL.OrderByTerm {
            
            public OrderByTerm(string columnName, string direction) : 
                    base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, string direction) : 
                    base(column.ToString(), direction) {
            }
            
            public OrderByTerm(string columnName, Sage.SQL.OrderByDirection direction) : 
                    base(System.Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) {
            }
            
            public OrderByTerm(SQLColumns column, Sage.SQL.OrderByDirection direction) : 
                    base(column.ToString(), direction) {
            }
        }
        
        public class OrderByTerms : System.Collections.Generic.List<OrderByTerm> {
            
            public OrderByTerms() : 
                    base() {
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }
            
            public OrderByTerms(int skip, int take) : 
                    base() {
                this.Skip = skip;
                this.Take = take;
            }
            
            public int Skip {
                get;
                set;
            }
            
            public int Take {
                get;
                protected set;
            }
            
            public long TotalRowCount {
                get;
                set;
            }
            
            public void Add(string columnName) {
                base.Add(new OrderByTerm(columnName, Sage.SQL.OrderByDirection.Ascending));
            }
            
            public void Add(string columnName, string direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            
            public void Add(SQLColumns column, string direction="ASC") {
                base.Add(new OrderByTerm(column, direction));
            }
            
            public void Add(string columnName, Sage.SQL.OrderByDirection direction) {
                base.Add(new OrderByTerm(columnName, direction));
            }
            
            public void Add(SQLColumns column, Sage.SQL.OrderByDirection direction) {
                base.Add(new OrderByTerm(column, direction));
            }
            
            public override string ToString() {
                if ((this.Count == 0)) {
                    return string.Empty;
                }
                string orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (((this.Skip != 0) 
                            || (this.Take != int.MaxValue))) {
                    orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", this.Skip, this.Take);
                }
                return orderBy;
            }
        }
        
        [System.Diagnostics.DebuggerDisplayAttribute("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList {
            
            public readonly System.Collections.Generic.List<JCM_MASTER__JOB_Thin> list = new System.Collections.Generic.List<JCM_MASTER__JOB_Thin>();
            
            public EnhancedList() : 
                    base() {
            }
            
            public EnhancedList(int capacity) : 
                    base() {
                this.list.Capacity = capacity;
            }
            
            public EnhancedList(System.Collections.Generic.List<JCM_MASTER__JOB_Thin> other) : 
                    base() {
                this.list = other;
            }
            
            public void Add(JCM_MASTER__JOB_Thin item) {
                this.list.Add(item);
            }
            
            public void AddRange(System.Collections.Generic.IEnumerable<JCM_MASTER__JOB_Thin> items) {
                this.list.AddRange(items);
            }
            
            public int BinarySearch(JCM_MASTER__JOB_Thin item) {
                return this.list.BinarySearch(item);
            }
            
            public int BinarySearch(JCM_MASTER__JOB_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__JOB_Thin> comparer) {
                return this.list.BinarySearch(item, comparer);
            }
            
            public int BinarySearch(int index, int count, JCM_MASTER__JOB_Thin item, System.Collections.Generic.IComparer<JCM_MASTER__JOB_Thin> comparer) {
                return this.list.BinarySearch(index, count, item, comparer);
            }
            
            public int Capacity {
                get {
                    return this.list.Capacity;
                }
                set {
                    this.list.Capacity = value;
                }
            }
            
            public void Clear() {
                this.list.Clear();
            }
            
            public bool Contains(JCM_MASTER__JOB_Thin item) {
                return this.list.Contains(item);
            }
            
            public void CopyTo(JCM_MASTER__JOB_Thin[] array) {
                this.list.CopyTo(array);
            }
            
            public void CopyTo(JCM_MASTER__JOB_Thin[] array, int arrayIndex) {
                this.list.CopyTo(array, arrayIndex);
            }
            
            public void CopyTo(int index, JCM_MASTER__JOB_Thin[] array, int arrayIndex, int count) {
                this.list.CopyTo(index, array, arrayIndex, count);
            }
            
            public int Count {
                get {
                    return this.list.Count;
                }
            }
            
            public bool Exists(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.Exists(match);
            }
            
            public JCM_MASTER__JOB_Thin Find(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.Find(match);
            }
            
            public System.Collections.Generic.List<JCM_MASTER__JOB_Thin> FindAll(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindAll(match);
            }
            
            public int FindIndex(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindIndex(match);
            }
            
            public int FindIndex(int startIndex, System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindIndex(startIndex, match);
            }
            
            public int FindIndex(int startIndex, int count, System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindIndex(startIndex, count, match);
            }
            
            public JCM_MASTER__JOB_Thin FindLast(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindLast(match);
            }
            
            public int FindLastIndex(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindLastIndex(match);
            }
            
            public int FindLastIndex(int startIndex, System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindLastIndex(startIndex, match);
            }
            
            public int FindLastIndex(int startIndex, int count, System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.FindLastIndex(startIndex, count, match);
            }
            
            public void ForEach(System.Action<JCM_MASTER__JOB_Thin> action) {
                this.list.ForEach(action);
            }
            
            public System.Collections.Generic.List<JCM_MASTER__JOB_Thin>.Enumerator GetEnumerator() {
                return this.list.GetEnumerator();
            }
            
            public System.Collections.Generic.List<JCM_MASTER__JOB_Thin> GetRange(int index, int count) {
                return this.list.GetRange(index, count);
            }
            
            public int IndexOf(JCM_MASTER__JOB_Thin item) {
                return this.list.IndexOf(item);
            }
            
            public int IndexOf(JCM_MASTER__JOB_Thin item, int index) {
                return this.list.IndexOf(item, index);
            }
            
            public int IndexOf(JCM_MASTER__JOB_Thin item, int index, int count) {
                return this.list.IndexOf(item, index, count);
            }
            
            public void Insert(int index, JCM_MASTER__JOB_Thin item) {
                this.list.Insert(index, item);
            }
            
            public void InsertRange(int index, System.Collections.Generic.IEnumerable<JCM_MASTER__JOB_Thin> collection) {
                this.list.InsertRange(index, collection);
            }
            
            public int LastIndexOf(JCM_MASTER__JOB_Thin item) {
                return this.list.LastIndexOf(item);
            }
            
            public int LastIndexOf(JCM_MASTER__JOB_Thin item, int index) {
                return this.list.LastIndexOf(item, index);
            }
            
            public int LastIndexOf(JCM_MASTER__JOB_Thin item, int index, int count) {
                return this.list.LastIndexOf(item, index, count);
            }
            
            public bool Remove(JCM_MASTER__JOB_Thin item) {
                return this.list.Remove(item);
            }
            
            public int RemoveAll(System.Predicate<JCM_MASTER__JOB_Thin> match) {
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
            
            public void Sort(System.Comparison<JCM_MASTER__JOB_Thin> comparison) {
                this.list.Sort(comparison);
            }
            
            public void Sort(System.Collections.Generic.IComparer<JCM_MASTER__JOB_Thin> comparer) {
                this.list.Sort(comparer);
            }
            
            public void Sort(int index, int count, System.Collections.Generic.IComparer<JCM_MASTER__JOB_Thin> comparer) {
                this.list.Sort(index, count, comparer);
            }
            
            public JCM_MASTER__JOB_Thin[] ToArray() {
                return this.list.ToArray();
            }
            
            public void TrimExcess() {
                this.list.TrimExcess();
            }
            
            public bool TrueForAll(System.Predicate<JCM_MASTER__JOB_Thin> match) {
                return this.list.TrueForAll(match);
            }
            
            public static implicit operator System.Collections.Generic.List<JCM_MASTER__JOB_Thin>(EnhancedList eList) {
                return eList.list;
            }
            
            public long TotalRowCount {
                get;
                set;
            }
        }
        
        /// <summary>
        /// This class represents a SQL table name.
        /// </summary>
        public class SubTable : Sage.SQL.Table {
            
            public SubTable(string name) : 
                    base(name) {
            }
            
            /// <summary>
            /// This implicit cast operator returns a new instance of this subtable using the given sub table name.
            /// </summary>
            /// <param name="subTableName">The name of the subtable.</param>
            /// <returns>A new instance of this subtable.</returns>
            public static implicit operator SubTable(string subTableName) {
                return new SubTable(subTableName);
            }
        }
    }
}

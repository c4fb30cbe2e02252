using Sage.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Sage.SQL;
using static Sage.SQL.Server;
using System.CodeDom.Compiler;
using SqlDbType = System.Data.SqlDbType;
using D = System.Diagnostics.DebuggerDisplayAttribute;

namespace Sage.SQL.Security
{
    [GeneratedCode("Thoth", "1.0.0.0")]
    public class DelayedExecutionTask : GuidRecord
    {
        /// <summary>
        /// Creates a delayed execution task and returns it
        /// </summary>
        public static DelayedExecutionTask Create(Transaction transaction, string name, string description)
        {
            var item = new DelayedExecutionTask();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("CredentialId", Guid.NewGuid());
                command.SetParameter("Name", name);
                command.SetParameter("Description", description);
                command.SetParameter("Expiration", DateTime.UtcNow.AddDays(1));
                command.SetParameter("UsageAllowance", 1);

                using (var reader = command.ExecuteStoredProcedure("[Security].[CreateDelayedExecutionTask]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        Read(reader, item);
                    }
                }
            }

            return item;
        }

        public static Server.Credentials GetCredentials(Transaction transaction, Guid credentialId)
        {
            var credentials = new Credentials
            {
                Login = string.Empty,
                Password = string.Empty
            };

            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("CredentialId", credentialId);
                using (var reader = command.ExecuteStoredProcedure("[Security].[GetDelayedExecutionTaskCredentials]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        credentials.Login = reader.GetString(0);
                        credentials.Password = reader.GetString(1);
                    }
                }
            }

            return credentials;
        }

        public static void ReleaseCredentials(Transaction transaction, Guid credentialId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("CredentialId", credentialId);
                command.ExecuteStoredProcedure_NoResultSet("[Security].[ReleaseDelayedExecutionTaskCredentials]");
            }
        }

        public static void RemoveExpiredCredentials(Transaction transaction)
        {
            using (var command = transaction.CreateCommand())
            {
                command.ExecuteStoredProcedure_NoResultSet("[Security].[ExpireDelayedExecutionTasks]");
            }
        }

        public Guid CredentialId
        {
            get { return _CredentialId; }
            set
            {
                _CredentialId = value;
                _Modified = DateTime.UtcNow;
            }
        }
        Guid _CredentialId;

        public string Name
        {
            get { return _Name; }
            set
            {
                if (value == null) { throw new ArgumentNullException("Name", "Sage.SQL.Security.DelayedExecutionTask.Name cannot be null."); }
                if (value.Length < 1) { throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Security.DelayedExecutionTask.Name.Length cannot be less than 1."); }
                if (value.Length > 322) { throw new ArgumentOutOfRangeException("Name", "Sage.SQL.Security.DelayedExecutionTask.Name.Length cannot be greater than 322."); }
                _Name = value;
                _Modified = DateTime.UtcNow;
            }
        }
        string _Name;

        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                _Modified = DateTime.UtcNow;
            }
        }
        string _Description;

        public string User
        {
            get { return _User; }
            set
            {
                if (value == null) { throw new ArgumentNullException("User", "Sage.SQL.Security.DelayedExecutionTask.User cannot be null."); }
                if (value.Length < 1) { throw new ArgumentOutOfRangeException("User", "Sage.SQL.Security.DelayedExecutionTask.User.Length cannot be less than 1."); }
                if (value.Length > 128) { throw new ArgumentOutOfRangeException("User", "Sage.SQL.Security.DelayedExecutionTask.User.Length cannot be greater than 128."); }
                _User = value;
                _Modified = DateTime.UtcNow;
            }
        }
        string _User = string.Format("{0}\\{1}",System.Environment.UserDomainName.Equals(System.Environment.MachineName) ? System.Environment.MachineName : System.Environment.UserDomainName, System.Environment.UserName);

        public string Login
        {
            get { return _Login; }
            set
            {
                if (value != null && value.Length > 128) { throw new ArgumentOutOfRangeException("Login", "Sage.SQL.Security.DelayedExecutionTask.Login.Length cannot be greater than 128."); }
                _Login = value;
                _Modified = DateTime.UtcNow;
            }
        }
        string _Login;

        public string Password
        {
            get { return _Password; }
            set
            {
                if (value != null && value.Length > 128) { throw new ArgumentOutOfRangeException("Password", "Sage.SQL.Security.DelayedExecutionTask.Password.Length cannot be greater than 128."); }
                _Password = value;
                _Modified = DateTime.UtcNow;
            }
        }
        string _Password;

        public DateTime Expiration
        {
            get { return _Expiration; }
            set
            {
                _Expiration = value;
                _Modified = DateTime.UtcNow;
            }
        }
        DateTime _Expiration = DateTime.UtcNow.AddDays(1);

        public int? UsageAllowance
        {
            get { return _UsageAllowance; }
            set
            {
                _UsageAllowance = value;
                _Modified = DateTime.UtcNow;
            }
        }
        int? _UsageAllowance;

        public static string[] SQLColumnNames { get; } = { "_Id", "_RowVersion", "CredentialId", "Name", "Description", "User", "Login", "Password", "Expiration", "UsageAllowance" };

        public class PrimaryKey : GuidRecord.PrimaryKey
        {
            public PrimaryKey(PrimaryKey other) : base(other) { }
            public PrimaryKey(DelayedExecutionTask item) : base(item) { }
            public PrimaryKey(Guid id) : base(id) { }
            public static implicit operator PrimaryKey(Guid id) { return new PrimaryKey(id); }
            public static implicit operator Guid(PrimaryKey key) { return key.Id; }
            public static implicit operator PrimaryKey(DelayedExecutionTask item) { return new PrimaryKey(item._Id); }
        }

        static readonly string[] metaDataTaskPermissions = new string[]{ "Sage.SQL.Security.DelayedExecutionTask¦UnitTest" };

        /// <summary>
        /// A collection of Security.DelayedExecutionTasks.
        /// </summary>
        public class PrimaryKeyContainer : SortedDictionary<PrimaryKey, DelayedExecutionTask>
        {
            public List<DelayedExecutionTask> ToList() { return Values.ToList(); }

            /// <summary>
            /// This is the total count of rows that match the criteria in the select statement.
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Returns true if the container or any ot its members is dirty.
            /// </summary>
            public bool _Dirty
            {
                get
                {
                    // if the container or any item is dirty, it is dirty.
                    foreach (var item in this.Values)
                    {
                        if (item._Dirty) { return true; }
                    }

                    // if the container isn't dirty via one of its items, it has an only explicit setting to consider.
                    return _dirty;
                }

                set { _dirty = value; }
            }
            bool _dirty;

            public void EnrollInTransaction(Transaction transaction)
            {
                foreach (var item in this.Values)
                {
                    transaction.EnrollRecord(item);
                }
            }

            public new void Add(PrimaryKey key, DelayedExecutionTask item)
            {
                base.Add(key, item);
                _dirty = true;
            }

            public void Add(DelayedExecutionTask item)
            {
                base.Add(new PrimaryKey(item), item);
                _dirty = true;
            }

            List<DelayedExecutionTask> _deleted = new List<DelayedExecutionTask>();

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

        public static PrimaryKeyContainer Select(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦S]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            result._Dirty = false;
            return result;
        }

        /// <summary>
        /// Returns an ordered collection of the entries in a query.
        /// </summary>
        public static List<DelayedExecutionTask> SelectList(Transaction transaction, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<DelayedExecutionTask>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦S]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            return result;
        }

        public static DelayedExecutionTask SelectOne_By_Id(Transaction transaction, Guid id)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("_Id", id);
            
                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦_Id]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new DelayedExecutionTask();
                        Read(reader, result);
                        return result;
                    }
                }
            }

            return null;
        }

        public static PrimaryKeyContainer Select_By_Expiration(Transaction transaction, DateTime Expiration, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Expiration", Expiration);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦Expiration]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            return result;
        }

        public static PrimaryKeyContainer Select_By_UsageAllowance(Transaction transaction, int? UsageAllowance, int skip = 0, int take = int.MaxValue)
        {
            var result = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("UsageAllowance", UsageAllowance);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦UsageAllowance]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            return result;
        }

        public static DelayedExecutionTask SelectOne_By_CredentialId(Transaction transaction, Guid CredentialId)
        {
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("CredentialId", CredentialId);

                command.SetParameter("_Skip", 0);
                command.SetParameter("_Take", 1);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦CredentialId]"))
                {
                    if (reader.HasRows && reader.Read())
                    {
                        var result = new DelayedExecutionTask();
                        Read(reader, result);
                        return result;
                    }
                }
            }

            return null;
        }

        public static List<DelayedExecutionTask> SelectList_By_Expiration(Transaction transaction, DateTime Expiration, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<DelayedExecutionTask>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("Expiration", Expiration);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦Expiration]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            return result;
        }

        public static List<DelayedExecutionTask> SelectList_By_UsageAllowance(Transaction transaction, int? UsageAllowance, int skip = 0, int take = int.MaxValue)
        {
            var result = new List<DelayedExecutionTask>();
            using (var command = transaction.CreateCommand())
            {
                command.SetParameter("UsageAllowance", UsageAllowance);
                command.SetParameter("_Skip", skip);
                command.SetParameter("_Take", take);

                using (var reader = command.ExecuteStoredProcedure("[Security].[DelayedExecutionTask¦B¦UsageAllowance]"))
                {
                    if (reader.HasRows) { Read(reader, result); }
                }
            }

            return result;
        }

        public class ColumnInformation
        {
            public static Column GetFromName(string columnName, bool ignoreCase = false)
            {
                var sqlColumn = (SQLColumns)Enum.Parse(typeof(SQLColumns), columnName, ignoreCase);
                return GetFromEnum(sqlColumn);
            }

            public static Column GetFromEnum(SQLColumns column)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        return _Id;
                    case SQLColumns._RowVersion:
                        return _RowVersion;
                    case SQLColumns.CredentialId:
                        return CredentialId;
                    case SQLColumns.Name:
                        return Name;
                    case SQLColumns.Description:
                        return Description;
                    case SQLColumns.User:
                        return User;
                    case SQLColumns.Login:
                        return Login;
                    case SQLColumns.Password:
                        return Password;
                    case SQLColumns.Expiration:
                        return Expiration;
                    case SQLColumns.UsageAllowance:
                        return UsageAllowance;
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
                    case IndexedSQLColumns.CredentialId:
                        return CredentialId;
                    case IndexedSQLColumns.Expiration:
                        return Expiration;
                    case IndexedSQLColumns.UsageAllowance:
                        return UsageAllowance;
                    default:
                        throw new InvalidOperationException("Unknown indexed SQL column Name");
                }
            }

            public static readonly Column _Id = new Column("_Id", Datatype.UniqueIdentifier, false);
            public static readonly Column _RowVersion = new Column("_RowVersion", Datatype.VarBinary, false);
            public static readonly Column CredentialId = new Column("CredentialId", Datatype.UniqueIdentifier, false);
            public static readonly Column Name = new Column("Name", Datatype.NVarchar, false, minLength: 1, maxLength: 322);
            public static readonly Column Description = new Column("Description", Datatype.NVarchar, true);
            public static readonly Column User = new Column("User", Datatype.NVarchar, false, minLength: 1, maxLength: 128);
            public static readonly Column Login = new Column("Login", Datatype.NVarchar, true, maxLength: 128);
            public static readonly Column Password = new Column("Password", Datatype.NVarchar, true, maxLength: 128);
            public static readonly Column Expiration = new Column("Expiration", Datatype.DateTime2, false);
            public static readonly Column UsageAllowance = new Column("UsageAllowance", Datatype.Int, true);
        }

        public class WhereTerm : Sage.SQL.WhereTerm
        {
            public WhereTerm(string column, string op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            public WhereTerm(string column, ComparisonOperator op, params object[] values)
                : base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values))
            { }

            public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
                : base(column.ToString(), op, CastColumn(column, values))
            { }

            public WhereTerm(Column column, ComparisonOperator op, params object[] values)
                : base(column, op, values)
            { }
        }

        private static object[] CastColumn(IndexedSQLColumns column, object[] values)
        {
            var typedValues = new List<object>(values.Length);
            foreach (var dirtyValue in values)
            {
                switch (column)
                {
                    case IndexedSQLColumns.CredentialId:
                        typedValues.Add(Guid.Parse(dirtyValue.ToString()));
                        break;
                    case IndexedSQLColumns.Expiration:
                        typedValues.Add(Convert.ToDateTime(dirtyValue));
                        break;
                    case IndexedSQLColumns.UsageAllowance:
                        typedValues.Add(Convert.ToInt32(dirtyValue));
                        break;
                    default:
                        typedValues.Add(dirtyValue);
                        break;
                }
            }
            return typedValues.ToArray();
        }

        private static object[] CastColumn(SQLColumns column, object[] values)
        {
            var typedValues = new List<object>(values.Length);
            foreach (var dirtyValue in values)
            {
                switch (column)
                {
                    case SQLColumns._Id:
                        typedValues.Add(Guid.Parse(dirtyValue.ToString()));
                        break;
                    case SQLColumns.CredentialId:
                        typedValues.Add(Guid.Parse(dirtyValue.ToString()));
                        break;
                    case SQLColumns.Name:
                        typedValues.Add(Convert.ToString(dirtyValue));
                        break;
                    case SQLColumns.Description:
                        typedValues.Add(Convert.ToString(dirtyValue));
                        break;
                    case SQLColumns.User:
                        typedValues.Add(Convert.ToString(dirtyValue));
                        break;
                    case SQLColumns.Login:
                        typedValues.Add(Convert.ToString(dirtyValue));
                        break;
                    case SQLColumns.Password:
                        typedValues.Add(Convert.ToString(dirtyValue));
                        break;
                    case SQLColumns.Expiration:
                        typedValues.Add(Convert.ToDateTime(dirtyValue));
                        break;
                    case SQLColumns.UsageAllowance:
                        typedValues.Add(Convert.ToInt32(dirtyValue));
                        break;
                    default:
                        typedValues.Add(dirtyValue);
                        break;
                }
            }
            return typedValues.ToArray();
        }

        /// <summary>
        /// Columns that are indexed and allowed in WhereClause
        /// </summary>
        public enum IndexedSQLColumns
        {
            _Id,
            CredentialId,
            Expiration,
            UsageAllowance,
        }

        /// <summary>
        /// All SQL columns
        /// </summary>
        public enum SQLColumns
        {
            _Id,
            _RowVersion,
            CredentialId,
            Name,
            Description,
            User,
            Login,
            Password,
            Expiration,
            UsageAllowance,
        }

        public class WhereTerms : List<WhereTerm>
        {
            private DyadicOperator dyadic = DyadicOperator.And;
            private List<WhereTerms> innerTerms = new List<WhereTerms>();

            /// <summary>
            /// Initializes a new instance of the WhereTerms class using the And dyadic operator.
            /// </summary>
            public WhereTerms()
            { }

            public WhereTerms(string dyadicOperator)
            {
                dyadic = (DyadicOperator)dyadicOperator;
            }

            public WhereTerms(DyadicOperator dyadicOperator)
            {
                dyadic = dyadicOperator;
            }

            /// <summary>
            /// Add a where term using the column name and string operator (e.g. "NOT IN", "LIKE", "&lt;", "&gt;")/
            /// </summary>
            public void Add(string columnName, string op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Add a where term using the column name and an operator.
            /// </summary>
            public void Add(string columnName, ComparisonOperator op, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, false, values);
            }

            /// <summary>
            /// Add a where term using the column name and string operator (e.g. "NOT IN", "LIKE", "&lt;", "&gt;"). Used for adding case-sensitive comparions
            /// </summary>
            public void Add(string columnName, string op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Add where term using the column name and an operator. Use for case-sensitive like comparisons, only valid for nvarchar and varchar non-indexed columns.
            /// </summary>
            public void Add(string columnName, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                Add((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), columnName), op, caseSensitive, values);
            }

            /// <summary>
            /// Add a where term using a column and string operator (e.g. "NOT IN", "LIKE", "&lt;", "&gt;")/
            /// </summary>
            public void Add(IndexedSQLColumns column, string op, params object[] values)
            {
                Add(column, (ComparisonOperator)op, false, values);
            }

            /// <summary>
            /// Add a where term using a column and an operator.
            /// </summary>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, params object[] values)
            {
                Add(column, op, false, values);
            }

            public void Add(IndexedSQLColumns column, string op, bool caseSensitive, params object[] values)
            {
                Add(column, (ComparisonOperator)op, caseSensitive, values);
            }

            /// <summary>
            /// Add where term using a column and an operator. Use for case-sensitive like comparions, only valid for nvarchar and varchar non-indexed columns.
            /// </summary>
            public void Add(IndexedSQLColumns column, ComparisonOperator op, bool caseSensitive, params object[] values)
            {
                var columnMetaData = ColumnInformation.GetFromIndexedEnum(column);
                var whereTerm = new WhereTerm(columnMetaData, op, values);
                whereTerm.CaseSensitive = caseSensitive;
                Add(whereTerm);
            }

            /// <summary>
            /// Add nested where clauses.
            /// </summary>
            public void Add(WhereTerms inner)
            {
                this.innerTerms.Add(inner);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params IndexedSQLColumns[] columns)
            {
                var orTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(orTerms);
            }

            public void SearchColumns(string criteria, bool caseSensitive, params string[] columns)
            {
                var orTerms = new WhereTerms(DyadicOperator.Or);
                foreach (var column in columns)
                {
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(orTerms);
            }

            public void SearchAllColumns(string criteria, bool caseSensitive)
            {
                var orTerms = new WhereTerms(DyadicOperator.Or);
                foreach (IndexedSQLColumns column in Enum.GetValues(typeof(IndexedSQLColumns)))
                {
                    orTerms.Add(column, ComparisonOperator.Contains, caseSensitive, criteria);
                }

                Add(orTerms);
            }

            public override string ToString()
            {
                if ((this.Count == 0) && (this.innerTerms.Count == 0)) { return string.Empty; }
                return string.Format("WHERE (({0}))", this.CreateClause());
            }

            public string CreateClause()
            {
                var terms = new List<string>();
                foreach (var term in this)
                {
                    terms.Add(term.ToString());
                }

                foreach (var term in this.innerTerms)
                {
                    terms.Add(term.CreateClause());
                }

                return string.Format("(({0}))", string.Join(string.Format(") {0} (", this.dyadic), terms));
            }

            public void BindParameters(Command command)
            {
                foreach (var term in this)
                {
                    term.BindParameters(command);
                }

                foreach (var term in this.innerTerms)
                {
                    term.BindParameters(command);
                }
            }

            public bool NeedsDateNow()
            {
                var needs = false;
                foreach (var term in this)
                {
                    if (term.NeedsDateNowDeclaration())
                    {
                        needs = true;
                        break;
                    }
                }

                if (!needs)
                {
                    foreach (var term in this.innerTerms)
                    {
                        if (term.NeedsDateNow()) { needs = true; break; }
                    }
                }

                return needs;
            }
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
                this.Skip = 0;
                this.Take = int.MaxValue;
                this.TotalRowCount = 0;
            }

            public OrderByTerms(int skip, int take)
            {
                this.Skip = skip;
                this.Take = take;
            }

            public int Skip { get; set; }

            public int Take { get; protected set; }

            public long TotalRowCount { get; set; }

            /// <summary>
            /// Add an order by term based on columnName and ordered in an ASC direction 
            /// </summary>
            public void Add(string columnName)
            {
                Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
            }

            /// <summary>
            /// Add an order by term based on columnName and a desired direction string; ASC or DESC
            /// </summary>
            public void Add(string columnName, string direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Add an order by term based on column and a desired string direction
            /// </summary>
            public void Add(SQLColumns column, string direction = "ASC")
            {
                Add(new OrderByTerm(column, direction));
            }

            public void Add(string columnName, OrderByDirection direction)
            {
                Add(new OrderByTerm(columnName, direction));
            }

            /// <summary>
            /// Add an order by term based on column and a desired enum direction
            /// </summary>
            public void Add(SQLColumns column, OrderByDirection direction)
            {
                Add(new OrderByTerm(column, direction));
            }

            public override string ToString()
            {
                if (this.Count == 0) { return string.Empty; }
                var orderBy = string.Format("ORDER BY {0}", string.Join<OrderByTerm>(", ", this.ToArray()));
                if (Skip != 0 || Take != int.MaxValue) { orderBy += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take); }
                return orderBy;
            }
        }

        /// <summary>
        /// Represents a single list of items.
        /// </summary>
        [D("Count = {Count}, TotalRowCount = {TotalRowCount}")]
        public class EnhancedList
        {
            public readonly List<DelayedExecutionTask> list = new List<DelayedExecutionTask>();

            public EnhancedList() { }
            public EnhancedList(int capacity) { this.list.Capacity = capacity; }
            public EnhancedList(List<DelayedExecutionTask> other) { this.list = other; }

            public void Add(DelayedExecutionTask item)
            {
                this.list.Add(item);
            }

            public void AddRange(IEnumerable<DelayedExecutionTask> items)
            {
                this.list.AddRange(items);
            }

            public int BinarySearch(DelayedExecutionTask item)
            {
                return this.list.BinarySearch(item);
            }

            public int BinarySearch(DelayedExecutionTask item, IComparer<DelayedExecutionTask> comparer)
            {
                return this.list.BinarySearch(item, comparer);
            }

            public int BinarySearch(int index, int count, DelayedExecutionTask item, IComparer<DelayedExecutionTask> comparer)
            {
                return this.list.BinarySearch(index, count, item, comparer);
            }

            public int Capacity { get { return this.list.Capacity; } set { this.list.Capacity = value; } }

            public void Clear()
            {
                this.list.Clear();
            }

            public bool Contains(DelayedExecutionTask item)
            {
                return this.list.Contains(item);
            }

            public void CopyTo(DelayedExecutionTask[] array)
            {
                this.list.CopyTo(array);
            }

            public void CopyTo(DelayedExecutionTask[] array, int arrayIndex)
            {
                this.list.CopyTo(array, arrayIndex);
            }

            public void CopyTo(int index, DelayedExecutionTask[] array, int arrayIndex, int count)
            {
                this.list.CopyTo(index, array, arrayIndex, count);
            }

            public int Count { get { return this.list.Count; } }

            public bool Exists(Predicate<DelayedExecutionTask> match)
            {
                return this.list.Exists(match);
            }

            public DelayedExecutionTask Find(Predicate<DelayedExecutionTask> match)
            {
                return this.list.Find(match);
            }

            public List<DelayedExecutionTask> FindAll(Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindAll(match);
            }

            public int FindIndex(Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindIndex(match);
            }

            public int FindIndex(int startIndex, Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindIndex(startIndex, match);
            }

            public int FindIndex(int startIndex, int count, Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindIndex(startIndex, count, match);
            }

            public DelayedExecutionTask FindLast(Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindLast(match);
            }

            public int FindLastIndex(Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindLastIndex(match);
            }

            public int FindLastIndex(int startIndex, Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindLastIndex(startIndex, match);
            }

            public int FindLastIndex(int startIndex, int count, Predicate<DelayedExecutionTask> match)
            {
                return this.list.FindLastIndex(startIndex, count, match);
            }

            public void ForEach(Action<DelayedExecutionTask> action)
            {
                this.list.ForEach(action);
            }

            public List<DelayedExecutionTask>.Enumerator GetEnumerator()
            {
                return this.list.GetEnumerator();
            }

            public List<DelayedExecutionTask> GetRange(int index, int count)
            {
                return this.list.GetRange(index, count);
            }

            public int IndexOf(DelayedExecutionTask item)
            {
                return this.list.IndexOf(item);
            }

            public int IndexOf(DelayedExecutionTask item, int index)
            {
                return this.list.IndexOf(item, index);
            }

            public int IndexOf(DelayedExecutionTask item, int index, int count)
            {
                return this.list.IndexOf(item, index, count);
            }

            public void Insert(int index, DelayedExecutionTask item)
            {
                this.list.Insert(index, item);
            }

            public void InsertRange(int index, IEnumerable<DelayedExecutionTask> collection)
            {
                this.list.InsertRange(index, collection);
            }

            public int LastIndexOf(DelayedExecutionTask item)
            {
                return this.list.LastIndexOf(item);
            }

            public int LastIndexOf(DelayedExecutionTask item, int index)
            {
                return this.list.LastIndexOf(item, index);
            }

            public int LastIndexOf(DelayedExecutionTask item, int index, int count)
            {
                return this.list.LastIndexOf(item, index, count);
            }

            public bool Remove(DelayedExecutionTask item)
            {
                return this.list.Remove(item);
            }

            public int RemoveAll(Predicate<DelayedExecutionTask> match)
            {
                return this.list.RemoveAll(match);
            }

            public void RemoveAt(int index)
            {
                this.list.RemoveAt(index);
            }

            public void RemoveRange(int index, int count)
            {
                this.list.RemoveRange(index, count);
            }

            public void Reverse()
            {
                this.list.Reverse();
            }

            public void Reverse(int index, int count)
            {
                this.list.Reverse(index, count);
            }

            public void Sort()
            {
                this.list.Sort();
            }

            public void Sort(Comparison<DelayedExecutionTask> comparison)
            {
                this.list.Sort(comparison);
            }

            public void Sort(IComparer<DelayedExecutionTask> comparer)
            {
                this.list.Sort(comparer);
            }

            public void Sort(int index, int count, IComparer<DelayedExecutionTask> comparer)
            {
                this.list.Sort(index, count, comparer);
            }

            public DelayedExecutionTask[] ToArray()
            {
                return this.list.ToArray();
            }

            public void TrimExcess()
            {
                this.list.TrimExcess();
            }

            public bool TrueForAll(Predicate<DelayedExecutionTask> match)
            {
                return this.list.TrueForAll(match);
            }

            public static implicit operator List<DelayedExecutionTask>(EnhancedList eList)
            {
                return eList.list;
            }

            /// <summary>
            /// This property represents the total number of rows that match the criteria originally submitted, which may not be the total number of lists returned depending on whether users requested skip and take attributes.
            /// </summary>
            public long TotalRowCount { get; set; }
        }

        /// <summary>
        /// A container for a sub table.
        /// </summary>
        public class SubTable : Table
        {
            public SubTable(string name) : base(name) { }

            public static implicit operator SubTable(string subTableName) { return new SubTable(subTableName); }
        }

        public static PrimaryKeyContainer Select_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var resultValues = new PrimaryKeyContainer();
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                var needsPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                var declareDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareDateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var countClause = string.Empty;

                if (needsPaging)
                {
                    countClause = string.Format("SELECT COUNT_BIG(*) FROM [Security].[DelayedExecutionTask] {0};",
                        whereTerms);
                }

                var qryString =
                    string.Format(@"{2}
{3}
DECLARE @_Ids [Security].[DelayedExecutionTask.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[DelayedExecutionTask] {0} {1};
EXEC [Security].[DelayedExecutionTask¦B¦_Ids] @_Ids;",
                        whereTerms,
                        orderBy,
                        declareDateNow,
                        countClause);

                qryString = transaction.Connection.Database.AdjustCollation(qryString);

                using (var reader = command.ExecuteQuery(qryString))
                {
                    if (needsPaging)
                    {
                        if (reader.HasRows && reader.Read())
                        {
                            orderBy.TotalRowCount = reader.GetInt64(0);
                        }

                        if (reader.NextResult() && reader.HasRows)
                        {
                            Read(reader, resultValues);
                        }
                    }
                    else
                    {
                        if (reader.HasRows) { Read(reader, resultValues); }
                        orderBy.TotalRowCount = resultValues.Count;
                    }
                }
            }

            return resultValues;
        }

        /// <summary>
        /// Returns an ordered collection of the entries in a query. Language side WhereTerms collection.
        /// </summary>
        public static List<DelayedExecutionTask> SelectList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            var result = new List<DelayedExecutionTask>();
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                if (orderBy == null) { orderBy = new OrderByTerms(0, int.MaxValue); orderBy.Add("_Id"); }

                var needsPaging = orderBy.Skip != 0 || orderBy.Take != int.MaxValue;

                whereTerms.BindParameters(command);
                var declareDateNow = string.Empty;
                if (whereTerms.NeedsDateNow())
                {
                    declareDateNow = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE);";
                }

                var countClause = string.Empty;

                if (needsPaging)
                {
                    countClause = string.Format("SELECT COUNT_BIG(*) FROM [Security].[DelayedExecutionTask] {0};",
                        whereTerms);
                }

                var qryString =
                    string.Format(@"{2}
{3}
DECLARE @_Ids [Security].[DelayedExecutionTask.Ids¦T];
INSERT INTO @_Ids([Id]) SELECT [_Id] FROM [Security].[DelayedExecutionTask] {0} {1};
EXEC [Security].[DelayedExecutionTask¦B¦_Ids] @_Ids;",
                        whereTerms,
                        orderBy,
                        declareDateNow,
                        countClause);

                qryString = transaction.Connection.Database.AdjustCollation(qryString);

                using (var reader = command.ExecuteQuery(qryString))
                {
                    if (needsPaging)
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
                        if (reader.HasRows) { Read(reader, result); }
                        orderBy.TotalRowCount = result.Count;
                    }
                }
            }

            return result;
        }

        public static EnhancedList SelectEnhancedList_WithCriteriaOrderBy(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy)
        {
            if (orderBy == null) { orderBy = new OrderByTerms(); orderBy.Add(SQLColumns._Id, OrderByDirection.Ascending); }
            var enhancedList = new EnhancedList(SelectList_WithCriteriaOrderBy(transaction, whereTerms, orderBy));
            enhancedList.TotalRowCount = orderBy.TotalRowCount;
            return enhancedList;
        }

        public static EnhancedList GridSearch(Transaction transaction, WhereTerms whereTerms, OrderByTerms orderBy, List<IndexedSQLColumns> searchColumns, string criteria)
        {
            // Split our criteria apart, allowing for double quoted values to pass through as a set
            Regex criteriaParser = new Regex(@"(?<match>[^\s""]+)|""(?<match>[^""]*)""");
            var splitCriteria = criteriaParser.Matches(criteria)
               .Cast<Match>()
               .Where(m => m.Groups["match"].Success)
               .Select(m => m.Groups["match"].Value)
               .ToList();

            // Each column in "searchColumns" is tested as set of ORs using the split criteria.  
            // Each column then becomes part of a larger set of combined OR statements.
            var generalSearchTerms = new WhereTerms(DyadicOperator.Or);
            foreach (var column in searchColumns)
            {
                var columnSearchTerms = new WhereTerms(DyadicOperator.And);
                foreach (var splitString in splitCriteria.Where(x => !string.IsNullOrEmpty(x)))
                {
                    columnSearchTerms.Add(column,
                        ComparisonOperator.Contains,
                        splitString);
                }
                generalSearchTerms.Add(columnSearchTerms);
            }

            // Combines the whereTerms sent in from the "base" search, which are using the "And" operator with the generalized search
            var combinedWhereTerms = new WhereTerms(DyadicOperator.And);
            if (whereTerms != null && whereTerms.ToString().Length > 0) { combinedWhereTerms.Add(whereTerms); }
            if (searchColumns.Count > 0 && splitCriteria.Any(x => !string.IsNullOrEmpty(x))) { combinedWhereTerms.Add(generalSearchTerms); }

            return SelectEnhancedList_WithCriteriaOrderBy(transaction, combinedWhereTerms, orderBy);
        }

        public static long SelectCount_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);

                var queryString = string.Format("SELECT COUNT_BIG(*) FROM [Security].[DelayedExecutionTask] {0};",
                        whereTerms);
                if (whereTerms.NeedsDateNow()) { queryString = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + queryString; }

                queryString = transaction.Connection.Database.AdjustCollation(queryString);

                var result = (long)command.ExecuteScalar(queryString);

                return result;
            }
        }

        /// <summary>
        /// Checks for the existence of any rows that match the clause criteria.  Performs an IF (EXISTS(), SELECT TRUE ELSE SELECT FALSE).
        /// </summary>
        public static bool RowExists_WithCriteria(Transaction transaction, WhereTerms whereTerms)
        {
            using (var command = transaction.CreateCommand())
            {
                if (whereTerms == null) { whereTerms = new WhereTerms(); }
                whereTerms.BindParameters(command);

                var qryString = string.Format("IF (EXISTS(SELECT * FROM [Security].[DelayedExecutionTask] {0})) SELECT CAST(1 as bit) ELSE SELECT CAST(0 as bit);", whereTerms);
                if (whereTerms.NeedsDateNow()) { qryString = @"DECLARE @Now DATETIME2 = SYSDATETIME(); DECLARE @NowDate DATE = CAST(@Now AS DATE); " + qryString; }
                qryString = transaction.Connection.Database.AdjustCollation(qryString);

                var exists = (bool)command.ExecuteScalar(qryString);

                return exists;
            }
        }

        public string[] SQLColumnNamesList
        {
            get { return SQLColumnNames; }
        }

        public static void Read(Reader reader, DelayedExecutionTask item, ref int columnIndex)
        {
            item._Id = reader.GetGuid(columnIndex++);
            item._RowVersion = reader.GetByteArray(columnIndex++, 8);
            item.CredentialId = reader.GetGuid(columnIndex++);
            item.Name = reader.GetString(columnIndex++);
            item.Description = reader.IsDBNull(columnIndex) ? default(string) : reader.GetString(columnIndex); ++columnIndex;
            item.User = reader.GetString(columnIndex++);
            item.Login = reader.IsDBNull(columnIndex) ? default(string) : reader.GetString(columnIndex); ++columnIndex;
            item.Password = reader.IsDBNull(columnIndex) ? default(string) : reader.GetString(columnIndex); ++columnIndex;
            item.Expiration = reader.GetDateTime(columnIndex++);
            item.UsageAllowance = reader.IsDBNull(columnIndex) ? default(int?) : reader.GetInt32(columnIndex); ++columnIndex;

            reader.Command.Transaction.EnrollRecord(item);
        }

        public static void Read(Reader reader, DelayedExecutionTask item)
        {
            var columnIndex = 0;
            Read(reader, item, ref columnIndex);
        }

        public static void Read(Reader reader, PrimaryKeyContainer result)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new DelayedExecutionTask();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                result.Add(item._Id, item);
            }

            result._Dirty = false;
        }

        public static void Read(Reader reader, List<DelayedExecutionTask> orderedResult)
        {
            while (reader.Read())
            {
                int columnIndex = 0;
                var item = new DelayedExecutionTask();
                item.Database = reader.Command.Transaction.Connection.Database;
                Read(reader, item, ref columnIndex);
                orderedResult.Add(item);
            }
        }
    }
}
